// Part of a plain stand-in for the Unity engine, which does not run here.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// An orthographic camera; nothing is drawn.
	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;

		public float aspect { get { return Engine.aspect; } }

		// The first enabled camera on an active object tagged "MainCamera".
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.LiveObjects())
					if (go.activeInHierarchy && go.tag == "MainCamera")
						foreach (Camera c in go.GetComponents<Camera>())
							if (c.enabled)
								return c;
				return null;
			}
		}

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(0.5f + (p.x - c.x) / (2f * orthographicSize * aspect), 0.5f + (p.y - c.y) / (2f * orthographicSize), p.z - c.z);
		}
	}

	// Bool parameters only; the current state is named by the last bool set true that is still true.
	public class Animator : Behaviour
	{
		[NonSerialized] Dictionary<string, bool> bools = new Dictionary<string, bool>();
		[NonSerialized] List<string> order = new List<string>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
			order.Remove(name);
			order.Add(name);
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			for (int i = order.Count - 1; i >= 0; i--)
				if (bools[order[i]])
					return new AnimatorStateInfo(order[i]);
			return new AnimatorStateInfo("Idle");
		}
	}

	public struct AnimatorStateInfo
	{
		readonly string state;

		internal AnimatorStateInfo(string state) { this.state = state; }

		public bool IsName(string name) { return state == name; }
	}

	// No sound.
	public class AudioSource : Behaviour
	{
		public void Play() { }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
	}

	public class AudioClip : Object { }

	public class Sprite : Object { }

	public class Material : Object
	{
		public Color color { get; set; } = Color.white;
	}
}
