// Part of a plain stand-in for the Unity engine, which does not run here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	// The engine's state and frame loop; Host is its public face.
	static class Engine
	{
		/// <summary>
		/// Engine.time is frameCount times Step, so each Frame is exactly 0.02 s and runs
		/// FixedUpdate and Physics.Simulate once. In Unity, frame time varies and FixedUpdate can
		/// run zero or several times per frame. For example, after 50 frames the time here reads
		/// 1.0.
		/// </summary>
		internal const float Step = 0.02f;

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Object> pendingDestroys = new List<Object>();
		static readonly List<KeyValuePair<Object, float>> delayedDestroys = new List<KeyValuePair<Object, float>>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<AsyncOperation> asyncLoads = new List<AsyncOperation>();
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly List<string> logLines = new List<string>();
		static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();

		internal static bool inFrame, quitRequested, quitDone;
		static bool loading;
		static int batch, invokeSeq;
		static string pendingLoad;
		internal static int frameCount;
		internal static string loadedLevelName = "";
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysNext = new HashSet<KeyCode>();
		internal static Vector3 acceleration;
		internal static float aspect = 16f / 9f;

		internal static float time { get { return frameCount * Step; } }

		struct InvokeEntry
		{
			public MonoBehaviour target;
			public string method;
			public float due;
			public int seq;
		}

		// ---- objects ----

		internal static void Register(GameObject go) { objects.Add(go); }

		internal static List<GameObject> LiveObjects() { return new List<GameObject>(objects); }

		static List<MonoBehaviour> Behaviours()
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
				foreach (Component c in go.ComponentList())
					if (c is MonoBehaviour mb && !mb.destroyed)
						list.Add(mb);
			return list;
		}

		// While a scene is built or a tree cloned, Awake/OnEnable wait until the fields are set.
		sealed class BatchScope : IDisposable
		{
			public void Dispose()
			{
				if (--batch == 0)
					RefreshAll();
			}
		}

		internal static IDisposable Batch()
		{
			batch++;
			return new BatchScope();
		}

		static void RefreshAll()
		{
			foreach (GameObject go in LiveObjects())
				if (go.transform.parent == null && !go.destroyed)
					Refresh(go);
		}

		// Brings every MonoBehaviour of the tree in line with its active and enabled state.
		internal static void Refresh(GameObject go)
		{
			if (batch > 0 || go == null || go.destroyed)
				return;
			foreach (Component c in go.ComponentList().ToArray())
				if (c is MonoBehaviour mb)
					RefreshOne(mb);
			foreach (Transform child in go.transform.ChildList().ToArray())
				Refresh(child.gameObject);
		}

		internal static void RefreshOne(MonoBehaviour mb)
		{
			if (batch > 0 || mb.destroyed)
				return;
			GameObject go = mb.gameObject;
			if (go.activeInHierarchy && !mb.awoken)
			{
				mb.awoken = true;
				Call(mb, "Awake");
			}
			bool should = !mb.destroyed && go.activeInHierarchy && mb.enabled;
			if (should && !mb.live)
			{
				mb.live = true;
				Call(mb, "OnEnable");
			}
			else if (!should && mb.live)
			{
				mb.live = false;
				Call(mb, "OnDisable");
			}
			if (!go.activeInHierarchy)
				StopCoroutines(mb, null);
		}

		// ---- destroying ----

		internal static void ScheduleDestroy(Object obj, float t)
		{
			// Unity always defers Destroy until after the current update loop. Here, a zero-delay
			// destroy requested outside a frame takes effect at once.
			if (t > 0f)
				delayedDestroys.Add(new KeyValuePair<Object, float>(obj, time + t));
			else if (inFrame)
			{
				if (!pendingDestroys.Contains(obj))
					pendingDestroys.Add(obj);
			}
			else
				DestroyNow(obj);
		}

		internal static void DestroyNow(Object obj)
		{
			if (Object.IsNull(obj))
				return;
			if (obj is GameObject go)
			{
				var tree = new List<GameObject>();
				Collect(go, tree);
				foreach (GameObject g in tree)
					foreach (Component c in g.ComponentList().ToArray())
						if (c is MonoBehaviour mb && mb.live)
						{
							mb.live = false;
							Call(mb, "OnDisable");
						}
				foreach (GameObject g in tree)
					foreach (Component c in g.ComponentList().ToArray())
						if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed)
							Call(mb, "OnDestroy");
				go.transform.Detach();
				foreach (GameObject g in tree)
				{
					foreach (Component c in g.ComponentList())
						Forget(c);
					g.destroyed = true;
					objects.Remove(g);
				}
			}
			else if (obj is Component comp && !(obj is Transform))
			{
				if (comp is MonoBehaviour mb)
				{
					if (mb.live)
					{
						mb.live = false;
						Call(mb, "OnDisable");
					}
					if (mb.awoken)
						Call(mb, "OnDestroy");
				}
				Forget(comp);
				comp.gameObject.RemoveComponent(comp);
			}
			else if (!(obj is Transform))
				obj.destroyed = true;
		}

		static void Forget(Component c)
		{
			c.destroyed = true;
			if (c is MonoBehaviour mb)
			{
				invokes.RemoveAll(e => ReferenceEquals(e.target, mb));
				StopCoroutines(mb, null);
			}
		}

		static void Collect(GameObject go, List<GameObject> into)
		{
			into.Add(go);
			foreach (Transform child in go.transform.ChildList())
				Collect(child.gameObject, into);
		}

		internal static Object CloneAsset(Object original)
		{
			Object copy = original.CloneRaw();
			copy.name = original.name + "(Clone)";
			return copy;
		}

		// ---- calling scripts ----

		// A method by name, public or private, declared on the type or a base; with one parameter
		// when an argument is given, else preferring none.
		internal static MethodInfo FindMessage(Type type, string name, object arg)
		{
			string key = type.FullName + ":" + name + ":" + (arg == null ? "-" : arg.GetType().FullName);
			if (methodCache.TryGetValue(key, out MethodInfo cached))
				return cached;
			MethodInfo best = null;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name || m.IsGenericMethodDefinition)
						continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length > 1)
						continue;
					bool fits = ps.Length == 0 || arg == null ? true : ps[0].ParameterType.IsInstanceOfType(arg);
					if (!fits)
						continue;
					// An argument picks the one-parameter overload, no argument the parameterless one.
					if (best == null || (ps.Length == 1) == (arg != null))
						best = m;
				}
				if (best != null)
					break;
			}
			methodCache[key] = best;
			return best;
		}

		static MethodInfo Magic(Type type, string name, int parameters)
		{
			string key = type.FullName + "#" + name + "#" + parameters;
			if (methodCache.TryGetValue(key, out MethodInfo cached))
				return cached;
			MethodInfo found = null;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == parameters && !m.IsGenericMethodDefinition)
					{
						found = m;
						break;
					}
			methodCache[key] = found;
			return found;
		}

		internal static bool Has(MonoBehaviour mb, string name, int parameters = 0) { return Magic(mb.GetType(), name, parameters) != null; }

		// Calls a magic method if the script has it; a returned IEnumerator runs as a coroutine.
		internal static void Call(MonoBehaviour mb, string name, params object[] args)
		{
			MethodInfo m = Magic(mb.GetType(), name, args.Length);
			if (m == null)
				return;
			object result = SafeInvoke(m, mb, args.Length == 0 ? null : args);
			if (result is IEnumerator routine && !mb.destroyed && mb.gameObject.activeInHierarchy)
				StartCoroutine(mb, routine);
		}

		internal static object SafeInvoke(MethodInfo m, object target, object[] args)
		{
			try
			{
				if (args != null)
				{
					ParameterInfo[] ps = m.GetParameters();
					for (int i = 0; i < ps.Length; i++)
						if (args[i] == null && ps[i].ParameterType.IsValueType)
							args[i] = Activator.CreateInstance(ps[i].ParameterType);
				}
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				LogException(e.InnerException ?? e);
			}
			return null;
		}

		internal static void LogException(Exception e)
		{
			// Only the exception type, message and throwing method go to the error log. The full
			// trace goes to standard error only when UNITY_STACK_TRACES is 1, whereas Unity's log
			// carries the stack trace.
			string where = e.TargetSite == null ? "" : " (at " + e.TargetSite.DeclaringType?.Name + "." + e.TargetSite.Name + ")";
			Debug.LogError(e.GetType().Name + ": " + e.Message + where);
			if (Environment.GetEnvironmentVariable("UNITY_STACK_TRACES") == "1")
				Console.Error.WriteLine(e);
		}

		// ---- Invoke ----

		internal static void AddInvoke(MonoBehaviour mb, string method, float delay)
		{
			invokes.Add(new InvokeEntry { target = mb, method = method, due = time + Math.Max(0f, delay), seq = invokeSeq++ });
		}

		static void RunInvokes()
		{
			var due = invokes.FindAll(e => e.due <= time + 1e-4f);
			due.Sort((a, b) => a.due != b.due ? a.due.CompareTo(b.due) : a.seq.CompareTo(b.seq));
			foreach (InvokeEntry e in due)
			{
				int i = invokes.FindIndex(x => x.seq == e.seq);
				if (i < 0)
					continue;
				invokes.RemoveAt(i);
				if (e.target.destroyed)
					continue;
				MethodInfo m = Magic(e.target.GetType(), e.method, 0);
				if (m == null)
					Debug.LogError("Trying to Invoke method: " + e.target.GetType().Name + "." + e.method + " couldn't be called.");
				else
					SafeInvoke(m, e.target, null);
			}
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
		{
			var co = new Coroutine { owner = mb };
			co.stack.Push(routine);
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour mb, Coroutine only)
		{
			foreach (Coroutine co in coroutines)
				if (ReferenceEquals(co.owner, mb) && (only == null || ReferenceEquals(co, only)))
					co.finished = true;
			coroutines.RemoveAll(co => co.finished);
		}

		// Runs the coroutine up to its next yield and records what it waits for.
		static void Advance(Coroutine co)
		{
			co.waitOp = null;
			co.resumeTime = 0f;
			co.resumeFrame = frameCount + 1;
			while (!co.finished)
			{
				IEnumerator top = co.stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					LogException(e);
					co.finished = true;
					break;
				}
				if (co.finished)
					break;
				if (!more)
				{
					co.stack.Pop();
					if (co.stack.Count == 0)
						co.finished = true;
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator nested)
				{
					co.stack.Push(nested);
					continue;
				}
				// Only WaitForSeconds and AsyncOperation set a wait. Any other yielded value, a
				// Coroutine included, resumes on the next frame as null does, whereas Unity waits
				// for a yielded Coroutine to finish.
				if (y is WaitForSeconds w)
					co.resumeTime = time + w.seconds;
				else if (y is AsyncOperation op)
					co.waitOp = op;
				return;
			}
			coroutines.Remove(co);
		}

		static bool Ready(Coroutine co)
		{
			if (co.waitOp != null)
				return co.waitOp.isDone;
			if (co.resumeTime > 0f)
				return time >= co.resumeTime - 1e-4f;
			return frameCount >= co.resumeFrame;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.finished || co.owner.destroyed)
				{
					coroutines.Remove(co);
					continue;
				}
				if (Ready(co))
					Advance(co);
			}
		}

		// ---- scenes ----

		internal static void RequestLoad(string name)
		{
			// Inside a frame or a running scene build, the load waits until that frame or build
			// ends. Outside both, it happens at once, while Unity's SceneManager.LoadScene always
			// completes on the next frame.
			if (inFrame || loading)
				pendingLoad = name;
			else
				LoadNow(name);
		}

		internal static AsyncOperation RequestLoadAsync(string name)
		{
			var op = new AsyncOperation { sceneName = name };
			if (!scenes.ContainsKey(name))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				op.done = true;
				return op;
			}
			asyncLoads.Add(op);
			return op;
		}

		internal static void LoadNow(string name)
		{
			if (!scenes.TryGetValue(name, out Action build))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			EndScene();
			loading = true;
			try
			{
				loadedLevelName = name;
				using (Batch())
					build();
			}
			finally
			{
				loading = false;
			}
			if (pendingLoad != null && !inFrame)
			{
				string next = pendingLoad;
				pendingLoad = null;
				LoadNow(next);
			}
		}

		static void EndScene()
		{
			// Every root object is destroyed, with no exception for objects that Unity would keep
			// across loads through DontDestroyOnLoad.
			foreach (GameObject go in LiveObjects())
				if (!go.destroyed && go.transform.parent == null)
					DestroyNow(go);
			ClearPending();
		}

		static void ClearPending()
		{
			invokes.Clear();
			foreach (Coroutine co in coroutines)
				co.finished = true;
			coroutines.Clear();
			pendingDestroys.Clear();
			delayedDestroys.Clear();
			pendingLoad = null;
			foreach (AsyncOperation op in asyncLoads)
				op.done = true;
			asyncLoads.Clear();
			Physics.Clear();
		}

		// ---- the frame ----

		internal static void Frame()
		{
			inFrame = true;
			frameCount++;
			keysDown = keysNext;
			keysNext = new HashSet<KeyCode>();
			try
			{
				RunStarts();
				ForEachLive("FixedUpdate");
				Physics.Simulate();
				RunStarts();
				ForEachLive("Update");
				RunInvokes();
				RunCoroutines();
				ForEachLive("LateUpdate");
				EndOfFrame();
			}
			finally
			{
				inFrame = false;
				keysDown.Clear();
			}
			if (pendingLoad != null)
			{
				string name = pendingLoad;
				pendingLoad = null;
				LoadNow(name);
			}
			if (quitRequested && !quitDone)
				QuitAll();
		}

		static void RunStarts()
		{
			foreach (MonoBehaviour mb in Behaviours())
				if (mb.live && !mb.started && !mb.destroyed)
				{
					mb.started = true;
					Call(mb, "Start");
				}
		}

		static void ForEachLive(string method)
		{
			foreach (MonoBehaviour mb in Behaviours())
				if (mb.started && mb.live && !mb.destroyed && Has(mb, method))
					Call(mb, method);
		}

		static void EndOfFrame()
		{
			foreach (AsyncOperation op in asyncLoads.ToArray())
			{
				if (op.steps < 9)
					op.steps++;
				else if (pendingLoad == null)
				{
					asyncLoads.Remove(op);
					pendingLoad = op.sceneName;
					loadingOp = op;
				}
			}
			foreach (var d in delayedDestroys.ToArray())
				if (d.Value <= time + 1e-4f)
				{
					delayedDestroys.Remove(d);
					if (!pendingDestroys.Contains(d.Key))
						pendingDestroys.Add(d.Key);
				}
			while (pendingDestroys.Count > 0)
			{
				Object o = pendingDestroys[0];
				pendingDestroys.RemoveAt(0);
				DestroyNow(o);
			}
			if (loadingOp != null)
			{
				// The load happens right after this frame; the operation reports done from then on.
				loadingOp.done = true;
				loadingOp = null;
			}
		}

		static AsyncOperation loadingOp;

		// ---- host actions ----

		internal static void ForActive(string method, params object[] args)
		{
			foreach (MonoBehaviour mb in Behaviours())
				if (!mb.destroyed && mb.awoken && mb.gameObject.activeInHierarchy)
					Call(mb, method, args);
		}

		internal static void QuitAll()
		{
			if (quitDone)
				return;
			quitDone = true;
			quitRequested = true;
			ForActive("OnApplicationQuit");
			EndScene();
		}

		internal static void Reset()
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				foreach (Component c in go.ComponentList())
					c.destroyed = true;
			}
			objects.Clear();
			ClearPending();
			loadingOp = null;
			batch = 0;
			loading = false;
			inFrame = false;
			frameCount = 0;
			keysDown.Clear();
			keysNext.Clear();
			quitRequested = quitDone = false;
			acceleration = Vector3.zero;
			aspect = 16f / 9f;
			loadedLevelName = "";
			Physics.gravity = new Vector3(0f, -9.81f, 0f);
			logLines.Clear();
			PlayerPrefs.Unload();
		}
	}
}
