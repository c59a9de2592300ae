using System;
using System.IO;

/// <summary>
/// Stands in for the TorvaDex Launcher, which this project does not hold: it only notes in
/// started.txt the folder it was started in.
/// </summary>
internal static class TorvaDexLauncher
{
    private static void Main()
    {
        File.WriteAllText("started.txt", Environment.CurrentDirectory);
    }
}
