namespace GoogleMobileAds.Api
{
    /// <summary>
    /// In-app purchase result.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Product identifier.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Finishes the store specific purchase.
        /// </summary>
        /// Required for iOS. No-op on Android.
        void FinishPurchase();
    }
}
