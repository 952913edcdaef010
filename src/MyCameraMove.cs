/*
 * Scrolls the camera each physics step until SetStop arrives by message.
 */
using UnityEngine;

public class MyCameraMove : MonoBehaviour {

	public float speed;
	public Vector3 direction;
	private bool isStop;

	void FixedUpdate () {
		if(!isStop){
			Move();
		}
	}

	void Move(){
		transform.Translate(direction*speed*Time.deltaTime);
	}

	/// <summary>
	/// The steps shrink as speed rises: 1.95 becomes 2.05, then 2.10. Speed is capped at 4.
	/// </summary>
	void SpeedUp(){
		if(speed <= 2){
			speed += 0.1f;
		}else if(speed <= 3){
			speed += 0.05f;
		}else{
			speed += 0.01f;
		}

		if(speed > 4){
			speed = 4;
		}
	}

	void SetStop(){
		isStop = true;
	}
}
