namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Default in-app purchase processor.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the completed in-app purchase.
        /// </summary>
        /// <param name="result">Result.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines if a purchase for given SKU is the current one.
        /// </summary>
        /// <returns><c>true</c> if is a valid purchase for the specified sku; otherwise, <c>false</c>.</returns>
        /// <param name="sku">Sku.</param>
        /// For Android
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Android public key.
        /// </summary>
        /// For Android
        string AndroidPublicKey { get; }
    }
}
