/*
 * Delegate that takes an id, a progress value and a bool callback.
 */
namespace GooglePlayGames
{
    using System;

    internal delegate void ReportProgress(String id, double progress, Action<Boolean> callback);
}
