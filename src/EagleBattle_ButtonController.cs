/*
 * Drives the battle scene's menu buttons. It opens and closes the team, skill, achievement,
 * setting and shop windows, plays a click or close sound, and starts fade-then-load scene changes.
 * The private nowUI string records which toggle window is open, so pressing the same button twice
 * closes it, and the label refresh methods act only when their window is current. Static flags in
 * StaticStatus_Game stop attacks and block the UI while shops or settings are open. Start records
 * the shop contents' starting positions, which the shop buttons later restore, and may open the
 * promotional gem window.
 */
using UnityEngine;
using System.Collections;

public class EagleBattle_ButtonController : MonoBehaviour {
	//　UI狀態
	[TooltipAttribute("Normal Variable")] string nowUI = string.Empty;				// 目前UI狀態

	[HeaderAttribute("UI Object")]
	public GameObject Window_Team;					// 隊伍視窗
	public GameObject Window_Skill;					// 技能視窗
	public GameObject Window_Achievement;			// 獎章視窗
	public GameObject Window_Setting;				// 設定視窗
	public GameObject Window_Buy;					// 金幣寶石道具購買
	public GameObject Window_BuyGem_Mini;			// 促銷寶石購買

	// 所有Label
	[HeaderAttribute("All Labels")]
	public GameObject AllTeamButton_Label;			// 隊伍按鈕 Label
	public GameObject AllSkillButton_Label;			// 技能按鈕 Label
	public GameObject AllAchievementButton_Label;	// 獎章按鈕 Label
	public GameObject AllSkillUseButton_Label;		// 技能使用情況 Label

	[HeaderAttribute("Admob")]
	public GameObject admobInterstitial;			// Admob插頁廣告

	// 例外獎章狀態
	[HeaderAttribute("AchievementList")]
	public GameObject[] AchievementList;			// Label們

	[HeaderAttribute("Sound")]
	//　音效
	public AudioClip click_sound;					// 一般鈕點擊
	public AudioClip close_sound;					// 關閉視窗

	// 道具商店初始位置
	private Vector3 firstPos_GemItemShop; 
	/// <summary>
	/// Both positions are captured in Start so that Itemshop_Gem and Itemshop_Gold can move the
	/// shop contents back to their starting place each time a shop opens.
	/// </summary>
	private Vector3 firstPos_GoldItemShop;

	// Label文字 A.所有隊伍&技能&獎章按鈕文字 B.技能使用文字
	private Vector3 firstPos_AllTeamButton_Label;			//　按鈕位置 A.隊伍
	private Vector3 firstPos_AllSkillButton_Label;			// 				B.技能
	private Vector3 firstPos_AllAchievementButton_Label;	// 				C.獎章

	// 初始設定
	void Start () {
		// 取得初始位置
		firstPos_GemItemShop = Window_Buy.transform.GetChild(1).GetChild(0).GetChild(0).transform.localPosition;
		// These paths assume Window_Buy's child 1 is the gem page and child 2 is the gold page,
		// each with its contents two levels down; the shop methods use the same lookups.
		firstPos_GoldItemShop = Window_Buy.transform.GetChild(2).GetChild(0).GetChild(0).transform.localPosition;

		// 促銷寶石包開啟
		CheckFunnel_BuyGem_Mini();
	}

	// 移至採集
	public void Goto_CollectChest(){
		// Attacks stay stopped while leaving for the collect scene, and Goto_Battle clears the
		// flag instead.
		StaticStatus_Game.isStopAttack = true;
		StaticWord.loadingSceneName = "EagleCollect";
		// 廣告
		if(admobInterstitial != null && StaticStatus_Game.toggleScene%3 == 0){
			// The interstitial is requested only when toggleScene is a multiple of three, for
			// example 0, 3 or 6, and only if an ad object is assigned.
			admobInterstitial.SendMessage("ShowAdsOnFail");
		}
		// Started by name, so the coroutine receives the scene name as its single argument.
		StartCoroutine ("LoadScene2", "EagleCollect");
	}

	// 進入遊戲
	public void Goto_Battle(){
		StaticStatus_Game.isStopAttack = false;
		StaticWord.loadingSceneName = "EagleBattle";
		StartCoroutine ("LoadScene2", "EagleBattle");
	}

	// 過場動畫L
	IEnumerator LoadScene(){
		AudioSource.PlayClipAtPoint (click_sound,transform.position);
		float waitTime = this.gameObject.GetComponent<Fading>().BeginFade(1);
		yield return new WaitForSeconds (0.7f);
		Application.LoadLevel ("EagleLoadingBetween");
	}
	
	// 過場動畫L2
	IEnumerator LoadScene2(string sceneName){
		AudioSource.PlayClipAtPoint (click_sound,transform.position);
		float waitTime = this.gameObject.GetComponent<Fading>().BeginFade(1);
		// Waits as long as BeginFade reports before loading. LoadScene instead waits a fixed 0.7
		// seconds and always loads EagleLoadingBetween.
		yield return new WaitForSeconds (waitTime);
		Application.LoadLevel (sceneName);
	}
	
	#region UI動作
	// 隊伍按鈕
	public void Team_Button(){
		// Pressing the button of the window that is already open clears nowUI and closes it.
		// Otherwise the team window opens and the skill, achievement, setting and shop windows
		// close.
		if(nowUI == "TeamButton"){
			nowUI = string.Empty;
			Window_Team.SetActive(false);
			AudioSource.PlayClipAtPoint (close_sound,transform.position);
		}else{
			nowUI = "TeamButton";
			Window_Team.SetActive(true);
			// Called after nowUI is set, because SetAllTeamButtonLabel does nothing unless nowUI
			// is "TeamButton".
			SetAllTeamButtonLabel();
			Window_Skill.SetActive(false);
			Window_Achievement.SetActive(false);
			Window_Setting.SetActive(false);
			Window_Buy.SetActive(false);
			AudioSource.PlayClipAtPoint (click_sound,transform.position);
		}
	}

	// 技能按鈕
	public void Skill_Button(){
		if(nowUI == "SkillButton"){
			nowUI = string.Empty;
			Window_Skill.SetActive(false);
			AudioSource.PlayClipAtPoint (close_sound,transform.position);
		}else{
			nowUI = "SkillButton";
			Window_Skill.SetActive(true);
			Window_Team.SetActive(false);
			Window_Achievement.SetActive(false);
			Window_Setting.SetActive(false);
			Window_Buy.SetActive(false);
			AudioSource.PlayClipAtPoint (click_sound,transform.position);
		}
	}
	public void Achievement_Button(){
		if(nowUI == "AchievementButton"){
			nowUI = string.Empty;
			Window_Achievement.SetActive(false);
			AudioSource.PlayClipAtPoint (close_sound,transform.position);
		}else{
			nowUI = "AchievementButton";
			Window_Achievement.SetActive(true);
			Window_Skill.SetActive(false);
			Window_Team.SetActive(false);
			Window_Setting.SetActive(false);
			Window_Buy.SetActive(false);
			AudioSource.PlayClipAtPoint (click_sound,transform.position);
		}
	}
	public void Setting_Button(){
		// Unlike the toggles, this leaves nowUI and the team, skill and achievement windows as
		// they are. It sets both static flags, which Close_ItemshopAndSetting later clears.
		StaticStatus_Game.isStopAttack = true;
		StaticStatus_Game.isBlockUI = true;
		Window_Setting.SetActive(true);
		Window_Buy.SetActive(false);
		AudioSource.PlayClipAtPoint (click_sound,transform.position);
	}
	public void Close_Button(){
		// Hides every panel but leaves isStopAttack and isBlockUI set; only
		// Close_ItemshopAndSetting and Close_UltimateKill clear them.
		nowUI = string.Empty;
		Window_Setting.SetActive(false);
		Window_Achievement.SetActive(false);
		Window_Skill.SetActive(false);
		Window_Team.SetActive(false);
		Window_Buy.SetActive(false);
		AudioSource.PlayClipAtPoint (close_sound,transform.position);
	}
	public void Close_ItemshopAndSetting(){
		StaticStatus_Game.isStopAttack = false;
		StaticStatus_Game.isBlockUI = false;
		Window_Setting.SetActive(false);
		Window_Buy.SetActive(false);
		AudioSource.PlayClipAtPoint (close_sound,transform.position);
	}
	/// <summary>
	/// Does the work of both Close_Button and Close_ItemshopAndSetting: it clears nowUI, hides all
	/// five panels and releases both static flags.
	/// </summary>
	public void Close_UltimateKill(){		// 沒有關閉音效
		nowUI = string.Empty;
		Window_Setting.SetActive(false);
		Window_Achievement.SetActive(false);
		Window_Skill.SetActive(false);
		Window_Team.SetActive(false);
		Window_Buy.SetActive(false);
		StaticStatus_Game.isStopAttack = false;
		StaticStatus_Game.isBlockUI = false;
		Window_Setting.SetActive(false);
		Window_Buy.SetActive(false);
	}
	
	#endregion

	// 檢查是否開啟促銷商店(毎五局會開啟一次)
	public void CheckFunnel_BuyGem_Mini(){
		// Fires when toggleScene is a positive multiple of five and the battle scene is loaded,
		// for example 5 or 10 but not 0 or 7.
		if(StaticStatus_Game.toggleScene % 5 == 0 && StaticStatus_Game.toggleScene != 0 &&
		   Application.loadedLevelName == "EagleBattle"){
			// This marker lets BuyGem_Mini skip its click sound and lets BuyGem_Mini_Close release
			// the attack stop.
			nowUI = "FunnelBuyGem_Mini";
			StaticStatus_Game.isStopAttack = true;
			// The window opens half a second later through Invoke by name.
			Invoke("BuyGem_Mini",0.5f);
		}
	}

	// 開啟促銷寶石包
	public void BuyGem_Mini(){
		// When the funnel opens the window, no click sound plays. When a button opens it, the
		// sound plays, and that includes BuyGoldPack when the player has too few gems.
		if(nowUI == "FunnelBuyGem_Mini"){}
		else{
			AudioSource.PlayClipAtPoint (click_sound,transform.position);
		}
		Window_BuyGem_Mini.SetActive(true);
	}

	// 關閉促銷寶石包
	public void BuyGem_Mini_Close(){
		// Only the funnel case releases isStopAttack and clears nowUI; otherwise the flags stay as
		// the caller set them.
		if(nowUI == "FunnelBuyGem_Mini"){
			StaticStatus_Game.isStopAttack = false;
			nowUI = string.Empty;
		}
		AudioSource.PlayClipAtPoint (close_sound,transform.position);
		Window_BuyGem_Mini.SetActive(false);
	}

	// 開啟道具商店
	public void Itemshop_Gold(){
		// Both flags stay set until Close_ItemshopAndSetting or Close_UltimateKill clears them.
		StaticStatus_Game.isStopAttack = true;
		StaticStatus_Game.isBlockUI = true;
		// 金幣商店道具位置歸位
		Window_Buy.transform.GetChild(2).GetChild(0).GetChild(0).transform.localPosition = firstPos_GoldItemShop;
		Window_Buy.SetActive(true);
		// The gold page is shown and the gem page hidden; Itemshop_Gem swaps the two.
		Window_Buy.transform.GetChild(2).gameObject.SetActive(true);
		Window_Buy.transform.GetChild(1).gameObject.SetActive(false);
		Window_Setting.SetActive(false);
		Window_BuyGem_Mini.SetActive(false);
		AudioSource.PlayClipAtPoint (click_sound,transform.position);
	}
	public void Itemshop_Gem(){
		StaticStatus_Game.isStopAttack = true;
		StaticStatus_Game.isBlockUI = true;
		// 寶石商店道具位置歸位
		Window_Buy.transform.GetChild(1).GetChild(0).GetChild(0).transform.localPosition = firstPos_GemItemShop;
		Window_Buy.SetActive (true);
		Window_Buy.transform.GetChild(1).gameObject.SetActive(true);
		Window_Buy.transform.GetChild(2).gameObject.SetActive(false);
		Window_Setting.SetActive(false);
		Window_BuyGem_Mini.SetActive(false);
		AudioSource.PlayClipAtPoint (click_sound,transform.position);
	}

	//　設定所有隊伍按鈕顯示的字
	public void SetAllTeamButtonLabel(){
		// Refreshes only while the team window is current; otherwise nothing happens.
		if(nowUI == "TeamButton"){
			Utility_TeamAndPlayer.CheckTeamCanBuy();
			//　可以顯示的最多數量
			int teamCount = 1;

			//　數了再說
			if(StaticStatus_Team.Fox_1.isActive) 		++teamCount;
			if(StaticStatus_Team.Boar_2.isActive) 		++teamCount;
			if(StaticStatus_Team.Wolf_3.isActive) 		++teamCount;
			if(StaticStatus_Team.Stag_1_4.isActive) 	++teamCount;
			if(StaticStatus_Team.Duck_5.isActive) 		++teamCount;
			if(StaticStatus_Team.Sparrow_6.isActive) 	++teamCount;
			if(StaticStatus_Team.Goat_7.isActive) 		++teamCount;
			if(StaticStatus_Team.Crow_8.isActive) 		++teamCount;
			if(StaticStatus_Team.Crocodile_9.isActive) 	++teamCount;
			if(StaticStatus_Team.Owl_10.isActive) 		++teamCount;
			if(StaticStatus_Team.Bear_11.isActive) 		++teamCount;
			if(StaticStatus_Team.Seagull_12.isActive) 	++teamCount;
			if(StaticStatus_Team.Stag_2_13.isActive) 	++teamCount;
			if(StaticStatus_Team.Rhino_14.isActive) 	++teamCount;
			if(StaticStatus_Team.Lion_15.isActive) 		++teamCount;

			// 設定隊伍按鈕文字
			int i = 0;
			// teamCount starts at 1 and adds one for each active member among the fifteen checked,
			// so it runs from 1 to 16. Only the first teamCount child labels are shown and
			// refreshed, and later ones are left as they were rather than hidden. With three
			// active members, children 0 to 3 are shown.
			foreach (Transform each in AllTeamButton_Label.transform) {
				if(i < teamCount){
					each.gameObject.SetActive(true);
					each.SendMessage ("SetLabel");
				}
				i++;
			}

			// 隊伍按鈕位置
			if(teamCount == 1){
				// The top padding is -40 for one button, 40 for two, and 75 for three or more.
				AllTeamButton_Label.GetComponent<UnityEngine.UI.GridLayoutGroup>().padding.top = -40;
			}else if(teamCount == 2){
				AllTeamButton_Label.GetComponent<UnityEngine.UI.GridLayoutGroup>().padding.top = 40;
			}else{
				AllTeamButton_Label.GetComponent<UnityEngine.UI.GridLayoutGroup>().padding.top = 75;
			}
		}
	}

	//　設定所有技能按鈕顯示的字
	public void SetAllSkillButtonLabel(){
		// Returns unless the skill window is current.
		if(nowUI != "SkillButton") return;
		foreach (Transform each in AllSkillButton_Label.transform) {
			each.SendMessage ("SetLabel");
		}
	}

	//　設定所有獎章按鈕顯示的字
	public void SetAllAchievementButtonLabel(){
		// Unlike the team and skill setters, this refreshes regardless of nowUI.
		foreach (Transform each in AllAchievementButton_Label.transform) {
			each.SendMessage ("SetLabel");
		}
	}

	//　設定所有技能使用按鈕顯示的字
	public void SetAllSkillUseButtonLabel(){
		// Also ignores nowUI, and each child receives SetUISkill rather than SetLabel.
		foreach (Transform each in AllSkillUseButton_Label.transform) {
			each.SendMessage ("SetUISkill");
		}
	}
	
	//　設定單一獎章按鈕顯示的字
	public void SetAchievementButtonLabel(int achievementIndex){
		// Refreshes only while achievements are shown; achievementIndex must be a valid index into
		// AchievementList.
		if(nowUI == "AchievementButton"){
			AchievementList[achievementIndex].SendMessage("SetLabel");
		}
	}
}
