using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the example as the README starts it: commands piped in, in a folder of the test's own.
public static class Run
{
	public static string Play(string folder, params string[] commands)
	{
		Directory.CreateDirectory(folder);
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "Game.dll"))
		{
			WorkingDirectory = folder,
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
		};
		using Process game = Process.Start(start);
		game.StandardInput.Write(string.Join("\n", commands) + "\n");
		game.StandardInput.Close();
		string output = game.StandardOutput.ReadToEnd();
		game.WaitForExit();
		return output;
	}

	// From the splash through the choice screens to the ride, then the given commands.
	public static string[] Ride(string scene, string mode, string view, params string[] then)
	{
		string next = mode == "GameMode" ? "nextScreen3" : "nextScreen4";
		string[] start = { "wait 6.1", "click 281 429", "wait 5.1", "button " + scene, "button nextScreen1", "button " + mode, "button nextScreen2", "button " + view, "button " + next, "wait 3.1" };
		return start.Concat(then).ToArray();
	}

	// What one command printed.
	public static string After(string output, string command)
	{
		string rest = output.Substring(output.IndexOf("> " + command + "\n") + command.Length + 3);
		int end = rest.IndexOf("\n> ");
		return end < 0 ? rest : rest.Substring(0, end);
	}

	public static string Fresh(params string[] commands)
	{
		string folder = Path.Combine(Path.GetTempPath(), "ride-" + Path.GetRandomFileName());
		return Play(folder, commands);
	}
}
