// Part of a plain stand-in for the Unity engine, which does not run here.
// Host is not Unity API: it plays the part of the player and the device for the example and tests.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		// The builder makes the scene's objects; their Awake/OnEnable run after it returns.
		public static void RegisterScene(string name, Action build) { Engine.scenes[name] = build; }

		// Ends the current scene and builds this one at once.
		public static void LoadScene(string name) { Engine.LoadNow(name); }

		// Each frame: Start, FixedUpdate, physics, Update, Invokes, coroutines, then the frame's
		// destroys and scene load. One frame is 0.02 s.
		public static void RunFrames(int count)
		{
			for (int i = 0; i < count && !Engine.quitRequested; i++)
				Engine.Frame();
		}

		public static void RunSeconds(float seconds) { RunFrames((int) Math.Round(seconds / Engine.Step)); }

		// Input.GetKeyDown(key) is true during the next frame only.
		public static void PressKey(KeyCode key) { Engine.keysNext.Add(key); }

		public static Vector3 Acceleration { get { return Engine.acceleration; } set { Engine.acceleration = value; } }

		public static float Aspect { get { return Engine.aspect; } set { Engine.aspect = value; } }

		// OnMouseDown on the object's enabled MonoBehaviours, if it is active.
		public static void Tap(GameObject target)
		{
			if (Object.IsNull(target) || !target.activeInHierarchy)
				return;
			foreach (Component c in target.ComponentList().ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed && mb.enabled)
					Engine.Call(mb, "OnMouseDown");
		}

		public static void Pause(bool paused) { Engine.ForActive("OnApplicationPause", paused); }

		// OnApplicationQuit on every active script, then every object is destroyed.
		public static void Quit() { Engine.QuitAll(); }

		public static bool QuitRequested { get { return Engine.quitRequested; } }

		// For tests: drops every object without callbacks and clears all pending work, the time,
		// keys, quit, aspect, tilt and log; PlayerPrefs are read again from the file. Scene
		// registrations stay.
		public static void Reset() { Engine.Reset(); }

		public static List<string> LogLines { get { return Engine.logLines; } }

		public static IEnumerable<GameObject> AllObjects { get { return Engine.LiveObjects(); } }
	}
}
