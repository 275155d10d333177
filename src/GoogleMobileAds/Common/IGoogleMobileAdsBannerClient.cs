using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // An ad specific to a BannerView.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Creates a banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads a new ad into the banner view.
        void LoadAd(AdRequest request);

        // Shows the banner view on the screen.
        void ShowBannerView();

        // Hides the banner view.
        void HideBannerView();

        // Destroys the banner view and releases all of its resources.
        void DestroyBannerView();
    }
}
