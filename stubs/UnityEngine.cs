// Stand-in for the Unity engine (UnityEngine), which is not here and is not rebuilt: only the
// members that the scripts in src/ call, doing just enough for them to run outside the engine.
// Nothing is drawn, no physics is simulated; the host (stubs/Engine.cs) runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Engine types imitated in memory: objects register in Engine.scene, activation runs Awake,
	/// OnEnable and OnDisable through Engine, and PlayerPrefs, the level order and scene objects
	/// last only while the process runs, unlike Unity, which saves PlayerPrefs to disk.
	/// </summary>
	public class AddComponentMenuAttribute : Attribute
	{
		public AddComponentMenuAttribute(string menuName) { }
	}

	public class ExecuteInEditModeAttribute : Attribute { }

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Vector4
	{
		public float x, y, z, w;
		public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		// Degrees; z is applied first, then x, then y.
		public static Quaternion Euler(float x, float y, float z)
		{
			return Axis(y, 0, 1, 0) * Axis(x, 1, 0, 0) * Axis(z, 0, 0, 1);
		}

		static Quaternion Axis(float degrees, float ax, float ay, float az)
		{
			double half = degrees * Math.PI / 360.0;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		// -2 is the system's own setting.
		public static int sleepTimeout = -2;
	}

	/// <summary>Kept in memory for the life of the process.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static void SetInt(string key, int value) { values[key] = value; }
		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application
	{
		internal static List<string> levels = new List<string>();
		internal static string pendingLevel;

		public static string loadedLevelName { get; internal set; }
		/// <summary>
		/// This is the index in the order that levels were first loaded in this process, unlike
		/// Unity, where it is the scene's index in the build settings; LoadLevel(int) reads the
		/// same list.
		/// </summary>
		public static int loadedLevel { get { return levels.IndexOf(loadedLevelName); } }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) { pendingLevel = name; }
		public static void LoadLevel(int index) { pendingLevel = levels[index]; }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class GUI
	{
		/// <summary>Not Unity API: the host sets the text of the button that it presses.</summary>
		public static string pressed;

		public static bool Button(Rect position, string text) { return text == pressed; }
	}

	public class Shader { }

	public class Material
	{
		public string name;
		public Shader shader;
		Dictionary<string, object> values = new Dictionary<string, object>();

		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { name = source.name; shader = source.shader; values = new Dictionary<string, object>(source.values); }

		public void SetFloat(string propertyName, float value) { values[propertyName] = value; }
		public float GetFloat(string propertyName) { return (float)values[propertyName]; }
		public void SetVector(string propertyName, Vector4 value) { values[propertyName] = value; }
		public Vector4 GetVector(string propertyName) { return (Vector4)values[propertyName]; }
	}

	public class RenderTexture
	{
		/// <summary>Not Unity API: what Graphics.Blit was last given for this destination.</summary>
		public RenderTexture blitSource;
		public Material blitMaterial;
	}

	public static class Graphics
	{
		public static void Blit(RenderTexture source, RenderTexture dest, Material mat)
		{
			dest.blitSource = source;
			dest.blitMaterial = mat;
		}
	}

	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.scene.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Light light { get { return GetComponent<Light>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (activeInHierarchy) {
				Engine.Activate(component, true);
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components) {
				if (c is T) return (T)c;
			}
			return null;
		}

		public void SetActive(bool value)
		{
			if (value == active) return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy) {
				Engine.Activate(this, value);
			}
		}

		public void SetActiveRecursively(bool state)
		{
			SetActive(state);
			foreach (Transform child in transform.children.ToArray()) {
				child.gameObject.SetActiveRecursively(state);
			}
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.Find(g => g.name == name && g.activeInHierarchy);
		}

		/// <summary>
		/// Calls the named method, private ones too, on each component that has it. The host passes
		/// the message's arguments (two for OnRenderImage).
		/// </summary>
		public void SendMessage(string methodName, params object[] value)
		{
			// A component that lacks the method, or whose method takes a different number of
			// parameters, is skipped silently, unlike Unity, which by default logs an error when
			// no receiver exists.
			foreach (Component c in components.ToArray()) {
				Engine.Call(c, methodName, value);
			}
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } }
		public string tag { get { return gameObject.tag; } }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			// Reparenting only moves the child between lists: no OnEnable or OnDisable runs when
			// the new parent's active state differs, unlike Unity.
			set {
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}

	public class Collider : Component { }

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Renderer : Component
	{
		Material assigned, instance;

		/// <summary>Hands back this renderer's own copy of the assigned material, named "name (Instance)".</summary>
		public Material material
		{
			get {
				if (instance == null) {
					instance = new Material(assigned);
					instance.name = assigned.name + " (Instance)";
				}
				return instance;
			}
			set { assigned = value; instance = null; }
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken, started;

		public bool enabled
		{
			get { return isEnabled; }
			set {
				if (value == isEnabled) return;
				isEnabled = value;
				if (awoken && gameObject.activeInHierarchy) {
					Engine.Call(this, value ? "OnEnable" : "OnDisable");
				}
			}
		}
	}

	public class Camera : Behaviour { }

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
	}

	public class MonoBehaviour : Behaviour
	{
		internal List<Engine.Routine> routines = new List<Engine.Routine>();

		/// <summary>Runs the coroutine up to its first yield at once; the frames step it on.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Routine r = new Engine.Routine(routine);
			if (r.Step()) {
				routines.Add(r);
			}
		}

		public void StopAllCoroutines() { routines.Clear(); }

		public static void print(object message) { Debug.Log(message); }
	}
}

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		float fill = 1f;

		public float fillAmount
		{
			get { return fill; }
			set { fill = Math.Max(0f, Math.Min(1f, value)); }
		}
	}

	public class Text : MonoBehaviour
	{
		public string text = "";
	}
}
