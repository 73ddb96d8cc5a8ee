/*
 * Implements the document and attachment actions of a grid tab: editing a document's fields
 * through the AddDocument dialog, deleting a whole document, adding files or scans as attachments,
 * and deleting selected attachments. Every action works on the shared dbDataBase object, and each
 * query result in its dtTable is read before the next query on that object. The current document
 * is identified by sDocId and, in most steps, by dgvGrid.SelectedRows[0], so a row must be
 * selected before these actions run. When Program.bSign is set, BIN.SIGNED, SIGN_HISTORY and
 * SIGN_ATT decide whether deletions are allowed and record them. After changing data, the actions
 * rebuild the attachment list with ReadInAttachments, refresh the icon with RefreshIconAndTsmi, or
 * call frmMainForm2.RefreshAllGrids.
 */
#region using clauses

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Crownwood.DotNetMagic.Controls;

using System.Drawing;
using System.Drawing.Imaging;

using System.Data;
using FirebirdSql.Data.FirebirdClient;

using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;

using FarsiLibrary.Utils;
#endregion using clauses

namespace renlevik
{
    /// <summary>
    /// GridViewTab class is used to represent a tab displaying a grid view in the main form
    /// </summary>
    public partial class GridViewTab : System.IDisposable
    {
        #region Private functions

        /// <summary>EditDocument function is used by the Edit Button (in Separate Tab) or in MenuItem (Edit in dgv in Binder)            
        /// </summary>
        void EditDocument()
        {
            // The attachment icon is loaded here but assigned only when the edited document ends
            // up with at least one attachment.
            System.Drawing.Image btmIcon = Personal_Archive.Properties.Resources.ico_attach;
            // The dialog opens in edit mode for the current document. sDocType is passed under
            // both of its field names, and the tab's sName is passed as sBinderEdit.
            AddDocument adAddDocument = new AddDocument(Parent);
            adAddDocument.boolEdit = true;
            adAddDocument.sDocType = sDocType;
            adAddDocument.stringDocType = sDocType;
            adAddDocument.sDocId = sDocId;
            adAddDocument.sBinderEdit = sName;


            // Everything below runs only when the dialog closes with OK. Otherwise the grid row
            // and the database are left as they were.
            if (adAddDocument.ShowDialog() == DialogResult.OK)
            {
                //Dodanie OBRAZKA do odpowiedniego pola w zależności od ilości załączników/zeskanowanych dokumentów
                if (Program.bSign == true)
                {
                    // With signatures on, the attachment marker is in column 6, otherwise in
                    // column 5. ReplaceCell swaps in a new cell first, so an image cell holds the
                    // bitmap and a text cell holds the empty string.
                    if (adAddDocument.lvAttachments.Items.Count > 0)
                    {
                        ReplaceCell(dgvGrid.SelectedRows[0], 6, new System.Windows.Forms.DataGridViewImageCell());
                        dgvGrid.SelectedRows[0].Cells[6].Value = btmIcon;
                    }
                    else
                    {
                        // With no attachments, the marker becomes a blank text cell.
                        ReplaceCell(dgvGrid.SelectedRows[0], 6, new System.Windows.Forms.DataGridViewTextBoxCell());
                        dgvGrid.SelectedRows[0].Cells[6].Value = "";
                    }
                }
                else
                {
                    // Same rule as the branch above, using column index 5 when signatures are off.
                    if (adAddDocument.lvAttachments.Items.Count > 0)
                    {
                        ReplaceCell(dgvGrid.SelectedRows[0], 5, new System.Windows.Forms.DataGridViewImageCell());
                        dgvGrid.SelectedRows[0].Cells[5].Value = btmIcon;
                    }
                    else
                    {
                        ReplaceCell(dgvGrid.SelectedRows[0], 5, new System.Windows.Forms.DataGridViewTextBoxCell());
                        dgvGrid.SelectedRows[0].Cells[5].Value = "";
                    }
                }

                //Zapytanie do bazy po dodanie nowych wartości
                dbDataBase.SelectRows("*", adAddDocument.sDocType, "ID_FIXED = '" + sDocId + "'");

                // The row just selected by ID_FIXED, from the type table named by the dialog's
                // sDocType, now fills dbDataBase.dtTable. Three helper connections are opened for
                // the lookups that turn stored codes into display text, and all three are disposed
                // after the loop. Only Rows[0] is read, so the query must return at least one row.
                DataBase dbQueryDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                DataBase dbQueryLang = new DataBase(Program.AppDir + "\\LANGDB.DAT", DataBase.DataBaseType.LangDB);
                DataBase dbQueryContrahents = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

                // Wpisanie wartości zapytania do pól w DataGridView
                for (int i = 0; i < dbDataBase.dtTable.Columns.Count; i++)
                {
                    // Only columns that also exist in the grid are copied, matched by column name.
                    // The branches are tried in order, and the first two test the stored value
                    // rather than the column name, so a value containing USER_ is resolved as a
                    // user even in a DATE column.
                    if (dgvGrid.Columns.Contains(dbDataBase.dtTable.Columns[i].ColumnName))
                    {
                        if (dbDataBase.dtTable.Rows[0].ItemArray[i].ToString().Contains("USER_"))
                        {
                            // A value containing USER_ is shown as a name, looked up with
                            // SelectUserName on TYPE_FIELD for this document type.
                            dgvGrid.SelectedRows[0].Cells[dbDataBase.dtTable.Columns[i].ColumnName].Value = dbQueryDocument.SelectUserName("TYPE_FIELD", dbDataBase.dtTable.Rows[0].ItemArray[i].ToString(), adAddDocument.sDocType);
                        }
                        else if (dbDataBase.dtTable.Rows[0].ItemArray[i].ToString().Contains("_COMBO"))
                        {
                            // For _COMBO values, the FieldsDB language entry is used when LANGDB
                            // has a row for that name, otherwise the DefaultFields entry. Single
                            // quotes are doubled so the name can sit inside the SQL literal.
                            if (dbQueryLang.SelectRows(sLang, "LANG", "CONTROL = 'FieldsDB' AND NAME = '" + dbDataBase.dtTable.Rows[0].ItemArray[i].ToString().Replace("'", "''") + "'") > 0)
                            {
                                dgvGrid.SelectedRows[0].Cells[dbDataBase.dtTable.Columns[i].ColumnName].Value = DataLang.SelectLang("FieldsDB", dbDataBase.dtTable.Rows[0].ItemArray[i].ToString());
                            }
                            else
                            {
                                dgvGrid.SelectedRows[0].Cells[dbDataBase.dtTable.Columns[i].ColumnName].Value = DataLang.SelectLang("DefaultFields", dbDataBase.dtTable.Rows[0].ItemArray[i].ToString());
                            }
                        }
                        else if (dbDataBase.dtTable.Columns[i].ColumnName.Contains("DATE"))
                        {
                            if (Program.bPersianCalendar == true)
                            {
                                // With the Persian calendar on, the value is converted and the
                                // first ten characters of its string form are kept. Otherwise it
                                // is parsed with DateTime.Parse and shown in the current culture's
                                // short date format.
                                dgvGrid.SelectedRows[0].Cells[dbDataBase.dtTable.Columns[i].ColumnName].Value = (PersianDateConverter.ToPersianDate(dbDataBase.dtTable.Rows[0].ItemArray[i].ToString())).ToString().Substring(0, 10);
                            }
                            else
                            {
                                dgvGrid.SelectedRows[0].Cells[dbDataBase.dtTable.Columns[i].ColumnName].Value = DateTime.Parse(dbDataBase.dtTable.Rows[0].ItemArray[i].ToString()).ToShortDateString();
                            }
                        }
                        else if (dbDataBase.dtTable.Columns[i].ColumnName.Contains("BINDER"))
                        {
                            // A binder id is shown as its name through the BINDERS lookup.
                            dgvGrid.SelectedRows[0].Cells[dbDataBase.dtTable.Columns[i].ColumnName].Value = dbQueryContrahents.SelectUserName("BINDERS", dbDataBase.dtTable.Rows[0].ItemArray[i].ToString());
                        }
                        else if (dbDataBase.dtTable.Columns[i].ColumnName.Contains("CONTRAHENTID"))
                        {
                            // The contrahent id is placed in the query without quotes. The display
                            // text is NAME and SURNAME joined by a space, and COMPANY is appended
                            // after a dash when it is not empty: NAME 'A', SURNAME 'B', COMPANY
                            // 'C' gives 'A B - C'. If no contrahent row matches, the cell keeps
                            // its previous value.
                            if (dbQueryContrahents.SelectRows("NAME, SURNAME, COMPANY", "CONTRAHENTS", "ID = " + dbDataBase.dtTable.Rows[0].ItemArray[i].ToString()) > 0)
                            {
                                dgvGrid.SelectedRows[0].Cells[dbDataBase.dtTable.Columns[i].ColumnName].Value = dbQueryContrahents.dtTable.Rows[0].ItemArray[0].ToString() + " " + dbQueryContrahents.dtTable.Rows[0].ItemArray[1].ToString();
                                if (dbQueryContrahents.dtTable.Rows[0].ItemArray[2].ToString() != "")
                                {
                                    dgvGrid.SelectedRows[0].Cells[dbDataBase.dtTable.Columns[i].ColumnName].Value += " - " + dbQueryContrahents.dtTable.Rows[0].ItemArray[2].ToString();
                                }
                            }
                        }
                        else if (dbDataBase.dtTable.Rows[0].ItemArray[i].ToString().Contains("00:00"))
                        {
                            // A value in any other column that contains 00:00 is treated as a date
                            // with a midnight time and formatted the same way as DATE columns.
                            if (Program.bPersianCalendar == true)
                            {
                                dgvGrid.SelectedRows[0].Cells[dbDataBase.dtTable.Columns[i].ColumnName].Value = (PersianDateConverter.ToPersianDate(dbDataBase.dtTable.Rows[0].ItemArray[i].ToString())).ToString().Substring(0, 10);
                            }
                            else
                            {
                                dgvGrid.SelectedRows[0].Cells[dbDataBase.dtTable.Columns[i].ColumnName].Value = DateTime.Parse(dbDataBase.dtTable.Rows[0].ItemArray[i].ToString()).ToShortDateString();
                            }
                        }
                        else
                        {
                            // Any other value is copied as its plain string form.
                            dgvGrid.SelectedRows[0].Cells[dbDataBase.dtTable.Columns[i].ColumnName].Value = dbDataBase.dtTable.Rows[0].ItemArray[i].ToString();
                        }
                    }
                }
                dgvGrid.Refresh();

                // The lookup connections and the dialog are disposed only after the loop, since
                // the loop still queries through them and reads the dialog's sDocType.
                dbQueryDocument.Dispose();
                dbQueryDocument = null;

                dbQueryLang.Dispose();
                dbQueryLang = null;

                dbQueryContrahents.Dispose();
                dbQueryContrahents = null;

                adAddDocument.Dispose();

                // The details panel is redrawn from the updated row, then RefreshAllGrids is
                // called on the main form.
                ShowDocumentDetails();

                frmMainForm2.RefreshAllGrids();
            }
            
        }

        /// <summary>
        /// RemoveDocumentPreviewTabs function is used in DelDocument(). After document is 
        /// removed from database, gui tabs for document are removed as well
        /// </summary>
        void RemoveDocumentPreviewTabs()
        {
        }

        /// <summary>DelDocument function is used by the Delete Button (in Separate Tab) or in MenuItem (Delete in dgv in Binder)
        /// </summary>
        void DelDocument()
        {
            //WARNING IF SIGNED
            if (Program.bSign == true)
            {                
                // In signing mode, the SIGNED counter of every attachment of the document is read
                // first, and the first attachment with a counter above zero decides the outcome.
                // If signed documents may be deleted, a Yes to the signature question replaces the
                // usual confirmation (blDelete becomes false) and No cancels. If they may not be
                // deleted, a warning is shown and nothing is deleted.
                dbDataBase.SelectRows("SIGNED", "BIN", "ID = '" + sDocId + "'");
                bool blDelete = true;
                foreach (DataRow dr in dbDataBase.dtTable.Rows)
                {
                    // int.Parse requires SIGNED to hold an integer in every returned row.
                    if (int.Parse(dr.ItemArray[0].ToString()) > 0)
                    {
                        if (Program.bCanDeleteSignedDocs == true)
                        {
                            if (AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("DelDocQuestion", "signature"), AIMsg.AIMsgButtons.YesNo) == DialogResult.Yes) 
                            {
                                blDelete = false;
                                break;
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("DelDoc", "cannot"), AIMsg.AIMsgButtons.Ok);
                            return;
                        }
                    }
                }
                // blDelete is still true only when no attachment is signed, so the generic
                // confirmation is asked instead.
                if (blDelete == true)
                {
                    if (AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("DelDocQuestion", "DelDocQuestion"), AIMsg.AIMsgButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }
            }
            else if (AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("DelDocQuestion", "DelDocQuestion"), AIMsg.AIMsgButtons.YesNo) == DialogResult.No)
            {
                // A No to the generic confirmation ends the action before anything is deleted.
                return;
            }



            // blCancel carries a rolled-back transaction out of the try block, so the grid row is
            // kept when the database work failed.
            bool blCancel = false;
            int iDeleteCount;
            int iSignCount;
            string sDocID;
            string sSignHistoryId;
            string sTime;
            int iDocAttID;

            // The confirmation has already been given at this point. With no selected grid row or
            // an empty sDocId, the method still returns without deleting anything.
            if (dgvGrid.SelectedRows.Count == 0)
            {
                return;
            }

            // get document ID for current data grid view row
            sDocID = sDocId;


            //ciąg dalszy usuwania dokumentu opisywany dalej sekwencją
            if (sDocID == "")
            {
                return;
            }

            //rozpoczęcie sekwencji usuwania dokumentu

            FbTransaction fbConnTransaction = dbDataBase.fbConnection.BeginTransaction();
            // The commands of dbDataBase and of the second connection object both get this
            // transaction, so the transactional selects and inserts below share one commit or
            // rollback.
            dbDataBase.fbCommand.Transaction = fbConnTransaction;

            DataBase dbImagesFilesManagement = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            dbImagesFilesManagement.fbCommand.Transaction = fbConnTransaction;

            try
            {
                if (Program.bSign == true)
                {
                    // Each .xades attachment of the document is a signature, and for each one the
                    // DELETE and SIGN entries in SIGN_HISTORY are counted. More SIGN than DELETE
                    // entries means the signature is still active, so a DELETE entry is recorded
                    // for it: 2 SIGN and 1 DELETE gives 2 > 1 and one new entry.
                    dbDataBase.SelectRowsInTransaction("NAME", "BIN", "ID = '" + sDocId + "' AND EXT='.xades'", fbConnTransaction);
                    if (dbDataBase.dtTable.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dbDataBase.dtTable.Rows)
                        {
                            iDeleteCount = dbImagesFilesManagement.SelectRowsInTransaction("ID", "SIGN_HISTORY", "ID_DOC = '" + sDocId + "' AND NAME='" + dr.ItemArray[0].ToString().Replace("'", "''") + "' AND ACTION='DELETE'", fbConnTransaction);
                            iSignCount = dbImagesFilesManagement.SelectRowsInTransaction("ID", "SIGN_HISTORY", "ID_DOC = '" + sDocId + "' AND NAME='" + dr.ItemArray[0].ToString().Replace("'", "''") + "' AND ACTION='SIGN'", fbConnTransaction);

                            if (iSignCount > iDeleteCount)
                            {
                                //Add to History
                                sSignHistoryId = dbImagesFilesManagement.dtTable.Rows[0].ItemArray[0].ToString();
                                // The new entry reuses the ID of the first SIGN row, because
                                // dbImagesFilesManagement.dtTable still holds the SIGN query,
                                // which ran last.
                                dbImagesFilesManagement.InsertRowInTransaction("SIGN_HISTORY", new string[] { "ID", "LOGIN", "DATEOP", "ACTION", "ID_DOC", "NAME" }, new string[] { sSignHistoryId, UserData.sUserLogin, dbDataBase.GetTime().ToString(), "DELETE", sDocId, dr.ItemArray[0].ToString() }, fbConnTransaction);
                            }
                        }
                    }
                }

                // All attachments of the document are removed from both BIN and BIN_SMALL by the
                // document ID.
                dbDataBase.DeleteRows("BIN", "ID = '" + sDocId + "'");
                dbDataBase.DeleteRows("BIN_SMALL", "ID = '" + sDocId + "'");

                // Each row of FOLDERS names a table that may hold the document. A DELDOCFROMFOLDER
                // history entry is written only for folder tables where at least one row was
                // deleted. All history entries of this deletion share the sTime value taken once
                // here.
                dbDataBase.SelectRowsInTransaction("NAME", "FOLDERS", fbConnTransaction);
                sTime = dbDataBase.GetTime().ToString();

                foreach (DataRow dr in dbDataBase.dtTable.Rows)
                {
                    if (dbImagesFilesManagement.DeleteRows(dr[0].ToString(), "ID = '" + sDocId + "'") > 0)
                    {
                        OperationHistory.AddToHistoryTable(sDocId, dr[0].ToString(), "DELDOCFROMFOLDER", sTime , fbConnTransaction);
                    }
                }

                // Each row of TYPY names a document type table. The document's field row is
                // deleted from each of them by ID_FIXED, without a history entry per table.
                dbDataBase.SelectRowsInTransaction("NAME", "TYPY", fbConnTransaction);

                foreach (DataRow dr in dbDataBase.dtTable.Rows)
                {
                    dbImagesFilesManagement.DeleteRows(dr[0].ToString(), "ID_FIXED = '" + sDocId + "'");
                }

                // The final DELDOC entry is written before the commit, so it is kept or lost
                // together with the deletions.
                OperationHistory.AddToHistoryTable(sDocId, "DELDOC", sTime, fbConnTransaction);

                fbConnTransaction.Commit();
                
            }
            catch
            {
                // Any exception rolls back every change in the transaction and shows an error.
                // blCancel then keeps the grid as it was.
                fbConnTransaction.Rollback();
                AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("DelDocumentError", "DelDocumentError"), AIMsg.AIMsgButtons.Ok);
                blCancel = true;
            }
            finally
            {
                // The second connection object is disposed whether the commit succeeded or not.
                dbImagesFilesManagement.Dispose();
                dbImagesFilesManagement = null;
            }

            if (blCancel == true) { return; }

            RemoveDocumentPreviewTabs();

            //usunięcie zaznaczonego wiersza z tabeli
            iDocAttID = dgvGrid.SelectedRows[0].Index;
            // The selected row is removed only after a successful commit. If it was the last row,
            // every document and attachment control is disabled and the previews are cleared,
            // because no document is left to act on.
            dgvGrid.Rows.RemoveAt(iDocAttID);
            if (dgvGrid.Rows.Count == 0)
            {
                //Disable buttons
                bwsDeleteDocument.Enabled = false;
                bwsAddNewAttachment.Enabled = false;
                bwsAddScan.Enabled = false;
                bwsDeleteAttachment.Enabled = false;
                tsbDocumentAddAttachment.Enabled = false;
                tsbDocumentDelete.Enabled = false;
                tsbDocumentEdit.Enabled = false;
                tsbDocumentScan.Enabled = false;
                lblVerify.Enabled = false;
                lblVerifyText.Enabled = false;
                tsmiGridVerify.Enabled = false;
                lblSign.Enabled = false;
                lblSignText.Enabled = false;
                tsmiGridSign.Enabled = false;
                cmsAttList.Enabled = false;

                //Clear attachments
                lvAttList.Items.Clear();
                pbPictureOne.BackgroundImage = null;
                pbPictureTwo.BackgroundImage = null;
                pbPictureThree.BackgroundImage = null;
                pbPictureOne.Enabled = false;
                pbPictureTwo.Enabled = false;
                pbPictureThree.Enabled = false;
            }

            frmMainForm2.RefreshAllGrids();
        }

        /// <summary>AddAttachment function is used by the Add Attachment Button (in Attachments Tab) or in MenuItem (Add attachment  in dgv in Binder)
        /// </summary>
        void AddAttachment()
        {
            // Several files can be picked at once, and each one is read, checked and stored
            // separately.
            OpenFileDialog ofdAttachments = new OpenFileDialog();
            ofdAttachments.Multiselect = true;

            //Dodanie załącznika
            try
            {
                //Select attachment
                DataBase dbQuery = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
                // The PARAMS row of the config database supplies the starting folder. When
                // DEFAULTATTACHMENTFOLDER holds LAST_FOLDER, the dialog starts in the application
                // folder; otherwise it starts in the path stored in LASTATTACHMENTFOLDER.
                dbQuery.SelectRows("DEFAULTATTACHMENTFOLDER,LASTATTACHMENTFOLDER", "PARAMS");

                if (dbQuery.dtTable.Rows[0].ItemArray[0].ToString() == "LAST_FOLDER")
                {
                    ofdAttachments.InitialDirectory = Application.StartupPath;
                }
                else
                {
                    ofdAttachments.InitialDirectory = dbQuery.dtTable.Rows[0].ItemArray[1].ToString();
                }

                if (ofdAttachments.ShowDialog() == DialogResult.OK)
                {
                    foreach (string FileName in ofdAttachments.FileNames)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        FileStream fsInput = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                        // DirectoryInfo is built on the file path only to take its Name and
                        // Extension parts.
                        DirectoryInfo diFileInfo = new DirectoryInfo(FileName);

                        // A file longer than 60000000 bytes ends the whole action. Files picked
                        // earlier in the same loop stay stored, and later ones are not read.
                        if (fsInput.Length > 60000000)
                        {
                            AIMsg.Show(AIMsg.AIMsgIcons.Error, "File too large!", AIMsg.AIMsgButtons.Ok);
                            diFileInfo = null;
                            ofdAttachments.Dispose();
                            ofdAttachments = null;
                            dbQuery.Dispose();
                            dbQuery = null;
                            Cursor.Current = Cursors.Arrow;
                            return;
                        }

                        // The whole file is read in one call into a buffer of its length.
                        // Convert.ToInt32 succeeds because the size check above keeps the length
                        // below Int32.MaxValue.
                        byte[] array = new byte[fsInput.Length];
                        fsInput.Read(array, 0, Convert.ToInt32(fsInput.Length));
                        fsInput.Dispose();
                        fsInput.Close();
                        fsInput = null;

                        string sExtension;
                        string sGetName;

                        // A file without an extension is stored with the extension !UNKNOWN. The
                        // stored name keeps the extension when there is one, so report.pdf gives
                        // name report.pdf and extension .pdf.
                        if (diFileInfo.Extension == "")
                        {
                            sExtension = "!UNKNOWN";
                        }
                        else
                        {
                            sExtension = diFileInfo.Extension;
                        }

                        sGetName = diFileInfo.Name;

                        //Dodanie załącznika do bazy
                        if (dbDataBase.SelectRows("NAME", "BIN", "NAME='" + sGetName.Replace("'", "''") + "' AND ID='" + sDocId + "'") == 0)
                        {
                            // The file is stored only when the document has no BIN row with the
                            // same name, with quotes doubled for the SQL literal. The history
                            // entry uses cells 3 and 0 of the selected grid row, so a row must be
                            // selected.
                            dbDataBase.AddAttachment(sDocId, 1, array, sExtension, sGetName);
                            OperationHistory.AddToHistoryTable(sDocId, dgvGrid.SelectedRows[0].Cells[3].Value.ToString(), "EDITDOC", dbDataBase.GetTime().ToString(), dgvGrid.SelectedRows[0].Cells[0].Value.ToString());

                            ReadInAttachments();

                            // Program.iDelAttachment decides what happens to the source file: 0
                            // deletes it without asking, 1 asks and deletes it on Yes, and any
                            // other value keeps it. A failed delete is ignored, so the attachment
                            // stays stored either way.
                            bool blDelMode = false;
                            if (Program.iDelAttachment == 1)
                            {
                                if (AIMsg.Show(AIMsg.AIMsgIcons.Question, DataLang.SelectLang("addAttachment", "question"), AIMsg.AIMsgButtons.YesNo) == DialogResult.Yes)
                                {
                                    blDelMode = true;
                                }
                            }

                            if ((Program.iDelAttachment == 0) || (blDelMode == true))
                            {
                                try
                                {
                                    System.IO.File.Delete(FileName);

                                }
                                catch (Exception)
                                {

                                }

                            }
                        }
                        else
                        {
                            // For a name that already exists, the warning text is built from two
                            // language entries with the file name between them, and the loop goes
                            // on with the next file.
                            string sError = DataLang.SelectLang("ERROR", "ATTACHEXIST1");
                            sError = sError + " " + sGetName + " ";
                            sError = sError + DataLang.SelectLang("ERROR", "ATTACHEXIST2");
                            AIMsg.Show(AIMsg.AIMsgIcons.Warning, sError, AIMsg.AIMsgButtons.Ok);
                        }
                        Cursor.Current = Cursors.Arrow;
                    }
                }

                // RefreshIconAndTsmi runs once after all picked files, and also when the file
                // dialog was cancelled.
                ofdAttachments = null;
                dbQuery.Dispose();
                dbQuery = null;
                RefreshIconAndTsmi(sDocId);
            }
            catch (Exception ex)
            {
                // Any exception, such as a file that cannot be opened, skips the remaining files,
                // shows a generic error and writes the exception to the log.
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTADDATTACHMENT"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }
        }
        /// <summary>
        /// CheckIfSignedByAIT checks whether the attached file is currently signed
        /// </summary>
        /// <param name="sName">Name of checked file</param>
        public bool CheckIfSignedByAIT(string sName)
        {
            // An attachment counts as signed while its SIGN entries in SIGN_HISTORY for this
            // document outnumber its DELETE entries. 1 SIGN and 1 DELETE gives false, 2 SIGN and 1
            // DELETE gives true, and no entries at all gives false.
            DataBase dbDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            int iDeleteCount = dbDocument.SelectRows("ID", "SIGN_HISTORY", "ID_DOC = '" + sDocId + "' AND NAME='" + sName.Replace("'", "''") + "' AND ACTION='DELETE'");
            int iSignCount = dbDocument.SelectRows("ID", "SIGN_HISTORY", "ID_DOC = '" + sDocId + "' AND NAME='" + sName.Replace("'", "''") + "' AND ACTION='SIGN'");
            dbDocument.Dispose();
            dbDocument = null;
            if (iSignCount > iDeleteCount) { 
                return true; 
            }
            else {
                return false; 
            }
        }

        /// <summary>DelAttachment function is used by the Delete Attachment Button (in Attachments Tab) or in MenuItem (Delete attachment in dgv in Binder)
        /// </summary>
        void DelAttachment()
        {
            //Delete attachment
            if (lvAttList.SelectedItems.Count != 0)
            {
                // All selected attachments are deleted in one transaction, which is committed
                // after the loop. Any exception rolls it back without a message.
                FbTransaction fbData = dbDataBase.fbConnection.BeginTransaction();
                dbDataBase.fbCommand.Transaction = fbData;
                // sName is taken from the selected tab's name, the same field that EditDocument
                // passes as sBinderEdit.
                sName = dnmTabControl.SelectedTab.Name;
                try
                {
                    for (int i = 0; i < lvAttList.SelectedItems.Count; i++)
                    {
                        // The item's Name is its ListView key, which AddListItemMethod sets from
                        // its first argument, and it is matched against BIN.NAME.
                        string sDocName = lvAttList.SelectedItems[i].Name;
                        if (Program.bSign == true)
                        {
                            int iDeleteCount, iSignCount;
                            bool blSigned;

                            // An attachment whose SIGNED counter is above zero is covered by a
                            // signature and is not removed. break leaves the loop, so attachments
                            // deleted in earlier iterations are still committed below.
                            dbDataBase.SelectRowsInTransaction("SIGNED", "BIN", "ID = '" + sDocId + "' AND NAME = '" + sDocName.Replace("'", "''") + "'", fbData);
                            if (int.Parse(dbDataBase.dtTable.Rows[0].ItemArray[0].ToString()) > 0)
                            {
                                AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("DelAttachment", "cannot"), AIMsg.AIMsgButtons.Ok);
                                break;
                            }

                            // For .xades items, the same rule as in CheckIfSignedByAIT tells
                            // whether the signature is still active.
                            iDeleteCount = dbDataBase.SelectRowsInTransaction("ID", "SIGN_HISTORY", "ID_DOC = '" + sDocId + "' AND NAME='" + sDocName.Replace("'", "''") + "' AND ACTION='DELETE'", fbData);
                            iSignCount = dbDataBase.SelectRowsInTransaction("ID", "SIGN_HISTORY", "ID_DOC = '" + sDocId + "' AND NAME='" + sDocName.Replace("'", "''") + "' AND ACTION='SIGN'", fbData);

                            if (iSignCount > iDeleteCount) { blSigned = true; } else { blSigned = false; }

                            if (lvAttList.SelectedItems[i].Name.Contains(".xades"))
                            {
                                if (blSigned == true)
                                {
                                    if (Program.bCanDeleteSignedDocs == true)
                                    {
                                        if (AIMsg.Show(AIMsg.AIMsgIcons.Question, DataLang.SelectLang("DelAttachment", "signature"), AIMsg.AIMsgButtons.YesNo) != DialogResult.Yes)
                                        {
                                            break;
                                        }
                                        // The ID of the first SIGN_HISTORY row for this name
                                        // identifies the signature. Its SIGN_ATT rows list the
                                        // files and sides it covers, and SIGNED on each matching
                                        // BIN row is lowered by one, so a file signed twice goes
                                        // from 2 to 1 and stays protected.
                                        dbDataBase.SelectRowsInTransaction("ID", "SIGN_HISTORY", "ID_DOC = '" + sDocId + "' AND NAME = '" + sDocName.Replace("'", "''") + "'", fbData);

                                        int iOnSign = int.Parse(dbDataBase.dtTable.Rows[0].ItemArray[0].ToString());
                                        dbDataBase.SelectRowsInTransaction("NAME, ID_DOC, SIDE", "SIGN_ATT", "ID_SIGN = '" + iOnSign + "'", fbData);

                                        foreach (DataRow sign_att_row in dbDataBase.dtTable.Rows)
                                        {
                                            dbDataBase.UpdateQueryInTransaction("Update BIN set SIGNED=SIGNED-1 where NAME = '" + sign_att_row[0].ToString().Replace("'", "''") + "' AND ID = '" + sDocId + "' AND SIDE = '" + sign_att_row[2].ToString() + "'", fbData);
                                        }

                                        //Add to History
                                        dbDataBase.InsertRowInTransaction("SIGN_HISTORY", new string[] { "ID", "LOGIN", "DATEOP", "ACTION", "ID_DOC", "NAME" }, new string[] { iOnSign.ToString(), UserData.sUserLogin, dbDataBase.GetTime().ToString(), "DELETE", sDocId, sDocName }, fbData);
                                    }
                                    else
                                    {
                                        // When signed documents may not be deleted, the warning is
                                        // shown and the loop stops before this signature is
                                        // removed.
                                        AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("DelAttachment", "signatureCannot"), AIMsg.AIMsgButtons.Ok);
                                        break;
                                    }
                                }
                            }
                        }

                        // Both the BIN record and the BIN_SMALL record are removed by document ID
                        // and attachment name.
                        dbDataBase.DeleteRowsInTransaction("BIN", "ID = '" + sDocId + "' AND NAME = '" + sDocName.Replace("'", "''") + "'", fbData);
                        dbDataBase.DeleteRowsInTransaction("BIN_SMALL", "ID = '" + sDocId + "' AND NAME = '" + sDocName.Replace("'", "''") + "'", fbData);
                    }

                    fbData.Commit();
                }
                catch (Exception)
                {
                    fbData.Rollback();
                }

                // The list is rebuilt and the EDITDOC history entry is written even when the
                // transaction was rolled back.
                ReadInAttachments();
                OperationHistory.AddToHistoryTable(sDocId, dgvGrid.SelectedRows[0].Cells[3].Value.ToString(), "EDITDOC", dbDataBase.GetTime().ToString(), dgvGrid.SelectedRows[0].Cells[0].Value.ToString());

                //refresh separateview tab if deleting from grid
                int iTabNr = -1;
                // The first separate document tab whose Name equals sDocId is reloaded. It then
                // shows the first remaining attachment, if there is one.
                int iTab;
                // search for document in at array of separate tabs
                for(iTab = 0; iTab< dvtOpenDocArray.Count; iTab++)
                {
                   if(dvtOpenDocArray[iTab].Name == sDocId)
                   {
                       iTabNr = iTab;
                       break;
                   }
                }
                // if found - refresh 
                if (iTabNr != -1)
                {
                    // if refresh from grid view then read in new attachment list
                    dvtOpenDocArray[iTabNr].LoadAttachmentsData();
                    if (lvAttList.Items.Count > 0)
                    {
                        dvtOpenDocArray[iTabNr].ShowAttachment(1, lvAttList.Items[0].Name);
                    }
                }
                RefreshIconAndTsmi(sDocId);
            }
            else
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("ERROR", "SELECTATTACH"), AIMsg.AIMsgButtons.Ok);
                return;
            }

            //Clear preview
            pbPictureOne.Image = null;
            // All three small previews and the large preview are cleared, whichever attachments
            // were deleted.
            panelOne.BackColor = System.Drawing.Color.Transparent;
            pbPictureTwo.Image = null;
            panelTwo.BackColor = System.Drawing.Color.Transparent;
            pbPictureThree.Image = null;
            panelThree.BackColor = System.Drawing.Color.Transparent;

            pbxBigPreview.BackgroundImage = null;
            // With no attachments left, the marker in column 5 of the selected row becomes an
            // empty text cell.
            if (lvAttList.Items.Count == 0)
            {
                ReplaceCell(dgvGrid.SelectedRows[0], 5, new System.Windows.Forms.DataGridViewTextBoxCell());
                dgvGrid.SelectedRows[0].Cells[5].Value = "";
            }
        }

        /// <summary>AddScan function is used by the Add Scan Button (in Attachments Tab) or in MenuItem (Add scan in dgv in Binder)
        /// </summary>
        void AddScan()
        {
            // sName follows the selected tab, and the scan form gets the document id and language.
            // When GetDevices reports fewer than one device, the method returns without opening
            // the dialog.
            sName = dnmTabControl.SelectedTab.Name;
            ScanForm sfScanForm = new ScanForm();
            sfScanForm.sWindows = "GridViewTab";
            sfScanForm.sId = sDocId;
            sfScanForm.sLang = sLang;
            if (sfScanForm.GetDevices() < 1)
            {
                return;
            }

            if (sfScanForm.ShowDialog() == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                {
                    if (Program.bSign == false)
                    {
                        // Without signing, the document's BIN and BIN_SMALL rows are flagged
                        // SAVED, and the last scan is registered in the small-preview state.
                        // dSmallCurrentScan is set to 3, dSmallCountScan gets the scanned page
                        // count, and the scan name is added to sSmallNames.
                        dbDataBase.UpdateTable("BIN", "SAVED", "true", "ID = '" + sDocId + "'");
                        dbDataBase.UpdateTable("BIN_SMALL", "SAVED", "true", "ID = '" + sDocId + "'");

                        dSmallCurrentScan[sfScanForm.sLastScanName] = 3;
                        dSmallCountScan[sfScanForm.sLastScanName] = sfScanForm.iScanedPages;
                        sSmallNames.Add(sfScanForm.sLastScanName);
                    }
                    else
                    {                     

                        // With signing, the BIN row named 'zeskanowany dokument' is renamed to the
                        // text of grid cell 7 plus _n.pdf. n starts at the count of existing PDFs
                        // whose names begin with that text, or at 1 when there are none, and is
                        // raised above every numeric suffix found. For prefix X with X_1.pdf and
                        // X_3.pdf the count is 2, 1 is skipped, and 3 gives n = 4, so the new name
                        // is X_4.pdf.
                        int iFileName = dbDataBase.SelectRows("NAME", "BIN", "ID ='" + sDocId + "' AND NAME LIKE '" + dgvGrid.SelectedRows[0].Cells[7].Value.ToString().Replace("'", "''") + "%' AND NAME LIKE '%.pdf'");
                        if (iFileName == 0)
                        {
                            iFileName++;
                        }
                        else
                        {
                            foreach (DataRow drFiles in dbDataBase.dtTable.Rows)
                            {
                                // Splitting on underscore and dot makes the second-to-last part
                                // the number, so X_3.pdf gives the parts X, 3 and pdf. A part that
                                // is not a number is skipped.
                                string[] PdfFile = drFiles[0].ToString().Split('_', '.');
                                int iPdfNumber;
                                if (int.TryParse(PdfFile[PdfFile.Length - 2], out iPdfNumber) && iPdfNumber >= iFileName)
                                {
                                    iFileName = iPdfNumber + 1;
                                }
                            }
                        }
                        dbDataBase.UpdateTable("BIN", "NAME", dgvGrid.SelectedRows[0].Cells[7].Value.ToString() + '_' + iFileName.ToString() + ".pdf", "ID='" + sDocId + "' AND NAME = 'zeskanowany dokument'");
                    }
                }

                // The icon and the attachment list are refreshed, then the scan form is closed and
                // the cursor is restored.
                RefreshIconAndTsmi(sDocId);

                ReadInAttachments();
                sfScanForm.Close();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// ListClearMethod function is used to clear the items in attachments listview
        /// </summary>
        void ListClearMethod()
        {
            lvAttList.Items.Clear();
        }

        /// <summary>
        /// AddListItemMethod function is used to add a new item to the attachments listview
        /// </summary>
        /// <param name="sName1">First file's/attachment's name (with it's extension)</param>
        /// <param name="sName2">Second file's/attachment's name without (without it's extension)</param>
        /// <param name="sExt">File's/attachment's extension</param>
        void AddListItemMethod(string sName1, string sName2, string sExt)
        {
            // Items.Add(key, text, imageKey) makes sName1 the item key, sName2 the shown text and
            // sExt the image key, so the extension selects the icon from ilMimeTypes.
            lvAttList.Items.Add(sName1, sName2, sExt);
        }

        /// <summary>
        /// AttListAttributeSet function is used to set attributes of the attachments listview
        /// </summary>
        void AttListAttributeSet()
        {
            // Both image lists point to ilMimeTypes, so the extension image keys resolve in list
            // and icon views alike.
            lvAttList.View = System.Windows.Forms.View.List;
            lvAttList.LargeImageList = ilMimeTypes;
            lvAttList.SmallImageList = ilMimeTypes;
        }

        #endregion Private functions
    }
}
