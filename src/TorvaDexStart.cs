/*
 * Finds the launcher executable in a Launcher folder beside this program and starts it, or with a
 * lone --check argument only reports whether it exists. Exits 0 on success, 2 if the file is
 * missing, 1 if starting it throws.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

internal static class TorvaDexStart
{
    [STAThread]
    private static int Main(string[] args)
    {
        string appDir = AppDomain.CurrentDomain.BaseDirectory;
        string launcherExe = Path.Combine(appDir, "Launcher", "TorvaDex Launcher.exe");

        // Check mode shows no dialog; any other arguments go on to launching.
        if (args.Length == 1 && args[0] == "--check")
        {
            if (!File.Exists(launcherExe))
            {
                return 2;
            }

            return 0;
        }

        if (!File.Exists(launcherExe))
        {
            MessageBox.Show(
                "O TorvaDex Launcher não foi encontrado na pasta Launcher.",
                "TorvaDex",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            return 2;
        }

        try
        {
            var startInfo = new ProcessStartInfo();
            startInfo.FileName = launcherExe;
            // Relative paths the launcher uses then resolve inside its own folder.
            startInfo.WorkingDirectory = Path.GetDirectoryName(launcherExe);
            startInfo.UseShellExecute = true;

            Process.Start(startInfo);
            // Does not wait for the launcher to exit.
            return 0;
        }
        catch (Exception ex)
        {
            MessageBox.Show(
                "Não foi possível abrir o TorvaDex Launcher.\n\n" + ex.Message,
                "TorvaDex",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            return 1;
        }
    }
}
