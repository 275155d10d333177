/*
 * Settings screen with two groups of toggles that act like radio buttons: sound on or off, and the
 * round length stored in the static field masa, which the game scenes copy into their timer at
 * start. Start resets both groups to sound on and 60 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetTetapan : MonoBehaviour {
	private Toggle bukak, tutup, enam, duabelas;
	public Toggle sembilan;
	private string language;
	public AudioClip click;
	public static float masa = 60.0f;

	private GoogleMobileAdsManager admobManager;

	public void mute () {
		// Acts only when its own toggle is on; turning off the other toggles re-fires their
		// handlers, which then do nothing.
		if (tutup.isOn) {
			audio.PlayOneShot (click);
			bukak.isOn = false;
			AudioListener.volume = 0.0f;
		}
	}
	
	public void unmute () {
		if (bukak.isOn) {
			audio.PlayOneShot (click);
			tutup.isOn = false;
			AudioListener.volume = 1.0f;
		}
	}
	
	public void enam1 () {
		if (enam.isOn) {
			audio.PlayOneShot (click);
			sembilan.isOn = false;
			duabelas.isOn = false;
			// Round length in seconds; the other handlers set 80 and 100.
			masa = 60.0f;
		}
	}

	public void sembilan1 () {
		if (sembilan.isOn) {
			audio.PlayOneShot (click);
			enam.isOn = false;
			duabelas.isOn = false;
			masa = 80.0f;
		}
	}
	
	public void duabelas1 () {
		if (duabelas.isOn) {
			audio.PlayOneShot (click);
			enam.isOn = false;
			sembilan.isOn = false;
			masa = 100.0f;
		}
	}
	
	public void goMenu () {
		audio.PlayOneShot (click);
		// Delays the scene change by half a second so the click can play.
		Invoke ("LoadLevel1", 0.5f);
	}
	
	public void LoadLevel1 () {
		Application.LoadLevel ("menu");
	}
	
	void Start () {
		GameObject gAdmobManager = GameObject.Find ("AdmobManager");
		if (gAdmobManager != null) {
			admobManager = gAdmobManager.GetComponent<GoogleMobileAdsManager> ();
			admobManager.bannerView.Hide ();
		}
		language = LanguageManager.getLanguage ();
		bukak = GameObject.Find ("ToggleOnE").GetComponent <Toggle> ();
		tutup = GameObject.Find ("ToggleOffE").GetComponent <Toggle> ();
		bukak.isOn = true;
		AudioListener.volume = 1f;
		enam = GameObject.Find ("Toggle60").GetComponent <Toggle> ();
		sembilan = GameObject.Find ("Toggle90").GetComponent <Toggle> ();
		duabelas = GameObject.Find ("Toggle120").GetComponent <Toggle> ();
		enam.isOn = true;
		masa = 60.0f;
	}
	
	void Update () {
		
	}
}
