/*
 * Checks that battle progress survives a pause, a quit or a trip to the collect scene, and that
 * scene switches wait for a fade and show an interstitial on every third trip. Progress joins
 * gold, player level, Fox_1 level, quest number and quest progress into one string, so one
 * comparison covers all five.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Saving and loading, and switching between the battle and the collect scene.
public class SaveAndSceneTests {
	static string Progress(){
		return string.Join(" ", StaticStatus_Game.nowGold, StaticStatus_Player.level, StaticStatus_Team.Fox_1.level,
			StaticStatus_Quest.NowQuest.nowQuestNumber, StaticStatus_Quest.NowQuest.nowQuestProgress);
	}

	[Theory]
	[InlineData("pause")]
	[InlineData("quit")]
	[InlineData("click Goto_CollectChest")]
	public void ProgressIsSavedAndARestartLoadsIt(string end){
		TestSetup.Battle();
		StaticStatus_Game.nowGold = 500;
		Commands.Execute("click Team");
		// Three player levels take the player from 1 to 4, and the 60 taps add quest progress to
		// the saved state.
		Commands.Execute("click team Player 3");
		Commands.Execute("click team Fox_1 2");
		Commands.Execute("click tap 60");
		string before = Progress();
		Assert.Equal(4, StaticStatus_Player.level);
		Assert.Equal(2, StaticStatus_Team.Fox_1.level);

		// Each of the three ways to leave the battle must save before the restart.
		Commands.Execute(end);
		Commands.Execute("wait 1");
		TestSetup.Restart("EagleBattle");

		Assert.Equal(before, Progress());
		Assert.Equal(ChangeNumberToUnit.ChangeToUnit(StaticStatus_Game.nowGold), Commands.TextOf("Gold"));
	}

	[Fact]
	public void ScenesSwitchAfterTheFadeWithAnAdOnEveryThirdVisit(){
		TestSetup.Battle();
		int[] ads = new int[3];
		for(int visit = 0; visit < 3; visit++){
			Commands.Execute("click Goto_CollectChest");
			// At 0.3 s the fade is still running and the battle is loaded; by 0.8 s the collect
			// scene has replaced it.
			Commands.Execute("wait 0.3");
			Assert.Equal("EagleBattle", Application.loadedLevelName);
			Commands.Execute("wait 0.5");
			Assert.Equal("EagleCollect", Application.loadedLevelName);
			ads[visit] = Host.LogLines.Count(line => line == "AdMob: interstitial shown");
			Commands.Execute("click Goto_Battle");
			Commands.Execute("wait 1");
			Assert.Equal("EagleBattle", Application.loadedLevelName);
		}
		// The ad line count after each visit must be 0, 0 and then 1.
		Assert.Equal(new[] { 0, 0, 1 }, ads);

		Commands.Execute("click Goto_CollectChest");
		// Loading the in-between scene directly must also lead on to the collect scene.
		Host.LoadScene("EagleLoadingBetween");
		Commands.Execute("wait 0.5");
		Assert.Equal("EagleCollect", Application.loadedLevelName);
	}
}
