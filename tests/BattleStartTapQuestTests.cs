/*
 * Covers the start of a battle and its save, tap damage, coin pay, kill, tap and gold quests, boss
 * fights and chests. BattlePlay holds the moves the tests share: BattleWith saves a state prepared
 * by a callback and restarts on it, Kill taps until the enemy's tag is no longer "Enemy", and Tap
 * counts only taps made on a living enemy. Amounts are compared through ChangeToUnit, which must
 * match the HUD text exactly.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static ChangeNumberToUnit;

/// <summary>Battle moves shared by the battle and team tests.</summary>
public static class BattlePlay {
	public static string Text(string name){ return Commands.TextOf(name); }

	/// <summary>A battle started again on a save that `setup` prepared (a state long to play to).</summary>
	public static void BattleWith(Action setup){
		// setup runs on a live battle, SaveData writes the result, and the restart loads it back,
		// so the new scene starts from the prepared values. The tutorial is then closed so that
		// taps count.
		TestSetup.Battle();
		setup();
		Utility_SaveLoadGame.SaveData();
		TestSetup.Restart("EagleBattle");
		Commands.Execute("wait 1");
		Commands.Execute("click tutorial close");
	}

	/// <summary>The enemy can be hit (not dying, not waiting for the next one).</summary>
	public static bool Alive(){ return GameObject.Find("Enemy").tag == "Enemy"; }

	/// <summary>Taps the enemy until it dies, then waits (2 s: the coins land, the next enemy comes).</summary>
	public static void Kill(float wait = 2){
		// The 3000-tap cap ends the loop even if the enemy never dies; the wait runs either way.
		for(int i = 0; i < 3000 && Alive(); i++){
			Commands.Execute("click tap");
		}
		Commands.Execute("wait " + wait);
	}

	/// <summary>Taps a living enemy `times` times, waiting out the gaps between enemies.</summary>
	public static void Tap(int times){
		// done rises only for taps on a living enemy. While the enemy is dying or not yet there,
		// the loop waits 0.1 s instead, so a gap between enemies never uses up a tap.
		for(int done = 0; done < times; ){
			bool alive = Alive();
			Commands.Execute(alive ? "click tap" : "wait 0.1");
			done += alive ? 1 : 0;
		}
	}

	/// <summary>
	/// The x scale of the first grandchild of HPBar is the share of HP left: 1 at full HP, and
	/// left/hp after damage.
	/// </summary>
	public static float HpBar(){ return GameObject.Find("HPBar").transform.GetChild(0).GetChild(0).localScale.x; }
}

// Start, tapping, quests, bosses and chests.
public class BattleStartTapQuestTests {
	static string Text(string name){ return BattlePlay.Text(name); }

	[Fact]
	public void LoadingOpensTheBattleFirstPlaySavesALaterStartLoads(){
		TestSetup.Fresh(Scenes.First);
		Assert.Equal(Scenes.First, Application.loadedLevelName);
		Commands.Execute("wait 1");
		Assert.Equal("EagleBattle", Application.loadedLevelName);
		Assert.Equal("0", Text("Gold"));
		Assert.Equal("Quest 1", Text("QuestNumber"));
		Assert.Equal(1, StaticStatus_Player.level);
		// The save file is written on the first start, before anything has been played.
		Assert.True(File.Exists(Application.persistentDataPath + "/EagleSave.dat"));

		Commands.Execute("click tutorial close");
		BattlePlay.Kill();
		string gold = Text("Gold");
		Commands.Execute("quit");
		// Quitting saves. Restarting from the loading scene must bring back the same gold text and
		// quest progress 1/5.
		TestSetup.Restart(Scenes.First);
		Commands.Execute("wait 1");

		Assert.NotEqual("0", gold);
		Assert.Equal(gold, Text("Gold"));
		Assert.Equal("1/5", Text("Progress"));
	}

	[Fact]
	public void TapsHurtTheEnemyAKillPaysCoinsAndTheNextEnemySpawns(){
		UnityEngine.Random.InitState(41); // a critical tap then a normal one; either way passes
		TestSetup.Battle();
		double hp = StaticStatus_Enemy.enemyHP, left = hp;
		Assert.Equal(ChangeToUnit(hp) + "HP", Text("EnemyHP"));
		for(int tap = 0; tap < 2; tap++){
			Commands.Execute("click tap");
			double critical = StaticStatus_ResultDamageAndGold.resultCriticalDamage_Player;
			// Whether a tap was critical is read from the text afterwards. If the text equals the
			// HP left minus the critical damage, that amount is subtracted; otherwise the normal
			// damage is. For example, with left 10 and critical 3, a text of ChangeToUnit(7)+"HP"
			// means the tap was critical and left becomes 7.
			left -= Text("EnemyHP") == ChangeToUnit(left - critical) + "HP" ? critical : StaticStatus_ResultDamageAndGold.resultDamage_Player;
			Assert.Equal(ChangeToUnit(left) + "HP", Text("EnemyHP"));
			// The bar must equal left/hp to 3 decimals.
			Assert.Equal(left / hp, BattlePlay.HpBar(), 3);
		}

		while(BattlePlay.Alive()){
			Commands.Execute("click tap");
		}
		Assert.True(StaticStatus_Game.nowGold > 0);
		// Gold is credited as soon as the enemy dies, but the HUD still reads 0 until the coins
		// land. After 2 s the text matches, and the next enemy has the same full HP as the first.
		Assert.Equal("0", Text("Gold"));
		Commands.Execute("wait 2");
		Assert.Equal(ChangeToUnit(StaticStatus_Game.nowGold), Text("Gold"));
		Assert.Equal(ChangeToUnit(hp) + "HP", Text("EnemyHP"));
		Assert.Equal(1f, BattlePlay.HpBar());
	}

	[Fact]
	public void AKillQuestClearsAndItsClaimPaysGoldAndBuildsTheNextQuest(){
		TestSetup.Battle();
		for(int kill = 1; kill <= 4; kill++){
			BattlePlay.Kill();
		}
		Assert.Equal("4/5", Text("Progress"));
		Assert.False(SceneButtons.IsShown("quest claim"));
		// Kill(0) skips the wait so the clear banner is still on screen when it is read.
		BattlePlay.Kill(0);
		Assert.Equal("5/5", Text("Progress"));
		Assert.Equal("QUEST CLEAR", Text("QuestClearBanner(Clone)"));
		Commands.Execute("wait 2");
		// The reward is 5 times nowGoldValue; for example, a value of 3 shows "15 GOLD".
		double gold = StaticStatus_Game.nowGold, pay = 5 * StaticStatus_Game.nowGoldValue;
		Assert.Equal(ChangeToUnit(pay) + " GOLD", Text("Reward"));

		Commands.Execute("click quest claim");
		Assert.Equal(gold + pay, StaticStatus_Game.nowGold);
		Assert.Equal("Quest 2", Text("QuestNumber"));
		// Claiming moves on to quest 2, a 3-kill quest starting at 0/3.
		Assert.Equal("0/3", Text("Progress"));
		Assert.False(SceneButtons.IsShown("quest claim"));
		Commands.Execute("wait 3");
		Assert.Equal(ChangeToUnit(gold + pay), Text("Gold"));
	}

	[Fact]
	public void SpecificKillTapAndCollectGoldQuestsCountOnlyTheirOwn(){
		// The quest is rebuilt at number 2; its target is the first name in its enemy list.
		BattlePlay.BattleWith(() => { StaticStatus_Quest.NowQuest.nowQuestNumber = 2; Utility_Quest.CalculateQuest(); });
		string target = StaticStatus_Quest.NowQuest.listEnemyQuest[0];
		// Only kills of the target name advance the progress; 40 kills bound the search, and any
		// other name leaves the count unchanged.
		for(int kills = 0, done = 0; done < 3; kills++){
			Assert.True(kills < 40);
			bool counts = Text("EnemyName") == target;
			BattlePlay.Kill();
			done += counts ? 1 : 0;
			Assert.Equal(done + "/3", Text("Progress"));
		}
		Commands.Execute("click quest claim");
		Assert.Equal("Tap Enemy 30 Times", Text("Description"));
		BattlePlay.Tap(29);
		Assert.Equal("29/30", Text("Progress"));
		BattlePlay.Tap(1);
		Assert.Equal("30/30", Text("Progress"));

		Commands.Execute("click quest claim");
		Assert.StartsWith("Collect ", Text("Description"));
		double gold = StaticStatus_Game.nowGold;
		BattlePlay.Kill();
		// A gold quest's progress starts with the gold earned since the quest began, formatted in
		// units.
		Assert.StartsWith(ChangeToUnit(StaticStatus_Game.nowGold - gold) + "/", Text("Progress"));
	}

	[Fact]
	public void TheBossComesWithItsTimerAndItsKillClearsTheQuestAndEvery15thTheBackground(){
		// Quest 15 is set up so that its boss kill also changes the background sprite.
		BattlePlay.BattleWith(() => { StaticStatus_Quest.NowQuest.nowQuestNumber = 15; Utility_Quest.CalculateQuest(); });
		Image background = GameObject.Find("BG").GetComponent<Image>();
		Sprite before = background.sprite;
		Assert.Null(Text("BossTimer"));
		Commands.Execute("click quest fight boss");
		Assert.Equal(StaticStatus_Quest.NowQuest.listEnemyQuest[0], Text("EnemyName"));
		// The timer starts at 30.00s while the boss banner shows.
		Assert.Equal("30.00s", Text("BossTimer"));
		Assert.Equal("BIG BOSS", Text("BigBossBanner(Clone)"));
		Assert.True(SceneButtons.IsShown("quest cancel boss"));
		Commands.Execute("wait 3");
		// After the 3 s wait, the timer, parsed with the invariant culture and rounded to one
		// decimal, must read 29.0.
		Assert.Equal(29.0, double.Parse(Text("BossTimer").TrimEnd('s'), CultureInfo.InvariantCulture), 1);

		BattlePlay.Kill(0);
		Assert.Equal("BOSS DEFEATED", Text("BossClearBanner(Clone)"));
		Assert.Equal("Quest 16", Text("QuestNumber"));
		Commands.Execute("wait 2");
		Assert.NotSame(before, background.sprite);
	}

	[Fact]
	public void ABossThatTimesOutOrIsCancelledSendsTheQuestBack(){
		// Quest 5 is set up so its boss can be cancelled and then allowed to time out.
		BattlePlay.BattleWith(() => { StaticStatus_Quest.NowQuest.nowQuestNumber = 5; Utility_Quest.CalculateQuest(); });
		string boss = StaticStatus_Quest.NowQuest.listEnemyQuest[0];
		Commands.Execute("click quest fight boss");
		Assert.Equal(boss, Text("EnemyName"));
		Commands.Execute("click quest cancel boss");
		Assert.Equal("BOSS FIGHT CANCELLED", Text("CancelBossBanner(Clone)"));
		// Both cancelling and timing out replace the boss with another enemy, bring the fight
		// button back and keep the quest at 5.
		Assert.NotEqual(boss, Text("EnemyName"));
		Assert.True(SceneButtons.IsShown("quest fight boss"));

		Commands.Execute("click quest fight boss");
		Commands.Execute("wait 30.2");
		Assert.Equal("TIME OUT", Text("TimeOutBanner(Clone)"));
		Assert.NotEqual(boss, Text("EnemyName"));
		Assert.Null(Text("BossTimer"));
		Assert.True(SceneButtons.IsShown("quest fight boss"));
		Assert.Equal("Quest 5", Text("QuestNumber"));
	}

	[Fact]
	public void ChestsAfterQuest5PayGoldOrAPremiumGift(){
		UnityEngine.Random.InitState(5); // the first enemy comes with the usual chances: no premium chest
		BattlePlay.BattleWith(() => { StaticStatus_Quest.NowQuest.nowQuestNumber = 6; Utility_Quest.CalculateQuest(); });
		// Chances of 0 and 100 make the next enemy a normal chest; raising the premium chance to
		// 100 afterwards makes the enemy after that a premium chest.
		StaticStatus_Game.chancePremiumChest = 0;
		StaticStatus_Game.chanceNormalChest = 100;
		BattlePlay.Kill();
		Assert.Equal("NORMAL CHEST", Text("EnemyName"));
		StaticStatus_Game.chancePremiumChest = 100;
		double gold = StaticStatus_Game.nowGold;
		BattlePlay.Kill();
		// A normal chest pays resultGoldChest times (nowGoldNumber + 3); for example, 10 and 2
		// give 50.
		Assert.Equal(StaticStatus_ResultDamageAndGold.resultGoldChest * (StaticStatus_Game.nowGoldNumber + 3), StaticStatus_Game.nowGold - gold);
		Assert.Equal(ChangeToUnit(StaticStatus_Game.nowGold), Text("Gold"));

		Assert.Equal("PREMIUM CHEST", Text("EnemyName"));
		BattlePlay.Kill(0);
		// A premium chest gives either one more minute of auto finger or gems reaching 3.
		Assert.True(StaticStatus_Player.isAutoAttack ? Text("ChestMessage") == "AUTO FINGER +1MIN" : StaticStatus_Game.nowGem == 3);
	}
}
