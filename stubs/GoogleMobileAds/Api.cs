// Stand-in for the Google Mobile Ads plug-in's API types that src/GoogleMobileAds names: bare
// declarations (no member of them is called).
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }

    public class AdRequest
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
