/*
 * Saves and restores the lasting part of the game's static state through one binary file,
 * EagleSave.dat, under Application.persistentDataPath. SaveData copies fields from the
 * StaticStatus classes into a SaveStatus_EagleGame object and serializes it with BinaryFormatter.
 * LoadData deserializes that object and copies each field back to the place it came from. The two
 * methods mirror each other field by field, so a value added to one must also be added to the
 * other and to SaveStatus_EagleGame. Reading goes through SaveDataBinder, which refuses any type
 * outside a short allowed set.
 */
using UnityEngine;
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

public class Utility_SaveLoadGame : MonoBehaviour {

	/// <summary>
	/// Takes a snapshot of the current state and overwrites the save file. Levels, flags, timers,
	/// progress counters and quest data are written; nowAbility, nowAtk and the figures from
	/// Utility_ResultDamageAndGold are not part of the snapshot.
	/// </summary>
	public static void SaveData()
	{
		BinaryFormatter bf = new BinaryFormatter();
		// FileMode.Create truncates an existing file, so the previous save is emptied as soon as
		// the file opens, before the new data is written.
		FileStream fs = File.Open(Application.persistentDataPath + "/EagleSave.dat", FileMode.Create);		
		
		SaveStatus_EagleGame data = new SaveStatus_EagleGame();
		// Gold and gems are stored exactly as they stand at call time; nothing is checked or
		// clamped on the way out.
		data.nowGold = StaticStatus_Game.nowGold;
		data.nowGem = StaticStatus_Game.nowGem;		
		data.nowBGEagleBattle = StaticStatus_Game.nowBGEagleBattle;
		data.nowOpenChestLevel = StaticStatus_OpenChest.nowOpenChestLevel;
		
		// The remaining auto time and the auto-attack flag are saved together, so LoadData
		// restores both.
		data.player_level = StaticStatus_Player.level;
		data.player_timeAuto = StaticStatus_Player.timeAuto;
		data.player_isAutoAttack = StaticStatus_Player.isAutoAttack;
		
		// Each of the fifteen team members stores only its level and isActive flag.
		data.fox_1_level = StaticStatus_Team.Fox_1.level;
		data.fox_1_isActive = StaticStatus_Team.Fox_1.isActive;		
		
		data.boar_2_level = StaticStatus_Team.Boar_2.level;
		data.boar_2_isActive = StaticStatus_Team.Boar_2.isActive;
		
		data.wolf_3_level = StaticStatus_Team.Wolf_3.level;
		data.wolf_3_isActive = StaticStatus_Team.Wolf_3.isActive;
		
		data.stag_1_4_level = StaticStatus_Team.Stag_1_4.level;
		data.stag_1_4_isActive = StaticStatus_Team.Stag_1_4.isActive;
		
		data.duck_5_level = StaticStatus_Team.Duck_5.level;
		data.duck_5_isActive = StaticStatus_Team.Duck_5.isActive;
		
		data.sparrow_6_level = StaticStatus_Team.Sparrow_6.level;
		data.sparrow_6_isActive = StaticStatus_Team.Sparrow_6.isActive;
		
		data.goat_7_level = StaticStatus_Team.Goat_7.level;
		data.goat_7_isActive = StaticStatus_Team.Goat_7.isActive;
		
		data.crow_8_level = StaticStatus_Team.Crow_8.level;
		data.crow_8_isActive = StaticStatus_Team.Crow_8.isActive;
		
		data.crocodile_9_level = StaticStatus_Team.Crocodile_9.level;
		data.crocodile_9_isActive = StaticStatus_Team.Crocodile_9.isActive;
		
		data.owl_10_level = StaticStatus_Team.Owl_10.level;
		data.owl_10_isActive = StaticStatus_Team.Owl_10.isActive;
		
		data.bear_11_level = StaticStatus_Team.Bear_11.level;
		data.bear_11_isActive = StaticStatus_Team.Bear_11.isActive;
		
		data.seagull_12_level = StaticStatus_Team.Seagull_12.level;
		data.seagull_12_isActive = StaticStatus_Team.Seagull_12.isActive;
		
		data.stag_2_13_level = StaticStatus_Team.Stag_2_13.level;
		data.stag_2_13_isActive = StaticStatus_Team.Stag_2_13.isActive;
		
		data.rhino_14_level = StaticStatus_Team.Rhino_14.level;
		data.rhino_14_isActive = StaticStatus_Team.Rhino_14.isActive;
		
		data.lion_15_level = StaticStatus_Team.Lion_15.level;
		data.lion_15_isActive = StaticStatus_Team.Lion_15.isActive;
		
		// A skill's nowLevel is stored under the name skill_N_level, and the load side maps it
		// back to nowLevel.
		data.skill_1_level = StaticStatus_Button.SkillButton_1.nowLevel;
		data.skill_1_isActive = StaticStatus_Button.SkillButton_1.isActive;
		data.skill_1_isUsingSkill = StaticStatus_Button.SkillButton_1.isUsingSkill; 
		data.skill_1_nowCoolDownTime = StaticStatus_Button.SkillButton_1.nowCoolDownTime;
		
		data.skill_2_level = StaticStatus_Button.SkillButton_2.nowLevel;
		data.skill_2_isActive = StaticStatus_Button.SkillButton_2.isActive;
		data.skill_2_isUsingSkill = StaticStatus_Button.SkillButton_2.isUsingSkill; 
		data.skill_2_nowCoolDownTime = StaticStatus_Button.SkillButton_2.nowCoolDownTime;
		
		data.skill_3_level = StaticStatus_Button.SkillButton_3.nowLevel;
		data.skill_3_isActive = StaticStatus_Button.SkillButton_3.isActive;
		data.skill_3_isUsingSkill = StaticStatus_Button.SkillButton_3.isUsingSkill; 
		data.skill_3_nowCoolDownTime = StaticStatus_Button.SkillButton_3.nowCoolDownTime;
		
		data.skill_4_level = StaticStatus_Button.SkillButton_4.nowLevel;
		data.skill_4_isActive = StaticStatus_Button.SkillButton_4.isActive;
		data.skill_4_isUsingSkill = StaticStatus_Button.SkillButton_4.isUsingSkill;
		data.skill_4_nowCoolDownTime = StaticStatus_Button.SkillButton_4.nowCoolDownTime;
		
		// achievement
		data.achievement_1_nowProgress_Star = StaticStatus_Button.AchievementButton_1.nowProgress_Star;
		data.achievement_1_nowProgress = StaticStatus_Button.AchievementButton_1.nowProgress;
		
		data.achievement_2_nowProgress_Star = StaticStatus_Button.AchievementButton_2.nowProgress_Star;
		data.achievement_2_nowProgress = StaticStatus_Button.AchievementButton_2.nowProgress;
		
		data.achievement_3_nowProgress_Star = StaticStatus_Button.AchievementButton_3.nowProgress_Star;
		data.achievement_3_nowProgress = StaticStatus_Button.AchievementButton_3.nowProgress;
		
		data.achievement_4_nowProgress_Star = StaticStatus_Button.AchievementButton_4.nowProgress_Star;
		data.achievement_4_nowProgress = StaticStatus_Button.AchievementButton_4.nowProgress;
		
		data.achievement_5_nowProgress_Star = StaticStatus_Button.AchievementButton_5.nowProgress_Star;
		data.achievement_5_nowProgress = StaticStatus_Button.AchievementButton_5.nowProgress;
		
		data.achievement_6_nowProgress_Star = StaticStatus_Button.AchievementButton_6.nowProgress_Star;
		data.achievement_6_nowProgress = StaticStatus_Button.AchievementButton_6.nowProgress;
		
		data.achievement_7_nowProgress_Star = StaticStatus_Button.AchievementButton_7.nowProgress_Star;
		data.achievement_7_nowProgress = StaticStatus_Button.AchievementButton_7.nowProgress;
		
		data.achievement_8_nowProgress_Star = StaticStatus_Button.AchievementButton_8.nowProgress_Star;
		data.achievement_8_nowProgress = StaticStatus_Button.AchievementButton_8.nowProgress;
		
		data.achievement_9_nowProgress_Star = StaticStatus_Button.AchievementButton_9.nowProgress_Star;
		data.achievement_9_nowProgress = StaticStatus_Button.AchievementButton_9.nowProgress;
		
		data.achievement_10_nowProgress_Star = StaticStatus_Button.AchievementButton_10.nowProgress_Star;
		data.achievement_10_nowProgress = StaticStatus_Button.AchievementButton_10.nowProgress;		
		
		// quest 
		data.quest_nowQuestNumber = StaticStatus_Quest.NowQuest.nowQuestNumber;
		data.quest_nowQuestType = StaticStatus_Quest.NowQuest.nowQuestType;
		
		data.quest_nowQuestProgress = StaticStatus_Quest.NowQuest.nowQuestProgress;
		
		data.quest_isComplete = StaticStatus_Quest.NowQuest.isComplete;
		data.quest_isFightBoss = StaticStatus_Quest.NowQuest.isFightBoss;
		
		data.quest_rewardType = StaticStatus_Quest.NowQuest.rewardType;
		
		data.quest_rewardNumber = StaticStatus_Quest.NowQuest.rewardNumber;
		
		data.quest_maxQuestProgress = StaticStatus_Quest.NowQuest.maxQuestProgress;
		
		data.quest_questDescription = StaticStatus_Quest.NowQuest.questDescription;
		
		// Whatever types these list fields hold must pass SaveDataBinder when read back, or
		// LoadData throws.
		data.quest_listEnemyName = StaticStatus_Quest.NowQuest.listEnemyName;
		
		data.quest_listEnemyQuest = StaticStatus_Quest.NowQuest.listEnemyQuest;
		
		data.quest_isBossQuest = StaticStatus_Quest.NowQuest.isBossQuest;
		
		data.quest_isBigBoss = StaticStatus_Quest.NowQuest.isBigBoss;
		
		// Both cooldown flags and timers are written in one Serialize call; the stream is closed
		// even if it throws.
		try {
			bf.Serialize(fs, data);
		} finally {
			fs.Close();
		}
	}
	
	/// <summary>
	/// Restores state from the save file if one exists; with no file, nothing is changed and the
	/// current static values stay as they are.
	/// </summary>
	public static void LoadData()
	{
		if ( File.Exists( Application.persistentDataPath + "/EagleSave.dat" ) )
		{					
			BinaryFormatter bf = new BinaryFormatter();
			// The binder must be set before Deserialize, so that each type named in the file is
			// resolved through its BindToType.
			bf.Binder = new SaveDataBinder();
			FileStream fs = File.Open(Application.persistentDataPath + "/EagleSave.dat", FileMode.Open);
			
			// A type rejected by the binder raises SerializationException here; the stream is
			// closed all the same.
			SaveStatus_EagleGame data;
			try {
				// A file whose root object is some other allowed type passes the binder but fails
				// at this cast with InvalidCastException.
				data = (SaveStatus_EagleGame)bf.Deserialize(fs);
			} finally {
				fs.Close();
			}
		
			// Copying starts only after Deserialize has returned, so a file that fails to read
			// leaves all static state unchanged rather than half loaded.
			StaticStatus_Game.nowGold = data.nowGold;
			StaticStatus_Game.nowGem = data.nowGem;
			StaticStatus_Game.nowBGEagleBattle = data.nowBGEagleBattle;
		
			StaticStatus_OpenChest.nowOpenChestLevel = data.nowOpenChestLevel;
		
			// Only levels are restored here; derived values such as nowAbility or nowAtk are not
			// set by this method.
			StaticStatus_Player.level = data.player_level;
			StaticStatus_Player.timeAuto = data.player_timeAuto;
			StaticStatus_Player.isAutoAttack = data.player_isAutoAttack;
			
			StaticStatus_Team.Fox_1.level = data.fox_1_level;
			StaticStatus_Team.Fox_1.isActive = data.fox_1_isActive;		
		
			StaticStatus_Team.Boar_2.level = data.boar_2_level;
			StaticStatus_Team.Boar_2.isActive = data.boar_2_isActive;
		
			StaticStatus_Team.Wolf_3.level = data.wolf_3_level;
			StaticStatus_Team.Wolf_3.isActive = data.wolf_3_isActive;
		
			StaticStatus_Team.Stag_1_4.level = data.stag_1_4_level;
			StaticStatus_Team.Stag_1_4.isActive = data.stag_1_4_isActive;
		
			StaticStatus_Team.Duck_5.level = data.duck_5_level;
			StaticStatus_Team.Duck_5.isActive = data.duck_5_isActive;
		
			StaticStatus_Team.Sparrow_6.level = data.sparrow_6_level;
			StaticStatus_Team.Sparrow_6.isActive = data.sparrow_6_isActive;
		
			StaticStatus_Team.Goat_7.level = data.goat_7_level;
			StaticStatus_Team.Goat_7.isActive = data.goat_7_isActive;
		
			StaticStatus_Team.Crow_8.level = data.crow_8_level;
			StaticStatus_Team.Crow_8.isActive = data.crow_8_isActive;
		
			StaticStatus_Team.Crocodile_9.level = data.crocodile_9_level;
			StaticStatus_Team.Crocodile_9.isActive = data.crocodile_9_isActive;
		
			StaticStatus_Team.Owl_10.level = data.owl_10_level;
			StaticStatus_Team.Owl_10.isActive = data.owl_10_isActive;
		
			StaticStatus_Team.Bear_11.level = data.bear_11_level;
			StaticStatus_Team.Bear_11.isActive = data.bear_11_isActive;
		
			StaticStatus_Team.Seagull_12.level = data.seagull_12_level;
			StaticStatus_Team.Seagull_12.isActive = data.seagull_12_isActive;
		
			StaticStatus_Team.Stag_2_13.level = data.stag_2_13_level;
			StaticStatus_Team.Stag_2_13.isActive = data.stag_2_13_isActive;
		
			StaticStatus_Team.Rhino_14.level = data.rhino_14_level;
			StaticStatus_Team.Rhino_14.isActive = data.rhino_14_isActive;
		
			StaticStatus_Team.Lion_15.level = data.lion_15_level;
			StaticStatus_Team.Lion_15.isActive = data.lion_15_isActive;
				
			// A skill saved mid-cooldown gets back the exact nowCoolDownTime and isUsingSkill it
			// had.
			StaticStatus_Button.SkillButton_1.nowLevel = data.skill_1_level;
			StaticStatus_Button.SkillButton_1.isActive = data.skill_1_isActive;
			StaticStatus_Button.SkillButton_1.isUsingSkill = data.skill_1_isUsingSkill;
			StaticStatus_Button.SkillButton_1.nowCoolDownTime = data.skill_1_nowCoolDownTime;
		
			StaticStatus_Button.SkillButton_2.nowLevel = data.skill_2_level;
			StaticStatus_Button.SkillButton_2.isActive = data.skill_2_isActive;
			StaticStatus_Button.SkillButton_2.isUsingSkill = data.skill_2_isUsingSkill; 
			StaticStatus_Button.SkillButton_2.nowCoolDownTime = data.skill_2_nowCoolDownTime;
		
			StaticStatus_Button.SkillButton_3.nowLevel = data.skill_3_level;
			StaticStatus_Button.SkillButton_3.isActive = data.skill_3_isActive;
			StaticStatus_Button.SkillButton_3.isUsingSkill = data.skill_3_isUsingSkill; 
			StaticStatus_Button.SkillButton_3.nowCoolDownTime = data.skill_3_nowCoolDownTime;
		
			StaticStatus_Button.SkillButton_4.nowLevel = data.skill_4_level;
			StaticStatus_Button.SkillButton_4.isActive = data.skill_4_isActive;
			StaticStatus_Button.SkillButton_4.isUsingSkill =  data.skill_4_isUsingSkill;
			StaticStatus_Button.SkillButton_4.nowCoolDownTime =  data.skill_4_nowCoolDownTime;
		
			// achievement
			StaticStatus_Button.AchievementButton_1.nowProgress_Star = data.achievement_1_nowProgress_Star;
			StaticStatus_Button.AchievementButton_1.nowProgress = data.achievement_1_nowProgress;
			
			StaticStatus_Button.AchievementButton_2.nowProgress_Star = data.achievement_2_nowProgress_Star;
			StaticStatus_Button.AchievementButton_2.nowProgress = data.achievement_2_nowProgress;
			
			StaticStatus_Button.AchievementButton_3.nowProgress_Star = data.achievement_3_nowProgress_Star;
			StaticStatus_Button.AchievementButton_3.nowProgress = data.achievement_3_nowProgress;
			
			StaticStatus_Button.AchievementButton_4.nowProgress_Star = data.achievement_4_nowProgress_Star;
			StaticStatus_Button.AchievementButton_4.nowProgress = data.achievement_4_nowProgress;
			
			StaticStatus_Button.AchievementButton_5.nowProgress_Star = data.achievement_5_nowProgress_Star;
			StaticStatus_Button.AchievementButton_5.nowProgress = data.achievement_5_nowProgress;
			
			StaticStatus_Button.AchievementButton_6.nowProgress_Star = data.achievement_6_nowProgress_Star;
			StaticStatus_Button.AchievementButton_6.nowProgress = data.achievement_6_nowProgress;
			
			StaticStatus_Button.AchievementButton_7.nowProgress_Star = data.achievement_7_nowProgress_Star;
			StaticStatus_Button.AchievementButton_7.nowProgress = data.achievement_7_nowProgress;
			
			StaticStatus_Button.AchievementButton_8.nowProgress_Star = data.achievement_8_nowProgress_Star;
			StaticStatus_Button.AchievementButton_8.nowProgress = data.achievement_8_nowProgress;
			
			StaticStatus_Button.AchievementButton_9.nowProgress_Star = data.achievement_9_nowProgress_Star;
			StaticStatus_Button.AchievementButton_9.nowProgress = data.achievement_9_nowProgress;
			
			StaticStatus_Button.AchievementButton_10.nowProgress_Star = data.achievement_10_nowProgress_Star;
			StaticStatus_Button.AchievementButton_10.nowProgress = data.achievement_10_nowProgress;		
			
			// quest 
			StaticStatus_Quest.NowQuest.nowQuestNumber = data.quest_nowQuestNumber;
			
			StaticStatus_Quest.NowQuest.nowQuestType = data.quest_nowQuestType;
			
			StaticStatus_Quest.NowQuest.nowQuestProgress = data.quest_nowQuestProgress;
			
			StaticStatus_Quest.NowQuest.isComplete = data.quest_isComplete;
			StaticStatus_Quest.NowQuest.isFightBoss = data.quest_isFightBoss;
			
			StaticStatus_Quest.NowQuest.rewardType = data.quest_rewardType;
			
			StaticStatus_Quest.NowQuest.rewardNumber = data.quest_rewardNumber;
			
			StaticStatus_Quest.NowQuest.maxQuestProgress = data.quest_maxQuestProgress;
			
			StaticStatus_Quest.NowQuest.questDescription = data.quest_questDescription;
			
			StaticStatus_Quest.NowQuest.listEnemyName = data.quest_listEnemyName;
			
			StaticStatus_Quest.NowQuest.listEnemyQuest = data.quest_listEnemyQuest;
			
			// isBossQuest, isFightBoss and isBigBoss restored here are the flags
			// Utility_RewardKill reads to choose boss rewards.
			StaticStatus_Quest.NowQuest.isBossQuest = data.quest_isBossQuest;
			
			StaticStatus_Quest.NowQuest.isBigBoss = data.quest_isBigBoss;
			
		}
	}
	
	// only lets the save file bring back types of the game itself, primitives and generic collections of those
	private sealed class SaveDataBinder : SerializationBinder
	{
		/// <summary>
		/// Resolves each type the file names and throws SerializationException when the name does
		/// not resolve or the type is not allowed, which aborts Deserialize.
		/// </summary>
		public override Type BindToType(string assemblyName, string typeName)
		{
			// The assembly-qualified name is rebuilt from the two parts; a null result means no
			// loadable type has that name, and it is refused like a forbidden one.
			Type type = Type.GetType(typeName + ", " + assemblyName);
			
			if ( type == null || !IsAllowed(type) )
			{
				throw new SerializationException("Type not allowed in save data: " + typeName);
			}
			
			return type;
		}
		
		/// <summary>
		/// Decides recursively: arrays by their element type, generic collections by each type
		/// argument. Example: List&lt;string&gt;[] is allowed through string, while
		/// Dictionary&lt;string, object&gt; is refused because object is neither primitive nor from
		/// the game's assembly.
		/// </summary>
		private static bool IsAllowed(Type type)
		{
			if ( type.IsArray )
			{
				return IsAllowed(type.GetElementType());
			}
			
			// Structs such as DateTime are neither primitive nor listed here, so unless a later
			// rule matches they are refused.
			if ( type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) )
			{
				return true;
			}
			
			// Any type compiled into the same assembly as SaveStatus_EagleGame passes, so every
			// game class there is accepted, not only the save class.
			if ( type.Assembly == typeof(SaveStatus_EagleGame).Assembly )
			{
				return true;
			}
			
			// Generic types from System.Collections.Generic, such as List<int> or
			// Dictionary<string, int>, pass once every type argument does; a non-generic type from
			// that namespace skips this branch.
			if ( type.IsGenericType && type.Namespace == "System.Collections.Generic" )
			{
				foreach ( Type argument in type.GetGenericArguments() )
				{
					if ( !IsAllowed(argument) )
					{
						return false;
					}
				}
				return true;
			}
			
			// Anything else, including object and non-generic framework types, is refused.
			return false;
		}
	}
}
