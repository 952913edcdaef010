// Stand-in for the Google Play games services helper: no sign-in or leaderboard here,
// it logs what it would send.
using UnityEngine;

public static class MyGooglePlayServiceUtil {
	public static void ShowLeaderboard(){
		Debug.Log("Play games: show leaderboard");
	}

	public static void CheckAllAchievementAndLeaderBoard(){
		Debug.Log("Play games: report best score " + PlayerPrefs.GetInt("BestScore"));
	}
}
