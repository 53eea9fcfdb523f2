/*
 * Plays Level1 with a rigidbody Limo and the timer built by Inspector.Clock, then checks the
 * countdown display, the game-over state and the menu buttons that leave it.
 */
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameOverTests
{
	static GameOverScript Level(out TimerScript timer)
	{
		Scene.Load("Level1");
		GameObject limo = new GameObject("Limo");
		limo.AddComponent<Rigidbody>();
		timer = Inspector.Clock(limo);
		return timer.GameOverMenuObject.GetComponent<GameOverScript>();
	}

	[Fact]
	public void LevelClockCountsDownThenEndsTheGameOnce()
	{
		TimerScript timer;
		GameOverScript gameOver = Level(out timer);
		StringWriter output = Scene.Output();

		Engine.Frame(0.5f);
		Engine.Frame(0.5f);
		Assert.Equal("179", timer.Timer.text);
		Engine.Frame(0.5f);
		Assert.Equal("178", timer.Timer.text);
		// 356 more half-second frames add 178 seconds, leaving the display at 0 with the menu
		// still hidden; the menu must appear within the following 5 seconds.
		Scene.Frames(356, 0.5f);
		Assert.Equal("0", timer.Timer.text);
		Assert.False(gameOver.GameOverMenu.activeSelf);

		Scene.Frames(10, 0.5f);

		Assert.True(gameOver.GameOverMenu.activeSelf);
		Assert.False(gameOver.Race.activeSelf);
		Assert.True(gameOver.Limo.rigidbody.isKinematic);
		Assert.True(timer.GameOverSound.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("Ads"));
		// The interstitial request is logged once, even though frames keep running after game
		// over.
		Assert.Single(Regex.Matches(output.ToString(), "getInterestitial"));
	}

	[Fact]
	public void GameOverButtonsUnpauseThenResumeRestartOrLeave()
	{
		TimerScript timer;
		GameOverScript gameOver = Level(out timer);
		gameOver.GameOverMenuCall();

		gameOver.ResumeButtonClick2();
		Assert.Equal(1, Time.timeScale);
		Assert.True(!gameOver.GameOverMenu.activeSelf && gameOver.Race.activeSelf && gameOver.TimerText.activeSelf);

		// Each button is pressed from a paused state so that the reset to time scale 1 is visible.
		Time.timeScale = 0;
		Scene.Press(gameOver.RestartButtonClick2, "Level1");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("TimerScript"));

		Time.timeScale = 0;
		Scene.Press(gameOver.MainMenuButtonClick2, "MainMenuScene");
		Assert.Equal(1, Time.timeScale);
	}
}
