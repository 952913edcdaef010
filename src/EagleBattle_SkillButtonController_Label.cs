/*
 * Renders the purchase and upgrade card for one of four skills and handles its button press. Each
 * time the object is enabled, SetLabel copies the skill's level, cap, unlock level, cost and
 * active flag from the StaticStatus_Button record selected by buttonName. It builds the ability
 * sentence and puts the card into one of four states: level-locked, buy, upgrade or ultimate.
 * Upgrade_Button repeats the same checks on those cached values, plays the matching effect on
 * skillButtonEffect, and hands the purchase or upgrade itself to gameCalculator.
 */
using UnityEngine;
using UnityEngine.UI;

public class EagleBattle_SkillButtonController_Label : MonoBehaviour {

	[Header("UI Object")]
	public Image Label_base;
	public GameObject Icon_pic;
	public GameObject Normal_text;
	public GameObject Lock_text;
	public GameObject Ultimate_text;
	public GameObject Upgrade_button;


	[Header("Pic Change")]
	public Sprite Foreground_upgrade;
	public Sprite Foreground_notUpgrade;
	public Sprite Label_base_lock;
	public Sprite Label_base_normal;
	public Sprite Label_base_ultimate;
	public Sprite UpgradeButton_upgrade;
	public Sprite UpgradeButton_notupgrade;

	[Header("Controller")]
	public EagleBattle_GameCalculator gameCalculator;
	public TeamCharacter_Effect skillButtonEffect;


	[Header("Button Name")]
	public string buttonName;


	[Tooltip("Normal Variable")]
	private bool isActive ;
	private int nowLevel ;
	private int conditionLevel ;
	private string nowAbility ;
	private double costUpgrade ;
	private int skillMaxLevel ;





	/// <summary>
	/// Refreshing on every enable means reopening the card picks up the current gold, player level
	/// and skill level without a separate update call.
	/// </summary>
	void OnEnable (){

		SetLabel ();

	}





	void SetLabel (){

		// buttonName must be exactly Skill_1 to Skill_4; any other string copies nothing, and the
		// cached fields keep their previous or default values.
		if (buttonName == "Skill_1") {
			
			isActive = StaticStatus_Button.SkillButton_1.isActive;
			nowLevel = StaticStatus_Button.SkillButton_1.nowLevel;
			skillMaxLevel = StaticStatus_Button.SkillButton_1.maxLevel;
			conditionLevel = StaticStatus_Button.SkillButton_1.conditionLevel;
			costUpgrade = StaticStatus_Button.SkillButton_1.costUpgrade;

			// Reaching the cap switches the sentence to upper case, the form shown on the ultimate
			// card.
			if (nowLevel >= skillMaxLevel) {
				nowAbility = "DEAL TAP DAMAGE " + StaticStatus_Button.SkillButton_1.nowAbility + "%";
			} else {
				nowAbility = "Deal tap damage " + StaticStatus_Button.SkillButton_1.nowAbility + "%";			
			}
			
		}else if (buttonName == "Skill_2") {
			
			isActive = StaticStatus_Button.SkillButton_2.isActive;
			nowLevel = StaticStatus_Button.SkillButton_2.nowLevel;
			skillMaxLevel = StaticStatus_Button.SkillButton_2.maxLevel;
			conditionLevel = StaticStatus_Button.SkillButton_2.conditionLevel;
			costUpgrade = StaticStatus_Button.SkillButton_2.costUpgrade;

			if (nowLevel >= skillMaxLevel) {
				nowAbility = "DEAL TAP DAMAGE " + StaticStatus_Button.SkillButton_2.nowAbility + "% PER HIT";
			} else {
				nowAbility = "Deal tap damage " + StaticStatus_Button.SkillButton_2.nowAbility + "% per hit";		
			}
			
		}else if (buttonName == "Skill_3") {
			
			isActive = StaticStatus_Button.SkillButton_3.isActive;
			nowLevel = StaticStatus_Button.SkillButton_3.nowLevel;
			skillMaxLevel = StaticStatus_Button.SkillButton_3.maxLevel;
			conditionLevel = StaticStatus_Button.SkillButton_3.conditionLevel;
			costUpgrade = StaticStatus_Button.SkillButton_3.costUpgrade;

			if (nowLevel >= skillMaxLevel) {
				nowAbility = "INCREASE TAP DAMAGE BY " + StaticStatus_Button.SkillButton_3.nowAbility + "%";
			} else {
				nowAbility = "Increase tap damage by " + StaticStatus_Button.SkillButton_3.nowAbility + "%";
				
			}
			
		}else if (buttonName == "Skill_4") {
			
			isActive = StaticStatus_Button.SkillButton_4.isActive;
			nowLevel = StaticStatus_Button.SkillButton_4.nowLevel;
			skillMaxLevel = StaticStatus_Button.SkillButton_4.maxLevel;
			conditionLevel = StaticStatus_Button.SkillButton_4.conditionLevel;
			costUpgrade = StaticStatus_Button.SkillButton_4.costUpgrade;

			if (nowLevel >= skillMaxLevel) {
				nowAbility = "INCREASE GOLD BY " + StaticStatus_Button.SkillButton_4.nowAbility + "%";
			} else {
				nowAbility = "Increase gold by " + StaticStatus_Button.SkillButton_4.nowAbility + "%";
				
			}
		}


		// The player-level gate is checked first: below conditionLevel the card is level-locked
		// whatever isActive says. Otherwise isActive picks buy versus upgrade, and reaching
		// skillMaxLevel picks ultimate.
		if (StaticStatus_Player.level >= conditionLevel) {
			
			//ACTIVE
			if (isActive) {
				
				// Max Upgrade
				if (nowLevel >= skillMaxLevel) {

					Label_base.sprite = Label_base_ultimate;

					Icon_pic.transform.GetChild (1).gameObject.SetActive (false);

					Ultimate_text.SetActive (true);
					Ultimate_text.transform.GetChild (1).GetComponent<Text> ().text = nowAbility;
					Ultimate_text.transform.GetChild (2).GetComponent<Text> ().text = "ULTIMATE LEVEL SKILL !!!";

					Lock_text.SetActive (false);
					Normal_text.SetActive (false);
				
					Upgrade_button.SetActive (false);

				} else {

					Label_base.sprite = Label_base_normal;

					Icon_pic.transform.GetChild (1).gameObject.SetActive (false);
					Icon_pic.transform.GetChild (2).gameObject.SetActive (false);

					Normal_text.SetActive (true);
					// Components are 0–255 values divided by 255 and converted to a Color, so 88f
					// / 255f is about 0.345. The buy state below uses grey 195/255 on the same two
					// texts.
					Normal_text.transform.GetChild (1).GetComponent<Text> ().color = new Vector4 (88f / 255f, 240f / 255f, 1f, 1f);
					Normal_text.transform.GetChild (2).GetComponent<Text> ().color = new Vector4 (81f / 255f, 1f, 0f / 255f, 1f);

					Normal_text.transform.GetChild (1).GetComponent<Text> ().text = nowAbility;
					Normal_text.transform.GetChild (2).GetComponent<Text> ().text = "Upgrade : " + ChangeNumberToUnit.ChangeToUnit (costUpgrade);
					Normal_text.transform.GetChild (3).GetComponent<Text> ().text = "Lv. " + nowLevel;

					Lock_text.SetActive (false);
					Ultimate_text.SetActive (false);

					Upgrade_button.SetActive (true);
					// The same button reads Upgrade here and Buy in the inactive state, which is
					// why Upgrade_Button branches on isActive.
					Upgrade_button.transform.GetChild (0).GetChild (0).GetComponent<Text> ().text = "Upgrade";

					// Gold equal to the cost counts as affordable: with 500 gold and a cost of
					// 500, the active sprites are used.
					if (StaticStatus_Game.nowGold >= costUpgrade) {
						Upgrade_button.transform.GetChild (0).GetComponent<Image> ().sprite = Foreground_upgrade;
						Upgrade_button.GetComponent<Image> ().sprite = UpgradeButton_upgrade;
					} else {
						Upgrade_button.transform.GetChild (0).GetComponent<Image> ().sprite = Foreground_notUpgrade;
						Upgrade_button.GetComponent<Image> ().sprite = UpgradeButton_notupgrade;
					}

				}
			
			} else { //====================== ACTIVE FALSE


				Label_base.sprite = Label_base_lock;

				// The buy state shows icon child 1 and hides child 2; the level-locked state below
				// does the reverse.
				Icon_pic.transform.GetChild (1).gameObject.SetActive (true);
				Icon_pic.transform.GetChild (2).gameObject.SetActive (false);

				Normal_text.SetActive (true);
				Normal_text.transform.GetChild (1).GetComponent<Text> ().color = new Vector4 (195f / 255f, 195f / 255f, 195f / 255f, 1f);
				Normal_text.transform.GetChild (2).GetComponent<Text> ().color = new Vector4 (195f / 255f, 195f / 255f, 195f / 255f, 1f);

				Normal_text.transform.GetChild (1).GetComponent<Text> ().text = nowAbility;
				Normal_text.transform.GetChild (2).GetComponent<Text> ().text = "Upgrade : " + ChangeNumberToUnit.ChangeToUnit (costUpgrade);
				Normal_text.transform.GetChild (3).GetComponent<Text> ().text = "Buy to unlock";

				Lock_text.SetActive (false);
				Ultimate_text.SetActive (false);

				Upgrade_button.SetActive (true);
				Upgrade_button.transform.GetChild (0).GetChild (0).GetComponent<Text> ().text = "Buy";

				if (StaticStatus_Game.nowGold >= costUpgrade) {
					Upgrade_button.transform.GetChild (0).GetComponent<Image> ().sprite = Foreground_upgrade;
					Upgrade_button.GetComponent<Image> ().sprite = UpgradeButton_upgrade;
				} else {
					Upgrade_button.transform.GetChild (0).GetComponent<Image> ().sprite = Foreground_notUpgrade;
					Upgrade_button.GetComponent<Image> ().sprite = UpgradeButton_notupgrade;
				}

			}

		}else{ //================================ PLAYER LEVEL UNDER
			
			
			// Only Lock_text is shown and the button is hidden, so the card offers no purchase
			// until the player reaches conditionLevel.
			Label_base.sprite = Label_base_lock;

			Icon_pic.transform.GetChild (1).gameObject.SetActive (false);
			Icon_pic.transform.GetChild (2).gameObject.SetActive (true);

			Normal_text.SetActive (false);

			Ultimate_text.SetActive (false);

			Upgrade_button.SetActive (false);

			Lock_text.SetActive (true);

			Lock_text.transform.GetChild (1).GetComponent<Text> ().text = nowAbility;
			// With conditionLevel 15 this reads Unlock At Lv. 15.
			Lock_text.transform.GetChild (2).GetComponent<Text> ().text = "Unlock At Lv. " + conditionLevel;
			
		}



	}






	/// <summary>
	/// Called by the card's button. It does nothing below the unlock level, at the cap, or when
	/// gold is short. Otherwise it plays a buy, upgrade or ultimate effect and then passes
	/// buttonName to gameCalculator.
	/// </summary>
	public void Upgrade_Button (){
		
		if (StaticStatus_Player.level >= conditionLevel) {
			if (isActive) {
				if (nowLevel >= skillMaxLevel) { 
				} else {
					if (StaticStatus_Game.nowGold >= costUpgrade) {
						// The upgrade that reaches the cap gets the ultimate effect: with a cap of
						// 10, a press at level 9 calls UltimateEffect, and a press at level 8
						// calls UpgradeEffect.
						if (nowLevel == skillMaxLevel - 1) {
							skillButtonEffect.UltimateEffect ();
						} else {
							skillButtonEffect.UpgradeEffect ();
						}
						gameCalculator.SkillButton_Upgrade (buttonName);
					}
				}
			} else {
				if (StaticStatus_Game.nowGold >= costUpgrade) {
					skillButtonEffect.BuyEffect ();
					gameCalculator.SkillButton_Buy (buttonName);
				}
			}
		}



	}



}
