/*
 * Runs a timed guessing round over a fixed list of food and fruit names, one name on screen at a
 * time. Start clears this and every other category's correct and passed lists, then StartUp shows
 * a title and countdown, enables the timer and shows the first name. Each frame Update turns a tap
 * or a phone tilt into a correct or pass answer, records the shown name and starts Correct or
 * Pass. These give feedback and draw the next unused index through NewNumber. The round ends by
 * loading scene 13 when every name is used or the time runs out.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Food : MonoBehaviour {
	/// <summary>
	/// The 72 names; NewNumber draws indices 0 to 71 into this list.
	/// </summary>
	public static ArrayList eng = new ArrayList () {
		"Coconut Rice", "Flying Bread", "Chicken Rice", "Satay", "Fried Chicken",
		"Currypuff", "Char Kway Teow", "Tomato Rice", "Muruku", "Capati",
		"Dumpling", "Durian", "Rambutan", "Manggo", "Banana",
		"Cat's Eye", "Coconut", "Watermelon", "Lychee", "Pineapple",
		"Rose Apple", "Starfruit", "Mangosteen", "ABC", "Papaya",
		"Potato", "Jackfruit", "Artocarpus Integer", "Nephelium Mutabile", "Sugar Cane",
		"Peanut", "Sapodilla", "Lansium Domesticum", "Pears", "Grapes",
		"Pumpkin", "Corn", "Carrot", "Mushroom", "Kuih Lapis",
		"Dodol", "Lemang", "Pie", "Doughnut", "Cake",
		"Pudding", "Pizza", "Bread", "Porridge", "Fried Rice",
		"Omelette", "Laksa", "Fried Fish", "Fried Noodle", "Chicken Dish",
		"Roti Tisu", "Moon Cake", "Fried Banana", "Fish Cracker Snack", "Murtabak",
		"Roti John", "Burger", "Nasi Kerabu", "Tom Yam", "Roti Boom",
		"Kebab", "Instant Noodle", "KFC", "McDonald", "Burger King",
		"A&W", "Pizza Hut"
	};
	/// <summary>
	/// Indices already drawn this round, so NewNumber never repeats one; Start clears it because it
	/// is static and outlives the scene.
	/// </summary>
	private static ArrayList randList = new ArrayList();
	/// <summary>
	/// Static so the scene loaded afterwards can still read the names answered correct (betul) and
	/// passed (salah).
	/// </summary>
	public static ArrayList betul = new ArrayList ();
	public static ArrayList salah = new ArrayList ();
	private bool timeU = true;
	private static Vector3 dir = new Vector3 (0.0f, 0.0f, 0.0f);
	private TimeManager timeM;
	
	GameObject page;
	public AudioClip clickBetol;
	public AudioClip counting;
	public AudioClip countingE;
	public AudioClip clickPass;
	private bool correct, pass;

	private bool canTap = false;

	private int firstInd;
	/// <summary>
	/// Last NewNumber result; -1 means every index has been drawn.
	/// </summary>
	private int temp;
	private int countCorr;
	private int countAll;
	/// <summary>
	/// Index of the name now shown; each answer records eng[simpan].
	/// </summary>
	private int simpan;
	/// <summary>
	/// Keeps the ten-second clip to one play, since getTime can read 10 for many frames.
	/// </summary>
	private int countMuzik = 0;

	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		timeM = GameObject.Find ("TimeText").GetComponent<TimeManager> ();
		page = GameObject.Find ("page");

		TimeManager.timeLeft = SetTetapan.masa;
		betul.Clear();
		salah.Clear ();
		randList.Clear ();

		Animal.betul.Clear();
		Anime.betul.Clear ();
		Cultural.betul.Clear ();
		Sport.betul.Clear ();
		Traditional.betul.Clear ();
		Campur.betul.Clear ();
		Movies.betul.Clear ();
		Barang.betul.Clear ();
		RandomCategory.betul.Clear ();

		Animal.salah.Clear();
		Anime.salah.Clear ();
		Cultural.salah.Clear ();
		Sport.salah.Clear ();
		Traditional.salah.Clear ();
		Campur.salah.Clear ();
		Movies.salah.Clear ();
		Barang.salah.Clear ();
		RandomCategory.salah.Clear ();

		StartCoroutine (StartUp (1.5f));

	}

	void Update () {

		if (TimeManager.getTime () > 0) {
			timeU = false;
		} else {
			timeU = true;
		}

		// Input is read only while the timer runs; a touch takes priority over the tilt, and
		// canTap blocks both during countdown and feedback.
		if (timeM.enabled == true && timeU == false) {
			if (Input.touchCount > 0) {
				Touch touch = Input.GetTouch (0);
				// A single tap that ends on the left half is correct, and one on the right half is
				// a pass; a tap exactly on the midline is neither.
				correct = (touch.phase == TouchPhase.Ended) && 
					(touch.tapCount == 1) && (touch.position.x < (Screen.width / 2)) && canTap == true;
				pass = (touch.phase == TouchPhase.Ended) && 
					(touch.tapCount == 1) && (touch.position.x > (Screen.width / 2)) && canTap == true;
			} else {

				dir.z = Input.acceleration.z;
		
				// Example: z at 0.7 is correct, z at -0.95 is a pass, and z near 0.0, between
				// them, answers nothing.
				pass = dir.z <= -0.9 && canTap == true;
				correct = dir.z >= 0.6 && canTap == true;
			}

		}
		if (timeU == false) {

			if (TimeManager.getTime() == 10 && countMuzik == 0)
			{
				AudioSource.PlayClipAtPoint (countingE, transform.position);
				countMuzik ++;
			}

			if (correct) {
				// The name is recorded here, before Correct replaces simpan with the next index.
				betul.Add(eng[simpan]);

				if(temp!=-1)
				{
					StartCoroutine(Correct());
				}

				if(temp == -1)
				{
					gameObject.GetComponent<Text>().text = "Complete!";
					StartCoroutine(CompleteAll());
					timeM.enabled = false;
				}
			} else if (pass) {
				salah.Add(eng[simpan]);

				if(temp!=-1)
				{
					StartCoroutine(Pass ());
				}

				if(temp == -1)
				{
					gameObject.GetComponent<Text>().text = "Complete!";
					StartCoroutine(CompleteAll());
					timeM.enabled = false;
				}
			}

		} else if (timeM.enabled) {
			// This branch runs once, on the frame time reaches zero, as it turns the timer off.
			Handheld.Vibrate();
			timeM.enabled = false;
			StartCoroutine (GoingToScore ());
		}

	}


	IEnumerator GoingToScore () {

		gameObject.GetComponent<Text> ().text = "Time's up!";

		// Hides the sprite so only the "Time's up!" message shows during the two-second wait.
		GameObject go = GameObject.Find ("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
		renderer.enabled = false;

		// Adds the word left on screen to the passed list, unless it is in betul or was just added
		// as the last pass.
		if (!betul.Contains (eng [simpan]) && (salah.Count == 0 || salah.Count>0 && salah[salah.Count-1]!=eng[simpan])) {
			salah.Add (eng [simpan]);
		}

		yield return new WaitForSeconds (2.0f);

		Application.LoadLevel(13);
	}

	/// <summary>
	/// Ends the round after all names are used; unlike GoingToScore it adds nothing to salah,
	/// because Update has already recorded the last name.
	/// </summary>
	IEnumerator CompleteAll ()
	{
		GameObject go = GameObject.Find ("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
		renderer.enabled = false;

		yield return new WaitForSeconds (2.0f);

		Application.LoadLevel(13);
	}

	/// <summary>
	/// Shows green feedback for one second and waits until the phone is upright. It then restores
	/// the colours and shows the next name, or finishes the round when none is left.
	/// </summary>
	IEnumerator Correct() {

		countCorr++;
		GameObject go = GameObject.Find ("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
		Sprite sprite = new Sprite();
		renderer.enabled = false;

		Camera.main.backgroundColor = new Color32(0,163,136,255);
		
		page.SetActive (false);

		// canTap stays false through the one-second feedback, and until the phone is upright again,
		// so a held tilt is not counted again.
		canTap = false;
		
		AudioSource.PlayClipAtPoint (clickBetol, transform.position);
		
		gameObject.GetComponent<Text> ().color = Color.white;

		gameObject.GetComponent<Text> ().text = "Correct";
		
		yield return new WaitForSeconds (1.0f);
		// A held tilt answers only once: the next word waits until the phone is upright again.
		while (Input.acceleration.z >= 0.6 || Input.acceleration.z <= -0.9)
			yield return null;
		
		gameObject.GetComponent<Text> ().color = new Color32 (40, 125, 125, 255);
		
		canTap = true;
		
		page.SetActive (true);

		Camera.main.backgroundColor = Color.cyan ;

		// eng.Count-1 is 71, so NewNumber draws from 0 to 71.
		temp = NewNumber(eng.Count-1);

		// simpan must follow temp so that the next answer records the name now shown.
		simpan = temp;

		renderer.enabled = true;

		renderer.sprite = sprite;

		if(temp!=-1)
		{
			gameObject.GetComponent<Text>().text = ""+eng[temp];
		}

		// Reached after the 72nd name is answered; disabling timeM stops Update from reading input
		// and keeps its time-out branch from also running.
		if(temp == -1)
		{
			gameObject.GetComponent<Text>().text = "Complete!";
			StartCoroutine(CompleteAll());
			timeM.enabled = false;
		}

	}

	/// <summary>
	/// Same steps as Correct, with a red background, the pass sound and "Pass".
	/// </summary>
	IEnumerator Pass() {

		GameObject go = GameObject.Find ("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
		Sprite sprite = new Sprite();
		renderer.enabled = false;

		Camera.main.backgroundColor = new Color32(237, 110, 108, 255);
		
		page.SetActive (false);

		canTap = false;
		
		AudioSource.PlayClipAtPoint (clickPass, transform.position);
		
		gameObject.GetComponent<Text> ().color = Color.white;
		
		gameObject.GetComponent<Text> ().text = "Pass";
		
		yield return new WaitForSeconds (1.0f);
		// A held tilt answers only once: the next word waits until the phone is upright again.
		while (Input.acceleration.z >= 0.6 || Input.acceleration.z <= -0.9)
			yield return null;
		
		gameObject.GetComponent<Text> ().color = new Color32 (40, 125, 125, 255);
		
		canTap = true;
		
		page.SetActive (true);

		Camera.main.backgroundColor = Color.cyan ;

		temp = NewNumber(eng.Count-1);
		
		simpan = temp;
		
		renderer.enabled = true;
		
		renderer.sprite = sprite;

		if(temp!=-1)
		{
			gameObject.GetComponent<Text>().text = ""+eng[temp];
		}
		
		if(temp == -1)
		{
			gameObject.GetComponent<Text>().text = "Complete!";
			StartCoroutine(CompleteAll());
			timeM.enabled = false;
		}

	}

	IEnumerator StartUp (float delay) {
		
		gameObject.GetComponent<Text> ().text = "Foods &\n Fruits";
		
		yield return new WaitForSeconds (delay);
		
		AudioSource.PlayClipAtPoint (counting, transform.position);
		
		// Countdown 5, 4, 3, 2, 1 at one second each after the title delay; input stays
		// off until it ends.
		for (int i=5; i>0; i--) {
			gameObject.GetComponent<Text> ().text = "Get ready\n"+i;
			yield return new WaitForSeconds (1.0f);
		}
		
		Camera.main.backgroundColor = Color.cyan;
		
		// Enabling timeM is what lets Update start reading answers.
		timeM.enabled = true;
		
		canTap = true;
		
		GameObject.Find ("Time").GetComponent<Image> ().enabled = true;
		
		// The first draw goes into firstInd, not temp, so temp keeps its default 0 until the first
		// answer.
		firstInd = NewNumber (eng.Count-1);
		
		GameObject go = GameObject.Find ("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
		Sprite sprite = new Sprite();

		renderer.sprite = sprite;
		
		gameObject.GetComponent<Text> ().text = "" + eng [firstInd];
		
		simpan = firstInd;
	}
	
	/// <summary>
	/// Draws random indices from 0 to r (Random.Range excludes its int upper bound, hence r+1) and
	/// retries any already in randList. countAll counts the distinct draws; once it reaches r+1 the
	/// loop is skipped and -1 is returned. Example with r = 71: the 72nd call returns the last
	/// unused index, and the 73rd returns -1.
	/// </summary>
	private int NewNumber(int r)
	{
		int num = -1;
		
		while (num == -1 && countAll!=r+1) {
			num = Random.Range(0, r+1);
			
			if(!randList.Contains(num))
			{
				randList.Add(num);
				countAll++;
			}
			else
			{
				num = -1;
			}
		}
		
		return num;
	}
	
}
