/*
 * Plays one scripted run through the game's scenes, reacting to whichever scene is loaded. Main
 * finds the colour button by reflection, then loops: each pass builds the current scene's objects
 * with Inspector, runs frames so Awake, Start and Update fire, and calls the script method that a
 * player's press would reach, which asks for the next level. The closing Engine.Frame of each
 * scene handler applies that load and clears Engine.scene, so the next pass sees the new
 * Application.loadedLevelName. PlayerPrefs carry choices and unlocks from scene to scene, since
 * they outlive the scene clear.
 */
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part through one first play of the game. For each scene that
/// Application.loadedLevelName names, it builds the objects the scene holds, runs frames and presses
/// buttons as a player would: main menu, car colour (the first argument, pink when none is given),
/// level selection, then Level1 to its success and Next.
/// </summary>
static class Program
{
	static int Main(string[] args)
	{
		string colour = args.Length > 0 ? args[0].ToLower() : "pink";
		// "red" and "RED" both become "red", then "Red", so the lookup below asks for RedButton.
		string name = colour.Length > 0 ? char.ToUpper(colour[0]) + colour.Substring(1) : "";
		// GetMethod matches only public methods, by exact case, so a colour the script has no
		// button for gives null, and the run stops with exit code 1 before any scene is built.
		MethodInfo button = typeof(CarColorChangeScript).GetMethod(name + "Button");
		if (button == null) {
			Console.WriteLine("No colour button is named \"" + colour + "\": choose pink, white, green, black, red, blue, yellow, purple, multi, graffiti, sea or disco.");
			return 1;
		}
		Application.LoadLevel("MainMenuScene");
		// A zero-second frame adds no time; it only applies the pending load, so the loop below
		// starts on MainMenuScene.
		Engine.Frame(0);
		// Each handler must leave a new level loaded by its final frame; a handler that did not
		// would be built again on the next pass.
		while (true) {
			switch (Application.loadedLevelName) {
			case "MainMenuScene":
				MainMenu();
				break;
			case "CarColorSelectionScene":
				CarColorSelection(name, button);
				break;
			case "LevelSelectionScene":
				LevelSelection();
				break;
			case "Level1":
				Level1();
				break;
			default:
				Console.WriteLine("== " + Application.loadedLevelName + " loaded: the first play ends here.");
				return 0;
			}
		}
	}

	static void MainMenu()
	{
		SelteMexInitializer initializer = Inspector.Add<SelteMexInitializer>();
		initializer.DisplayBanner = true;
		initializer.DisplayInterestitial = true;
		Inspector.Add<AdScript>();
		Engine.Frame(0.25f);
		Console.WriteLine("== MainMenuScene: ads started; Play pressed");
		// The menu's Play button is the scene's own, not a script of the project.
		Application.LoadLevel("CarColorSelectionScene");
		Engine.Frame(0.25f);
	}

	static void CarColorSelection(string name, MethodInfo button)
	{
		GameObject limo = new GameObject("Limo");
		limo.AddComponent<Renderer>().material = Inspector.Mat("limo");
		CarColorChangeScript colours = Inspector.Add<CarColorChangeScript>();
		colours.Limo = limo;
		DialogandLockScript locks = Inspector.Add<DialogandLockScript>();
		locks.LockDialog.SetActive(false);
		locks.OK.SetActive(false);
		Engine.Frame(0.25f);

		// A lock left shown covers its colour's button and takes the click.
		FieldInfo lockField = typeof(DialogandLockScript).GetField(name + "Lock");
		// Colours without a Lock field, such as pink, go straight to the button; the cast expects
		// each Lock field to hold a GameObject.
		if (lockField != null && ((GameObject)lockField.GetValue(locks)).activeSelf) {
			locks.LockDialogDisplay();
			Console.WriteLine("== CarColorSelectionScene: " + name + " is locked; the lock dialog shows, OK closes it");
			locks.OK_Click();
		} else {
			button.Invoke(colours, null);
		}
		// The getter hands back the renderer's own copy, so this reads, for example, "red
		// (Instance)" after RedButton.
		Console.WriteLine("== CarColorSelectionScene: limo shows " + limo.renderer.material.name + "; Next pressed");
		locks.Next();
		Engine.Frame(0.25f);
	}

	static void LevelSelection()
	{
		LevelSelectionScript levels = Inspector.Add<LevelSelectionScript>();
		levels.LockDialog.SetActive(false);
		levels.OK.SetActive(false);
		Engine.Frame(0.25f);
		Console.WriteLine("== LevelSelectionScene: Level 2 locked: " + levels.Lock_2.activeSelf + "; Level1 pressed");
		levels.Level1();
		Engine.Frame(0.25f);
	}

	static void Level1()
	{
		Inspector.Add<level1>();
		GameObject limo = new GameObject("Limo");
		limo.AddComponent<Renderer>().material = Inspector.Mat("limo");
		Collider car = Inspector.Car(limo);
		GameObject mainCamera = new GameObject("MainCamera");
		mainCamera.AddComponent<Camera>();
		mainCamera.AddComponent<VehicleCamera>().distance = 9.76f;
		Inspector.Add<SelectedCarColorScript>().Limo = limo;

		TimerScript timer = Inspector.Clock(limo);

		Level_1_2_script level = new GameObject("Level_1_2_script").AddComponent<Level_1_2_script>();
		level.Limo = limo;
		level.MC = mainCamera;
		Inspector.Fill(level);
		level.GP_Sound_1.AddComponent<AudioSource>();
		foreach (GameObject hidden in new[] { level.ModelCam, level.CameraMove1, level.Walk_L1, level.GP_Sound_2, level.ParkingCircle, level.ParkingRing }) {
			hidden.SetActive(false);
		}

		// The passenger spot drains the ring that Level_1_2_script watches.
		DiscSpotScript pickup = Inspector.PassengerSpot(level.Passenger_Spot, limo, level.RingImage);
		pickup.ParkingCircle = level.ParkingCircle;
		pickup.ParkingRing = level.ParkingRing;
		pickup.LevelCompleteDialog.SetActive(false);

		LevelSuccessScript success = Inspector.DiscoSpot(level.Disco_Spot, limo);

		Engine.Frame(0.25f);
		Console.WriteLine("== Level1: limo painted " + limo.renderer.material.name + "; clock at " + timer.Timer.text);

		// Engine.Call hands the collider to each component on the spot that has a one-parameter
		// OnTriggerEnter, in place of a physics contact.
		level.Passenger_Spot.SendMessage("OnTriggerEnter", car);
		RunUntil(delegate { return level.Disco_Spot.activeSelf && !limo.rigidbody.isKinematic; });
		Console.WriteLine("== Level1: passenger picked up; disco spot shown, limo free; clock at " + timer.Timer.text);

		level.Disco_Spot.SendMessage("OnTriggerEnter", car);
		RunUntil(delegate { return success.LevelSuccessMenu.activeSelf; });
		// GetInt answers 0 for a key that was never set, so a 0 here shows the level left that key
		// unset or set it to 0.
		Console.WriteLine("== Level1: success; WhiteUnlock " + PlayerPrefs.GetInt("WhiteUnlock") + ", Level_2_Unlock " + PlayerPrefs.GetInt("Level_2_Unlock") + "; Next pressed");
		success.NextButtonClick2();
		Engine.Frame(0.25f);
	}

	static void RunUntil(Func<bool> done)
	{
		// The condition is checked before each frame, so one that is already true runs no frame; a
		// thousand quarter-second frames, 250 seconds before timeScale, pass before the throw.
		for (int frame = 0; !done(); frame++) {
			if (frame == 1000) throw new InvalidOperationException("still waiting after 1000 frames in " + Application.loadedLevelName);
			Engine.Frame(0.25f);
		}
	}
}
