/*
 * Shows two extra buttons: a video-reward button once the ad service reports an ad ready after a
 * countdown, and a collect-gold button at start when gold is waiting. Update drives the countdown,
 * which is kept in StaticStatus_Game and read by CheckVideoAdsReady. The button handlers open the
 * reward window or collect gold, then hide their button.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class EagleBattle_ExtraButtonController : MonoBehaviour
{
	[Header("Controller")]
	public EagleBattle_GameCalculator gameCalculator;

	[Header("Video Reward")]
	public GameObject videoReward;
	public GameObject windowVideoReward;
	public GameObject windowVideoLabel;

	[Header("Collect Gold")]
	public GameObject collectGold;

	[Header("Sound")]
	public AudioClip click_sound;

	[Tooltip("Normal Variable")]
	private bool isVideoReady;
	
	void Start()
	{
		if (Advertisement.isSupported) {
			Advertisement.Initialize ("YOUR_GAME_ID", false);
		} else {
			Debug.Log ("Platform not supported");
		}

		if (StaticStatus_Game.collectGoldNumber > 0) {
			ActiveCollectGoldButton();
		}
	}

	void Update()
	{
		CheckVideoAdsReady ();
	}
	
	public void CheckVideoAdsReadyButton()
	{
		if (Advertisement.IsReady ()) 
		{
			ActiveVideoRewardButton ();
		}
	}

	public void CheckVideoAdsReady()
	{
		// The countdown runs only until a video is ready. When it expires with no ad ready, it
		// restarts at 60 seconds, and ResetTimeVideoAds sets a 180-second wait instead.
		if (isVideoReady == false) 
		{
			StaticStatus_Game.countTimeVideoReward -= Time.deltaTime;
			if (StaticStatus_Game.countTimeVideoReward < 0) 
			{
				if (Advertisement.IsReady () == true) {
					isVideoReady = true;
					ActiveVideoRewardButton();
				}
				else
				{
					ResetTimeWhenFail();
				}
			}
		}
	}
	
	public void ResetTimeWhenFail()
	{
		StaticStatus_Game.countTimeVideoReward = 60f;
		isVideoReady = false;
	}
	
	public void ResetTimeVideoAds()
	{
		StaticStatus_Game.countTimeVideoReward = 180f;
		isVideoReady = false;
	}
	
	public void WatchVideoReward()
	{
		// Finished sets the window label to "CompleteVideo"; Failed and Skipped set
		// "NotCompleteVideo". Both go through SendMessage on the label object.
		ShowOptions options = new ShowOptions ();
		options.resultCallback =
			result => {
				bool isCompleteVideo = true;
				switch(result)
				{
				case ShowResult.Finished:
					isCompleteVideo = true;
					windowVideoLabel.SendMessage("SetLabel", "CompleteVideo");
					break;
				case ShowResult.Failed:
					isCompleteVideo = false;
					windowVideoLabel.SendMessage("SetLabel", "NotCompleteVideo");
					break;
				case ShowResult.Skipped:
					isCompleteVideo = false;
					windowVideoLabel.SendMessage("SetLabel", "NotCompleteVideo");
					break;
				}
			};
		
		Advertisement.Show(null, options);
	}
	
	/// <summary>
	/// Pauses attacks while the reward window is open and hides the button so it cannot be pressed
	/// again.
	/// </summary>
	public void VideoRewardButton()
	{
		StaticStatus_Game.isStopAttack = true;
		windowVideoReward.SetActive (true);
		windowVideoLabel.SendMessage ("StartMove");
		windowVideoLabel.SendMessage ("SetLabel", "PrepareVideo");
		videoReward.SetActive (false);
		
		AudioSource.PlayClipAtPoint (click_sound, transform.position);
	}
	
	/// <summary>
	/// Collects the stored gold, then hides the button.
	/// </summary>
	public void CollectGoldButton()
	{
		gameCalculator.CollectGold ();
		collectGold.SetActive (false);
		
		AudioSource.PlayClipAtPoint (click_sound, transform.position);
	}
	
	private void ActiveVideoRewardButton()
	{
		videoReward.SetActive (true);
	}

	private void ActiveCollectGoldButton()
	{
		collectGold.SetActive (true);
	}
}
