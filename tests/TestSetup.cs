using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;

// The game keeps its state in statics: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Saves and PlayerPrefs go to a folder of the test run's own. Each start is a new run of the
/// program: the game's statics are put back to the values a new process has.
/// </summary>
public static class TestSetup {
	public static readonly string SaveFolder = Path.Combine(Path.GetTempPath(), "eagle-tests-" + Environment.ProcessId);
	static readonly List<KeyValuePair<FieldInfo, object>> firstStatics = new List<KeyValuePair<FieldInfo, object>>();

	[ModuleInitializer]
	internal static void UseOwnSaveFolder(){
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", SaveFolder);
		foreach(Type type in typeof(EagleBattle_GameCalculator).Assembly.GetTypes()){
			if(type.ContainsGenericParameters){
				continue;
			}
			RuntimeHelpers.RunClassConstructor(type.TypeHandle);
			foreach(FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)){
				if(!field.IsLiteral && !field.IsInitOnly){
					firstStatics.Add(new KeyValuePair<FieldInfo, object>(field, Copy(field.GetValue(null))));
				}
			}
		}
	}

	static object Copy(object value){
		Array array = value as Array;
		if(array == null){
			return value;
		}
		Array copy = (Array)array.Clone();
		for(int i = 0; i < copy.Length && copy.Rank == 1; i++){
			copy.SetValue(Copy(copy.GetValue(i)), i);
		}
		return copy;
	}

	/// <summary>A first start: no save, no PlayerPrefs.</summary>
	public static void Fresh(string scene){
		if(Directory.Exists(SaveFolder)){
			Directory.Delete(SaveFolder, true);
		}
		Directory.CreateDirectory(SaveFolder);
		Host.Reset();
		PlayerPrefs.DeleteAll();
		Restart(scene);
	}

	/// <summary>Starts the program again on the same save.</summary>
	public static void Restart(string scene){
		Host.Reset();
		foreach(KeyValuePair<FieldInfo, object> field in firstStatics){
			field.Key.SetValue(null, Copy(field.Value));
		}
		Commands.Start(scene);
	}

	/// <summary>A first start in the battle, the tutorial closed.</summary>
	public static void Battle(){
		Fresh("EagleBattle");
		Host.RunSeconds(1);
		Commands.Execute("click tutorial close");
	}
}
