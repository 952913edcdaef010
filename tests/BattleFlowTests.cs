/*
 * Checks the battle scene's auto finger, tutorial window, notice badges and the tap area chosen by
 * screen aspect. Landed taps are counted through the first tap achievement's progress. Objects are
 * looked up in the host's object list because GameObject.Find skips inactive objects, and some
 * checks need an object that is inactive.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Auto finger, tutorial, badges, tap area layout.
public class BattleFlowTests {
	static GameObject Object(string name){
		// First throws if no object has that name, so a missing object fails the test here.
		return Host.AllObjects.First(go => go.name == name);
	}

	static double Taps(){
		// The first tap achievement's progress is used as the count of taps that landed.
		return StaticStatus_Button.AchievementButton_1.nowProgress;
	}

	[Fact]
	public void AutoFingerTapsWhileItsTimeLastsThenStops(){
		TestSetup.Battle();
		// 15 gems are given so the level 1 auto finger can be bought from the gold shop.
		StaticStatus_Game.nowGem = 15;
		Commands.Execute("click Itemshop_Gold");
		Commands.Execute("click gold autoFingerLv_1");
		Commands.Execute("click shop close");
		string hp = Commands.TextOf("EnemyHP");

		Commands.Execute("wait 0.6"); // one tap each 0.2 s; three taps cannot kill the first enemy
		// InRange accepts either 2 or 3 taps, because it is not fixed where in the 0.6 s window
		// the first tap falls.
		Assert.InRange(Taps(), 2, 3);
		Assert.NotEqual(hp, Commands.TextOf("EnemyHP"));

		// With one second left, the auto finger has run out after the 1.5 s wait; the next 2 s
		// must add no taps and must leave isAutoAttack false.
		StaticStatus_Player.timeAuto = 1; // the rest of the 5 minutes
		Commands.Execute("wait 1.5");
		double taps = Taps();
		Commands.Execute("wait 2");
		Assert.Equal(taps, Taps());
		Assert.False(StaticStatus_Player.isAutoAttack);
	}

	[Fact]
	public void TutorialAtStartUntilSwitchedOffAndTapsDoNoHarmWhileOpen(){
		TestSetup.Fresh("EagleBattle");
		Commands.Execute("wait 1");
		Assert.Equal("HOW TO PLAY", Commands.TextOf("Window_Tutorial/Title"));
		string hp = Commands.TextOf("EnemyHP");
		Commands.Execute("click tap 5");
		// While the tutorial is open, a tap changes neither the HP text nor the tap count.
		Assert.Equal(hp, Commands.TextOf("EnemyHP"));
		Assert.Equal(0, Taps());
		Commands.Execute("click tutorial close");

		// The restart keeps the save, so the tutorial opens again until its toggle is used; on the
		// third start it stays closed and the first tap counts.
		TestSetup.Restart("EagleBattle");
		Commands.Execute("wait 1");
		Assert.True(SceneButtons.IsShown("tutorial close"));
		Commands.Execute("click tutorial toggle");
		Commands.Execute("click tutorial close");

		TestSetup.Restart("EagleBattle");
		Commands.Execute("wait 1");
		Assert.False(SceneButtons.IsShown("tutorial close"));
		Commands.Execute("click tap");
		Assert.Equal(1, Taps());
	}

	[Fact]
	public void BadgesShowWhatCanBeDoneAndHideOnceDone(){
		TestSetup.Battle();
		Assert.Null(Commands.TextOf("TeamButton/Badge"));
		Assert.Null(Commands.TextOf("AchievementButton/Badge"));
		// With gold equal to the upgrade cost, the player upgrade is affordable, so one tap makes
		// both badges appear.
		StaticStatus_Game.nowGold = StaticStatus_Player.costUpgrade;
		Utility_Achievement.achievement_1_totalTapEnemy = 499; // one tap short of the first star

		Commands.Execute("click tap");
		Assert.Equal("!", Commands.TextOf("TeamButton/Badge"));
		Assert.Equal("!", Commands.TextOf("AchievementButton/Badge"));

		Commands.Execute("click Team");
		Commands.Execute("click team Player");
		// Buying the upgrade hides the team badge, and claiming the star hides the achievement
		// badge.
		Assert.Null(Commands.TextOf("TeamButton/Badge"));
		Commands.Execute("click Achievement");
		Commands.Execute("click achievement 1 1");
		Assert.Null(Commands.TextOf("AchievementButton/Badge"));
	}

	[Fact]
	public void TapAreaLayoutFollowsTheScreenAspect(){
		TestSetup.Battle();
		// At the default aspect the 16:9 tap area is the active one.
		Assert.True(Object("Aspect_16_9").activeSelf);
		Assert.False(Object("Aspect_4_3").activeSelf);

		// The aspect is set before the scene reloads; after that the 4:3 group must be the active
		// one and must still take taps.
		Host.Aspect = 4f / 3f;
		Host.LoadScene("EagleBattle");
		Commands.Execute("wait 0.1");

		Assert.True(Object("Aspect_4_3").activeSelf);
		Assert.False(Object("Aspect_16_9").activeSelf);
		Commands.Execute("click tap");
		Assert.Equal(1, Taps());
	}
}
