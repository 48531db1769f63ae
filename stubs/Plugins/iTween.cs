// Stands in for the iTween tweening library: a small replacement written from the game's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// One component per tween on the target. It waits "delay" seconds of scaled time, then takes the
/// object's value where it is and moves it to the target over "time" seconds; a tween of the same
/// kind still running on that object is stopped when this one starts. Removed when done.
/// </summary>
public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutSine, easeOutBack, easeOutBounce, easeInBounce, easeOutQuart }

	enum Kind { Move, Scale, Rotate, Fade, Punch }

	static readonly List<iTween> live = new List<iTween>();

	Kind kind;
	float time, delay, waited, elapsed;
	bool local, running, done, hasTarget;
	float? x, y, z, alpha;
	Vector3 vector, from, to, fixedTo;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Fade); }
	public static void PunchScale(GameObject target, Hashtable args) { Launch(target, args, Kind.Punch); }

	/// <summary>Sets the scale to the given one at once, then tweens back to the scale it had.</summary>
	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		iTween tween = Launch(target, args, Kind.Scale);
		Vector3 original = target.transform.localScale;
		tween.fixedTo = original;
		tween.hasTarget = true;
		target.transform.localScale = tween.Aim(original);
	}

	/// <summary>Ends every tween on the object where it stands.</summary>
	public static void Stop(GameObject target)
	{
		foreach (iTween tween in Live())
			if (tween.gameObject == target)
				tween.Finish();
	}

	static iTween Launch(GameObject target, Hashtable args, Kind kind)
	{
		Dictionary<string, object> keys = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		foreach (DictionaryEntry entry in args)
			keys[entry.Key.ToString()] = entry.Value;

		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.time = Number(keys, "time") ?? 1f;
		tween.delay = Number(keys, "delay") ?? 0f;
		tween.local = keys.ContainsKey("islocal") && Convert.ToBoolean(keys["islocal"], CultureInfo.InvariantCulture);
		tween.x = Number(keys, "x");
		tween.y = Number(keys, "y");
		tween.z = Number(keys, "z");
		tween.alpha = Number(keys, "alpha");
		object vector;
		string vectorKey = kind == Kind.Move ? "position" : kind == Kind.Scale ? "scale" : "";
		if (keys.TryGetValue(vectorKey, out vector) && vector is Vector3)
			tween.vector = (Vector3)vector;
		else
			tween.vector = new Vector3(float.NaN, float.NaN, float.NaN);
		live.Add(tween);
		return tween;
	}

	static float? Number(Dictionary<string, object> keys, string key)
	{
		object value;
		if (!keys.TryGetValue(key, out value) || value == null)
			return null;
		return Convert.ToSingle(value, CultureInfo.InvariantCulture);
	}

	static List<iTween> Live()
	{
		live.RemoveAll(t => t == null);
		return new List<iTween>(live);
	}

	void Update()
	{
		if (done)
			return;
		float step = Time.deltaTime;
		if (!running)
		{
			waited += step;
			if (waited < delay)
				return;
			Begin();
			step = waited - delay;
		}
		elapsed += step;
		float t = time > 0f ? Math.Min(1f, elapsed / time) : 1f;
		Apply(t);
		if (t >= 1f)
			Finish();
	}

	void Begin()
	{
		running = true;
		foreach (iTween other in Live())
			if (other != this && other.running && !other.done && other.kind == kind && other.gameObject == gameObject)
				other.Finish();
		from = Current();
		to = hasTarget ? fixedTo : Aim(from);
	}

	/// <summary>The target: the given vector or axes over the current value; missing axes keep it.</summary>
	Vector3 Aim(Vector3 current)
	{
		if (kind == Kind.Fade)
			return new Vector3(alpha ?? current.x, 0f, 0f);
		if (kind == Kind.Punch)
			return new Vector3(x ?? 0f, y ?? 0f, z ?? 0f);
		Vector3 aim = float.IsNaN(vector.x) ? current : vector;
		return new Vector3(x ?? aim.x, y ?? aim.y, z ?? aim.z);
	}

	void Apply(float t)
	{
		if (kind == Kind.Punch)
		{
			// A quick swing past the original that dies away to it.
			float k = t >= 1f ? 0f : (float)(Math.Sin(t * Math.PI * 4.0) * (1.0 - t));
			Set(new Vector3(from.x + to.x * k, from.y + to.y * k, from.z + to.z * k));
			return;
		}
		if (t >= 1f)
		{
			Set(to);
			return;
		}
		// One easing curve (linear) serves every EaseType.
		if (kind == Kind.Rotate)
			Set(new Vector3(from.x + Turn(from.x, to.x) * t, from.y + Turn(from.y, to.y) * t, from.z + Turn(from.z, to.z) * t));
		else
			Set(new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t));
	}

	/// <summary>The shorter way round from one angle to another, in degrees.</summary>
	static float Turn(float a, float b)
	{
		float d = (b - a) % 360f;
		if (d > 180f) d -= 360f;
		if (d < -180f) d += 360f;
		return d;
	}

	Vector3 Current()
	{
		switch (kind)
		{
		case Kind.Move: return local ? transform.localPosition : transform.position;
		case Kind.Rotate: return local ? transform.localEulerAngles : transform.eulerAngles;
		case Kind.Fade:
			GUITexture texture = GetComponent<GUITexture>();
			if (texture != null) return new Vector3(texture.color.a, 0f, 0f);
			GUIText text = GetComponent<GUIText>();
			return new Vector3(text != null ? text.color.a : 0f, 0f, 0f);
		default: return transform.localScale;
		}
	}

	void Set(Vector3 value)
	{
		switch (kind)
		{
		case Kind.Move:
			if (local) transform.localPosition = value; else transform.position = value;
			break;
		case Kind.Rotate:
			if (local) transform.localEulerAngles = value; else transform.eulerAngles = value;
			break;
		case Kind.Fade:
			GUITexture texture = GetComponent<GUITexture>();
			if (texture != null)
			{
				Color c = texture.color;
				c.a = value.x;
				texture.color = c;
				break;
			}
			GUIText text = GetComponent<GUIText>();
			if (text != null)
			{
				Color c = text.color;
				c.a = value.x;
				text.color = c;
			}
			break;
		default:
			transform.localScale = value;
			break;
		}
	}

	void Finish()
	{
		if (done)
			return;
		done = true;
		if (running && kind == Kind.Punch)
			Set(from);
		live.Remove(this);
		Destroy(this);
	}

	void OnDestroy()
	{
		live.Remove(this);
	}
}
