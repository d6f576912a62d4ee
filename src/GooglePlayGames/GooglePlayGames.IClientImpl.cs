using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames
{
    /// <summary>
    /// Provides an abstraction of the Android client implementation.
    /// The factory provides a generic "new instance" method for constructing client instances.
    /// </summary>
    internal interface IClientImpl
    {
        /// <summary>
        /// Creates a client configuration which can be used to create platform client instances.
        /// </summary>
        PlatformConfiguration CreatePlatformConfiguration();

        /// <summary>
        /// Creates an instance of token client for the specified player.
        /// </summary>
        /// <param name="playerId">The player identifier to create a token client for.  This is
        /// used to disambiguate token fetch requests.</param>
        /// <param name="reset">If set to <c>true</c> the native token cache will be reset.</param>
        /// <returns>A non-null instance of the token client.</returns>
        TokenClient CreateTokenClient(string playerId, bool reset);

        /// <summary>
        /// apiClientPtr is a raw native pointer passed as is. The callback gets
        /// GooglePlayGames.BasicApi.PlayerStats, not the
        /// Com.Google.Android.Gms.Games.Stats.PlayerStats interface of the same short name,
        /// together with a status code.
        /// </summary>
        void GetPlayerStats(IntPtr apiClientPtr,
            Action<CommonStatusCodes, GooglePlayGames.BasicApi.PlayerStats> callback);
    }
}
