// Small working replacement for the iTween tween library (iTween). MoveTo/From, RotateTo/From and
// ScaleTo/From take the Hash keys the game passes (x, y, z, time, delay, easetype, looptype,
// islocal) and add an iTween component that moves, turns or scales the object over game time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutExpo, easeOutElastic }

	public enum LoopType { none, pingPong }

	enum Kind { Move, Rotate, Scale }

	Kind kind;
	bool isFrom, isLocal;
	Hashtable args;
	Vector3 from, to;
	float duration, delay, elapsed;
	EaseType ease;
	LoopType loop;
	bool running;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable h = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			h [args [i]] = args [i + 1];
		return h;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, args, Kind.Move, false); }
	public static void MoveFrom (GameObject target, Hashtable args) { Launch (target, args, Kind.Move, true); }
	public static void RotateTo (GameObject target, Hashtable args) { Launch (target, args, Kind.Rotate, false); }
	public static void RotateFrom (GameObject target, Hashtable args) { Launch (target, args, Kind.Rotate, true); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, args, Kind.Scale, false); }
	public static void ScaleFrom (GameObject target, Hashtable args) { Launch (target, args, Kind.Scale, true); }

	static void Launch (GameObject target, Hashtable args, Kind kind, bool isFrom)
	{
		// Each call adds another iTween, so two tweens of one kind on an object both run, whereas
		// iTween removes the conflicting older one.
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.isFrom = isFrom;
		tween.args = args;
		tween.isLocal = args.ContainsKey ("islocal") && (bool)args ["islocal"];
		tween.duration = Number (args, "time", 1f);
		tween.delay = Number (args, "delay", 0f);
		object e = args ["easetype"];
		tween.ease = e is EaseType et ? et : e is string s ? (EaseType)Enum.Parse (typeof(EaseType), s) : EaseType.easeOutExpo;
		// A looptype given as a string is read as none here, whereas iTween also accepts its name;
		// keys such as oncomplete or speed are ignored, unlike in iTween.
		tween.loop = args ["looptype"] is LoopType lt ? lt : LoopType.none;
		// A From tween puts the object at the given values now and ends where it was.
		if (isFrom) {
			tween.to = tween.Current ();
			tween.from = tween.Given (tween.to);
			tween.Apply (tween.from);
			tween.running = true;
		}
	}

	static float Number (Hashtable args, string key, float fallback)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : fallback;
	}

	Vector3 Given (Vector3 current)
	{
		return new Vector3 (Number (args, "x", current.x), Number (args, "y", current.y), Number (args, "z", current.z));
	}

	Vector3 Current ()
	{
		switch (kind) {
		case Kind.Move:
			return isLocal ? transform.localPosition : transform.position;
		case Kind.Rotate:
			return isLocal ? transform.localEulerAngles : transform.eulerAngles;
		default:
			return transform.localScale;
		}
	}

	void Apply (Vector3 v)
	{
		switch (kind) {
		case Kind.Move:
			if (isLocal)
				transform.localPosition = v;
			else
				transform.position = v;
			break;
		case Kind.Rotate:
			if (isLocal)
				transform.localEulerAngles = v;
			else
				transform.eulerAngles = v;
			break;
		default:
			transform.localScale = v;
			break;
		}
	}

	void Update ()
	{
		if (delay > 0f) {
			delay -= Time.deltaTime;
			return;
		}
		if (!running) {
			from = Current ();
			to = Given (from);
			running = true;
		}
		elapsed += Time.deltaTime;
		float t = duration > 0f ? Mathf.Clamp01 (elapsed / duration) : 1f;
		Vector3 v;
		if (kind == Kind.Rotate)
			v = new Vector3 (Ease (from.x, from.x + Mathf.DeltaAngle (from.x, to.x), t), Ease (from.y, from.y + Mathf.DeltaAngle (from.y, to.y), t), Ease (from.z, from.z + Mathf.DeltaAngle (from.z, to.z), t));
		else
			v = new Vector3 (Ease (from.x, to.x, t), Ease (from.y, to.y, t), Ease (from.z, to.z, t));
		Apply (v);
		if (t < 1f)
			return;
		if (loop == LoopType.pingPong) {
			Vector3 swap = from;
			from = to;
			to = swap;
			elapsed = 0f;
		} else {
			Destroy (this);
		}
	}

	float Ease (float start, float end, float t)
	{
		float change = end - start;
		switch (ease) {
		case EaseType.linear:
			return start + change * t;
		case EaseType.easeOutExpo:
			return t >= 1f ? end : start + change * (1f - (float)Math.Pow (2, -10 * t));
		default:
			if (t <= 0f || t >= 1f)
				return t <= 0f ? start : end;
			return start + change + change * (float)Math.Pow (2, -10 * t) * (float)Math.Sin ((t - 0.075f) * (2 * Math.PI) / 0.3f);
		}
	}
}
