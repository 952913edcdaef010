/*
 * Generates quests and tracks their progress for the game. Every member is static, and all state
 * lives in StaticStatus_Quest.NowQuest, StaticStatus_Game and StaticStatus_Enemy, so every call
 * acts on one global quest. RequestNewQuest raises the quest number and calls CalculateQuest.
 * CalculateQuest picks a type with GenerateQuestType, copies one of sixteen templates into
 * NowQuest, and then randomizes enemies, rewrites plural descriptions and sets the boss name, in
 * that order. The three Check methods advance progress as kills, taps and gold are reported, and
 * each raises its own static flag on the call that completes a quest.
 */
using UnityEngine;

/// <summary>
/// Inherits MonoBehaviour but holds no instance state, so callers use the static members directly.
/// </summary>
public class Utility_Quest : MonoBehaviour {

	/// <summary>
	/// Reset to false at the start of every CheckQuestKillProgress call. It is set true only by the
	/// call that finishes a kill quest or defeats the quest's boss, so it reflects the latest kill
	/// alone.
	/// </summary>
	public static bool isUseClearKillEffect;
	/// <summary>
	/// Reset at the start of every CheckQuestTapProgress call and set true only by the tap that
	/// completes a "TAP" quest.
	/// </summary>
	public static bool isUseClearTapEffect;
	/// <summary>
	/// Reset at the start of every CheckQuestGoldProgress call and set true only by the gold update
	/// that completes a collect-gold or reach-gold quest.
	/// </summary>
	public static bool isUseClearGoldEffect;

	public Utility_Quest () {

	}

	/// <summary>
	/// Counts one kill of StaticStatus_Enemy.name against the current quest. Tap and collect-gold
	/// quests are skipped here because their progress comes from the other Check methods.
	/// </summary>
	public static void CheckQuestKillProgress () {

		// Initialize
		isUseClearKillEffect = false;
		
		// Check that the quest has been already complete
		if (StaticStatus_Quest.NowQuest.isComplete || StaticStatus_Quest.NowQuest.listEnemyQuest [0] == "TAP" || StaticStatus_Quest.NowQuest.listEnemyQuest [0] == "COLLECTGOLD") {
			return;
		}
		
		// A kill counts as a boss kill only on a boss quest during an active fight, and only if
		// the enemy matches slot 0. Boss quests outside a fight fall through to the ordinary
		// counting below.
		if (StaticStatus_Quest.NowQuest.isBossQuest && StaticStatus_Quest.NowQuest.isFightBoss) {
			// Fighting Boss battle
			if (StaticStatus_Enemy.name == StaticStatus_Quest.NowQuest.listEnemyQuest [0]) {
				StaticStatus_Quest.NowQuest.nowQuestProgress ++;
				// Beating the boss goes straight to the next quest instead of setting isComplete.
				// CalculateQuest resets progress to 0, so the increment above does not survive.
				RequestNewQuest ();
				// Raised after the new quest is already in place, so the caller sees the flag
				// alongside the new quest data.
				isUseClearKillEffect = true;
			}
		} else { 
			// Check quest is about kill all enemies or kill specific enemies
			if (StaticStatus_Quest.NowQuest.listEnemyQuest [0] == "ALL") {
				// Mission is to kill all enemies
				StaticStatus_Quest.NowQuest.nowQuestProgress ++;
				
				// Cap quest progress
				if (!StaticStatus_Quest.NowQuest.isComplete) {
					// Clamps progress so it never passes the target. For example, with max 10,
					// progress going from 9 to 10 stores 10, marks the quest complete and raises
					// the flag once, since later calls return early on isComplete.
					if (StaticStatus_Quest.NowQuest.nowQuestProgress >= StaticStatus_Quest.NowQuest.maxQuestProgress) {
						StaticStatus_Quest.NowQuest.nowQuestProgress = StaticStatus_Quest.NowQuest.maxQuestProgress;
						StaticStatus_Quest.NowQuest.isComplete = true;
						isUseClearKillEffect = true;
					}
				}
			} else {
				// Mission is to kill specific enemies

				// Check current enemy sprite is match one of the mission enemy sprite
				bool checkEnemyConditionMatched = false;
				// Scans every slot without breaking. A name listed several times still gives one
				// match, so each kill adds at most one.
				for (int i = 0; i < StaticStatus_Quest.NowQuest.listEnemyQuest.Length; i++) {
					if (StaticStatus_Enemy.name == StaticStatus_Quest.NowQuest.listEnemyQuest [i]) {
						checkEnemyConditionMatched = true;
					}
				}
				// Kills of enemies not named in the list leave progress unchanged and the flag
				// false.
				if (checkEnemyConditionMatched) {
					// Enemy killed is one of the quest criteria
					StaticStatus_Quest.NowQuest.nowQuestProgress ++;
					
					// Cap quest progress
					if (!StaticStatus_Quest.NowQuest.isComplete) {
						if (StaticStatus_Quest.NowQuest.nowQuestProgress >= StaticStatus_Quest.NowQuest.maxQuestProgress) {
							StaticStatus_Quest.NowQuest.nowQuestProgress = StaticStatus_Quest.NowQuest.maxQuestProgress;
							StaticStatus_Quest.NowQuest.isComplete = true;
							isUseClearKillEffect = true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Adds one per call to a quest whose first slot is "TAP"; every other quest type is left
	/// untouched.
	/// </summary>
	public static void CheckQuestTapProgress () {

		// Initialize
		isUseClearTapEffect = false;
		
		// Check that the quest has been already complete
		if (StaticStatus_Quest.NowQuest.isComplete) {
			return;
		}
		
		// Check if the quest is Tap quest
		if (StaticStatus_Quest.NowQuest.listEnemyQuest [0] == "TAP") {
			StaticStatus_Quest.NowQuest.nowQuestProgress ++;
			if (!StaticStatus_Quest.NowQuest.isComplete) {
				// Same clamp as the kill quests. For example, a target of 50 completes on the
				// fiftieth tap, and later taps return early.
				if (StaticStatus_Quest.NowQuest.nowQuestProgress >= StaticStatus_Quest.NowQuest.maxQuestProgress) {
					StaticStatus_Quest.NowQuest.nowQuestProgress = StaticStatus_Quest.NowQuest.maxQuestProgress;
					StaticStatus_Quest.NowQuest.isComplete = true;
					isUseClearTapEffect = true;
				}
			}
		}
	}

	/// <summary>
	/// Handles gold-based quests: COLLECTGOLD adds each batch of gold shown, while REACHGOLD
	/// follows the player's current total. Either one completes at maxQuestProgress and raises
	/// isUseClearGoldEffect on that call.
	/// </summary>
	public static void CheckQuestGoldProgress () {
		
		// Initialize
		isUseClearGoldEffect = false;
		
		// Check that the quest has been already complete
		if (StaticStatus_Quest.NowQuest.isComplete) {
			return;
		}
		
		// Check if the quest is Gold Collect quest
		if (StaticStatus_Quest.NowQuest.listEnemyQuest [0] == "COLLECTGOLD") {
			// Adds the gold just shown as value times count. For example, valueShowGold 20 and
			// numShowGold 3 add 60.
			StaticStatus_Quest.NowQuest.nowQuestProgress += StaticStatus_Game.valueShowGold * StaticStatus_Game.numShowGold;
			if (!StaticStatus_Quest.NowQuest.isComplete) {
				if (StaticStatus_Quest.NowQuest.nowQuestProgress >= StaticStatus_Quest.NowQuest.maxQuestProgress) {
					StaticStatus_Quest.NowQuest.nowQuestProgress = StaticStatus_Quest.NowQuest.maxQuestProgress;
					StaticStatus_Quest.NowQuest.isComplete = true;
					isUseClearGoldEffect = true;
				}
			}
		}
		
		// Check if the quest is Reach Gold quest
		if (StaticStatus_Quest.NowQuest.listEnemyQuest [0] == "REACHGOLD") {
			// Progress keeps the highest gold total seen while the quest is open, so spending gold
			// never lowers it. For example, with a target of 1000, a total of 1200 is stored,
			// clamped to 1000, and completes the quest.
			if (StaticStatus_Game.nowGold > StaticStatus_Quest.NowQuest.nowQuestProgress) {
				// Replace high amount of gold to quest progress
				StaticStatus_Quest.NowQuest.nowQuestProgress = StaticStatus_Game.nowGold;
				if (!StaticStatus_Quest.NowQuest.isComplete) {
					if (StaticStatus_Quest.NowQuest.nowQuestProgress >= StaticStatus_Quest.NowQuest.maxQuestProgress) {
						StaticStatus_Quest.NowQuest.nowQuestProgress = StaticStatus_Quest.NowQuest.maxQuestProgress;
						StaticStatus_Quest.NowQuest.isComplete = true;
						isUseClearGoldEffect = true;
					}
				}
			}
		}
	}

	/// <summary>
	/// The number is raised before CalculateQuest because the quest type, gold formulas, enemy HP
	/// and enemy ranges all key off nowQuestNumber. It is held at maxQuestNumber, so once there,
	/// each new quest reuses the top number.
	/// </summary>
	public static void RequestNewQuest () {

		// Increase quest number
		StaticStatus_Quest.NowQuest.nowQuestNumber ++;
		if (StaticStatus_Quest.NowQuest.nowQuestNumber > StaticStatus_Quest.NowQuest.maxQuestNumber) {
			StaticStatus_Quest.NowQuest.nowQuestNumber = StaticStatus_Quest.NowQuest.maxQuestNumber;
		}

		// Calculate quest
		CalculateQuest ();

		// Result Calculation for Gold Bank
		Utility_ResultDamageAndGold.CalculateResultGold ();
		// Runs the gold and boss result calculations again after CalculateQuest has already run
		// them for the new number.
		Utility_ResultDamageAndGold.CalculateResultBoss ();
	}

	/// <summary>
	/// isFightBoss decides whether CheckQuestKillProgress treats a kill as a boss kill. CancelBoss
	/// and TimeOut both clear it and leave quest progress as it was, while FightBoss sets it.
	/// </summary>
	public static void CancelBoss () {
		// Cancel Fight Boss mode
		StaticStatus_Quest.NowQuest.isFightBoss = false;
	}

	public static void TimeOut () {
		// Go back to current quest
		StaticStatus_Quest.NowQuest.isFightBoss = false;
	}

	/// <summary>
	/// Only matters on boss quests, because the kill check also requires isBossQuest.
	/// </summary>
	public static void FightBoss () {
		// Enter Fight Boss mode
		StaticStatus_Quest.NowQuest.isFightBoss = true;
	}

	/// <summary>
	/// Restores the values derived from the saved quest number without generating a new quest, so
	/// the loaded type, progress and enemy lists stay as they were.
	/// </summary>
	public static void CalculateQuestLoadData () {
		// This function is to calculate quest data while loading

		// Add Game Data by Quest number.
		StaticStatus_Game.nowGoldValue = EagleEquationFormula.EF_Gold.GoldValue (StaticStatus_Quest.NowQuest.nowQuestNumber);
		StaticStatus_Game.nowGoldNumber = EagleEquationFormula.EF_Gold.GoldNumber (StaticStatus_Quest.NowQuest.nowQuestNumber);
		// Enemy HP comes from the same quest number as the gold values, so all three stay in step.
		StaticStatus_Enemy.enemyHP = EagleEquationFormula.EF_HPEnemy.HPEnemy (StaticStatus_Quest.NowQuest.nowQuestNumber);

		// Result Calculation for Gold Bank
		Utility_ResultDamageAndGold.CalculateResultGold ();
		Utility_ResultDamageAndGold.CalculateResultBoss ();
	}

	public static void CalculateQuest () {
		// Generate new Quest and display it
		StaticStatus_Quest.NowQuest.nowQuestType = GenerateQuestType ();
		// A fresh quest starts with zero progress, not complete and outside a boss fight.
		StaticStatus_Quest.NowQuest.nowQuestProgress = 0;
		StaticStatus_Quest.NowQuest.isComplete = false;
		StaticStatus_Quest.NowQuest.isFightBoss = false;
		// Gold value and count are set before the template copy because types 12 and 13 derive
		// their targets from them.
		StaticStatus_Game.nowGoldValue = EagleEquationFormula.EF_Gold.GoldValue (StaticStatus_Quest.NowQuest.nowQuestNumber);
		StaticStatus_Game.nowGoldNumber = EagleEquationFormula.EF_Gold.GoldNumber (StaticStatus_Quest.NowQuest.nowQuestNumber);
		StaticStatus_Enemy.enemyHP = EagleEquationFormula.EF_HPEnemy.HPEnemy (StaticStatus_Quest.NowQuest.nowQuestNumber);
		
		// Result Calculation for Gold Bank
		Utility_ResultDamageAndGold.CalculateResultGold ();
		Utility_ResultDamageAndGold.CalculateResultBoss ();
		
		// Update the quest instant
		if (StaticStatus_Quest.NowQuest.nowQuestType == 0) {
			StaticStatus_Quest.NowQuest.rewardType = StaticStatus_Quest.QuesMainType_0_gem.rewardType;
			StaticStatus_Quest.NowQuest.rewardNumber = StaticStatus_Quest.QuesMainType_0_gem.rewardNumber;
			StaticStatus_Quest.NowQuest.maxQuestProgress = StaticStatus_Quest.QuesMainType_0_gem.maxQuestProgress;
			StaticStatus_Quest.NowQuest.questDescription = StaticStatus_Quest.QuesMainType_0_gem.questDescription;
			StaticStatus_Quest.NowQuest.listEnemyName = StaticStatus_Quest.QuesMainType_0_gem.listEnemyName;
			StaticStatus_Quest.NowQuest.listEnemyQuest = StaticStatus_Quest.QuesMainType_0_gem.listEnemyQuest;
			StaticStatus_Quest.NowQuest.isBossQuest = StaticStatus_Quest.QuesMainType_0_gem.isBossQuest;
			StaticStatus_Quest.NowQuest.isBigBoss = StaticStatus_Quest.QuesMainType_0_gem.isBigBoss;
		} else if (StaticStatus_Quest.NowQuest.nowQuestType == 1) {
			StaticStatus_Quest.NowQuest.rewardType = StaticStatus_Quest.QuesMainType_1_gem.rewardType;
			StaticStatus_Quest.NowQuest.rewardNumber = StaticStatus_Quest.QuesMainType_1_gem.rewardNumber;
			StaticStatus_Quest.NowQuest.maxQuestProgress = StaticStatus_Quest.QuesMainType_1_gem.maxQuestProgress;
			StaticStatus_Quest.NowQuest.questDescription = StaticStatus_Quest.QuesMainType_1_gem.questDescription;
			StaticStatus_Quest.NowQuest.listEnemyName = StaticStatus_Quest.QuesMainType_1_gem.listEnemyName;
			StaticStatus_Quest.NowQuest.listEnemyQuest = StaticStatus_Quest.QuesMainType_1_gem.listEnemyQuest;
			StaticStatus_Quest.NowQuest.isBossQuest = StaticStatus_Quest.QuesMainType_1_gem.isBossQuest;
			StaticStatus_Quest.NowQuest.isBigBoss = StaticStatus_Quest.QuesMainType_1_gem.isBigBoss;
		} else if (StaticStatus_Quest.NowQuest.nowQuestType == 2) {
			StaticStatus_Quest.NowQuest.rewardType = StaticStatus_Quest.QuesMainType_2_gem.rewardType;
			StaticStatus_Quest.NowQuest.rewardNumber = StaticStatus_Quest.QuesMainType_2_gem.rewardNumber;
			StaticStatus_Quest.NowQuest.maxQuestProgress = StaticStatus_Quest.QuesMainType_2_gem.maxQuestProgress;
			StaticStatus_Quest.NowQuest.questDescription = StaticStatus_Quest.QuesMainType_2_gem.questDescription;
			StaticStatus_Quest.NowQuest.listEnemyName = StaticStatus_Quest.QuesMainType_2_gem.listEnemyName;
			StaticStatus_Quest.NowQuest.listEnemyQuest = StaticStatus_Quest.QuesMainType_2_gem.listEnemyQuest;
			StaticStatus_Quest.NowQuest.isBossQuest = StaticStatus_Quest.QuesMainType_2_gem.isBossQuest;
			StaticStatus_Quest.NowQuest.isBigBoss = StaticStatus_Quest.QuesMainType_2_gem.isBigBoss;
		} else if (StaticStatus_Quest.NowQuest.nowQuestType == 3) {
			StaticStatus_Quest.NowQuest.rewardType = StaticStatus_Quest.QuesMainType_0.rewardType;
			StaticStatus_Quest.NowQuest.rewardNumber = StaticStatus_Quest.QuesMainType_0.rewardNumber;
			StaticStatus_Quest.NowQuest.maxQuestProgress = StaticStatus_Quest.QuesMainType_0.maxQuestProgress;
			StaticStatus_Quest.NowQuest.questDescription = StaticStatus_Quest.QuesMainType_0.questDescription;
			StaticStatus_Quest.NowQuest.listEnemyName = StaticStatus_Quest.QuesMainType_0.listEnemyName;
			StaticStatus_Quest.NowQuest.listEnemyQuest = StaticStatus_Quest.QuesMainType_0.listEnemyQuest;
			StaticStatus_Quest.NowQuest.isBossQuest = StaticStatus_Quest.QuesMainType_0.isBossQuest;
			StaticStatus_Quest.NowQuest.isBigBoss = StaticStatus_Quest.QuesMainType_0.isBigBoss;
		} else if (StaticStatus_Quest.NowQuest.nowQuestType == 4) {
			StaticStatus_Quest.NowQuest.rewardType = StaticStatus_Quest.QuesMainType_0_1.rewardType;
			StaticStatus_Quest.NowQuest.rewardNumber = StaticStatus_Quest.QuesMainType_0_1.rewardNumber;
			StaticStatus_Quest.NowQuest.maxQuestProgress = StaticStatus_Quest.QuesMainType_0_1.maxQuestProgress;
			StaticStatus_Quest.NowQuest.questDescription = StaticStatus_Quest.QuesMainType_0_1.questDescription;
			StaticStatus_Quest.NowQuest.listEnemyName = StaticStatus_Quest.QuesMainType_0_1.listEnemyName;
			StaticStatus_Quest.NowQuest.listEnemyQuest = StaticStatus_Quest.QuesMainType_0_1.listEnemyQuest;
			StaticStatus_Quest.NowQuest.isBossQuest = StaticStatus_Quest.QuesMainType_0_1.isBossQuest;
			StaticStatus_Quest.NowQuest.isBigBoss = StaticStatus_Quest.QuesMainType_0_1.isBigBoss;
		} else if (StaticStatus_Quest.NowQuest.nowQuestType == 5) {
			StaticStatus_Quest.NowQuest.rewardType = StaticStatus_Quest.QuesMainType_0_2.rewardType;
			StaticStatus_Quest.NowQuest.rewardNumber = StaticStatus_Quest.QuesMainType_0_2.rewardNumber;
			StaticStatus_Quest.NowQuest.maxQuestProgress = StaticStatus_Quest.QuesMainType_0_2.maxQuestProgress;
			StaticStatus_Quest.NowQuest.questDescription = StaticStatus_Quest.QuesMainType_0_2.questDescription;
			StaticStatus_Quest.NowQuest.listEnemyName = StaticStatus_Quest.QuesMainType_0_2.listEnemyName;
			StaticStatus_Quest.NowQuest.listEnemyQuest = StaticStatus_Quest.QuesMainType_0_2.listEnemyQuest;
			StaticStatus_Quest.NowQuest.isBossQuest = StaticStatus_Quest.QuesMainType_0_2.isBossQuest;
			StaticStatus_Quest.NowQuest.isBigBoss = StaticStatus_Quest.QuesMainType_0_2.isBigBoss;
		} else if (StaticStatus_Quest.NowQuest.nowQuestType == 6) {
			StaticStatus_Quest.NowQuest.rewardType = StaticStatus_Quest.QuesMainType_1.rewardType;
			StaticStatus_Quest.NowQuest.rewardNumber = StaticStatus_Quest.QuesMainType_1.rewardNumber;
			StaticStatus_Quest.NowQuest.maxQuestProgress = StaticStatus_Quest.QuesMainType_1.maxQuestProgress;
			StaticStatus_Quest.NowQuest.questDescription = StaticStatus_Quest.QuesMainType_1.questDescription;
			StaticStatus_Quest.NowQuest.listEnemyName = StaticStatus_Quest.QuesMainType_1.listEnemyName;
			StaticStatus_Quest.NowQuest.listEnemyQuest = StaticStatus_Quest.QuesMainType_1.listEnemyQuest;
			StaticStatus_Quest.NowQuest.isBossQuest = StaticStatus_Quest.QuesMainType_1.isBossQuest;
			StaticStatus_Quest.NowQuest.isBigBoss = StaticStatus_Quest.QuesMainType_1.isBigBoss;
		} else if (StaticStatus_Quest.NowQuest.nowQuestType == 7) {
			StaticStatus_Quest.NowQuest.rewardType = StaticStatus_Quest.QuesMainType_1_2.rewardType;
			StaticStatus_Quest.NowQuest.rewardNumber = StaticStatus_Quest.QuesMainType_1_2.rewardNumber;
			StaticStatus_Quest.NowQuest.maxQuestProgress = StaticStatus_Quest.QuesMainType_1_2.maxQuestProgress;
			StaticStatus_Quest.NowQuest.questDescription = StaticStatus_Quest.QuesMainType_1_2.questDescription;
			StaticStatus_Quest.NowQuest.listEnemyName = StaticStatus_Quest.QuesMainType_1_2.listEnemyName;
			StaticStatus_Quest.NowQuest.listEnemyQuest = StaticStatus_Quest.QuesMainType_1_2.listEnemyQuest;
			StaticStatus_Quest.NowQuest.isBossQuest = StaticStatus_Quest.QuesMainType_1_2.isBossQuest;
			StaticStatus_Quest.NowQuest.isBigBoss = StaticStatus_Quest.QuesMainType_1_2.isBigBoss;
		} else if (StaticStatus_Quest.NowQuest.nowQuestType == 8) {
			StaticStatus_Quest.NowQuest.rewardType = StaticStatus_Quest.QuesMainType_1_3.rewardType;
			StaticStatus_Quest.NowQuest.rewardNumber = StaticStatus_Quest.QuesMainType_1_3.rewardNumber;
			StaticStatus_Quest.NowQuest.maxQuestProgress = StaticStatus_Quest.QuesMainType_1_3.maxQuestProgress;
			StaticStatus_Quest.NowQuest.questDescription = StaticStatus_Quest.QuesMainType_1_3.questDescription;
			StaticStatus_Quest.NowQuest.listEnemyName = StaticStatus_Quest.QuesMainType_1_3.listEnemyName;
			StaticStatus_Quest.NowQuest.listEnemyQuest = StaticStatus_Quest.QuesMainType_1_3.listEnemyQuest;
			StaticStatus_Quest.NowQuest.isBossQuest = StaticStatus_Quest.QuesMainType_1_3.isBossQuest;
			StaticStatus_Quest.NowQuest.isBigBoss = StaticStatus_Quest.QuesMainType_1_3.isBigBoss;
		} else if (StaticStatus_Quest.NowQuest.nowQuestType == 9) {
			StaticStatus_Quest.NowQuest.rewardType = StaticStatus_Quest.QuesMainType_2.rewardType;
			StaticStatus_Quest.NowQuest.rewardNumber = StaticStatus_Quest.QuesMainType_2.rewardNumber;
			StaticStatus_Quest.NowQuest.maxQuestProgress = StaticStatus_Quest.QuesMainType_2.maxQuestProgress;
			StaticStatus_Quest.NowQuest.questDescription = StaticStatus_Quest.QuesMainType_2.questDescription;
			StaticStatus_Quest.NowQuest.listEnemyName = StaticStatus_Quest.QuesMainType_2.listEnemyName;
			StaticStatus_Quest.NowQuest.listEnemyQuest = StaticStatus_Quest.QuesMainType_2.listEnemyQuest;
			StaticStatus_Quest.NowQuest.isBossQuest = StaticStatus_Quest.QuesMainType_2.isBossQuest;
			StaticStatus_Quest.NowQuest.isBigBoss = StaticStatus_Quest.QuesMainType_2.isBigBoss;
		} else if (StaticStatus_Quest.NowQuest.nowQuestType == 10) {
			StaticStatus_Quest.NowQuest.rewardType = StaticStatus_Quest.QuesMainType_2_2.rewardType;
			StaticStatus_Quest.NowQuest.rewardNumber = StaticStatus_Quest.QuesMainType_2_2.rewardNumber;
			StaticStatus_Quest.NowQuest.maxQuestProgress = StaticStatus_Quest.QuesMainType_2_2.maxQuestProgress;
			StaticStatus_Quest.NowQuest.questDescription = StaticStatus_Quest.QuesMainType_2_2.questDescription;
			StaticStatus_Quest.NowQuest.listEnemyName = StaticStatus_Quest.QuesMainType_2_2.listEnemyName;
			StaticStatus_Quest.NowQuest.listEnemyQuest = StaticStatus_Quest.QuesMainType_2_2.listEnemyQuest;
			StaticStatus_Quest.NowQuest.isBossQuest = StaticStatus_Quest.QuesMainType_2_2.isBossQuest;
			StaticStatus_Quest.NowQuest.isBigBoss = StaticStatus_Quest.QuesMainType_2_2.isBigBoss;
		} else if (StaticStatus_Quest.NowQuest.nowQuestType == 11) {
			StaticStatus_Quest.NowQuest.rewardType = StaticStatus_Quest.QuesMainType_2_3.rewardType;
			StaticStatus_Quest.NowQuest.rewardNumber = StaticStatus_Quest.QuesMainType_2_3.rewardNumber;
			StaticStatus_Quest.NowQuest.maxQuestProgress = StaticStatus_Quest.QuesMainType_2_3.maxQuestProgress;
			StaticStatus_Quest.NowQuest.questDescription = StaticStatus_Quest.QuesMainType_2_3.questDescription;
			StaticStatus_Quest.NowQuest.listEnemyName = StaticStatus_Quest.QuesMainType_2_3.listEnemyName;
			StaticStatus_Quest.NowQuest.listEnemyQuest = StaticStatus_Quest.QuesMainType_2_3.listEnemyQuest;
			StaticStatus_Quest.NowQuest.isBossQuest = StaticStatus_Quest.QuesMainType_2_3.isBossQuest;
			StaticStatus_Quest.NowQuest.isBigBoss = StaticStatus_Quest.QuesMainType_2_3.isBigBoss;
		} else if (StaticStatus_Quest.NowQuest.nowQuestType == 12) {
			StaticStatus_Quest.NowQuest.rewardType = StaticStatus_Quest.QuesMainType_3.rewardType;
			StaticStatus_Quest.NowQuest.rewardNumber = StaticStatus_Quest.QuesMainType_3.rewardNumber;
			// The target is seven times value times count. For example, nowGoldValue 10 and
			// nowGoldNumber 5 give 350, and the description shows that amount through
			// ChangeToUnit.
			StaticStatus_Quest.NowQuest.maxQuestProgress = StaticStatus_Game.nowGoldValue * StaticStatus_Game.nowGoldNumber * 7;
			StaticStatus_Quest.NowQuest.questDescription = "Collect " + ChangeNumberToUnit.ChangeToUnit (StaticStatus_Quest.NowQuest.maxQuestProgress) + " Gold";
			StaticStatus_Quest.NowQuest.listEnemyName = StaticStatus_Quest.QuesMainType_3.listEnemyName;
			StaticStatus_Quest.NowQuest.listEnemyQuest = StaticStatus_Quest.QuesMainType_3.listEnemyQuest;
			StaticStatus_Quest.NowQuest.isBossQuest = StaticStatus_Quest.QuesMainType_3.isBossQuest;
			StaticStatus_Quest.NowQuest.isBigBoss = StaticStatus_Quest.QuesMainType_3.isBigBoss;
		} else if (StaticStatus_Quest.NowQuest.nowQuestType == 13) {
			StaticStatus_Quest.NowQuest.rewardType = StaticStatus_Quest.QuesMainType_4.rewardType;
			StaticStatus_Quest.NowQuest.rewardNumber = StaticStatus_Quest.QuesMainType_4.rewardNumber;
			// Same as type 12 with a factor of nine, so the same inputs give 450.
			StaticStatus_Quest.NowQuest.maxQuestProgress = StaticStatus_Game.nowGoldValue * StaticStatus_Game.nowGoldNumber * 9;
			StaticStatus_Quest.NowQuest.questDescription = "Collect " + ChangeNumberToUnit.ChangeToUnit (StaticStatus_Quest.NowQuest.maxQuestProgress) + " Gold";
			StaticStatus_Quest.NowQuest.listEnemyName = StaticStatus_Quest.QuesMainType_4.listEnemyName;
			StaticStatus_Quest.NowQuest.listEnemyQuest = StaticStatus_Quest.QuesMainType_4.listEnemyQuest;
			StaticStatus_Quest.NowQuest.isBossQuest = StaticStatus_Quest.QuesMainType_4.isBossQuest;
			StaticStatus_Quest.NowQuest.isBigBoss = StaticStatus_Quest.QuesMainType_4.isBigBoss;
		} else if (StaticStatus_Quest.NowQuest.nowQuestType == 14) {
			StaticStatus_Quest.NowQuest.rewardType = StaticStatus_Quest.QuesMainType_5.rewardType;
			StaticStatus_Quest.NowQuest.rewardNumber = StaticStatus_Quest.QuesMainType_5.rewardNumber;
			StaticStatus_Quest.NowQuest.maxQuestProgress = StaticStatus_Quest.QuesMainType_5.maxQuestProgress;
			StaticStatus_Quest.NowQuest.questDescription = StaticStatus_Quest.QuesMainType_5.questDescription;
			StaticStatus_Quest.NowQuest.listEnemyName = StaticStatus_Quest.QuesMainType_5.listEnemyName;
			StaticStatus_Quest.NowQuest.listEnemyQuest = StaticStatus_Quest.QuesMainType_5.listEnemyQuest;
			StaticStatus_Quest.NowQuest.isBossQuest = StaticStatus_Quest.QuesMainType_5.isBossQuest;
			StaticStatus_Quest.NowQuest.isBigBoss = StaticStatus_Quest.QuesMainType_5.isBigBoss;
		} else if (StaticStatus_Quest.NowQuest.nowQuestType == 15) {
			StaticStatus_Quest.NowQuest.rewardType = StaticStatus_Quest.QuesMainType_6.rewardType;
			StaticStatus_Quest.NowQuest.rewardNumber = StaticStatus_Quest.QuesMainType_6.rewardNumber;
			StaticStatus_Quest.NowQuest.maxQuestProgress = StaticStatus_Quest.QuesMainType_6.maxQuestProgress;
			StaticStatus_Quest.NowQuest.questDescription = StaticStatus_Quest.QuesMainType_6.questDescription;
			StaticStatus_Quest.NowQuest.listEnemyName = StaticStatus_Quest.QuesMainType_6.listEnemyName;
			StaticStatus_Quest.NowQuest.listEnemyQuest = StaticStatus_Quest.QuesMainType_6.listEnemyQuest;
			StaticStatus_Quest.NowQuest.isBossQuest = StaticStatus_Quest.QuesMainType_6.isBossQuest;
			StaticStatus_Quest.NowQuest.isBigBoss = StaticStatus_Quest.QuesMainType_6.isBigBoss;
		}

		// Adjust enemy name in list to scale up gold (enemy stay in list and number will be change to different enemy)
		ChangeEnemyInList ();

		// Change special description (eg. Chicken, Chickens)
		ChangeSpecificKill ();

		// Check if quest is boss quest, then generate boss enemy name.
		CheckBossQuest ();
	}

	/// <summary>
	/// Picks the next quest type from the quest number, the previous type and random rolls.
	/// Multiples of 15 are tested before multiples of 5 because 15 also divides by 5; for example,
	/// 30 gives 15 and 10 gives 14. Quest number 0 also lands in the first case.
	/// </summary>
	public static int GenerateQuestType () {
		int result = 0;

		if (StaticStatus_Quest.NowQuest.nowQuestNumber % 15 == 0) {
			// Boss fight
			result = 15;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber % 5 == 0) {
			// Boss fight
			result = 14;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber <= 4) {
			// Easy quest first time, then progress through the quest difficulty.
			int[] customFirstQuest = {3, 6, 10, 12};
			// Quests 1 to 4 index this table directly; for example, quest 3 gets type 10.
			result = customFirstQuest [StaticStatus_Quest.NowQuest.nowQuestNumber - 1];
		} else {
			// Normal quest after boss defeat.
			int generateSelector = UnityEngine.Random.Range (0, 100);
			// The integer Range excludes 100, so rolls 0 to 4, five in a hundred, choose a gem
			// type from 0 to 2.
			if (generateSelector < 5) {
				// Drop gem chance
				int newNumber = UnityEngine.Random.Range (0, 3);

				// Check for dupplicate quest
				if (StaticStatus_Quest.NowQuest.nowQuestType == newNumber) {
					// A repeat of the previous type rotates 0 to 1, 1 to 2 and 2 to 0.
					if (newNumber == 0) {
						newNumber = 1;
					} else if (newNumber == 1) {
						newNumber = 2;
					} else if (newNumber == 2) {
						newNumber = 0;
					}
				}

				// Check if player hit enemy will already Boss die, gem quest can't be used.
				if (newNumber == 2) {
					// Type 2 falls back to 0 when the enemy would fall in fewer than five hits
					// from either player damage or team damage. For example, enemyHP 40 with
					// resultDamage_Player 10 gives 4 and forces type 0.
					if (StaticStatus_Enemy.enemyHP / StaticStatus_ResultDamageAndGold.resultDamage_Player < 5 ||
					    StaticStatus_Enemy.enemyHP / StaticStatus_Game.teamDamage < 5) {
						newNumber = 0;
					}
				}

				// The fallback can recreate the previous type, so 0 moves to 1 once more. For
				// example, previous type 0, roll 2 and low HP end at 1.
				if (StaticStatus_Quest.NowQuest.nowQuestType == newNumber) {
					if (newNumber == 0) {
						newNumber = 1;
					}
				}

				result = newNumber;
			} else {
				// All other rolls pick 3 to 13, since the upper bound is exclusive.
				int newNumber = UnityEngine.Random.Range (3, 14);

				// Check for dupplicate quest
				if (StaticStatus_Quest.NowQuest.nowQuestType == newNumber) {
					// Repeats rotate within fixed groups, so the replacement stays in the same
					// group: 12 and 13 swap, and 3-6-9, 4-7-10 and 5-8-11 each cycle.
					if (newNumber == 12) {
						newNumber = 13;
					} else if (newNumber == 13) {
						newNumber = 12;
					} else if (newNumber == 3) {
						newNumber = 6;
					} else if (newNumber == 6) {
						newNumber = 9;
					} else if (newNumber == 9) {
						newNumber = 3;
					} else if (newNumber == 4) {
						newNumber = 7;
					} else if (newNumber == 7) {
						newNumber = 10;
					} else if (newNumber == 10) {
						newNumber = 4;
					} else if (newNumber == 5) {
						newNumber = 8;
					} else if (newNumber == 8) {
						newNumber = 11;
					} else if (newNumber == 11) {
						newNumber = 5;
					}
				}

				// Check if player hit enemy will already Boss die, gem quest can't be used.
				if (newNumber == 9 || newNumber == 10 || newNumber == 11) {
					if (StaticStatus_Enemy.enemyHP / StaticStatus_ResultDamageAndGold.resultDamage_Player < 5 ||
					    StaticStatus_Enemy.enemyHP / StaticStatus_Game.teamDamage < 5) {
						// The weak-enemy rule maps 9, 10 and 11 to the first member of their
						// group: 3, 4 and 5.
						if (newNumber == 9) {
							newNumber = 3;
						} else if (newNumber == 10) {
							newNumber = 4;
						} else if (newNumber == 11) {
							newNumber = 5;
						}
					}
				}

				// Check for dupplicate quest
				if (StaticStatus_Quest.NowQuest.nowQuestType == newNumber) {
					// That fallback can repeat the previous type, so 3, 4 and 5 move on to 6, 7
					// and 8. For example, previous type 3 with a roll of 9 and low HP becomes 3
					// and then 6.
					if (newNumber == 3) {
						newNumber = 6;
					} else if (newNumber == 4) {
						newNumber = 7;
					} else if (newNumber == 5) {
						newNumber = 8;
					}
				}
				
				result = newNumber;
			}
		}

		return result;
	}

	/// <summary>
	/// Runs last in CalculateQuest, so on boss quests the boss name overrides whatever
	/// ChangeEnemyInList and ChangeSpecificKill put in slot 0 of both lists.
	/// </summary>
	public static void CheckBossQuest () {

		if (StaticStatus_Quest.NowQuest.isBossQuest) {

			// Calculate available boss by level
			int indexOfBoss = CalculateMaxIndexBoss ();

			// Generate index for boss in range
			// Random.Range's upper bound is exclusive, so this picks from the 4 bosses below
			// indexOfBoss and indexOfBoss itself. For example, level 45 gives index 4 and a
			// range of 0 to 4.
			int newEnemyStrengthIndex = UnityEngine.Random.Range (UnityEngine.Mathf.Max (0, indexOfBoss - 4), indexOfBoss + 1);
			// One quest below the cap, the last entry of queueBossStrength is used regardless of
			// the roll.
			if (StaticStatus_Quest.NowQuest.nowQuestNumber == StaticStatus_Quest.NowQuest.maxQuestNumber - 1) {
				newEnemyStrengthIndex = StaticStatus_Quest.NowQuest.queueBossStrength.Length - 1;
			}
			// Both lists receive the same boss name. The kill check reads listEnemyQuest, so that
			// slot decides which kill ends the boss fight.
			StaticStatus_Quest.NowQuest.listEnemyName [0] = StaticStatus_Quest.NowQuest.queueBossStrength [newEnemyStrengthIndex];
			StaticStatus_Quest.NowQuest.listEnemyQuest [0] = StaticStatus_Quest.NowQuest.queueBossStrength [newEnemyStrengthIndex];
		}
	}

	/// <summary>
	/// Only descriptions containing the word "Chickens" are rewritten. The enemy picked for name
	/// slot 0 is copied into name slot 1 and quest slot 0, and the word is replaced by that enemy's
	/// plural. This must run after ChangeEnemyInList so slot 0 already holds the random enemy.
	/// </summary>
	public static void ChangeSpecificKill () {

		// Check "Chickens" special case (eg. Chickens, Chicken, Chickens)
		if (StaticStatus_Quest.NowQuest.questDescription.Contains ("Chickens")) {
			StaticStatus_Quest.NowQuest.listEnemyName [1] = StaticStatus_Quest.NowQuest.listEnemyName [0];
			StaticStatus_Quest.NowQuest.listEnemyQuest [0] = StaticStatus_Quest.NowQuest.listEnemyName [0];
			// The plural is looked up at the index the enemy has in queueEnemyStrength, so
			// queueEnemyPlural must follow the same order.
			StaticStatus_Quest.NowQuest.questDescription = StaticStatus_Quest.NowQuest.questDescription.Replace ("Chickens", StaticStatus_Quest.NowQuest.queueEnemyPlural [FindIndexOfPlural (StaticStatus_Quest.NowQuest.listEnemyName [0])]);
		}
	}

	/// <summary>
	/// Returns the first index in queueEnemyStrength that equals name; setting i to the length ends
	/// the loop at that match. An unknown name returns 0, so the caller uses the first plural.
	/// </summary>
	public static int FindIndexOfPlural (string name) {
		int result = 0;
		for (int i = 0; i < StaticStatus_Quest.NowQuest.queueEnemyStrength.Length; i++) {
			if (StaticStatus_Quest.NowQuest.queueEnemyStrength [i] == name) {
				result = i;
				i = StaticStatus_Quest.NowQuest.queueEnemyStrength.Length;
			}
		}
		return result;
	}

	/// <summary>
	/// Fills seven slots of listEnemyName from queueEnemyStrength, limited by the highest index
	/// CalculateMaxIndexEnemy unlocks for the quest number.
	/// </summary>
	public static void ChangeEnemyInList () {
		int indexOfEnemy = CalculateMaxIndexEnemy ();

		if (StaticStatus_Quest.NowQuest.nowQuestNumber < StaticStatus_Quest.NowQuest.maxQuestNumber) {
			// Below the cap, slots 6, 5 and 4 draw from the top three unlocked indexes and slots 0
			// to 3 from any unlocked index. For example, quest 45 gives index 4, so slots 4 to 6
			// take 2 to 4 and slots 0 to 3 take 0 to 4. The lowest index the method returns, 2,
			// keeps the range from going negative.
			for (int i = 0; i < 3; i++) {
				int newEnemyStrengthIndex = UnityEngine.Random.Range (indexOfEnemy - 2, indexOfEnemy + 1);
				StaticStatus_Quest.NowQuest.listEnemyName [7 - i - 1] = StaticStatus_Quest.NowQuest.queueEnemyStrength [newEnemyStrengthIndex];
			}
			for (int i = 0; i < 4; i++) {
				int newEnemyStrengthIndex = UnityEngine.Random.Range (0, indexOfEnemy + 1);
				StaticStatus_Quest.NowQuest.listEnemyName [i] = StaticStatus_Quest.NowQuest.queueEnemyStrength [newEnemyStrengthIndex];
			}
		} else {
			// When reach max quest number, all enemies before boss will generate in this pattern
			for (int i = 0; i < 7; i++) {
				// At the cap, all seven slots draw from the whole unlocked range.
				int newEnemyStrengthIndex = UnityEngine.Random.Range (0, indexOfEnemy + 1);
				StaticStatus_Quest.NowQuest.listEnemyName [i] = StaticStatus_Quest.NowQuest.queueEnemyStrength [newEnemyStrengthIndex];
			}
		}
	}

	/// <summary>
	/// Maps the quest number to the highest boss index available: 2 below 10 and 3 below 30. It
	/// then rises one step per 30 quests up to 9 below 210, one step per 60 quests up to 16 below
	/// 630, and is 17 beyond that. For example, quest 250 gives 10. queueBossStrength needs an
	/// entry at every index this returns.
	/// </summary>
	public static int CalculateMaxIndexBoss () {
		int result = 0;
		if (StaticStatus_Quest.NowQuest.nowQuestNumber < 10) {
			result = 2;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 30) {
			result = 3;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 60) {
			result = 4;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 90) {
			result = 5;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 120) {
			result = 6;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 150) {
			result = 7;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 180) {
			result = 8;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 210) {
			result = 9;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 270) {
			result = 10;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 330) {
			result = 11;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 390) {
			result = 12;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 450) {
			result = 13;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 510) {
			result = 14;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 570) {
			result = 15;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 630) {
			result = 16;
		} else {
			result = 17;
		}
		return result;
	}

	/// <summary>
	/// Uses the same bands as CalculateMaxIndexBoss but feeds the regular enemy ranges in
	/// ChangeEnemyInList. The top band reaches index 17, so queueEnemyStrength needs at least 18
	/// entries.
	/// </summary>
	public static int CalculateMaxIndexEnemy () {
		int result = 0;
		if (StaticStatus_Quest.NowQuest.nowQuestNumber < 10) {
			result = 2;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 30) {
			result = 3;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 60) {
			result = 4;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 90) {
			result = 5;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 120) {
			result = 6;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 150) {
			result = 7;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 180) {
			result = 8;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 210) {
			result = 9;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 270) {
			result = 10;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 330) {
			result = 11;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 390) {
			result = 12;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 450) {
			result = 13;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 510) {
			result = 14;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 570) {
			result = 15;
		} else if (StaticStatus_Quest.NowQuest.nowQuestNumber < 630) {
			result = 16;
		} else {
			result = 17;
		}
		return result;
	}
}
