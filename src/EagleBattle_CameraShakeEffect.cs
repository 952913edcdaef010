using UnityEngine;

/// <summary>
/// Shakes the camera around its place for a short time, then puts it back. A shake that starts
/// while another runs takes over its time but keeps the same place to return to.
/// </summary>
public class EagleBattle_CameraShakeEffect : MonoBehaviour {
	public float skill_1_time = 0.5f;
	public float skill_1_power = 0.3f;
	public float skill_2_time = 0.5f;
	public float skill_2_power = 0.2f;
	public float skill_3_hit_time = 0.1f;
	public float skill_3_hit_power = 0.05f;
	public float enemyDie_time = 0.3f;
	public float enemyDie_power = 0.15f;

	Vector3 startPosition;
	float shakeTime;
	float shakePower;
	bool isShake;

	void Update(){
		if (isShake == false) {
			return;
		}
		shakeTime -= Time.deltaTime;
		if (shakeTime <= 0) {
			isShake = false;
			transform.localPosition = startPosition;
		} else {
			transform.localPosition = startPosition + new Vector3 (Random.Range (-shakePower, shakePower), Random.Range (-shakePower, shakePower), 0f);
		}
	}

	public void ShakeSkill_1(){
		Shake (skill_1_time, skill_1_power);
	}

	public void ShakeSkill_2(){
		Shake (skill_2_time, skill_2_power);
	}

	public void ShakeSkill_3_Hit(){
		Shake (skill_3_hit_time, skill_3_hit_power);
	}

	public void ShakeEnemyDie(){
		Shake (enemyDie_time, enemyDie_power);
	}

	void Shake(float time, float power){
		if (isShake == false) {
			startPosition = transform.localPosition;
			isShake = true;
		}
		shakeTime = time;
		shakePower = power;
	}
}
