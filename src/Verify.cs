/*
 * Shows the detached XAdES signature files stored for one document and lets the user verify one of
 * them. The constructor lists the '.xades' rows from BIN and keeps only the signatures whose SIGN
 * history entries outnumber their DELETE entries. Selecting a signature loads its signing date,
 * login and covered attachments from SIGN_HISTORY and SIGN_ATT, and enables Accept. Accept calls
 * VerifyAttachments, which writes every attachment and the signature file into the cache folder,
 * runs detached-signature verification and appends a VERIFY or NOVERIFY row to SIGN_HISTORY.
 */
namespace renlevik
{
    using Personal_Archive.Properties;
    using PdfSharp.Drawing;
    using PdfSharp.Pdf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Modal dialog whose list items use the stored file name as the item key and the extension as
    /// the image key.
    /// </summary>
    public class Verify : Form
    {
        public string ICONS_PATH;
        public List<FileInfo> filNewIcons;
        public string sIconName;
        public int iImageIndex;
        private string sDocId;
        public bool bNoNameBox = false;
        private Font fontForm;
        private System.ComponentModel.IContainer components = null;
        private Label lChoose;
        private SplitContainer scIconSelect;
        private Button bwsAccept;
        private Button bwsCancel;
        private ListView listAtt;
        private Label signAtt;
        private ListView listSignAtt;
        private Label label2;
        private Label label1;
        private Label lblSignLogin;
        private Label lblSignDate;

        /// <summary>
        /// Overwrites the designer captions with localized text, so it must run after
        /// InitializeComponent has created the controls.
        /// </summary>
        private void LoadLang()
        {
            this.Text = DataLang.SelectLang("cmsAttList", "tsmiAttListVerify");
            signAtt.Text = DataLang.SelectLang("Verify", "signAtt");
            lChoose.Text = DataLang.SelectLang("Verify", "lChoose");
            label1.Text = DataLang.SelectLang("Verify", "day");
            label2.Text = DataLang.SelectLang("Verify", "signedBy");

            bwsCancel.Text = DataLang.SelectLang("Verify", "bwsCancel");
            bwsAccept.Text = DataLang.SelectLang("Verify", "bwsAccept");
        }


        private ListView tmp = new ListView();
        public string sName = "";
        public Verify()
        {
            InitializeComponent();
            LoadLang();
        }
        /// <summary>
        /// Both lists take the caller's image lists, so image keys such as ".xades" or an
        /// attachment's extension resolve to the icons the caller already uses.
        /// </summary>
        public Verify(ListView lvatt, string docId)
        {
            InitializeComponent();
            LoadLang();

            // With a Local database the "signed by" caption is blanked.
            if (DB.sDatabaseLocalization == "Local")
            {
                label2.Text = "";
            }

            listAtt.LargeImageList = lvatt.LargeImageList;
            listAtt.SmallImageList = lvatt.SmallImageList;
            listSignAtt.LargeImageList = lvatt.LargeImageList;
            listSignAtt.SmallImageList = lvatt.SmallImageList;


            sDocId = docId;

            // Accept stays disabled until the selection handler has loaded a signature's
            // attachments.
            bwsAccept.Enabled = false;
            DataBase Base = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase dbHistory = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            Base.SelectRows("NAME", "BIN", "EXT = '.xades' AND ID = '" + sDocId + "'");
            int iDeleteCount = 0, iSignCount = 0;
            foreach (System.Data.DataRow r in Base.dtTable.Rows)
            {
                // A signature is listed only while it has been signed more times than deleted. For
                // example, 2 SIGN and 1 DELETE rows lists it, and 1 of each hides it. Single
                // quotes in the name are doubled for the SQL literal.
                iDeleteCount = dbHistory.SelectRows("ID", "SIGN_HISTORY", "ID_DOC = '" + sDocId + "' AND NAME='" + r[0].ToString().Replace("'", "''") + "' AND ACTION='DELETE'");
                iSignCount = dbHistory.SelectRows("ID", "SIGN_HISTORY", "ID_DOC = '" + sDocId + "' AND NAME='" + r[0].ToString().Replace("'", "''") + "' AND ACTION='SIGN'");
                if (iSignCount > iDeleteCount)
                {
                    listSignAtt.Items.Add(r[0].ToString(), r[0].ToString(), ".xades");
                }
            }
            if (listSignAtt.Items.Count > 0)
            {
                listSignAtt.Items[0].Selected = true;
            }
            listSignAtt.Select();
            Base.Dispose();
            Base = null;
            dbHistory.Dispose();
            dbHistory = null;
        }

        #region Eventy


        private void bwsAccept_Click(object sender, EventArgs e)
        {            
            
            this.DialogResult = DialogResult.OK;
            // The selected item's Name is the signature file name stored in BIN, and listAtt holds
            // the attachments that signature covers.
            VerifyAttachments(listAtt,sDocId,listSignAtt.SelectedItems[0].Name);
            Close();
        }
     

        private void bwsCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Verify_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = false;
        }

        private void IconSelect_Load(object sender, EventArgs e)
        {
        }

        private void Verify_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void listAtt_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears the attachment list, labels and Accept first, so any early return leaves the
        /// dialog with nothing to verify.
        /// </summary>
        private void listSignAtt_SelectedIndexChanged(object sender, EventArgs e)
        {

            foreach (ListViewItem it in listAtt.Items)
            {
                listAtt.Items.Remove(it);
            }
            lblSignLogin.Text = "";
            lblSignDate.Text = "";
            bwsAccept.Enabled = false;
            if (listSignAtt.SelectedItems.Count == 1)
            {
                DataBase dbTmp = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                // The first matching SIGN_HISTORY row supplies the signature ID, date and login.
                // Its ID is the link into SIGN_ATT.
                dbTmp.SelectRows("ID, DATEOP, LOGIN", "SIGN_HISTORY", "NAME = '" + listSignAtt.SelectedItems[0].Name.Replace("'", "''") + "' AND ID_DOC = '" + sDocId + "'");
                int IdSign = 0;
                try
                {
                    IdSign = int.Parse(dbTmp.dtTable.Rows[0].ItemArray[0].ToString());
                    lblSignDate.Text = dbTmp.dtTable.Rows[0].ItemArray[1].ToString();
                    lblSignLogin.Text = dbTmp.dtTable.Rows[0].ItemArray[2].ToString();
                    dbTmp.SelectRows("SIDE, EXT, NAME", "SIGN_ATT", "ID_SIGN = '" + IdSign + "'");
                }
                catch (Exception)
                {
                    // Reached when no history row exists or the ID is not an integer. Accept stays
                    // disabled.
                    return;
                }
                foreach (System.Data.DataRow r in dbTmp.dtTable.Rows)
                {
                    // A scan is stored as one row per side. Only side 1 or lower is listed, so
                    // each scan appears once with a fixed caption.
                    if (r[1].ToString() == "!scan")
                    {
                        if (int.Parse(r[0].ToString()) <= 1)
                        {
                            listAtt.Items.Add(r[2].ToString(), "Zeskanowany dokument", r[1].ToString());
                        }
                    }
                    else
                    {
                        listAtt.Items.Add(r[2].ToString(), r[2].ToString(), r[1].ToString());
                    }
                }
                // Accept is enabled even when SIGN_ATT returned no rows.
                bwsAccept.Enabled = true;
            }
        }


        #endregion
        /// <summary>
        /// Static, so it can be called without the dialog. Each item's Name selects the BIN rows,
        /// and an ImageKey of "!scan" marks a multi-page scan.
        /// </summary>
        public static void VerifyAttachments(ListView attList, string sDocId, string sSignFileName)
        {
            DataBase Base = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            List<string> files = new List<string>();
            
            Cursor.Current = Cursors.WaitCursor;
            // Counts across all scans, so every page gets its own numbered JPEG in the cache
            // folder.
            int cachenr = 1;
            foreach (ListViewItem l in attList.Items)
            {
                if (l.ImageKey == "!scan")
                {
                    PdfDocument doc = new PdfDocument();
                    
                    Base.SelectRows("NAME, EXT", "BIN", "NAME = '" + l.Name.Replace("'", "''") + "' AND ID = '" + sDocId + "'");
                    // The number of BIN rows with this name gives the page count, and pages are
                    // fetched by SIDE from 1 upward. For example, 3 rows fetch sides 1, 2 and 3
                    // into a 3-page PDF.
                    int elem = Base.dtTable.Rows.Count;
                    int cnt = 1;
                    for (int i = 0; i < elem; i++)
                    {
                        Base.DBToFile("BIN", "DATA", "ID = '" + sDocId + "' AND EXT = '!scan' AND SIDE = '" + cnt + "' AND NAME='" + l.Name.Replace("'", "''") + "'", Program.AppDir + "\\cache\\" + cachenr + ".jpg");
                        
                        PdfPage page = doc.AddPage();
                        XGraphics gfx = XGraphics.FromPdfPage(page);
                        XImage img = XImage.FromFile(Program.AppDir + "\\cache\\" + cachenr + ".jpg");
                        // Each page image is stretched to fill the page, leaving a 10-point margin
                        // on every side.
                        gfx.DrawImage(img, 10, 10, page.Width - 20, page.Height - 20);
                        cnt++;
                        cachenr++;
                        img.Dispose();
                    }
                    // The verifier receives this assembled PDF for a scan, not the individual
                    // JPEGs.
                    doc.Save(Program.AppDir + "\\cache\\" + sDocId + "_" + l.Name + ".pdf");
                    files.Add(Program.AppDir + "\\cache\\" + sDocId + "_" + l.Name + ".pdf");
                    doc.Close();
                    doc.Dispose();
                }
                else
                {
                    Base.DBToFile("BIN", "DATA", "ID = '" + sDocId + "' AND NAME='" + l.Name.Replace("'", "''") + "'", Program.AppDir + "\\cache\\" + l.Name);
                    files.Add(Program.AppDir + "\\cache\\" + l.Name);
                }
            }
            // The signature file is written under its own name beside the attachments, and the
            // verifier reads it from there.
            Base.DBToFile("BIN", "DATA", "ID = '" + sDocId + "' AND NAME='" + sSignFileName.Replace("'", "''") + "'", Program.AppDir + "\\cache\\" + sSignFileName);
            
            bool Result = false;
            EBStream.Cryptography.DocSigner docSigner = new EBStream.Cryptography.DocSigner();
            try
            {
                // Any exception from the verifier leaves Result false and is logged as NOVERIFY.
                Result = docSigner.VerifyDetachedSignature(files, Program.AppDir + "\\cache\\" + sSignFileName);
            }
            catch (Exception)
            {

            }
            // Looks up the signature ID by name alone and reuses the first row's ID. The ID stays
            // empty when no row matches.
            Base.SelectRows("ID", "SIGN_HISTORY", "NAME='" + sSignFileName.Replace("'", "''") + "'");
            string sID = "";
            try
            {
                sID = Base.dtTable.Rows[0].ItemArray[0].ToString();
            }
            catch (Exception)
            {

            }
            // Every attempt appends one history row with the current user and the database time.
            if (Result == true)
            {
                Base.InsertRow("SIGN_HISTORY",
                        new string[] { "ID", "LOGIN", "DATEOP", "ACTION", "ID_DOC", "NAME"},
                        new string[] { sID, UserData.sUserLogin, Base.GetTime().ToString(), "VERIFY", sDocId, sSignFileName });
            }
            else
            {
                Base.InsertRow("SIGN_HISTORY",
                        new string[] { "ID", "LOGIN", "DATEOP", "ACTION", "ID_DOC", "NAME"},
                        new string[] { sID, UserData.sUserLogin, Base.GetTime().ToString(), "NOVERIFY", sDocId, sSignFileName });
            }

            Base.Dispose();
            Base = null;

            // Restores the cursor set to waiting at the start.
            Cursor.Current = Cursors.Arrow;
        }

        #region System.Windows.Forms.Form Members

        /// <summary>
        /// Disposes the designer container, if one was created, before the base form.
        /// </summary>
        protected override void Dispose (bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The upper panel holds both lists and the signature details, and the
        /// lower panel holds the buttons. AcceptButton maps Enter to verify, and bwsCancel also
        /// returns Cancel for Escape.
        /// </summary>
        private void InitializeComponent() {
            this.lChoose = new System.Windows.Forms.Label();
            this.scIconSelect = new System.Windows.Forms.SplitContainer();
            this.lblSignLogin = new System.Windows.Forms.Label();
            this.lblSignDate = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.signAtt = new System.Windows.Forms.Label();
            this.listSignAtt = new System.Windows.Forms.ListView();
            this.listAtt = new System.Windows.Forms.ListView();
            this.bwsCancel = new System.Windows.Forms.Button();
            this.bwsAccept = new System.Windows.Forms.Button();
            this.scIconSelect.Panel1.SuspendLayout();
            this.scIconSelect.Panel2.SuspendLayout();
            this.scIconSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // lChoose
            // 
            this.lChoose.AutoSize = true;
            this.lChoose.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lChoose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lChoose.Location = new System.Drawing.Point(217, 11);
            this.lChoose.Name = "lChoose";
            this.lChoose.Size = new System.Drawing.Size(60, 14);
            this.lChoose.TabIndex = 1;
            this.lChoose.Text = "Załączniki:";
            // 
            // scIconSelect
            // 
            this.scIconSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scIconSelect.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scIconSelect.IsSplitterFixed = true;
            this.scIconSelect.Location = new System.Drawing.Point(8, 8);
            this.scIconSelect.Name = "scIconSelect";
            this.scIconSelect.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scIconSelect.Panel1
            // 
            this.scIconSelect.Panel1.Controls.Add(this.lblSignLogin);
            this.scIconSelect.Panel1.Controls.Add(this.lblSignDate);
            this.scIconSelect.Panel1.Controls.Add(this.label2);
            this.scIconSelect.Panel1.Controls.Add(this.label1);
            this.scIconSelect.Panel1.Controls.Add(this.signAtt);
            this.scIconSelect.Panel1.Controls.Add(this.listSignAtt);
            this.scIconSelect.Panel1.Controls.Add(this.listAtt);
            this.scIconSelect.Panel1.Controls.Add(this.lChoose);
            // 
            // scIconSelect.Panel2
            // 
            this.scIconSelect.Panel2.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.scIconSelect.Panel2.Controls.Add(this.bwsCancel);
            this.scIconSelect.Panel2.Controls.Add(this.bwsAccept);
            this.scIconSelect.Size = new System.Drawing.Size(538, 331);
            this.scIconSelect.SplitterDistance = 290;
            this.scIconSelect.TabIndex = 14;
            // 
            // lblSignLogin
            // 
            this.lblSignLogin.AutoSize = true;
            this.lblSignLogin.Location = new System.Drawing.Point(109, 233);
            this.lblSignLogin.Name = "lblSignLogin";
            this.lblSignLogin.Size = new System.Drawing.Size(0, 13);
            this.lblSignLogin.TabIndex = 8;
            // 
            // lblSignDate
            // 
            this.lblSignDate.AutoSize = true;
            this.lblSignDate.Location = new System.Drawing.Point(109, 208);
            this.lblSignDate.Name = "lblSignDate";
            this.lblSignDate.Size = new System.Drawing.Size(0, 13);
            this.lblSignDate.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 233);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Przez:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 207);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Podpisany dnia:";
            // 
            // signAtt
            // 
            this.signAtt.AutoSize = true;
            this.signAtt.Location = new System.Drawing.Point(16, 11);
            this.signAtt.Name = "signAtt";
            this.signAtt.Size = new System.Drawing.Size(67, 13);
            this.signAtt.TabIndex = 4;
            this.signAtt.Text = "Plik podpisu:";
            // 
            // listSignAtt
            // 
            this.listSignAtt.Location = new System.Drawing.Point(16, 39);
            this.listSignAtt.MultiSelect = false;
            this.listSignAtt.Name = "listSignAtt";
            this.listSignAtt.Size = new System.Drawing.Size(187, 151);
            this.listSignAtt.TabIndex = 3;
            this.listSignAtt.UseCompatibleStateImageBehavior = false;
            this.listSignAtt.SelectedIndexChanged += new System.EventHandler(this.listSignAtt_SelectedIndexChanged);
            // 
            // listAtt
            // 
            this.listAtt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listAtt.Location = new System.Drawing.Point(220, 39);
            this.listAtt.MultiSelect = false;
            this.listAtt.Name = "listAtt";
            this.listAtt.Size = new System.Drawing.Size(300, 238);
            this.listAtt.TabIndex = 2;
            this.listAtt.UseCompatibleStateImageBehavior = false;
            this.listAtt.SelectedIndexChanged += new System.EventHandler(this.listAtt_SelectedIndexChanged);
            // 
            // bwsCancel
            // 
            this.bwsCancel.BackColor = System.Drawing.Color.Black;
            this.bwsCancel.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.bwsCancel.FlatAppearance.BorderSize = 0;
            this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsCancel.ForeColor = System.Drawing.Color.White;
            this.bwsCancel.Image = global::Personal_Archive.Properties.Resources.btn_cancel;
            this.bwsCancel.Location = new System.Drawing.Point(409, 0);
            this.bwsCancel.Margin = new System.Windows.Forms.Padding(0);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new System.Drawing.Size(127, 35);
            this.bwsCancel.TabIndex = 10;
            this.bwsCancel.Text = "    Anuluj";
            this.bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsCancel.UseVisualStyleBackColor = false;
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // bwsAccept
            // 
            this.bwsAccept.BackColor = System.Drawing.Color.Black;
            this.bwsAccept.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bwsAccept.Dock = System.Windows.Forms.DockStyle.Left;
            this.bwsAccept.FlatAppearance.BorderSize = 0;
            this.bwsAccept.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsAccept.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsAccept.ForeColor = System.Drawing.Color.White;
            this.bwsAccept.Image = global::Personal_Archive.Properties.Resources.icoSignatureVerify;
            this.bwsAccept.Location = new System.Drawing.Point(0, 0);
            this.bwsAccept.Name = "bwsAccept";
            this.bwsAccept.Size = new System.Drawing.Size(128, 35);
            this.bwsAccept.TabIndex = 9;
            this.bwsAccept.Text = "     Weryfikuj";
            this.bwsAccept.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsAccept.UseVisualStyleBackColor = false;
            this.bwsAccept.Click += new System.EventHandler(this.bwsAccept_Click);
            // 
            // Verify
            // 
            this.AcceptButton = this.bwsAccept;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(550, 342);
            this.ControlBox = false;
            this.Controls.Add(this.scIconSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Verify";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Weryfikuj podpis";
            this.Load += new System.EventHandler(this.IconSelect_Load);
            this.scIconSelect.Panel1.ResumeLayout(false);
            this.scIconSelect.Panel1.PerformLayout();
            this.scIconSelect.Panel2.ResumeLayout(false);
            this.scIconSelect.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
