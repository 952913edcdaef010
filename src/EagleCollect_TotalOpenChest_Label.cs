/*
 * Shows the level header and the saved chest count against the cap. It switches between the normal
 * upgrade button, whose first child Text shows the cap gain for the next level, and the ultimate
 * button at max level. SetLabel is called from the spawn, open and buy code whenever counts or the
 * level change.
 */
using UnityEngine;
using UnityEngine.UI;

public class EagleCollect_TotalOpenChest_Label : MonoBehaviour {

	[Header("UI Object")]
	public GameObject normal_upgrade;
	public GameObject ultimate_upgrade;
	public Text totalOpenChest_text;
	public Text header_text;

	[Tooltip("Normal Variable")]
	private int nowOpenChest;
	private int maxOpenChest;
	private int nextOpenChest;
	private int nowLevel;
	private int maxLevel;

	// Use this for initialization
	void Start () {
	
	}
	
	public void SetLabel () {
		nowLevel = StaticStatus_OpenChest.nowOpenChestLevel;
		maxLevel = StaticStatus_OpenChest.maxLevel;
		maxOpenChest = StaticStatus_OpenChest.nowTotalOpenChest;
		nowOpenChest = 
			PlayerPrefs.GetInt("collectOpenChestNormal")+
			PlayerPrefs.GetInt("collectOpenChestPremium");
		if(nowLevel >= maxLevel){
			normal_upgrade.SetActive(false);
			ultimate_upgrade.SetActive(true);
		}else{
			ultimate_upgrade.SetActive(false);
			normal_upgrade.SetActive(true);
			nextOpenChest = EagleEquationFormula.EF_OpenChest.TotalOpenChest(nowLevel+1);
			normal_upgrade.transform.GetChild(0).GetComponent<Text>().text = "+"+(nextOpenChest-maxOpenChest);
		}
		header_text.text = "Collect Lv"+nowLevel;
		// The count is shown over the cap, for example 3/10.
		totalOpenChest_text.text = "Total Chest"+
			"\n"+nowOpenChest+"/"+maxOpenChest;
	}

}
