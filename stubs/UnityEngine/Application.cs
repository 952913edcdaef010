// Part of a plain stand-in for the Unity engine, which does not run here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Application
	{
		// Inside a frame the load happens at its end; outside one, at once.
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }

		public static AsyncOperation LoadLevelAsync(string name) { return Engine.RequestLoadAsync(name); }

		public static string loadedLevelName { get { return Engine.loadedLevelName; } }

		/// <summary>
		/// This stub only logs the URL. Unity opens it in the browser or store.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }

		// The quit itself (OnApplicationQuit, then every object destroyed) follows at the end of the frame.
		public static void Quit() { Engine.quitRequested = true; }

		// UNITY_PERSISTENT_DATA_PATH if set, else "save" under the working directory.
		public static string persistentDataPath
		{
			get
			{
				// Unity gives a fixed folder per platform and ignores environment variables; this
				// stub uses its own folder instead.
				string dir = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(dir))
					dir = Path.Combine(Directory.GetCurrentDirectory(), "save");
				dir = Path.GetFullPath(dir);
				Directory.CreateDirectory(dir);
				return dir;
			}
		}
	}

	// Kept in persistentDataPath/PlayerPrefs.txt, one "key<TAB>type<TAB>value" per line, written on each change.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;
		static string loadedFrom;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		internal static void Unload() { values = null; }

		static Dictionary<string, object> Values
		{
			get
			{
				string path = FilePath;
				if (values == null || loadedFrom != path)
					Load(path);
				return values;
			}
		}

		static void Load(string path)
		{
			values = new Dictionary<string, object>();
			loadedFrom = path;
			if (!File.Exists(path))
				return;
			foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
			{
				string[] parts = line.Split('\t');
				if (parts.Length != 3)
					continue;
				string key = Unescape(parts[0]), value = Unescape(parts[2]);
				switch (parts[1])
				{
					case "int":
						values[key] = int.Parse(value, CultureInfo.InvariantCulture);
						break;
					default:
						values[key] = value;
						break;
				}
			}
		}

		static void Save()
		{
			var sb = new StringBuilder();
			foreach (var kv in values)
			{
				string type = kv.Value is int ? "int" : "string";
				string text = Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
				sb.Append(Escape(kv.Key)).Append('\t').Append(type).Append('\t').Append(Escape(text)).Append('\n');
			}
			File.WriteAllText(FilePath, sb.ToString(), Encoding.UTF8);
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

		static string Unescape(string s)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length)
				{
					char n = s[++i];
					sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
				}
				else
					sb.Append(c);
			}
			return sb.ToString();
		}

		static void Set(string key, object value)
		{
			Values[key] = value;
			// Each set writes the whole file at once. Unity keeps changes in memory until
			// PlayerPrefs.Save or quit.
			Save();
		}

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }

		public static int GetInt(string key) { return Values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static string GetString(string key) { return Values.TryGetValue(key, out object v) && v is string s ? s : ""; }

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Write(Text(message)); }
		public static void LogError(object message) { Write("Error: " + Text(message)); }

		static string Text(object message) { return message == null ? "Null" : Convert.ToString(message, CultureInfo.InvariantCulture); }

		static void Write(string line)
		{
			Engine.logLines.Add(line);
			Console.Out.WriteLine(line);
		}
	}

	public static class Input
	{
		// True in the frame after the host pressed the key.
		public static bool GetKeyDown(KeyCode key) { return Engine.keysDown.Contains(key); }

		public static Vector3 acceleration { get { return Engine.acceleration; } }
	}

	public static class Time
	{
		// One frame is one fixed step, so runs repeat exactly.
		public static float deltaTime { get { return Engine.Step; } }
		public static float fixedDeltaTime { get { return Engine.Step; } }
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>
	/// Empty in this stub. Unity's SceneManager has LoadScene, GetActiveScene and other members.
	/// </summary>
	public static class SceneManager
	{
	}
}
