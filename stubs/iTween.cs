// Stand-in for the iTween tweening library, outside code that no registry serves: a small working
// replacement written from the game's calls. Each tween is a component on its target that waits
// "delay" seconds, moves its value over "time" seconds by the ease, then removes itself.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBounce, easeOutQuad, easeInOutQuad }

	enum Kind { Value, Scale, Move, Rotate, Shake }

	Kind kind;
	Hashtable args;
	bool begun;
	float delay, time, elapsed;
	Vector3 from, to;

	#region Calls

	/// <summary>
	/// Keys are compared without case.
	/// </summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	/// <summary>
	/// Sends each step to "onupdate" as an int when "from" is an int, else as a float; at the end
	/// calls "oncomplete" with "oncompleteparams" when given.
	/// </summary>
	public static void ValueTo(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Value, args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Scale, args);
	}

	/// <summary>
	/// Jumps to the given scale now and returns to the current one.
	/// </summary>
	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		Vector3 current = target.transform.localScale;
		iTween tween = Launch(target, Kind.Scale, args);
		tween.begun = true;
		tween.from = Axes(args, current);
		tween.to = current;
		target.transform.localScale = tween.from;
	}

	/// <summary>
	/// "position" is a Vector3 or a Transform.
	/// </summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Move, args);
	}

	/// <summary>
	/// Turns the local Euler angles to the given "x", "y", "z".
	/// </summary>
	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Rotate, args);
	}

	/// <summary>
	/// Shakes by up to "x", "y", "z" less and less, and ends where it started.
	/// </summary>
	public static void ShakePosition(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Shake, args);
	}

	public static void Stop(GameObject target)
	{
		foreach (Component c in target.components.ToArray())
		{
			if (c is iTween)
				Destroy(c);
		}
	}

	/// <summary>
	/// A new scale, move, rotation or shake replaces the one of its kind already on the target.
	/// </summary>
	static iTween Launch(GameObject target, Kind kind, Hashtable args)
	{
		foreach (Component c in target.components.ToArray())
		{
			if (c is iTween && ((iTween)c).kind == kind && kind != Kind.Value)
				Destroy(c);
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = Number(args, "delay", 0);
		tween.time = Number(args, "time", 1);
		return tween;
	}

	#endregion

	#region Steps

	void Update()
	{
		if (delay > 0)
		{
			delay -= Time.deltaTime;
			return;
		}
		if (!begun)
			Begin();
		elapsed += Time.deltaTime;
		float t = time <= 0 ? 1 : Math.Min(1, elapsed / time);
		Apply(t);
		if (t >= 1)
		{
			Destroy(this);
			if (args.ContainsKey("oncomplete"))
				Target("oncompletetarget").SendMessage((string)args["oncomplete"], args["oncompleteparams"]);
		}
	}

	void Begin()
	{
		begun = true;
		switch (kind)
		{
			case Kind.Value:
				from.x = Convert.ToSingle(args["from"]);
				to.x = Convert.ToSingle(args["to"]);
				break;
			case Kind.Scale:
				from = transform.localScale;
				to = Axes(args, from);
				break;
			case Kind.Move:
				from = transform.position;
				to = args["position"] is Transform ? ((Transform)args["position"]).position : (Vector3)args["position"];
				break;
			case Kind.Rotate:
				from = transform.localEulerAngles;
				to = Axes(args, from);
				break;
			case Kind.Shake:
				from = transform.position;
				to = Axes(args, Vector3.zero);
				break;
		}
	}

	void Apply(float t)
	{
		float e = Ease(t);
		Vector3 step = from + (to - from) * e;
		switch (kind)
		{
			case Kind.Value:
				object value = args["from"] is int ? (object)(int)Math.Round(step.x) : step.x;
				if (args.ContainsKey("onupdate"))
					Target("onupdatetarget").SendMessage((string)args["onupdate"], value);
				break;
			case Kind.Scale:
				transform.localScale = step;
				break;
			case Kind.Move:
				transform.position = step;
				break;
			case Kind.Rotate:
				transform.localEulerAngles = step;
				break;
			case Kind.Shake:
				float left = t >= 1 ? 0 : 1 - t;
				transform.position = from + new Vector3(to.x * UnityEngine.Random.Range(-left, left), to.y * UnityEngine.Random.Range(-left, left), to.z * UnityEngine.Random.Range(-left, left));
				break;
		}
	}

	float Ease(float t)
	{
		switch (args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear)
		{
			case EaseType.easeOutQuad:
				return 1 - (1 - t) * (1 - t);
			case EaseType.easeInOutQuad:
				return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
			case EaseType.easeOutBounce:
				if (t < 1 / 2.75f)
					return 7.5625f * t * t;
				if (t < 2 / 2.75f)
					return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
				if (t < 2.5f / 2.75f)
					return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
				return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
		}
		return t;
	}

	#endregion

	#region Arguments

	GameObject Target(string key)
	{
		return args[key] as GameObject ?? gameObject;
	}

	static Vector3 Axes(Hashtable args, Vector3 current)
	{
		return new Vector3(Number(args, "x", current.x), Number(args, "y", current.y), Number(args, "z", current.z));
	}

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	#endregion
}
