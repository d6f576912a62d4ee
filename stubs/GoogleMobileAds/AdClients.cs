// Stand-in for the ad service (ads are not rebuilt; no network): the clients behind the
// first commit's IBannerClient and INativeExpressAdClient, and one for full-screen ads. Each
// show and hide is written to the log.
using GoogleMobileAds.Api;
using UnityEngine;

#pragma warning disable 67 // the events are part of the interfaces; no ad service raises them here

namespace GoogleMobileAds.Common
{
    internal class BannerClient : IBannerClient
    {
        AdPosition position;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
        }

        public void ShowBannerView()
        {
            Debug.Log("ad shown: banner " + position);
        }

        public void HideBannerView()
        {
            Debug.Log("ad hidden: banner " + position);
        }

        public void DestroyBannerView()
        {
        }
    }

    internal class NativeExpressAdClient : INativeExpressAdClient
    {
        AdPosition position;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
        }

        public void ShowNativeExpressAdView()
        {
            Debug.Log("ad shown: native " + position);
        }

        public void HideNativeExpressAdView()
        {
            Debug.Log("ad hidden: native " + position);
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
