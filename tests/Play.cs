using System;
using System.IO;
using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh start of the game in an empty data folder holding the given saved data, driven by the
/// start program's commands.
/// </summary>
public class Play : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();
	public readonly string folder = Path.Combine(Path.GetTempPath(), "hillclimb-test-" + Guid.NewGuid().ToString("N"));

	public Play(string scene, params string[] prefs)
	{
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", folder);
		Directory.CreateDirectory(folder);
		File.WriteAllLines(Path.Combine(folder, "PlayerPrefs.txt"), prefs);
		Host.Reset();
		Scenes.Register();
		Console.SetOut(output);
		Host.Load(scene);
		Host.Frame();
	}

	public static string Int(string key, int value) { return "int\t" + key + "\t" + value; }

	public static string Str(string key, string value) { return "string\t" + key + "\t" + value; }

	/// <summary>
	/// Runs the commands; gives all that was printed since the last call, and fails on any
	/// exception the scripts threw.
	/// </summary>
	public string Run(params string[] commands)
	{
		foreach (string command in commands)
			Commands.Run(command);
		string text = output.ToString();
		output.GetStringBuilder().Clear();
		Assert.Empty(Host.errors);
		return text;
	}

	public void Dispose()
	{
		Console.SetOut(console);
		Directory.Delete(folder, true);
	}
}
