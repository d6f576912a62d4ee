using System;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    /// <summary>
    /// The token client.
    ///
    /// A facility for retrieving OAuth tokens in GPG.
    /// </summary>
    internal interface TokenClient
    {
        /// <summary>
        /// Gets the OAuth access token for the authenticated account.
        /// </summary>
        /// <returns>valid OAuth token.</returns>
        string GetAccessToken();

        /// <summary>
        /// Retreives an OAuth code suitable for exchange by the
        /// game's servers for an OAuth access and refresh token.
        /// This version of the call does not have the option of refreshing
        /// and invalid OAuth token.
        /// </summary>
        /// <param name="serverClientId">The client ID of the server</param>
        /// <param name="idTokenCallback">The callback to receive any fetched tokens.</param>
        void GetIdToken(string serverClientId, Action<string> idTokenCallback);

        /// <summary>
        /// Sets the rationale that will be displayed when Google Play Game services
        /// requests a particular authentication scope (if the scope is needed).
        /// </summary>
        /// <param name="rationale">The rationale to display to the player.</param>
        void SetRationale(string rationale);

        /// <summary>
        /// Gets the email address for the authenticated player. If permission has
        /// not been granted the by player, an exception will be thrown. This version
        /// of the call does not have the option of prompting the user for permssion.
        /// </summary>
        /// <returns>The email.</returns>
        string GetEmail();

        /// <summary>
        /// Gets the email address for the authenticated player. The address is populated
        /// in the callback. This version of get email provide the additional option
        /// to prompt the user for permissions if necessary.
        /// </summary>
        /// <param name="callback">The return callback with the email address.</param>
        void GetEmail(Action<CommonStatusCodes, string> callback);
    }
}
