using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share the one engine, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh engine for each test, with its own PlayerPrefs file and player log.
/// </summary>
public abstract class EngineTest : IDisposable
{
	readonly string dir;

	protected EngineTest()
	{
		dir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		Environment.SetEnvironmentVariable("PLAYERPREFS", Path.Combine(dir, "playerprefs.txt"));
		UnityEngine.Debug.LogPath = Path.Combine(dir, "player.log");
		Engine.Reset();
		UnityEngine.Random.InitState(7);
	}

	protected string PlayerLog
	{
		get { return File.Exists(UnityEngine.Debug.LogPath) ? File.ReadAllText(UnityEngine.Debug.LogPath) : ""; }
	}

	/// <summary>Runs frames of 1/60 s for that many seconds.</summary>
	protected static void Run(float seconds)
	{
		for (int i = 0; i < (int)Math.Round(seconds * 60f); i++) Engine.Frame(HostGame.FrameTime);
	}

	/// <summary>Makes objects as a scene does: their scripts wake once build returns.</summary>
	protected static void Scene(Action build)
	{
		Engine.RegisterScene(9, "Test", build);
		Engine.LoadNow(9);
	}

	public void Dispose()
	{
		Engine.Reset();
		try { Directory.Delete(dir, true); } catch (IOException) { }
	}
}
