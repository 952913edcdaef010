/*
 * Builds the tap battle scene in code, the way a scene file would lay it out. It makes inactive
 * top-level roots, adds the controller components, builds the UI objects and the inactive
 * templates under those roots, and sets the fields that link the controllers to each other and to
 * the objects. It also registers each clickable piece with SceneButtons under a name. Last, it
 * activates the roots in a fixed order. Small helpers each build one repeated piece (button,
 * window, list entry, team member, coin) with a fixed child order. The field assignments and
 * GetChild calls depend on that order.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// Buttons of the EagleBattle scene (click NAME):
//   tap                                   the tap area (EagleBattle_EnemyController.GetHitFromPlayer)
//   Team, Skill, Achievement, Setting, Close, Itemshop_Gold, Itemshop_Gem, BuyGem_Mini, BuyGem_Mini_Close,
//   Goto_CollectChest                     EagleBattle_ButtonController; "setting close", "shop close" ->
//                                         Close_ItemshopAndSetting; "mini gem shop" -> Itemshop_Gem
//   team Player, team Fox_1 ... team Lion_15        EagleBattle_TeamButtonController_Label.Upgrade_Button
//   skill 1 .. skill 4                    EagleBattle_SkillButtonController_Label.Upgrade_Button
//   use 1 .. use 4                        EagleBattle_SkillUseButton_Label.UseSkill
//   achievement 1 .. achievement 10       EagleBattle_AchievementButtonController_Label.Upgrade_Button
//   quest claim, quest fight boss, quest cancel boss   EagleBattle_GameCalculator.QuestButton_*
//   gold moreGold, gold ultimateKill, gold autoFingerLv_1/2/3, gold UpgradeOpenChest
//                                         EagleBattle_BuyGoldButtonController.BuyGoldPack
//   gem gemPack_1/2/3, gem packExtra_1/2  EagleBattle_BuyGemButtonController.BuyGemPack
//   video, video reward, video close      EagleBattle_ExtraButtonController.VideoRewardButton,
//                                         EagleBattle_VideoRewardController_Label.Reward_Button / Close_Button
//   collect gold                          EagleBattle_ExtraButtonController.CollectGoldButton
//   tutorial close, tutorial toggle, tutorial swipe    EagleBattle_TutorialController
// The statistics panel sits in the setting window and fills itself when that opens.

/// <summary>
/// The tap battle scene: one enemy at a time, the team that attacks it, the quest panel, the team,
/// skill, achievement, setting and shop windows, the skill bar, the extra (video, idle gold) buttons
/// and the tutorial. Built inactive, wired as a scene file would be, then switched on.
/// </summary>
public static class EagleBattleScene {
	/// <summary>Team members in the order of the team list (after the player), as the code names them.</summary>
	public static readonly string[] Members = {
		"Fox_1", "Boar_2", "Wolf_3", "Stag_1_4", "Duck_5", "Sparrow_6", "Goat_7", "Crow_8",
		"Crocodile_9", "Owl_10", "Bear_11", "Seagull_12", "Stag_2_13", "Rhino_14", "Lion_15"
	};

	/// <summary>
	/// Indexed by achievement number minus one in AchievementLabel; its ten entries match the ten
	/// achievement labels built.
	/// </summary>
	static readonly string[] AchievementTitles = {
		"Tap enemies", "Kill enemies", "Kill bosses", "Open chests", "Collect gold",
		"Reach quest", "Reach team damage", "Level up the team", "Use Meteor Dash", "Use Magic Storm"
	};

	/// <summary>
	/// Indexed by skill number minus one. Each skill label's three text holders take it as their
	/// first text, and each skill bar button adds it to its lock text.
	/// </summary>
	static readonly string[] SkillTitles = { "METEOR DASH", "MAGIC STORM", "BERSERK", "HOLY LIGHT" };

	// Enemies the quest templates name before a quest is built (StaticStatus_Quest), besides the
	// queues the quests draw from.
	static readonly string[] TemplateEnemies = { "CHICKEN", "BOAR", "FOX", "PIG", "WOLF", "GOAT" };
	/// <summary>
	/// Appended after the current quest's boss queue to make enemy_Boss, as TemplateEnemies is for
	/// enemy_Normal.
	/// </summary>
	static readonly string[] TemplateBosses = { "GIANT CHICKEN", "GIANT FOX", "GIANT WOLF" };

	// The enemy stands here; its trigger box holds every bullet target point.
	static readonly Vector3 EnemyPos = new Vector3(0f, 0f, 0f);
	/// <summary>
	/// Lifts the trigger box 1 unit above the enemy's position. Member adds this offset when
	/// placing targets, so changing it moves all targets along with the box.
	/// </summary>
	static readonly Vector3 EnemyBoxCenter = new Vector3(0f, 1f, 0f);
	/// <summary>
	/// Half sizes 1.5, 1.5 and 0.4. Member targets stay inside them: x offsets run from -0.7 to 0.7
	/// and y offsets from -0.5 to 0.48 around the box centre. The z half size also sets where
	/// thrown bullets start.
	/// </summary>
	static readonly Vector3 EnemyBoxSize = new Vector3(3f, 3f, 0.8f);

	/// <summary>
	/// Reads StaticStatus_Quest.NowQuest to name the enemy templates, so the current quest must
	/// already be set when this runs.
	/// </summary>
	public static void Build(){
		// Roots are made inactive and switched on once wired: Awake runs with the fields set,
		// the calculator's first (it loads the game the others show).
		GameObject system = Root("GameController");
		GameObject cameraRoot = Root("Main Camera");
		// Prefabs is not in the activation list at the end, so it and everything under it stay
		// inactive.
		GameObject prefabs = SceneKit.Make("Prefabs", null, false); // templates Instantiate copies; never shown
		GameObject effects = Root("Effects");
		GameObject marks = Root("RewardMarks");
		GameObject background = Root("Background");
		GameObject enemyRoot = Root("Enemy");
		GameObject teamRoot = Root("Team");
		GameObject playerRoot = Root("Player");
		GameObject canvasRoot = Root("Canvas");
		GameObject buttonRoot = Root("ButtonController");
		GameObject shopRoot = Root("ShopController");
		GameObject skillEffectRoot = Root("SkillEffect");
		GameObject tutorialRoot = Root("TutorialController");
		GameObject admob = Root("AdmobInterstitial");
		GameObject billingRoot = Root("EagleOpenIABController");
		// ui is read after the RectTransform is added, so every UI piece below hangs under the
		// canvas root's RectTransform.
		canvasRoot.AddComponent<RectTransform>();
		Transform ui = canvasRoot.transform;

		// ---- controllers
		EagleBattle_GameCalculator gameCalculator = system.AddComponent<EagleBattle_GameCalculator>();
		EagleBattle_NotificationController notification = system.AddComponent<EagleBattle_NotificationController>();
		EagleBattle_SkillCoolDownController coolDown = system.AddComponent<EagleBattle_SkillCoolDownController>();
		EagleBattle_SpawnRewardController spawnReward = system.AddComponent<EagleBattle_SpawnRewardController>();
		// The enemy controller and its effect component share the Enemy root, which later also
		// gets the bullets' trigger box.
		EagleBattle_EnemyController enemyController = enemyRoot.AddComponent<EagleBattle_EnemyController>();
		EagleBattle_EnemyController_Effect enemyEffect = enemyRoot.AddComponent<EagleBattle_EnemyController_Effect>();
		EagleBattle_TeamController teamController = teamRoot.AddComponent<EagleBattle_TeamController>();
		EagleBattle_ButtonController buttonController = buttonRoot.AddComponent<EagleBattle_ButtonController>();
		// Fading shares the button controller's object; its overlay image is set in the windows
		// section, after the canvas has children.
		Fading fading = buttonRoot.AddComponent<Fading>();
		EagleBattle_BGSceneController bgController = background.AddComponent<EagleBattle_BGSceneController>();
		EagleBattle_SkillEffectController skillEffect = skillEffectRoot.AddComponent<EagleBattle_SkillEffectController>();
		EagleBattle_BuyGoldButtonController buyGold = shopRoot.AddComponent<EagleBattle_BuyGoldButtonController>();
		EagleBattle_BuyGemButtonController buyGem = shopRoot.AddComponent<EagleBattle_BuyGemButtonController>();
		EagleBattle_TutorialController tutorial = tutorialRoot.AddComponent<EagleBattle_TutorialController>();
		admob.AddComponent<AdmobInterstitial>();
		// The billing controller and buyGem point at each other; the item shop section sets both
		// links.
		EagleOpenIABController billing = billingRoot.AddComponent<EagleOpenIABController>();
		// The player's own effect component, passed to the calculator as player_effect.
		TeamCharacter_Effect playerEffect = playerRoot.AddComponent<TeamCharacter_Effect>();

		// ---- camera
		cameraRoot.tag = "MainCamera";
		// The camera sits level with the trigger box centre (y 1), 10 units in front of the enemy
		// at the origin.
		cameraRoot.transform.position = new Vector3(0f, 1f, -10f);
		cameraRoot.AddComponent<Camera>();
		cameraRoot.AddComponent<EagleBattle_CameraShakeEffect>();

		// ---- shared effect templates (inactive; the code clones and shows them)
		GameObject buyEffect = Template("TeamBuyEffect", effects.transform);
		GameObject upgradeEffect = Template("TeamUpgradeEffect", effects.transform);
		GameObject evolveEffect = Template("TeamEvolveEffect", effects.transform);
		GameObject ultimateEffect = Template("TeamUltimateEffect", effects.transform);
		SetEffects(playerEffect, buyEffect, upgradeEffect, evolveEffect, ultimateEffect);

		// ---- HUD: gold, gems, damage
		GameObject hud = SceneKit.Make("HUD", ui);
		EagleBattle_ShowDamageGoldGem showDamageGoldGem = hud.AddComponent<EagleBattle_ShowDamageGoldGem>();
		// GoldIcon and GemIcon get the same coordinates as GoldEffectPos (-3, 8) and GemEffectPos
		// (3, 8) among the reward marks.
		GameObject goldIcon = SceneKit.Mark("GoldIcon", hud.transform, -3f, 8f);
		GameObject gemIcon = SceneKit.Mark("GemIcon", hud.transform, 3f, 8f);
		// The gold and gem counters are children of their icons; the two damage texts sit directly
		// on the HUD.
		showDamageGoldGem.gold_text = SceneKit.Label("Gold", goldIcon.transform);
		showDamageGoldGem.gem_text = SceneKit.Label("Gems", gemIcon.transform);
		showDamageGoldGem.tapDamage_text = SceneKit.Label("TapDamage", hud.transform);
		showDamageGoldGem.teamDamage_text = SceneKit.Label("TeamDamage", hud.transform);
		// Each icon holds its own inactive arrival effect template.
		showDamageGoldGem.getGold_effect = Template("GetGoldEffect", goldIcon.transform);
		showDamageGoldGem.getGem_effect = Template("GetGemEffect", gemIcon.transform);
		// The floating "+amount" of an arriving coin or gem.
		GameObject goldGain = TextMark("GoldGain", goldIcon.transform, "+");
		GameObject gemGain = TextMark("GemGain", gemIcon.transform, "+");

		// ---- message banners
		FadeEffectShowText_Effect chestText = SceneKit.Banner("ChestMessage", ui);
		FadeEffectShowText_Effect shopText = SceneKit.Banner("ShopMessage", ui);

		// ---- background
		int backgrounds = 4;
		bgController.bg_pics = new Sprite[backgrounds];
		bgController.bg_front_pics = new Sprite[backgrounds];
		for(int i = 0; i < backgrounds; i++){
			bgController.bg_pics[i] = SceneKit.Art();
			bgController.bg_front_pics[i] = SceneKit.Art();
		}
		bgController.bg = SceneKit.Add<Image>("BG", background.transform);
		bgController.bg_front = SceneKit.Add<Image>("BGFront", background.transform);
		// The area change fade is an inactive template under the canvas, with its own sound clip.
		bgController.FadeEffectNewScene = Template("NewAreaFade", ui);
		bgController.FadeEffectNewScene_sound = SceneKit.Clip();

		// ---- the enemy: its object is tagged Enemy / WaitEnemy by the controller and holds the
		// trigger the team's bullets enter.
		enemyRoot.transform.position = EnemyPos;
		BoxCollider enemyBox = enemyRoot.AddComponent<BoxCollider>();
		enemyBox.isTrigger = true;
		enemyBox.center = EnemyBoxCenter;
		enemyBox.size = EnemyBoxSize;
		enemyController.gameCalculator = gameCalculator;
		enemyController.enemyController_Effect = enemyEffect;
		enemyController.normalCamera = cameraRoot;
		// Each list is the quest's queue names followed by the fixed extras. A boss queue of 2
		// names plus the three TemplateBosses gives 5 boss templates.
		enemyController.enemy_Normal = EnemyTemplates(prefabs.transform, StaticStatus_Quest.NowQuest.queueEnemyStrength, TemplateEnemies);
		enemyController.enemy_Boss = EnemyTemplates(prefabs.transform, StaticStatus_Quest.NowQuest.queueBossStrength, TemplateBosses);
		// Two chest templates, normal first and premium second, both under Prefabs.
		enemyController.enemy_Chest = new GameObject[] {
			ChestTemplate("NORMAL CHEST", prefabs.transform),
			ChestTemplate("PREMIUM CHEST", prefabs.transform)
		};

		GameObject enemyUI = SceneKit.Make("EnemyUI", ui);
		// The HP bar and the boss time bar share Bar's frame and fill layout.
		enemyController.HP_UI = Bar("HPBar", enemyUI.transform);
		enemyController.CountTime_UI = Bar("BossTimeBar", enemyUI.transform);
		enemyController.EnemyName_text = SceneKit.Label("EnemyName", enemyUI.transform);
		enemyController.HP_text = SceneKit.Label("EnemyHP", enemyUI.transform);
		enemyController.BossTimer_text = SceneKit.Label("BossTimer", enemyUI.transform);
		// The boss picture is a plain object holding a "BOSS" text child; it is active when built.
		enemyController.Boss_pic = SceneKit.Make("BossPic", enemyUI.transform);
		SceneKit.Label("BossMark", enemyController.Boss_pic.transform).text = "BOSS";

		// All four hit and kill effects are inactive templates under the Effects root.
		enemyEffect.getHit_effect = Template("HitEffect", effects.transform);
		enemyEffect.getHitBerserk_effect = Template("BerserkHitEffect", effects.transform);
		enemyEffect.dieTreasure_effect = Template("TreasureEffect", effects.transform);
		enemyEffect.ultimateKill_effect = Template("UltimateKillEffect", effects.transform);
		GameObject damageTexts = SceneKit.Make("DamageTexts", ui);
		// Damage texts are floating text templates: hits and skills have no prefix, and critical
		// hits show "CRITICAL " before the amount.
		enemyEffect.hit_text = TextMark("HitText", damageTexts.transform, "");
		enemyEffect.critical_text = TextMark("CriticalText", damageTexts.transform, "CRITICAL ");
		enemyEffect.skill_text = TextMark("SkillText", damageTexts.transform, "");
		GameObject banners = SceneKit.Make("BossBanners", ui);
		// The five boss and quest banners are inactive text templates under BossBanners.
		enemyEffect.miniBoss_effect = TextTemplate("MiniBossBanner", banners.transform, "MINI BOSS");
		enemyEffect.bigBoss_effect = TextTemplate("BigBossBanner", banners.transform, "BIG BOSS");
		enemyEffect.cancelBoss_effect = TextTemplate("CancelBossBanner", banners.transform, "BOSS FIGHT CANCELLED");
		enemyEffect.timeOutBoss_effect = TextTemplate("TimeOutBanner", banners.transform, "TIME OUT");
		enemyEffect.questBossComplete_effect = TextTemplate("BossClearBanner", banners.transform, "BOSS DEFEATED");
		enemyEffect.die_sound = SceneKit.Clip();

		// ---- the team: 15 members beside the enemy, each with its character (shown once bought),
		// attack point, target point inside the enemy's trigger and its own bullet.
		GameObject hitEffect = SceneKit.Make("BulletHitEffect", prefabs.transform);
		GameObject[] members = new GameObject[Members.Length];
		// members[k] is built from Members[k], so the array keeps the order of the team list.
		for(int i = 0; i < Members.Length; i++){
			members[i] = Member(i, teamRoot.transform, prefabs.transform, hitEffect, buyEffect, upgradeEffect, evolveEffect, ultimateEffect);
		}
		// These assignments follow the order of Members: members[3] is Stag_1_4 and goes to
		// team_4_Stag_1. Reordering Members means changing these lines too.
		teamController.team_1_Fox = members[0];
		teamController.team_2_Boar = members[1];
		teamController.team_3_Wolf = members[2];
		teamController.team_4_Stag_1 = members[3];
		teamController.team_5_Duck = members[4];
		teamController.team_6_Sparrow = members[5];
		teamController.team_7_Goat = members[6];
		teamController.team_8_Crow = members[7];
		teamController.team_9_Crocodile = members[8];
		teamController.team_10_Owl = members[9];
		teamController.team_11_Bear = members[10];
		teamController.team_12_Seagull = members[11];
		teamController.team_13_Stag_2 = members[12];
		teamController.team_14_Rhino = members[13];
		teamController.team_15_Lion = members[14];

		// ---- reward flights: marks, bounds and coin templates
		spawnReward.Obj_velocity_start = SceneKit.Mark("VelocityStart", marks.transform, 0f, 0f);
		spawnReward.Obj_velocity_end = SceneKit.Mark("VelocityEnd", marks.transform, 10f, 0f);
		spawnReward.gold_particle_effect_pos = SceneKit.Mark("GoldEffectPos", marks.transform, -3f, 8f);
		spawnReward.gem_particle_effect_pos = SceneKit.Mark("GemEffectPos", marks.transform, 3f, 8f);
		spawnReward.QuestClearEffect_pos = SceneKit.Mark("QuestClearEffectPos", marks.transform, 0f, 6f);
		// Each kind of reward has min and max marks. The kill marks span x -2 to 2 and y 2 to 4;
		// the spawn kill marks span x -1 to 1 and y 0 to 2.
		spawnReward.Kill_boundMinX = SceneKit.Mark("KillMinX", marks.transform, -2f, 2f);
		spawnReward.Kill_boundMaxX = SceneKit.Mark("KillMaxX", marks.transform, 2f, 2f);
		spawnReward.Kill_boundMinY = SceneKit.Mark("KillMinY", marks.transform, 0f, 2f);
		spawnReward.Kill_boundMaxY = SceneKit.Mark("KillMaxY", marks.transform, 0f, 4f);
		spawnReward.SpawnKill_boundMinX = SceneKit.Mark("SpawnKillMinX", marks.transform, -1f, 0f);
		spawnReward.SpawnKill_boundMaxX = SceneKit.Mark("SpawnKillMaxX", marks.transform, 1f, 0f);
		spawnReward.SpawnKill_boundMinY = SceneKit.Mark("SpawnKillMinY", marks.transform, 0f, 0f);
		spawnReward.SpawnKill_boundMaxY = SceneKit.Mark("SpawnKillMaxY", marks.transform, 0f, 2f);
		spawnReward.Quest_boundMinX = SceneKit.Mark("QuestMinX", marks.transform, -2f, 4f);
		spawnReward.Quest_boundMaxX = SceneKit.Mark("QuestMaxX", marks.transform, 2f, 4f);
		spawnReward.Quest_boundMinY = SceneKit.Mark("QuestMinY", marks.transform, 0f, 4f);
		spawnReward.Quest_boundMaxY = SceneKit.Mark("QuestMaxY", marks.transform, 0f, 6f);
		spawnReward.Achievement_boundMinX = SceneKit.Mark("AchievementMinX", marks.transform, -2f, 2f);
		spawnReward.Achievement_boundMaxX = SceneKit.Mark("AchievementMaxX", marks.transform, 2f, 2f);
		spawnReward.Achievement_boundMinY = SceneKit.Mark("AchievementMinY", marks.transform, 0f, 2f);
		spawnReward.Achievement_boundMaxY = SceneKit.Mark("AchievementMaxY", marks.transform, 0f, 5f);
		// Both video marks sit at the same point (4, 4); the video bounds run from x 2 to 5 and y
		// 3 to 6.
		spawnReward.SpawnVideoGoldMark = SceneKit.Mark("VideoGoldMark", marks.transform, 4f, 4f);
		spawnReward.SpawnVideoGemMark = SceneKit.Mark("VideoGemMark", marks.transform, 4f, 4f);
		spawnReward.Video_boundMinX = SceneKit.Mark("VideoMinX", marks.transform, 2f, 3f);
		spawnReward.Video_boundMaxX = SceneKit.Mark("VideoMaxX", marks.transform, 5f, 3f);
		spawnReward.Video_boundMinY = SceneKit.Mark("VideoMinY", marks.transform, 0f, 3f);
		spawnReward.Video_boundMaxY = SceneKit.Mark("VideoMaxY", marks.transform, 0f, 6f);
		// The collect gold marks mirror the video ones on the left: the mark is at (-4, 4), and
		// the bounds run from x -5 to -2 and y 3 to 6.
		spawnReward.CollectGoldMark = SceneKit.Mark("CollectGoldMark", marks.transform, -4f, 4f);
		spawnReward.CollectGold_boundMinX = SceneKit.Mark("CollectGoldMinX", marks.transform, -5f, 3f);
		spawnReward.CollectGold_boundMaxX = SceneKit.Mark("CollectGoldMaxX", marks.transform, -2f, 3f);
		spawnReward.CollectGold_boundMinY = SceneKit.Mark("CollectGoldMinY", marks.transform, 0f, 3f);
		spawnReward.CollectGold_boundMaxY = SceneKit.Mark("CollectGoldMaxY", marks.transform, 0f, 6f);
		// The only UI piece here given its own RectTransform.
		spawnReward.OpenChestRef = SceneKit.Make("OpenChestRef", ui).AddComponent<RectTransform>();
		spawnReward.clickEffect = SceneKit.Make("ClickEffect", prefabs.transform);
		spawnReward.soundSpawnGold = SceneKit.Clip();
		spawnReward.soundSpawnGem = SceneKit.Clip();
		spawnReward.soundRewardClaim = SceneKit.Clip();
		// All coin and gem templates go under Rewards; the sparkle and click effect templates stay
		// under Prefabs.
		GameObject rewards = SceneKit.Make("Rewards", ui);
		GameObject sparkle = SceneKit.Make("RewardSparkle", prefabs.transform);
		// isGem picks the target icon and the floating text. coin("GemKill", "Kill_Move", true)
		// flies to GemIcon with GemGain; a false flag uses GoldIcon with GoldGain.
		Func<string, string, bool, GameObject> coin = (name, moveType, isGem) =>
			Coin(name, rewards.transform, moveType, isGem, isGem ? gemIcon : goldIcon, isGem ? gemGain : goldGain, showDamageGoldGem, sparkle);
		// Eight templates, each named by its reward kind and given the move type string for it.
		spawnReward.gold_1_kill = coin("GoldKill", "Kill_Move", false);
		spawnReward.gem_1_kill = coin("GemKill", "Kill_Move", true);
		spawnReward.gold_1_quest = coin("GoldQuest", "Quest_Move", false);
		spawnReward.gem_1_quest = coin("GemQuest", "Quest_Move", true);
		spawnReward.gem_3_achievement = coin("GemAchievement", "Achievement_Move", true);
		spawnReward.gold_3_video = coin("GoldVideo", "Video_Move", false);
		spawnReward.gem_3_video = coin("GemVideo", "Video_Move", true);
		spawnReward.gold_3_collectGold = coin("GoldCollect", "CollectGold_Move", false);

		// ---- quest panel
		GameObject questPanel = SceneKit.Mark("Quest", ui, 0f, 6f);
		EagleBattle_QuestController_Label quest = questPanel.AddComponent<EagleBattle_QuestController_Label>();
		quest.questNumber_text = SceneKit.Label("QuestNumber", questPanel.transform);
		quest.description_text = SceneKit.Label("Description", questPanel.transform);
		quest.progress_text = SceneKit.Label("Progress", questPanel.transform);
		quest.reward_text = SceneKit.Label("Reward", questPanel.transform);
		// The three quest buttons are registered with the calculator's QuestButton handlers, each
		// tied to its own button object.
		quest.Claim_button = TextButton("ClaimButton", questPanel.transform, "CLAIM");
		quest.FightBoss_button = TextButton("FightBossButton", questPanel.transform, "FIGHT BOSS");
		quest.CancelBoss_button = TextButton("CancelBossButton", questPanel.transform, "CANCEL BOSS");
		quest.questClear_effect = TextTemplate("QuestClearBanner", ui, "QUEST CLEAR");
		spawnReward.SpawnQuestMark = questPanel;
		SceneButtons.Add("quest claim", quest.Claim_button, gameCalculator.QuestButton_Claim);
		SceneButtons.Add("quest fight boss", quest.FightBoss_button, gameCalculator.QuestButton_FightBoss);
		SceneButtons.Add("quest cancel boss", quest.CancelBoss_button, gameCalculator.QuestButton_CancelBoss);

		// ---- tap area: one layout per screen aspect, the one that fits is shown
		GameObject tapArea = SceneKit.Make("TapArea", ui);
		EagleBattle_CheckTapController checkTap = tapArea.AddComponent<EagleBattle_CheckTapController>();
		checkTap.Aspect_16_9 = SceneKit.Make("Aspect_16_9", tapArea.transform);
		checkTap.Aspect_5_3 = SceneKit.Make("Aspect_5_3", tapArea.transform, false);
		checkTap.Aspect_8_5 = SceneKit.Make("Aspect_8_5", tapArea.transform, false);
		checkTap.Aspect_3_2 = SceneKit.Make("Aspect_3_2", tapArea.transform, false);
		checkTap.Aspect_4_3 = SceneKit.Make("Aspect_4_3", tapArea.transform, false);
		GameObject[] layouts = { checkTap.Aspect_16_9, checkTap.Aspect_5_3, checkTap.Aspect_8_5, checkTap.Aspect_3_2, checkTap.Aspect_4_3 };
		// Each layout is a full-screen button wired to the enemy; a tap lands on the one shown.
		SceneButtons.Add("tap", tapArea, () => {
			// The hit lands only while some layout is active in the hierarchy, which also needs
			// TapArea and the canvas to be active. If all five layouts are hidden, "click tap"
			// does nothing.
			if(Array.Exists(layouts, l => l.activeInHierarchy)){
				enemyController.GetHitFromPlayer();
			}
		});

		// ---- menu buttons with their badges
		GameObject menu = SceneKit.Make("Menu", ui);
		GameObject teamButton = TextButton("TeamButton", menu.transform, "TEAM");
		GameObject skillButton = TextButton("SkillButton", menu.transform, "SKILL");
		GameObject achievementButton = TextButton("AchievementButton", menu.transform, "ACHIEVEMENT");
		GameObject settingButton = TextButton("SettingButton", menu.transform, "SETTING");
		GameObject goldShopButton = TextButton("GoldShopButton", menu.transform, "GOLD SHOP");
		GameObject gemShopButton = TextButton("GemShopButton", menu.transform, "GEM SHOP");
		GameObject collectButton = TextButton("CollectChestButton", menu.transform, "COLLECT CHEST");
		GameObject moreGemButton = TextButton("MoreGemButton", gemIcon.transform, "+");
		// Only the team, skill and achievement buttons get a badge: an inactive "!" text the
		// notification controller is given.
		notification.team_badge = Badge(teamButton.transform);
		notification.skill_badge = Badge(skillButton.transform);
		notification.achievement_badge = Badge(achievementButton.transform);

		// ---- windows
		GameObject windowTeam = Window("Window_Team", ui, "TEAM");
		GameObject windowSkill = Window("Window_Skill", ui, "SKILL");
		GameObject windowAchievement = Window("Window_Achievement", ui, "ACHIEVEMENT");
		GameObject windowSetting = Window("Window_Setting", ui, "SETTING");
		// Built without Window's title label. That label would take child 0 and move the shop
		// pages off the child indexes 1 and 2 they must have.
		GameObject windowBuy = SceneKit.Make("Window_Buy", ui, false);
		GameObject windowMini = Window("Window_BuyGem_Mini", ui, "SPECIAL OFFER: MORE GEMS");
		buttonController.Window_Team = windowTeam;
		buttonController.Window_Skill = windowSkill;
		buttonController.Window_Achievement = windowAchievement;
		buttonController.Window_Setting = windowSetting;
		buttonController.Window_Buy = windowBuy;
		buttonController.Window_BuyGem_Mini = windowMini;
		// The button controller gets the ad object itself, not its component.
		buttonController.admobInterstitial = admob;
		buttonController.click_sound = SceneKit.Clip();
		buttonController.close_sound = SceneKit.Clip();
		// Fading's overlay image is a canvas child.
		fading.fadeOverlay = SceneKit.Add<Image>("FadeOverlay", ui);

		// Team window: the player then the 15 members; the list shows one more per active member.
		GameObject teamList = SceneKit.Make("TeamList", windowTeam.transform);
		teamList.AddComponent<GridLayoutGroup>();
		// The team window has its own effect component and its own four label effect templates,
		// separate from the ones the team members use.
		TeamCharacter_Effect teamLabelEffect = SceneKit.Add<TeamCharacter_Effect>("LabelEffect", windowTeam.transform);
		SetEffects(teamLabelEffect, Template("LabelBuyEffect", windowTeam.transform), Template("LabelUpgradeEffect", windowTeam.transform),
			Template("LabelEvolveEffect", windowTeam.transform), Template("LabelUltimateEffect", windowTeam.transform));
		// The entry keeps buttonName "Player_0", but its object is named "Player" and its click
		// name is "team Player".
		TeamLabel("Player_0", "team Player", teamList.transform, gameCalculator, teamLabelEffect);
		foreach(string member in Members){
			TeamLabel(member, "team " + member, teamList.transform, gameCalculator, teamLabelEffect);
		}
		buttonController.AllTeamButton_Label = teamList;

		// Skill window: the four skills, unlocked by player level.
		GameObject skillList = SceneKit.Make("SkillList", windowSkill.transform);
		TeamCharacter_Effect skillLabelEffect = SceneKit.Add<TeamCharacter_Effect>("LabelEffect", windowSkill.transform);
		SetEffects(skillLabelEffect, Template("LabelBuyEffect", windowSkill.transform), Template("LabelUpgradeEffect", windowSkill.transform),
			Template("LabelEvolveEffect", windowSkill.transform), Template("LabelUltimateEffect", windowSkill.transform));
		for(int i = 1; i <= 4; i++){
			SkillLabel(i, skillList.transform, gameCalculator, skillLabelEffect);
		}
		buttonController.AllSkillButton_Label = skillList;

		// Achievement window: ten achievements, claimed star by star.
		GameObject achievementList = SceneKit.Make("AchievementList", windowAchievement.transform);
		AchievementButton_Effect achievementEffect = SceneKit.Add<AchievementButton_Effect>("LabelEffect", windowAchievement.transform);
		achievementEffect.achievementComplete_effect = Template("CompleteEffect", windowAchievement.transform);
		achievementEffect.achievementClaim_effect = Template("ClaimEffect", windowAchievement.transform);
		buttonController.AchievementList = new GameObject[10];
		for(int i = 1; i <= 10; i++){
			buttonController.AchievementList[i - 1] = AchievementLabel(i, achievementList.transform, gameCalculator, spawnReward, achievementEffect);
		}
		buttonController.AllAchievementButton_Label = achievementList;

		// Setting window: statistics (filled when it opens) and its close button.
		EagleBattle_StatisticsButtonController_Label statistics = SceneKit.Add<EagleBattle_StatisticsButtonController_Label>("Statistics", windowSetting.transform);
		SceneKit.Label("CurrentHeader", statistics.transform).text = "Tap Damage\nTeam Damage\nMiss\nClick\nCritical\nMana\nStamina";
		statistics.current_text = SceneKit.Label("Current", statistics.transform);
		SceneKit.Label("CumulativeHeader", statistics.transform).text = "Gold Collected\nTaps\nKills\nBosses\nMeteor Dash\nMagic Storm\nChests\nQuest";
		statistics.cumulative_text = SceneKit.Label("Cumulative", statistics.transform);
		GameObject settingClose = TextButton("CloseButton", windowSetting.transform, "CLOSE");

		// Item shops: Window_Buy child 1 is the gem shop, child 2 the gold shop, each Shop/Scroll/Content.
		GameObject shopClose = TextButton("CloseButton", windowBuy.transform, "CLOSE");
		GameObject gemContent = Shop("GemShop", windowBuy.transform, "GEM SHOP");
		GameObject goldContent = Shop("GoldShop", windowBuy.transform, "GOLD SHOP");
		buyGold.gameCalculator = gameCalculator;
		buyGold.buttonController = buttonController;
		buyGold.click_sound = SceneKit.Clip();
		// Each pair is the pack name, used both in the click name "gold NAME" and as the
		// BuyGoldPack argument, and then the caption.
		string[][] goldPacks = {
			new[] { "moreGold", "MORE GOLD" }, new[] { "ultimateKill", "ULTIMATE KILL" },
			new[] { "autoFingerLv_1", "AUTO FINGER 5 MIN" }, new[] { "autoFingerLv_2", "AUTO FINGER 8 MIN" },
			new[] { "autoFingerLv_3", "AUTO FINGER 15 MIN" }, new[] { "UpgradeOpenChest", "COLLECT CHEST LEVEL UP" }
		};
		foreach(string[] pack in goldPacks){
			// A local declared inside the loop, so each lambda keeps its own pack name.
			string packName = pack[0];
			GameObject item = TextButton(packName, goldContent.transform, pack[1]);
			SceneButtons.Add("gold " + packName, item, () => buyGold.BuyGoldPack(packName));
		}
		buyGem.gameCalculator = gameCalculator;
		buyGem.eagleOpenIABController = billing;
		buyGem.click_sound = SceneKit.Clip();
		// This completes the two-way link between the billing controller and buyGem.
		billing.buyGemButtonController = buyGem;
		// Three gem packs, registered the same way as the gold packs with the prefix "gem ".
		foreach(string[] pack in new[] { new[] { "gemPack_1", "50 GEMS" }, new[] { "gemPack_2", "150 GEMS" }, new[] { "gemPack_3", "500 GEMS" } }){
			string packName = pack[0];
			GameObject item = TextButton(packName, gemContent.transform, pack[1]);
			SceneButtons.Add("gem " + packName, item, () => buyGem.BuyGemPack(packName));
		}
		// Two one-time packs, clicked as "gem packExtra_1" and "gem packExtra_2".
		buyGem.extraPack_1 = ExtraPack(1, "100 GEMS, ONCE ONLY", gemContent.transform, buyGem);
		buyGem.extraPack_2 = ExtraPack(2, "300 GEMS, ONCE ONLY", gemContent.transform, buyGem);

		// The mini gem offer leads to the gem shop.
		GameObject miniShop = TextButton("GemShopButton", windowMini.transform, "GET GEMS");
		GameObject miniClose = TextButton("CloseButton", windowMini.transform, "CLOSE");

		// ---- skill bar and skill effects
		GameObject skillBar = SceneKit.Make("SkillBar", ui);
		skillEffect.enemyController = enemyController;
		skillEffect.Skill1_meteor = Template("Meteor", effects.transform);
		skillEffect.Skill2_storm = Template("Storm", effects.transform);
		skillEffect.Skill4_treasure = Template("Treasure", effects.transform);
		for(int i = 1; i <= 4; i++){
			SkillUse(i, skillBar.transform, skillEffect, gameCalculator);
		}
		buttonController.AllSkillUseButton_Label = skillBar;

		// ---- extra buttons: video reward and idle gold
		GameObject extras = SceneKit.Make("ExtraButtons", ui);
		EagleBattle_ExtraButtonController extra = extras.AddComponent<EagleBattle_ExtraButtonController>();
		// The video button slides between x 5 (shown) and x 9 (hidden); the collect button between
		// x -5 and x -9.
		GameObject videoShown = SceneKit.Mark("VideoButtonPlace", extras.transform, 5f, 2f);
		GameObject videoHidden = SceneKit.Mark("VideoButtonHidden", extras.transform, 9f, 2f);
		GameObject collectShown = SceneKit.Mark("CollectButtonPlace", extras.transform, -5f, 2f);
		GameObject collectHidden = SceneKit.Mark("CollectButtonHidden", extras.transform, -9f, 2f);
		// Both buttons start inactive, since SlidingButton deactivates them.
		extra.videoReward = SlidingButton("VideoButton", extras.transform, "FREE GIFT", videoShown, videoHidden);
		extra.collectGold = SlidingButton("CollectGoldButton", extras.transform, "COLLECT GOLD", collectShown, collectHidden);
		extra.gameCalculator = gameCalculator;
		extra.click_sound = SceneKit.Clip();
		// The reward window starts inactive. Its label slides between PanelPlace (0, 3) and
		// PanelHidden (0, 12) at speed 8.
		GameObject windowVideo = SceneKit.Make("Window_VideoReward", ui, false);
		GameObject videoLabelObject = SceneKit.Make("VideoReward", windowVideo.transform);
		EagleBattle_VideoRewardController_Label videoLabel = videoLabelObject.AddComponent<EagleBattle_VideoRewardController_Label>();
		EagleBattle_ExtraButtonMove videoMove = videoLabelObject.AddComponent<EagleBattle_ExtraButtonMove>();
		videoMove.targetMove = SceneKit.Mark("PanelPlace", windowVideo.transform, 0f, 3f);
		videoMove.targetHide = SceneKit.Mark("PanelHidden", windowVideo.transform, 0f, 12f);
		videoMove.speed = 8f;
		videoLabel.description_text = SceneKit.Label("Description", videoLabelObject.transform);
		videoLabel.gemReward_text = SceneKit.Label("GemReward", videoLabelObject.transform);
		videoLabel.goldReward_text = SceneKit.Label("GoldReward", videoLabelObject.transform);
		GameObject rewardButton = TextButton("RewardButton", videoLabelObject.transform, "");
		// TextButton adds the Image as a component and the caption label as its first child, so
		// GetChild(0) is the caption Text.
		videoLabel.button_text = rewardButton.transform.GetChild(0).GetComponent<Text>();
		GameObject videoClose = TextButton("CloseButton", videoLabelObject.transform, "CLOSE");
		videoLabel.gameCalculator = gameCalculator;
		videoLabel.extraButtonController = extra;
		videoLabel.completeEffect = Template("CompleteEffect", videoLabelObject.transform);
		videoLabel.click_sound = SceneKit.Clip();
		videoLabel.close_sound = SceneKit.Clip();
		videoLabel.complete_sound = SceneKit.Clip();
		extra.windowVideoReward = windowVideo;
		extra.windowVideoLabel = videoLabelObject;

		// ---- tutorial
		GameObject windowTutorial = Window("Window_Tutorial", ui, "HOW TO PLAY");
		SceneKit.Label("Page", windowTutorial.transform).text = "Tap the enemy, clear quests, build your team.";
		tutorial.Window_Tutorial = windowTutorial;
		tutorial.toggle_ShowTutorial = SceneKit.Add<Toggle>("ShowAtStart", windowTutorial.transform);
		tutorial.toggle_ShowTutorial.isOn = true;
		SceneKit.Label("Label", tutorial.toggle_ShowTutorial.transform).text = "Show at start";
		// The next button is registered as "tutorial swipe" and calls SwipeSound.
		GameObject tutorialNext = TextButton("NextButton", windowTutorial.transform, "NEXT");
		GameObject tutorialClose = TextButton("CloseButton", windowTutorial.transform, "CLOSE");
		tutorial.click_sound = SceneKit.Clip();
		tutorial.close_sound = SceneKit.Clip();

		// ---- the calculator's references
		gameCalculator.enemyController = enemyController;
		gameCalculator.teamController = teamController;
		gameCalculator.buttonController = buttonController;
		coolDown.buttonController = buttonController;
		gameCalculator.showDamageGoldGem = showDamageGoldGem;
		gameCalculator.spawnRewardController = spawnReward;
		gameCalculator.questController_Label = quest;
		gameCalculator.notificationController = notification;
		gameCalculator.BGSceneController = bgController;
		gameCalculator.fadeEffectShowText_Chest = chestText;
		gameCalculator.fadeEffectShowText_BuyItem = shopText;
		gameCalculator.player_effect = playerEffect;

		// ---- buttons a Unity Button would call
		SceneButtons.Add("Team", teamButton, buttonController.Team_Button);
		SceneButtons.Add("Skill", skillButton, buttonController.Skill_Button);
		SceneButtons.Add("Achievement", achievementButton, buttonController.Achievement_Button);
		SceneButtons.Add("Setting", settingButton, buttonController.Setting_Button);
		// The team, skill and achievement windows each hold a close cross; all three call Close_Button.
		foreach(GameObject window in new[] { windowTeam, windowSkill, windowAchievement }){
			SceneButtons.Add("Close", TextButton("CloseButton", window.transform, "CLOSE"), buttonController.Close_Button);
		}
		// The setting close button and the shop close button both call Close_ItemshopAndSetting.
		SceneButtons.Add("setting close", settingClose, buttonController.Close_ItemshopAndSetting);
		SceneButtons.Add("shop close", shopClose, buttonController.Close_ItemshopAndSetting);
		SceneButtons.Add("Itemshop_Gold", goldShopButton, buttonController.Itemshop_Gold);
		SceneButtons.Add("Itemshop_Gem", gemShopButton, buttonController.Itemshop_Gem);
		SceneButtons.Add("BuyGem_Mini", moreGemButton, buttonController.BuyGem_Mini);
		SceneButtons.Add("mini gem shop", miniShop, buttonController.Itemshop_Gem);
		SceneButtons.Add("BuyGem_Mini_Close", miniClose, buttonController.BuyGem_Mini_Close);
		SceneButtons.Add("Goto_CollectChest", collectButton, buttonController.Goto_CollectChest);
		SceneButtons.Add("video", extra.videoReward, extra.VideoRewardButton);
		SceneButtons.Add("video reward", rewardButton, videoLabel.Reward_Button);
		SceneButtons.Add("video close", videoClose, videoLabel.Close_Button);
		SceneButtons.Add("collect gold", extra.collectGold, extra.CollectGoldButton);
		SceneButtons.Add("tutorial close", tutorialClose, tutorial.CloseTutorial);
		SceneButtons.Add("tutorial swipe", tutorialNext, tutorial.SwipeSound);
		// A Toggle flips itself, then calls its onValueChanged handler with the new value.
		Toggle toggle = tutorial.toggle_ShowTutorial;
		// Starting from on, the first click sets the toggle off and calls
		// CheckTutorial_Toggle(false).
		SceneButtons.Add("tutorial toggle", toggle.gameObject, () => {
			toggle.isOn = !toggle.isOn;
			tutorial.CheckTutorial_Toggle(toggle.isOn);
		});

		// ---- switch the scene on: the calculator first (its Awake sets up or loads the game).
		foreach(GameObject root in new[] { system, cameraRoot, effects, marks, background, enemyRoot, teamRoot, playerRoot,
			canvasRoot, buttonRoot, shopRoot, skillEffectRoot, tutorialRoot, admob, billingRoot }){
			root.SetActive(true);
		}
	}

	// ---------------------------------------------------------------- pieces

	static GameObject Root(string name){
		// A top-level object with no parent, inactive until Build's last loop.
		return SceneKit.Make(name, null, false);
	}

	/// <summary>An inactive template the code clones and shows.</summary>
	static GameObject Template(string name, Transform parent){
		// Inactive whatever its parent's state, so it stays hidden even under an active root.
		return SceneKit.Make(name, parent, false);
	}

	/// <summary>An inactive template with a text, such as a banner.</summary>
	static GameObject TextTemplate(string name, Transform parent, string text){
		GameObject go = Template(name, parent);
		// The text sits on the template object itself, not on a child.
		go.AddComponent<Text>().text = text;
		return go;
	}

	/// <summary>A floating text template: its copies show prefix + the amount, float up and go.</summary>
	static GameObject TextMark(string name, Transform parent, string prefix){
		GameObject go = Template(name, parent);
		// The mover and the Text share one object, and mark_text points at that Text.
		EagleBattle_TextMarkMove move = go.AddComponent<EagleBattle_TextMarkMove>();
		move.mark_text = go.AddComponent<Text>();
		move.prefix = prefix;
		return go;
	}

	/// <summary>A bar: child 0 the frame, its child 0 the fill the code scales.</summary>
	static GameObject Bar(string name, Transform parent){
		GameObject bar = SceneKit.Make(name, parent);
		// Frame is added to the bar first, then Fill inside Frame, giving bar, then Frame, then
		// Fill.
		SceneKit.Add<Image>("Fill", SceneKit.Add<Image>("Frame", bar.transform).transform);
		return bar;
	}

	/// <summary>A window (inactive unless said) with a title text.</summary>
	static GameObject Window(string name, Transform parent, string title, bool active = false){
		// The title label is made first, so it is the window's child 0.
		GameObject window = SceneKit.Make(name, parent, active);
		SceneKit.Label("Title", window.transform).text = title;
		return window;
	}

	/// <summary>A shop page: child 0 the scroll view, its child 0 the content (returned), then the title.</summary>
	static GameObject Shop(string name, Transform parent, string title){
		GameObject shop = SceneKit.Make(name, parent);
		// Scroll is made inside this call, before the title, so Scroll is child 0 and Title child
		// 1.
		GameObject content = SceneKit.Make("Content", SceneKit.Make("Scroll", shop.transform).transform);
		SceneKit.Label("Title", shop.transform).text = title;
		return content;
	}

	/// <summary>A button with its image; child 0 holds the caption.</summary>
	static GameObject TextButton(string name, Transform parent, string caption){
		GameObject button = SceneKit.Make(name, parent);
		// The Image is a component, not a child, so the caption label stays child 0.
		button.AddComponent<Image>();
		SceneKit.Label("Caption", button.transform).text = caption;
		return button;
	}

	/// <summary>A label's upgrade or claim button: its image, child 0 the foreground image with the caption text.</summary>
	static GameObject LabelButton(string name, Transform parent){
		GameObject button = SceneKit.Make(name, parent);
		button.AddComponent<Image>();
		// AchievementLabel reads the caption through GetChild(0).GetChild(0): Foreground first,
		// then Caption.
		Image foreground = SceneKit.Add<Image>("Foreground", button.transform);
		SceneKit.Label("Caption", foreground.transform);
		return button;
	}

	/// <summary>A holder of texts, one child each.</summary>
	static GameObject Texts(string name, Transform parent, params string[] texts){
		GameObject holder = SceneKit.Make(name, parent);
		// Children follow the order of the arguments; SkillLabel and AchievementLabel set the text
		// of child 0.
		foreach(string text in texts){
			SceneKit.Label(text, holder.transform);
		}
		return holder;
	}

	static GameObject Badge(Transform button){
		// Inactive, under the button it marks.
		GameObject badge = SceneKit.Make("Badge", button, false);
		badge.AddComponent<Text>().text = "!";
		return badge;
	}

	static GameObject SlidingButton(string name, Transform parent, string caption, GameObject shown, GameObject hidden){
		GameObject button = TextButton(name, parent, caption);
		// Deactivated after TextButton builds it; it slides at speed 8.
		button.SetActive(false);
		EagleBattle_ExtraButtonMove move = button.AddComponent<EagleBattle_ExtraButtonMove>();
		move.targetMove = shown;
		move.targetHide = hidden;
		move.speed = 8f;
		return button;
	}

	static void SetEffects(TeamCharacter_Effect effect, GameObject buy, GameObject upgrade, GameObject evolve, GameObject ultimate){
		effect.teamBuy_effect = buy;
		effect.teamUpgrade_effect = upgrade;
		// The field name teamEvole_effect is used as it stands.
		effect.teamEvole_effect = evolve;
		effect.teamUltimate_effect = ultimate;
	}

	/// <summary>One enemy template per name (the code finds them by name), each with its Animator.</summary>
	static GameObject[] EnemyTemplates(Transform prefabs, string[] queue, string[] extra){
		// Queue names come first, then the extras. A queue of 2 plus 6 extras gives 8 templates,
		// and index 2 takes extra[0].
		GameObject[] result = new GameObject[queue.Length + extra.Length];
		for(int i = 0; i < result.Length; i++){
			string name = i < queue.Length ? queue[i] : extra[i - queue.Length];
			GameObject enemy = SceneKit.Make(name, prefabs);
			enemy.transform.position = EnemyPos;
			enemy.AddComponent<Animator>();
			result[i] = enemy;
		}
		return result;
	}

	/// <summary>A chest: its Animator sits on the first child.</summary>
	static GameObject ChestTemplate(string name, Transform prefabs){
		GameObject chest = SceneKit.Make(name, prefabs);
		chest.transform.position = EnemyPos;
		// The Animator goes on a child named "Chest", not on the chest itself.
		SceneKit.Add<Animator>("Chest", chest.transform);
		return chest;
	}

	/// <summary>
	/// A team member: EagleBattle_TeamCharacter and TeamCharacter_Effect on the member, its character
	/// (hidden until bought) with the Animator, an attack point and a target point inside the enemy's
	/// trigger box, and a bullet template of its own (it names the member it hits for).
	/// Fox_1, Wolf_3, Duck_5 ... (odd numbers) throw their bullet on an arc from just outside the box;
	/// the others strike on the spot.
	/// </summary>
	static GameObject Member(int index, Transform team, Transform prefabs, GameObject hitEffect,
			GameObject buy, GameObject upgrade, GameObject evolve, GameObject ultimate){
		string name = Members[index];
		GameObject member = SceneKit.Make(name, team);
		// Even indexes stand left and odd ones right, further out each time. Fox_1 (index 0) is at
		// x -2, Boar_2 at x 2.3, Lion_15 (index 14) at x -6.2, all at z -1.
		float side = index % 2 == 0 ? -1f : 1f;
		member.transform.position = new Vector3(side * (2f + index * 0.3f), 0f, -1f);

		// The character starts inactive and holds the Animator the member's script drives.
		GameObject character = SceneKit.Make("Character", member.transform, false);
		Animator animator = character.AddComponent<Animator>();

		// Targets spread over the enemy, all inside its trigger box.
		Vector3 target = EnemyPos + EnemyBoxCenter + new Vector3(-0.7f + 0.1f * index, -0.5f + 0.07f * index, 0f);
		GameObject targetPoint = SceneKit.Make("Target", member.transform);
		targetPoint.transform.position = target;
		// Even indexes are Fox_1, Wolf_3, Duck_5 and the others numbered odd, so those are the
		// range attackers.
		bool range = index % 2 == 0;
		GameObject pointObject = SceneKit.Make("AttackPoint", member.transform);
		// A thrown bullet starts 0.3 outside the box's near face, level with its target.
		pointObject.transform.position = range ? target + new Vector3(0f, 0f, -(EnemyBoxSize.z / 2f + 0.3f)) : target;
		EagleBattle_AttackPoint attackPoint = pointObject.AddComponent<EagleBattle_AttackPoint>();
		// All attack points use a 45 degree start angle and the member's own target and start
		// points.
		attackPoint.initialAngle = 45f;
		attackPoint.targetPoint = targetPoint;
		attackPoint.startPoint = pointObject;
		attackPoint.isRangeAttack = range;

		// Each member has its own bullet template under Prefabs, named after the member.
		GameObject bullet = SceneKit.Make("Bullet_" + name, prefabs);
		bullet.AddComponent<Rigidbody>();
		SphereCollider bulletCollider = bullet.AddComponent<SphereCollider>();
		// A small trigger sphere, so the bullet registers entering the enemy's trigger box.
		bulletCollider.isTrigger = true;
		bulletCollider.radius = 0.1f;
		EagleBattle_BulletAttack bulletAttack = bullet.AddComponent<EagleBattle_BulletAttack>();
		bulletAttack.teamName = name;
		bulletAttack.hitEffect = hitEffect;
		attackPoint.bullet = bullet;

		EagleBattle_TeamCharacter teamCharacter = member.AddComponent<EagleBattle_TeamCharacter>();
		teamCharacter.teamName = name;
		teamCharacter.startTime = 0.5f;
		// Members attack at staggered intervals: Fox_1 waits 1 s, Lion_15 waits 2.4 s.
		teamCharacter.waitTime = 1f + 0.1f * index;
		teamCharacter.delayAttack = 0.2f;
		teamCharacter.myAnimator = animator;
		teamCharacter.myCharacter = character;
		teamCharacter.attackPoint = attackPoint;
		SetEffects(member.AddComponent<TeamCharacter_Effect>(), buy, upgrade, evolve, ultimate);
		return member;
	}

	/// <summary>A coin or gem template that flies to the HUD and credits its value there.</summary>
	static GameObject Coin(string name, Transform parent, string moveType, bool isGem, GameObject target,
			GameObject textMark, EagleBattle_ShowDamageGoldGem show, GameObject sparkle){
		// Every coin is an inactive template with the same bounds (x -1 to 1, y 2 to 4) and speeds
		// (10 and 15); only target, text, type and isGem differ.
		GameObject coin = Template(name, parent);
		EagleBattle_EagleRewardMove move = coin.AddComponent<EagleBattle_EagleRewardMove>();
		move.targetMark = target;
		move.textMark = textMark;
		move.showDamageGoldGem = show;
		move.RewardEffect = sparkle;
		move.sfx = SceneKit.Clip();
		move.moveType = moveType;
		move.isGem = isGem;
		move.boundX = new Vector2(-1f, 1f);
		move.boundY = new Vector2(2f, 4f);
		move.velocity_1 = 10f;
		move.velocity_2 = 15f;
		return coin;
	}

	/// <summary>A team list entry: name, cost, upgrade button, icon, lock, level, attack and ability texts.</summary>
	static void TeamLabel(string buttonName, string click, Transform list, EagleBattle_GameCalculator gameCalculator, TeamCharacter_Effect effect){
		// The player's entry uses the object name "Player", while its buttonName stays "Player_0".
		GameObject go = SceneKit.Make(buttonName == "Player_0" ? "Player" : buttonName, list);
		EagleBattle_TeamButtonController_Label label = go.AddComponent<EagleBattle_TeamButtonController_Label>();
		label.buttonName = buttonName;
		label.gameCalculator = gameCalculator;
		label.teamButtonEffect = effect;
		label.Label_base = go.AddComponent<Image>();
		label.Label_name = Texts("Name", go.transform, "NameText");
		label.Label_cost = Texts("Cost", go.transform, "CostText");
		label.Upgrade_button = LabelButton("UpgradeButton", go.transform);
		label.icon_pic = SceneKit.Add<Image>("Icon", go.transform);
		label.icon_lock = SceneKit.Add<Image>("Lock", go.transform);
		label.level_text = SceneKit.Label("Level", go.transform);
		label.Normal_text = Texts("NormalText", go.transform, "Attack", "Ability");
		label.Ultimate_text = Texts("UltimateText", go.transform, "Attack", "Ability");
		SetLabelArt(label);
		// Registered under the given click name, tied to the entry's upgrade button.
		SceneButtons.Add(click, label.Upgrade_button, label.Upgrade_Button);
	}

	static void SetLabelArt(EagleBattle_TeamButtonController_Label label){
		// Every sprite slot the label switches between gets its own sprite.
		label.Foreground_upgrade = SceneKit.Art();
		label.Foreground_notUpgrade = SceneKit.Art();
		label.Label_base_lock = SceneKit.Art();
		label.Label_base_normal = SceneKit.Art();
		label.Label_base_ultimate = SceneKit.Art();
		label.UpgradeButton_upgrade = SceneKit.Art();
		label.UpgradeButton_notupgrade = SceneKit.Art();
	}

	/// <summary>
	/// A skill entry: Icon (picture, buy mark, lock mark), texts as Name/Ability/Cost/Level (normal),
	/// Name/Ability/Unlock (locked), Name/Ability/Ultimate, and its upgrade button.
	/// </summary>
	static void SkillLabel(int number, Transform list, EagleBattle_GameCalculator gameCalculator, TeamCharacter_Effect effect){
		GameObject go = SceneKit.Make("Skill_" + number, list);
		EagleBattle_SkillButtonController_Label label = go.AddComponent<EagleBattle_SkillButtonController_Label>();
		label.buttonName = "Skill_" + number;
		label.gameCalculator = gameCalculator;
		label.skillButtonEffect = effect;
		label.Label_base = go.AddComponent<Image>();
		label.Icon_pic = SceneKit.Make("Icon", go.transform);
		SceneKit.Add<Image>("Picture", label.Icon_pic.transform);
		SceneKit.Add<Image>("BuyMark", label.Icon_pic.transform);
		SceneKit.Add<Image>("LockMark", label.Icon_pic.transform);
		label.Normal_text = Texts("NormalText", go.transform, "Name", "Ability", "Cost", "Level");
		label.Lock_text = Texts("LockText", go.transform, "Name", "Ability", "Unlock");
		label.Ultimate_text = Texts("UltimateText", go.transform, "Name", "Ability", "Ultimate");
		// The first child of each of the three holders is the name text, and it gets the skill's
		// title.
		foreach(GameObject texts in new[] { label.Normal_text, label.Lock_text, label.Ultimate_text }){
			texts.transform.GetChild(0).GetComponent<Text>().text = SkillTitles[number - 1];
		}
		// The upgrade button uses LabelButton's foreground and caption layout, with the same seven
		// sprite slots as a team entry.
		label.Upgrade_button = LabelButton("UpgradeButton", go.transform);
		label.Foreground_upgrade = SceneKit.Art();
		label.Foreground_notUpgrade = SceneKit.Art();
		label.Label_base_lock = SceneKit.Art();
		label.Label_base_normal = SceneKit.Art();
		label.Label_base_ultimate = SceneKit.Art();
		label.UpgradeButton_upgrade = SceneKit.Art();
		label.UpgradeButton_notupgrade = SceneKit.Art();
		SceneButtons.Add("skill " + number, label.Upgrade_button, label.Upgrade_Button);
	}

	/// <summary>An achievement entry: title, ten stars, progress and reward, the done text, the claim button.</summary>
	static GameObject AchievementLabel(int number, Transform list, EagleBattle_GameCalculator gameCalculator,
			EagleBattle_SpawnRewardController spawnReward, AchievementButton_Effect effect){
		GameObject go = SceneKit.Make("Achievement_" + number, list);
		EagleBattle_AchievementButtonController_Label label = go.AddComponent<EagleBattle_AchievementButtonController_Label>();
		label.buttonName = "Achievement_" + number;
		label.gameCalculator = gameCalculator;
		label.spawnRewardController = spawnReward;
		label.achievementButton_Effect = effect;
		label.Label_base = go.AddComponent<Image>();
		SceneKit.Label("Title", go.transform).text = AchievementTitles[number - 1];
		label.Label_star = SceneKit.Make("Stars", go.transform);
		// Ten star images, Star_1 to Star_10, under Stars.
		for(int i = 1; i <= 10; i++){
			SceneKit.Add<Image>("Star_" + i, label.Label_star.transform);
		}
		label.Normal_text = Texts("NormalText", go.transform, "Progress", "Reward");
		label.Ultimate_text = Texts("UltimateText", go.transform, "Done");
		// The Done text is the only child, so child 0 gets "COMPLETE".
		label.Ultimate_text.transform.GetChild(0).GetComponent<Text>().text = "COMPLETE";
		label.Claim_button = LabelButton("ClaimButton", go.transform);
		label.Claim_button.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "CLAIM";
		// The point the achievement's gem reward flies from, 3 units above the entry.
		label.Gem_acheivement_pos = SceneKit.Mark("GemPos", go.transform, 0f, 3f);
		label.Foreground_claim = SceneKit.Art();
		label.Foreground_notClaim = SceneKit.Art();
		label.Label_base_normal = SceneKit.Art();
		label.Label_base_ultimate = SceneKit.Art();
		label.Star_grey = SceneKit.Art();
		label.Star_yellow = SceneKit.Art();
		label.ClaimButton_upgrade = SceneKit.Art();
		label.ClaimButton_notupgrade = SceneKit.Art();
		// The claim button calls the label's Upgrade_Button, under the click name "achievement N".
		SceneButtons.Add("achievement " + number, label.Claim_button, label.Upgrade_Button);
		return go;
	}

	/// <summary>A skill bar button: cooldown and duration fills, the time text and the lock.</summary>
	static void SkillUse(int number, Transform bar, EagleBattle_SkillEffectController skillEffect, EagleBattle_GameCalculator gameCalculator){
		GameObject go = SceneKit.Make("Use_Skill_" + number, bar);
		go.AddComponent<Image>();
		EagleBattle_SkillUseButton_Label label = go.AddComponent<EagleBattle_SkillUseButton_Label>();
		// The same "Skill_N" name the skill window's entries use, so a bar button and a skill
		// entry for one skill share a name.
		label.buttonName = "Skill_" + number;
		label.skillEffectController = skillEffect;
		label.gameCalculator = gameCalculator;
		label.cooldown_fill = SceneKit.Add<Image>("Cooldown", go.transform);
		label.duration_fill = SceneKit.Add<Image>("Duration", go.transform);
		label.show_text = SceneKit.Label("Time", go.transform);
		label.lock_pic = SceneKit.Make("Lock", go.transform);
		// The lock is a plain object with a text, such as "METEOR DASH LOCKED".
		label.lock_pic.AddComponent<Text>().text = SkillTitles[number - 1] + " LOCKED";
		label.skillUse_sound = SceneKit.Clip();
		SceneButtons.Add("use " + number, go, label.UseSkill);
	}

	/// <summary>A one-time gem pack in the gem shop: its buy button and the sold-out mark.</summary>
	static EagleBattle_ItemShopExtraPack_Label ExtraPack(int number, string caption, Transform content, EagleBattle_BuyGemButtonController buyGem){
		GameObject go = SceneKit.Make("ExtraPack_" + number, content);
		EagleBattle_ItemShopExtraPack_Label label = go.AddComponent<EagleBattle_ItemShopExtraPack_Label>();
		label.extraPackNumber = number;
		label.Buy_button = TextButton("BuyButton", go.transform, caption);
		// SOLD OUT starts inactive, under the pack's entry.
		label.SoldOut_label = SceneKit.Make("SoldOut", go.transform, false);
		label.SoldOut_label.AddComponent<Text>().text = "SOLD OUT";
		// Built as "packExtra_N", giving click names "gem packExtra_1" and "gem packExtra_2".
		string pack = "packExtra_" + number;
		SceneButtons.Add("gem " + pack, label.Buy_button, () => buyGem.BuyGemPack(pack));
		return label;
	}
}
