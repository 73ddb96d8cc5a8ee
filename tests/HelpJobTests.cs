/*
 * Checks that the Help toolbar button and the five tutorial "more..." links, clicked in English
 * and then in German, each pass a document path to the desktop opener. A shell script named
 * xdg-open, in a fresh temp folder placed first on PATH, appends every path it receives to a log.
 * The test waits for that log to fill, compares it as a set with the expected paths, and checks
 * that every document sits beside the program assembly. PATH, the language and the temp folder are
 * put back in the finally block.
 */
using System;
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
    /// ? › Help and the tutorial's "more..." links hand their document, beside the program, to the
    /// desktop's opener; a recording xdg-open first on PATH stands in for it.
    /// </summary>
    [Collection("program")]
    public class HelpJobTests
    {
        /// <summary>
        /// The window fixture shared by the "program" collection, whose tests xUnit runs one at a
        /// time.
        /// </summary>
        private readonly ArchiveWindowFixture fixture;

        public HelpJobTests(ArchiveWindowFixture fixture)
        {
            this.fixture = fixture;
            // Clears the dialogs that earlier tests recorded, so the Assert.Empty at the end sees
            // only this test's dialogs.
            fixture.ResetDialogs();
        }

        [Fact]
        public void HelpAndTutorialLinksOpenTheirDocumentsInEnglishAndGerman()
        {
            // The "N" Guid gives a new folder for each run, so an old log can never count toward
            // the lines awaited below.
            string sDir = Path.Combine(Path.GetTempPath(), "pa-opener-" + Guid.NewGuid().ToString("N"));
            string sLog = Path.Combine(sDir, "opened");
            Directory.CreateDirectory(sDir);
            // The log path is fixed in the script when it is written; >> appends, so the eleven
            // launches add up instead of overwriting each other.
            File.WriteAllText(Path.Combine(sDir, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"" + sLog + "\"\n");
            // The script must be executable to run from PATH. WaitForExit makes sure the mode is
            // set before any click can launch it.
            Process.Start("chmod", "+x \"" + Path.Combine(sDir, "xdg-open") + "\"").WaitForExit();
            string sOldPath = Environment.GetEnvironmentVariable("PATH");
            // Read through the fixture so that the finally block can restore the language later
            // tests expect.
            string sOldLanguage = fixture.Run(() => Language.GetLanguage());
            // Prepending puts the recording script ahead of any real xdg-open. The colon separator
            // is the Unix PATH form.
            Environment.SetEnvironmentVariable("PATH", sDir + ":" + sOldPath);
            try
            {
                string sStartup = fixture.Run(() =>
                {
                    Language.SetLanguage("ENGLISH");
                    // Help is clicked once, in English, which adds the single helpeng entry to the
                    // expected list.
                    fixture.Click("tsbMTSHelp_Click");
                    foreach (string sLanguage in new[] { "ENGLISH", "GERMAN" })
                    {
                        // The language in force when a link is clicked decides its folder. Five
                        // English links and five German ones, plus Help, make eleven log lines.
                        Language.SetLanguage(sLanguage);
                        foreach (string sLink in new[] { "CreateArchive", "CreateUserGroup", "CreateDocument", "CreateShelf", "CreateBinders" })
                            fixture.Click("lbl" + sLink + "More_Click");
                    }
                    return Application.StartupPath;
                });
                // German names are numbered: i = 3 gives "tutorialde/Handbuch zu Schritt 3.pdf".
                string[] asExpected = new[] { "helpeng/FindYourFiles.CHM",
                    "tutorialeng/Create an archive.pdf", "tutorialeng/Users group.pdf", "tutorialeng/Manage document types.pdf",
                    "tutorialeng/Create shelfs.pdf", "tutorialeng/Create binder.pdf" }
                    .Concat(Enumerable.Range(1, 5).Select(i => "tutorialde/Handbuch zu Schritt " + i + ".pdf")).ToArray();
                // The openers run on their own; wait for all of them to have written.
                for (int i = 0; i < 100 && (!File.Exists(sLog) || File.ReadAllLines(sLog).Length < asExpected.Length); i++)
                    Thread.Sleep(100);
                // The wait polls at most 100 times at 100 ms, about ten seconds. Both sides are
                // sorted because the openers may finish in any order. A short log then fails here
                // with the difference shown.
                Assert.Equal(asExpected.Select(s => Path.Combine(sStartup, s)).OrderBy(s => s), File.ReadAllLines(sLog).OrderBy(s => s));
                // Under the test host the startup folder is the host's; the build puts the documents
                // beside the program, here too.
                string sProgramDir = Path.GetDirectoryName(typeof(frmMainForm2).Assembly.Location);
                // The second argument names the missing file in the failure message.
                Assert.All(asExpected, s => Assert.True(File.Exists(Path.Combine(sProgramDir, s)), s));
            }
            finally
            {
                // Restoring in finally means a failed assertion cannot leave the recording opener
                // on PATH for later tests.
                Environment.SetEnvironmentVariable("PATH", sOldPath);
                fixture.Run(() => Language.SetLanguage(sOldLanguage));
                Directory.Delete(sDir, true);
            }
            // Any message box that a click raised would have been recorded by the fixture and
            // fails here.
            Assert.Empty(fixture.lstDialogTexts);
        }
    }
}
