/*
 * Turns each command line into the input a player would give and reports how the screen's texts
 * changed in response. Execute splits the line into words, picks an action by the first word,
 * drives Host or SceneButtons, lets frames run, then calls Changes. Changes compares every active
 * Text, keyed by its path of object names, with a snapshot held in two static fields from the
 * previous call. Start clears the host, the button registry and that snapshot before loading a
 * scene, so the first report after it lists the scene and all its texts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's commands: each line becomes the clicks, taps, keys and waits a player would give.
/// After each command the texts that changed on screen are told.
/// </summary>
public static class Commands {
	public const string Help = "buttons | click NAME [times] | tap OBJECT | wait SECONDS | key KEY | tilt X | climb UNITS | screen | pause | resume | quit";

	/// <summary>
	/// Path to last reported text; each Changes call replaces the whole dictionary with what it
	/// just saw.
	/// </summary>
	static Dictionary<string, string> shown = new Dictionary<string, string>();
	/// <summary>
	/// Starts empty, so the first Changes after Start always reports the loaded scene's name.
	/// </summary>
	static string shownScene = "";

	/// <summary>Starts a scene afresh (a new run of the program).</summary>
	public static void Start(string scene){
		Host.Reset();
		SceneButtons.Clear();
		Scenes.RegisterAll();
		shown.Clear();
		shownScene = "";
		Host.LoadScene(scene);
		Host.RunFrames(1);
	}

	public static string Execute(string line){
		string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if(words.Length == 0){
			return "";
		}
		// The arguments are joined again with single spaces, so "click  more   games" asks for the
		// button "more games".
		string rest = string.Join(" ", words.Skip(1));
		StringBuilder output = new StringBuilder();
		switch(words[0]){
		case "buttons":
			// "buttons" and "screen" return here without calling Changes, so they leave the
			// snapshot untouched.
			output.AppendLine(string.Join(", ", SceneButtons.Names.Where(SceneButtons.IsShown)));
			return output.ToString();
		case "screen":
			output.AppendLine("scene: " + Application.loadedLevelName);
			foreach(KeyValuePair<string, string> text in ScreenTexts()){
				output.AppendLine(text.Key + ": " + text.Value);
			}
			return output.ToString();
		case "click":
			int times = 1;
			// The last word is a count only when there are at least two arguments and the whole
			// rest is not itself a button name. "click retry 3" clicks retry three times; "click
			// 3" clicks a button named "3". A count of 0 or less clicks nothing.
			if(words.Length > 2 && !SceneButtons.Names.Contains(rest) && int.TryParse(words[words.Length - 1], out times)){
				rest = string.Join(" ", words.Skip(1).Take(words.Length - 2));
			}else{
				times = 1;
			}
			for(int i = 0; i < times; i++){
				// The first click that fails ends the loop, so later repeats are not tried.
				if(!SceneButtons.Click(rest)){
					output.AppendLine("no button shown: " + rest);
					break;
				}
				Host.RunFrames(1);
			}
			break;
		case "tap":
			GameObject target = GameObject.Find(rest);
			if(target == null){
				output.AppendLine("nothing to tap: " + rest);
				break;
			}
			Host.Tap(target);
			Host.RunFrames(1);
			break;
		case "wait":
			Host.RunSeconds(Number(rest));
			break;
		case "key":
			KeyCode key;
			if(!Enum.TryParse(rest, true, out key)){
				output.AppendLine("no such key: " + rest);
				break;
			}
			Host.PressKey(key);
			Host.RunFrames(1);
			break;
		case "tilt":
			Host.Acceleration = new Vector3(Number(rest), 0, 0);
			break;
		case "climb":
			// A bounce would lift the ball in Unity; here the player lifts it by hand.
			GameObject ball = GameObject.Find(BallPlayScene.BallName);
			if(ball == null){
				output.AppendLine("no ball");
				break;
			}
			// Math.Max turns a negative climb into 0.
			ball.transform.position += new Vector3(0, Math.Max(0, Number(rest)), 0);
			Host.RunFrames(1);
			break;
		case "pause":
			Host.Pause(true);
			break;
		case "resume":
			Host.Pause(false);
			break;
		case "quit":
			Host.Quit();
			return "quit\n";
		default:
			output.AppendLine("commands: " + Help);
			return output.ToString();
		}
		output.Append(Changes());
		return output.ToString();
	}

	static float Number(string text){
		float value;
		// If parsing fails, value is left at 0, so "wait x" waits no time and "tilt x" sets the
		// tilt to 0.
		float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
		return value;
	}

	/// <summary>Every active Text, by its path of object names.</summary>
	public static List<KeyValuePair<string, string>> ScreenTexts(){
		List<KeyValuePair<string, string>> texts = new List<KeyValuePair<string, string>>();
		// ToList takes a copy, and the loop walks that copy.
		foreach(GameObject go in Host.AllObjects.ToList()){
			Text text = go.GetComponent<Text>();
			if(text != null && go.activeInHierarchy){
				texts.Add(new KeyValuePair<string, string>(PathOf(go.transform), text.text));
			}
		}
		return texts;
	}

	/// <summary>The text of the first active Text whose path ends with the given name.</summary>
	public static string TextOf(string name){
		foreach(KeyValuePair<string, string> text in ScreenTexts()){
			// "Score" matches "Canvas/Playing/Score" but not "Canvas/HighScore".
			if(text.Key == name || text.Key.EndsWith("/" + name)){
				return text.Value;
			}
		}
		return null;
	}

	static string PathOf(Transform t){
		return t.parent == null ? t.gameObject.name : PathOf(t.parent) + "/" + t.gameObject.name;
	}

	/// <summary>What changed on screen since the last look.</summary>
	public static string Changes(){
		StringBuilder output = new StringBuilder();
		if(Application.loadedLevelName != shownScene){
			shownScene = Application.loadedLevelName;
			// On a new scene the snapshot is cleared before the comparison. The old scene's texts
			// are not reported as hidden, and every current text is reported.
			shown.Clear();
			output.AppendLine("scene: " + shownScene);
		}
		Dictionary<string, string> now = new Dictionary<string, string>();
		foreach(KeyValuePair<string, string> text in ScreenTexts()){
			// When two objects share a path, only the first one found is compared and kept.
			if(now.ContainsKey(text.Key)){
				continue;
			}
			now[text.Key] = text.Value;
			string before;
			if(!shown.TryGetValue(text.Key, out before) || before != text.Value){
				output.AppendLine(text.Key + ": " + text.Value);
			}
		}
		foreach(string gone in shown.Keys.Where(k => !now.ContainsKey(k))){
			output.AppendLine(gone + ": (hidden)");
		}
		shown = now;
		return output.ToString();
	}
}
