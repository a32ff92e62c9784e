// Stand-ins for Unity Ads, Chartboost and AdMob: no ad is fetched, each prints what it shows.
// Only tests set whether an ad is ready and how a video ends.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static ShowResult result = ShowResult.Finished;
		static string gameId;

		public static void Initialize (string id, bool testMode)
		{
			gameId = id;
			Console.WriteLine ("Unity Ads initialized with " + id);
		}

		public static bool IsReady (string zone) { return gameId != null; }

		public static void Show (string zone, ShowOptions options = null)
		{
			Console.WriteLine ("Unity Ads shows " + zone);
			options?.resultCallback (result);
		}
	}
}

namespace ChartboostSDK
{
	public enum CBLocation { Default }

	public static class Chartboost
	{
		public static bool ready = true;

		public static bool hasMoreApps (CBLocation location) { return ready; }
		public static void showMoreApps (CBLocation location) { Console.WriteLine ("Chartboost more apps shown"); }
		public static bool hasInterstitial (CBLocation location) { return ready; }
		public static void showInterstitial (CBLocation location) { Console.WriteLine ("Chartboost interstitial shown"); }
	}
}

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		public static bool ready = true;

		public bool IsLoaded () { return ready; }
		public void Show () { Console.WriteLine ("AdMob interstitial shown"); }
	}
}
