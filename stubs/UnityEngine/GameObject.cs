// Part of a plain stand-in for the Unity engine, which does not run here.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		Transform tr;
		bool active;
		string tagName = "Untagged";

		public GameObject(string name) : this(name, false, true) { }

		internal GameObject(string name, bool rect, bool active)
		{
			this.name = name;
			this.active = active;
			tr = rect ? new RectTransform() : new Transform();
			tr.Bind(this);
			components.Add(tr);
			Engine.Register(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return tr; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (tr.parent == null || tr.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Any string is accepted as a tag, and null becomes "Untagged". Unity throws when the tag
		/// is not defined.
		/// </summary>
		public string tag { get { return tagName; } set { tagName = value ?? "Untagged"; } }

		internal List<Component> ComponentList() { return components; }

		public void SetActive(bool value)
		{
			if (destroyed || active == value)
				return;
			active = value;
			Engine.Refresh(this);
		}

		public T AddComponent<T>() where T : Component { return (T) AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			if (typeof(Transform).IsAssignableFrom(type))
			{
				if (type == typeof(RectTransform) && !(tr is RectTransform))
					SwapToRect();
				return tr;
			}
			Component c = AddComponentRaw(type);
			Engine.Refresh(this);
			return c;
		}

		internal Component AddComponentRaw(Type type)
		{
			var c = (Component) Activator.CreateInstance(type, true);
			c.Bind(this);
			components.Add(c);
			return c;
		}

		// Unity replaces the Transform when a RectTransform is added; place and children carry over.
		void SwapToRect()
		{
			var r = new RectTransform();
			r.Bind(this);
			r.TakeOver(tr);
			tr.destroyed = true;
			components[0] = r;
			tr = r;
		}

		internal void RemoveComponent(Component c) { components.Remove(c); }

		public T GetComponent<T>() { return (T) (object) GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed)
					return c;
			return null;
		}

		public T[] GetComponents<T>()
		{
			var list = new List<T>();
			foreach (Component c in components)
				if (c is T t && !c.destroyed)
					list.Add(t);
			return list.ToArray();
		}

		public static GameObject Find(string name)
		{
			// This matches the exact name among active objects only, in creation order. Unity also
			// reads a name containing '/' as a path through the hierarchy.
			foreach (GameObject g in Engine.LiveObjects())
				if (g.name == name && g.activeInHierarchy)
					return g;
			return null;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		// Calls the method, public or private, on every MonoBehaviour of an active object.
		public void SendMessage(string methodName, object value)
		{
			if (!activeInHierarchy)
				return;
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				if (!(c is MonoBehaviour mb) || c.destroyed)
					continue;
				MethodInfo m = Engine.FindMessage(c.GetType(), methodName, value);
				if (m == null)
					continue;
				received = true;
				object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
				Engine.SafeInvoke(m, mb, args);
			}
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
	}
}
