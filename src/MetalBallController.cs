/*
 * Moves the ball sideways by device tilt. Triggers tagged ItemLevel are sent flying to the score
 * position, and a Dead trigger ends the game and destroys the ball.
 */
using UnityEngine;

public class MetalBallController : MonoBehaviour {

	public AudioSource getBallSound;
	public AudioSource hitSound;
	public GameObject hit_Effect;
	public GameObject Dead_Effect;
	public GameObject Score_Position;
	public GameObject GameController;

	// Use this for initialization
	void Start () {
	}

	void FixedUpdate () {
		Move();
	}

	void Move(){
		float x = Input.acceleration.x*10;
		// With no tilt and no vertical speed, velocity is cleared so the ball stops sliding.
		if(x == 0){
			if( gameObject.GetComponent<Rigidbody>().velocity.y == 0){
				gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
			}
		}
		transform.Translate(new Vector3(x, 0, 0)*3*Time.deltaTime);
	}

	void OnCollisionEnter(Collision col){
		hitSound.Play();
		Destroy(Instantiate(hit_Effect, col.contacts[0].point+new Vector3(0,0,-0.3f), transform.rotation),2);
	}

	void OnTriggerEnter(Collider col){
		if(col.tag.Contains("ItemLevel")){
			getBallSound.Play();
			col.gameObject.SendMessage("SetActive",Score_Position.transform.position);
		}else if(col.tag == "Dead"){
			Instantiate(Dead_Effect, transform.position, transform.rotation);
			GameController.SendMessage("GameOver");
			Destroy(gameObject);
		}
	}


}
