/*
 * Drives the document grid and its attachment list: selecting items, double-clicking,
 * drag-and-drop import, context-menu commands, grid export, and rotating, deleting or printing
 * preview pages. Commands are enabled from the document right, where "2" turns on editing actions.
 * Entering a grid row sets sDocId and sDocType, and the later handlers use them as the key for
 * their BIN and BIN_SMALL queries. Scanned attachments (ImageKey "!scan") keep one BIN row per
 * page side. Their save, rotate and print paths therefore also use iCurrentPreviewPage,
 * sSmallNames and iSmallScanAttach, which are set when an attachment is clicked. Both exports skip
 * the first 7 grid columns when Program.bSign is set and the first 6 otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace renlevik
{
    public partial class GridViewTab : IDisposable
    {
        /// <summary>
        /// Rebuilds attachment-related menu and preview state from the current selection. There are
        /// three cases: nothing selected, exactly one scanned item, or any other selection.
        /// </summary>
        private void lvAttList_Click(object sender, EventArgs e)
        {
            // The four thumbnail context menus start disabled on each click, and only the
            // single-scan branch below turns cmsPBoxBig back on.
            cmsPBoxBig.Enabled = false;
            cmsPBoxOne.Enabled = false;
            cmsPBoxTwo.Enabled = false;
            cmsPBoxThree.Enabled = false;
            // With nothing selected, every per-item command is switched off and the big preview is
            // cleared. Only adding or scanning a new attachment can stay available.
            if (lvAttList.SelectedItems.Count == 0)
            {
                tsmiAttListSave.Enabled = false;
                tsmiAttListDel.Enabled = false;
                tsmiAttListSign.Enabled = false;
                tsmiAttListVerify.Enabled = false;
                tsmiAttListPreview.Enabled = false;
                tsmiAttListPreview.Enabled = false;
                pbxBigPreview.BackgroundImage = null;
                // Adding and scanning need right "2" for sDocId. Any other returned value disables
                // both.
                if (UserData.GetDocRight(sDocId) == "2")
                {
                    tsmiAttListAdd.Enabled = true;
                    tsmiAttListScan.Enabled = true;
                }
                else
                {
                    tsmiAttListAdd.Enabled = false;
                    tsmiAttListScan.Enabled = false;
                }
            }
            else
            {
                tsmiAttListPreview.Enabled = true;
                // A single scanned item shows its thumbnails and page-navigation controls instead
                // of a big file preview.
                if (lvAttList.SelectedItems.Count == 1 && lvAttList.SelectedItems[0].ImageKey == "!scan")    /*Scaned picture */
                {
                    this.lblLabelOne.Visible = true;
                    this.lblLabelTwo.Visible = true;
                    this.lblLabelThree.Visible = true;
                    cmsPBoxBig.Enabled = true;

                    string sName = lvAttList.SelectedItems[0].Name;
                    // iSmallScanAttach records this scan's position in sSmallNames. The rotate,
                    // print and preview handlers read sSmallNames[iSmallScanAttach] later to get
                    // the name back, so the click must happen before those menus are used.
                    iSmallScanAttach = sSmallNames.IndexOf(sName);
                    ShowSmallImages(new PictureBox[3] { pbPictureOne, pbPictureTwo, pbPictureThree }, sDocId, sName);
                    // The page count of this scan decides navigation. With 3 pages, right and
                    // right-end turn on and the left buttons are not touched. With 0 or 1 pages,
                    // all four are turned off.
                    if (dSmallCountScan[sName] > 1)
                    {
                        this.bwsRightButton.Enabled = true;
                        this.bwsRightEndButton.Enabled = true;
                    }
                    else if (dSmallCountScan[sName] <= 1)
                    {
                        this.bwsLeftButton.Enabled = false;
                        this.bwsLeftEndButton.Enabled = false;
                        this.bwsRightButton.Enabled = false;
                        this.bwsRightEndButton.Enabled = false;
                    }
                    else
                    {
                        if (dSmallCountScan[sName] == dSmallCountScan[sName])
                        {
                            this.bwsRightButton.Enabled = false;
                            this.bwsRightEndButton.Enabled = false;
                        }
                    }
                }
                else /*Regular file*/
                {
                    // A non-scan selection has no pages to browse, so navigation is disabled and
                    // the thumbnails and labels are cleared.
                    this.bwsLeftEndButton.Enabled = false;
                    this.bwsLeftButton.Enabled = false;
                    this.bwsRightButton.Enabled = false;
                    this.bwsRightEndButton.Enabled = false;
                    pbPictureOne.Image = null;
                    pbPictureTwo.Image = null;
                    pbPictureThree.Image = null;
                    pbxBigPreview.BackgroundImage = null;
                    this.lblLabelOne.Visible = false;
                    this.lblLabelTwo.Visible = false;
                    this.lblLabelThree.Visible = false;
                    // Clearing the panel colours removes the highlight that the rotate handlers
                    // test to find the active thumbnail, so none of their panel branches will
                    // match afterwards.
                    this.panelOne.BackColor = System.Drawing.Color.Transparent;
                    this.panelTwo.BackColor = System.Drawing.Color.Transparent;
                    this.panelThree.BackColor = System.Drawing.Color.Transparent;
                    // ImageKey holds the attachment's extension, lowered here so ".JPG" compares
                    // as ".jpg". For picture files, the scan-only preview and delete-page commands
                    // are turned off.
                    if (isGraphFile(lvAttList.SelectedItems[0].ImageKey.ToLower()) == true) /*Graph picture*/
                    {
                        tsmiPBoxBigPreviewScan.Enabled = false;
                        tsmiPBoxBigDelPicture.Enabled = false;
                    }

                    // The big preview is loaded only when exactly one picture is selected. A
                    // multi-selection leaves it cleared.
                    if (lvAttList.SelectedItems.Count == 1 && isGraphFile(lvAttList.SelectedItems[0].ImageKey.ToLower()) == true) /*only one attachmnet is selected*/
                    {
                        LoadBigPreviewFromFile(pbxBigPreview);
                    }
                    // One flag drives the five editing commands, so right "2" enables all of them
                    // and any other right disables all of them.
                    bool active = false;
                    if (UserData.GetDocRight(sDocId) == "2")
                    {
                        active = true;
                    }
                    tsmiAttListAdd.Enabled = active;
                    tsmiAttListSign.Enabled = active;
                    tsmiAttListSave.Enabled = active;
                    tsmiAttListDel.Enabled = active;
                    tsmiAttListScan.Enabled = active;

                    // Verify is only turned on for a single item whose name contains "xades" and
                    // that also passes CheckIfSignedByAIT, and then only with edit rights.
                    if (lvAttList.SelectedItems.Count == 1)
                    {
                        if (lvAttList.SelectedItems[0].Name.Contains("xades"))
                        {
                            if (CheckIfSignedByAIT(lvAttList.SelectedItems[0].Name))
                              {
                                tsmiAttListVerify.Enabled = active;
                              }
                        }
                    }
                }
                if (lvAttList.SelectedItems.Count == 1)
                {
                    // The toolbar button is found by position 5 in tsDocument.Items, so reordering
                    // the toolbar changes which button this enables.
                    tsDocument.Items[5].Enabled = true;
                }
                // Print menus for pages apply only to a single scanned attachment.
                if (lvAttList.SelectedItems.Count == 1 && lvAttList.SelectedItems[0].ImageKey == "!scan")
                {
                    EnableAttPrintMMenus(true);
                }
                else
                {
                    EnableAttPrintMMenus(false);
                }
            }
        }

        /// <summary>
        /// Compares the lowered extension, including its leading dot, against six picture types, so
        /// ".tiff" or "jpg" without a dot returns false. A null argument throws inside the try, and
        /// the catch turns that into false.
        /// </summary>
        private bool isGraphFile(string extension)
        {
            /*Checks if selected file extension is graphical, or label and such*/
            try
            {
                if (extension.ToLower() == ".jpg" || extension.ToLower() == ".jpeg" || extension.ToLower() == ".bmp" ||
                        extension.ToLower() == ".gif" || extension.ToLower() == ".tif" || extension.ToLower() == ".png")
                {
                    { return true; }
                }
            }
            catch (Exception) { }
            return false;
        }

        private void lvAttList_DoubleClick(object sender, EventArgs e)
        {
            // The flag is raised around ShowDocumentView so that dgvGrid_RowEnter returns early
            // while the view is being shown.
            bDocumentViewActive = true;
            ShowDocumentView(1, lvAttList.SelectedItems[0].Name);
            string extension = lvAttList.SelectedItems[0].ImageKey;
            bDocumentViewActive = false;
        }

        /// <summary>
        /// A drop is accepted as Move only with right "2" and exactly one selected grid row.
        /// Otherwise Effect keeps its default of None, and WinForms then does not raise DragDrop.
        /// </summary>
        private void lvAttList_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (UserData.GetDocRight(sDocId) == "2" && this.dgvGrid.SelectedRows.Count == 1)
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Move;
            }
        }

        /// <summary>
        /// Imports each dropped file as an attachment of sDocId. Each file is read fully into
        /// memory, checked for size and for a duplicate name, and stored as side 1. Afterwards the
        /// source file may be deleted.
        /// </summary>
        private void lvAttList_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);
            try
            {
                DataBase tmpDB = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
                tmpDB.SelectRows("DEFAULTATTACHMENTFOLDER,LASTATTACHMENTFOLDER", "PARAMS");
                System.IO.FileStream inStream;

                System.IO.DirectoryInfo i;
                foreach (string file in files)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                    inStream = new System.IO.FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    i = new System.IO.DirectoryInfo(file);
                    // A file over 60,000,000 bytes ends the whole drop at that point. Files
                    // earlier in the list are already stored, and later ones are skipped.
                    if (inStream.Length > 60000000)
                    {
                        inStream.Dispose();
                        AIMsg.Show(AIMsg.AIMsgIcons.Error, "File too large!", AIMsg.AIMsgButtons.Ok);
                        i = null;
                        tmpDB.Dispose();
                        tmpDB = null;
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
                        return;
                    }
                    // The size check above keeps the length far below Int32.MaxValue, so the
                    // Convert.ToInt32 for the read count cannot overflow.
                    byte[] fileData = new byte[inStream.Length];
                    inStream.Read(fileData, 0, System.Convert.ToInt32(inStream.Length));
                    inStream.Dispose(); inStream.Close();
                    inStream = null;

                    // A file with no extension is stored with ext "!UNKNOWN". For example,
                    // "README" gives "!UNKNOWN" and "a.pdf" gives ".pdf".
                    string ext; if (i.Extension == "") { ext = "!UNKNOWN"; } else { ext = i.Extension; }
                    string name; name = i.Name;
                    if (ilMimeTypes.Images.IndexOfKey(i.Extension) >= 0)
                    { string key = i.Extension; }

                    // A file is added only when no BIN row for this document already has that
                    // name. Single quotes are doubled for the SQL literal, so O'Neil.pdf is
                    // queried as 'O''Neil.pdf'.
                    if (dbDataBase.SelectRows("NAME", "BIN", "NAME='" + name.Replace("'", "''") + "' AND ID='" + sDocId + "'") == 0)
                    {
                        // The history entry reads cells 3 and 0 of the selected grid row, which
                        // DragEnter required to be exactly one row.
                        dbDataBase.AddAttachment(sDocId, 1, fileData, ext, name);
                        OperationHistory.AddToHistoryTable(sDocId, dgvGrid.SelectedRows[0].Cells[3].Value.ToString(),
                            "EDITDOC", dbDataBase.GetTime().ToString(), dgvGrid.SelectedRows[0].Cells[0].Value.ToString());
                        // The attachment list is reloaded after each stored file, not once at the
                        // end of the loop.
                        ReadInAttachments();

                        bool b = false;
                        // Program.iDelAttachment selects what happens to the source: 0 deletes it
                        // silently and 1 asks first. Any other value keeps it, because neither
                        // branch is taken.
                        if (Program.iDelAttachment == 1)
                        {
                            if (AIMsg.Show(AIMsg.AIMsgIcons.Question, DataLang.SelectLang("addAttachment", "question"), AIMsg.AIMsgButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                            {
                                b = true;
                            }
                        }
                        if (Program.iDelAttachment == 0 || b == true)
                        {
                            try
                            {
                                // A failed delete is ignored. The attachment is already stored, so
                                // the loop continues with the next file.
                                System.IO.File.Delete(file);
                            }
                            catch (Exception) { }
                        }
                    }
                    else
                    {
                        // The warning is built from two localized fragments with the duplicate
                        // file name between them.
                        string text;
                        text = DataLang.SelectLang("ERROR", "ATTACHEXIST1");
                        text += " " + name + " ";
                        text += DataLang.SelectLang("ERROR", "ATTACHEXIST2");
                        AIMsg.Show(AIMsg.AIMsgIcons.Warning, text, AIMsg.AIMsgButtons.Ok);
                    }
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
                }
                tmpDB.Dispose();
                tmpDB = null;
                RefreshIconAndTsmi(sDocId);
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTADDATTACHMENT"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }
        }

        private void tsmiAttListDel_Click(object sender, EventArgs e)
        {
            DelAttachment();
        }

        /// <summary>
        /// Sign.SignAttachments receives a separate ListView holding checked copies of the selected
        /// items, sharing the same image lists. This leaves the visible list's selection and check
        /// state untouched.
        /// </summary>
        private void tsmiAttListSign_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ListView attachmentsItem = new System.Windows.Forms.ListView();
            attachmentsItem.LargeImageList = lvAttList.LargeImageList;
            attachmentsItem.SmallImageList = lvAttList.SmallImageList;
            foreach (System.Windows.Forms.ListViewItem item in lvAttList.SelectedItems)
            {
                attachmentsItem.Items.Add(item.Name, item.Text, item.ImageKey);
            }
            foreach (System.Windows.Forms.ListViewItem item in attachmentsItem.Items)
            {
                item.Checked = true;
            }
            // Column 7 of the selected grid row is passed as the third argument. Afterwards the
            // icon, menus and attachment list are refreshed so they reflect the new signature.
            Sign.SignAttachments(attachmentsItem, sDocId, dgvGrid.SelectedRows[0].Cells[7].Value.ToString());
            RefreshIconAndTsmi(sDocId);
            ReadInAttachments();
        }

        private void tsmiAttListVerify_Click(object sender, EventArgs e)
        {
            // The Verify form is given the live lvAttList and sDocId instead of a copy.
            Verify verify = new Verify(lvAttList, sDocId);
            verify.Refresh();
            verify.Show();
        }

        private void tsmiAttListScan_Click(object sender, EventArgs e)
        {
            AddScan();
        }

        private void tsmiAttListAdd_Click(object sender, EventArgs e)
        {
            AddAttachment();
        }

        /// <summary>
        /// A single selection is saved through a save dialog. A multiple selection is written into
        /// a chosen folder, but only when Program.bSign is set.
        /// </summary>
        private void tsmiAttListSave_Click(object sender, EventArgs e)
        {
            if (lvAttList.SelectedItems.Count == 1)/*Save Only one file*/
            {
                string name = lvAttList.SelectedItems[0].Name;

                // EXT is read from the first BIN row matching the name and document. For a scan,
                // every page row shares the same EXT.
                this.dbDataBase.SelectRows("EXT", "BIN", "NAME = '" + name.Replace("'", "''") + "' AND ID = '" + sDocId + "'");
                var ext = this.dbDataBase.dtTable.Rows[0].ItemArray[0].ToString();
                SaveFileDialog saveAsDialog = new SaveFileDialog();
                int intSide = 1;
                // A scan offers PDF or JPG. Choosing JPG falls through to the plain write below,
                // which uses intSide 1, so only the first page is saved.
                if (ext == "!scan")
                {
                        saveAsDialog.DefaultExt = ".pdf";
                        saveAsDialog.Filter = "PDF (*.pdf)|*.pdf | Pictures (*.jpg)|*.jpg";
                        saveAsDialog.FileName = "Document";
                        intSide = 1;
                }
                else
                {
                    // Any other attachment gets a filter built from its own extension. For
                    // example, ".pdf" gives "Files (*.pdf)|*.pdf".
                    saveAsDialog.DefaultExt = ext;
                    saveAsDialog.FileName = name;
                    saveAsDialog.Filter = "Files (*" + ext + ")|*" + ext;
                }

                if (saveAsDialog.ShowDialog() == DialogResult.OK)
                {   
                    Cursor.Current = Cursors.WaitCursor;
                    string filePath = saveAsDialog.FileName;
                    // FilterIndex is 1-based, so 1 means the PDF entry of the scan filter.
                    if (saveAsDialog.FilterIndex == 1 && ext == "!scan")
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument();
                        dbDataBase.SelectRows("NAME, EXT", "BIN", "ID = '" + sDocId + "' AND NAME = '" + name.Replace("'", "''") + "'");
                        // The number of rows with this name is taken as the page count. This
                        // assumes sides are numbered 1 to count without gaps.
                        int count = this.dbDataBase.dtTable.Rows.Count;
                        intSide = 1;
                        for (int i = 0; i < count; i++)
                        {
                            // Each side is first written to cache\<side>.jpg and then drawn onto
                            // its own page. With 3 sides, the files 1.jpg to 3.jpg are produced
                            // and overwritten on every save.
                            this.dbDataBase.DBToFile("BIN", "DATA", "ID = '" + sDocId + "' AND EXT = '" + ext + "' AND SIDE = '" + intSide + "' AND NAME='" + name.Replace("'", "''") + "'", Program.AppDir + "\\cache\\" + intSide.ToString() + ".jpg");
                            PdfSharp.Pdf.PdfPage page = document.AddPage();
                            PdfSharp.Drawing.XGraphics graphics = PdfSharp.Drawing.XGraphics.FromPdfPage(page);
                            PdfSharp.Drawing.XImage xImage = PdfSharp.Drawing.XImage.FromFile(Program.AppDir + "\\cache\\" + intSide.ToString() + ".jpg");
                            // The image is stretched to fill the page, 10 points in from each
                            // edge, so its aspect ratio follows the page and not the scan.
                            graphics.DrawImage(xImage, 10, 10, page.Width - 20, page.Height - 20);
                            xImage.Dispose();
                            graphics.Dispose();
                            intSide++;
                        }
                        document.Save(filePath);
                        document.Dispose();
                    }
                    else
                    {
                        // Non-scan attachments are stored as side 1, which is the only value
                        // intSide holds on this path.
                        this.dbDataBase.DBToFile("BIN", "DATA", "ID = '" + sDocId + "' AND SIDE = '" + intSide + "' AND NAME='" + name.Replace("'", "''") + "'", filePath);
                    }
                }
                Cursor.Current = Cursors.Arrow;
            }
            else//Save multiple files
            {
                if (Program.bSign)
                {
                    FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                    if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                    {
                        foreach (System.Windows.Forms.ListViewItem item in lvAttList.SelectedItems)
                        {
                            // Each item is saved under its own attachment name inside the chosen
                            // folder.
                            this.dbDataBase.DBToFile("BIN", "DATA", "ID = '" + sDocId + "' AND NAME='" + item.Name.Replace("'", "''") + "'", folderBrowserDialog.SelectedPath + "//" + item.Name);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates which grid labels and menu items are enabled for the entered row. When
        /// bRowActivate is set, it also makes that row's document current.
        /// </summary>
        private void dgvGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // While a document view is open, row changes are ignored. Rows whose first cell is
            // empty are skipped too.
            if (bDocumentViewActive)
            {
                return;
            }
            if (this.dgvGrid.Rows[e.RowIndex].Cells[0].Value == null)
            {
                return;
            }
            bool bEdit = false;
            // The RIGHT column holds "1" for read-only and "2" for edit. Any other value leaves
            // bEdit false.
            if (this.dgvGrid.Rows[e.RowIndex].Cells["RIGHT"].Value.ToString() == "1")
            {
                bEdit = false;
            }
            else if (this.dgvGrid.Rows[e.RowIndex].Cells["RIGHT"].Value.ToString() == "2")
            {
                bEdit = true;
            }
            if (Program.bSign)
            {
                // Verify is offered only for documents present in dctSign, and then only with edit
                // rights.
                if (this.dctSign.ContainsKey(this.dgvGrid.Rows[e.RowIndex].Cells["DOC_ID"].Value.ToString()))
                {
                    this.lblVerify.Enabled = bEdit;
                    this.lblVerifyText.Enabled = bEdit;
                    this.tsmiGridVerify.Enabled = bEdit;
                }
                else
                {
                    this.lblVerify.Enabled = false;
                    this.lblVerifyText.Enabled = false;
                    this.tsmiGridVerify.Enabled = false;
                }

                // Sign needs both an entry in dctBin and edit rights. In every other case all
                // three sign controls are disabled.
                if (this.dctBin.ContainsKey(this.dgvGrid.Rows[e.RowIndex].Cells["DOC_ID"].Value.ToString()) && bEdit != false)
                {
                    this.lblSign.Enabled = bEdit;
                    this.lblSignText.Enabled = bEdit;
                    this.tsmiGridSign.Enabled = bEdit;
                }
                else
                {
                    this.lblSign.Enabled = false;
                    this.lblSignText.Enabled = false;
                    this.tsmiGridSign.Enabled = false;
                }
            }

            this.lblAddAtt.Enabled = bEdit;
            this.lblAddAttText.Enabled = bEdit;
            this.lblDelAtt.Enabled = bEdit;
            this.lblDelAttText.Enabled = bEdit;
            this.lblDelDoc.Enabled = bEdit;
            this.lblDelDocText.Enabled = bEdit;
            this.lblEditDoc.Enabled = bEdit;
            this.lblEditDocText.Enabled = bEdit;
            this.lblScanDoc.Enabled = bEdit;
            this.lblScanDocText.Enabled = bEdit;
            // Searching is always available, whatever the row's right.
            this.lblSearchDoc.Enabled = true;
            this.lblSearchDocText.Enabled = true;
            this.lblExportBinder.Enabled = bEdit;
            this.lblExportBinderText.Enabled = bEdit;

            this.tsmiGridAddAtt.Enabled = bEdit;
            this.tsmiGridAddDoc.Enabled = bEdit;
            this.tsmiGridEditDoc.Enabled = bEdit;
            this.tsmiGridDelDoc.Enabled = bEdit;
            // Folder commands also require CheckIfProgramIsFullToFoldersAndFilters to return true.
            // Otherwise they stay off even with edit rights.
            if (Program.CheckIfProgramIsFullToFoldersAndFilters())
            {
                this.tsmiGridAddToFolder.Enabled = bEdit;
                this.tsmiGridDelFromFolder.Enabled = bEdit;
            }
            else
            {
                this.tsmiGridAddToFolder.Enabled = false;
                this.tsmiGridDelFromFolder.Enabled = false;
            }
            this.tsmiGridScanDoc.Enabled = bEdit;

            // Without bRowActivate, only enablement changes and sDocId keeps pointing to the
            // previous document.
            if (this.bRowActivate)
            {
                Cursor.Current = Cursors.WaitCursor;
                // The outgoing id is kept in sPrevDocId before column 1 of the new row overwrites
                // sDocId. Column 0 supplies the type.
                this.sPrevDocId = sDocId;
                sDocId = this.dgvGrid.Rows[e.RowIndex].Cells[1].Value.ToString();
                this.sDocType = this.dgvGrid.Rows[e.RowIndex].Cells[0].Value.ToString();
                ShowDocumentDetails();
                Cursor.Current = Cursors.Arrow;
            }
        }

        private void dgvGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Header double-clicks have RowIndex -1 and return at once. A data row makes its document
        /// current without touching sPrevDocId.
        /// </summary>
        private void dgvGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                { return; }
            sDocId = this.dgvGrid.Rows[e.RowIndex].Cells[1].Value.ToString();
            this.sDocType = this.dgvGrid.Rows[e.RowIndex].Cells[0].Value.ToString();

            // The view opens only if the document has a side-1 BIN row. The list is reloaded first
            // so Items[0] belongs to this document.
            if (e.RowIndex >= 0 && dbDataBase.SelectRows("EXT", "BIN", "ID = '" + sDocId + "' AND SIDE = '1'") > 0)
            {
                ReadInAttachments();
                ShowDocumentView(1, lvAttList.Items[0].Name);
            }
        }

        /// <summary>
        /// Hovering over a data row attaches cmsGrid to the grid. Hovering over the header row
        /// attaches cmsGridHeaderMenu to every column header again on each entry.
        /// </summary>
        private void dgvGrid_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                dgvGrid.ContextMenuStrip = cmsGrid;
            }
            else
            {
                foreach (DataGridViewColumn column in dgvGrid.Columns)
                {
                    column.HeaderCell.ContextMenuStrip = this.cmsGridHeaderMenu;
                }
            }
        }

        /// <summary>
        /// Each time the header menu is about to open, a print dialog for pdGrid appears first.
        /// pdGrid prints only on OK, and the menu still opens afterwards because e.Cancel is left
        /// unset.
        /// </summary>
        private void cmsGridHeaderMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            System.Windows.Forms.PrintDialog dialog = new System.Windows.Forms.PrintDialog();
            dialog.Document = pdGrid;
            if (dialog.ShowDialog() == DialogResult.OK)
                { pdGrid.Print(); }
        }

        /// <summary>
        /// Fills a new Excel workbook with the visible columns from index n onward. Header names go
        /// in row 1 and data starts in row 2. If anything in the automation throws, the same data
        /// goes to the clipboard as tab-separated text instead.
        /// </summary>
        private void tsmiGridHeaderExportToExcel_Click(object sender, EventArgs e)
        {
            int n;
            if (Program.bSign) n = 7;
            else n = 6;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Excel.ApplicationClass excelApp = new Excel.ApplicationClass();
                excelApp.Application.Workbooks.Add(true);
                int col=1;
                string name;
                for (int j = n; j < this.dgvGrid.Columns.Count; j++)
                {
                    if (this.dgvGrid.Columns[j].Visible)
                    {
                        // A column whose localized name lookup returns "Error" falls back to its
                        // grid header text.
                        if (DataLang.SelectLang("DefaultFields", this.dgvGrid.Columns[j].Name) == "Error")
                        { name = this.dgvGrid.Columns[j].HeaderText; }
                        else
                        { name = DataLang.SelectLang("DefaultFields", this.dgvGrid.Columns[j].Name); }
                        excelApp.Cells[1, col] = name as string;
                        // col only advances for visible columns, so with n = 6 and visible columns
                        // 6 and 8, they land in Excel columns 1 and 2 with no gap.
                        col++;
                    }
                }
                for (int i = 0; i < this.dgvGrid.Rows.Count; i++)
                {
                    col = 1;
                    for (int j = n; j < this.dgvGrid.Columns.Count; j++)
                    {
                        if (this.dgvGrid.Columns[j].Visible)
                        {
                            // Grid row i goes to sheet row i + 2, so grid row 0 fills sheet row 2
                            // under the header.
                            excelApp.Cells[i + 2, col] = this.dgvGrid.Rows[i].Cells[j].Value;
                            col++;
                        }
                    }
                }
                // Excel is made visible only after every cell has been written.
                excelApp.Visible = true;
                Excel.Worksheet activeWorksheet = ((Excel.Worksheet)excelApp.ActiveSheet);
                activeWorksheet.Activate();
                Cursor.Current = Cursors.Arrow;
            }
            catch
            {
                Cursor.Current = Cursors.WaitCursor;
                String selection = "";
                //шапка
                string name;
                for (int j = n; j < this.dgvGrid.Columns.Count; j++)
                {
                    if (this.dgvGrid.Columns[j].Visible)
                    {
                        if (DataLang.SelectLang("DefaultFields", this.dgvGrid.Columns[j].Name) == "Error")
                        { name = this.dgvGrid.Columns[j].HeaderText; }
                        else
                        { name = DataLang.SelectLang("DefaultFields", this.dgvGrid.Columns[j].Name); }
                        selection += (name + "\t");
                    }
                }
                selection += "\n";
                //данные
                for (int i = 0; i < this.dgvGrid.Rows.Count; i++)
                {
                    selection += "\n";
                    for (int j = n; j < this.dgvGrid.Columns.Count; j++)
                    {
                        if (this.dgvGrid.Columns[j].Visible)
                        {
                            selection += (this.dgvGrid.Rows[i].Cells[j].Value + "\t");
                        }
                    }
                }
                Clipboard.Clear();
                Clipboard.SetText(selection);
                Cursor.Current = Cursors.Arrow;
                // The message is shown after the clipboard is filled, so the copied text is
                // already available when the user reads it.
                AIMsg.Show(DataLang.SelectLang("EXCEL", "ExportError"));
            }
            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// Writes the same columns as the Excel export to a text file. Fields are separated by " |
        /// ", and every line, including the header, ends with a trailing " | ".
        /// </summary>
        private void tsmiGridHeaderExportToText_Click(object sender, EventArgs e)
        {
            int n;
            if (Program.bSign) n = 7;
            else n = 6;
            List<string> sList = new List<string>();
            string sLine = "";
            string name;
            //шапка
            for (int j = n; j < this.dgvGrid.Columns.Count; j++)
            {
                if (this.dgvGrid.Columns[j].Visible)
                {
                    if (DataLang.SelectLang("DefaultFields", this.dgvGrid.Columns[j].Name) == "Error")
                    { name = this.dgvGrid.Columns[j].HeaderText; }
                    else
                    { name = DataLang.SelectLang("DefaultFields", this.dgvGrid.Columns[j].Name); }
                    sLine = sLine + name + " | ";
                }
            }
            sList.Add(sLine);
            //данные
            for (int i = 0; i < this.dgvGrid.Rows.Count; i++)
            {
                sLine = "";
                for (int j = n; j < this.dgvGrid.Columns.Count; j++)
                {
                    if (this.dgvGrid.Columns[j].Visible)
                    {
                        // A null cell value concatenates as an empty string, so that row still
                        // gets its separator.
                        sLine += (this.dgvGrid.Rows[i].Cells[j].Value + " | ");
                    }
                }
                sList.Add(sLine);
            }
            // The text is built before the dialog opens. Cancelling discards it and writes
            // nothing.
            SaveFileDialog saveAsDialog = new SaveFileDialog();
            saveAsDialog.DefaultExt = ".txt";
            saveAsDialog.Filter = "Text files (*.txt)|*.txt";
            saveAsDialog.InitialDirectory = System.Windows.Forms.Application.StartupPath;
            if (saveAsDialog.ShowDialog() == DialogResult.OK)
            {
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(saveAsDialog.FileName))
                {
                    foreach (string ss in sList)
                    {
                        file.WriteLine(ss);
                    }
                }
            }
        }

        private void tsmiGridDelFromFolder_Click(object sender, EventArgs e)
        {
            DeleteFromFolderMakeMenu();
        }

        /// <summary>
        /// Unlike the double-click path, the list is not reloaded here. Items[0] is whatever
        /// lvAttList currently shows for sDocId.
        /// </summary>
        private void tsmiGridPreview_Click(object sender, EventArgs e)
        {
            if (dbDataBase.SelectRows("EXT", "BIN", "ID = '" + sDocId + "' AND SIDE = '1'") > 0)
            {ShowDocumentView(1, lvAttList.Items[0].Name);}
        }

        private void tsmiGridScanDoc_Click(object sender, EventArgs e)
        {
            AddScan();
        }

        private void tsmiGridAddAtt_Click(object sender, EventArgs e)
        {
            AddAttachment();
        }

        private void tsmiGridDelDoc_Click(object sender, EventArgs e)
        {
            DelDocument();
        }

        private void tsmiGridAddDoc_Click(object sender, EventArgs e)
        {
            AddDocument("");
        }

        private void tsmiGridEditDoc_Click(object sender, EventArgs e)
        {
            // The icon and menus are refreshed after editing so that they match the edited
            // document.
            EditDocument();
            RefreshIconAndTsmi(sDocId);
        }

        /// <summary>
        /// A single picture attachment is stored as side 1, so that side is rotated and the big
        /// preview is reloaded from the file.
        /// </summary>
        private void RotLeftGraph()
        {
            string name = lvAttList.SelectedItems[0].Name;
            string sSide = "1";
            System.Drawing.RotateFlipType rotationType = System.Drawing.RotateFlipType.Rotate270FlipNone;
            RotateImage(this.sDocId, sSide, name, rotationType);
            LoadBigPreviewFromFile(pbxBigPreview);
        }

        /// <summary>
        /// Non-scan items rotate as single pictures. If reading the selection throws, the exception
        /// is swallowed and the scan path below runs with the stored scan index and current page.
        /// </summary>
        private void tsmiPBoxBigRotLeft_Click(object sender, EventArgs e)
        {
            try
            {
                if (lvAttList.SelectedItems[0].ImageKey != "!scan")
                {
                    RotLeftGraph();
                    return;
                }
            }
            catch (Exception) { }
            string name = sSmallNames[iSmallScanAttach];
            string sSide = this.iCurrentPreviewPage.ToString();
            System.Drawing.RotateFlipType rotationType = System.Drawing.RotateFlipType.Rotate270FlipNone;
            RotateImage(this.sDocId, sSide, name, rotationType);
            // Reloads the rotated thumbnail into slot page % 3 of imgScannedImage, so page 4 lands
            // in slot 1. The highlighted panel, drawn in colour (50, 79, 138), decides which
            // picture box and big preview show it.
            imgScannedImage[this.iCurrentPreviewPage % 3] = dbDataBase.DBToImage("BIN_SMALL", "DATA", "ID = '" + sDocId + "' AND SIDE = '" + sSide + "' AND NAME = '" + name.Replace("'", "''") + "'");
            // If no panel has the highlight colour, the stored thumbnail is still rotated, but no
            // picture box or big preview is updated.
            if (panelThree.BackColor == System.Drawing.Color.FromArgb(50, 79, 138))
            {
                pbPictureThree.Image = imgScannedImage[this.iCurrentPreviewPage % 3];
                LoadBigPreview(pbPictureThree, iCurrentPreviewPage);
            }
            else if (panelOne.BackColor == System.Drawing.Color.FromArgb(50, 79, 138))
            {
                pbPictureOne.Image = imgScannedImage[iCurrentPreviewPage % 3];
                LoadBigPreview(pbPictureOne, iCurrentPreviewPage);
            }
            else if (panelTwo.BackColor == System.Drawing.Color.FromArgb(50, 79, 138))
            {
                pbPictureTwo.Image = imgScannedImage[iCurrentPreviewPage % 3];
                LoadBigPreview(pbPictureTwo, iCurrentPreviewPage);
            }
        }

        /// <summary>
        /// Same as RotLeftGraph, but rotating 90 degrees the other way.
        /// </summary>
        private void RotRightGraph()
        {
            string name = lvAttList.SelectedItems[0].Name;
            string sSide = "1";
            System.Drawing.RotateFlipType rotationType = System.Drawing.RotateFlipType.Rotate90FlipNone;
            RotateImage(this.sDocId, sSide, name, rotationType);
            LoadBigPreviewFromFile(pbxBigPreview);
        }

        /// <summary>
        /// Mirrors the left rotation, using Rotate90FlipNone and the same slot and panel lookup.
        /// </summary>
        private void tsmiPBoxBigRotRight_Click(object sender, EventArgs e)
        {
            try
            {
                if (lvAttList.SelectedItems[0].ImageKey != "!scan")
                {
                    RotRightGraph();
                    return;
                }
            }
            catch (Exception) { }
            string name = sSmallNames[iSmallScanAttach];
            string sSide = this.iCurrentPreviewPage.ToString();
            System.Drawing.RotateFlipType rotationType = System.Drawing.RotateFlipType.Rotate90FlipNone;
            RotateImage(this.sDocId, sSide, name, rotationType);
            imgScannedImage[this.iCurrentPreviewPage % 3] = dbDataBase.DBToImage("BIN_SMALL", "DATA", "ID = '" + sDocId + "' AND SIDE = '" + sSide + "' AND NAME = '" + name.Replace("'", "''") + "'");
            if (panelThree.BackColor == System.Drawing.Color.FromArgb(50, 79, 138))
            {
                pbPictureThree.Image = imgScannedImage[iCurrentPreviewPage % 3];
                LoadBigPreview(pbPictureThree, iCurrentPreviewPage);
            }
            else if (panelOne.BackColor == System.Drawing.Color.FromArgb(50, 79, 138))
            {
                pbPictureOne.Image = imgScannedImage[iCurrentPreviewPage % 3];
                LoadBigPreview(pbPictureOne, iCurrentPreviewPage);
            }
            else if (panelTwo.BackColor == System.Drawing.Color.FromArgb(50, 79, 138))
            {
                pbPictureTwo.Image = imgScannedImage[iCurrentPreviewPage % 3];
                LoadBigPreview(pbPictureTwo, iCurrentPreviewPage);
            }
        }

        /// <summary>
        /// The current page is mapped to a thumbnail slot: a multiple of 3 gives slot 0, otherwise
        /// 3 - page % 3. For example, page 3 gives 0, page 4 gives 2 and page 5 gives 1.
        /// </summary>
        private void tsmiPBoxBigDelPicture_Click(object sender, EventArgs e)
        {
            if (iCurrentPreviewPage % 3 == 0)
            {
                DeleteSmallImage(0);
            }
            else
            {
                DeleteSmallImage(3 - iCurrentPreviewPage % 3);
            }

            // Only Image is cleared here. The BackgroundImage used elsewhere for the big preview
            // is left as it is.
            pbxBigPreview.Image = null;
        }

        /// <summary>
        /// Before opening a print preview of pdSmallScan, sets intPrintSide to the current page for
        /// a scan and to 1 for any other attachment.
        /// </summary>
        private void tsmiPBoxBigPrintPreviewImage_Click(object sender, EventArgs e)
        {
            string strKey = string.Empty;
            try
            {
                // If nothing is selected, the exception is swallowed and strKey stays empty, which
                // selects the non-scan branch.
                strKey = lvAttList.SelectedItems[0].ImageKey;
            }
            catch (Exception) { }
            if (strKey == "!scan")/*Scaned picture*/
            {
                string name = sSmallNames[iSmallScanAttach];
                intPrintSide = iCurrentPreviewPage;
            }
            else/*all other picture*/
            {
                string name = lvAttList.SelectedItems[0].Name;
                intPrintSide = 1;
            }
            PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
            printPreviewDialog.Document = FreshPrint(pdSmallScan);
            printPreviewDialog.ShowDialog();
        }

        private void tsmiPBoxBigPrintImage_Click(object sender, EventArgs e)
        {
            // Chooses the side to print the same way as the preview handler. pdSmallScan is
            // printed only after the dialog returns OK.
            intPrintSide = lvAttList.SelectedItems[0].ImageKey == "!scan" ? iCurrentPreviewPage : 1;
            PrintDialog dialog = new PrintDialog();
            dialog.Document= FreshPrint(pdSmallScan);
            if (dialog.ShowDialog() == DialogResult.OK)
            { pdSmallScan.Print(); }
        }

        private void tsmiPBoxBigPreviewScan_Click(object sender, EventArgs e)
        {
            // The view opens only while the middle thumbnail holds an image. It receives page % 3,
            // for example 2 when page 5 is current.
            string name = sSmallNames[iSmallScanAttach];
            if (pbPictureTwo.Image != null)
            {ShowDocumentView((this.iCurrentPreviewPage % 3), name);}
        }

        /// <summary>
        /// Rotates the page shown in the first thumbnail, taken as two sides before the value
        /// dSmallCurrentScan stores for this scan. A stored value of 6 rotates side 4.
        /// </summary>
        private void tsmiPBoxOneRotLeft_Click(object sender, EventArgs e)
        {
            string name = sSmallNames[iSmallScanAttach];

            string sSide = (this.dSmallCurrentScan[name] - 2).ToString();
            System.Drawing.RotateFlipType rotationType = System.Drawing.RotateFlipType.Rotate270FlipNone;
            RotateImage(this.sDocId, sSide, name, rotationType);
            // The reloaded thumbnail goes into slot 1 and pbPictureOne. The big preview is then
            // refreshed for iCurrentPreviewPage, not for the rotated side.
            imgScannedImage[1] = dbDataBase.DBToImage("BIN_SMALL", "DATA", "ID = '" + sDocId + "' AND SIDE = '" + sSide + "' AND NAME = '" + name.Replace("'", "''") + "'");
            this.pbPictureOne.Image = imgScannedImage[1];
            LoadBigPreview(pbPictureOne, iCurrentPreviewPage);
        }
    }
}
