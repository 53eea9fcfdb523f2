using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The host's part for the tests: a fresh scene, and the Inspector's fields.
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

	public static StringWriter Output()
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		return output;
	}

	public static Material Mat(string name)
	{
		Material m = new Material(new Shader());
		m.name = name;
		return m;
	}

	// Adds T to a new object and gives each of its unset object, image, text and material fields one
	// of its own, named after the field, as a scene would.
	public static T Add<T>(string objectName = null) where T : Component, new()
	{
		T c = new GameObject(objectName ?? typeof(T).Name).AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields()) {
			if (f.GetValue(c) != null) continue;
			if (f.FieldType == typeof(GameObject)) f.SetValue(c, new GameObject(f.Name));
			else if (f.FieldType == typeof(Image)) f.SetValue(c, new GameObject(f.Name).AddComponent<Image>());
			else if (f.FieldType == typeof(Text)) f.SetValue(c, new GameObject(f.Name).AddComponent<Text>());
			else if (f.FieldType == typeof(Material)) f.SetValue(c, Mat(f.Name));
		}
		return c;
	}
}
