using System;
using System.IO;
using UnityEngine;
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
}
