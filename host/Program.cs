// Starts the game at a scene (default: the splash scene Start) and runs the host's commands read
// from standard input, one a line, until quit or the end of the input.
using System;
using UnityEngine;

namespace Host
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			Scenes.Register();
			string scene = args.Length > 0 ? args[0] : "Start";
			if (!Engine.HasScene(scene)) {
				Console.Error.WriteLine("no scene " + scene);
				return 1;
			}
			Engine.LoadNow(scene);
			Engine.Step();
			string line;
			while (!Engine.quitRequested && (line = Console.ReadLine()) != null) {
				try {
					Commands.Run(line);
				} catch (Exception e) {
					Engine.Log("error: " + e.Message);
				}
			}
			return 0;
		}
	}
}
