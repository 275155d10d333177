namespace GoogleMobileAds.Api
{
    // Specifies where on the screen a banner ad view will appear.
    public enum AdPosition
    {
        // Banner positioned at the top of the screen.
        Top = 0,
        // Banner positioned at the bottom of the screen.
        Bottom = 1
    }
}
