/*
 * Calls Utility_Achievement directly on the static game state, with no scene, and checks the ten
 * progress counters, the gem count and the star count it leaves. Each test writes the static
 * fields it reads before acting, since static values stay set from one test to the next in the
 * same run. The claim tests check one star below its goal, at its goal, and at the star limit.
 */
using Xunit;

public class AchievementRulesTests {
	/// <summary>
	/// The ten progress counters in achievement order, so one Assert.Equal compares all of them at
	/// once.
	/// </summary>
	static double[] Progress(){
		return new double[] {
			StaticStatus_Button.AchievementButton_1.nowProgress, StaticStatus_Button.AchievementButton_2.nowProgress,
			StaticStatus_Button.AchievementButton_3.nowProgress, StaticStatus_Button.AchievementButton_4.nowProgress,
			StaticStatus_Button.AchievementButton_5.nowProgress, StaticStatus_Button.AchievementButton_6.nowProgress,
			StaticStatus_Button.AchievementButton_7.nowProgress, StaticStatus_Button.AchievementButton_8.nowProgress,
			StaticStatus_Button.AchievementButton_9.nowProgress, StaticStatus_Button.AchievementButton_10.nowProgress,
		};
	}

	static void NoProgress(){
		StaticStatus_Button.AchievementButton_1.nowProgress = 0;
		StaticStatus_Button.AchievementButton_2.nowProgress = 0;
		StaticStatus_Button.AchievementButton_3.nowProgress = 0;
		StaticStatus_Button.AchievementButton_4.nowProgress = 0;
		StaticStatus_Button.AchievementButton_5.nowProgress = 0;
		StaticStatus_Button.AchievementButton_6.nowProgress = 0;
		StaticStatus_Button.AchievementButton_7.nowProgress = 0;
		StaticStatus_Button.AchievementButton_8.nowProgress = 0;
		StaticStatus_Button.AchievementButton_9.nowProgress = 0;
		StaticStatus_Button.AchievementButton_10.nowProgress = 0;
		Utility_Achievement.LoadAchievementData();
	}

	[Fact]
	public void EachEventMovesItsOwnAchievement(){
		NoProgress();
		StaticStatus_Enemy.name = "RAPTOR";
		StaticStatus_Quest.NowQuest.isFightBoss = true;
		StaticStatus_Game.valueShowGold = 10;
		StaticStatus_Game.numShowGold = 3;
		StaticStatus_Quest.NowQuest.nowQuestNumber = 7;
		StaticStatus_Game.teamDamage = 42;
		string[] events = { "achievement_1_tapEnemy", "achievement_2_killEnemy", "achievement_3_killBoss", "achievement_4_openChest",
			"achievement_5_collectGold", "achievement_6_reachQuest", "achievement_7_reachEagleDPS", "achievement_8_levelUpTeam",
			"achievement_9_useMeteorDash", "achievement_10_useMagicStorm" };
		// Expected value for each event in turn. Gold is 10 × 3 = 30, the quest reaches 7 and team
		// damage 42. The chest count stays 0 because the enemy is RAPTOR, not a chest.
		double[] expected = { 1, 1, 1, 0, 30, 7, 42, 1, 1, 1 };
		double[] before = Progress();
		for(int i = 0; i < events.Length; i++){
			Utility_Achievement.CheckProgressAchievement(events[i]);
			// before carries the expected values of the events already sent, so each step also
			// checks that no other counter moved.
			before[i] = expected[i];
			Assert.Equal(before, Progress());
		}

		// A chest counts as opened, not as a kill; a lower team damage keeps the best.
		StaticStatus_Enemy.name = "NORMAL CHEST";
		StaticStatus_Game.teamDamage = 5;
		Utility_Achievement.CheckProgressAchievement("achievement_2_killEnemy");
		Utility_Achievement.CheckProgressAchievement("achievement_4_openChest");
		Utility_Achievement.CheckProgressAchievement("achievement_7_reachEagleDPS");
		// Only the chest count moves, from 0 to 1. Kills stay at 1, and team damage stays at 42
		// although 5 was reported.
		Assert.Equal(new double[] { 1, 1, 1, 1, 30, 7, 42, 1, 1, 1 }, Progress());
	}

	[Fact]
	public void AClaimBeforeTheGoalPaysNothing(){
		StaticStatus_Button.AchievementButton_2.nowProgress_Star = 0;
		Utility_Achievement.CalculateAchievement("achievement_2_killEnemy");
		// One short of the goal, so the claim must leave both gems and the star count at 0.
		StaticStatus_Button.AchievementButton_2.nowProgress = StaticStatus_Button.AchievementButton_2.maxProgress - 1;
		StaticStatus_Game.nowGem = 0;

		Utility_Achievement.ClaimRewardAchievement("achievement_2_killEnemy");

		Assert.Equal(0, StaticStatus_Game.nowGem);
		Assert.Equal(0, StaticStatus_Button.AchievementButton_2.nowProgress_Star);
	}

	[Fact]
	public void AClaimAtTheGoalPaysGemsAndAStarAndSetsTheNextGoal(){
		StaticStatus_Button.AchievementButton_2.nowProgress_Star = 0;
		// The test reads reward and maxProgress only after this call, made with the star count at
		// 0.
		Utility_Achievement.CalculateAchievement("achievement_2_killEnemy");
		int reward = StaticStatus_Button.AchievementButton_2.reward;
		StaticStatus_Button.AchievementButton_2.nowProgress = StaticStatus_Button.AchievementButton_2.maxProgress;
		StaticStatus_Game.nowGem = 0;

		Utility_Achievement.ClaimRewardAchievement("achievement_2_killEnemy");

		Assert.True(reward > 0);
		Assert.Equal(reward, StaticStatus_Game.nowGem);
		Assert.Equal(1, StaticStatus_Button.AchievementButton_2.nowProgress_Star);
		// After the claim, the goal is the one for star 1.
		Assert.Equal(EagleEquationFormula.EF_Achievement_2.MaxProgressAchievement(1), StaticStatus_Button.AchievementButton_2.maxProgress);
	}

	[Fact]
	public void NoClaimPastTheLastStar(){
		StaticStatus_Button.AchievementButton_2.nowProgress_Star = StaticStatus_Button.AchievementButton_2.maxProgress_Star;
		// double.MaxValue is past any goal, so only the star limit can refuse this claim.
		StaticStatus_Button.AchievementButton_2.nowProgress = double.MaxValue;
		StaticStatus_Game.nowGem = 0;

		Utility_Achievement.ClaimRewardAchievement("achievement_2_killEnemy");

		Assert.Equal(0, StaticStatus_Game.nowGem);
	}
}
