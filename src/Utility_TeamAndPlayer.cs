/*
 * Manages the team units and the player: which units are offered for purchase, levelling one of
 * them and charging gold, totalling team damage, and recomputing one unit's stats from its level.
 * All state lives in the static classes StaticStatus_Team, StaticStatus_Player, StaticStatus_Game
 * and StaticStatus_ResultDamageAndGold, and the per-level formulas come from EagleEquationFormula.
 * A level-up takes two calls in order: UpgradeTeamAndPlayer raises the level and subtracts the
 * stored price, then CalculateStatusTeamAndPlayer refreshes price, ability and attack for the new
 * level. Units are chosen by string names such as "Fox_1", and a name that matches no branch
 * changes no unit and no gold.
 */
using UnityEngine;

public class Utility_TeamAndPlayer : MonoBehaviour
{
	/// <summary>
	/// Gold charged by the most recent UpgradeTeamAndPlayer call, kept for callers to read
	/// afterwards. It is shared static state: reset to 0 at the start of each call and left at 0
	/// when the name matches no unit.
	/// </summary>
	public static double costUpgrade = 0;

	/// <summary>
	/// Updates the isActive flags that decide which team units are offered, in three passes: find
	/// the highest-numbered unit already bought, unlock the unit right after it, then unlock every
	/// unit whose price the current gold covers. Every assignment here sets a flag to true, so this
	/// method never hides a unit.
	/// </summary>
	public static void CheckTeamCanBuy ()
	{
		// Empty means no unit is both active and above level 0; the unlock chain below treats that
		// as the start and opens Fox_1.
		string checkShowTeam = string.Empty;

		// The checks run in roster order and each later match overwrites the earlier one, so the
		// result is the highest-numbered unit that is active with level above 0, not the first.
		// Example: Fox_1 level 4, Boar_2 level 1, Wolf_3 inactive gives "Boar_2".
		if (StaticStatus_Team.Fox_1.isActive && StaticStatus_Team.Fox_1.level > 0) {
			checkShowTeam = "Fox_1";
		}

		if (StaticStatus_Team.Boar_2.isActive && StaticStatus_Team.Boar_2.level > 0) {
			checkShowTeam = "Boar_2";	
		}

		if (StaticStatus_Team.Wolf_3.isActive && StaticStatus_Team.Wolf_3.level > 0) {
			checkShowTeam = "Wolf_3";
		}

		if (StaticStatus_Team.Stag_1_4.isActive && StaticStatus_Team.Stag_1_4.level > 0) {
			checkShowTeam = "Stag_1_4";
		}

		if (StaticStatus_Team.Duck_5.isActive && StaticStatus_Team.Duck_5.level > 0) {
			checkShowTeam = "Duck_5";
		}

		if (StaticStatus_Team.Sparrow_6.isActive && StaticStatus_Team.Sparrow_6.level > 0) {
			checkShowTeam = "Sparrow_6";
		}

		if (StaticStatus_Team.Goat_7.isActive && StaticStatus_Team.Goat_7.level > 0) {
			checkShowTeam = "Goat_7";
		}

		if (StaticStatus_Team.Crow_8.isActive && StaticStatus_Team.Crow_8.level > 0) {
			checkShowTeam = "Crow_8";
		}

		if (StaticStatus_Team.Crocodile_9.isActive && StaticStatus_Team.Crocodile_9.level > 0) {
			checkShowTeam = "Crocodile_9";
		}

		if (StaticStatus_Team.Owl_10.isActive && StaticStatus_Team.Owl_10.level > 0) {
			checkShowTeam = "Owl_10";
		}

		if (StaticStatus_Team.Bear_11.isActive && StaticStatus_Team.Bear_11.level > 0) {
			checkShowTeam = "Bear_11";
		}

		if (StaticStatus_Team.Seagull_12.isActive && StaticStatus_Team.Seagull_12.level > 0) {
			checkShowTeam = "Seagull_12";
		}

		if (StaticStatus_Team.Stag_2_13.isActive && StaticStatus_Team.Stag_2_13.level > 0) {
			checkShowTeam = "Stag_2_13";
		}

		if (StaticStatus_Team.Rhino_14.isActive && StaticStatus_Team.Rhino_14.level > 0) {
			checkShowTeam = "Rhino_14";
		}

		if (StaticStatus_Team.Lion_15.isActive && StaticStatus_Team.Lion_15.level > 0) {
			checkShowTeam = "Lion_15";
		}
		


		// At most one branch runs: the unit right after checkShowTeam is activated if it is still
		// inactive. Continuing the example, "Boar_2" activates Wolf_3. When checkShowTeam is
		// "Lion_15" no branch matches, since no unit follows it, and this pass does nothing.
		if (checkShowTeam == string.Empty && StaticStatus_Team.Fox_1.isActive == false) {
			// Fox_1 heads the roster, so it is the unit opened when nothing has been bought yet.
			StaticStatus_Team.Fox_1.isActive = true;

		} else if (checkShowTeam == "Fox_1" && StaticStatus_Team.Boar_2.isActive == false) {
			StaticStatus_Team.Boar_2.isActive = true;
			
		} else if (checkShowTeam == "Boar_2" && StaticStatus_Team.Wolf_3.isActive == false) {
			StaticStatus_Team.Wolf_3.isActive = true;
			
		} else if (checkShowTeam == "Wolf_3" && StaticStatus_Team.Stag_1_4.isActive == false) {
			StaticStatus_Team.Stag_1_4.isActive = true;
			
		} else if (checkShowTeam == "Stag_1_4" && StaticStatus_Team.Duck_5.isActive == false) {
			StaticStatus_Team.Duck_5.isActive = true;
			
		} else if (checkShowTeam == "Duck_5" && StaticStatus_Team.Sparrow_6.isActive == false) {
			StaticStatus_Team.Sparrow_6.isActive = true;
			
		} else if (checkShowTeam == "Sparrow_6" && StaticStatus_Team.Goat_7.isActive == false) {
			StaticStatus_Team.Goat_7.isActive = true;
			
		} else if (checkShowTeam == "Goat_7" && StaticStatus_Team.Crow_8.isActive == false) {
			StaticStatus_Team.Crow_8.isActive = true;
			
		} else if (checkShowTeam == "Crow_8" && StaticStatus_Team.Crocodile_9.isActive == false) {
			StaticStatus_Team.Crocodile_9.isActive = true;
			
		} else if (checkShowTeam == "Crocodile_9" && StaticStatus_Team.Owl_10.isActive == false) {
			StaticStatus_Team.Owl_10.isActive = true;
			
		} else if (checkShowTeam == "Owl_10" && StaticStatus_Team.Bear_11.isActive == false) {
			StaticStatus_Team.Bear_11.isActive = true;
			
		} else if (checkShowTeam == "Bear_11" && StaticStatus_Team.Seagull_12.isActive == false) {
			StaticStatus_Team.Seagull_12.isActive = true;
			
		} else if (checkShowTeam == "Seagull_12" && StaticStatus_Team.Stag_2_13.isActive == false) {
			StaticStatus_Team.Stag_2_13.isActive = true;
			
		} else if (checkShowTeam == "Stag_2_13" && StaticStatus_Team.Rhino_14.isActive == false) {
			StaticStatus_Team.Rhino_14.isActive = true;
			
		} else if (checkShowTeam == "Rhino_14" && StaticStatus_Team.Lion_15.isActive == false) {
			StaticStatus_Team.Lion_15.isActive = true;
			
		}


		// Independent of the chain above, any inactive unit whose current costUpgrade is at most
		// nowGold is activated, so enough gold can reveal units several steps ahead. These checks
		// see the flags after the chain pass, so a unit it just opened is skipped here. Example:
		// with nowGold 500, an inactive unit priced 450 is shown and one priced 600 is not.
		if (StaticStatus_Team.Fox_1.isActive == false && 
		    StaticStatus_Game.nowGold >= StaticStatus_Team.Fox_1.costUpgrade) {
			StaticStatus_Team.Fox_1.isActive = true;
		}

		if (StaticStatus_Team.Boar_2.isActive == false && 
		    StaticStatus_Game.nowGold >= StaticStatus_Team.Boar_2.costUpgrade) {
				StaticStatus_Team.Boar_2.isActive = true;
		}

		if (StaticStatus_Team.Wolf_3.isActive == false && 
		    StaticStatus_Game.nowGold >= StaticStatus_Team.Wolf_3.costUpgrade) {
				StaticStatus_Team.Wolf_3.isActive = true;
		}

		if (StaticStatus_Team.Stag_1_4.isActive == false && 
		    StaticStatus_Game.nowGold >= StaticStatus_Team.Stag_1_4.costUpgrade) {
				StaticStatus_Team.Stag_1_4.isActive = true;
		}

		if (StaticStatus_Team.Duck_5.isActive == false && 
		    StaticStatus_Game.nowGold >= StaticStatus_Team.Duck_5.costUpgrade) {
				StaticStatus_Team.Duck_5.isActive = true;
		}

		if (StaticStatus_Team.Sparrow_6.isActive == false && 
		    StaticStatus_Game.nowGold >= StaticStatus_Team.Sparrow_6.costUpgrade) {
				StaticStatus_Team.Sparrow_6.isActive = true;
		}

		if (StaticStatus_Team.Goat_7.isActive == false && 
		    StaticStatus_Game.nowGold >= StaticStatus_Team.Goat_7.costUpgrade) {
				StaticStatus_Team.Goat_7.isActive = true;
		}

		if (StaticStatus_Team.Crow_8.isActive == false && 
		    StaticStatus_Game.nowGold >= StaticStatus_Team.Crow_8.costUpgrade) {
				StaticStatus_Team.Crow_8.isActive = true;
		}

		if (StaticStatus_Team.Crocodile_9.isActive == false && 
		    StaticStatus_Game.nowGold >= StaticStatus_Team.Crocodile_9.costUpgrade) {
				StaticStatus_Team.Crocodile_9.isActive = true;
		}

		if (StaticStatus_Team.Owl_10.isActive == false && 
		    StaticStatus_Game.nowGold >= StaticStatus_Team.Owl_10.costUpgrade) {
				StaticStatus_Team.Owl_10.isActive = true;
		}

		if (StaticStatus_Team.Bear_11.isActive == false && 
		    StaticStatus_Game.nowGold >= StaticStatus_Team.Bear_11.costUpgrade) {
				StaticStatus_Team.Bear_11.isActive = true;
		}

		if (StaticStatus_Team.Seagull_12.isActive == false && 
		    StaticStatus_Game.nowGold >= StaticStatus_Team.Seagull_12.costUpgrade) {
				StaticStatus_Team.Seagull_12.isActive = true;
		}

		if (StaticStatus_Team.Stag_2_13.isActive == false && 
		    StaticStatus_Game.nowGold >= StaticStatus_Team.Stag_2_13.costUpgrade) {
				StaticStatus_Team.Stag_2_13.isActive = true;
		}

		if (StaticStatus_Team.Rhino_14.isActive == false && 
		    StaticStatus_Game.nowGold >= StaticStatus_Team.Rhino_14.costUpgrade) {
				StaticStatus_Team.Rhino_14.isActive = true;
		}

		if (StaticStatus_Team.Lion_15.isActive == false && 
		    StaticStatus_Game.nowGold >= StaticStatus_Team.Lion_15.costUpgrade) {
				StaticStatus_Team.Lion_15.isActive = true;
		}
		
	}

	/// <summary>
	/// Levels one unit and charges its current costUpgrade, without checking gold and without
	/// recomputing stats; call CalculateStatusTeamAndPlayer with the same name afterwards so cost
	/// and attack follow the new level.
	/// </summary>
	public static void UpgradeTeamAndPlayer (string teamName)
	{	
		// Cleared first so that a name matching no branch reports 0 instead of the previous call's
		// price.
		costUpgrade = 0;

		if (teamName == "Player_0") {

			// The cost taken is the price computed for the previous level, since costUpgrade is
			// only refreshed by CalculateStatusTeamAndPlayer.
			StaticStatus_Player.level++;

			// Subtracting before recording leaves costUpgrade equal to the amount removed; for
			// example nowGold 120 with a stored price of 50 leaves nowGold 70 and costUpgrade 50.
			StaticStatus_Game.nowGold -= StaticStatus_Player.costUpgrade;

			// Published so callers can read how much gold this upgrade took.
			costUpgrade = StaticStatus_Player.costUpgrade;

			
		} else if (teamName == "Fox_1") {

			// Each team branch follows the player pattern: raise level, subtract the price stored
			// for the old level, then record that price. A level that was 0 becomes 1 here, which
			// is what lets the unit count in CheckTeamCanBuy's first pass and in
			// CalculateTeamDamage.
			StaticStatus_Team.Fox_1.level++;

			StaticStatus_Game.nowGold -= StaticStatus_Team.Fox_1.costUpgrade;

			costUpgrade = StaticStatus_Team.Fox_1.costUpgrade;

		
		} else if (teamName == "Boar_2") {

			StaticStatus_Team.Boar_2.level++;

			StaticStatus_Game.nowGold -= StaticStatus_Team.Boar_2.costUpgrade;

			costUpgrade = StaticStatus_Team.Boar_2.costUpgrade;

		
		} else if (teamName == "Wolf_3") {

			StaticStatus_Team.Wolf_3.level++;

			StaticStatus_Game.nowGold -= StaticStatus_Team.Wolf_3.costUpgrade;

			costUpgrade = StaticStatus_Team.Wolf_3.costUpgrade;

			
		} else if (teamName == "Stag_1_4") {

			StaticStatus_Team.Stag_1_4.level++;

			StaticStatus_Game.nowGold -= StaticStatus_Team.Stag_1_4.costUpgrade;

			costUpgrade = StaticStatus_Team.Stag_1_4.costUpgrade;

			
		} else if (teamName == "Duck_5") {

			StaticStatus_Team.Duck_5.level++;

			StaticStatus_Game.nowGold -= StaticStatus_Team.Duck_5.costUpgrade;

			costUpgrade = StaticStatus_Team.Duck_5.costUpgrade;

			
		} else if (teamName == "Sparrow_6") {

			StaticStatus_Team.Sparrow_6.level++;

			StaticStatus_Game.nowGold -= StaticStatus_Team.Sparrow_6.costUpgrade;

			costUpgrade = StaticStatus_Team.Sparrow_6.costUpgrade;

			
		} else if (teamName == "Goat_7") {

			StaticStatus_Team.Goat_7.level++;

			StaticStatus_Game.nowGold -= StaticStatus_Team.Goat_7.costUpgrade;

			costUpgrade = StaticStatus_Team.Goat_7.costUpgrade;

			
		} else if (teamName == "Crow_8") {

			StaticStatus_Team.Crow_8.level++;

			StaticStatus_Game.nowGold -= StaticStatus_Team.Crow_8.costUpgrade;

			costUpgrade = StaticStatus_Team.Crow_8.costUpgrade;

			
		} else if (teamName == "Crocodile_9") {

			StaticStatus_Team.Crocodile_9.level++;

			StaticStatus_Game.nowGold -= StaticStatus_Team.Crocodile_9.costUpgrade;

			costUpgrade = StaticStatus_Team.Crocodile_9.costUpgrade;

		
		} else if (teamName == "Owl_10") {

			StaticStatus_Team.Owl_10.level++;

			StaticStatus_Game.nowGold -= StaticStatus_Team.Owl_10.costUpgrade;

			costUpgrade = StaticStatus_Team.Owl_10.costUpgrade;

		
		} else if (teamName == "Bear_11") {

			StaticStatus_Team.Bear_11.level++;

			StaticStatus_Game.nowGold -= StaticStatus_Team.Bear_11.costUpgrade;

			costUpgrade = StaticStatus_Team.Bear_11.costUpgrade;

		
		} else if (teamName == "Seagull_12") {

			StaticStatus_Team.Seagull_12.level++;

			StaticStatus_Game.nowGold -= StaticStatus_Team.Seagull_12.costUpgrade;

			costUpgrade = StaticStatus_Team.Seagull_12.costUpgrade;

		
		} else if (teamName == "Stag_2_13") {

			StaticStatus_Team.Stag_2_13.level++;

			StaticStatus_Game.nowGold -= StaticStatus_Team.Stag_2_13.costUpgrade;

			costUpgrade = StaticStatus_Team.Stag_2_13.costUpgrade;

		
		} else if (teamName == "Rhino_14") {

			StaticStatus_Team.Rhino_14.level++;

			StaticStatus_Game.nowGold -= StaticStatus_Team.Rhino_14.costUpgrade;

			costUpgrade = StaticStatus_Team.Rhino_14.costUpgrade;

		
		} else if (teamName == "Lion_15") {

			StaticStatus_Team.Lion_15.level++;

			StaticStatus_Game.nowGold -= StaticStatus_Team.Lion_15.costUpgrade;

			costUpgrade = StaticStatus_Team.Lion_15.costUpgrade;

			
		}
		
		
	}
	
	/// <summary>
	/// Recomputes StaticStatus_Game.teamDamage as the sum of the per-unit damage values held in
	/// StaticStatus_ResultDamageAndGold; it reads those values and does not compute them. The
	/// player's damage is not part of this total.
	/// </summary>
	public static void CalculateTeamDamage ()
	{
		// Starting from 0 on each call means teamDamage is replaced rather than accumulated, so
		// repeated calls with unchanged inputs give the same result.
		double resultDamageTeam = 0;

		// A unit counts only once its level is above 0, whatever its stored damage value. Example:
		// Fox_1 level 2 with damage 10, Boar_2 level 0 with damage 5, all others at level 0, gives
		// teamDamage 10.
		if (StaticStatus_Team.Fox_1.level > 0) {
			resultDamageTeam += StaticStatus_ResultDamageAndGold.resultDamage_Fox_1;
		}
		
		if (StaticStatus_Team.Boar_2.level > 0) {
			resultDamageTeam += StaticStatus_ResultDamageAndGold.resultDamage_Boar_2;
		}
		
		if (StaticStatus_Team.Wolf_3.level > 0) {
			resultDamageTeam += StaticStatus_ResultDamageAndGold.resultDamage_Wolf_3;
		}
		
		if (StaticStatus_Team.Stag_1_4.level > 0) {
			resultDamageTeam += StaticStatus_ResultDamageAndGold.resultDamage_Stag_1_4;
		}
		
		if (StaticStatus_Team.Duck_5.level > 0) {
			resultDamageTeam += StaticStatus_ResultDamageAndGold.resultDamage_Duck_5;
		}
		
		if (StaticStatus_Team.Sparrow_6.level > 0) {
			resultDamageTeam += StaticStatus_ResultDamageAndGold.resultDamage_Sparrow_6;
		}
		
		if (StaticStatus_Team.Goat_7.level > 0) {
			resultDamageTeam += StaticStatus_ResultDamageAndGold.resultDamage_Goat_7;
		}
		
		if (StaticStatus_Team.Crow_8.level > 0) {
			resultDamageTeam += StaticStatus_ResultDamageAndGold.resultDamage_Crow_8;
		}
		
		if (StaticStatus_Team.Crocodile_9.level > 0) {
			resultDamageTeam += StaticStatus_ResultDamageAndGold.resultDamage_Crocodile_9;
		}
		
		if (StaticStatus_Team.Owl_10.level > 0) {
			resultDamageTeam += StaticStatus_ResultDamageAndGold.resultDamage_Owl_10;
		}
		
		if (StaticStatus_Team.Bear_11.level > 0) {
			resultDamageTeam += StaticStatus_ResultDamageAndGold.resultDamage_Bear_11;
		}
		
		if (StaticStatus_Team.Seagull_12.level > 0) {
			resultDamageTeam += StaticStatus_ResultDamageAndGold.resultDamage_Seagull_12;
		}
		
		if (StaticStatus_Team.Stag_2_13.level > 0) {
			resultDamageTeam += StaticStatus_ResultDamageAndGold.resultDamage_Stag_2_13;
		}
		
		if (StaticStatus_Team.Rhino_14.level > 0) {
			resultDamageTeam += StaticStatus_ResultDamageAndGold.resultDamage_Rhino_14;
		}
		
		if (StaticStatus_Team.Lion_15.level > 0) {
			resultDamageTeam += StaticStatus_ResultDamageAndGold.resultDamage_Lion_15;
		}
		
		// Assigned once after all the checks, so teamDamage is set only to the finished total.
		StaticStatus_Game.teamDamage = resultDamageTeam;

		
	}
	
	/// <summary>
	/// Refreshes the derived stats of one named unit from its current level through that unit's own
	/// EagleEquationFormula entry. Call it after every level change, since costUpgrade, ability and
	/// attack are otherwise left at the values for the old level. A name matching no branch changes
	/// nothing.
	/// </summary>
	public static void CalculateStatusTeamAndPlayer (string teamName)
	{
		
		if (teamName == "Player_0") {
			
			// Ability and price use the current level, so the costUpgrade set below is the price
			// UpgradeTeamAndPlayer will charge on the next level-up.
			StaticStatus_Player.nowAbility = EagleEquationFormula.EF_Player.Ability (StaticStatus_Player.level);

			// The player's attack is kept in tapDamage and nextTapDamage, not nowAtk and nextAtk as
			// for teammates.
			StaticStatus_Player.tapDamage = EagleEquationFormula.EF_Player.AttackDamage (StaticStatus_Player.level);
			// The level + 1 value previews the attack after one more upgrade; at level 0 it shows
			// the level-1 attack that a purchase would give.
			StaticStatus_Player.nextTapDamage = EagleEquationFormula.EF_Player.AttackDamage (StaticStatus_Player.level + 1);

			// Example: if CostUpgrade(3) returns 40 when the player reaches level 3, the next
			// UpgradeTeamAndPlayer("Player_0") moves to level 4 and takes 40 gold.
			StaticStatus_Player.costUpgrade = EagleEquationFormula.EF_Player.CostUpgrade (StaticStatus_Player.level);
			
			
		} else if (teamName == "Fox_1") {
			
			// Each team branch computes the same four values as the player branch, each with its
			// own formula object, so a new unit needs a branch here and matching branches in every
			// other method of this class.
			StaticStatus_Team.Fox_1.nowAbility = EagleEquationFormula.EF_Fox_1.Ability (StaticStatus_Team.Fox_1.level);
			StaticStatus_Team.Fox_1.nowAtk = EagleEquationFormula.EF_Fox_1.AttackDamage (StaticStatus_Team.Fox_1.level);
			// nextAtk plays the role of the player's nextTapDamage, attack one level ahead, while
			// nowAtk is evaluated at the current level, so even a unit at level 0 receives an
			// attack value here.
			StaticStatus_Team.Fox_1.nextAtk = EagleEquationFormula.EF_Fox_1.AttackDamage (StaticStatus_Team.Fox_1.level + 1);
			StaticStatus_Team.Fox_1.costUpgrade = EagleEquationFormula.EF_Fox_1.CostUpgrade (StaticStatus_Team.Fox_1.level);
			
			
		} else if (teamName == "Boar_2") {
			
			StaticStatus_Team.Boar_2.nowAbility = EagleEquationFormula.EF_Boar_2.Ability (StaticStatus_Team.Boar_2.level);
			StaticStatus_Team.Boar_2.nowAtk = EagleEquationFormula.EF_Boar_2.AttackDamage (StaticStatus_Team.Boar_2.level);
			StaticStatus_Team.Boar_2.nextAtk = EagleEquationFormula.EF_Boar_2.AttackDamage (StaticStatus_Team.Boar_2.level + 1);
			StaticStatus_Team.Boar_2.costUpgrade = EagleEquationFormula.EF_Boar_2.CostUpgrade (StaticStatus_Team.Boar_2.level);
		} else if (teamName == "Wolf_3") {
			
			StaticStatus_Team.Wolf_3.nowAbility = EagleEquationFormula.EF_Wolf_3.Ability (StaticStatus_Team.Wolf_3.level);
			StaticStatus_Team.Wolf_3.nowAtk = EagleEquationFormula.EF_Wolf_3.AttackDamage (StaticStatus_Team.Wolf_3.level);
			StaticStatus_Team.Wolf_3.nextAtk = EagleEquationFormula.EF_Wolf_3.AttackDamage (StaticStatus_Team.Wolf_3.level + 1);
			StaticStatus_Team.Wolf_3.costUpgrade = EagleEquationFormula.EF_Wolf_3.CostUpgrade (StaticStatus_Team.Wolf_3.level);
		} else if (teamName == "Stag_1_4") {
			
			StaticStatus_Team.Stag_1_4.nowAbility = EagleEquationFormula.EF_Stag_1_4.Ability (StaticStatus_Team.Stag_1_4.level);
			StaticStatus_Team.Stag_1_4.nowAtk = EagleEquationFormula.EF_Stag_1_4.AttackDamage (StaticStatus_Team.Stag_1_4.level);
			StaticStatus_Team.Stag_1_4.nextAtk = EagleEquationFormula.EF_Stag_1_4.AttackDamage (StaticStatus_Team.Stag_1_4.level + 1);
			StaticStatus_Team.Stag_1_4.costUpgrade = EagleEquationFormula.EF_Stag_1_4.CostUpgrade (StaticStatus_Team.Stag_1_4.level);
		} else if (teamName == "Duck_5") {
			
			StaticStatus_Team.Duck_5.nowAbility = EagleEquationFormula.EF_Duck_5.Ability (StaticStatus_Team.Duck_5.level);
			StaticStatus_Team.Duck_5.nowAtk = EagleEquationFormula.EF_Duck_5.AttackDamage (StaticStatus_Team.Duck_5.level);
			StaticStatus_Team.Duck_5.nextAtk = EagleEquationFormula.EF_Duck_5.AttackDamage (StaticStatus_Team.Duck_5.level + 1);
			StaticStatus_Team.Duck_5.costUpgrade = EagleEquationFormula.EF_Duck_5.CostUpgrade (StaticStatus_Team.Duck_5.level);
		} else if (teamName == "Sparrow_6") {
			
			StaticStatus_Team.Sparrow_6.nowAbility = EagleEquationFormula.EF_Sparrow_6.Ability (StaticStatus_Team.Sparrow_6.level);
			StaticStatus_Team.Sparrow_6.nowAtk = EagleEquationFormula.EF_Sparrow_6.AttackDamage (StaticStatus_Team.Sparrow_6.level);
			StaticStatus_Team.Sparrow_6.nextAtk = EagleEquationFormula.EF_Sparrow_6.AttackDamage (StaticStatus_Team.Sparrow_6.level + 1);
			StaticStatus_Team.Sparrow_6.costUpgrade = EagleEquationFormula.EF_Sparrow_6.CostUpgrade (StaticStatus_Team.Sparrow_6.level);
		} else if (teamName == "Goat_7") {
			
			StaticStatus_Team.Goat_7.nowAbility = EagleEquationFormula.EF_Goat_7.Ability (StaticStatus_Team.Goat_7.level);
			StaticStatus_Team.Goat_7.nowAtk = EagleEquationFormula.EF_Goat_7.AttackDamage (StaticStatus_Team.Goat_7.level);
			StaticStatus_Team.Goat_7.nextAtk = EagleEquationFormula.EF_Goat_7.AttackDamage (StaticStatus_Team.Goat_7.level + 1);
			StaticStatus_Team.Goat_7.costUpgrade = EagleEquationFormula.EF_Goat_7.CostUpgrade (StaticStatus_Team.Goat_7.level);
		} else if (teamName == "Crow_8") {
			
			StaticStatus_Team.Crow_8.nowAbility = EagleEquationFormula.EF_Crow_8.Ability (StaticStatus_Team.Crow_8.level);
			StaticStatus_Team.Crow_8.nowAtk = EagleEquationFormula.EF_Crow_8.AttackDamage (StaticStatus_Team.Crow_8.level);
			StaticStatus_Team.Crow_8.nextAtk = EagleEquationFormula.EF_Crow_8.AttackDamage (StaticStatus_Team.Crow_8.level + 1);
			StaticStatus_Team.Crow_8.costUpgrade = EagleEquationFormula.EF_Crow_8.CostUpgrade (StaticStatus_Team.Crow_8.level);
		} else if (teamName == "Crocodile_9") {
			
			StaticStatus_Team.Crocodile_9.nowAbility = EagleEquationFormula.EF_Crocodile_9.Ability (StaticStatus_Team.Crocodile_9.level);
			StaticStatus_Team.Crocodile_9.nowAtk = EagleEquationFormula.EF_Crocodile_9.AttackDamage (StaticStatus_Team.Crocodile_9.level);
			StaticStatus_Team.Crocodile_9.nextAtk = EagleEquationFormula.EF_Crocodile_9.AttackDamage (StaticStatus_Team.Crocodile_9.level + 1);
			StaticStatus_Team.Crocodile_9.costUpgrade = EagleEquationFormula.EF_Crocodile_9.CostUpgrade (StaticStatus_Team.Crocodile_9.level);
		} else if (teamName == "Owl_10") {
			
			StaticStatus_Team.Owl_10.nowAbility = EagleEquationFormula.EF_Owl_10.Ability (StaticStatus_Team.Owl_10.level);
			StaticStatus_Team.Owl_10.nowAtk = EagleEquationFormula.EF_Owl_10.AttackDamage (StaticStatus_Team.Owl_10.level);
			StaticStatus_Team.Owl_10.nextAtk = EagleEquationFormula.EF_Owl_10.AttackDamage (StaticStatus_Team.Owl_10.level + 1);
			StaticStatus_Team.Owl_10.costUpgrade = EagleEquationFormula.EF_Owl_10.CostUpgrade (StaticStatus_Team.Owl_10.level);
		} else if (teamName == "Bear_11") {
			
			StaticStatus_Team.Bear_11.nowAbility = EagleEquationFormula.EF_Bear_11.Ability (StaticStatus_Team.Bear_11.level);
			StaticStatus_Team.Bear_11.nowAtk = EagleEquationFormula.EF_Bear_11.AttackDamage (StaticStatus_Team.Bear_11.level);
			StaticStatus_Team.Bear_11.nextAtk = EagleEquationFormula.EF_Bear_11.AttackDamage (StaticStatus_Team.Bear_11.level + 1);
			StaticStatus_Team.Bear_11.costUpgrade = EagleEquationFormula.EF_Bear_11.CostUpgrade (StaticStatus_Team.Bear_11.level);
		} else if (teamName == "Seagull_12") {
			
			StaticStatus_Team.Seagull_12.nowAbility = EagleEquationFormula.EF_Seagull_12.Ability (StaticStatus_Team.Seagull_12.level);
			StaticStatus_Team.Seagull_12.nowAtk = EagleEquationFormula.EF_Seagull_12.AttackDamage (StaticStatus_Team.Seagull_12.level);
			StaticStatus_Team.Seagull_12.nextAtk = EagleEquationFormula.EF_Seagull_12.AttackDamage (StaticStatus_Team.Seagull_12.level + 1);
			StaticStatus_Team.Seagull_12.costUpgrade = EagleEquationFormula.EF_Seagull_12.CostUpgrade (StaticStatus_Team.Seagull_12.level);
		} else if (teamName == "Stag_2_13") {
			
			StaticStatus_Team.Stag_2_13.nowAbility = EagleEquationFormula.EF_Stag_2_13.Ability (StaticStatus_Team.Stag_2_13.level);
			StaticStatus_Team.Stag_2_13.nowAtk = EagleEquationFormula.EF_Stag_2_13.AttackDamage (StaticStatus_Team.Stag_2_13.level);
			StaticStatus_Team.Stag_2_13.nextAtk = EagleEquationFormula.EF_Stag_2_13.AttackDamage (StaticStatus_Team.Stag_2_13.level + 1);
			StaticStatus_Team.Stag_2_13.costUpgrade = EagleEquationFormula.EF_Stag_2_13.CostUpgrade (StaticStatus_Team.Stag_2_13.level);
		} else if (teamName == "Rhino_14") {
			
			StaticStatus_Team.Rhino_14.nowAbility = EagleEquationFormula.EF_Rhino_14.Ability (StaticStatus_Team.Rhino_14.level);
			StaticStatus_Team.Rhino_14.nowAtk = EagleEquationFormula.EF_Rhino_14.AttackDamage (StaticStatus_Team.Rhino_14.level);
			StaticStatus_Team.Rhino_14.nextAtk = EagleEquationFormula.EF_Rhino_14.AttackDamage (StaticStatus_Team.Rhino_14.level + 1);
			StaticStatus_Team.Rhino_14.costUpgrade = EagleEquationFormula.EF_Rhino_14.CostUpgrade (StaticStatus_Team.Rhino_14.level);
		} else if (teamName == "Lion_15") {
			
			StaticStatus_Team.Lion_15.nowAbility = EagleEquationFormula.EF_Lion_15.Ability (StaticStatus_Team.Lion_15.level);
			StaticStatus_Team.Lion_15.nowAtk = EagleEquationFormula.EF_Lion_15.AttackDamage (StaticStatus_Team.Lion_15.level);
			StaticStatus_Team.Lion_15.nextAtk = EagleEquationFormula.EF_Lion_15.AttackDamage (StaticStatus_Team.Lion_15.level + 1);
			StaticStatus_Team.Lion_15.costUpgrade = EagleEquationFormula.EF_Lion_15.CostUpgrade (StaticStatus_Team.Lion_15.level);
		}
		
		
	}
}
