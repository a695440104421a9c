// Stand-in for AdMob (GoogleMobileAds.Api), an ad service: not rebuilt. An interstitial loads at
// once and "shows" by printing, then closes as a player closing it would.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class AdSize { }

    public class CustomNativeEventArgs : EventArgs { }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Console.WriteLine("AdMob: interstitial " + adUnitId + " loaded");
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            loaded = false;
            Console.WriteLine("AdMob: interstitial " + adUnitId + " shows");
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
