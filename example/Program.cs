// The start: opens scene 0, then takes one command a line from standard input (see README.md) and
// prints what the screen shows after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	/// <summary>
	/// Scenes.Register fills the scene list before anything loads. Host.Clear must run before the
	/// saved prefs are read back, because it empties Host.prefs; in the other order every saved
	/// value would be lost.
	/// </summary>
	public static void Main () {
		Scenes.Register ();
		Host.Clear ();
		string saved = Path.Combine (AppContext.BaseDirectory, "playerprefs.json");
		if (File.Exists (saved)) {
			foreach (KeyValuePair<string, string> pair in JsonSerializer.Deserialize<Dictionary<string, string>> (File.ReadAllText (saved))) {
				PlayerPrefs.SetString (pair.Key, pair.Value);
			}
		}
		// Load builds scene 0, the first one Register adds (bahasa), and sends Awake. Start is
		// sent only by the Frame that follows, so the first Print sees the scene after its scripts
		// have started.
		Host.Load (0);
		Host.Frame ();
		Print ();
		string line;
		// Application.Quit sets Host.Quit, which ends the loop before the next line is read. The
		// end of input also ends it, and either way the prefs are written back below.
		while (!Host.Quit && (line = Console.ReadLine ()) != null) {
			if (line.Trim () == "") {
				continue;
			}
			// A bad number, an unknown command or a missing object throws here. The message is
			// printed after a question mark, and the screen is printed anyway.
			try {
				Run (line.Trim ());
			} catch (Exception e) {
				Console.WriteLine ("? " + e.Message);
			}
			Print ();
		}
		File.WriteAllText (saved, JsonSerializer.Serialize (Host.prefs));
	}

	public static void Run (string line) {
		// For "swipe 100 200 400 200" the command is swipe, arg is "100 200 400 200" and n() gives
		// 100, 200, 400 and 200. The numbers are parsed with the invariant culture, so a decimal
		// point is read the same on any machine, and n parses arg again on each call.
		string command = line.Split (' ') [0];
		string arg = line.Substring (command.Length).Trim ();
		Func<float[]> n = () => arg.Split (' ').Select (p => float.Parse (p, CultureInfo.InvariantCulture)).ToArray ();
		int index;
		switch (command) {
		case "load":
			// An argument that is not a whole number is taken as a scene name. SceneIndex gives -1
			// for a name it lacks, and Host.Load then throws on that index.
			Host.Load (int.TryParse (arg, out index) ? index : Host.SceneIndex (arg));
			Host.Frame ();
			break;
		case "click":
			Host.Click (Clickable (arg));
			break;
		case "type":
			// Sets the text of the first active InputField directly. No frame runs, so scripts see
			// it only on the next command that runs one.
			Live ().Select (go => go.GetComponent<InputField> ()).First (f => f != null).text = arg;
			break;
		case "tap":
			Host.Touch (new Vector2 (n () [0], n () [1]));
			break;
		case "swipe":
			Host.Touch (new Vector2 (n () [0], n () [1]), new Vector2 (n () [2], n () [3]));
			break;
		case "tilt":
			Host.Tilt (new Vector3 (n () [0], n () [1], n () [2]));
			break;
		case "key":
			Host.Key ((KeyCode) Enum.Parse (typeof (KeyCode), arg));
			break;
		case "button":
			Host.Button (arg);
			break;
		case "screen":
			Screen.width = (int) n () [0];
			Screen.height = (int) n () [1];
			break;
		case "wait":
			// "wait 1" runs 50 frames of 0.02 s, and stops early once a script quits.
			Host.Run (n () [0]);
			break;
		default:
			throw new ArgumentException ("unknown command " + command);
		}
	}

	/// <summary>
	/// The Button or Toggle on the active object of that name, or the button whose label reads it.
	/// </summary>
	public static GameObject Clickable (string name) {
		// Only active objects with a Selectable count. A name match wins; otherwise the label is
		// sought among direct children only, and no match throws.
		GameObject[] live = Live ().Where (go => go.GetComponent<Selectable> () != null).ToArray ();
		return live.FirstOrDefault (go => go.name == name)
			?? live.First (go => go.transform.Cast<Transform> ().Any (t => t.GetComponent<Text> () != null && t.GetComponent<Text> ().text == name));
	}

	public static void Print () {
		Console.WriteLine ("== " + Application.loadedLevelName);
		foreach (GameObject go in Live ()) {
			Text text = go.GetComponent<Text> ();
			TextMesh mesh = go.GetComponent<TextMesh> ();
			Toggle toggle = go.GetComponent<Toggle> ();
			Button button = go.GetComponent<Button> ();
			Image image = go.GetComponent<Image> ();
			SpriteRenderer picture = go.GetComponent<SpriteRenderer> ();
			if (text != null && text.enabled) {
				Console.WriteLine (go.name + ": " + text.text.Replace ("\n", " / "));
			}
			if (mesh != null) {
				Console.WriteLine (go.name + ": " + mesh.text.Replace ("\n", " / "));
			}
			if (toggle != null) {
				Console.WriteLine ((toggle.isOn ? "[x] " : "[ ] ") + go.name);
			}
			if (button != null && !button.interactable) {
				Console.WriteLine (go.name + " (not interactable)");
			}
			// An enabled Image wins over a SpriteRenderer. A sprite's texture name is preferred
			// over its own name, so a sprite without a texture is shown by its own name.
			Sprite sprite = image != null && image.enabled ? image.sprite : picture != null && picture.enabled ? picture.sprite : null;
			string shown = sprite == null ? "" : sprite.texture != null ? sprite.texture.name : sprite.name;
			if (shown != "") {
				Console.WriteLine (go.name + " shows " + shown);
			}
		}
		Camera camera = Camera.main;
		if (camera != null) {
			Console.WriteLine ("camera " + camera.rect + " background " + camera.backgroundColor);
		}
	}

	static GameObject[] Live () {
		return Host.Objects.Where (go => go.activeInHierarchy).ToArray ();
	}
}
