// Stand-in of the ad network's plugin (namespace GoogleMobileAds.Api): it serves no ads. A load makes
// the ad ready; a shown interstitial needs a new load. Nothing is drawn: showing and hiding are written with Debug.Log.
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize ();
	}

	public class BannerView
	{
		readonly IGoogleMobileAdsBannerClient client = new AdClient ();

		public BannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
			client.CreateBannerView (adUnitId, adSize, position);
		}

		public void LoadAd (AdRequest request)
		{
			client.LoadAd (request);
		}

		public void Show ()
		{
			client.ShowBannerView ();
		}

		public void Hide ()
		{
			client.HideBannerView ();
		}
	}

	public class InterstitialAd
	{
		readonly IGoogleMobileAdsInterstitialClient client = new AdClient ();

		public InterstitialAd (string adUnitId)
		{
			client.CreateInterstitialAd (adUnitId);
		}

		public void LoadAd (AdRequest request)
		{
			client.LoadAd (request);
		}

		public bool IsLoaded ()
		{
			return client.IsLoaded ();
		}

		public void Show ()
		{
			client.ShowInterstitial ();
		}
	}

	/// <summary>
	/// The one ad client behind a banner or an interstitial.
	/// </summary>
	class AdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
	{
		bool loaded;

		public void CreateBannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
		}

		public void CreateInterstitialAd (string adUnitId)
		{
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void ShowBannerView ()
		{
			Debug.Log ("banner shown");
		}

		public void HideBannerView ()
		{
			Debug.Log ("banner hidden");
		}

		public void ShowInterstitial ()
		{
			loaded = false;
			Debug.Log ("interstitial shown");
		}

		public void DestroyBannerView ()
		{
		}

		public void DestroyInterstitial ()
		{
			loaded = false;
		}
	}
}
