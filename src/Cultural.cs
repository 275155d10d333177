/*
 * Runs one timed guessing round over the eng terms. Start clears the static answer lists of this
 * and other categories, sets the timer from SetTetapan.masa, and starts StartUp, which counts down
 * and shows the first random term. Each frame, Update turns tilt or touch into correct or pass.
 * The shown term goes to betul or salah, and Correct or Pass then shows feedback and draws the
 * next unused index from NewNumber. The round ends at time-out (GoingToScore) or when NewNumber
 * returns -1 (CompleteAll), and both load scene 13 after 2 s.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Cultural : MonoBehaviour {
	/// <summary>
	/// Indexed by the numbers NewNumber draws, 0 to 73 for these 74 entries. A "\n" splits a term
	/// over two lines in the Text.
	/// </summary>
	public static ArrayList eng = new ArrayList{"Zapin Dance","Flat Horse\nDance","Fan Dance","Lion Dance",
		"Dragon Dance","Bharatanatyam\nDance","Baju Kurung","Baju Kebaya","Sari","Baju Melayu","Dhoti",
		"Samfu","Silat","Kung Fu","Taichi",
		"Silambam","Cheongsam","Mak Yong\nDance","Dikir Barat","Gamelan Dance",
		"Sumazau Dance","Kathak Dance","Magunatip Dance","Sampin","Songkok",
		"Batik","Punjabi","Salwar Kameez","Songket","Kompang",
		"Gambus","Sape","Gong","Joget","Bhangra Dance",
		"Ngajat Dance","Kenyalang Dance","Bolak-Bolak\nDance","Rebana","Erh Hu",
		"Pipa","Seruling","Dholak","Tabla","Veena",
		"Gamelan","Gambang","Kenong","Saron","Gendang",
		"Serunai","Nafiri","Nakara","Kanjira","Chenda",
		"Venu","Tempura","Sita","Yangqin","Ruan",
		"Sheng","Dizi","Guzheng","Shadow Puppets","Eid ul-Fitr",
		"Hajj\nCelebration Day","Christmas","Chinese\nNew Year","Chap Goh Mei","Wesak Day",
		"Gawai\nHarvest Festival","Deepavali","Thaipusam","Moon\nCake Festival"};
	TimeManager timeM;
	GameObject page;
	
	bool correct, pass, canTap;
	/// <summary>
	/// Indices already shown this round. Start clears it, so each term can come up once per round.
	/// </summary>
	static ArrayList randList = new ArrayList ();
	int firstInd,temp;
	/// <summary>
	/// countAll counts the indices added to randList. NewNumber gives up once it equals the list
	/// size.
	/// </summary>
	int countCorr,countAll;
	/// <summary>
	/// simpan is the index of the term on screen, which Update and GoingToScore record. temp is the
	/// last NewNumber result, with -1 meaning every term was used.
	/// </summary>
	int simpan;
	bool timeU = true;
	int countMuzik;
	/// <summary>
	/// Static, so they outlive the scene change at the end of the round. The next round's Start
	/// clears them.
	/// </summary>
	public static ArrayList betul = new ArrayList ();
	public static ArrayList salah = new ArrayList ();

	public AudioClip clickBetol;
	public AudioClip counting;
	public AudioClip countingE;
	public AudioClip clickPass;
	
	
	static Vector3 dir = new Vector3 (0, 0, 0);
	// Use this for initialization
	void Start ()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		timeM = GameObject.Find ("TimeText").GetComponent<TimeManager> ();
		page = GameObject.Find ("page");
		// The countdown begins from the configured duration each time the scene loads.
		TimeManager.timeLeft = SetTetapan.masa;
		
		betul.Clear();
		salah.Clear();
		randList.Clear ();
		// The other categories' lists are emptied too, so after this round only these two lists
		// hold answers.
		Animal.betul.Clear();
		Anime.betul.Clear();
		Sport.betul.Clear();
		Food.betul.Clear();
		Traditional.betul.Clear();
		Campur.betul.Clear();
		Movies.betul.Clear();
		Barang.betul.Clear();
		RandomCategory.betul.Clear();
		
		Animal.salah.Clear();
		Anime.salah.Clear();
		Sport.salah.Clear();
		Food.salah.Clear();
		Traditional.salah.Clear();
		Campur.salah.Clear();
		Movies.salah.Clear();
		Barang.salah.Clear();
		RandomCategory.salah.Clear();
		
		StartCoroutine(StartUp(1.5f));
		
	}//eos
	//===================================================================================================
	// Update is called once per frame
	void Update () {
		// Time at or below zero sets timeU, which stops input and sends control to the time-out
		// branch.
		if (TimeManager.getTime () > 0) {
			timeU = false;
		} else {
			timeU=true;
		}

		// Input is read only while the timer runs, and canTap blocks it while feedback is on
		// screen.
		if (timeM.enabled&& !timeU) {
			dir.z = Input.acceleration.z;
			if (Input.touchCount > 0) {
				Touch touch = Input.GetTouch (0);
				// Tap on the left half marks correct, right half passes. A tilt seen while
				// touching counts the same way as without a touch, at 0.7 either side.
				correct= (touch.phase == TouchPhase.Ended && touch.tapCount==1 && (touch.position.x < Screen.width/2 && canTap)|| dir.z >= 0.7 && canTap == true);
				pass =  (touch.phase == TouchPhase.Ended && touch.tapCount==1 && (touch.position.x >Screen.width/2 && canTap) || dir.z <= -0.7 && canTap == true);
			} else {
				// Without a touch the limits differ from the touch case: z of 0.65 counts as
				// correct here, but with a finger down it needs 0.7. These are the same limits
				// Correct and Pass wait out before the next term.
				pass = dir.z <= -0.9 && canTap == true;
				correct=dir.z >= 0.6 && canTap == true;
			}
		}

		if (!timeU) {
			// countMuzik lets the warning clip play only once, on the update where the time equals
			// 10.
			if(TimeManager.getTime()==10 && countMuzik==0){
				AudioSource.PlayClipAtPoint (countingE, transform.position);
				countMuzik += 1;
			}
			
			//===========================ANGKAT==================================================	
			if (correct) {
				betul.Add(eng[simpan]);	
				if(temp!=-1){
					StartCoroutine (Correct());}
				if (temp==-1){
					this.gameObject.GetComponent<Text> ().text = "Complete!";
					StartCoroutine(CompleteAll());
					timeM.enabled=false;
				}
			}else if (pass){
				salah.Add(eng[simpan]);	
				if(temp!=-1){
					StartCoroutine (Pass());}
				if (temp==-1){
					this.gameObject.GetComponent<Text> ().text = "Complete!";
					StartCoroutine(CompleteAll());
					timeM.enabled=false;
				}
			}
		} else if (timeM.enabled) {
			// This branch runs once, on the frame time is up, since it turns the timer off.
			Handheld.Vibrate();
			// Turning the timer off makes this else-if false from the next frame on.
			timeM.enabled=false;
			StartCoroutine (GoingToScore ());
		}
	}//eou
//===================================================================================================
	private IEnumerator GoingToScore(){
		this.gameObject.GetComponent<Text> ().text = "Time's up!";
		GameObject go = GameObject.Find("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer> ();
		renderer.enabled=false;
		// Adds the term on screen at time-out to the passed list, unless it is in betul or was
		// just added as the last pass.
		if (!betul.Contains(eng[simpan]) && (salah.Count==0 || salah.Count>0 && salah[salah.Count-1]!=eng[simpan])){
			salah.Add (eng[simpan]);
		}
		yield return new WaitForSeconds (2);
		Application.LoadLevel(13);

	}//eoCoroutine
//===================================================================================================
	private IEnumerator CompleteAll(){
		GameObject go = GameObject.Find("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer> ();
		renderer.enabled=false;
		yield return new WaitForSeconds (2);
		Application.LoadLevel (13);
	}//eoCoroutine
//===================================================================================================
	private IEnumerator Correct(){
		//===========================keluarkan benda+++++++++++++++++++++++++++++++++++++++++===================
		countCorr++;
		GameObject go = GameObject.Find ("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer> ();
		// An empty Sprite, assigned later so the renderer shows no image when it is enabled again.
		Sprite sprite = new Sprite ();
		renderer.enabled = false;
		// The background colour marks correct feedback. It stays until the next term restores
		// cyan.
		Camera.main.backgroundColor = new Color(0.0f,0.6392157f,0.53333336f);
		page.SetActive (false);	
		// canTap stays false during the 1 s feedback, and until the phone is upright again, so one
		// tilt or tap is not counted again.
		canTap = false;
		AudioSource.PlayClipAtPoint (clickBetol, transform.position);
		this.gameObject.GetComponent<Text> ().text = "Correct";
		yield return new WaitForSeconds (1);
		// A held tilt answers only once: the next term waits until the phone is upright again.
		while (Input.acceleration.z >= 0.6 || Input.acceleration.z <= -0.9)
			yield return null;
		canTap = true;
		page.SetActive (true);	
		Camera.main.backgroundColor = Color.cyan;
		// The range passed is 0 to Count-1 inclusive, since NewNumber adds one to the bound.
		temp = NewNumber (eng.Count - 1);
		simpan = temp;
		renderer.enabled = true;
		renderer.sprite = sprite;
		if (temp != -1) {
			this.gameObject.GetComponent<Text>().text = ""+eng[temp];
		}
		if (temp == -1) {
			this.gameObject.GetComponent<Text>().text = "Complete!";
			StartCoroutine(CompleteAll());
			timeM.enabled=false;
		}
}//eoCoroutine
//===================================================================================================	
	private IEnumerator Pass()
	{
		//===========================keluarkan benda+++++++++++++++++++++++++++++++++++++++++===================
		GameObject go = GameObject.Find("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer> ();
		//gambar kosong
		Sprite sprite = new Sprite ();
		renderer.enabled=false;
		Camera.main.backgroundColor = new Color(0.92941177f,0.43137255f,0.42352942f);
		page.SetActive (false);	
		canTap = false;
		AudioSource.PlayClipAtPoint (clickPass, transform.position);
		this.gameObject.GetComponent<Text> ().text = "Pass";
		yield return new WaitForSeconds (1);
		// A held tilt answers only once: the next term waits until the phone is upright again.
		while (Input.acceleration.z >= 0.6 || Input.acceleration.z <= -0.9)
			yield return null;
		canTap = true;
		page.SetActive (true);	
		Camera.main.backgroundColor = Color.cyan;
		temp = NewNumber (eng.Count - 1);
		simpan = temp;
		renderer.enabled = true;
		renderer.sprite = sprite;
		if (temp != -1) {
			this.gameObject.GetComponent<Text>().text = ""+eng[temp];
		}
		if (temp == -1) {
			this.gameObject.GetComponent<Text>().text = "Complete!";
			StartCoroutine(CompleteAll());
			timeM.enabled=false;
		}
}//eor
//===================================================================================================
	private IEnumerator StartUp(float delay)
	{
		//===========================keluarkan benda+++++++++++++++++++++++++++++++++++++++++===================
		this.gameObject.GetComponent<Text> ().text = "Culture";
		yield return new WaitForSeconds(delay);
		AudioSource.PlayClipAtPoint (counting, transform.position);
		// Counts 5 to 1, one second each, so the first term appears 6.5 s after the scene loads.
		for (int i=5; i > 0; i--) {
			this.gameObject.GetComponent<Text>().text = "Get ready\n"+i;
			yield return new WaitForSeconds (1);
		}
		Camera.main.backgroundColor = Color.cyan;
		timeM.enabled = true;
		canTap = true;
		// The timer image is enabled only now, together with the timer and input.
		GameObject.Find ("Time").GetComponent<Image> ().enabled = true;
		firstInd = NewNumber (eng.Count - 1);
		GameObject go = GameObject.Find ("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer> ();
		Sprite sprite = new Sprite ();
		renderer.sprite = sprite;
		this.gameObject.GetComponent<Text> ().text = ""+eng [firstInd];
		simpan = firstInd;
	}//eor
//===================================================================================================
	int NewNumber(int r)
	{//generate random number but no repeat
		// Draws a random index in 0..r and retries on repeats, so later draws take more tries.
		// With 74 terms, the last one left is hit about once in 74 tries. Once all r+1 are used,
		// the loop ends at once and -1 is returned.
		int jawab = -1;
		while (jawab == -1 && countAll != r + 1) {
			// Random.Range with ints excludes the upper bound, hence r + 1.
			jawab = Random.Range (0, r + 1);

			if (randList.Contains (jawab) == false) {
			randList.Add (jawab);
				countAll++;
			} else {
				jawab = -1;
			}
		}
		return jawab;
	}
	//===================================================================================================
}//eoc
