// Stand-in for the parts of Unity, 2D Toolkit and NGUI that the game calls.
// No frames run and nothing is drawn: objects only hold their state.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public struct Color { public float r, g, b; }

	public class Object
	{
		public string name;
		bool m_Destroyed;
		/// <summary>
		/// This takes effect at once, unlike Unity, which waits until the frame ends.
		/// </summary>
		public static void Destroy(Object o) => o.m_Destroyed = true;
		public static implicit operator bool(Object o) => o != null && !o.m_Destroyed;
		// Resources.Load makes a new object at each call, so it serves as the instance.
		public static Object Instantiate(Object original) => original;
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component { public bool enabled = true; }

	public class Transform : Component
	{
		public Vector3 position;
		/// <summary>
		/// Unlike Unity, setting parent neither adds to the parent's children nor moves position
		/// with it.
		/// </summary>
		public Transform parent;
		public Transform GetChild(int index) => gameObject.children[index].transform;
	}

	public class GameObject : Object
	{
		public bool active = true;
		public Transform transform;
		public List<GameObject> children = new List<GameObject>();
		List<Component> m_Components = new List<Component>();
		public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }
		public GameObject gameObject => this;
		public T AddComponent<T>() where T : Component, new() { T c = new T { gameObject = this }; m_Components.Add(c); return c; }
		public void SetActiveRecursively(bool state) { active = state; children.ForEach(c => c.SetActiveRecursively(state)); }
		public T GetComponentInChildren<T>() where T : Component =>
			m_Components.OfType<T>().FirstOrDefault() ?? children.Select(c => c.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
	}

	public static class Resources
	{
		// Item/hurt is a blank placeholder: a root with a label child that holds a text mesh and a tween.
		public static Object Load(string path)
		{
			if (path != "Item/hurt") return null;
			GameObject hurt = new GameObject("hurt"), label = new GameObject("label");
			label.AddComponent<tk2dTextMesh>();
			label.AddComponent<TweenPosition>();
			hurt.children.Add(label);
			return hurt;
		}
	}

	public static class Debug { public static void LogError(object message) => Console.Error.WriteLine(message); }
}

public class tk2dCamera : MonoBehaviour { public Vector3 ScaledResolution; }

public class tk2dTextMesh : MonoBehaviour
{
	public string text;
	public Color color;
	public void Commit() => Console.WriteLine($"{text} ({color.r}, {color.g}, {color.b})");
}

public class TweenPosition : MonoBehaviour
{
	public Vector3 from;
	public void Reset() => transform.position = from;
}
