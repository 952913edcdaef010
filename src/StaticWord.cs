using UnityEngine;

public class StaticWord : MonoBehaviour {
	// The scene the loading scenes open next.
	public static string loadingSceneName = "EagleBattle";

	// The game's store page; the app id is a placeholder.
	public static string androidMarket = "market://details?id=com.yourcompany.yourgame";
}
