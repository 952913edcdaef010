/*
 * Recomputes the three badges from shared static game state each time CheckNotification is called.
 * The component keeps no state and does not poll, so a badge stays as last set until some caller
 * runs the check again after gold, levels or progress change. Team and skill entries reduce to
 * CanUpgrade, which tests an unlock flag, a level against its cap and StaticStatus_Game.nowGold
 * against the cost; achievement entries reduce to CanClaim. Each check ORs its entries, so one
 * reachable entry shows the badge and evaluation stops at the first true one.
 */
using UnityEngine;

/// <summary>
/// Shows a badge on the Team, Skill and Achievement buttons when something there can be done now.
/// The rules are the ones the team, skill and achievement labels use to allow a press.
/// </summary>
public class EagleBattle_NotificationController : MonoBehaviour {
	/// <summary>
	/// The three badge objects have to be assigned in the scene, because CheckNotification calls
	/// SetActive on each of them with no null check.
	/// </summary>
	[Header("Badge")]
	public GameObject team_badge;
	public GameObject skill_badge;
	public GameObject achievement_badge;

	public void CheckNotification(){
		// Each badge is set both on and off, so it hides again once its condition stops holding,
		// for example right after gold is spent on an upgrade.
		team_badge.SetActive (CheckTeam ());
		skill_badge.SetActive (CheckSkill ());
		achievement_badge.SetActive (CheckAchievement ());
	}

	/// <summary>
	/// Lists the player and fifteen team members; a new team member shows no badge until an entry
	/// for it is added here.
	/// </summary>
	bool CheckTeam(){
		// The player entry passes true for isOpen, so only its level cap and gold decide it, while
		// each teammate counts only once isActive. Example: nowGold 500, Fox_1 active at level 3
		// of 10 costing 400 gives true, and the remaining entries are never evaluated.
		return CanUpgrade (true, StaticStatus_Player.level, StaticStatus_Player.maxLevel, StaticStatus_Player.costUpgrade)
			|| CanUpgrade (StaticStatus_Team.Fox_1.isActive, StaticStatus_Team.Fox_1.level, StaticStatus_Team.Fox_1.maxLevel, StaticStatus_Team.Fox_1.costUpgrade)
			|| CanUpgrade (StaticStatus_Team.Boar_2.isActive, StaticStatus_Team.Boar_2.level, StaticStatus_Team.Boar_2.maxLevel, StaticStatus_Team.Boar_2.costUpgrade)
			|| CanUpgrade (StaticStatus_Team.Wolf_3.isActive, StaticStatus_Team.Wolf_3.level, StaticStatus_Team.Wolf_3.maxLevel, StaticStatus_Team.Wolf_3.costUpgrade)
			|| CanUpgrade (StaticStatus_Team.Stag_1_4.isActive, StaticStatus_Team.Stag_1_4.level, StaticStatus_Team.Stag_1_4.maxLevel, StaticStatus_Team.Stag_1_4.costUpgrade)
			|| CanUpgrade (StaticStatus_Team.Duck_5.isActive, StaticStatus_Team.Duck_5.level, StaticStatus_Team.Duck_5.maxLevel, StaticStatus_Team.Duck_5.costUpgrade)
			|| CanUpgrade (StaticStatus_Team.Sparrow_6.isActive, StaticStatus_Team.Sparrow_6.level, StaticStatus_Team.Sparrow_6.maxLevel, StaticStatus_Team.Sparrow_6.costUpgrade)
			|| CanUpgrade (StaticStatus_Team.Goat_7.isActive, StaticStatus_Team.Goat_7.level, StaticStatus_Team.Goat_7.maxLevel, StaticStatus_Team.Goat_7.costUpgrade)
			|| CanUpgrade (StaticStatus_Team.Crow_8.isActive, StaticStatus_Team.Crow_8.level, StaticStatus_Team.Crow_8.maxLevel, StaticStatus_Team.Crow_8.costUpgrade)
			|| CanUpgrade (StaticStatus_Team.Crocodile_9.isActive, StaticStatus_Team.Crocodile_9.level, StaticStatus_Team.Crocodile_9.maxLevel, StaticStatus_Team.Crocodile_9.costUpgrade)
			|| CanUpgrade (StaticStatus_Team.Owl_10.isActive, StaticStatus_Team.Owl_10.level, StaticStatus_Team.Owl_10.maxLevel, StaticStatus_Team.Owl_10.costUpgrade)
			|| CanUpgrade (StaticStatus_Team.Bear_11.isActive, StaticStatus_Team.Bear_11.level, StaticStatus_Team.Bear_11.maxLevel, StaticStatus_Team.Bear_11.costUpgrade)
			|| CanUpgrade (StaticStatus_Team.Seagull_12.isActive, StaticStatus_Team.Seagull_12.level, StaticStatus_Team.Seagull_12.maxLevel, StaticStatus_Team.Seagull_12.costUpgrade)
			|| CanUpgrade (StaticStatus_Team.Stag_2_13.isActive, StaticStatus_Team.Stag_2_13.level, StaticStatus_Team.Stag_2_13.maxLevel, StaticStatus_Team.Stag_2_13.costUpgrade)
			|| CanUpgrade (StaticStatus_Team.Rhino_14.isActive, StaticStatus_Team.Rhino_14.level, StaticStatus_Team.Rhino_14.maxLevel, StaticStatus_Team.Rhino_14.costUpgrade)
			|| CanUpgrade (StaticStatus_Team.Lion_15.isActive, StaticStatus_Team.Lion_15.level, StaticStatus_Team.Lion_15.maxLevel, StaticStatus_Team.Lion_15.costUpgrade);
	}

	// A skill can be bought or upgraded once the player level unlocks it, whether bought yet or
	// not.
	bool CheckSkill(){
		// Example: player level 5 with SkillButton_2.conditionLevel 10 makes that entry false
		// however much gold there is.
		return CanUpgrade (StaticStatus_Player.level >= StaticStatus_Button.SkillButton_1.conditionLevel, StaticStatus_Button.SkillButton_1.nowLevel, StaticStatus_Button.SkillButton_1.maxLevel, StaticStatus_Button.SkillButton_1.costUpgrade)
			|| CanUpgrade (StaticStatus_Player.level >= StaticStatus_Button.SkillButton_2.conditionLevel, StaticStatus_Button.SkillButton_2.nowLevel, StaticStatus_Button.SkillButton_2.maxLevel, StaticStatus_Button.SkillButton_2.costUpgrade)
			|| CanUpgrade (StaticStatus_Player.level >= StaticStatus_Button.SkillButton_3.conditionLevel, StaticStatus_Button.SkillButton_3.nowLevel, StaticStatus_Button.SkillButton_3.maxLevel, StaticStatus_Button.SkillButton_3.costUpgrade)
			|| CanUpgrade (StaticStatus_Player.level >= StaticStatus_Button.SkillButton_4.conditionLevel, StaticStatus_Button.SkillButton_4.nowLevel, StaticStatus_Button.SkillButton_4.maxLevel, StaticStatus_Button.SkillButton_4.costUpgrade);
	}

	/// <summary>
	/// Gold plays no part here; only stars left and progress reached decide a claim.
	/// </summary>
	bool CheckAchievement(){
		// Example: star 2 of 3 with progress 150 against a goal of 100 gives true, while an
		// achievement at star 3 of 3 never counts again.
		return CanClaim (StaticStatus_Button.AchievementButton_1.nowProgress_Star, StaticStatus_Button.AchievementButton_1.maxProgress_Star, StaticStatus_Button.AchievementButton_1.nowProgress, StaticStatus_Button.AchievementButton_1.maxProgress)
			|| CanClaim (StaticStatus_Button.AchievementButton_2.nowProgress_Star, StaticStatus_Button.AchievementButton_2.maxProgress_Star, StaticStatus_Button.AchievementButton_2.nowProgress, StaticStatus_Button.AchievementButton_2.maxProgress)
			|| CanClaim (StaticStatus_Button.AchievementButton_3.nowProgress_Star, StaticStatus_Button.AchievementButton_3.maxProgress_Star, StaticStatus_Button.AchievementButton_3.nowProgress, StaticStatus_Button.AchievementButton_3.maxProgress)
			|| CanClaim (StaticStatus_Button.AchievementButton_4.nowProgress_Star, StaticStatus_Button.AchievementButton_4.maxProgress_Star, StaticStatus_Button.AchievementButton_4.nowProgress, StaticStatus_Button.AchievementButton_4.maxProgress)
			|| CanClaim (StaticStatus_Button.AchievementButton_5.nowProgress_Star, StaticStatus_Button.AchievementButton_5.maxProgress_Star, StaticStatus_Button.AchievementButton_5.nowProgress, StaticStatus_Button.AchievementButton_5.maxProgress)
			|| CanClaim (StaticStatus_Button.AchievementButton_6.nowProgress_Star, StaticStatus_Button.AchievementButton_6.maxProgress_Star, StaticStatus_Button.AchievementButton_6.nowProgress, StaticStatus_Button.AchievementButton_6.maxProgress)
			|| CanClaim (StaticStatus_Button.AchievementButton_7.nowProgress_Star, StaticStatus_Button.AchievementButton_7.maxProgress_Star, StaticStatus_Button.AchievementButton_7.nowProgress, StaticStatus_Button.AchievementButton_7.maxProgress)
			|| CanClaim (StaticStatus_Button.AchievementButton_8.nowProgress_Star, StaticStatus_Button.AchievementButton_8.maxProgress_Star, StaticStatus_Button.AchievementButton_8.nowProgress, StaticStatus_Button.AchievementButton_8.maxProgress)
			|| CanClaim (StaticStatus_Button.AchievementButton_9.nowProgress_Star, StaticStatus_Button.AchievementButton_9.maxProgress_Star, StaticStatus_Button.AchievementButton_9.nowProgress, StaticStatus_Button.AchievementButton_9.maxProgress)
			|| CanClaim (StaticStatus_Button.AchievementButton_10.nowProgress_Star, StaticStatus_Button.AchievementButton_10.maxProgress_Star, StaticStatus_Button.AchievementButton_10.nowProgress, StaticStatus_Button.AchievementButton_10.maxProgress);
	}

	/// <summary>
	/// All three conditions must hold. An entry at its maxLevel never shows a badge, even with gold
	/// to spare.
	/// </summary>
	bool CanUpgrade(bool isOpen, int level, int maxLevel, double cost){
		// The gold test uses >=, so exact gold is enough: nowGold 400 against cost 400 gives true.
		return isOpen && level < maxLevel && StaticStatus_Game.nowGold >= cost;
	}

	/// <summary>
	/// Progress equal to maxProgress counts as reached, and a full set of stars blocks the claim
	/// whatever the progress.
	/// </summary>
	bool CanClaim(int star, int maxStar, double progress, double maxProgress){
		return star < maxStar && progress >= maxProgress;
	}
}
