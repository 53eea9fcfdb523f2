/*
 * Plays level-selection, level-start, pickup, parking, completion and dialog flows through the
 * scene harness. Each step triggers a collider or calls a button method, then runs a counted
 * number of frames and checks which objects are active, what PlayerPrefs hold and which scene
 * loads next. The frame counts chain together: 102 frames cover a pickup up to the cut-scene, and
 * two runs of 16 cover the cut-scene stages. The two helpers set up a level up to its first pickup
 * or up to parking on the disco spot.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void LevelSelectionShowsUnlockedLevelsAndLoadsThem()
	{
		Scene.Load("LevelSelectionScene");
		// Set before the script is added so that its first frame already sees level 3 unlocked.
		// Levels 2 and 8 are left at the default of 0.
		PlayerPrefs.SetInt("Level_3_Unlock", 1);
		LevelSelectionScript script = Inspector.Add<LevelSelectionScript>();
		script.LockDialog.SetActive(false);

		Engine.Frame(0.25f);
		Assert.False(script.Lock_3.activeSelf);
		Assert.True(script.Lock_2.activeSelf && script.Lock_8.activeSelf);

		script.LockClick();
		Assert.True(script.LockDialog.activeSelf && script.OK.activeSelf && !script.Back.activeSelf);
		script.OK_Click();
		Assert.True(!script.LockDialog.activeSelf && !script.OK.activeSelf && script.Back.activeSelf);

		for (int n = 1; n <= 8; n++) {
			// Each LevelN method is found by name through reflection, and pressing it must load
			// the scene with the same name.
			Scene.Press(() => typeof(LevelSelectionScript).GetMethod("Level" + n).Invoke(script, null), "Level" + n);
		}
		Scene.Press(script.Back_Click, "CarColorSelectionScene");
	}

	[Fact]
	public void LevelMarkersAreStoredBeforeStartAndLevel2PlacesItsPassenger()
	{
		Scene.Load("Level1");
		Inspector.Add<level1>();
		// The marker is already stored when the component is added, before any frame runs.
		Assert.Equal("Level1", PlayerPrefs.GetString("CurrentLevel"));

		Scene.Load("Level2");
		Inspector.Add<level2>();
		Assert.Equal("Level2", PlayerPrefs.GetString("CurrentLevel"));
		Level_Placement_Script placement = Inspector.Add<Level_Placement_Script>();
		placement.Passenger_L2.SetActive(false);
		placement.Models_L2.SetActive(false);

		// After 20 frames the placement has swapped in the Level2 passenger and models, but
		// CurrentLevel still reads Level2. The next frame writes it back to Level1.
		Scene.Frames(20);
		Assert.True(!placement.Passenger.activeSelf && !placement.Models_L1.activeSelf);
		Assert.True(placement.Passenger_L2.activeSelf && placement.Models_L2.activeSelf);
		Assert.Equal("Level2", PlayerPrefs.GetString("CurrentLevel"));
		Engine.Frame(0.25f);
		Assert.Equal("Level1", PlayerPrefs.GetString("CurrentLevel"));
	}

	[Fact]
	public void EmptyRingInLevel1ShowsTheDiscoSpotAfterTheCutScene()
	{
		Scene.Load("Level1");
		Inspector.Add<level1>();
		Level_1_2_script level = Inspector.Add<Level_1_2_script>();
		Collider car = Inspector.Car(level.Limo);
		VehicleCamera follow = level.MC.AddComponent<VehicleCamera>();
		level.GP_Sound_1.AddComponent<AudioSource>();
		level.ModelCam.SetActive(false);
		level.Walk_L1.SetActive(false);
		// Wires the spot to the limo and the ring image, so entering the spot drives the ring and
		// the pickup.
		Inspector.PassengerSpot(level.Passenger_Spot, level.Limo, level.RingImage);

		level.Passenger_Spot.SendMessage("OnTriggerEnter", car);
		// 102 frames take the pickup from the empty ring to the first cut-scene stage, with the
		// follow camera off and the limo frozen.
		Scene.Frames(102);
		Assert.True(!level.Passenger_Spot.activeSelf && level.Disco_Spot.activeSelf);
		Assert.True(level.ModelCam.activeSelf && !follow.enabled && level.Limo.rigidbody.isKinematic);

		Scene.Frames(16);
		Assert.True(!level.ModelCam.activeSelf && level.Walk_L1.activeSelf);

		Scene.Frames(16);
		Assert.True(!level.Walk_L1.activeSelf && follow.enabled && !level.Limo.rigidbody.isKinematic);
		// When the second 16-frame stage ends, control returns and the gameplay sound is set to
		// 0.35.
		Assert.Equal(0.35f, level.GP_Sound_1.GetComponent<AudioSource>().volume);
	}

	[Fact]
	public void EmptyRingInLevel2ShowsItsOwnDiscoSpotAfterItsCutScenePastFiveSeconds()
	{
		Scene.Load("Level2");
		Inspector.Add<level2>();
		Inspector.Add<Level_Placement_Script>();
		Level_1_2_script level = Inspector.Add<Level_1_2_script>();
		Collider car = Inspector.Car(level.Limo);
		VehicleCamera follow = level.MC.AddComponent<VehicleCamera>();
		level.GP_Sound_1.AddComponent<AudioSource>();
		// These start hidden so that each activation checked below comes from the level script.
		foreach (GameObject hidden in new[] { level.Disco_Spot_2, level.ModelCam_2, level.Walk_L2 }) {
			hidden.SetActive(false);
		}
		Inspector.PassengerSpot(level.Passenger_Spot_2, level.Limo, level.RingImage);

		// Reached after Level_Placement_Script has written CurrentLevel back to Level1.
		Scene.Frames(24);
		level.Passenger_Spot_2.SendMessage("OnTriggerEnter", car);
		Scene.Frames(102);
		// Disco_Spot stays hidden, so the Level2 objects are chosen even though CurrentLevel now
		// reads Level1.
		Assert.True(!level.Passenger_Spot_2.activeSelf && level.Disco_Spot_2.activeSelf && !level.Disco_Spot.activeSelf);
		Assert.True(level.ModelCam_2.activeSelf && !follow.enabled);

		Scene.Frames(16);
		Assert.True(!level.ModelCam_2.activeSelf && level.Walk_L2.activeSelf);
		Scene.Frames(16);
		Assert.True(!level.Walk_L2.activeSelf && follow.enabled && !level.Limo.rigidbody.isKinematic);
	}

	// Plays a two-pickup level up to the first empty ring.
	static Level_3_4_Script FirstPickup(string levelName, out Collider car)
	{
		Scene.Load(levelName);
		Level_3_4_Script level = Inspector.Add<Level_3_4_Script>();
		car = Inspector.Car(level.Limo);
		level.MC.AddComponent<VehicleCamera>();
		level.GP_Sound_1.AddComponent<AudioSource>();
		// Hidden so the checks can see the script turn on the second spot, its models and each
		// cut-scene camera.
		foreach (GameObject hidden in new[] { level.Passenger_Spot_2, level.Models_L2, level.ModelCam, level.ModelCam_2 }) {
			hidden.SetActive(false);
		}
		Inspector.PassengerSpot(level.Passenger_Spot, level.Limo, level.RingImage);
		Inspector.PassengerSpot(level.Passenger_Spot_2, level.Limo, level.RingImage);

		level.Passenger_Spot.SendMessage("OnTriggerEnter", car);
		Scene.Frames(102);
		return level;
	}

	[Fact]
	public void TwoPickupLevelRefillsTheRingThenShowsTheDiscoSpotOnce()
	{
		Collider car;
		Level_3_4_Script level = FirstPickup("Level3", out car);
		// The ring is full again after the first pickup, ready for the second passenger.
		Assert.Equal(1, level.RingImage.fillAmount);
		Assert.True(!level.Passenger_Spot.activeSelf && level.Passenger_Spot_2.activeSelf && level.Models_L2.activeSelf);
		Assert.True(level.ModelCam.activeSelf && !level.Disco_Spot.activeSelf);

		// 32 frames are the two 16-frame cut-scene stages seen in the single-pickup levels.
		Scene.Frames(32);
		level.Passenger_Spot_2.SendMessage("OnTriggerEnter", car);
		// The flag is set directly, next to the trigger, before the second pickup runs.
		level.Spot2_Pick = true;
		Scene.Frames(102);
		Assert.True(!level.Passenger_Spot_2.activeSelf && level.Disco_Spot.activeSelf && level.ModelCam_2.activeSelf);

		// After 64 more frames both cut-scene cameras are off, and driving is back with the follow
		// camera on and the limo dynamic.
		Scene.Frames(64);
		Assert.False(level.ModelCam_2.activeSelf || level.CameraMove1.activeSelf);
		Assert.True(level.MC.GetComponent<VehicleCamera>().enabled && !level.Limo.rigidbody.isKinematic);
	}

	[Fact]
	public void Level4HidesTheSecondSpotAndTheParkingRingAfterFiveSeconds()
	{
		Collider car;
		Level_3_4_Script level = FirstPickup("Level4", out car);
		Scene.Frames(32);
		// Only the flag is set here. Level4 reacts to it without the second spot being entered.
		level.Spot2_Pick = true;

		// At 20 frames the second spot and parking ring are still shown. Two more frames hide them
		// and start the second cut-scene, so the switch falls just past that mark.
		Scene.Frames(20);
		Assert.True(level.Disco_Spot.activeSelf && level.Passenger_Spot_2.activeSelf && level.ParkingRing.activeSelf);
		Scene.Frames(2);
		Assert.True(!level.Passenger_Spot_2.activeSelf && !level.ParkingRing.activeSelf && level.ModelCam_2.activeSelf);
	}

	[Fact]
	public void ParkingFreezesTheLimoShowsTheDialogAndDrainsTheRing()
	{
		Scene.Load("Level1");
		DiscSpotScript spot = Inspector.Add<DiscSpotScript>();
		Collider car = Inspector.Car(spot.Limo);
		spot.ParkingCircle.SetActive(false);
		spot.ParkingRing.SetActive(false);
		spot.LevelCompleteDialog.SetActive(false);

		spot.gameObject.SendMessage("OnTriggerEnter", car);
		// Entering shows the circle, the ring and the dialog all at once and freezes the limo.
		Assert.True(spot.ParkingCircle.activeSelf && spot.ParkingRing.activeSelf && spot.LevelCompleteDialog.activeSelf);
		Assert.True(spot.Limo.rigidbody.isKinematic);

		Engine.Frame(0.25f);
		// One frame drains the ring to 0.99. At that rate, 100 more frames are enough to empty it,
		// and then the circle and ring are hidden.
		Assert.Equal(0.99f, spot.RingImage.fillAmount, 4);
		Scene.Frames(100);
		Assert.Equal(0, spot.RingImage.fillAmount);
		Assert.False(spot.ParkingCircle.activeSelf || spot.ParkingRing.activeSelf);
	}

	// A level whose limo parks on its disco spot.
	static LevelSuccessScript Success(string levelName, out TimerScript timer)
	{
		Scene.Load(levelName);
		timer = Inspector.Add<TimerScript>();
		GameObject spot = new GameObject("Disco_Spot"), limo = new GameObject("Limo");
		// The spot and limo are created here and linked through the harness, so every level gets
		// the same parking setup.
		LevelSuccessScript success = Inspector.DiscoSpot(spot, limo);
		// Runs eight frames before the limo enters the spot.
		Scene.Frames(8, 1);
		spot.SendMessage("OnTriggerEnter", Inspector.Car(limo));
		return success;
	}

	[Fact]
	public void ParkingOnTheDiscoSpotCompletesTheLevel()
	{
		// Captured before the level loads, so calls made during loading and parking are kept.
		StringWriter output = Scene.Output();
		TimerScript timer;
		LevelSuccessScript success = Success("Level1", out timer);
		Engine.Frame(1);

		Assert.True(success.LevelSuccessMenu.activeSelf && success.NextButton.activeSelf && !success.Race.activeSelf);
		Assert.Contains("getInterestitial(AppLovinTag)", output.ToString());
		// Completing once counts one ad, unlocks the White colour and unlocks the next level.
		Assert.Equal(1, PlayerPrefs.GetInt("Ads"));
		Assert.Equal(1, PlayerPrefs.GetInt("WhiteUnlock"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level_2_Unlock"));
		Scene.Frames(3, 1);
		Assert.Equal("172", timer.Timer.text);

		Scene.Press(success.RestartButtonClick2, "Level1");
		// Restarting gives a fresh scene with no completion dialog left over.
		Assert.Null(GameObject.Find("LevelCompleteDialog"));
		Scene.Press(success.NextButtonClick2, "Level2");
		Scene.Press(success.MainMenuButtonClick2, "MainMenuScene");
	}

	[Fact]
	public void Level8UnlocksAColourAndNoLevelAndGoesBackToTheMainMenu()
	{
		TimerScript timer;
		LevelSuccessScript success = Success("Level8", out timer);
		Engine.Frame(1);

		Assert.Equal(1, PlayerPrefs.GetInt("GraffitiUnlock"));
		// GetInt returns 0 for an unset key, so no level from 2 to 9 was unlocked.
		for (int n = 2; n <= 9; n++) {
			Assert.Equal(0, PlayerPrefs.GetInt("Level_" + n + "_Unlock"));
		}
		Scene.Press(success.NextButtonClick2, "MainMenuScene");
	}

	[Fact]
	public void GameOverAndLevelSuccessShareOneRotationOfFiveInterstitials()
	{
		Scene.Load("Level1");
		StringWriter output = Scene.Output();
		Inspector.Add<TimerScript>();
		GameOverScript gameOver = Inspector.Add<GameOverScript>();
		// The limo gets a Rigidbody before game over is called.
		gameOver.Limo.AddComponent<Rigidbody>();
		LevelSuccessScript success = Inspector.Add<LevelSuccessScript>();

		for (int i = 0; i < 5; i++) {
			// Reset before each round so every menu call starts from normal time.
			Time.timeScale = 1;
			gameOver.GameOverMenuCall();
			success.LevelSuccessMenuCall();
		}

		string[] slots = { "AppLovinTag", "GamePlay", "GamePlay1", "GamePlay2", "GamePlay3" };
		// Ten calls cycle the five slots twice in order. Game over and success therefore advance
		// one shared position: game over takes AppLovinTag, success takes GamePlay, and the sixth
		// call wraps back to AppLovinTag.
		Assert.Equal(slots.Concat(slots), Regex.Matches(output.ToString(), @"getInterestitial\((\w+)\)").Select(m => m.Groups[1].Value));
		Assert.Equal(10, PlayerPrefs.GetInt("Ads"));
	}

	[Fact]
	public void InLevelDialogResumesRestartsAndLeaves()
	{
		Scene.Load("Level3");
		DialogScripts script = Inspector.Add<DialogScripts>();

		script.ResumeButton2();
		Assert.False(script.MainDialog.activeSelf);
		Scene.Press(script.RestartButton2, "Level3");
		// After the restart, the reloaded scene has no MainDialog.
		Assert.Null(GameObject.Find("MainDialog"));
		Scene.Press(script.MainMenu2, "MainMenuScene");
	}
}
