using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;

public class Anime : MonoBehaviour {
	public static ArrayList eng = new ArrayList{"Upin Ipin","Kampung Boy","Bola Kampung","Dragon Ball","Digimon","Kacang",
		"Pokemon","Boboiboy","Doraemon","Naruto","Detective Conan","Ninja Boy","Hagemaru","Yu-Gi-Oh","Shaman King",
		"Sailor Moon","Sakura","Popeye","Mickey Mouse","Bleach ","One Piece","Prince Of\nTennis","Slam Dunk","Gundam",
		"Beyblade","Atashinchi","Mickey Mouse","Kiteretsu","Blue Dragon","Death Note","Bakuman","Monster","Samurai X",
		"City Hunter","Ranma 1/2","School Rumble","Inuyasha","Kaiba","The Slayers","Kimi Ni Todoke","Touch","Toradora",
		"Dora Explorer","Pada\nZaman Dahulu","Puteri","Chalkzone","Barney\nand Friends","Hey Alnord","Finesse\nand Ferb",
		"Despicable Me","Cinderella","Snow White","Frozen","Ratatouille","Tangled","Aladdin","Sleeping Beauty","Big Hero 6",
		"Ice Age","Madagascar","Car","Turbo","Monster Inc","Spongebob","Invisible Man","The Incredibles","Kung\nFu Panda",
		"Cat and Dog","Wonderpets","Air Gear","Astro Boy","Angelic Layer","Crayon\nShin Chan","Dinosaur King","Dr Slump",
		"Fairy Tail","Duel Masters","Hamtaro","Hello Kitty","Inazuma Eleven","Kekkaishi","K-On","Ninja Hattori","Parman",
		"Powerpuff Girls","Dexter Laboratory","Flinstones","Scooby-Doo","The Adam’s\nFamily","Oggy and\nThe Cockroaches",
		"Jimmy Neutron","UFO Baby"};
	/// <summary>
	/// Indices already drawn this round; cleared in Start so each round can draw every word once.
	/// </summary>
	private static ArrayList randList = new ArrayList();
	public static ArrayList betul = new ArrayList ();
	public static ArrayList salah = new ArrayList ();
	/// <summary>
	/// Static, so the last tilt reading carries over into the next round until a frame with the
	/// timer running refreshes it.
	/// </summary>
	private static Vector3 dir = new Vector3(0.0f,0.0f,0.0f);
	private bool timeU = true;			//time up
	private TimeManager timeM;			//waktu
	GameObject page;

	bool correct;						//left
	bool pass;							//right

	bool canTap;

	int firstInd = 0;
	int temp;
	int countCorr;
	int countAll = 0;

	int simpan = 0;
	int countMuzik = 0;

	public AudioClip clickBetol, counting, countingE, clickPass;

	// Use this for initialization
	void Start () 
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		timeM = GameObject.Find ("TimeText").GetComponent<TimeManager>();
		page = GameObject.Find ("page");
		// The round length is copied from the settings value before the timer is enabled in
		// StartUp.
		TimeManager.timeLeft = SetTetapan.masa;
		betul.Clear ();
		salah.Clear ();
		randList.Clear ();

		// Every category's result lists are cleared here, so the score scene only sees this
		// round's words.
		Animal.betul.Clear();
		Cultural.betul.Clear();
		Sport.betul.Clear();
		Food.betul.Clear();
		Traditional.betul.Clear();
		Campur.betul.Clear();
		Movies.betul.Clear();
		Barang.betul.Clear();
		RandomCategory.betul.Clear();

		Animal.salah.Clear();
		Cultural.salah.Clear();
		Sport.salah.Clear();
		Food.salah.Clear();
		Traditional.salah.Clear();
		Campur.salah.Clear();
		Movies.salah.Clear();
		Barang.salah.Clear();
		RandomCategory.salah.Clear();

		// The 1.5 second title hold plus the 5 second countdown means play starts about 6.5
		// seconds after load.
		StartCoroutine(StartUp (1.5f));
	}
	
	// Update is called once per frame
	void Update () 
	{

		if (TimeManager.getTime () > 0) {
			timeU = false;
		} else {
			timeU = true;
		}

		if (timeM.enabled == true && timeU == false) {
			dir.z = Input.acceleration.z;
			if (Input.touchCount > 0) {
				Touch touch = Input.GetTouch (0);

				// A single finished tap on the left half, or a tilt of z >= 0.7, marks correct; a tap
				// exactly on the midline matches neither side.
				if ((touch.phase == TouchPhase.Ended && touch.tapCount == 1 && touch.position.x < Screen.width / 2 && canTap == true) || (dir.z >= 0.7 && canTap == true)) {
					correct = true;
				} else {
					correct = false;
				}

				if ((touch.phase == TouchPhase.Ended && touch.tapCount == 1 && touch.position.x > Screen.width / 2 && canTap == true) || (dir.z <= -0.7 && canTap == true)) {
					pass = true;
				} else {
					pass = false;
				}
			} else {
				// The tilt thresholds here differ from the touch-branch tilt checks.
				pass = (dir.z <= -0.9 && canTap == true) ? true : false;							//right
				correct = (dir.z >= 0.6 && canTap == true) ? true : false;							//left
			}
		}

		if (timeU == false)
		{
			// This plays once, on the first frame the timer reads exactly 10, because countMuzik
			// blocks repeats.
			if (TimeManager.getTime () == 10 && countMuzik == 0) {
				AudioSource.PlayClipAtPoint(countingE, this.transform.position);
				countMuzik += 1;
			}				//muzik 'ticking'

			// correct is tested before pass, so if both are set in one frame only correct counts.
			if (correct == true)
			{
				// The word on screen is recorded before a new one is drawn, so simpan must still
				// hold the current index.
				betul.Add (eng [simpan]);

				if (temp != -1) {
					StartCoroutine (Correct ());
				}
				if (temp == -1) {
					gameObject.GetComponent<Text> ().text = "Complete!";
					StartCoroutine (CompleteAll ());
					timeM.enabled = false;
				}
			}				//correct
			else if (pass == true) {
				salah.Add (eng [simpan]);

				if (temp != -1) {
					StartCoroutine (Pass ());
				}
				if (temp == -1) {
					gameObject.GetComponent<Text> ().text = "Complete!";
					StartCoroutine (CompleteAll ());
					timeM.enabled = false;
				}
			}				//pass
		} else if (timeM.enabled) {
			// This runs once, on the frame time runs out, as it turns the timer off.
			Handheld.Vibrate();
			timeM.enabled = false;
			StartCoroutine(GoingToScore ());
		}				//tekan masuk score
	}

	IEnumerator GoingToScore()
	{
		gameObject.GetComponent<Text> ().text = "Time's up!";

		GameObject go = GameObject.Find ("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
		renderer.enabled = false;

		// On time up the unanswered current word is added as passed, unless it is already in
		// betul or the last passed entry.
		if (salah.Count == 0 && !betul.Contains (eng [simpan])) {
			salah.Add (eng [simpan]);
		}else if(salah.Count > 0 && salah[salah.Count-1] != eng [simpan] && !betul.Contains (eng [simpan])){
			salah.Add (eng [simpan]);
		}
		yield return new WaitForSeconds(2f);
		// Scene 13 must be the score scene in the build order; the result lists stay static across
		// the load.
		Application.LoadLevel (13);
	}

	IEnumerator CompleteAll()
	{
		GameObject go = GameObject.Find ("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
		renderer.enabled = false;

		yield return new WaitForSeconds(2f);
		Application.LoadLevel (13);
	}

	IEnumerator Correct()
	{
		countCorr++;

		GameObject go = GameObject.Find ("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
		Sprite sprite = new Sprite ();
		renderer.enabled = false;

		Camera.main.backgroundColor = new Color32 (0, 163, 136, 255);

		page.SetActive (false);
		// canTap stays false for the 1 second feedback and until the phone is upright again,
		// blocking repeated marks from one held tilt or tap.
		canTap = false;

		AudioSource.PlayClipAtPoint(clickBetol, this.transform.position);			//muzik 'kita tekan'
		gameObject.GetComponent<Text> ().text = "Correct";								//text di tengah terukir

		yield return new WaitForSeconds(1f);
		// A held tilt answers only once: the next word waits until the phone is upright again.
		while (Input.acceleration.z >= 0.6 || Input.acceleration.z <= -0.9)
			yield return null;

		canTap = true;
		page.SetActive (true);

		Camera.main.backgroundColor = new Color32 (0, 255, 255, 255);

		// Drawing from Count - 1 gives indices 0..Count-1, so every entry, including the repeated
		// title, can be drawn.
		temp = NewNumber (Anime.eng.Count - 1);
		simpan = temp;

		renderer.enabled = true;
		renderer.sprite = sprite;

		if (temp != -1) 
		{
			gameObject.GetComponent<Text> ().text = "" + Anime.eng [temp];
		}									//tukar perkataan
		if (temp == -1) 
		{
			gameObject.GetComponent<Text> ().text = "Complete!";
			StartCoroutine(CompleteAll ());
			timeM.enabled = false;
		}
	}

	IEnumerator Pass()
	{
		GameObject go = GameObject.Find ("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
		Sprite sprite = new Sprite ();
		renderer.enabled = false;

		Camera.main.backgroundColor = new Color32 (237, 110, 108, 255);

		page.SetActive (false);
		canTap = false;

		AudioSource.PlayClipAtPoint(clickPass, this.transform.position);			//muzik 'kita tekan'
		gameObject.GetComponent<Text> ().text = "Pass";									//text di tengah terukir

		yield return new WaitForSeconds(1f);
		// A held tilt answers only once: the next word waits until the phone is upright again.
		while (Input.acceleration.z >= 0.6 || Input.acceleration.z <= -0.9)
			yield return null;

		canTap = true;
		page.SetActive (true);

		Camera.main.backgroundColor = new Color32 (0, 255, 255, 255);

		temp = NewNumber (Anime.eng.Count - 1);
		simpan = temp;

		renderer.enabled = true;
		renderer.sprite = sprite;

		if (temp != -1) 
		{
			gameObject.GetComponent<Text> ().text = "" + Anime.eng [temp];
		}
		if (temp == -1) 
		{
			gameObject.GetComponent<Text> ().text = "Complete!";
			StartCoroutine(CompleteAll ());
			timeM.enabled = false;
		}
	}

	IEnumerator StartUp(float delay)
	{
		gameObject.GetComponent<Text> ().text = "Anime & Cartoon";					//untuk permulaan

		yield return new WaitForSeconds (delay);
		AudioSource.PlayClipAtPoint(counting, this.transform.position);				//'ticking of game' audio

		int time = 5;
		while (time > 0) {
			gameObject.GetComponent<Text> ().text = "Get ready\n" + time;
			yield return new WaitForSeconds(1);
			time--;
		}																			//kira sebelum main

		Camera.main.backgroundColor = new Color32 (0, 255, 255, 255);

		timeM.enabled = true;
		canTap = true;
		GameObject.Find("Time").GetComponent<Image>().enabled = true;

		// The first word uses the same no-repeat draw, so it is counted in randList and countAll.
		firstInd = NewNumber (Anime.eng.Count - 1);
		GameObject go = GameObject.Find ("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
		Sprite sprite = new Sprite ();
		renderer.sprite = sprite;
		gameObject.GetComponent<Text> ().text = "" + Anime.eng [firstInd];
		simpan = firstInd;
	}					//start

	int NewNumber(int r)
	{
		int hasil = -1;
		// The loop stops once countAll reaches r + 1, so after all r + 1 indices are used it
		// returns -1 without looping.
		while (hasil == -1 && countAll != r + 1) {
			// Range with int arguments excludes the upper bound, so r + 1 allows index r.
			hasil = UnityEngine.Random.Range(0, r+1);
			if(randList.Contains(hasil) == false)
			{
				randList.Add(hasil);
				countAll++;
			}
			else
			{
				hasil = -1;
			}
		}
		return hasil;
	}
}
