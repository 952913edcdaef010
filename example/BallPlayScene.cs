using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The ball game's play scene ("GamePlay").
/// How a round goes here: the ball rests where it is (no gravity; with no tilt MetalBallController
/// stops it) and the camera climbs steadily, carrying the "Dead" zone 9.5 units below the ball's
/// start: a round left alone ends after about 10 seconds. `climb UNITS` lifts the ball (the score
/// is its height in steps of 2: climb 12 from the start scores 6), `tilt X` steers it sideways
/// (30 X units a second; tilt 0 stops it). Items ("ItemLevel1") sit on the ball's column every 4
/// units from y 6: a climb that ends in one picks it up and it flies to the score. Walls (blocks)
/// at x = +-10 give a hit when the ball reaches them (nothing stops it here); tilting on into the
/// side "Dead" zones at x = +-20 (e.g. tilt 1, wait 1) ends the round at once.
/// Buttons: game over: "retry", "home", "leaderboard", "rate", "more games"; the quit prompt
/// (key Escape; Escape again quits): "cancel quit".
/// </summary>
public static class BallPlayScene {
	public const string BallName = "MetalBall";

	public static void Build(){
		// Top-level objects, as in a scene file (the host wakes them once the builder returns).
		Transform root = null;

		// Camera: climbs steadily, carrying the score mark and the dead zones.
		Camera camera = SceneKit.Add<Camera>("Main Camera", root);
		camera.gameObject.tag = "MainCamera";
		camera.transform.position = new Vector3(0f, 6f, -10f);
		MyCameraMove cameraMove = camera.gameObject.AddComponent<MyCameraMove>();
		cameraMove.speed = 1f;
		cameraMove.direction = new Vector3(0f, 1f, 0f);
		GameObject scorePosition = SceneKit.Make("Score_Position", camera.transform);
		scorePosition.transform.localPosition = new Vector3(0f, 5f, 10f);
		DeadZone("Dead", camera.transform, new Vector3(0f, -35f, 10f), new Vector3(60f, 40f, 20f));
		DeadZone("DeadLeft", camera.transform, new Vector3(-20f, 0f, 10f), new Vector3(1f, 40f, 20f));
		DeadZone("DeadRight", camera.transform, new Vector3(20f, 0f, 10f), new Vector3(1f, 40f, 20f));

		// Block colours: the base material steps through the level colours every 50 points.
		GamePlay_ThemeController theme = SceneKit.Add<GamePlay_ThemeController>("ThemeController", root);
		theme.Block_Base = new Material();
		theme.Block_Lv = new Material[] { Colored(1f, 1f, 1f), Colored(1f, 0.6f, 0.2f), Colored(0.3f, 0.6f, 1f) };

		// The obstacles: two walls and the items on the ball's column; all go at game over.
		GameObject obstacles = SceneKit.Make("ObstacleGenerator", root);
		Wall("BlockLeft", obstacles.transform, -10f);
		Wall("BlockRight", obstacles.transform, 10f);
		for(int i = 0; i < 100; i++){
			GameObject item = SceneKit.Make("Item_" + i, obstacles.transform);
			item.tag = "ItemLevel1";
			item.transform.position = new Vector3(0f, 6f + 4f * i, 0f);
			item.AddComponent<MyBallItem>();
			SphereCollider trigger = item.AddComponent<SphereCollider>();
			trigger.radius = 0.5f;
			trigger.isTrigger = true;
		}

		// Effect templates.
		GameObject effects = SceneKit.Make("Effects", root, false);
		GameObject hitEffect = SceneKit.Make("HitEffect", effects.transform);
		GameObject deadEffect = SceneKit.Make("DeadEffect", effects.transform);

		// UI: the playing panel with the score, game over and the quit prompt.
		Transform ui = SceneKit.Make("Canvas", root).transform;
		GameObject playing = Panel("Playing", ui);
		Text score = SceneKit.Label("Score", playing.transform);
		score.text = "SCORE : 0";
		GameObject gameOver = Panel("GameOver", ui);
		SceneKit.Label("Title", gameOver.transform).text = "GAME OVER";
		Text bestScore = SceneKit.Label("BestScore", gameOver.transform);
		Text gameOverScore = SceneKit.Label("GameOverScore", gameOver.transform);
		GameObject quit = Panel("QuitGame", ui);
		SceneKit.Label("Ask", quit.transform).text = "PRESS BACK AGAIN TO QUIT";

		// The game controller.
		GamePlay_GameController game = SceneKit.Add<GamePlay_GameController>("GameController", root);
		game.Playing = playing;
		game.GameOver_UI = gameOver;
		game.QuitGameUI = quit;
		game.Score_Show = score;
		game.GameOver_BestScore_Show = bestScore;
		game.GameOver_Score_Show = gameOverScore;
		game.ObstacleGenerator = obstacles;
		game.MyCamera = camera.gameObject;
		game.ThemeController = theme.gameObject;
		game.DeadSound = SceneKit.Add<AudioSource>("DeadSound", game.transform);

		// The player's ball.
		GameObject ball = SceneKit.Make(BallName, root);
		ball.transform.position = new Vector3(0f, 2f, 0f);
		Rigidbody body = ball.AddComponent<Rigidbody>();
		body.useGravity = false;
		ball.AddComponent<SphereCollider>().radius = 0.5f;
		MetalBallController ballController = ball.AddComponent<MetalBallController>();
		ballController.getBallSound = SceneKit.Add<AudioSource>("GetBallSound", ball.transform);
		ballController.hitSound = SceneKit.Add<AudioSource>("HitSound", ball.transform);
		ballController.hit_Effect = hitEffect;
		ballController.Dead_Effect = deadEffect;
		ballController.Score_Position = scorePosition;
		ballController.GameController = game.gameObject;
		game.player = ball;

		// The game over buttons' controller, with its fade.
		GamePlay_ButtonController buttons = SceneKit.Add<GamePlay_ButtonController>("ButtonController", root);
		buttons.ClickSound = buttons.gameObject.AddComponent<AudioSource>();
		buttons.HomeSceneName = Scenes.BallHome;
		buttons.gameObject.AddComponent<Fading>().fadeOverlay = SceneKit.Add<Image>("FadeOverlay", ui);

		// The ad shown at every third game over.
		SceneKit.Make("AdmobInterstitial", root).AddComponent<AdmobInterstitial>();

		SceneButtons.Add("retry", gameOver, buttons.GameOver_Retry);
		SceneButtons.Add("home", gameOver, buttons.GameOver_Home);
		SceneButtons.Add("leaderboard", gameOver, buttons.GameOver_LeaderBoard);
		SceneButtons.Add("rate", gameOver, buttons.GameOver_Rate);
		SceneButtons.Add("more games", gameOver, buttons.GameOver_MoreGame);
		SceneButtons.Add("cancel quit", quit, game.CancelQuitGame);
	}

	static Material Colored(float r, float g, float b){
		Material material = new Material();
		material.color = new Color(r, g, b, 1f);
		return material;
	}

	// A panel that plays its opening animation when the game controller shows it.
	static GameObject Panel(string name, Transform parent){
		GameObject panel = SceneKit.Make(name, parent);
		panel.AddComponent<Animator>();
		panel.AddComponent<GamePlay_PanelAnimation>();
		return panel;
	}

	static void DeadZone(string name, Transform camera, Vector3 localPosition, Vector3 size){
		GameObject dead = SceneKit.Make(name, camera);
		dead.tag = "Dead";
		dead.transform.localPosition = localPosition;
		BoxCollider box = dead.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = true;
	}

	static void Wall(string name, Transform parent, float x){
		GameObject wall = SceneKit.Make(name, parent);
		wall.transform.position = new Vector3(x, 100f, 0f);
		wall.AddComponent<BoxCollider>().size = new Vector3(1f, 300f, 2f);
	}
}
