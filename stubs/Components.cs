// Stand-in for the game engine's built-in components and assets (UnityEngine: Camera, Animator,
// AudioSource, AudioClip, Resources, GUI, GUITexture, Texture, Sprite, Font, SphereCollider,
// Physics). Plain stand-ins: sounds print a line, GUI calls hold their values, nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main {
			get {
				foreach (GameObject go in EngineHost.objects)
					if (go && go.activeInHierarchy && go.tag == "MainCamera") {
						Camera c = go.GetComponent<Camera> ();
						if (c && c.enabled)
							return c;
					}
				return null;
			}
		}

		public Vector3 WorldToViewportPoint (Vector3 p)
		{
			Vector3 l = Quaternion.Inverse (transform.rotation) * (p - transform.position);
			float h = (float)Math.Tan (fieldOfView * Mathf.Deg2Rad / 2f), aspect = (float)Screen.width / Screen.height;
			return new Vector3 (0.5f + l.x / (l.z * h * aspect) * 0.5f, 0.5f + l.y / (l.z * h) * 0.5f, l.z);
		}
	}

	public struct AnimatorStateInfo
	{
		readonly string state;
		internal AnimatorStateInfo (string state) { this.state = state; }
		public bool IsName (string name) { return state == name; }
	}

	/// <summary>
	/// Keeps parameters and the last trigger; the current state comes from states, filled by the
	/// host as the controller asset would be: the state for each value of stateParameter.
	/// </summary>
	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		public string stateParameter = "";
		public readonly Dictionary<int, string> states = new Dictionary<int, string> ();
		public string lastTrigger = "";

		public void SetInteger (string name, int value) { ints [name] = value; }
		public int GetInteger (string name) { int v; return ints.TryGetValue (name, out v) ? v : 0; }
		public void SetTrigger (string name) { lastTrigger = name; }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex)
		{
			string s;
			return new AnimatorStateInfo (states.TryGetValue (GetInteger (stateParameter), out s) ? s : "");
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
			Console.WriteLine ("[sound] " + (clip ? clip.name : name));
		}

		public void Stop ()
		{
			isPlaying = false;
			Console.WriteLine ("[sound stopped] " + (clip ? clip.name : name));
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			Console.WriteLine ("[sound] " + (clip ? clip.name : "(no clip)"));
		}
	}

	/// <summary>Assets are not shipped: a load gives a blank placeholder named by its path.</summary>
	public static class Resources
	{
		public static Object Load (string path) { return new AudioClip { name = path }; }
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Sprite : Object
	{
	}

	public class Font : Object
	{
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState ();
	}

	/// <summary>Immediate-mode GUI: the last calls are held for a reader, nothing is drawn.</summary>
	public static class GUI
	{
		public static readonly List<string> calls = new List<string> ();

		public static void DrawTexture (Rect position, Texture image) { Hold ("texture " + (image ? image.name : "")); }
		public static void Label (Rect position, string text, GUIStyle style) { Hold ("label " + text); }

		static void Hold (string call)
		{
			calls.Add (call);
			if (calls.Count > 100)
				calls.RemoveAt (0);
		}
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;

		/// <summary>The inset placed at the object's position in viewport units.</summary>
		public Rect GetScreenRect ()
		{
			Vector3 p = transform.position;
			return new Rect (p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class Collider : Component
	{
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
	}

	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
		public Collider collider { get; internal set; }
		public Transform transform { get { return collider ? collider.transform : null; } }
	}

	/// <summary>Rays meet the sphere colliders of active objects, nearest first.</summary>
	public static class Physics
	{
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = -1)
		{
			hitInfo = new RaycastHit ();
			Vector3 d = direction.normalized;
			float best = maxDistance;
			bool found = false;
			foreach (GameObject go in EngineHost.objects)
				if (go && go.activeInHierarchy && (layerMask & (1 << go.layer)) != 0)
					foreach (Component component in go.components)
						if (component is SphereCollider s && !s.destroyed) {
							Vector3 scale = go.transform.lossyScale;
							float r = s.radius * Math.Max (Math.Abs (scale.x), Math.Max (Math.Abs (scale.y), Math.Abs (scale.z)));
							Vector3 oc = origin - go.transform.TransformPoint (s.center);
							float b = Vector3.Dot (oc, d), c = oc.sqrMagnitude - r * r, disc = b * b - c;
							if (disc < 0)
								continue;
							float t = -b - (float)Math.Sqrt (disc);
							if (t < 0)
								t = c <= 0 ? 0 : -b + (float)Math.Sqrt (disc);
							if (t >= 0 && t <= best) {
								best = t;
								found = true;
								hitInfo = new RaycastHit { point = origin + d * t, distance = t, collider = s };
							}
						}
			return found;
		}

		public static bool Linecast (Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask)
		{
			return Raycast (start, end - start, out hitInfo, Vector3.Distance (start, end), layerMask);
		}
	}
}
