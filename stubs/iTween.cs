// Stand-in for iTween: a tween is a component on the moved object, advanced by Time.deltaTime. It moves
// (to a point, by an amount or along a path of Transforms at a speed), scales or turns its object, with a
// delay, an easing, a loop type, a name and an oncomplete message sent to the moved object.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType { none, loop, pingPong }
	public enum EaseType { linear, easeInOutExpo, easeInOutBack }

	enum Kind { Position, Scale, Rotation }

	Kind m_kind;
	Vector3[] m_points;
	float m_fTime, m_fDelay, m_fElapsed;
	bool m_bPaused, m_bBackwards;
	LoopType m_loopType;
	EaseType m_easeType;
	string m_sName, m_sOnComplete;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	static float Number(Hashtable args, string key, float defaultValue)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : defaultValue;
	}

	static T Option<T>(Hashtable args, string key, T defaultValue)
	{
		if (!args.Contains(key)) return defaultValue;
		return args[key] is string ? (T)Enum.Parse(typeof(T), (string)args[key], true) : (T)args[key];
	}

	static Vector3 Axes(Hashtable args, Vector3 start)
	{
		return new Vector3(Number(args, "x", start.x), Number(args, "y", start.y), Number(args, "z", start.z));
	}

	static void Launch(GameObject target, Kind kind, Vector3[] points, float time, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.m_kind = kind;
		tween.m_points = points;
		tween.m_fTime = time;
		tween.m_fDelay = Number(args, "delay", 0);
		tween.m_loopType = Option(args, "looptype", LoopType.none);
		// With no easetype given, this stub eases linearly, where iTween's own default is
		// easeOutExpo.
		tween.m_easeType = Option(args, "easetype", EaseType.linear);
		tween.m_sName = (string)args["name"];
		tween.m_sOnComplete = (string)args["oncomplete"];
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Vector3 start = target.transform.position;
		if (args.Contains("path"))
		{
			Transform[] path = (Transform[])args["path"];
			// This stub follows the path along straight segments between its points (see At),
			// where iTween moves along a smooth curve through them.
			Vector3[] points = Array.ConvertAll(path, t => t.position);
			float fLength = 0;
			for (int i = 1; i < points.Length; i++)
				fLength += (points[i] - points[i - 1]).magnitude;
			Launch(target, Kind.Position, points, args.Contains("speed") ? fLength / Number(args, "speed", 1) : Number(args, "time", 1), args);
		}
		else
			Launch(target, Kind.Position, new[] { start, Axes(args, start) }, Number(args, "time", 1), args);
	}

	public static void MoveBy(GameObject target, Hashtable args)
	{
		Vector3 start = target.transform.position;
		Launch(target, Kind.Position, new[] { start, start + Axes(args, new Vector3()) }, Number(args, "time", 1), args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Vector3 start = target.transform.localScale;
		Launch(target, Kind.Scale, new[] { start, Axes(args, start) }, Number(args, "time", 1), args);
	}

	public static void RotateAdd(GameObject target, Hashtable args)
	{
		Vector3 start = target.transform.eulerAngles;
		Vector3 amount = (Vector3)args["amount"];
		Launch(target, Kind.Rotation, new[] { start, start + amount }, args.Contains("speed") ? amount.magnitude / Number(args, "speed", 1) : Number(args, "time", 1), args);
	}

	// RotateBy's amounts are turns
	public static void RotateBy(GameObject target, Hashtable args)
	{
		Vector3 start = target.transform.eulerAngles;
		Launch(target, Kind.Rotation, new[] { start, start + Axes(args, new Vector3()) * 360 }, Number(args, "time", 1), args);
	}

	// Time 0: at once
	public static void MoveUpdate(GameObject target, Vector3 position, float time) { target.transform.position = position; }

	/// <summary>
	/// This stub ignores the time and sets only the y angle, at once; iTween turns the object
	/// toward the target over that time.
	/// </summary>
	public static void LookUpdate(GameObject target, Vector3 looktarget, float time)
	{
		Vector3 d = looktarget - target.transform.position;
		target.transform.eulerAngles = new Vector3(0, (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
	}

	// Every tween of the level
	static iTween[] Tweens()
	{
		List<iTween> tweens = new List<iTween>();
		foreach (GameObject go in Engine.Objects)
			tweens.AddRange(go.GetComponents<iTween>());
		return tweens.ToArray();
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
			Destroy(tween);
	}

	public static void StopByName(string name)
	{
		foreach (iTween tween in Tweens())
			if (tween.m_sName == name)
				Destroy(tween);
	}

	public static void Pause(GameObject target) { SetPaused(target, true); }
	public static void Resume(GameObject target) { SetPaused(target, false); }

	static void SetPaused(GameObject target, bool paused)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
			tween.m_bPaused = paused;
	}

	static float Ease(EaseType type, float t)
	{
		switch (type)
		{
			case EaseType.easeInOutExpo:
				if (t <= 0 || t >= 1) return t;
				return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2 : (2 - (float)Math.Pow(2, -20 * t + 10)) / 2;
			case EaseType.easeInOutBack:
				const float s = 1.70158f * 1.525f;
				float u = t * 2;
				return u < 1 ? u * u * ((s + 1) * u - s) / 2 : ((u - 2) * (u - 2) * ((s + 1) * (u - 2) + s) + 2) / 2;
			default:
				return t;
		}
	}

	// The point at share t of the whole run, along every segment of the points
	Vector3 At(float t)
	{
		int iSegments = m_points.Length - 1;
		float f = Mathf.Clamp01(t) * iSegments;
		int i = Math.Min((int)f, iSegments - 1);
		return m_points[i] + (m_points[i + 1] - m_points[i]) * (f - i);
	}

	void Apply(float t)
	{
		Vector3 value = At(m_bBackwards ? 1 - Ease(m_easeType, t) : Ease(m_easeType, t));
		if (m_kind == Kind.Position) transform.position = value;
		else if (m_kind == Kind.Scale) transform.localScale = value;
		else transform.eulerAngles = value;
	}

	void Update()
	{
		if (m_bPaused) return;
		m_fElapsed += Time.deltaTime;
		if (m_fElapsed < m_fDelay) return;
		float t = m_fTime > 0 ? (m_fElapsed - m_fDelay) / m_fTime : 1;
		Apply(t);
		if (t < 1) return;

		if (m_loopType == LoopType.none)
		{
			Destroy(this);
			if (m_sOnComplete != null) gameObject.SendMessage(m_sOnComplete);
			return;
		}
		m_fElapsed = m_fDelay + (m_fElapsed - m_fDelay - m_fTime);
		if (m_loopType == LoopType.pingPong) m_bBackwards = !m_bBackwards;
	}
}
