using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Inspector's part of the host: gives each unset object, image, text and material field of a
/// component one of its own, named after the field, as a scene would hold them.
/// </summary>
public static class Inspector
{
	public static T Fill<T>(T component) where T : Component
	{
		foreach (FieldInfo f in component.GetType().GetFields()) {
			if (f.GetValue(component) != null) continue;
			if (f.FieldType == typeof(GameObject)) f.SetValue(component, new GameObject(f.Name));
			else if (f.FieldType == typeof(Image)) f.SetValue(component, new GameObject(f.Name).AddComponent<Image>());
			else if (f.FieldType == typeof(Text)) f.SetValue(component, new GameObject(f.Name).AddComponent<Text>());
			else if (f.FieldType == typeof(Material)) f.SetValue(component, Mat(f.Name));
		}
		return component;
	}

	/// <summary>Adds the component to a new object named after it, its fields filled.</summary>
	public static T Add<T>() where T : Component, new()
	{
		return Fill(new GameObject(typeof(T).Name).AddComponent<T>());
	}

	// The limo as a level holds it: tagged, with its body and collider.
	public static Collider Car(GameObject limo)
	{
		limo.tag = "limo";
		limo.AddComponent<Rigidbody>();
		return limo.AddComponent<Collider>();
	}

	// The level clock, and the game-over menu, hidden, that it opens when it runs out.
	public static TimerScript Clock(GameObject limo)
	{
		GameOverScript gameOver = Add<GameOverScript>();
		gameOver.Limo = limo;
		gameOver.GameOverMenu.SetActive(false);
		TimerScript timer = Add<TimerScript>();
		timer.GameOverMenuObject = gameOver.gameObject;
		timer.GameOverSound.SetActive(false);
		return timer;
	}

	// A passenger spot on the given object, draining the ring that its level script watches.
	public static DiscSpotScript PassengerSpot(GameObject on, GameObject limo, Image ring)
	{
		DiscSpotScript spot = on.AddComponent<DiscSpotScript>();
		spot.Limo = limo;
		spot.RingImage = ring;
		return Fill(spot);
	}

	// The disco spot as a level holds it: its level-complete dialog, hidden, carries LevelSuccessScript.
	public static LevelSuccessScript DiscoSpot(GameObject on, GameObject limo)
	{
		GameObject dialog = new GameObject("LevelCompleteDialog");
		dialog.SetActive(false);
		LevelSuccessScript success = Fill(dialog.AddComponent<LevelSuccessScript>());
		success.LevelSuccessMenu.SetActive(false);
		DiscSpotScript spot = on.AddComponent<DiscSpotScript>();
		spot.Limo = limo;
		spot.LevelCompleteDialog = dialog;
		Fill(spot);
		return success;
	}

	public static Material Mat(string name)
	{
		Material material = new Material(new Shader());
		material.name = name;
		return material;
	}
}
