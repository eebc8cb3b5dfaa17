// Stand-in for the Heyzap ads SDK (namespace Heyzap): a rewarded-video service that has no video
// here. No video is ever available unless a test's own call to TestOffer makes one available and
// chooses what Show reports to the listener.
namespace Heyzap
{
	public static class HeyzapAds
	{
		public static void Start (string publisherId, int flags)
		{
		}
	}

	public static class HZIncentivizedAd
	{
		public delegate void AdDisplayListener (string adState, string adTag);

		static AdDisplayListener listener;
		static string offered;

		/// <summary>
		/// For tests only: one video becomes available, and showing it reports adState
		/// ("incentivized_result_complete" or "incentivized_result_incomplete"); null takes it back.
		/// </summary>
		public static void TestOffer (string adState)
		{
			offered = adState;
		}

		public static void Fetch ()
		{
		}

		public static bool IsAvailable ()
		{
			return offered != null;
		}

		public static void Show ()
		{
			string adState = offered;
			offered = null;
			if (adState != null && listener != null) {
				listener (adState, "");
			}
		}

		public static void SetDisplayListener (AdDisplayListener displayListener)
		{
			listener = displayListener;
		}
	}
}
