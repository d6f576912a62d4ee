namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a custom in-app purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Product Id.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution.
        /// </summary>
        /// <param name="resolution">Resolution.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
