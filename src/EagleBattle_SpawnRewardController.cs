/*
 * Turns scene marker objects into shared spawn settings and spawns reward coins and gems for
 * kills, quests, achievements, videos, gold collection and chest openings. When it wakes it
 * measures the distance between two markers and derives per-reward speed pairs from it. It also
 * reads rectangles from bound markers and stores both in StaticStatus_SpawnReward. Each Spawn
 * method plays a clip and copies an inactive template object StaticStatus_Game.numShowGold or
 * numShowGem times, at a random point, a fixed mark or a given position.
 */
using UnityEngine;
using UnityEngine.UI;

public class EagleBattle_SpawnRewardController : MonoBehaviour
{
    [Header("Object Velocity & Effect Pos")]
    public GameObject Obj_velocity_start;
    public GameObject Obj_velocity_end;
    public GameObject gold_particle_effect_pos;
    public GameObject gem_particle_effect_pos;
	public GameObject QuestClearEffect_pos;

    [Header("Spawn Kill")]
    public GameObject Kill_boundMinX;
    public GameObject Kill_boundMaxX;
    public GameObject Kill_boundMinY;
    public GameObject Kill_boundMaxY;
    /// <summary>
    /// The SpawnKill rectangle is where kill rewards and chest-free random spawns appear; the Kill
    /// rectangle is only stored for other code to read.
    /// </summary>
    public GameObject SpawnKill_boundMinX;
    public GameObject SpawnKill_boundMaxX;
    public GameObject SpawnKill_boundMinY;
    public GameObject SpawnKill_boundMaxY;
    public GameObject gold_1_kill;
    public GameObject gem_1_kill;

    [Header("Spawn Quest")]
    public GameObject SpawnQuestMark;
	public GameObject Quest_boundMinX;
	public GameObject Quest_boundMaxX;
	public GameObject Quest_boundMinY;
	public GameObject Quest_boundMaxY;
	public GameObject gold_1_quest;
	public GameObject gem_1_quest;
	
	[Header("Spawn Achievement")]
	public GameObject Achievement_boundMinX;
	public GameObject Achievement_boundMaxX;
	public GameObject Achievement_boundMinY;
	public GameObject Achievement_boundMaxY;
	public GameObject gem_3_achievement;

    [Header("Spawn Video")]
    public GameObject SpawnVideoGoldMark;
    public GameObject SpawnVideoGemMark;
    public GameObject Video_boundMinX;
    public GameObject Video_boundMaxX;
    public GameObject Video_boundMinY;
    public GameObject Video_boundMaxY;
    public GameObject gold_3_video;
    public GameObject gem_3_video;

    [Header("Spawn Collect Gold")]
    public GameObject CollectGoldMark;
    public GameObject CollectGold_boundMinX;
    public GameObject CollectGold_boundMaxX;
    public GameObject CollectGold_boundMinY;
    public GameObject CollectGold_boundMaxY;
    public GameObject gold_3_collectGold;

    [Header("Spawn Open Chest")]
    public RectTransform OpenChestRef;

    [Header("Effect")]
    public GameObject clickEffect;
	
	[Header("Sound")]
	public AudioClip soundSpawnGold;
	public AudioClip soundSpawnGem;
	public AudioClip soundRewardClaim;
	
	private void Awake()
	{
		// Running in Awake fills the shared static values before any Start method or button click
		// can trigger a spawn that reads them.
		SetSpawnData();
	}

	// Update is called once per frame
	void Update () 
	{

	}

	/// <summary>
	/// Stores positions, speed pairs and x/y ranges for each reward kind. For example, a marker
	/// distance of 4 gives kill 4 and 6, quest 2 and 3, achievement 3.6 and 5.6, video 4 and 5.2,
	/// and collect gold 3.6 and 6.4.
	/// </summary>
	void SetSpawnData()
	{
		// Measured in world units between the two markers' positions, so speeds follow the scene
		// layout and screen scaling.
		float spawn_distance = Vector3.Distance(this.Obj_velocity_start.transform.position, this.Obj_velocity_end.transform.position);

        // The world positions of the effect markers are copied once; moving those markers later
        // does not update the stored values.
        StaticStatus_SpawnReward.GetGoldEffect_Pos = gold_particle_effect_pos.transform.position;
        StaticStatus_SpawnReward.GetGemEffect_Pos = gem_particle_effect_pos.transform.position;
        StaticStatus_SpawnReward.QuestClearEffect_Pos = QuestClearEffect_pos.transform.position;

		// spawn kill
		StaticStatus_SpawnReward.Kill_velocity_1 = spawn_distance;
		// The second kill speed is 1.5 times the first.
		StaticStatus_SpawnReward.Kill_velocity_2 = spawn_distance * 3.0f / 2.0f;
		// Each range is stored as (min, max) in a Vector2, which SpawnGoldKill and SpawnGemKill
		// pass straight to Random.Range.
		StaticStatus_SpawnReward.Kill_boundX = new Vector2(this.Kill_boundMinX.transform.position.x, this.Kill_boundMaxX.transform.position.x);
		StaticStatus_SpawnReward.Kill_boundY = new Vector2(this.Kill_boundMinY.transform.position.y, this.Kill_boundMaxY.transform.position.y);
		StaticStatus_SpawnReward.SpawnKill_boundX = new Vector2(this.SpawnKill_boundMinX.transform.position.x, this.SpawnKill_boundMaxX.transform.position.x);
		StaticStatus_SpawnReward.SpawnKill_boundY = new Vector2(this.SpawnKill_boundMinY.transform.position.y, this.SpawnKill_boundMaxY.transform.position.y);

		// spawn quest
		StaticStatus_SpawnReward.Quest_velocity_1 = spawn_distance / 2;
		// Quest speeds are half and three quarters of the marker distance.
		StaticStatus_SpawnReward.Quest_velocity_2 = spawn_distance * 3.0f / 4.0f;
		StaticStatus_SpawnReward.Quest_boundX = new Vector2(this.Quest_boundMinX.transform.position.x, this.Quest_boundMaxX.transform.position.x);
		StaticStatus_SpawnReward.Quest_boundY = new Vector2(this.Quest_boundMinY.transform.position.y, this.Quest_boundMaxY.transform.position.y);


		// spawn achievement
		StaticStatus_SpawnReward.Achievement_velocity_1 = spawn_distance * 4.5f / 5.0f;
		// Achievement speeds are 0.9 and 1.4 times the marker distance.
		StaticStatus_SpawnReward.Achievement_velocity_2 = spawn_distance * 7.0f / 5.0f;
		StaticStatus_SpawnReward.Achievement_boundX = new Vector2(this.Achievement_boundMinX.transform.position.x, this.Achievement_boundMaxX.transform.position.x);
		StaticStatus_SpawnReward.Achievement_boundY = new Vector2(this.Achievement_boundMinY.transform.position.y, this.Achievement_boundMaxY.transform.position.y);

        // spawn video
        StaticStatus_SpawnReward.Video_velocity_1 = spawn_distance * (10.0f / 10.0f);
        // Video speeds are 1.0 and 1.3 times the marker distance.
        StaticStatus_SpawnReward.Video_velocity_2 = spawn_distance * (13.0f / 10.0f);
        StaticStatus_SpawnReward.Video_boundX = new Vector2(this.Video_boundMinX.transform.position.x, this.Video_boundMaxX.transform.position.x);
        StaticStatus_SpawnReward.Video_boundY = new Vector2(this.Video_boundMinY.transform.position.y, this.Video_boundMaxY.transform.position.y);

        // spawn collect gold
        StaticStatus_SpawnReward.CollectGold_velocity_1 = spawn_distance * (9.0f / 10.0f);
        // Collect-gold speeds are 0.9 and 1.6 times the marker distance.
        StaticStatus_SpawnReward.CollectGold_velocity_2 = spawn_distance * (16.0f / 10.0f);
        StaticStatus_SpawnReward.CollectGold_boundX = new Vector2(this.CollectGold_boundMinX.transform.position.x, this.CollectGold_boundMaxX.transform.position.x);
        StaticStatus_SpawnReward.CollectGold_boundY = new Vector2(this.CollectGold_boundMinY.transform.position.y, this.CollectGold_boundMaxY.transform.position.y);
	}

	/// <summary>
	/// Sound plays even when numShowGold is 0, in which case no coins appear.
	/// </summary>
	public void SpawnGoldKill ()
	{
		AudioSource.PlayClipAtPoint(soundSpawnGold, transform.position);
		
		// spawn
		int numShowGold = StaticStatus_Game.numShowGold;
		// Each iteration picks its own random point, so coins scatter across the SpawnKill
		// rectangle instead of overlapping.
		for (int i = 0; i < numShowGold; i++)
		{
			// Z is taken from the template so clones sit in the same depth layer.
			Vector3 newPosition = new Vector3(Random.Range(StaticStatus_SpawnReward.SpawnKill_boundX.x, StaticStatus_SpawnReward.SpawnKill_boundX.y), Random.Range(StaticStatus_SpawnReward.SpawnKill_boundY.x, StaticStatus_SpawnReward.SpawnKill_boundY.y), gold_1_kill.transform.position.z);
			// The template is cloned at the scene root first and moved under the template's parent
			// next, so clones join the same UI or scene group.
			GameObject clone = (GameObject)Instantiate(gold_1_kill, newPosition, gold_1_kill.transform.rotation);
			// SetParent keeps world position, which rescales the local scale under a scaled
			// parent.
			clone.transform.SetParent(gold_1_kill.transform.parent);
			// Copying the template's local scale after reparenting makes each clone match the
			// template's size.
			clone.transform.localScale = gold_1_kill.transform.localScale;
			// A clone copies the template's active state, so it must be switched on here for it to
			// show.
			clone.SetActive(true);
		}

	}
	
	/// <summary>
	/// Works the same as SpawnGoldKill but with the gem clip, gem template and numShowGem.
	/// </summary>
	public void SpawnGemKill ()
	{
		AudioSource.PlayClipAtPoint(soundSpawnGem, transform.position);
		
		// spawn
		int numShowGem = StaticStatus_Game.numShowGem;
		for (int i = 0; i < numShowGem; i++)
		{
			Vector3 newPosition = new Vector3(Random.Range(StaticStatus_SpawnReward.SpawnKill_boundX.x, StaticStatus_SpawnReward.SpawnKill_boundX.y), Random.Range(StaticStatus_SpawnReward.SpawnKill_boundY.x, StaticStatus_SpawnReward.SpawnKill_boundY.y), gem_1_kill.transform.position.z);
			GameObject clone = (GameObject)Instantiate(gem_1_kill, newPosition, gem_1_kill.transform.rotation);
			clone.transform.SetParent(gem_1_kill.transform.parent);
			clone.transform.localScale = gem_1_kill.transform.localScale;
			clone.SetActive(true);
		}

	}
	
	/// <summary>
	/// Every coin starts at SpawnQuestMark, so the count only changes how many overlap there.
	/// </summary>
	public void SpawnGoldQuest ()
	{
		AudioSource.PlayClipAtPoint(soundRewardClaim, transform.position);
		
		// spawn
		int numShowGold = StaticStatus_Game.numShowGold;
		for (int i = 0; i < numShowGold; i++)
		{
			// Uses the mark's current position, unlike the effect positions cached in
			// SetSpawnData.
			GameObject clone = (GameObject)Instantiate(gold_1_quest, SpawnQuestMark.transform.position, gold_1_quest.transform.rotation);
			clone.transform.SetParent(gold_1_quest.transform.parent);
			clone.transform.localScale = gold_1_quest.transform.localScale;
			clone.SetActive(true);
		}
	}
	
	public void SpawnGemQuest ()
	{
		AudioSource.PlayClipAtPoint(soundRewardClaim, transform.position);
		
		// spawn
		int numShowGem = StaticStatus_Game.numShowGem;
		for (int i = 0; i < numShowGem; i++)
		{
			GameObject clone = (GameObject)Instantiate(gem_1_quest, SpawnQuestMark.transform.position, gem_1_quest.transform.rotation);
			clone.transform.SetParent(gem_1_quest.transform.parent);
			clone.transform.localScale = gem_1_quest.transform.localScale;
			clone.SetActive(true);
		}

	}

    /// <summary>
    /// Shows a click effect at the gold video mark, then releases numShowGold coins from that same
    /// spot.
    /// </summary>
    public void SpawnGoldVideo()
    {
        AudioSource.PlayClipAtPoint(soundRewardClaim, transform.position);

        // effect
        int numShowGold = StaticStatus_Game.numShowGold;
        // The effect is not parented, so it stays at the root of the scene.
        GameObject clone_effect = (GameObject)Instantiate(clickEffect, this.SpawnVideoGoldMark.transform.position, clickEffect.transform.rotation);
        // The two-second delay sets how long the effect lives; every call adds one more effect
        // until its timer ends.
        Destroy(clone_effect, 2.0f);

        for (int i = 0; i < numShowGold; i++)
        {
            GameObject clone = (GameObject)Instantiate(gold_3_video, SpawnVideoGoldMark.transform.position, gold_3_video.transform.rotation);
            clone.transform.SetParent(gold_3_video.transform.parent);
            clone.transform.localScale = gold_3_video.transform.localScale;
            clone.SetActive(true);
        }
    }

    /// <summary>
    /// Works the same as SpawnGoldVideo but at the gem mark with the gem template and numShowGem.
    /// </summary>
    public void SpawnGemVideo()
    {
        AudioSource.PlayClipAtPoint(soundRewardClaim, transform.position);

        // effect
        int numShowGem = StaticStatus_Game.numShowGem;
        GameObject clone_effect = (GameObject)Instantiate(clickEffect, this.SpawnVideoGemMark.transform.position, clickEffect.transform.rotation);
        Destroy(clone_effect, 2.0f);

        // spawn
        for (int i = 0; i < numShowGem; i++)
        {
            GameObject clone = (GameObject)Instantiate(gem_3_video, SpawnVideoGemMark.transform.position, gem_3_video.transform.rotation);
            clone.transform.SetParent(gem_3_video.transform.parent);
            clone.transform.localScale = gem_3_video.transform.localScale;
            clone.SetActive(true);
        }
    }

	/// <summary>
	/// The caller supplies a world position, so gems appear where the achievement was triggered
	/// rather than at a stored mark.
	/// </summary>
	public void SpawnGemAchievement(Vector3 pos)
	{	
		AudioSource.PlayClipAtPoint(soundRewardClaim, transform.position);

		// spawn
		int numShowGem = StaticStatus_Game.numShowGem;
		for (int i = 0; i < numShowGem ; i++)
		{
			GameObject clone = (GameObject)Instantiate(gem_3_achievement, pos, gem_3_achievement.transform.rotation);
			clone.transform.SetParent(gem_3_achievement.transform.parent);
			clone.transform.localScale = gem_3_achievement.transform.localScale;
			clone.SetActive(true);
		}
	}

    /// <summary>
    /// Same click-effect-then-coins flow as the video rewards, anchored at CollectGoldMark.
    /// </summary>
    public void SpawnCollectGold()
    {
        AudioSource.PlayClipAtPoint(soundRewardClaim, transform.position);

        // effect
        int numShowGold = StaticStatus_Game.numShowGold;
        GameObject clone_effect = (GameObject)Instantiate(clickEffect, this.CollectGoldMark.transform.position, clickEffect.transform.rotation);
        Destroy(clone_effect, 2.0f);

        for (int i = 0; i < numShowGold; i++)
        {
            GameObject clone = (GameObject)Instantiate(gold_3_collectGold, CollectGoldMark.transform.position, gold_3_collectGold.transform.rotation);
            clone.transform.SetParent(gold_3_collectGold.transform.parent);
            clone.transform.localScale = gold_3_collectGold.transform.localScale;
            clone.SetActive(true);
        }
    }

	/// <summary>
	/// Moves OpenChestRef to pos in anchored UI coordinates and reads its world position back, so
	/// the caller can pass a UI-space point. The kill coin template is reused.
	/// </summary>
	public void SpawnOpenChest_Gold(Vector3 pos)
	{
		AudioSource.PlayClipAtPoint(soundSpawnGold, transform.position);

        // Only x and y are used, and pos.z is dropped.
        this.OpenChestRef.anchoredPosition = new Vector2(pos.x, pos.y);


        // spawn
        int numShowGold = StaticStatus_Game.numShowGold;
		for (int i = 0; i < numShowGold; i++)
		{
            // transform.position reflects the anchoredPosition just set.
            GameObject clone = (GameObject)Instantiate(gold_1_kill, this.OpenChestRef.transform.position, gold_1_kill.transform.rotation);
			clone.transform.SetParent(gold_1_kill.transform.parent);
			clone.transform.localScale = gold_1_kill.transform.localScale;
			clone.SetActive(true);
		}
	}

	/// <summary>
	/// Works the same as SpawnOpenChest_Gold but with the gem clip, the kill gem template and
	/// numShowGem.
	/// </summary>
	public void SpawnOpenChest_Gem(Vector3 pos)
	{	
		AudioSource.PlayClipAtPoint(soundSpawnGem, transform.position);

        this.OpenChestRef.anchoredPosition = new Vector2(pos.x, pos.y);

        // spawn
        int numShowGem = StaticStatus_Game.numShowGem;
		for (int i = 0; i < numShowGem ; i++)
		{
            GameObject clone = (GameObject)Instantiate(gem_1_kill, this.OpenChestRef.transform.position, gem_1_kill.transform.rotation);
			clone.transform.SetParent(gem_1_kill.transform.parent);
			clone.transform.localScale = gem_1_kill.transform.localScale;
			clone.SetActive(true);
		}
	}

}
