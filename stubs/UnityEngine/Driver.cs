// The Unity stand-in's own driver, in place of the Unity player: the example and the tests register
// scenes, load one, step frames, pause and resume, quit, press keys, put the pointer on an object and
// click GUI points through it. It sends the scripts their messages in Unity's order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Driver
	{
		/// <summary>Every object that is not destroyed, in the order it was made.</summary>
		public static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		static readonly List<Tuple<MonoBehaviour, IEnumerator, double>> coroutines = new List<Tuple<MonoBehaviour, IEnumerator, double>> ();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		internal static GameObject pointer;
		internal static float deltaTime;
		internal static double time;
		internal static string pendingLevel;
		static bool building, clicking, clickUsed;
		static float clickX, clickY;

		public static bool paused { get; private set; }

		public static bool quitted { get; private set; }

		/// <summary>build makes the scene's objects and sets their fields, as the Inspector would.</summary>
		public static void Register (string name, Action build)
		{
			scenes [name] = build;
		}

		public static void Load (string name)
		{
			pendingLevel = name;
			LoadPending ();
		}

		/// <summary>
		/// One frame: Start where due, Update, the coroutines whose wait is over, OnGUI, then a level
		/// load if one was asked for. Keys, the pointer and the GUI click last this frame only.
		/// </summary>
		public static void Step (float seconds)
		{
			deltaTime = seconds;
			time += seconds;
			foreach (Behaviour behaviour in Live ()) {
				if (behaviour.live && !behaviour.started) {
					behaviour.started = true;
					behaviour.Call ("Start");
				}
				if (behaviour.live) {
					behaviour.Call ("Update");
				}
			}
			foreach (Tuple<MonoBehaviour, IEnumerator, double> routine in coroutines.ToArray ()) {
				if (!routine.Item1.gameObject.activeInHierarchy || routine.Item1.destroyed) {
					coroutines.Remove (routine);
				} else if (time >= routine.Item3) {
					coroutines.Remove (routine);
					StartCoroutine (routine.Item1, routine.Item2);
				}
			}
			clickUsed = false;
			foreach (Behaviour behaviour in Live ()) {
				if (behaviour.live) {
					behaviour.Call ("OnGUI");
				}
			}
			keys.Clear ();
			pointer = null;
			clicking = false;
			LoadPending ();
		}

		public static void Pause (bool pauseStatus)
		{
			paused = pauseStatus;
			foreach (Behaviour behaviour in Live ()) {
				behaviour.Call ("OnApplicationPause", pauseStatus);
			}
		}

		public static void Quit ()
		{
			if (!quitted) {
				quitted = true;
				foreach (Behaviour behaviour in Live ()) {
					behaviour.Call ("OnApplicationQuit");
				}
			}
		}

		public static void PressKey (KeyCode key)
		{
			keys.Add (key);
		}

		/// <summary>Puts the pointer down on the object for the next frame.</summary>
		public static void Touch (GameObject target)
		{
			pointer = target;
		}

		public static void ClickGui (float x, float y)
		{
			clicking = true;
			clickX = x;
			clickY = y;
		}

		/// <summary>Destroys every object and forgets scenes, time, input and PlayerPrefs in memory.</summary>
		public static void Clear ()
		{
			foreach (GameObject gameObject in objects) {
				gameObject.destroyed = true;
				gameObject.components.ForEach (c => c.destroyed = true);
			}
			objects.Clear ();
			scenes.Clear ();
			coroutines.Clear ();
			keys.Clear ();
			pointer = null;
			clicking = false;
			time = 0;
			pendingLevel = null;
			paused = quitted = false;
			PlayerPrefs.Unload ();
		}

		internal static bool ClickButton (Rect position)
		{
			if (!clicking || clickUsed || !position.Contains (clickX, clickY)) {
				return false;
			}
			clickUsed = true;
			return true;
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext ()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				coroutines.Add (Tuple.Create (owner, routine, time + (wait == null ? 0 : wait.seconds)));
			}
		}

		internal static void StopCoroutine (IEnumerator routine)
		{
			coroutines.RemoveAll (r => r.Item2 == routine);
		}

		/// <summary>
		/// Awake once the object is first active in the hierarchy, then OnEnable; OnDisable when it
		/// stops being active or enabled. Nothing wakes while a scene is being built.
		/// </summary>
		internal static void Wake (GameObject gameObject)
		{
			if (building) {
				return;
			}
			foreach (Behaviour behaviour in gameObject.components.OfType<Behaviour> ().ToArray ()) {
				if (gameObject.activeInHierarchy && !behaviour.awoken) {
					behaviour.awoken = true;
					behaviour.Call ("Awake");
				}
				bool on = gameObject.activeInHierarchy && behaviour.enabled && !behaviour.destroyed;
				if (on != behaviour.live) {
					behaviour.live = on;
					behaviour.Call (on ? "OnEnable" : "OnDisable");
				}
			}
		}

		internal static void Refresh (GameObject gameObject)
		{
			Wake (gameObject);
			for (int i = 0; i < gameObject.transform.childCount; i++) {
				Refresh (gameObject.transform.GetChild (i).gameObject);
			}
		}

		internal static void DestroyTree (GameObject gameObject)
		{
			for (int i = gameObject.transform.childCount - 1; i >= 0; i--) {
				DestroyTree (gameObject.transform.GetChild (i).gameObject);
			}
			foreach (Behaviour behaviour in gameObject.components.OfType<Behaviour> ().Where (b => b.live)) {
				behaviour.live = false;
				behaviour.Call ("OnDisable");
			}
			gameObject.destroyed = true;
			gameObject.components.ForEach (c => c.destroyed = true);
			gameObject.transform.SetParent (null);
			objects.Remove (gameObject);
		}

		static List<Behaviour> Live ()
		{
			return objects.SelectMany (o => o.components).OfType<Behaviour> ().Where (b => b.live).ToList ();
		}

		/// <summary>Loads the level asked for: objects not kept by DontDestroyOnLoad go, the scene is built and wakes.</summary>
		static void LoadPending ()
		{
			while (pendingLevel != null) {
				string name = pendingLevel;
				pendingLevel = null;
				if (!scenes.ContainsKey (name)) {
					Debug.Log ("Level '" + name + "' is not in this build");
					continue;
				}
				foreach (GameObject gameObject in objects.ToArray ()) {
					if (!gameObject.destroyed && (object)gameObject.transform.parent == null && !gameObject.kept) {
						DestroyTree (gameObject);
					}
				}
				building = true;
				scenes [name] ();
				building = false;
				foreach (GameObject gameObject in objects.ToArray ()) {
					Wake (gameObject);
				}
			}
		}
	}
}
