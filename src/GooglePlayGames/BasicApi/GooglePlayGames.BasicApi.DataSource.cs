namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Enumeration for data sources describing where to fetch data from.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// ReadCacheOrNetwork may return cached data, while ReadNetworkOnly always goes to the
        /// network.
        /// </summary>
        ReadCacheOrNetwork, ReadNetworkOnly,
    }
}
