using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The buttons of the loaded scene: name -> the handler a Unity Button would be wired to.
/// A button whose objects are all hidden cannot be clicked, as on screen.
/// </summary>
public static class SceneButtons {
	static readonly List<string> names = new List<string>();
	static readonly Dictionary<string, List<GameObject>> objects = new Dictionary<string, List<GameObject>>();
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
			if(!objects.ContainsKey(name)){
				objects[name] = new List<GameObject>();
			}
			objects[name].Add(button);
		}
		handlers[name] = onClick;
	}

	public static bool IsShown(string name){
		if(!handlers.ContainsKey(name)){
			return false;
		}
		List<GameObject> buttons;
		return !objects.TryGetValue(name, out buttons) || buttons.Exists(button => button != null && button.activeInHierarchy);
	}

	public static bool Click(string name){
		if(!IsShown(name)){
			return false;
		}
		handlers[name]();
		return true;
	}
}
