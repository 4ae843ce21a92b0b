// Stand-in for the Unity engine: the loaded scene, the frame loop, coroutines and triggers, and
// the scene list that the player hands in. Everything it prints carries the game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;
		// Waits and tweens that end within this much of a frame end in that frame.
		public const double Slack = 1e-4;

		// The build order: each scene's name and the setup that puts its objects in place.
		public static (string name, Action setup)[] Scenes = new (string, Action)[0];
		public static TextWriter Out = Console.Out;
		public static double time;
		public static bool quit;
		// Runs in every frame before the scripts' Update: the tweens advance here.
		public static event Action Tick;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static int loadedLevel;
		internal static int? pending;
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<(GameObject, GameObject)> overlaps = new HashSet<(GameObject, GameObject)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double due;
		}

		public static IEnumerable<GameObject> Objects => objects;

		public static void Print(string text)
		{
			Out.WriteLine($"[{time,7:0.00}] {text}");
		}

		// Ends every object of the old scene and builds the new one.
		public static void Load(int index)
		{
			pending = null;
			if (index < 0 || index >= Scenes.Length) {
				Print("Error: no scene at build index " + index);
				return;
			}
			foreach (var gameObject in objects.ToList())
				Object.Destroy(gameObject);
			routines.Clear();
			overlaps.Clear();
			loadedLevel = index;
			Print("Loaded " + Scenes[index].name);
			Scenes[index].setup();
		}

		public static void Frame()
		{
			time += FrameTime;
			foreach (var script in Scripts().Where(s => !s.started)) {
				script.started = true;
				Call(script, "Start", null);
			}
			Tick?.Invoke();
			foreach (var script in Scripts().Where(s => s.started))
				Call(script, "Update", null);
			foreach (var routine in routines.ToList()) {
				if (routine.owner.destroyed || routine.owner.gameObject.destroyed)
					routines.Remove(routine);
				else if (routine.due <= time + Slack && !Advance(routine))
					routines.Remove(routine);
			}
			Triggers();
			if (pending.HasValue)
				Load(pending.Value);
		}

		// The enabled scripts on active objects.
		static List<MonoBehaviour> Scripts()
		{
			return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			var routine = new Routine { owner = owner, steps = steps };
			if (Advance(routine))
				routines.Add(routine);
		}

		static bool Advance(Routine routine)
		{
			try {
				if (!routine.steps.MoveNext())
					return false;
			} catch (Exception e) {
				Error(e);
				return false;
			}
			var wait = routine.steps.Current as WaitForSeconds;
			routine.due = time + (wait != null ? wait.seconds : FrameTime);
			return true;
		}

		// Calls the method of that name, of any visibility, on each script of the object; a method
		// that returns IEnumerator is started as a coroutine. Says whether any script had it.
		internal static bool Send(GameObject gameObject, string name, object value)
		{
			bool received = false;
			foreach (var script in gameObject.components.OfType<MonoBehaviour>().ToList())
				received |= Call(script, name, value);
			return received;
		}

		static bool Call(MonoBehaviour script, string name, object value)
		{
			var key = (script.GetType(), name);
			if (!methods.TryGetValue(key, out var method))
				methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return false;
			try {
				var result = method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
				if (result is IEnumerator steps)
					script.StartCoroutine(steps);
			} catch (TargetInvocationException e) {
				Error(e.InnerException);
			}
			return true;
		}

		// An exception in a script is printed and play goes on, as in Unity.
		static void Error(Exception e)
		{
			var where = e.StackTrace?.Split('\n').FirstOrDefault()?.Trim();
			Print($"Error: {e.GetType().Name}: {e.Message} {where}");
		}

		// Boxes are the position plus or minus half the scale, on x and y. A pair that overlaps now
		// and did not in the last frame, whether or not its colliders were on, enters when both are on.
		static void Triggers()
		{
			var boxes = objects.Where(o => o.activeSelf)
				.Select(o => (gameObject: o, collider: o.components.OfType<BoxCollider>().FirstOrDefault()))
				.Where(b => b.collider != null).ToList();
			var now = new HashSet<(GameObject, GameObject)>();
			for (int i = 0; i < boxes.Count; i++) {
				for (int j = i + 1; j < boxes.Count; j++) {
					var a = boxes[i];
					var b = boxes[j];
					if (!Overlap(a.gameObject.transform, b.gameObject.transform))
						continue;
					now.Add((a.gameObject, b.gameObject));
					if (overlaps.Contains((a.gameObject, b.gameObject)) || !a.collider.enabled || !b.collider.enabled)
						continue;
					Send(a.gameObject, "OnTriggerEnter", b.collider);
					Send(b.gameObject, "OnTriggerEnter", a.collider);
				}
			}
			overlaps = now;
		}

		static bool Overlap(Transform a, Transform b)
		{
			return Math.Abs(a.position.x - b.position.x) < (Math.Abs(a.localScale.x) + Math.Abs(b.localScale.x)) / 2
				&& Math.Abs(a.position.y - b.position.y) < (Math.Abs(a.localScale.y) + Math.Abs(b.localScale.y)) / 2;
		}
	}
}
