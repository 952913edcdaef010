/*
 * Handles the game-over buttons. Each plays the click sound, then reloads the current scene, loads
 * the home scene, shows the leaderboard or opens a store page.
 */
using UnityEngine;
using System.Collections;

public class GamePlay_ButtonController : MonoBehaviour {

	public AudioSource ClickSound;
	public string HomeSceneName;
	public void GameOver_Retry()
	{
		ClickSound.Play ();
		StartCoroutine("LoadScene", Application.loadedLevelName);
	}
	public void GameOver_Home()
	{
		ClickSound.Play ();
		StartCoroutine("LoadScene", HomeSceneName);
	}

	public void GameOver_LeaderBoard()
	{
		ClickSound.Play ();
		MyGooglePlayServiceUtil.ShowLeaderboard();
	}

	public void GameOver_Rate()
	{
		ClickSound.Play ();
		Application.OpenURL(StaticWord.androidMarket);
	}

	public void GameOver_MoreGame()
	{
		ClickSound.Play ();
		Application.OpenURL("market://search?q=pub:alreVan");
	}
	
	IEnumerator LoadScene(string sceneName)
	{
		// BeginFade returns the fade duration, and the scene loads only after that wait.
		float waitTime = gameObject.GetComponent<Fading>().BeginFade(1);
		yield return new WaitForSeconds(waitTime);
		Application.LoadLevel(sceneName);
	}
}
