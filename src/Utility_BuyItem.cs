using UnityEngine;

/// <summary>
/// Shop purchases: gold-shop packs paid in gems, and gem packs once the store reports them paid.
/// </summary>
public class Utility_BuyItem : MonoBehaviour
{
	/// <summary>
	/// Gem price of a gold-shop pack; a name not listed costs 0.
	/// </summary>
	public static int checkPriceGold (string pack)
	{
		int price = 0;
		if (pack == "moreGold") {
			price = 20;
		} else if (pack == "ultimateKill") {
			price = 10;
		} else if (pack == "autoFingerLv_1") {
			price = 15;
		} else if (pack == "autoFingerLv_2") {
			price = 20;
		} else if (pack == "autoFingerLv_3") {
			price = 30;
		} else if (pack == "UpgradeOpenChest") {
			price = StaticStatus_OpenChest.costUpgrade;
		}
		return price;
	}

	/// <summary>
	/// No gem check is made here; callers compare nowGem with checkPriceGold first.
	/// </summary>
	public static void BuyGoldPack (string pack)
	{
		// The price is taken first, before an upgrade changes it.
		StaticStatus_Game.valueShowGem = checkPriceGold (pack);
		StaticStatus_Game.numShowGem = 1;
		StaticStatus_Game.nowGem -= StaticStatus_Game.valueShowGem * StaticStatus_Game.numShowGem;

		if (pack == "moreGold") {
			// 100 times a kill's base gold at this quest.
			StaticStatus_Game.valueShowGold = StaticStatus_Game.nowGoldValue * StaticStatus_Game.nowGoldNumber * 100;
			StaticStatus_Game.numShowGold = 1;
			StaticStatus_Game.nowGold += StaticStatus_Game.valueShowGold * StaticStatus_Game.numShowGold;
		} else if (pack == "autoFingerLv_1") {
			StaticStatus_Player.isAutoAttack = true;
			StaticStatus_Player.timeAuto += 5 * 60;
		} else if (pack == "autoFingerLv_2") {
			StaticStatus_Player.isAutoAttack = true;
			StaticStatus_Player.timeAuto += 8 * 60;
		} else if (pack == "autoFingerLv_3") {
			StaticStatus_Player.isAutoAttack = true;
			StaticStatus_Player.timeAuto += 15 * 60;
		} else if (pack == "UpgradeOpenChest") {
			StaticStatus_OpenChest.nowOpenChestLevel ++;
			StaticStatus_OpenChest.nowTotalOpenChest = EagleEquationFormula.EF_OpenChest.TotalOpenChest (StaticStatus_OpenChest.nowOpenChestLevel);
			StaticStatus_OpenChest.costUpgrade = EagleEquationFormula.EF_OpenChest.CostUpgrade (StaticStatus_OpenChest.nowOpenChestLevel);
		}
	}

	/// <summary>
	/// Gems of a paid gem pack; a name not listed gives 0. The two extra packs are sold once.
	/// </summary>
	public static void BuyGemPack (string pack)
	{
		int gem = 0;
		if (pack == "gemPack_1") {
			gem = 50;
		} else if (pack == "gemPack_2") {
			gem = 150;
		} else if (pack == "gemPack_3") {
			gem = 500;
		} else if (pack == "packExtra_1") {
			gem = 100;
			PlayerPrefs.SetInt ("buyExtra_1", 1);
		} else if (pack == "packExtra_2") {
			gem = 300;
			PlayerPrefs.SetInt ("buyExtra_2", 1);
		}

		StaticStatus_Game.valueShowGem = gem;
		StaticStatus_Game.numShowGem = 1;
		StaticStatus_Game.nowGem += StaticStatus_Game.valueShowGem * StaticStatus_Game.numShowGem;
	}
}
