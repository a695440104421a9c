using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Create the ad, then load it, and check IsLoaded before calling ShowInterstitial.
    /// </summary>
    public interface IInterstitialClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;


        /// <summary>
        /// Events raised later report loading and the user's interaction with the shown ad.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        // Loads a new interstitial ad.
        void LoadAd(AdRequest request);

        // Checks if the interstitial ad has loaded.
        bool IsLoaded();

        // Presents the interstitial ad on the screen.
        void ShowInterstitial();

        // Destroys the interstitial ad.
        void DestroyInterstitial();
    }
}
