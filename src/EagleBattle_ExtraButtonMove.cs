/*
 * Slides the object from targetHide to targetMove each time it is enabled. Lerp covers a
 * Time.deltaTime*speed fraction of the remaining gap per frame, easing out, and stops once within
 * 0.1 units.
 */
using UnityEngine;

public class EagleBattle_ExtraButtonMove : MonoBehaviour {

	public GameObject targetMove;
	public GameObject targetHide;
	public float speed;
	bool isMove;

	void Update(){
		MoveToTarget ();
	}

	void OnEnable(){
		StartMove ();
	}

	void MoveToTarget(){
		if (isMove == true) {
			transform.position = Vector3.Lerp (transform.position, targetMove.transform.position, Time.deltaTime * speed);
			if(Vector3.Distance(transform.position,targetMove.transform.position)<0.1f){
				isMove = false;
			}
		}
	}
		
	void StartMove(){
		transform.position = targetHide.transform.position;
		isMove = true;
	}
}
