/*
 * Decides when to show the rate window. On scene start the window is armed if the game is unrated,
 * the scene counter is a multiple of 5+rateStack and at least 3 chests are waiting; it opens once
 * the chest count reaches zero.
 */
using UnityEngine;

public class EagleCollect_RateGameController : MonoBehaviour {

	[Header("UI GameObject")]
	public GameObject window_Rate;

	[Tooltip("Normal Variable")]
	public static int rateStack;
	private bool isReadyRate;

	public void CheckReadyShowAds(){
		if(PlayerPrefs.GetInt("isRateGame") == 0){
			int numChest = PlayerPrefs.GetInt("collectOpenChestNormal")+PlayerPrefs.GetInt("collectOpenChestPremium");
			if(StaticStatus_Game.toggleScene%(5+rateStack) ==  0 && numChest >= 3){
				isReadyRate = true;
			}
		}
	}

	public void CheckOpenChest(){
		if(isReadyRate){
			int numChest = PlayerPrefs.GetInt("collectOpenChestNormal")+PlayerPrefs.GetInt("collectOpenChestPremium");
			if(numChest == 0){
				window_Rate.SetActive(true);
				isReadyRate = false;
				// At scene count 10, rateStack becomes 13, so the next arming needs a multiple of
				// 18.
				rateStack = StaticStatus_Game.toggleScene+3;
			}
		}
	}

}
