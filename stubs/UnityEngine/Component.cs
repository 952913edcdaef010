// Part of a plain stand-in for the Unity engine, which does not run here.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		GameObject owner;

		internal void Bind(GameObject go) { owner = go; }

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner == null ? null : owner.transform; } }
		public string tag { get { return owner.tag; } }

		public T GetComponent<T>() { return owner.GetComponent<T>(); }

		public void SendMessage(string methodName) { owner.SendMessage(methodName); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (this is MonoBehaviour mb && !destroyed)
					Engine.RefreshOne(mb);
			}
		}

		internal void SetEnabledRaw(bool value) { isEnabled = value; }
	}

	public class MonoBehaviour : Behaviour
	{
		// Lifecycle state: Awake ran, OnEnable ran without a later OnDisable, Start ran.
		[NonSerialized] internal bool awoken, live, started;

		public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time); }

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null)
				throw new ArgumentNullException(nameof(routine));
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			return Engine.StartCoroutine(this, routine);
		}

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Engine.FindMessage(GetType(), methodName, value);
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
			IEnumerator routine;
			try
			{
				routine = (IEnumerator) m.Invoke(this, args);
			}
			catch (TargetInvocationException e)
			{
				Engine.LogException(e.InnerException);
				return null;
			}
			return StartCoroutine(routine);
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal readonly System.Collections.Generic.Stack<IEnumerator> stack = new System.Collections.Generic.Stack<IEnumerator>();
		internal bool finished;
		// What it waits for: a frame (resumeFrame), a time (resumeTime) or an async load.
		internal int resumeFrame;
		internal float resumeTime;
		internal AsyncOperation waitOp;
	}

	public class AsyncOperation : YieldInstruction
	{
		internal string sceneName;
		internal int steps;
		internal bool done;

		public bool isDone { get { return done; } }
		/// <summary>
		/// Progress is simulated: Engine.EndOfFrame adds one step per frame, so progress rises by
		/// 0.1 per frame to 0.9, then reads 1 once done. Unity's progress follows the real loading
		/// work.
		/// </summary>
		public float progress { get { return done ? 1f : Math.Min(steps, 9) / 10f; } }
	}
}
