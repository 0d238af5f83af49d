// The start: loads the Start scene and takes one command a line from standard input.
using System;
using UnityEngine;

static class Program
{
	static void Main ()
	{
		Scenes.Register();
		Player.Load("Start");
		Console.WriteLine("loaded Start");
		string line;
		while (!Player.quitRequested && (line = Console.ReadLine()) != null)
		{
			string level = Application.loadedLevelName;
			string output = Host.Run(line);
			if (output != null)
				Console.WriteLine(output);
			if (Application.loadedLevelName != level)
				Console.WriteLine("loaded " + Application.loadedLevelName);
		}
		if (Player.quitRequested)
			Console.WriteLine("quit");
	}
}
