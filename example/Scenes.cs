// Does the engine's part that the scene files would: builds the objects each scene's scripts look up,
// with their inspector values and button wiring, in build order. Art is blank placeholders.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {

	/// <summary>
	/// Build order gives the indices scripts load by: bahasa 0, Category 1, the eight rounds 2 to
	/// 9, Gambar 10, Random 11, PlayRandom 12, score 13, p2 14, p3 15, pemain 16, setting 17,
	/// tolong 18, menu 19, and the test scenes 20 to 22. A second call returns at once.
	/// </summary>
	public static void Register () {
		if (Host.Scenes.Count > 0) {
			return;
		}
		Add ("bahasa", () => {
			// Only scene 0 builds the ad manager. Its Awake keeps it across later loads, and
			// loading scene 0 again adds another one alongside the kept one.
			new GameObject ("AdmobManager", typeof (GoogleMobileAdsManager));
			Bahasa bahasa = Script<Bahasa> ("Bahasa");
			Button ("English", bahasa.buttonE);
			Button ("Malay", bahasa.buttonM);
		});
		Add ("Category", () => {
			Category c = Script<Category> ("Category");
			c.gameObject.AddComponent<backPlayer> ();
			Button ("Animals", c.goAnimal);
			Button ("Anime", c.goAnime);
			Button ("Cultural", c.goCultural);
			Button ("Food", c.goFood);
			Button ("Sport", c.goSport);
			Button ("Traditional", c.goTradisional);
			Button ("Movies", c.goMovie);
			Button ("Goods", c.goGoods);
			Button ("Pictures", c.goGambar);
			Button ("Custom", c.goRandom);
			Button ("Back", c.goMenu);
			Button ("Quit", c.goQuit);
		});
		string[] rounds = { "Animal", "Anime", "Cultural", "Food", "Sport", "Traditional", "Movie", "Goods" };
		Type[] scripts = { typeof (Animal), typeof (Anime), typeof (Cultural), typeof (Food), typeof (Sport), typeof (Traditional), typeof (Movies), typeof (Barang) };
		for (int i = 0; i < rounds.Length; i++) {
			// The type is copied into a local because the loop's i is one variable shared by every
			// lambda. Read at load time, i would be 8 and index past the array.
			Type script = scripts [i];
			Add (rounds [i], () => Round (script));
		}
		Add ("Gambar", () => {
			// Round returns the Word object, which carries the Campur script. Each texture takes
			// its name from Campur.eng at the same index, so a sprite built on it is printed by
			// that name.
			Campur campur = Round (typeof (Campur)).GetComponent<Campur> ();
			for (int i = 0; i < campur.images.Length; i++) {
				campur.images [i] = new Texture2D (1000, 1000);
				campur.images [i].name = (string) Campur.eng [i];
			}
		});
		Add ("Random", () => {
			GameObject holder = new GameObject ("SaveWord", typeof (SaveWord), typeof (Category), typeof (AudioSource));
			SaveWord save = holder.GetComponent<SaveWord> ();
			Category c = holder.GetComponent<Category> ();
			GameObject input = new GameObject ("InputWord", typeof (InputField));
			save.inputWord = Child (input, "Text", typeof (Text));
			input.GetComponent<InputField> ().textComponent = save.inputWord.GetComponent<Text> ();
			save.buttonWord = new GameObject ("ButtonWord", typeof (Button));
			save.buttonWord.GetComponent<RectTransform> ().sizeDelta = new Vector2 (400, 60);
			Child (save.buttonWord, "TextWord", typeof (Text));
			// Host.Prefab takes the button and its TextWord child out of the scene's objects. They
			// are then neither printed nor clickable, yet save.buttonWord still refers to them,
			// and Object.Instantiate copies them back in.
			Host.Prefab (save.buttonWord);
			save.buttonWordParent = new GameObject ("Words", typeof (RectTransform));
			save.buttonPlay = Button ("Play", c.goPlayRandom);
			Button ("Add", save.SubmitWord);
			Button ("Reset", save.AskReset);
			// The panel gets a plain Transform. Yes and No sit under it, so deactivating it hides
			// both from Print and Clickable until it is shown again.
			save.panelResetEng = new GameObject ("PanelReset");
			Button ("Yes", save.Reset).transform.SetParent (save.panelResetEng.transform);
			Button ("No", save.Cancel).transform.SetParent (save.panelResetEng.transform);
			save.panelResetEng.SetActive (false);
			Button ("Back", c.goCategory);
		});
		Add ("PlayRandom", () => Round (typeof (RandomCategory)));
		Add ("score", () => {
			GameObject holder = new GameObject ("score", typeof (score), typeof (Category), typeof (Balik), typeof (AudioSource));
			new GameObject ("TextB", typeof (Text));
			new GameObject ("TextS", typeof (Text));
			new GameObject ("Jumlah", typeof (Text), typeof (Jumlah));
			Button ("nextB", holder.GetComponent<score> ().pergi);
			Button ("Categories", holder.GetComponent<Category> ().goCategory);
		});
		Add ("p2", Results);
		Add ("p3", Results);
		Add ("pemain", () => {
			Player player = Script<Player> ("Player");
			Menu menu = player.gameObject.AddComponent<Menu> ();
			Button ("1 Player", player.button1);
			Button ("2 Players", player.button2);
			Button ("3 Players", player.button3);
			Button ("Back", menu.goMenu);
		});
		Add ("setting", () => {
			SetTetapan tetapan = Script<SetTetapan> ("SetTetapan");
			Toggle ("ToggleOnE", tetapan.unmute);
			Toggle ("ToggleOffE", tetapan.mute);
			Toggle ("Toggle60", tetapan.enam1);
			Toggle ("Toggle90", tetapan.sembilan1);
			Toggle ("Toggle120", tetapan.duabelas1);
			Button ("Back", tetapan.goMenu);
		});
		Add ("tolong", () => {
			Menu menu = Script<Menu> ("Menu");
			menu.gameObject.AddComponent<HowTo> ();
			new GameObject ("1", typeof (Text)).GetComponent<Text> ().text = "Sentuh kiri jika betul, kanan untuk lepas.";
			new GameObject ("1E", typeof (Text)).GetComponent<Text> ().text = "Tap left when guessed, right to pass.";
			SwipeDetector swipe = new GameObject ("Help", typeof (Image), typeof (SwipeDetector)).GetComponent<SwipeDetector> ();
			swipe.image = swipe.GetComponent<Image> ();
			swipe.p1 = Placeholder ("p1");
			swipe.p2 = Placeholder ("p2");
			swipe.p3 = Placeholder ("p3");
			swipe.p4 = Placeholder ("p4");
			// 50 pixels is the threshold on both axes, so a swipe command must cover about that
			// much.
			swipe.minSwipeDistX = swipe.minSwipeDistY = 50;
			Button ("Back", menu.goMenu);
			Button ("Play", menu.goImg);
		});
		Add ("menu", () => {
			Menu menu = Script<Menu> ("Menu");
			Button ("Play", menu.goCategory);
			Button ("Settings", menu.goSetting);
			Button ("Help", menu.goHelp);
			Button ("Quit", menu.goQuit);
		});
		Add ("TestAcc", () => new GameObject ("Acc", typeof (TextMesh), typeof (TestAcc)));
		Add ("TestRandom", () => {
			new GameObject ("Word", typeof (TextMesh), typeof (TestRandom));
			// Host starts and updates only enabled behaviours, so this TimeManager never gets
			// Start or Update. Its Text is still printed.
			new GameObject ("TimeText", typeof (Text), typeof (TimeManager)).GetComponent<TimeManager> ().enabled = false;
		});
		Add ("TestDP", () => new GameObject ("TestDP", typeof (TestDP)));
	}

	/// <summary>
	/// Every scene has the main camera with the letterbox script and the analytics tracker.
	/// </summary>
	static void Add (string name, Action build) {
		Host.Scenes.Add (new System.Collections.Generic.KeyValuePair<string, Action> (name, () => {
			GameObject camera = new GameObject ("Main Camera", typeof (Camera), typeof (ControllingCameraAspectScript), typeof (GoogleAnalyticsV3), typeof (GoogleAnalyticsTracker));
			camera.GetComponent<GoogleAnalyticsTracker> ().ga = camera.GetComponent<GoogleAnalyticsV3> ();
			build ();
		}));
	}

	/// <summary>
	/// A word round: the word with its category script, the timer, the page, the picture and Back.
	/// </summary>
	static GameObject Round (Type script) {
		GameObject word = new GameObject ("Word", typeof (Text), script);
		// The timer script is disabled, so Host never runs it. The Time image is disabled too, so
		// Print skips its sprite.
		new GameObject ("TimeText", typeof (Text), typeof (TimeManager)).GetComponent<TimeManager> ().enabled = false;
		new GameObject ("Time", typeof (Image)).GetComponent<Image> ().enabled = false;
		new GameObject ("page");
		new GameObject ("GameObject", typeof (SpriteRenderer));
		// Physics.Raycast tests screen points against this box. Centred at (60, 660) and 120 wide
		// and high, it spans x 0 to 120 and y 600 to 720, so a ray from (30, 700) hits it and one
		// from (200, 700) does not.
		GameObject back = new GameObject ("Back", typeof (BoxCollider), typeof (Balik));
		back.transform.position = new Vector3 (60, 660, 0);
		back.GetComponent<BoxCollider> ().size = new Vector3 (120, 120, 0);
		return word;
	}

	static void Results () {
		new GameObject ("Result", typeof (Text), typeof (Keputusan));
		Menu menu = Script<Menu> ("Menu");
		// The Button is added after creation, so the object keeps a plain Transform. Clickable
		// finds it by the name Menu, and a click calls goMenu.
		menu.gameObject.AddComponent<Button> ().onClick.AddListener (menu.goMenu);
	}

	/// <summary>
	/// An object with the script and the AudioSource its clicks play through.
	/// </summary>
	static T Script<T> (string name) where T : Component {
		return new GameObject (name, typeof (T), typeof (AudioSource)).GetComponent<T> ();
	}

	static GameObject Child (GameObject parent, string name, params Type[] components) {
		GameObject child = new GameObject (name, components);
		child.transform.SetParent (parent.transform);
		return child;
	}

	/// <summary>
	/// The object has no label child, so Clickable can find it only by the name given. It is
	/// returned so callers can reparent it.
	/// </summary>
	static GameObject Button (string name, Action click) {
		GameObject go = new GameObject (name, typeof (Button));
		go.GetComponent<Button> ().onClick.AddListener (click);
		return go;
	}

	/// <summary>
	/// The toggle's new value is dropped, so the action runs on any change, whether on or off.
	/// </summary>
	static void Toggle (string name, Action change) {
		new GameObject (name, typeof (Toggle)).GetComponent<Toggle> ().onValueChanged.AddListener (on => change ());
	}

	static Sprite Placeholder (string name) {
		Sprite sprite = new Sprite ();
		sprite.name = name;
		return sprite;
	}
}
