// Stand-in for the Unity engine's objects, game objects and components: not the engine, only the
// members that the game's scripts call and what a test or the example needs to build a scene and
// read it. EngineClock runs the scene; every effect a player would see is one of its lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; } = "";
		internal bool destroyed;

		// As in the engine, a destroyed object tests false.
		public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

		public static void Destroy(Object obj)
		{
			if (!obj)
				return;
			if (obj is GameObject gameObject)
			{
				gameObject.End();
				EngineClock.Say(gameObject.name + " destroyed");
			}
			else if (obj is Component component)
			{
				obj.destroyed = true;
				component.gameObject.components.Remove(component);
			}
		}

		// Copies the original's object with all its components, placed at position. Given a
		// component, it returns the same component of the copy.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, activeSelf = source.activeSelf };
			copy.components.Clear();
			foreach (var component in source.components)
			{
				var clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour behaviour)
					behaviour.started = false;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			return original is GameObject ? copy : copy.components[source.components.IndexOf((Component)original)];
		}

		// Every component of type T on an active object of the scene.
		public static T[] FindObjectsOfType<T>() where T : Component =>
			GameObject.scene.Where(g => g && g.activeSelf).SelectMany(g => g.components.OfType<T>()).ToArray();
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			scene.Add(this);
		}

		public GameObject gameObject => this;
		public Transform transform => GetComponent<Transform>();

		public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public void SetActive(bool value)
		{
			if (value == activeSelf || destroyed)
				return;
			activeSelf = value;
			EngineClock.Say(name + (value ? " shown" : " hidden"));
		}

		// Calls the method on every script of this object; one that returns IEnumerator runs as a
		// coroutine.
		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
				received |= behaviour.Call(methodName);
			if (!received)
				EngineClock.Say("SendMessage " + methodName + " has no receiver!");
		}

		// The object and its components are gone, as after Destroy or the end of its scene.
		internal void End()
		{
			destroyed = true;
			foreach (var component in components)
				component.destroyed = true;
		}

		public static GameObject FindWithTag(string tag) => scene.FirstOrDefault(g => g && g.activeSelf && g.tag == tag);
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) => EngineClock.StartCoroutine(this, routine, null);
		public Coroutine StartCoroutine(string methodName) => EngineClock.StartCoroutine(this, (IEnumerator)Method(methodName).Invoke(this, null), methodName);
		public void StopCoroutine(string methodName) => EngineClock.StopCoroutine(this, methodName);
		public static void print(object message) => EngineClock.Say(message?.ToString());

		MethodInfo Method(string methodName) =>
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);

		// Runs the named method if this script has it, as the engine calls Start, Update, OnGUI
		// and messages.
		internal bool Call(string methodName)
		{
			var method = Method(methodName);
			if (method == null)
				return false;
			if (method.Invoke(this, null) is IEnumerator routine)
				StartCoroutine(routine);
			return true;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator body;
		internal string methodName;
		internal float until;
	}
}
