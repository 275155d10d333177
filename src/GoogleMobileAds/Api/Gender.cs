namespace GoogleMobileAds.Api
{
    // Indicates an user's gender.
    public enum Gender
    {
        // Unknown gender.
        Unknown = 0,

        // Male gender.
        Male = 1,

        // Female gender.
        Female = 2
    }
}
