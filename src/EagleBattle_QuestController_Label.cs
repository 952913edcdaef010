using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The quest panel: shows the live quest from StaticStatus_Quest.NowQuest and which of its buttons
/// can be pressed.
/// </summary>
public class EagleBattle_QuestController_Label : MonoBehaviour {
	[Header("UI Object")]
	public Text questNumber_text;
	public Text description_text;
	public Text progress_text;
	public Text reward_text;
	public GameObject Claim_button;
	public GameObject FightBoss_button;
	public GameObject CancelBoss_button;

	[Header("Effect")]
	public GameObject questClear_effect;

	void OnEnable(){
		SetLabel ();
	}

	public void SetLabel(){
		questNumber_text.text = "Quest " + StaticStatus_Quest.NowQuest.nowQuestNumber;
		description_text.text = StaticStatus_Quest.NowQuest.questDescription;
		progress_text.text = ChangeNumberToUnit.ChangeToUnit (StaticStatus_Quest.NowQuest.nowQuestProgress) + "/" + ChangeNumberToUnit.ChangeToUnit (StaticStatus_Quest.NowQuest.maxQuestProgress);

		// As QuestButton_Claim pays it: rewardType 0 is that many gems, any other type that many
		// coins of the current gold value.
		if (StaticStatus_Quest.NowQuest.rewardType == 0) {
			reward_text.text = StaticStatus_Quest.NowQuest.rewardNumber + " GEMS";
		} else {
			reward_text.text = ChangeNumberToUnit.ChangeToUnit (StaticStatus_Game.nowGoldValue * StaticStatus_Quest.NowQuest.rewardNumber) + " GOLD";
		}

		Claim_button.SetActive (StaticStatus_Quest.NowQuest.isComplete);
		FightBoss_button.SetActive (StaticStatus_Quest.NowQuest.isBossQuest && !StaticStatus_Quest.NowQuest.isFightBoss);
		CancelBoss_button.SetActive (StaticStatus_Quest.NowQuest.isBossQuest && StaticStatus_Quest.NowQuest.isFightBoss);
	}

	public void QuestClearEffect(){
		GameObject effect = (GameObject)Instantiate (questClear_effect, StaticStatus_SpawnReward.QuestClearEffect_Pos, questClear_effect.transform.rotation);
		effect.SetActive (true);
		Destroy (effect, 2f);
	}
}
