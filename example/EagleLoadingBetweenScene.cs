using UnityEngine;

/// <summary>
/// The loading scene between the battle and the collect scene: EagleLoadingBetween opens
/// StaticWord.loadingSceneName.
/// </summary>
public static class EagleLoadingBetweenScene {
	public static void Build(){
		Camera camera = SceneKit.Add<Camera>("Main Camera");
		camera.gameObject.tag = "MainCamera";
		SceneKit.Label("Title", SceneKit.Make("Canvas").transform).text = "LOADING";
		SceneKit.Add<EagleLoadingBetween>("LoadingBetween");
	}
}
