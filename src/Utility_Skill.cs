/*
 * Buys and levels the four skills held in StaticStatus_Button, charging gold from
 * StaticStatus_Game and refreshing each skill's stats from EagleEquationFormula. The calls run in
 * one direction: BuySkill marks the skill active and calls UpgradeSkill, which raises the level,
 * charges the stored price and calls CalculateStatusSkill to recompute ability and the next price.
 * Skills are chosen by the names "Skill_1" to "Skill_4", and any other name changes nothing in all
 * three methods.
 */
using UnityEngine;

public class Utility_Skill : MonoBehaviour
{
	/// <summary>
	/// Unlocks the named skill and at once buys its first level, so unlocking costs the skill's
	/// current costUpgrade and there is no separate purchase price.
	/// </summary>
	public static void BuySkill (string skillName)
	{
		if (skillName == "Skill_1") {
			StaticStatus_Button.SkillButton_1.isActive = true;
		} else if (skillName == "Skill_2") {
			StaticStatus_Button.SkillButton_2.isActive = true;
		} else if (skillName == "Skill_3") {
			StaticStatus_Button.SkillButton_3.isActive = true;
		} else if (skillName == "Skill_4") {
			StaticStatus_Button.SkillButton_4.isActive = true;
		}

		// Called for every name, not only a matched one; an unknown name passes through
		// UpgradeSkill and CalculateStatusSkill without effect.
		UpgradeSkill (skillName);		

	}

	/// <summary>
	/// Gold is subtracted without first comparing it with nowGold.
	/// </summary>
	public static void UpgradeSkill (string skillName)
	{	
		if (skillName == "Skill_1") {

			StaticStatus_Button.SkillButton_1.nowLevel++;

			// The amount about to be charged is also copied into valueShowGold, with numShowGold
			// set to 1.
			StaticStatus_Game.valueShowGold = StaticStatus_Button.SkillButton_1.costUpgrade;
			StaticStatus_Game.numShowGold = 1;

			// The price taken was computed for the level before the increment above, because
			// costUpgrade is refreshed only by CalculateStatusSkill at the end.
			StaticStatus_Game.nowGold -= StaticStatus_Button.SkillButton_1.costUpgrade;
			
		} else if (skillName == "Skill_2") {

			StaticStatus_Button.SkillButton_2.nowLevel++;

			StaticStatus_Game.valueShowGold = StaticStatus_Button.SkillButton_2.costUpgrade;
			StaticStatus_Game.numShowGold = 1;

			StaticStatus_Game.nowGold -= StaticStatus_Button.SkillButton_2.costUpgrade;

		} else if (skillName == "Skill_3") {

			StaticStatus_Button.SkillButton_3.nowLevel++;

			StaticStatus_Game.valueShowGold = StaticStatus_Button.SkillButton_3.costUpgrade;
			StaticStatus_Game.numShowGold = 1;

			StaticStatus_Game.nowGold -= StaticStatus_Button.SkillButton_3.costUpgrade;

		} else if (skillName == "Skill_4") {

			StaticStatus_Button.SkillButton_4.nowLevel++;

			StaticStatus_Game.valueShowGold = StaticStatus_Button.SkillButton_4.costUpgrade;
			StaticStatus_Game.numShowGold = 1;

			StaticStatus_Game.nowGold -= StaticStatus_Button.SkillButton_4.costUpgrade;
		}

		// Runs after the charge, so the stored price now belongs to the new level and the next
		// upgrade charges that.
		Utility_Skill.CalculateStatusSkill (skillName);

	}

	/// <summary>
	/// Sets nowAbility and costUpgrade for the named skill from its nowLevel; costUpgrade at the
	/// current level becomes the price of the next upgrade.
	/// </summary>
	public static void CalculateStatusSkill (string skillName)
	{
		if (skillName == "Skill_1") {
			
			StaticStatus_Button.SkillButton_1.nowAbility = EagleEquationFormula.EF_Skill_1.Ability (StaticStatus_Button.SkillButton_1.nowLevel);
			StaticStatus_Button.SkillButton_1.costUpgrade = EagleEquationFormula.EF_Skill_1.CostUpgrade (StaticStatus_Button.SkillButton_1.nowLevel);
		} else if (skillName == "Skill_2") {
			
			StaticStatus_Button.SkillButton_2.nowAbility = EagleEquationFormula.EF_Skill_2.Ability (StaticStatus_Button.SkillButton_2.nowLevel);
			StaticStatus_Button.SkillButton_2.costUpgrade = EagleEquationFormula.EF_Skill_2.CostUpgrade (StaticStatus_Button.SkillButton_2.nowLevel);
		} else if (skillName == "Skill_3") {

			StaticStatus_Button.SkillButton_3.nowAbility = EagleEquationFormula.EF_Skill_3.Ability (StaticStatus_Button.SkillButton_3.nowLevel);
			StaticStatus_Button.SkillButton_3.costUpgrade = EagleEquationFormula.EF_Skill_3.CostUpgrade (StaticStatus_Button.SkillButton_3.nowLevel);
		} else if (skillName == "Skill_4") {

			StaticStatus_Button.SkillButton_4.nowAbility = EagleEquationFormula.EF_Skill_4.Ability (StaticStatus_Button.SkillButton_4.nowLevel);
			StaticStatus_Button.SkillButton_4.costUpgrade = EagleEquationFormula.EF_Skill_4.CostUpgrade (StaticStatus_Button.SkillButton_4.nowLevel);
		}
	}
	
	
}
