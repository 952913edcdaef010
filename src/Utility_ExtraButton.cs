/*
 * Works out and grants rewards from watching a video and from idle gold collection, reading and
 * updating the static fields of StaticStatus_Game and the PlayerPrefs keys collectGoldDate and
 * collectGoldNumber. CheckCollectGold turns elapsed time into a stored count, and
 * CollectGoldCalculate converts that count into gold and resets it.
 */
using UnityEngine;
using System;

public class Utility_ExtraButton : MonoBehaviour
{
	public static int totalGemVideoReward(){
		int gem = 5;
		return gem;
	}

	public static double totalGoldVideoReward(){
		double gold = 0;
		gold = StaticStatus_Game.nowGoldNumber*StaticStatus_Game.nowGoldValue*25;
		return gold;
	}

	public static string ReceiveVideoReward(){
		string result = string.Empty;
		// The integer Range excludes its upper bound, giving 0 to 9, so x < 3 picks gems in 3 of
		// 10 outcomes.
		int x = UnityEngine.Random.Range(0, 10);

		if (x < 3) {
			StaticStatus_Game.numShowGem = 1;
			StaticStatus_Game.valueShowGem = 5;
			result = "GemReward";
			StaticStatus_Game.nowGem += (StaticStatus_Game.numShowGem) * (StaticStatus_Game.valueShowGem);
		} else {
			StaticStatus_Game.numShowGold = 1;
			// Uses the same formula as totalGoldVideoReward: 25 times the current gold value times
			// gold number.
			StaticStatus_Game.valueShowGold = (StaticStatus_Game.nowGoldValue * StaticStatus_Game.nowGoldNumber)*25;
			result = "GoldReward";
			StaticStatus_Game.nowGold += (StaticStatus_Game.numShowGold) * (StaticStatus_Game.valueShowGold);
		}

		return result;
	}

	public static void CheckCollectGold(){
		// With no stored date, the clock starts now and the count starts at zero.
		if(PlayerPrefs.GetString("collectGoldDate") == string.Empty)
		{
			PlayerPrefs.SetString("collectGoldDate", DateTime.Now.ToString());
			StaticStatus_Game.collectGoldNumber = 0;
			PlayerPrefs.SetInt("collectGoldNumber", 0);

		}else
		{
			double minutes = (DateTime.Now - Convert.ToDateTime(PlayerPrefs.GetString("collectGoldDate"))).TotalMinutes;
			// The cast applies to minutes before the division, so each 20 whole minutes adds one unit
			// (65 minutes gives 3), and the total is capped at 100.
			int num = PlayerPrefs.GetInt("collectGoldNumber") + (int) minutes/20;

			if( num > 100){
				num = 100;
			}
			StaticStatus_Game.collectGoldNumber = num;
			PlayerPrefs.SetInt("collectGoldNumber", num);
			// The date moves on by the whole blocks counted, so leftover minutes under 20 carry over.
			PlayerPrefs.SetString("collectGoldDate", Convert.ToDateTime(PlayerPrefs.GetString("collectGoldDate")).AddMinutes((int) minutes/20*20).ToString());
		}
	}

	public static void SetCollectDate(){
		PlayerPrefs.SetString("collectGoldDate", DateTime.Now.ToString());
		}

	public static void CollectGoldCalculate(){

		// Above 20, the shown count is held at 20 and each item's value is scaled by count/20, so
		// the total still matches the count; for a count of 50, num is 2.5 and 20 items of 2.5
		// units give 50.
		if (StaticStatus_Game.collectGoldNumber > 20) {
			StaticStatus_Game.numShowGold = 20;
			float num = (float) StaticStatus_Game.collectGoldNumber / (float) StaticStatus_Game.numShowGold;
			StaticStatus_Game.valueShowGold = StaticStatus_Game.nowGoldValue * StaticStatus_ResultDamageAndGold.resultOffsetCollectGold * num ;
		} else {
			StaticStatus_Game.numShowGold = StaticStatus_Game.collectGoldNumber;
			StaticStatus_Game.valueShowGold = StaticStatus_Game.nowGoldValue * StaticStatus_ResultDamageAndGold.resultOffsetCollectGold ;
		
		}
		StaticStatus_Game.nowGold += StaticStatus_Game.valueShowGold * StaticStatus_Game.numShowGold; 
		// After collecting, the clock restarts and the stored count is cleared.
		PlayerPrefs.SetString("collectGoldDate", DateTime.Now.ToString());
		PlayerPrefs.SetInt("collectGoldNumber", 0);
	}
}
