using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The first scene: a loading bar (MyLoadingScene with a UILoadingBar) that opens
/// StaticWord.loadingSceneName. It also carries the debug components: DebugFrameRate and
/// CheckUIPosition log each frame while the bar fills, CheckValue logs its values once at start.
/// The scene lasts only the few frames of the load, so their lines stay few.
/// </summary>
public static class LoadingScene {
	public static void Build(){
		Camera camera = SceneKit.Add<Camera>("Main Camera");
		camera.gameObject.tag = "MainCamera";

		GameObject canvas = SceneKit.Make("Canvas");
		UILoadingBar loadingBar = SceneKit.Add<UILoadingBar>("LoadingBar", canvas.transform);
		loadingBar.bar = SceneKit.Add<Image>("Bar", loadingBar.transform);
		loadingBar.bar.fillAmount = 0f;
		loadingBar.percent_text = SceneKit.Label("Percent", loadingBar.transform);
		loadingBar.percent_text.text = "0%";
		SceneKit.Label("Title", canvas.transform).text = "LOADING";

		MyLoadingScene loading = SceneKit.Add<MyLoadingScene>("LoadingScene");
		loading.loadingObj = loadingBar;

		// Debug components: the UI check sits on the bar it reports on.
		GameObject debug = SceneKit.Make("Debug");
		debug.AddComponent<DebugFrameRate>();
		debug.AddComponent<CheckValue>();
		loadingBar.gameObject.AddComponent<CheckUIPosition>();
		loadingBar.transform.position = new Vector3(0f, -3f, 0f);
	}
}
