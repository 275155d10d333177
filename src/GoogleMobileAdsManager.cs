using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Keeps itself across scene loads, so every scene finds the same "AdmobManager" object.
/// </summary>
public class GoogleMobileAdsManager : MonoBehaviour {
	public BannerView bannerView;
	private InterstitialAd interstitial;

	void Awake () {
		DontDestroyOnLoad (gameObject);
	}

	public void RequestBanner () {
		bannerView = new BannerView ("banner-ad-unit", AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd (new AdRequest.Builder ().Build ());
	}

	public void RequestInterstitial () {
		interstitial = new InterstitialAd ("interstitial-ad-unit");
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	public void ShowInterstitial () {
		if (interstitial != null && interstitial.IsLoaded ()) {
			interstitial.Show ();
		}
	}
}
