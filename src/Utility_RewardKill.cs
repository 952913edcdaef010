/*
 * Settles the reward for the enemy just defeated: it credits gold or gems or grants auto-attack
 * time in the shared game state, then returns a tag string naming what was given.
 * StaticStatus_Enemy.name picks the branch first, then the current quest flags. Gold amounts come
 * from figures prepared by Utility_ResultDamageAndGold, so those must be current when this runs.
 */
using UnityEngine;

public class Utility_RewardKill : MonoBehaviour 
{
	/// <summary>
	/// Gold is credited as valueShowGold × numShowGold; both parts stay in StaticStatus_Game as
	/// well as being added to nowGold. The count is fixed while skill 4 is in its duration and is
	/// nowGoldNumber plus an offset otherwise. Example: a normal chest with resultGoldChest 50 and
	/// nowGoldNumber 5 pays 50 × 8 = 400.
	/// </summary>
	public static string WhatIsRewardKill()
	{
		string whatIs = string.Empty;
		
		// is normal chest
		if ( StaticStatus_Enemy.name == "NORMAL CHEST" )
		{
			// The chest branches match the enemy name exactly, so any other name falls through to
			// the kill rewards below.
			if ( StaticStatus_Button.SkillButton_4.isDurationTime ) 
			{
				StaticStatus_Game.valueShowGold = StaticStatus_ResultDamageAndGold.resultGold_Skill_4_Chest;					
				StaticStatus_Game.numShowGold = 13;
			}
			else 
			{
				StaticStatus_Game.valueShowGold = StaticStatus_ResultDamageAndGold.resultGoldChest;		
				StaticStatus_Game.numShowGold = StaticStatus_Game.nowGoldNumber + 3;
			}
			
			StaticStatus_Game.nowGold += ( StaticStatus_Game.valueShowGold *  StaticStatus_Game.numShowGold);		
			whatIs = "Gold";
		}
		else if ( StaticStatus_Enemy.name == "PREMIUM CHEST" )
		{
			// Unity's integer Random.Range excludes its upper bound, so this draws 0 to 99; values
			// below 60 give auto-attack and the other 40 give gems.
			int randomPremiumChestType = Random.Range( 0, 100 );
			
			if ( randomPremiumChestType < 0  ) 
			{
				int randomPremiumChest = Random.Range( 0, 90 );
				
				if ( randomPremiumChest < 20 && StaticStatus_Button.SkillButton_1.isActive )
				{
					StaticStatus_Button.SkillButton_1.nowCoolDownTime = 0;
					StaticStatus_Button.SkillButton_1.isResetCoolDown = true;
					whatIs = "PremiumChestEffect_1";
				}
				else if (randomPremiumChest < 40 && StaticStatus_Button.SkillButton_2.isActive)
				{
					StaticStatus_Button.SkillButton_2.nowCoolDownTime = 0;
					StaticStatus_Button.SkillButton_2.isResetCoolDown = true;
					whatIs = "PremiumChestEffect_2";
				}
				else if (randomPremiumChest < 60 && StaticStatus_Button.SkillButton_3.isActive)
				{
					StaticStatus_Button.SkillButton_3.nowCoolDownTime = 0;
					StaticStatus_Button.SkillButton_3.isResetCoolDown = true;
					whatIs = "PremiumChestEffect_3";
				}
				else if (randomPremiumChest < 80 && StaticStatus_Button.SkillButton_4.isActive)
				{
					StaticStatus_Button.SkillButton_4.nowCoolDownTime = 0;
					StaticStatus_Button.SkillButton_4.isResetCoolDown = true;
					whatIs = "PremiumChestEffect_4";
				}
				else if (randomPremiumChest < 90 && StaticStatus_Button.SkillButton_1.isActive 
				         && StaticStatus_Button.SkillButton_2.isActive 
				         && StaticStatus_Button.SkillButton_3.isActive 
				         && StaticStatus_Button.SkillButton_4.isActive )
				{
					StaticStatus_Button.SkillButton_1.nowCoolDownTime = 0;
					StaticStatus_Button.SkillButton_2.nowCoolDownTime = 0;
					StaticStatus_Button.SkillButton_3.nowCoolDownTime = 0;
					StaticStatus_Button.SkillButton_4.nowCoolDownTime = 0;
					
					StaticStatus_Button.SkillButton_1.isResetCoolDown = true;
					StaticStatus_Button.SkillButton_2.isResetCoolDown = true;
					StaticStatus_Button.SkillButton_3.isResetCoolDown = true;
					StaticStatus_Button.SkillButton_4.isResetCoolDown = true;
					
					whatIs = "PremiumChestEffect_5";
				}	
				else 
				{
					 int randomNoEffect = Random.Range( 0, 100 );
					
					if( randomNoEffect < 30 )
					{
						StaticStatus_Player.isAutoAttack = true;
						StaticStatus_Player.timeAuto += 60 ;
						whatIs = "PremiumChestEffect_6";
					}
					else 
					{						
						StaticStatus_Game.valueShowGem = 1;
						StaticStatus_Game.numShowGem = 3;						
						StaticStatus_Game.nowGem += ( StaticStatus_Game.valueShowGem *  StaticStatus_Game.numShowGem);
						whatIs = "Gem";
					}	
				}
			}
			else if ( randomPremiumChestType < 60 ) 
			{
				// timeAuto is added to, not set, so a second premium chest before the first runs
				// out stacks another 60.
				StaticStatus_Player.isAutoAttack = true;
				StaticStatus_Player.timeAuto += 60 ;
				whatIs = "PremiumChestEffect_6";
			}
			else
			{
				// Gems are credited by the same value × count pattern as gold, with a value of 1
				// and a count of 3.
				StaticStatus_Game.valueShowGem = 1;
				StaticStatus_Game.numShowGem = 3;						
				StaticStatus_Game.nowGem += ( StaticStatus_Game.valueShowGem *  StaticStatus_Game.numShowGem);
				whatIs = "Gem";
			}				
		}
		// is killing normal
		else
		{	
			//in quest
			if ( StaticStatus_Quest.NowQuest.isBossQuest  && StaticStatus_Quest.NowQuest.isFightBoss ) 
			{
				//reward boss fight 
				if ( StaticStatus_Quest.NowQuest.isBigBoss )
				{				
					// Boss rewards need both isBossQuest and isFightBoss; a boss quest that is not
					// fighting pays as a normal kill. Big bosses pay 20 coins under skill 4 or
					// nowGoldNumber + 6; other bosses pay 13 or nowGoldNumber + 3.
					if ( StaticStatus_Button.SkillButton_4.isDurationTime ) 
					{
						StaticStatus_Game.valueShowGold = StaticStatus_ResultDamageAndGold.resultGold_Skill_4_Kill;					
						StaticStatus_Game.numShowGold = 20;
					}
					else 
					{
						StaticStatus_Game.valueShowGold = StaticStatus_ResultDamageAndGold.resultGoldKill;		
						StaticStatus_Game.numShowGold = StaticStatus_Game.nowGoldNumber + 6;
					}				
					
					StaticStatus_Game.nowGold += ( StaticStatus_Game.numShowGold *  StaticStatus_Game.valueShowGold);
					whatIs = "Gold";
				}
				else 
				{				
					if ( StaticStatus_Button.SkillButton_4.isDurationTime ) 
					{
						StaticStatus_Game.valueShowGold = StaticStatus_ResultDamageAndGold.resultGold_Skill_4_Kill;					
						StaticStatus_Game.numShowGold = 13;
					}
					else 
					{
						StaticStatus_Game.valueShowGold = StaticStatus_ResultDamageAndGold.resultGoldKill;		
						StaticStatus_Game.numShowGold = StaticStatus_Game.nowGoldNumber + 3;
					}	
					
					StaticStatus_Game.nowGold += ( StaticStatus_Game.numShowGold *  StaticStatus_Game.valueShowGold);	
					whatIs = "Gold";
				}				
			}
			//normal kill reward
			else 
			{
				// A normal kill under skill 4 pays a fixed 10 coins; otherwise the count is
				// nowGoldNumber itself, so a count of 0 credits no gold.
				if ( StaticStatus_Button.SkillButton_4.isDurationTime ) 
				{
					StaticStatus_Game.valueShowGold = StaticStatus_ResultDamageAndGold.resultGold_Skill_4_Kill;		
					StaticStatus_Game.numShowGold = 10;
				}
				else 
				{
					StaticStatus_Game.valueShowGold = StaticStatus_ResultDamageAndGold.resultGoldKill;		
					StaticStatus_Game.numShowGold = StaticStatus_Game.nowGoldNumber;
				}				
								
				StaticStatus_Game.nowGold += ( StaticStatus_Game.numShowGold * StaticStatus_Game.valueShowGold );	
				whatIs = "Gold";				
			}
		}	
		
		// Each branch assigns its own tag before this point, so callers can tell gold, gem and
		// premium-chest results apart by the returned string.
		return whatIs;
	}
}
