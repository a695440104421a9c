using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Lifecycle: create the view, load an ad, then show, hide or destroy it.
    /// </summary>
    public interface IBannerClient
    {

        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;


        /// <summary>
        /// The banner is placed either by an AdPosition anchor or by x and y.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

        // Loads a new banner ad.
        void LoadAd(AdRequest request);

        // Shows the banner ad.
        void ShowBannerView();

        // Hides the banner ad.
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}
