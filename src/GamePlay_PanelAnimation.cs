using UnityEngine;

/// <summary>
/// Starts a panel's opening animation when GamePlay_GameController shows it. Needs an Animator on
/// the same object.
/// </summary>
public class GamePlay_PanelAnimation : MonoBehaviour {

	void RunAnimationStart(){
		GetComponent<Animator> ().SetBool ("Start", true);
	}
}
