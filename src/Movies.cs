/*
 * Runs one timed round of a movie-title guessing game. After a countdown it shows titles from eng
 * in random order without repeats, and the player answers each one by tapping the left or right
 * half of the screen or by tilting the phone. Update turns input into the correct and pass flags
 * and records the title on screen in betul or salah. The Correct and Pass coroutines then block
 * input, give feedback, wait for the phone to come back upright and show the next title. When time
 * runs out or every title has been shown, scene 13 is loaded.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public class Movies : MonoBehaviour {
	/// <summary>
	/// Candidate titles, indexed by NewNumber; the \n in some entries splits a long title over two
	/// lines of the Text.
	/// </summary>
	public static ArrayList eng = new ArrayList() {   
		"Maria Mariana", 
		"KL Gangster", 
		"Cicakman",
		"Superman Returns", 
		"The Avenger", 
		"The Amazing\nSpiderman", 
		"Cinderella", 
		"Mama", 
		"Home Alone",
		"Fast and\nFurious", 
		"Red Line", 
		"Escape Plan", 
		"Captain America", 
		"Chappie", 
		"Man In Black",
		"Big Hero 6", 
		"Arrow", 
		"Women In Gold", 
		"Pilot Cafe", 
		"Iron Man",
		
		"I’m Not Single",
		"Syurga Cinta", 
		"Los and Faun", 
		"Evolusi\nKL Drift", 
		"Apa Kata Hati?", 
		"Selamat Pagi\nCinta", 
		"Senario\nThe Movie", 
		"Susuk", 
		"Antoofighter", 
		"Congkak",
		"Jangan Pandang\nBelakang", 
		"Cuci", 
		"Histeria", 
		"Kami Histeria", 
		"KAMI\nThe Movie", 
		"Orang Minyak", 
		"9 September", 
		"Nana Tanjung", 
		"The Bird House",
		"Note Of Love", 
		
		"Chermin", 
		"Mukhsin", 
		"Zombi\nKampung Pisang", 
		"Hantu\nKak Limah",
		"Budak Lapok",  
		"Bujang Senang",
		"Castellor", 
		"Suamiku Encik\nPerfect 10!",
		"Manisnya Cinta\ndi Cappadocia",
		"Penanggal", 
		"Karak",
		
		"Thor", 
		"Kingsman",  
		"Hunger Games", 
		"The Dark Knight", 
		"The Lord of\nthe Rings", 
		"Inception", 
		"The Matrix", 
		"Seven Samurai", 
		"Interstellar", 
		"Whiplash",
		"Terminator", 
		"Alien", 
		"The Lion King",
		"Wall-E", 
		"Taxi Driver",
		"Toy Story", 
		"Downfall",
		"Finding Nemo", 
		"Sepet", 
		"Tak Ori\nTapi Ok",
		"Gol dan Gincu", 
		"Baik Punya Cilok",
		"Buli Balik", 
		"Man Laksa", 
		"Diva Popular", 
		"Duyung", 
		"Night At\nThe Museum",
		"Seventh Son", 
		"Divergent",  
		"Into The Woods",
		"Paddington",
		"Gone Girl",
		"Unbroken", 
		"American Sniper", 
		"Fury",  
		"John Wick", 
		"The Cobbler",
		"Maleficent",  
		"Spring", 
		"The Maze Runner", 
		"Edge of Tomorrow", 
		"X-Men", 
		"Dumb and Dumber", 
		"Step-Up",  
		"Real Steel", 
		"How to Train\nYour Dragon",
		"Unfriended",  
		"Clown",  
		"The Equalizer", 
		"Neighbors", 
		"Wild Tales", 
		"Dracula Untold", 
		"Lucy", 
		"The Loft", 
		"Penguins of\nMadagascar",
		"Mommy", 
		
		"22 Jump Street", 
		"Taken", 
		"Transformers", 
		"Man of Steel", 
		"Adnan Sempit", 
		"Wawa Semput",  
		"Annabelle", 
		"Robocop",  
		"Need for Speed",
		"Godzilla",
		"Rio", 
		"The Lego Movie", 
		"Into the Storm", 
		"3 A.M.", 
		"Rumah Sewa RM50",
		"Balistik", 
		"Muka Surat Cinta", 
		"Sejoli", 
		"Cuak", 
		"Zombi Kilang Biskut",
		
		"Lu Gua Bro", 
		"Abang Long Fadil", 
		"CEO",  
		"Pengantin Malam",
		"Mat Tudung",  
		"Tembus", 
		"Jin", 
		"Mamak Cupcake", 
		"Anak Jantan",  
		"Ombak Rindu",
		"Lagenda\nBudak Setan",  
		"Hoore! Hoore!",  
		"Romeo Kota"
	};
	/// <summary>
	/// Indices already shown this round, filled by NewNumber; being static, it keeps its contents
	/// across scene loads, so Start clears it.
	/// </summary>
	private static ArrayList randList = new ArrayList();
	/// <summary>
	/// Titles answered correct and passed; being static, they keep their contents after the scene
	/// changes at the end of the round.
	/// </summary>
	public static ArrayList betul = new ArrayList();
	public static ArrayList salah = new ArrayList();
	/// <summary>
	/// Only the z component is used, read from the accelerometer when no finger is on the screen.
	/// </summary>
	private static Vector3 dir = new Vector3(0f, 0f, 0f);
	
	private TimeManager timeM;
	private GameObject page;
	/// <summary>
	/// correct and pass are the answer flags set in Update; canTap gates both and is false during
	/// the countdown and while Correct or Pass shows feedback.
	/// </summary>
	private bool correct;
	private bool pass;
	private bool canTap;
	private int firstInd;
	/// <summary>
	/// Last index returned by NewNumber in Correct or Pass; -1 means every title has been used.
	/// </summary>
	private int temp;
	private int countCorr;
	private int countAll;
	private int countPass;
	/// <summary>
	/// Index of the title now on screen.
	/// </summary>
	private int simpan;
	
	/// <summary>
	/// True while no time is left; recomputed at the top of every Update.
	/// </summary>
	private bool timeU = true;
	
	/// <summary>
	/// Keeps the ten-second warning clip to a single play.
	/// </summary>
	private int countMuzik;
	public AudioClip clickBetol;
	public AudioClip counting;
	public AudioClip countingE;
	public AudioClip clickPass;
	
	// Use this for initialization
	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		timeM = GameObject.Find("TimeText").GetComponent<TimeManager>();
		page = GameObject.Find ("page");
		TimeManager.timeLeft = SetTetapan.masa;

		// Resets this round's lists and the same static lists of the other categories, so none of
		// them still hold titles from an earlier round.
		betul.Clear ();
		salah.Clear ();
		randList.Clear();
		
		Animal.betul.Clear ();
		Anime.betul.Clear ();
		Cultural.betul.Clear ();
		Sport.betul.Clear ();
		Food.betul.Clear ();
		Traditional.betul.Clear ();
		Campur.betul.Clear ();
		Barang.betul.Clear ();
		RandomCategory.betul.Clear ();
		
		Animal.salah.Clear ();
		Anime.salah.Clear ();
		Cultural.salah.Clear ();
		Sport.salah.Clear ();
		Food.salah.Clear ();
		Traditional.salah.Clear ();
		Campur.salah.Clear ();
		Barang.salah.Clear ();
		RandomCategory.salah.Clear ();
		
		// Input is ignored until StartUp finishes the countdown and sets canTap.
		StartCoroutine(StartUp(1.5f));
	}
	
	
	
	// Update is called once per frame
	void Update () {
		if(TimeManager.getTime() > 0) timeU = false;
			else timeU = true;
			
		if (timeM.enabled && !timeU) {
		if (Input.touchCount > 0)
		{
			Touch touch = Input.GetTouch(0);
			
			// Touch takes priority over tilt: a single tap released on the left half counts as
			// correct and on the right half as pass, while a tap exactly on the middle is neither.
			correct = (touch.phase == TouchPhase.Ended && touch.tapCount == 1 && touch.position.x < Screen.width/2) && (canTap == true);	
			pass = (touch.phase == TouchPhase.Ended && touch.tapCount == 1 && touch.position.x > Screen.width/2)
     && (canTap == true);
		}
		else
		{

			// z at or above 0.6 counts as correct and z at or below -0.9 as pass; values in
			// between leave both flags false.
			dir.z = Input.acceleration.z;
			pass = (dir.z <= -0.9) && (canTap == true);
			correct = (dir.z >= 0.6) && (canTap == true);	
		}
		}
		
		if(!timeU)
		{
			// getTime is compared for equality, so the clip plays only if a frame sees exactly 10.
			if(TimeManager.getTime() == 10 && countMuzik == 0)
			{
				AudioSource.PlayClipAtPoint(countingE, transform.position);
				countMuzik++;
			}
			if(correct)
			{
				// The title on screen is recorded now because Correct later overwrites simpan with
				// the next pick.
				betul.Add(eng[simpan]);
				// temp is -1 only after NewNumber has run out of titles; otherwise Correct gives
				// feedback and picks the next title.
				if(temp != -1)StartCoroutine(Correct()); 
				if(temp == -1)
				{
					gameObject.GetComponent<Text>().text = "Complete!";
					StartCoroutine(CompleteAll());
					timeM.enabled = false;
				}
			}
			else if(pass)
			{
				salah.Add(eng[simpan]);
				if(temp != -1)StartCoroutine(Pass()); 
				if(temp == -1)
				{
					gameObject.GetComponent<Text>().text = "Complete!";
					StartCoroutine(CompleteAll());
					timeM.enabled = false;
				}
			}
		}
		else if(timeM.enabled)
		{
			// This branch runs once, on the frame time is up, as it turns the timer off.
			Handheld.Vibrate();
			timeM.enabled = false;
			StartCoroutine(GoingToScore());
		}
	}
	
	/// <summary>
	/// Ends the round on time-out: it shows the message, hides the sprite, counts an unanswered
	/// title as passed and loads scene 13 after two seconds.
	/// </summary>
	IEnumerator GoingToScore()
	{
		gameObject.GetComponent<Text>().text = "Time's up!";
		GameObject go = GameObject.Find("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
		renderer.enabled = false;
		
		// Counts the title left on screen as passed unless it is in betul or already the last
		// entry, so it is not added twice.
		if(!betul.Contains(eng[simpan]) && (salah.Count == 0 || (salah.Count > 0 && salah[salah.Count-1] != eng[simpan])))
		{
			salah.Add(eng[simpan]);
		}
		yield return new WaitForSeconds(2f);
        Application.LoadLevel(13);
	}
	/// <summary>
	/// End path used once every title has been shown; unlike GoingToScore, it adds nothing to
	/// salah.
	/// </summary>
	IEnumerator CompleteAll()
	{
        GameObject go = GameObject.Find("GameObject");
        SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
        renderer.enabled = false;
		
		yield return new WaitForSeconds(2f);
		
        Application.LoadLevel(13);
	}
	
	/// <summary>
	/// Feedback for a correct answer: it blocks input, hides the title and page, and shows a green
	/// background with a sound for a second. It then restores the view and shows the next random
	/// title, or ends the round if NewNumber returns -1.
	/// </summary>
	IEnumerator Correct()
	{
        countCorr++;
		GameObject go = GameObject.Find("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
        Sprite sprite = new Sprite();
        renderer.enabled = false;
		Camera.main.backgroundColor = new Color (0f, 163f / 255f, 136f / 255f);
        page.SetActive(false);
		canTap = false;
		
		AudioSource.PlayClipAtPoint(clickBetol, transform.position);
		gameObject.GetComponent<Text>().text = "Correct";

		yield return new WaitForSeconds(1f);
		// A held tilt answers only once: the next title waits until the phone is upright again.
		while(Input.acceleration.z >= 0.6 || Input.acceleration.z <= -0.9) yield return null;
		canTap = true;
		page.SetActive(true);
		Camera.main.backgroundColor = Color.cyan;
		// eng.Count - 1 is the highest index, so the whole list is drawn from; with 10 titles, the
		// eleventh call, counting the one in StartUp, returns -1.
		temp = NewNumber(eng.Count - 1);
		simpan = temp;
		renderer.enabled = true;
        renderer.sprite = sprite;
		// Concatenating with string.Empty turns the ArrayList element, typed object, into a
		// string.
		if(temp != -1)gameObject.GetComponent<Text>().text = string.Empty + eng[temp];	
		if(temp == -1)
		{
			gameObject.GetComponent<Text>().text = "Complete!";
			StartCoroutine(CompleteAll());
			timeM.enabled = false;
		}
    }
    /// <summary>
    /// Same sequence as Correct but with a red background and the pass clip; unlike Correct, it
    /// increments no counter.
    /// </summary>
    IEnumerator Pass()
    { 
        GameObject go = GameObject.Find("GameObject");
        SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
        Sprite sprite = new Sprite();
        renderer.enabled = false;
        Camera.main.backgroundColor = new Color (237f / 255f, 110f / 255f, 108f / 255f)  ;
        page.SetActive(false);
        canTap = false;

        AudioSource.PlayClipAtPoint(clickPass, transform.position);
        gameObject.GetComponent<Text>().text = "Pass";

        yield return new WaitForSeconds(1f);
        // A held tilt answers only once: the next title waits until the phone is upright again.
        while(Input.acceleration.z >= 0.6 || Input.acceleration.z <= -0.9) yield return null;
        canTap = true;
        page.SetActive(true);
        Camera.main.backgroundColor = Color.cyan;
        temp = NewNumber(eng.Count - 1);
        simpan = temp;
        renderer.enabled = true;
        renderer.sprite = sprite;
        if (temp != -1) gameObject.GetComponent<Text>().text = string.Empty + eng[temp];
        if (temp == -1)
        {
            gameObject.GetComponent<Text>().text = "Complete!";
            StartCoroutine(CompleteAll());
            timeM.enabled = false;
        }
    }
	
	
	/// <summary>
	/// Shows the category name for delay seconds, then a five-second countdown, and only then
	/// enables the timer and input and shows the first title.
	/// </summary>
	IEnumerator StartUp(float delay)

	
	{
        gameObject.GetComponent<Text>().text = "Movies";
		yield return new WaitForSeconds(delay);
        
        AudioSource.PlayClipAtPoint(counting, transform.position);
		int i;
		for(i = 5; i > 0; i--)
		{
			gameObject.GetComponent<Text>().text = "Get ready\n" + i;
			yield return new WaitForSeconds(1f);	
		}
		
			Camera.main.backgroundColor = Color.cyan;
		timeM.enabled = true;
		canTap = true;
		
		GameObject.Find("Time").GetComponent<Image>().enabled = true;
		// First draw of the round; with a non-empty list it cannot return -1 here, since countAll
		// is still 0.
		firstInd = NewNumber(eng.Count - 1);
		
		GameObject go = GameObject.Find("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
        Sprite sprite = new Sprite();
        renderer.sprite = sprite;
		gameObject.GetComponent<Text>().text = string.Empty + eng[firstInd];
		
		// simpan has to match the shown title because Update records eng[simpan] on the next
		// answer.
		simpan = firstInd;	
	}
	 /// <summary>
	 /// Returns a random index from 0 to r that randList does not yet hold, retrying on repeats,
	 /// and -1 once countAll reaches r+1. Example: with r = 2 and indices 0 and 2 already used,
	 /// draws of 0 or 2 are rejected until 1 comes up, and the next call returns -1 without
	 /// drawing.
	 /// </summary>
	 private int NewNumber(int r)
	{
		int res = -1;
		while (res == -1 && countAll != r+1)
		{
			// The int overload of Random.Range excludes its upper bound, hence r+1.
			res = UnityEngine.Random.Range(0, r+1);
			if (!randList.Contains(res))
			{
				randList.Add(res);
				countAll++;	
			}
			else
				res = -1;
		}
		return (res);
	}
}
