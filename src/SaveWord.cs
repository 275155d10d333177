/*
 * Manages the player's own word list. Words load from persistent storage, and each submission is
 * added only if it is non-blank and not a duplicate, then saved again. After any change every word
 * button is destroyed and rebuilt, and tapping a button deletes that word. Play stays disabled
 * until at least twenty words exist.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class SaveWord : MonoBehaviour {
	public GameObject inputWord, buttonWord, buttonWordParent, buttonPlay, panelResetEng;
	/// <summary>
	/// Static list shared with RandomCategory, which reads it as the word pool for a round.
	/// </summary>
	public static ArrayList eng = new ArrayList ();
	private string[] words;
	
	private GoogleMobileAdsManager admobManager;

	void Start () {
		GameObject gAdmobManager = GameObject.Find ("AdmobManager");
		if (gAdmobManager != null) {
			admobManager = gAdmobManager.GetComponent<GoogleMobileAdsManager> ();
			admobManager.bannerView.Hide ();
		}
		// Loads the saved words, then SubmitWord builds the buttons; the input field is expected
		// to be empty at this point, so nothing is added.
		words = PlayerPrefsX.GetStringArray ("eng");
		SubmitWord ();
	}
	
	void Update () {
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel ("Category");
		}
		if (words.Length < 20) {
			buttonPlay.GetComponent <Button> ().interactable = false;
		} else {
			buttonPlay.GetComponent <Button> ().interactable = true;
		}
	}
	
	public void SubmitWord () {
		string newWord = inputWord.GetComponent <Text> ().text;
		// Refreshes eng from the saved array when one exists; after Reset, words is read from the
		// deleted key and eng keeps its cleared state.
		if (words.Length > 0) {
			eng.Clear ();
			eng.AddRange(words);
		}
		bool same = false;
		words = (string[]) eng.ToArray (typeof (string));
		foreach (string temp in words) {
			// Exact match only: blank input is rejected after trimming, but " cat" and "cat" are
			// treated as different words.
			if (newWord == temp) {
				same = true;
				break;
			}
		}
		if (newWord.Trim () != string.Empty && same == false) {
			eng.Add (newWord);
			words = (string[]) eng.ToArray (typeof (string));
			PlayerPrefsX.SetStringArray ("eng", words);
		} else {
			words = (string[]) eng.ToArray (typeof (string));
		}
		foreach (Transform go in buttonWordParent.transform) {
			Destroy (go.gameObject);
		}
		NewButtons ();
		inputWord.transform.parent.GetComponent <InputField> ().text = string.Empty;
	}
	
	public void NewButtons () {
		for (int i = 0; i < words.Length; i++) {
			GameObject newButton = (GameObject) Instantiate (buttonWord, Vector3.zero, new Quaternion (0,0,0,0));
			newButton.transform.SetParent (buttonWordParent.transform);
			GameObject textButton = newButton.transform.Find ("TextWord").gameObject;
			textButton.GetComponent <Text> ().text = words [i];
			newButton.GetComponent <RectTransform> ().sizeDelta = buttonWord.GetComponent <RectTransform> ().sizeDelta;
			newButton.GetComponent <RectTransform>().localScale = new Vector3 (1, 1, 1);
			// Each button sits 6 units closer than its height: at height 50 the offsets are 0,
			// -44, -88.
			newButton.GetComponent <RectTransform> ().anchoredPosition = new Vector2 (0, - (i) * (buttonWord.GetComponent <RectTransform> ().sizeDelta.y - 6));
			// Copies of i and the word are captured so each listener keeps its own values, not the
			// loop variable's value after the loop.
			int index = i;
			Button delWord = newButton.GetComponent <Button> ();
			string word = textButton.GetComponent <Text> ().text;
			delWord.onClick.AddListener (() => DeleteWord (word, index));
		}
		float x = buttonWord.GetComponent <RectTransform> ().sizeDelta.x; 
		float y = buttonWord.GetComponent <RectTransform> ().sizeDelta.y;
		buttonWordParent.GetComponent <RectTransform> ().sizeDelta = new Vector2 (x, y * words.Length);
	}
	
	public void DeleteWord (string word, int index) {
		// Puts the deleted word back into the input field so it can be edited and submitted again.
		inputWord.transform.parent.GetComponent <InputField> ().text = word;
		// The index matches eng because the buttons were built from words, which mirrors eng.
		eng.RemoveAt (index);
		words = (string[]) eng.ToArray (typeof (string));
		PlayerPrefsX.SetStringArray ("eng", words);
		foreach (Transform go in buttonWordParent.transform) {
			Destroy (go.gameObject);
		}
		NewButtons ();
	}
	
	public void AskReset () {
		panelResetEng.SetActive (true);
	}
	
	public void Cancel () {
		panelResetEng.SetActive (false);
	}
	
	public void Reset () {
		eng.Clear ();
		PlayerPrefs.DeleteKey ("eng");
		words = PlayerPrefsX.GetStringArray ("eng");
		foreach (Transform go in buttonWordParent.transform) {
			Destroy (go.gameObject);
		}
		panelResetEng.SetActive (false);
	}
}
