/*
 * Connects UI buttons and game events to the static game state. On Awake it either seeds a
 * brand-new save or loads the stored one, but the load happens only once per process because
 * StaticStatus_Game.isLoadData is static. The load then recalculates chest, character, skill,
 * quest, damage/gold and achievement values. Each public handler changes state through a Utility_*
 * class, then refreshes button labels, quest labels, achievements and notifications, and some of
 * them save. Update drives the timed auto-tap, and pause, quit and destroy each write the save.
 */
using UnityEngine;
using System;

public class EagleBattle_GameCalculator : MonoBehaviour {
	/// <summary>
	/// Most handlers call these references with no null check, so any handler a scene uses needs
	/// its references assigned. Null is tolerated only for notificationController in
	/// CheckOtherFunction, BuyGoldPack and CheckAchievement, for BGSceneController in
	/// CheckOtherFunction, and for enemyController in AutoTap.
	/// </summary>
	[Header("Controller")] // "Inspector Header"
	public EagleBattle_EnemyController enemyController;
	public EagleBattle_TeamController teamController;
	public EagleBattle_ButtonController buttonController;
	public EagleBattle_ShowDamageGoldGem showDamageGoldGem;
	public EagleBattle_SpawnRewardController spawnRewardController;
	public EagleBattle_QuestController_Label questController_Label;
	public EagleBattle_NotificationController notificationController;
	public EagleBattle_BGSceneController BGSceneController;

	[Header("Fade Text Effect")]
	public FadeEffectShowText_Effect fadeEffectShowText_Chest;
	public FadeEffectShowText_Effect fadeEffectShowText_BuyItem;
	
	[Header("Effect")]
	public TeamCharacter_Effect player_effect;

	// Auto finger taps the enemy once per this many seconds; timeAuto counts seconds.
	const float AUTO_TAP_INTERVAL = 0.2f;
	/// <summary>
	/// Holds the frame time left over since the last auto tap. The remainder is kept rather than
	/// reset, so taps stay on a 0.2 s rhythm; with 0.15 s frames the sum goes 0.15 (no tap), 0.30
	/// (tap, 0.10 left), 0.25 (tap, 0.05 left).
	/// </summary>
	private float autoTapTime;

    /// <summary>
    /// The order matters. On a first run, SetStatusFirstPlayGame sets isLoadData to true, so the
    /// LoadGameData call that follows returns right after CheckCollectGold and does not overwrite
    /// the freshly seeded values.
    /// </summary>
    void Awake() {
        //On mobile, you can set and option so that the screen never sleeps.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Does anything only when the checkFirstPlayGame pref reads 0, which is also what
        // PlayerPrefs.GetInt returns for a missing key.
        SetStatusFirstPlayGame ();
        LoadGameData();
    }

    // Use this for initialization
    void Start () {
		// Runs after Awake, so the data is already seeded or loaded when the scene extras and
		// notifications are refreshed.
		SaveTimeFirstPlay ();
		CheckOtherFunction();
    }

	// Update is called once per frame
	void Update () {
		// Clears every stored pref, including checkFirstPlayGame and firstTimePlay, but not the
		// in-memory static state. A later Awake then reads checkFirstPlayGame as 0 and seeds
		// again, unless a save in between writes that key back.
		if (Input.GetKeyDown (KeyCode.M)) {
			PlayerPrefs.DeleteAll();
		}
		// Runs every frame; AutoTap returns at once unless auto attack is on.
		AutoTap ();
	}

	/// <summary>
	/// Only the move into the background (paused == true) records the collect date and saves;
	/// resuming does nothing here.
	/// </summary>
	void OnApplicationPause(bool paused) {
		if (paused) {
			Utility_ExtraButton.SetCollectDate();
			SaveGameData();

		}
	}

	/// <summary>
	/// Unity also destroys this object on quit, so OnDestroy saves a second time after this.
	/// </summary>
	void OnApplicationQuit() {
		Utility_ExtraButton.SetCollectDate();
		SaveGameData();
	}

    /// <summary>
    /// Gathers the start-of-scene extras. The scene counter grows only in the scene named
    /// "EagleBattle", and scenes without the notification or background controller skip those
    /// steps.
    /// </summary>
    void CheckOtherFunction()
    {
        // add count scene for checking in game click
        if (Application.loadedLevelName == "EagleBattle")
        {
            StaticStatus_Game.toggleScene += 1;
        }

        if (notificationController != null)
        {
            notificationController.CheckNotification();
        }

        if (BGSceneController != null)
        {
            BGSceneController.ChangeBGAtStart();
        }
    }

	/// <summary>
	/// Saves on every scene unload or object destruction, not just on quit.
	/// </summary>
	void OnDestroy() {
		SaveGameData ();
	}

	/// <summary>
	/// CheckCollectGold runs on every Awake, before the guard. Everything after the guard runs only
	/// on the first Awake per process. The flag is set at the end, so an exception partway through
	/// leaves it false and the next Awake tries the full load again.
	/// </summary>
	void LoadGameData() {
        Utility_ExtraButton.CheckCollectGold();

        if (StaticStatus_Game.isLoadData == true)
        {
            return;
        }

        // The raw stored values must be in place before any of the recalculations below read them.
        Utility_SaveLoadGame.LoadData ();

		// Derives the chest totals and upgrade cost from the nowOpenChestLevel that was just
		// loaded.
		CalculateOpenChest ();

		// These sixteen names match the ones seeded in SetStatusFirstPlayGame and LoadDataTesting,
		// so a new character needs to be added in all three places.
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Player_0");
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Fox_1");
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Boar_2");
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Wolf_3");
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Stag_1_4");
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Duck_5");
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Sparrow_6");
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Goat_7");
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Crow_8");
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Crocodile_9");
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Owl_10");
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Bear_11");
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Seagull_12");
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Stag_2_13");
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Rhino_14");
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Lion_15");
		
		// The four skills are recalculated from their loaded active state and level.
		Utility_Skill.CalculateStatusSkill ("Skill_1");
		Utility_Skill.CalculateStatusSkill ("Skill_2");
		Utility_Skill.CalculateStatusSkill ("Skill_3");
		Utility_Skill.CalculateStatusSkill ("Skill_4");
		
		// The load path uses CalculateQuestLoadData, while both seeding paths call CalculateQuest
		// after setting a quest number.
		Utility_Quest.CalculateQuestLoadData();

		// Runs after every character and skill recalculation, the same order used in the seeding
		// paths and in UpgradeBuyEvoleTeamAndPlayer.
		Utility_ResultDamageAndGold.CalculateAllResult ();
		
		// Achievement data is read before the ten per-achievement calculations. Only the
		// reach-quest and reach-DPS achievements also get an immediate progress check, because
		// their progress comes from current quest and DPS values rather than from counted events.
		Utility_Achievement.LoadAchievementData();
		Utility_Achievement.CalculateAchievement("achievement_1_tapEnemy");
		Utility_Achievement.CalculateAchievement("achievement_2_killEnemy");
		Utility_Achievement.CalculateAchievement("achievement_3_killBoss");
		Utility_Achievement.CalculateAchievement("achievement_4_openChest");
		Utility_Achievement.CalculateAchievement("achievement_5_collectGold");
		Utility_Achievement.CalculateAchievement("achievement_6_reachQuest");
		Utility_Achievement.CheckProgressAchievement("achievement_6_reachQuest");
		Utility_Achievement.CalculateAchievement("achievement_7_reachEagleDPS");
		Utility_Achievement.CheckProgressAchievement("achievement_7_reachEagleDPS");
		Utility_Achievement.CalculateAchievement("achievement_8_levelUpTeam");
		Utility_Achievement.CalculateAchievement("achievement_9_useMeteorDash");
		Utility_Achievement.CalculateAchievement("achievement_10_useMagicStorm");

		// when load all data
		StaticStatus_Game.isLoadData = true;
	}

	/// <summary>
	/// The single place where the save is written; lifecycle callbacks and several handlers all
	/// route through it.
	/// </summary>
	void SaveGameData() {
		Utility_SaveLoadGame.SaveData();
	}

    void SetStatusFirstPlayGame()
    {
        if (PlayerPrefs.GetInt("checkFirstPlayGame") != 0)
        {
            return;
        }

        // Set first so that the LoadGameData call following in Awake skips reading the store.
        StaticStatus_Game.isLoadData = true;

        // This runs again in LoadGameData, so on a first run CheckCollectGold is called twice in
        // one Awake.
        Utility_ExtraButton.CheckCollectGold();

        // The level has to be set before CalculateOpenChest, which derives its totals and cost
        // from it.
        StaticStatus_OpenChest.nowOpenChestLevel = 1;
        CalculateOpenChest();

        // start status

        StaticStatus_Game.nowGold = 0;
        StaticStatus_Game.nowGem = 0;

        // The player starts at level 1; every team member below starts at level 0 and inactive,
        // and each one is recalculated right after its fields are set.
        StaticStatus_Player.level = 1;
        Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer("Player_0");

        StaticStatus_Team.Fox_1.isActive = false;
        StaticStatus_Team.Fox_1.level = 0;
        Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer("Fox_1");

        StaticStatus_Team.Boar_2.isActive = false;
        StaticStatus_Team.Boar_2.level = 0;
        Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer("Boar_2");

        StaticStatus_Team.Wolf_3.isActive = false;
        StaticStatus_Team.Wolf_3.level = 0;
        Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer("Wolf_3");

        StaticStatus_Team.Stag_1_4.isActive = false;
        StaticStatus_Team.Stag_1_4.level = 0;
        Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer("Stag_1_4");

        StaticStatus_Team.Duck_5.isActive = false;
        StaticStatus_Team.Duck_5.level = 0;
        Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer("Duck_5");

        StaticStatus_Team.Sparrow_6.isActive = false;
        StaticStatus_Team.Sparrow_6.level = 0;
        Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer("Sparrow_6");

        StaticStatus_Team.Goat_7.isActive = false;
        StaticStatus_Team.Goat_7.level = 0;
        Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer("Goat_7");

        StaticStatus_Team.Crow_8.isActive = false;
        StaticStatus_Team.Crow_8.level = 0;
        Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer("Crow_8");

        StaticStatus_Team.Crocodile_9.isActive = false;
        StaticStatus_Team.Crocodile_9.level = 0;
        Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer("Crocodile_9");

        StaticStatus_Team.Owl_10.isActive = false;
        StaticStatus_Team.Owl_10.level = 0;
        Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer("Owl_10");

        StaticStatus_Team.Bear_11.isActive = false;
        StaticStatus_Team.Bear_11.level = 0;
        Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer("Bear_11");

        StaticStatus_Team.Seagull_12.isActive = false;
        StaticStatus_Team.Seagull_12.level = 0;
        Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer("Seagull_12");

        StaticStatus_Team.Stag_2_13.isActive = false;
        StaticStatus_Team.Stag_2_13.level = 0;
        Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer("Stag_2_13");

        StaticStatus_Team.Rhino_14.isActive = false;
        StaticStatus_Team.Rhino_14.level = 0;
        Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer("Rhino_14");

        StaticStatus_Team.Lion_15.isActive = false;
        StaticStatus_Team.Lion_15.level = 0;
        Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer("Lion_15");

        // Skills are only marked inactive; their nowLevel is left as it is, unlike in
        // LoadDataTesting.
        StaticStatus_Button.SkillButton_1.isActive = false;
        Utility_Skill.CalculateStatusSkill("Skill_1");
        
        StaticStatus_Button.SkillButton_2.isActive = false;
        Utility_Skill.CalculateStatusSkill("Skill_2");

        StaticStatus_Button.SkillButton_3.isActive = false;
        Utility_Skill.CalculateStatusSkill("Skill_3");

        StaticStatus_Button.SkillButton_4.isActive = false;
        Utility_Skill.CalculateStatusSkill("Skill_4");

        // Quest 1 is set before CalculateQuest so the quest data is built for the first quest.
        StaticStatus_Quest.NowQuest.nowQuestNumber = 1;

        Utility_Quest.CalculateQuest();

        // Runs after all character, skill and quest values are seeded.
        Utility_ResultDamageAndGold.CalculateAllResult();

        Utility_Achievement.LoadAchievementData();
        Utility_Achievement.CalculateAchievement("achievement_1_tapEnemy");
        Utility_Achievement.CalculateAchievement("achievement_2_killEnemy");
        Utility_Achievement.CalculateAchievement("achievement_3_killBoss");
        Utility_Achievement.CalculateAchievement("achievement_4_openChest");
        Utility_Achievement.CalculateAchievement("achievement_5_collectGold");
        Utility_Achievement.CalculateAchievement("achievement_6_reachQuest");
        Utility_Achievement.CheckProgressAchievement("achievement_6_reachQuest");
        Utility_Achievement.CalculateAchievement("achievement_7_reachEagleDPS");
        Utility_Achievement.CheckProgressAchievement("achievement_7_reachEagleDPS");
        Utility_Achievement.CalculateAchievement("achievement_8_levelUpTeam");
        Utility_Achievement.CalculateAchievement("achievement_9_useMeteorDash");
        Utility_Achievement.CalculateAchievement("achievement_10_useMagicStorm");

        // Persists the seeded state before the first-play flag is written.
        Utility_SaveLoadGame.SaveData();

        PlayerPrefs.SetInt("checkFirstPlayGame", 1);
    }

    /// <summary>
    /// Seeds an advanced test profile, guarded by its own once-per-process flag so it cannot run
    /// twice. Unlike SetStatusFirstPlayGame it neither saves nor sets checkFirstPlayGame, and it
    /// leaves nowGem unchanged.
    /// </summary>
    void LoadDataTesting() {

        Utility_ExtraButton.CheckCollectGold();

		if(StaticStatus_Game.isLoadDataForTesting == true) {
			return;
		}
		StaticStatus_Game.isLoadDataForTesting = true;


		// The test profile starts at chest level 5; CalculateOpenChest derives the matching totals
		// and cost.
		StaticStatus_OpenChest.nowOpenChestLevel = 5;
		CalculateOpenChest ();

		StaticStatus_Game.nowGold = 0d;
		
		// Elsewhere in this class, amounts are read as a product of a "num" field and a "value"
		// field; with these test values, gold shows as 9 × 9 = 81 and gems as 5 × 9 = 45.
		StaticStatus_Game.nowGoldValue = 10d;
		StaticStatus_Game.nowGoldNumber = 1;

		StaticStatus_Game.valueShowGold = 9d;
		StaticStatus_Game.numShowGold = 9;

		StaticStatus_Game.valueShowGem = 9d;
		StaticStatus_Game.numShowGem = 5;

		StaticStatus_Player.level = 1;
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Player_0");

		// chest effect T
		StaticStatus_Enemy.isGemReward = false;

		StaticStatus_Team.Fox_1.isActive = false;
		StaticStatus_Team.Fox_1.level = 0;
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Fox_1");

		StaticStatus_Team.Boar_2.isActive = false;
		StaticStatus_Team.Boar_2.level = 0;
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Boar_2");

		StaticStatus_Team.Wolf_3.isActive = false;
		StaticStatus_Team.Wolf_3.level = 0;
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Wolf_3");

		StaticStatus_Team.Stag_1_4.isActive = false;
		StaticStatus_Team.Stag_1_4.level = 0;
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Stag_1_4");

		StaticStatus_Team.Duck_5.isActive = false;
		StaticStatus_Team.Duck_5.level = 0;
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Duck_5");


		StaticStatus_Team.Sparrow_6.isActive = false;
		StaticStatus_Team.Sparrow_6.level = 0;
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Sparrow_6");

		StaticStatus_Team.Goat_7.isActive = false;
		StaticStatus_Team.Goat_7.level = 0;
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Goat_7");


		StaticStatus_Team.Crow_8.isActive = false;
		StaticStatus_Team.Crow_8.level = 0;
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Crow_8");

		StaticStatus_Team.Crocodile_9.isActive = false;
		StaticStatus_Team.Crocodile_9.level = 0;
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Crocodile_9");

		StaticStatus_Team.Owl_10.isActive = false;
		StaticStatus_Team.Owl_10.level = 0;
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Owl_10");


		StaticStatus_Team.Bear_11.isActive = false;
		StaticStatus_Team.Bear_11.level = 0;
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Bear_11");

		StaticStatus_Team.Seagull_12.isActive = false;
		StaticStatus_Team.Seagull_12.level = 0;
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Seagull_12");

		StaticStatus_Team.Stag_2_13.isActive = false;
		StaticStatus_Team.Stag_2_13.level = 0;
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Stag_2_13");

		StaticStatus_Team.Rhino_14.isActive = false;
		StaticStatus_Team.Rhino_14.level = 0;
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Rhino_14");

		StaticStatus_Team.Lion_15.isActive = false;
		StaticStatus_Team.Lion_15.level = 0;
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer ("Lion_15");


        // In this profile all four skills start active at level 1, and nowLevel is set before each
        // recalculation reads it.
        StaticStatus_Button.SkillButton_1.isActive = true;
        StaticStatus_Button.SkillButton_1.nowLevel = 1;
		Utility_Skill.CalculateStatusSkill ("Skill_1");

        StaticStatus_Button.SkillButton_2.isActive = true;
        StaticStatus_Button.SkillButton_2.nowLevel = 1;
		Utility_Skill.CalculateStatusSkill ("Skill_2");

        StaticStatus_Button.SkillButton_3.isActive = true;
        StaticStatus_Button.SkillButton_3.nowLevel = 1;
		Utility_Skill.CalculateStatusSkill ("Skill_3");

        StaticStatus_Button.SkillButton_4.isActive = true;
        StaticStatus_Button.SkillButton_4.nowLevel = 1;
		Utility_Skill.CalculateStatusSkill ("Skill_4");
		
		// The quest number is set before CalculateQuest so the quest data is built for that
		// number.
		StaticStatus_Quest.NowQuest.nowQuestNumber = 1080;
		
		Utility_Quest.CalculateQuest ();
		
		Utility_ResultDamageAndGold.CalculateAllResult ();
		
		Utility_Achievement.LoadAchievementData();
		Utility_Achievement.CalculateAchievement("achievement_1_tapEnemy");
		Utility_Achievement.CalculateAchievement("achievement_2_killEnemy");
		Utility_Achievement.CalculateAchievement("achievement_3_killBoss");
		Utility_Achievement.CalculateAchievement("achievement_4_openChest");
		Utility_Achievement.CalculateAchievement("achievement_5_collectGold");
		Utility_Achievement.CalculateAchievement("achievement_6_reachQuest");
		Utility_Achievement.CheckProgressAchievement("achievement_6_reachQuest");
		Utility_Achievement.CalculateAchievement("achievement_7_reachEagleDPS");
		Utility_Achievement.CheckProgressAchievement("achievement_7_reachEagleDPS");
		Utility_Achievement.CalculateAchievement("achievement_8_levelUpTeam");
		Utility_Achievement.CalculateAchievement("achievement_9_useMeteorDash");
		Utility_Achievement.CalculateAchievement("achievement_10_useMagicStorm");
	}

	/// <summary>
	/// Writes the local time, in the current culture's format, only when nothing is stored yet, so
	/// later runs keep the first value.
	/// </summary>
	void SaveTimeFirstPlay() {
        if (PlayerPrefs.GetString("firstTimePlay") == string.Empty)
        {
            PlayerPrefs.SetString("firstTimePlay", DateTime.Now.ToString());
        }
	}

	/// <summary>
	/// Called once per enemy kill. The reward string only picks a visual or a message: a reward
	/// such as "Gold" spawns coins, and a string that matches no branch shows nothing. The label,
	/// achievement, background, quest and notification steps after the chain run for every kill.
	/// </summary>
	public void KillEnemy() {

		string rewardKill = Utility_RewardKill.WhatIsRewardKill ();
		if (rewardKill == "Gold") {
			spawnRewardController.SpawnGoldKill();

		} else if (rewardKill == "Gem") {
			spawnRewardController.SpawnGemKill();

		} else if (rewardKill == "PremiumChestEffect_1") {
			fadeEffectShowText_Chest.StartShowText("RESET METEOR DASH COOLDOWN");

		} else if (rewardKill == "PremiumChestEffect_2") {
			fadeEffectShowText_Chest.StartShowText("RESET MAGIC STORM COOLDOWN");

		} else if (rewardKill == "PremiumChestEffect_3") {
			fadeEffectShowText_Chest.StartShowText("RESET BERSERK COOLDOWN");

		} else if (rewardKill == "PremiumChestEffect_4") {
			fadeEffectShowText_Chest.StartShowText("RESET HOLY LIGHT COOLDOWN");

		} else if (rewardKill == "PremiumChestEffect_5") {
			fadeEffectShowText_Chest.StartShowText("RESET ALL COOLDOWNS");

		} else if (rewardKill == "PremiumChestEffect_6") {
			fadeEffectShowText_Chest.StartShowText("AUTO FINGER +1MIN");

		} 
		// Both button panels are refreshed because a gold reward changes what each button can
		// afford.
		buttonController.SetAllTeamButtonLabel ();
		buttonController.SetAllSkillButtonLabel ();
		 
		CheckAchievement ("achievement_2_killEnemy");
		CheckAchievement ("achievement_3_killBoss");
		CheckAchievement ("achievement_4_openChest");
		CheckAchievement ("achievement_5_collectGold");

		// Called before the quest kill progress is checked, so it reads isFightBoss before that
		// check runs.
		CheckKillBossChangeBG ();

		// The kill check runs before the gold check; each one updates the quest label and may play
		// the clear effect.
		CheckQuestKillProgress ();
		CheckQuestGoldProgress ();

		notificationController.CheckNotification ();
	}

	/// <summary>
	/// First purchase of a team member. It shares the pay and recalculate path with upgrades, then
	/// has teamController show the new member, and saves at once, which the upgrade handlers below
	/// do not do.
	/// </summary>
	public void TeamButton_Buy(string teamName) {
		UpgradeBuyEvoleTeamAndPlayer (teamName);
		
		teamController.BuyTeamFirstTime (teamName);

		buttonController.SetAllTeamButtonLabel ();

		notificationController.CheckNotification ();

		SaveGameData ();
	}
	
	/// <summary>
	/// Upgrade, evolve and ultimate share the same pay and recalculate step and differ only in the
	/// stage string passed to TeamAndPlayerEffect; none of them saves right away.
	/// </summary>
	public void TeamButton_Upgrade(string teamName) {
		UpgradeBuyEvoleTeamAndPlayer (teamName);
		TeamAndPlayerEffect (teamName, "Upgrade");
		buttonController.SetAllTeamButtonLabel ();
	}

	public void TeamButton_Evole(string teamName) {
		UpgradeBuyEvoleTeamAndPlayer (teamName);
		TeamAndPlayerEffect (teamName, "Evole");
		buttonController.SetAllTeamButtonLabel ();
	}

	public void TeamButton_Ultimate(string teamName) {
		UpgradeBuyEvoleTeamAndPlayer (teamName);
		TeamAndPlayerEffect (teamName, "Ultimate");
		buttonController.SetAllTeamButtonLabel ();
	}

	/// <summary>
	/// The gold shown as spent is numShowGold × valueShowGold, so those two fields must hold the
	/// skill's price once BuySkill and CalculateResultSkill return.
	/// </summary>
	public void SkillButton_Buy(string skillName) {
		Utility_Skill.BuySkill (skillName);
		
		Utility_ResultDamageAndGold.CalculateResultSkill ();
		
		showDamageGoldGem.UseGold (StaticStatus_Game.numShowGold * StaticStatus_Game.valueShowGold);

		buttonController.SetAllSkillButtonLabel ();

		// Only buying refreshes the skill-use buttons, since the purchase makes a new skill
		// usable; an upgrade only changes its labels.
		buttonController.SetAllSkillUseButtonLabel ();

		notificationController.CheckNotification ();

		SaveGameData ();
	}
	
	/// <summary>
	/// Reads its display amount the same way as SkillButton_Buy, but does not save immediately.
	/// </summary>
	public void SkillButton_Upgrade(string skillName) {
		Utility_Skill.UpgradeSkill (skillName);
		
		Utility_ResultDamageAndGold.CalculateResultSkill ();
		
		showDamageGoldGem.UseGold (StaticStatus_Game.numShowGold * StaticStatus_Game.valueShowGold);

		buttonController.SetAllSkillButtonLabel ();

		notificationController.CheckNotification ();
	}

	/// <summary>
	/// The gem amount is numShowGem × valueShowGem after BuyGemPack runs; for example, 5 × 9 gives
	/// the text "RECEIVE 45 GEMS".
	/// </summary>
	public void BuyGemPack(string pack) {
		Utility_BuyItem.BuyGemPack (pack);
		showDamageGoldGem.GetGemWithEffect (StaticStatus_Game.numShowGem * StaticStatus_Game.valueShowGem);
		fadeEffectShowText_BuyItem.StartShowText ("RECEIVE "+(StaticStatus_Game.numShowGem * StaticStatus_Game.valueShowGem) + " GEMS");

		SaveGameData();
	}

	/// <summary>
	/// The gem cost is shown as spent before any branch runs, so a pack name that matches no branch
	/// still shows that cost. It then goes on to the quest gold check, the label refresh and the
	/// save.
	/// </summary>
	public void BuyGoldPack(string pack) {
		Utility_BuyItem.BuyGoldPack (pack);
		showDamageGoldGem.UseGem (StaticStatus_Game.numShowGem * StaticStatus_Game.valueShowGem);

		if (pack == "moreGold") {
            // ChangeNumberToUnit formats the gold total, which is numShowGold × valueShowGold
            // after BuyGoldPack runs.
            fadeEffectShowText_BuyItem.StartShowText("RECEIVE "+ChangeNumberToUnit.ChangeToUnit((StaticStatus_Game.numShowGold * StaticStatus_Game.valueShowGold)) + " GOLD");
			showDamageGoldGem.GetGoldWithEffect (StaticStatus_Game.numShowGold * StaticStatus_Game.valueShowGold);
            CheckAchievement("achievement_5_collectGold");
		} else if (pack == "ultimateKill") {
			fadeEffectShowText_BuyItem.StartShowText ("ACTIVE ULTIMATE KILL SKILL");
			buttonController.Close_UltimateKill();
			enemyController.UltimateKill();
			
		} else if (pack == "autoFingerLv_1") {
			fadeEffectShowText_BuyItem.StartShowText ("AUTO FINGER +5MIN");
			
		} else if (pack == "autoFingerLv_2") {
			fadeEffectShowText_BuyItem.StartShowText ("AUTO FINGER +8MIN");
			
		} else if (pack == "autoFingerLv_3") {
			fadeEffectShowText_BuyItem.StartShowText ("AUTO FINGER +15MIN");
			
		} else if (pack == "UpgradeOpenChest") {
			fadeEffectShowText_BuyItem.StartShowText ("COLLECT LV"+StaticStatus_OpenChest.nowOpenChestLevel + " : TOTAL CHEST "+ StaticStatus_OpenChest.nowTotalOpenChest);
			
		}
		// Runs for every pack, because gold may have changed.
		CheckQuestGoldProgress ();
		buttonController.SetAllTeamButtonLabel ();
		buttonController.SetAllSkillButtonLabel ();
		
		if (notificationController != null) {
			notificationController.CheckNotification ();
		}
		
		SaveGameData();
	}

	public void CannotBuyThisScene () {
		fadeEffectShowText_BuyItem.StartShowTextSound2("CANNOT BUY IN THIS SCENE");
	}

	/// <summary>
	/// Only the claimed achievement's button label is refreshed, not all ten.
	/// </summary>
	public void AchievementButton_Claim(string achievementName, Vector3 posReward) {
		
		Utility_Achievement.ClaimRewardAchievement (achievementName);
		
		spawnRewardController.SpawnGemAchievement (posReward);
		
		
		SetAchievementButtonLabel(achievementName);
		
		notificationController.CheckNotification ();
	}

	/// <summary>
	/// A gem reward only spawns its visual. A gold reward first refreshes labels, the gold
	/// achievement and the quest gold progress, then spawns coins. Any other result string skips
	/// both.
	/// </summary>
	public void ReceiveVideoReward (){
		
		string whatReward = Utility_ExtraButton.ReceiveVideoReward();

		if (whatReward == "GemReward") {
			spawnRewardController.SpawnGemVideo();

		} else if (whatReward == "GoldReward") {
			buttonController.SetAllTeamButtonLabel();
			buttonController.SetAllSkillButtonLabel();

			CheckAchievement("achievement_5_collectGold");
			CheckQuestGoldProgress();

			spawnRewardController.SpawnGoldVideo();
		}
		
		notificationController.CheckNotification ();

	}

	public void CollectGold() {
		Utility_ExtraButton.CollectGoldCalculate();

		buttonController.SetAllTeamButtonLabel();
		buttonController.SetAllSkillButtonLabel();

		CheckAchievement("achievement_5_collectGold");
		CheckQuestGoldProgress();

		spawnRewardController.SpawnCollectGold();

		notificationController.CheckNotification ();
	}
	
	/// <summary>
	/// rewardType 0 pays gems and any other value pays gold. Unlike the other reward paths, the
	/// amount is added to the totals right here. Gems use a unit value of 1, so rewardNumber 3 adds
	/// 3 gems; gold uses nowGoldValue, so a value of 10 with rewardNumber 4 adds 40 gold.
	/// </summary>
	public void QuestButton_Claim() {
		if (StaticStatus_Quest.NowQuest.rewardType == 0) {
			StaticStatus_Game.valueShowGem = 1d;
			StaticStatus_Game.numShowGem = StaticStatus_Quest.NowQuest.rewardNumber;
			
			StaticStatus_Game.nowGem += StaticStatus_Game.valueShowGem * StaticStatus_Game.numShowGem;
			spawnRewardController.SpawnGemQuest();

		} else {
			StaticStatus_Game.valueShowGold = StaticStatus_Game.nowGoldValue;
			StaticStatus_Game.numShowGold = StaticStatus_Quest.NowQuest.rewardNumber;
			
			StaticStatus_Game.nowGold += StaticStatus_Game.valueShowGold * StaticStatus_Game.numShowGold;
			buttonController.SetAllTeamButtonLabel ();
			buttonController.SetAllSkillButtonLabel ();
			
			spawnRewardController.SpawnGoldQuest();

			CheckAchievement("achievement_5_collectGold");
		}

		// BGSceneController is used without a null check in this handler.
		BGSceneController.ChangeBGAtQuest();

		// The new quest must be requested before the reach-quest check and the label refresh, so
		// both see the next quest.
		Utility_Quest.RequestNewQuest ();
		CheckAchievement("achievement_6_reachQuest");
		questController_Label.SetLabel ();
		
		notificationController.CheckNotification ();
		
		//save
		SaveGameData ();
	}
	
	
	/// <summary>
	/// Respawning after the label update brings back an ordinary enemy; only the cancel path also
	/// clears the boss effect, which the time-out path does not.
	/// </summary>
	public void QuestButton_CancelBoss() {
		Utility_Quest.CancelBoss ();

		questController_Label.SetLabel ();

		enemyController.Respawn ();
		enemyController.CancelBossEffect ();
	}

	public void QuestBoss_TimeOut() {
		Utility_Quest.TimeOut ();
		
		questController_Label.SetLabel ();
		
		enemyController.Respawn ();
	}

	public void QuestButton_FightBoss() {
		Utility_Quest.FightBoss ();

		questController_Label.SetLabel ();
		
		enemyController.Respawn ();
	}

	/// <summary>
	/// "gem" marks the chest as premium and "gold" as normal; the gold path updates quest progress
	/// without touching the quest label. The open-chest achievement is checked for every result,
	/// including one that matches neither branch.
	/// </summary>
	public void OpenChestReward(string chestType, Vector3 pos) {
		
		string rewardType = Utility_CollectOpenChest.CalculateRewardChest (chestType);
		
		if (rewardType == "gem") {
			spawnRewardController.SpawnOpenChest_Gem(pos);
			StaticStatus_Enemy.name = "PREMIUM CHEST";

		} else if (rewardType == "gold") {
			spawnRewardController.SpawnOpenChest_Gold(pos);
			StaticStatus_Enemy.name = "NORMAL CHEST";

			CheckQuestGoldProgress_CollectScene();

			CheckAchievement("achievement_5_collectGold");
		}
		
		CheckAchievement("achievement_4_openChest");
	}

	/// <summary>
	/// Must run whenever nowOpenChestLevel changes, since both values are derived only from it.
	/// </summary>
	void CalculateOpenChest() {
		StaticStatus_OpenChest.nowTotalOpenChest = EagleEquationFormula.EF_OpenChest.TotalOpenChest (StaticStatus_OpenChest.nowOpenChestLevel);
		
		StaticStatus_OpenChest.costUpgrade = EagleEquationFormula.EF_OpenChest.CostUpgrade (StaticStatus_OpenChest.nowOpenChestLevel);
	}

	/// <summary>
	/// UpgradeTeamAndPlayer leaves the price in the static costUpgrade, and gold is shown as spent
	/// only when that price is above zero. The member is recalculated before CalculateAllResult, so
	/// the totals and the DPS achievement see the new level.
	/// </summary>
	void UpgradeBuyEvoleTeamAndPlayer(string teamName) {
		Utility_TeamAndPlayer.UpgradeTeamAndPlayer (teamName);
		
		if (Utility_TeamAndPlayer.costUpgrade > 0) {
			showDamageGoldGem.UseGold (Utility_TeamAndPlayer.costUpgrade);
		}
		
		
		Utility_TeamAndPlayer.CalculateStatusTeamAndPlayer (teamName);
		Utility_ResultDamageAndGold.CalculateAllResult ();
		
		CheckAchievement ("achievement_7_reachEagleDPS");
		
		showDamageGoldGem.SetShowDamage ();

		notificationController.CheckNotification ();
	}

	/// <summary>
	/// The stage must be exactly "Upgrade", "Evole" or "Ultimate"; any other string plays no
	/// effect, but the level-up achievement is still checked.
	/// </summary>
	void TeamAndPlayerEffect(string teamName, string stage) {
		if (stage == "Upgrade") {

			if (teamName == "Player_0") {
				player_effect.UpgradeEffect();
				
			} else {
				teamController.UpgradeTeam (teamName);
			}
		} else if (stage == "Evole") {

			if (teamName == "Player_0") {
				player_effect.EvoleEffect();
				
			} else {
				teamController.EvoleTeam (teamName);
			}
		} else if (stage == "Ultimate") {

			if (teamName == "Player_0") {
				player_effect.UltimateEffect();
				
			} else {
				teamController.UltimateTeam (teamName);
			}
		}

		CheckAchievement("achievement_8_levelUpTeam");
		
	}

	/// <summary>
	/// Public so tap handling outside this class can report taps; the clear effect plays only when
	/// Utility_Quest sets its tap flag.
	/// </summary>
	public void CheckQuestTapProgress() {
		
		Utility_Quest.CheckQuestTapProgress ();
		
		questController_Label.SetLabel ();
		
		ClearQuestTapEffect ();
	}

	void ClearQuestTapEffect () {
		if (Utility_Quest.isUseClearTapEffect) {
			questController_Label.QuestClearEffect();
		}
	}

	void CheckQuestGoldProgress() {
		
		Utility_Quest.CheckQuestGoldProgress ();
		
		questController_Label.SetLabel ();
		
		ClearQuestGoldEffect ();
	}

    /// <summary>
    /// Updates quest gold progress only; unlike CheckQuestGoldProgress it leaves
    /// questController_Label and the clear effect alone.
    /// </summary>
    void CheckQuestGoldProgress_CollectScene()
    {

        Utility_Quest.CheckQuestGoldProgress();

    }

	void ClearQuestGoldEffect () {
		if (Utility_Quest.isUseClearGoldEffect) {
			questController_Label.QuestClearEffect();
		}
	}

	void CheckQuestKillProgress() {
		
		Utility_Quest.CheckQuestKillProgress ();
		
		questController_Label.SetLabel ();
		
		ClearQuestKillEffect ();
	}

	/// <summary>
	/// Only a kill-quest clear also checks the reach-quest achievement; tap and gold clears do not.
	/// </summary>
	void ClearQuestKillEffect () {
		if (Utility_Quest.isUseClearKillEffect) {
			questController_Label.QuestClearEffect();
			CheckAchievement("achievement_6_reachQuest");
		}
	}

	public void UseMeteorDash(){
		CheckAchievement ("achievement_9_useMeteorDash");
	}

	public void UseMagicStorm(){
		CheckAchievement ("achievement_10_useMagicStorm");
	}

	/// <summary>
	/// The progress check runs before the label refresh, so the label shows the updated progress;
	/// the notification check is skipped when no controller is assigned.
	/// </summary>
	public void CheckAchievement(string achievementName) {
		
		Utility_Achievement.CheckProgressAchievement (achievementName);
		
		SetAchievementButtonLabel (achievementName);
		
		if (notificationController != null) {
			notificationController.CheckNotification ();
		} 
	}

	/// <summary>
	/// Maps the ten achievement names in order to button indexes 0–9; for example,
	/// "achievement_7_reachEagleDPS" goes to 6. An unknown name updates no label.
	/// </summary>
	void SetAchievementButtonLabel(string achievementName) {
		
		if (achievementName == "achievement_1_tapEnemy") {
			buttonController.SetAchievementButtonLabel(0);
			
		} else if (achievementName == "achievement_2_killEnemy") {
			buttonController.SetAchievementButtonLabel(1);
			
		} else if (achievementName == "achievement_3_killBoss") {
			buttonController.SetAchievementButtonLabel(2);
			
		} else if (achievementName == "achievement_4_openChest") {
			buttonController.SetAchievementButtonLabel(3);
			
		} else if (achievementName == "achievement_5_collectGold") {
			buttonController.SetAchievementButtonLabel(4);
			
		} else if (achievementName == "achievement_6_reachQuest") {
			buttonController.SetAchievementButtonLabel(5);

		} else if (achievementName == "achievement_7_reachEagleDPS") {
			buttonController.SetAchievementButtonLabel(6);

		} else if (achievementName == "achievement_8_levelUpTeam") {
			buttonController.SetAchievementButtonLabel(7);
			
		} else if (achievementName == "achievement_9_useMeteorDash") {
			buttonController.SetAchievementButtonLabel(8);
			
		} else if (achievementName == "achievement_10_useMagicStorm") {
			buttonController.SetAchievementButtonLabel(9);
		}
		
	}

	/// <summary>
	/// Adds to the time already left rather than replacing it, so 40 s left plus 300 gives 340 s.
	/// </summary>
	void StartAutoTap(float time) {
		StaticStatus_Player.isAutoAttack = true;
		StaticStatus_Player.timeAuto += time;
	}

	/// <summary>
	/// Waits, as the team does, while attacks are stopped, and where there is no enemy (EagleCollect).
	/// </summary>
	void AutoTap() {
		if (!StaticStatus_Player.isAutoAttack || StaticStatus_Game.isStopAttack || enemyController == null) {
			return;
		}
		// Runs only past the early return, so while attacks are stopped neither the tap timer nor
		// the remaining time moves.
		autoTapTime += Time.deltaTime;
		// At most one tap per frame, so a long frame that adds 0.5 s gives one tap and carries 0.3
		// s forward to later frames.
		if (autoTapTime >= AUTO_TAP_INTERVAL) {
			autoTapTime -= AUTO_TAP_INTERVAL;
			enemyController.GetHitFromPlayer ();
		}
		// The remaining time is reduced by real frame time only while auto attack is actually
		// running.
		StaticStatus_Player.timeAuto -= Time.deltaTime;
		// Clamped at zero so a final long frame leaves no negative time behind for StartAutoTap to
		// add to.
		if (StaticStatus_Player.timeAuto <= 0) {
			StaticStatus_Player.timeAuto = 0;
			StaticStatus_Player.isAutoAttack = false;
		}
	}

	/// <summary>
	/// BGSceneController is used without a null check; the background changes only when a kill
	/// happens during a boss fight.
	/// </summary>
	void CheckKillBossChangeBG() {
		if (StaticStatus_Quest.NowQuest.isFightBoss) {
			BGSceneController.ChangeBGAtQuest();
		}
	}

	
}
