/*
 * Handles the user-interface events of a tab that lists documents in a grid and previews the pages
 * of their scans and attachments. CreateEvents wires every handler in this file to its control or
 * print document. Each call adds the handlers again, so calling it twice makes every handler run
 * twice. The grid handlers read the document ID from cell 1 and an access code from cell 2, and
 * from these they enable or disable toolbar buttons and menu items. Three thumbnail boxes load a
 * page into pbxBigPreview through LoadBigPreview and keep iCurrentPreviewPage and the paging
 * buttons in step with dSmallCountScan. Dispose detaches RowEnter and then releases the three
 * database handles.
 */
using System;
using System.IO.Compression;
using System.Linq;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using FirebirdSql.Data.FirebirdClient;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;

using Excel = Microsoft.Office.Interop.Excel;

namespace renlevik
{
    public partial class GridViewTab: IDisposable
    {
        #region Functions

        #region Event methods

        /// <summary>
        /// Opens the large preview in a document view. When the selected attachment's image key is
        /// a graph type, page 1 of that attachment is opened by its name. Otherwise the current
        /// preview page of the scan named at sSmallNames[iSmallScanAttach] is opened.
        /// </summary>
        private void pbxBigPreview_DoubleClick(object sender, EventArgs e)
        {
            // With no image in the large preview there is nothing to open, so the double click is
            // ignored.
            if (pbxBigPreview.BackgroundImage == null)
                return;
            string sType = String.Empty;
            // When lvAttList has no selection, SelectedItems[0] throws and the exception is
            // swallowed, so sType stays empty when it is passed to isGraphFile.
            try
            {
                sType =  lvAttList.SelectedItems[0].ImageKey;
            }
            catch(Exception ex)
            {

            }
            if (isGraphFile(sType))
            {
                // This branch is reached only after the read above succeeded, so a selected item
                // exists here.
                ShowDocumentView(1, lvAttList.SelectedItems[0].Name);
                return;
            }
            try
            {
                // The flag is raised only around the ShowDocumentView call. The reset two lines
                // down runs only if that call returns normally.
                bDocumentViewActive = true;
                String sPath = sSmallNames[iSmallScanAttach];
                ShowDocumentView(iCurrentPreviewPage, sPath);
                bDocumentViewActive = false;
            }
            catch(Exception ex)
            {
            }

        }
        #endregion

        private void pbPictureOne_Resize(object sender, EventArgs e)
        {
        }
        #region Grid Evetns

        /// <summary>
        /// This method is making cell text color gradient
        /// </summary>
        private void dgvGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Chooses the background brush. The header row gets a dark blue gradient, even data
            // rows a white to light blue gradient and odd rows plain white. A selected cell in any
            // row gets a dark gradient instead.
            Brush gridBrush;
            if ((e.State & DataGridViewElementStates.Selected) !=
            DataGridViewElementStates.Selected)
            {
                // A row index of -1 is the column header row.
                if (e.RowIndex == -1)
                {
                    gridBrush = (Brush)new System.Drawing.Drawing2D.LinearGradientBrush(
                        e.CellBounds,
                        Color.FromArgb(80, 98, 134),
                        Color.FromArgb(25, 37, 59),
                        System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                }
                else if (e.RowIndex % 2 == 0)
                {
                    // Rows 0, 2, 4 and so on get this gradient, while rows 1, 3 and so on fall
                    // through to white, which gives alternating bands.
                    gridBrush = (Brush)new System.Drawing.Drawing2D.LinearGradientBrush(
                        e.CellBounds,
                        Color.FromArgb(255, 255, 255),
                        Color.FromArgb(205, 224, 241),
                        System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                }
                else
                {
                    gridBrush = Brushes.White;
                }
            }
            else
            {
                // The selection test comes first, so a selected cell's dark gradient overrides
                // both the banding and the header colours.
                gridBrush = (Brush)new System.Drawing.Drawing2D.LinearGradientBrush(
                    e.CellBounds,
                    Color.FromArgb(80, 98, 134),
                    Color.FromArgb(75, 87, 109),
                    System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                // White selection text keeps the content readable on the dark selected background.
                e.CellStyle.SelectionForeColor = Color.White;
            }

            // The background is filled here because e.Paint below draws only the border and the
            // content foreground, not the background.
            e.Graphics.FillRectangle(gridBrush, e.CellBounds);

            // Paint the content.
            e.Paint(e.CellBounds, DataGridViewPaintParts.Border |
            DataGridViewPaintParts.ContentForeground);
            // Marking the event handled stops the grid from running its default painting over this
            // drawing.
            e.Handled = true;
        }
        
        /// <summary>
        /// Loads the attachment named by the selected lvAttList item for document sDocId from the
        /// DATA column of BIN, scaled to the preview box's size. With document right "2" the rotate
        /// items are enabled, otherwise they are disabled. Unlike LoadBigPreview, this method
        /// leaves the delete item unchanged.
        /// </summary>
        private void LoadBigPreviewFromFile(PictureBox pbx)
        {
            string FileName=lvAttList.SelectedItems[0].Name;
            // A new database object is created on each call and disposed as soon as the image has
            // been built.
            DataBase dbDataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            // Single quotes are doubled so that a quote stays inside the SQL literal, for example
            // a name it's.pdf becomes it''s.pdf. A null ID or name is replaced by an empty string
            // first.
            pbxBigPreview.BackgroundImage = ResizedImage.FixedSize(dbDataBase.DBToImage("BIN", "DATA", "ID='" + (sDocId ?? String.Empty).Replace("'", "''") + "' AND NAME='" + (FileName ?? String.Empty).Replace("'", "''") + "'"), pbxBigPreview.Width, pbxBigPreview.Height);
            dbDataBase.Dispose();
            cmsPBoxBig.Enabled = true;

            // Only the right value "2" allows rotation, and every other value disables both rotate
            // items.
            if (UserData.GetDocRight(sDocId) == "2")
            {
                tsmiPBoxBigRotLeft.Enabled = true;
                tsmiPBoxBigRotRight.Enabled = true;

            }
            else
            {
                tsmiPBoxBigRotLeft.Enabled = false;
                tsmiPBoxBigRotRight.Enabled = false;
            }
        }
        /// <summary>
        /// Loads page iSide of the scan sSmallNames[iSmallScanAttach] for sDocId into the large
        /// preview, but only when the clicked thumbnail holds an image. With right "2", the delete
        /// and rotate items are enabled.
        /// </summary>
        private void LoadBigPreview(PictureBox pbx, int iSide)
        {
            string sPath = sSmallNames[iSmallScanAttach];
            if (pbx.Image != null)
            {
                DataBase dbDataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

                // The SIDE filter selects the page, for example iSide 3 adds SIDE ='3' to the ID
                // and NAME conditions.
                pbxBigPreview.BackgroundImage = ResizedImage.FixedSize(dbDataBase.DBToImage("BIN", "DATA", "ID='" + (sDocId ?? String.Empty).Replace("'", "''") + "' AND NAME='" + (sPath ?? String.Empty).Replace("'", "''") + "' AND SIDE ='" + iSide.ToString() + "'"), pbxBigPreview.Width, pbxBigPreview.Height);
                dbDataBase.Dispose();
                cmsPBoxBig.Enabled = true;

                if (UserData.GetDocRight(sDocId) == "2")
                {
                    tsmiPBoxBigDelPicture.Enabled = true;
                    tsmiPBoxBigRotLeft.Enabled = true;
                    tsmiPBoxBigRotRight.Enabled = true;
                    
                }
                else
                {
                    tsmiPBoxBigDelPicture.Enabled = false;
                    tsmiPBoxBigRotLeft.Enabled = false;
                    tsmiPBoxBigRotRight.Enabled = false;
                }
            }
            else
            {
                // A thumbnail without an image marks that no page is current by setting
                // iCurrentPreviewPage to -1.
                iCurrentPreviewPage = -1;
            }
        }

        #endregion

        /// <summary>
        /// Handles a click on the third thumbnail, whose label holds its page number. The handler
        /// highlights panelThree, enables both left buttons and disables both right buttons when
        /// this is the scan's last page. On any other page the right buttons keep whatever state
        /// they had.
        /// </summary>
        private void pbPictureThree_Click(object sender, EventArgs e)
        {
            PictureBox pbx;
            pbx = sender as PictureBox;

            if (pbx.Image != null)
            {
                // The label text must parse as an integer, and int.Parse throws a FormatException
                // otherwise.
                LoadBigPreview(pbx, int.Parse(lblLabelThree.Text));
                panelOne.BackColor = Color.Transparent;
                panelTwo.BackColor = Color.Transparent;
                // The clicked thumbnail's panel is highlighted and the other two are cleared, so
                // only one panel is marked at a time.
                panelThree.BackColor = Color.FromArgb(50, 79, 138);
                iCurrentPreviewPage = int.Parse(lblLabelThree.Text);
                bwsLeftEndButton.Enabled = true;
                bwsLeftButton.Enabled = true;
                string sPath = sSmallNames[iSmallScanAttach];
                // dSmallCountScan maps a scan name to its page count, so equality means the last
                // page, for example page 3 of 3.
                if (iCurrentPreviewPage == dSmallCountScan[sPath])
                {
                    bwsRightEndButton.Enabled = false;
                    bwsRightButton.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Handles a click on the second thumbnail. Both left buttons are always enabled here, and
        /// the right buttons are disabled on the last page and enabled otherwise.
        /// </summary>
        private void pbPictureTwo_Click(object sender, EventArgs e)
        {
            PictureBox pbx;
            pbx = sender as PictureBox;

            if (pbx.Image != null)
            {
                bwsLeftButton.Enabled = true;
                bwsLeftEndButton.Enabled = true;

                LoadBigPreview(pbx, int.Parse(lblLabelTwo.Text));
                panelOne.BackColor = Color.Transparent;
                panelTwo.BackColor = Color.FromArgb(50, 79, 138);
                panelThree.BackColor = Color.Transparent;
                iCurrentPreviewPage = int.Parse(lblLabelTwo.Text);
                string sPath = sSmallNames[iSmallScanAttach];
                if (iCurrentPreviewPage == dSmallCountScan[sPath])
                {
                    bwsRightEndButton.Enabled = false;
                    bwsRightButton.Enabled = false;
                }
                else
                {
                    bwsRightButton.Enabled = true;
                    bwsRightEndButton.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Handles a click on the first thumbnail. The left buttons are disabled only on page 1 and
        /// otherwise keep their state, and the right buttons follow the last-page test as in the
        /// second thumbnail's handler.
        /// </summary>
        private void pbPictureOne_Click(object sender, EventArgs e)
        {
            PictureBox pbx;
            pbx = sender as PictureBox;

            if (pbx.Image != null)
            {
                LoadBigPreview(pbx, int.Parse(lblLabelOne.Text));
                panelOne.BackColor = Color.FromArgb(50, 79, 138);
                panelTwo.BackColor = Color.Transparent;
                panelThree.BackColor = Color.Transparent;
                iCurrentPreviewPage = int.Parse(lblLabelOne.Text);
                if (iCurrentPreviewPage == 1)
                {
                    bwsLeftEndButton.Enabled = false;
                    bwsLeftButton.Enabled = false;
                }
                string sPath = sSmallNames[iSmallScanAttach];
                if (iCurrentPreviewPage == dSmallCountScan[sPath])
                {
                    bwsRightEndButton.Enabled = false;
                    bwsRightButton.Enabled = false;
                }
                else
                {
                    bwsRightButton.Enabled = true;
                    bwsRightEndButton.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Sets menu and button state before the grid's context menu appears. For a cell hit, the
        /// handler checks that the document still exists and then, on a right click, applies the
        /// access code in cell 2 to the document actions.
        /// </summary>
        private void dgvGrid_MouseDown(object sender, MouseEventArgs e)
        {
            // The outcome is enabled outside BINDERS, enabled in BINDERS with binder write access
            // and disabled in BINDERS without it. Because of short-circuit evaluation,
            // CheckBinderWrite runs only when sParent is "BINDERS".
            if ((sParent == "BINDERS") && (UserData.CheckBinderWrite(sName)))
            {
                tsmiGridAddDoc.Enabled = true;
            }
            else
            {
                if (sParent != "BINDERS")
                {
                    tsmiGridAddDoc.Enabled = true;
                }
                else
                {
                    tsmiGridAddDoc.Enabled = false;
                }
            }

            DataGridView.HitTestInfo hit = dgvGrid.HitTest(e.X, e.Y);
            // Mono neither shows a header cell's ContextMenuStrip nor raises CellMouseEnter for
            // headers, so a click on a column header switches the grid's own menu
            if (hit.Type == DataGridViewHitTestType.ColumnHeader)
            {
                dgvGrid.ContextMenuStrip = cmsGridHeaderMenu;
            }
            if (hit.Type == DataGridViewHitTestType.Cell)
            {
                // Cell 1 of each row holds the document ID, which the existence check below uses.
                string sDocID = dgvGrid.Rows[hit.RowIndex].Cells[1].Value.ToString();

                // For a remote database, a Refresher on the parent runs before the document's
                // existence is checked.
                if (DB.sDatabaseLocalization == "Remote")
                {
                    Refresher rRefresher = new Refresher(Parent);
                    rRefresher.Refresh();
                }

                // When the document no longer exists, a warning is shown and the handler returns
                // before any selection or menu state below changes.
                if (UserData.CheckDocExist(sDocID) == false)
                {
                    AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("Document", "DocumentExist"), AIMsg.AIMsgButtons.Ok);
                    return;
                }

                int iRow = hit.RowIndex;

                // A right click sets add-document again, to enabled only in BINDERS with write
                // access. Outside BINDERS this disables the item that was enabled at the top of
                // the handler.
                if (e.Button == MouseButtons.Right)
                {
                    bool bCanAddDocument = false;

                    if ((sParent == "BINDERS") && (UserData.CheckBinderWrite(sName) == true))
                    {
                        bCanAddDocument = true;
                    }

                    tsmiGridAddDoc.Enabled = bCanAddDocument;

                    // The cell under the pointer is selected before the selected-row count is read
                    // below.
                    dgvGrid.Rows[iRow].Cells[hit.ColumnIndex].Selected = true;

                    if (dgvGrid.SelectedRows.Count == 1)
                    {
                        // Cell 2 holds the access code. "1" disables every editing action, "2"
                        // enables them, and any other value disables them along with sign and
                        // verify.
                        if (dgvGrid.Rows[hit.RowIndex].Cells[2].Value.ToString() == "1")
                        {
                            bwsDeleteDocument.Enabled = false;
                            bwsAddNewAttachment.Enabled = false;
                            bwsAddScan.Enabled = false;

                            tsbDocumentAddAttachment.Enabled = false;
                            tsbDocumentDelete.Enabled = false;
                            tsbDocumentEdit.Enabled = false;
                            tsbDocumentScan.Enabled = false;

                            tsmiGridEditDoc.Enabled = false;
                            tsmiGridDelDoc.Enabled = false;
                            tsmiGridAddAtt.Enabled = false;
                            tsmiGridScanDoc.Enabled = false;
                            tsmiGridAddToFolder.Enabled = false;
                            tsmiGridDelFromFolder.Enabled = false;
                            tsmiGridMoveToBinder.Enabled = false;
                            tsmiGridExportDocs.Enabled = false;

                        }
                        else if (dgvGrid.Rows[hit.RowIndex].Cells[2].Value.ToString() == "2")
                        {
                            bwsDeleteDocument.Enabled = true;
                            bwsAddNewAttachment.Enabled = true;
                            bwsAddScan.Enabled = true;

                            tsbDocumentAddAttachment.Enabled = true;
                            tsbDocumentDelete.Enabled = true;
                            tsbDocumentEdit.Enabled = true;
                            tsbDocumentScan.Enabled = true;

                            tsmiGridEditDoc.Enabled = true;
                            tsmiGridDelDoc.Enabled = true;
                            tsmiGridAddAtt.Enabled = true;
                            tsmiGridScanDoc.Enabled = true;
                            tsmiGridExportDocs.Enabled = true;


                            // Even with right "2", the folder items also need this program-level
                            // check to pass.
                            if (Program.CheckIfProgramIsFullToFoldersAndFilters())
                            {
                                tsmiGridAddToFolder.Enabled = true;
                                tsmiGridDelFromFolder.Enabled = true;
                            }
                            else
                            {
                                tsmiGridAddToFolder.Enabled = false;
                                tsmiGridDelFromFolder.Enabled = false;
                            }

                            tsmiGridMoveToBinder.Enabled = true;
                        }
                        else
                        {
                            bwsDeleteDocument.Enabled = false;
                            bwsAddNewAttachment.Enabled = false;
                            bwsAddScan.Enabled = false;

                            tsbDocumentAddAttachment.Enabled = false;
                            tsbDocumentDelete.Enabled = false;
                            tsbDocumentEdit.Enabled = false;
                            tsbDocumentScan.Enabled = false;

                            tsmiGridEditDoc.Enabled = false;
                            tsmiGridDelDoc.Enabled = false;
                            tsmiGridAddAtt.Enabled = false;
                            tsmiGridScanDoc.Enabled = false;
                            tsmiGridAddToFolder.Enabled = false;
                            tsmiGridDelFromFolder.Enabled = false;
                            tsmiGridMoveToBinder.Enabled = false;
                            tsmiGridExportDocs.Enabled = false;

                            tsmiGridDelDoc.Enabled = false;

                            tsmiGridSign.Enabled = false;
                            tsmiGridVerify.Enabled = false;

                        }
                    }
                    else if (dgvGrid.SelectedRows.Count > 1)
                    {
                        // With several rows selected, only export is switched on and the other
                        // items keep their state.
                        tsmiGridExportDocs.Enabled = true;
                    }

                    // The folder and binder submenus are rebuilt on every right click on a cell.
                    bRightMouseClick = true;
                    AddToFolderMakeMenu();
                    DeleteFromFolderMakeMenu();
                    MoveToBinderMakeMenu();
                }
            }
        }

        private void dgvGrid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        /// <summary>
        /// When no row is selected, every row-specific menu item is disabled. Add-document is then
        /// enabled only in BINDERS when IsBinderEnabled passes for the tab page's name, which is a
        /// different check from the CheckBinderWrite(sName) used on mouse down.
        /// </summary>
        private void dgvGrid_Click(object sender, EventArgs e)
        {
            bool bCanAddDocument = false;

            if ((sParent == "BINDERS") && (UserData.IsBinderEnabled(dnmTabPage.Name) == true))
            {
                bCanAddDocument = true;
            }

            // With at least one selected row this handler changes nothing.
            if (dgvGrid.SelectedRows.Count <= 0)
            {
                tsmiGridAddAtt.Enabled = false;
                tsmiGridAddDoc.Enabled = bCanAddDocument;
                tsmiGridAddToFolder.Enabled = false;
                tsmiGridDelDoc.Enabled = false;
                tsmiGridDelFromFolder.Enabled = false;
                tsmiGridEditDoc.Enabled = false;
                tsmiGridMoveToBinder.Enabled = false;
                tsmiGridPreview.Enabled = false;
                tsmiGridPrint.Enabled = false;
                tsmiGridPrintPreview.Enabled = false;
                tsmiGridScanDoc.Enabled = false;
                tsmiGridSign.Enabled = false;
                tsmiGridVerify.Enabled = false;
            }
        }

        /// <summary>
        /// Finds the first row whose cell 1 equals sID, moves it to the top and selects it, then
        /// makes it the current document and shows its details. When no row matches, nothing
        /// changes.
        /// </summary>
        public void SetSearchRow(string sID)
        {
            for (int i = 0; i < dgvGrid.Rows.Count; i++)
            {
                if (dgvGrid.Rows[i].Cells[1].Value.ToString() == sID)
                {
                    DataGridViewRow dgvRow = dgvGrid.Rows[i];
                    // The row is removed before it is inserted again at index 0, because the same
                    // row object is reused.
                    dgvGrid.Rows.RemoveAt(i);
                    dgvGrid.Rows.Insert(0, dgvRow);
                    dgvGrid.Rows[0].Selected = true;
                    // The current document ID and its type, taken from cell 0, are updated before
                    // ShowDocumentDetails is called.
                    sDocId = sID;
                    sDocType = dgvGrid.Rows[0].Cells[0].Value.ToString();
                    ShowDocumentDetails();
                    break;
                }
            }
        }

        /// <summary>
        /// Selects every row whose cell 1 equals sID, so duplicate IDs are each selected. It does
        /// not clear other selections or stop at the first match.
        /// </summary>
        public void SetRow(string sID)
        {
            for (int i = 0; i < dgvGrid.Rows.Count; i++)
            {
                if (dgvGrid.Rows[i].Cells[1].Value.ToString() == sID)
                {
                    dgvGrid.Rows[i].Selected = true;
                }
            }
        }

        /// <summary>
        /// The right-to-left layout moves lblOpenParent, the left-to-right layout moves lblCloseTab. Either label is
        /// placed 15 pixels in from its parent's right edge.
        /// </summary>
        private void dnmTabPage_Resize(object sender, EventArgs e)
        {
            // The right panel is focused, redrawn and brought to the front on every resize.
            pbxRightPanel.Focus();
            pbxRightPanel.Refresh();
            pbxRightPanel.BringToFront();

            if (Program.rightLeft == RightToLeft.Yes)
            {
                // For example, a parent 800 pixels wide puts the label at x 785, y 0.
                lblOpenParent.Location = new Point((lblOpenParent.Parent.Size.Width - 15), 0);
            }
            else
            {
                lblCloseTab.Location = new Point((lblCloseTab.Parent.Size.Width - 15), 0);
            }

            // Reselects the current document's row after the layout change. A null sDocId matches
            // no row.
            SetRow(sDocId);
        }

        /// <summary>
        /// Releases the document, contact and type database handles and nulls their fields. This
        /// happens whatever the value of disposing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // The grid outlives this object until its tab is removed, and removing the tab enters
            // a row, whose handler reads the handles released here.
            dgvGrid.RowEnter -= new DataGridViewCellEventHandler(dgvGrid_RowEnter);
            dbDataBase.Dispose();
            dbDataBase = null;

            dbDataContact.Dispose();
            dbDataContact = null;

            dbDataType.Dispose();
            dbDataType = null;
        }

        /// <summary>
        /// Follows the usual dispose pattern, and SuppressFinalize tells the runtime that no
        /// finalizer needs to run for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Searches the open document view tabs linearly for one whose Name equals sDocId and
        /// returns null when that document is not open.
        /// </summary>
        private DocumentViewTab OpenDoc()
        {
            for (int i = 0; i < dvtOpenDocArray.Count; i++)
            {
                if (dvtOpenDocArray[i].Name == sDocId)
                {
                    return dvtOpenDocArray[i];
                }
            }
            return null;
        }

        private void AddRowToGrid()
        {
            dgvGrid.Rows.Add();
        }

        /// <summary>
        /// iRow must be a valid row index, because RemoveAt throws an ArgumentOutOfRangeException
        /// otherwise.
        /// </summary>
        private void DelRowFromGrid(int iRow)
        {
            dgvGrid.Rows.RemoveAt(iRow);
        }




        #region Events Methods
        /// <summary>
        /// Subscribes the handlers for the tab, its print documents, toolbar, grid, context menus,
        /// buttons and thumbnails. Several controls share one handler, so a toolbar button and its
        /// matching menu item or button run the same code.
        /// </summary>
        public void CreateEvents()
        {
            dnmTabPage.Resize += new EventHandler(dnmTabPage_Resize);

            // Grid view events
            pdGrid.PrintPage += new PrintPageEventHandler(pdGrid_PrintPage);
            // Each of the four print documents has its own PrintPage handler, so each prints its
            // own content.
            pdScannedAttachment.PrintPage += new PrintPageEventHandler(pdScannedAttachment_PrintPage);
            pdScan.PrintPage += new PrintPageEventHandler(pdScan_PrintPage);
            pdSmallScan.PrintPage += new PrintPageEventHandler(pdSmallScan_PrintPage);

            // Add events to Tool strip buttons

            tsbDocumentPrev.Click += new EventHandler(tsbDocumentPrev_Click);
            tsbDocumentNext.Click += new EventHandler(tsbDocumentNext_Click);

            tsbDocumentAdd.Click += new EventHandler(tsbDocumentAdd_Click);
            // The toolbar's edit, delete, add-attachment, delete-attachment and scan buttons reuse
            // the grid menu's and side buttons' handlers.
            tsbDocumentEdit.Click += new EventHandler(tsmiGridEditDoc_Click);
            tsbDocumentDelete.Click += new EventHandler(bwsDeleteDocument_Click);
            tsbDocumentAddAttachment.Click += new EventHandler(bwsAddNewAttachment_Click);
            tsbDocumentDeleteAttachment.Click += new EventHandler(bwsDeleteAttachment_Click);
            tsbDocumentScan.Click += new EventHandler(bwsAddScan_Click);

            // Grid events
            dgvGrid.MouseDown += new MouseEventHandler(dgvGrid_MouseDown);    
            dgvGrid.CellMouseClick += new DataGridViewCellMouseEventHandler(dgvGrid_CellMouseClick);
            dgvGrid.CellMouseEnter += new DataGridViewCellEventHandler(dgvGrid_CellMouseEnter);
            dgvGrid.CellClick += new DataGridViewCellEventHandler(dgvGrid_CellClick);
            dgvGrid.CellDoubleClick += new DataGridViewCellEventHandler(dgvGrid_CellDoubleClick);
            dgvGrid.CellPainting += new DataGridViewCellPaintingEventHandler(dgvGrid_CellPainting);
            // RowEnter is the only grid subscription that Dispose removes.
            dgvGrid.RowEnter += new DataGridViewCellEventHandler(dgvGrid_RowEnter);
            dgvGrid.Click += new EventHandler(dgvGrid_Click);

            // Grid right click menu events
            tsmiGridAddDoc.Click += new EventHandler(tsmiGridAddDoc_Click);
            tsmiGridEditDoc.Click += new EventHandler(tsmiGridEditDoc_Click);
            tsmiGridDelDoc.Click += new EventHandler(tsmiGridDelDoc_Click);
            tsmiGridAddAtt.Click += new EventHandler(tsmiGridAddAtt_Click);
            tsmiGridScanDoc.Click += new EventHandler(tsmiGridScanDoc_Click);
            tsmiGridDelFromFolder.Click += new EventHandler(tsmiGridDelFromFolder_Click);

            tsmiGridPrintPreview.Click += new EventHandler(tsmiGridPrintPreview_Click);
            tsmiGridExportDocs.Click += new EventHandler(tsmiGridExportDocs_Click);

            // The grid's sign and verify items reuse the handlers of the sign and verify labels.
            tsmiGridSign.Click += new EventHandler(lblSign_Click);
            tsmiGridVerify.Click += new EventHandler(lblVerify_Click);
            tsmiGridPrint.Click += new EventHandler(tsmiGridPrint_Click);
            tsmiGridPreview.Click += new EventHandler(tsmiGridPreview_Click);

            // Picture right click menu
            tsmiPBoxBigRotLeft.Click += new EventHandler(tsmiPBoxBigRotLeft_Click);
            tsmiPBoxBigRotRight.Click += new EventHandler(tsmiPBoxBigRotRight_Click);
            tsmiPBoxBigDelPicture.Click += new EventHandler(tsmiPBoxBigDelPicture_Click);
            tsmiPBoxBigPrintPreviewImage.Click += new EventHandler(tsmiPBoxBigPrintPreviewImage_Click);
            tsmiPBoxBigPrintImage.Click += new EventHandler(tsmiPBoxBigPrintImage_Click);
            tsmiPBoxBigPreviewScan.Click += new EventHandler(tsmiPBoxBigPreviewScan_Click);

            tsmiPBoxOneRotLeft.Click += new EventHandler(tsmiPBoxOneRotLeft_Click);
            tsmiPBoxOneRotRight.Click += new EventHandler(tsmiPBoxOneRotRight_Click);
            tsmiPBoxOneDelPicture.Click += new EventHandler(tsmiPBoxOneDelPicture_Click);
            tsmiPBoxOnePrintPreviewImage.Click += new EventHandler(tsmiPBoxOnePrintPreviewImage_Click);
            tsmiPBoxOnePrintImage.Click += new EventHandler(tsmiPBoxOnePrintImage_Click);
            tsmiPBoxOnePreviewScan.Click += new EventHandler(tsmiPBoxOnePreviewScan_Click);

            tsmiPBoxTwoRotLeft.Click += new EventHandler(tsmiPBoxTwoRotLeft_Click);
            tsmiPBoxTwoRotRight.Click += new EventHandler(tsmiPBoxTwoRotRight_Click);
            tsmiPBoxTwoDelImage.Click += new EventHandler(tsmiPBoxTwoDelImage_Click);
            tsmiPBoxTwoPrintPreview.Click += new EventHandler(tsmiPBoxTwoPrintPreview_Click);
            tsmiPBoxTwoPrint.Click += new EventHandler(tsmiPBoxTwoPrint_Click);
            tsmiPBoxTwoPreview.Click += new EventHandler(tsmiPBoxTwoPreview_Click);

            tsmiPBoxThreeRotLeft.Click += new EventHandler(tsmiPBoxThreeRotLeft_Click);
            tsmiPBoxThreeRotRight.Click += new EventHandler(tsmiPBoxThreeRotRight_Click);
            tsmiPBoxThreeDelImage.Click += new EventHandler(tsmiPBoxThreeDelImage_Click);
            tsmiPBoxThreePrintPreview.Click += new EventHandler(tsmiPBoxThreePrintPreview_Click);
            tsmiPBoxThreePrint.Click += new EventHandler(tsmiPBoxThreePrint_Click);
            tsmiPBoxThreePreview.Click += new EventHandler(tsmiPBoxThreePreview_Click);

            // Attachment right click menu
            tsmiAttListAdd.Click += new EventHandler(tsmiAttListAdd_Click);
            tsmiAttListSave.Click += new EventHandler(tsmiAttListSave_Click);
            tsmiAttListDel.Click += new EventHandler(tsmiAttListDel_Click);
            tsmiAttListSign.Click += new EventHandler(tsmiAttListSign_Click);
            tsmiAttListVerify.Click += new EventHandler(tsmiAttListVerify_Click);
            tsmiAttListScan.Click += new EventHandler(tsmiAttListScan_Click);
            tsmiAttListPreview.Click += new EventHandler(tsmiAttListPreview_Click);


            // Add event to Button
            bwsAddDocument.Click += new EventHandler(bwsAddDocument_Click);
            bwsDeleteDocument.Click += new EventHandler(bwsDeleteDocument_Click);
            bwsAddNewAttachment.Click += new EventHandler(bwsAddNewAttachment_Click);
            bwsDeleteAttachment.Click += new EventHandler(bwsDeleteAttachment_Click);
            bwsAddScan.Click += new EventHandler(bwsAddScan_Click);
            bwsLeftButton.Click += new EventHandler(bwsLeftButton_Click);
            bwsLeftEndButton.Click += new EventHandler(bwsLeftEndButton_Click);
            bwsRightButton.Click += new EventHandler(bwsRightButton_Click);
            bwsRightEndButton.Click += new EventHandler(bwsRightEndButton_Click);
            bwsExpandButton.Click += new EventHandler(bwsExpandButton_Click);

            // Add events to preview picturebox
            pbPictureOne.DoubleClick += new EventHandler(pbPictureOne_DoubleClick);
            pbPictureTwo.DoubleClick += new EventHandler(pbPictureTwo_DoubleClick);
            pbPictureThree.DoubleClick += new EventHandler(pbPictureThree_DoubleClick);
            pbPictureOne.Click += new EventHandler(pbPictureOne_Click);
            pbPictureTwo.Click += new EventHandler(pbPictureTwo_Click);
            pbPictureThree.Click += new EventHandler(pbPictureThree_Click);

            // Add event for contect grid menu
            tsmiGridHeaderExportToExcel.Click += new EventHandler(tsmiGridHeaderExportToExcel_Click);
            tsmiGridHeaderExportToText.Click += new EventHandler(tsmiGridHeaderExportToText_Click);
            tsmiGridHeaderPrintPreview.Click += new EventHandler(tsmiGridHeaderPrintPreview_Click);
            tsmiGridHeaderPrint.Click += new EventHandler(tsmiGridHeaderPrint_Click);
        }
        #endregion

        #endregion
        
    }
}
