/*
 * Checks the save file round trip and the loader's type guard. The first test sets gold, a team
 * member, an achievement and the current quest, saves, overwrites each value and loads, expecting
 * the saved values back. The second writes a file holding a base-library type at the save path
 * with BinaryFormatter and expects LoadData to throw SerializationException while gold keeps its
 * value.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

public class SaveLoadTests {
	[Fact]
	public void SavingThenLoadingRestoresTheProgress(){
		TestSetup.Fresh(Scenes.BallHome);
		StaticStatus_Game.nowGold = 1234;
		StaticStatus_Team.Lion_15.level = 7;
		StaticStatus_Team.Lion_15.isActive = true;
		StaticStatus_Button.AchievementButton_3.nowProgress = 4;
		StaticStatus_Quest.NowQuest.nowQuestNumber = 12;
		StaticStatus_Quest.NowQuest.listEnemyName = new string[] { "RAPTOR" };
		Utility_SaveLoadGame.SaveData();

		// Each value is changed to differ from what was saved, so an assertion below can pass only
		// if LoadData wrote it back.
		StaticStatus_Game.nowGold = 0;
		StaticStatus_Team.Lion_15.level = 0;
		StaticStatus_Team.Lion_15.isActive = false;
		StaticStatus_Button.AchievementButton_3.nowProgress = 0;
		StaticStatus_Quest.NowQuest.nowQuestNumber = 1;
		StaticStatus_Quest.NowQuest.listEnemyName = new string[0];
		Utility_SaveLoadGame.LoadData();

		Assert.Equal(1234, StaticStatus_Game.nowGold);
		Assert.Equal(7, StaticStatus_Team.Lion_15.level);
		Assert.True(StaticStatus_Team.Lion_15.isActive);
		Assert.Equal(4, StaticStatus_Button.AchievementButton_3.nowProgress);
		Assert.Equal(12, StaticStatus_Quest.NowQuest.nowQuestNumber);
		Assert.Equal(new[] { "RAPTOR" }, StaticStatus_Quest.NowQuest.listEnemyName);
	}

	[Fact]
	public void TheLoaderRefusesASaveHoldingATypeFromOutsideTheGame(){
		TestSetup.Fresh(Scenes.BallHome);
		StaticStatus_Game.nowGold = 55;
		#pragma warning disable SYSLIB0011
		using(FileStream file = File.Create(Application.persistentDataPath + "/EagleSave.dat")){
			// A List of System.Version holds no game type, which is what the loader must reject.
			new BinaryFormatter().Serialize(file, new List<System.Version> { new System.Version(1, 0) });
		}
		#pragma warning restore SYSLIB0011

		Assert.Throws<SerializationException>(() => Utility_SaveLoadGame.LoadData());
		// Gold still at 55 shows the refused load changed no state.
		Assert.Equal(55, StaticStatus_Game.nowGold);
	}
}
