/*
 * Calls the shop purchase functions directly and checks the gem price of each pack, what each gold
 * pack grants, the chest level upgrade and the flag for a one-time gem pack. The statics are set
 * by hand before each purchase, and gems are reset to 1000, so each price can be read as 1000
 * minus the gems left. The last test loads a scene first because it checks PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class BuyItemRulesTests {
	[Fact]
	public void EachGoldPackTakesItsGemPriceAndGivesWhatItSays(){
		StaticStatus_Game.nowGem = 1000;
		StaticStatus_Game.nowGold = 0;
		StaticStatus_Game.nowGoldValue = 10;
		StaticStatus_Game.nowGoldNumber = 2;
		Utility_BuyItem.BuyGoldPack("moreGold");
		Assert.Equal(1000 - Utility_BuyItem.checkPriceGold("moreGold"), StaticStatus_Game.nowGem);
		Assert.True(StaticStatus_Game.nowGold > 0);
		// The gold given must equal valueShowGold times numShowGold.
		Assert.Equal(StaticStatus_Game.valueShowGold * StaticStatus_Game.numShowGold, StaticStatus_Game.nowGold);

		StaticStatus_Game.nowGem = 1000;
		StaticStatus_Player.isAutoAttack = false;
		StaticStatus_Player.timeAuto = 0;
		Utility_BuyItem.BuyGoldPack("autoFingerLv_2");
		Assert.Equal(1000 - Utility_BuyItem.checkPriceGold("autoFingerLv_2"), StaticStatus_Game.nowGem);
		Assert.True(StaticStatus_Player.isAutoAttack);
		// The level 2 auto finger turns auto attack on with 8 minutes, or 480 seconds.
		Assert.Equal(8 * 60, StaticStatus_Player.timeAuto);

		StaticStatus_Game.nowGem = 1000;
		Utility_BuyItem.BuyGoldPack("ultimateKill");
		Assert.Equal(1000 - Utility_BuyItem.checkPriceGold("ultimateKill"), StaticStatus_Game.nowGem);
		// The auto attack is cleared again so the shared statics do not carry it into other tests.
		StaticStatus_Player.isAutoAttack = false;
		StaticStatus_Player.timeAuto = 0;
	}

	[Fact]
	public void TheChestLevelUpgradeRaisesCapacityAndCost(){
		StaticStatus_OpenChest.nowOpenChestLevel = 1;
		// Capacity and cost are set from the level 1 formulas, so the state matches a real level 1
		// before the buy.
		StaticStatus_OpenChest.nowTotalOpenChest = EagleEquationFormula.EF_OpenChest.TotalOpenChest(1);
		StaticStatus_OpenChest.costUpgrade = EagleEquationFormula.EF_OpenChest.CostUpgrade(1);
		int capacity = StaticStatus_OpenChest.nowTotalOpenChest;
		int cost = StaticStatus_OpenChest.costUpgrade;
		StaticStatus_Game.nowGem = 1000;

		Utility_BuyItem.BuyGoldPack("UpgradeOpenChest");

		Assert.Equal(1000 - cost, StaticStatus_Game.nowGem);
		Assert.Equal(2, StaticStatus_OpenChest.nowOpenChestLevel);
		Assert.True(StaticStatus_OpenChest.nowTotalOpenChest > capacity);
		Assert.True(StaticStatus_OpenChest.costUpgrade > cost);
	}

	[Fact]
	public void AOneTimeGemPackIsMarkedBought(){
		TestSetup.Fresh(Scenes.BallHome);
		StaticStatus_Game.nowGem = 0;

		Utility_BuyItem.BuyGemPack("packExtra_2");

		Assert.True(StaticStatus_Game.nowGem > 0);
		Assert.Equal(StaticStatus_Game.valueShowGem * StaticStatus_Game.numShowGem, StaticStatus_Game.nowGem);
		// The one-time pack writes 1 under buyExtra_2 in PlayerPrefs.
		Assert.Equal(1, PlayerPrefs.GetInt("buyExtra_2"));
	}
}
