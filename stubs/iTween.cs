// Stand-in for iTween, the tweening library, which no registry serves: the tweens the game's
// scripts ask for, advanced by the engine stand-in's frames. Keys read: x, y, z (an axis not given
// keeps its value), time or speed, easetype, looptype, alpha; islocal changes nothing, as local
// and world values are the same here. A new tween of the same kind on an object replaces the
// running one.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween
{
	public enum EaseType { linear, easeOutBounce, easeInOutQuad }
	public enum LoopType { none, loop, pingPong }

	static readonly List<iTween> running = new List<iTween>();
	static readonly System.Random jitter = new System.Random();

	GameObject target;
	string kind;
	Vector3 from, to;
	double start;
	float time;
	EaseType ease;
	LoopType loop;

	static iTween()
	{
		Engine.Tick += Advance;
	}

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Add(target, "MoveTo", args);
	public static void ScaleTo(GameObject target, Hashtable args) => Add(target, "ScaleTo", args);
	public static void RotateTo(GameObject target, Hashtable args) => Add(target, "RotateTo", args);
	// Adds the angles, in degrees.
	public static void RotateBy(GameObject target, Hashtable args) => Add(target, "RotateBy", args);
	// Jitters the rotation by up to the amounts around where it started, dying away to there.
	public static void ShakeRotation(GameObject target, Hashtable args) => Add(target, "ShakeRotation", args);
	// Takes the sprite's alpha to "alpha".
	public static void FadeTo(GameObject target, Hashtable args) => Add(target, "FadeTo", args);

	// Ends every tween of the object where it stands.
	public static void Stop(GameObject target)
	{
		running.RemoveAll(t => t.target == target);
	}

	static void Add(GameObject target, string kind, Hashtable args)
	{
		running.RemoveAll(t => t.target == target && t.kind == kind);
		var tween = new iTween { target = target, kind = kind, start = Engine.time };
		tween.from = tween.Read();
		var given = new Vector3(Number(args, "x", 0f), Number(args, "y", 0f), Number(args, "z", 0f));
		if (kind == "FadeTo")
			tween.to = new Vector3(Number(args, "alpha", 0f), 0f, 0f);
		else if (kind == "RotateBy")
			tween.to = tween.from + given;
		else if (kind == "ShakeRotation")
			tween.to = given;
		else
			tween.to = new Vector3(Number(args, "x", tween.from.x), Number(args, "y", tween.from.y), Number(args, "z", tween.from.z));
		// With a speed, in units or degrees a second, the time follows from the distance.
		tween.time = args.ContainsKey("speed") ? (tween.to - tween.from).magnitude / Number(args, "speed", 1f) : Number(args, "time", 1f);
		tween.ease = Parse(args["easetype"], EaseType.linear);
		tween.loop = Parse(args["looptype"], LoopType.none);
		running.Add(tween);
	}

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	// Given as the enum or by its name.
	static T Parse<T>(object value, T otherwise) where T : struct
	{
		return value is string name ? Enum.Parse<T>(name) : value is T given ? given : otherwise;
	}

	static void Advance()
	{
		foreach (var tween in running.ToArray()) {
			if (tween.target.destroyed) {
				running.Remove(tween);
				continue;
			}
			double elapsed = Engine.time - tween.start;
			double run = elapsed / tween.time;
			float step;
			if (tween.loop == LoopType.none) {
				step = elapsed >= tween.time - Engine.Slack ? 1f : (float)run;
				if (step == 1f)
					running.Remove(tween);
			} else {
				step = (float)(run - Math.Floor(run));
				// pingPong comes back on every second pass.
				if (tween.loop == LoopType.pingPong && (long)Math.Floor(run) % 2 == 1)
					step = 1f - step;
			}
			tween.Write(tween.Value(step));
		}
	}

	Vector3 Value(float step)
	{
		if (kind == "ShakeRotation") {
			return from + new Vector3(to.x * Jitter(), to.y * Jitter(), to.z * Jitter()) * (1f - step);
		}
		return from + (to - from) * Ease(step);
	}

	static float Jitter() => (float)(jitter.NextDouble() * 2 - 1);

	float Ease(float step)
	{
		switch (ease) {
			case EaseType.easeInOutQuad:
				return step < 0.5f ? 2 * step * step : 1 - (-2 * step + 2) * (-2 * step + 2) / 2;
			case EaseType.easeOutBounce:
				float bounce = 7.5625f;
				if (step < 1 / 2.75f)
					return bounce * step * step;
				if (step < 2 / 2.75f) {
					step -= 1.5f / 2.75f;
					return bounce * step * step + 0.75f;
				}
				if (step < 2.5f / 2.75f) {
					step -= 2.25f / 2.75f;
					return bounce * step * step + 0.9375f;
				}
				step -= 2.625f / 2.75f;
				return bounce * step * step + 0.984375f;
			default:
				return step;
		}
	}

	Vector3 Read()
	{
		switch (kind) {
			case "MoveTo":
				return target.transform.position;
			case "ScaleTo":
				return target.transform.localScale;
			case "FadeTo":
				return new Vector3(target.GetComponent<SpriteRenderer>().color.a, 0f, 0f);
			default:
				return target.transform.eulerAngles;
		}
	}

	void Write(Vector3 value)
	{
		switch (kind) {
			case "MoveTo":
				target.transform.position = value;
				break;
			case "ScaleTo":
				target.transform.localScale = value;
				break;
			case "FadeTo":
				var sprite = target.GetComponent<SpriteRenderer>();
				var color = sprite.color;
				color.a = value.x;
				sprite.color = color;
				break;
			default:
				target.transform.eulerAngles = value;
				break;
		}
	}
}
