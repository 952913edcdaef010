using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The ball game's home scene ("Home", GamePlay_ButtonController.HomeSceneName). Nothing in the
/// game's scripts starts a round from here, so "play" loads the play scene as a Unity Button's
/// scene load would; "leaderboard", "rate" and "more games" use the game's button controller.
/// </summary>
public static class BallHomeScene {
	public static void Build(){
		Camera camera = SceneKit.Add<Camera>("Main Camera");
		camera.gameObject.tag = "MainCamera";

		Transform ui = SceneKit.Make("Canvas").transform;
		SceneKit.Label("Title", ui).text = "METAL BALL";
		SceneKit.Label("Best", ui).text = "BEST SCORE : " + PlayerPrefs.GetInt("BestScore");

		GamePlay_ButtonController buttons = SceneKit.Add<GamePlay_ButtonController>("ButtonController");
		buttons.ClickSound = buttons.gameObject.AddComponent<AudioSource>();
		buttons.HomeSceneName = Scenes.BallHome;
		buttons.gameObject.AddComponent<Fading>().fadeOverlay = SceneKit.Add<Image>("FadeOverlay", ui);

		SceneButtons.Add("play", null, () => Application.LoadLevel(Scenes.BallPlay));
		SceneButtons.Add("leaderboard", null, buttons.GameOver_LeaderBoard);
		SceneButtons.Add("rate", null, buttons.GameOver_Rate);
		SceneButtons.Add("more games", null, buttons.GameOver_MoreGame);
	}
}
