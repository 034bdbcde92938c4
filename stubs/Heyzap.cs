// Stand-in for the Heyzap ad SDK: each call prints what the network was asked to show.
namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		/// <summary>
		/// Ignores flags and only prints, while the Heyzap SDK starts its ad networks.
		/// </summary>
		public static void start (string publisherId, int flags)
		{
			System.Console.WriteLine("Heyzap: started with publisher id " + publisherId);
		}

		public static void showMediationTestSuite ()
		{
			System.Console.WriteLine("Heyzap: mediation test suite shown");
		}
	}

	public static class HZInterstitialAd
	{
		public static void show (string tag)
		{
			System.Console.WriteLine("Heyzap: interstitial shown, tag " + tag);
		}
	}

	public static class HZBannerAd
	{
		public const string POSITION_TOP = "top";

		public static void show (string position)
		{
			System.Console.WriteLine("Heyzap: banner shown at the " + position);
		}

		public static void hide ()
		{
			System.Console.WriteLine("Heyzap: banner hidden");
		}
	}
}
