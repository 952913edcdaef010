using UnityEngine;

/// <summary>
/// Plays an achievement panel's effects by cloning a template object from the scene, as
/// TeamCharacter_Effect does.
/// </summary>
public class AchievementButton_Effect : MonoBehaviour {
	public GameObject achievementComplete_effect;
	public GameObject achievementClaim_effect;

	// For the claim of the last star.
	public void CompleteEffect(){
		GameObject effect = (GameObject)Instantiate(achievementComplete_effect, achievementComplete_effect.transform.position, achievementComplete_effect.transform.rotation);
		effect.SetActive(true);
		Destroy(effect, 2f);
	}

	public void ClaimEffect(){
		GameObject effect = (GameObject)Instantiate(achievementClaim_effect, achievementClaim_effect.transform.position, achievementClaim_effect.transform.rotation);
		effect.SetActive(true);
		Destroy(effect, 2f);
	}
}
