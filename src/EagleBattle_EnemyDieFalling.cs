/*
 * Drifts the object every frame along direction, in local space, at speed units per second.
 */
using UnityEngine;

public class EagleBattle_EnemyDieFalling : MonoBehaviour {

	public Vector3 direction = new Vector3 (2, 0, -2);
	public float speed = 3.5f;

	void Update () {
		Falling ();
	}

	void Falling(){
		transform.Translate (direction * speed * Time.deltaTime);
	}
}
