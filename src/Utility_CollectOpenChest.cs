/*
 * Holds static chest rules: rewards, random chest type and crediting chests for elapsed time. The
 * last time is saved as DateTime.Now text and read back with Convert.ToDateTime, both in the
 * current culture. Elapsed seconds build up in totalTimeOpenChest, and each full timeCount period
 * adds one saved chest while the total is below the cap.
 */
using UnityEngine;

public class Utility_CollectOpenChest : MonoBehaviour {

	public static string CalculateRewardChest(string chestType){
		string whatReward = string.Empty;
		if(chestType == "Normal"){
			StaticStatus_Game.valueShowGold = StaticStatus_ResultDamageAndGold.resultGoldChest;
			// The integer Random.Range excludes its upper bound, so the multiplier runs from
			// nowGoldNumber to nowGoldNumber+2. The gold added is that multiplier times
			// resultGoldChest.
			StaticStatus_Game.numShowGold = Random.Range(StaticStatus_Game.nowGoldNumber, StaticStatus_Game.nowGoldNumber+3);	//Random 3 Boss Before
			StaticStatus_Game.nowGold += StaticStatus_Game.valueShowGold*StaticStatus_Game.numShowGold;
			whatReward = "gold";
		}else if(chestType == "Premium"){
			StaticStatus_Game.valueShowGem = 1;
			StaticStatus_Game.numShowGem = 3;
			StaticStatus_Game.nowGem += StaticStatus_Game.valueShowGem*StaticStatus_Game.numShowGem;
			whatReward = "gem";
		}
		return whatReward;
	}

	
	public static void CheckOpenChest(){
		// An empty saved date means there is no earlier save, so only the date is stored and
		// nothing is credited.
		if(PlayerPrefs.GetString("collectOpenChestDate") == string.Empty){	//new save
			PlayerPrefs.SetString("collectOpenChestDate",System.DateTime.Now.ToString());
		}else{	//Have old Save
			SetDateAndTotalTime();
		}
	}

	public static void SetDateAndTotalTime(){
		StaticStatus_OpenChest.totalTimeOpenChest += (System.DateTime.Now - System.Convert.ToDateTime(PlayerPrefs.GetString("collectOpenChestDate"))).TotalSeconds;

		// Whole periods become chests and the remainder carries over. With timeCount 600 and 1500
		// elapsed seconds, 2 chests are credited and 300 seconds remain.
		double numLoop = Mathf.Floor((float) (StaticStatus_OpenChest.totalTimeOpenChest/StaticStatus_OpenChest.timeCount));
		StaticStatus_OpenChest.totalTimeOpenChest %= StaticStatus_OpenChest.timeCount;

		int numLoadChest = PlayerPrefs.GetInt("collectOpenChestNormal")+PlayerPrefs.GetInt("collectOpenChestPremium");
		for(int i=0;i<numLoop && numLoadChest < StaticStatus_OpenChest.nowTotalOpenChest;numLoadChest++,i++){
			RandomSpawnAtFirst();
		}

		PlayerPrefs.SetString("collectOpenChestDate",System.DateTime.Now.ToString());
	}

	public static void SetDate(){
		PlayerPrefs.SetString("collectOpenChestDate",System.DateTime.Now.ToString());
	}

	public static double SetDateAndPauseTime(){
		double pauseTime = (System.DateTime.Now - System.Convert.ToDateTime(PlayerPrefs.GetString("collectOpenChestDate"))).TotalSeconds;
		PlayerPrefs.SetString("collectOpenChestDate",System.DateTime.Now.ToString());
		return pauseTime;
	}

	public static void CheckSpawnAtStart(){
		CheckOpenChest();

		double numLoop = Mathf.Floor((float) (StaticStatus_OpenChest.totalTimeOpenChest/StaticStatus_OpenChest.timeCount));
		StaticStatus_OpenChest.totalTimeOpenChest %= StaticStatus_OpenChest.timeCount;

		int numLoadChest = PlayerPrefs.GetInt("collectOpenChestNormal")+PlayerPrefs.GetInt("collectOpenChestPremium");
		for(int i=0;i<numLoop && numLoadChest < StaticStatus_OpenChest.nowTotalOpenChest;numLoadChest++,i++){
			RandomSpawnAtFirst();
		}
	}

	public static string RandomWhatChest(){
		string whatChest = string.Empty;
		// The roll is 0 to 99, so 3 rolls in 100 give a premium chest.
		int random = Random.Range(0,100);
		if(random < 3 ){
			whatChest = "PremiumChest";
		}else{
			whatChest = "NormalChest";
		}
		return whatChest;
	}

	/// <summary>
	/// The odds are the same, but this only raises the saved counts; the controller places the
	/// chests when the scene starts.
	/// </summary>
	public static void RandomSpawnAtFirst(){
		int random = Random.Range(0,100);
		if(random < 3 ){
			int numChest = PlayerPrefs.GetInt("collectOpenChestPremium")+1;
			PlayerPrefs.SetInt("collectOpenChestPremium", numChest);
		}else{
			int numChest = PlayerPrefs.GetInt("collectOpenChestNormal")+1;
			PlayerPrefs.SetInt("collectOpenChestNormal", numChest);
		}
	}
}
