using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the start's scenes and commands, in a fresh data folder.</summary>
public static class Play
{
	public static string DataPath;

	public static void Start(int scene = 0)
	{
		DataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(DataPath);
		Application.dataPath = DataPath;
		Engine.Echo = false;
		Scenes.Start(scene);
	}

	public static string Do(params string[] commands)
	{
		return string.Concat(commands.Select(Player.Run));
	}

	public static StatusScript Status
	{
		get { GameObject g = GameObject.Find("Status(Clone)"); return g == null ? null : g.GetComponent<StatusScript>(); }
	}

	public static bool Drawn(string content) { return GUI.Drawn.Any(r => r.content == content); }
	public static bool Logged(string line) { return Engine.Log.Contains(line); }
}
