using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // An ad specific to an InterstitialAd.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Create a fullscreen interstitial.
        void CreateInterstitialAd(string adUnitId);

        // Load a new fullscreen interstitial, including an AdRequest as a parameter.
        void LoadAd(AdRequest request);

        // Checks if interstitial is loaded.
        bool IsLoaded();

        // Shows the interstitial on the screen.
        void ShowInterstitial();

        // Release the resources of the interstitial used; especially AVPlayer. The object of the
        // interstitial is NOT guaranteed released when this method is called, unless this is also
        // the only object referenced in C#.
        void DestroyInterstitial();
    }
}
