/*
 * Launches Personal_Archive.exe under mono with HOME and XDG_CONFIG_HOME pointed at an empty
 * temporary profile. It then polls the file system, first for lastdb naming stdbase.dat together
 * with the profile files. It then polls for Mono's file-backed registry to hold a value containing
 * "bin3". The process is killed and the profile deleted in finally, whatever the outcome.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Personal_Archive.Tests
{
    /// <summary>
    /// Starts the program itself, as the README's start command does, on a fresh profile.
    /// </summary>
    [Collection("program")]
    public class StartupTests
    {
        [Fact]
        public void FreshProfileStartOpensDefaultArchiveAndMainWindowInTrial()
        {
            // The executable is expected beside the assembly holding renlevik.DataBase, and that
            // directory becomes the program's working directory.
            string sDir = Path.GetDirectoryName(typeof(renlevik.DataBase).Assembly.Location);
            string sHome = Path.Combine(Path.GetTempPath(), "pa-home-" + Guid.NewGuid().ToString("N"));
            // With XDG_CONFIG_HOME set below, ArchiveIt/Basic under it is where the profile files
            // are expected.
            string sAppDir = Path.Combine(sHome, ".config", "ArchiveIt", "Basic");
            Directory.CreateDirectory(sHome);

            ProcessStartInfo psi = new ProcessStartInfo("mono", "Personal_Archive.exe");
            psi.WorkingDirectory = sDir;
            psi.UseShellExecute = false;
            psi.EnvironmentVariables["HOME"] = sHome;
            psi.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(sHome, ".config");
            // MONO_IOMAP=all makes Mono resolve file paths case-insensitively and accept backslash
            // separators.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process app = Process.Start(psi);
            try
            {
                // lastdb gets the archive's path only after its trial open passed.
                string sLastDb = Path.Combine(sAppDir, "lastdb");
                string sText = "";
                // Polls up to 120 times at 500 ms, about a minute, before the assertions judge
                // whatever was read.
                for (int i = 0; i < 120 && !sText.Contains("stdbase.dat"); i++)
                {
                    Thread.Sleep(500);
                    // An IOException while the program is still writing the file is ignored, and
                    // the next poll retries.
                    try { sText = File.Exists(sLastDb) ? File.ReadAllText(sLastDb) : ""; } catch (IOException) { }
                }
                Assert.StartsWith("Local:", sText);
                Assert.EndsWith("stdbase.dat", sText.Replace('\\', '/'));
                foreach (string sFile in new[] { "config", "RECENT.DAT", "SCANDB.DAT", "USER.DAT", "LANGDB.DAT", "archiveit.ini", "standart" })
                    Assert.True(File.Exists(Path.Combine(sAppDir, sFile)), sFile);
                // The splash stores the trial's data only after the main window has been shown.
                string sTrialKeys = Path.Combine(sHome, ".mono", "registry", "CurrentUser", "software", "archive it");
                // Mono keeps CurrentUser registry keys as values.xml files under ~/.mono/registry,
                // so all of them below the key are searched for "bin3".
                bool bTrialStored = false;
                for (int i = 0; i < 120 && !bTrialStored; i++)
                {
                    Thread.Sleep(500);
                    if (Directory.Exists(sTrialKeys))
                        foreach (string sValues in Directory.GetFiles(sTrialKeys, "values.xml", SearchOption.AllDirectories))
                            bTrialStored |= File.ReadAllText(sValues).Contains("bin3");
                }
                Assert.True(bTrialStored);
                // After both waits the program must still be running, not have exited during
                // startup.
                Assert.False(app.HasExited);
            }
            finally
            {
                // Only a live process is killed; the profile directory is removed even when an
                // assertion failed.
                if (!app.HasExited)
                    app.Kill();
                Directory.Delete(sHome, true);
            }
        }
    }
}
