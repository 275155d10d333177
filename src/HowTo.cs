/*
 * Picks the help object for the current language, "1" for Malay or "1E" for English; any other
 * value leaves both as they are.
 */
using UnityEngine;

public class HowTo : MonoBehaviour {
	string language;
	// Use this for initialization
	void Start () {
		language = LanguageManager.getLanguage();

		if(language == "Malay")
		{
			GameObject.Find("1E").SetActive(false);
			GameObject.Find("1").SetActive(true);
		}
		else if(language == "English") 
		{
			GameObject.Find("1").SetActive(false);
			GameObject.Find("1E").SetActive(true);
		}
	}


}
