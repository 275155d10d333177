/*
 * Each menu button plays a click and loads its scene half a second later through Invoke, so the
 * click plays before the scene changes. Start prepares ads only when an AdmobManager object
 * exists: a hidden banner on the menu and tolong scenes, plus an interstitial on menu.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	
	public AudioClip click;

	string language;

	GoogleMobileAdsManager admobManager;

	void Awake()
	{
	}

	// Use this for initialization
	void Start () {
		GameObject admob = GameObject.Find("AdmobManager");
		if (Application.loadedLevelName == "menu" || Application.loadedLevelName == "tolong")
		{
			if(admob != null)
			{
				admobManager = admob.GetComponent<GoogleMobileAdsManager>();
				admobManager.RequestBanner();
				admobManager.bannerView.Hide();
			}

		}

		if (Application.loadedLevelName == "menu")
		{
			if(admob != null)
			{
				admobManager = admob.GetComponent<GoogleMobileAdsManager>();
				admobManager.RequestInterstitial();
			}

		}
	}

	public void goCategory () {
		audio.PlayOneShot (click);
		// Invoke finds the method by its name string, so renaming a LoadLevel method breaks its
		// button without a compile error.
		Invoke ("LoadLevelP", 0.5f);
	}

	public void goSetting () {
		audio.PlayOneShot (click);
		Invoke ("LoadLevelS", 0.5f);
	}

	public void goHelp () {
		audio.PlayOneShot(click);
		Invoke ("LoadLevelH", 0.5f);
	}

	public void goQuit () {
		audio.PlayOneShot(click);
		Invoke ("LoadLevelQ", 0.5f);
	}

	public void goMenu () {
		audio.PlayOneShot(click);
		Invoke ("LoadLevelM", 0.5f);
	}

	public void goImg () {
		audio.PlayOneShot(click);
		Invoke ("LoadLevelIMG", 0.5f);
	}

	void LoadLevelIMG () {
		Application.LoadLevel(16);
	}

	
	void LoadLevelM () {
		Application.LoadLevel("menu");
	}

	void LoadLevelP () {
		// Same build index as LoadLevelIMG, so goCategory and goImg open the same scene.
		Application.LoadLevel(16);
	}


	void LoadLevelH () {
		Application.LoadLevel(18);
	}
	
	void LoadLevelS () {
		Application.LoadLevel(17);
	}

	void LoadLevelQ () {
		Application.Quit();
	}
	
}
