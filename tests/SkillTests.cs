/*
 * Exercises the four skills in the battle scene: unlocking by player level, buying and upgrading
 * with gold, using them, and their duration and cooldown timers, including cooldown time that
 * passes while the game is paused or closed. BattleAt writes a level and gold into the save and
 * restarts so the run starts from them. The two time-away tests set the PlayerPrefs key
 * skillDateTime 40 seconds into the past before resume or restart and expect the remaining
 * cooldown to drop by about that much.
 */
using System;
using UnityEngine;
using Xunit;

// Buy, upgrade and use the four skills.
public class SkillTests {
	// A battle whose save holds the player level and gold (levelling up by play would take too long).
	static void BattleAt(int level, double gold){
		TestSetup.Battle();
		StaticStatus_Player.level = level;
		StaticStatus_Game.nowGold = gold;
		Utility_SaveLoadGame.SaveData();
		TestSetup.Restart("EagleBattle");
		Host.RunSeconds(1);
		Commands.Execute("click tutorial close");
	}

	/// <summary>
	/// Formats a number as the game's labels do, so expected texts follow the game's unit rules
	/// instead of hard-coded strings.
	/// </summary>
	static string Unit(double value){
		return ChangeNumberToUnit.ChangeToUnit(value);
	}

	[Fact]
	public void SkillsUnlockAtTheirPlayerLevelAndGoldBuysAndUpgradesThem(){
		TestSetup.Battle();
		Commands.Execute("click Skill");
		Assert.Equal("Unlock At Lv. 20", Commands.TextOf("Skill_1/LockText/Unlock"));
		Assert.False(SceneButtons.IsShown("skill 1"));

		// Level 80 unlocks skills 1 and 2 but not skill 3 (level 145) or skill 4 (level 240).
		BattleAt(80, 20000);
		Commands.Execute("click Skill");
		Assert.Equal("Unlock At Lv. 145", Commands.TextOf("Skill_3/LockText/Unlock"));
		Assert.Equal("Unlock At Lv. 240", Commands.TextOf("Skill_4/LockText/Unlock"));
		Assert.False(SceneButtons.IsShown("skill 3") || SceneButtons.IsShown("skill 4"));
		Assert.Equal("Buy", Commands.TextOf("Skill_2/UpgradeButton/Foreground/Caption"));
		Commands.Execute("click skill 1 2"); // buy 127, upgrade 136
		Commands.Execute("click skill 2 2"); // buy 9.76K; the 10.49K upgrade is more than is left

		Assert.Equal("Lv. 2", Commands.TextOf("Skill_1/NormalText/Level"));
		Assert.Equal("Lv. 1", Commands.TextOf("Skill_2/NormalText/Level"));
		Assert.Equal("Upgrade : 10.49K", Commands.TextOf("Skill_2/NormalText/Cost"));
		// 20000 − 127 − 136 − 9760 = 9977 gold remain, below the 10.49K upgrade, so the second
		// click on skill 2 bought nothing.
		Assert.Equal(20000 - 127 - 136 - 9760, StaticStatus_Game.nowGold);
		Assert.Equal(Unit(StaticStatus_Game.nowGold), Commands.TextOf("Gold"));
		// Skill 1 is owned, so its use button shows no lock text, while skill 3 is still locked.
		Assert.Null(Commands.TextOf("Use_Skill_1/Lock"));
		Assert.Equal("BERSERK LOCKED", Commands.TextOf("Use_Skill_3/Lock"));
	}

	[Fact]
	public void MeteorAndStormDamageBerserkRaisesTapsHolyLightRaisesGold(){
		// Level 240 unlocks all four skills, and 1e12 gold pays for each first level.
		BattleAt(240, 1e12);
		Commands.Execute("click Skill");
		Commands.Execute("click skill 1 1");
		Commands.Execute("click skill 2 1");
		Commands.Execute("click skill 3 1");
		Commands.Execute("click skill 4 1");
		Commands.Execute("click Skill");
		// Base tap damage, to which the damage texts below are compared: Berserk ×1.5, Meteor Dash
		// ×2, storm ×0.7.
		double tap = StaticStatus_ResultDamageAndGold.resultDamage_Player;
		double gold = StaticStatus_Game.nowGold;
		Commands.Execute("click tap"); // one tap kills at this level
		// Gold from one ordinary kill, the yardstick for the Holy Light check below.
		double normalKill = StaticStatus_Game.nowGold - gold;
		// Meteor Dash lands on the dying enemy: no second kill, no second gold.
		gold = StaticStatus_Game.nowGold;
		Commands.Execute("click use 1 1");
		Assert.Equal(gold, StaticStatus_Game.nowGold);
		Assert.Equal("1/5", Commands.TextOf("Quest/Progress"));

		Commands.Execute("wait 2");
		Commands.Execute("click use 3 1");
		Commands.Execute("pause"); // a pause keeps the rest of Berserk's duration
		Commands.Execute("resume");
		Commands.Execute("wait 1");
		Commands.Execute("click tap");
		// Berserk multiplies tap damage by 1.5 and is still in force after the pause and resume.
		Assert.Equal(Unit(tap * 1.5), Commands.TextOf("SkillText(Clone)"));

		Commands.Execute("wait 60"); // Meteor Dash cools down
		Commands.Execute("click use 4 1");
		gold = StaticStatus_Game.nowGold;
		Commands.Execute("click use 1 1");
		Assert.Equal(Unit(tap * 2), Commands.TextOf("SkillText(Clone)"));
		Assert.Equal("0HP", Commands.TextOf("EnemyHP"));
		// With Holy Light on, the Meteor Dash kill yields more than ten times an ordinary kill's
		// gold.
		Assert.True(StaticStatus_Game.nowGold - gold > 10 * normalKill);

		Commands.Execute("wait 2");
		Commands.Execute("click use 2 1");
		Assert.Equal(Unit(tap * 0.7f), Commands.TextOf("SkillText(Clone)"));
		// Four kills so far: the first tap, the Berserk tap, the second Meteor Dash and the storm.
		Assert.Equal("4/5", Commands.TextOf("Quest/Progress"));
	}

	[Fact]
	public void ASkillRunsItsDurationThenCoolsDownThenCanBeUsedAgain(){
		// Level 20 unlocks only skill 1, and 1000 gold covers its 127 price.
		BattleAt(20, 1000);
		Commands.Execute("click Skill");
		Commands.Execute("click skill 1 1");
		Commands.Execute("click Skill");
		Commands.Execute("click use 1 1");
		Assert.Equal("1/5", Commands.TextOf("Quest/Progress"));
		Assert.Equal("00:01", Commands.TextOf("Use_Skill_1/Time")); // the 0.7 s duration

		Commands.Execute("wait 2");
		// The cooldown starts after the 0.7 s duration: 60 − (2 − 0.7) = 58.7 s, shown as 00:58.
		Assert.Equal("00:58", Commands.TextOf("Use_Skill_1/Time"));
		// A use during cooldown does nothing, so progress stays at 1/5.
		Commands.Execute("click use 1 1");
		Commands.Execute("wait 2");
		Assert.Equal("1/5", Commands.TextOf("Quest/Progress"));

		// Another 57 s runs the cooldown out, and the time label disappears.
		Commands.Execute("wait 57");
		Assert.Null(Commands.TextOf("Use_Skill_1/Time"));
		Commands.Execute("click use 1 1");
		Assert.Equal("2/5", Commands.TextOf("Quest/Progress"));
	}

	// Uses Meteor Dash, lets its cooldown start and returns the seconds it has left.
	static float StartMeteorCooldown(){
		BattleAt(20, 1000);
		Commands.Execute("click Skill");
		Commands.Execute("click skill 1 1");
		Commands.Execute("click Skill");
		Commands.Execute("click use 1 1");
		Commands.Execute("wait 2");
		return StaticStatus_Button.SkillButton_1.nowCoolDownTime;
	}

	[Fact]
	public void TimeAwayWhilePausedShortensTheCooldown(){
		float left = StartMeteorCooldown();
		Commands.Execute("pause");
		// Moves the stored moment 40 s into the past, as if the game had stayed paused that long,
		// before resume reads it.
		PlayerPrefs.SetString("skillDateTime", DateTime.Now.AddSeconds(-40).ToString());
		Commands.Execute("resume");
		Commands.Execute("wait 1");

		// 40 s away plus up to 2 s of play and rounding, hence the range from left − 42 to left −
		// 40.
		Assert.InRange(StaticStatus_Button.SkillButton_1.nowCoolDownTime, left - 42, left - 40);
		// About 58 − 41 = 17 s remain, so the label reads 00:1 followed by one more digit.
		Assert.StartsWith("00:1", Commands.TextOf("Use_Skill_1/Time"));
	}

	[Fact]
	public void TimeAwayBetweenRunsShortensTheCooldown(){
		float left = StartMeteorCooldown();
		Commands.Execute("quit");
		// The same back-dated moment, this time read by a new run after quit and restart.
		PlayerPrefs.SetString("skillDateTime", DateTime.Now.AddSeconds(-40).ToString());
		TestSetup.Restart("EagleBattle");
		Commands.Execute("wait 1");

		Assert.InRange(StaticStatus_Button.SkillButton_1.nowCoolDownTime, left - 42, left - 40);
		Assert.StartsWith("00:1", Commands.TextOf("Use_Skill_1/Time"));
	}
}
