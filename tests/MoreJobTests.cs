/*
 * Drives the program's own handlers and methods, through the fixture's reflection helpers Field
 * and Call. It then checks the results in the config database, the archive, the registry and on
 * disk. A dialog is answered by a handler queued with fixture.Handle or fixture.Answer before the
 * click that opens it. The fixture also records each dialog's text, and the tests count these
 * records. The shelf and folder tests delete what they add before they end. Tests that need their
 * own archive copy one and run a window of their own through WithOwnWindow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Microsoft.Win32;
using Timer = System.Windows.Forms.Timer;
using renlevik;
using Xunit;

namespace Personal_Archive.Tests
{
    /// <summary>
    /// Program-level jobs (register, about, tutorial, exit), finding shelves, binders and folders,
    /// renaming folders, importing contacts, and working on scanned pages and attachments in a
    /// document's grid tab, through the handlers and methods the program itself calls.
    /// </summary>
    [Collection("program")]
    public class MoreJobTests
    {
        /// <summary>
        /// Shared by every test class in the "program" collection, so its main window and archive
        /// carry over from test to test.
        /// </summary>
        private readonly ArchiveWindowFixture fixture;

        public MoreJobTests(ArchiveWindowFixture fixture)
        {
            this.fixture = fixture;
            // Dialog counts and the checks on the first record rely on this reset, which clears
            // what earlier tests left.
            fixture.ResetDialogs();
        }

        private string Lang(string sForm, string sKey)
        {
            // Runs through the fixture so the lookup happens on the same thread as the window
            // handlers, in the language they use.
            return fixture.Run(() => DataLang.SelectLang(sForm, sKey));
        }

        private static T Field<T>(object target, string sName)
        {
            return ArchiveWindowFixture.Field<T>(target, sName);
        }

        private static object Call(object target, string sName, params object[] args)
        {
            return ArchiveWindowFixture.Call(target, sName, args);
        }

        /// <summary>
        /// Depth first, each control before its children, through all nested containers. Used to
        /// gather the texts of a message form and to find a file dialog's combo box.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }

        /// <summary>Picks one row of a find dialog's list, as a click on it does.</summary>
        private static void SelectRow(DataGridView dgv, Func<DataGridViewRow, bool> predicate)
        {
            // Single throws unless exactly one row matches. Clearing first leaves only that row in
            // SelectedRows, which the accept handlers read.
            DataGridViewRow rowHit = dgv.Rows.Cast<DataGridViewRow>().Single(predicate);
            dgv.ClearSelection();
            rowHit.Selected = true;
        }

        private DataTable ConfigParams(string sColumns)
        {
            DataTable dtResult = null;
            fixture.Run(() =>
            {
                // A new connection to the "config" database for each call, so the value read is
                // the one last written. Copy keeps the table after Dispose.
                DataBase db = new DataBase(Path.Combine(fixture.sAppDir, "config"), DataBase.DataBaseType.config);
                db.SelectRows(sColumns, "PARAMS");
                dtResult = db.dtTable.Copy();
                db.Dispose();
            });
            return dtResult;
        }

        #region Register and About

        /// <summary>Every value under the keys the splash's trial and registration checks read.</summary>
        private static string RegistrationKeys()
        {
            // A text snapshot, compared before and after, so any added, changed or removed value
            // shows as a difference.
            StringBuilder sbKeys = new StringBuilder();
            // OpenSubKey gives null for a missing key, and AppendKey then adds nothing.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Archive It"))
                AppendKey(sbKeys, key);
            // Only the names of the direct subkeys are taken: a new class key shows, but a change
            // inside an existing one does not.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Classes"))
                if (key != null)
                    sbKeys.Append(string.Join(",", key.GetSubKeyNames()));
            return sbKeys.ToString();
        }

        private static void AppendKey(StringBuilder sbKeys, RegistryKey key)
        {
            if (key == null)
                return;
            // The key name comes first, then one name=value line per value, then the subkeys by
            // recursion. Byte arrays go in as Base64, so {1,2,3} becomes "AQID".
            sbKeys.Append(key.Name).Append('\n');
            foreach (string sValue in key.GetValueNames())
            {
                object oValue = key.GetValue(sValue);
                sbKeys.Append(sValue).Append('=').Append(oValue is byte[] ? Convert.ToBase64String((byte[])oValue) : Convert.ToString(oValue)).Append('\n');
            }
            foreach (string sSubKey in key.GetSubKeyNames())
                using (RegistryKey subKey = key.OpenSubKey(sSubKey))
                    AppendKey(sbKeys, subKey);
        }

        /// <summary>
        /// Fills the registration dialog and presses Register, keeping the dialog's result right
        /// after. The refusal message comes up while the fixture's closer is still busy with the
        /// registration dialog, so a timer of its own answers it.
        /// </summary>
        private void QueueRegisterAttempt(List<DialogResult> lstResults, List<string> lstMessages)
        {
            // Queued for the next dialog the fixture sees. The type check makes any other dialog
            // fail the test.
            fixture.Handle(form =>
            {
                Assert.IsType<RegisterForm>(form);
                Field<TextBox>(form, "tbName").Text = "Jan Kowalski";
                Field<TextBox>(form, "tbId").Text = "12345";
                Field<TextBox>(form, "tbCode").Text = "AAAA-BBBB-CCCC-DDDD";
                // A Windows Forms timer ticks on the UI thread, so it also fires inside the modal
                // loop of the refusal box that bwsRegister_Click opens. Disposing the timer after
                // the click stops it.
                using (Timer timerMessage = new Timer())
                {
                    timerMessage.Interval = 100;
                    timerMessage.Tick += (sender, e) =>
                    {
                        // Any visible modal form other than the registration dialog counts as the
                        // refusal. ToList copies the list first, because closing a form changes
                        // OpenForms. Setting DialogResult closes a modal form.
                        foreach (Form formMessage in Application.OpenForms.Cast().Where(f => f != form && f.Modal && f.Visible).ToList())
                        {
                            lstMessages.Add(string.Join(" ", AllControls(formMessage).Select(control => control.Text)));
                            formMessage.DialogResult = DialogResult.OK;
                        }
                    };
                    timerMessage.Start();
                    Call(form, "bwsRegister_Click", form, EventArgs.Empty);
                }
                // Read after the click returns. None means the registration dialog was left open
                // rather than closed with a result.
                lstResults.Add(form.DialogResult);
            });
        }

        [Fact]
        public void RegisterRefusesEveryCodeAndLeavesTheTrialAsItIs()
        {
            // Snapshots taken before either attempt, compared at the end.
            string sKeysBefore = RegistrationKeys();
            int iStateBefore = Program.State;
            List<DialogResult> lstResults = new List<DialogResult>();
            List<string> lstMessages = new List<string>();

            // Tools › Register.
            QueueRegisterAttempt(lstResults, lstMessages);
            // The menu click opens the dialog that the queued handler fills in.
            fixture.Run(() => Field<ToolStripMenuItem>(fixture.frmMain, "tsmiRegister").PerformClick());
            Assert.Single(lstMessages);
            Assert.Contains(Lang("RegisterForm", "RegisterRefused"), lstMessages[0]);

            // The splash's Register button after the trial ended: no main window, the splash closes.
            QueueRegisterAttempt(lstResults, lstMessages);
            SplashScreen splash = null;
            fixture.Run(() =>
            {
                // A new splash on the fixture's database, with its Register handler called
                // directly.
                splash = new SplashScreen(fixture.sDatabasePath);
                Call(splash, "bwsRegister_Click", splash, EventArgs.Empty);
            });
            // After the refusal the splash has created no main window.
            Assert.Null(Field<frmMainForm2>(splash, "frmMainForm2"));
            // A disposed splash and a hidden one both count as closed.
            Assert.True(fixture.Run(() => splash.IsDisposed || !splash.Visible));

            Assert.Equal(2, lstMessages.Count);
            // Neither attempt closed its dialog with a result.
            Assert.Equal(new[] { DialogResult.None, DialogResult.None }, lstResults.ToArray());
            // Neither the program state nor the registry changed, so the refusals wrote nothing.
            Assert.Equal(iStateBefore, Program.State);
            Assert.Equal(sKeysBefore, RegistrationKeys());
        }

        [Fact]
        public void AboutShowsVersionAndEdition()
        {
            // The About box is recorded by the fixture. Its text starts with the form name and
            // holds each label followed by one space and its value.
            fixture.Run(() => Field<ToolStripMenuItem>(fixture.frmMain, "tsmiAbout").PerformClick());
            Assert.Single(fixture.lstDialogTexts);
            Assert.StartsWith("About", fixture.lstDialogTexts[0]);
            Assert.Contains(Lang("About", "lblVersion") + " " + Program.AppVer, fixture.lstDialogTexts[0]);
            Assert.Contains(Lang("About", "lblEdition") + " BASIC", fixture.lstDialogTexts[0]);
        }

        #endregion

        #region Tutorial and exit

        [Fact]
        public void ClosingTheTutorialWithDoNotShowAgainTurnsItOff()
        {
            frmMainForm2 frmMain = fixture.frmMain;
            // The test needs the stored value to be "1" when it starts; when it ends the value is
            // "0".
            Assert.Equal("1", ConfigParams("SHOWTUTORIAL").Rows[0][0].ToString());
            fixture.Run(() =>
            {
                FlowLayoutPanel flpBottomPanel = Field<FlowLayoutPanel>(frmMain, "flpBottomPanel");
                Crownwood.DotNetMagic.Controls.TabPage tabTutorial = Field<Crownwood.DotNetMagic.Controls.TabPage>(frmMain, "tabTutorial");
                // The tab opened at start-up, with its label in the bottom strip.
                Control lblTutorial = flpBottomPanel.Controls["tabTutorial"];
                Assert.NotNull(lblTutorial);
                // A left click on the bottom-strip label selects the tab that belongs to it.
                Call(frmMain, "lbl_Click", lblTutorial, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Same(tabTutorial, frmMain.dnmTabControl.SelectedTab);

                // With this box checked, closing the tutorial stores "0" for SHOWTUTORIAL, as
                // checked after the run.
                Field<CheckBox>(frmMain, "cbxShowTutorial").Checked = true;
                Field<Button>(frmMain, "btnCloseTutorial").PerformClick();

                // Closing removes both the label and the tab page, and the Binders tab becomes the
                // selected one.
                Assert.False(flpBottomPanel.Controls.ContainsKey("tabTutorial"));
                Assert.False(frmMain.dnmTabControl.TabPages.Contains(tabTutorial));
                Assert.Same(frmMain.dnmTabControl.TabPages["Binders"], frmMain.dnmTabControl.SelectedTab);
            });
            Assert.Equal("0", ConfigParams("SHOWTUTORIAL").Rows[0][0].ToString());
            Assert.Empty(fixture.lstDialogTexts);
        }

        [Fact]
        public void ClosingTheMainWindowSavesItsBoundsAndEmptiesTheCache()
        {
            // An archive copy of its own, so that closing shuts this separate window and not the
            // fixture's shared one.
            string sPath = fixture.CopyArchive("exit.aitdb");
            string sCacheFile = Path.Combine(fixture.sAppDir, "cache", "leftover.jpg");
            fixture.WithOwnWindow(sPath, form =>
            {
                // The automatic backup on leaving an archive has its own test.
                form.bShowBackup = false;
                // Distinct values, so each config column can be matched to its source. State "0"
                // is FormWindowState.Normal.
                form.Location = new Point(37, 21);
                form.Size = new Size(1010, 790);
                // A file left in the cache folder, which closing has to delete.
                File.WriteAllText(sCacheFile, "page");
                // What closing the window runs (its FormClosing handler).
                Call(form, "frmMainForm2_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
            });
            Assert.False(File.Exists(sCacheFile));
            DataRow drWindow = ConfigParams("WINDOWLEFT, WINDOWTOP, WINDOWWIDTH, WINDOWHEIGHT, WINDOWSTATE").Rows[0];
            // Trim removes any padding that the config columns give the values.
            Assert.Equal(new[] { "37", "21", "1010", "790", "0" }, drWindow.ItemArray.Select(o => o.ToString().Trim()).ToArray());
            Assert.Empty(fixture.lstDialogTexts);
        }

        #endregion

        #region Find shelf, binder and folder; rename folder

        /// <summary>
        /// Read on every use, so it always reflects the fixture's current main window.
        /// </summary>
        private Shelfs Shelfs
        {
            get { return Field<Shelfs>(fixture.frmMain, "shelfs"); }
        }

        [Fact]
        public void FindShelfAndFindBinderSelectTheChosenOne()
        {
            // A second shelf to find, below the first, named through the box over its name.
            string sFirst = fixture.Query("NAME", "SHELF_TABLE", "POSITION_S=0").Rows[0][0].ToString();
            // With the first shelf selected, the add-below handler puts a new shelf at POSITION_S
            // 1.
            fixture.Run(() =>
            {
                Shelfs.SelectShelf(Shelfs.dctShelfs[sFirst].lblShelf, "Left", "shelf", 500);
                fixture.Click("lblShelfAddDownText_Click");
            });
            // POSITION_S counts from 0, and the find dialog counts from 1, so position 1 is listed
            // below as "@2".
            string sShelf = fixture.Query("NAME", "SHELF_TABLE", "POSITION_S=1").Rows[0][0].ToString();
            fixture.Run(() =>
            {
                Shelf shelfNew = Shelfs.dctShelfs[sShelf];
                Shelfs.SelectShelf(shelfNew.lblShelf, "Left", "shelf", 500);
                fixture.Click("lblShelfRenameText_Click");
                TextBox tbShelfName = Field<TextBox>(shelfNew, "tbShelfName");
                tbShelfName.Text = "Tax 2026";
                Call(shelfNew, "tbShelfName_KeyDown", tbShelfName, new KeyEventArgs(Keys.Enter));
                // Selecting the first shelf again means the find has to move the selection to the
                // new shelf.
                Shelfs.SelectShelf(Shelfs.dctShelfs[sFirst].lblShelf, "Left", "shelf", 500);
            });
            Assert.Equal("Tax 2026", fixture.Query("USERNAME", "SHELF_TABLE", "NAME='" + sShelf + "'").Rows[0][0].ToString());
            // The binder that the new shelf holds, found through its shelf and then through its
            // visible name.
            string sBinder = fixture.Query("NAME", "BINDERS", "SHELF_ID='" + sShelf + "'").Rows[0][0].ToString();
            string sBinderName = fixture.Query("USERNAME", "BINDERS", "NAME='" + sBinder + "'").Rows[0][0].ToString();

            // Find shelf: "tax" lists only the new shelf, with its position counted from 1.
            List<string> lstShelvesFound = null;
            fixture.Handle(form =>
            {
                Field<TextBox>(form, "tbName").Text = "tax";
                // SearchShelf is called straight away instead of waiting for the typing events to
                // run it.
                Call(form, "SearchShelf");
                DataGridView dgvSearchShelf = Field<DataGridView>(form, "dgvSearchShelf");
                // Each row is read as visible name@position from cells 1 and 2, while cell 0 holds
                // NAME and is used to pick the row.
                lstShelvesFound = dgvSearchShelf.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[1].Value + "@" + row.Cells[2].Value).ToList();
                SelectRow(dgvSearchShelf, row => row.Cells[0].Value.ToString() == sShelf);
                Call(form, "bwsAccept_Click", form, EventArgs.Empty);
            });
            fixture.Run(() => fixture.Click("lblShelfFindText_Click"));
            Assert.Equal(new[] { "Tax 2026@2" }, lstShelvesFound);
            // The label of the selected shelf is named after the shelf's NAME.
            Assert.Equal(sShelf, fixture.Run(() => Shelfs.lblShelfSelected.Name));

            // Find binder on the first shelf only: the new shelf's binder is not listed there; over
            // all shelves it is, and choosing it selects it on its shelf.
            fixture.ResetDialogs();
            List<string> lstOnFirstShelf = null;
            // The binder search refills its grid when the shelf choice changes, so the list is
            // read right after each SelectedIndex.
            fixture.Handle(form =>
            {
                ComboBox cbxShelfName = Field<ComboBox>(form, "cbxShelfName");
                DataGridView dgvSearchBinder = Field<DataGridView>(form, "dgvSearchBinder");
                Field<TextBox>(form, "tbName").Text = sBinderName;
                cbxShelfName.SelectedIndex = 1;
                lstOnFirstShelf = dgvSearchBinder.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value.ToString()).ToList();
                cbxShelfName.SelectedIndex = 2;
                SelectRow(dgvSearchBinder, row => row.Cells[0].Value.ToString() == sBinder);
                // Cell 2 of the chosen row shows the name of the binder's shelf.
                Assert.Equal("Tax 2026", dgvSearchBinder.SelectedRows[0].Cells[2].Value.ToString());
                Call(form, "bwsAccept_Click", form, EventArgs.Empty);
            });
            fixture.Run(() =>
            {
                fixture.Click("btFindBinder_Click");
                // The binder selection is static on Shelf, and the Binders tab is the one brought
                // forward.
                Assert.Equal(sBinder, Shelf.vlBinderSelected.Name);
                Assert.True(fixture.frmMain.dnmTabControl.TabPages["Binders"].Selected);
            });
            Assert.DoesNotContain(sBinder, lstOnFirstShelf);

            // The shelf goes again.
            fixture.Answer(DialogResult.Yes, DialogResult.Yes);
            fixture.Run(() =>
            {
                Shelfs.SelectShelf(Shelfs.dctShelfs[sShelf].lblShelf, "Left", "shelf", 500);
                fixture.Click("lblShelfDel_Click");
            });
            Assert.Equal(0, fixture.Query("NAME", "SHELF_TABLE", "NAME='" + sShelf + "'").Rows.Count);
        }

        private static Panel FolderPanel(Folders folders, string sFolder)
        {
            // Each folder's panel in flpFolders is keyed by its NAME plus "Parent". In that panel,
            // Controls[0] is the panel that gets clicked, [1] the name label and [2] the edit box.
            return (Panel)folders.flpFolders.Controls[sFolder + "Parent"];
        }

        /// <summary>Renames the selected folder as Edit, typing and Enter do.</summary>
        private void RenameSelectedFolder(Folders folders, string sFolder, string sText)
        {
            // Edit shows the box. Asserting Visible makes a missed Edit fail here rather than
            // later at Enter.
            fixture.Click("lblFolEditText_Click");
            TextBox tbEdit = (TextBox)FolderPanel(folders, sFolder).Controls[2];
            Assert.True(tbEdit.Visible);
            tbEdit.Text = sText;
            Call(folders, "tbEdit_KeyDown", tbEdit, new KeyEventArgs(Keys.Enter));
        }

        private string FolderName(string sFolder)
        {
            // Reads the stored visible name, which holds only what was committed.
            return fixture.Query("USERNAME", "FOLDERS", "NAME='" + sFolder + "'").Rows[0][0].ToString();
        }

        [Fact]
        public void FoldersAreRenamedRefusingADuplicateAndFound()
        {
            Folders folders = fixture.frmMain.folders;
            string sNewFolder = Lang("Folder", "NewFolder");
            string[] arrFolders = new string[2];
            // Two new folders, each found by the highest ID and both given the name "Contracts".
            // The second rename meets the first name in the same parent.
            for (int i = 0; i < 2; i++)
            {
                fixture.Run(() => fixture.Click("lblFolAddText_Click"));
                arrFolders[i] = fixture.Query("NAME", "FOLDERS", "ID=(SELECT MAX(ID) FROM FOLDERS)").Rows[0][0].ToString();
                string sFolder = arrFolders[i];
                fixture.Run(() =>
                {
                    folders.SelectFolder(sFolder);
                    RenameSelectedFolder(folders, sFolder, "Contracts");
                });
            }
            Assert.Equal("Contracts", FolderName(arrFolders[0]));
            // The first rename reached both the database and the label.
            Assert.Equal("Contracts", fixture.Run(() => FolderPanel(folders, arrFolders[0]).Controls[1].Text));

            // The second "Contracts" in the same parent is refused with a warning; the name stays.
            Assert.Equal(sNewFolder, FolderName(arrFolders[1]));
            Assert.Equal(sNewFolder, fixture.Run(() => FolderPanel(folders, arrFolders[1]).Controls[1].Text));
            // The single record is the duplicate-name warning.
            Assert.Single(fixture.lstDialogTexts);
            // A name that is not taken is accepted for the second folder.
            fixture.Run(() => RenameSelectedFolder(folders, arrFolders[1], "Invoices 2026"));
            Assert.Equal("Invoices 2026", FolderName(arrFolders[1]));

            // Escape gives up a rename begun by a click on the selected folder: the name stays,
            // also once the box loses the focus.
            fixture.Run(() =>
            {
                // Selecting the already selected folder again, through its inner panel, opens its
                // edit box.
                folders.SelectFolder((Panel)FolderPanel(folders, arrFolders[1]).Controls[0], 0, "Left");
                TextBox tbEdit = (TextBox)FolderPanel(folders, arrFolders[1]).Controls[2];
                tbEdit.Text = "Drafts";
                Call(folders, "tbEdit_KeyDown", tbEdit, new KeyEventArgs(Keys.Escape));
                // Leave after Escape checks that losing the focus does not store the typed text
                // either.
                Call(folders, "tbEdit_Leave", tbEdit, EventArgs.Empty);
            });
            Assert.Equal("Invoices 2026", FolderName(arrFolders[1]));

            // Find: "invoices" lists only that folder, with its path; choosing it selects it.
            List<string> lstFound = null;
            fixture.Handle(form =>
            {
                Field<TextBox>(form, "tbName").Text = "invoices";
                Call(form, "SearchFolder");
                DataGridView dgvSearchFolder = Field<DataGridView>(form, "dgvSearchFolder");
                // Cell 0 holds NAME and cell 2 the path. The expected path is the "ALL" root text,
                // two spaces, "> " and the folder's name.
                lstFound = dgvSearchFolder.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value + "|" + row.Cells[2].Value).ToList();
                SelectRow(dgvSearchFolder, row => row.Cells[0].Value.ToString() == arrFolders[1]);
                Call(form, "bwsAccept_Click", form, EventArgs.Empty);
            });
            fixture.Run(() =>
            {
                // Selecting the other folder first means the find has to move the selection.
                folders.SelectFolder(arrFolders[0]);
                fixture.Click("btFindFolder_Click");
            });
            Assert.Equal(new[] { arrFolders[1] + "|" + Lang("ALL", "ALL") + "  > Invoices 2026" }, lstFound);
            // The selected panel is held in a static field and named after the folder's NAME.
            Assert.Equal(arrFolders[1], fixture.Run(() => Field<Panel>(typeof(Folders), "panelFolderSelected").Name));

            // Both folders go again.
            foreach (string sFolder in arrFolders)
            {
                // One Yes for the confirmation of each folder delete.
                fixture.Answer(DialogResult.Yes);
                fixture.Run(() =>
                {
                    folders.SelectFolder(sFolder);
                    fixture.Click("lblFolDelText_Click");
                });
                Assert.Equal(0, fixture.Query("NAME", "FOLDERS", "NAME='" + sFolder + "'").Rows.Count);
            }
        }

        #endregion

        #region Import contacts

        [Fact]
        public void ContactsAreImportedFromAnotherArchiveSkippingKnownEmails()
        {
            string sSource = fixture.CopyArchive("source.aitdb");
            DataBase dbSource = new DataBase(sSource, DataBase.DataBaseType.Other);
            // One contact with an e-mail and one without. OWNER is set to a value that is not the
            // user's, so the change to the current user can be seen.
            dbSource.ExecQuery("INSERT INTO CONTRAHENTS (ID, NAME, SURNAME, COMPANY, ADDRESS, POSTALCODE, CITY, EMAIL, TEL1, TEL2, OWNER) " +
                "VALUES (1, 'Ewa', 'Lis', 'Lis Sp', 'Dluga 5', '80-001', 'Gdansk', 'ewa@lis.example', '111', '222', 'someone')");
            dbSource.ExecQuery("INSERT INTO CONTRAHENTS (ID, NAME, SURNAME, COMPANY, OWNER) VALUES (2, 'Piotr', 'Nomail', 'Nomail Co', 'someone')");
            dbSource.Dispose();

            string sTarget = fixture.CopyArchive("target.aitdb");
            fixture.WithOwnWindow("", form =>
            {
                form.OpenDatabase(sTarget, "", "");
                // The same source is imported twice, and the handler is queued before each click.
                for (int i = 0; i < 2; i++)
                {
                    fixture.Handle(dialog =>
                    {
                        Field<ComboBox>(dialog, "cbxRecent").Text = sSource;
                        Call(dialog, "bwsImport_Click", dialog, EventArgs.Empty);
                    });
                    Call(form, "lblImportContactTxt_Click", form, EventArgs.Empty);
                }
                Assert.Equal(2, fixture.lstDialogTexts.Count);
                Assert.All(fixture.lstDialogTexts, sDialog => Assert.StartsWith("ImportDatabaseForm", sDialog));

                DataBase db = new DataBase(sTarget, DataBase.DataBaseType.Document);
                // The contact with an e-mail came once; the one without came with each import.
                db.SelectRows("NAME, SURNAME, COMPANY, ADDRESS, POSTALCODE, CITY, EMAIL, TEL1, TEL2", "CONTRAHENTS", "EMAIL='ewa@lis.example'");
                // The contact with the e-mail arrives once in two imports: a known e-mail is
                // skipped.
                Assert.Equal(1, db.dtTable.Rows.Count);
                Assert.Equal(new[] { "Ewa", "Lis", "Lis Sp", "Dluga 5", "80-001", "Gdansk", "ewa@lis.example", "111", "222" },
                    db.dtTable.Rows[0].ItemArray.Select(o => o.ToString().Trim()).ToArray());
                // SelectRows returns the row count here. The contact without an e-mail is added on
                // each import, so 2.
                Assert.Equal(2, db.SelectRows("ID", "CONTRAHENTS", "SURNAME='Nomail'"));
                // Contacts from a local archive become the current user's.
                db.SelectRows("OWNER", "CONTRAHENTS", "COMPANY IN ('Lis Sp', 'Nomail Co')");
                // One Lis Sp row plus two Nomail Co rows make 3.
                Assert.Equal(3, db.dtTable.Rows.Count);
                Assert.All(db.dtTable.Rows.Cast<DataRow>(), row => Assert.Equal(UserData.sUserLogin, row[0].ToString().Trim()));
                // The contacts on show carry the IDs their rows got in this archive.
                db.SelectRows("ID", "CONTRAHENTS", "COMPANY IN ('Lis Sp', 'Nomail Co')");
                string[] arrRowIds = db.dtTable.Rows.Cast<DataRow>().Select(row => row[0].ToString()).OrderBy(sId => sId).ToArray();
                db.Dispose();
                // Both sides are sorted as strings, so the comparison does not depend on the
                // dictionary's order.
                Assert.Equal(arrRowIds, Field<Dictionary<string, Contact>>(form.contacts, "dctContacts").Values.Where(contact => contact.sCompany == "Lis Sp" || contact.sCompany == "Nomail Co").Select(contact => contact.sId).OrderBy(sId => sId).ToArray());
            });
        }

        #endregion

        #region Scanned pages and saving attachments

        /// <summary>Answers a save dialog with the file name.</summary>
        private void QueueSaveAs(string sFile)
        {
            // The first drop-down-style combo box in the dialog is taken as the file-name box. Its
            // accept button is then pressed.
            fixture.Handle(form =>
            {
                ComboBox cbFileName = AllControls(form).OfType<ComboBox>().First(combo => combo.DropDownStyle == ComboBoxStyle.DropDown);
                cbFileName.Text = sFile;
                ((Button)form.AcceptButton).PerformClick();
            });
        }

        private Size PageSize(string sKey, int iSide)
        {
            return fixture.Run(() =>
            {
                // A new connection on each call reads the stored page after every change. The
                // image comes from DATA of the scan row for that key and side.
                DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                Image image = db.DBToImage("BIN", "DATA", "ID='" + sKey + "' AND EXT='!scan' AND SIDE='" + iSide + "'");
                db.Dispose();
                return image.Size;
            });
        }

        [Fact]
        public void ScannedPageIsDeletedAndAttachmentsAreSavedToDisk()
        {
            // An invoice with a text attachment, through the main window's Add document.
            string sAttachment = fixture.TempFile("terms.txt", "net 30 days");
            fixture.AddDocument(0, "INV-900", null, sAttachment, null);
            string sKey = fixture.DocumentKey("INV-900");
            // The binder is needed to open its grid with the document's row selected.
            string sBinder = fixture.Query("BINDER", "TFACTURE", "ID='INV-900'").Rows[0][0].ToString();

            // Its binder's grid with the document's row selected.
            GridViewTab grid = fixture.OpenBinderGrid(sBinder, sKey);
            // Two scanned pages, at 100 and 150 dpi, so they tell apart.
            fixture.Handle(form =>
            {
                ComboBox cbResolution = Field<ComboBox>(form, "cbResolution");
                cbResolution.SelectedIndex = 0;
                Call(form, "bwsScan_Click", form, EventArgs.Empty);
                cbResolution.SelectedIndex = 1;
                Call(form, "bwsScan_Click", form, EventArgs.Empty);
                Call(form, "bwsSave_Click", form, EventArgs.Empty);
            });
            fixture.Run(() =>
            {
                // AddScan opens the scan dialog that the queued handler answers, and
                // ShowDocumentDetails refreshes the pages shown.
                Call(grid, "AddScan");
                grid.ShowDocumentDetails();
            });
            Size sizeSecond = PageSize(sKey, 2);
            // The lower resolution gives the narrower page, which tells page 1 from page 2.
            Assert.True(PageSize(sKey, 1).Width < sizeSecond.Width);

            // Delete picture on the first thumbnail: page 1 goes, page 2 becomes page 1.
            fixture.Run(() => Call(grid, "tsmiPBoxOneDelPicture_Click", grid, EventArgs.Empty));
            // After the delete only side 1 is left, in both BIN and BIN_SMALL, and it now holds
            // the old page 2.
            Assert.Equal(new[] { "1" }, fixture.Query("SIDE", "BIN", "ID='" + sKey + "' AND EXT='!scan'").Rows.Cast<DataRow>().Select(row => row[0].ToString()).ToArray());
            Assert.Equal(1, fixture.Query("SIDE", "BIN_SMALL", "ID='" + sKey + "' AND SIDE='1'").Rows.Count);
            Assert.Equal(1, fixture.Query("SIDE", "BIN_SMALL", "ID='" + sKey + "'").Rows.Count);
            Assert.Equal(sizeSecond, PageSize(sKey, 1));

            // Rotate right on the big preview turns the stored page a quarter round and shows it again.
            fixture.Run(() => Call(grid, "tsmiPBoxBigRotRight_Click", grid, EventArgs.Empty));
            // A quarter turn swaps width and height: a 60×80 page becomes 80×60.
            Assert.Equal(new Size(sizeSecond.Height, sizeSecond.Width), PageSize(sKey, 1));

            // Save to disk: the file as it was attached, the scan as a PDF of its pages.
            string sOutDir = Path.Combine(fixture.sAppDir, "out-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sOutDir);
            string sTextOut = Path.Combine(sOutDir, "terms-copy.txt");
            string sPdfOut = Path.Combine(sOutDir, "scan.pdf");
            ListView lvAttList = Field<ListView>(grid, "lvAttList");
            // The attachment is matched by Name and the scan by ImageKey "!scan". Exactly one item
            // is selected before Save.
            foreach (string sItem in new[] { "terms.txt", "!scan" })
            {
                // A save answer is queued for each item, with a .pdf name for the scan.
                QueueSaveAs(sItem == "!scan" ? sPdfOut : sTextOut);
                fixture.Run(() =>
                {
                    foreach (ListViewItem item in lvAttList.Items)
                        item.Selected = item.Name == sItem || item.ImageKey == sItem;
                    Assert.Single(lvAttList.SelectedItems.Cast<ListViewItem>());
                    Call(grid, "tsmiAttListSave_Click", grid, EventArgs.Empty);
                });
            }
            Assert.Equal("net 30 days", File.ReadAllText(sTextOut));
            // Opened in import mode only to count pages: one, after the deletion.
            using (PdfSharp.Pdf.PdfDocument document = PdfSharp.Pdf.IO.PdfReader.Open(sPdfOut, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import))
                Assert.Equal(1, document.PageCount);
            // No message box on the way.
            Assert.DoesNotContain(fixture.lstDialogTexts, sDialog => sDialog.StartsWith("Form:"));
        }

        #endregion
    }
}
