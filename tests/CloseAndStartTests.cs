using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using renlevik;
using Xunit;

namespace Personal_Archive.Tests
{
    /// <summary>
    /// Closing the main window with a folder's grid tab open, and a second start of the program
    /// while it runs.
    /// </summary>
    [Collection("program")]
    public class CloseAndStartTests
    {
        private readonly ArchiveWindowFixture fixture;

        public CloseAndStartTests(ArchiveWindowFixture fixture)
        {
            this.fixture = fixture;
            fixture.ResetDialogs();
        }

        [Fact]
        public void ClosingWithAFolderTabOpenSavesTheFolderColumns()
        {
            // An invoice, filed in a new folder from its binder's grid.
            fixture.AddDocument(0, "CLOSE-1", null, null, null);
            string sBinder = fixture.Query("BINDER", "TFACTURE", "ID='CLOSE-1'").Rows[0][0].ToString();
            fixture.Run(() => fixture.Click("lblFolAddText_Click"));
            string sFolder = fixture.Query("NAME", "FOLDERS", "ID=(SELECT MAX(ID) FROM FOLDERS)").Rows[0][0].ToString();
            GridViewTab gridBinder = fixture.OpenBinderGrid(sBinder, fixture.DocumentKey("CLOSE-1"));

            fixture.Run(() =>
            {
                ArchiveWindowFixture.Call(gridBinder, "AddToFolder", sFolder);

                // The folder's documents, opened as a double-click on them does; a column widened.
                Folders folders = fixture.frmMain.folders;
                string sOpenFolder = folders.sOpenFolder;
                folders.LoadFolders(sFolder);
                ArchiveWindowFixture.Call(folders, "labelDocuments_DoubleClick", folders, EventArgs.Empty);
                folders.LoadFolders(sOpenFolder);
                GridViewTab gridFolder = frmMainForm2.lstGrids.First(g => g.Name == sFolder);
                ArchiveWindowFixture.Field<DataGridView>(gridFolder, "dgvGrid").Columns["DESCRIPTION"].Width = 173;

                // What closing the main window runs on its tabs (FormClosing, Tools › Exit).
                fixture.frmMain.CloseAllTabs(UserData.sUserLogin);
            });
            Assert.Equal("173", fixture.Query("WIDTH", "TYPE_FIELD", "NAME='" + sFolder + "' AND FIELD='DESCRIPTION'").Rows[0][0].ToString());
        }

        private static Process Start(string sHome)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "Personal_Archive.exe");
            psi.WorkingDirectory = Path.GetDirectoryName(typeof(DataBase).Assembly.Location);
            psi.UseShellExecute = false;
            psi.EnvironmentVariables["HOME"] = sHome;
            psi.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(sHome, ".config");
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(psi);
        }

        private static string Xdotool(string sArgs)
        {
            ProcessStartInfo psi = new ProcessStartInfo("xdotool", sArgs);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            using (Process xdotool = Process.Start(psi))
            {
                string sOut = xdotool.StandardOutput.ReadToEnd();
                xdotool.WaitForExit();
                return sOut.Trim();
            }
        }

        [Fact]
        public void SecondStartShowsAlreadyRunningAndEndsWithoutOpeningTheArchive()
        {
            string sHome = Path.Combine(Path.GetTempPath(), "pa-home-" + Guid.NewGuid().ToString("N"));
            string sLastDb = Path.Combine(sHome, ".config", "ArchiveIt", "Basic", "lastdb");
            Directory.CreateDirectory(sHome);
            Process first = Start(sHome);
            Process second = null;
            try
            {
                // The first start's window, titled with its archive's path, is up (and over no box
                // of the second: without a window manager the window mapped last is on top);
                // lastdb holds that path.
                for (int i = 0; i < 120 && Xdotool("search --onlyvisible --maxdepth 1 --name " + sHome.Substring(sHome.Length - 32)) == ""; i++)
                    Thread.Sleep(500);
                Assert.Contains("stdbase.dat", File.ReadAllText(sLastDb));
                DateTime dtOld = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                File.SetLastWriteTimeUtc(sLastDb, dtOld);

                // The second start's message box, answered with OK as a user does.
                second = Start(sHome);
                string sOk = "";
                for (int i = 0; i < 120 && sOk == "" && !second.HasExited; i++)
                {
                    Thread.Sleep(500);
                    sOk = Xdotool("search --onlyvisible --name ^OK$");
                }
                Assert.NotEqual("", sOk);
                Xdotool("mousemove --window " + sOk.Split('\n')[0] + " 5 5 click 1");
                Assert.True(second.WaitForExit(20000));
                // It opened no archive (that rewrites lastdb); the first runs on.
                Assert.Equal(dtOld, File.GetLastWriteTimeUtc(sLastDb));
                Assert.False(first.HasExited);
            }
            finally
            {
                foreach (Process app in new[] { first, second })
                    if (app != null && !app.HasExited)
                        app.Kill();
                Directory.Delete(sHome, true);
            }
        }
    }
}
