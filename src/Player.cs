/*
 * Main menu: shows an interstitial ad if an ad manager object exists, and each button stores its
 * choice in play and play1 before loading scene 1.
 */
using UnityEngine;

public class Player : MonoBehaviour {
	public static int play;
	public static int play1;
	public AudioClip click;
	private GoogleMobileAdsManager admobManager;

	void Start()
	{
		GameObject manager = GameObject.Find("AdmobManager");
		if(manager!=null)
		{
			admobManager = manager.GetComponent<GoogleMobileAdsManager>();
			admobManager.ShowInterstitial();
		}
	}
	
	public void button1() {
		play = play1 = 1;
		audio.PlayOneShot(click);
		// The half-second delay lets the click sound start before the scene changes.
		Invoke("LoadLevel", 0.5f);
	}
	
	public void button2() {
		play = play1 = 2;
		audio.PlayOneShot(click);
		Invoke("LoadLevel", 0.5f);
	}
	
	public void button3() {
		play = play1 = 3;
		audio.PlayOneShot(click);
		Invoke("LoadLevel", 0.5f);
	}
	
	void LoadLevel()
	{
		Application.LoadLevel(1);
	}
}
