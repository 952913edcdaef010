/*
 * Drives a reward popup through three states stored by SetLabel. PrepareVideo shows the gem and
 * gold amounts, CompleteVideo plays an effect and sound and offers a claim, and NotCompleteVideo
 * offers a cancel. Reward_Button acts on the current state: it asks
 * EagleBattle_ExtraButtonController to play the video or reset its timer, and asks
 * EagleBattle_GameCalculator to pay out. Each closing path hides the parent object and sets
 * StaticStatus_Game.isStopAttack back to false.
 */
using UnityEngine;
using UnityEngine.UI;

public class EagleBattle_VideoRewardController_Label : MonoBehaviour {
	
	[Header("UI Object")]
	public Text description_text;
	public Text gemReward_text;
	public Text goldReward_text;
	public Text button_text;
	
	[Header("Controller")]
	public EagleBattle_GameCalculator gameCalculator;
	public EagleBattle_ExtraButtonController extraButtonController;
	
	[Header("Effect")]
	public GameObject completeEffect;
	
	[Header("Sound")]
	public AudioClip click_sound;
	public AudioClip close_sound;
	public AudioClip complete_sound;
	
	[Tooltip("Normal Variable")]
	private string nowState;
	
	void Update () 
	{
		
	}
	
	/// <summary>
	/// Any other state string is stored but leaves the texts unchanged, and Reward_Button then only
	/// plays the click.
	/// </summary>
	private void SetLabel(string state)
	{
		nowState = state;
		
		// prepare video
		if(nowState == "PrepareVideo")
		{
			description_text.text = "Watch a short video to recieve the bonus reward ?";
			gemReward_text.text = "x" + Utility_ExtraButton.totalGemVideoReward() + string.Empty;
			goldReward_text.text = ChangeNumberToUnit.ChangeToUnit(Utility_ExtraButton.totalGoldVideoReward());
			button_text.text = "WATCH";
		}
		// complete video
		else if(nowState == "CompleteVideo")
		{
			GameObject completeEffect_new = (GameObject)Instantiate(completeEffect, completeEffect.transform.position, completeEffect.transform.rotation);
			completeEffect_new.SetActive(true);
			Destroy(completeEffect_new, 2f);
			AudioSource.PlayClipAtPoint(complete_sound, transform.position);
			
			description_text.text = "Press claim button to recieve reward . ";
			button_text.text = "CLAIM";
		}
		// not complete video
		else if(nowState == "NotCompleteVideo")
		{
			description_text.text = "Watching video not completed .\nPlease try again later .";
			button_text.text = "CANCEL";
		}
		
	}
	
	public void Reward_Button()
	{
		// prepare video
		if(nowState == "PrepareVideo")
		{
			// Clearing the state first makes a repeated press before the next SetLabel do nothing
			// but play the click, so the video is not requested twice.
			nowState = string.Empty;
			extraButtonController.WatchVideoReward();
		}
		// complete video
		else if(nowState == "CompleteVideo")
		{
			nowState = string.Empty;
			gameCalculator.ReceiveVideoReward();
			extraButtonController.ResetTimeVideoAds();

			Invoke("DelayClose", 1f);
		}
		// not complete video
		else if(nowState == "NotCompleteVideo")
		{
			// This branch keeps nowState and closes at once, so a reopening without a new SetLabel
			// still acts as NotCompleteVideo.
			gameObject.transform.parent.gameObject.SetActive(false);
			StaticStatus_Game.isStopAttack = false;
			extraButtonController.ResetTimeVideoAds();
		}
		
		AudioSource.PlayClipAtPoint(click_sound, transform.position);
	}

	private void DelayClose()
	{
		gameObject.transform.parent.gameObject.SetActive(false);
		StaticStatus_Game.isStopAttack = false;
	}
	
	public void Close_Button()
	{
		gameObject.transform.parent.gameObject.SetActive(false);
		StaticStatus_Game.isStopAttack = false;
		extraButtonController.ResetTimeVideoAds();
		
		AudioSource.PlayClipAtPoint(close_sound, transform.position);
	}
}
