/*
 * Runs one timed round of the sports category, drawing from a fixed list of fifty names without
 * repeats. Start clears the result lists of every category and starts StartUp, which counts down
 * from five, enables the timer and shows the first name. Each frame, Update maps a tap on the
 * screen's left or right half, or a forward or backward phone tilt, to a correct or pass answer.
 * Correct and Pass record feedback, wait for the phone to level, then draw the next index with
 * NewNumber; when names or time run out, build index 13 is loaded.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public class Sport : MonoBehaviour {
	/// <summary>
	/// The fixed word pool for this category; NewNumber indexes into it.
	/// </summary>
	public static ArrayList eng = new ArrayList ()
	{
		"Bowling",
		"Badminton",
		"Archery",
		"Handball",
		"Netball",
		"Basketball",
		"Volleyball",
		"Football",
		"Swimming",
		"Hockey",
		"Kick Volleyball",
		"Golf",
		"Cycling",
		"Tennis",
		"Table Tennis",
		"Rugby",
		"Kayak",
		"Softball",
		"Petanque",
		"Gymnastics",
		"Squash",
		"Rock Climbing",
		"High Jump",
		"Discus Throwing",
		"Shooting",
		"Cricket",
		"Racing",
		"Pole Vaulting",
		"Wrestling",
		"Boxing",
		"Shot Put",
		"Javelin",
		"Weightlifting",
		"Long Jump",
		"Yachting",
		"Baseball",
		"Ice Hockey",
		"Futsal",
		"Abseiling",
		"Flying Fox",
		"Parachute",
		"Bungee Jumping",
		"Go Kart",
		"Jungle Tracking",
		"Water Rafting",
		"ATV Quad Bike",
		"Skydiving",
		"Flyboarding",
		"Zorbing",
		"Paragliding"
	};
	/// <summary>
	/// Indices drawn this round; static, so Start empties it before each round.
	/// </summary>
	private static ArrayList randList = new ArrayList ();
	/// <summary>
	/// Results of the round, public and static so they remain readable after the scene changes.
	/// </summary>
	public static ArrayList betul = new ArrayList ();
	public static ArrayList salah = new ArrayList ();
	private TimeManager timeM;
	private GameObject page;
	private bool correct, pass, canTap, timeU = true;
	/// <summary>
	/// simpan is the index on screen, temp the latest draw or -1 when exhausted, countAll the count
	/// of distinct draws.
	/// </summary>
	private int firstInd, temp, countCorr, countAll, countPass, simpan, countMuzik;
	private static Vector3 dir = new Vector3 (0.0f, 0.0f, 0.0f);
	public AudioClip clickBetol, counting, countingE, clickPass;
	
	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		timeM = GameObject.Find ("TimeText").GetComponent <TimeManager> ();
		page = GameObject.Find ("page");
		TimeManager.timeLeft = SetTetapan.masa;
		//Clear all the arrays before game start
		betul.Clear ();
		salah.Clear ();
		randList.Clear ();
		Animal.betul.Clear();
		Anime.betul.Clear ();
		Cultural.betul.Clear ();
		Food.betul.Clear ();
		Traditional.betul.Clear ();
		Campur.betul.Clear ();
		Movies.betul.Clear ();
		Barang.betul.Clear ();
		RandomCategory.betul.Clear ();
		Animal.salah.Clear();
		Anime.salah.Clear ();
		Cultural.salah.Clear ();
		Food.salah.Clear ();
		Traditional.salah.Clear ();
		Campur.salah.Clear ();
		Movies.salah.Clear ();
		Barang.salah.Clear ();
		RandomCategory.salah.Clear ();
		StartCoroutine (StartUp (1.5f));
	}
	
	/// <summary>
	/// Answer flags are recomputed only while the timer runs and time remains; a correct or pass
	/// answer needs canTap, which is false while feedback shows.
	/// </summary>
	void Update () {
		if (TimeManager.getTime () > 0) {
			timeU = false;
		} else {
			timeU = true;
		}
		if (timeM.enabled == true && timeU == false) {
			dir.z = Input.acceleration.z;
			if (Input.touchCount > 0) {
				Touch touch = Input.GetTouch (0);
				// While touching: a single tap on the left half or a tilt at or above 0.7 means
				// correct; the right half or at or below -0.7 means pass.
				if (touch.phase == TouchPhase.Ended && touch.tapCount == 1 && touch.position.x < Screen.width / 2 && canTap == true) {
					correct = true;
				} else {
					correct = dir.z >= 0.7 && canTap == true;
				}
				if (touch.phase == TouchPhase.Ended && touch.tapCount == 1 && touch.position.x > Screen.width / 2 && canTap == true) {
					pass = true;
				} else {
					pass = dir.z <= -0.7 && canTap == true;
				}
			} else {
				// Without touch the pass threshold is stricter (-0.9) and the correct one looser
				// (0.6).
				pass = dir.z <= -0.9 && canTap == true;
				correct = dir.z >= 0.6 && canTap == true;
			}
		}
		
		if (timeU == false) {
			if (TimeManager.getTime () == 10 && countMuzik == 0) {
				AudioSource.PlayClipAtPoint (countingE, transform.position);
				countMuzik ++;
			}
			// Correct wins when both flags are set. The coroutine clears canTap before its first
			// yield, so the word is added once.
			if (correct == true) {
				betul.Add(eng[simpan]);
				if (temp != -1) {
					StartCoroutine (Correct ());
				}
				if (temp == -1) {
					gameObject.GetComponent <Text> ().text = "Complete!";
					StartCoroutine (CompleteAll ());
					timeM.enabled = false;
				}
			} else if (pass == true) {
				salah.Add(eng[simpan]);
				if (temp != -1) {
					StartCoroutine (Pass ());
				}
				if (temp == -1) {
					gameObject.GetComponent <Text> ().text = "Complete!";
					StartCoroutine (CompleteAll ());
					timeM.enabled = false;
				}
			}
		} else if (timeM.enabled) {
			// Time has run out: the timer is disabled right away, so this branch runs in one frame
			// only.
			Handheld.Vibrate ();
			timeM.enabled = false;
			StartCoroutine (GoingToScore ());
		}
	}
	
	IEnumerator GoingToScore () {
		
		gameObject.GetComponent <Text> ().text = "Time's up!";
		GameObject go = GameObject.Find ("GameObject");
		SpriteRenderer renderer = go.GetComponent <SpriteRenderer> ();
		renderer.enabled = false;
		// Adds the unanswered word to salah unless it is already in betul or is the last entry in
		// salah.
		if (!betul.Contains (eng [simpan]) && (salah.Count == 0 || (salah.Count > 0 && salah [salah.Count-1] != eng [simpan]))) {
			salah.Add (eng [simpan]);
		}
		yield return new WaitForSeconds (2.0f);
		Application.LoadLevel (13);
	}
	
	IEnumerator CompleteAll () {
		
		GameObject go = GameObject.Find ("GameObject");
		SpriteRenderer renderer = go.GetComponent <SpriteRenderer> ();
		renderer.enabled = false;
		yield return new WaitForSeconds (2.0f);
		Application.LoadLevel (13);
	}
	
	IEnumerator Correct () {
		countCorr ++;
		GameObject go = GameObject.Find ("GameObject");
		SpriteRenderer renderer = go.GetComponent <SpriteRenderer> ();
		Sprite sprite = new Sprite ();
		renderer.enabled = false;
		Camera.main.backgroundColor = new Color (0.0f, 0.6392157f, 0.533333349f);
		page.SetActive (false);
		canTap = false;
		AudioSource.PlayClipAtPoint (clickBetol, transform.position);
		gameObject.GetComponent <Text> ().color = Color.white;
		gameObject.GetComponent <Text> ().text = "Correct";
		yield return new WaitForSeconds (1.0f);
		// Holds until the phone tilt is between -0.9 and 0.6, so a tilt still held is not read as
		// the next answer.
		while (Input.acceleration.z >= 0.6 || Input.acceleration.z <= -0.9) {
			yield return null;
		}
		// Text goes back to a fixed grey for the next word after the white feedback text.
		gameObject.GetComponent <Text> ().color = new Color (0.3529412f, 0.3529412f, 0.3529412f);
		canTap = true;
		page.SetActive (true);
		Camera.main.backgroundColor = Color.cyan;
		temp = NewNumber (eng.Count - 1);
		simpan = temp;
		renderer.enabled = true;
		renderer.sprite = sprite;
		if (temp != -1) {
			gameObject.GetComponent <Text> ().text = "" + eng [temp];
		}
		if (temp == -1) {
			gameObject.GetComponent <Text> ().text = "Complete!";
			StartCoroutine (CompleteAll ());
			timeM.enabled = false;
		}
	}
	
	IEnumerator Pass () {
		
		GameObject go = GameObject.Find ("GameObject");
		SpriteRenderer renderer = go.GetComponent <SpriteRenderer> ();
		Sprite sprite = new Sprite ();
		renderer.enabled = false;
		Camera.main.backgroundColor = new Color (0.929411769f, 0.431372553f, 0.4235294f);
		page.SetActive (false);
		canTap = false;
		AudioSource.PlayClipAtPoint (clickPass, transform.position);
		gameObject.GetComponent <Text> ().color = Color.white;
		gameObject.GetComponent <Text> ().text = "Pass";
		yield return new WaitForSeconds (1.0f);
		while (Input.acceleration.z >= 0.6 || Input.acceleration.z <= -0.9) {
			yield return null;
		}
		gameObject.GetComponent <Text> ().color = new Color (0.3529412f, 0.3529412f, 0.3529412f);
		canTap = true;
		page.SetActive (true);
		Camera.main.backgroundColor = Color.cyan;
		temp = NewNumber (eng.Count - 1);
		simpan = temp;
		renderer.enabled = true;
		renderer.sprite = sprite;
		if (temp != -1) {
			gameObject.GetComponent <Text> ().text = "" + eng [temp];
		}
		if (temp == -1) {
			gameObject.GetComponent <Text> ().text = "Complete!";
			StartCoroutine (CompleteAll ());
			timeM.enabled = false;
		}
	}
	
	IEnumerator StartUp (float delay) {
		gameObject.GetComponent <Text> ().text = "Sports";
		yield return new WaitForSeconds (delay);
		AudioSource.PlayClipAtPoint (counting, transform.position);
		for (int i = 5; i > 0; i--) {
			gameObject.GetComponent <Text> ().text = "Get ready\n" + i;
			yield return new WaitForSeconds (1.0f);
		}
		Camera.main.backgroundColor = Color.cyan;
		timeM.enabled = true;
		canTap = true;
		GameObject.Find ("Time").GetComponent<Image> ().enabled = true;
		firstInd = NewNumber (eng.Count - 1);
		GameObject go = GameObject.Find ("GameObject");
		SpriteRenderer renderer = go.GetComponent <SpriteRenderer> ();
		Sprite sprite = new Sprite ();
		renderer.sprite = sprite;
		gameObject.GetComponent <Text> ().text = "" + eng [firstInd];
		simpan = firstInd;
	}
	
	/// <summary>
	/// Draws random indices in 0..r, retrying on ones already in randList. With the fifty names r
	/// is 49; after fifty distinct draws countAll equals 50 and the method returns -1.
	/// </summary>
	int NewNumber (int r) {
		int hasil = -1;
		while (hasil == -1 && countAll != r + 1) {
			hasil = UnityEngine.Random.Range (0, r + 1);
			if (!randList.Contains (hasil)) {
				randList.Add (hasil);
				countAll ++;
			} else {
				hasil = -1;
			}
		}
		return hasil;
	}
}
