// Stand-in for Unity's UI (UnityEngine.UI, UnityEngine.Events and Canvas): components whose fields
// hold what is set. Nothing is drawn; a tap (Engine.Tap) invokes Button.onClick.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction ();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction> ();

		public void AddListener (UnityAction call)
		{
			listeners.Add (call);
		}

		public void RemoveAllListeners ()
		{
			listeners.Clear ();
		}

		public void Invoke ()
		{
			foreach (UnityAction a in listeners.ToArray ()) a ();
		}
	}
}

namespace UnityEngine
{
	public enum RenderMode
	{
		ScreenSpaceOverlay,
		ScreenSpaceCamera,
		WorldSpace
	}

	public sealed class Canvas : Behaviour
	{
		public Camera worldCamera { get; set; }
		public RenderMode renderMode { get; set; }
		public int sortingOrder { get; set; }
		public float planeDistance { get; set; }
	}
}

namespace UnityEngine.UI
{
	public class UIBehaviour : MonoBehaviour
	{
	}

	public class Graphic : UIBehaviour
	{
		public Color color { get; set; } = Color.white;
		public bool raycastTarget { get; set; } = true;
	}

	public class Image : Graphic
	{
		public Sprite sprite { get; set; }
	}

	public class Text : Graphic
	{
		public string text { get; set; } = string.Empty;
	}

	public class Button : UIBehaviour
	{
		public class ButtonClickedEvent : Events.UnityEvent
		{
		}

		public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent ();
	}

	/// <summary>
	/// Only holds these settings in this stub; Unity's CanvasScaler uses them to rescale the
	/// canvas.
	/// </summary>
	public class CanvasScaler : UIBehaviour
	{
		public enum ScaleMode
		{
			ConstantPixelSize,
			ScaleWithScreenSize,
			ConstantPhysicalSize
		}

		public ScaleMode uiScaleMode { get; set; }
		public Vector2 referenceResolution { get; set; }
	}

	/// <summary>
	/// Empty in this stub; Unity's GraphicRaycaster hit-tests the graphics under a pointer.
	/// </summary>
	public class GraphicRaycaster : UIBehaviour
	{
	}
}
