using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The chest collecting scene. Chests spawn on 15 slots every StaticStatus_OpenChest.timeCount
/// seconds (and for the time away) up to the capacity; tap one ("tap NormalChest(Clone)" or
/// "tap PremiumChest(Clone)") to open it for gold or gems, which fly to the HUD.
/// Buttons: "upgrade" opens the capacity panel, "buy chest capacity" buys a level with gems
/// (too few gems opens the mini gem offer: "buy gemPack_1", "close gem offer"), "close upgrade";
/// the rate prompt that shows once the chests are opened: "rate", "later"; "Goto_Battle";
/// "Itemshop_Gold", whose "gold ultimateKill" cannot be bought here, "shop close".
/// </summary>
public static class EagleCollectScene {
	public const string NormalChest = "NormalChest";
	public const string PremiumChest = "PremiumChest";
	public const string NormalChestClone = NormalChest + "(Clone)";
	public const string PremiumChestClone = PremiumChest + "(Clone)";

	public static void Build(){
		Camera camera = SceneKit.Add<Camera>("Main Camera");
		camera.gameObject.tag = "MainCamera";
		camera.transform.position = new Vector3(0f, 0f, -10f);

		// The canvas covers the camera's view at 100 canvas units a world unit, so a chest's
		// canvas point (measured from the top left, as EagleCollect_OpenChest works it out) lands
		// where the chest is.
		RectTransform canvas = SceneKit.Make("Canvas").AddComponent<RectTransform>();
		float viewHeight = 2f * camera.orthographicSize;
		canvas.sizeDelta = new Vector2(100f * viewHeight * Host.Aspect, 100f * viewHeight);
		canvas.localScale = new Vector3(0.01f, 0.01f, 0.01f);
		Transform ui = canvas.transform;
		GameObject topLeft = SceneKit.Make("TopLeft", ui);
		topLeft.transform.localPosition = new Vector3(-canvas.sizeDelta.x / 2f, canvas.sizeDelta.y / 2f, 0f);

		// The ad object the button controller may message.
		GameObject admob = SceneKit.Make("AdmobInterstitial");
		admob.AddComponent<AdmobInterstitial>();

		// The controllers (the host wakes the scene's objects once the builder returns).
		GameObject system = SceneKit.Make("GameSystem");
		EagleBattle_GameCalculator gameCalculator = system.AddComponent<EagleBattle_GameCalculator>();
		EagleBattle_ButtonController buttonController = SceneKit.Add<EagleBattle_ButtonController>("ButtonController", system.transform);
		Fading fading = buttonController.gameObject.AddComponent<Fading>();
		fading.fadeOverlay = SceneKit.Add<Image>("FadeOverlay", ui);
		buttonController.admobInterstitial = admob;
		buttonController.click_sound = SceneKit.Clip();
		buttonController.close_sound = SceneKit.Clip();

		// HUD: gold and gems (the damage labels are part of the shared HUD but hidden here).
		EagleBattle_ShowDamageGoldGem showDamageGoldGem = SceneKit.Add<EagleBattle_ShowDamageGoldGem>("HUD", ui);
		GameObject goldIcon = SceneKit.Mark("GoldIcon", showDamageGoldGem.transform, -3f, 4f);
		GameObject gemIcon = SceneKit.Mark("GemIcon", showDamageGoldGem.transform, 3f, 4f);
		showDamageGoldGem.gold_text = SceneKit.Label("Gold", goldIcon.transform);
		showDamageGoldGem.gem_text = SceneKit.Label("Gem", gemIcon.transform);
		GameObject damage = SceneKit.Make("Damage", showDamageGoldGem.transform, false);
		showDamageGoldGem.tapDamage_text = SceneKit.Label("TapDamage", damage.transform);
		showDamageGoldGem.teamDamage_text = SceneKit.Label("TeamDamage", damage.transform);
		showDamageGoldGem.getGold_effect = SceneKit.Make("GetGoldEffect", goldIcon.transform, false);
		showDamageGoldGem.getGem_effect = SceneKit.Make("GetGemEffect", gemIcon.transform, false);

		// Message banners of the calculator.
		FadeEffectShowText_Effect chestText = SceneKit.Banner("ChestText", ui);
		FadeEffectShowText_Effect buyItemText = SceneKit.Banner("BuyItemText", ui);

		// The quest panel belongs to the battle scene's HUD; here it stays hidden, but buying
		// through the calculator refreshes it.
		EagleBattle_QuestController_Label quest = SceneKit.Make("QuestPanel", ui, false).AddComponent<EagleBattle_QuestController_Label>();
		quest.questNumber_text = SceneKit.Label("QuestNumber", quest.transform);
		quest.description_text = SceneKit.Label("Description", quest.transform);
		quest.progress_text = SceneKit.Label("Progress", quest.transform);
		quest.reward_text = SceneKit.Label("Reward", quest.transform);
		quest.Claim_button = SceneKit.Make("Claim", quest.transform);
		quest.FightBoss_button = SceneKit.Make("FightBoss", quest.transform);
		quest.CancelBoss_button = SceneKit.Make("CancelBoss", quest.transform);
		quest.questClear_effect = SceneKit.Make("QuestClearEffect", quest.transform, false);

		// Reward coins and gems: templates that fly from the opened chest to the HUD.
		EagleBattle_SpawnRewardController spawnReward = SpawnReward(system.transform, ui, topLeft.transform, showDamageGoldGem, goldIcon, gemIcon);

		gameCalculator.buttonController = buttonController;
		gameCalculator.showDamageGoldGem = showDamageGoldGem;
		gameCalculator.spawnRewardController = spawnReward;
		gameCalculator.questController_Label = quest;
		gameCalculator.fadeEffectShowText_Chest = chestText;
		gameCalculator.fadeEffectShowText_BuyItem = buyItemText;

		// Shop windows the button controller reads at Start: Window_Buy child 1 is the gem shop,
		// child 2 the gold shop, each Shop/Scroll/Content. Only the mini gem offer opens here.
		GameObject windowBuy = SceneKit.Make("Window_Buy", ui, false);
		SceneKit.Make("Background", windowBuy.transform);
		SceneKit.Make("Content", SceneKit.Make("Scroll", SceneKit.Make("GemShop", windowBuy.transform).transform).transform);
		Transform goldShop = SceneKit.Make("Content", SceneKit.Make("Scroll", SceneKit.Make("GoldShop", windowBuy.transform).transform).transform).transform;
		buttonController.Window_Buy = windowBuy;
		buttonController.Window_Setting = SceneKit.Make("Window_Setting", ui, false);
		// The gold shop's battle items answer "cannotBuy" here: there is no enemy to use them on.
		EagleBattle_BuyGoldButtonController buyGold = goldShop.gameObject.AddComponent<EagleBattle_BuyGoldButtonController>();
		buyGold.gameCalculator = gameCalculator;
		buyGold.buttonController = buttonController;
		buyGold.click_sound = SceneKit.Clip();
		SceneKit.Label("Item", goldShop).text = "ULTIMATE KILL";
		GameObject gemOffer = SceneKit.Make("Window_BuyGem_Mini", ui, false);
		SceneKit.Label("Offer", gemOffer.transform).text = "GET MORE GEMS";
		buttonController.Window_BuyGem_Mini = gemOffer;
		EagleOpenIABController billing = SceneKit.Add<EagleOpenIABController>("EagleOpenIABController", system.transform);
		EagleBattle_BuyGemButtonController buyGem = SceneKit.Add<EagleBattle_BuyGemButtonController>("BuyGem", gemOffer.transform);
		buyGem.gameCalculator = gameCalculator;
		buyGem.eagleOpenIABController = billing;
		buyGem.click_sound = SceneKit.Clip();
		billing.buyGemButtonController = buyGem;

		// Chests on the field against capacity, and the button that opens the upgrade panel.
		EagleCollect_TotalOpenChest_Label total = SceneKit.Add<EagleCollect_TotalOpenChest_Label>("ChestCounter", ui);
		total.header_text = SceneKit.Label("Header", total.transform);
		total.totalOpenChest_text = SceneKit.Label("TotalChest", total.transform);
		total.normal_upgrade = SceneKit.Make("UpgradeButton", total.transform);
		SceneKit.Label("Gain", total.normal_upgrade.transform);
		total.ultimate_upgrade = SceneKit.Make("UpgradeMaxButton", total.transform, false);

		// The capacity upgrade panel; it sets its labels when opened.
		GameObject upgradeWindow = SceneKit.Make("Window_UpgradeChest", ui, false);
		EagleCollect_BuyTotalChest_Label buyTotal = upgradeWindow.AddComponent<EagleCollect_BuyTotalChest_Label>();
		buyTotal.title_text = SceneKit.Label("Title", upgradeWindow.transform);
		buyTotal.description_text = SceneKit.Label("Description", upgradeWindow.transform);
		buyTotal.normal_button = SceneKit.Make("BuyButton", upgradeWindow.transform);
		buyTotal.price_text = SceneKit.Label("Price", buyTotal.normal_button.transform);
		buyTotal.ultimate_button = SceneKit.Make("MaxButton", upgradeWindow.transform, false);
		buyTotal.gameCalculator = gameCalculator;
		buyTotal.buttonController = buttonController;
		buyTotal.totalOpenChest_Label = total;
		buyTotal.click_sound = SceneKit.Clip();
		buyTotal.cannotClick_sound = SceneKit.Clip();

		// The rate prompt.
		EagleCollect_RateGameController rate = SceneKit.Add<EagleCollect_RateGameController>("RateController", system.transform);
		rate.window_Rate = SceneKit.Make("Window_Rate", ui, false);
		SceneKit.Label("Ask", rate.window_Rate.transform).text = "ENJOYING THE GAME? RATE IT!";
		EagleCollect_RateGameController_Label rateLabel = rate.window_Rate.AddComponent<EagleCollect_RateGameController_Label>();
		rateLabel.click_sound = SceneKit.Clip();
		rateLabel.close_sound = SceneKit.Clip();

		// The chest field: 15 slots (5 x 3) and the two chest templates.
		EagleCollect_OpenChestCollectController collect = SceneKit.Add<EagleCollect_OpenChestCollectController>("OpenChestCollect", system.transform);
		collect.totalOpenChest_Label = total;
		collect.rateGameController = rate;
		collect.OpenChestSpawn_sound = SceneKit.Clip();
		collect.OpenChestSpawn_effect = SceneKit.Make("OpenChestSpawnEffect", null, false);
		GameObject field = SceneKit.Make("ChestField");
		collect.AllPos = new GameObject[15];
		for(int i = 0; i < collect.AllPos.Length; i++){
			collect.AllPos[i] = SceneKit.Mark("Slot_" + i, field.transform, -4f + 2f * (i % 5), -2f + 2f * (i / 5));
		}
		collect.AllChest = new GameObject[collect.AllPos.Length];
		collect.NORMAL_OpenChest = Chest(NormalChest, "Normal", gameCalculator, collect, canvas);
		collect.PREMIUM_OpenChest = Chest(PremiumChest, "Premium", gameCalculator, collect, canvas);

		SceneKit.Label("Title", ui).text = "COLLECT CHESTS";

		SceneButtons.Add("upgrade", total.normal_upgrade, () => upgradeWindow.SetActive(true));
		SceneButtons.Add("upgrade max", total.ultimate_upgrade, () => upgradeWindow.SetActive(true));
		SceneButtons.Add("buy chest capacity", buyTotal.normal_button, buyTotal.Buy_Button);
		SceneButtons.Add("buy chest capacity max", buyTotal.ultimate_button, buyTotal.Buy_Button);
		SceneButtons.Add("close upgrade", upgradeWindow, () => upgradeWindow.SetActive(false));
		SceneButtons.Add("buy gemPack_1", gemOffer, () => buyGem.BuyGemPack("gemPack_1"));
		SceneButtons.Add("close gem offer", gemOffer, buttonController.BuyGem_Mini_Close);
		SceneButtons.Add("Itemshop_Gold", null, buttonController.Itemshop_Gold);
		SceneButtons.Add("gold ultimateKill", goldShop.gameObject, () => buyGold.BuyGoldPack("cannotBuy"));
		SceneButtons.Add("shop close", windowBuy, buttonController.Close_ItemshopAndSetting);
		SceneButtons.Add("rate", rate.window_Rate, rateLabel.RateButton);
		SceneButtons.Add("later", rate.window_Rate, rateLabel.CloseButton);
		SceneButtons.Add("Goto_Battle", null, buttonController.Goto_Battle);
	}

	static GameObject Chest(string name, string type, EagleBattle_GameCalculator gameCalculator,
	                        EagleCollect_OpenChestCollectController collect, RectTransform canvas){
		GameObject chest = SceneKit.Make(name, null, false);
		EagleCollect_OpenChest open = chest.AddComponent<EagleCollect_OpenChest>();
		open.gameCalculator = gameCalculator;
		open.openChestCollectController = collect;
		open.chestType = type;
		open.effect = SceneKit.Make("OpenEffect", chest.transform, false);
		open.Open_sound = SceneKit.Clip();
		open.canvasRect = canvas;
		open.myAnimator = chest.AddComponent<Animator>();
		chest.AddComponent<BoxCollider>();
		return chest;
	}

	// The reward spawner: every marker it reads at Awake, and the coin and gem templates that fly
	// from an opened chest (moveType "OpenedChest_Move") to the gold and gem icons.
	static EagleBattle_SpawnRewardController SpawnReward(Transform system, Transform ui, Transform topLeft,
	                                                     EagleBattle_ShowDamageGoldGem hud, GameObject goldIcon, GameObject gemIcon){
		EagleBattle_SpawnRewardController spawn = SceneKit.Add<EagleBattle_SpawnRewardController>("SpawnReward", system);
		Transform marks = SceneKit.Make("RewardMarks", spawn.transform).transform;
		spawn.Obj_velocity_start = SceneKit.Mark("VelocityStart", marks, 0f, 0f);
		spawn.Obj_velocity_end = SceneKit.Mark("VelocityEnd", marks, 10f, 0f);
		spawn.gold_particle_effect_pos = SceneKit.Mark("GoldEffectPos", marks, -3f, 4f);
		spawn.gem_particle_effect_pos = SceneKit.Mark("GemEffectPos", marks, 3f, 4f);
		spawn.QuestClearEffect_pos = SceneKit.Mark("QuestClearEffectPos", marks, 0f, 3f);
		spawn.Kill_boundMinX = SceneKit.Mark("Kill_MinX", marks, -2f, 0f);
		spawn.Kill_boundMaxX = SceneKit.Mark("Kill_MaxX", marks, 2f, 0f);
		spawn.Kill_boundMinY = SceneKit.Mark("Kill_MinY", marks, 0f, 0f);
		spawn.Kill_boundMaxY = SceneKit.Mark("Kill_MaxY", marks, 0f, 2f);
		spawn.SpawnKill_boundMinX = SceneKit.Mark("SpawnKill_MinX", marks, -1f, 0f);
		spawn.SpawnKill_boundMaxX = SceneKit.Mark("SpawnKill_MaxX", marks, 1f, 0f);
		spawn.SpawnKill_boundMinY = SceneKit.Mark("SpawnKill_MinY", marks, 0f, -1f);
		spawn.SpawnKill_boundMaxY = SceneKit.Mark("SpawnKill_MaxY", marks, 0f, 1f);
		spawn.Quest_boundMinX = SceneKit.Mark("Quest_MinX", marks, -1f, 0f);
		spawn.Quest_boundMaxX = SceneKit.Mark("Quest_MaxX", marks, 1f, 0f);
		spawn.Quest_boundMinY = SceneKit.Mark("Quest_MinY", marks, 0f, 1f);
		spawn.Quest_boundMaxY = SceneKit.Mark("Quest_MaxY", marks, 0f, 2f);
		spawn.Achievement_boundMinX = SceneKit.Mark("Achievement_MinX", marks, -1f, 0f);
		spawn.Achievement_boundMaxX = SceneKit.Mark("Achievement_MaxX", marks, 1f, 0f);
		spawn.Achievement_boundMinY = SceneKit.Mark("Achievement_MinY", marks, 0f, 1f);
		spawn.Achievement_boundMaxY = SceneKit.Mark("Achievement_MaxY", marks, 0f, 2f);
		spawn.Video_boundMinX = SceneKit.Mark("Video_MinX", marks, -1f, 0f);
		spawn.Video_boundMaxX = SceneKit.Mark("Video_MaxX", marks, 1f, 0f);
		spawn.Video_boundMinY = SceneKit.Mark("Video_MinY", marks, 0f, 1f);
		spawn.Video_boundMaxY = SceneKit.Mark("Video_MaxY", marks, 0f, 2f);
		spawn.CollectGold_boundMinX = SceneKit.Mark("CollectGold_MinX", marks, -1f, 0f);
		spawn.CollectGold_boundMaxX = SceneKit.Mark("CollectGold_MaxX", marks, 1f, 0f);
		spawn.CollectGold_boundMinY = SceneKit.Mark("CollectGold_MinY", marks, 0f, 1f);
		spawn.CollectGold_boundMaxY = SceneKit.Mark("CollectGold_MaxY", marks, 0f, 2f);
		spawn.OpenChestRef = SceneKit.Make("OpenChestRef", topLeft).AddComponent<RectTransform>();
		spawn.clickEffect = SceneKit.Make("ClickEffect", marks, false);
		spawn.soundSpawnGold = SceneKit.Clip();
		spawn.soundSpawnGem = SceneKit.Clip();
		spawn.soundRewardClaim = SceneKit.Clip();

		Transform rewards = SceneKit.Make("Rewards", ui).transform;
		spawn.gold_1_kill = Coin("GoldCoin", rewards, hud, goldIcon, false);
		spawn.gem_1_kill = Coin("GemCoin", rewards, hud, gemIcon, true);
		return spawn;
	}

	static GameObject Coin(string name, Transform parent, EagleBattle_ShowDamageGoldGem hud, GameObject icon, bool isGem){
		GameObject coin = SceneKit.Make(name, parent, false);
		EagleBattle_EagleRewardMove move = coin.AddComponent<EagleBattle_EagleRewardMove>();
		move.moveType = "OpenedChest_Move";
		move.isGem = isGem;
		move.targetMark = icon;
		move.showDamageGoldGem = hud;
		move.sfx = SceneKit.Clip();
		move.RewardEffect = SceneKit.Make(name + "Effect", parent, false);
		GameObject mark = SceneKit.Make(name + "Amount", icon.transform, false);
		EagleBattle_TextMarkMove markMove = mark.AddComponent<EagleBattle_TextMarkMove>();
		markMove.mark_text = mark.AddComponent<Text>();
		move.textMark = mark;
		return coin;
	}
}
