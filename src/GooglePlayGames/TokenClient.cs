/*
 * Declares a token client: its setters choose which credentials and options to request,
 * FetchTokens takes an int callback, and its getters return the email, the auth code and the ID
 * token.
 */
namespace GooglePlayGames
{
    using System;

    internal interface TokenClient
    {
        String GetEmail();

        void Signout();

        void SetRequestAuthCode(Boolean flag, Boolean forceRefresh);

        void SetRequestEmail(Boolean flag);

        void SetRequestIdToken(Boolean flag);

        void SetWebClientId(String webClientId);

        void SetAccountName(String accountName);

        void AddOauthScopes(String[] scopes);

        void SetHidePopups(Boolean flag);

        Boolean NeedsToRun();

        void FetchTokens(Action<int> callback);

        string GetAuthCode();

        string GetIdToken();
    }
}
