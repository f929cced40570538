// Stand-in for the Unity engine's static services: Application (scenes by build index or name),
// Time, PlayerPrefs (kept in a file), Screen, Debug (the player log), Handheld and AudioListener.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public enum RuntimePlatform { WindowsEditor, Android, IPhonePlayer }

	public enum AndroidActivityIndicatorStyle { DontShow = -1, Large = 0, InversedLarge = 1, Small = 2, InversedSmall = 3 }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		/// <summary>
		/// Both values are fixed here, so code always takes the Android, non-editor branch. Unity
		/// reports the platform actually running.
		/// </summary>
		public static bool isEditor { get { return false; } }
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		public static void LoadLevel(int index) { Engine.RequestLoad(index); }
		public static void LoadLevel(string name) { Engine.RequestLoad(Engine.SceneIndex(name)); }
		public static AsyncOperation LoadLevelAsync(string name) { return Engine.RequestLoadAsync(Engine.SceneIndex(name)); }

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Engine.Quit();
		}
	}

	public static class Time
	{
		static float timeScaleValue = 1f;
		static float frameDelta;

		public static float time { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float fixedDeltaTime = 0.02f;
		internal static bool inFixedStep;

		public static float deltaTime { get { return inFixedStep ? fixedDeltaTime : frameDelta; } }

		public static float timeScale
		{
			get { return timeScaleValue; }
			set { timeScaleValue = Math.Max(0f, value); }
		}

		internal static void BeginFrame(float dt)
		{
			realtimeSinceStartup += dt;
			unscaledDeltaTime = dt;
			frameDelta = dt * timeScaleValue;
			time += frameDelta;
		}

		internal static void ResetClock()
		{
			time = 0f;
			realtimeSinceStartup = 0f;
			frameDelta = 0f;
			timeScaleValue = 1f;
			inFixedStep = false;
		}
	}

	/// <summary>Kept in playerprefs.txt in the working directory, or the file named by PLAYERPREFS.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string loadedFrom;

		static string FilePath
		{
			get
			{
				string p = Environment.GetEnvironmentVariable("PLAYERPREFS");
				return string.IsNullOrEmpty(p) ? Path.Combine(Directory.GetCurrentDirectory(), "playerprefs.txt") : p;
			}
		}

		static Dictionary<string, string> Values
		{
			get
			{
				string path = FilePath;
				if (values != null && loadedFrom == path) return values;
				values = new Dictionary<string, string>();
				loadedFrom = path;
				if (File.Exists(path))
					foreach (string line in File.ReadAllLines(path))
					{
						int tab = line.IndexOf('\t');
						if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1).Replace("\\n", "\n");
					}
				return values;
			}
		}

		static void Save()
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, string> kv in Values)
				sb.Append(kv.Key).Append('\t').Append(kv.Value.Replace("\n", "\\n")).Append('\n');
			File.WriteAllText(FilePath, sb.ToString());
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			string v;
			int i;
			return Values.TryGetValue(key, out v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? i : defaultValue;
		}
		public static void SetInt(string key, int value)
		{
			Values[key] = value.ToString(CultureInfo.InvariantCulture);
			// Every Set rewrites the whole file at once. Unity keeps changes in memory until
			// PlayerPrefs.Save or quitting.
			Save();
		}
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue)
		{
			string v;
			return Values.TryGetValue(key, out v) ? v : defaultValue;
		}
		public static void SetString(string key, string value)
		{
			Values[key] = value;
			Save();
		}

		/// <summary>Every key and its value, in name order (the host's show command).</summary>
		public static IEnumerable<KeyValuePair<string, string>> All()
		{
			List<KeyValuePair<string, string>> all = new List<KeyValuePair<string, string>>(Values);
			all.Sort((a, b) => string.CompareOrdinal(a.Key, b.Key));
			return all;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1280 by 720 here. Unity reports the real display size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static int sleepTimeout;
	}

	public static class Debug
	{
		/// <summary>player.log in the working directory.</summary>
		public static string LogPath = "player.log";

		public static void Log(object message) { Write(message == null ? "Null" : message.ToString()); }
		public static void LogError(object message) { Write("Error: " + message); }
		public static void LogException(Exception e) { Write("Exception: " + e); }
		/// <summary>
		/// Empty here. In Unity these draw lines in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }

		static void Write(string line)
		{
			try { File.AppendAllText(LogPath, line + Environment.NewLine); }
			catch (IOException) { }
		}
	}

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() { }
		public static void StopActivityIndicator() { }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		/// <summary>
		/// This texture stores no pixels: the constructor, SetPixel and Apply do nothing, unlike
		/// Unity's.
		/// </summary>
		public Texture2D(int width, int height) { }
		public void SetPixel(int x, int y, Color color) { }
		public void Apply() { }
	}
}
