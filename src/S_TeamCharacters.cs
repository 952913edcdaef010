/*
 * Spawns short-lived copies of effect objects for the team characters and declares a flat,
 * serializable record of game progress. Each of the four effect methods clones one template
 * assigned in the Inspector. The clone is placed at the template's own position and rotation,
 * switched on, and destroyed by Unity two seconds later, so repeated calls stack independent
 * copies. SaveStatus_EagleGame has no behavior. It is a set of public fields for gold, gems, the
 * player, fifteen characters, four skills, ten achievements and the current quest, and many of its
 * names match static fields such as StaticStatus_Game.nowGold or NowQuest.nowQuestNumber.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// Each effect method reads its template field with no null check, so calling a method whose
/// template is unassigned throws instead of doing nothing.
/// </summary>
public class TeamCharacter_Effect : MonoBehaviour {
	/// <summary>
	/// Templates to clone, one per effect. A clone appears wherever its template sits in the scene,
	/// so moving a template moves every later effect made from it.
	/// </summary>
	public GameObject teamBuy_effect;
	public GameObject teamUpgrade_effect;
	public GameObject teamEvole_effect;
	public GameObject teamUltimate_effect;

	public void UpgradeEffect(){
		// The cast is needed because this Instantiate overload returns Object. Passing the
		// template's transform values puts the clone exactly over the template rather than at the
		// world origin.
		GameObject effect = (GameObject)Instantiate(teamUpgrade_effect, teamUpgrade_effect.transform.position, teamUpgrade_effect.transform.rotation);
		// A clone copies the template's active state, so this turns the copy on even when the
		// template itself is kept inactive and hidden.
		effect.SetActive(true);
		// The delay is in seconds and each call starts its own timer, so two calls made one second
		// apart show two overlapping copies for a moment.
		Destroy(effect, 2f);
	}

	public void EvoleEffect(){
		GameObject effect = (GameObject)Instantiate(teamEvole_effect, teamEvole_effect.transform.position, teamEvole_effect.transform.rotation);
		effect.SetActive(true);
		Destroy(effect, 2f);
	}

	public void UltimateEffect(){
		GameObject effect = (GameObject)Instantiate(teamUltimate_effect, teamUltimate_effect.transform.position, teamUltimate_effect.transform.rotation);
		effect.SetActive(true);
		Destroy(effect, 2f);
	}

	public void BuyEffect(){
		GameObject effect = (GameObject)Instantiate(teamBuy_effect, teamBuy_effect.transform.position, teamBuy_effect.transform.rotation);
		effect.SetActive(true);
		Destroy(effect, 2f);
	}
}

/// <summary>
/// The attribute lets serializers such as BinaryFormatter write this object. Every field is a
/// primitive, a string or a string array, and the two arrays are null on a new instance until they
/// are assigned.
/// </summary>
[System.Serializable]
public class SaveStatus_EagleGame {

	//Gold and Gem
	public double nowGold;
	public double nowGem;

	public int nowBGEagleBattle;
	public int nowOpenChestLevel;

	//Player
	public int player_level;
	public float player_timeAuto;
	public bool player_isAutoAttack;

	//Character
	//Fox
	public int fox_1_level;
	public bool fox_1_isActive;

	//Boar
	public int boar_2_level;
	public bool boar_2_isActive;

	//Wolf
	public int wolf_3_level;
	public bool wolf_3_isActive;

	//Stag
	public int stag_1_4_level;
	public bool stag_1_4_isActive;

	//Duck
	public int duck_5_level;
	public bool duck_5_isActive;

	//Sparrow
	public int sparrow_6_level;
	public bool sparrow_6_isActive;

	//Goat
	public int goat_7_level;
	public bool goat_7_isActive;

	//Crow
	public int crow_8_level;
	public bool crow_8_isActive;

	//Crocodile
	public int crocodile_9_level;
	public bool crocodile_9_isActive;

	//Owl
	public int owl_10_level;
	public bool owl_10_isActive;

	//Bear
	public int bear_11_level;
	public bool bear_11_isActive;

	//Seagull
	public int seagull_12_level;
	public bool seagull_12_isActive;

	//Stag
	public int stag_2_13_level;
	public bool stag_2_13_isActive;

	//Rhino
	public int rhino_14_level;
	public bool rhino_14_isActive;

	//Lion
	public int lion_15_level;
	public bool lion_15_isActive;

	//Active skill
	//Skill 1
	public int skill_1_level;
	public bool skill_1_isActive;
	public bool skill_1_isUsingSkill;
	public float skill_1_nowCoolDownTime;

	//Skill 2
	public int skill_2_level;
	public bool skill_2_isActive;
	public bool skill_2_isUsingSkill;
	public float skill_2_nowCoolDownTime;

	//Skill 3
	public int skill_3_level;
	public bool skill_3_isActive;
	public bool skill_3_isUsingSkill;
	public float skill_3_nowCoolDownTime;

	//Skill 4
	public int skill_4_level;
	public bool skill_4_isActive;
	public bool skill_4_isUsingSkill;
	public float skill_4_nowCoolDownTime;

	//achievement

	//Achievement 1
	public int achievement_1_nowProgress_Star;
	/// <summary>
	/// Star counts are ints while progress values are doubles, the same types as the
	/// AchievementButton fields, so large progress totals are not cut down to int range.
	/// </summary>
	public double achievement_1_nowProgress;

	//Achievement 2
	public int achievement_2_nowProgress_Star;
	public double achievement_2_nowProgress;

	//Achievement 3
	public int achievement_3_nowProgress_Star;
	public double achievement_3_nowProgress;

	//Achievement 4
	public int achievement_4_nowProgress_Star;
	public double achievement_4_nowProgress;

	//Achievement 5
	public int achievement_5_nowProgress_Star;
	public double achievement_5_nowProgress;

	//Achievement 6
	public int achievement_6_nowProgress_Star;
	public double achievement_6_nowProgress;

	//Achievement 7
	public int achievement_7_nowProgress_Star;
	public double achievement_7_nowProgress;

	//Achievement 8
	public int achievement_8_nowProgress_Star;
	public double achievement_8_nowProgress;

	//Achievement 9
	public int achievement_9_nowProgress_Star;
	public double achievement_9_nowProgress;

	//Achievement 10
	public int achievement_10_nowProgress_Star;
	public double achievement_10_nowProgress;
		
	//Quest
	//Main quest
	public int quest_nowQuestNumber;

	//Quest
	public int quest_nowQuestType;
	/// <summary>
	/// Progress and its maximum are doubles here and in NowQuest, while the quest template classes
	/// store maxQuestProgress as int.
	/// </summary>
	public double quest_nowQuestProgress;
	public bool quest_isComplete;
	public bool quest_isFightBoss;
	public int quest_rewardType;
	public int quest_rewardNumber;
	public double quest_maxQuestProgress;
	public string quest_questDescription;
	public string[] quest_listEnemyName;
	public string[] quest_listEnemyQuest;
	public bool quest_isBossQuest;
	public bool quest_isBigBoss;
}
