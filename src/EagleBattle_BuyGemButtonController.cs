/*
 * Routes gem pack purchases. BuyGemPack checks availability and passes the request to the in-app
 * billing controller, and BuySuccessPack credits the pack through the game calculator. The two
 * extra packs are gated by the PlayerPrefs flags buyExtra_N and expiredExtra_N, which must both be
 * 0. Any other pack name passes without checks.
 */
using UnityEngine;

public class EagleBattle_BuyGemButtonController : MonoBehaviour {
	public EagleBattle_ItemShopExtraPack_Label extraPack_1;
	public EagleBattle_ItemShopExtraPack_Label extraPack_2;
	public EagleBattle_GameCalculator gameCalculator;
	public EagleOpenIABController eagleOpenIABController;
	public AudioClip click_sound;

	//　買Gem部分
	public void BuyGemPack(string pack){
		// A missing PlayerPrefs key reads as 0, so an extra pack is offered until one of its flags
		// is set to another value.
		if(pack == "packExtra_1" && PlayerPrefs.GetInt("buyExtra_1") == 0 && PlayerPrefs.GetInt("expiredExtra_1") == 0){
			AudioSource.PlayClipAtPoint (click_sound,transform.position);
			eagleOpenIABController.BuyGemPack(pack);
		}else if(pack == "packExtra_2" && PlayerPrefs.GetInt("buyExtra_2") == 0 && PlayerPrefs.GetInt("expiredExtra_2") == 0){
			AudioSource.PlayClipAtPoint (click_sound,transform.position);
			eagleOpenIABController.BuyGemPack(pack);
		}else if(pack != "packExtra_1" && pack != "packExtra_2"){
			AudioSource.PlayClipAtPoint (click_sound,transform.position);
			eagleOpenIABController.BuyGemPack(pack);
		}
	}

	public void BuySuccessPack(string pack){
		// The same checks repeat here. An extra pack already flagged as bought or expired is not
		// credited, and its label is not marked sold out.
		if(pack == "packExtra_1" && PlayerPrefs.GetInt("buyExtra_1") == 0 && PlayerPrefs.GetInt("expiredExtra_1") == 0){
			gameCalculator.BuyGemPack(pack);
			extraPack_1.SetSoldOutUI();
		}else if(pack == "packExtra_2" && PlayerPrefs.GetInt("buyExtra_2") == 0 && PlayerPrefs.GetInt("expiredExtra_2") == 0){
			gameCalculator.BuyGemPack(pack);
			extraPack_2.SetSoldOutUI();
		}else if(pack != "packExtra_1" && pack != "packExtra_2"){
			gameCalculator.BuyGemPack(pack);
		}
	}
}
