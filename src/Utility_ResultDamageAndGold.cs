/*
 * Turns the raw stats of the player, the fifteen team members, the four skill buttons and the
 * current enemy into the final figures kept in StaticStatus_ResultDamageAndGold. Each method reads
 * shared static state and writes its results back there. Most bonuses follow one pattern: a base
 * factor plus nowAbility/100 from each team member whose level is above zero. CalculateAllResult
 * runs the methods in an order that matters, because the skill figures are built from the player
 * damage and the kill and chest gold written earlier in the same pass.
 */
using UnityEngine;

public class Utility_ResultDamageAndGold : MonoBehaviour 
{
	/// <summary>
	/// Sets tap damage, critical damage and critical chance for the player. Example: nowAbility 20,
	/// Crow_8 at level 1 with ability 10, and tapDamage 100 give 100 × (1 + 0.2 + 0.1) = 130.
	/// </summary>
	public static void CalculateResultPlayer()
	{
		float resultPrimalValueAbilityUpgradeTap = 1 + (StaticStatus_Player.nowAbility / 100f);
		
		// A member at level 0 adds nothing, whatever its nowAbility holds; every team bonus in
		// this file uses the same guard.
		if ( StaticStatus_Team.Crow_8.level > 0 )
		{
			resultPrimalValueAbilityUpgradeTap += StaticStatus_Team.Crow_8.nowAbility / 100f;
		}
		
		StaticStatus_ResultDamageAndGold.resultDamage_Player = StaticStatus_Player.tapDamage * resultPrimalValueAbilityUpgradeTap;
		
		
		
		// Critical hits start at 1.5× the tap damage just computed, so this must follow the
		// resultDamage_Player assignment; Fox_1 and Rhino_14 at ability 25 each raise it to 2.0×.
		float resultPrimalValueAbilityCriticalDamage = 1.5f;
		
		if ( StaticStatus_Team.Fox_1.level > 0 )
		{
			resultPrimalValueAbilityCriticalDamage += StaticStatus_Team.Fox_1.nowAbility / 100f;
		}
		
		if ( StaticStatus_Team.Rhino_14.level > 0 )
		{
			resultPrimalValueAbilityCriticalDamage += StaticStatus_Team.Rhino_14.nowAbility / 100f;
		}
		
		StaticStatus_ResultDamageAndGold.resultCriticalDamage_Player = StaticStatus_ResultDamageAndGold.resultDamage_Player * resultPrimalValueAbilityCriticalDamage;
		
		
		
		// Critical chance is kept in percentage points, not as a fraction, and abilities are added
		// without dividing by 100: a base of 5 plus Wolf_3 at 3 and Bear_11 at 2 gives 10.
		float resultPrimalValueAbilityCriticalChance = 5f;
		
		if ( StaticStatus_Team.Wolf_3.level > 0 )
		{
			resultPrimalValueAbilityCriticalChance += StaticStatus_Team.Wolf_3.nowAbility;
		}
		
		if ( StaticStatus_Team.Bear_11.level > 0 )
		{
			resultPrimalValueAbilityCriticalChance += StaticStatus_Team.Bear_11.nowAbility;
		}
		
		StaticStatus_ResultDamageAndGold.resultCriticalChance_Player = resultPrimalValueAbilityCriticalChance;
	}
	
	
	/// <summary>
	/// One Lion_15 factor scales every member's nowAtk, Lion_15's own included, and Crocodile_9
	/// alone also gets its own factor. With Lion ability 50 and Crocodile ability 20, a Crocodile
	/// nowAtk of 10 becomes 10 × 1.2 × 1.5 = 18.
	/// </summary>
	public static void CalculateResultTeam()
	{				
		float resultPrimalValueAbilityLion = 1;
		
		if ( StaticStatus_Team.Lion_15.level > 0 )
		{
			resultPrimalValueAbilityLion += StaticStatus_Team.Lion_15.nowAbility / 100f;
		}
		
		
		StaticStatus_ResultDamageAndGold.resultDamage_Fox_1 = ( StaticStatus_Team.Fox_1.nowAtk * resultPrimalValueAbilityLion );
		
		StaticStatus_ResultDamageAndGold.resultDamage_Boar_2 = ( StaticStatus_Team.Boar_2.nowAtk * resultPrimalValueAbilityLion );
		
		StaticStatus_ResultDamageAndGold.resultDamage_Wolf_3 = ( StaticStatus_Team.Wolf_3.nowAtk * resultPrimalValueAbilityLion );
		
		StaticStatus_ResultDamageAndGold.resultDamage_Stag_1_4 = ( StaticStatus_Team.Stag_1_4.nowAtk * resultPrimalValueAbilityLion );
		
		StaticStatus_ResultDamageAndGold.resultDamage_Duck_5 = ( StaticStatus_Team.Duck_5.nowAtk * resultPrimalValueAbilityLion );
		
		StaticStatus_ResultDamageAndGold.resultDamage_Sparrow_6 = ( StaticStatus_Team.Sparrow_6.nowAtk * resultPrimalValueAbilityLion );
		
		StaticStatus_ResultDamageAndGold.resultDamage_Goat_7 = ( StaticStatus_Team.Goat_7.nowAtk * resultPrimalValueAbilityLion );
		
		StaticStatus_ResultDamageAndGold.resultDamage_Crow_8 = ( StaticStatus_Team.Crow_8.nowAtk * resultPrimalValueAbilityLion );
		
		
		
		float resultPrimalValueAbilityCrocodile = 1;
		
		if ( StaticStatus_Team.Crocodile_9.level > 0 )
		{
			resultPrimalValueAbilityCrocodile += StaticStatus_Team.Crocodile_9.nowAbility / 100f;
		}
		
		StaticStatus_ResultDamageAndGold.resultDamage_Crocodile_9 = ( StaticStatus_Team.Crocodile_9.nowAtk * resultPrimalValueAbilityCrocodile * resultPrimalValueAbilityLion );		
		
		
		
		StaticStatus_ResultDamageAndGold.resultDamage_Owl_10 = ( StaticStatus_Team.Owl_10.nowAtk * resultPrimalValueAbilityLion );
		
		StaticStatus_ResultDamageAndGold.resultDamage_Bear_11 = ( StaticStatus_Team.Bear_11.nowAtk * resultPrimalValueAbilityLion );

		StaticStatus_ResultDamageAndGold.resultDamage_Seagull_12 = ( StaticStatus_Team.Seagull_12.nowAtk * resultPrimalValueAbilityLion );
		
		StaticStatus_ResultDamageAndGold.resultDamage_Stag_2_13 = ( StaticStatus_Team.Stag_2_13.nowAtk * resultPrimalValueAbilityLion );
		
		StaticStatus_ResultDamageAndGold.resultDamage_Rhino_14 = ( StaticStatus_Team.Rhino_14.nowAtk * resultPrimalValueAbilityLion );
		
		StaticStatus_ResultDamageAndGold.resultDamage_Lion_15 = ( StaticStatus_Team.Lion_15.nowAtk * resultPrimalValueAbilityLion );
		
		
		// Called only after all fifteen results are written, so CalculateTeamDamage works from the
		// values of this pass.
		Utility_TeamAndPlayer.CalculateTeamDamage();
	}
	
	
	/// <summary>
	/// Skill damage is a share of resultDamage_Player, so CalculateResultPlayer must run first;
	/// skill 4 scales the gold from CalculateResultGold instead of damage.
	/// </summary>
	public static void CalculateResultSkill()
	{	
		//calculate dmg skill_1_2_3
		float resultPrimalValueAbilitySkillButton_1 = ( StaticStatus_Button.SkillButton_1.nowAbility / 100f );
		
		float resultPrimalValueAbilitySkillButton_2 = ( StaticStatus_Button.SkillButton_2.nowAbility / 100f );

		float resultPrimalValueAbilitySkillButton_3 = ( 1 + (StaticStatus_Button.SkillButton_3.nowAbility / 100f) );
		
		
		// The Goat_7 and Seagull_12 bonuses are summed into one factor shared by all three damage
		// skills.
		float resultPrimalValueAbilityTeamDamegeIncreasesPerSkill = 1;
		
		if ( StaticStatus_Team.Goat_7.level > 0 )
		{
			resultPrimalValueAbilityTeamDamegeIncreasesPerSkill += StaticStatus_Team.Goat_7.nowAbility / 100f;
		}
		
		if ( StaticStatus_Team.Seagull_12.level > 0 )
		{
			resultPrimalValueAbilityTeamDamegeIncreasesPerSkill += StaticStatus_Team.Seagull_12.nowAbility / 100f;
		}
		
		
		StaticStatus_ResultDamageAndGold.resultDamage_Skill_1 = StaticStatus_ResultDamageAndGold.resultDamage_Player * resultPrimalValueAbilitySkillButton_1 * resultPrimalValueAbilityTeamDamegeIncreasesPerSkill;
		
		StaticStatus_ResultDamageAndGold.resultDamage_Skill_2 = StaticStatus_ResultDamageAndGold.resultDamage_Player * resultPrimalValueAbilitySkillButton_2 * resultPrimalValueAbilityTeamDamegeIncreasesPerSkill;
		
		StaticStatus_ResultDamageAndGold.resultDamage_Skill_3 = StaticStatus_ResultDamageAndGold.resultDamage_Player * resultPrimalValueAbilitySkillButton_3 * resultPrimalValueAbilityTeamDamegeIncreasesPerSkill;
		
		
		//calculate gold skill_4
		float resultPrimalValueAbilitySkillButton_4 = ( 1 + (StaticStatus_Button.SkillButton_4.nowAbility / 100f) );
		
		// Kill gold and chest gold get the same skill 4 factor but stay separate: resultGoldKill
		// 40 with ability 100 gives 80.
		StaticStatus_ResultDamageAndGold.resultGold_Skill_4_Kill = StaticStatus_ResultDamageAndGold.resultGoldKill * resultPrimalValueAbilitySkillButton_4;
		
		StaticStatus_ResultDamageAndGold.resultGold_Skill_4_Chest = StaticStatus_ResultDamageAndGold.resultGoldChest * resultPrimalValueAbilitySkillButton_4;
	}
	
	
	/// <summary>
	/// Works out gold per kill, gold per chest and the collect-gold offset from
	/// StaticStatus_Game.nowGoldValue and five team members. Example: nowGoldValue 10 with Boar_2
	/// at 20 and Stag_2_13 at 30 gives 10 × 1.5 = 15 per kill.
	/// </summary>
	public static void CalculateResultGold()
	{
		//calculate gold by kill
		float resultPrimalValueAbilityGoatAndOwl = 1;
		
		if ( StaticStatus_Team.Boar_2.level > 0 )
		{
			resultPrimalValueAbilityGoatAndOwl += StaticStatus_Team.Boar_2.nowAbility / 100f;
		}
		
		
		if ( StaticStatus_Team.Stag_2_13.level > 0 )
		{
			resultPrimalValueAbilityGoatAndOwl += StaticStatus_Team.Stag_2_13.nowAbility / 100f;
		}
		
		
		StaticStatus_ResultDamageAndGold.resultGoldKill = StaticStatus_Game.nowGoldValue * resultPrimalValueAbilityGoatAndOwl;
		
		
		
		//calculate gold by kill chest
		float resultPrimalValueAbilityFox_1 = 1;
		
		if ( StaticStatus_Team.Duck_5.level > 0 )
		{
			resultPrimalValueAbilityFox_1 += StaticStatus_Team.Duck_5.nowAbility / 100f;
		}
		
		StaticStatus_ResultDamageAndGold.resultGoldChest = StaticStatus_Game.nowGoldValue * resultPrimalValueAbilityFox_1;

		
		//calculate collect gold by stage
		StaticStatus_ResultDamageAndGold.resultOffsetCollectGold = 1;
		
		// resultOffsetCollectGold is built up in the shared field itself. Resetting it to 1 just
		// above stops repeated calls from adding bonuses onto the last result.
		if ( StaticStatus_Team.Stag_1_4.level > 0 )
		{
			StaticStatus_ResultDamageAndGold.resultOffsetCollectGold += StaticStatus_Team.Stag_1_4.nowAbility / 100f;
		}
		
		if ( StaticStatus_Team.Owl_10.level > 0 )
		{
			StaticStatus_ResultDamageAndGold.resultOffsetCollectGold += StaticStatus_Team.Owl_10.nowAbility / 100f;
		}		
	}
	
	
	/// <summary>
	/// Boss HP is 10× and big boss HP 25× the current enemyHP, each reduced by the Sparrow_6
	/// percentage. Sparrow ability 20 and enemyHP 50 give 50 × 10 × 0.8 = 400 and 50 × 25 × 0.8 =
	/// 1000; the factor reaches zero at ability 100.
	/// </summary>
	public static void CalculateResultBoss()
	{
		float resultPrimalValueAbilityBoss = 10;
		
		if ( StaticStatus_Team.Sparrow_6.level > 0 )
		{
			resultPrimalValueAbilityBoss *= 1 - (StaticStatus_Team.Sparrow_6.nowAbility / 100f);
		}
		
		StaticStatus_ResultDamageAndGold.bossHP = StaticStatus_Enemy.enemyHP * resultPrimalValueAbilityBoss;
		
		
		
		
		float resultPrimalValueAbilityBigBoss = 25;
		
		if ( StaticStatus_Team.Sparrow_6.level > 0 )
		{
			resultPrimalValueAbilityBigBoss *= 1 - (StaticStatus_Team.Sparrow_6.nowAbility / 100f);
		}
		
		StaticStatus_ResultDamageAndGold.bigBossHP = StaticStatus_Enemy.enemyHP * resultPrimalValueAbilityBigBoss;
	}
	
	
	
	/// <summary>
	/// Player and Gold must both run before Skill, which reads resultDamage_Player, resultGoldKill
	/// and resultGoldChest.
	/// </summary>
	public static void CalculateAllResult()
	{
		CalculateResultPlayer();
		CalculateResultTeam();
		CalculateResultGold();
		CalculateResultSkill();
		CalculateResultBoss();
	}		
}
