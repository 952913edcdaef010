/*
 * Checks the chest collecting scene: chests that spawn each interval up to capacity, chests earned
 * during time away, payouts from a tap, capacity levels bought with gems, and the rate prompt.
 * StartCollectAfter writes a past collectOpenChestDate to PlayerPrefs before restarting, so the
 * scene counts the time since then as spawn time. Chests are counted among active objects under
 * either clone name.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The chest collecting scene.
public class CollectSceneTests {
	// A first start whose chest clock was last seen `secondsAway` ago.
	static void StartCollectAfter(double secondsAway){
		TestSetup.Fresh(Scenes.BallHome);
		// The date is written with DateTime's default format for the current culture.
		PlayerPrefs.SetString("collectOpenChestDate", DateTime.Now.AddSeconds(-secondsAway).ToString());
		TestSetup.Restart("EagleCollect");
	}

	static int ChestsOnField(){
		return Host.AllObjects.Count(go => go.activeInHierarchy
			&& (go.name == EagleCollectScene.NormalChestClone || go.name == EagleCollectScene.PremiumChestClone));
	}

	// Opens one chest as a player does: tap it and watch the reward fly to the HUD.
	static void OpenAChest(){
		// A normal chest is tapped if one is active; otherwise a premium chest is.
		string chest = GameObject.Find(EagleCollectScene.NormalChestClone) != null
			? EagleCollectScene.NormalChestClone : EagleCollectScene.PremiumChestClone;
		Commands.Execute("tap " + chest);
		Commands.Execute("wait 2");
	}

	[Fact]
	public void ChestsSpawnEveryIntervalUpToTheCapacity(){
		TestSetup.Fresh("EagleCollect");
		Assert.Equal("Total Chest\n0/3", Commands.TextOf("TotalChest"));

		// timeCount + 1 seconds gives one spawn.
		Commands.Execute("wait " + (StaticStatus_OpenChest.timeCount + 1));
		Assert.Equal("Total Chest\n1/3", Commands.TextOf("TotalChest"));
		Assert.Equal(1, ChestsOnField());

		// Four more intervals would give 5 chests, but the capacity of 3 stops the count at 3.
		Commands.Execute("wait " + (StaticStatus_OpenChest.timeCount * 4));
		Assert.Equal("Total Chest\n3/3", Commands.TextOf("TotalChest"));
		Assert.Equal(3, ChestsOnField());
	}

	[Fact]
	public void TimeAwaySpawnsChestsAndATapPaysOut(){
		// Two intervals plus 5 s of time away give 2 chests.
		StartCollectAfter(StaticStatus_OpenChest.timeCount * 2 + 5);
		Assert.Equal("Total Chest\n2/3", Commands.TextOf("TotalChest"));
		Assert.Equal(2, ChestsOnField());

		OpenAChest();

		Assert.Equal("Total Chest\n1/3", Commands.TextOf("TotalChest"));
		Assert.Equal(1, ChestsOnField());
		// A chest pays either gold or 3 gems, and the HUD must show both totals.
		Assert.True(StaticStatus_Game.nowGold > 0 || StaticStatus_Game.nowGem == 3);
		Assert.Equal(ChangeNumberToUnit.ChangeToUnit(StaticStatus_Game.nowGold), Commands.TextOf("Gold"));
		Assert.Equal(ChangeNumberToUnit.ChangeToUnit(StaticStatus_Game.nowGem), Commands.TextOf("Gem"));
	}

	[Fact]
	public void GemsBuyAChestCapacityLevel(){
		TestSetup.Fresh("EagleCollect");
		StaticStatus_Game.nowGem = 100;
		Utility_SaveLoadGame.SaveData();
		TestSetup.Restart("EagleCollect");

		Commands.Execute("click upgrade");
		// At level 1 the price is 80; buying it with 100 gems leaves 20 and gives level 2, a
		// capacity of 6 and a next price of 160.
		Assert.Equal("80", Commands.TextOf("Price"));
		Commands.Execute("click buy chest capacity");

		Assert.Equal(2, StaticStatus_OpenChest.nowOpenChestLevel);
		Assert.Equal(20, StaticStatus_Game.nowGem);
		Assert.Equal("20", Commands.TextOf("Gem"));
		Assert.Equal("Collect Lv2", Commands.TextOf("Header"));
		Assert.Equal("Total Chest\n0/6", Commands.TextOf("TotalChest"));
		Assert.Equal("160", Commands.TextOf("Price"));
		Assert.Equal("COLLECT LV2 : TOTAL CHEST 6", Commands.TextOf("BuyItemText"));
	}

	[Fact]
	public void TooFewGemsBuyNoCapacity(){
		TestSetup.Fresh("EagleCollect");

		Commands.Execute("click upgrade");
		// With 0 gems, the level, the gems and the chest count stay the same, and the gem offer
		// opens.
		Commands.Execute("click buy chest capacity");

		Assert.Equal(1, StaticStatus_OpenChest.nowOpenChestLevel);
		Assert.Equal(0, StaticStatus_Game.nowGem);
		Assert.Equal("Total Chest\n0/3", Commands.TextOf("TotalChest"));
		Assert.True(SceneButtons.IsShown("close gem offer"));
	}

	[Fact]
	public void RatePromptOnceTheChestsAreOpenedAndRateOpensTheStorePage(){
		// toggleScene and rateStack are static counters, so they are reset to make the prompt
		// depend only on this test.
		StaticStatus_Game.toggleScene = 0;
		EagleCollect_RateGameController.rateStack = 0;
		// Five intervals away would give 5 chests, but capacity caps them at 3.
		StartCollectAfter(StaticStatus_OpenChest.timeCount * 5);
		Assert.Equal(3, ChestsOnField());

		OpenAChest();
		OpenAChest();
		Assert.False(SceneButtons.IsShown("rate"));
		OpenAChest();
		// The prompt appears only after the third chest is opened.
		Assert.True(SceneButtons.IsShown("rate"));

		Commands.Execute("click rate");

		Assert.Contains("OpenURL: " + StaticWord.androidMarket, Host.LogLines);
		// Rating stores 1 under isRateGame and closes the prompt.
		Assert.Equal(1, PlayerPrefs.GetInt("isRateGame"));
		Assert.False(SceneButtons.IsShown("rate"));
	}
}
