/*
 * Declares a player statistics contract with session, spending and churn figures, a Stats loader
 * that returns a pending result, and a result type that exposes the loaded PlayerStats.
 */
#pragma warning disable 1591


namespace Com.Google.Android.Gms.Games.Stats
{
	public interface PlayerStats
	{
		float getAverageSessionLength();

		float getChurnProbability();

		int getDaysSinceLastPlayed();

		int getNumberOfPurchases();

		int getNumberOfSessions();

		float getSessionPercentile();

		float getSpendPercentile();

		float getSpendProbability();

		float getHighSpenderProbability();

		float getTotalSpendNext28Days();
	}

	public interface Stats
	{
		/// <summary>
		/// forceReload is passed through to the loader, and the returned PendingResult is typed
		/// with Stats_LoadPlayerStatsResultObject, not with the Stats_LoadPlayerStatsResult
		/// interface below.
		/// </summary>
		Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(Com.Google.Android.Gms.Common.Api.GoogleApiClient apiClient, bool forceReload);
	}

	public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result
	{
		PlayerStats getPlayerStats();
	}
}
#pragma warning restore 1591
