// The host's part: builds the scene asked for, then plays the player's commands, one a line,
// from a file or standard input.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		int scene = 0;
		string file = null;
		Application.dataPath = Directory.GetCurrentDirectory();
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--scene") scene = int.Parse(args[++i]);
			else if (args[i] == "--data") Application.dataPath = Path.GetFullPath(args[++i]);
			else file = args[i];
		}
		Scenes.Start(scene);
		TextReader input = file == null ? Console.In : new StreamReader(file);
		string line;
		while (!Engine.QuitRequested && (line = input.ReadLine()) != null)
		{
			try { Console.Write(Player.Run(line)); }
			catch (Exception e) { Console.WriteLine("error: " + e.Message); }
		}
		return 0;
	}
}
