/*
 * Loads and shows one interstitial ad. Awake registers the component as the shared instance,
 * starts the location-media SDK, builds one reusable ad request and begins loading the
 * interstitial. mostraAds shows the ad when it has loaded and otherwise starts another load. The
 * failed-to-load and closed handlers both reload with the same request, so after a close a fresh
 * ad is already being fetched for the next call.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;
using InLocoMedia.Api;

public class Ads : MonoBehaviour {
    private bool mostrarRevmob = false;
    /// <summary>
    /// Set by the first Ads to wake; later instances leave it pointing at the first.
    /// </summary>
    public static Ads instance;
    private InterstitialAd MeuInterstitial;
    private AdRequest interstitialRequest;
    string appId = "YOUR_INLOCO_APP_ID";
    string[] developmentDevices = new[] { "Your-Device-ID" };
    bool logsEnabled = true;


    void Awake() {
        if (instance == null) {
            instance = this;
        }

        InLocoMediaUnityScript.initInLocoMedia (appId, developmentDevices, logsEnabled);

        MeuInterstitial = new InterstitialAd("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        interstitialRequest = new AdRequest.Builder().Build();
        MeuInterstitial.LoadAd(interstitialRequest);
        
        
        MeuInterstitial.OnAdFailedToLoad += HandleOnAdFailedToLoad;
        MeuInterstitial.OnAdClosed += HandleOnAdClosed;
    }
    /// <summary>
    /// Reloads with the same request built in Awake.
    /// </summary>
    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args) {
        MeuInterstitial.LoadAd(interstitialRequest);
        
    }

    public void HandleOnAdClosed(object sender, EventArgs args) {
        Debug.Log("fechou admob");
        MeuInterstitial.LoadAd(interstitialRequest);
    }

    public void mostraAds(){
        if (MeuInterstitial.IsLoaded())
        {
            MeuInterstitial.Show();
        }
        else {
            MeuInterstitial.LoadAd(interstitialRequest);
        }
       
    }

}
