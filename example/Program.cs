using System;
using UnityEngine;

/// <summary>
/// The host: starts the tap battle game (or the ball game with the argument "ball"), runs its frames
/// and reads one command a line from standard input.
/// </summary>
public static class Program {
	public static void Main(string[] args){
		string scene = args.Length > 0 && args[0] == "ball" ? Scenes.BallPlay : Scenes.First;
		Console.WriteLine("save folder: " + Application.persistentDataPath);
		Commands.Start(scene);
		Host.RunSeconds(1);
		Console.Write(Commands.Changes());
		Console.WriteLine("commands: " + Commands.Help);
		string line;
		while(!Host.QuitRequested && (line = Console.ReadLine()) != null){
			Console.Write(Commands.Execute(line));
		}
		// Application.Quit only asks; the host ends the app (OnApplicationQuit, then everything goes).
		Host.Quit();
	}
}
