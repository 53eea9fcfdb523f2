// Stand-in for the SelteMex ad and analytics SDK, which is not here and is not rebuilt: there is no
// ad server, so each call writes one line saying what it was asked, and the config request is
// answered with a failure.
using System;
using UnityEngine;

namespace SelteMex
{
	/// <summary>Receives the answer of the config request.</summary>
	public abstract class PELDERIXNetworkHandlerDelegate : MonoBehaviour
	{
		public abstract void NetworkCallSuccess(string data);
		public abstract void NetworkCallFailure(string errorMsg);
	}

	/// <summary>Carries the answer of a network request to its delegate.</summary>
	public class NetworkHandler
	{
		PELDERIXNetworkHandlerDelegate receiver;

		public NetworkHandler(PELDERIXNetworkHandlerDelegate receiver) { this.receiver = receiver; }

		internal void Failure(string errorMsg) { receiver.NetworkCallFailure(errorMsg); }
	}

	public static class MelrovikAds
	{
		public const int ScreenOrientation_Landscape = 0;
		public const int ScreenOrientation_Portrait = 1;
		public const int BannerTopLeftPosition = 0;

		public static bool melrovikAdsSdk_initialized;
		static string app;

		public static void setConfig(bool testMode, string appPackage, string appName, string appVersion, NetworkHandler handler, int orientation)
		{
			app = appPackage + " " + appName + " " + appVersion + (testMode ? " (test mode)" : "") + ", orientation " + orientation;
			Say("setConfig(" + app + ")");
			handler.Failure("no ad server");
		}

		public static void init(string config)
		{
			melrovikAdsSdk_initialized = true;
			Say("init(" + (config ?? "null") + ") for " + app);
		}

		public static void getBanner(string placement, int position, bool show) { Say("getBanner(" + placement + ", " + position + ", " + show + ")"); }
		public static void getInterestitial(string placement) { Say("getInterestitial(" + placement + ")"); }
		public static void destroyBanners() { Say("destroyBanners()"); }
		public static void logScreen(string screen) { Say("logScreen(" + screen + ")"); }
		public static void logEvent(string category, string action) { Say("logEvent(" + category + ", " + action + ")"); }
		public static void logTransaction(string category, string action, string label, long value) { Say("logTransaction(" + category + ", " + action + ", " + label + ", " + value + ")"); }
		public static void sendAppInvite(string title, string message) { Say("sendAppInvite(" + title + ", " + message + ")"); }
		public static void onApplicationPause(bool isPaused) { Say("onApplicationPause(" + isPaused + ")"); }
		public static void onApplicationResume() { Say("onApplicationResume()"); }
		public static void onApplicationQuit() { Say("onApplicationQuit()"); }

		/// <summary>Plays the rewarded video; here it plays to its end at once and the user is rewarded.</summary>
		internal static void showVideoAd(IuserInIcentivizedCallback callback)
		{
			Say("showVideoAd()");
			callback.incentivizeUsers();
		}

		static void Say(string call) { Console.WriteLine("MelrovikAds." + call); }
	}
}
