/*
 * Handles the rate window buttons. Rating opens the store page and saves isRateGame as 1, which
 * stops the window from being armed again.
 */
using UnityEngine;

public class EagleCollect_RateGameController_Label : MonoBehaviour {

	[Header("Sound")]
	public AudioClip click_sound;
	public AudioClip close_sound;

	public void CloseButton(){
		AudioSource.PlayClipAtPoint(close_sound, transform.position);
		gameObject.SetActive(false);
	}

	public void RateButton(){
		AudioSource.PlayClipAtPoint(click_sound, transform.position);
		Application.OpenURL(StaticWord.androidMarket);
		PlayerPrefs.SetInt("isRateGame", 1);
		gameObject.SetActive(false);
	}
}
