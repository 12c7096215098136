using System;
using System.Linq;

/// <summary>
/// The console host: starts in the garage (a phone build, or the editor with --editor) and reads
/// commands from standard input; progress is kept in the file named by --prefs (default game.prefs).
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        int prefsAt = Array.IndexOf(args, "--prefs");
        string prefs = prefsAt >= 0 && prefsAt + 1 < args.Length ? args[prefsAt + 1] : "game.prefs";
        Host.Start(args.Contains("--editor"), prefs);
        Host.Run(Console.In, Console.Out);
    }
}
