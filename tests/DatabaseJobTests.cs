/*
 * Checks the database jobs of the Tools menu by driving a separate main window per test through
 * fixture.WithOwnWindow and then reading the results back. The static helpers open a DataBase
 * connection of their own on an archive file to prepare it before a window opens it, or to check
 * it afterwards. Assertions look at the shared static state (DBName, DB), at private form members
 * reached by name, and at fixture.lstDialogTexts, which records the dialogs shown. Replies to
 * dialogs are queued with fixture.Answer or scripted with fixture.Handle. Tests that queue replies
 * must do so before the window runs the job.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using renlevik;
using Xunit;

namespace Personal_Archive.Tests
{
    /// <summary>
    /// The database jobs of the Tools menu on local archives (open, recent, close with its
    /// automatic backup, backup and restore, type manager) on temp copies of db/stdbase.dat.
    /// Each test makes its own main window on the fixture's UI thread, so the fixture's window,
    /// its archive and its open tabs stay as they are.
    /// </summary>
    [Collection("program")]
    public partial class DatabaseJobTests : IDisposable
    {
        private readonly ArchiveWindowFixture fixture;

        /// <summary>
        /// xUnit builds a new instance for each test, so ResetDialogs runs before every test in
        /// this class.
        /// </summary>
        public DatabaseJobTests(ArchiveWindowFixture fixture)
        {
            this.fixture = fixture;
            fixture.ResetDialogs();
        }

        /// <summary>
        /// xUnit calls Dispose after each test, so ResetDialogs also runs once the test is done.
        /// </summary>
        public void Dispose()
        {
            fixture.ResetDialogs();
        }

        /// <summary>
        /// Forwards to the fixture's reflection helper so tests can read non-public members by
        /// name, such as "bIsPath" or "tsmiCloseDB".
        /// </summary>
        private static T Field<T>(object target, string sField)
        {
            return ArchiveWindowFixture.Field<T>(target, sField);
        }

        /// <summary>
        /// Invokes a member by name with the given arguments, such as the private handlers
        /// "BackupNow", "Restore" and "bwsAddType_Click".
        /// </summary>
        private static object Call(object target, string sMethod, params object[] arrArgs)
        {
            return ArchiveWindowFixture.Call(target, sMethod, arrArgs);
        }

        /// <summary>Runs a statement on an archive that no window has open.</summary>
        private static void Execute(string sPath, string sQuery)
        {
            // The connection is disposed right after the statement, so this helper leaves no
            // connection open on the file.
            DataBase db = new DataBase(sPath, DataBase.DataBaseType.Other);
            db.ExecQuery(sQuery);
            db.Dispose();
        }

        /// <summary>Reads an archive through a connection of its own.</summary>
        private static DataTable Select(string sPath, string sColumns, string sTable, string sWhere)
        {
            DataBase db = new DataBase(sPath, DataBase.DataBaseType.Other);
            // A null sWhere selects with the two-argument overload and no filter, as done for the
            // one-row DBPARAMS table.
            if (sWhere == null)
                db.SelectRows(sColumns, sTable);
            else
                db.SelectRows(sColumns, sTable, sWhere);
            // The rows are copied out of db.dtTable before db is disposed, so the caller gets a
            // table that does not depend on the connection.
            DataTable dtResult = db.dtTable.Copy();
            db.Dispose();
            return dtResult;
        }

        private static string[] Column(DataTable dtTable)
        {
            // Takes the first column of every row, trimmed, in row order; for example, the
            // TYPE_FIELD rows ordered by WAR give the field names in order.
            return dtTable.Rows.Cast<DataRow>().Select(row => row[0].ToString().Trim()).ToArray();
        }

        private static ToolStripMenuItem MenuItem(frmMainForm2 form, string sName)
        {
            return Field<ToolStripMenuItem>(form, sName);
        }

        [Fact]
        public void OpenLocalArchiveMakesItCurrentAndRecordsItAsRecentAndLast()
        {
            // CopyArchive gives a fresh file name in the fixture's folder, so this test does not
            // alter the fixture's own archive.
            string sPath = fixture.CopyArchive("work.aitdb");
            fixture.WithOwnWindow("", form =>
            {
                form.OpenDatabase(sPath, "", "");

                Assert.Equal(sPath, DBName.sDBPath);
                Assert.Equal("Default database", DBName.sDBName);
                Assert.Equal("Local", DB.sDatabaseLocalization);
                Assert.True(Field<bool>(form, "bIsPath"));
                Assert.True(MenuItem(form, "tsmiCloseDB").Enabled);
                Assert.Single(MenuItem(form, "tsmiRecentOpen").DropDownItems.Find(sPath, false));
            });
            Assert.Empty(fixture.lstDialogTexts);
            // Read after the window is gone; lastdb holds the location kind and the path, joined
            // by a colon.
            Assert.Equal("Local:" + sPath, File.ReadAllText(Path.Combine(fixture.sAppDir, "lastdb")));
        }

        [Fact]
        public void RecentMenuItemReopensAnEarlierArchive()
        {
            string sFirst = fixture.CopyArchive("first.aitdb");
            string sSecond = fixture.CopyArchive("second.aitdb");
            fixture.WithOwnWindow("", form =>
            {
                form.OpenDatabase(sFirst, "", "");
                form.OpenDatabase(sSecond, "", "");
                // The earlier archive's entry is looked up by its path as the item name and
                // clicked like a menu choice.
                MenuItem(form, "tsmiRecentOpen").DropDownItems.Find(sFirst, false).Single().PerformClick();

                Assert.Equal(sFirst, DBName.sDBPath);
                Assert.True(Field<bool>(form, "bIsPath"));
            });
            Assert.Empty(fixture.lstDialogTexts);
        }

        [Fact]
        public void OpenRefusesANewerArchiveAndAWrongOrCancelledPasswordAndTakesTheRightOne()
        {
            string sNewer = fixture.CopyArchive("newer.aitdb");
            // Stores a version one above Program.dbVer; for example, if dbVer is 5 the archive
            // says 6, so the open meets a newer archive.
            Execute(sNewer, "UPDATE DBPARAMS SET DBVERSION = '" + (Program.dbVer + 1) + "'");
            string sLocked = fixture.CopyArchive("locked.aitdb");
            Execute(sLocked, "UPDATE DBPARAMS SET PASS = 'secret'");

            fixture.WithOwnWindow("", form =>
            {
                foreach (string sPath in new[] { sNewer, sLocked })
                {
                    // The dialog count is taken before each open so exactly one new dialog per
                    // path can be checked.
                    int iDialogs = fixture.lstDialogTexts.Count;
                    form.OpenDatabase(sPath, "", "");

                    // The "newer version" message, or the password box, answered Cancel.
                    Assert.Equal(iDialogs + 1, fixture.lstDialogTexts.Count);
                    Assert.True(string.IsNullOrEmpty(DBName.sDBPath), sPath);
                    Assert.False(Field<bool>(form, "bIsPath"), sPath);
                    Assert.False(MenuItem(form, "tsmiCloseDB").Enabled, sPath);
                    Assert.Empty(MenuItem(form, "tsmiRecentOpen").DropDownItems.Find(sPath, false));
                }

                // Typed into the password box: a wrong one is refused with a message (the box is
                // then cancelled), the right one opens the archive.
                foreach (string sTyped in new[] { "wrong", "secret" })
                {
                    fixture.Handle(dialog =>
                    {
                        Field<TextBox>(dialog, "tbPassword").AppendText(sTyped);
                        // Clicked once this answer is done, so the closer also answers the message.
                        dialog.BeginInvoke((MethodInvoker)(() => ((Button)dialog.AcceptButton).PerformClick()));
                    });
                    form.OpenDatabase(sLocked, "", "");
                    // With "wrong" the current path must not become sLocked, and with "secret" it
                    // must.
                    Assert.Equal(sTyped == "secret", DBName.sDBPath == sLocked);
                }
                Assert.True(fixture.DialogShown(DataLang.SelectLang("NeedPassword", "msbWrongPassword")));
                Assert.True(Field<bool>(form, "bIsPath"));
            });
            // Read after the window closes: the refused open left the newer archive's version as
            // it was.
            Assert.Equal((Program.dbVer + 1).ToString(), Select(sNewer, "DBVERSION", "DBPARAMS", null).Rows[0][0].ToString());
        }

        [Fact]
        public void OlderArchiveIsUpgradedToTheCurrentVersionKeepingItsDocuments()
        {
            string sPath = fixture.CopyArchive("old.aitdb");
            // Sets DBVERSION to 3000, which this test treats as an older archive so the open runs
            // its upgrade.
            Execute(sPath, "UPDATE DBPARAMS SET DBVERSION = '3000'");
            // A letter row added before the upgrade; after the upgrade it must still exist with
            // its ID and description.
            Execute(sPath, "INSERT INTO TLETTER (ID_FIXED, ID, DATEIN, DATEADD, BINDER, CONTRAHENTID, DESCRIPTION) " +
                "VALUES (7, 'L-7', '2020-01-02', '2020-01-03', 'BINDERS_ITEM1', '0', 'kept')");
            fixture.WithOwnWindow("", form =>
            {
                // The offer to back up first is answered Cancel.
                form.OpenDatabase(sPath, "", "");
                Assert.Equal(sPath, DBName.sDBPath);
            });
            Assert.Single(fixture.lstDialogTexts);
            // The only dialog is the backup offer, identified by the start of its recorded text.
            Assert.StartsWith("DataBaseVersion", fixture.lstDialogTexts[0]);

            Assert.Equal(Program.dbVer.ToString(), Select(sPath, "DBVERSION", "DBPARAMS", null).Rows[0][0].ToString());
            DataTable dtLetter = Select(sPath, "ID, DESCRIPTION", "TLETTER", "ID_FIXED=7");
            Assert.Equal("L-7", dtLetter.Rows[0][0].ToString());
            Assert.Equal("kept", dtLetter.Rows[0][1].ToString());
        }

        [Fact]
        public void CloseArchiveReleasesItAndMakesTheDueAutomaticBackup()
        {
            string sPath = fixture.CopyArchive("daily.aitdb");
            // A new folder with a GUID name keeps each run's backup apart from the others.
            string sBackupDir = Path.Combine(fixture.sAppDir, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sBackupDir);
            // A one-day backup interval and this folder as the target, so closing the archive is
            // expected to write a backup.
            Execute(sPath, "UPDATE PARAMS SET BACKUPDAYS = '1', BACKUPDIR = '" + sBackupDir + "'");
            fixture.WithOwnWindow("", form =>
            {
                form.OpenDatabase(sPath, "", "");
                form.CloseDatabase();

                Assert.Equal("", DBName.sDBPath);
                Assert.Null(DB.fbConnectionDbDocument);
                Assert.False(MenuItem(form, "tsmiCloseDB").Enabled);
            });
            Assert.Empty(fixture.lstDialogTexts);
            // The backup is named after the archive file with the extension .aitb, so daily.aitdb
            // becomes daily.aitb.
            string sBackup = Path.Combine(sBackupDir, Path.GetFileNameWithoutExtension(sPath) + ".aitb");
            Assert.True(File.Exists(sBackup));
            // The backup's own DBPARAMS row records the backup's path.
            Assert.Equal(sBackup, Select(sBackup, "BACKUPFILE", "DBPARAMS", null).Rows[0][0].ToString());
        }

        /// <summary>Backup and restore on a window that opened the archive at start.</summary>
        [Fact]
        public void BackupThenRestoreBringsBackTheBackedUpData()
        {
            string sPath = fixture.CopyArchive("office.aitdb");
            string sBackupDir = Path.Combine(fixture.sAppDir, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sBackupDir);
            Execute(sPath, "UPDATE PARAMS SET BACKUPDIR = '" + sBackupDir + "'");
            bool bRestored = false;
            // Queued replies: Yes to the question about the backup's date, then OK to the end
            // message.
            fixture.Answer(DialogResult.Yes, DialogResult.OK);
            fixture.WithOwnWindow(sPath, form =>
            {
                // A separate Document connection writes the row and is disposed before BackupNow
                // copies the archive.
                DataBase db = new DataBase(sPath, DataBase.DataBaseType.Document);
                db.InsertRow("CONTRAHENTS", new[] { "ID", "NAME" }, new[] { "1", "Before" });
                db.Dispose();
                Assert.True((bool)Call(form, "BackupNow"));
                db = new DataBase(sPath, DataBase.DataBaseType.Document);
                // "After" is written only once the backup exists, so a working restore must remove
                // it.
                db.InsertRow("CONTRAHENTS", new[] { "ID", "NAME" }, new[] { "2", "After" });
                db.Dispose();

                Call(form, "Restore");
                // Read inside the callback, while this test's window still has the archive open.
                bRestored = DBName.sDBPath == sPath;
            });

            // The question about the backup's date, then the end message.
            Assert.Equal(2, fixture.lstDialogTexts.Count);
            // The expected text is looked up on the UI thread through fixture.Run.
            Assert.Contains(fixture.Run(() => DataLang.SelectLang("BackupAndRestore", "lblEnd_restore")), fixture.lstDialogTexts[1]);
            Assert.True(bRestored);
            Assert.True(File.Exists(Path.Combine(sBackupDir, Path.GetFileNameWithoutExtension(sPath) + ".aitb")));
            // Only "Before" is left with ID above zero, so the restore brought back the data as it
            // stood at backup time.
            Assert.Equal(new[] { "Before" }, Column(Select(sPath, "NAME", "CONTRAHENTS", "ID > 0 ORDER BY ID")));
        }

        [Fact]
        public void TypeManagerAddsRefusesADuplicateAndDeletesAUserType()
        {
            string sPath = fixture.CopyArchive("types.aitdb");
            // OK answers the duplicate-name warning; Yes confirms the deletion later on.
            fixture.Answer(DialogResult.OK, DialogResult.Yes);
            fixture.WithOwnWindow("", form =>
            {
                form.OpenDatabase(sPath, "", "");
                // The manager gets its language and the main form before Show, as the handlers
                // called below use both.
                TypeManager typeManager = new TypeManager();
                typeManager.sLang = Language.GetLanguage();
                typeManager.fMainForm = form;
                typeManager.Show();
                try
                {
                    // The second type of the same name is refused with a warning.
                    for (int i = 0; i < 2; i++)
                    {
                        // The same name is entered twice; the first save adds the type and the
                        // second raises the one warning.
                        Call(typeManager, "bwsAddType_Click", null, EventArgs.Empty);
                        Field<Panel>(typeManager, "tmPanel").Controls.OfType<TextBox>().Single().Text = "Receipts";
                        Call(typeManager, "bwsSaveAddType_Click", null, EventArgs.Empty);
                    }
                    Assert.Single(fixture.lstDialogTexts);

                    DataBase db = new DataBase(sPath, DataBase.DataBaseType.Document);
                    // The first user type is stored as TUSER_0, and PARAMS.LASTTYPEID moves to 1.
                    Assert.Equal(1, db.SelectRows("NAME", "TYPY", "USERNAME='Receipts'"));
                    Assert.Equal("TUSER_0", db.dtTable.Rows[0][0].ToString());
                    db.SelectRows("LASTTYPEID", "PARAMS");
                    Assert.Equal("1", db.dtTable.Rows[0][0].ToString());
                    db.SelectRows("FIELD", "TYPE_FIELD", "NAME='TUSER_0' ORDER BY WAR");
                    // The new type starts with six fields in WAR order and an empty TUSER_0 table.
                    Assert.Equal(new[] { "ID", "DATEIN", "DATEADD", "BINDER", "CONTRAHENTID", "DESCRIPTION" }, Column(db.dtTable));
                    Assert.Equal(0, db.SelectRows("ID", "TUSER_0"));
                    db.Dispose();

                    // A rename typed and cancelled is not applied when the type is edited again and
                    // saved unchanged.
                    TreeControl tree = Field<TreeControl>(typeManager, "tmTreeControl");
                    // The type is found by its shown name among the children of the tree's first
                    // root node.
                    tree.Nodes[0].Nodes.Cast<Node>().Single(node => node.Text == "Receipts").Select();
                    Call(typeManager, "bwsEditType_Click", null, EventArgs.Empty);
                    Field<Panel>(typeManager, "tmPanel").Controls.OfType<TextBox>().Single().Text = "Bills";
                    Call(typeManager, "bwsCancelEditType_Click", null, EventArgs.Empty);
                    Call(typeManager, "bwsEditType_Click", null, EventArgs.Empty);
                    Call(typeManager, "bwsSaveEditType_Click", null, EventArgs.Empty);
                    Assert.Equal("Receipts", Select(sPath, "USERNAME", "TYPY", "NAME='TUSER_0'").Rows[0][0].ToString());

                    tree.Nodes[0].Nodes.Cast<Node>().Single(node => node.Text == "Receipts").Select();
                    Call(typeManager, "bwsDeleteType_Click", null, EventArgs.Empty);
                    // The second recorded dialog is the confirmation of the deletion.
                    Assert.Equal(2, fixture.lstDialogTexts.Count);
                }
                finally
                {
                    // Closed in finally so the manager window is closed even if an assertion
                    // fails.
                    typeManager.Close();
                }

                DataBase dbAfter = new DataBase(sPath, DataBase.DataBaseType.Document);
                // The deletion removed the type's TYPY row, its TYPE_FIELD rows and, as
                // RDB$RELATIONS shows, its table.
                Assert.Equal(0, dbAfter.SelectRows("NAME", "TYPY", "NAME='TUSER_0'"));
                Assert.Equal(0, dbAfter.SelectRows("NAME", "TYPE_FIELD", "NAME='TUSER_0'"));
                Assert.Equal(0, dbAfter.SelectRows("RDB$RELATION_NAME", "RDB$RELATIONS", "RDB$RELATION_NAME='TUSER_0'"));
                // Five types remain in TYPY once the user type is deleted.
                Assert.Equal(5, dbAfter.SelectRows("NAME", "TYPY"));
                dbAfter.Dispose();
            });
        }
    }
}
