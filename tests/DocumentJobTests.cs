/*
 * End-to-end tests that drive the archive's windows through their event handlers and private
 * methods, then check the results in the database, on disk, in Excel books and in the grids. Each
 * test first sets up what the next dialog will do, using Handle for a form's actions or Answer for
 * message box results, and only then runs the action that opens it through fixture.Run. The
 * fixture is shared by every test in the "program" collection, and xUnit runs tests of one
 * collection one at a time, so the database and the open windows carry over between tests.
 * Documents are found through the key that DocumentKey returns. BIN, the folder tables and
 * ID_FIXED are queried by that key, while the number typed into the form is stored in TFACTURE.ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using renlevik;
using Xunit;

namespace Personal_Archive.Tests
{
    /// <summary>
    /// Document jobs (add, edit, delete, attachments, scan, view, search, filing, export, print)
    /// and the contact and filter jobs that list documents: documents are added through the
    /// main window's AddDocument dialog, then worked on in their grid tab (GridViewTab) through
    /// the handlers and methods the grid's menus and panels call.
    /// </summary>
    [Collection("program")]
    public class DocumentJobTests
    {
        /// <summary>
        /// Shared fixture owning the running main window, the database access and the dialog
        /// handling used by every test.
        /// </summary>
        private readonly ArchiveWindowFixture fixture;

        public DocumentJobTests(ArchiveWindowFixture fixture)
        {
            this.fixture = fixture;
            // xUnit builds a new instance of this class for each test, so this reset runs before
            // every test. Handlers and answers left over from an earlier test are cleared.
            fixture.ResetDialogs();
        }

        /// <summary>Adds an Invoice in the first binder through the main window's Add document button.</summary>
        private void AddInvoice(string sNumber, string sAttachment)
        {
            // Binder index 0 holds invoices, and index 1 is used for contracts further down. The
            // fifth argument links a contact (see ContactsAreAddedEdited...), and null leaves the
            // document without one.
            fixture.AddDocument(0, sNumber, null, sAttachment, null);
        }

        /// <summary>Text of the one new book that showing Excel wrote to ~/Excel during the export.</summary>
        private string ExcelBookText(Action export)
        {
            // Excel books are looked for under the user's Personal folder in "Excel". The folder
            // is created so that GetFiles below cannot throw on a first run.
            string sFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Excel");
            Directory.CreateDirectory(sFolder);
            // The snapshot taken before the export lets Except isolate the book it wrote. Single
            // throws, and so fails the test, if the export wrote no book or more than one.
            string[] asBefore = Directory.GetFiles(sFolder);
            fixture.Run(export);
            string sBook = Directory.GetFiles(sFolder).Except(asBefore).Single();
            try
            {
                return SheetText(sBook);
            }
            finally
            {
                // Deleting in finally clears the book even when reading it throws, so books do not
                // pile up in the folder.
                File.Delete(sBook);
            }
        }

        /// <summary>True while the display shows a top-level window with the title (xdotool).</summary>
        private static bool WindowShown(string sTitle)
        {
            // xdotool searches only top-level (--maxdepth 1) and visible windows. Its name pattern
            // is anchored with ^ and $, so only an exact title matches. UseShellExecute must be
            // false for standard output to be redirected.
            using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool",
                "search --maxdepth 1 --onlyvisible --name \"^" + sTitle + "$\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Output is read to the end before WaitForExit, so a full output pipe cannot block
                // the child process.
                string sOutput = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // xdotool prints one window ID per line. After Trim, output that is empty or only
                // a newline means no such window is shown.
                return sOutput.Trim().Length > 0;
            }
        }

        /// <summary>
        /// Joins the text of every worksheet, separated by spaces, so Assert.Contains can find a
        /// value on any sheet.
        /// </summary>
        private static string SheetText(string sBook)
        {
            // The book is opened read-only (false), so checking it does not change the file.
            using (DocumentFormat.OpenXml.Packaging.SpreadsheetDocument document = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(sBook, false))
                return string.Join(" ", document.WorkbookPart.WorksheetParts.Select(part => part.Worksheet.InnerText));
        }

        [Fact]
        public void DocumentIsAddedWithAttachmentFiledInFolderAndDeleted()
        {
            // TempFile writes a file with this name and content, and its name is later checked as
            // the stored attachment name.
            string sAttachment = fixture.TempFile("note.txt", "paid in full");
            AddInvoice("INV-100", sAttachment);
            string sKey = fixture.DocumentKey("INV-100");
            // BIN rows are keyed by the document key, not by the typed number "INV-100".
            DataTable dtBin = fixture.Query("NAME, EXT", "BIN", "ID='" + sKey + "'");
            Assert.Equal(1, dtBin.Rows.Count);
            Assert.Equal("note.txt", dtBin.Rows[0]["NAME"].ToString());
            // TFACTURE is found here by the typed number; its BINDER column names the binder whose
            // grid is opened below.
            string sBinder = fixture.Query("BINDER", "TFACTURE", "ID='INV-100'").Rows[0][0].ToString();

            // A new document numbered like that key and cancelled leaves the key's attachment alone.
            fixture.Handle(form =>
            {
                ((AddDocument)form).tbID.Text = sKey;
                // A new document is given the existing key as its number and then cancelled. The
                // BIN count for that key must stay 1.
                ArchiveWindowFixture.Call(form, "bwsCancelAddDocument_Click", form, EventArgs.Empty);
            });
            fixture.Run(() => fixture.Click("btAddDocument_Click"));
            Assert.Equal(1, fixture.Query("NAME", "BIN", "ID='" + sKey + "'").Rows.Count);

            // The binder's grid is opened with the document's row, and the attachment list belongs
            // to that grid tab.
            GridViewTab grid = fixture.OpenBinderGrid(sBinder, sKey);
            ListView lvAttList = ArchiveWindowFixture.Field<ListView>(grid, "lvAttList");
            // Controls are read inside Run, as elsewhere in these tests, rather than directly from
            // the test thread.
            Assert.Equal(1, fixture.Run(() => lvAttList.Items.Count));

            // A file dropped on the grid's attachment list is stored with the document.
            string sSecond = fixture.TempFile("second.txt", "copy");
            fixture.Run(() =>
            {
                // A FileDrop DataObject carrying the file path stands in for a file dragged from
                // the desktop.
                DataObject data = new DataObject(DataFormats.FileDrop, new[] { sSecond });
                // DragEventArgs here has key state 0, position 0,0, and Move as both the allowed
                // and the chosen effect.
                ArchiveWindowFixture.Call(grid, "lvAttList_DragDrop", lvAttList,
                    new DragEventArgs(data, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
            });
            // The drop must add a BIN row and a list item, giving two of each.
            Assert.Equal(2, fixture.Query("NAME", "BIN", "ID='" + sKey + "'").Rows.Count);
            Assert.Equal(2, fixture.Run(() => lvAttList.Items.Count));

            // Removing the selected attachment.
            fixture.Answer(DialogResult.Yes, DialogResult.Yes);
            fixture.Run(() =>
            {
                // Only second.txt ends up selected and note.txt is deselected, so the removal
                // leaves exactly note.txt.
                foreach (ListViewItem item in lvAttList.Items)
                    item.Selected = item.Name == "second.txt";
                ArchiveWindowFixture.Call(grid, "DelAttachment");
            });
            dtBin = fixture.Query("NAME", "BIN", "ID='" + sKey + "'");
            Assert.Equal(1, dtBin.Rows.Count);
            Assert.Equal("note.txt", dtBin.Rows[0][0].ToString());

            // A new folder, the document filed in it, and the folder exported to disk.
            Folders folders = fixture.frmMain.folders;
            fixture.Run(() => fixture.Click("lblFolAddText_Click"));
            // The newest folder is taken as the row with the highest ID. NAME is the folder's
            // table name and USERNAME its shown name.
            DataTable dtFolders = fixture.Query("NAME, USERNAME", "FOLDERS", "ID=(SELECT MAX(ID) FROM FOLDERS)");
            string sFolder = dtFolders.Rows[0]["NAME"].ToString();
            string sFolderName = dtFolders.Rows[0]["USERNAME"].ToString();
            // A new folder gets the default name from the language table, read through Run.
            Assert.Equal(fixture.Run(() => DataLang.SelectLang("Folder", "NewFolder")), sFolderName);
            fixture.Run(() => ArchiveWindowFixture.Call(grid, "AddToFolder", sFolder));
            // Each folder has its own table, named by NAME, and filing adds a row keyed by the
            // document key.
            Assert.Equal(1, fixture.Query("TNAME", sFolder, "ID='" + sKey + "'").Rows.Count);

            // A fresh GUID-named directory keeps this run's export apart from earlier ones.
            string sExportDir = Path.Combine(fixture.sAppDir, "export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sExportDir);
            fixture.Run(() =>
            {
                folders.SelectFolder(sFolder);
                folders.ExportFolder(sExportDir);
            });
            // The export writes a subfolder named after the folder's shown name, holding the
            // attachment under its stored name with its content.
            Assert.Equal("paid in full", File.ReadAllText(Path.Combine(sExportDir, sFolderName, "note.txt")));

            // Deleting the document removes it, its attachments and its folder entries.
            fixture.ResetDialogs();
            // Deleting the document needs one confirmation.
            fixture.Answer(DialogResult.Yes);
            fixture.Run(() => ArchiveWindowFixture.Call(grid, "DelDocument"));
            // Removal is checked in three places, all by key: the document row (ID_FIXED), its
            // attachments (BIN.ID) and its entry in the folder table.
            Assert.Equal(0, fixture.Query("ID", "TFACTURE", "ID_FIXED='" + sKey + "'").Rows.Count);
            Assert.Equal(0, fixture.Query("NAME", "BIN", "ID='" + sKey + "'").Rows.Count);
            Assert.Equal(0, fixture.Query("TNAME", sFolder, "ID='" + sKey + "'").Rows.Count);

            // The folder itself is deleted after one confirmation; its table goes with it.
            fixture.Answer(DialogResult.Yes);
            fixture.Run(() =>
            {
                folders.SelectFolder(sFolder);
                // The delete entry works on the folder selected just before it.
                fixture.Click("lblFolDelText_Click");
            });
            // The FOLDERS row is gone after the single Yes.
            Assert.Equal(0, fixture.Query("NAME", "FOLDERS", "NAME='" + sFolder + "'").Rows.Count);
        }
    

        [Fact]
        public void BinderIsExportedWithExcelIndexAndListIsPrinted()
        {
            // Each test uses its own document numbers, so rows left by earlier tests in the shared
            // database do not disturb its queries.
            AddInvoice("INV-200", fixture.TempFile("contract.txt", "signed copy"));
            string sKey = fixture.DocumentKey("INV-200");
            string sBinder = fixture.Query("BINDER", "TFACTURE", "ID='INV-200'").Rows[0][0].ToString();
            GridViewTab grid = fixture.OpenBinderGrid(sBinder, sKey);

            // Export from the right panel's entry: every attachment into a folder per document,
            // plus an Excel index.
            string sExportDir = Path.Combine(fixture.sAppDir, "binder-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sExportDir);
            // The export label's grandparent must be panelRightWys, which places the export entry
            // in the grid's right panel.
            Assert.Same(ArchiveWindowFixture.Field<Panel>(grid, "panelRightWys"), ArchiveWindowFixture.Field<Label>(grid, "lblExportBinderText").Parent.Parent);
            // The export dialog is given the target directory and closed with OK.
            fixture.Handle(form =>
            {
                ((ExportBinderToFolders)form).sDirectoryName = sExportDir;
                form.DialogResult = DialogResult.OK;
            });
            fixture.Run(() => ArchiveWindowFixture.Call(grid, "lblExportBinder_Click", grid, EventArgs.Empty));
            string[] asFiles = Directory.GetFiles(sExportDir, "*", SearchOption.AllDirectories);
            // Single searches every subfolder, so exactly one contract.txt must exist anywhere
            // under the export directory.
            string sAttachment = asFiles.Single(sFile => Path.GetFileName(sFile) == "contract.txt");
            Assert.Equal("signed copy", File.ReadAllText(sAttachment));
            // Exactly one .xlsx file, the index, must be written, and it must mention the document
            // number.
            string sBook = asFiles.Single(sFile => sFile.EndsWith(".xlsx"));
            Assert.Contains("INV-200", SheetText(sBook));
            // The index's link opens the folder written for the document.
            using (DocumentFormat.OpenXml.Packaging.SpreadsheetDocument document = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(sBook, false))
                Assert.Contains(Path.GetDirectoryName(sAttachment), document.WorkbookPart.WorksheetParts.Single().HyperlinkRelationships.Select(link => link.Uri.LocalPath));
            // The Excel error message must not have appeared. The texts of every shown dialog go
            // into the failure message.
            Assert.False(fixture.DialogShown(fixture.Run(() => DataLang.SelectLang("EXCEL", "ExportError"))), string.Join("; ", fixture.lstDialogTexts));
            // The export's progress window leaves the screen once the export has ended.
            string sProgressTitle = fixture.Run(() => DataLang.SelectLang("ExportBinder", "ExportBinder"));
            // SpinUntil polls for up to 5000 ms and returns false on timeout. The progress window
            // must have left the screen within that time.
            Assert.True(System.Threading.SpinWait.SpinUntil(() => !WindowShown(sProgressTitle), 5000));

            // Print: the printer dialog is answered OK, then a page is drawn the way the print
            // document's PrintPage event draws it (this machine has no printer to print to).
            fixture.Answer(DialogResult.OK);
            // The printer dialog's OK is given before GridMakePrintPage, which must return true.
            int iInkPixels = fixture.Run(() =>
            {
                Assert.True((bool)ArchiveWindowFixture.Call(grid, "GridMakePrintPage"));
                System.Drawing.Printing.PrintDocument pdGrid = ArchiveWindowFixture.Field<System.Drawing.Printing.PrintDocument>(grid, "pdGrid");
                // An 850 by 1100 page with margin bounds at 40,40 and size 770 by 1020 leaves 40
                // on each side: 850 - 40 - 770 = 40 and 1100 - 40 - 1020 = 40.
                using (System.Drawing.Bitmap page = new System.Drawing.Bitmap(850, 1100))
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(page))
                {
                    graphics.Clear(System.Drawing.Color.White);
                    System.Drawing.Printing.PrintPageEventArgs args = new System.Drawing.Printing.PrintPageEventArgs(graphics,
                        new System.Drawing.Rectangle(40, 40, 770, 1020), new System.Drawing.Rectangle(0, 0, 850, 1100), pdGrid.DefaultPageSettings);
                    // The print handler is called directly with the bitmap's Graphics, so the
                    // drawing can be inspected.
                    ArchiveWindowFixture.Call(grid, "pdGrid_PrintPage", pdGrid, args);
                    // A one-document list must fit on a single page.
                    Assert.False(args.HasMorePages);
                    int iInk = 0;
                    // Every second pixel in each direction is sampled, 425 by 550 = 233,750
                    // samples. Any sample with brightness below 0.5 counts as ink.
                    for (int x = 0; x < page.Width; x += 2)
                        for (int y = 0; y < page.Height; y += 2)
                            if (page.GetPixel(x, y).GetBrightness() < 0.5f)
                                iInk++;
                    return iInk;
                }
            });
            // More than 100 dark samples shows the handler drew something. The count is given as
            // the failure message.
            Assert.True(iInkPixels > 100, iInkPixels.ToString());
        }
    

        /// <summary>The object whose handler a control's Click event calls.</summary>
        private static object ClickTarget(Control control)
        {
            // Component.Events is non-public and is read by reflection to reach the control's
            // handler list.
            System.ComponentModel.EventHandlerList events = (System.ComponentModel.EventHandlerList)typeof(System.ComponentModel.Component)
                .GetProperty("Events", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(control, null);
            // This static field is the key Control stores its Click handlers under.
            object oKey = typeof(Control).GetField("ClickEvent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            // If the control has no Click handler, events[oKey] is null and the call throws.
            // Otherwise the first handler's Target is the instance its method runs on.
            return events[oKey].GetInvocationList()[0].Target;
        }

        /// <summary>
        /// Walks the control tree depth-first, yielding each child before its descendants.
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

        [Fact]
        public void SavedFilterListsOnlyMatchingDocuments()
        {
            AddInvoice("INV-300", null);
            // Binder index 1 takes a contract, so the filter has a non-matching document to leave
            // out.
            fixture.AddDocument(1, "CON-300", null, null, null);
            string sInvoiceKey = fixture.DocumentKey("INV-300");

            // The filter dialog: name, one condition "document number is INV-300", save.
            fixture.Handle(form =>
            {
                // The save button is found as the first button whose Click handler runs on a
                // Filters instance, and that instance is then reached through it.
                Button bwsSaveFilter = AllControls(form).OfType<Button>().First(button => ClickTarget(button) is renlevik.Filters);
                renlevik.Filters filters = (renlevik.Filters)ClickTarget(bwsSaveFilter);
                ArchiveWindowFixture.Field<TextBox>(filters, "tbFilterName").Text = "Invoices only";
                FilterRow row = ArchiveWindowFixture.Field<List<FilterRow>>(filters, "frlstFilter")[0];
                // Choices are set by index, looked up in the row's parallel value lists; IndexOf
                // gives -1, no selection, if a value is absent.
                row.cbFieldName.SelectedIndex = row.lstFieldNameValues.IndexOf("ID");
                row.cbFromState.SelectedIndex = row.lstFromStateValues.IndexOf("IS_EQUAL");
                row.tbFromValue.Text = "INV-300";
                // Saving is done inside the handler, before the form closes.
                bwsSaveFilter.PerformClick();
            });
            fixture.Run(() => fixture.Click("lblAddFilter_Click"));
            // USERNAME holds the typed filter name, and NAME is the key the filter is opened and
            // deleted by.
            DataTable dtFilter = fixture.Query("NAME, TYPE_FILTER", "FILTERS", "USERNAME='Invoices only'");
            Assert.Equal(1, dtFilter.Rows.Count);
            string sFilter = dtFilter.Rows[0]["NAME"].ToString();

            // Opening it, as a double-click on its icon does, lists the invoice and not the contract.
            List<string> lstKeys = fixture.Run(() =>
            {
                // Loading the tab page and then its grid from FILTERS follows what a double-click
                // on the filter's icon does.
                fixture.frmMain.LoadTabPage(sFilter, "Invoices only", sFilter, true, "AUTOFILTER");
                fixture.frmMain.LoadGrid(sFilter, "FILTERS", "");
                GridViewTab grid = frmMainForm2.lstGrids.First(g => g.Name == sFilter);
                DataGridView dgvGrid = ArchiveWindowFixture.Field<DataGridView>(grid, "dgvGrid");
                // Each row gives "table:key" from its first two cells, for example "TFACTURE:"
                // followed by the invoice key.
                return dgvGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + ":" + r.Cells[1].Value).ToList();
            });
            Assert.Contains("TFACTURE:" + sInvoiceKey, lstKeys);
            // No contract row may appear; those would start with "TCONTRACT:".
            Assert.DoesNotContain(lstKeys, sKey => sKey.StartsWith("TCONTRACT:"));

            // Deleting the filter after its question.
            fixture.Answer(DialogResult.Yes);
            fixture.Run(() =>
            {
                // The filter list is a private field of the main form and is reached by
                // reflection.
                AutoFilters autoFilters = ArchiveWindowFixture.Field<AutoFilters>(fixture.frmMain, "autoFilters");
                // The delete entry acts on the filter selected here.
                autoFilters.SelectFilter(sFilter);
                fixture.Click("lblDelFilter_Click");
            });
            Assert.Equal(0, fixture.Query("NAME", "FILTERS", "NAME='" + sFilter + "'").Rows.Count);
        }
    

        [Fact]
        public void SearchFindsDocumentByItsText()
        {
            AddInvoice("INV-400-ALPHA", null);
            AddInvoice("INV-401-BETA", null);
            string sKey = fixture.DocumentKey("INV-400-ALPHA");

            List<string> lstFound = null;
            int iNoMatch = -1;
            fixture.Handle(form =>
            {
                TextBox tbName = ArchiveWindowFixture.Field<TextBox>(form, "tbName");
                ComboBox cbxField = ArchiveWindowFixture.Field<ComboBox>(form, "cbxField");
                // lstFieldName runs parallel to cbxField's items, so an IndexOf result is the item
                // index to select.
                List<string> lstFieldName = ArchiveWindowFixture.Field<List<string>>(form, "lstFieldName");
                DataGridView dgvSearchDocument = ArchiveWindowFixture.Field<DataGridView>(form, "dgvSearchDocument");
                // A choice field's text that names none of its values finds nothing.
                cbxField.SelectedIndex = lstFieldName.IndexOf("FLDFACCURRENCY");
                // "zzz" names no value of the choice field, so this search must return zero rows.
                tbName.Text = "zzz";
                // An Enter key press in the name box runs the search.
                ArchiveWindowFixture.Call(form, "tbName_KeyDown", tbName, new KeyEventArgs(Keys.Enter));
                iNoMatch = dgvSearchDocument.Rows.Count;

                cbxField.SelectedIndex = lstFieldName.IndexOf("ID");
                // Lower-case "alpha" must find "INV-400-ALPHA" and not "INV-401-BETA", since
                // Assert.Single below expects one hit.
                tbName.Text = "alpha";
                ArchiveWindowFixture.Call(form, "tbName_KeyDown", tbName, new KeyEventArgs(Keys.Enter));
                // Each hit is flattened to its cell values joined with "|", so the failure output
                // shows what was found.
                lstFound = dgvSearchDocument.Rows.Cast<DataGridViewRow>()
                    .Select(row => string.Join("|", row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value))).ToList();
                // Show result runs inside the handler and opens the hits in the QUICKFIND grid
                // checked below.
                ArchiveWindowFixture.Call(form, "bwsShowResult_Click", form, EventArgs.Empty);
            });
            // lstFound and iNoMatch are filled by the handler while the search form is open, and
            // read only after this call returns.
            fixture.Run(() => fixture.Click("btFindDocument_Click"));
            Assert.Equal(0, iNoMatch);
            Assert.Single(lstFound);

            // "Show result" opens the hits in the quick-find grid.
            List<string> lstKeys = fixture.Run(() =>
            {
                GridViewTab grid = frmMainForm2.lstGrids.First(g => g.Name == "QUICKFIND");
                DataGridView dgvGrid = ArchiveWindowFixture.Field<DataGridView>(grid, "dgvGrid");
                // Cell 1 holds the document key, so the quick-find grid must list exactly the one
                // key.
                return dgvGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToList();
            });
            Assert.Equal(new[] { sKey }, lstKeys);
        }
    

        /// <summary>
        /// Fills name, surname and company on the contact form and saves it.
        /// </summary>
        private void FillContact(Form form, string sName, string sSurname, string sCompany)
        {
            ArchiveWindowFixture.Field<TextBox>(form, "tbName").Text = sName;
            ArchiveWindowFixture.Field<TextBox>(form, "tbSurname").Text = sSurname;
            ArchiveWindowFixture.Field<TextBox>(form, "tbCompany").Text = sCompany;
            ArchiveWindowFixture.Call(form, "bwsSave_Click", form, EventArgs.Empty);
        }

        [Fact]
        public void ContactsAreAddedEditedShownWithTheirDocumentsAndDeleted()
        {
            Contacts contacts = fixture.frmMain.contacts;
            fixture.Handle(form => FillContact(form, "Anna", "Nowak", "Acme Ltd"));
            fixture.Run(() => fixture.Click("lblAddContactTxt_Click"));
            // The contact is found by its company name, which is unique to this test.
            DataTable dtContact = fixture.Query("ID, NAME, CITY", "CONTRAHENTS", "COMPANY='Acme Ltd'");
            Assert.Equal(1, dtContact.Rows.Count);
            string sContact = dtContact.Rows[0]["ID"].ToString();
            // The new ID must also be in the contacts' in-memory dictionary, not only in
            // CONTRAHENTS.
            Assert.True(ArchiveWindowFixture.Field<Dictionary<string, Contact>>(contacts, "dctContacts").ContainsKey(sContact));

            // Edit keeps what the form loaded and saves the change.
            fixture.Handle(form =>
            {
                // Only the city is changed; the name check below shows the other loaded fields
                // survive the save.
                ArchiveWindowFixture.Field<TextBox>(form, "tbCity").Text = "Gdansk";
                ArchiveWindowFixture.Call(form, "bwsSave_Click", form, EventArgs.Empty);
            });
            fixture.Run(() =>
            {
                contacts.SelectContact(sContact);
                fixture.Click("lblEditContactTxt_Click");
            });
            // The contact ID is numeric, so it is put into the query without quotes.
            dtContact = fixture.Query("NAME, CITY", "CONTRAHENTS", "ID=" + sContact);
            Assert.Equal("Anna", dtContact.Rows[0]["NAME"].ToString());
            Assert.Equal("Gdansk", dtContact.Rows[0]["CITY"].ToString());

            // A document of the contact shows in the contact's documents tab.
            fixture.AddDocument(0, "INV-500", null, null, sContact);
            string sKey = fixture.DocumentKey("INV-500");
            List<string> lstKeys = fixture.Run(() =>
            {
                contacts.SelectContact(sContact);
                fixture.Click("lblContactDocsTxt_Click");
                // The contact's documents tab is named by the contact ID, and its cell 1 holds
                // document keys.
                GridViewTab grid = frmMainForm2.lstGrids.First(g => g.Name == sContact);
                DataGridView dgvGrid = ArchiveWindowFixture.Field<DataGridView>(grid, "dgvGrid");
                return dgvGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToList();
            });
            Assert.Equal(new[] { sKey }, lstKeys);

            // Add document from the contacts list opens the contact finder, which lists the
            // contact. The finder opens over the new document, so a timer of its own closes it.
            List<string> lstFound = new List<string>();
            // Earlier handlers and recorded dialogs are cleared before the add-document path opens
            // its forms.
            fixture.ResetDialogs();
            fixture.Handle(form =>
            {
                // A Windows Forms timer ticks on the UI thread's message loop. It keeps ticking
                // while the modal finder runs inside bwsFindContrahent_Click.
                Timer timerFinder = new Timer { Interval = 100 };
                timerFinder.Tick += (o, a) =>
                {
                    // Open forms are copied with ToList before any finder is closed, so closing
                    // does not change the collection being walked.
                    foreach (Form finder in Application.OpenForms.Cast().Where(f => f is FindContact && f.Visible).ToList())
                    {
                        lstFound.AddRange(ArchiveWindowFixture.Field<DataGridView>(finder, "dgvContrahents").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));
                        // Setting DialogResult on a modal form closes it, so the call that showed
                        // the finder returns.
                        finder.DialogResult = DialogResult.Cancel;
                    }
                };
                timerFinder.Start();
                ArchiveWindowFixture.Call(form, "bwsFindContrahent_Click", form, EventArgs.Empty);
                // The timer is disposed only after the finder's call has returned.
                timerFinder.Dispose();
            });
            fixture.Run(() =>
            {
                ArchiveWindowFixture.Call(fixture.frmMain, "sbWSShowContact_Click", fixture.frmMain, EventArgs.Empty);
                DataGridView dgvContacts = ArchiveWindowFixture.Field<DataGridView>(fixture.frmMain.cgvtContacts, "dgvGrid");
                // The contact's row must be selected before the grid menu's add-document entry,
                // which starts from it.
                dgvContacts.Rows.Cast<DataGridViewRow>().First(r => r.Cells["ID"].Value.ToString() == sContact).Selected = true;
                ArchiveWindowFixture.Call(fixture.frmMain.cgvtContacts, "tsmiAddDoc_Click", fixture.frmMain, EventArgs.Empty);
            });
            // Cell 0 of the finder's rows must include the contact's ID.
            Assert.Contains(sContact, lstFound);

            // A contact with documents is not deleted.
            fixture.Answer(DialogResult.Yes);
            fixture.Run(() =>
            {
                contacts.SelectContact(sContact);
                fixture.Click("lblDelContactTxt_Click");
            });
            // With a document linked, the contact row must still exist after a Yes answer.
            Assert.Equal(1, fixture.Query("ID", "CONTRAHENTS", "ID=" + sContact).Rows.Count);
            // The refusal is shown through the msgDeleteContact text, read from the language
            // table.
            Assert.True(fixture.DialogShown(fixture.Run(() => DataLang.SelectLang("cmsContactsGridMenu", "msgDeleteContact"))));

            // One without documents is, after its question.
            fixture.Handle(form => FillContact(form, "Jan", "Kowal", "Spare Ltd"));
            fixture.Run(() => fixture.Click("lblAddContactTxt_Click"));
            string sSpare = fixture.Query("ID", "CONTRAHENTS", "COMPANY='Spare Ltd'").Rows[0][0].ToString();
            fixture.ResetDialogs();
            fixture.Answer(DialogResult.Yes);
            fixture.Run(() =>
            {
                contacts.SelectContact(sSpare);
                fixture.Click("lblDelContactTxt_Click");
            });
            // The contact is gone from the database and from the dictionary.
            Assert.Equal(0, fixture.Query("ID", "CONTRAHENTS", "ID=" + sSpare).Rows.Count);
            Assert.False(ArchiveWindowFixture.Field<Dictionary<string, Contact>>(contacts, "dctContacts").ContainsKey(sSpare));
        }
    

        [Fact]
        public void ScannedPagesAreStoredAndShownInTheDocumentView()
        {
            AddInvoice("INV-600", null);
            string sKey = fixture.DocumentKey("INV-600");
            string sBinder = fixture.Query("BINDER", "TFACTURE", "ID='INV-600'").Rows[0][0].ToString();
            GridViewTab grid = fixture.OpenBinderGrid(sBinder, sKey);

            // Two pages from the scanner, saved as one scan of the document.
            fixture.Handle(form =>
            {
                // Two scan clicks give two pages, which are then saved together.
                ArchiveWindowFixture.Call(form, "bwsScan_Click", form, EventArgs.Empty);
                ArchiveWindowFixture.Call(form, "bwsScan_Click", form, EventArgs.Empty);
                ArchiveWindowFixture.Call(form, "bwsSave_Click", form, EventArgs.Empty);
            });
            fixture.Run(() => ArchiveWindowFixture.Call(grid, "AddScan"));
            // The scan window must have been shown; the recorded dialog texts are given if not.
            Assert.True(fixture.DialogShown("ScanForm"), string.Join("; ", fixture.lstDialogTexts));
            // Scanned pages are BIN rows with EXT '!scan'. Ordering by SIDE lets the checks expect
            // sides 1 and 2 in that order.
            DataTable dtScan = fixture.Query("NAME, SIDE", "BIN", "ID='" + sKey + "' AND EXT='!scan' ORDER BY SIDE");
            Assert.Equal(2, dtScan.Rows.Count);
            Assert.Equal("1", dtScan.Rows[0]["SIDE"].ToString());
            Assert.Equal("2", dtScan.Rows[1]["SIDE"].ToString());
            // BIN_SMALL gets one row per scanned page, two here.
            Assert.Equal(2, fixture.Query("ID", "BIN_SMALL", "ID='" + sKey + "'").Rows.Count);

            // A double-click on the row opens the document view on the first page.
            Image imgShown = fixture.Run(() =>
            {
                DataGridView dgvGrid = ArchiveWindowFixture.Field<DataGridView>(grid, "dgvGrid");
                int iRow = dgvGrid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[1].Value.ToString() == sKey).Index;
                // A double-click on column 7 of the document's row opens its view tab.
                ArchiveWindowFixture.Call(grid, "dgvGrid_CellDoubleClick", dgvGrid, new DataGridViewCellEventArgs(7, iRow));
                // Open views are kept in dvtOpenDocArray, and each is named by its document key.
                DocumentViewTab view = ArchiveWindowFixture.Field<List<DocumentViewTab>>(grid, "dvtOpenDocArray").Single(v => v.Name == sKey);
                // For this document, lstAttPages must hold the single value 2.
                Assert.Equal(new[] { 2 }, ArchiveWindowFixture.Field<List<int>>(view, "lstAttPages"));
                return ArchiveWindowFixture.Field<PictureBox>(view, "pbxView").Image;
            });
            Assert.NotNull(imgShown);
            // The first page must be shown at a width above 500 pixels.
            Assert.True(imgShown.Width > 500);
        }
    

        [Fact]
        public void DocumentIsEditedAndMovedToAnotherBinder()
        {
            AddInvoice("INV-700", null);
            string sKey = fixture.DocumentKey("INV-700");
            string sBinder = fixture.Query("BINDER", "TFACTURE", "ID='INV-700'").Rows[0][0].ToString();
            GridViewTab grid = fixture.OpenBinderGrid(sBinder, sKey);

            // Edit: the form opens with the document loaded; the new description is saved.
            fixture.Handle(form =>
            {
                AddDocument addDocument = (AddDocument)form;
                // Edit opens the add form already loaded with the document's number.
                Assert.Equal("INV-700", addDocument.tbID.Text);
                addDocument.tbDescription.Text = "paid on delivery";
                ArchiveWindowFixture.Call(addDocument, "bwsSaveDocument_Click", addDocument, EventArgs.Empty);
            });
            fixture.Run(() => ArchiveWindowFixture.Call(grid, "EditDocument"));
            // The row is found by its key, so the checks hold whatever number it carries.
            DataTable dtDocument = fixture.Query("ID, DESCRIPTION, BINDER", "TFACTURE", "ID_FIXED='" + sKey + "'");
            Assert.Equal("INV-700", dtDocument.Rows[0]["ID"].ToString());
            Assert.Equal("paid on delivery", dtDocument.Rows[0]["DESCRIPTION"].ToString());

            // A second binder on the same shelf to move the document to.
            Shelf shelf = ArchiveWindowFixture.Field<Shelfs>(fixture.frmMain, "shelfs").dctShelfs.Values.First(s => s.flp.Controls.ContainsKey(sBinder));
            fixture.Handle(form =>
            {
                ArchiveWindowFixture.Field<TextBox>(form, "tbName").Text = "Paid invoices";
                ArchiveWindowFixture.Call(form, "bwsAccept_Click", form, EventArgs.Empty);
            });
            fixture.Run(() =>
            {
                // A right-button press on the binder comes before the menu entry, as with a user's
                // right-click.
                ArchiveWindowFixture.Call(shelf, "vlBinder_MouseDown", shelf.flp.Controls[sBinder], new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
                fixture.Click("lblSegAddRightText_Click");
            });
            // The new binder is found by its shown name; NAME is its key, used for menu items and
            // TFACTURE.BINDER.
            string sTarget = fixture.Query("NAME", "BINDERS", "USERNAME='Paid invoices'").Rows[0][0].ToString();

            // The grid menu "Move to binder" lists the other binders; choosing one moves the document.
            fixture.Run(() =>
            {
                fixture.OpenBinderGrid(sBinder, sKey);
                // The move menu is built first; its items are shelves holding binder items named
                // by binder key.
                ArchiveWindowFixture.Call(grid, "MoveToBinderMakeMenu");
                ToolStripMenuItem tsmiGridMoveToBinder = ArchiveWindowFixture.Field<ToolStripMenuItem>(grid, "tsmiGridMoveToBinder");
                ToolStripMenuItem[] aItems = tsmiGridMoveToBinder.DropDownItems.Cast<ToolStripMenuItem>()
                    .SelectMany(shelfItem => shelfItem.DropDownItems.Cast<ToolStripMenuItem>()).ToArray();
                // The binder the document is already in must not be offered.
                Assert.DoesNotContain(aItems, item => item.Name == sBinder);
                ArchiveWindowFixture.Call(grid, "binderToolStripMenuItem_Click", aItems.Single(item => item.Name == sTarget), EventArgs.Empty);
                DataGridView dgvGrid = ArchiveWindowFixture.Field<DataGridView>(grid, "dgvGrid");
                // After the move, the document's row must leave the current binder's grid.
                Assert.DoesNotContain(dgvGrid.Rows.Cast<DataGridViewRow>(), row => row.Cells[1].Value.ToString() == sKey);
            });
            Assert.Equal(sTarget, fixture.Query("BINDER", "TFACTURE", "ID_FIXED='" + sKey + "'").Rows[0][0].ToString());

            // The extra binder goes again, with the document in it.
            fixture.Answer(DialogResult.Yes, DialogResult.Yes);
            fixture.Run(() =>
            {
                ArchiveWindowFixture.Call(shelf, "vlBinder_MouseDown", shelf.flp.Controls[sTarget], new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
                fixture.Click("lblSegDelText_Click");
            });
            Assert.Equal(0, fixture.Query("NAME", "BINDERS", "NAME='" + sTarget + "'").Rows.Count);
            // Deleting the binder also removes the document in it.
            Assert.Equal(0, fixture.Query("ID", "TFACTURE", "ID_FIXED='" + sKey + "'").Rows.Count);
        }
    

        [Fact]
        public void ContactsAreExportedToAnExcelBook()
        {
            fixture.Handle(form => FillContact(form, "Ewa", "Lis", "Export One"));
            fixture.Run(() => fixture.Click("lblAddContactTxt_Click"));
            fixture.Handle(form => FillContact(form, "Olaf", "Berg", "Export Two"));
            fixture.Run(() => fixture.Click("lblAddContactTxt_Click"));

            // Both contacts must appear in the one new Excel book the export writes.
            string sBook = ExcelBookText(() => fixture.Click("lblExportContactTxt_Click"));
            foreach (string sField in new[] { "Ewa", "Lis", "Export One", "Olaf", "Berg", "Export Two" })
                Assert.Contains(sField, sBook);
        }

        [Fact]
        public void DocumentListIsExportedToTextAndExcel()
        {
            AddInvoice("INV-800", null);
            string sKey = fixture.DocumentKey("INV-800");
            string sBinder = fixture.Query("BINDER", "TFACTURE", "ID='INV-800'").Rows[0][0].ToString();
            GridViewTab grid = fixture.OpenBinderGrid(sBinder, sKey);

            // Text: the save dialog gets a file name and is accepted.
            string sTextFile = Path.Combine(fixture.sAppDir, "list-" + Guid.NewGuid().ToString("N") + ".txt");
            fixture.Handle(form =>
            {
                // The save dialog's file-name box is taken as the first combo box with the
                // editable DropDown style.
                ComboBox cbFileName = AllControls(form).OfType<ComboBox>().First(combo => combo.DropDownStyle == ComboBoxStyle.DropDown);
                cbFileName.Text = sTextFile;
                ((Button)form.AcceptButton).PerformClick();
            });
            fixture.Run(() => ArchiveWindowFixture.Call(grid, "tsmiGridHeaderExportToText_Click", grid, EventArgs.Empty));
            string[] asLines = File.ReadAllLines(sTextFile);
            // The first line holds the language table's ID header followed by the " | " column
            // separator.
            Assert.Contains(fixture.Run(() => DataLang.SelectLang("DefaultFields", "ID")) + " | ", asLines[0]);
            // A data line starts with the document number and the separator.
            Assert.Contains(asLines, sLine => sLine.StartsWith("INV-800 | "));

            // Excel: the list goes to a shown book without the clipboard fallback's message.
            fixture.ResetDialogs();
            string sBook = ExcelBookText(() => ArchiveWindowFixture.Call(grid, "tsmiGridHeaderExportToExcel_Click", grid, EventArgs.Empty));
            Assert.Contains("INV-800", sBook);
            Assert.False(fixture.DialogShown(fixture.Run(() => DataLang.SelectLang("EXCEL", "ExportError"))), string.Join("; ", fixture.lstDialogTexts));
        }
    }
}
