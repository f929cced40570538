// The start: does the Unity player's part. It registers the four scenes by build index, opens
// scene 0, runs 60 frames a second of game time and reads one command a line from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;

public class Program
{
	public static void Main(string[] args)
	{
		HostGame game = new HostGame();
		game.Start();
		string line;
		while (!game.Quit && (line = Console.ReadLine()) != null)
		{
			string output = game.Execute(line);
			if (output.Length > 0) Console.Write(output);
		}
	}
}

/// <summary>The player program: scenes, the frame loop and the commands.</summary>
public class HostGame
{
	public const float FrameTime = 1f / 60f;

	public bool Quit { get; private set; }

	/// <summary>Registers the scenes in build order and opens scene 0.</summary>
	public void Start()
	{
		Engine.Reset();
		Engine.RegisterScene(0, "MainMenu", MenuScenes.BuildMainMenu);
		Engine.RegisterScene(1, "MenuPage", MenuScenes.BuildMenuPage);
		Engine.RegisterScene(2, "Loading", MenuScenes.BuildLoading);
		Engine.RegisterScene(3, "GameScene", GameScene.Build);
		Engine.QuitRequested += () => Quit = true;
		Engine.LoadNow(0);
	}

	public void Frame()
	{
		Engine.Frame(FrameTime);
	}

	/// <summary>Runs frames for that many seconds of game time.</summary>
	public void Wait(float seconds)
	{
		int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
		for (int i = 0; i < frames && !Quit; i++) Frame();
	}

	/// <summary>Runs one command line and returns what it prints.</summary>
	public string Execute(string line)
	{
		string[] words = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#")) return "";
		try
		{
			switch (words[0])
			{
			case "wait": Wait(ParseFloat(words[1])); return "";
			case "click": return Click(words[1], words[2]);
			case "key": return Key(words[1]);
			case "tap": Tap(ParseFloat(words[1]), ParseFloat(words[2])); return "";
			case "swipe": Swipe(ParseFloat(words[1]), ParseFloat(words[2]), ParseFloat(words[3]), ParseFloat(words[4])); return "";
			case "hold": Hold(ParseFloat(words[1]), ParseFloat(words[2]), ParseFloat(words[3])); return "";
			case "tilt": Input.acceleration = new Vector3(ParseFloat(words[1]), 0f, 0f); return "";
			case "show": return Show();
			case "quit": Quit = true; return "";
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
		{
			return "bad arguments: " + line.Trim() + "\n";
		}
		return "unknown command: " + words[0] + "\n";
	}

	static float ParseFloat(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>What an NGUI button's onClick does: calls the public method on a component of the active object.</summary>
	public string Click(string objectName, string method)
	{
		GameObject go = GameObject.Find(objectName);
		if (go == null) return "no active object: " + objectName + "\n";
		foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null);
			if (m == null) continue;
			try { m.Invoke(b, null); }
			catch (TargetInvocationException e) { UnityEngine.Debug.LogException(e.InnerException); }
			Frame();
			return "";
		}
		return "no method " + method + " on " + objectName + "\n";
	}

	/// <summary>The key goes down for one frame and up the next.</summary>
	public string Key(string name)
	{
		KeyCode code;
		if (!Enum.TryParse(name, true, out code)) return "unknown key: " + name + "\n";
		Input.PressKey(code);
		Frame();
		Input.ReleaseKey(code);
		Frame();
		return "";
	}

	static Touch MakeTouch(float x, float y, Vector2 delta, TouchPhase phase)
	{
		return new Touch { position = new Vector2(x, y), deltaPosition = delta, deltaTime = FrameTime, phase = phase };
	}

	void TouchFrame(Touch t)
	{
		Input.SetTouches(t);
		Frame();
	}

	void Release()
	{
		Input.SetTouches();
		Frame();
	}

	public void Tap(float x, float y)
	{
		TouchFrame(MakeTouch(x, y, Vector2.zero, TouchPhase.Began));
		TouchFrame(MakeTouch(x, y, Vector2.zero, TouchPhase.Ended));
		Release();
	}

	public void Swipe(float x1, float y1, float x2, float y2)
	{
		const int steps = 6;
		TouchFrame(MakeTouch(x1, y1, Vector2.zero, TouchPhase.Began));
		Vector2 step = new Vector2((x2 - x1) / steps, (y2 - y1) / steps);
		for (int i = 1; i <= steps; i++)
			TouchFrame(MakeTouch(x1 + step.x * i, y1 + step.y * i, step, TouchPhase.Moved));
		TouchFrame(MakeTouch(x2, y2, Vector2.zero, TouchPhase.Ended));
		Release();
	}

	public void Hold(float x, float y, float seconds)
	{
		TouchFrame(MakeTouch(x, y, Vector2.zero, TouchPhase.Began));
		int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
		for (int i = 1; i < frames; i++) TouchFrame(MakeTouch(x, y, Vector2.zero, TouchPhase.Stationary));
		TouchFrame(MakeTouch(x, y, Vector2.zero, TouchPhase.Ended));
		Release();
	}

	/// <summary>
	/// The screen as text: scene and game time, each active label and sprite, animator bools that are
	/// true, running tweens, then PlayerPrefs.
	/// </summary>
	public string Show()
	{
		StringBuilder sb = new StringBuilder();
		sb.AppendFormat(CultureInfo.InvariantCulture, "scene {0} ({1}) time {2:F2}\n", Application.loadedLevel, Application.loadedLevelName, Time.time);
		foreach (GameObject go in Engine.Objects())
		{
			if (!go.activeInHierarchy) continue;
			foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
			{
				if (b is UILabel) sb.Append("label ").Append(Path(go)).Append(": ").Append(((UILabel)b).text).Append('\n');
				else if (b is UISprite)
					sb.AppendFormat(CultureInfo.InvariantCulture, "sprite {0}: {1} fill {2:F2}\n", Path(go), ((UISprite)b).spriteName, ((UISprite)b).fillAmount);
				else if (b is UITweener && ((UITweener)b).isRunning) sb.Append("tween ").Append(Path(go)).Append('\n');
			}
			Animator anim = go.GetComponent<Animator>();
			if (anim != null)
				foreach (string name in anim.TrueBools()) sb.Append("animator ").Append(Path(go)).Append(": ").Append(name).Append('\n');
		}
		foreach (KeyValuePair<string, string> kv in PlayerPrefs.All()) sb.Append("pref ").Append(kv.Key).Append(" = ").Append(kv.Value).Append('\n');
		return sb.ToString();
	}

	static string Path(GameObject go)
	{
		string path = go.name;
		for (Transform t = go.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
		return path;
	}
}
