// Stand-in of the Unity engine: the host's side, used by the example and the tests. It keeps the
// scene list in build order, loads scenes, runs frames of 0.02 s, feeds the input and clicks UI.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>
		/// Scene names and the code that builds their objects, in build order.
		/// </summary>
		public static readonly List<KeyValuePair<string, Action>> Scenes = new List<KeyValuePair<string, Action>> ();
		/// <summary>
		/// Exceptions thrown by the game's code; like the engine, the frame goes on after one.
		/// </summary>
		public static readonly List<string> Errors = new List<string> ();
		public static bool Quit;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly HashSet<GameObject> kept = new HashSet<GameObject> ();
		internal static readonly List<GameObject> destroyed = new List<GameObject> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal static readonly List<Coroutine> invokes = new List<Coroutine> ();
		public static readonly Dictionary<string, string> prefs = new Dictionary<string, string> ();
		internal static int frame, pendingLoad = -1;
		internal static string scene;

		public static IEnumerable<GameObject> Objects { get { return objects.ToArray (); } }

		public static void Clear ()
		{
			objects.Clear ();
			kept.Clear ();
			destroyed.Clear ();
			coroutines.Clear ();
			invokes.Clear ();
			prefs.Clear ();
			Errors.Clear ();
			frame = 0;
			pendingLoad = -1;
			scene = null;
			Quit = false;
			Input.acceleration = Vector3.zero;
			Input.Clear ();
			Screen.width = 1280;
			Screen.height = 720;
			AudioListener.volume = 1;
		}

		public static int SceneIndex (string name)
		{
			return Scenes.FindIndex (s => s.Key == name);
		}

		/// <summary>
		/// Every object not kept by DontDestroyOnLoad goes, the scene's objects are built and woken.
		/// </summary>
		public static void Load (int index)
		{
			foreach (GameObject go in objects.ToArray ())
				if (!kept.Contains (go))
					Remove (go);
			scene = Scenes [index].Key;
			int before = objects.Count;
			Scenes [index].Value ();
			foreach (MonoBehaviour b in Behaviours (objects.Skip (before).ToArray ()))
				Send (b, "Awake");
		}

		/// <summary>
		/// Takes an object built for the scene out of it, as a prefab kept outside the scene.
		/// </summary>
		public static void Prefab (GameObject go)
		{
			foreach (GameObject part in go.Tree ())
				objects.Remove (part);
		}

		public static void Frame ()
		{
			frame++;
			foreach (MonoBehaviour b in Behaviours (objects.ToArray ()))
				if (!b.started && Live (b)) {
					b.started = true;
					Send (b, "Start");
				}
			foreach (string message in new [] { "FixedUpdate", "Update" })
				foreach (MonoBehaviour b in Behaviours (objects.ToArray ()))
					if (b.started && Live (b))
						Send (b, message);
			foreach (Coroutine c in coroutines.ToArray ())
				if (Due (c) && coroutines.Contains (c))
					c.Step ();
			foreach (Coroutine c in invokes.ToArray ())
				if (Due (c) && invokes.Remove (c))
					Send (c.owner, c.method);
			foreach (GameObject go in destroyed)
				Remove (go);
			destroyed.Clear ();
			Input.Clear ();
			if (pendingLoad >= 0) {
				int index = pendingLoad;
				pendingLoad = -1;
				Load (index);
			}
		}

		public static void Run (float seconds)
		{
			for (int i = (int) Math.Round (seconds / Time.deltaTime); i > 0 && !Quit; i--)
				Frame ();
		}

		/// <summary>
		/// A finger down at the first point, moving through the others, lifted at the last: one
		/// frame a point and one for the lift, which also gives mouse button 0 up there.
		/// </summary>
		public static void Touch (params Vector2[] path)
		{
			for (int i = 0; i <= path.Length; i++) {
				Touch touch = new Touch ();
				touch.phase = i == 0 ? TouchPhase.Began : i < path.Length ? TouchPhase.Moved : TouchPhase.Ended;
				touch.position = path [Math.Min (i, path.Length - 1)];
				touch.deltaPosition = i == 0 ? Vector2.zero : touch.position - path [i - 1];
				touch.tapCount = 1;
				Input.touches = new [] { touch };
				Input.mouseUp = touch.phase == TouchPhase.Ended;
				Input.mousePosition = new Vector3 (touch.position.x, touch.position.y, 0);
				Frame ();
			}
		}

		/// <summary>
		/// The key is pressed and released within one frame.
		/// </summary>
		public static void Key (KeyCode key)
		{
			Input.keys.Add (key);
			Frame ();
		}

		/// <summary>
		/// The virtual button is down for one frame.
		/// </summary>
		public static void Button (string name)
		{
			Input.buttons.Add (name);
			Frame ();
		}

		public static void Tilt (Vector3 acceleration)
		{
			Input.acceleration = acceleration;
			Frame ();
		}

		/// <summary>
		/// Clicks the Toggle or Button on the object, then one frame runs.
		/// </summary>
		public static void Click (GameObject go)
		{
			Selectable s = go.GetComponent<Selectable> ();
			try {
				if (s is Toggle && s.interactable)
					((Toggle) s).isOn = !((Toggle) s).isOn;
				else if (s is UI.Button && s.interactable)
					((UI.Button) s).onClick.Invoke ();
			} catch (Exception e) {
				Error (e);
			}
			Frame ();
		}

		internal static void Error (Exception e)
		{
			Errors.Add (e.ToString ());
			Console.WriteLine ("Exception: " + e);
		}

		internal static void Stop (GameObject go)
		{
			foreach (GameObject part in go.Tree ()) {
				coroutines.RemoveAll (c => c.owner.gameObject == part);
				invokes.RemoveAll (c => c.owner.gameObject == part);
			}
		}

		static void Remove (GameObject go)
		{
			if (go.transform.parent != null)
				go.transform.SetParent (null);
			Stop (go);
			foreach (GameObject part in go.Tree ()) {
				objects.Remove (part);
				kept.Remove (part);
			}
		}

		static bool Due (Coroutine c)
		{
			return c.resumeAt <= Time.time + 0.0001f;
		}

		static bool Live (MonoBehaviour b)
		{
			return b.enabled && b.gameObject.activeInHierarchy && objects.Contains (b.gameObject);
		}

		static IEnumerable<MonoBehaviour> Behaviours (GameObject[] gos)
		{
			return gos.Where (go => go.activeInHierarchy).SelectMany (go => go.components.OfType<MonoBehaviour> ()).ToArray ();
		}

		static void Send (MonoBehaviour b, string message)
		{
			MethodInfo m = b.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try {
				if (m != null)
					m.Invoke (b, null);
			} catch (TargetInvocationException e) {
				Error (e.InnerException);
			}
		}
	}
}
