// Part of a plain stand-in for the Unity engine, which does not run here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		// A component's name is its GameObject's.
		public string name
		{
			get { return this is Component c && c.gameObject != null ? c.gameObject.name : objectName; }
			set
			{
				if (this is Component c && c.gameObject != null)
					c.gameObject.name = value;
				else
					objectName = value ?? "";
			}
		}

		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		internal Object CloneRaw() { return (Object) MemberwiseClone(); }

		// Unity's null: a destroyed object compares equal to null.
		internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn)
				return an && bn;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public override bool Equals(object other)
		{
			if (other == null)
				return destroyed;
			return other is Object o && this == o;
		}

		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj))
				return;
			Engine.ScheduleDestroy(obj, t);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			if (IsNull(original))
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject go = original as GameObject ?? (original as Component)?.gameObject;
			if (go == null)
				return Engine.CloneAsset(original);
			GameObject clone = Cloner.Clone(go, position, rotation, out Dictionary<Object, Object> map);
			if (original is Component c)
				return map[c];
			return clone;
		}
	}

	// Instantiate of a GameObject tree: Unity copies serialized fields and points references
	// inside the cloned tree at the clones.
	static class Cloner
	{
		internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation, out Dictionary<Object, Object> map)
		{
			map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			var pairs = new List<KeyValuePair<Component, Component>>();
			GameObject root;
			using (Engine.Batch())
			{
				root = CloneTree(original, null, map, pairs);
				root.name = original.name + "(Clone)";
				root.transform.SetLocal(position, rotation, original.transform.localScale);
				foreach (var p in pairs)
					CopyFields(p.Key, p.Value, map);
			}
			return root;
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			var go = new GameObject(src.name, src.transform is RectTransform, src.activeSelf);
			go.tag = src.tag;
			map[src] = go;
			map[src.transform] = go.transform;
			Transform st = src.transform;
			go.transform.SetLocal(st.localPosition, st.localRotation, st.localScale);
			if (st is RectTransform sr)
				((RectTransform) go.transform).CopyRect(sr);
			if (parent != null)
				go.transform.AttachTo(parent);
			foreach (Component c in src.ComponentList())
			{
				if (c is Transform)
					continue;
				Component n = go.AddComponentRaw(c.GetType());
				map[c] = n;
				pairs.Add(new KeyValuePair<Component, Component>(c, n));
			}
			foreach (Transform child in st.ChildList())
				CloneTree(child.gameObject, go.transform, map, pairs);
			return go;
		}

		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			if (src is Behaviour sb)
				((Behaviour) dst).SetEnabledRaw(sb.enabled);
			Assembly engine = typeof(Object).Assembly;
			for (Type t = src.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				bool own = t.Assembly == engine;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false))
						continue;
					if (!own && !f.IsPublic && f.GetCustomAttribute<SerializeFieldAttribute>() == null)
						continue;
					f.SetValue(dst, Remap(f.GetValue(src), map));
				}
			}
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			if (v == null)
				return null;
			if (v is Object o)
				return map.TryGetValue(o, out Object m) ? m : o;
			if (v is RectOffset r)
				return new RectOffset(r.left, r.right, r.top, r.bottom);
			if (v is Array a)
			{
				var copy = (Array) a.Clone();
				for (int i = 0; i < copy.Length; i++)
					copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			Type t = v.GetType();
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				var list = (IList) Activator.CreateInstance(t);
				foreach (object e in (IList) v)
					list.Add(Remap(e, map));
				return list;
			}
			// Any other reference, such as an instance of a serializable class or a Dictionary, is
			// handed to the clone as the same object, so clone and original share it. Unity's
			// Instantiate gives the clone its own copy of a serializable class and leaves
			// unserialized fields at the values its constructor sets.
			return v;
		}
	}
}
