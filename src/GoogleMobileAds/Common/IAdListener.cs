namespace GoogleMobileAds.Common
{
    // Listener for banner and interstitial ad events
    internal interface IAdListener
    {
        // Called when an ad request has successfully loaded.
        void FireAdLoaded();

        // Called when an ad request failed to load.
        void FireAdFailedToLoad(string message);

        // Called when an ad is clicked and going to start a new Activity that will leave the application
        // (e.g. breaking out to the Browser or Maps application).
        void FireAdLeftApplication();

        // Called when an Activity is created in front of the app (e.g. an interstitial is shown,
        // or an ad is clicked and launches a new Activity)
        void FireAdOpened();

        // Called when user is about to return to the app after tapping on an ad.
        void FireAdClosing();

        // Called when an Activity created by Google Mobile Ads returns (e.g. an interstitial is hidden,
        // or a user has left their app to visit the link specified in an ad, and then returns
        void FireAdClosed();
    }
}
