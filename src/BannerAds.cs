/*
 * Swaps ad placements while this object is active: enabling it hides the banner and shows both
 * right-side native ads, and disabling it reverses that.
 */
using UnityEngine;

public class BannerAds : MonoBehaviour {

    void OnEnable()
    {
        AdsScript.RemoveBanner();
        AdsScript.ShowTopRightNativeAd();
        AdsScript.ShowBottomRightNativeAd();
        
    }

    void OnDisable()
    {
        AdsScript.ShowRightBanner();
        AdsScript.RemoveTopRightNativeAd();
        AdsScript.RemoveBottomRightNativeAd();
    }
}
