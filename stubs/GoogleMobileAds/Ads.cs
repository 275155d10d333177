// Stand-in of the ad network's plugin (namespace GoogleMobileAds.Api): it serves no ads. A load makes
// the ad ready; showing and hiding change what is on screen and are written with Debug.Log.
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
		public static readonly AdSize Banner = new AdSize (320, 50);
		public readonly int width, height;

		public AdSize (int width, int height)
		{
			this.width = width;
			this.height = height;
		}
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
		/// <summary>
		/// Whether an ad is loaded, and whether it is on screen.
		/// </summary>
		public bool loaded, shown;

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
			shown = true;
			Debug.Log ("banner shown");
		}

		public void HideBannerView ()
		{
			shown = false;
			Debug.Log ("banner hidden");
		}

		public void ShowInterstitial ()
		{
			loaded = false;
			Debug.Log ("interstitial shown");
		}

		public void DestroyBannerView ()
		{
			shown = false;
		}

		public void DestroyInterstitial ()
		{
			loaded = false;
		}
	}
}
