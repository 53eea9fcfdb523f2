// Not Unity API: the host's part of the engine stand-in. The engine and its scenes are not here, so
// the host (the example, or a test) builds the objects a scene would hold, sets their fields as the
// Inspector would, and runs frames with Engine.Frame.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> scene = new List<GameObject>();
		// Scaled seconds since the process started.
		static double now;

		/// <summary>
		/// Runs one frame of the given seconds: Start where it is due, Update, the coroutines whose
		/// wait has passed, then a level load asked for during the frame.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			foreach (Behaviour b in Live()) {
				if (!b.started && Running(b)) {
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (Behaviour b in Live()) {
				if (b.started && Running(b)) {
					Call(b, "Update");
				}
			}
			foreach (Behaviour b in Live()) {
				MonoBehaviour m = b as MonoBehaviour;
				if (m == null) continue;
				foreach (Routine r in m.routines.ToArray()) {
					if (m.routines.Contains(r) && r.wakeAt <= now && !r.Step()) {
						m.routines.Remove(r);
					}
				}
			}
			if (Application.pendingLevel != null) {
				foreach (GameObject g in scene.ToArray()) {
					if (g.transform.parent == null && g.activeSelf) Activate(g, false);
				}
				scene.Clear();
				Application.loadedLevelName = Application.pendingLevel;
				Application.pendingLevel = null;
				if (!Application.levels.Contains(Application.loadedLevelName)) {
					Application.levels.Add(Application.loadedLevelName);
				}
			}
		}

		static List<Behaviour> Live()
		{
			List<Behaviour> live = new List<Behaviour>();
			foreach (GameObject g in scene.ToArray()) {
				foreach (Component c in g.components) {
					if (c is Behaviour && Running((Behaviour)c)) live.Add((Behaviour)c);
				}
			}
			return live;
		}

		static bool Running(Behaviour b)
		{
			return b.enabled && b.gameObject.activeInHierarchy;
		}

		// Awake (once) and OnEnable when an object becomes active; OnDisable when it stops being
		// active, and its coroutines end.
		internal static void Activate(GameObject g, bool on)
		{
			foreach (Component c in g.components.ToArray()) {
				Activate(c, on);
			}
			foreach (Transform child in g.transform.children.ToArray()) {
				if (child.gameObject.activeSelf) Activate(child.gameObject, on);
			}
		}

		internal static void Activate(Component c, bool on)
		{
			Behaviour b = c as Behaviour;
			if (b == null) return;
			if (on) {
				if (!b.awoken) {
					b.awoken = true;
					Call(b, "Awake");
				}
				if (b.enabled) Call(b, "OnEnable");
			} else {
				if (b.enabled) Call(b, "OnDisable");
				if (b is MonoBehaviour) ((MonoBehaviour)b).StopAllCoroutines();
			}
		}

		internal static void Call(Component c, string method, params object[] args)
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || m.GetParameters().Length != args.Length) return;
			try {
				m.Invoke(c, args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		internal class Routine
		{
			IEnumerator body;
			internal double wakeAt;

			internal Routine(IEnumerator body) { this.body = body; }

			// Runs the coroutine to its next yield; false once it has ended.
			internal bool Step()
			{
				if (!body.MoveNext()) return false;
				WaitForSeconds wait = body.Current as WaitForSeconds;
				wakeAt = now + (wait == null ? 0 : wait.seconds);
				return true;
			}
		}
	}
}
