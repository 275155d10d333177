/*
 * Tests of the guessing rounds. They play each category by timed taps, tilts and swipes, then
 * check the static betul and salah lists and the score and result screens. Timing follows one
 * pattern: 2 seconds of "Get ready", the first word at 7 seconds, and a pause of about a second
 * after each answer.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RoundTests : GameTest {

	/// <summary>
	/// The script type's static ArrayList field is read by reflection, so one loop can serve every
	/// category.
	/// </summary>
	static ArrayList List (Type script, string field) {
		return (ArrayList) script.GetField (field).GetValue (null);
	}

	[Fact]
	public void WordRoundInEachCategory () {
		string[] scenes = { "Animal", "Anime", "Cultural", "Food", "Sport", "Traditional", "Movie", "Goods" };
		Type[] scripts = { typeof (Animal), typeof (Anime), typeof (Cultural), typeof (Food), typeof (Sport), typeof (Traditional), typeof (Movies), typeof (Barang) };
		for (int i = 0; i < scenes.Length; i++) {
			ArrayList eng = List (scripts [i], "eng"), betul = List (scripts [i], "betul"), salah = List (scripts [i], "salah");
			Do ("load " + scenes [i], "wait 2");
			Assert.StartsWith ("Get ready", Shown ("Word"));
			Do ("wait 5");
			Assert.True (GameObject.Find ("Time").GetComponent<Image> ().enabled);
			string first = Shown ("Word");
			Assert.True (eng.Contains (first));
			// A tap at x 200 scores the word as correct, and a tap at x 1000 passes it.
			Do ("tap 200 300");
			Assert.Equal ("Correct", Shown ("Word"));
			Do ("wait 1.2");
			string second = Shown ("Word");
			Do ("tap 1000 300", "wait 1.2");
			string third = Shown ("Word");
			// Tilting z to 1 and back to 0 counts as correct, and tilting to −1 and back counts as
			// a pass. Per the asserts, these five words go to betul as first, third and fifth, and
			// to salah as second and fourth.
			Do ("tilt 0 0 1", "tilt 0 0 0", "wait 1.2");
			string fourth = Shown ("Word");
			Do ("tilt 0 0 -1", "tilt 0 0 0", "wait 1.2");
			string fifth = Shown ("Word");
			// The tilt is held for 3 seconds before it is released, yet betul gains only the one
			// word.
			Do ("tilt 0 0 1", "wait 3", "tilt 0 0 0");
			Assert.Equal (new [] { first, third, fifth }, betul.ToArray ());
			Assert.Equal (new [] { second, fourth }, salah.ToArray ());
			string last = Shown ("Word");
			Do ("wait 51");
			Assert.Equal ("Time's up!", Shown ("Word"));
			Do ("wait 2");
			Assert.Equal ("score", Scene);
			// The word on screen when time runs out is added to salah.
			Assert.Equal (new [] { second, fourth, last }, salah.ToArray ());
		}
	}

	[Fact]
	public void TiltWithAFingerOnTheScreenCountsAsWithout () {
		SaveWord.eng.AddRange (new [] { "satu", "dua" });
		string[] scenes = { "Animal", "Anime", "Cultural", "Sport", "Traditional", "Goods", "Gambar", "PlayRandom" };
		Type[] scripts = { typeof (Animal), typeof (Anime), typeof (Cultural), typeof (Sport), typeof (Traditional), typeof (Barang), typeof (Campur), typeof (RandomCategory) };
		for (int i = 0; i < scenes.Length; i++) {
			// A tilt to −0.8 while a finger rests on the screen, with a swipe that starts and ends
			// at one point, must count as one pass and no correct answer.
			Do ("load " + scenes [i], "wait 7", "tilt 0 0 -0.8", "swipe 640 300 640 300", "tilt 0 0 0");
			Assert.Empty (List (scripts [i], "betul"));
			Assert.Single (List (scripts [i], "salah"));
		}
	}

	[Fact]
	public void PictureRoundShowsAPicturePerWord () {
		Do ("load Gambar", "wait 7");
		Assert.Equal ("", Shown ("Word"));
		// In the picture round the text stays empty, and the word is the name of the sprite's
		// texture.
		string picture = GameObject.Find ("GameObject").GetComponent<SpriteRenderer> ().sprite.texture.name;
		Assert.True (Campur.eng.Contains (picture));
		Do ("tap 200 300", "wait 1.2");
		Assert.Equal (new [] { picture }, Campur.betul.ToArray ());
		Assert.NotEqual (picture, GameObject.Find ("GameObject").GetComponent<SpriteRenderer> ().sprite.texture.name);
	}

	[Fact]
	public void ScoreScreenListsBothAndCountsWithOnePlayer () {
		SetTetapan.masa = 10;
		// With a 10-second round the run is: two correct taps, one pass, then the word left at
		// timeout, so salah holds 2 words.
		Do ("load Food", "wait 7", "tap 200 300", "wait 1.2", "tap 200 300", "wait 1.2", "tap 1000 300", "wait 12");
		Assert.Equal ("score", Scene);
		// Each list on the score screen starts with a space line.
		Assert.Equal (" \n" + Food.betul [0] + "\n" + Food.betul [1], Shown ("TextB"));
		Assert.Equal (" \n" + string.Join ("\n", Food.salah.ToArray ()), Shown ("TextS"));
		Assert.Equal (2, Food.salah.Count);
		Assert.Equal ("2", Shown ("Jumlah"));
		// With one player there is no next turn to go to.
		Assert.False (GameObject.Find ("nextB").GetComponent<Button> ().interactable);
	}

	[Fact]
	public void TwoPlayersTakeTurnsThenSeeTheirResults () {
		SetTetapan.masa = 10;
		Do ("load pemain", "click 2 Players", "wait 1", "click Sport", "wait 1");
		Do ("wait 7", "tap 200 300", "wait 12");
		Assert.Equal ("1", Shown ("Jumlah"));
		// After the first player's score, nextB replays the same category, and after the last
		// player it leads to the p2 results.
		Do ("click nextB", "wait 1");
		Assert.Equal ("Sport", Scene);
		Do ("wait 7", "tap 200 300", "wait 1.2", "tap 200 300", "wait 12");
		Assert.Equal ("2", Shown ("Jumlah"));
		Do ("click nextB", "wait 1");
		Assert.Equal ("p2", Scene);
		Assert.Equal ("Player 1: 1\nPlayer 2: 2", Shown ("Result"));
		Do ("click Menu", "wait 1");
		Assert.Equal ("menu", Scene);
	}

	[Fact]
	public void ThreePlayerResultsFollowPlayingOrder () {
		Player.play1 = 3;
		// score3 appears as Player 1 and score1 as Player 3, so the fields run in reverse of the
		// playing order.
		score.score3 = 4;
		score.score2 = 0;
		score.score1 = 7;
		Do ("load p3");
		Assert.Equal ("Player 1: 4\nPlayer 2: 0\nPlayer 3: 7", Shown ("Result"));
	}
}
