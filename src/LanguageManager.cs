/*
 * Keeps the app's language in a static field shared by all scenes, starting as Malay.
 */
using UnityEngine;

public class LanguageManager : MonoBehaviour {
	public static string language = "Malay";
	
	public static string getLanguage () {
		return language;
	}
	
	public static void setLanguage (string newLang) {
		language = newLang;
	}
	
}
