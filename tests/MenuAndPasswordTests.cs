/*
 * Builds a source archive whose shelf, renamed "Tax files", holds one document with a text
 * attachment and a scanned page. It then imports that shelf into a fresh target archive through
 * the shelf context menu: once with the shelf list cancelled, once with it accepted. Handlers
 * queued with fixture.Handle answer the archive chooser and then the shelf list, in the order the
 * menu opens them. The test follows the copied rows from shelf to binder, document, attachment and
 * thumbnail. It then adds the document to a new folder and exports that folder to a desktop
 * directory given through XDG_DESKTOP_DIR.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using renlevik;
using Xunit;

namespace Personal_Archive.Tests
{
    // The shelf menu's import of a shelf from another archive and the folder menu's export,
    // clicked in the menus the window shows, on a window of their own (fixture.WithOwnWindow).
    public partial class DatabaseJobTests
    {
        /// <summary>The item of one of the program's own context menus with the language text.</summary>
        private static ToolStripItem ContextMenuItem(Type typeOwner, string sMenu, string sForm, string sKey)
        {
            // The menu is looked up on the owner type, not on an instance. The item is matched by
            // its text in the current language, and Single throws if zero items or more than one
            // item carry that text.
            ContextMenuStrip cms = Field<ContextMenuStrip>(typeOwner, sMenu);
            return cms.Items.Cast<ToolStripItem>().Single(item => item.Text == DataLang.SelectLang(sForm, sKey));
        }

        [Fact]
        public void ShelfMenuImportsAShelfFromAnotherArchiveAndFolderMenuExportsAFolder()
        {
            // Another archive: its shelf "Tax files" holds a binder with a document, an attachment and a scan.
            string sSource = fixture.CopyArchive("source.aitdb");
            // Rows are written straight into the copied file, and the connection is closed before
            // the import reads it.
            DataBase dbSource = new DataBase(sSource, DataBase.DataBaseType.Other);
            // Every shelf row in the source gets this name, which is the name the shelf list
            // selects below.
            dbSource.ExecQuery("UPDATE SHELF_TABLE SET USERNAME = 'Tax files'");
            // The target's binder is found below through SHELF_ID, not through the BINDER value
            // written here.
            dbSource.ExecQuery("INSERT INTO TTAXES (ID_FIXED, ID, DATEIN, DATEADD, BINDER, CONTRAHENTID, DESCRIPTION) " +
                "VALUES (1, 'TAX-1', '2024-01-02', '2024-01-03', 'BINDERS_ITEM1', '0', 'tax return')");
            // The attachment's key "1" matches ID_FIXED 1 of the row inserted above.
            dbSource.AddAttachment("1", 1, Encoding.UTF8.GetBytes("paid in full"), ".txt", "receipt.txt");
            MemoryStream msPage = new MemoryStream();
            new Bitmap(60, 80).Save(msPage, ImageFormat.Jpeg);
            // Both page rows, the full page in BIN and its thumbnail in BIN_SMALL, commit together
            // in one transaction.
            FbTransaction fbTransaction = dbSource.fbConnection.BeginTransaction();
            dbSource.InsertScanInTransaction("BIN", "1", 1, "1", "300", msPage.ToArray(), fbTransaction);
            dbSource.InsertScanInTransaction("BIN_SMALL", "1", 1, "1", "0", msPage.ToArray(), fbTransaction);
            fbTransaction.Commit();
            dbSource.Dispose();

            string sTarget = fixture.CopyArchive("target.aitdb");
            string sDesktop = Path.Combine(fixture.sAppDir, "desktop-" + Guid.NewGuid().ToString("N"));
            // Set inside the window callback and read after it returns, to find the exported
            // folder.
            string sFolderName = null;
            fixture.WithOwnWindow("", form =>
            {
                form.OpenDatabase(sTarget, "", "");
                Shelfs shelfs = Field<Shelfs>(form, "shelfs");
                // The target copy holds exactly one shelf, so Single finds it. Selecting it with a
                // left click precedes the use of its context menu.
                shelfs.SelectShelf(shelfs.dctShelfs.Values.Single().lblShelf, "Left", "shelf", 500);
                ToolStripItem tsmiImport = ContextMenuItem(typeof(Shelfs), "cmsShelf", "ShelfsRP", "lblShelfImportText");

                // The archive is chosen, then its shelf; once the shelf list is cancelled, once accepted.
                foreach (DialogResult answer in new[] { DialogResult.Cancel, DialogResult.OK })
                {
                    // The first queued handler answers the archive chooser with the source path
                    // and presses its import button.
                    fixture.Handle(dialog =>
                    {
                        Field<ComboBox>(dialog, "cbxServerChoice").SelectedIndex = 1;
                        Field<ComboBox>(dialog, "cbxRecent").Text = sSource;
                        Call(dialog, "bwsImport_Click", dialog, EventArgs.Empty);
                    });
                    // The second answers the shelf list. Cancel leaves the target with one shelf;
                    // OK adds one.
                    fixture.Handle(dialog =>
                    {
                        ((ShelfsListForm)dialog).cbxShelfName.SelectedItem = "Tax files";
                        dialog.DialogResult = answer;
                    });
                    tsmiImport.PerformClick();
                    // After Cancel one shelf is expected, after OK two.
                    Assert.Equal(answer == DialogResult.OK ? 2 : 1, Select(sTarget, "NAME", "SHELF_TABLE", null).Rows.Count);
                }
                // Two rounds of two dialogs each, compared by the text before the first colon of
                // each record.
                Assert.Equal(new[] { "ImportShelfDatabaseForm", "ShelfsListForm", "ImportShelfDatabaseForm", "ShelfsListForm" },
                    fixture.lstDialogTexts.Select(sDialog => sDialog.Split(':')[0]).ToArray());

                // The imported shelf keeps its visible name but gets a NAME of the target's own,
                // which is read back here.
                string sShelf = Select(sTarget, "NAME", "SHELF_TABLE", "USERNAME = 'Tax files'").Rows[0][0].ToString();
                Assert.True(shelfs.dctShelfs.ContainsKey(sShelf));
                DataTable dtBinder = Select(sTarget, "NAME, USERNAME", "BINDERS", "SHELF_ID = '" + sShelf + "'");
                // Single also proves that exactly one binder came with the shelf.
                Assert.Equal("ArchiveIT", dtBinder.Rows.Cast<DataRow>().Single()[1].ToString());
                DataTable dtDocument = Select(sTarget, "ID_FIXED, DESCRIPTION", "TTAXES", "BINDER = '" + dtBinder.Rows[0][0] + "'");
                Assert.Equal("tax return", dtDocument.Rows.Cast<DataRow>().Single()[1].ToString());
                string sDocument = dtDocument.Rows[0][0].ToString();
                // Sorted by EXT, "!scan" comes before ".txt" because '!' sorts before '.'.
                Assert.Equal(new[] { "!scan", ".txt" }, Column(Select(sTarget, "EXT", "BIN", "ID = '" + sDocument + "' ORDER BY EXT")));
                Assert.Single(Select(sTarget, "NAME", "BIN_SMALL", "ID = '" + sDocument + "'").Rows);

                // A folder holding the document, exported from the folder menu to the desktop.
                Call(form, "lblFolAddText_Click", form, EventArgs.Empty);
                // The highest ID is the folder just added. Its NAME is also the table that holds
                // its document links, written on the next line but one.
                DataRow drFolder = Select(sTarget, "NAME, USERNAME", "FOLDERS", "ID = (SELECT MAX(ID) FROM FOLDERS)").Rows[0];
                // Trim drops any padding the stored name carries, so the name matches the exported
                // folder's name on disk.
                sFolderName = drFolder[1].ToString().Trim();
                // The row links the document's ID with the name of its type table.
                Execute(sTarget, "INSERT INTO " + drFolder[0] + " (ID, TNAME) VALUES ('" + sDocument + "', 'TTAXES')");
                form.folders.SelectFolder(drFolder[0].ToString());
                // The earlier value is kept so the finally block can restore it even when the
                // export throws.
                string sDesktopBefore = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", sDesktop);
                try
                {
                    ContextMenuItem(typeof(Folders), "cmsFolder", "FoldersRP", "lblFolExportText").PerformClick();
                }
                finally
                {
                    Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", sDesktopBefore);
                }
            });
            // Still the four import dialogs: the export added no message.
            Assert.Equal(4, fixture.lstDialogTexts.Count);
            Assert.Equal("paid in full", File.ReadAllText(Path.Combine(sDesktop, sFolderName, "receipt.txt")));
            // The scan comes out as exactly one scan*.pdf beside the attachment.
            Assert.Single(Directory.GetFiles(Path.Combine(sDesktop, sFolderName), "scan*.pdf"));
        }
    }
}
