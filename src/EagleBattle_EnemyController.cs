/*
 * Spawns one enemy at a time for the current quest, tracks its hit points and any boss countdown,
 * and drives the HP bar, timer bar and name text. Respawn reads the quest flags, picks a prefab
 * from the normal, chest or boss arrays and takes its starting HP from the shared damage tables.
 * Taps, team members and skills all subtract from nowEnemyHP and then go through CheckHP0Enemy,
 * which starts the death sequence and a coroutine that can call Respawn again. FixedUpdate counts
 * the boss timer down and clears the hit animation flag after a short delay. This object's tag
 * switches between "Enemy" and "WaitEnemy" while a kill is pending.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class EagleBattle_EnemyController : MonoBehaviour
{
	[Header("Controller")]
	public EagleBattle_GameCalculator gameCalculator;

	[Header("Script Effect")]
	public EagleBattle_EnemyController_Effect enemyController_Effect;

    [Header("Camera")]
	public GameObject normalCamera;
    
    [Tooltip("Arbitary text message"), Header("Enemy prefab")]
	public GameObject[] enemy_Normal;
	public GameObject[] enemy_Boss;
	public GameObject[] enemy_Chest;
	
	[Header("UI Object")]
	public GameObject HP_UI;
	public GameObject CountTime_UI;
	public Text EnemyName_text;
	public Text BossTimer_text;
	public Text HP_text;
	public GameObject Boss_pic;

	private Animator myAnimator;
	private GameObject nowEnemyPrefab;
	private float checkTimeToIdle;
	private double nowEnemyHP;
	private double nowBossTime;
	
	private bool isBoss;
	private bool isBigBoss;
	private bool isFightBoss;
	
	private bool isCheckToIdle;
    private bool isWaitDieAnimation;
	private bool isActiveBossTime;
	private string nowEnemyName;

    void Start()
    {
        Respawn();	
    }
	void Update()
	{

	}

    void FixedUpdate()
    {
		CheckBossTimeOut ();
		BackToIdle ();
    }

	public void Respawn()
	{
		// Quest flags are read again on each spawn, so a change to the current quest takes effect
		// at the next Respawn.
		isBoss = StaticStatus_Quest.NowQuest.isBossQuest;
		isFightBoss = StaticStatus_Quest.NowQuest.isFightBoss;
		isBigBoss = StaticStatus_Quest.NowQuest.isBigBoss;
		
		if (nowEnemyPrefab != null)
		{
			Destroy(nowEnemyPrefab);
		}
		
		string nowEnemyNameSelect = string.Empty;
		int randIndex = 0;
		
		// Non-boss quests draw any name. A boss quest that is not yet in the boss fight skips
		// index 0, and the boss fight uses index 0, so the first entry of listEnemyName is the
		// boss. With 4 names, for example, a boss quest before the fight draws 1 to 3, because
		// Random.Range with ints excludes the upper bound.
		if (!isBoss) {
			randIndex = Random.Range (0, StaticStatus_Quest.NowQuest.listEnemyName.Length);
		} 
		else if (isBoss && !isFightBoss)
		{
			randIndex = Random.Range (1, StaticStatus_Quest.NowQuest.listEnemyName.Length);
		}
		else if (isBoss && isFightBoss)
		{
			randIndex = 0;
		}
		nowEnemyNameSelect = StaticStatus_Quest.NowQuest.listEnemyName [randIndex];
		
		// Chest rolls happen only for non-boss quests after quest number 5. One roll from 0 to 99
		// covers both chest kinds. With premium chance 5 and normal chance 10, rolls 0–4 give a
		// premium chest when allowed, 5–14 give a normal chest, and the rest keep the drawn enemy.
		// A low roll that is blocked by the cooldown or by auto attack falls through to a normal
		// chest.
		if (!isBoss && !isFightBoss && StaticStatus_Quest.NowQuest.nowQuestNumber > 5)
		{
			int randChance = Random.Range(0, 100);
			double countTimeToNextPremiumChest = 0;
			// An empty timestamp means no premium chest has spawned yet, so the 120-second wait
			// counts as already met.
			if(StaticStatus_Game.waitSpawnPremiumChest == string.Empty)
			{
				countTimeToNextPremiumChest = 120;
			}
			else
			{
				// Gives the elapsed seconds since the last premium chest, parsed back from the
				// string stored when that chest spawned.
				countTimeToNextPremiumChest = (System.DateTime.Now - System.Convert.ToDateTime(StaticStatus_Game.waitSpawnPremiumChest)).TotalSeconds;
			}
			
			if(randChance < StaticStatus_Game.chancePremiumChest && countTimeToNextPremiumChest >= 120 && StaticStatus_Player.isAutoAttack == false)
			{
				nowEnemyNameSelect = "PREMIUM CHEST";
				StaticStatus_Game.waitSpawnPremiumChest = System.DateTime.Now.ToString();
			}
			else if(randChance < (StaticStatus_Game.chancePremiumChest + StaticStatus_Game.chanceNormalChest))
			{
				nowEnemyNameSelect = "NORMAL CHEST";
			}
		}

		// The big-boss effect receives the freshly spawned prefab, so the spawn must come before
		// the effect call.
		if (isBoss && isFightBoss) {
			SearchAndSpawnMiniBoss(nowEnemyNameSelect);
			
			if(isBigBoss)				
			{
				enemyController_Effect.BigBossEffect(nowEnemyPrefab);
			}
			else
			{
				enemyController_Effect.MiniBossEffect();
			}
		}
		else if(nowEnemyNameSelect.Contains("CHEST"))
		{
			SearchAndSpawnChest(nowEnemyNameSelect);
		}
		else 
		{
			SearchAndSpawnNormalEnemy(nowEnemyNameSelect);
		}

		// CheckHP0Enemy later reads this shared name to pick the respawn delay for chests.
		StaticStatus_Enemy.name = nowEnemyName;		
		StaticStatus_Enemy.isGemReward = false;

		// For a big boss, the tag and isWaitDieAnimation stay as the previous kill left them until
		// the coroutine finishes, so hits are ignored during the intro.
		if (isBoss && isFightBoss && isBigBoss)
		{
			StartCoroutine("WaitBigBossEffectFinish", 2.0f);
		}
		else
		{
			isWaitDieAnimation = false;
			gameObject.tag = "Enemy";
		}

		// This HP source must match the max-HP choice in SetShowHPBar so the bar starts full.
		if (isFightBoss && isBigBoss) {
			nowEnemyHP = StaticStatus_ResultDamageAndGold.bigBossHP;
		} 
		else if (isFightBoss) {
			nowEnemyHP = StaticStatus_ResultDamageAndGold.bossHP;
		} 
		else {
			nowEnemyHP = StaticStatus_Enemy.enemyHP;
		}

		// The boss timer is reset on every spawn, including non-boss spawns.
		nowBossTime = StaticStatus_Enemy.bossTime;
		SetHPBarWhenSpawn();
	}
	
	/// <summary>
	/// Pauses all attacks for the given seconds, then makes the enemy hittable again.
	/// </summary>
	IEnumerator WaitBigBossEffectFinish(float time)
	{
		StaticStatus_Game.isStopAttack = true;
		yield return new WaitForSeconds(time);
		isWaitDieAnimation = false;
		gameObject.tag = "Enemy";
		StaticStatus_Game.isStopAttack = false;
	}
	
	public void CancelBossEffect()
	{
		enemyController_Effect.CancelBossEffect ();
	}
  
  void TimeOutBossEffect()
  {
    enemyController_Effect.TimeOutBossEffect ();
  }
  
  /// <summary>
  /// Only a boss fight plays the quest-complete effect on death.
  /// </summary>
  void QuestBossCompleteEffect()
  {
    if (isBoss && isFightBoss) {
      enemyController_Effect.QuestBossCompleteEffect();        
    }
  }
    
    /// <summary>
    /// Linear search by prefab name; setting i to Length ends the loop after the first match. If no
    /// name matches, nowEnemyPrefab, nowEnemyName and myAnimator keep their previous values.
    /// </summary>
    void SearchAndSpawnNormalEnemy(string randEnemyName)
    {
		for (int i = 0; i < enemy_Normal.Length; i++) {
			if (enemy_Normal [i].name == randEnemyName) {
				nowEnemyPrefab = Instantiate(enemy_Normal [i], enemy_Normal [i].transform.position, enemy_Normal [i].transform.rotation) as GameObject;
				nowEnemyName = enemy_Normal [i].name;
				myAnimator = nowEnemyPrefab.GetComponent<Animator> ();
				i = enemy_Normal.Length;
			}
		}
    }
	
	void SearchAndSpawnChest(string randEnemyName)
	{
		for (int i = 0; i < enemy_Chest.Length; i++) {
			if (enemy_Chest [i].name == randEnemyName) {
				nowEnemyPrefab = Instantiate(enemy_Chest [i], enemy_Chest [i].transform.position, enemy_Chest [i].transform.rotation) as GameObject;
				nowEnemyName = enemy_Chest [i].name;
				// Chest prefabs carry their Animator on the first child, not on the root.
				myAnimator = nowEnemyPrefab.transform.GetChild(0).GetComponent<Animator> ();
				i = enemy_Chest.Length;
			}
		}
	}

	void SearchAndSpawnMiniBoss(string randEnemyName)
	{
		for (int i = 0; i < enemy_Boss.Length; i++)
		{
			if (enemy_Boss [i].name == randEnemyName)
			{
				nowEnemyPrefab = Instantiate(enemy_Boss [i], enemy_Boss [i].transform.position, enemy_Boss [i].transform.rotation) as GameObject;
				nowEnemyName = enemy_Boss [i].name;
				myAnimator = nowEnemyPrefab.GetComponent<Animator> ();
				i = enemy_Boss.Length;
			}
		}
	}

	/// <summary>
	/// Marks the object as "WaitEnemy" during the delay. Once a boss fight has started, the dead
	/// enemy is left in place and no respawn happens here. Clearing nowEnemyPrefab after the
	/// delayed Destroy stops Respawn from destroying the object again, so the falling component has
	/// 0.2 seconds to act.
	/// </summary>
	IEnumerator WaitRespawn(float time)
	{
		gameObject.tag = "WaitEnemy";
		yield return new WaitForSeconds(time);
		if(isFightBoss == false) 
		{
			Destroy(nowEnemyPrefab, 0.2f);
			nowEnemyPrefab.AddComponent<EagleBattle_EnemyDieFalling>();
			nowEnemyPrefab = null;
			Respawn();
		}
	}
	/// <summary>
	/// Like WaitRespawn, but it always respawns, which moves play on after a boss fight.
	/// </summary>
	IEnumerator WaitRespawnForBoss(float time)
	{
		gameObject.tag = "WaitEnemy";
		yield return new WaitForSeconds(time);
		Destroy(nowEnemyPrefab, 0.2f);
		nowEnemyPrefab.AddComponent<EagleBattle_EnemyDieFalling>();
		nowEnemyPrefab = null;
		Respawn();
	}
	
	/// <summary>
	/// Boss timer widgets are shown only in a boss fight; the HP bar shows for every enemy.
	/// </summary>
	void SetHPBarWhenSpawn()
	{
        HP_UI.SetActive(true);

        if (isBoss && isFightBoss) {
			isActiveBossTime = true;
			CountTime_UI.SetActive (true);
			BossTimer_text.gameObject.SetActive (true);
			BossTimer_text.text = nowBossTime.ToString ("00.00") + "s";
			Boss_pic.SetActive (true);
		} else {
			isActiveBossTime = false;
			CountTime_UI.SetActive (false);
			BossTimer_text.gameObject.SetActive (false);
			Boss_pic.SetActive (false);
		}

        HP_text.text = ChangeNumberToUnit.ChangeToUnit(nowEnemyHP) + "HP";
        EnemyName_text.text = nowEnemyName + string.Empty;
		SetShowHPBar ();
	}
	
	/// <summary>
	/// Recomputes max HP with the same rule as Respawn. The bar's x scale is current over max: for
	/// example 250 of 1000 gives 0.25. The timer bar is updated whenever isBoss is set, using
	/// remaining over full boss time.
	/// </summary>
	void SetShowHPBar()
	{
		double nowMaxHP = 0;
		if (isFightBoss && isBigBoss) {
			nowMaxHP = StaticStatus_ResultDamageAndGold.bigBossHP;
		} 
		else if (isFightBoss) {
			nowMaxHP = StaticStatus_ResultDamageAndGold.bossHP;
		} 
		else {
			nowMaxHP = StaticStatus_Enemy.enemyHP;
		}


		HP_UI.transform.GetChild(0).GetChild(0).localScale = new Vector3 ((float)(nowEnemyHP / nowMaxHP), 1f, 1f);
		
		if(isBoss)
		{
			CountTime_UI.transform.GetChild(0).GetChild(0).localScale = new Vector3 ((float)(nowBossTime / StaticStatus_Enemy.bossTime), 1f, 1f);
			BossTimer_text.text = nowBossTime.ToString ("00.00") + "s";
		}
		
		HP_text.text = ChangeNumberToUnit.ChangeToUnit (nowEnemyHP) + "HP";
	}
	
	/// <summary>
	/// Runs every physics step but counts down only during an active boss fight while attacks are
	/// not paused. Clearing isActiveBossTime at zero makes the timeout call and its effect fire
	/// once.
	/// </summary>
	void CheckBossTimeOut()
	{
		if (isBoss && isFightBoss && isActiveBossTime && !StaticStatus_Game.isStopAttack) 
		{
			nowBossTime -= Time.fixedDeltaTime;
			if (nowBossTime <= 0) 
			{
				isActiveBossTime = false;
				nowBossTime = 0;
				gameCalculator.QuestBoss_TimeOut ();
        		TimeOutBossEffect (); 
			}
		}
		
		SetShowHPBar ();
	}
    
	/// <summary>
	/// The Hit flag clears 0.5 seconds after the last hit, because each hit restarts the countdown.
	/// </summary>
	private void BackToIdle()
	{
		if (myAnimator == null)
			return;
		
		if (isCheckToIdle) {
			checkTimeToIdle -= Time.fixedDeltaTime;
			if(checkTimeToIdle < 0)
			{
				myAnimator.SetBool ("Hit", false);
				isCheckToIdle = false;
			}
		}
	}
	
    /// <summary>
    /// While skill 3 is active its damage replaces normal damage. Otherwise a roll from 0 to 99 is
    /// tested against the crit chance: a chance of 20 makes rolls 0–19 critical. The Hit animation
    /// starts only from the Idle state. After the damage, death is checked, the bar is refreshed,
    /// and quest and achievement progress are counted.
    /// </summary>
    public void GetHitFromPlayer()
	{
		if (isWaitDieAnimation || StaticStatus_Game.isStopAttack)
			return;

		if (myAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Idle")) {
			myAnimator.SetBool ("Hit", true);
		}
		
		if (StaticStatus_Button.SkillButton_3.isDurationTime) //damage skill 3
		{
			double toHP = StaticStatus_ResultDamageAndGold.resultDamage_Skill_3;
			nowEnemyHP -= toHP;
			
			Camera.main.GetComponent<EagleBattle_CameraShakeEffect>().ShakeSkill_3_Hit();

			enemyController_Effect.GetHitBerserkEffect();
			enemyController_Effect.ShowSkillText(ChangeNumberToUnit.ChangeToUnit ( toHP ));
		} 
		else //damage normally
		{
			int randCritical = Random.Range(0,100);
			if(randCritical < StaticStatus_ResultDamageAndGold.resultCriticalChance_Player)
			{
				double toHP = StaticStatus_ResultDamageAndGold.resultCriticalDamage_Player;
				nowEnemyHP -= toHP;

				enemyController_Effect.ShowCriticalText(ChangeNumberToUnit.ChangeToUnit ( toHP ));
			}
			else
			{
				double toHP = StaticStatus_ResultDamageAndGold.resultDamage_Player;
				nowEnemyHP -= toHP;

				enemyController_Effect.ShowHitText(ChangeNumberToUnit.ChangeToUnit(toHP));
			}
			
			enemyController_Effect.GetHitEffect();            
		}
		
		CheckHP0Enemy();
		
		SetShowHPBar ();

        isCheckToIdle = true;
        checkTimeToIdle = 0.5f;

        gameCalculator.CheckQuestTapProgress();

        gameCalculator.CheckAchievement ("achievement_1_tapEnemy");
	}
	
    /// <summary>
    /// Maps a team member name to its damage value. An unrecognised name leaves toHP at 0, so the
    /// call only rechecks HP and refreshes the bar.
    /// </summary>
    void GetHitFromTeam(string teamName)
	{
		if (isWaitDieAnimation || StaticStatus_Game.isStopAttack)
			return;
        
        double toHP = 0;
		if (teamName == "Fox_1") {toHP = StaticStatus_ResultDamageAndGold.resultDamage_Fox_1;}
		else if (teamName == "Boar_2") {toHP = StaticStatus_ResultDamageAndGold.resultDamage_Boar_2; }
		else if (teamName == "Wolf_3") {toHP = StaticStatus_ResultDamageAndGold.resultDamage_Wolf_3; }
		else if (teamName == "Stag_1_4") {toHP = StaticStatus_ResultDamageAndGold.resultDamage_Stag_1_4; }
		else if (teamName == "Duck_5") {toHP = StaticStatus_ResultDamageAndGold.resultDamage_Duck_5; }
		else if (teamName == "Sparrow_6") {toHP = StaticStatus_ResultDamageAndGold.resultDamage_Sparrow_6; }
		else if (teamName == "Goat_7") {toHP = StaticStatus_ResultDamageAndGold.resultDamage_Goat_7; }
		else if (teamName == "Crow_8") {toHP = StaticStatus_ResultDamageAndGold.resultDamage_Crow_8; }
		else if (teamName == "Crocodile_9") {toHP = StaticStatus_ResultDamageAndGold.resultDamage_Crocodile_9; }
		else if (teamName == "Owl_10") {toHP = StaticStatus_ResultDamageAndGold.resultDamage_Owl_10; }
		else if (teamName == "Bear_11") {toHP = StaticStatus_ResultDamageAndGold.resultDamage_Bear_11; }
		else if (teamName == "Seagull_12") {toHP = StaticStatus_ResultDamageAndGold.resultDamage_Seagull_12; }
		else if (teamName == "Stag_2_13") {toHP = StaticStatus_ResultDamageAndGold.resultDamage_Stag_2_13; }
		else if (teamName == "Rhino_14") {toHP = StaticStatus_ResultDamageAndGold.resultDamage_Rhino_14; }
		else if (teamName == "Lion_15") {toHP = StaticStatus_ResultDamageAndGold.resultDamage_Lion_15; }

        nowEnemyHP -= toHP;
		CheckHP0Enemy();
        SetShowHPBar();	
	}

	/// <summary>
	/// The isWaitDieAnimation flag set here makes later hits return early, so a death is handled
	/// once.
	/// </summary>
	void CheckHP0Enemy()
	{
        // Clamps HP to 0 so the bar and text never show negatives, and stops the boss timer.
        if (nowEnemyHP <= 0) 
		{
			nowEnemyHP = 0;
            enemyController_Effect.DieSoundEffect();	        

			gameCalculator.KillEnemy ();

			isActiveBossTime = false;
			isWaitDieAnimation = true;
			
			myAnimator.SetBool("Die", true);

			// If the normal camera was disabled, it is switched back on and a death shake plays.
			if(normalCamera.GetComponent<Camera>().enabled == false)
			{
				normalCamera.GetComponent<Camera>().enabled = true;
				Camera.main.GetComponent<EagleBattle_CameraShakeEffect>().ShakeEnemyDie();				
			}

			if(StaticStatus_Button.SkillButton_4.isDurationTime)
			{
				enemyController_Effect.DieTreasureEffect();
			}

			QuestBossCompleteEffect ();
			
		    // Respawn delays: chests 1.7 seconds, the boss fight 1.5 seconds through
		    // WaitRespawnForBoss, other enemies 1.3 seconds.
		    if(StaticStatus_Enemy.name.Contains("CHEST"))
            {
	            StartCoroutine("WaitRespawn", 1.7f);
            }
            else if(isBoss && isFightBoss)
            {
                StartCoroutine("WaitRespawnForBoss", 1.5f);
            }
			else
			{
                StartCoroutine("WaitRespawn", 1.3f);
			}
		}
	}
	
	/// <summary>
	/// Subtracts exactly the current HP, so HP reaches 0 and CheckHP0Enemy runs the normal death
	/// path.
	/// </summary>
	public void UltimateKill()
	{
		if (isWaitDieAnimation || StaticStatus_Game.isStopAttack)
			return;

		double toHP = nowEnemyHP;
		nowEnemyHP -= toHP;
		
		enemyController_Effect.ShowSkillText("Ultimate Kill");
		enemyController_Effect.UltimateKillEffect ();

		CheckHP0Enemy();
		SetShowHPBar ();
	}

	
	/// <summary>
	/// Skills 1 and 2 skip the attack-pause check used by taps and team hits; a dying enemy takes no hit.
	/// </summary>
	public void GetHitSkill_1()
	{
		if (isWaitDieAnimation)
			return;
		Camera.main.GetComponent<EagleBattle_CameraShakeEffect> ().ShakeSkill_1 ();

        double toHP = StaticStatus_ResultDamageAndGold.resultDamage_Skill_1;
		nowEnemyHP -= toHP;

		enemyController_Effect.ShowSkillText(ChangeNumberToUnit.ChangeToUnit(toHP));
        CheckHP0Enemy();
        SetShowHPBar();
	}
	
	/// <summary>
	/// Same as skill 1 but without a camera shake.
	/// </summary>
	public void GetHitSkill_2()
	{
		if (isWaitDieAnimation)
			return;
        double toHP = StaticStatus_ResultDamageAndGold.resultDamage_Skill_2;
		nowEnemyHP -= toHP;

		enemyController_Effect.ShowSkillText(ChangeNumberToUnit.ChangeToUnit(toHP));
        CheckHP0Enemy();
        SetShowHPBar();
	}
}
