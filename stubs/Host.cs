// Stand-in for what Unity's editor and player do around the scripts: the objects of the loaded
// scene, the build's scenes by index, the player loop that runs one frame at a time, and the input
// that the device would give. The host (the start and the tests) drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal struct Due
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public float time;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Due> invokes = new List<Due> ();
		internal static readonly List<Due> coroutines = new List<Due> ();
		internal static int pendingLevel = -1;
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		/// <summary>The touches on the screen, as Input.GetTouch returns them.</summary>
		public static Touch[] touches = new Touch[0];
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		/// <summary>Keys held down.</summary>
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		/// <summary>Keys pressed in the coming frame; cleared when the frame ends.</summary>
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();
		/// <summary>What Application.OpenURL last opened, and whether Application.Quit was called.</summary>
		public static string openedURL;
		public static bool quit;

		/// <summary>
		/// Scene index builds its objects with build, as its scene file would hold them.
		/// </summary>
		public static void RegisterScene (int index, Action build)
		{
			scenes [index] = build;
		}

		/// <summary>
		/// Ends the scene's objects and clears input, preferences and time, for a new run.
		/// </summary>
		public static void Reset ()
		{
			Unload ();
			pendingLevel = -1;
			Application.loadedLevel = 0;
			Time.timeScale = 1;
			touches = new Touch[0];
			axes.Clear ();
			keys.Clear ();
			keysDown.Clear ();
			Input.acceleration = new Vector3 ();
			openedURL = null;
			quit = false;
			PlayerPrefs.DeleteAll ();
		}

		/// <summary>
		/// One frame of the given length: a pending scene load, Awake and Start for new scripts,
		/// then FixedUpdate (only while game time runs), Update, due Invokes and coroutines, and
		/// LateUpdate, on enabled scripts of active objects.
		/// </summary>
		public static void Frame (float seconds)
		{
			if (pendingLevel >= 0) {
				Unload ();
				Application.loadedLevel = pendingLevel;
				pendingLevel = -1;
				scenes [Application.loadedLevel] ();
			}
			Time.deltaTime = seconds * Time.timeScale;
			Time.timeSinceLevelLoad += Time.deltaTime;
			foreach (MonoBehaviour b in Live ()) {
				if (!b.awoken) {
					b.awoken = true;
					Call (b, "Awake");
				}
			}
			foreach (MonoBehaviour b in Live ()) {
				if (b.enabled && !b.started) {
					b.started = true;
					Call (b, "Start");
				}
			}
			if (Time.deltaTime > 0) {
				Run ("FixedUpdate");
			}
			Run ("Update");
			foreach (Due due in invokes.ToArray ()) {
				if (due.time <= Time.timeSinceLevelLoad && invokes.Remove (due) && !due.owner.destroyed) {
					Call (due.owner, due.method);
				}
			}
			foreach (Due due in coroutines.ToArray ()) {
				if (due.time <= Time.timeSinceLevelLoad && coroutines.Remove (due) && !due.owner.destroyed && due.owner.gameObject.activeInHierarchy) {
					Resume (due.owner, due.routine);
				}
			}
			Run ("LateUpdate");
			keysDown.Clear ();
		}

		/// <summary>
		/// Runs the coroutine to its next yield and keeps it until the frame it waits for.
		/// </summary>
		internal static void Resume (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext ()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				coroutines.Add (new Due { owner = owner, routine = routine, time = Time.timeSinceLevelLoad + (wait == null ? 0 : wait.seconds) });
			}
		}

		internal static MethodInfo Method (Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo method;
			if (!methods.TryGetValue (key, out method)) {
				method = type.GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods [key] = method;
			}
			return method;
		}

		static void Unload ()
		{
			foreach (GameObject g in objects) {
				g.destroyed = true;
				foreach (Component c in g.components) {
					c.destroyed = true;
				}
			}
			objects.Clear ();
			invokes.Clear ();
			coroutines.Clear ();
			Time.timeSinceLevelLoad = 0;
		}

		static List<MonoBehaviour> Live ()
		{
			return new List<MonoBehaviour> (Object.FindObjectsOfType<MonoBehaviour> ());
		}

		static void Run (string message)
		{
			foreach (MonoBehaviour b in Live ()) {
				if (b.enabled && b.started && !b.destroyed && b.gameObject.activeInHierarchy) {
					Call (b, message);
				}
			}
		}

		static void Call (MonoBehaviour b, string name)
		{
			MethodInfo method = Method (b.GetType (), name);
			if (method != null && method.GetParameters ().Length == 0) {
				method.Invoke (b, null);
			}
		}
	}
}
