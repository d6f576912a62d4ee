namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Purchase resolution.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Purchase failure.
        /// </summary>
        Failure,
        /// <summary>
        /// Purchase success.
        /// </summary>
        Success,
        /// <summary>
        /// Purchase was cancelled.
        /// </summary>
        Cancelled,
        /// <summary>
        /// Invalid product specified.
        /// </summary>
        InvalidProduct,
    }
}
