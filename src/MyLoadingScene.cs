/*
 * Loads the scene named StaticWord.loadingSceneName asynchronously and passes its progress to the
 * loading bar every frame until the load is done.
 */
using UnityEngine;
using System.Collections;

public class MyLoadingScene : MonoBehaviour 
{
	public UnityEngine.UI.UILoadingBar loadingObj;
	AsyncOperation async;
	
	void Start() 
	{
		StartCoroutine("LoadLevelWithBar");
	}
	
	IEnumerator LoadLevelWithBar()
	{
		async = Application.LoadLevelAsync(StaticWord.loadingSceneName);
		while(!async.isDone)
		{
			loadingObj.SetFillAmount(async.progress);
			yield return null;
		}
	}
}
