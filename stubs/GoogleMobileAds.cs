// A plain stand-in for the Google Mobile Ads interstitials that Ads uses: there is no ad network
// here, so a load readies a blank ad at once and showing it logs it and closes it.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api {

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class InterstitialAd
    {
        /// <summary>
        /// Set by the host: the next load fails once, raising OnAdFailedToLoad.
        /// </summary>
        public static bool FailNextLoad;

        string adUnitId;
        bool carregado;

        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            Debug.Log("AdMob: loading " + adUnitId);
            carregado = !FailNextLoad;
            if (FailNextLoad)
            {
                FailNextLoad = false;
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No fill" });
            }
        }

        public bool IsLoaded()
        {
            return carregado;
        }

        /// <summary>
        /// Shows the ad, and the player closes it at once.
        /// </summary>
        public void Show()
        {
            Debug.Log("AdMob: showing " + adUnitId);
            carregado = false;
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
