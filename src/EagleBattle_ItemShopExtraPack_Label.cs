using UnityEngine;

/// <summary>
/// A one-time gem pack in the item shop. extraPackNumber names the pack: 1 for "packExtra_1", whose
/// purchase is kept in PlayerPrefs "buyExtra_1", and so on.
/// </summary>
public class EagleBattle_ItemShopExtraPack_Label : MonoBehaviour {
	public int extraPackNumber = 1;
	public GameObject Buy_button;
	public GameObject SoldOut_label;

	void OnEnable(){
		if (PlayerPrefs.GetInt ("buyExtra_" + extraPackNumber) != 0) {
			SetSoldOutUI ();
		}
	}

	public void SetSoldOutUI(){
		Buy_button.SetActive (false);
		SoldOut_label.SetActive (true);
	}
}
