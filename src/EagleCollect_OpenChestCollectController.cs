/*
 * Runs timed chest spawning in the collect scene. Chest counts live in PlayerPrefs, and each
 * placed chest fills one AllChest slot at the matching AllPos position. At start, offline time is
 * turned into saved chests and every saved chest is placed. After that, Update counts down
 * countTime and tries one spawn per period. Pause and quit save the date so elapsed time can be
 * credited later, and opened chests call back to lower the counts.
 */
using UnityEngine;
using System.Collections.Generic;

public class EagleCollect_OpenChestCollectController : MonoBehaviour {

	[Header("Controller")]
	public EagleCollect_TotalOpenChest_Label totalOpenChest_Label;
	public EagleCollect_RateGameController rateGameController;

	[Header("GameObject")]
	public GameObject NORMAL_OpenChest;
	public GameObject PREMIUM_OpenChest;

	[Header("Sound & Effect")]
	public GameObject OpenChestSpawn_effect;
	public AudioClip OpenChestSpawn_sound;

	/// <summary>
	/// A slot counts as free while it is null; a destroyed chest compares equal to null in Unity,
	/// so its slot is reused.
	/// </summary>
	public GameObject[] AllChest = new GameObject[15];
	public GameObject[] AllPos = new GameObject[15];

	[Tooltip("Normal Variable")]
	private double countTime;
	private bool isPauseGame;
	

	// Use this for initialization
	void Start () {
		SpawnChestAtStart();
	}
	
	// Update is called once per frame
	void Update () {
		CheckCountTimeSpawn();
	}

	void SpawnChestAtStart(){
		Utility_CollectOpenChest.CheckSpawnAtStart();

		// The time until the next spawn is one period minus the leftover offline time: a 600
		// second period with 300 seconds left over gives 300. The leftover is then zeroed so it is
		// not counted twice.
		countTime = StaticStatus_OpenChest.timeCount-StaticStatus_OpenChest.totalTimeOpenChest;
		StaticStatus_OpenChest.totalTimeOpenChest = 0;
		
		// The saved counts already include chests credited for offline time by CheckSpawnAtStart.
		int normalChest = PlayerPrefs.GetInt("collectOpenChestNormal");
		for(int i=0;i<normalChest;i++){
			int random = RandomIndex();
			GameObject chest = (GameObject) Instantiate(NORMAL_OpenChest, AllPos[random].transform.position, NORMAL_OpenChest.transform.rotation);
			chest.SetActive(true);
			AllChest[random] = chest;
		}

		int premiumChest = PlayerPrefs.GetInt("collectOpenChestPremium");
		for(int i=0;i<premiumChest;i++){
			int random = RandomIndex();
			GameObject chest = (GameObject) Instantiate(PREMIUM_OpenChest, AllPos[random].transform.position, PREMIUM_OpenChest.transform.rotation);
			chest.SetActive(true);
			AllChest[random] = chest;
		}

		totalOpenChest_Label.SetLabel();
		rateGameController.CheckReadyShowAds();
	}

	void CheckCountTimeSpawn(){
		countTime -= Time.deltaTime;

		if(countTime < 0){
			string whatChest = Utility_CollectOpenChest.RandomWhatChest();
			if(whatChest == "PremiumChest"){
				SpawnPremiumChest();
			}else if(whatChest == "NormalChest"){
				SpawnNormalChest();
			}
			// Adding a period instead of resetting keeps any overshoot. The saved date becomes the
			// reference for offline time.
			countTime += StaticStatus_OpenChest.timeCount;
			Utility_CollectOpenChest.SetDate();
		}
	}

	void OnApplicationPause(bool paused){
		if(paused){
			Utility_CollectOpenChest.SetDate();
			isPauseGame = true;
		}else if(isPauseGame){
			// Pause time is taken off the countdown. A long pause leaves it far below zero, so a
			// spawn is tried every frame until it climbs back, with CheckCanSpawn limiting how
			// many chests appear.
			countTime -= Utility_CollectOpenChest.SetDateAndPauseTime();
			isPauseGame = false;
		}
	}

	void OnApplicationQuit(){
		Utility_CollectOpenChest.SetDate();
	}

	void SpawnNormalChest(){
		bool canSpawn = CheckCanSpawn();
		if(canSpawn){
			int random = RandomIndex();
			GameObject chest = (GameObject) Instantiate(NORMAL_OpenChest, AllPos[random].transform.position, NORMAL_OpenChest.transform.rotation);
			chest.SetActive(true);
			AllChest[random] = chest;
			
			int numChest = PlayerPrefs.GetInt("collectOpenChestNormal")+1;
			PlayerPrefs.SetInt("collectOpenChestNormal", numChest);
			
			totalOpenChest_Label.SetLabel();

			Destroy(Instantiate(OpenChestSpawn_effect, AllPos[random].transform.position, OpenChestSpawn_effect.transform.rotation),3f);
			AudioSource.PlayClipAtPoint(OpenChestSpawn_sound, transform.position);
		}
	}

	void SpawnPremiumChest(){
		bool canSpawn = CheckCanSpawn();
		if(canSpawn){
			int random = RandomIndex();
			GameObject chest = (GameObject) Instantiate(PREMIUM_OpenChest, AllPos[random].transform.position, PREMIUM_OpenChest.transform.rotation);
			chest.SetActive(true);
			AllChest[random] = chest;
			
			int numChest = PlayerPrefs.GetInt("collectOpenChestPremium")+1;
			PlayerPrefs.SetInt("collectOpenChestPremium", numChest);
			
			totalOpenChest_Label.SetLabel();
			
			Destroy(Instantiate(OpenChestSpawn_effect, AllPos[random].transform.position, OpenChestSpawn_effect.transform.rotation),3f);	
			AudioSource.PlayClipAtPoint(OpenChestSpawn_sound, transform.position);
		}
	}

	/// <summary>
	/// Spawning is allowed only while the normal plus premium count is below nowTotalOpenChest.
	/// </summary>
	bool CheckCanSpawn(){
		bool canSpawn = false;
		int sum = PlayerPrefs.GetInt("collectOpenChestNormal")+PlayerPrefs.GetInt("collectOpenChestPremium");
		if(sum < StaticStatus_OpenChest.nowTotalOpenChest){
			canSpawn = true;
		}
		return canSpawn;
	}

	int RandomIndex(){
		int index = 0;
		List<int> freeChild = new List<int>();
		for(int i=0;i<AllChest.Length;i++){
			if(AllChest[i] == null){
				freeChild.Add(i);
			}
		}
		index = freeChild[Random.Range(0, freeChild.Count)];

		return index;
	}

	public void RemovePremiumChest(){
		// The count is clamped at zero. The rate controller then checks whether every chest has
		// been opened.
		int numChest = PlayerPrefs.GetInt("collectOpenChestPremium")-1;
		if(numChest < 0){
			numChest = 0;
		}
		PlayerPrefs.SetInt("collectOpenChestPremium", numChest);
		
		totalOpenChest_Label.SetLabel();
		rateGameController.CheckOpenChest();
	}

	public void RemoveNormalChest(){
		int numChest = PlayerPrefs.GetInt("collectOpenChestNormal")-1;
		if(numChest < 0){
			numChest = 0;
		}
		PlayerPrefs.SetInt("collectOpenChestNormal", numChest);
		
		totalOpenChest_Label.SetLabel();
		rateGameController.CheckOpenChest();
	}


}
