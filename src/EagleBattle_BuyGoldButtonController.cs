/*
 * Handles gold pack buttons: cannotBuy triggers the calculator's refusal, an affordable pack is
 * bought with gems, and otherwise the promotional gem window opens.
 */
using UnityEngine;

public class EagleBattle_BuyGoldButtonController : MonoBehaviour {
	public EagleBattle_GameCalculator gameCalculator;
	public EagleBattle_ButtonController buttonController;
	public AudioClip click_sound;

	public void BuyGoldPack(string pack){
		// The price is in gems. With 100 gems and a price of 120, the else branch opens
		// BuyGem_Mini.
		int GemToGold = Utility_BuyItem.checkPriceGold(pack);
		if(pack == "cannotBuy"){
			AudioSource.PlayClipAtPoint (click_sound,transform.position);
			gameCalculator.CannotBuyThisScene();
		}else if(StaticStatus_Game.nowGem >= GemToGold){
			AudioSource.PlayClipAtPoint (click_sound,transform.position);
			gameCalculator.BuyGoldPack(pack);
		}else{
			buttonController.BuyGem_Mini();
		}
	}
}
