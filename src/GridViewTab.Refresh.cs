/*
 * Keeps an open document grid tab in step with pending document changes held by Refresher, with
 * behaviour chosen by the tab's sParent value. Filter and quick-find tabs only raise a reload
 * flag. A folder tab listed for deletion is emptied. Other tabs re-check rights on every row,
 * remove rows for deleted or moved documents, redraw edited ones in place, and append rows for new
 * or moved-in documents. Add_EditGridRows fills one row from the database, and AddColumnsToGrid
 * builds the column layout when a grid has none. Row, column and control changes in Refresh and
 * AddColumnsToGrid check InvokeRequired and marshal through Invoke when called off the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using renlevik;
using Personal_Archive;
using Personal_Archive.Properties;


namespace renlevik
{
    public partial class GridViewTab : IDisposable
    {
          
        /// <summary>
        /// Patches the grid in place from Refresher's pending lists instead of reloading it; the
        /// scan of existing rows must finish before rows are appended, so that lstFillDocs and the
        /// row indices are settled.
        /// </summary>
        public void Refresh()
        {
            // Filtered and quick-find grids are not patched row by row; setting bRefresh leaves
            // the work to a later full reload.
            if (sParent == "FILTERS")
            {
                RefreshNextTime();
            }
            else if (sParent == "QUICKFIND")
            {
                RefreshNextTime();
            }
            else
            {
                // Rows are removed from last to first so each remaining index stays valid, e.g.
                // with 3 rows it removes 2, then 1, then 0; the early return skips all patching
                // for the removed folder.
                if (sParent == "FOLDERS" && Refresher.lstDelTab.Contains(sName))
                {
                    for (int row = dgvGrid.Rows.Count - 1; row >= 0; row--)
                    {
                        if (dgvGrid.InvokeRequired)
                            dgvGrid.Invoke(new DelRow(DelRowFromGrid), row);
                        else
                            dgvGrid.Rows.RemoveAt(row);
                    }
                    return;
                }
                else if (sParent == "BINDERS")
                {
                    // Если вложено право записи, значит все остальные права на запись включены.
                    bool bEnabled = false;
                    // One flag drives every add, edit, delete, scan and attachment control below,
                    // so a binder without write right gets all of them disabled and one with it
                    // gets all enabled.
                    if (UserData.CheckBinderWrite(sName))
                        bEnabled = true;

                    // Each label follows the same pattern: when InvokeRequired is true the change
                    // goes through SetLabelEnabledMethod on the UI thread, otherwise Enabled is
                    // set directly.
                    if (lblAddDoc.InvokeRequired)
                        lblAddDoc.Invoke(new SetLabelEnabled(SetLabelEnabledMethod), lblAddDoc, bEnabled);
                    else
                        lblAddDoc.Enabled = bEnabled;

                    if (lblAddDocText.InvokeRequired)
                        lblAddDocText.Invoke(new SetLabelEnabled(SetLabelEnabledMethod), lblAddDocText, bEnabled);
                    else
                        lblAddDocText.Enabled = bEnabled;

                    if (lblEditDoc.InvokeRequired)
                        lblEditDoc.Invoke(new SetLabelEnabled(SetLabelEnabledMethod), lblEditDoc, bEnabled);
                    else
                        lblEditDoc.Enabled = bEnabled;

                    if (lblEditDocText.InvokeRequired)
                        lblEditDocText.Invoke(new SetLabelEnabled(SetLabelEnabledMethod), lblEditDocText, bEnabled);
                    else
                        lblEditDocText.Enabled = bEnabled;

                    if (lblDelDoc.InvokeRequired)
                        lblDelDoc.Invoke(new SetLabelEnabled(SetLabelEnabledMethod), lblDelDoc, bEnabled);
                    else
                        lblDelDoc.Enabled = bEnabled;

                    if (lblDelDocText.InvokeRequired)
                        lblDelDocText.Invoke(new SetLabelEnabled(SetLabelEnabledMethod), lblDelDocText, bEnabled);
                    else
                        lblDelDocText.Enabled = bEnabled;

                    if (lblAddAtt.InvokeRequired)
                        lblAddAtt.Invoke(new SetLabelEnabled(SetLabelEnabledMethod), lblAddAtt, bEnabled);
                    else
                        lblAddAtt.Enabled = bEnabled;

                    if (lblAddAttText.InvokeRequired)
                        lblAddAttText.Invoke(new SetLabelEnabled(SetLabelEnabledMethod), lblAddAttText, bEnabled);
                    else
                        lblAddAttText.Enabled = bEnabled;

                    if (lblScanDoc.InvokeRequired)
                        lblScanDoc.Invoke(new SetLabelEnabled(SetLabelEnabledMethod), lblScanDoc, bEnabled);
                    else
                        lblScanDoc.Enabled = bEnabled;

                    if (lblScanDocText.InvokeRequired)
                        lblScanDocText.Invoke(new SetLabelEnabled(SetLabelEnabledMethod), lblScanDocText, bEnabled);
                    else
                        lblScanDocText.Enabled = bEnabled;

                    if (lblDelAtt.InvokeRequired)
                        lblDelAtt.Invoke(new SetLabelEnabled(SetLabelEnabledMethod), lblDelAtt, bEnabled);
                    else
                        lblDelAtt.Enabled = bEnabled;

                    if (lblDelAttText.InvokeRequired)
                        lblDelAttText.Invoke(new SetLabelEnabled(SetLabelEnabledMethod), lblDelAttText, bEnabled);
                    else
                        lblDelAttText.Enabled = bEnabled;

                    // ToolStripMenuItem is not a Control and has no InvokeRequired, so the owning
                    // context menu strip is asked instead and used as the Invoke target for its
                    // three items.
                    if (cmsPBoxBig.InvokeRequired)
                    {
                        cmsPBoxBig.Invoke(new SetToolStripMenuItemEnabled(SetToolStripMenuItemEnabledMethod), tsmiPBoxBigDelPicture, bEnabled);
                        cmsPBoxBig.Invoke(new SetToolStripMenuItemEnabled(SetToolStripMenuItemEnabledMethod), tsmiPBoxBigRotLeft, bEnabled);
                        cmsPBoxBig.Invoke(new SetToolStripMenuItemEnabled(SetToolStripMenuItemEnabledMethod), tsmiPBoxBigRotRight, bEnabled);
                    }
                    else
                    {
                        tsmiPBoxBigDelPicture.Enabled = bEnabled;
                        tsmiPBoxBigRotLeft.Enabled = bEnabled;
                        tsmiPBoxBigRotRight.Enabled = bEnabled;
                    }

                    if (cmsPBoxOne.InvokeRequired)
                    {
                        cmsPBoxOne.Invoke(new SetToolStripMenuItemEnabled(SetToolStripMenuItemEnabledMethod), tsmiPBoxOneDelPicture, bEnabled);
                        cmsPBoxOne.Invoke(new SetToolStripMenuItemEnabled(SetToolStripMenuItemEnabledMethod), tsmiPBoxOneRotLeft, bEnabled);
                        cmsPBoxOne.Invoke(new SetToolStripMenuItemEnabled(SetToolStripMenuItemEnabledMethod), tsmiPBoxOneRotRight, bEnabled);
                    }
                    else
                    {
                        tsmiPBoxOneDelPicture.Enabled = bEnabled;
                        tsmiPBoxOneRotLeft.Enabled = bEnabled;
                        tsmiPBoxOneRotRight.Enabled = bEnabled;
                    }

                    if (cmsPBoxTwo.InvokeRequired)
                    {
                        cmsPBoxTwo.Invoke(new SetToolStripMenuItemEnabled(SetToolStripMenuItemEnabledMethod), tsmiPBoxTwoDelImage, bEnabled);
                        cmsPBoxTwo.Invoke(new SetToolStripMenuItemEnabled(SetToolStripMenuItemEnabledMethod), tsmiPBoxTwoRotLeft, bEnabled);
                        cmsPBoxTwo.Invoke(new SetToolStripMenuItemEnabled(SetToolStripMenuItemEnabledMethod), tsmiPBoxTwoRotRight, bEnabled);
                    }
                    else
                    {
                        tsmiPBoxTwoDelImage.Enabled = bEnabled;
                        tsmiPBoxTwoRotLeft.Enabled = bEnabled;
                        tsmiPBoxTwoRotRight.Enabled = bEnabled;
                    }

                    if (cmsPBoxThree.InvokeRequired)
                    {
                        cmsPBoxThree.Invoke(new SetToolStripMenuItemEnabled(SetToolStripMenuItemEnabledMethod), tsmiPBoxThreeDelImage, bEnabled);
                        cmsPBoxThree.Invoke(new SetToolStripMenuItemEnabled(SetToolStripMenuItemEnabledMethod), tsmiPBoxThreeRotLeft, bEnabled);
                        cmsPBoxThree.Invoke(new SetToolStripMenuItemEnabled(SetToolStripMenuItemEnabledMethod), tsmiPBoxThreeRotRight, bEnabled);
                    }
                    else
                    {
                        tsmiPBoxThreeDelImage.Enabled = bEnabled;
                        tsmiPBoxThreeRotLeft.Enabled = bEnabled;
                        tsmiPBoxThreeRotRight.Enabled = bEnabled;
                    }
                }

                // lstFillDocs records edited documents already redrawn in their existing row, so
                // the later pass over dctEditDoc does not append them a second time; lstDelRows
                // collects row indices to remove after the scan.
                List<string> lstFillDocs = new List<string>();
                List<int> lstDelRows = new List<int>();
                string sDocId;
                // Проверяем: нет ли строк которые уже нужно удалить.
                for (int row = dgvGrid.Rows.Count - 1; row >= 0; row--)
                {
                    // When the columns come from AddColumnsToGrid, cell 0 is TNAME (the type name,
                    // passed as the table to query) and cell 1 is DOC_ID.
                    sDocId = dgvGrid.Rows[row].Cells[1].Value.ToString();
                    // Rights are re-read for every row on each refresh, because they can change
                    // even when the document itself did not.
                    dgvGrid.Rows[row].Cells["RIGHT"].Value = UserData.GetDocRight(sDocId);

                    // Перезаливаем в грид значки прав доступа.
                    Image imgReadLock = Resources.grid_accessRead;
                    Image imgFullLock = Resources.grid_accessFull;
                    // Column 4 is the image-header column added after the four fixed ones; its
                    // cell is replaced with an image cell and gets the read icon for right "1",
                    // the full-access icon for "2", and no image for any other value.
                    ReplaceCell(dgvGrid.Rows[row], 4, new DataGridViewImageCell());
                    if (dgvGrid.Rows[row].Cells["RIGHT"].Value.ToString() == "1")
                        dgvGrid.Rows[row].Cells[4].Value = imgReadLock;
                    else if (dgvGrid.Rows[row].Cells["RIGHT"].Value.ToString() == "2")
                        dgvGrid.Rows[row].Cells[4].Value = imgFullLock;

                    // Cases are tested in order: deleted or no longer in the rights dictionary,
                    // then gone from this folder, then edited. For example, a document edited and
                    // moved from binder A to binder B has its row removed on tab A, while tab B
                    // gets a new row in the dctEditDoc pass below.
                    if (Refresher.IsDocDelete(sDocId) || !UserData.dctDocRight.ContainsKey(sDocId)) // док является удаленным
                        lstDelRows.Add(row);
                    else if (sParent == "FOLDERS" && !UserData.CheckFolderContains(sDocId, sName))
                        lstDelRows.Add(row);
                    else if (Refresher.IsEditDoc(sDocId))
                    {
                        // Tabs other than binders and folders redraw edited rows in place without
                        // recording them; their append branches below only read dctAddDoc, so no
                        // duplicate can arise.
                        if (sParent != "BINDERS" && sParent != "FOLDERS")
                            Add_EditGridRows(sDocId, dgvGrid.Rows[row].Cells[0].Value.ToString(), row);
                        else if (sParent == "BINDERS" && Refresher.GetEditDocBinder(sDocId) == sName)
                        {
                            Add_EditGridRows(sDocId, dgvGrid.Rows[row].Cells[0].Value.ToString(), row);
                            lstFillDocs.Add(sDocId);
                        }
                        else if (sParent == "BINDERS" && Refresher.GetEditDocBinder(sDocId) != sName)
                            lstDelRows.Add(row);
                        else if (sParent == "FOLDERS" && UserData.CheckFolderContains(sDocId, sName))
                        {
                            Add_EditGridRows(sDocId, dgvGrid.Rows[row].Cells[0].Value.ToString(), row);
                            lstFillDocs.Add(sDocId);
                        }
                    }
                }

                // The scan ran from the last row to the first, so lstDelRows holds indices in
                // descending order and removing in list order never shifts a pending index, e.g.
                // rows 5 and 2 are removed as 5 then 2.
                for (int iRows = 0; iRows < lstDelRows.Count; iRows++)
                {
                    if (dgvGrid.InvokeRequired)
                        dgvGrid.Invoke(new DelRow(DelRowFromGrid), lstDelRows[iRows]);
                    else
                        dgvGrid.Rows.RemoveAt(lstDelRows[iRows]);
                }

                // Проверяем: нет ли строк которые нужно добавить.
                if (sParent == "BINDERS")
                {
                    // A newly added document is appended to a binder tab only if the user has a
                    // right on it and its binder is this tab; the new row is always the last, so
                    // Count - 1 is its index.
                    foreach (KeyValuePair<string, string> kvp in Refresher.dctAddDoc)
                        if (UserData.dctDocRight.ContainsKey(kvp.Key))
                            if (UserData.GetDocBinder(kvp.Key) == sName)
                            {
                                if (dgvGrid.InvokeRequired)
                                    dgvGrid.Invoke(new AddRow(AddRowToGrid));
                                else
                                    dgvGrid.Rows.Add();

                                // Добавляем строку с информацией по этому документу.
                                Add_EditGridRows(kvp.Key, UserData.GetDocType(kvp.Key), dgvGrid.Rows.Count - 1);
                            }

                    // Edited documents now in this binder but not redrawn during the scan (they
                    // were not in the grid, e.g. moved in from another binder) are appended as new
                    // rows.
                    foreach (KeyValuePair<string, string> kvp in Refresher.dctEditDoc)
                        if (UserData.dctDocRight.ContainsKey(kvp.Key))
                            if (UserData.GetDocBinder(kvp.Key) == sName && !lstFillDocs.Contains(kvp.Key))
                            {
                                if (dgvGrid.InvokeRequired)
                                    dgvGrid.Invoke(new AddRow(AddRowToGrid));
                                else
                                    dgvGrid.Rows.Add();

                                // Добавляем строку с информацией по этому документу.
                                Add_EditGridRows(kvp.Key, UserData.GetDocType(kvp.Key), dgvGrid.Rows.Count - 1);
                            }
                }
                else if (sParent == "FOLDERS")
                {
                    // Edited documents that now belong to this folder and were not redrawn in the
                    // scan are appended; the column check makes a previously empty folder grid
                    // usable.
                    foreach (KeyValuePair<string, string> kvp in Refresher.dctEditDoc)
                        if (UserData.CheckFolderContains(kvp.Key, sName) && !lstFillDocs.Contains(kvp.Key))
                        {
                            // A grid without columns gets them before its first row.
                            if (dgvGrid.Columns.Count == 0)
                                AddColumnsToGrid();

                            if (dgvGrid.InvokeRequired)
                                dgvGrid.Invoke(new AddRow(AddRowToGrid));
                            else
                                dgvGrid.Rows.Add();

                            // Добавляем строку с информацией по этому документу.
                            Add_EditGridRows(kvp.Key, UserData.GetDocType(kvp.Key), dgvGrid.Rows.Count - 1);
                        }

                    // Newly added documents are appended when the folder contains them; membership
                    // is the only filter here.
                    foreach (KeyValuePair<string, string> kvp in Refresher.dctAddDoc)
                        if (UserData.CheckFolderContains(kvp.Key, sName))
                        {
                            if (dgvGrid.Columns.Count == 0)
                                AddColumnsToGrid();

                            if (dgvGrid.InvokeRequired)
                                dgvGrid.Invoke(new AddRow(AddRowToGrid));
                            else
                                dgvGrid.Rows.Add();

                            // Добавляем строку с информацией по этому документу.
                            Add_EditGridRows(kvp.Key, UserData.GetDocType(kvp.Key), dgvGrid.Rows.Count - 1);
                        }
                }
                else if (sParent == "TYPES")
                {
                    // Newly added documents are appended to a type tab only when their type name
                    // equals this tab's name.
                    foreach (KeyValuePair<string, string> kvp in Refresher.dctAddDoc)
                        if (UserData.GetDocType(kvp.Key) == sName)
                        {
                            if (dgvGrid.Columns.Count == 0)
                                AddColumnsToGrid();

                            if (dgvGrid.InvokeRequired)
                                dgvGrid.Invoke(new AddRow(AddRowToGrid));
                            else
                                dgvGrid.Rows.Add();

                            // Добавляем строку с информацией по этому документу.
                            Add_EditGridRows(kvp.Key, UserData.GetDocType(kvp.Key), dgvGrid.Rows.Count - 1);
                        }
                }
                else if (sParent == "ALL_DOCUMENTS")
                {
                    // The all-documents tab appends every newly added document without filtering.
                    foreach (KeyValuePair<string, string> kvp in Refresher.dctAddDoc)
                    {
                        if (dgvGrid.Columns.Count == 0)
                            AddColumnsToGrid();

                        if (dgvGrid.InvokeRequired)
                            dgvGrid.Invoke(new AddRow(AddRowToGrid));
                        else
                            dgvGrid.Rows.Add();

                        // Добавляем строку с информацией по этому документу.
                        Add_EditGridRows(kvp.Key, UserData.GetDocType(kvp.Key), dgvGrid.Rows.Count - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null is returned as null.
        /// </summary>
        private static string EscapeSql(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Fills row iRows for one document: it loads the document's record from the table named by
        /// sType, copies each column the grid also has, then sets the fixed columns, the rights
        /// icon and the attachment marker. Only Rows[0] of the result is read, so the record must
        /// exist.
        /// </summary>
        private void Add_EditGridRows(string sDocId, string sType, int iRows)
        {
            dbDataBase.SelectRows("*", sType, "ID_FIXED = '" + EscapeSql(sDocId) + "'");
            DataBase dbBinder = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // Three handles are opened on each call and disposed before it returns: one on the
            // document database, one on LANGDB.DAT for translations, one more on the document
            // database for lookups.
            DataBase dbLang = new DataBase(Program.AppDir + @"\LANGDB.DAT", DataBase.DataBaseType.LangDB);
            DataBase dbComboLang = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            for (int i = 0; i < dbDataBase.dtTable.Columns.Count; i++)
                if (dgvGrid.Columns.Contains(dbDataBase.dtTable.Columns[i].ColumnName))
                {
                    // The conversion is chosen in order: a value containing "USER_" becomes a name
                    // from TYPE_FIELD; one containing "_COMBO" becomes localized text; then by
                    // column name, DATE gives a short date, BINDER a binder name, CONTRAHENTID a
                    // person's name; anything else is copied as text. Value tests come first, so a
                    // DATE column whose value contains "USER_" takes the first branch.
                    if (dbDataBase.dtTable.Rows[0].ItemArray[i].ToString().Contains("USER_"))
                        dgvGrid.Rows[iRows].Cells[dbDataBase.dtTable.Columns[i].ColumnName].Value = dbBinder.SelectUserName("TYPE_FIELD", dbDataBase.dtTable.Rows[0].ItemArray[i].ToString(), sType);
                    else if (dbDataBase.dtTable.Rows[0].ItemArray[i].ToString().Contains("_COMBO"))
                    {
                        // SelectRows returns a row count; above zero means the language table has
                        // a FieldsDB entry for this value in the current language column,
                        // otherwise the DefaultFields text is used.
                        if (dbLang.SelectRows(sLang, "LANG", "CONTROL = 'FieldsDB' AND NAME = '" +
                        EscapeSql(dbDataBase.dtTable.Rows[0].ItemArray[i].ToString()) + "'") > 0)
                            dgvGrid.Rows[iRows].Cells[dbDataBase.dtTable.Columns[i].ColumnName].Value = DataLang.SelectLang("FieldsDB", dbDataBase.dtTable.Rows[0].ItemArray[i].ToString());
                        else
                            dgvGrid.Rows[iRows].Cells[dbDataBase.dtTable.Columns[i].ColumnName].Value = DataLang.SelectLang("DefaultFields", dbDataBase.dtTable.Rows[0].ItemArray[i].ToString());
                    }
                    else if (dbDataBase.dtTable.Columns[i].ColumnName.Contains("DATE"))
                        dgvGrid.Rows[iRows].Cells[dbDataBase.dtTable.Columns[i].ColumnName].Value = DateTime.Parse(dbDataBase.dtTable.Rows[0].ItemArray[i].ToString()).ToShortDateString();
                    else if (dbDataBase.dtTable.Columns[i].ColumnName.Contains("BINDER"))
                    {
                        // The visible cell shows the binder's display name, while BINDER_HIDE
                        // keeps the raw binder value for later use.
                        dgvGrid.Rows[iRows].Cells[dbDataBase.dtTable.Columns[i].ColumnName].Value = dbComboLang.SelectUserName("BINDERS", dbDataBase.dtTable.Rows[0].ItemArray[i].ToString());
                        dgvGrid.Rows[iRows].Cells["BINDER_HIDE"].Value = dbDataBase.dtTable.Rows[0].ItemArray[i].ToString();
                    }
                    else if (dbDataBase.dtTable.Columns[i].ColumnName.Contains("CONTRAHENTID"))
                    {
                        // With NAME "A" and SURNAME "B" the cell shows "A B"; if no contractor row
                        // matches, the cell keeps its previous value.
                        if (dbComboLang.SelectRows("NAME, SURNAME", "CONTRAHENTS", "ID = " +
                        dbDataBase.dtTable.Rows[0].ItemArray[i].ToString()) > 0)
                            dgvGrid.Rows[iRows].Cells[dbDataBase.dtTable.Columns[i].ColumnName].Value =
                            dbComboLang.dtTable.Rows[0].ItemArray[0].ToString() + " " + dbComboLang.dtTable.Rows[0].ItemArray[1].ToString();
                    }
                    else
                        dgvGrid.Rows[iRows].Cells[dbDataBase.dtTable.Columns[i].ColumnName].Value = dbDataBase.dtTable.Rows[0].ItemArray[i].ToString();
                }

            // These three cells come from UserData rather than the record, so they are correct
            // even when the record's columns differ from the grid's.
            dgvGrid.Rows[iRows].Cells["RIGHT"].Value = UserData.GetDocRight(sDocId);
            dgvGrid.Rows[iRows].Cells["TNAME"].Value = UserData.GetDocType(sDocId);
            dgvGrid.Rows[iRows].Cells["DOC_ID"].Value = sDocId;

            Image imgReadLock = Resources.grid_accessRead;
            Image imgFullLock = Resources.grid_accessFull;

            // Same rights icon rule as in Refresh: "1" gives the read icon, "2" the full-access
            // icon, anything else no image.
            ReplaceCell(dgvGrid.Rows[iRows], 4, new DataGridViewImageCell());
            if (dgvGrid.Rows[iRows].Cells["RIGHT"].Value.ToString() == "1")
                dgvGrid.Rows[iRows].Cells[4].Value = imgReadLock;
            else if (dgvGrid.Rows[iRows].Cells["RIGHT"].Value.ToString() == "2")
                dgvGrid.Rows[iRows].Cells[4].Value = imgFullLock;

            Image imgAttach = Resources.ico_attach;

            // The attachment marker sits in column 6 when Program.bSign is set and in column 5
            // otherwise; a matching ID in BIN gives an image cell with the attach icon, no match
            // gives an empty text cell.
            if (Program.bSign)
            {
                if (dbBinder.SelectRows("ID", "BIN", "ID='" + EscapeSql(sDocId) + "'") > 0)
                {
                    ReplaceCell(dgvGrid.Rows[iRows], 6, new DataGridViewImageCell());
                    dgvGrid.Rows[iRows].Cells[6].Value = imgAttach;
                }
                else
                {
                    ReplaceCell(dgvGrid.Rows[iRows], 6, new DataGridViewTextBoxCell());
                    dgvGrid.Rows[iRows].Cells[6].Value = "";
                }
            }
            else
            {
                if (dbBinder.SelectRows("ID", "BIN", "ID='" + EscapeSql(sDocId) + "'") > 0)
                {
                    ReplaceCell(dgvGrid.Rows[iRows], 5, new DataGridViewImageCell());
                    dgvGrid.Rows[iRows].Cells[5].Value = imgAttach;
                }
                else
                {
                    ReplaceCell(dgvGrid.Rows[iRows], 5, new DataGridViewTextBoxCell());
                    dgvGrid.Rows[iRows].Cells[5].Value = "";
                }
            }

            // The handles are created per call, so disposing them here leaves nothing open between
            // calls.
            dbBinder.Dispose();
            dbBinder = null;
            dbLang.Dispose();
            dbLang = null;
            dbComboLang.Dispose();
            dbComboLang = null;

            // Если строка обновляемого документа является в данный
            // момент активной строкой, то обновляем информацию
            // в панели по активной строке.
            if (dgvGrid.SelectedRows.Count > 0)
                if (dgvGrid.SelectedRows[0].Cells[1].Value.ToString() == sDocId)
                    ShowDocumentDetails();

            // Если строка всего одна после обновления грида, то это
            // значит, что у нас только что был открыт новый бинарщик,
            // создана строка в гриде и автоматически выбрана, но еще
            // не подгружается информация по документу. Делаем так,
            // что-бы при загрузке будущей информации о первом документе
            // автоматически подгружалась информация и в панель о строке.
            if (dgvGrid.Rows.Count == 1)
            {
                // This reassigns only the local parameter; sDocType and bRowActivate are kept
                // outside the method, and the flag is raised before the row is selected.
                sDocId = dgvGrid.Rows[0].Cells[1].Value.ToString();
                sDocType = dgvGrid.Rows[0].Cells[0].Value.ToString();
                bRowActivate = true;
                dgvGrid.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Used as an Invoke target from other threads; the newly added column is always the last
        /// one, so Count - 1 addresses it.
        /// </summary>
        private void AddColumnMethod(string sColumnName, string sHeaderText, bool bVisible, int iWidth)
        {
            dgvGrid.Columns.Add(sColumnName, sHeaderText);
            dgvGrid.Columns[dgvGrid.Columns.Count - 1].Visible = bVisible;
            dgvGrid.Columns[dgvGrid.Columns.Count - 1].Width = iWidth;
        }

        private void AddTextBoxColumnMethod(DataGridViewTextBoxColumn dgvtbxc)
        {
            dgvGrid.Columns.Add(dgvtbxc);
        }

        /// <summary>
        /// Builds the layout for an empty grid: TNAME, DOC_ID, RIGHT and BINDER_HIDE at indexes 0
        /// to 3, an image-header column at 4, then one column per TYPE_FIELD row for this tab's
        /// name in WAR order. Refresh and Add_EditGridRows address cells 0, 1 and 4 by index, so
        /// this order must stay fixed.
        /// </summary>
        private void AddColumnsToGrid()
        {
            if (dgvGrid.InvokeRequired)
            {
                dgvGrid.Invoke(new AddColumn(AddColumnMethod), "TNAME", "TNAME", true, 100);
                dgvGrid.Invoke(new AddColumn(AddColumnMethod), "DOC_ID", "DOC_ID", true, 100);
                dgvGrid.Invoke(new AddColumn(AddColumnMethod), "RIGHT", "RIGHT", false, 20);
                dgvGrid.Invoke(new AddColumn(AddColumnMethod), "BINDER_HIDE", "BINDER_HIDE", true, 100);
            }
            else
            {
                dgvGrid.Columns.Add("TNAME", "TNAME");
                dgvGrid.Columns.Add("DOC_ID", "DOC_ID");
                dgvGrid.Columns.Add("RIGHT", "RIGHT");
                dgvGrid.Columns.Add("BINDER_HIDE", "BINDER_HIDE");
                dgvGrid.Columns[0].Visible = false;
                dgvGrid.Columns[1].Visible = false;
                dgvGrid.Columns[2].Visible = false;
                dgvGrid.Columns[2].Width = 20;
                dgvGrid.Columns[3].Visible = false;
            }

            DataGridViewTextBoxColumn dgvtbxc = new DataGridViewTextBoxColumn();
            // The header cell type is set before the column is added so the header is built as an
            // image header with empty text.
            dgvtbxc.DefaultHeaderCellType = typeof(DataGridViewImageColumnHeaderCell);
            dgvtbxc.HeaderText = "";
            DataGridViewHeaderCell dgvhc = dgvtbxc.HeaderCell;
            if (dgvGrid.InvokeRequired)
                dgvGrid.Invoke(new AddTextBoxColumn(AddTextBoxColumnMethod), dgvtbxc);
            else
                dgvGrid.Columns.Add(dgvtbxc);

            // Field columns start right after the five fixed columns, so on an empty grid this is
            // 5; each TYPE_FIELD row then goes to 5, 6, 7 and so on in the direct branch.
            int iColumnIndex = dgvGrid.Columns.Count;

            DataBase dbLocal = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // "Local" selects layout rows by type name only; "Remote" also matches LOGIN, so each
            // user gets their own column set.
            if (DB.sDatabaseLocalization == "Local")
                dbLocal.SelectRows("FIELDTYPE, FIELD, VIS, WIDTH, USERNAME", "TYPE_FIELD", "NAME='" + EscapeSql(sName) + "' ORDER BY WAR");
            else if (DB.sDatabaseLocalization == "Remote")
                dbLocal.SelectRows("FIELDTYPE, FIELD, VIS, WIDTH, USERNAME", "TYPE_FIELD", "NAME='" + EscapeSql(sName) + "' AND LOGIN='" + EscapeSql(UserData.sUserLogin) + "' ORDER BY WAR");

            foreach (DataRow dr in dbLocal.dtTable.Rows)
            {
                // Of the selected fields, FIELD names the column, USERNAME is its header, VIS must
                // be text Convert.ToBoolean accepts such as "True", and WIDTH must parse as an
                // integer; FIELDTYPE is not used here.
                if (dgvGrid.InvokeRequired)
                    dgvGrid.Invoke(new AddColumn(AddColumnMethod), dr[1].ToString(), dr[4].ToString(), Convert.ToBoolean(dr[2].ToString()), Convert.ToInt32(dr[3].ToString()));
                else
                {
                    dgvGrid.Columns.Add(dr[1].ToString(), dr[4].ToString());
                    dgvGrid.Columns[iColumnIndex].Visible = Convert.ToBoolean(dr[2].ToString());
                    dgvGrid.Columns[iColumnIndex].Width = Convert.ToInt32(dr[3].ToString());
                }
                iColumnIndex++;
            }

            dbLocal.Dispose();
            dbLocal = null;
        }

        /// <summary>
        /// Reloads at once with an empty argument, whereas RefreshNextTime only raises the flag for
        /// a later reload.
        /// </summary>
        public void RefreshNow()
        {
            bRefresh = true;
            LoadGrid("");
        }
        public void RefreshNextTime()
        {
            bRefresh = true;
        }
        /// <summary>
        /// Rebuilds the grid from scratch for export, holding only documents whose BINDER column
        /// equals this tab's name.
        /// </summary>
        public void LoadGridToExport()
        {
            dgvGrid.Columns.Clear();
            dgvGrid.Rows.Clear();
            FillDataGrid(dgvGrid, "", "", "BINDER='" + EscapeSql(sName) + "'", sName);
        }
    }
}
