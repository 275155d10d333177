// Stand-in of the Unity engine: the UI components (namespace UnityEngine.UI). Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Selectable : Behaviour
	{
		public bool interactable = true;
	}

	public class Button : Selectable
	{
		public ButtonClickedEvent onClick = new ButtonClickedEvent ();

		/// <summary>
		/// A copy gets its own onClick, sharing no listener with the original.
		/// </summary>
		internal override Component Copy ()
		{
			Button copy = (Button) base.Copy ();
			copy.onClick = new ButtonClickedEvent ();
			return copy;
		}

		public class ButtonClickedEvent
		{
			readonly List<Action> calls = new List<Action> ();

			public void AddListener (Action call)
			{
				calls.Add (call);
			}

			public void Invoke ()
			{
				foreach (Action call in calls.ToArray ())
					call ();
			}
		}
	}

	public class Toggle : Selectable
	{
		public ToggleEvent onValueChanged = new ToggleEvent ();
		bool on;

		/// <summary>
		/// A new value calls the onValueChanged listeners.
		/// </summary>
		public bool isOn {
			get { return on; }
			set {
				if (on == value)
					return;
				on = value;
				onValueChanged.Invoke (value);
			}
		}

		public class ToggleEvent
		{
			readonly List<Action<bool>> calls = new List<Action<bool>> ();

			public void AddListener (Action<bool> call)
			{
				calls.Add (call);
			}

			public void Invoke (bool value)
			{
				foreach (Action<bool> call in calls.ToArray ())
					call (value);
			}
		}
	}

	public class InputField : Selectable
	{
		public Text textComponent;
		string value = "";

		/// <summary>
		/// Setting it also sets the text component.
		/// </summary>
		public string text {
			get { return value; }
			set {
				this.value = value;
				if (textComponent != null)
					textComponent.text = value;
			}
		}
	}
}
