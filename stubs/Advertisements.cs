// Stand-in for the Unity Ads SDK: a video is ready once initialised with a game id, and showing one
// prints its zone and reports it finished.
namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public System.Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static string gameId;

		public static void Initialize (string appId)
		{
			gameId = appId;
		}

		public static bool isReady (string zoneId)
		{
			return !string.IsNullOrEmpty(gameId);
		}

		public static void Show (string zoneId, ShowOptions options)
		{
			System.Console.WriteLine("Unity Ads: " + zoneId + " shown");
			options.resultCallback(ShowResult.Finished);
		}
	}
}
