using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A message banner: shows the text on this object, holds it for showTime, fades it out over
/// fadeTime and hides the object. The object may wait hidden in the scene; a new message shows it.
/// </summary>
public class FadeEffectShowText_Effect : MonoBehaviour {
	public Text show_text;
	public AudioClip sound_1;
	public AudioClip sound_2;
	public float showTime = 1.5f;
	public float fadeTime = 0.5f;

	float timeLeft;

	void Update(){
		if (timeLeft <= 0) {
			return;
		}
		timeLeft -= Time.deltaTime;
		if (timeLeft <= 0) {
			gameObject.SetActive (false);
		} else if (timeLeft < fadeTime) {
			show_text.color = new Vector4 (1f, 1f, 1f, timeLeft / fadeTime);
		}
	}

	public void StartShowText(string text){
		ShowText (text);
		AudioSource.PlayClipAtPoint (sound_1, transform.position);
	}

	public void StartShowTextSound2(string text){
		ShowText (text);
		AudioSource.PlayClipAtPoint (sound_2, transform.position);
	}

	// A new message restarts the time, so it replaces one still showing.
	void ShowText(string text){
		gameObject.SetActive (true);
		show_text.text = text;
		show_text.color = Color.white;
		timeLeft = showTime + fadeTime;
	}
}
