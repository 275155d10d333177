using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Barang : MonoBehaviour {

	/// <summary>
	/// Item names shown as words; an index from NewNumber picks one. Entries with \n deliberately
	/// break onto two lines in the Text. Adding or removing entries changes the index range
	/// NewNumber draws from.
	/// </summary>
	public static ArrayList eng  = new ArrayList {"Bowl",
												 "Fork",
												 "Spoon",
												 "Measuring cup",
												 "Vegetable Slicer",
												 "Cutting Board",
												 "Soup Ladle",
												 "Ice Cube Trays",
												 "Tongs",
												 "Plate",
												 "Chopsticks",
												 "Knife",
												 "Spatula",
												 "Digital\nKitchen Scale",
												 "Oven",
												 "Salt Shaker",
												 "Kitchen Timer",
												 "Egg Beater",
												 "Oil Dispensers",
												 "Can Opener",
												 "Cookbook",
												 "Pan",
												 "Grater",
												 "Peeler",
												 "Mortar and\nPestle",
												 "Teapot",
												 "Mixing Bowl",
												 "Tea Spoon",
												 "Jug",
												 "Toilet Roll",
												 "Shower Towel",
												 "Bowl Toilet",
												 "Water Heater",
												 "Toilet Brush",
												 "Toothbrush",
												 "Bath Tub",
												 "Toohpaste",
												 "Cleanser",
												 "Mirror",
												 "Faucet",
												 "Shampoo",
												 "Hammer",
												 "Srewdriver",
												 "Spanner",
												 "Wire Cutter",
												 "Pliers",
												 "Sockets",
												 "Drill",
												 "Nails",
												 "Screws",
												 "File",
												 "Electrical Tape",
												 "Jig Saw",
												 "Chain Saw",
												 "Heat Gun",
												 "Tape Measure",
												 "Hoe",
												 "Lawn Mower",
												 "Flexible Rake",
												 "Watering Can",
												 "Sprayers",
												 "Hose",
												 "Gloves",
												 "Flower Pot",
												 "Hand Pruner",
												 "Hedge Shears",
												 "Bed",
												 "Blanket",
												 "Pillow",
												 "Matress",
												 "Television",
												 "Chairs",
												 "Table",
												 "Digital Diary",
												 "Pencil",
												 "Rubber",
												 "Gum Bottle",
												 "Stapler",
												 "Punching Machine",
												 "Paper Weight",
												 "Fax Paper\nRoll",
												 "Chalk",
												 "Voucher File",
												 "Spring File",
												 "Pencil Sharpener",
												 "Scissor",
												 "Telephone Diary",
												 "Envelopes",
												 "Calculator",
												 "Drawing Papers",
												 "Color Paper",
												 "Cutter",
												 "Ruler",
												 "Name Card",
												 "Magnetic Clip",
												 "Dispenser",
												 "Pins",
												 "File Divider",
												 "Document Cases",
												 "Pen Refill",
												 "Pen Sets",
												 "Pencil Leads",
												 "Card Holder",
												 "Desk Calender",
												 "Letter Opener",
												 "Paper Tray",
												 "Pen Holder",
												 "Book Rack",
												 "Stamp Pad Ink",
												 "Cash Boxes",
												 "Paper Clip",
												 "Brushes",
												 "Stickers",
												 "Water Color",
												 "Color Pencil",
												 "Crayon",
												 "Compass",
												 "Drawing Kit",
												 "Memo Board",
												 "White Board",
												 "Notice Board",
												 "Display Panel",
												 "White Board\nCleaner",
												 "Pen",
												 "Cash Receipt Book",
												 "Ledger Book",
												 "Drawer",
												 "Drawing Pin",
												 "String",
												 "Transparent Tape",
												 "Exam Pads",
												 "Carbon Paper",
												 "Blotting Paper",
												 "Record Card",
												 "Tracing Paper",
												 "Storage Box"};

	/// <summary>
	/// Indices already handed out this round. It is static, so Start must clear it or a replayed
	/// round would see every index as used.
	/// </summary>
	private static ArrayList randList = new ArrayList (); //nyimpan sementara angka random
	/// <summary>
	/// Static so the results scene can read them after LoadLevel; Start clears them at the
	/// beginning of every round.
	/// </summary>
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
	/// <summary>
	/// False during the Correct/Pass transition (1 second, then until the phone is back upright)
	/// and before the countdown ends, so a held tilt cannot register several answers.
	/// </summary>
	private bool canTap; //utk handle bile correct & pass bleh diklik
	private int firstInd; //utk pnjukkan jawapan pertama
	/// <summary>
	/// Holds -1 once NewNumber has run out of unused indices; Update and the coroutines treat -1 as
	/// "every item has been shown".
	/// </summary>
	private int temp; //utk kluarkan random number
	private int countCorr; //utk kiraan bape soalan betol dijawab pengguna
	private int countAll; //utk kira bape kali dah proses ngan random number dh
	/// <summary>
	/// Index of the item currently on screen; Update and GoingToScore record eng[simpan] when an
	/// answer is given or time runs out.
	/// </summary>
	private int simpan; //utk simpan sementara janaan random number
	private bool timeU = true; //utk check masa yg diperuntukkan dah abes ke
	/// <summary>
	/// Stays 0 until the 10 second warning has played, so the clip plays only once even if getTime
	/// reads 10 over many frames.
	/// </summary>
	private int countMuzik; //utk count 10 saat n tumpas

	//fungsi start
	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep; //kekalkn screen supaya sentiasa dihidupkn
		timeM = GameObject.Find ("TimeText").GetComponent<TimeManager> ();
		page = GameObject.Find ("page");
		TimeManager.timeLeft = SetTetapan.masa; //masa diambil dari variable set tetapan masa
		// Every category's static result lists are emptied, so the results scene only holds this
		// round's answers.
		betul.Clear ();
		salah.Clear ();
		randList.Clear ();
		Animal.betul.Clear ();
		Anime.betul.Clear ();
		Cultural.betul.Clear ();
		Sport.betul.Clear ();
		Food.betul.Clear ();
		Traditional.betul.Clear ();
		Campur.betul.Clear ();
		Movies.betul.Clear ();
		RandomCategory.betul.Clear ();
		Animal.salah.Clear ();
		Anime.salah.Clear ();
		Cultural.salah.Clear ();
		Sport.salah.Clear ();
		Food.salah.Clear ();
		Traditional.salah.Clear ();
		Campur.salah.Clear ();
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
				// Left half of the screen counts as correct and the right half as pass, only on a
				// single tap that has just ended.
				if (touch.phase == TouchPhase.Ended && touch.tapCount == 1 && touch.position.x < Screen.width/2 && canTap)
					correct = true;
				else
					correct = dir.z >= 0.7 && canTap == true;
				
				if (touch.phase == TouchPhase.Ended && touch.tapCount == 1 && touch.position.x > Screen.width/2 && canTap)
					pass = true;
				else
					pass = dir.z <= -0.7 && canTap == true;
			} else {
				// Thresholds differ on each side: z >= 0.6 marks correct and z <= -0.9 marks pass.
				pass = dir.z <= -0.9 && canTap == true;
				correct = dir.z >= 0.6 && canTap == true;
			}
		}
		
		// This block runs every frame; an answer flag stays set until Correct or Pass turns canTap
		// off, so those coroutines are what stop it from repeating.
		if (timeU == false) { //jika masa tak abes lagi
			if (TimeManager.getTime () == 10 && countMuzik==0) {
				AudioSource.PlayClipAtPoint (countingE, transform.position);
				countMuzik++;
			}
			if (correct == true) { //jika BETOL
				// The item is recorded before the next index is drawn, because Correct overwrites
				// simpan after its 1 second delay.
				betul.Add(eng[simpan]);
				if(temp != -1)
					StartCoroutine (Correct ());
				// temp is -1 only after the previous draw ran out, so the item just answered was
				// the last one.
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
		// Records the item on screen at time up as passed unless it was already answered. For
		// example, if salah ends with "Fork" and simpan points at "Fork", nothing is added.
		if(!betul.Contains(eng[simpan]) && (salah.Count==0 || (salah.Count>0 && salah[salah.Count-1]!=eng[simpan])))
			salah.Add(eng[simpan]);
		yield return new WaitForSeconds(2f); //delay 2 sec
		// Scene index 13 is loaded by build index, so reordering the build settings changes where
		// this goes.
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
		// An empty sprite, which leaves the word-only screen without a picture.
		Sprite sprite = new Sprite ();
		Camera.main.backgroundColor = new Color (0, 163.0f/255.0f, 136.0f/255.0f); //tukar bg kpd hijau
		page.SetActive(false); //hide page
		canTap = false; //off dolu bila dia tgh transision
		AudioSource.PlayClipAtPoint(clickBetol, transform.position); //bunyi
		GetComponent<Text> ().color = Color.white; //word "Correct" wujud kat blkg perkataan tu
		GetComponent<Text> ().text = "Correct"; //word
		yield return new WaitForSeconds(1f); //delay 1 sec
		// A held tilt answers only once: the next item waits until the phone is upright again.
		while (Input.acceleration.z >= 0.6 || Input.acceleration.z <= -0.9)
			yield return null;
		GetComponent<Text> ().color = new Color (84.0f/255.0f, 83.0f/255.0f, 51.0f/255.0f); //word lari masuk dlm
		canTap = true; //on balik
		page.SetActive(true); //show page
		Camera.main.backgroundColor = Color.cyan; //tukar bg balik kpd cyan

		// eng.Count-1 is the highest valid index; NewNumber draws from 0 up to and including it.
		temp = NewNumber(eng.Count-1); //keluarkan random number
		simpan = temp;
		renderer.enabled = true; //render balik page
		renderer.sprite = sprite;
		if (temp != -1)
			GetComponent<Text> ().text = "" + eng [temp];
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
		// A held tilt answers only once: the next item waits until the phone is upright again.
		while (Input.acceleration.z >= 0.6 || Input.acceleration.z <= -0.9)
			yield return null;
		GetComponent<Text> ().color = new Color (84.0f/255.0f, 83.0f/255.0f, 51.0f/255.0f); //word lari masuk dlm
		canTap = true; //on balik
		page.SetActive(true); //show page
		Camera.main.backgroundColor = Color.cyan; //tukar bg balik kpd cyan

		temp = NewNumber(eng.Count-1); //keluarkan random number
		simpan = temp;
		renderer.enabled = true; //render balik page
		renderer.sprite = sprite;
		if (temp != -1)
			GetComponent<Text> ().text = "" + eng [temp];
		if (temp == -1) { //jika dah masuk semua soalan dlm senarai
			GetComponent<Text> ().text = "Complete!"; //tunjuk Complete! bila dah abes jwp smua
			StartCoroutine(CompleteAll());
			timeM.enabled = false; //berhenti masa
		}
	}

	//fungsi StartUp
	IEnumerator StartUp(float delay) { //nk tunjuk countdown
		GetComponent<Text> ().text = "Goods"; //nama kategori
		// delay is 1.5 from Start; the category name stays on screen for that time before the
		// countdown begins.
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
		// The first draw fills randList before any answer, so the count of draws includes this
		// item.
		firstInd = NewNumber(eng.Count-1); //keluarkan random number utk perkataan pertama
		GameObject go = GameObject.Find ("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer> (); //buka gmbr
		Sprite sprite = new Sprite ();
		renderer.sprite = sprite;
		GetComponent<Text>().text = "" + eng[firstInd]; //perkataan pertama
		simpan = firstInd;
	}

	//fungsi utk generate number yang unik sebagai index dalam array
	private int NewNumber(int r) {
		// -1 is both the "no number yet" sentinel inside the loop and the result once all r+1
		// indices are used.
		int hasil = -1;
		// countAll reaching r+1 ends the loop. For example, with 137 items r is 136, and the 138th
		// call returns -1 without looping forever.
		while (hasil == -1 && countAll != r + 1) {
			// Integer Random.Range excludes the upper bound, so r+1 makes r itself reachable.
			hasil = Random.Range (0, r+1);
			// A linear Contains check means the draws get slower as the list fills, since repeats
			// are redrawn.
			if (!randList.Contains (hasil)) { //jika dlm senarai xda no nitu maka selamat
				randList.Add (hasil);
				countAll++;
			} else //jika dh wujud dlm senarai, ns generate semula no lain
				hasil = -1;
		}
		return hasil;
	}
}
