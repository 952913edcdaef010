/*
 * Spawns the visual effect for a used skill and, for skills 1 and 2, tells enemyController to take
 * that skill's hit.
 */
using UnityEngine;

public class EagleBattle_SkillEffectController : MonoBehaviour {
	
	public EagleBattle_EnemyController enemyController;
	public GameObject Skill1_meteor ;
	public GameObject Skill2_storm ;
	public GameObject Skill4_treasure ;


	public void UseSkill_1 () {

		// The meteor starts from this fixed world position with the prefab's own rotation.
		Vector3 spawnPos = new Vector3 (0.2f, 13f, -4.32f);
		Instantiate (Skill1_meteor, spawnPos, Skill1_meteor.transform.rotation);
		enemyController.GetHitSkill_1 ();

	}


	public void UseSkill_2 () {
		
		Instantiate (Skill2_storm, Skill2_storm.transform.position, Skill2_storm.transform.rotation);
		enemyController.GetHitSkill_2 ();

	}
		

	public void UseSkill_4 () {

		Instantiate (Skill4_treasure, Skill4_treasure.transform.position, Skill4_treasure.transform.rotation);

	}



}
