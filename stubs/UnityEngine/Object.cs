// Stand-in for the Unity engine: its objects, components and scripts, with only the members the
// game's scripts call and what the player needs to build a scene. Unity itself can't be had here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// Takes an object, or one component, out of the loaded scene at once.
		public static void Destroy(Object obj)
		{
			if (obj == null || obj.destroyed)
				return;
			obj.destroyed = true;
			if (obj is GameObject gameObject) {
				Engine.objects.Remove(gameObject);
				foreach (var component in gameObject.components)
					component.destroyed = true;
			} else if (obj is Component component) {
				component.gameObject.components.Remove(component);
			}
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;

		// A new object belongs to the loaded scene.
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public IEnumerable<Component> Components => components;

		// The active object of that name; a name the scene has no object of gets a blank
		// placeholder, as the scene's art is not part of this program; an inactive one gives null.
		public static GameObject Find(string name)
		{
			var named = Engine.objects.Where(o => o.name == name).ToList();
			if (named.Count == 0)
				return new GameObject(name);
			return named.FirstOrDefault(o => o.activeSelf);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		// A component the scene would have held is added, enabled, when first asked for.
		public T GetComponent<T>() where T : Component, new()
		{
			return components.OfType<T>().FirstOrDefault() ?? AddComponent<T>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		// Calls the method on every script of this object that has one; it is an error when none has.
		public void SendMessage(string methodName, object value = null)
		{
			if (!Engine.Send(this, methodName, value))
				Engine.Print("Error: SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component, new()
		{
			return gameObject.GetComponent<T>();
		}
	}

	// No parenting here: local and world values are the same.
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public void Rotate(Vector3 eulers)
		{
			eulerAngles += eulers;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Runs the routine at once up to its first yield; the frames run the rest.
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}
	}
}
