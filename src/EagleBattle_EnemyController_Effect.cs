using UnityEngine;

/// <summary>
/// The enemy's effects. Each clones a template object from the scene, shows it and destroys it
/// after a while, as TeamCharacter_Effect does. The damage text templates carry an
/// EagleBattle_TextMarkMove (prefix empty) that floats the text off.
/// </summary>
public class EagleBattle_EnemyController_Effect : MonoBehaviour {
	[Header("Hit Effect")]
	public GameObject getHit_effect;
	public GameObject getHitBerserk_effect;
	public GameObject dieTreasure_effect;
	public GameObject ultimateKill_effect;

	[Header("Damage Text")]
	public GameObject hit_text;
	public GameObject critical_text;
	public GameObject skill_text;

	[Header("Boss Banner")]
	public GameObject miniBoss_effect;
	public GameObject bigBoss_effect;
	public GameObject cancelBoss_effect;
	public GameObject timeOutBoss_effect;
	public GameObject questBossComplete_effect;

	[Header("Sound")]
	public AudioClip die_sound;

	public void GetHitEffect(){
		PlayEffect (getHit_effect, 1f);
	}

	public void GetHitBerserkEffect(){
		PlayEffect (getHitBerserk_effect, 1f);
	}

	public void DieTreasureEffect(){
		PlayEffect (dieTreasure_effect, 2f);
	}

	public void UltimateKillEffect(){
		PlayEffect (ultimateKill_effect, 2f);
	}

	public void ShowHitText(string text){
		ShowText (hit_text, text);
	}

	public void ShowCriticalText(string text){
		ShowText (critical_text, text);
	}

	public void ShowSkillText(string text){
		ShowText (skill_text, text);
	}

	public void DieSoundEffect(){
		AudioSource.PlayClipAtPoint (die_sound, transform.position);
	}

	public void MiniBossEffect(){
		PlayEffect (miniBoss_effect, 2f);
	}

	/// <summary>
	/// The banner lasts the 2 s the enemy controller keeps a big boss untargetable.
	/// </summary>
	public void BigBossEffect(GameObject boss){
		PlayEffect (bigBoss_effect, 2f);
	}

	public void CancelBossEffect(){
		PlayEffect (cancelBoss_effect, 2f);
	}

	public void TimeOutBossEffect(){
		PlayEffect (timeOutBoss_effect, 2f);
	}

	public void QuestBossCompleteEffect(){
		PlayEffect (questBossComplete_effect, 2f);
	}

	void PlayEffect(GameObject template, float time){
		GameObject effect = (GameObject)Instantiate (template, template.transform.position, template.transform.rotation);
		effect.SetActive (true);
		Destroy (effect, time);
	}

	// The copy keeps the template's parent, so a text template under a canvas stays on it.
	void ShowText(GameObject template, string text){
		GameObject mark = (GameObject)Instantiate (template, template.transform.position, template.transform.rotation);
		mark.transform.SetParent (template.transform.parent);
		mark.SetActive (true);
		mark.GetComponent<EagleBattle_TextMarkMove> ().SetStartMove (text);
	}
}
