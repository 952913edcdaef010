/*
 * Drives one skill's use button. Pressing it starts a duration phase and then a cooldown phase;
 * each is counted down in FixedUpdate and shown as a fill image plus a timer text. State lives in
 * the StaticStatus_Button record chosen by buttonName: SetUISkill copies it into local fields
 * shortly after Start, the fields are ticked locally, and SaveSkillStaticData writes them back. A
 * static isResetCoolDown flag, checked each tick, forces the remaining cooldown to zero until the
 * cooldown finishes and the flag is cleared.
 */
using UnityEngine;
using UnityEngine.UI;

public class EagleBattle_SkillUseButton_Label : MonoBehaviour {

	[Header("Skill Effect Controller")]
	public EagleBattle_SkillEffectController skillEffectController ;
	public EagleBattle_GameCalculator gameCalculator;


	[Header("UI Object")]
	public Image cooldown_fill ;
	public Image duration_fill ;
	public Text show_text ;
	public GameObject lock_pic ;


	[Header("Sound")]
	public AudioClip skillUse_sound ;


	[Header("Button Name")]
	public string buttonName ;


	[Tooltip("Normal Variable")]
	private bool isActive ;
	private float coolDownTime ;
	private float nowCoolDownTime ;
	private float durationSkillTime ;
	private float nowDurationSkillTime ;
	private bool isUsingSkill ;
	private bool isDurationTime ;







	void Start (){
		
		Invoke ("SetUISkill", 0.2f);    	// ***** WAIT FOR SKILL_BUTTON_CONTROLLER SET UP THE STATIC STATUS.

	}



	/// <summary>
	/// The reset check runs before the countdown, so a zeroed cooldown drops below zero and ends in
	/// the same tick.
	/// </summary>
	void FixedUpdate () {

		CheckResetCoolDown ();
		CheckDurationAndCoolDown ();

	}





	void SetUISkill (){

		// An unmatched buttonName copies nothing and leaves isActive false, so the button shows as
		// locked.
		if (buttonName == "Skill_1") {
			isActive = StaticStatus_Button.SkillButton_1.isActive;
			coolDownTime = StaticStatus_Button.SkillButton_1.coolDownTime;
			nowCoolDownTime = StaticStatus_Button.SkillButton_1.nowCoolDownTime;
			durationSkillTime = StaticStatus_Button.SkillButton_1.durationSkillTime;
			nowDurationSkillTime = StaticStatus_Button.SkillButton_1.nowDurationSkillTime;
			isUsingSkill = StaticStatus_Button.SkillButton_1.isUsingSkill;
			isDurationTime = StaticStatus_Button.SkillButton_1.isDurationTime;
		} else if (buttonName == "Skill_2") {
			isActive = StaticStatus_Button.SkillButton_2.isActive;
			coolDownTime = StaticStatus_Button.SkillButton_2.coolDownTime;
			nowCoolDownTime = StaticStatus_Button.SkillButton_2.nowCoolDownTime;
			durationSkillTime = StaticStatus_Button.SkillButton_2.durationSkillTime;
			nowDurationSkillTime = StaticStatus_Button.SkillButton_2.nowDurationSkillTime;
			isUsingSkill = StaticStatus_Button.SkillButton_2.isUsingSkill;
			isDurationTime = StaticStatus_Button.SkillButton_2.isDurationTime;
		} else if (buttonName == "Skill_3") {
			isActive = StaticStatus_Button.SkillButton_3.isActive;
			coolDownTime = StaticStatus_Button.SkillButton_3.coolDownTime;
			nowCoolDownTime = StaticStatus_Button.SkillButton_3.nowCoolDownTime;
			durationSkillTime = StaticStatus_Button.SkillButton_3.durationSkillTime;
			nowDurationSkillTime = StaticStatus_Button.SkillButton_3.nowDurationSkillTime;
			isUsingSkill = StaticStatus_Button.SkillButton_3.isUsingSkill;
			isDurationTime = StaticStatus_Button.SkillButton_3.isDurationTime;
		} else if (buttonName == "Skill_4") {
			isActive = StaticStatus_Button.SkillButton_4.isActive;
			coolDownTime = StaticStatus_Button.SkillButton_4.coolDownTime;
			nowCoolDownTime = StaticStatus_Button.SkillButton_4.nowCoolDownTime;
			durationSkillTime = StaticStatus_Button.SkillButton_4.durationSkillTime;
			nowDurationSkillTime = StaticStatus_Button.SkillButton_4.nowDurationSkillTime;
			isUsingSkill = StaticStatus_Button.SkillButton_4.isUsingSkill;
			isDurationTime = StaticStatus_Button.SkillButton_4.isDurationTime;
		}

		SetUILabel ();
		
	}







	void SetUILabel (){

		// Three views: locked; in use, with either the duration or the cooldown fill; and idle,
		// with no overlay.
		if (isActive == false) { // NOT ACTIVE

			cooldown_fill.gameObject.SetActive(false);
			duration_fill.gameObject.SetActive (false);
			show_text.gameObject.SetActive (false);
			lock_pic.gameObject.SetActive (true);

		} else { //ACTIVE/

			lock_pic.SetActive (false);

			if (isUsingSkill) { // USING SKILL

				if (isDurationTime) { //****************** DURATION

					cooldown_fill.gameObject.SetActive (false);
					duration_fill.gameObject.SetActive (true);

				} else {//************************************ COOL DOWN

					cooldown_fill.gameObject.SetActive (true);
					duration_fill.gameObject.SetActive (false);

				}

				show_text.gameObject.SetActive (true);

			} else { // NOT USING

				cooldown_fill.gameObject.SetActive(false);
				duration_fill.gameObject.SetActive (false);
				show_text.gameObject.SetActive (false);

			}

		}
	}








	void CheckDurationAndCoolDown (){


		if (isUsingSkill) {
			
			if (isDurationTime) {//************DURATION
				
				nowDurationSkillTime -= Time.fixedDeltaTime;

				duration_fill.fillAmount = nowDurationSkillTime / durationSkillTime;
				// The custom format treats the seconds as one number with a literal colon, so 7.4
				// is shown as 00:07.
				show_text.text = nowDurationSkillTime.ToString ("00:00");

				// Ending the duration switches to the cooldown phase. UseSkill already set
				// nowCoolDownTime to the full cooldown, so counting starts from there on the next
				// tick.
				if (nowDurationSkillTime <= 0f) {
					isDurationTime = false;
					SetUILabel ();
				}


			} else { //**************************COOLDOWN
				
				nowCoolDownTime -= Time.fixedDeltaTime;

				cooldown_fill.fillAmount = nowCoolDownTime / coolDownTime;
				// Minutes and seconds come from a TimeSpan, so 75.5 remaining seconds show as
				// 01:15.
				System.TimeSpan t = System.TimeSpan.FromSeconds(nowCoolDownTime);
				show_text.text = string.Format ("{0:D2}:{1:D2}", t.Minutes, t.Seconds);

				// The skill becomes usable again, and any pending reset flag for this button is
				// cleared, so a later use counts the full cooldown.
				if (nowCoolDownTime <= 0f) {
					isUsingSkill = false;
					SetUILabel ();	
					OutResetCoolDown();
				}

			}


			// Written back every tick while in use, so the static record holds the latest
			// remaining times for other readers and for the offline cooldown reduction.
			SaveSkillStaticData ();

		}



	}



	/// <summary>
	/// Clears the reset flag only when it is set and belongs to this button.
	/// </summary>
	void OutResetCoolDown (){

		if (StaticStatus_Button.SkillButton_1.isResetCoolDown == true && buttonName == "Skill_1") {
			StaticStatus_Button.SkillButton_1.isResetCoolDown = false;
		} else if (StaticStatus_Button.SkillButton_2.isResetCoolDown == true && buttonName == "Skill_2") {
			StaticStatus_Button.SkillButton_2.isResetCoolDown = false;
		} else if (StaticStatus_Button.SkillButton_3.isResetCoolDown == true && buttonName == "Skill_3") {
			StaticStatus_Button.SkillButton_3.isResetCoolDown = false;
		} else if (StaticStatus_Button.SkillButton_4.isResetCoolDown == true && buttonName == "Skill_4") {
			StaticStatus_Button.SkillButton_4.isResetCoolDown = false;
		}


	}





	/// <summary>
	/// While this button's flag is set, the remaining cooldown is forced to 0 on every tick, even
	/// during the duration phase. The cooldown phase that follows therefore ends on its first tick.
	/// </summary>
	void CheckResetCoolDown (){

		if (StaticStatus_Button.SkillButton_1.isResetCoolDown == true && buttonName == "Skill_1") {
			nowCoolDownTime = 0f;
			
		} else if (StaticStatus_Button.SkillButton_2.isResetCoolDown == true && buttonName == "Skill_2") {
			nowCoolDownTime = 0f;
			
		} else if (StaticStatus_Button.SkillButton_3.isResetCoolDown == true && buttonName == "Skill_3") {
			nowCoolDownTime = 0f;
			
		} else if (StaticStatus_Button.SkillButton_4.isResetCoolDown == true && buttonName == "Skill_4") {
			nowCoolDownTime = 0f;
			
		}

	}








	/// <summary>
	/// Starts the skill only when it is unlocked and idle, loading both countdowns with their full
	/// lengths; a press while running or locked does nothing.
	/// </summary>
	public void UseSkill (){

		if (isUsingSkill == false && isActive == true) {
			nowCoolDownTime = coolDownTime;
			nowDurationSkillTime = durationSkillTime;
			isUsingSkill = true;
			isDurationTime = true;

			SetUILabel ();

			//EFFECT SPAWN
			if (buttonName == "Skill_1") {
				skillEffectController.UseSkill_1 ();
				gameCalculator.UseMeteorDash ();

			} else if (buttonName == "Skill_2") {
				// Needs an EagleBattle_CameraShakeEffect on the camera that Camera.main returns,
				// the one tagged MainCamera.
				Camera.main.GetComponent<EagleBattle_CameraShakeEffect> ().ShakeSkill_2 ();
				skillEffectController.UseSkill_2 ();
				gameCalculator.UseMagicStorm ();

			} else if (buttonName == "Skill_4") {
				skillEffectController.UseSkill_4 ();
			}

			SaveSkillStaticData ();

			AudioSource.PlayClipAtPoint(skillUse_sound, transform.position);
		}


	}









	/// <summary>
	/// Copies the running state back so that other components and later SetUISkill calls see it;
	/// buttonName selects the record exactly as in SetUISkill.
	/// </summary>
	void SaveSkillStaticData (){

		if (buttonName == "Skill_1") {
			StaticStatus_Button.SkillButton_1.nowCoolDownTime = nowCoolDownTime;
			StaticStatus_Button.SkillButton_1.nowDurationSkillTime = nowDurationSkillTime;
			StaticStatus_Button.SkillButton_1.isUsingSkill = isUsingSkill;
			StaticStatus_Button.SkillButton_1.isDurationTime = isDurationTime;
		} else if (buttonName == "Skill_2") {
			StaticStatus_Button.SkillButton_2.nowCoolDownTime = nowCoolDownTime;
			StaticStatus_Button.SkillButton_2.nowDurationSkillTime = nowDurationSkillTime;
			StaticStatus_Button.SkillButton_2.isUsingSkill = isUsingSkill;
			StaticStatus_Button.SkillButton_2.isDurationTime = isDurationTime;
		} else if (buttonName == "Skill_3") {
			StaticStatus_Button.SkillButton_3.nowCoolDownTime = nowCoolDownTime;
			StaticStatus_Button.SkillButton_3.nowDurationSkillTime = nowDurationSkillTime;
			StaticStatus_Button.SkillButton_3.isUsingSkill = isUsingSkill;
			StaticStatus_Button.SkillButton_3.isDurationTime = isDurationTime;
		} else if (buttonName == "Skill_4") {
			StaticStatus_Button.SkillButton_4.nowCoolDownTime = nowCoolDownTime;
			StaticStatus_Button.SkillButton_4.nowDurationSkillTime = nowDurationSkillTime;
			StaticStatus_Button.SkillButton_4.isUsingSkill = isUsingSkill;
			StaticStatus_Button.SkillButton_4.isDurationTime = isDurationTime;
		}




	}




}
