using System.Diagnostics;
using System.IO;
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

	public static string Fresh(params string[] commands)
	{
		string folder = Path.Combine(Path.GetTempPath(), "ride-" + Path.GetRandomFileName());
		return Play(folder, commands);
	}
}
