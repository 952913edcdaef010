/*
 * Drives the ball scene through text commands and checks steering, climbing, score, items, camera
 * speed, round end, ad frequency, the game-over buttons and the back key. Each test starts from
 * TestSetup.Fresh on the play scene. Tilt is set back to 0 after every timed tilt so the next move
 * starts from rest. Results are read from on-screen text, scene objects, PlayerPrefs and the
 * host's log lines.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The tilt-ball game.
public class BallGameTests {
	/// <summary>
	/// GameObject.Find returns null once the ball is destroyed, so this throws after the round
	/// ends; call it only while a round runs.
	/// </summary>
	static Vector3 BallPosition(){
		return GameObject.Find(BallPlayScene.BallName).transform.position;
	}

	// Tilting hard to one side carries the ball into a dead zone.
	static void EndTheRound(){
		Commands.Execute("tilt 1");
		Commands.Execute("wait 1");
		// Tilt is set back to 0 so the next round does not begin with a leftover tilt.
		Commands.Execute("tilt 0");
	}

	[Fact]
	public void TiltSteersClimbScoresItemsFlyAndDeadEndsTheRound(){
		TestSetup.Fresh(Scenes.BallPlay);
		float x = BallPosition().x;
		Commands.Execute("tilt 0.1");
		Commands.Execute("wait 1");
		Commands.Execute("tilt 0");
		// One second at tilt 0.1 must carry the ball more than 2 units to the right.
		Assert.True(BallPosition().x > x + 2f);
		Commands.Execute("tilt -0.1");
		Commands.Execute("wait 1");
		Commands.Execute("tilt 0");
		// The opposite tilt for the same time must bring the ball back to its start x, compared to
		// 3 decimal places.
		Assert.Equal(x, BallPosition().x, 3);

		// Items sit every 4 units above the start: climbing 8 ends in the second one.
		Commands.Execute("climb 8");
		Assert.Equal("SCORE : 4", Commands.TextOf("Score"));
		Commands.Execute("wait 2");
		// Two seconds later the item the ball ended in (Item_1) is gone, while Item_0 is still in
		// the scene.
		Assert.Null(GameObject.Find("Item_1"));
		Assert.NotNull(GameObject.Find("Item_0"));

		// Score 5: the camera speeds up.
		Commands.Execute("climb 2");
		// At score 5 the camera's speed field must read 1.1, compared to 3 decimals.
		Assert.Equal(1.1, GameObject.Find("Main Camera").GetComponent<MyCameraMove>().speed, 3);
		Commands.Execute("climb 2");
		Assert.Equal("SCORE : 6", Commands.TextOf("Score"));

		// Left alone, the climbing camera's dead zone reaches the ball.
		Commands.Execute("wait 30");
		// After 30 idle seconds the ball is destroyed and the best score of 6 shows up in three
		// places: the text, PlayerPrefs under BestScore, and a log line reporting it.
		Assert.Null(GameObject.Find(BallPlayScene.BallName));
		Assert.Equal("BEST SCORE : 6", Commands.TextOf("BestScore"));
		Assert.Equal(6, PlayerPrefs.GetInt("BestScore"));
		Assert.Contains("Play games: report best score 6", Host.LogLines);
	}

	[Fact]
	public void ColourStepsEveryFiftyPoints(){
		TestSetup.Fresh(Scenes.BallPlay);
		GamePlay_ThemeController theme = GameObject.Find("ThemeController").GetComponent<GamePlay_ThemeController>();
		// A fresh scene starts with the base block colour equal to the level 0 colour.
		Assert.Equal(theme.Block_Lv[0].color, theme.Block_Base.color);

		Commands.Execute("climb 100");
		Assert.Equal("SCORE : 50", Commands.TextOf("Score"));
		// The 8 s wait lets the colour change happen before it is compared; at score 50 the base
		// must match level 1.
		Commands.Execute("wait 8");

		Assert.Equal(theme.Block_Lv[1].color, theme.Block_Base.color);
	}

	[Fact]
	public void EveryThirdRoundShowsTheInterstitial(){
		// count is static, so it is zeroed before the scene loads to make the first round count as
		// 1.
		GamePlay_GameController.count = 0;
		TestSetup.Fresh(Scenes.BallPlay);
		for(int round = 1; round <= 3; round++){
			EndTheRound();
			// The count covers every log line so far, so it must stay 0 after rounds 1 and 2 and
			// be exactly 1 after round 3.
			Assert.Equal(round == 3 ? 1 : 0, Host.LogLines.Count(l => l == "AdMob: interstitial shown"));
			Commands.Execute("click retry");
			// Retry reloads the scene; the 1 s wait lets it finish loading before the next round
			// starts.
			Commands.Execute("wait 1");
		}
	}

	[Fact]
	public void GameOverButtons(){
		TestSetup.Fresh(Scenes.BallPlay);
		// Retry stays hidden while a round is still running.
		Assert.False(SceneButtons.IsShown("retry"));
		EndTheRound();

		Commands.Execute("click leaderboard");
		Commands.Execute("click rate");
		Commands.Execute("click more games");
		Assert.Contains("Play games: show leaderboard", Host.LogLines);
		Assert.Contains("OpenURL: " + StaticWord.androidMarket, Host.LogLines);
		Assert.Contains("OpenURL: market://search?q=pub:alreVan", Host.LogLines);

		Commands.Execute("click retry");
		Commands.Execute("wait 1");
		// After retry the same scene is loaded again with the score back at 0 and a new ball.
		Assert.Equal(Scenes.BallPlay, Application.loadedLevelName);
		Assert.Equal("SCORE : 0", Commands.TextOf("Score"));
		Assert.NotNull(GameObject.Find(BallPlayScene.BallName));

		EndTheRound();
		Commands.Execute("click home");
		Commands.Execute("wait 1");
		Assert.Equal(Scenes.BallHome, Application.loadedLevelName);
	}

	[Fact]
	public void EscapeAsksCancelClosesEscapeTwiceQuits(){
		TestSetup.Fresh(Scenes.BallPlay);
		Commands.Execute("key Escape");
		// The first Escape only opens the prompt; TextOf returns null once the prompt is closed.
		Assert.Equal("PRESS BACK AGAIN TO QUIT", Commands.TextOf("Ask"));

		Commands.Execute("click cancel quit");
		Assert.Null(Commands.TextOf("Ask"));
		Assert.False(Host.QuitRequested);

		Commands.Execute("key Escape");
		Commands.Execute("key Escape");
		// Two Escapes in a row, with no cancel between them, request the quit.
		Assert.True(Host.QuitRequested);
	}
}
