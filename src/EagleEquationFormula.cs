/*
 * Holds the game's balancing formulas as static methods in nested classes. Each method takes a
 * level and returns a damage, cost, ability, reward or threshold value; the outer MonoBehaviour
 * has no members of its own. The hero classes pass their own base cost, hero number and ability
 * range to the shared EF_CalculateTeam helpers, and the skill classes do the same with
 * EF_CalculateSkill. Damage and cost results are then floored when they are below one million.
 * Level caps and step sizes are read from StaticStatus_Player, StaticStatus_Team and
 * StaticStatus_Button, and no method keeps state between calls.
 */
using UnityEngine;
public class EagleEquationFormula : MonoBehaviour
{
	/// <summary>
	/// Formulas for the player's own upgrades. Damage and cost are computed inline here rather than
	/// through EF_CalculateTeam.AtkDamage and CostUpgrade.
	/// </summary>
	public class EF_Player
	{
		#region AttackDamage

		/// <summary>
		/// Returns 2 + level × 1.05^level, so level 0 gives 2. Level 10: 1.05^10 ≈ 1.629, times 10
		/// is 16.29, plus 2 is 18.29, floored to 18.
		/// </summary>
		public static double AttackDamage(int level)
		{
			double _return = 0;
			// From level 500 the whole exponent uses 1.068, not just the part above 500, so the
			// value jumps at that level.
			if(level < 500)
				_return = 2+level*Mathf.Pow(1.05f,level);
			else
				_return = 2+level*Mathf.Pow(1.068f,level);
			// Results under one million are floored to whole numbers; larger ones are returned as
			// computed, fractions included. Every damage and cost method below applies the same
			// rule.
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			
			return _return;
		}
		/// <summary>
		/// Returns 30 × 1.075^level below 500 and 30 × 1.085^level from 500. Level 10: 30 × 2.061 ≈
		/// 61.8, floored to 61.
		/// </summary>
		public static double CostUpgrade(int level)
		{
			double _return = 0;
			if(level < 500)
				_return = 30*Mathf.Pow(1.075f,level);
			else
				_return = 30*Mathf.Pow(1.085f,level);
			// The cost is ten times higher whenever level+1 is a multiple of
			// StaticStatus_Player.stepLevel, so levels stepLevel−1, 2·stepLevel−1 and so on are
			// the expensive ones. A stepLevel of 0 would throw on the modulo.
			if((level+1)%StaticStatus_Player.stepLevel == 0)
				_return *= 10;
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		#endregion

		#region Ability
		
		/// <summary>
		/// The max of 10000 is at least 1000, so EF_CalculateTeam.Ability takes its curve branch.
		/// With min 0 the result is just the curve value times 10000.
		/// </summary>
		public static int Ability(int level)
		{
			int _return = 0;
			_return = EF_CalculateTeam.Ability(0,10000,level,StaticStatus_Player.maxLevel,StaticStatus_Player.stepLevel);
			return _return;
		}
		#endregion

		#region CriticalChance
		
		public static int CriticalChance(int level)
		{
			int _return = 0;
			return _return;
		}
		#endregion

		#region CriticalDamage
		
		public static int CriticalDamage(int level)
		{
			int _return = 0;
			return _return;
		}
		#endregion
	}
	/// <summary>
	/// Hero 1 uses base cost 50, hero number 1 and ability range 5 to 300. The hero classes below
	/// follow the same pattern, each with its own base cost, hero number and range.
	/// </summary>
	public class EF_Fox_1
	{
		#region AttackDamage

		public static double AttackDamage(int level)
		{
			double _return = 0;
			// Level 0 is computed as level 1, because AtkDamage multiplies by 1.075^level − 1,
			// which is 0 at level 0. Level 1 traced: FindN gives 0.981, the power term is 0.075
			// and the cost is 53.75, so 0.981 × 0.075 × 53.75 / 0.75 ≈ 5.27, floored to 5.
			if(level == 0)
				_return = EF_CalculateTeam.AtkDamage(50,1,1);
			else
				_return = EF_CalculateTeam.AtkDamage(50,1,level);
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}

		public static double CostUpgrade(int level)
		{
			// Returns 50 × 1.075^level, which is 50 at level 0 and 53.75 (floored to 53) at level
			// 1.
			double _return = EF_CalculateTeam.CostUpgrade(50,level);
			// The cost is ten times higher when level+1 is a multiple of the hero's stepLevel. At
			// level 0, level+1 is 1, which is a multiple only when stepLevel is 1, so the level >
			// 0 guard changes the result only in that case.
			if((level+1)%StaticStatus_Team.Fox_1.stepLevel == 0 && level > 0)
				_return *= 10;
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		#endregion

		#region Ability
		
		public static int Ability(int level)
		{
			int _return = 0;
			// The max of 300 is under 1000, so EF_CalculateTeam.Ability takes its linear,
			// step-wise branch.
			_return = EF_CalculateTeam.Ability(5,300,level,StaticStatus_Team.Fox_1.maxLevel,StaticStatus_Team.Fox_1.stepLevel);
			return _return;
		}

		#endregion
	}
	/// <summary>
	/// Hero 2 uses base cost 175 and hero number 2; its range of 5 to 30 is linear.
	/// </summary>
	public class EF_Boar_2
	{
		#region AttackDamage
				
		public static double AttackDamage(int level)
		{
			double _return = 0;
			if(level == 0)
				_return = EF_CalculateTeam.AtkDamage(175,2,1);
			else
				_return = EF_CalculateTeam.AtkDamage(175,2,level);
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		public static double CostUpgrade(int level)
		{
			double _return = EF_CalculateTeam.CostUpgrade(175,level);
			if((level+1)%StaticStatus_Team.Boar_2.stepLevel == 0 && level > 0)
				_return *= 10;
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		#endregion
		
		#region Ability
				
		public static int Ability(int level)
		{
			int _return = 0;
			_return = EF_CalculateTeam.Ability(5,30,level,StaticStatus_Team.Boar_2.maxLevel,StaticStatus_Team.Boar_2.stepLevel);
			return _return;
		}
		#endregion
	}
	/// <summary>
	/// Hero 3 uses base cost 674; its range of 5 to 15 is linear.
	/// </summary>
	public class EF_Wolf_3
	{
		#region AttackDamage
				
		public static double AttackDamage(int level)
		{
			double _return = 0;
			if(level == 0)
				_return = EF_CalculateTeam.AtkDamage(674,3,1);
			else
				_return = EF_CalculateTeam.AtkDamage(674,3,level);
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}

		public static double CostUpgrade(int level)
		{
			double _return = EF_CalculateTeam.CostUpgrade(674,level);
			if((level+1)%StaticStatus_Team.Wolf_3.stepLevel == 0 && level > 0)
				_return *= 10;
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		#endregion
		
		#region Ability
		
		public static int Ability(int level)
		{
			int _return = 0;
			_return = EF_CalculateTeam.Ability(5,15,level,StaticStatus_Team.Wolf_3.maxLevel,StaticStatus_Team.Wolf_3.stepLevel);
			return _return;
		}
		#endregion
	}
	/// <summary>
	/// Hero 4 uses base cost 2850; its range of 5 to 30 is linear.
	/// </summary>
	public class EF_Stag_1_4
	{
		#region AttackDamage
		
		public static double AttackDamage(int level)
		{
			double _return = 0;
			if(level == 0)
				_return = EF_CalculateTeam.AtkDamage(2850,4,1);
			else
				_return = EF_CalculateTeam.AtkDamage(2850,4,level);
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		public static double CostUpgrade(int level)
		{
			double _return = EF_CalculateTeam.CostUpgrade(2850,level);
			if((level+1)%StaticStatus_Team.Stag_1_4.stepLevel == 0 && level > 0)
				_return *= 10;
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		#endregion
		
		#region Ability
		
		public static int Ability(int level)
		{
			int _return = 0;
			_return = EF_CalculateTeam.Ability(5,30,level,StaticStatus_Team.Stag_1_4.maxLevel,StaticStatus_Team.Stag_1_4.stepLevel);
			return _return;
		}
		#endregion
	}
	/// <summary>
	/// Hero 5 uses base cost 68100; its range of 10 to 100 is linear.
	/// </summary>
	public class EF_Duck_5
	{
		#region AttackDamage
		
		public static double AttackDamage(int level)
		{
			double _return = 0;
			if(level == 0)
				_return = EF_CalculateTeam.AtkDamage(68100,5,1);
			else
				_return = EF_CalculateTeam.AtkDamage(68100,5,level);
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		public static double CostUpgrade(int level)
		{
			double _return = EF_CalculateTeam.CostUpgrade(68100,level);
			if((level+1)%StaticStatus_Team.Duck_5.stepLevel == 0 && level > 0)
				_return *= 10;
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		#endregion
		
		#region Ability
		
		public static int Ability(int level)
		{
			int _return = 0;
			_return = EF_CalculateTeam.Ability(10,100,level,StaticStatus_Team.Duck_5.maxLevel,StaticStatus_Team.Duck_5.stepLevel);
			return _return;
		}
		#endregion
	}
	/// <summary>
	/// Hero 6 uses base cost 2.38 million; its range of 5 to 20 is linear.
	/// </summary>
	public class EF_Sparrow_6
	{
		#region AttackDamage
		
		public static double AttackDamage(int level)
		{
			double _return = 0;
			if(level == 0)
				_return = EF_CalculateTeam.AtkDamage(2380000,6,1);
			else
				_return = EF_CalculateTeam.AtkDamage(2380000,6,level);
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		public static double CostUpgrade(int level)
		{
			double _return = EF_CalculateTeam.CostUpgrade(2380000,level);
			if((level+1)%StaticStatus_Team.Sparrow_6.stepLevel == 0 && level > 0)
				_return *= 10;
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		#endregion
		
		#region Ability
		
		public static int Ability(int level)
		{
			int _return = 0;
			_return = EF_CalculateTeam.Ability(5,20,level,StaticStatus_Team.Sparrow_6.maxLevel,StaticStatus_Team.Sparrow_6.stepLevel);
			return _return;
		}
		#endregion
	}
	/// <summary>
	/// Hero 7 uses base cost 1.43e8.
	/// </summary>
	public class EF_Goat_7
	{
		#region AttackDamage
		
		public static double AttackDamage(int level)
		{
			double _return = 0;
			if(level == 0)
				_return = EF_CalculateTeam.AtkDamage(143000000,7,1);
			else
				_return = EF_CalculateTeam.AtkDamage(143000000,7,level);
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		public static double CostUpgrade(int level)
		{
			double _return = EF_CalculateTeam.CostUpgrade(143000000,level);
			if((level+1)%StaticStatus_Team.Goat_7.stepLevel == 0 && level > 0)
				_return *= 10;
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		#endregion
		
		#region Ability
		
		public static int Ability(int level)
		{
			int _return = 0;
			// The max of 3000 selects the curve branch. At t = 0 this range gives 50 + (50/3000) ×
			// 2950 ≈ 99, not 50, because of how that branch sets its start key.
			_return = EF_CalculateTeam.Ability(50,3000,level,StaticStatus_Team.Goat_7.maxLevel,StaticStatus_Team.Goat_7.stepLevel);
			return _return;
		}
		#endregion
	}
	/// <summary>
	/// Hero 8 uses base cost 6.84e9, an integer literal that is converted to double for AtkDamage
	/// and CostUpgrade; its range of 50 to 5000 is curved.
	/// </summary>
	public class EF_Crow_8
	{
		#region AttackDamage
		
		public static double AttackDamage(int level)
		{
			double _return = 0;
			if(level == 0)
				_return = EF_CalculateTeam.AtkDamage(6840000000,8,1);
			else
				_return = EF_CalculateTeam.AtkDamage(6840000000,8,level);
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		public static double CostUpgrade(int level)
		{
			double _return = EF_CalculateTeam.CostUpgrade(6840000000,level);
			if((level+1)%StaticStatus_Team.Crow_8.stepLevel == 0 && level > 0)
				_return *= 10;
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		#endregion
		
		#region Ability
		
		public static int Ability(int level)
		{
			int _return = 0;
			_return = EF_CalculateTeam.Ability(50,5000,level,StaticStatus_Team.Crow_8.maxLevel,StaticStatus_Team.Crow_8.stepLevel);
			return _return;
		}
		#endregion
	}
	/// <summary>
	/// Hero 9 uses base cost 8.2e11; its range of 50 to 10000 is curved.
	/// </summary>
	public class EF_Crocodile_9
	{
		#region AttackDamage
		
		public static double AttackDamage(int level)
		{
			double _return = 0;
			if(level == 0)
				_return = EF_CalculateTeam.AtkDamage(820000000000,9,1);
			else
				_return = EF_CalculateTeam.AtkDamage(820000000000,9,level);
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		public static double CostUpgrade(int level)
		{
			double _return = EF_CalculateTeam.CostUpgrade(820000000000,level);
			if((level+1)%StaticStatus_Team.Crocodile_9.stepLevel == 0 && level > 0)
				_return *= 10;
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		#endregion
		
		#region Ability
		
		public static int Ability(int level)
		{
			int _return = 0;
			_return = EF_CalculateTeam.Ability(50,10000,level,StaticStatus_Team.Crocodile_9.maxLevel,StaticStatus_Team.Crocodile_9.stepLevel);
			return _return;
		}
		#endregion
	}
	/// <summary>
	/// Hero 10 uses base cost 1.64e14; its range of 10 to 70 is linear.
	/// </summary>
	public class EF_Owl_10
	{
		#region AttackDamage
		
		public static double AttackDamage(int level)
		{
			double _return = 0;
			if(level == 0)
				_return = EF_CalculateTeam.AtkDamage(164000000000000,10,1);
			else
				_return = EF_CalculateTeam.AtkDamage(164000000000000,10,level);
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		public static double CostUpgrade(int level)
		{
			double _return = EF_CalculateTeam.CostUpgrade(164000000000000,level);
			if((level+1)%StaticStatus_Team.Owl_10.stepLevel == 0 && level > 0)
				_return *= 10;
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		#endregion
		
		#region Ability
		
		public static int Ability(int level)
		{
			int _return = 0;
			_return = EF_CalculateTeam.Ability(10,70,level,StaticStatus_Team.Owl_10.maxLevel,StaticStatus_Team.Owl_10.stepLevel);
			return _return;
		}
		#endregion
	}
	/// <summary>
	/// Hero 11 uses base cost 4.92e16; its range of 5 to 20 is linear.
	/// </summary>
	public class EF_Bear_11
	{
		#region AttackDamage
		
		public static double AttackDamage(int level)
		{
			double _return = 0;
			if(level == 0)
				_return = EF_CalculateTeam.AtkDamage(49200000000000000,11,1);
			else
				_return = EF_CalculateTeam.AtkDamage(49200000000000000,11,level);
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		public static double CostUpgrade(int level)
		{
			double _return = EF_CalculateTeam.CostUpgrade(49200000000000000,level);
			if((level+1)%StaticStatus_Team.Bear_11.stepLevel == 0 && level > 0)
				_return *= 10;
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		#endregion
		
		#region Ability
		
		public static int Ability(int level)
		{
			int _return = 0;
			_return = EF_CalculateTeam.Ability(5,20,level,StaticStatus_Team.Bear_11.maxLevel,StaticStatus_Team.Bear_11.stepLevel);
			return _return;
		}
		#endregion
	}
	/// <summary>
	/// Hero 12 uses base cost 7.38e19, which is beyond the integer literal types. That is why this
	/// and the later base costs are written with .0 as double literals.
	/// </summary>
	public class EF_Seagull_12
	{
		#region AttackDamage
		
		public static double AttackDamage(int level)
		{
			double _return = 0;
			if(level == 0)
				_return = EF_CalculateTeam.AtkDamage(73800000000000000000.0,12,1);
			else
				_return = EF_CalculateTeam.AtkDamage(73800000000000000000.0,12,level);
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		public static double CostUpgrade(int level)
		{
			double _return = EF_CalculateTeam.CostUpgrade(73800000000000000000.0,level);
			if((level+1)%StaticStatus_Team.Seagull_12.stepLevel == 0 && level > 0)
				_return *= 10;
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		#endregion
		
		#region Ability
		
		public static int Ability(int level)
		{
			int _return = 0;
			// The range of 50 to 7000 is curved.
			_return = EF_CalculateTeam.Ability(50,7000,level,StaticStatus_Team.Seagull_12.maxLevel,StaticStatus_Team.Seagull_12.stepLevel);
			return _return;
		}
		#endregion
	}
	/// <summary>
	/// Hero 13 uses base cost 2.44e23; its range of 10 to 70 is linear.
	/// </summary>
	public class EF_Stag_2_13
	{
		#region AttackDamage
		
		public static double AttackDamage(int level)
		{
			double _return = 0;
			if(level == 0)
				_return = EF_CalculateTeam.AtkDamage(244000000000000000000000.0,13,1);
			else
				_return = EF_CalculateTeam.AtkDamage(244000000000000000000000.0,13,level);
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		public static double CostUpgrade(int level)
		{
			double _return = EF_CalculateTeam.CostUpgrade(244000000000000000000000.0,level);
			if((level+1)%StaticStatus_Team.Stag_2_13.stepLevel == 0 && level > 0)
				_return *= 10;
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		#endregion
		
		#region Ability
		
		public static int Ability(int level)
		{
			int _return = 0;
			_return = EF_CalculateTeam.Ability(10,70,level,StaticStatus_Team.Stag_2_13.maxLevel,StaticStatus_Team.Stag_2_13.stepLevel);
			return _return;
		}
		#endregion
	}
	/// <summary>
	/// Hero 14 uses base cost 4.87e25; its range of 50 to 700 is linear.
	/// </summary>
	public class EF_Rhino_14
	{
		#region AttackDamage
		
		public static double AttackDamage(int level)
		{
			double _return = 0;
			if(level == 0)
				_return = EF_CalculateTeam.AtkDamage(48700000000000000000000000.0,14,1);
			else
				_return = EF_CalculateTeam.AtkDamage(48700000000000000000000000.0,14,level);
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		public static double CostUpgrade(int level)
		{
			double _return = EF_CalculateTeam.CostUpgrade(48700000000000000000000000.0,level);
			if((level+1) % StaticStatus_Team.Rhino_14.stepLevel == 0 && level > 0)
				_return *= 10;
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		#endregion
		
		#region Ability
		
		public static int Ability(int level)
		{
			int _return = 0;
			_return = EF_CalculateTeam.Ability(50,700,level,StaticStatus_Team.Rhino_14.maxLevel,StaticStatus_Team.Rhino_14.stepLevel);
			return _return;
		}
		#endregion
	}
	/// <summary>
	/// Hero 15 uses base cost 1.95e28; its range of 50 to 5000 is curved. Its hero number of 15
	/// gives FindN its smallest per-hero factor among these classes.
	/// </summary>
	public class EF_Lion_15
	{
		#region AttackDamage
		public static double AttackDamage(int level)
		{
			double _return = 0;
			if(level == 0)
				_return = EF_CalculateTeam.AtkDamage(19500000000000000000000000000.0,15,1);
			else
				_return = EF_CalculateTeam.AtkDamage(19500000000000000000000000000.0,15,level);
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		public static double CostUpgrade(int level)
		{
			double _return = EF_CalculateTeam.CostUpgrade(19500000000000000000000000000.0,level);
			if((level+1)%StaticStatus_Team.Lion_15.stepLevel == 0 && level > 0)
				_return *= 10;
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		#endregion
		
		#region Ability
		
		public static int Ability(int level)
		{
			int _return = 0;
			_return = EF_CalculateTeam.Ability(50,5000,level,StaticStatus_Team.Lion_15.maxLevel,StaticStatus_Team.Lion_15.stepLevel);
			return _return;
		}
		#endregion
	}
	/// <summary>
	/// Skill 1 costs 127 × 1.075^level; level 10 gives about 261.7, floored to 261.
	/// </summary>
	public class EF_Skill_1
	{
		#region CostUpgrade

		public static double CostUpgrade(int level)
		{
			double _return = 0;
			_return = EF_CalculateSkill.CostUpgrade(127,level,1.075f);
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		#endregion
		
		#region Ability
		
		public static int Ability(int level)
		{
			int _return = 0;
			// The max of 15000 selects EF_CalculateSkill's curve branch. At curveTime 0.7 this
			// gives 200 + 0.4 × 14800 = 6120.
			_return = EF_CalculateSkill.Ability(200,15000,level,StaticStatus_Button.SkillButton_1.maxLevel);
			return _return;
		}
		#endregion
	}
	/// <summary>
	/// Skill 2 starts at cost 9760 with the same growth rate of 1.075; its range of 70 to 6000 is
	/// curved.
	/// </summary>
	public class EF_Skill_2
	{
		#region CostUpgrade
		
		public static double CostUpgrade(int level)
		{
			double _return = 0;
			_return = EF_CalculateSkill.CostUpgrade(9760,level,1.075f);
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		#endregion
		
		#region Ability
		
		public static int Ability(int level)
		{
			int _return = 0;
			_return = EF_CalculateSkill.Ability(70,6000,level,StaticStatus_Button.SkillButton_2.maxLevel);
			return _return;
		}
		#endregion
	}
	/// <summary>
	/// Skill 3 starts at cost 1.07 million; its range of 50 to 10000 is curved.
	/// </summary>
	public class EF_Skill_3
	{
		#region CostUpgrade
		
		public static double CostUpgrade(int level)
		{
			double _return = 0;
			_return = EF_CalculateSkill.CostUpgrade(1070000,level,1.075f);
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		#endregion
		
		#region Ability
		
		public static int Ability(int level)
		{
			int _return = 0;
			_return = EF_CalculateSkill.Ability(50,10000,level,StaticStatus_Button.SkillButton_3.maxLevel);
			return _return;
		}
		#endregion
	}
	public class EF_Skill_4
	{
		#region CostUpgrade
		
		public static double CostUpgrade(int level)
		{
			double _return = 0;
			// The growth rate here is 1.55 rather than 1.075, so at level 10 the multiplier is
			// about 80 instead of about 2.06.
			_return = EF_CalculateSkill.CostUpgrade(1030000000,level,1.55f);
			if(_return < 1000000)
				_return = Mathf.Floor((float)_return);
			return _return;
		}
		#endregion
		
		#region Ability
		
		public static int Ability(int level)
		{
			int _return = 0;
			// The max of 300 is under 1000, so this ability grows linearly.
			_return = EF_CalculateSkill.Ability(100,300,level,StaticStatus_Button.SkillButton_4.maxLevel);
			return _return;
		}
		#endregion
	}

	#region Quest
	/// <summary>
	/// The quest type is decided only by a table lookup; the return codes are listed beside the
	/// method.
	/// </summary>
	public class EF_Quest
	{
		public static int WhatQuestType(int level)//0 = Elimination,1 = Element,2 = Collection
		{
			// Index is the quest level; each entry is one of the listed types 0, 1 or 2.
			// Levels past the end reuse the last entry, so every level from 5 up is
			// type 2. A negative level is not clamped and would throw.
			int[] typeChecker = new int[]{0,0,1,1,1,2};
			int _return = 0;
			if(level >= typeChecker.Length)
				level = typeChecker.Length-1;
			_return = typeChecker[level];
			return _return;
		}
	}
	#endregion
	
	#region Gold_Value
	public class EF_Gold
	{
		/// <summary>
		/// Gold per drop is 18.5 × 1.13^hardLevel times a level factor, and never less than 1.
		/// </summary>
		public static double GoldValue(int level)
		{
			// Integer division makes levels 0 and 1 share hardLevel 1, levels 2 and 3 share 2, and
			// so on. EF_HPEnemy uses the same mapping, so gold and enemy HP rise on the same
			// levels.
			int hardLevel = level/2+1;
			double _return = 0;
			// The two powers split the exponent at 156, but their product is still 1.13^hardLevel.
			// All factors are float, so the product is computed in float before it is stored as a
			// double.
			_return =  18.5f * Mathf.Pow(1.13f,Mathf.Min(hardLevel,156))*Mathf.Pow(1.13f,Mathf.Max(0,hardLevel - 156));
			// The factor rises by 0.00045 per level, from 0.02 at level 0 to 0.0875 at level 150,
			// and then stays there. Level 40: hardLevel is 21, 18.5 × 1.13^21 ≈ 240.9, and times
			// 0.038 that is ≈ 9.15, returned without flooring.
			_return *= 0.02f + 0.00045f*Mathf.Min(level,150);
			// Low levels come out under 1 and are raised to 1. Level 10 gives 18.5 × 1.13^6 ≈
			// 38.5, times 0.0245 ≈ 0.94, so 1 is returned.
			if(_return < 1)
				_return = 1;
			return _return;
		}
		/// <summary>
		/// The coin count depends on the level band: 1 up to level 10, 2 up to 20, 3 up to 40, 4 up
		/// to 90 and 5 above that. The last three branches all give 5, and levels of 0 or below
		/// fall in the first band.
		/// </summary>
		public static int GoldNumber(int level)// จำนวนเหรียญต่อการฆ่า
		{
			int _return = 0;
			if(level <= 10)
				_return = 1;
			else if(level <= 20)
				_return = 2;
			else if(level <= 40)
				_return = 3;
			else if(level <= 90)
				_return = 4;
			else if(level <= 240)
				_return = 5;
			else if(level <= 440)
				_return = 5;
			else
				_return = 5;
			return _return;
		}
	}
	#endregion
	#region HPEnemy
	public class EF_HPEnemy
	{
		public static double HPEnemy(int level)
		{
			int hardLevel = level/2+1;
			double _return = 0;
			// Returns 18.5 × 1.15^hardLevel with no flooring and no minimum. Level 0 gives about
			// 21.3; level 10 (hardLevel 6) gives 18.5 × 2.313 ≈ 42.8.
			_return =  18.5f * Mathf.Pow(1.15f,Mathf.Min(hardLevel,156))*Mathf.Pow(1.15f,Mathf.Max(0,hardLevel - 156));
			return _return;
		}
	}
	#endregion;
	#region Achievement_1
	/// <summary>
	/// Each achievement class pairs a 10-entry progress target table with a 10-entry reward table,
	/// both indexed by star level. A star level of 9 or more reads the last entry, so targets stop
	/// rising after the tenth star. A negative star level is not clamped and would throw.
	/// </summary>
	public class EF_Achievement_1
	{
		public static double MaxProgressAchievement(int starLevel)
		{
			double[] rankAchievement = new double[]{
				500,1500,3000,5000,7500,10000,12500,15000,17500,20000
			};
			double _return = 0;
			if(starLevel >= rankAchievement.Length)
				starLevel = rankAchievement.Length-1;
			_return = rankAchievement[starLevel];
			return _return;
		}
		public static int RewardAchievement(int starLevel)
		{
			// Stars 0 to 8 give 5 and star 9 and above give 10. Every achievement class repeats
			// this table.
			int[] rewardAchievement = new int[]{
				5,5,5,5,5,5,5,5,5,10
			};
			int _return = 0;
			if(starLevel >= rewardAchievement.Length)
				starLevel = rewardAchievement.Length-1;
			_return = rewardAchievement[starLevel];
			return _return;
		}
	}
	#endregion
	#region Achievement_2
	public class EF_Achievement_2
	{
		public static double MaxProgressAchievement(int starLevel)
		{
			// Each target is exactly half of EF_Achievement_1's target for the same star.
			double[] rankAchievement = new double[]{
				250,750,1500,2500,3750,5000,6250,7500,8750,10000
			};
			double _return = 0;
			if(starLevel >= rankAchievement.Length)
				starLevel = rankAchievement.Length-1;
			_return = rankAchievement[starLevel];
			return _return;
		}
		public static int RewardAchievement(int starLevel)
		{
			int[] rewardAchievement = new int[]{
				5,5,5,5,5,5,5,5,5,10
			};
			int _return = 0;
			if(starLevel >= rewardAchievement.Length)
				starLevel = rewardAchievement.Length-1;
			_return = rewardAchievement[starLevel];
			return _return;
		}
	}
	#endregion
	#region Achievement_3
	public class EF_Achievement_3
	{
		public static double MaxProgressAchievement(int starLevel)
		{
			// Targets rise by 12, 18 and then 24, reaching 60, and after that by 24 per star up to
			// 204.
			double[] rankAchievement = new double[]{
				6, 18, 36, 60, 84, 108, 132, 156, 180, 204
			};
			double _return = 0;
			if(starLevel >= rankAchievement.Length)
				starLevel = rankAchievement.Length-1;
			_return = rankAchievement[starLevel];
			return _return;
		}
		public static int RewardAchievement(int starLevel)
		{
			int[] rewardAchievement = new int[]{
				5,5,5,5,5,5,5,5,5,10
			};
			int _return = 0;
			if(starLevel >= rewardAchievement.Length)
				starLevel = rewardAchievement.Length-1;
			_return = rewardAchievement[starLevel];
			return _return;
		}
	}
	#endregion
	#region Achievement_4
	public class EF_Achievement_4
	{
		public static double MaxProgressAchievement(int starLevel)
		{
			// Steps grow from 50 to 100 to 150, then stay at 300 per star from 325 up to 2125.
			double[] rankAchievement = new double[]{
				25,75,175,325,625,925,1225,1525,1825,2125
			};
			double _return = 0;
			if(starLevel >= rankAchievement.Length)
				starLevel = rankAchievement.Length-1;
			_return = rankAchievement[starLevel];
			return _return;
		}
		public static int RewardAchievement(int starLevel)
		{
			int[] rewardAchievement = new int[]{
				5,5,5,5,5,5,5,5,5,10
			};
			int _return = 0;
			if(starLevel >= rewardAchievement.Length)
				starLevel = rewardAchievement.Length-1;
			_return = rewardAchievement[starLevel];
			return _return;
		}
	}
	#endregion
	#region Achievement_5
	public class EF_Achievement_5
	{
		public static double MaxProgressAchievement(int starLevel)
		{
			// Targets grow by orders of magnitude per star, from 250 to 1.4e36, so the table holds
			// doubles.
			double[] rankAchievement = new double[]{
				250, 49400, 26000000, 82800000000.0, 2380000000000000.0,
				60000000000000000000.0,1.54e+24, 4.43e+28, 1.11e+33, 1.4e+36
			};
			double _return = 0;
			if(starLevel >= rankAchievement.Length)
				starLevel = rankAchievement.Length-1;
			_return = rankAchievement[starLevel];
			return _return;
		}
		public static int RewardAchievement(int starLevel)
		{
			int[] rewardAchievement = new int[]{
				5,5,5,5,5,5,5,5,5,10
			};
			int _return = 0;
			if(starLevel >= rewardAchievement.Length)
				starLevel = rewardAchievement.Length-1;
			_return = rewardAchievement[starLevel];
			return _return;
		}
	}
	#endregion
	#region Achievement_6
	public class EF_Achievement_6
	{
		public static double MaxProgressAchievement(int starLevel)
		{
			// Steps rise from 100 to 250, then stay at 250 per star, except that the last step is
			// 200 (1750 to 1950).
			double[] rankAchievement = new double[]{
				50, 150, 300, 500, 750, 1000, 1250, 1500, 1750, 1950
			};
			double _return = 0;
			if(starLevel >= rankAchievement.Length)
				starLevel = rankAchievement.Length-1;
			_return = rankAchievement[starLevel];
			return _return;
		}
		public static int RewardAchievement(int starLevel)
		{
			int[] rewardAchievement = new int[]{
				5,5,5,5,5,5,5,5,5,10
			};
			int _return = 0;
			if(starLevel >= rewardAchievement.Length)
				starLevel = rewardAchievement.Length-1;
			_return = rewardAchievement[starLevel];
			return _return;
		}
	}
	#endregion
	#region Achievement_7
	public class EF_Achievement_7
	{
		public static double MaxProgressAchievement(int starLevel)
		{
			// This table also spans many orders of magnitude, from 13 to about 2.19e32.
			double[] rankAchievement = new double[]{
				13, 2910, 2500000, 7240000000, 94730000000000.0,585730000000000000.0,
				4.77e+21, 3.896e+25, 2.0904e+29, 2.1858e+32
			};
			double _return = 0;
			if(starLevel >= rankAchievement.Length)
				starLevel = rankAchievement.Length-1;
			_return = rankAchievement[starLevel];
			return _return;
		}
		public static int RewardAchievement(int starLevel)
		{
			int[] rewardAchievement = new int[]{
				5,5,5,5,5,5,5,5,5,10
			};
			int _return = 0;
			if(starLevel >= rewardAchievement.Length)
				starLevel = rewardAchievement.Length-1;
			_return = rewardAchievement[starLevel];
			return _return;
		}
	}
	#endregion
	#region Achievement_8
	public class EF_Achievement_8
	{
		public static double MaxProgressAchievement(int starLevel)
		{
			// Steps rise from 400 to 800, then stay at 1000 per star, up to 8000.
			double[] rankAchievement = new double[]{
				200, 600, 1200, 2000, 3000, 4000, 5000, 6000, 7000, 8000
			};
			double _return = 0;
			if(starLevel >= rankAchievement.Length)
				starLevel = rankAchievement.Length-1;
			_return = rankAchievement[starLevel];
			return _return;
		}
		public static int RewardAchievement(int starLevel)
		{
			int[] rewardAchievement = new int[]{
				5,5,5,5,5,5,5,5,5,10
			};
			int _return = 0;
			if(starLevel >= rewardAchievement.Length)
				starLevel = rewardAchievement.Length-1;
			_return = rewardAchievement[starLevel];
			return _return;
		}
	}
	#endregion
	#region Achievement_9
	public class EF_Achievement_9
	{
		public static double MaxProgressAchievement(int starLevel)
		{
			// This table is identical to EF_Achievement_10's; editing one does not change the
			// other.
			double[] rankAchievement = new double[]{
				30, 90, 180, 300, 450, 600, 750, 900, 1050, 1200
			};
			double _return = 0;
			if(starLevel >= rankAchievement.Length)
				starLevel = rankAchievement.Length-1;
			_return = rankAchievement[starLevel];
			return _return;
		}
		public static int RewardAchievement(int starLevel)
		{
			int[] rewardAchievement = new int[]{
				5,5,5,5,5,5,5,5,5,10
			};
			int _return = 0;
			if(starLevel >= rewardAchievement.Length)
				starLevel = rewardAchievement.Length-1;
			_return = rewardAchievement[starLevel];
			return _return;
		}
	}
	#endregion
	#region Achievement_10
	public class EF_Achievement_10
	{
		public static double MaxProgressAchievement(int starLevel)
		{
			double[] rankAchievement = new double[]{
				30, 90, 180, 300, 450, 600, 750, 900, 1050, 1200
			};
			double _return = 0;
			if(starLevel >= rankAchievement.Length)
				starLevel = rankAchievement.Length-1;
			_return = rankAchievement[starLevel];
			return _return;
		}
		public static int RewardAchievement(int starLevel)
		{
			int[] rewardAchievement = new int[]{
				5,5,5,5,5,5,5,5,5,10
			};
			int _return = 0;
			if(starLevel >= rewardAchievement.Length)
				starLevel = rewardAchievement.Length-1;
			_return = rewardAchievement[starLevel];
			return _return;
		}
	}
	#endregion
	#region OpenChest
	public class EF_OpenChest
	{
		public static int CostUpgrade(int level)
		{
			// The cost rises by 80 per level, from 0 at level 0 to 400 at level 5. Higher levels
			// keep 400 and negative levels throw.
			int[] cost = new int[]
			{
				0,80,160,240,320,400
			};
			int _return = 0;
			if(level >= cost.Length)
				level = cost.Length-1;
			_return = cost[level];
			return _return;
		}
		public static int TotalOpenChest(int level)
		{
			// Chest counts rise by 3 per level, from 0 at level 0 to 15 at level 5 and above, with
			// the same clamping as CostUpgrade.
			int[] chestOpen = new int[]
			{
				0,3,6,9,12,15
			};
			int _return = 0;
			if(level >= chestOpen.Length)
				level = chestOpen.Length-1;
			_return = chestOpen[level];
			return _return;
		}
	}
	#endregion
	#region Static

	#region Team
	/// <summary>
	/// Shared hero math used by every hero class above: ability by level, damage built on the
	/// upgrade cost, and the per-hero decay factor.
	/// </summary>
	public class EF_CalculateTeam
	{
		#region Ability

		public static int Ability(int minAbility,int maxAbility,int nowLevel,int maxLevel,int stepLevel)
		{
			int _return = 0;
			// t is nowLevel rounded down to a multiple of stepLevel, so 25 with a step of 10 gives
			// 20. Only the curve branch uses it, and a stepLevel of 0 would throw here.
			int t = nowLevel/stepLevel * stepLevel;
			if(maxAbility < 1000)
			{
				// delta is the gain per completed step, the range divided by the number of steps
				// in maxLevel. With min 5, max 300, maxLevel 100 and stepLevel 10, delta is 29.5
				// and level 25 has completed 2 steps, giving (int)(5 + 59) = 64.
				float delta = (maxAbility - minAbility)/((float)maxLevel/(float)stepLevel);
				_return = (int)(minAbility+((nowLevel/stepLevel))*(delta));
			}
			else
			{
				// A new curve is built on every call. The end key at (1,1) has tangent tan 60° ≈
				// 1.73 and the start key is flat, so ability rises slowly at first and steeply
				// near maxLevel.
				AnimationCurve abilityCurve = new AnimationCurve();
				float tangent = Mathf.Tan(Mathf.PI / 3f);
				abilityCurve.AddKey(new Keyframe(0f, 0f, 0f, 0f));
				abilityCurve.AddKey(new Keyframe(1f, 1f, tangent, tangent));
				float value = (float)minAbility/(float)maxAbility;
				// MoveKey replaces the start key with one at value min/max and zero tangents. At
				// curveTime 0 the result is therefore min + (min/max)(max − min), not min; with
				// min 0 the curve starts at 0.
				abilityCurve.MoveKey(0, new Keyframe(0f, value));
				// curveTime uses the stepped t, so curve-based ability also changes only at step
				// boundaries. When t reaches maxLevel the curve gives 1 and the result is max.
				float curveTime = ((float)t)/((float)maxLevel);
				float delta = (maxAbility - minAbility);
				// The (int) cast truncates the fraction.
				_return = (int) (minAbility + (abilityCurve.Evaluate(curveTime) * delta));
			}
			return _return;
		}

		#endregion

		#region AtkDamage

		/// <summary>
		/// Damage is max(FindN, 1E-308) × (1.075^level − 1) × CostUpgrade(beginCost, level) / 0.75,
		/// so it scales with the hero's upgrade cost at the same level. For hero 1 at level 1 this
		/// gives about 5.27.
		/// </summary>
		public static double AtkDamage(double beginCost,int heroNumber,int level)
		{
			double _return = 0;
			double n = FindN( level, heroNumber);
			// Mathf.Pow works in float, so for large levels FindN can reach 0. The lower bound
			// keeps this factor positive.
			double n2 = MathMaxDouble(n,1E-308);
			double _pow = UnityEngine.Mathf.Pow(1.075f,level) - 1;
			double cost = CostUpgrade(beginCost,level);
			_return = n2 * _pow * cost / 0.75;
			return _return;
		}
		#endregion

		#region CostUpgrade

		public static double CostUpgrade(double beginCost,int level)
		{
			// Mathf.Pow returns a float, which is widened to double before it is multiplied by
			// beginCost.
			double _return = beginCost * UnityEngine.Mathf.Pow(1.075f,level);
			return _return;
		}
		#endregion

		#region FindN

		public static double FindN(int level,int number)
		{
			// Level 1 for hero 1 gives 1 × 0.981. Hero 15 gives 0.715^15 ≈ 0.0065, so later heroes
			// get a far smaller factor, and each level above 1 multiplies it by 0.904 again.
			double _return = UnityEngine.Mathf.Pow(0.904f, level - 1) * UnityEngine.Mathf.Pow(1 - 0.019f * UnityEngine.Mathf.Min(number,15), number);
			return _return;
		}
		#endregion

		#region Math_Max_double
		public static double MathMaxDouble(double n, double m)
		{
			double _return = 0;
			// Returns n only when it is strictly larger. A NaN n fails the comparison, so m is
			// returned.
			if ( n > m)
				_return = n;
			else
				_return = m;
			return _return;
		}
		#endregion

	}
	#endregion

	#region Skill
	/// <summary>
	/// Skill version of EF_CalculateTeam, with no step levels; ability follows nowLevel directly.
	/// </summary>
	public class EF_CalculateSkill
	{
		#region Ability

		public static int Ability(int minAbility,int maxAbility,int nowLevel,int maxLevel)
		{
			int _return = 0;
			// Level 0 or less is treated as 1, since nowLevel / nowLevel below would otherwise
			// divide by zero and throw. As a result, level 0 reports the level-1 ability.
			if(nowLevel <= 0)
				nowLevel = 1;
			if(maxAbility <1000)
			{
				float delta = (maxAbility - minAbility) / ((float)maxLevel / (float)nowLevel);
				// nowLevel / nowLevel is always 1, so the result is min +
				// (max-min)*nowLevel/maxLevel. Example: min 100, max 300, level 10 of 20 gives
				// 200.
				_return = (int)(minAbility + (nowLevel / nowLevel) * delta);
			}
			else
			{
				AnimationCurve abilityCurve = new AnimationCurve();
				float tangent = Mathf.Tan(Mathf.PI / 3f);
				float tangent2 = Mathf.Tan(Mathf.PI / 9f);
				// The keys are at (0,0), (0.2,0.2), (0.7,0.4) and (1,1). Ability reaches 20% of
				// its range by 20% of maxLevel, only 40% by 70%, and then climbs to the full
				// range. The middle keys use tan 20° ≈ 0.36 and the end key tan 60° ≈ 1.73.
				abilityCurve.AddKey(new Keyframe(0f, 0f, 0f, 0f));
				abilityCurve.AddKey(new Keyframe(0.2f, 0.2f, tangent2, tangent2));
				abilityCurve.AddKey(new Keyframe(0.7f, 0.4f, tangent2, tangent2));
				abilityCurve.AddKey(new Keyframe(1f, 1f, tangent, tangent));
				// Unlike the team curve, no key is moved, so a curveTime of 0 would give exactly
				// min, and each key time gives its key value exactly.
				float curveTime = ((float)nowLevel)/((float)maxLevel);
				float delta = (maxAbility - minAbility);
				_return = (int) (minAbility + (abilityCurve.Evaluate(curveTime) * delta));
			}
			return _return;
		}
		#endregion

		#region CostUpgrade

		public static double CostUpgrade(double beginCost,int level,float offset)
		{
			// The growth rate is passed in per skill; the float power is widened to double before
			// the multiply.
			double _return = beginCost * UnityEngine.Mathf.Pow(offset,level);
			return _return;
		}
		#endregion
	}
	#endregion
	#endregion;
}
