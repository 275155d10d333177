/*
 * Tests of the custom word scene and of the trial scenes, written as command scripts. The custom
 * word tests check the list of typed words in SaveWord.eng and the gate on Play. The trial tests
 * drive the accelerometer readout, the Fire1/Fire2 round and the drag that leaves a trial scene.
 */
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CustomWordTests : GameTest {

	/// <summary>
	/// Each word is typed into the field and then sent with the Add button, one word at a time.
	/// </summary>
	static void Add (params string[] words) {
		foreach (string word in words) {
			Do ("type " + word, "click Add");
		}
	}

	static bool PlayAllowed {
		get { return GameObject.Find ("Play").GetComponent<Button> ().interactable; }
	}

	[Fact]
	public void WordsAreAddedKeptDeletedAndReset () {
		Do ("load Category", "click Custom", "wait 1");
		Add ("Kucing", "Rumah, besar!", "2:ab");
		// An Add with the field empty, then a repeat of "Kucing", must leave the list as it was.
		// Commas and colons stay inside one entry and do not split it.
		Do ("click Add", "type Kucing", "click Add");
		Assert.Equal (new [] { "Kucing", "Rumah, besar!", "2:ab" }, SaveWord.eng.ToArray ());
		Assert.Equal ("", Shown ("Text"));
		Do ("click Back", "wait 1");
		// Clearing the in-memory list and reopening Custom must bring all three words back, so the
		// scene reloads them from a store kept elsewhere.
		SaveWord.eng.Clear ();
		Do ("click Custom", "wait 1");
		Assert.Equal (new [] { "Kucing", "Rumah, besar!", "2:ab" }, SaveWord.eng.ToArray ());
		// Clicking a word's button takes it off the list and puts its text back into the input
		// field.
		Do ("click Rumah, besar!");
		Assert.Equal (new [] { "Kucing", "2:ab" }, SaveWord.eng.ToArray ());
		Assert.Equal ("Rumah, besar!", Shown ("Text"));
		Do ("click Reset", "click No");
		Assert.Equal (2, SaveWord.eng.Count);
		Do ("click Reset", "click Yes", "wait 0.1");
		Assert.Null (GameObject.Find ("TextWord"));
		Assert.Null (GameObject.Find ("PanelReset"));
		Do ("click Back", "wait 1", "click Custom", "wait 1");
		Assert.Empty (SaveWord.eng);
	}

	[Fact]
	public void PlayWaitsForTwentyWordsThenPlaysThemAll () {
		Do ("load Random");
		// The loop runs with i from 1 to 19, so only 19 words are added, one short of the 20 that
		// Play needs.
		for (int i = 1; i < 20; i++) {
			Add ("word " + i);
		}
		Assert.False (PlayAllowed);
		// A click on the disabled Play leaves the scene unchanged.
		Do ("click Play", "wait 1");
		Assert.Equal ("Random", Scene);
		Add ("word 20");
		Assert.True (PlayAllowed);
		// The wait of 1 second is for the scene change, and the wait of 7 seconds lets the round
		// reach its first word.
		Do ("click Play", "wait 1", "wait 7");
		Assert.Equal ("PlayRandom", Scene);
		for (int i = 0; i < 20; i++) {
			Assert.True (SaveWord.eng.Contains (Shown ("Word")));
			// A tap at x 200 counts the word as correct, and the pause of 1.1 seconds lets the
			// next word appear.
			Do ("tap 200 300", "wait 1.1");
		}
		Assert.Equal ("Complete!", Shown ("Word"));
		Assert.Equal (20, RandomCategory.betul.Count);
		Do ("wait 2");
		Assert.Equal ("score", Scene);
		Assert.Equal ("20", Shown ("Jumlah"));
	}
}

public class TestSceneTests : GameTest {

	[Fact]
	public void AccelerometerReadout () {
		Do ("load TestAcc", "tilt 0.5 -1 0.25");
		Assert.Equal ("0.5\n-1\n0.25\n\n1", Shown ("Acc"));
	}

	[Fact]
	public async Task TrialRoundTakesFire1AndFire2AndOpensAgain () {
		Do ("load TestRandom", "wait 5");
		string word = Shown ("Word");
		Assert.True (TestRandom.eng.Contains (word));
		Do ("button Fire1");
		Assert.Equal ("Correct!", Shown ("Word"));
		Do ("wait 1.1");
		Assert.True (TestRandom.eng.Contains (Shown ("Word")));
		Assert.NotEqual (word, Shown ("Word"));
		Do ("button Fire2");
		Assert.Equal ("Pass", Shown ("Word"));
		Do ("wait 1.1", "button Fire1", "wait 1.1", "button Fire1", "wait 1.1", "button Fire1", "wait 1.1");
		Assert.Equal ("Completed all!", Shown ("Word"));
		// The reload runs on its own task, so that if a reopened round hangs, the test fails after
		// 10 seconds instead of blocking.
		Task reopen = Task.Run (() => Do ("load TestRandom", "wait 5"));
		Assert.Same (reopen, await Task.WhenAny (reopen, Task.Delay (10000)));
		Assert.True (TestRandom.eng.Contains (Shown ("Word")));
	}

	[Fact]
	public void DragDownLeavesForTheFirstScene () {
		// A drag from y 500 down to y 300 must lead back to the first scene.
		Do ("load TestDP", "swipe 100 500 100 300", "wait 1");
		Assert.Equal ("bahasa", Scene);
	}
}
