/*
 * Checks the colour scripts through reflection and PlayerPrefs: each colour's "<Colour>Button" on
 * CarColorChangeScript, the cycle of ColorButton, the locks and dialog of DialogandLockScript, and
 * how SelectedCarColorScript uses the saved "SelectedColor". Material names carry the "
 * (Instance)" suffix because the asserts read Renderer.material, which hands back a named copy.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ColourTests
{
	static readonly string[] Colours = { "pink", "white", "green", "black", "red", "blue", "yellow", "purple", "multi", "graffiti", "sea", "disco" };

	/// <summary>
	/// Only the first letter is raised: "graffiti" gives "Graffiti", so the method looked up is
	/// GraffitiButton; an empty string would throw.
	/// </summary>
	static string Cap(string colour)
	{
		return char.ToUpper(colour[0]) + colour.Substring(1);
	}

	[Fact]
	public void EachColourButtonPaintsTheLimoAndSavesTheChoice()
	{
		Scene.Load("CarColorSelectionScene");
		CarColorChangeScript script = Inspector.Add<CarColorChangeScript>();
		script.Limo.AddComponent<Renderer>();

		foreach (string colour in Colours) {
			typeof(CarColorChangeScript).GetMethod(Cap(colour) + "Button").Invoke(script, null);

			Assert.Equal(colour + " (Instance)", script.Limo.renderer.material.name);
			Assert.Equal(colour, PlayerPrefs.GetString("SelectedColor"));
		}
	}

	[Fact]
	public void ColourButtonStepsThroughTheCycleAndLeavesOtherMaterials()
	{
		Scene.Load("Level1");
		ColorChangeScript script = Inspector.Add<ColorChangeScript>();
		Renderer paint = script.Limo.AddComponent<Renderer>();
		// Starting on disco, the last colour in Colours, the first press must give pink, so the
		// asserted cycle wraps from the end back to the start.
		paint.material = script.disco;

		foreach (string colour in Colours) {
			script.ColorButton();
			Assert.Equal(colour + " (Instance)", paint.material.name);
		}
		// A material outside the cycle must be left as it is, so its copy is still named after
		// chrome.
		paint.material = Inspector.Mat("chrome");
		script.ColorButton();
		Assert.Equal("chrome (Instance)", paint.material.name);
	}

	[Fact]
	public void CarSelectHidesUnlockedColourLocksAndRunsTheDialog()
	{
		Scene.Load("CarColorSelectionScene");
		foreach (string colour in new[] { "White", "Blue", "Black", "Disco", "Multi", "Yellow", "Graffiti" }) {
			PlayerPrefs.SetInt(colour + "Unlock", 1);
		}
		// A RedUnlock of 2 rather than 1 must still leave RedLock shown.
		PlayerPrefs.SetInt("RedUnlock", 2);
		DialogandLockScript script = Inspector.Add<DialogandLockScript>();
		script.LockDialog.SetActive(false);

		Engine.Frame(0.25f);
		Assert.False(script.WhiteLock.activeSelf || script.BlueLock.activeSelf || script.BlackLock.activeSelf || script.DiscoLock.activeSelf
			|| script.MultiLock.activeSelf || script.YellowLock.activeSelf || script.GraffitiLock.activeSelf);
		Assert.True(script.RedLock.activeSelf);

		script.LockDialogDisplay();
		Assert.True(script.LockDialog.activeSelf && script.OK.activeSelf);
		Assert.False(script.BackButton.activeSelf || script.NextButton.activeSelf);
		script.OK_Click();
		Assert.False(script.LockDialog.activeSelf || script.OK.activeSelf);
		Assert.True(script.BackButton.activeSelf && script.NextButton.activeSelf);

		Scene.Press(script.Back, "MainMenuScene");
		Scene.Press(script.Next, "LevelSelectionScene");
	}

	[Fact]
	public void SavedColourPaintsTheLimoInALevelAndAnUnknownOneLeavesIt()
	{
		// "Pink" differs in case from "pink" and the empty name matches no colour, so both must
		// leave the factory material.
		foreach (string colour in new List<string>(Colours) { "Pink", "" }) {
			Scene.Load("Level1");
			PlayerPrefs.SetString("SelectedColor", colour);
			SelectedCarColorScript script = Inspector.Add<SelectedCarColorScript>();
			script.Limo.AddComponent<Renderer>().material = Inspector.Mat("factory");

			Engine.Frame(0.25f);

			Assert.Equal((colour == "Pink" || colour == "" ? "factory" : colour) + " (Instance)", script.Limo.renderer.material.name);
		}
	}
}
