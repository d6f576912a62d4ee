/*
 * Keeps one client per ad slot in static fields, made on the slot's first show, and shows or hides
 * it on request. Banner and native views are each an AdViewClient created with adUnitId at their
 * screen position and loaded once, so a later show reuses the same loaded client. The full-screen
 * clients are created with their own ids but loaded again before every show. The Remove calls only
 * hide a view, so showing it again brings it back without another load.
 */
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// The game's ad manager: the right banner, three native ads (top right, bottom right, center)
/// and three full-screen ads. Each view is created and loaded on its first show.
/// </summary>
public static class AdsScript
{
    // Placeholder ad unit ids; a release build puts the real ones here.
    const string adUnitId = "YOUR_AD_UNIT_ID";
    /// <summary>
    /// These ids name the full-screen ads, one per occasion; the banner and native ads all use
    /// adUnitId.
    /// </summary>
    const string levelCompleteOrPauseId = "level-complete-or-pause";
    const string levelFailId = "level-fail";
    const string startAppId = "start-app";

    static IBannerClient banner;
    static INativeExpressAdClient topRightNative, bottomRightNative, centerNative;
    static InterstitialClient levelCompleteOrPauseAd, levelFailAd, startAppAd;

    public static void ShowAdmob()
    {
        // GamePlay.Menu sets isAds so that the menu shows one full-screen ad when it starts.
        if (Loading1.isAds)
        {
            // The flag is cleared before the ad is shown, so later calls show nothing until it is
            // set again.
            Loading1.isAds = false;
            ShowAdOnLevelCompleteOrPause();
        }
    }

    public static void ShowRightBanner()
    {
        if (banner == null)
        {
            banner = new AdViewClient();
            banner.CreateBannerView(adUnitId, new AdSize(), AdPosition.TopRight);
            banner.LoadAd(new AdRequest());
        }
        banner.ShowBannerView();
    }

    public static void RemoveBanner()
    {
        // Before the first show there is nothing to hide, so the call does nothing.
        if (banner != null)
        {
            banner.HideBannerView();
        }
    }

    public static void ShowTopRightNativeAd()
    {
        // Passed by ref, so the client made on the first show is stored in topRightNative.
        ShowNative(ref topRightNative, AdPosition.TopRight);
    }

    public static void RemoveTopRightNativeAd()
    {
        RemoveNative(topRightNative);
    }

    public static void ShowBottomRightNativeAd()
    {
        ShowNative(ref bottomRightNative, AdPosition.BottomRight);
    }

    public static void RemoveBottomRightNativeAd()
    {
        RemoveNative(bottomRightNative);
    }

    public static void ShowCenterNativeAd()
    {
        ShowNative(ref centerNative, AdPosition.Center);
    }

    public static void RemoveCenterNativeAd()
    {
        RemoveNative(centerNative);
    }

    public static void ShowAdOnLevelCompleteOrPause()
    {
        ShowFullScreen(ref levelCompleteOrPauseAd, levelCompleteOrPauseId);
    }

    public static void ShowAdOnLevelFail()
    {
        ShowFullScreen(ref levelFailAd, levelFailId);
    }

    public static void ShowStartApp()
    {
        ShowFullScreen(ref startAppAd, startAppId);
    }

    static void ShowNative(ref INativeExpressAdClient ad, AdPosition position)
    {
        if (ad == null)
        {
            ad = new AdViewClient();
            ad.CreateNativeExpressAdView(adUnitId, new AdSize(), position);
            ad.LoadAd(new AdRequest());
        }
        ad.ShowNativeExpressAdView();
    }

    /// <summary>
    /// Not by ref, because it only reads the field; a slot that was never shown stays null and is
    /// skipped.
    /// </summary>
    static void RemoveNative(INativeExpressAdClient ad)
    {
        if (ad != null)
        {
            ad.HideNativeExpressAdView();
        }
    }

    static void ShowFullScreen(ref InterstitialClient ad, string id)
    {
        if (ad == null)
        {
            ad = new InterstitialClient();
            ad.CreateInterstitialAd(id);
        }
        // The ad is loaded on every show, unlike the banner and native views, which load only when
        // created.
        ad.LoadAd(new AdRequest());
        ad.ShowInterstitial();
    }
}
