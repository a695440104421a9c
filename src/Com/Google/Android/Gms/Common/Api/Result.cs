/*
 * Declares a result that exposes its Status, and a generic callback receiving one.
 */
#pragma warning disable 1591

namespace Com.Google.Android.Gms.Common.Api
{
	public interface Result
	{
		Status getStatus();
	}

	public interface ResultCallback<R> where R : Result
	{
		void onResult(R result);
	}
}
#pragma warning restore 1591
