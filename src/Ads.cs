/*
 * Sets up a shared interstitial ad service: Awake registers the first instance as a static entry
 * point, starts the InLoco SDK, creates one AdMob interstitial and starts loading it with a single
 * reusable request. A failed load and a closed ad both start a new load, so mostraAds either shows
 * a ready ad or starts another load.
 */
using System;
using UnityEngine;

public class Ads : MonoBehaviour {

    private bool mostrarRevmob;

	//Get instance
	public static Ads instance;
	
	// Ads ID
	private string appId = "YOUR_INLOCO_APP_ID";
    private string[] developmentDevices = new string[] {"Your-Device-ID"};
	
	// Enable logs in console
	private bool logsEnabled = true;

    GoogleMobileAds.Api.InterstitialAd MeuInterstitial;
    
    GoogleMobileAds.Api.AdRequest interstitialRequest;
    

	void Awake () {
		// Ads ID
		if (Ads.instance == null) {
			Ads.instance = this;
		}
        // Initialize
        InLocoMedia.Api.InLocoMediaUnityScript.initInLocoMedia(appId, developmentDevices, logsEnabled);
        MeuInterstitial = new GoogleMobileAds.Api.InterstitialAd("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        interstitialRequest = new GoogleMobileAds.Api.AdRequest.Builder().Build();
        MeuInterstitial.LoadAd(interstitialRequest);
        
        MeuInterstitial.OnAdFailedToLoad += HandleOnAdFailedToLoad;
        MeuInterstitial.OnAdClosed += HandleOnAdClosed;
	}
    public void HandleOnAdFailedToLoad(object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs args)
    {
        MeuInterstitial.LoadAd(interstitialRequest);
    }
    public void HandleOnAdClosed(object sender, EventArgs args)
    {
        Debug.Log("fechou admob");
        MeuInterstitial.LoadAd(interstitialRequest);
    }
    public void mostraAds() {
        if (MeuInterstitial.IsLoaded())
        {
            MeuInterstitial.Show();
        }
        else {
            MeuInterstitial.LoadAd(interstitialRequest);
        }
    }
}
