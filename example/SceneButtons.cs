using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The buttons of the loaded scene: name -> the handler a Unity Button would be wired to.
/// A button whose object is hidden cannot be clicked, as on screen.
/// </summary>
public static class SceneButtons {
	static readonly List<string> names = new List<string>();
	static readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
	static readonly Dictionary<string, Action> handlers = new Dictionary<string, Action>();

	public static IEnumerable<string> Names { get { return names; } }

	public static void Clear(){
		names.Clear();
		objects.Clear();
		handlers.Clear();
	}

	public static void Add(string name, GameObject button, Action onClick){
		if(!handlers.ContainsKey(name)){
			names.Add(name);
		}
		if(button != null){
			objects[name] = button;
		}
		handlers[name] = onClick;
	}

	public static bool IsShown(string name){
		if(!handlers.ContainsKey(name)){
			return false;
		}
		GameObject button;
		return !objects.TryGetValue(name, out button) || (button != null && button.activeInHierarchy);
	}

	public static bool Click(string name){
		if(!IsShown(name)){
			return false;
		}
		handlers[name]();
		return true;
	}
}
