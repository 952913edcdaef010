using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades a full-screen overlay to black and back. The level moves a little every frame toward the
/// direction last given; a new scene starts black and fades in by itself.
/// </summary>
public class Fading : MonoBehaviour {
	public Image fadeOverlay;
	public float fadeSpeed = 1.5f;

	float alpha = 1f;
	int fadeDir = -1;

	void Update(){
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		if (alpha < 0f) {
			alpha = 0f;
		} else if (alpha > 1f) {
			alpha = 1f;
		}

		// The overlay is optional; without one the level is only kept.
		if (fadeOverlay != null) {
			fadeOverlay.color = new Vector4 (0f, 0f, 0f, alpha);
		}
	}

	/// <summary>
	/// direction 1 fades to black, -1 back to the scene. Returns the seconds the fade still needs
	/// from the current level.
	/// </summary>
	public float BeginFade(int direction){
		fadeDir = direction;
		if (direction > 0) {
			return (1f - alpha) / fadeSpeed;
		}
		return alpha / fadeSpeed;
	}
}
