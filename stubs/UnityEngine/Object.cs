// Stand-in of the Unity engine (not the engine itself): objects, components, behaviours, coroutines and transforms.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name = "";

		/// <summary>
		/// Only a GameObject is queued for destruction here, and a component passed in is ignored.
		/// Unity removes such a component from its object.
		/// </summary>
		public static void Destroy (Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null && !Host.destroyed.Contains (go))
				Host.destroyed.Add (go);
		}

		/// <summary>
		/// The rotation is ignored and the copy's scripts get no Awake. Unity rotates the copy and
		/// wakes its scripts.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject) original).Copy ();
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			return copy;
		}

		public static void DontDestroyOnLoad (Object target)
		{
			foreach (GameObject go in ((GameObject) target).Tree ())
				Host.kept.Add (go);
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		bool active = true;
		public Transform transform { get; private set; }

		/// <summary>
		/// The object joins the loaded scene; its transform is a RectTransform when a component is a UI one.
		/// </summary>
		public GameObject (string name, params Type[] components)
		{
			this.name = name;
			bool ui = Array.Exists (components, t => t.Namespace == "UnityEngine.UI" || t == typeof (RectTransform));
			transform = (Transform) Attach (ui ? new RectTransform () : new Transform ());
			foreach (Type t in components)
				if (t != typeof (RectTransform))
					AddComponent (t);
			Host.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			active = value;
			if (!activeInHierarchy)
				Host.Stop (this);
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T) c;
			return null;
		}

		/// <summary>
		/// Neither AddComponent overload sends Awake to the new component, unlike Unity, which
		/// calls it at once on an active object.
		/// </summary>
		public T AddComponent<T> () where T : Component, new ()
		{
			return (T) Attach (new T ());
		}

		public Component AddComponent (Type type)
		{
			return Attach ((Component) Activator.CreateInstance (type));
		}

		public static GameObject Find (string name)
		{
			return Host.objects.Find (go => go.name == name && go.activeInHierarchy);
		}

		Component Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		internal IEnumerable<GameObject> Tree ()
		{
			yield return this;
			foreach (Transform child in transform.children)
				foreach (GameObject go in child.gameObject.Tree ())
					yield return go;
		}

		internal GameObject Copy ()
		{
			GameObject copy = (GameObject) MemberwiseClone ();
			copy.components = new List<Component> ();
			foreach (Component c in components)
				copy.Attach (c.Copy ());
			copy.transform = copy.GetComponent<Transform> ();
			copy.transform.parent = null;
			copy.transform.children = new List<Transform> ();
			foreach (Transform child in transform.children)
				child.gameObject.Copy ().transform.SetParent (copy.transform);
			Host.objects.Add (copy);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		internal virtual Component Copy ()
		{
			return (Component) MemberwiseClone ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Coroutine c = new Coroutine (this, routine);
			Host.coroutines.Add (c);
			c.Step ();
			return c;
		}

		public void Invoke (string methodName, float time)
		{
			Host.invokes.Add (new Coroutine (this, methodName, Time.time + time));
		}
	}

	/// <summary>
	/// A running coroutine, or an Invoke waiting for its time.
	/// </summary>
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator routine;
		internal readonly string method;
		internal float resumeAt;

		internal Coroutine (MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal Coroutine (MonoBehaviour owner, string method, float at)
		{
			this.owner = owner;
			this.method = method;
			resumeAt = at;
		}

		internal void Step ()
		{
			bool more = false;
			try {
				more = routine.MoveNext ();
			} catch (Exception e) {
				Host.Error (e);
			}
			if (!more)
				Host.coroutines.Remove (this);
			else if (routine.Current is WaitForSeconds)
				resumeAt = Time.time + ((WaitForSeconds) routine.Current).seconds;
			else
				resumeAt = Time.time + Time.deltaTime / 2;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal List<Transform> children = new List<Transform> ();
		public Transform parent { get; internal set; }
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public void SetParent (Transform newParent)
		{
			if (parent != null)
				parent.children.Remove (this);
			parent = newParent;
			if (newParent != null)
				newParent.children.Add (this);
		}

		/// <summary>
		/// Only a direct child's exact name matches, unlike Unity, where the name may be a path
		/// through descendants.
		/// </summary>
		public Transform Find (string name)
		{
			return children.Find (t => t.gameObject.name == name);
		}

		public IEnumerator GetEnumerator ()
		{
			return children.ToArray ().GetEnumerator ();
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
		public Vector2 anchoredPosition;
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The required type is ignored and never added, unlike Unity, which adds it along with the
		/// component.
		/// </summary>
		public RequireComponent (Type type)
		{
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute
	{
	}
}
