using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The HUD's gold, gem and damage labels. The shown totals start from nowGold and nowGem, but gold
/// and gems won are added to those at once while the coins still fly, so the shown totals only
/// rise as each coin arrives; spending lowers them at once.
/// </summary>
public class EagleBattle_ShowDamageGoldGem : MonoBehaviour {
	[Header("UI Object")]
	public Text gold_text;
	public Text gem_text;
	public Text tapDamage_text;
	public Text teamDamage_text;

	[Header("Effect")]
	public GameObject getGold_effect;
	public GameObject getGem_effect;

	double showGold;
	double showGem;

	void Start(){
		showGold = StaticStatus_Game.nowGold;
		showGem = StaticStatus_Game.nowGem;
		SetShowGoldGem ();
		SetShowDamage ();
	}

	public void UseGold(double gold){
		showGold -= gold;
		SetShowGoldGem ();
	}

	public void UseGem(double gem){
		showGem -= gem;
		SetShowGoldGem ();
	}

	public void GetGoldWithEffect(double gold){
		showGold += gold;
		SetShowGoldGem ();
		PlayEffect (getGold_effect);
	}

	public void GetGemWithEffect(double gem){
		showGem += gem;
		SetShowGoldGem ();
		PlayEffect (getGem_effect);
	}

	// Tap damage is what one tap deals, after the bonuses.
	public void SetShowDamage(){
		tapDamage_text.text = ChangeNumberToUnit.ChangeToUnit (StaticStatus_ResultDamageAndGold.resultDamage_Player);
		teamDamage_text.text = ChangeNumberToUnit.ChangeToUnit (StaticStatus_Game.teamDamage);
	}

	void SetShowGoldGem(){
		gold_text.text = ChangeNumberToUnit.ChangeToUnit (showGold);
		gem_text.text = ChangeNumberToUnit.ChangeToUnit (showGem);
	}

	void PlayEffect(GameObject template){
		GameObject effect = (GameObject)Instantiate (template, template.transform.position, template.transform.rotation);
		effect.SetActive (true);
		Destroy (effect, 0.5f);
	}
}
