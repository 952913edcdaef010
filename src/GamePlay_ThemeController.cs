/*
 * Fades the shared block material toward the current level's color. BlockLevelUp steps the level
 * and wraps after the last entry. FixedUpdate then blends the color by deltaTime and snaps it once
 * the distance is under 0.01.
 */
using UnityEngine;

public class GamePlay_ThemeController : MonoBehaviour {

	public Material Block_Base;

	public Material[] Block_Lv;
	private int level;
	private bool isActiveChange;

	// Use this for initialization
	void Start () {
		isActiveChange = false;
		Block_Base.color = Block_Lv[0].color;
	}

	void BlockLevelUp(){
		level = (level+1)%Block_Lv.Length;
		if(level <= Block_Lv.Length-1){
			isActiveChange = true;
		}
	}

	void FixedUpdate(){
		if(isActiveChange){
			if(Vector4.Distance(Block_Base.color,Block_Lv[level].color) < 0.01f){
				Block_Base.color = Block_Lv[level].color;
				isActiveChange = false;
				return;
			}
			Block_Base.color = Vector4.Lerp(Block_Base.color,Block_Lv[level].color, 1f*Time.deltaTime);

		}
	}
}
