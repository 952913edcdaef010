/*
 * Drives the team window in the battle scene: buying members and reading their labels, upgrading,
 * evolving, the player's ultimate form, refusals when gold is short, and members' timed attacks on
 * the enemy. BattlePlay.BattleWith is given a lambda that sets gold, levels or the quest. Expected
 * labels are built from the game's own statics through ChangeToUnit, so they follow the game's
 * numbers instead of fixed strings.
 */
using UnityEngine;
using Xunit;
using static ChangeNumberToUnit;

// The team window and the team's attacks.
public class TeamTests {
	static string Text(string name){ return BattlePlay.Text(name); }

	/// <summary>
	/// Caption of a member's upgrade button: Buy, Upgrade or Evolve.
	/// </summary>
	static string Caption(string member){ return Text(member + "/UpgradeButton/Foreground/Caption"); }

	[Fact]
	public void BuyingAMemberShowsItsLabelsAndUnlocksTheNextInTurn(){
		// 50 gold is exactly Fox_1's price, as its cost label shows, and leaves 0 after buying.
		BattlePlay.BattleWith(() => StaticStatus_Game.nowGold = 50);
		Commands.Execute("click Team");
		Assert.Equal("50\nBuy to unlock", Text("Fox_1/Cost/CostText"));
		Assert.Equal("Buy", Caption("Fox_1"));
		// Boar_2 stays hidden until Fox_1 is owned.
		Assert.False(SceneButtons.IsShown("team Boar_2"));

		Commands.Execute("click team Fox_1");
		Assert.Equal("0", Text("Gold"));
		Assert.Equal("1", Text("Fox_1/Level"));
		Assert.Equal("Upgrade", Caption("Fox_1"));
		Assert.Equal("ATK : " + ChangeToUnit(StaticStatus_Team.Fox_1.nowAtk), Text("Fox_1/NormalText/Attack"));
		Assert.Equal("Critical Damage +" + StaticStatus_Team.Fox_1.nowAbility + "%", Text("Fox_1/NormalText/Ability"));
		// Once owned, the cost label shows the upgrade price and the attack gain nextAtk − nowAtk.
		Assert.Equal(ChangeToUnit(StaticStatus_Team.Fox_1.costUpgrade) + "\nATK+" + ChangeToUnit(StaticStatus_Team.Fox_1.nextAtk - StaticStatus_Team.Fox_1.nowAtk), Text("Fox_1/Cost/CostText"));
		Assert.Equal(ChangeToUnit(StaticStatus_ResultDamageAndGold.resultDamage_Fox_1), Text("TeamDamage"));
		Assert.True(GameObject.Find("Team").transform.Find("Fox_1/Character").gameObject.activeInHierarchy);
		Assert.True(SceneButtons.IsShown("team Boar_2"));
		Assert.Equal("Buy", Caption("Boar_2"));
	}

	[Fact]
	public void UpgradeEvolveAndUltimate(){
		// Fox_1 at level 18 and the player at 998 each sit one click below an evolve step, and
		// 1e300 gold lets every click be paid.
		BattlePlay.BattleWith(() => {
			StaticStatus_Game.nowGold = 1e300;
			StaticStatus_Player.level = 998;
			StaticStatus_Team.Fox_1.isActive = true;
			StaticStatus_Team.Fox_1.level = 18;
		});
		Commands.Execute("click Team");
		Commands.Execute("click team Fox_1");
		Assert.Equal("19", Text("Fox_1/Level"));
		// Level 19 turns the button into Evolve, and evolving takes Fox_1 to level 20.
		Assert.Equal("Evolve", Caption("Fox_1"));
		Commands.Execute("click team Fox_1");
		Assert.Equal("20", Text("Fox_1/Level"));
		Assert.Equal("Upgrade", Caption("Fox_1"));

		Commands.Execute("click team Player");
		Assert.Equal("Evolve", Caption("Player"));
		string tap = Text("TapDamage");
		// The player's evolve at level 999 gives level 1000 and the ultimate form, after which its
		// button is hidden.
		Commands.Execute("click team Player");
		Assert.Equal("Ultimate Player", Text("Player/Name/NameText"));
		Assert.Equal("1000", Text("Player/Level"));
		Assert.False(SceneButtons.IsShown("team Player"));
		Assert.Equal("ATK : " + ChangeToUnit(StaticStatus_Player.tapDamage), Text("Player/UltimateText/Attack"));
		Assert.NotEqual(tap, Text("TapDamage"));
	}

	[Fact]
	public void TooLittleGoldBuysNoTeamLevel(){
		// A first start has 0 gold, so both clicks are refused: the player stays at level 1 and
		// Fox_1 stays unbought at level 0.
		TestSetup.Battle();
		Commands.Execute("click Team");
		Commands.Execute("click team Player");
		Commands.Execute("click team Fox_1");
		Assert.Equal(1, StaticStatus_Player.level);
		Assert.Equal("1", Text("Player/Level"));
		Assert.Equal(0, StaticStatus_Team.Fox_1.level);
		Assert.Equal(0, StaticStatus_Game.nowGold);
		Assert.Equal("0", Text("Gold"));
	}

	[Fact]
	public void BoughtMembersAttackOnTheirTimersAndHurtTheEnemy(){
		BattlePlay.BattleWith(() => {
			// Quest 21 is recomputed so the enemy outlasts two rounds of hits, and 225 gold pays
			// for Fox_1 and Boar_2.
			StaticStatus_Quest.NowQuest.nowQuestNumber = 21;
			Utility_Quest.CalculateQuest();
			StaticStatus_Game.nowGold = 225;
		});
		double hp = StaticStatus_Enemy.enemyHP;
		// With no members bought, the enemy's HP does not change during 2 seconds.
		Commands.Execute("wait 2");
		Assert.Equal(ChangeToUnit(hp) + "HP", Text("EnemyHP"));

		Commands.Execute("click Team");
		Commands.Execute("click team Fox_1");
		Commands.Execute("click team Boar_2");
		Commands.Execute("click Close");
		// One round is the sum of both members' damage.
		double round = StaticStatus_ResultDamageAndGold.resultDamage_Fox_1 + StaticStatus_ResultDamageAndGold.resultDamage_Boar_2;
		// After 1.5 s each member has hit once, and after another second each has hit twice.
		Commands.Execute("wait 1.5");
		Assert.Equal(ChangeToUnit(hp - round) + "HP", Text("EnemyHP"));
		Commands.Execute("wait 1");
		Assert.Equal(ChangeToUnit(hp - 2 * round) + "HP", Text("EnemyHP"));
	}
}
