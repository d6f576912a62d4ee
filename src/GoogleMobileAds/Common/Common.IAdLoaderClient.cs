/*
 * Internal contract for a platform ad loader: LoadAd takes a request, and outcomes surface through
 * its two events, failure or a loaded custom native template ad.
 */
using System;

using GoogleMobileAds.Api;

#pragma warning disable 1574 // XML comment has cref attribute that could not be resolved

namespace GoogleMobileAds.Common
{
    internal interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}

#pragma warning restore 1574
