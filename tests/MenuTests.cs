/*
 * Tests of the menu scenes. Each test loads a scene, clicks, taps, swipes or presses keys, and
 * then checks the scene reached and the static settings. These include language, player count,
 * category level, sound, round length, help pages, back navigation, camera letterboxing, ads and
 * scene logging.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest {

	[Fact]
	public void LanguageChoiceReachesTheMenu () {
		Do ("load bahasa", "click English", "wait 1");
		Assert.Equal ("menu", Scene);
		Assert.Equal ("English", LanguageManager.getLanguage ());
		Do ("load bahasa", "click Malay", "wait 1");
		Assert.Equal ("Malay", LanguageManager.getLanguage ());
	}

	[Fact]
	public void MenuLeadsToPlayersSettingsHelpAndQuit () {
		// Each pair gives a menu button and the scene it must load.
		string[][] ways = { new [] { "Play", "pemain" }, new [] { "Settings", "setting" }, new [] { "Help", "tolong" } };
		foreach (string[] way in ways) {
			Do ("load menu", "click " + way [0], "wait 1");
			Assert.Equal (way [1], Scene);
		}
		Do ("load menu", "click Quit", "wait 1");
		Assert.True (Host.Quit);
	}

	[Fact]
	public void PlayerCountIsKeptAndLeadsToCategories () {
		// A player count is kept in both Player.play and Player.play1.
		Do ("load pemain", "click 3 Players", "wait 1");
		Assert.Equal ("Category", Scene);
		Assert.Equal (3, Player.play);
		Assert.Equal (3, Player.play1);
	}

	[Fact]
	public void EachCategoryButtonLoadsItsRoundAndSetsTheLevel () {
		string[] buttons = { "Animals", "Anime", "Cultural", "Food", "Sport", "Traditional", "Movies", "Goods", "Pictures", "Custom" };
		// Button labels and scene names differ in some places: Movies loads Movie, Pictures loads
		// Gambar and Custom loads Random.
		string[] scenes = { "Animal", "Anime", "Cultural", "Food", "Sport", "Traditional", "Movie", "Goods", "Gambar", "Random" };
		for (int i = 0; i < buttons.Length; i++) {
			Do ("load Category", "click " + buttons [i], "wait 1");
			Assert.Equal (scenes [i], Scene);
			// Category.level must hold the build index of the scene that was loaded.
			Assert.Equal (Host.SceneIndex (scenes [i]), Category.level);
		}
		Do ("load Category", "click Quit");
		Assert.True (Host.Quit);
	}

	[Fact]
	public void SettingsSwitchSoundAndRoundLength () {
		Do ("load setting");
		// Sound on and the first length toggle are the defaults when the scene opens.
		Assert.True (GameObject.Find ("ToggleOnE").GetComponent<Toggle> ().isOn);
		Assert.True (GameObject.Find ("Toggle60").GetComponent<Toggle> ().isOn);
		Do ("click ToggleOffE");
		Assert.Equal (0f, AudioListener.volume);
		Assert.False (GameObject.Find ("ToggleOnE").GetComponent<Toggle> ().isOn);
		Do ("click ToggleOnE");
		Assert.Equal (1f, AudioListener.volume);
		Do ("click Toggle90");
		// The toggle labels do not match the values. Toggle90 gives 80 and Toggle120 gives 100,
		// and the asserts hold exactly these numbers.
		Assert.Equal (80f, SetTetapan.masa);
		Do ("click Toggle120");
		Assert.Equal (100f, SetTetapan.masa);
		Assert.False (GameObject.Find ("Toggle90").GetComponent<Toggle> ().isOn);
		Assert.False (GameObject.Find ("Toggle60").GetComponent<Toggle> ().isOn);
		Do ("click Back", "wait 1", "load Animal", "wait 7");
		// Seven seconds covers the get-ready phase, so the 100-second clock has only just begun
		// when it is read.
		Assert.InRange (TimeManager.timeLeft, 99f, 100f);
	}

	[Fact]
	public void HelpShowsTheChosenLanguageAndSwipesPages () {
		Do ("load tolong");
		// Malay help objects have plain names, and their English counterparts end in E.
		Assert.NotNull (GameObject.Find ("1"));
		Assert.Null (GameObject.Find ("1E"));
		LanguageManager.setLanguage ("English");
		Do ("load tolong");
		Assert.Null (GameObject.Find ("1"));
		Assert.Equal ("Tap left when guessed, right to pass.", Shown ("1E"));
		Image help = GameObject.Find ("Help").GetComponent<Image> ();
		// A drag to the right, from x 200 to x 800, must leave the first page, p1, showing.
		Do ("swipe 200 300 800 300", "wait 0.1");
		Assert.Equal ("p1", help.sprite.name);
		// Four drags to the left from p1 must end on p4, the last page shown.
		Do ("swipe 800 300 200 300", "swipe 800 300 200 300", "swipe 800 300 200 300", "swipe 800 300 200 300", "wait 0.1");
		Assert.Equal ("p4", help.sprite.name);
		// The second drag moves 30 across and 200 up, and it must not turn the page. Only the
		// first drag does, so p4 goes to p3.
		Do ("swipe 200 300 800 300", "swipe 200 300 230 500", "wait 0.1");
		Assert.Equal ("p3", help.sprite.name);
		Do ("click Play", "wait 1");
		Assert.Equal ("pemain", Scene);
	}

	[Fact]
	public void BackKeysAndBackButtons () {
		// Escape changes the scene without a wait, unlike the Back button, which needs one second.
		Do ("load Category", "key Escape");
		Assert.Equal ("pemain", Scene);
		Do ("click Back", "wait 1");
		Assert.Equal ("menu", Scene);
		Do ("load Category", "click Back", "wait 1");
		Assert.Equal ("pemain", Scene);
		// On a round, a tap at x 300 at this height keeps the round, and only the tap at x 60
		// leaves it.
		Do ("load Animal", "tap 300 660");
		Assert.Equal ("Animal", Scene);
		Do ("tap 60 660");
		Assert.Equal ("Category", Scene);
		Do ("load Sport", "key Escape");
		Assert.Equal ("Category", Scene);
		Do ("load Random", "key Escape");
		Assert.Equal ("Category", Scene);
		Do ("load setting", "click Back", "wait 1");
		Assert.Equal ("menu", Scene);
	}

	[Fact]
	public void CameraIsLetterboxedTo16By9 () {
		// A 1024 by 768 screen is 4:3. A 16:9 view at full width is 576 high, and 576 / 768 =
		// 0.75, so bars of 0.125 sit above and below it.
		Do ("screen 1024 768", "load menu");
		Assert.Equal (new Rect (0, 0.125f, 1, 0.75f), Camera.main.rect);
		// A 2000 by 1000 screen is wider than 16:9. At full height the view is 1777.8 wide, which
		// is 0.8889 of the screen, leaving (1 − 0.8889) / 2 = 0.0556 on each side.
		Do ("screen 2000 1000", "load menu");
		Rect rect = Camera.main.rect;
		Assert.Equal (0.8889f, rect.width, 3);
		Assert.Equal (0.0556f, rect.x, 3);
		Assert.Equal (1f, rect.height);
	}

	[Fact]
	public void AdsReachTheStandIn () {
		Do ("load bahasa");
		GameObject manager = GameObject.Find ("AdmobManager");
		string log = Log ("click English", "wait 1");
		Assert.Equal ("menu", Scene);
		// The same ad manager object must survive each scene load.
		Assert.Same (manager, GameObject.Find ("AdmobManager"));
		Assert.EndsWith ("banner hidden", log.Trim ());
		log = Log ("click Play", "wait 1");
		Assert.Equal ("pemain", Scene);
		Assert.Same (manager, GameObject.Find ("AdmobManager"));
		Assert.Contains ("interstitial shown", log);
		// The interstitial is shown on entering the player scene but not again on the next scene
		// change.
		log = Log ("click 1 Player", "wait 1");
		Assert.DoesNotContain ("interstitial shown", log);
	}

	[Fact]
	public void EachSceneNameIsLogged () {
		// The log line holds a word, dots allowed, then the scene name.
		Assert.Matches (@"screen: [\w.]+ - menu\r?\n", Log ("load menu"));
	}
}
