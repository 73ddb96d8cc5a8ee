/*
 * Context-menu handlers for three small scan preview boxes and for the document grid. The boxes
 * show consecutive sides of the attachment chosen by iSmallScanAttach. dSmallCurrentScan maps that
 * attachment's name to the side shown in box three, so boxes one and two show that side minus 2
 * and minus 1. Rotate handlers rotate one stored side, read it back from BIN_SMALL into
 * imgScannedImage and the box, then refresh the large preview. Print handlers set the shared
 * intPrintSide before opening a dialog. Grid handlers toggle columns, step the selection, and move
 * the current document between binders and folders; each change writes an OperationHistory entry
 * and updates UserData.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Collections.Generic;

using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Forms;


namespace renlevik
{
    public partial class GridViewTab : System.IDisposable
    {
        #region Events - Start
        #region Small Scan Contextmenu
        #region pBoxOne Contextmenu
        /// <summary>
        /// Rotates the side shown in box one. With dSmallCurrentScan[name] = 5, the side is "3";
        /// box two would use 4 and box three 5.
        /// </summary>
        private void tsmiPBoxOneRotRight_Click(object sender, System.EventArgs e)
        {
            string sName = sSmallNames[iSmallScanAttach];
            string sSide = (dSmallCurrentScan[sName] - 2).ToString();
            // The side must be computed before RotateImage, because the same sSide string is
            // needed to re-read the image afterwards.
            RotateImage(sDocId, sSide, sName, System.Drawing.RotateFlipType.Rotate90FlipNone);
            // Re-reads the DATA column of BIN_SMALL after the rotation, so the box shows what the
            // database now holds rather than the image cached before the call. sSide is a number's
            // string form and is inserted without QuoteSqlValue; the id and name go through it.
            // Slot 1 of imgScannedImage belongs to box one, slots 2 and 3 to boxes two and three.
            imgScannedImage[1] = dbDataBase.DBToImage("BIN_SMALL", "DATA", "ID = '" + QuoteSqlValue(sDocId) + "' AND SIDE = '" + sSide + "' AND NAME = '" + QuoteSqlValue(sName) + "'");
            pbPictureOne.Image = imgScannedImage[1];
            // Rebuilds the large preview from the updated box, keeping the page held in
            // iCurrentPreviewPage.
            LoadBigPreview(pbPictureOne, iCurrentPreviewPage);
        }
        private void tsmiPBoxOneDelPicture_Click(object sender, System.EventArgs e)
        {
            // The argument is the same offset this box subtracts from the current side. Box two
            // passes 1 and box three passes 0.
            DeleteSmallImage(2);
        }
        private void tsmiPBoxOnePrintPreviewImage_Click(object sender, System.EventArgs e)
        {
            string sName = sSmallNames[iSmallScanAttach];
            // intPrintSide is shared by every print and preview handler here. It must be set
            // before FreshPrint prepares pdSmallScan, so the dialog works on this box's side.
            intPrintSide = dSmallCurrentScan[sName] - 2;
            PrintPreviewDialog ppd = new PrintPreviewDialog();
            ppd.Document = FreshPrint(this.pdSmallScan);
            // Modal: the handler returns only after the preview window is closed.
            ppd.ShowDialog();
        }
        private void tsmiPBoxOnePrintImage_Click(object sender, System.EventArgs e)
        {
            intPrintSide = dSmallCurrentScan[sSmallNames[iSmallScanAttach]] - 2;
            PrintDialog pd = new PrintDialog();
            pd.Document = FreshPrint(this.pdSmallScan);
            // Printing starts only if the user confirms the dialog. Cancel leaves intPrintSide set
            // but prints nothing.
            if (pd.ShowDialog() == DialogResult.OK)
            {
                pdSmallScan.Print();
            }
        }
        private void tsmiPBoxOnePreviewScan_Click(object sender, System.EventArgs e)
        {
            string sName = sSmallNames[iSmallScanAttach];
            // An empty box opens no document view, even though a side number could still be
            // computed for it.
            if (pbPictureOne.Image != null)
            {
                ShowDocumentView(dSmallCurrentScan[sName] - 2, sName);
            }
        }
        #endregion

        #region pBoxTwo Contextmenu
        /// <summary>
        /// Same flow as box one's rotation, but for the side one below the current one and turning
        /// 270 degrees (a left turn).
        /// </summary>
        private void tsmiPBoxTwoRotLeft_Click(object sender, System.EventArgs e)
        {
            string sName = sSmallNames[iSmallScanAttach];
            string sSide = (dSmallCurrentScan[sName] - 1).ToString();
            RotateImage(sDocId, sSide, sName, System.Drawing.RotateFlipType.Rotate270FlipNone);
            imgScannedImage[2] = dbDataBase.DBToImage("BIN_SMALL", "DATA", "ID = '" + QuoteSqlValue(sDocId) + "' AND SIDE = '" + sSide + "' AND NAME = '" + QuoteSqlValue(sName) + "'");
            pbPictureTwo.Image = imgScannedImage[2];
            LoadBigPreview(pbPictureTwo, iCurrentPreviewPage);
        }
        /// <summary>
        /// Right turn of the side one below the current side. The reloaded image goes to slot 2 and
        /// box two.
        /// </summary>
        private void tsmiPBoxTwoRotRight_Click(object sender, System.EventArgs e)
        {
            string sName = sSmallNames[iSmallScanAttach];
            string sSide = (dSmallCurrentScan[sName] - 1).ToString();
            RotateImage(sDocId, sSide, sName, System.Drawing.RotateFlipType.Rotate90FlipNone);
            imgScannedImage[2] = dbDataBase.DBToImage("BIN_SMALL", "DATA", "ID = '" + QuoteSqlValue(sDocId) + "' AND SIDE = '" + sSide + "' AND NAME = '" + QuoteSqlValue(sName) + "'");
            pbPictureTwo.Image = imgScannedImage[2];
            LoadBigPreview(pbPictureTwo, iCurrentPreviewPage);
        }
        private void tsmiPBoxTwoDelImage_Click(object sender, System.EventArgs e)
        {
            // Offset 1 matches the minus 1 used by box two's other handlers.
            DeleteSmallImage(1);
        }
        private void tsmiPBoxTwoPrintPreview_Click(object sender, System.EventArgs e)
        {
            string sName = sSmallNames[iSmallScanAttach];
            // Box two prints the side just before the current one. With a current side of 4, that
            // is side 3.
            intPrintSide = dSmallCurrentScan[sName] - 1;
            PrintPreviewDialog ppd = new PrintPreviewDialog();
            ppd.Document = FreshPrint(this.pdSmallScan);
            ppd.ShowDialog();
        }
        private void tsmiPBoxTwoPrint_Click(object sender, System.EventArgs e)
        {
            intPrintSide = dSmallCurrentScan[sSmallNames[iSmallScanAttach]] - 1;
            PrintDialog pd = new PrintDialog();
            pd.Document = FreshPrint(this.pdSmallScan);
            if (pd.ShowDialog() == DialogResult.OK)
            {
                pdSmallScan.Print();
            }
        }
        /// <summary>
        /// Opens the full document view for box two's side, only when the box holds an image.
        /// </summary>
        private void tsmiPBoxTwoPreview_Click(object sender, System.EventArgs e)
        {
            string sName = sSmallNames[iSmallScanAttach];
            if (pbPictureTwo.Image != null)
            {
                ShowDocumentView(dSmallCurrentScan[sName] - 1, sName);
            }
        }
        #endregion

        #region pBoxThree Contextmenu
        /// <summary>
        /// Box three shows the current side itself, so no offset is subtracted.
        /// </summary>
        private void tsmiPBoxThreeRotLeft_Click(object sender, System.EventArgs e)
        {
            string sName = sSmallNames[iSmallScanAttach];
            string sSide = (dSmallCurrentScan[sName]).ToString();
            RotateImage(sDocId, sSide, sName, System.Drawing.RotateFlipType.Rotate270FlipNone);
            imgScannedImage[3] = dbDataBase.DBToImage("BIN_SMALL", "DATA", "ID = '" + QuoteSqlValue(sDocId) + "' AND SIDE = '" + sSide + "' AND NAME = '" + QuoteSqlValue(sName) + "'");
            pbPictureThree.Image = imgScannedImage[3];
            LoadBigPreview(pbPictureThree, iCurrentPreviewPage);
        }
        /// <summary>
        /// Right turn of the current side. The result is stored in slot 3 and shown in box three.
        /// </summary>
        private void tsmiPBoxThreeRotRight_Click(object sender, System.EventArgs e)
        {
            string sName = sSmallNames[iSmallScanAttach];
            string sSide = (dSmallCurrentScan[sName]).ToString();
            RotateImage(sDocId, sSide, sName, System.Drawing.RotateFlipType.Rotate90FlipNone);
            imgScannedImage[3] = dbDataBase.DBToImage("BIN_SMALL", "DATA", "ID = '" + QuoteSqlValue(sDocId) + "' AND SIDE = '" + sSide + "' AND NAME = '" + QuoteSqlValue(sName) + "'");
            pbPictureThree.Image = imgScannedImage[3];
            LoadBigPreview(pbPictureThree, iCurrentPreviewPage);
        }
        private void tsmiPBoxThreeDelImage_Click(object sender, System.EventArgs e)
        {
            // Offset 0: box three is the current side.
            DeleteSmallImage(0);
        }
        private void tsmiPBoxThreePrintPreview_Click(object sender, System.EventArgs e)
        {
            string sName = sSmallNames[iSmallScanAttach];
            // No offset here either: the value from dSmallCurrentScan is printed as is.
            intPrintSide = dSmallCurrentScan[sName];
            PrintPreviewDialog ppd = new PrintPreviewDialog();
            ppd.Document = FreshPrint(this.pdSmallScan);
            ppd.ShowDialog();
        }
        private void tsmiPBoxThreePrint_Click(object sender, System.EventArgs e)
        {
            intPrintSide = dSmallCurrentScan[sSmallNames[iSmallScanAttach]];
            PrintDialog pd = new PrintDialog();
            pd.Document = FreshPrint(this.pdSmallScan);
            if (pd.ShowDialog() == DialogResult.OK)
            {
                pdSmallScan.Print();
            }
        }
        /// <summary>
        /// Opens the document view for the current side when box three is not empty.
        /// </summary>
        private void tsmiPBoxThreePreview_Click(object sender, System.EventArgs e)
        {
            string sName = sSmallNames[iSmallScanAttach];
            if (pbPictureThree.Image != null)
            {
                ShowDocumentView(dSmallCurrentScan[sName], sName);
            }
        }
        #endregion
        #endregion

        private void toolStripMenuContactPrint_Click(object sender, EventArgs e)
        {
        }
        #endregion Events - End

        #region Methods - Start
        /// <summary>
        /// Обработчик события(Контекстное меню) при клике на ячейку в DataGrid:Заголовок
        /// </summary>
        /// <param name="sender">объект, генерировавший данное событие</param>
        /// <param name="e">объект, содержащий данные о событии</param>
        #region Context - Start
        private void headerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ToolStripMenuItem tsmiTemp = ((ToolStripMenuItem)sender);
            // The clicked item's Name must equal a column name in dgvGrid. The column indexer is
            // looked up by that name.
            string sColName = tsmiTemp.Name;
            // Flips the column's visibility: a hidden column is shown, a visible one is hidden.
            if (dgvGrid.Columns[sColName].Visible == false)
            {
                dgvGrid.Columns[sColName].Visible = true;
            }
            else
            {
                dgvGrid.Columns[sColName].Visible = false;
            }
            // Saves the column layout after every toggle, so the change persists without a
            // separate save step.
            SaveGridOptions("");
        }
        /// <summary>
        /// Обработчик события при клике на панели инструментов:предыдущий документ
        /// </summary>
        /// <param name="sender">объект, генерировавший данное событие</param>
        /// <param name="e">объект, содержащий данные о событии</param>
        private void tsbDocumentPrev_Click(object sender, System.EventArgs e)
        {
            // With nothing selected there is no reference row, so the button does nothing.
            if (dgvGrid.SelectedRows.Count < 1)
            {
                return;
            }
            // Row 0 has no predecessor. Example: selected index 0 leaves the selection unchanged,
            // index 3 moves to 2.
            if (dgvGrid.SelectedRows[0].Index > 0)
            {
                dgvGrid.Rows[dgvGrid.SelectedRows[0].Index - 1].Selected = true;
                if (bRowActivate)
                {
                    // SelectedRows[0] is read again after the change, so this relies on the grid
                    // keeping a single selected row. Cell 1 holds the document id and cell 0 the
                    // type, which names the table used elsewhere.
                    sDocId = dgvGrid.Rows[dgvGrid.SelectedRows[0].Index].Cells[1].Value.ToString();
                    sDocType = dgvGrid.Rows[dgvGrid.SelectedRows[0].Index].Cells[0].Value.ToString();
                    // Details are reloaded only when bRowActivate is set; otherwise only the
                    // highlight moves.
                    ShowDocumentDetails();
                }
            }
        }
        /// <summary>
        /// Обработчик события при клике на панели инструментов:следующий документ
        /// </summary>
        /// <param name="sender">объект, генерировавший данное событие</param>
        /// <param name="e">объект, содержащий данные о событии</param>
        private void tsbDocumentNext_Click(object sender, System.EventArgs e)
        {
            if (dgvGrid.SelectedRows.Count < 1)
            {
                return;
            }
            // The last row has no successor. With 10 rows, index 9 stays put and index 8 moves to
            // 9.
            if (dgvGrid.SelectedRows[0].Index < dgvGrid.Rows.Count - 1)
            {
                dgvGrid.Rows[dgvGrid.SelectedRows[0].Index + 1].Selected = true;
                if (bRowActivate)
                {
                    sDocId = dgvGrid.Rows[dgvGrid.SelectedRows[0].Index].Cells[1].Value.ToString();
                    sDocType = dgvGrid.Rows[dgvGrid.SelectedRows[0].Index].Cells[0].Value.ToString();
                    ShowDocumentDetails();
                }
            }
        }
        /// <summary>
        /// Обработчик события при клике на панели инструментов:добавить документ
        /// </summary>
        /// <param name="sender">объект, генерировавший данное событие</param>
        /// <param name="e">объект, содержащий данные о событии</param>
        private void tsbDocumentAdd_Click(object sender, System.EventArgs e)
        {
            // The selected tab's title is what AddDocument receives to choose where the new
            // document goes.
            AddDocument(dnmTabControl.SelectedTab.Title);
        }
        #endregion
        #region Add to the folder
        /// <summary>
        /// Обработчик события(Контекстное меню:Добавить в папку)при клике на пункт меню "В папку"
        /// </summary>
        /// <param name="sender">объект, генерировавший данное событие</param>
        /// <param name="e">объект, содержащий данные о событии</param>
        private void folderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item's Name carries the folder identifier passed to AddToFolder.
            AddToFolder((sender as ToolStripMenuItem).Name);
        }
        #endregion
        /// <summary>
        /// Обработчик события(Контекстное меню)при клике на пункт меню "В папку"
        /// </summary>
        /// <param name="sender">объект, генерировавший данное событие</param>
        /// <param name="e">объект, содержащий данные о событии</param>
        #region Editing Binder
        private void binderToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ToolStripMenuItem ItemT = ((ToolStripMenuItem)sender);
            // Refreshes sDocId and sDocType from the selected row before writing. This needs at
            // least one selected row.
            sDocId = dgvGrid.SelectedRows[0].Cells[1].Value.ToString();
            sDocType = dgvGrid.SelectedRows[0].Cells[0].Value.ToString();
            // The item's Name is written to the BINDER column of the table named by the document
            // type, matching rows by ID_FIXED.
            dbDataBase.UpdateTable(sDocType, "BINDER", ItemT.Name, "ID_FIXED = '" + QuoteSqlValue(sDocId) + "'");
            OperationHistory.AddToHistoryTable(sDocId, ItemT.Name, "EDITDOC", dbDataBase.GetTime().ToString());
            UserData.AddDoc(sDocId, ItemT.Name,sDocType);
            // The row index is captured before RefreshBinderGrid, so the same row is removed or
            // edited afterwards.
            int iSM = dgvGrid.SelectedRows[0].Index;
            frmMainForm2.RefreshBinderGrid();
            // In the binder view the document leaves the list; elsewhere the BINDER cell shows the
            // item's display Text, not its Name.
            if (sParent == "BINDERS")
            {
                dgvGrid.Rows.RemoveAt(iSM);
            }
            else
            {
                dgvGrid.Rows[iSM].Cells["BINDER"].Value = ItemT.Text;
            }
            // bRefresh is cleared before ShowDocumentDetails runs, and the details are reloaded
            // for the same document.
            bRefresh = false;
            ShowDocumentDetails();
        }
        #endregion
        /// <summary>
        /// Обработчик события(Контекстное меню)при клике на пункт меню "Удалить из папки"
        /// </summary>
        /// <param name="sender">объект, генерировавший данное событие</param>
        /// <param name="e">объект, содержащий данные о событии</param>
        #region Folder removal
        private void deletefolderToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ToolStripMenuItem ToolTemp = ((ToolStripMenuItem)sender);
            // The item's Name is the folder's table. Rows are matched by document id and by TNAME,
            // the document type. This uses the current sDocId and sDocType without re-reading the
            // selection.
            dbDataBase.DeleteRows(ToolTemp.Name, "ID = '" + QuoteSqlValue(sDocId) + "' AND TNAME = '" + QuoteSqlValue(sDocType) + "'");
            OperationHistory.AddToHistoryTable(sDocId, ToolTemp.Name, "DELDOCFROMFOLDER", dbDataBase.GetTime().ToString());
            UserData.DeleteDocFromFolder(sDocId, ToolTemp.Name);
            AddToFolderMakeMenu();
            // The clicked item is removed from its parent submenu, so the remaining entries
            // reflect the folders still holding the document.
            ToolStripMenuItem tsmiRMenu = (ToolStripMenuItem)ToolTemp.OwnerItem;
            tsmiRMenu.DropDownItems.Remove(ToolTemp);
            // When two or fewer entries remain, the item at position 8 of the grid's context menu
            // is disabled. Its position must not change.
            if (tsmiRMenu.DropDownItems.Count <= 2)
            {
                dgvGrid.ContextMenuStrip.Items[8].Enabled = false;
            }
            frmMainForm2.RefreshFolderGrid();
            // The row is removed only when viewing folders and the removed folder equals the one
            // in sName.
            if (sParent == "FOLDERS" && ToolTemp.Name == sName)
            {
                dgvGrid.Rows.RemoveAt(dgvGrid.CurrentRow.Index);
                bRefresh = false;
            }
        }
        private void deleteallfolderToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            sDocId = dgvGrid.SelectedRows[0].Cells[1].Value.ToString();
            sDocType = dgvGrid.SelectedRows[0].Cells[0].Value.ToString();
            // One connection reads every folder name from FOLDERS into dtTable, and a second one
            // deletes. The loop therefore never changes the table being enumerated.
            DataBase dbTemp = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                dbTemp.SelectRows("NAME", "FOLDERS", true);
            DataBase dbTempDel = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            foreach (System.Data.DataRow row in dbTemp.dtTable.Rows)
            {
                // Each folder table gets the same id-and-type delete. A folder that does not hold
                // the document still gets a UserData update and a history entry.
                dbTempDel.DeleteRows(row[0].ToString(), "ID = '" + QuoteSqlValue(sDocId) + "' AND TNAME = '" + QuoteSqlValue(sDocType) + "'");
                UserData.DeleteDocFromFolder(sDocId, row[0].ToString());
                OperationHistory.AddToHistoryTable(sDocId, row[0].ToString(), "DELDOCFROMFOLDER", dbDataBase.GetTime().ToString());
            }
            // Both connections are disposed only after the loop has finished with dtTable.
            dbTempDel.Dispose();
            dbTempDel = null;
            dbTemp.Dispose();
            dbTemp = null;
            AddToFolderMakeMenu();
            // In the folder view the current row leaves the list; in other views only the folder
            // grid is refreshed.
            if (sParent == "FOLDERS")
            {
                dgvGrid.Rows.RemoveAt(dgvGrid.CurrentRow.Index);
            }
            else
            {
                frmMainForm2.RefreshFolderGrid();
            }
            // After removal from all folders, the "delete from folder" command has nothing left to
            // act on.
            tsmiGridDelFromFolder.Enabled = false;
        }
        #endregion
        #region Enable IMEnable ReadOnly
        #region Printing Methods - Start
        #region Delete - IM Function
        /// <summary>
        /// Методы изменения полей для SMallgrid/BigGrid
        /// </summary>
        private void SetPreviewTextControl(int index, string text)
        {
            // Controls are addressed by position in pAttachmentsPreview, so the order of its child
            // controls fixes which one each index changes.
            pAttachmentsPreview.Controls[index].Text = text;
        }
        private void SetEnabledPreviewControl(int index, bool b)
        {
            // Uses the same positional indexing as SetPreviewTextControl; an index outside the
            // collection throws.
            pAttachmentsPreview.Controls[index].Enabled = b;
        }
        #endregion

    }
}
    #endregion
#endregion
#endregion
