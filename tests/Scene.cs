using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The host's part for the tests; the Inspector's is example/Inspector.cs.
static class Scene
{
	public static void Load(string name)
	{
		Application.LoadLevel(name);
		Engine.Frame(0);
		Time.timeScale = 1;
		PlayerPrefs.DeleteAll();
	}

	public static void Frames(int count, float seconds = 0.25f)
	{
		for (int i = 0; i < count; i++) Engine.Frame(seconds);
	}

	// A button that loads a scene: the load takes effect on the next frame.
	public static void Press(Action button, string loads)
	{
		button();
		Engine.Frame(0.25f);
		Assert.Equal(loads, Application.loadedLevelName);
	}

	public static StringWriter Output()
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		return output;
	}

	// A parking spot on the given object, draining the given ring.
	public static DiscSpotScript Spot(GameObject on, GameObject limo, Image ring)
	{
		DiscSpotScript spot = on.AddComponent<DiscSpotScript>();
		spot.Limo = limo;
		spot.RingImage = ring;
		return Inspector.Fill(spot);
	}
}
