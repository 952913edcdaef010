/*
 * Keeps ten achievements in StaticStatus_Button.AchievementButton_1 to _10, each holding a
 * progress value, a star index, a goal and a gem reward. Progress for most of them is counted in
 * the static totals below and then copied into the button's nowProgress. Achievements 7 and 8 have
 * no total and update nowProgress directly. CheckProgressAchievement raises progress for one
 * event. ClaimRewardAchievement pays gems and moves up one star, then calls CalculateAchievement
 * to set the goal and reward for the new star. LoadAchievementData must run after saved progress
 * is in the buttons and before the first check, so the totals continue from it.
 */
using UnityEngine;

/// <summary>
/// Static helpers for the ten achievements, keyed by the names "achievement_1_tapEnemy" to
/// "achievement_10_useMagicStorm"; any other name matches no branch and changes nothing.
/// </summary>
public class Utility_Achievement : MonoBehaviour
{
	// Totals shown by the statistics panel. Each follows its achievement's nowProgress.
	public static double achievement_1_totalTapEnemy;
	/// <summary>
	/// No total exists for achievements 7 and 8; their branches below read and write
	/// AchievementButton_7 and _8.nowProgress themselves.
	/// </summary>
	public static double achievement_2_killEnemy;
	public static double achievement_3_killBoss;
	public static double achievement_4_openChest;
	public static double achievement_5_collectGold;
	public static double achievement_6_reachQuest;
	public static double achievement_9_useMeteorDash;
	public static double achievement_10_useMagicStorm;

	/// <summary>
	/// The save keeps only nowProgress and nowProgress_Star, so the totals are taken from nowProgress.
	/// </summary>
	public static void LoadAchievementData ()
	{
		// Call this after the save has filled the buttons and before any CheckProgressAchievement.
		// A total still at 0 would otherwise be incremented to 1 and copied over a saved
		// nowProgress of, say, 400.
		achievement_1_totalTapEnemy = StaticStatus_Button.AchievementButton_1.nowProgress;
		achievement_2_killEnemy = StaticStatus_Button.AchievementButton_2.nowProgress;
		achievement_3_killBoss = StaticStatus_Button.AchievementButton_3.nowProgress;
		achievement_4_openChest = StaticStatus_Button.AchievementButton_4.nowProgress;
		achievement_5_collectGold = StaticStatus_Button.AchievementButton_5.nowProgress;
		achievement_6_reachQuest = StaticStatus_Button.AchievementButton_6.nowProgress;
		achievement_9_useMeteorDash = StaticStatus_Button.AchievementButton_9.nowProgress;
		achievement_10_useMagicStorm = StaticStatus_Button.AchievementButton_10.nowProgress;
	}

	/// <summary>
	/// Sets the goal and gem reward of the achievement's current star; call after any star change.
	/// </summary>
	public static void CalculateAchievement (string achievementName)
	{
		// Goal and reward depend only on the star index, never on progress. After a claim moves
		// star 0 to star 1, this call fetches star 1's goal, and progress is compared against that
		// goal from then on.
		if (achievementName == "achievement_1_tapEnemy") {
			StaticStatus_Button.AchievementButton_1.maxProgress = EagleEquationFormula.EF_Achievement_1.MaxProgressAchievement (StaticStatus_Button.AchievementButton_1.nowProgress_Star);
			StaticStatus_Button.AchievementButton_1.reward = EagleEquationFormula.EF_Achievement_1.RewardAchievement (StaticStatus_Button.AchievementButton_1.nowProgress_Star);
		} else if (achievementName == "achievement_2_killEnemy") {
			StaticStatus_Button.AchievementButton_2.maxProgress = EagleEquationFormula.EF_Achievement_2.MaxProgressAchievement (StaticStatus_Button.AchievementButton_2.nowProgress_Star);
			StaticStatus_Button.AchievementButton_2.reward = EagleEquationFormula.EF_Achievement_2.RewardAchievement (StaticStatus_Button.AchievementButton_2.nowProgress_Star);
		} else if (achievementName == "achievement_3_killBoss") {
			StaticStatus_Button.AchievementButton_3.maxProgress = EagleEquationFormula.EF_Achievement_3.MaxProgressAchievement (StaticStatus_Button.AchievementButton_3.nowProgress_Star);
			StaticStatus_Button.AchievementButton_3.reward = EagleEquationFormula.EF_Achievement_3.RewardAchievement (StaticStatus_Button.AchievementButton_3.nowProgress_Star);
		} else if (achievementName == "achievement_4_openChest") {
			StaticStatus_Button.AchievementButton_4.maxProgress = EagleEquationFormula.EF_Achievement_4.MaxProgressAchievement (StaticStatus_Button.AchievementButton_4.nowProgress_Star);
			StaticStatus_Button.AchievementButton_4.reward = EagleEquationFormula.EF_Achievement_4.RewardAchievement (StaticStatus_Button.AchievementButton_4.nowProgress_Star);
		} else if (achievementName == "achievement_5_collectGold") {
			StaticStatus_Button.AchievementButton_5.maxProgress = EagleEquationFormula.EF_Achievement_5.MaxProgressAchievement (StaticStatus_Button.AchievementButton_5.nowProgress_Star);
			StaticStatus_Button.AchievementButton_5.reward = EagleEquationFormula.EF_Achievement_5.RewardAchievement (StaticStatus_Button.AchievementButton_5.nowProgress_Star);
		} else if (achievementName == "achievement_6_reachQuest") {
			StaticStatus_Button.AchievementButton_6.maxProgress = EagleEquationFormula.EF_Achievement_6.MaxProgressAchievement (StaticStatus_Button.AchievementButton_6.nowProgress_Star);
			StaticStatus_Button.AchievementButton_6.reward = EagleEquationFormula.EF_Achievement_6.RewardAchievement (StaticStatus_Button.AchievementButton_6.nowProgress_Star);
		} else if (achievementName == "achievement_7_reachEagleDPS") {
			StaticStatus_Button.AchievementButton_7.maxProgress = EagleEquationFormula.EF_Achievement_7.MaxProgressAchievement (StaticStatus_Button.AchievementButton_7.nowProgress_Star);
			StaticStatus_Button.AchievementButton_7.reward = EagleEquationFormula.EF_Achievement_7.RewardAchievement (StaticStatus_Button.AchievementButton_7.nowProgress_Star);
		} else if (achievementName == "achievement_8_levelUpTeam") {
			StaticStatus_Button.AchievementButton_8.maxProgress = EagleEquationFormula.EF_Achievement_8.MaxProgressAchievement (StaticStatus_Button.AchievementButton_8.nowProgress_Star);
			StaticStatus_Button.AchievementButton_8.reward = EagleEquationFormula.EF_Achievement_8.RewardAchievement (StaticStatus_Button.AchievementButton_8.nowProgress_Star);
		} else if (achievementName == "achievement_9_useMeteorDash") {
			StaticStatus_Button.AchievementButton_9.maxProgress = EagleEquationFormula.EF_Achievement_9.MaxProgressAchievement (StaticStatus_Button.AchievementButton_9.nowProgress_Star);
			StaticStatus_Button.AchievementButton_9.reward = EagleEquationFormula.EF_Achievement_9.RewardAchievement (StaticStatus_Button.AchievementButton_9.nowProgress_Star);
		} else if (achievementName == "achievement_10_useMagicStorm") {
			StaticStatus_Button.AchievementButton_10.maxProgress = EagleEquationFormula.EF_Achievement_10.MaxProgressAchievement (StaticStatus_Button.AchievementButton_10.nowProgress_Star);
			StaticStatus_Button.AchievementButton_10.reward = EagleEquationFormula.EF_Achievement_10.RewardAchievement (StaticStatus_Button.AchievementButton_10.nowProgress_Star);
		}
	}

	/// <summary>
	/// Call once for the event just reported. Progress is never reset: the goals of later stars are
	/// totals, e.g. 500 then 1500 taps.
	/// </summary>
	public static void CheckProgressAchievement (string achievementName)
	{
		// Each call adds exactly one tap. The total is the source and nowProgress is overwritten
		// from it, so a value written straight into nowProgress is lost on the next tap.
		if (achievementName == "achievement_1_tapEnemy") {
			achievement_1_totalTapEnemy ++;
			StaticStatus_Button.AchievementButton_1.nowProgress = achievement_1_totalTapEnemy;
		} else if (achievementName == "achievement_2_killEnemy") {
			// Contains is ordinal and case-sensitive, so only names holding the exact text "CHEST"
			// are excluded. Such a defeat counts toward achievement 4 instead, and any single
			// defeat counts toward at most one of the two.
			if (!StaticStatus_Enemy.name.Contains ("CHEST")) {
				achievement_2_killEnemy ++;
				StaticStatus_Button.AchievementButton_2.nowProgress = achievement_2_killEnemy;
			}
		} else if (achievementName == "achievement_3_killBoss") {
			// Runs before the kill moves the quest on, so isFightBoss still tells a boss kill.
			if (StaticStatus_Quest.NowQuest.isFightBoss) {
				achievement_3_killBoss ++;
				StaticStatus_Button.AchievementButton_3.nowProgress = achievement_3_killBoss;
			}
		} else if (achievementName == "achievement_4_openChest") {
			if (StaticStatus_Enemy.name.Contains ("CHEST")) {
				achievement_4_openChest ++;
				StaticStatus_Button.AchievementButton_4.nowProgress = achievement_4_openChest;
			}
		} else if (achievementName == "achievement_5_collectGold") {
			// Counted as Utility_Quest counts COLLECTGOLD: the gold just given, value times count.
			achievement_5_collectGold += StaticStatus_Game.valueShowGold * StaticStatus_Game.numShowGold;
			StaticStatus_Button.AchievementButton_5.nowProgress = achievement_5_collectGold;
		} else if (achievementName == "achievement_6_reachQuest") {
			// This takes the current quest number as it stands rather than adding to it, so
			// reporting the same quest twice changes nothing.
			achievement_6_reachQuest = StaticStatus_Quest.NowQuest.nowQuestNumber;
			StaticStatus_Button.AchievementButton_6.nowProgress = achievement_6_reachQuest;
		} else if (achievementName == "achievement_7_reachEagleDPS") {
			// Keeps the highest team damage seen so far. With nowProgress 900 and teamDamage 750,
			// it stays at 900.
			if (StaticStatus_Game.teamDamage > StaticStatus_Button.AchievementButton_7.nowProgress) {
				StaticStatus_Button.AchievementButton_7.nowProgress = StaticStatus_Game.teamDamage;
			}
		} else if (achievementName == "achievement_8_levelUpTeam") {
			// This has no total to reload from, so LoadAchievementData leaves it as saved.
			StaticStatus_Button.AchievementButton_8.nowProgress ++;
		} else if (achievementName == "achievement_9_useMeteorDash") {
			achievement_9_useMeteorDash ++;
			StaticStatus_Button.AchievementButton_9.nowProgress = achievement_9_useMeteorDash;
		} else if (achievementName == "achievement_10_useMagicStorm") {
			achievement_10_useMagicStorm ++;
			StaticStatus_Button.AchievementButton_10.nowProgress = achievement_10_useMagicStorm;
		}
	}

	/// <summary>
	/// Pays the reward as gems when the goal is reached and a star is left, then moves to the next star.
	/// valueShowGem and numShowGem are set for the gem coins the calculator spawns.
	/// </summary>
	public static void ClaimRewardAchievement (string achievementName)
	{
		if (achievementName == "achievement_1_tapEnemy") {
			// Both tests must pass: the goal is reached and a star is left. For example, with
			// nowProgress 1600, a goal of 500, and star 0 of 3, this pays star 0's reward and
			// moves to star 1. One call pays at most one star even if progress already passes
			// several goals; a further call checks it against star 1's goal.
			if (StaticStatus_Button.AchievementButton_1.nowProgress >= StaticStatus_Button.AchievementButton_1.maxProgress && StaticStatus_Button.AchievementButton_1.nowProgress_Star < StaticStatus_Button.AchievementButton_1.maxProgress_Star) {
				// Each gem coin is worth 1, so numShowGem is the gem count. A reward of 5 spawns 5
				// coins and adds 5 to nowGem. If the test fails, both fields keep their earlier
				// values, so the coins should only be spawned when the star rose.
				StaticStatus_Game.valueShowGem = 1;
				StaticStatus_Game.numShowGem = StaticStatus_Button.AchievementButton_1.reward;
				StaticStatus_Game.nowGem += StaticStatus_Game.valueShowGem * StaticStatus_Game.numShowGem;
				// maxProgress and reward still hold the old star's values until
				// CalculateAchievement runs at the end.
				StaticStatus_Button.AchievementButton_1.nowProgress_Star ++;
			}
		} else if (achievementName == "achievement_2_killEnemy") {
			if (StaticStatus_Button.AchievementButton_2.nowProgress >= StaticStatus_Button.AchievementButton_2.maxProgress && StaticStatus_Button.AchievementButton_2.nowProgress_Star < StaticStatus_Button.AchievementButton_2.maxProgress_Star) {
				StaticStatus_Game.valueShowGem = 1;
				StaticStatus_Game.numShowGem = StaticStatus_Button.AchievementButton_2.reward;
				StaticStatus_Game.nowGem += StaticStatus_Game.valueShowGem * StaticStatus_Game.numShowGem;
				StaticStatus_Button.AchievementButton_2.nowProgress_Star ++;
			}
		} else if (achievementName == "achievement_3_killBoss") {
			if (StaticStatus_Button.AchievementButton_3.nowProgress >= StaticStatus_Button.AchievementButton_3.maxProgress && StaticStatus_Button.AchievementButton_3.nowProgress_Star < StaticStatus_Button.AchievementButton_3.maxProgress_Star) {
				StaticStatus_Game.valueShowGem = 1;
				StaticStatus_Game.numShowGem = StaticStatus_Button.AchievementButton_3.reward;
				StaticStatus_Game.nowGem += StaticStatus_Game.valueShowGem * StaticStatus_Game.numShowGem;
				StaticStatus_Button.AchievementButton_3.nowProgress_Star ++;
			}
		} else if (achievementName == "achievement_4_openChest") {
			if (StaticStatus_Button.AchievementButton_4.nowProgress >= StaticStatus_Button.AchievementButton_4.maxProgress && StaticStatus_Button.AchievementButton_4.nowProgress_Star < StaticStatus_Button.AchievementButton_4.maxProgress_Star) {
				StaticStatus_Game.valueShowGem = 1;
				StaticStatus_Game.numShowGem = StaticStatus_Button.AchievementButton_4.reward;
				StaticStatus_Game.nowGem += StaticStatus_Game.valueShowGem * StaticStatus_Game.numShowGem;
				StaticStatus_Button.AchievementButton_4.nowProgress_Star ++;
			}
		} else if (achievementName == "achievement_5_collectGold") {
			if (StaticStatus_Button.AchievementButton_5.nowProgress >= StaticStatus_Button.AchievementButton_5.maxProgress && StaticStatus_Button.AchievementButton_5.nowProgress_Star < StaticStatus_Button.AchievementButton_5.maxProgress_Star) {
				StaticStatus_Game.valueShowGem = 1;
				StaticStatus_Game.numShowGem = StaticStatus_Button.AchievementButton_5.reward;
				StaticStatus_Game.nowGem += StaticStatus_Game.valueShowGem * StaticStatus_Game.numShowGem;
				StaticStatus_Button.AchievementButton_5.nowProgress_Star ++;
			}
		} else if (achievementName == "achievement_6_reachQuest") {
			if (StaticStatus_Button.AchievementButton_6.nowProgress >= StaticStatus_Button.AchievementButton_6.maxProgress && StaticStatus_Button.AchievementButton_6.nowProgress_Star < StaticStatus_Button.AchievementButton_6.maxProgress_Star) {
				StaticStatus_Game.valueShowGem = 1;
				StaticStatus_Game.numShowGem = StaticStatus_Button.AchievementButton_6.reward;
				StaticStatus_Game.nowGem += StaticStatus_Game.valueShowGem * StaticStatus_Game.numShowGem;
				StaticStatus_Button.AchievementButton_6.nowProgress_Star ++;
			}
		} else if (achievementName == "achievement_7_reachEagleDPS") {
			// Here nowProgress is the peak team damage from its check branch rather than a count,
			// but the claim rule is the same.
			if (StaticStatus_Button.AchievementButton_7.nowProgress >= StaticStatus_Button.AchievementButton_7.maxProgress && StaticStatus_Button.AchievementButton_7.nowProgress_Star < StaticStatus_Button.AchievementButton_7.maxProgress_Star) {
				StaticStatus_Game.valueShowGem = 1;
				StaticStatus_Game.numShowGem = StaticStatus_Button.AchievementButton_7.reward;
				StaticStatus_Game.nowGem += StaticStatus_Game.valueShowGem * StaticStatus_Game.numShowGem;
				StaticStatus_Button.AchievementButton_7.nowProgress_Star ++;
			}
		} else if (achievementName == "achievement_8_levelUpTeam") {
			// Achievement 8's progress is incremented on nowProgress itself, so this compares that
			// value directly.
			if (StaticStatus_Button.AchievementButton_8.nowProgress >= StaticStatus_Button.AchievementButton_8.maxProgress && StaticStatus_Button.AchievementButton_8.nowProgress_Star < StaticStatus_Button.AchievementButton_8.maxProgress_Star) {
				StaticStatus_Game.valueShowGem = 1;
				StaticStatus_Game.numShowGem = StaticStatus_Button.AchievementButton_8.reward;
				StaticStatus_Game.nowGem += StaticStatus_Game.valueShowGem * StaticStatus_Game.numShowGem;
				StaticStatus_Button.AchievementButton_8.nowProgress_Star ++;
			}
		} else if (achievementName == "achievement_9_useMeteorDash") {
			if (StaticStatus_Button.AchievementButton_9.nowProgress >= StaticStatus_Button.AchievementButton_9.maxProgress && StaticStatus_Button.AchievementButton_9.nowProgress_Star < StaticStatus_Button.AchievementButton_9.maxProgress_Star) {
				StaticStatus_Game.valueShowGem = 1;
				StaticStatus_Game.numShowGem = StaticStatus_Button.AchievementButton_9.reward;
				StaticStatus_Game.nowGem += StaticStatus_Game.valueShowGem * StaticStatus_Game.numShowGem;
				StaticStatus_Button.AchievementButton_9.nowProgress_Star ++;
			}
		} else if (achievementName == "achievement_10_useMagicStorm") {
			// Last of the ten identical claim branches; only the button and its formula differ
			// between them.
			if (StaticStatus_Button.AchievementButton_10.nowProgress >= StaticStatus_Button.AchievementButton_10.maxProgress && StaticStatus_Button.AchievementButton_10.nowProgress_Star < StaticStatus_Button.AchievementButton_10.maxProgress_Star) {
				StaticStatus_Game.valueShowGem = 1;
				StaticStatus_Game.numShowGem = StaticStatus_Button.AchievementButton_10.reward;
				StaticStatus_Game.nowGem += StaticStatus_Game.valueShowGem * StaticStatus_Game.numShowGem;
				StaticStatus_Button.AchievementButton_10.nowProgress_Star ++;
			}
		}

		// This runs on every call, even when nothing was paid. It then only rewrites the current
		// star's goal and reward with the same values, and for an unknown name it changes nothing.
		CalculateAchievement (achievementName);
	}
}
