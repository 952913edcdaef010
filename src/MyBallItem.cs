/*
 * Moves a collected item a 3×deltaTime share of the remaining gap each frame and destroys it
 * within 0.5 units. SetActive is this script's own method, reached by message.
 */
using UnityEngine;

public class MyBallItem : MonoBehaviour {

	private bool isActive;
	private Vector3 target;

	void Update () {
		if(isActive){
			if(Vector3.Distance(transform.position, target) < 0.5f){
				Destroy(gameObject);
			}else{
				transform.position = Vector3.Lerp(transform.position, target, 3*Time.deltaTime);
			}
		}
	}

	void SetActive(Vector3 scorePosition){
		target = scorePosition;
		isActive = true;
	}

}
