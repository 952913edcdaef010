/*
 * Drives a running battle scene through text commands (taps, clicks and waits), then checks what
 * the screen and the static game state show. Each test starts with TestSetup.Battle. UI text is
 * read through Commands.TextOf by object path. Star images are compared by sprite reference with
 * the star sprites held by the row's label component.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Achievements claimed star by star; the statistics panel.
public class AchievementAndStatisticsTests {
	/// <summary>
	/// Star n of the first achievement row is the Image sprite of the object named Star_n whose
	/// grandparent is Achievement_1. First throws if no such object exists.
	/// </summary>
	static Sprite Star(int number){
		return Host.AllObjects.First(go => go.name == "Star_" + number && go.transform.parent.parent.name == "Achievement_1")
			.GetComponent<Image>().sprite;
	}

	[Fact]
	public void TapsProgressTheAchievementAndEachStarPaysItsGemsOnce(){
		TestSetup.Battle();
		// The test relies on the restart that follows carrying over the saved 1498.
		StaticStatus_Button.AchievementButton_1.nowProgress = 1498; // 1498 taps already made
		Utility_SaveLoadGame.SaveData();
		TestSetup.Restart("EagleBattle");
		Commands.Execute("wait 1");
		Commands.Execute("click tutorial close");
		Commands.Execute("click Achievement");
		EagleBattle_AchievementButtonController_Label label = GameObject.Find("Achievement_1").GetComponent<EagleBattle_AchievementButtonController_Label>();
		// 1498 is shown truncated, not rounded, as 1.49K against the first goal of 500.
		Assert.Equal("1.49K/500", Commands.TextOf("Achievement_1/NormalText/Progress"));

		Commands.Execute("click achievement 1 1");
		Assert.Equal(5, StaticStatus_Game.nowGem);
		Assert.Equal("1.49K/1.50K", Commands.TextOf("Achievement_1/NormalText/Progress"));
		Assert.Same(label.Star_yellow, Star(1));
		Assert.Same(label.Star_grey, Star(2));
		Commands.Execute("click achievement 1 1"); // 1500 taps not reached: nothing
		Assert.Equal(5, StaticStatus_Game.nowGem);

		Commands.Execute("click tap 2");
		Assert.Equal("1.50K/1.50K", Commands.TextOf("Achievement_1/NormalText/Progress"));
		Commands.Execute("click achievement 1 1");
		Commands.Execute("wait 3");
		Assert.Equal(10, StaticStatus_Game.nowGem);
		Assert.Equal("10", Commands.TextOf("Gems"));
		Assert.Same(label.Star_yellow, Star(2));
		Assert.Equal("1.50K/3.00K", Commands.TextOf("Achievement_1/NormalText/Progress"));
	}

	[Fact]
	public void TheStatisticsPanelShowsTheFiguresEachTimeTheSettingOpens(){
		TestSetup.Battle();
		Commands.Execute("click tap 3");
		Commands.Execute("click Setting");
		Assert.Equal("3\n0\n0\n0\n0\n0\n0", Commands.TextOf("Statistics/Current"));
		Assert.Equal("0\n3\n0\n0\n0\n0\n0\n1", Commands.TextOf("Statistics/Cumulative"));

		Commands.Execute("click setting close");
		Commands.Execute("click tap 20");
		Commands.Execute("wait 2");
		Commands.Execute("click Setting");
		string[] cumulative = Commands.TextOf("Statistics/Cumulative").Split('\n');
		Assert.NotEqual("3", cumulative[1]);
		Assert.Equal(ChangeNumberToUnit.ChangeToUnit(StaticStatus_Game.nowGold), cumulative[0]);
		Assert.Equal(new[] { "1", "0", "0", "0", "0", "1" }, cumulative.Skip(2).ToArray());
	}
}
