using System;
using UnityEngine;

/// <summary>
/// Registers each scene the game loads with the builder that makes it in code.
/// </summary>
public static class Scenes {
	public const string First = "Loading";
	public const string BallPlay = "GamePlay";
	public const string BallHome = "Home";

	public static void RegisterAll(){
		Register(First, LoadingScene.Build);
		Register("EagleBattle", EagleBattleScene.Build);
		Register("EagleCollect", EagleCollectScene.Build);
		Register("EagleLoadingBetween", EagleLoadingBetweenScene.Build);
		Register(BallPlay, BallPlayScene.Build);
		Register(BallHome, BallHomeScene.Build);
	}

	// A new scene brings its own buttons.
	static void Register(string name, Action build){
		Host.RegisterScene(name, () => {
			SceneButtons.Clear();
			build();
		});
	}
}
