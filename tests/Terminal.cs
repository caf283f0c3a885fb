using System;
using System.Diagnostics;
using System.IO;

/// <summary>
/// Starts the built Program.dll as a player does, in a terminal: a pseudo-terminal from util-linux
/// script, because Console.ReadKey throws on redirected input. Keys are typed on its input.
/// </summary>
static class Terminal
{
    static readonly string Stubs = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "stubs"));

    /// <summary>
    /// Copies the stand-in game root (stubs/game) into a new temporary folder and returns the
    /// tool's own folder inside it.
    /// </summary>
    internal static string NewToolFolderInGameRoot()
    {
        string game = Path.Combine(Stubs, "game");
        string root = Directory.CreateTempSubdirectory("game-").FullName;
        foreach (string file in Directory.GetFiles(game, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(root, Path.GetRelativePath(game, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target);
        }
        return Directory.CreateDirectory(Path.Combine(root, "tool")).FullName;
    }

    /// <summary>
    /// Returns what the screen showed and the exit code; 137 is the program's own Kill.
    /// </summary>
    internal static (string Screen, int ExitCode) Run(string workingDirectory, string keys)
    {
        var start = new ProcessStartInfo("script")
        {
            WorkingDirectory = workingDirectory,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        start.ArgumentList.Add("-qec");
        // Here the program leads the terminal's session, so its end would hang up the launcher it
        // has just started, which on a player's desktop runs on; the launcher is passed SIGHUP ignored.
        start.ArgumentList.Add($"trap '' HUP; dotnet \"{Path.Combine(AppContext.BaseDirectory, "Program.dll")}\"");
        start.ArgumentList.Add("/dev/null");
        // The stand-in file explorer (xdg-open) comes first on PATH, as in the README's start command.
        start.Environment["PATH"] = Stubs + ":" + Environment.GetEnvironmentVariable("PATH");

        using Process script = Process.Start(start);
        // The input stays open: script would pass its end on as one more key press (^D).
        script.StandardInput.Write(keys);
        script.StandardInput.Flush();
        var screen = script.StandardOutput.ReadToEndAsync();
        if (!script.WaitForExit(30000))
        {
            script.Kill(true);
            throw new TimeoutException("The program still waits for a key:\n" + screen.Result);
        }
        return (screen.Result, script.ExitCode);
    }
}
