/*
 * Drives the battle scene's gold and gem shops through Commands clicks and checks gem and gold
 * balances, shown texts and which buttons are visible. BattleWithGems puts a gem count into the
 * save and restarts the battle; because Restart puts the game's statics back to their first
 * values, the gems reach the new run only through the save. The paid-purchase test sets
 * EagleOpenIABController.answerPaid, sets it again after its restart and clears it in finally.
 */
using UnityEngine;
using Xunit;

// The gold shop (paid in gems) and the gem shop (paid through the billing stand-in).
public class ShopTests {
	/// <summary>
	/// Saves the gems, restarts on that save and closes the tutorial, leaving a battle with the
	/// given gems and no gold.
	/// </summary>
	static void BattleWithGems(double gems){
		TestSetup.Battle();
		StaticStatus_Game.nowGem = gems;
		Utility_SaveLoadGame.SaveData();
		TestSetup.Restart("EagleBattle");
		Commands.Execute("wait 1");
		Commands.Execute("click tutorial close");
	}

	[Fact]
	public void GemsBuyMoreGoldAutoFingerChestLevelAndUltimateKill(){
		BattleWithGems(200);
		Commands.Execute("click Itemshop_Gold");
		Commands.Execute("click gold moreGold");
		// moreGold costs 20 gems: 200 − 20 = 180.
		Assert.Equal(180, StaticStatus_Game.nowGem);
		Assert.Equal(100, StaticStatus_Game.nowGold); // 100 kills' worth at quest 1
		Assert.Equal("100", Commands.TextOf("Gold"));
		Assert.Equal("RECEIVE 100 GOLD", Commands.TextOf("ShopMessage"));

		Commands.Execute("click gold autoFingerLv_1");
		// Auto finger level 1 costs 15 gems (180 − 15 = 165) and turns on auto attack for 300
		// seconds.
		Assert.Equal(165, StaticStatus_Game.nowGem);
		Assert.True(StaticStatus_Player.isAutoAttack);
		Assert.Equal(5 * 60, StaticStatus_Player.timeAuto);

		Commands.Execute("click gold UpgradeOpenChest");
		// The chest upgrade costs 80 gems: 165 − 80 = 85.
		Assert.Equal(85, StaticStatus_Game.nowGem);
		Assert.Equal("COLLECT LV2 : TOTAL CHEST 6", Commands.TextOf("ShopMessage"));

		Commands.Execute("click gold ultimateKill");
		// Ultimate kill costs 10 gems, empties the enemy's HP, counts as the quest's first kill
		// and closes the shop.
		Assert.Equal(75, StaticStatus_Game.nowGem);
		Assert.Equal("75", Commands.TextOf("Gems"));
		Assert.Equal("0HP", Commands.TextOf("EnemyHP"));
		Assert.Equal("1/5", Commands.TextOf("Quest/Progress"));
		Assert.False(SceneButtons.IsShown("shop close"));
	}

	[Fact]
	public void TheCollectScenesGoldShopSaysItCannotSellBattleItems(){
		// Gems are set directly without a save, and the refusal leaves all 100 untouched.
		TestSetup.Fresh("EagleCollect");
		StaticStatus_Game.nowGem = 100;
		Commands.Execute("click Itemshop_Gold");
		Commands.Execute("click gold ultimateKill");

		Assert.Equal("CANNOT BUY IN THIS SCENE", Commands.TextOf("BuyItemText"));
		Assert.Equal(100, StaticStatus_Game.nowGem);
	}

	[Fact]
	public void TooFewGemsBuyNothingInTheGoldShopAndOpenTheMiniGemOffer(){
		// 19 gems is one short of the 20 that moreGold costs.
		BattleWithGems(19);
		Commands.Execute("click Itemshop_Gold");
		Commands.Execute("click gold moreGold");

		Assert.Equal(19, StaticStatus_Game.nowGem);
		Assert.Equal(0, StaticStatus_Game.nowGold);
		Assert.Equal("SPECIAL OFFER: MORE GEMS", Commands.TextOf("Window_BuyGem_Mini/Title"));
		Commands.Execute("click mini gem shop");
		Assert.True(SceneButtons.IsShown("gem gemPack_1"));
	}

	[Fact]
	public void TheBillingStandInsUnpaidAnswerCreditsNothing(){
		TestSetup.Battle();
		Commands.Execute("click Itemshop_Gem");
		Commands.Execute("click gem gemPack_3");
		Commands.Execute("click gem packExtra_1");

		// With answerPaid left false nothing is credited, the refusal is logged, and the one-time
		// pack stays on sale.
		Assert.Equal(0, StaticStatus_Game.nowGem);
		Assert.Equal("0", Commands.TextOf("Gems"));
		Assert.Contains("Billing: gemPack_3 not paid, nothing bought", Host.LogLines);
		Assert.True(SceneButtons.IsShown("gem packExtra_1"));
	}

	[Fact]
	public void APaidAnswerCreditsThePackAndAOneTimePackOnlyOnce(){
		try{
			TestSetup.Battle();
			EagleOpenIABController.answerPaid = true;
			Commands.Execute("click Itemshop_Gem");
			Commands.Execute("click gem gemPack_2");
			// gemPack_2 credits 150 gems; packExtra_1 then adds 100 more, giving 250.
			Assert.Equal(150, StaticStatus_Game.nowGem);
			Assert.Equal("RECEIVE 150 GEMS", Commands.TextOf("ShopMessage"));

			Commands.Execute("click gem packExtra_1");
			Assert.Equal(250, StaticStatus_Game.nowGem);
			Assert.Equal("250", Commands.TextOf("Gems"));
			Assert.Equal("SOLD OUT", Commands.TextOf("ExtraPack_1/SoldOut"));
			Assert.False(SceneButtons.IsShown("gem packExtra_1"));

			// Restart keeps the save and PlayerPrefs, so the sold-out state and the 250 gems must
			// come back from them.
			TestSetup.Restart("EagleBattle");
			EagleOpenIABController.answerPaid = true;
			Commands.Execute("click Itemshop_Gem");
			Assert.False(SceneButtons.IsShown("gem packExtra_1"));
			Assert.Equal("SOLD OUT", Commands.TextOf("ExtraPack_1/SoldOut"));
			Assert.Equal(250, StaticStatus_Game.nowGem);
		}finally{
			EagleOpenIABController.answerPaid = false;
		}
	}
}
