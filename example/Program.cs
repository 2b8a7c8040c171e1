// The start: loads a scene (default "MainMenu") and reads commands, one a line, from standard input.
using System;

namespace Host
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			Scenes.Setup(args.Length > 0 ? args[0] : "MainMenu");
			UnityEngine.Engine.Frame();
			string line;
			while (!UnityEngine.Application.quitRequested && (line = Console.ReadLine()) != null)
			{
				if (line.Trim() == "quit") break;
				Console.WriteLine(Commands.Run(line));
			}
			return 0;
		}
	}
}
