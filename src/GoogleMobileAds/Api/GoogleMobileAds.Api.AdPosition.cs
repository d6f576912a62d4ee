namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the positions that the BannerView can be located at on screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// BannerView will be located at the top of the screen.
        /// </summary>
        Top,
        /// <summary>
        /// BannerView will be located at the bottom of the screen.
        /// </summary>
        Bottom,
        /// <summary>
        /// BannerView will be located at the top left of the screen.
        /// </summary>
        TopLeft,
        /// <summary>
        /// BannerView will be located at the top right of the screen.
        /// </summary>
        TopRight,
        /// <summary>
        /// BannerView will be located at the bottom left of the screen.
        /// </summary>
        BottomLeft,
        /// <summary>
        /// BannerView will be located at the bottom right of the screen.
        /// </summary>
        BottomRight,
        /// <summary>
        /// BannerView will be located in the middle/center of the screen.
        /// </summary>
        Center,
    }
}
