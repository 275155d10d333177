// Stand-in of the Unity engine: application, time, input, screen, camera, raycast, prefs, sound and
// graphics components. Nothing is rendered or played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get { return Host.scene; } }

		/// <summary>
		/// The load happens at the end of the current frame.
		/// </summary>
		public static void LoadLevel (int index)
		{
			Host.pendingLoad = index;
		}

		public static void LoadLevel (string name)
		{
			Host.pendingLoad = Host.SceneIndex (name);
		}

		public static void Quit ()
		{
			Host.Quit = true;
		}
	}

	public static class Time
	{
		/// <summary>
		/// Every frame lasts a fixed 0.02 s here, unlike Unity, where deltaTime is the measured
		/// length of the last frame.
		/// </summary>
		public static float deltaTime { get { return 0.02f; } }
		public static float time { get { return Host.frame * deltaTime; } }
	}

	public static class Input
	{
		internal static Touch[] touchList = new Touch[0];
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		internal static readonly HashSet<string> buttons = new HashSet<string> ();
		internal static bool mouseUp;

		public static Vector3 acceleration { get; internal set; }
		public static int accelerationEventCount { get { return 1; } }
		public static Vector3 mousePosition { get; internal set; }
		public static int touchCount { get { return touchList.Length; } }

		public static Touch[] touches {
			get { return touchList; }
			internal set { touchList = value; }
		}

		public static Touch GetTouch (int index)
		{
			return touchList [index];
		}

		public static bool GetKey (KeyCode key)
		{
			return keys.Contains (key);
		}

		/// <summary>
		/// Here GetKeyUp is true in the frame the key is pressed, the same as GetKey. Unity reports
		/// it only in the frame the key is released.
		/// </summary>
		public static bool GetKeyUp (KeyCode key)
		{
			return keys.Contains (key);
		}

		public static bool GetMouseButtonUp (int button)
		{
			return button == 0 && mouseUp;
		}

		public static bool GetButtonDown (string buttonName)
		{
			return buttons.Contains (buttonName);
		}

		internal static void Clear ()
		{
			touchList = new Touch[0];
			keys.Clear ();
			buttons.Clear ();
			mouseUp = false;
		}
	}

	public static class Screen
	{
		public static int width = 1280, height = 720, sleepTimeout;
	}

	public sealed class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Handheld
	{
		public static void Vibrate ()
		{
		}
	}

	public sealed class Camera : Behaviour
	{
		public Color backgroundColor;
		public Rect rect = new Rect (0, 0, 1, 1);

		public static Camera main {
			// Takes the first active object that has a Camera, unlike Unity, which looks for an
			// enabled camera tagged MainCamera.
			get {
				foreach (GameObject go in Host.objects)
					if (go.activeInHierarchy && go.GetComponent<Camera> () != null)
						return go.GetComponent<Camera> ();
				return null;
			}
		}

		/// <summary>
		/// The ray keeps the screen point as its origin, unlike Unity, which projects the point
		/// into the world through the camera.
		/// </summary>
		public Ray ScreenPointToRay (Vector3 position)
		{
			return new Ray (position);
		}
	}

	public struct Ray
	{
		public Vector3 origin;

		public Ray (Vector3 origin)
		{
			this.origin = origin;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	/// <summary>
	/// Centred on its object's position and sized in screen pixels.
	/// </summary>
	public sealed class BoxCollider : Component
	{
		public Vector3 size;
	}

	public static class Physics
	{
		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit ();
			foreach (GameObject go in Host.objects) {
				BoxCollider box = go.GetComponent<BoxCollider> ();
				Vector3 d = ray.origin - go.transform.position;
				if (box != null && go.activeInHierarchy && Math.Abs (d.x) <= box.size.x / 2 && Math.Abs (d.y) <= box.size.y / 2) {
					hitInfo.transform = go.transform;
					return true;
				}
			}
			return false;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		/// <summary>
		/// The maximum is excluded.
		/// </summary>
		public static int Range (int min, int max)
		{
			return max > min ? random.Next (min, max) : min;
		}
	}

	public static class Mathf
	{
		public static float Sign (float f)
		{
			return f >= 0 ? 1 : -1;
		}
	}

	public static class PlayerPrefs
	{
		public static void SetString (string key, string value)
		{
			Host.prefs [key] = value;
		}

		public static string GetString (string key)
		{
			string value;
			return Host.prefs.TryGetValue (key, out value) ? value : "";
		}

		public static void DeleteKey (string key)
		{
			Host.prefs.Remove (key);
		}
	}

	public sealed class AudioClip : Object
	{
	}

	public sealed class AudioSource : Behaviour
	{
		public void PlayOneShot (AudioClip clip)
		{
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
		}
	}

	public sealed class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public sealed class Texture2D : Object
	{
		public Texture2D (int width, int height)
		{
		}
	}

	public sealed class Sprite : Object
	{
		public Texture2D texture;

		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			Sprite sprite = new Sprite ();
			sprite.texture = texture;
			return sprite;
		}
	}

	public sealed class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
	}

	public sealed class TextMesh : Component
	{
		public string text = "";
	}
}
