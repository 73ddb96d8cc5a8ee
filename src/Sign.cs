/*
 * Shows a document's attachments with check boxes and signs the checked ones. The three-argument
 * constructor copies the items from a caller's list; Accept then passes this list to the static
 * SignAttachments. That method exports each checked attachment from the BIN table into the cache
 * folder, rebuilding scanned items as PDFs. DocSigner then writes a .xades signature over all the
 * exported files. Inside one Firebird transaction, the method records a SIGN_HISTORY row and one
 * SIGN_ATT row per stored page, raises each item's SIGNED counter, and stores the .xades file as a
 * new attachment of the document.
 */
using EBStream.Cryptography;
using FirebirdSql.Data.FirebirdClient;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;


namespace renlevik
{
    public partial class Sign : System.Windows.Forms.Form
    {        
        public string ICONS_PATH;
        public string sIconName;
        public int iImageIndex;
        public List<FileInfo> filNewIcons;

        public bool bNoNameBox;

        private Font fontForm;

        public string sName = "";

       

        private System.Windows.Forms.ListView tmp = new ListView();

        public Sign()
        {            
            InitializeComponent();
            this.LoadLang();
        }
        /// <summary>
        /// sDocId and sDocName are set only by the three-argument constructor. With the
        /// parameterless constructor they stay empty.
        /// </summary>
        string sDocId = "";
        string sDocName = "";
        /// <summary>
        /// Items are copied by Name, Text and ImageKey, and the image lists are shared, so the
        /// icons match the source list. Name is the attachment name in BIN, and the ImageKey
        /// "!scan" marks a scanned item.
        /// </summary>
        public Sign(ListView lvatt, string docId, string name)
        {
            InitializeComponent();
            this.LoadLang();
            sDocId = docId;
            sDocName = name;

            this.listAtt.LargeImageList = lvatt.LargeImageList;
            this.listAtt.SmallImageList = lvatt.SmallImageList;
            foreach (ListViewItem lvi in lvatt.Items)
            {
                listAtt.Items.Add(lvi.Name, lvi.Text, lvi.ImageKey);
            }
            // A lone attachment is pre-checked so the user can sign at once.
            if (listAtt.Items.Count == 1)
            {
                listAtt.Items[0].Checked =true;
            }
        }


        private void bwsAccept_Click(object sender, EventArgs e)
        {

            SignAttachments(this.listAtt, sDocId, sDocName);

            
            // SignAttachments reports its own failures with a message box, so the dialog closes
            // with OK whatever the outcome.
            this.DialogResult = DialogResult.OK;
            this.Close();
        
        }

        private void bwsCancel_Click(object sender, EventArgs e)
        {

            this.DialogResult = DialogResult.Cancel;
            this.Close();

        }

        #region Form events

        private void Sign_FormClosing(object sender, FormClosedEventArgs e)
        {
        }

        private void IconSelect_Load(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Does nothing when no item is checked. If any target path fails the cache check, the
        /// method stops with an error message before anything is written to the database.
        /// </summary>
        public static void SignAttachments(ListView attList, string sDocId, string docName)
        {
            int iCheckedNumber = 0;
            foreach (ListViewItem lvi in attList.Items)
            {
                if (lvi.Checked)
                {
                    iCheckedNumber++;
                }
            }
            if (iCheckedNumber == 0)
            {
                return;
            }
            List<string> dataList = new List<string>();
            Cursor.Current = Cursors.WaitCursor;
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // iPage numbers the temporary page images across all scanned items. For example, scans
            // of 3 and 2 pages write 1.jpg to 3.jpg, then 4.jpg and 5.jpg.
            int iPage = 1;
            foreach (ListViewItem lvi in attList.Items)
            {
                if (lvi.Checked)
                {
                    // Scans are saved as cache\docId_name.pdf. Other attachments keep their own
                    // name inside cache.
                    string sTargetPath = lvi.ImageKey == "!scan"
                        ? Program.AppDir + @"\cache\" + sDocId + "_" + lvi.Name + ".pdf"
                        : Program.AppDir + @"\cache\" + lvi.Name;
                    if (!IsInCacheFolder(sTargetPath))
                    {
                        AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("Signature", "SignFailed"), AIMsg.AIMsgButtons.Ok);
                        Cursor.Current = Cursors.Arrow;
                        db.Dispose();
                        return;
                    }
                    if (lvi.ImageKey == "!scan")
                    {
                        PdfDocument pdf = new PdfDocument();
                        db.SelectRows("NAME, EXT", "BIN", "NAME = '" + lvi.Name.Replace("'", "''") + "' AND ID = '" + sDocId + "'");
                        int iRows = db.dtTable.Rows.Count;
                        // Each stored row of the scan becomes one PDF page, fetched by SIDE in
                        // order from 1. Each image is drawn with a 10-unit margin on every side.
                        int iPageNo = 1;
                        for (int b = 0; b < iRows; b++)
                        {
                            db.DBToFile("BIN", "DATA", "ID = '" + sDocId + "' AND EXT = '!scan' AND SIDE = '" + iPageNo.ToString() + "' AND NAME='" + lvi.Name.Replace("'", "''") + "'", Program.AppDir + @"\cache\" + iPage.ToString() + ".jpg");
                            PdfPage page = pdf.AddPage();
                            PdfSharp.Drawing.XGraphics gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(page);
                            PdfSharp.Drawing.XImage jpegImage = PdfSharp.Drawing.XImage.FromFile(Program.AppDir + @"\cache\" + iPage.ToString() + ".jpg");
                            gfx.DrawImage(jpegImage, 10, 10, page.Width - 20, page.Height - 20);
                            iPageNo++;
                            iPage++;
                            jpegImage.Dispose();
                        }
                        pdf.Save(sTargetPath);
                        dataList.Add(sTargetPath);
                        pdf.Close();
                        pdf.Dispose();
                    }
                    else
                    {
                        db.DBToFile("BIN", "DATA", "ID = '" + sDocId + "' AND NAME='" + lvi.Name.Replace("'", "''") + "'", sTargetPath);
                        dataList.Add(sTargetPath);
                    }
                }
            }
            // All the database writes below share this transaction, so they are committed or
            // rolled back together.
            FbTransaction fbt = db.fbConnection.BeginTransaction();
            db.fbCommand.Transaction = fbt;
            try
            {
                db.SelectRowsInTransaction("MAX(ID)", "SIGN_HISTORY", fbt);
                int iHistoryId = 1;
                db.dtTable.Rows[0].ItemArray[0].ToString();
                // An empty result means MAX(ID) found no rows, so numbering starts at 1.
                if (db.dtTable.Rows[0].ItemArray[0].ToString() != "")
                {
                    iHistoryId = int.Parse(db.dtTable.Rows[0].ItemArray[0].ToString()) + 1;
                }
                int iNumber;
                // The call's return value plus one numbers this signature file. The number is
                // appended to the sanitized document name.
                iNumber = db.SelectRowsInTransaction("ID", "SIGN_HISTORY", "ID_DOC='" + sDocId + "' AND ACTION='SIGN'", fbt);
                iNumber++;

                //replace invalid characters
                docName = docName.Replace('/', '_'); // dla bezpieczeństwa
                docName = docName.Replace('\\', '_');
                docName = docName.Replace(':', '_');
                docName = docName.Replace('*', '_');
                docName = docName.Replace('?', '_');
                docName = docName.Replace('<', '_');
                docName = docName.Replace('>', '_');
                docName = docName.Replace('|', '_');
                DocSigner signer = new DocSigner();

                // The signer receives a base path without an extension, and the code below looks
                // for that path plus ".xades".
                signer.SignDetachedResources(dataList, Program.AppDir + @"\cache\" + docName + "_" + iNumber.ToString());

                // If no .xades file appears, nothing is written, and the empty transaction is
                // committed.
                if (System.IO.File.Exists(Program.AppDir + @"\cache\" + docName + "_" + iNumber.ToString() + ".xades"))
                {
                    FileStream fs = new FileStream(Program.AppDir + @"\cache\" + docName + "_" + iNumber.ToString() + ".xades", FileMode.Open, FileAccess.Read);

                    byte[] buffer1 = new byte[fs.Length];
                    fs.Read(buffer1, 0, Convert.ToInt32(fs.Length));
                    fs.Dispose();
                    fs.Close();
                    fs = null;


                    db.SelectRowsInTransaction("MAX(ID)", "SIGN_ATT", fbt);
                    List<int> idsign = new List<int>();
                    // SIGN_ATT ids continue from the current maximum and increase by one for each
                    // inserted row.
                    int iId = 1;
                    if (db.dtTable.Rows[0].ItemArray[0].ToString() != "")
                    {
                        iId = int.Parse(db.dtTable.Rows[0].ItemArray[0].ToString()) + 1;
                    }


                    db.InsertRowInTransaction("SIGN_HISTORY", new string[] { "ID", "LOGIN", "DATEOP", "ACTION", "ID_DOC", "NAME" }, new string[] 
                    { 
                            iHistoryId.ToString(), 
                            UserData.sUserLogin, 
                            db.GetTime().ToString(), 
                            "SIGN",
                            sDocId,
                            docName +"_"+ iNumber.ToString() + ".xades"
                    }, fbt);
                    foreach (ListViewItem lvi in attList.Items)
                    {
                        if (lvi.Checked)
                        {
                            // One SIGN_ATT row is inserted per BIN row of the checked attachment,
                            // that is, per stored page. Each row links back to the history entry
                            // through ID_SIGN.
                            db.SelectRowsInTransaction("NAME, EXT, SIDE, SIGNED", "BIN", "NAME = '" + lvi.Name.Replace("'", "''") + "' AND ID = '" + sDocId + "'", fbt);
                            for (int b = 0; b < db.dtTable.Rows.Count; b++)
                            {
                                idsign.Add(iId);
                                db.InsertRowInTransaction("SIGN_ATT", new string[] { "ID", "ID_DOC", "SIDE", "NAME", "EXT", "ID_SIGN" }, new string[] 
                                {
                                    (iId++).ToString(),
                                    sDocId,
                                    db.dtTable.Rows[b].ItemArray[2].ToString(),
                                    db.dtTable.Rows[b].ItemArray[0].ToString(),
                                    db.dtTable.Rows[b].ItemArray[1].ToString(),
                                    iHistoryId.ToString()
                                }, fbt);
                            }
                            // SIGNED is raised once per signing for every row of the attachment.
                            db.UpdateQueryInTransaction("Update BIN set SIGNED=SIGNED+1 where NAME = '" + lvi.Name.Replace("'", "''") + "' AND ID = '" + sDocId + "'", fbt);
                        }
                    }

                    // The signature file is stored as an ordinary attachment of the same document.
                    db.AddAttachmentInTransaction(sDocId, 1, buffer1, ".xades", docName + "_" + iNumber.ToString() + ".xades", fbt);
                }
                fbt.Commit();
            }
            catch (Exception)
            {
                // Any exception in the transaction, including from the signer, shows the same
                // failure message and undoes every insert and update.
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("Signature", "SignFailed"), AIMsg.AIMsgButtons.Ok);
                fbt.Rollback();
            }
            Cursor.Current = Cursors.Arrow;
            db.Dispose();
            db = null;
        }

        /// <summary>
        /// GetFullPath resolves any "..", so a name that points outside cache returns false. The
        /// cache folder itself also returns false, because the full path must be strictly longer
        /// than the folder path.
        /// </summary>
        private static bool IsInCacheFolder(string path)
        {
            string cacheDir = Path.GetFullPath(Program.AppDir + @"\cache\");
            string fullPath = Path.GetFullPath(path);
            return fullPath.Length > cacheDir.Length && fullPath.StartsWith(cacheDir, StringComparison.OrdinalIgnoreCase);
        }
    }
}
