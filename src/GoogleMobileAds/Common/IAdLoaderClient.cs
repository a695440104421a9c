using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public interface IAdLoaderClient
    {
        // Raised when an ad is received successfully.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// The outcome arrives through one of the two events above, not as a return value.
        /// </summary>
        void LoadAd(AdRequest request);
    }
}
