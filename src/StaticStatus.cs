/*
 * Holds the game's shared state as static fields, grouped into classes for the player, the game,
 * enemies, quests, chest opening, skill and achievement buttons, reward spawning, and computed
 * damage and gold. None of the classes has methods; other code reads and writes these fields
 * directly. Because the fields are static, they keep their values across scene loads, and Unity
 * neither shows them in the Inspector nor serializes them, even though each outer class derives
 * from MonoBehaviour. The quest section pairs a live NowQuest record with many template classes
 * whose field names match it field by field. Where a name appears in two classes, such as
 * nowOpenChestLevel, the two are separate fields and nothing here keeps them equal.
 */
using UnityEngine;

/// <summary>
/// Player values. Fields that start at 0 read as 0 until other code assigns them, and the static
/// initializers run once per type, so a scene reload does not restore them.
/// </summary>
public class StaticStatus_Player : MonoBehaviour {
	//Player level
	public static int level=0;
	/// <summary>
	/// maxLevel 1000 and stepLevel 20 are starting values only; nothing in this class ties level to
	/// them, so any clamping of level to maxLevel is left to the code that changes level.
	/// </summary>
	public static int maxLevel=1000;

	public static int stepLevel = 20;
	//Player tap damage
	public static double tapDamage=0;
	public static double nextTapDamage = 0;

	//Player critical
	public static double criticalDamage = 0;
	/// <summary>
	/// criticalChance is a float while criticalDamage is a double, so arithmetic mixing the two is
	/// carried out in double.
	/// </summary>
	public static float criticalChance = 0;

	public static double costUpgrade = 0;

	public static int nowAbility = 0;
	public static float timeAuto = 0;
	public static bool isAutoAttack;
}
/// <summary>
/// Game-wide values. Gold starts at 900 and gems at 0 until other code assigns them.
/// </summary>
public class StaticStatus_Game : MonoBehaviour {
	public static double nowGem = 0;
	public static double nowGold = 900;
	public static double nowGoldValue = 0;
	public static int nowGoldNumber = 0;

	public static double teamDamage= 0;

	public static int toggleScene=0;

	public static bool isStopAttack;
	public static bool isBlockUI;

	/// <summary>
	/// Chest chances are plain floats with no scale stated here. chanceTreasureBox has no
	/// initializer, so it starts at 0f.
	/// </summary>
	public static float chancePremiumChest = 2.0f;
	public static float chanceNormalChest = 9f;
	public static float chanceTreasureBox;

	/// <summary>
	/// Starts at 180f. Like every static initializer here it runs once, so this value comes back
	/// only when the domain reloads, not when a scene reloads.
	/// </summary>
	public static float countTimeVideoReward = 180f;

	public static double valueShowGold = 0;
	public static int numShowGold = 0;
	public static double valueShowGem = 0;
	public static int numShowGem = 0;

	/// <summary>
	/// No initializer, so this is null rather than an empty string until assigned; string checks on
	/// it must allow for null.
	/// </summary>
	public static string waitSpawnPremiumChest;

	public static int collectGoldNumber = 0;

	public static bool isMuteBG = false;
	public static bool isMuteSFX = false;

	public static bool isLoadDataForTesting = false;
	public static bool isLoadData = false;

	/// <summary>
	/// These are separate from the fields of the same names in StaticStatus_OpenChest; writing one
	/// does not change the other.
	/// </summary>
	public static int nowOpenChestLevel = 0;
	public static int nowTotalOpenChest = 0;

	/// <summary>
	/// This is a float, while StaticStatus_OpenChest.totalTimeOpenChest is a double, so copying
	/// from that field to this one needs an explicit cast and loses precision.
	/// </summary>
	public static float totalTimeOpenChest = 0;

	public static int nowBGEagleBattle = 0;

}
/// <summary>
/// Enemy state. HP starts at 100, bossTime at 30, and isGemReward at false.
/// </summary>
public class StaticStatus_Enemy : MonoBehaviour{
	public static bool isGemReward = false;
	public static double enemyHP = 100;
	/// <summary>
	/// A static string separate from the name property every Unity object has. Inside this class,
	/// the bare identifier name refers to this static field and hides that property.
	/// </summary>
	public static string name;

	public static double bossTime = 30;
}
/// <summary>
/// NowQuest is the live quest, and the nested Ques classes are fixed templates whose field names
/// match NowQuest's.
/// </summary>
public class StaticStatus_Quest : MonoBehaviour {

	public class NowQuest{
		/// <summary>
		/// The three arrays are parallel, with 18 entries each. Index 15, for example, gives
		/// "T-REX" here, "T-Rexes" in the plural list and "GIANT T-REX" in the boss list, so an
		/// entry must be added or removed at the same index in all three.
		/// </summary>
		public static string[] queueEnemyStrength = new string[18] { "COMPSOGNATHUS", "DILOPHOSAURUS", "TRICERATOPS", "RAPTOR", "BLACK RAPTOR", "PTERANODON", "PERASAUROLOPHUS", "BRACHIOSAURUS", "OVIRAPTOR", "ANKYLOSAURUS", "DIMETRODON", "SPINOSAURUS", "STEGOSAURUS", "BRONTOSAURUS", "BLACK TRICERATOPS", "T-REX", "BLACK SPINOSAURUS", "CARNOTAURUS" };
		public static string[] queueEnemyPlural = new string[18] { "Compsogs", "Dilophoes", "Tricers", "Raptors", "B-Raptors", "Pteranoes", "Perasaurs", "Brachioes", "Oviraptors", "Ankyloes", "Dimetroes", "Spinosaurs", "Stegosaurs", "Brontoes", "B-Tricers", "T-Rexes", "B-Spinosaurs", "Carnotaurs" };
		public static string[] queueBossStrength = new string[18] { "GIANT COMPSOG", "GIANT DILOPHO", "GIANT TRICERATOP", "GIANT RAPTOR", "GB-RAPTOR", "GIANT PTERANO", "GIANT PERASAUR", "GIANT BRACHIO", "GIANT OVIRAPTOR", "GIANT ANKYLO", "GIANT DIMETRO", "GIANT SPINOSAUR", "GIANT STEGOSAUR", "GIANT BRONTO", "GB-TRICER", "GIANT T-REX", "GB-SPINOSAUR", "G-CARNOTAUR" };

		/// <summary>
		/// Quest numbering starts at 1 and the ceiling 1291 is stored here; nothing in this class
		/// enforces that ceiling.
		/// </summary>
		public static int nowQuestNumber = 1;
		public static int maxQuestNumber = 1291;
		public static int rewardType = 1;
		public static int rewardNumber = 10;

		//Quest
		public static int nowQuestType = 0;
		public static double nowQuestProgress = 0;
		public static bool isComplete = false;
		public static bool isFightBoss = false;

		/// <summary>
		/// The defaults describe progress 0 of 5 with target "ALL", the same shape a template such
		/// as QuesMainType_0 supplies.
		/// </summary>
		public static double maxQuestProgress = 5;
		public static string questDescription = "Kill 5 Animals";
		/// <summary>
		/// Templates use enemy lists of seven, four or three names, so code indexing this list has
		/// to use its Length rather than assume seven.
		/// </summary>
		public static string[] listEnemyName = new string[] {
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN"
		};

		/// <summary>
		/// Array fields hold references. Assigning a template's array here makes both fields share
		/// one array, so changing an element through either one changes both.
		/// </summary>
		public static string[] listEnemyQuest = new string[] {
			"ALL"
		};
		public static bool isBossQuest = false;
		public static bool isBigBoss = false;
	}
	/// <summary>
	/// rewardType 0 is used by the three _gem templates and QuesType_2; every other template uses
	/// 1.
	/// </summary>
	public class QuesMainType_0_gem{
		public static int rewardType = 0;
		public static int rewardNumber = 3;

		/// <summary>
		/// maxQuestProgress is an int in the templates but a double in NowQuest. The int converts
		/// implicitly, so 10 becomes 10.0, while copying the other way needs a cast.
		/// </summary>
		public static int maxQuestProgress = 10;
		public static string questDescription = "Kill 10 Enemies";
		public static string[] listEnemyName = new string[] {
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN"
		};
		public static string[] listEnemyQuest = new string[] {
			"ALL"
		};
		public static bool isBossQuest = false;
		public static bool isBigBoss = false;
	}
	/// <summary>
	/// A kill count for one named enemy puts that name, here "CHICKEN", in listEnemyQuest instead
	/// of "ALL".
	/// </summary>
	public class QuesMainType_1_gem{
		public static int rewardType = 0;
		public static int rewardNumber = 3;

		public static int maxQuestProgress = 7;
		public static string questDescription = "Kill 7 Chickens";
		public static string[] listEnemyName = new string[] {
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN"
		};
		public static string[] listEnemyQuest = new string[] {
			"CHICKEN"
		};
		public static bool isBossQuest = false;
		public static bool isBigBoss = false;
	}
	/// <summary>
	/// Tap templates put "TAP" in listEnemyQuest and the tap count, here 40, in maxQuestProgress.
	/// </summary>
	public class QuesMainType_2_gem{
		public static int rewardType = 0;
		public static int rewardNumber = 3;

		public static int maxQuestProgress = 40;
		public static string questDescription = "Tap Enemy 40 Times";
		public static string[] listEnemyName = new string[] {
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN"
		};
		public static string[] listEnemyQuest = new string[] {
			"TAP"
		};
		public static bool isBossQuest = false;
		public static bool isBigBoss = false;
	}

	/// <summary>
	/// Three ladders share the rewards 5, 7 and 9. QuesMainType_0, _0_1 and _0_2 ask for 5, 7 and
	/// 10 kills, the _1 series for 3, 5 and 7 chickens, and the _2 series for 20, 30 and 40 taps.
	/// </summary>
	public class QuesMainType_0{
		public static int rewardType = 1;
		public static int rewardNumber = 5;

		public static int maxQuestProgress = 5;
		public static string questDescription = "Kill 5 Enemies";
		public static string[] listEnemyName = new string[] {
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN"
		};
		public static string[] listEnemyQuest = new string[] {
			"ALL"
		};
		public static bool isBossQuest = false;
		public static bool isBigBoss = false;
	}
	public class QuesMainType_0_1{
		public static int rewardType = 1;
		public static int rewardNumber = 7;

		public static int maxQuestProgress = 7;
		public static string questDescription = "Kill 7 Enemies";
		public static string[] listEnemyName = new string[] {
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN"
		};
		public static string[] listEnemyQuest = new string[] {
			"ALL"
		};
		public static bool isBossQuest = false;
		public static bool isBigBoss = false;
	}
	public class QuesMainType_0_2{
		public static int rewardType = 1;
		public static int rewardNumber = 9;

		public static int maxQuestProgress = 10;
		public static string questDescription = "Kill 10 Enemies";
		public static string[] listEnemyName = new string[] {
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN"
		};
		public static string[] listEnemyQuest = new string[] {
			"ALL"
		};
		public static bool isBossQuest = false;
		public static bool isBigBoss = false;
	}
	public class QuesMainType_1{
		public static int rewardType = 1;
		public static int rewardNumber = 5;

		public static int maxQuestProgress = 3;
		public static string questDescription = "Kill 3 Chickens";
		public static string[] listEnemyName = new string[] {
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN"
		};
		public static string[] listEnemyQuest = new string[] {
			"CHICKEN"
		};
		public static bool isBossQuest = false;
		public static bool isBigBoss = false;
	}
	public class QuesMainType_1_2{
		public static int rewardType = 1;
		public static int rewardNumber = 7;

		public static int maxQuestProgress = 5;
		public static string questDescription = "Kill 5 Chickens";
		public static string[] listEnemyName = new string[] {
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN"
		};
		public static string[] listEnemyQuest = new string[] {
			"CHICKEN"
		};
		public static bool isBossQuest = false;
		public static bool isBigBoss = false;
	}
	public class QuesMainType_1_3{
		public static int rewardType = 1;
		public static int rewardNumber = 9;

		public static int maxQuestProgress = 7;
		public static string questDescription = "Kill 7 Chickens";
		public static string[] listEnemyName = new string[] {
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN"
		};
		public static string[] listEnemyQuest = new string[] {
			"CHICKEN"
		};
		public static bool isBossQuest = false;
		public static bool isBigBoss = false;
	}
	public class QuesMainType_2{
		public static int rewardType = 1;
		public static int rewardNumber = 5;

		public static int maxQuestProgress = 20;
		public static string questDescription = "Tap Enemy 20 Times";
		public static string[] listEnemyName = new string[] {
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN"
		};
		public static string[] listEnemyQuest = new string[] {
			"TAP"
		};
		public static bool isBossQuest = false;
		public static bool isBigBoss = false;
	}
	public class QuesMainType_2_2{
		public static int rewardType = 1;
		public static int rewardNumber = 7;

		public static int maxQuestProgress = 30;
		public static string questDescription = "Tap Enemy 30 Times";
		public static string[] listEnemyName = new string[] {
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN"
		};
		public static string[] listEnemyQuest = new string[] {
			"TAP"
		};
		public static bool isBossQuest = false;
		public static bool isBigBoss = false;
	}
	public class QuesMainType_2_3{
		public static int rewardType = 1;
		public static int rewardNumber = 9;

		public static int maxQuestProgress = 40;
		public static string questDescription = "Tap Enemy 40 Times";
		/// <summary>
		/// The trailing comma after the last entry is allowed in a C# array initializer and adds no
		/// element, so this list still has seven names.
		/// </summary>
		public static string[] listEnemyName = new string[] {
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
		};
		public static string[] listEnemyQuest = new string[] {
			"TAP"
		};
		public static bool isBossQuest = false;
		public static bool isBigBoss = false;
	}
	/// <summary>
	/// COLLECTGOLD templates carry maxQuestProgress 0 and an empty description, so the template
	/// itself gives no target or text. The same holds for QuesMainType_4 and the QuesType_
	/// collect-gold and reach-gold templates.
	/// </summary>
	public class QuesMainType_3{
		public static int rewardType = 1;
		public static int rewardNumber = 7;

		public static int maxQuestProgress = 0;
		public static string questDescription = string.Empty;
		public static string[] listEnemyName = new string[] {
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN"
		};
		public static string[] listEnemyQuest = new string[] {
			"COLLECTGOLD"
		};
		public static bool isBossQuest = false;
		public static bool isBigBoss = false;
	}
	public class QuesMainType_4{
		public static int rewardType = 1;
		public static int rewardNumber = 9;

		public static int maxQuestProgress = 0;
		public static string questDescription = string.Empty;
		public static string[] listEnemyName = new string[] {
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN"
		};
		public static string[] listEnemyQuest = new string[] {
			"COLLECTGOLD"
		};
		public static bool isBossQuest = false;
		public static bool isBigBoss = false;
	}
	/// <summary>
	/// Boss templates set isBossQuest, put the giant first in listEnemyName, and name it as the
	/// target in listEnemyQuest with a target count of 1.
	/// </summary>
	public class QuesMainType_5{
		public static int rewardType = 1;
		public static int rewardNumber = 10;

		public static int maxQuestProgress = 1;
		public static string questDescription = "Kill The Boss";
		public static string[] listEnemyName = new string[] {
			"GIANT CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN"
		};
		public static string[] listEnemyQuest = new string[] {
			"GIANT CHICKEN"
		};
		public static bool isBossQuest = true;
		public static bool isBigBoss = false;
	}
	/// <summary>
	/// This differs from QuesMainType_5 only in isBigBoss being true and the reward being 15
	/// instead of 10.
	/// </summary>
	public class QuesMainType_6{
		public static int rewardType = 1;
		public static int rewardNumber = 15;

		public static int maxQuestProgress = 1;
		public static string questDescription = "Kill The Boss";
		public static string[] listEnemyName = new string[] {
			"GIANT CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN",
			"CHICKEN"
		};
		public static string[] listEnemyQuest = new string[] {
			"GIANT CHICKEN"
		};
		public static bool isBossQuest = true;
		public static bool isBigBoss = true;
	}
	/// <summary>
	/// The QuesType_ templates use short enemy lists of three or four names instead of seven.
	/// </summary>
	public class QuesType_0{
		public static int rewardType = 1;
		public static int rewardNumber = 5;

		public static int maxQuestProgress = 3;
		public static string questDescription = "Kill 3 Animals";
		public static string[] listEnemyName = new string[] {
			"FOX",
			"BOAR",
			"WOLF",
		};
		public static string[] listEnemyQuest = new string[] {
			"ALL"
		};
		public static bool isBossQuest = false;
		public static bool isBigBoss = false;
	}
	public class QuesType_1{
		public static int rewardType = 1;
		public static int rewardNumber = 10;

		public static int maxQuestProgress = 3;
		public static string questDescription = "Kill 3 Foxs";
		public static string[] listEnemyName = new string[] {
			"FOX",
			"PIG",
			"GOAT",
		};
		public static string[] listEnemyQuest = new string[] {
			"FOX"
		};
		public static bool isBossQuest = false;
		public static bool isBigBoss = false;
	}
	/// <summary>
	/// The only template without _gem in its name that has rewardType 0; its reward is 1.
	/// </summary>
	public class QuesType_2{
		public static int rewardType = 0;
		public static int rewardNumber = 1;

		public static int maxQuestProgress = 3;
		public static string questDescription = "Kill 3 Boars";
		public static string[] listEnemyName = new string[] {
			"BOAR",
			"WOLF",
			"CHICKEN",
		};
		public static string[] listEnemyQuest = new string[] {
			"BOAR"
		};
		public static bool isBossQuest = false;
		public static bool isBigBoss = false;
	}
	/// <summary>
	/// At 90, this is the highest tap target among the templates.
	/// </summary>
	public class QuesType_Tap_1{
		public static int rewardType = 1;
		public static int rewardNumber = 5;

		public static int maxQuestProgress = 90;
		public static string questDescription = "Tap Enemy 90 Times";
		public static string[] listEnemyName = new string[] {
			"BOAR",
			"WOLF",
			"CHICKEN",
		};
		public static string[] listEnemyQuest = new string[] {
			"TAP"
		};
		public static bool isBossQuest = false;
		public static bool isBigBoss = false;
	}

	public class QuesType_CollectGold_1{
		public static int rewardType = 1;
		public static int rewardNumber = 5;

		public static int maxQuestProgress = 0;
		public static string questDescription = string.Empty;
		public static string[] listEnemyName = new string[] {
			"BOAR",
			"WOLF",
			"CHICKEN",
		};
		public static string[] listEnemyQuest = new string[] {
			"COLLECTGOLD"
		};
		public static bool isBossQuest = false;
		public static bool isBigBoss = false;
	}
	/// <summary>
	/// REACHGOLD is the only template with this key. Like the collect-gold templates, it leaves the
	/// target at 0 and the text empty.
	/// </summary>
	public class QuesType_ReachGold_1{
		public static int rewardType = 1;
		public static int rewardNumber = 5;

		public static int maxQuestProgress = 0;
		public static string questDescription = string.Empty;
		public static string[] listEnemyName = new string[] {
			"BOAR",
			"WOLF",
			"CHICKEN",
		};
		public static string[] listEnemyQuest = new string[] {
			"REACHGOLD"
		};
		public static bool isBossQuest = false;
		public static bool isBigBoss = false;
	}
	public class QuesType_Boss_1{
		public static int rewardType = 1;
		public static int rewardNumber = 5;

		public static int maxQuestProgress = 1;
		public static string questDescription = "Kill The Boss";
		public static string[] listEnemyName = new string[] {
			"GIANT FOX",
			"WOLF",
			"BOAR",
			"PIG",
		};
		public static string[] listEnemyQuest = new string[] {
			"GIANT FOX"
		};
		public static bool isBossQuest = true;
		public static bool isBigBoss = false;
	}
	/// <summary>
	/// The same as QuesType_Boss_1 except that the giant is "GIANT WOLF" and isBigBoss is true;
	/// both pay 5.
	/// </summary>
	public class QuesType_BigBoss_1{
		public static int rewardType = 1;
		public static int rewardNumber = 5;

		public static int maxQuestProgress = 1;
		public static string questDescription = "Kill The Boss";
		public static string[] listEnemyName = new string[] {
			"GIANT WOLF",
			"WOLF",
			"BOAR",
			"PIG",
		};
		public static string[] listEnemyQuest = new string[] {
			"GIANT WOLF"
		};
		public static bool isBossQuest = true;
		public static bool isBigBoss = true;
	}
}
public class StaticStatus_OpenChest: MonoBehaviour {
	public static int nowOpenChestLevel = 0;
	public static int nowTotalOpenChest = 0;
	/// <summary>
	/// timeCount starts at 35 and maxLevel at 5.
	/// </summary>
	public static float timeCount = 35;
	public static int maxLevel = 5;
	/// <summary>
	/// No initializer, so this starts at 0, and unlike the double costUpgrade fields elsewhere it
	/// is an int.
	/// </summary>
	public static int costUpgrade;

	//Record time
	public static double totalTimeOpenChest = 0;



}
public class StaticStatus_Button : MonoBehaviour {
	/// <summary>
	/// The four skill classes have the same fields, but conditionLevel, coolDownTime and
	/// durationSkillTime differ. Skill 1 uses 20, 60 and 0.7, skill 2 uses 80, 150 and 5, skill 3
	/// uses 145, 300 and 20, and skill 4 uses 240, 900 and 11.
	/// </summary>
	public class SkillButton_1{
		public static int maxLevel = 500;
		public static bool isActive=false;
		public static int nowLevel=0;
		public static int nowAbility=0;
		public static double costUpgrade=0;
		/// <summary>
		/// nowCoolDownTime and nowDurationSkillTime start at 0. They are separate from coolDownTime
		/// and durationSkillTime below, which keep the fixed full lengths.
		/// </summary>
		public static float nowCoolDownTime=0;
		public static float nowDurationSkillTime=0;
		public static bool isUsingSkill=false;
		public static bool isDurationTime = false;
		public static bool isResetCoolDown=false;

		public static int conditionLevel = 20;
		public static float coolDownTime = 60;	//s
		public static float durationSkillTime = 0.7f; //s
	}
	public class SkillButton_2{
		
		public static int maxLevel = 500;
		public static bool isActive=false;
		public static int nowLevel=0;
		public static int nowAbility=0;
		public static double costUpgrade=0;
		public static float nowCoolDownTime=0;
		public static float nowDurationSkillTime=0;
		public static bool isUsingSkill=false;
		public static bool isDurationTime = false;
		public static bool isResetCoolDown=false;

		public static int conditionLevel = 80;
		public static float coolDownTime = 150;	//s
		public static float durationSkillTime = 5f; //s
	}
	public class SkillButton_3{
		
		public static int maxLevel = 500;
		public static bool isActive=false;
		public static int nowLevel=0;
		public static int nowAbility=0;
		public static double costUpgrade=0;
		public static float nowCoolDownTime=0;
		public static float nowDurationSkillTime=0;
		public static bool isUsingSkill=false;
		public static bool isDurationTime = false;
		public static bool isResetCoolDown=false;

		public static int conditionLevel = 145;
		public static float coolDownTime = 300;	//s
		public static float durationSkillTime = 20f; //s
	}
	public class SkillButton_4{
		
		/// <summary>
		/// maxLevel is 100 here, against 500 for the other three skills.
		/// </summary>
		public static int maxLevel = 100;
		public static bool isActive=false;
		public static int nowLevel=0;
		public static int nowAbility=0;
		public static double costUpgrade=0;
		public static float nowCoolDownTime=0;
		public static float nowDurationSkillTime=0;
		public static bool isUsingSkill=false;
		public static bool isDurationTime = false;
		public static bool isResetCoolDown=false;

		public static int conditionLevel = 240;
		public static float coolDownTime = 900;	//s
		public static float durationSkillTime = 11f; //s
	}
	/// <summary>
	/// The ten achievement classes are identical. Star count, progress, maxProgress and reward
	/// start at 0, and the star ceiling is 10.
	/// </summary>
	public class AchievementButton_1{
		
		public static int nowProgress_Star=0;
		public static double nowProgress=0;
		/// <summary>
		/// maxProgress starts at 0, so a ratio of progress to it divides by zero until it is set.
		/// With doubles this gives infinity or NaN rather than an exception.
		/// </summary>
		public static double maxProgress=0;
		public static int reward=0;

		public static int maxProgress_Star = 10;
	}
	public class AchievementButton_2{
		
		public static int nowProgress_Star=0;
		public static double nowProgress=0;
		public static double maxProgress=0;
		public static int reward=0;

		public static int maxProgress_Star = 10;
	}
	public class AchievementButton_3{
		
		public static int nowProgress_Star=0;
		public static double nowProgress=0;
		public static double maxProgress=0;
		public static int reward=0;

		public static int maxProgress_Star = 10;
	}
	public class AchievementButton_4{
		
		public static int nowProgress_Star=0;
		public static double nowProgress=0;
		public static double maxProgress=0;
		public static int reward=0;

		public static int maxProgress_Star = 10;
	}
	public class AchievementButton_5{
		
		public static int nowProgress_Star=0;
		public static double nowProgress=0;
		public static double maxProgress=0;
		public static int reward=0;

		public static int maxProgress_Star = 10;
	}
	public class AchievementButton_6{
		
		public static int nowProgress_Star=0;
		public static double nowProgress=0;
		public static double maxProgress=0;
		public static int reward=0;

		public static int maxProgress_Star = 10;
	}
	public class AchievementButton_7{
		
		public static int nowProgress_Star=0;
		public static double nowProgress=0;
		public static double maxProgress=0;
		public static int reward=0;

		public static int maxProgress_Star = 10;
	}
	public class AchievementButton_8{
		
		public static int nowProgress_Star=0;
		public static double nowProgress=0;
		public static double maxProgress=0;
		public static int reward=0;

		public static int maxProgress_Star = 10;
	}
	public class AchievementButton_9{
		
		public static int nowProgress_Star=0;
		public static double nowProgress=0;
		public static double maxProgress=0;
		public static int reward=0;

		public static int maxProgress_Star = 10;
	}
	public class AchievementButton_10{
		
		public static int nowProgress_Star=0;
		public static double nowProgress=0;
		public static double maxProgress=0;
		public static int reward=0;
		//initial value
		public static int maxProgress_Star = 10;
	}
}
/// <summary>
/// Positions, bounds and speeds for reward effects. None has an initializer, so every Vector2 and
/// Vector3 is zero and every float is 0 until assigned.
/// </summary>
public class StaticStatus_SpawnReward : MonoBehaviour {
	public static Vector3 GetGoldEffect_Pos;
	public static Vector3 GetGemEffect_Pos;
	public static Vector3 QuestClearEffect_Pos;

	//Spawn Kill Reward
	public static Vector2 Kill_boundX;
	public static Vector2 Kill_boundY;
	/// <summary>
	/// Each reward area gets one X and one Y Vector2 plus two velocities; only the kill area has a
	/// second pair of bounds, SpawnKill_boundX and SpawnKill_boundY.
	/// </summary>
	public static Vector2 SpawnKill_boundX;
	public static Vector2 SpawnKill_boundY;
	public static float Kill_velocity_1;
	public static float Kill_velocity_2;

	//Spawn Quest Reward
	public static Vector2 Quest_boundX;
	public static Vector2 Quest_boundY;
	public static float Quest_velocity_1;
	public static float Quest_velocity_2;

	//Spawn Achievement Reward
	public static Vector2 Achievement_boundX;
	public static Vector2 Achievement_boundY;
	public static float Achievement_velocity_1;
	public static float Achievement_velocity_2;

	//Spawn Video Reward
	public static Vector2 Video_boundX;
	public static Vector2 Video_boundY;
	public static float Video_velocity_1;
	public static float Video_velocity_2;

	//Spawn CollectGold Reward
	public static Vector2 CollectGold_boundX;
	public static Vector2 CollectGold_boundY;
	public static float CollectGold_velocity_1;
	public static float CollectGold_velocity_2;
}
/// <summary>
/// Computed values that all start at 0. For skill 4 this class holds gold values for kills and
/// chests rather than a damage value.
/// </summary>
public class StaticStatus_ResultDamageAndGold : MonoBehaviour {
	public static double resultDamage_Player = 0;
	public static double resultCriticalDamage_Player = 0;
	public static double resultCriticalChance_Player = 0;

	//Player skill
	public static double resultDamage_Skill_1 = 0;
	public static double resultDamage_Skill_2 = 0;
	public static double resultDamage_Skill_3 = 0;
	public static double resultGold_Skill_4_Kill = 0;
	public static double resultGold_Skill_4_Chest = 0;

	/// <summary>
	/// Fifteen character damage fields, using the same names and numbering as the characters in
	/// SaveStatus_EagleGame.
	/// </summary>
	public static double resultDamage_Fox_1 = 0;
	public static double resultDamage_Boar_2 = 0;
	public static double resultDamage_Wolf_3 = 0;
	public static double resultDamage_Stag_1_4 = 0;
	public static double resultDamage_Duck_5 = 0;
	public static double resultDamage_Sparrow_6 = 0;
	public static double resultDamage_Goat_7 = 0;
	public static double resultDamage_Crow_8 = 0;
	public static double resultDamage_Crocodile_9 = 0;
	public static double resultDamage_Owl_10 = 0;
	public static double resultDamage_Bear_11 = 0;
	public static double resultDamage_Seagull_12 = 0;
	public static double resultDamage_Stag_2_13 = 0;
	public static double resultDamage_Rhino_14 = 0;
	public static double resultDamage_Lion_15 = 0;

	/// <summary>
	/// Boss HP values start at 0, separate from StaticStatus_Enemy.enemyHP, which starts at 100.
	/// </summary>
	public static double bossHP = 0;
	public static double bigBossHP = 0;

	/// <summary>
	/// Gold results for kills and chests, with skill 4's matching values kept in their own fields
	/// above.
	/// </summary>
	public static double resultGoldKill = 0;
	public static double resultGoldChest = 0;
	public static double resultOffsetCollectGold = 0;
}
