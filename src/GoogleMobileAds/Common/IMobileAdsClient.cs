namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Called once with the app id, before any ad is loaded.
    /// </summary>
    public interface IMobileAdsClient
    {
        // Initializes the Mobile Ads SDK with the given app id.
        void Initialize(string appId);
    }
}
