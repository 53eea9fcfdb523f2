/*
 * Test screen that hooks Google Play sign-in events to log messages in Start. Through OnGUI it
 * draws three columns of five buttons that call into the MelrovikAds and GooglePlayCenterWrapper
 * APIs. The first column requests interstitials by placement name, the second drives sign-in,
 * leaderboard, achievement and score calls, and the third sends logging, invite and rewarded-video
 * calls. The class implements the incentivized-callback interface and passes itself to showVideoAd
 * as that callback.
 */
using UnityEngine;
using SelteMex;

public class PelderixAdExampleScript : MonoBehaviour, SelteMex.IuserInIcentivizedCallback {

	// Use this for initialization
	void Start () {
		GooglePlayCenterWrapper.onSignInFailedEvent += GoogleGameCenterSignInFailed;
		GooglePlayCenterWrapper.onSignInSucceededEvent += GoogleGameCenterSignInSucceded ;
	}
	
	#region CALLBACKS
	public void GoogleGameCenterSignInFailed()
	{
		Debug.Log ("Sign In Failed....");
	}
	
	public void GoogleGameCenterSignInSucceded()
	{
		Debug.Log ("Sign In Success....");
	}

	#endregion

	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		// GUI.Button returns true only on the event of the click, so each call fires once per
		// press; buttons are 100x80 pixels, stacked 90 pixels apart starting at y=100.
		if (  GUI.Button(new Rect(10, 100, 100, 80), "MainMenu")) {
			SelteMex.MelrovikAds.getInterestitial("MainMenu");
		}
		if (  GUI.Button(new Rect(10, 190, 100, 80), "BackToMenu")) {
			SelteMex.MelrovikAds.getInterestitial("BackToMenu");
		}
		if (  GUI.Button(new Rect(10, 280, 100, 80), "Pause")) {
			SelteMex.MelrovikAds.getInterestitial("Pause");
		}
		if (  GUI.Button(new Rect(10, 370, 100, 80), "GamePlay")) {
			SelteMex.MelrovikAds.getInterestitial("GamePlay");
		}
		if (  GUI.Button(new Rect(10, 460, 100, 80), "GamePlay1")) {
			SelteMex.MelrovikAds.getInterestitial("GamePlay1");
		}
		
		if (  GUI.Button(new Rect(140, 100, 100, 80), "Sign In")) {
			GooglePlayCenterWrapper.beginSignIn();
		}
		if (  GUI.Button(new Rect(140, 190, 100, 80), "Leaderboard")) {
			GooglePlayCenterWrapper.showLeaderboard(GooglePlayCenterWrapper.leaderboard_kill_board);
		}
		if (  GUI.Button(new Rect(140, 280, 100, 80), "Achievements")) {
			GooglePlayCenterWrapper.showAcievements();
		}
		if (  GUI.Button(new Rect(140, 370, 100, 80), "Unlock Acheivement")) {
			GooglePlayCenterWrapper.unlockAchievement(GooglePlayCenterWrapper.achievement_6);
		}
		if (  GUI.Button(new Rect(140, 460, 100, 80), "Submit Score")) {
			// Submits a fixed score of 99999 to the same leaderboard that the Leaderboard button
			// shows.
			GooglePlayCenterWrapper.SubmitScore(GooglePlayCenterWrapper.leaderboard_kill_board,99999);
		}
		
		if (  GUI.Button(new Rect(270, 100, 100, 80), "Log Screen")) {
			MelrovikAds.logScreen("MainMenu");
		}
		if (  GUI.Button(new Rect(270, 190, 100, 80), "Log Event")) {
			SelteMex.MelrovikAds.logEvent("Category", "CLicked");
		}
		if (  GUI.Button(new Rect(270, 280, 100, 80), "Log Transaction")) {
			SelteMex.MelrovikAds.logTransaction("Category", "Action", "Label", 20);
		}
		if (  GUI.Button(new Rect(270, 370, 100, 80), "Send Invite")) {
			SelteMex.MelrovikAds.sendAppInvite("New Game", "Try this awesome game.");
		}
		if (  GUI.Button(new Rect(270, 460, 100, 80), "Rewarded Video")) {
			// Passes this object as the incentivized callback, so incentivizeUsers is where a
			// reward would be handled.
			SelteMex.MelrovikAds.showVideoAd(this);
		}
		
	}
	
	/// <summary>
	/// Only logs; no preferences are updated here despite what the message says.
	/// </summary>
	public void incentivizeUsers()
	{
		Debug.Log ("User Incentivize Call Back. Update Prefs Here");
	}


}
