/*
 * Opens a placed chest when it is clicked: the open animation, effect and sound play, the reward
 * is granted after 0.7 seconds and the chest is destroyed after 1.5 seconds. isActive stops a
 * second click from starting the sequence again.
 */
using UnityEngine;

public class EagleCollect_OpenChest : MonoBehaviour {

	[Header("Controller")]
	public EagleBattle_GameCalculator gameCalculator;
	public EagleCollect_OpenChestCollectController openChestCollectController;

	[Header("Type")]
	public string chestType;

	[Header("Sound & Effect")]
	public GameObject effect;

	public AudioClip Open_sound;

	[Header("Other")]
	public RectTransform canvasRect;
	public Animator myAnimator;
	
	private bool isActive;

	void OnMouseDown(){
		if(!isActive && !StaticStatus_Game.isBlockUI){
			myAnimator.SetBool("Open", true);
			effect.SetActive(true);
			isActive = true;
			AudioSource.PlayClipAtPoint (Open_sound, transform.position);
			Invoke("waitReward", 0.7f);
			Invoke("waitDestroy", 1.5f);
		}
	}
	
	void waitDestroy(){
		Destroy(gameObject);
	}

	void waitReward(){
		Vector3 viewportPoint = Camera.main.WorldToViewportPoint(transform.position+new Vector3(0f,0.7f,0f));
		viewportPoint.x *= canvasRect.rect.width;
		viewportPoint.y *= canvasRect.rect.height;
		// Converts the viewport point to canvas units measured down from the top edge. With a
		// canvas height of 800 and a viewport y of 0.75, y becomes 600 and then -200.
		viewportPoint.y = (canvasRect.rect.height-viewportPoint.y)*-1;
		gameCalculator.OpenChestReward(chestType, viewportPoint);
		if(chestType == "Premium"){
			openChestCollectController.RemovePremiumChest();
		}else if(chestType == "Normal"){
			openChestCollectController.RemoveNormalChest();
		}
	}


}
