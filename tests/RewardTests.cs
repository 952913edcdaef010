/*
 * Checks the rewarded video and the idle gold in battle. BattleWithVideoIn shortens the video wait
 * by setting its countdown directly, and Advertisement.NextResult picks how the next video ends.
 * BattleAfterMinutesAway writes a past collectGoldDate to PlayerPrefs and restarts, so the new run
 * counts the time away as idle time.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The video reward and the idle gold. At quest 1 one unit of gold is worth 1.
public class RewardTests {
	// A battle whose video wait has `seconds` left (the full wait is 3 minutes of play).
	static void BattleWithVideoIn(float seconds){
		TestSetup.Battle();
		StaticStatus_Game.countTimeVideoReward = seconds;
	}

	[Fact]
	public void AfterTheWaitAWatchedVideoPaysGemsOrGoldOnce(){
		BattleWithVideoIn(4);
		Commands.Execute("wait 3");
		// With 4 s left, the video button is still hidden after 3 s and is shown after 5 s.
		Assert.False(SceneButtons.IsShown("video"));
		Commands.Execute("wait 2");
		Assert.True(SceneButtons.IsShown("video"));
		Commands.Execute("click video");
		// The offer shows 5 gems or 25 gold, and the caption changes from WATCH to CLAIM once the
		// video is watched.
		Assert.Equal("x5", Commands.TextOf("VideoReward/GemReward"));
		Assert.Equal("25", Commands.TextOf("VideoReward/GoldReward"));
		Assert.Equal("WATCH", Commands.TextOf("RewardButton/Caption"));

		Commands.Execute("click video reward");
		Assert.Equal("CLAIM", Commands.TextOf("RewardButton/Caption"));
		Commands.Execute("click video reward 2"); // a second press claims nothing more
		Commands.Execute("wait 3");

		// Exactly one of the two rewards is paid, never both.
		Assert.True(StaticStatus_Game.nowGem == 5 && StaticStatus_Game.nowGold == 0
			|| StaticStatus_Game.nowGem == 0 && StaticStatus_Game.nowGold == 25);
		Assert.Equal(ChangeNumberToUnit.ChangeToUnit(StaticStatus_Game.nowGem), Commands.TextOf("Gems"));
		Assert.Equal(ChangeNumberToUnit.ChangeToUnit(StaticStatus_Game.nowGold), Commands.TextOf("Gold"));
		Assert.False(SceneButtons.IsShown("video reward") || SceneButtons.IsShown("video"));
		Assert.False(StaticStatus_Game.isStopAttack);
	}

	[Theory]
	[InlineData(ShowResult.Skipped)]
	[InlineData(ShowResult.Failed)]
	public void AVideoNotCompletedPaysNothing(ShowResult result){
		BattleWithVideoIn(0.1f);
		// Skipped and Failed both give the CANCEL caption and the retry message; closing pays
		// nothing and lets attacks resume.
		Advertisement.NextResult = result;
		Commands.Execute("wait 1");
		Commands.Execute("click video");
		Commands.Execute("click video reward");
		Assert.Equal("CANCEL", Commands.TextOf("RewardButton/Caption"));
		Assert.Equal("Watching video not completed .\nPlease try again later .", Commands.TextOf("VideoReward/Description"));

		Commands.Execute("click video reward");
		Commands.Execute("wait 3");
		Assert.Equal(0, StaticStatus_Game.nowGem);
		Assert.Equal(0, StaticStatus_Game.nowGold);
		Assert.False(SceneButtons.IsShown("video reward"));
		Assert.False(StaticStatus_Game.isStopAttack);
	}

	// A first battle, then a new run after `minutes` away.
	static void BattleAfterMinutesAway(double minutes){
		TestSetup.Battle();
		Assert.False(SceneButtons.IsShown("collect gold"));
		// The date is written with DateTime's default format for the current culture, as the scene
		// reads it.
		PlayerPrefs.SetString("collectGoldDate", DateTime.Now.AddMinutes(-minutes).ToString());
		TestSetup.Restart("EagleBattle");
		Commands.Execute("wait 1");
		Commands.Execute("click tutorial close");
	}

	[Fact]
	public void OneUnitOfGoldPerTwentyMinutesAwayAndTheCollectButtonPaysIt(){
		// 65 minutes away gives 65/20 = 3.25, which pays 3 units; after claiming, a restart must
		// not offer the button again.
		BattleAfterMinutesAway(65);
		Commands.Execute("click collect gold");
		Commands.Execute("wait 3");

		Assert.Equal(3, StaticStatus_Game.nowGold);
		Assert.Equal("3", Commands.TextOf("Gold"));
		Assert.False(SceneButtons.IsShown("collect gold"));
		TestSetup.Restart("EagleBattle");
		Commands.Execute("wait 1");
		Assert.False(SceneButtons.IsShown("collect gold"));
	}

	[Fact]
	public void AtMostAHundredUnitsOfIdleGold(){
		// 3000 minutes away would give 150 units, but the pay is capped at 100.
		BattleAfterMinutesAway(20 * 150);
		Commands.Execute("click collect gold");
		Commands.Execute("wait 3");

		Assert.Equal(100, StaticStatus_Game.nowGold);
		Assert.Equal("100", Commands.TextOf("Gold"));
	}
}
