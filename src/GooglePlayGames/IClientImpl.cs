/*
 * Declares the platform client hooks: creating a TokenClient, fetching PlayerStats through a
 * status-code callback, setting popup gravity, and building a PlatformConfiguration from client
 * settings.
 */
namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;
    using GooglePlayGames.Native.PInvoke;

    internal interface IClientImpl
    {
        TokenClient CreateTokenClient(bool reset);

        void GetPlayerStats(System.IntPtr apiClientPtr,
            System.Action<CommonStatusCodes, PlayerStats> callback);

        void SetGravityForPopups(System.IntPtr apiClient, Gravity gravity);

        PlatformConfiguration CreatePlatformConfiguration(
            PlayGamesClientConfiguration clientConfig);
    }
}
