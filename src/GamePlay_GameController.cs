/*
 * Runs one round. The score comes from the ball's height and raises the camera speed and the block
 * level at set steps. GameOver, sent by the ball, stops play, saves the best score and shows the
 * game-over UI.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlay_GameController : MonoBehaviour {

	public GameObject Playing;
	public GameObject GameOver_UI;
	public GameObject QuitGameUI;
	public Text GameOver_BestScore_Show;
	public Text GameOver_Score_Show;
	public Text Score_Show;
	public GameObject player;
	public GameObject ObstacleGenerator;
	public GameObject MyCamera;
	public GameObject ThemeController;
	public AudioSource DeadSound;

	/// <summary>
	/// Because the field is static, it counts rounds across scene reloads. Every third game over
	/// sends ShowAdsOnFail to the ad object, if that object exists.
	/// </summary>
	public static int count;
	private int Score;
	private bool isGameOver;
	private bool isQuitGame;

	void Start(){
		count++;
		SetInitial();
	}

	void FixedUpdate () {
		CheckScore();
		CheckQuitGame();

	}

	void SetInitial(){
		Playing.SetActive(true);
		Playing.SendMessage("RunAnimationStart");
		GameOver_UI.SetActive(false);
		QuitGameUI.SetActive(false);
	}

	void CheckQuitGame(){
		// The quit check comes before the flag is set, so the press that opens the prompt does not
		// also quit.
		if (Input.GetKeyDown(KeyCode.Escape) && isQuitGame) {
			Application.Quit();
		}
		if (Input.GetKeyDown(KeyCode.Escape) && !isQuitGame) {
			isQuitGame = true;
			QuitGameUI.SetActive(true);
			QuitGameUI.SendMessage("RunAnimationStart");
		}
	}

	public void CancelQuitGame(){
		isQuitGame = false;
		QuitGameUI.SetActive(false);
	}

	void CheckScore(){
		if(isGameOver){
			return;
		}
		// The score is the absolute value of y/2 - 1, so y = 12 gives 5. Work runs only when the
		// score changes, so each multiple of 5 and each multiple of 50 acts once.
		if(Score != (int)Mathf.Abs(-1+player.transform.position.y/2)){
			Score = (int)Mathf.Abs(-1+player.transform.position.y/2);
			Score_Show.text = "SCORE : "+Score;
			//Speed UP
			if(Score%5 == 0 && Score != 0){

				MyCamera.SendMessage("SpeedUp");
			}
			//Level - Cube Up
			if(Score%50 == 0 && Score != 0){
				ThemeController.SendMessage("BlockLevelUp");
			}
		}
	}

	void GameOver(){
		DeadSound.Play();
		Playing.SetActive(false);
		isGameOver = true;
		// The best score is saved before its text is set, so a new record shows at once.
		SetAllStatus();
		Destroy(ObstacleGenerator);
		MyCamera.SendMessage("SetStop");
		if(count%3 == 0){
			if(GameObject.Find("AdmobInterstitial")){
				GameObject.Find("AdmobInterstitial").SendMessage("ShowAdsOnFail");
			}
		}
		GameOver_UI.SetActive(true);
		GameOver_UI.SendMessage("RunAnimationStart");
		GameOver_BestScore_Show.text = "BEST SCORE : "+PlayerPrefs.GetInt("BestScore");
		GameOver_Score_Show.text = "SCORE : "+Score;
	}

	void SetAllStatus(){
		if(Score > PlayerPrefs.GetInt("BestScore")){
			PlayerPrefs.SetInt("BestScore",Score);
		}
		MyGooglePlayServiceUtil.CheckAllAchievementAndLeaderBoard();
	}

}
