/*
 * Flies a gold or gem reward to a UI counter in two legs: first to a random point inside bounds
 * picked by moveType, then to targetMark. Start sets the speeds, the first target and an optional
 * delay, and records the amount to credit. FixedUpdate then advances the flight. On arrival the
 * object credits that amount through showDamageGoldGem, spawns a floating text copy, plays a
 * sound, spawns a one-second effect and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class EagleBattle_EagleRewardMove : MonoBehaviour {

	[Header("UI Object and Show Object")]
	public GameObject targetMark;
	public GameObject textMark;
	public EagleBattle_ShowDamageGoldGem showDamageGoldGem;
	[Header("Effect")]
	public GameObject RewardEffect;
	public AudioClip sfx;

	[Header("Public Variable")]
	public string moveType;
	public Vector2 boundX;
	public Vector2 boundY;
	public float velocity_1;
	public float velocity_2;
	public bool isGem;
	public float delayMove;

	[Tooltip("Normal Variable")]
	double nowValue;
	Vector3 target_1;
	Vector3 target_2;
	bool isReachToFirstTarget;
	bool isMove;



	void Start(){
		SetStartMove ();
	}


	void FixedUpdate(){
		Move ();
	}
		


	void SetStartMove(){
		// Default first target taken from the inspector bounds, with x as the minimum and y as the
		// maximum of each axis. A matching moveType branch replaces it, and an unmatched moveType
		// keeps it along with the inspector velocities.
		target_1 = new Vector3 (Random.Range (boundX.x, boundX.y), Random.Range (boundY.x, boundY.y), transform.position.z);
		// The position is read only once, so if targetMark moves after Start the reward still
		// flies to where it was.
		target_2 = targetMark.transform.position;

		if (moveType == "Kill_Move") {
			velocity_1 = StaticStatus_SpawnReward.Kill_velocity_1;
			velocity_2 = StaticStatus_SpawnReward.Kill_velocity_2;

			target_1 = new Vector3 (Random.Range (StaticStatus_SpawnReward.Kill_boundX.x, StaticStatus_SpawnReward.Kill_boundX.y),
				Random.Range (StaticStatus_SpawnReward.Kill_boundY.x, StaticStatus_SpawnReward.Kill_boundY.y), 
				transform.position.z);

		} else if (moveType == "OpenedChest_Move") {
			// Reuses the Kill speeds and bounds and differs only by the random delay.
			velocity_1 = StaticStatus_SpawnReward.Kill_velocity_1;
			velocity_2 = StaticStatus_SpawnReward.Kill_velocity_2;

			target_1 = new Vector3 (Random.Range (StaticStatus_SpawnReward.Kill_boundX.x, StaticStatus_SpawnReward.Kill_boundX.y),
				Random.Range (StaticStatus_SpawnReward.Kill_boundY.x, StaticStatus_SpawnReward.Kill_boundY.y), 
				transform.position.z);

			// A random delay spreads out the start times of rewards spawned in the same frame.
			delayMove = Random.Range (0.1f, 0.3f);
		} else if (moveType == "Quest_Move") {
			velocity_1 = StaticStatus_SpawnReward.Quest_velocity_1;
			velocity_2 = StaticStatus_SpawnReward.Quest_velocity_2;

			target_1 = new Vector3 (Random.Range (StaticStatus_SpawnReward.Quest_boundX.x, StaticStatus_SpawnReward.Quest_boundX.y),
				Random.Range (StaticStatus_SpawnReward.Quest_boundY.x, StaticStatus_SpawnReward.Quest_boundY.y), 
				transform.position.z);
			
		} else if (moveType == "Achievement_Move") {
			velocity_1 = StaticStatus_SpawnReward.Achievement_velocity_1;
			velocity_2 = StaticStatus_SpawnReward.Achievement_velocity_2;

			target_1 = new Vector3 (Random.Range (StaticStatus_SpawnReward.Achievement_boundX.x, StaticStatus_SpawnReward.Achievement_boundX.y),
				Random.Range (StaticStatus_SpawnReward.Achievement_boundY.x, StaticStatus_SpawnReward.Achievement_boundY.y), 
				transform.position.z);

			delayMove = Random.Range (0.1f, 0.5f);

		} else if (moveType == "Video_Move") {
			velocity_1 = StaticStatus_SpawnReward.Video_velocity_1;
			velocity_2 = StaticStatus_SpawnReward.Video_velocity_2;

			target_1 = new Vector3 (Random.Range (StaticStatus_SpawnReward.Video_boundX.x, StaticStatus_SpawnReward.Video_boundX.y),
				Random.Range (StaticStatus_SpawnReward.Video_boundY.x, StaticStatus_SpawnReward.Video_boundY.y), 
				transform.position.z);
			
		} else if (moveType == "CollectGold_Move") {
			velocity_1 = StaticStatus_SpawnReward.CollectGold_velocity_1;
			velocity_2 = StaticStatus_SpawnReward.CollectGold_velocity_2;

			target_1 = new Vector3 (Random.Range (StaticStatus_SpawnReward.CollectGold_boundX.x, StaticStatus_SpawnReward.CollectGold_boundX.y),
				Random.Range (StaticStatus_SpawnReward.CollectGold_boundY.x, StaticStatus_SpawnReward.CollectGold_boundY.y), 
				transform.position.z);
			delayMove = Random.Range (0.1f, 0.8f);

		}

		if (isGem == false) {
			// The amount is captured at spawn and credited on arrival, so later changes to the
			// shared value do not affect this reward.
			nowValue = StaticStatus_Game.valueShowGold;
		} else {
			nowValue = StaticStatus_Game.valueShowGem;
		}

		// Kill, Quest and Video leave delayMove at its inspector value, so a nonzero inspector
		// value delays those moves too.
		if (delayMove == 0) {
			isMove = true;
		} else {
			// Invoke looks the method up by name, so renaming WaitDelayMove would stop the flight
			// from ever starting.
			Invoke ("WaitDelayMove",delayMove);
		}
	}

	void WaitDelayMove(){
		isMove = true;
	}
	void Move(){
		if (isMove == true) {
			if (isReachToFirstTarget == false) {
				// MoveTowards never overshoots. For example, with fixedDeltaTime 0.02 and
				// velocity_1 50, each tick covers at most 1 unit.
				transform.position = Vector3.MoveTowards (transform.position, target_1, Time.fixedDeltaTime * velocity_1);
				// Switching legs within 2 units turns the path toward target_2 before target_1 is
				// reached, starting on the next tick.
				if (Vector3.Distance (transform.position, target_1) < 2f) {
					isReachToFirstTarget = true;
				}
			} else {
				transform.position = Vector3.MoveTowards (transform.position, target_2, Time.fixedDeltaTime * velocity_2);
				if (Vector3.Distance (transform.position, target_2) < 1f) {

					if (isGem == false) {
						showDamageGoldGem.GetGoldWithEffect (nowValue);
					} else {
						showDamageGoldGem.GetGemWithEffect (nowValue);
					}
					// Clones the textMark template under the same parent with the same local
					// transform, so the template itself stays untouched for later rewards.
					var textMarkInstance = (GameObject)Instantiate (textMark, textMark.transform.position, textMark.transform.rotation);
					textMarkInstance.transform.SetParent (textMark.transform.parent);
					textMarkInstance.transform.localScale = textMark.transform.localScale;
					textMarkInstance.transform.localPosition = textMark.transform.localPosition;
					textMarkInstance.SetActive (true);
					// The clone must have a SetStartMove receiver that takes the formatted amount
					// string.
					textMarkInstance.SendMessage ("SetStartMove", ChangeNumberToUnit.ChangeToUnit (nowValue));

					// PlayClipAtPoint plays the clip from a temporary object, so the sound
					// outlives this object's destruction.
					AudioSource.PlayClipAtPoint (sfx, transform.position);

					if (isGem == false) {
						Destroy (
							Instantiate (RewardEffect, StaticStatus_SpawnReward.GetGoldEffect_Pos, RewardEffect.transform.rotation) as GameObject,1
						);

					} else {
						Destroy (
							Instantiate (RewardEffect, StaticStatus_SpawnReward.GetGemEffect_Pos, RewardEffect.transform.rotation) as GameObject ,1
						);
					}

					// Destroy waits for the frame's end, so the flight stops here: a second fixed step
					// in the same frame credits nothing again.
					isMove = false;
					Destroy (gameObject);
				}
			}
		}
	}

}
