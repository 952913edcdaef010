/*
 * Shortens skill cooldowns by the real time that passed while the game was closed or in the
 * background. A timestamp is stored in PlayerPrefs under skillDateTime on pause, on destroy and
 * after every recalculation. On start and on resume, the seconds since that timestamp are
 * subtracted from each active skill's remaining cooldown, clamped at zero.
 */
using UnityEngine;
using System;

public class EagleBattle_SkillCoolDownController : MonoBehaviour {

	// The use buttons keep their own copy of the cooldown; they read the shortened one again.
	public EagleBattle_ButtonController buttonController;

	/// <summary>
	/// Set on pause, so that a resume without a preceding pause does not subtract time.
	/// </summary>
	private bool isPausedGame;


	void Start (){
		
		CheckTimeNotPlay ();
		
	}




	void CheckTimeNotPlay (){
		
		// GetString returns an empty string when the key is missing, so an empty value marks the
		// first run, and only a timestamp is stored.
		if (PlayerPrefs.GetString ("skillDateTime") == string.Empty) {
			
			SetDate ();													//**** first time

		}else{

			CalculateTimeNotPlay ();

		}
		
	}




	void OnApplicationPause (bool paused){

		if (paused) {

			isPausedGame = true;
			SetDate ();

		}else{

			if (isPausedGame) {

				CalculateTimeNotPlay ();
				buttonController.SetAllSkillUseButtonLabel ();
				isPausedGame = false;

			}

		}

	}



	void OnDestroy (){

		SetDate ();

	}




	void SetDate (){
		
		PlayerPrefs.SetString ("skillDateTime", DateTime.Now.ToString ());

	}




	void CalculateTimeNotPlay (){

		// The stored text is parsed back with Convert.ToDateTime. After 90 s away, a remaining
		// cooldown of 60 becomes -30 and is clamped to 0 below.
		double TimeNotPlay = (DateTime.Now - Convert.ToDateTime(PlayerPrefs.GetString("skillDateTime"))).TotalSeconds;
		
		if (StaticStatus_Button.SkillButton_1.isActive == true && StaticStatus_Button.SkillButton_1.nowLevel > 0) {
			StaticStatus_Button.SkillButton_1.nowCoolDownTime -= (float)TimeNotPlay;

			if (StaticStatus_Button.SkillButton_1.nowCoolDownTime < 0f) {
				StaticStatus_Button.SkillButton_1.nowCoolDownTime = 0f;
			}
		}

		if (StaticStatus_Button.SkillButton_2.isActive == true && StaticStatus_Button.SkillButton_2.nowLevel > 0) {
			StaticStatus_Button.SkillButton_2.nowCoolDownTime -= (float)TimeNotPlay;

			if (StaticStatus_Button.SkillButton_2.nowCoolDownTime < 0f) {
				StaticStatus_Button.SkillButton_2.nowCoolDownTime = 0f;
			}

		}

		if (StaticStatus_Button.SkillButton_3.isActive == true && StaticStatus_Button.SkillButton_3.nowLevel > 0) {
			StaticStatus_Button.SkillButton_3.nowCoolDownTime -= (float)TimeNotPlay;

			if (StaticStatus_Button.SkillButton_3.nowCoolDownTime < 0f) {
				StaticStatus_Button.SkillButton_3.nowCoolDownTime = 0f;
			}

		}

		if (StaticStatus_Button.SkillButton_4.isActive == true && StaticStatus_Button.SkillButton_4.nowLevel > 0) {
			StaticStatus_Button.SkillButton_4.nowCoolDownTime -= (float)TimeNotPlay;

			if (StaticStatus_Button.SkillButton_4.nowCoolDownTime < 0f) {
				StaticStatus_Button.SkillButton_4.nowCoolDownTime = 0f;
			}

		}

		// Re-stamping here keeps the same gap from being subtracted twice if another recalculation
		// follows.
		SetDate ();

	}

}
