using System;
using StandIn;

/// <summary>
/// Starts the game on the engine stand-in: registers the scenes, loads the title, then carries out
/// the commands read from standard input until `quit`, the game quits, or the input ends.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Console.WriteLine(Commands.Help);
		Scenes.Register();
		Host.Load("titleScene");
		Host.Frame();
		string line;
		while ((line = Console.ReadLine()) != null && Commands.Run(line)) {
		}
		if (!Host.quit)
			UnityEngine.PlayerPrefs.Save();
	}
}
