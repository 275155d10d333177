/*
 * Runs a category menu: each public go method plays the click clip and starts a coroutine that
 * waits 0.5 s, stores a number in the static level and loads the scene with that build index.
 * goMenu and goCategory load scenes 16 and 1 without changing level, and goQuit exits at once.
 * Start looks up an "AdmobManager" object. In the scene named "Category" it shows an interstitial
 * and hides the banner. In any other scene it shows the banner and requests an interstitial.
 */
using UnityEngine;
using System.Collections;
[RequireComponent(typeof(AudioSource))]
public class Category : MonoBehaviour {
	/// <summary>
	/// Static, so it keeps its value across LoadLevel calls. Each coroutine that sets it uses the
	/// same number it then loads, so GoToFood stores 5 and loads scene 5.
	/// </summary>
	public static int level;
	public AudioClip click;
	private GoogleMobileAdsManager admobManager;
	// Use this for initialization
	void Start () {
		// Find returns null when no object has this name, and both branches then skip every ad
		// call.
		GameObject managerObj = GameObject.Find ("AdmobManager");
		// The choice depends on the loaded scene's name, not its index, so a renamed scene falls
		// into the else branch.
		if (Application.loadedLevelName == "Category") {
			if (managerObj != null) {
				admobManager = managerObj.GetComponent <GoogleMobileAdsManager> ();
				admobManager.ShowInterstitial ();
				admobManager.bannerView.Hide ();
			}
		} else {
			if (managerObj != null) {
				admobManager = managerObj.GetComponent <GoogleMobileAdsManager> ();
				admobManager.bannerView.Show (); 
				admobManager.RequestInterstitial ();
			}
		}
	}
	//===================================================================================================
	private IEnumerator GoToFood(){
		// The wait lets the clip started on this object's AudioSource play. LoadLevel destroys
		// this object, which would cut the clip short.
		yield return new WaitForSeconds(0.5f);
		level = 5;
		Application.LoadLevel(5);
	}//eoCoroutine
	//===================================================================================================
	private IEnumerator GoToSport(){
		yield return new WaitForSeconds(0.5f);
		level = 6;
		Application.LoadLevel (6);
	}//eoCoroutine
	//===================================================================================================
	private IEnumerator GoToAnime(){
		yield return new WaitForSeconds(0.5f);
		level = 3;
		Application.LoadLevel(3);
		
	}//eoCoroutine
	//===================================================================================================
	private IEnumerator GoToCultural(){
		yield return new WaitForSeconds(0.5f);
		level = 4;
		Application.LoadLevel (4);
		
	}//eoCoroutine
	//===================================================================================================
	private IEnumerator GoToAnimal(){
		yield return new WaitForSeconds(0.5f);
		level = 2;
		Application.LoadLevel(2);
		
	}//eoCoroutine
	//===================================================================================================
	private IEnumerator GoToTraditional(){
		yield return new WaitForSeconds(0.5f);
		level = 7;
		Application.LoadLevel(7);
		
	}//eoCoroutine
	//===================================================================================================
	private IEnumerator GoToGambar(){
		yield return new WaitForSeconds(0.5f);
		level = 10;
		Application.LoadLevel(10);
		
	}//eoCoroutine
	//===================================================================================================
	private IEnumerator GoToBack(){
		yield return new WaitForSeconds(0.5f);
		// Level is left as it was, so it still holds the last category chosen.
		Application.LoadLevel(16);
	}//eoCoroutine
	//===================================================================================================
	private IEnumerator GoToMovie(){
		yield return new WaitForSeconds(0.5f);
		level = 8;
		Application.LoadLevel(8);
	}//eoCoroutine
	//===================================================================================================
	private IEnumerator GoToGoods(){
		yield return new WaitForSeconds(0.5f);
		level = 9;
		Application.LoadLevel (9);
	}//eoCoroutine
	//===================================================================================================
	private IEnumerator GoToCategory(){
		Debug.Log ("akhir");
		yield return new WaitForSeconds (0.5f);
		// Returning to scene 1 also leaves level unchanged.
		Application.LoadLevel(1);
	}//eor
	//===================================================================================================
	private IEnumerator GoToRandom(){
		yield return new WaitForSeconds (0.5f);
		// 11 and 12 follow the same pattern as the category scenes: the stored level equals the
		// loaded index.
		level = 11;
		Application.LoadLevel (11);
	}//eor
	//===================================================================================================
	private IEnumerator GoToPlayRandom(){
		yield return new WaitForSeconds (0.5f);
		Debug.Log ("akhir");
		level = 12;
		Application.LoadLevel (12);
	}//eor
	//===================================================================================================
	//===================================================================================================
	public void goPlayRandom(){
		Debug.Log ("awal");
		// audio is the AudioSource that the RequireComponent attribute adds to this object.
		audio.PlayOneShot (click);
		// A second press during the 0.5 s wait starts another coroutine, and each one calls
		// LoadLevel.
		StartCoroutine (GoToPlayRandom ());
	}
	//===================================================================================================
	public void goRandom(){
		audio.PlayOneShot (click);
		StartCoroutine (GoToRandom ());
	}
	//===================================================================================================
	public void goCategory(){
		Debug.Log ("awal");
		audio.PlayOneShot (click);
		StartCoroutine (GoToCategory ());
	}
	//===================================================================================================
	public void goAnimal(){
		audio.PlayOneShot (click);
		StartCoroutine (GoToAnimal ());
	}
	//===================================================================================================
	public void goAnime(){
		audio.PlayOneShot (click);
		StartCoroutine (GoToAnime ());
	}
	//===================================================================================================
	public void goCultural(){
		audio.PlayOneShot (click);
		StartCoroutine (GoToCultural ());
	}
	//===================================================================================================
	public void goFood(){
		audio.PlayOneShot (click);
		StartCoroutine (GoToFood ());
	}
	//===================================================================================================
	public void goSport(){
		audio.PlayOneShot (click);
		StartCoroutine (GoToSport ());
	}
	//===================================================================================================
	public void goTradisional(){
		audio.PlayOneShot (click);
		StartCoroutine (GoToTraditional ());
	}
	//===================================================================================================
	public void goMenu(){
		audio.PlayOneShot (click);
		StartCoroutine (GoToBack ());
	}
	//===================================================================================================
	public void goGambar(){
		audio.PlayOneShot (click);
		StartCoroutine (GoToGambar ());
	}
	//===================================================================================================
	public void goMovie(){
		audio.PlayOneShot (click);
		StartCoroutine (GoToMovie ());
	}
	//===================================================================================================
	public void goGoods(){
		audio.PlayOneShot (click);
		StartCoroutine (GoToGoods ());
	}
	//===================================================================================================
	public void goQuit(){
		audio.PlayOneShot (click);
		// Quit runs in the same frame as PlayOneShot, so the click may not be heard. In the
		// editor, Application.Quit does nothing.
		Application.Quit ();
	}
	//===================================================================================================
	public static void goLevel(int a){
		// Static and immediate: it loads the given index with no click, no delay and no change to
		// level.
		Application.LoadLevel (a);
	}
}
