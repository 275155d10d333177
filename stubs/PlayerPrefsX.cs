// Replacement of the array-prefs helper script, written from SaveWord's calls: a string array is kept
// under one PlayerPrefs key, each entry as its length, a colon and its text, so any text survives.
using System.Collections.Generic;
using UnityEngine;

public class PlayerPrefsX {

	public static void SetStringArray (string key, string[] stringArray) {
		string value = "";
		foreach (string s in stringArray) {
			value += s.Length + ":" + s;
		}
		PlayerPrefs.SetString (key, value);
	}

	/// <summary>
	/// An empty array when the key is absent.
	/// </summary>
	public static string[] GetStringArray (string key) {
		string value = PlayerPrefs.GetString (key);
		List<string> list = new List<string> ();
		int i = 0;
		while (i < value.Length) {
			int colon = value.IndexOf (':', i);
			int length = int.Parse (value.Substring (i, colon - i));
			list.Add (value.Substring (colon + 1, length));
			i = colon + 1 + length;
		}
		return list.ToArray ();
	}
}
