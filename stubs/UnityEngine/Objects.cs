// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Transform,
// MonoBehaviour and the script attributes): only what the game's scripts call. Lifecycle as in
// Unity: AddComponent on an active object calls Awake at once; Start, Update and coroutines are run
// by the frame loop in Engine.cs. Engine scenes are not written, so GameObject.Find of a name that no
// active object has gives a blank placeholder object of that name, which adds any component it is
// asked for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Models Unity's object model for the game's scripts. Objects compare equal to null once
	/// destroyed. GameObjects register with Engine and take their scene from it. AddComponent first
	/// adds any missing RequireComponent types and passes each new MonoBehaviour to Engine.
	/// Placeholders returned by GameObject.Find create any component or child asked of them.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		string objectName = string.Empty;

		public string name {
			get { return this is Component ? ((Component)this).gameObject.objectName : objectName; }
			set { if (this is Component) ((Component)this).gameObject.objectName = value; else objectName = value; }
		}

		public static bool operator == (Object a, Object b)
		{
			bool aNull = ReferenceEquals (a, null) || a.destroyed;
			bool bNull = ReferenceEquals (b, null) || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return other is Object ? this == (Object)other : other == null && destroyed;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		public static void Destroy (Object obj)
		{
			Engine.Destroy (obj);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target is Component ? ((Component)target).gameObject : target as GameObject;
			if (go != null) go.transform.root.gameObject.scene = Engine.DontDestroyScene;
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			foreach (GameObject go in Engine.LiveObjects ()) {
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components) {
					if (c is T) return (T)(object)c;
				}
			}
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal SceneManagement.Scene scene;
		internal bool placeholder;
		bool active = true;
		readonly Transform ownTransform;

		public GameObject () : this ("New Game Object")
		{
		}

		public GameObject (string name)
		{
			this.name = name;
			scene = Engine.ContextScene ();
			// Every object gets a RectTransform, where Unity gives a plain Transform to objects
			// outside a UI.
			ownTransform = new RectTransform ();
			ownTransform.gameObject = this;
			components.Add (ownTransform);
			Engine.Register (this);
		}

		public Transform transform {
			get { return ownTransform; }
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			active = value;
			if (value) Engine.AwakePending (this);
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type type)
		{
			foreach (RequireComponent req in type.GetCustomAttributes (typeof (RequireComponent), true)) {
				if (Own (req.m_Type0) == null) AddComponent (req.m_Type0);
			}
			Component c = (Component)Activator.CreateInstance (type, true);
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour) Engine.Added ((MonoBehaviour)c);
			return c;
		}

		internal Component Own (Type type)
		{
			foreach (Component c in components) {
				if (!c.destroyed && type.IsInstanceOfType (c)) return c;
			}
			return null;
		}

		public T GetComponent<T> ()
		{
			Component c = Own (typeof (T));
			if (c == null && placeholder && !typeof (T).IsInterface) c = AddComponent (typeof (T));
			return c == null ? default (T) : (T)(object)c;
		}

		public T[] GetComponents<T> ()
		{
			return components.Where (c => !c.destroyed).OfType<T> ().ToArray ();
		}

		public T[] GetComponentsInChildren<T> ()
		{
			if (placeholder && Own (typeof (T)) == null && !typeof (T).IsInterface) AddComponent (typeof (T));
			var found = new List<T> ();
			Collect (this, found);
			return found.ToArray ();
		}

		static void Collect<T> (GameObject go, List<T> found)
		{
			if (!go.activeInHierarchy) return;
			found.AddRange (go.components.Where (c => !c.destroyed).OfType<T> ());
			foreach (Transform child in go.transform.children.ToArray ()) Collect (child.gameObject, found);
		}

		public T GetComponentInChildren<T> ()
		{
			return GetComponentsInChildren<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// The first active object of that name; where no active object has it, the unwritten
		/// scene's object of that name, as a blank placeholder.
		/// </summary>
		public static GameObject Find (string name)
		{
			// Where no active object has the name, Unity returns null, but this stub makes a new
			// placeholder object of that name.
			return Engine.FindActive (name) ?? new GameObject (name) { placeholder = true };
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public T[] GetComponents<T> ()
		{
			return gameObject.GetComponents<T> ();
		}

		public T[] GetComponentsInChildren<T> ()
		{
			return gameObject.GetComponentsInChildren<T> ();
		}

		public T GetComponentInChildren<T> ()
		{
			return gameObject.GetComponentInChildren<T> ();
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Vector3 position { get; set; }
		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;

		public Vector3 forward {
			// Always (0,0,1) in this stub, whatever the rotation, unlike Unity, which derives it
			// from the rotation.
			get { return new Vector3 (0, 0, 1); }
		}

		public Transform parent {
			get { return parentTransform == null || parentTransform.destroyed ? null : parentTransform; }
			set { SetParent (value); }
		}

		public Transform root {
			get { return parent == null ? this : parent.root; }
		}

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public void SetParent (Transform p)
		{
			SetParent (p, true);
		}

		/// <summary>
		/// worldPositionStays is ignored, and position is never recomputed on reparenting, unlike
		/// Unity.
		/// </summary>
		public void SetParent (Transform p, bool worldPositionStays)
		{
			if (parentTransform != null) parentTransform.children.Remove (this);
			parentTransform = p;
			if (p != null) p.children.Add (this);
		}

		/// <summary>A child by name; on a placeholder, a missing child is a placeholder too.</summary>
		public Transform Find (string n)
		{
			foreach (Transform child in children) {
				if (!child.destroyed && child.gameObject.name == n) return child;
			}
			if (!gameObject.placeholder) return null;
			var go = new GameObject (n) { placeholder = true };
			go.transform.SetParent (this);
			return go.transform;
		}

		[Obsolete ("FindChild has been deprecated. Use Find instead")]
		public Transform FindChild (string n)
		{
			return Find (n);
		}

		public IEnumerator GetEnumerator ()
		{
			return children.ToList ().GetEnumerator ();
		}
	}

	public sealed class RectTransform : Transform
	{
		public Vector2 anchoredPosition { get; set; }
		public Vector2 anchorMin { get; set; }
		public Vector2 anchorMax { get; set; }
		public Vector2 sizeDelta { get; set; }
		public Vector2 pivot { get; set; }

		/// <summary>The rect's corners from its anchored position and size, bottom-left first, clockwise.</summary>
		public void GetWorldCorners (Vector3[] corners)
		{
			// Unity also applies pivot, anchors and parent transforms; this stub uses only
			// anchoredPosition and sizeDelta.
			Vector2 p = anchoredPosition;
			Vector2 s = sizeDelta;
			corners [0] = new Vector3 (p.x, p.y, 0);
			corners [1] = new Vector3 (p.x, p.y + s.y, 0);
			corners [2] = new Vector3 (p.x + s.x, p.y + s.y, 0);
			corners [3] = new Vector3 (p.x + s.x, p.y, 0);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			return Engine.StartCoroutine (this, routine);
		}

		public void StopCoroutine (Coroutine routine)
		{
			Engine.StopCoroutine (routine);
		}

		public void StopAllCoroutines ()
		{
			Engine.StopCoroutines (this);
		}
	}

	public class ScriptableObject : Object
	{
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;

		public RequireComponent (Type requiredComponent)
		{
			m_Type0 = requiredComponent;
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}
}
