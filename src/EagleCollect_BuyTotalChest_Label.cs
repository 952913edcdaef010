/*
 * Shows the upgrade offer for the chest cap and buys it with gems. Each enable copies the level,
 * cap, cost and chest totals from StaticStatus_OpenChest into fields. Buy_Button decides from
 * those fields, so SetLabel must have run before a click. It runs again after a purchase so the
 * new level and price show.
 */
using UnityEngine;
using UnityEngine.UI;

public class EagleCollect_BuyTotalChest_Label : MonoBehaviour {

	[Header("UI Object")]
	public Text title_text;
	public Text description_text;
	public Text price_text;
	public GameObject normal_button;
	public GameObject ultimate_button;

	[Header("Controller")]
	public EagleBattle_GameCalculator gameCalculator;
	public EagleBattle_ButtonController buttonController;
	public EagleCollect_TotalOpenChest_Label totalOpenChest_Label;

	[Header("Sound")]
	public AudioClip click_sound;
	public AudioClip cannotClick_sound;

	[Tooltip("Normal Variable")]
	private int nowLevel;
	private int maxLevel;
	private int costUpgrade;
	private int nowTotal;
	private int nextTotal;


	void OnEnable(){
		SetLabel();
	}

	void SetLabel(){
		nowLevel = StaticStatus_OpenChest.nowOpenChestLevel;
		maxLevel = StaticStatus_OpenChest.maxLevel;
		costUpgrade = StaticStatus_OpenChest.costUpgrade;
		nowTotal = StaticStatus_OpenChest.nowTotalOpenChest;
		// This is the cap at the next level, and the description shows the gain over the current
		// cap: a cap of 8 rising to 10 shows +2.
		nextTotal = EagleEquationFormula.EF_OpenChest.TotalOpenChest(nowLevel+1);

		if(nowLevel == maxLevel){
			title_text.text = "Collect Lv"+nowLevel;
			description_text.text = "Max Level"+
				"\nTotal Chest : "+StaticStatus_OpenChest.nowTotalOpenChest;
			normal_button.SetActive(false);
			ultimate_button.SetActive(true);
		}else{
			title_text.text = "Collect Lv"+nowLevel;
			description_text.text = "Increase total chest"+
				"\n+"+(nextTotal-nowTotal)+" (Collect Scene)";
			ultimate_button.SetActive(false);
			normal_button.SetActive(true);
			price_text.text = costUpgrade+"";
		}
	}

	public void Buy_Button(){
		if(nowLevel < maxLevel){
			if(StaticStatus_Game.nowGem >= costUpgrade){
				AudioSource.PlayClipAtPoint(click_sound, transform.position);
				gameCalculator.BuyGoldPack("UpgradeOpenChest");
				// The total-chest label is refreshed only when the collect scene is loaded.
				if(Application.loadedLevelName == "EagleCollect"){
					totalOpenChest_Label.SetLabel();
				}
				SetLabel();
			}else{
				// With too few gems, the small gem purchase window opens instead of buying.
				buttonController.BuyGem_Mini();
			}
		}else{
			AudioSource.PlayClipAtPoint(cannotClick_sound, transform.position);
		}
	}
}
