// Stand-in for the ad service (ads are not rebuilt; no network): the client behind
// src/GoogleMobileAds' IBannerClient and INativeExpressAdClient, and one for full-screen ads. Each
// show and hide is written to the log.
using GoogleMobileAds.Api;
using UnityEngine;

#pragma warning disable 67 // the events are part of the interfaces; no ad service raises them here

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// One ad view on screen, a banner or a native express ad, named by its kind and position.
    /// </summary>
    internal class AdViewClient : IBannerClient, INativeExpressAdClient
    {
        string view;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            view = "banner " + position;
        }

        public void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position)
        {
            view = "native " + position;
        }

        public void LoadAd(AdRequest request)
        {
        }

        public void ShowBannerView()
        {
            Debug.Log("ad shown: " + view);
        }

        public void ShowNativeExpressAdView()
        {
            ShowBannerView();
        }

        public void HideBannerView()
        {
            Debug.Log("ad hidden: " + view);
        }

        public void HideNativeExpressAdView()
        {
            HideBannerView();
        }

        public void DestroyBannerView()
        {
        }

        public void DestroyNativeExpressAdView()
        {
        }
    }

    internal class InterstitialClient
    {
        string adUnitId;

        public void CreateInterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
        }

        public void ShowInterstitial()
        {
            Debug.Log("ad shown: full-screen " + adUnitId);
        }
    }
}
