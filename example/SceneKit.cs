using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Blank placeholders for the art and plain UI objects the scene builders need.
/// </summary>
public static class SceneKit {
	public static GameObject Make(string name, Transform parent = null, bool active = true){
		GameObject go = new GameObject(name);
		if(parent != null){
			go.transform.SetParent(parent, false);
		}
		go.SetActive(active);
		return go;
	}

	public static T Add<T>(string name, Transform parent = null) where T : Component {
		return Make(name, parent).AddComponent<T>();
	}

	public static Text Label(string name, Transform parent = null){
		return Add<Text>(name, parent);
	}

	public static AudioClip Clip(){
		return new AudioClip();
	}

	public static Sprite Art(){
		return new Sprite();
	}

	/// <summary>An object made at (x, y).</summary>
	public static GameObject Mark(string name, Transform parent, float x, float y){
		GameObject go = Make(name, parent);
		go.transform.position = new Vector3(x, y, 0f);
		return go;
	}

	/// <summary>A banner text that shows, fades and hides (FadeEffectShowText_Effect).</summary>
	public static FadeEffectShowText_Effect Banner(string name, Transform parent){
		GameObject go = Make(name, parent, false);
		FadeEffectShowText_Effect banner = go.AddComponent<FadeEffectShowText_Effect>();
		banner.show_text = go.AddComponent<Text>();
		banner.sound_1 = Clip();
		banner.sound_2 = Clip();
		return banner;
	}
}
