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

	/// <summary>Starts the game at the scene; a new data folder unless keepData.</summary>
	public static void Start(int scene = 0, bool keepData = false)
	{
		if (!keepData) DataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(DataPath);
		Application.dataPath = DataPath;
		Engine.Echo = false;
		Scenes.Start(scene);
	}

	public static string Do(params string[] commands)
	{
		return string.Concat(commands.SelectMany(c => c.Split('\n')).Select(Player.Run));
	}

	public static StatusScript Status
	{
		get { GameObject g = GameObject.Find("Status(Clone)"); return g == null ? null : g.GetComponent<StatusScript>(); }
	}

	/// <summary>A new game from the title, in the menu with its first tutorial picture closed.</summary>
	public static void NewGameInMenu()
	{
		Start();
		Do("click 1045 376", CloseTutorial);
	}

	/// <summary>Waits for a tutorial picture to fade in, then a key closes it.</summary>
	public const string CloseTutorial = "wait 1.1\nkey space\nwait 0.4";

	public static bool Drawn(string content) { return GUI.Drawn.Any(r => r.content == content); }
	public static bool Logged(string line) { return Engine.Log.Contains(line); }
}
