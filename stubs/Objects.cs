// Stand-in for the game engine's object model (UnityEngine: Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform, RectTransform). A plain stand-in that lets the game's
// scripts run: nothing is drawn; EngineHost drives the life cycle.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Alive (Object o) { return !ReferenceEquals (o, null) && !o.destroyed; }

		// A destroyed object equals null and is false, as the engine's objects are.
		public static bool operator == (Object a, Object b)
		{
			if (ReferenceEquals (a, b))
				return true;
			// Two different destroyed objects compare equal here, whereas Unity compares two
			// non-null references by instance ID, so distinct destroyed objects are unequal there.
			bool aDead = !Alive (a), bDead = !Alive (b);
			if (aDead || bDead)
				return aDead && bDead;
			return false;
		}

		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return Alive (o); }
		/// <summary>
		/// Equals compares references only, so a destroyed object's Equals(null) is false here,
		/// while Unity's Equals uses the same null rules as ==.
		/// </summary>
		public override bool Equals (object o) { return ReferenceEquals (this, o); }
		public override int GetHashCode () { return base.GetHashCode (); }

		public static void Destroy (Object obj) { EngineHost.Destroy (obj, 0f); }
		public static void Destroy (Object obj, float t) { EngineHost.Destroy (obj, t); }

		public static void DontDestroyOnLoad (Object obj)
		{
			// A child object makes its whole root kept here, whereas Unity honours this only for
			// root objects and warns otherwise.
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go)
				go.transform.root.gameObject.kept = true;
		}

		public static T FindObjectOfType<T> () where T : class
		{
			foreach (GameObject go in EngineHost.objects.ToArray ())
				if (go && go.activeInHierarchy) {
					T c = go.GetComponent<T> ();
					if (c != null)
						return c;
				}
			return null;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept, dying;
		bool active = true;
		public string tag = "Untagged";
		public int layer;

		public GameObject (string name, params Type[] types)
		{
			this.name = name;
			Transform t = Array.IndexOf (types, typeof(RectTransform)) >= 0 ? new RectTransform () : new Transform ();
			t.gameObject = this;
			components.Add (t);
			transform = t;
			EngineHost.objects.Add (this);
			foreach (Type type in types)
				if (!typeof(Transform).IsAssignableFrom (type))
					AddComponent (type);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value)
		{
			if (active == value)
				return;
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy)
				EngineHost.Activated (this);
			else if (was && !activeInHierarchy)
				EngineHost.Deactivated ();
		}

		public T GetComponent<T> () where T : class
		{
			foreach (Component c in components)
				if (!c.destroyed && c is T t)
					return t;
			return null;
		}

		public Component GetComponent (Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType (c))
					return c;
			return null;
		}

		// Like the engine, only objects active in the hierarchy are searched.
		public T GetComponentInChildren<T> () where T : class
		{
			T[] all = GetComponentsInChildren<T> ();
			return all.Length > 0 ? all [0] : null;
		}

		public T[] GetComponentsInChildren<T> () where T : class
		{
			List<T> found = new List<T> ();
			Collect (this, found);
			return found.ToArray ();
		}

		static void Collect<T> (GameObject go, List<T> found) where T : class
		{
			if (!go.activeInHierarchy || go.destroyed)
				return;
			foreach (Component c in go.components)
				if (!c.destroyed && c is T t)
					found.Add (t);
			foreach (Transform child in go.transform.children.ToArray ())
				Collect (child.gameObject, found);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return (T)AddComponent (typeof(T));
		}

		// A required component is added with its owner; at run time Awake runs at once.
		public Component AddComponent (Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes (typeof(RequireComponent), true))
				if (GetComponent (r.type) == null)
					AddComponent (r.type);
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour mb) {
				EngineHost.behaviours.Add (mb);
				if (!EngineHost.building && activeInHierarchy)
					EngineHost.Wake (mb);
			}
			return c;
		}

		/// <summary>
		/// options is ignored, so a missing receiver is never reported, whereas Unity logs an error
		/// under RequireReceiver.
		/// </summary>
		public void SendMessage (string methodName, SendMessageOptions options)
		{
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour mb && mb)
					EngineHost.Call (mb, methodName);
		}

		/// <summary>
		/// Names are matched whole, so a path containing '/' finds nothing here, whereas Unity
		/// walks the hierarchy along such a path.
		/// </summary>
		public static GameObject Find (string name)
		{
			foreach (GameObject go in EngineHost.objects)
				if (go && go.activeInHierarchy && go.name == name)
					return go;
			return null;
		}

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag (string tag)
		{
			foreach (GameObject go in EngineHost.objects)
				if (go && go.activeInHierarchy && go.tag == tag)
					return go;
			return null;
		}

		public static GameObject FindGameObjectWithTag (string tag) { return FindWithTag (tag); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T> () where T : class { return gameObject.GetComponent<T> (); }
		public Component GetComponent (Type type) { return gameObject.GetComponent (type); }
		public T GetComponentInChildren<T> () where T : class { return gameObject.GetComponentInChildren<T> (); }
		public T[] GetComponentsInChildren<T> () where T : class { return gameObject.GetComponentsInChildren<T> (); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled {
			get { return isEnabled; }
			set {
				// Disabling calls no OnDisable here, unlike Unity, which calls it on an awake
				// behaviour whose object is active.
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (value && this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy)
					EngineHost.Call (mb, "OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print (object message) { Debug.Log (message); }

		public void Invoke (string methodName, float time) { EngineHost.AddInvoke (this, methodName, time, 0f); }
		public void InvokeRepeating (string methodName, float time, float repeatRate) { EngineHost.AddInvoke (this, methodName, time, repeatRate); }
		public void CancelInvoke () { EngineHost.invokes.RemoveAll (i => i.owner == (object)this); }
		public void CancelInvoke (string methodName) { EngineHost.invokes.RemoveAll (i => i.owner == (object)this && i.method == methodName); }

		public Coroutine StartCoroutine (IEnumerator routine) { return EngineHost.StartCoroutine (this, routine, null); }

		public Coroutine StartCoroutine (string methodName)
		{
			return EngineHost.StartCoroutine (this, EngineHost.Call (this, methodName) as IEnumerator, methodName);
		}

		public void StopCoroutine (string methodName)
		{
			foreach (EngineHost.Routine r in EngineHost.routines)
				if (r.owner == (object)this && r.name == methodName)
					r.done = true;
		}
	}

	public enum Space { World, Self }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Transform : Component
	{
		Vector3 localPos = Vector3.zero;
		Quaternion localRot = Quaternion.identity;
		Vector3 localScl = Vector3.one;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
		public Vector3 localScale { get { return localScl; } set { localScl = value; } }
		public Vector3 lossyScale { get { return parentTransform == null ? localScl : Vector3.Scale (parentTransform.lossyScale, localScl); } }
		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children [index]; }

		public Vector3 position {
			get { return parentTransform == null ? localPos : parentTransform.TransformPoint (localPos); }
			set { localPos = parentTransform == null ? value : parentTransform.InverseTransformPoint (value); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler (value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation (value); } }
		public Vector3 right { get { return rotation * Vector3.right; } }

		public Vector3 TransformPoint (Vector3 p) { return rotation * Vector3.Scale (p, lossyScale) + position; }

		public Vector3 InverseTransformPoint (Vector3 p)
		{
			Vector3 s = lossyScale, l = Quaternion.Inverse (rotation) * (p - position);
			return new Vector3 (s.x == 0 ? 0 : l.x / s.x, s.y == 0 ? 0 : l.y / s.y, s.z == 0 ? 0 : l.z / s.z);
		}

		// Setting the parent keeps the world pose, as the engine does.
		public Transform parent {
			get { return parentTransform; }
			set {
				// Only position and rotation are kept; localScale is left as it was, whereas Unity
				// also adjusts the local scale to keep the world scale.
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
				position = p;
				rotation = r;
			}
		}

		public void Rotate (float x, float y, float z, Space relativeTo = Space.Self)
		{
			if (relativeTo == Space.Self)
				localRot = localRot * Quaternion.Euler (x, y, z);
			else
				rotation = Quaternion.Euler (x, y, z) * rotation;
		}
	}

	public class RectTransform : Transform
	{
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent (Type type) { this.type = type; }
	}

	public class Coroutine
	{
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}
