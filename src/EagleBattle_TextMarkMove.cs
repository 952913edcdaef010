using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A floating amount: SetStartMove shows the text after prefix, floats it up and destroys it after
/// lifeTime. The template stays still, since only a started copy moves.
/// </summary>
public class EagleBattle_TextMarkMove : MonoBehaviour {
	public Text mark_text;
	public string prefix = "+";
	public float speed = 1f;
	public float lifeTime = 1f;

	bool isMove;

	void Update(){
		if (isMove == true) {
			transform.Translate (Vector3.up * speed * Time.deltaTime);
		}
	}

	public void SetStartMove(string text){
		mark_text.text = prefix + text;
		isMove = true;
		Destroy (gameObject, lifeTime);
	}
}
