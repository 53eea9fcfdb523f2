using UnityEngine;
using Xunit;

public class ColourTests
{
	static readonly string[] Colours = { "pink", "white", "green", "black", "red", "blue", "yellow", "purple", "multi", "graffiti", "sea", "disco" };

	[Fact]
	public void EachColourButtonPaintsTheLimoAndSavesTheChoice()
	{
		Scene.Load("CarColorSelectionScene");
		CarColorChangeScript script = Inspector.Add<CarColorChangeScript>();
		script.Limo.AddComponent<Renderer>();

		foreach (string colour in Colours) {
			typeof(CarColorChangeScript).GetMethod(char.ToUpper(colour[0]) + colour.Substring(1) + "Button").Invoke(script, null);

			Assert.Equal(colour + " (Instance)", script.Limo.renderer.material.name);
			Assert.Equal(colour, PlayerPrefs.GetString("SelectedColor"));
		}
	}
}
