/*
 * Loads the scene named StaticWord.loadingSceneName asynchronously on start; the coroutine only
 * waits for the load to finish.
 */
using UnityEngine;
using System.Collections;

public class EagleLoadingBetween : MonoBehaviour {
	AsyncOperation async;

	void Start()
	{
		StartCoroutine("LoadLevel");
	}

	IEnumerator LoadLevel(){
		async = Application.LoadLevelAsync(StaticWord.loadingSceneName);
		while(!async.isDone){
			yield return null;
		}
	}
}
