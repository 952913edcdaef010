// Part of a plain stand-in for the Unity engine, which does not run here.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	// Local position, rotation and scale; world values follow the parents:
	// position = parent.position + parent.rotation * (parent.lossyScale scaled localPosition).
	public class Transform : Component, IEnumerable
	{
		Vector3 lp;
		Quaternion lr = Quaternion.identity;
		Vector3 ls = Vector3.one;
		Transform par;
		readonly List<Transform> children = new List<Transform>();

		internal List<Transform> ChildList() { return children; }

		internal void SetLocal(Vector3 position, Quaternion rotation, Vector3 scale)
		{
			lp = position;
			lr = rotation;
			ls = scale;
		}

		// Used when a RectTransform replaces this Transform.
		internal void TakeOver(Transform old)
		{
			SetLocal(old.lp, old.lr, old.ls);
			par = old.par;
			if (par != null)
				par.children[par.children.IndexOf(old)] = this;
			foreach (Transform c in old.children)
			{
				c.par = this;
				children.Add(c);
			}
			old.children.Clear();
			old.par = null;
		}

		internal void AttachTo(Transform p)
		{
			par = p;
			p.children.Add(this);
		}

		internal void Detach()
		{
			if (par != null)
				par.children.Remove(this);
			par = null;
		}

		public Vector3 localPosition { get { return lp; } set { lp = value; } }
		public Quaternion localRotation { get { return lr; } set { lr = value; } }
		public Vector3 localScale { get { return ls; } set { ls = value; } }

		public Vector3 position
		{
			get { return par == null ? lp : par.TransformPoint(lp); }
			set { lp = par == null ? value : par.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return par == null ? lr : par.rotation * lr; }
			set { lr = par == null ? value : Inverse(par.rotation) * value; }
		}

		/// <summary>
		/// World scale is the per-axis product of local scales and ignores rotation. Under a
		/// rotated, unevenly scaled parent, Unity's lossyScale differs.
		/// </summary>
		public Vector3 lossyScale { get { return par == null ? ls : Vector3.Scale(par.lossyScale, ls); } }

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 v = Inverse(rotation) * (p - position);
			Vector3 s = lossyScale;
			return new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
		}

		static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

		static Quaternion Inverse(Quaternion q)
		{
			float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
			if (n <= 0f)
				return Quaternion.identity;
			return new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n);
		}

		// Unity's default Space.Self: moves along the object's own axes, unscaled.
		public void Translate(Vector3 translation) { position = position + rotation * translation; }

		public Transform parent { get { return par; } set { SetParent(value, true); } }

		public void SetParent(Transform p) { SetParent(p, true); }

		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (ReferenceEquals(p, par))
				return;
			for (Transform t = p; t != null; t = t.par)
				if (ReferenceEquals(t, this))
				{
					Debug.LogError("Cannot make " + name + " a child of itself or of its own child.");
					return;
				}
			Vector3 wp = position, ws = lossyScale;
			Quaternion wr = rotation;
			Detach();
			if (!Object.IsNull(p))
				AttachTo(p);
			if (worldPositionStays)
			{
				position = wp;
				rotation = wr;
				Vector3 ps = par == null ? Vector3.one : par.lossyScale;
				ls = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
			}
			Engine.Refresh(gameObject);
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			if (index < 0 || index >= children.Count)
				throw new UnityException("Transform child out of bounds");
			return children[index];
		}

		internal bool IsChildOf(Transform p)
		{
			for (Transform t = this; t != null; t = t.par)
				if (ReferenceEquals(t, p))
					return true;
			return false;
		}

		// A name among the direct children, or a path "a/b".
		public Transform Find(string n)
		{
			Transform t = this;
			foreach (string part in n.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in t.children)
					if (c.name == part)
					{
						next = c;
						break;
					}
				if (next == null)
					return null;
				t = next;
			}
			return t;
		}

		/// <summary>
		/// Iterates a copy of the child list, so reparenting or destroying children inside a
		/// foreach still visits every original child. Unity's enumerator reads children by index as
		/// it goes, so removals there skip entries.
		/// </summary>
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}

	// Size is kept in sizeDelta; rect is centred on the pivot. anchoredPosition is the local x, y.
	public sealed class RectTransform : Transform
	{
		Vector2 size = new Vector2(100f, 100f);

		public Vector2 sizeDelta { get { return size; } set { size = value; } }

		public Rect rect { get { return new Rect(-size.x / 2f, -size.y / 2f, size.x, size.y); } }

		public Vector2 anchoredPosition
		{
			get { return new Vector2(localPosition.x, localPosition.y); }
			set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
		}

		internal void CopyRect(RectTransform other) { size = other.size; }
	}

	public class UnityException : System.Exception
	{
		public UnityException(string message) : base(message) { }
	}
}
