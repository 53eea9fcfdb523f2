/*
 * Configures the SelteMex ad SDK once per process, then requests banners, interstitials and screen
 * logging according to inspector flags each time it starts. Start maps the Orientation choice to a
 * MelrovikAds constant. It calls setConfig with a NetworkHandler wrapping this object, but only
 * while the SDK reports itself uninitialized. The overrides NetworkCallSuccess and
 * NetworkCallFailure hand the data, or null, to MelrovikAds.init.
 */
using UnityEngine;
using SelteMex;

public class SelteMexInitializer : SelteMex.PELDERIXNetworkHandlerDelegate {
	
	#region GSSSDK-PARAMS
	public enum Orientation
	{
		LandScape,
		Portriat
	}
	
	
	public string appPackage;
	public string appName;
	public string AppVersion;
	public Orientation ScreenOrientation;
	private int orientationValue;
	public bool testModeEnabled;
	#endregion

	public bool DisplayBanner = false;
	public bool DisplayInterestitial  = false;
	public bool BackToMenuInter  = false;
	public bool logMainMenu;

	/// <summary>
	/// Static, so it survives scene loads: it is true only for the first Start in the process,
	/// which allows the MainMenu interstitial, and false for every later Start, which allows
	/// BackToMenu instead.
	/// </summary>
	private static bool isAppLaunch = true;

	#region UNITY-LIFECYCLE
	void Start () 
	{
		if(ScreenOrientation == Orientation.LandScape)
		{
			orientationValue = MelrovikAds.ScreenOrientation_Landscape;
		} else {
			orientationValue = MelrovikAds.ScreenOrientation_Portrait;
		}
		if (!SelteMex.MelrovikAds.melrovikAdsSdk_initialized) {

			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			//important
			var callbackReceiver = new NetworkHandler (this);
			SelteMex.MelrovikAds.setConfig (testModeEnabled,appPackage, appName , AppVersion , callbackReceiver,orientationValue);
		}

		if(DisplayBanner)
		SelteMex.MelrovikAds.getBanner ("MainMenu", MelrovikAds.BannerTopLeftPosition, true);
		
		
		if(DisplayInterestitial && isAppLaunch)
		SelteMex.MelrovikAds.getInterestitial ("MainMenu");
		
		// On every start after the first, the BackToMenu interstitial is requested when
		// BackToMenuInter is set.
		if(BackToMenuInter && !isAppLaunch)
			SelteMex.MelrovikAds.getInterestitial("BackToMenu");


		// Cleared only after both interstitial checks, so the first-launch test above sees true
		// exactly once.
		isAppLaunch = false;

		if(logMainMenu)
			SelteMex.MelrovikAds.logScreen("MainMenu");
	
	
	}
	
	#endregion
	
	#region CALLBACKS
	public override void NetworkCallFailure(string errorMsg) 
	{
		// A failed network call still initializes the SDK, passing null in place of data.
		SelteMex.MelrovikAds.init (null);
	}
	
	public override void NetworkCallSuccess(string data) 
	{
		SelteMex.MelrovikAds.init (data);
	}
	
	
	/// <summary>
	/// Forwards Unity's quit and pause messages to the SDK.
	/// </summary>
	private void OnApplicationQuit() {
		SelteMex.MelrovikAds.onApplicationQuit ();
	}
	
	private void OnApplicationPause( bool isPaused ) {
		SelteMex.MelrovikAds.onApplicationPause (isPaused);
	}
	
	private void onApplicationResume(bool isPaused) {
		if (isPaused) {
			SelteMex.MelrovikAds.onApplicationResume ();
		}
	}
	
	
	#endregion
}
