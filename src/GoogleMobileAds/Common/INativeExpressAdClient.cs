using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The lifecycle mirrors the banner client: create the view, load, then show, hide or destroy
    /// it.
    /// </summary>
    public interface INativeExpressAdClient
    {
        // Native Express ad events.

        // Raised when an ad is received successfully.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when an ad fails to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when the ad is opened.
        event EventHandler<EventArgs> OnAdOpening;

        // Raised when the ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Raised when the ad is leaving the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;


        /// <summary>
        /// Placement choices match the banner client: an AdPosition anchor, or x and y.
        /// </summary>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        // Loads a Native Express ad.
        void LoadAd(AdRequest request);

        // Shows the Native Express ad.
        void ShowNativeExpressAdView();

        // Hides the Native Express ad.
        void HideNativeExpressAdView();

        // Destroys the Native Express ad.
        void DestroyNativeExpressAdView();
    }
}
