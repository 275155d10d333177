using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Campur : MonoBehaviour {

	/// <summary>
	/// Every name needs a matching texture at the same index in images, because the picture for
	/// eng[i] is images[i].
	/// </summary>
	public static ArrayList eng  = new ArrayList {"Achery",
												 "Badminton",
												 "Baju Kurung",
												 "Baju Melayu",
												 "Banana",
												 "Batu Seremban",
												 "Bear",
												 "Beyblade",
												 "Bird",
												 "Boboiboy",
												 "Bola Kampung",
												 "Basketball",
												 "Football",
												 "Bowling",
												 "Ostrich",
												 "Card Captor Sakura",
												 "Carrom",
												 "Cat",
												 "Chess",
												 "Chicken Rice",
												 "Chicken",
												 "Coconut",
												 "Congkak",
												 "Crocodile",
												 "Currypuff",
												 "Cycling",
												 "Dam Haji",
												 "Deer",
												 "Detective Conan",
												 "Digimon",
												 "Dog",
												 "Doraemon",
												 "Dragon Ball",
												 "Duck",
												 "Dumpling",
												 "Durian",
												 "Elephant",
												 "Fish",
												 "Fried Chicken",
												 "Gymnastics",
												 "Giraffe",
												 "Golf",
												 "Gundam",
												 "Hagemaru",
												 "Handball",
												 "Hockey",
												 "Rose Apple",
												 "Kacang",
												 "Kampung Boy",
												 "Kayak",
												 "Kejar-kejar",
												 "Lion",
												 "Lompat Getah",
												 "Lychee",
												 "Mahjung",
												 "Mango",
												 "Mangosteen",
												 "Mickey Mouse",
												 "Monkey",
												 "Naruto",
												 "Coconut Rice",
												 "Netball",
												 "Ninja Boy",
												 "One Piece",
												 "Orang Utan",
												 "Petanque",
												 "Pineapple",
												 "Table Tennis",
												 "Pokemon",
												 "Popeye",
												 "Prince of Tennis",
												 "Rabbit",
												 "Rambutan",
												 "Rhinoceros",
												 "Rock Climbing",
												 "Roti Canai",
												 "Rugby",
												 "Sailor Moon",
												 "Satay",
												 "Sepak Takraw",
												 "Shaman King",
												 "Slam Dunk",
												 "Snake",
												 "Softball",
												 "Squash",
												 "Squirrel",
												 "Starfruit",
												 "Swimmming",
												 "Tapir",
												 "Dragon Dance",
												 "Lion Dance",
												 "Tennis",
												 "Tiger",
												 "Tortoise",
												 "Turtle",
												 "Upin Ipin",
												 "Volleyball",
												 "Watermelon",
												 "Wau",
												 "Wei Qi",
												 "Xiang Qi",
												 "Yoyo",
												 "Yu-Gi-Oh",
												 "Zebra"};

	/// <summary>
	/// Indices of the pictures already shown. It is static, so Start must clear it or a new round
	/// would treat every picture as used.
	/// </summary>
	private static ArrayList randList = new ArrayList (); //nyimpan sementara angka random
	public static ArrayList betul = new ArrayList (); //nyimpan jawapan betul
	public static ArrayList salah = new ArrayList (); //nyimpan jawapan salah
	public AudioClip clickBetol; //bunyi BETOL
	public AudioClip counting; //bunyi counting 1 2 3 4 5
	public AudioClip countingE; //bunyi counting e t c
	public AudioClip clickPass; //bunyi PASS
	private TimeManager timeM; //masa
	private GameObject page; //page
	/// <summary>
	/// Static; Update reads the accelerometer into it on every frame while the timer runs.
	/// </summary>
	private static Vector3 dir = new Vector3 (0, 0, 0); //nyimpan sementara variable accelerometer
	private bool correct; //utk BETOL
	private bool pass; //utk PASS
	private bool canTap; //utk handle bile correct & pass bleh diklik
	private int firstInd; //utk pnjukkan jawapan pertama
	private int temp; //utk kluarkan random number
	private int countCorr; //utk kiraan bape soalan betol dijawab pengguna
	private int countAll; //utk kira bape kali dah proses ngan random number dh
	private int simpan; //utk simpan sementara janaan random number
	/// <summary>
	/// Sized to eng.Count when declared. The inspector assignment decides the real length, and each
	/// texture is cut as a 1000x1000 rect.
	/// </summary>
	public Texture2D[] images = new Texture2D[eng.Count];
	private bool timeU = true; //utk check masa yg diperuntukkan dah abes ke
	private int countMuzik; //utk count 10 saat n tumpas

	//fungsi start
	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep; //kekalkn screen supaya sentiasa dihidupkn
		timeM = GameObject.Find ("TimeText").GetComponent<TimeManager> ();
		page = GameObject.Find ("page");
		// The countdown length comes from SetTetapan.masa, read once at the start of the round.
		TimeManager.timeLeft = SetTetapan.masa; //masa diambil dari variable set tetapan masa
		betul.Clear ();
		salah.Clear ();
		randList.Clear ();
		// Every category's static result lists are cleared, so the results scene only holds this
		// round's answers.
		Animal.betul.Clear ();
		Anime.betul.Clear ();
		Cultural.betul.Clear ();
		Sport.betul.Clear ();
		Food.betul.Clear ();
		Traditional.betul.Clear ();
		Barang.betul.Clear ();
		Movies.betul.Clear ();
		RandomCategory.betul.Clear ();
		Animal.salah.Clear ();
		Anime.salah.Clear ();
		Cultural.salah.Clear ();
		Sport.salah.Clear ();
		Food.salah.Clear ();
		Traditional.salah.Clear ();
		Barang.salah.Clear ();
		Movies.salah.Clear ();
		RandomCategory.salah.Clear ();
		StartCoroutine (StartUp (1.5f)); //nk tunjuk text start
	}

	//fungsi update, dipanggil sekali setiap frame
	void Update () {
		if (TimeManager.getTime () > 0)
			timeU = false;
		else
			timeU = true;
		if (timeM.enabled && timeU == false) {
			dir.z = Input.acceleration.z; //baca accelerometer
			if (Input.touchCount > 0) {
				Touch touch = Input.GetTouch (0);
				// A single ended tap on the left half means correct and on the right half means
				// pass; otherwise the tilt is checked.
				if (touch.phase == TouchPhase.Ended && touch.tapCount == 1 && touch.position.x < Screen.width/2 && canTap)
					correct = true;
				else
					correct = dir.z >= 0.7 && canTap == true;
				
				if (touch.phase == TouchPhase.Ended && touch.tapCount == 1 && touch.position.x > Screen.width/2 && canTap)
					pass = true;
				else
					pass = dir.z <= -0.7 && canTap == true;
			} else {
				// Correct needs z >= 0.6 and pass needs z <= -0.9; the two thresholds are not
				// symmetric.
				pass = dir.z <= -0.9 && canTap == true;
				correct = dir.z >= 0.6 && canTap == true;
			}
		}
		
		// Answer flags stay set across frames until Correct or Pass clears canTap, so those
		// coroutines keep one answer from being recorded again.
		if (timeU == false) { //jika masa tak abes lagi
			if (TimeManager.getTime () == 10 && countMuzik==0) {
				AudioSource.PlayClipAtPoint (countingE, transform.position);
				countMuzik++;
			}
			if (correct == true) { //jika BETOL
				// The answer is stored by name before Correct draws the next index, so simpan
				// still points at the picture that was answered.
				betul.Add(eng[simpan]);
				if(temp != -1)
					StartCoroutine (Correct ());
				if (temp == -1) { //jika dah masuk semua soalan dlm senarai
					GetComponent<Text> ().text = "Complete!"; //tunjuk Complete! bila dah abes jwp smua
					StartCoroutine(CompleteAll());
					timeM.enabled = false; //berhenti masa
				}
			} else if (pass == true) { //jika PASS
				salah.Add(eng[simpan]);
				if(temp != -1)
					StartCoroutine (Pass ());
				if (temp == -1) { //jika dah masuk semua soalan dlm senarai
					GetComponent<Text> ().text = "Complete!"; //tunjuk Complete! bila dah abes jwp smua
					StartCoroutine(CompleteAll());
					timeM.enabled = false; //berhenti masa
				}
			}
		} else if (timeM.enabled) { //jika masa dah abes
			// Runs once: the timer is turned off here, so later frames do not start GoingToScore
			// again.
			Handheld.Vibrate(); //utk getaran telefon
			timeM.enabled = false; //berhenti masa
			StartCoroutine(GoingToScore()); //go to highscore
		}
	}

	//fungsi untuk masa dah abes
	IEnumerator GoingToScore() {
		GetComponent<Text> ().text = "Time's up!"; //tunjuk Time's up
		GameObject go = GameObject.Find ("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer> ();
		renderer.enabled = false;
		// Adds the picture showing at timeout as passed unless it is in betul or salah already ends
		// with it; for example, a pass made on the final frame is not recorded twice.
		if(!betul.Contains(eng[simpan]) && (salah.Count==0 || (salah.Count>0 && salah[salah.Count-1]!=eng[simpan])))
			salah.Add(eng[simpan]);
		yield return new WaitForSeconds(2f); //delay 2 sec
		// Build index 13; changing the scene order in the build settings changes the destination.
		Application.LoadLevel(13); //masuk Scene SoalanHabis
	}

	//fungsi untuk jawab semua soalan
	IEnumerator CompleteAll() {
		GameObject go = GameObject.Find ("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer> ();
		renderer.enabled = false;
		yield return new WaitForSeconds(2f); //delay 2 sec
		Application.LoadLevel(13); //masuk scene SoalanHabis
	}

	IEnumerator Correct() { //fungsi Correct
		countCorr++; //count bil soalan dijawab betul
		GameObject go = GameObject.Find ("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer> (); //tutup gmbr
		renderer.enabled = false;
		Sprite sprite = new Sprite ();
		Camera.main.backgroundColor = new Color (0, 163.0f/255.0f, 136.0f/255.0f); //tukar bg kpd hijau
		page.SetActive(false); //hide page
		canTap = false; //off dolu bila dia tgh transision
		AudioSource.PlayClipAtPoint(clickBetol, transform.position); //bunyi
		GetComponent<Text> ().color = Color.white; //word "Correct" wujud kat blkg perkataan tu
		GetComponent<Text> ().text = "Correct"; //word
		yield return new WaitForSeconds(1f); //delay 1 sec
		// A held tilt answers only once: the next picture waits until the phone is upright again.
		while (Input.acceleration.z >= 0.6 || Input.acceleration.z <= -0.9)
			yield return null;
		GetComponent<Text> ().color = new Color (40.0f/255.0f, 125.0f/255.0f, 125.0f/255.0f); //word lari masuk dlm
		canTap = true; //on balik
		page.SetActive(true); //show page
		Camera.main.backgroundColor = Color.cyan; //tukar bg balik kpd cyan

		temp = NewNumber(eng.Count-1); //keluarkan random number
		simpan = temp;
		renderer.enabled = true; //render balik page
		if (temp != -1)
			sprite = Sprite.Create (images [temp], new Rect (0, 0, 1000, 1000), new Vector2 (0.5f, 0.5f), 100.0f);
		renderer.sprite = sprite;
		if (temp != -1)
			GetComponent<Text> ().text = "";
		if (temp == -1) { //jika dah masuk semua soalan dlm senarai
			GetComponent<Text> ().text = "Complete!"; //tunjuk Complete! bila dah abes jwp smua
			StartCoroutine(CompleteAll());
			timeM.enabled = false; //berhenti masa
		}
	}

	IEnumerator Pass() { //fungsi Pass
		GameObject go = GameObject.Find ("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer> (); //tutup gmbr
		renderer.enabled = false;
		Sprite sprite = new Sprite ();
		Camera.main.backgroundColor = new Color (237.0f/255.0f, 110.0f/255.0f, 108.0f/255.0f); //tukar bg kpd merah
		page.SetActive(false); //hide page
		canTap = false; //off dolu bila dia tgh transision
		AudioSource.PlayClipAtPoint(clickPass, transform.position); //bunyi
		GetComponent<Text> ().color = Color.white; //word "Pass" wujud kat blkg perkataan tu
		GetComponent<Text> ().text = "Pass"; //word
		yield return new WaitForSeconds(1f); //delay 1 sec
		// A held tilt answers only once: the next picture waits until the phone is upright again.
		while (Input.acceleration.z >= 0.6 || Input.acceleration.z <= -0.9)
			yield return null;
		GetComponent<Text> ().color = new Color (40.0f/255.0f, 125.0f/255.0f, 125.0f/255.0f); //word lari masuk dlm
		canTap = true; //on balik
		page.SetActive(true); //show page
		Camera.main.backgroundColor = Color.cyan; //tukar bg balik kpd cyan

		temp = NewNumber(eng.Count-1); //keluarkan random number
		simpan = temp;
		renderer.enabled = true; //render balik page
		// Only when an index was drawn; with -1 images[temp] would be out of range.
		if (temp != -1)
			sprite = Sprite.Create (images [temp], new Rect (0, 0, 1000, 1000), new Vector2 (0.5f, 0.5f), 100.0f);
		renderer.sprite = sprite;
		if (temp != -1)
			GetComponent<Text> ().text = "";
		if (temp == -1) { //jika dah masuk semua soalan dlm senarai
			GetComponent<Text> ().text = "Complete!"; //tunjuk Complete! bila dah abes jwp smua
			StartCoroutine(CompleteAll());
			timeM.enabled = false; //berhenti masa
		}
	}

	//fungsi StartUp
	IEnumerator StartUp(float delay) { //nk tunjuk countdown
		GetComponent<Text> ().text = "Pictures"; //nama kategori
		// 1.5 seconds showing the category name before the countdown starts.
		yield return new WaitForSeconds(delay); //tunggu selama 1.5 saat pastu baru start coundown, sebab nk transition
		AudioSource.PlayClipAtPoint(counting, transform.position);
		for (int i = 5; i > 0; i--) {
			GetComponent<Text> ().text = "Get ready\n" + i; //keluarkan countdown 5 4 3 2 1
			yield return new WaitForSeconds(1f); //setiap nombor didelay selama 1 saat
		}
		Camera.main.backgroundColor = Color.cyan; //kpd cyan
		timeM.enabled = true; //masa start
		canTap = true; //button betul & salah btul diclick
		GameObject.Find ("Time").GetComponent<Image> ().enabled = true; //tunjukkan bulatan timer
		// This is the first draw, so randList and countAll already include this picture before any
		// answer.
		firstInd = NewNumber(eng.Count-1); //keluarkan random number utk gambar pertama
		GameObject go = GameObject.Find ("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer> (); //buka gmbr
		Sprite sprite = new Sprite ();
		// With an empty images array or a missing texture, Sprite.Create fails here; each index
		// needs a texture of at least 1000x1000.
		sprite = Sprite.Create (images[firstInd] , new Rect (0, 0, 1000, 1000) , new Vector2(0.5f, 0.5f), 100.0f);
		renderer.sprite = sprite;
		GetComponent<Text>().text = ""; //kosongkan text, gambar pertama ditunjuk
		simpan = firstInd;
	}

	//fungsi utk generate number yang unik sebagai index dalam array
	private int NewNumber(int r) {
		// -1 means "not drawn yet" and is also returned once every index has been used.
		int hasil = -1;
		// Stops after r+1 unique draws. For example, with 104 pictures r is 103; the 105th call
		// returns -1 at once.
		while (hasil == -1 && countAll != r + 1) {
			// The upper bound is exclusive for ints, so r+1 lets index r be chosen.
			hasil = Random.Range (0, r+1);
			if (!randList.Contains (hasil)) { //jika dlm senarai xda no nitu maka selamat
				randList.Add (hasil);
				countAll++;
			} else //jika dh wujud dlm senarai, ns generate semula no lain
				hasil = -1;
		}
		return hasil;
	}
}
