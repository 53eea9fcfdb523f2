/*
 * Holds app-wide identifier strings as public static fields under SelteMex, one for each service
 * named by a field, plus the package name, bundle ID and app title.
 */
namespace SelteMex
{
	/// <summary>
	/// The fields are mutable statics rather than constants, so code can reassign them at runtime
	/// before they are read.
	/// </summary>
	public class AdIDs
	{
		public static string AdmobBannerID = "ca-app-pub-0000000000000000/0000000000";
		public static string AdmobInterID = "ca-app-pub-0000000000000000/0000000001";
		public static string LeadboltAppTrackerID = "LEADBOLT_APP_TRACKER_ID";
		public static string HeyZapPublisherKey = "HEYZAP_PUBLISHER_KEY";
		public static string FlurryID = "FLURRY_API_KEY";
		public static string PackageName = "com.example.turnsignal";
		public static string GoogleAnalyticsID = "UA-00000000-0";
		public static string AppName = "Waiting to Apply Turn Signal";
		public static string AppBundleID = "com.example.turnsignal";
		public static string UnityAdID="UNITY_ADS_GAME_ID";
	}
}
