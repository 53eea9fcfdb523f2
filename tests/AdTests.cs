/*
 * Drives the ad, analytics and game-service scripts in a loaded scene and checks what they print
 * to the captured output. The first test starts the ad initializer three times and counts calls
 * across all the accumulated output, which separates one-time setup from per-start requests. The
 * second presses each button of the ad test screen in turn and checks the line printed last.
 */
using System.IO;
using System.Text.RegularExpressions;
using SelteMex;
using UnityEngine;
using Xunit;

public class AdTests
{
	[Fact]
	public void AdSdkStartsOnceThenAsksForBackToMenuAndHearsPauseAndQuit()
	{
		Scene.Load("MainMenuScene");
		StringWriter output = Scene.Output();
		SelteMexInitializer initializer = Inspector.Add<SelteMexInitializer>();
		// All three display flags are on, so this one start must request the banner and the
		// MainMenu interstitial and log the screen.
		initializer.DisplayBanner = initializer.DisplayInterestitial = initializer.logMainMenu = true;
		Inspector.Add<AdScript>();

		Engine.Frame(0.25f);
		initializer.gameObject.SendMessage("OnApplicationPause", true);
		initializer.gameObject.SendMessage("OnApplicationQuit");

		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.True(MelrovikAds.melrovikAdsSdk_initialized);
		// The banner entry has no closing parenthesis, so it still matches when more arguments
		// follow the tag.
		foreach (string call in new[] { "getBanner(MainMenu", "getInterestitial(MainMenu)", "logScreen(MainMenu)", "destroyBanners()", "onApplicationPause(True)", "onApplicationQuit()" }) {
			Assert.Contains("MelrovikAds." + call, output.ToString());
		}

		Scene.Load("MainMenuScene");
		Inspector.Add<SelteMexInitializer>().BackToMenuInter = true;
		Engine.Frame(0.25f);
		// A later start with its BackToMenu flag off asks for none.
		Scene.Load("MainMenuScene");
		Inspector.Add<SelteMexInitializer>();
		Engine.Frame(0.25f);

		// These counts cover everything written since the first load. setConfig appears once
		// across three starts, the MainMenu interstitial comes only from the first start, and the
		// BackToMenu one only from the second.
		Assert.Single(Regex.Matches(output.ToString(), "getInterestitial\\(BackToMenu"));
		Assert.Single(Regex.Matches(output.ToString(), "setConfig"));
		Assert.Single(Regex.Matches(output.ToString(), "getInterestitial\\(MainMenu"));
	}

	[Fact]
	public void AdTestScreenButtonsMakeTheirCalls()
	{
		Scene.Load("AdExampleScene");
		StringWriter output = Scene.Output();
		PelderixAdExampleScript script = Inspector.Add<PelderixAdExampleScript>();
		Engine.Frame(0.25f);

		string[,] calls = {
			{ "MainMenu", "getInterestitial(MainMenu)" }, { "BackToMenu", "getInterestitial(BackToMenu)" }, { "Pause", "getInterestitial(Pause)" },
			{ "GamePlay", "getInterestitial(GamePlay)" }, { "GamePlay1", "getInterestitial(GamePlay1)" }, { "Sign In", "Sign In Failed...." },
			{ "Leaderboard", "showLeaderboard(leaderboard_kill_board)" }, { "Achievements", "showAcievements()" },
			{ "Unlock Acheivement", "unlockAchievement(achievement_6)" }, { "Submit Score", "SubmitScore(leaderboard_kill_board, 99999)" },
			{ "Log Screen", "logScreen(MainMenu)" }, { "Log Event", "logEvent(Category, CLicked)" },
			{ "Log Transaction", "logTransaction(Category, Action, Label, 20)" }, { "Send Invite", "sendAppInvite(New Game, Try this awesome game.)" },
			{ "Rewarded Video", "User Incentivize Call Back. Update Prefs Here" } };
		for (int i = 0; i < calls.GetLength(0); i++) {
			GUI.pressed = calls[i, 0];
			script.gameObject.SendMessage("OnGUI");
			// Carriage returns are removed so the line ending matches on any platform. Only the
			// tail is compared, so each press is judged by its own output.
			Assert.EndsWith(calls[i, 1] + "\n", output.ToString().Replace("\r", ""));
		}
		// Cleared so that later OnGUI calls see no pressed button.
		GUI.pressed = null;
	}
}
