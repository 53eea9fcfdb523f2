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
		initializer.DisplayBanner = initializer.DisplayInterestitial = initializer.logMainMenu = true;
		Inspector.Add<AdScript>();

		Engine.Frame(0.25f);
		initializer.gameObject.SendMessage("OnApplicationPause", true);
		initializer.gameObject.SendMessage("OnApplicationQuit");

		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.True(MelrovikAds.melrovikAdsSdk_initialized);
		foreach (string call in new[] { "getBanner(MainMenu", "getInterestitial(MainMenu)", "logScreen(MainMenu)", "destroyBanners()", "onApplicationPause(True)", "onApplicationQuit()" }) {
			Assert.Contains("MelrovikAds." + call, output.ToString());
		}

		Scene.Load("MainMenuScene");
		Inspector.Add<SelteMexInitializer>();
		Engine.Frame(0.25f);

		Assert.Contains("getInterestitial(BackToMenu)", output.ToString());
		Assert.Single(Regex.Matches(output.ToString(), "setConfig"));
		Assert.Single(Regex.Matches(output.ToString(), "getInterestitial\\(MainMenu"));
	}
}
