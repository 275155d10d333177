/*
 * Sets the language from one of two button handlers, plays a click, then loads the menu scene 0.5
 * seconds later through Invoke.
 */
using UnityEngine;

public class Bahasa : MonoBehaviour {

	public AudioClip click;
	public static int bhs;
	private GoogleMobileAdsManager admobManager;

	// Use this for initialization
	void Start () 
	{
		GameObject manager = GameObject.Find("AdmobManager");
		// With no AdmobManager in the scene, no ads are requested and admobManager stays null.
		if (manager != null) {
			admobManager = manager.GetComponent<GoogleMobileAdsManager>();
			admobManager.RequestInterstitial();
			admobManager.RequestBanner();
			admobManager.bannerView.Hide ();
		}
	}
	
	public void buttonE()
	{
		LanguageManager.language = "English";
		audio.PlayOneShot (click);
		Invoke ("LoadMain", 0.5f);
	}
	public void buttonM()
	{
		LanguageManager.language = "Malay";
		audio.PlayOneShot (click);
		Invoke ("LoadMain", 0.5f);
	}

	void LoadMain()
	{
		Application.LoadLevel ("menu");
	}
}
