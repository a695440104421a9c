// Stand-in for Google Play Games and Google Play services, sign-in and game services: not rebuilt.
// Declarations only, of the types that src/GooglePlayGames and src/Com/Google/Android/Gms name;
// nothing in the game calls them.
namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes { }
    public class PlayerStats { }
    public enum Gravity { }
    public struct PlayGamesClientConfiguration { }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
    public class PendingResult<R> { }
    public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class Stats_LoadPlayerStatsResultObject { }
}
