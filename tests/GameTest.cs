using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh on the example's scenes and drives it with the example's commands.
/// </summary>
public abstract class GameTest : IDisposable {

	protected GameTest () {
		Scenes.Register ();
		Host.Clear ();
		SetTetapan.masa = 60;
		Player.play = Player.play1 = 1;
		LanguageManager.language = "Malay";
		SaveWord.eng.Clear ();
	}

	public void Dispose () {
		Assert.Empty (Host.Errors);
	}

	protected static void Do (params string[] commands) {
		foreach (string command in commands) {
			Program.Run (command);
		}
	}

	/// <summary>
	/// What the commands write to standard output.
	/// </summary>
	protected static string Log (params string[] commands) {
		TextWriter old = Console.Out;
		StringWriter log = new StringWriter ();
		Console.SetOut (log);
		try {
			Do (commands);
		} finally {
			Console.SetOut (old);
		}
		return log.ToString ();
	}

	protected static string Shown (string name) {
		GameObject go = GameObject.Find (name);
		return go.GetComponent<Text> () != null ? go.GetComponent<Text> ().text : go.GetComponent<TextMesh> ().text;
	}

	protected static string Scene {
		get { return Application.loadedLevelName; }
	}
}
