using System;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Advertisements;

// The game keeps its state in statics: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Saves and PlayerPrefs go to a folder of the test run's own; each test starts the game anew.
/// </summary>
public static class TestSetup {
	public static readonly string SaveFolder = Path.Combine(Path.GetTempPath(), "eagle-tests-" + Environment.ProcessId);

	[ModuleInitializer]
	internal static void UseOwnSaveFolder(){
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", SaveFolder);
	}

	/// <summary>A first start: no save, no PlayerPrefs, stand-ins answering as on a new device.</summary>
	public static void Fresh(string scene){
		if(Directory.Exists(SaveFolder)){
			Directory.Delete(SaveFolder, true);
		}
		Directory.CreateDirectory(SaveFolder);
		Host.Reset();
		PlayerPrefs.DeleteAll();
		EagleOpenIABController.answerPaid = false;
		Advertisement.NextResult = ShowResult.Finished;
		Commands.Start(scene);
	}

	/// <summary>Starts the program again on the same save.</summary>
	public static void Restart(string scene){
		Commands.Start(scene);
	}
}
