/*
 * Shows a dialog that restores a backup file onto a remote server and database through
 * FbBackupRestore.RestoreGBak. On load it splits DBName.sDBPath into server and database, fills
 * the backup path from the BACKUPDIR parameter when that file exists, and lists the remote servers
 * recorded in RECENT.DAT. Three TextChanged handlers share flags so that the restore button is
 * enabled only when the backup path, the server and the database name are all filled in. A restore
 * that targets the open database closes it in the main form first and reopens it afterward, and a
 * successful restore is recorded through CreateRemoteDataBase.AddDatabaseToTable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;

namespace renlevik
{
    /// <summary>
    /// Dialog form; the constructor needs the main form so that a restore over the open database
    /// can close and reopen it.
    /// </summary>
    public class RestoreRemoteDB : System.Windows.Forms.Form
    {
        #region Variables

        /// <summary>
        /// Owns the tooltip and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private ToolTip tooltipUserLogin;
        private SplitContainer scTypePassword;
        private PimpedButton bwsLocal;
        private Label lblServerName;
        private Label lblBackupFilePath;
        private ComboBox cbxServerName;
        private TextBox tbxDatabaseName;
        private Label lblDatabaseName;
        private TextBox tbxBackupPath;
        private Button bwsCancel;
        private Button bwsRestore;

        /// <summary>
        /// Not read or written by any method in this class.
        /// </summary>
        private Dictionary<string, string> dctUsers = new Dictionary<string,string>();
        /// <summary>
        /// Server part of DBName.sDBPath, before its first colon, filled on Load.
        /// </summary>
        private string sServer = "";
        /// <summary>
        /// Rest of DBName.sDBPath after the first colon, with any later colons kept; Load appends
        /// to it.
        /// </summary>
        private string sDatabase = "";
        /// <summary>
        /// True while the backup path box is non-empty; read by the other two TextChanged handlers.
        /// </summary>
        private bool bRecent    = false;
        private bool bServer    = false;
        /// <summary>
        /// True while the database name has at least 3 characters.
        /// </summary>
        private bool bDbName    = false;

        /// <summary>
        /// Used only in bwsImport_Click to close and reopen the database being overwritten.
        /// </summary>
        frmMainForm2 frmMainForm;

        #endregion

        #region MainForm

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            tooltipUserLogin = new ToolTip(components);
            scTypePassword = new SplitContainer();
            tbxBackupPath = new TextBox();
            lblDatabaseName = new Label();
            tbxDatabaseName = new TextBox();
            cbxServerName = new ComboBox();
            lblServerName = new Label();
            lblBackupFilePath = new Label();
            bwsLocal = new PimpedButton();
            bwsRestore = new Button();
            bwsCancel = new Button();
            scTypePassword.Panel1.SuspendLayout();
            scTypePassword.Panel2.SuspendLayout();
            scTypePassword.SuspendLayout();
            SuspendLayout();
            // 
            // tooltipUserLogin
            // 
            tooltipUserLogin.IsBalloon = true;
            // 
            // scTypePassword
            // 
            scTypePassword.BorderStyle = BorderStyle.FixedSingle;
            scTypePassword.Dock = DockStyle.Fill;
            scTypePassword.FixedPanel = FixedPanel.Panel1;
            scTypePassword.IsSplitterFixed = true;
            scTypePassword.Location = new Point(8, 8);
            scTypePassword.Name = "scTypePassword";
            scTypePassword.Orientation = Orientation.Horizontal;
            scTypePassword.Panel1.Controls.Add(tbxBackupPath);
            scTypePassword.Panel1.Controls.Add(lblDatabaseName);
            scTypePassword.Panel1.Controls.Add(tbxDatabaseName);
            scTypePassword.Panel1.Controls.Add(cbxServerName);
            scTypePassword.Panel1.Controls.Add(lblServerName);
            scTypePassword.Panel1.Controls.Add(lblBackupFilePath);
            scTypePassword.Panel1.Controls.Add(bwsLocal);
            scTypePassword.Panel1MinSize = 50;
            scTypePassword.Panel2.BackgroundImage =
                global::Personal_Archive.Properties.Resources.gorny_panel;
            scTypePassword.Panel2.Controls.Add(bwsRestore);
            scTypePassword.Panel2.Controls.Add(bwsCancel);
            scTypePassword.Size = new Size(296, 238);
            scTypePassword.SplitterDistance = 198;
            scTypePassword.TabIndex = 7;
            // 
            // tbxBackupPath
            // 
            tbxBackupPath.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point,
                ((Byte)(238)));
            tbxBackupPath.Location = new Point(12, 47);
            tbxBackupPath.Name = "tbxBackupPath";
            tbxBackupPath.Size = new Size(249, 22);
            tbxBackupPath.TabIndex = 1;
            tbxBackupPath.TextChanged += new EventHandler(tbxBackupPath_TextChanged);
            // 
            // lblDatabaseName
            // 
            lblDatabaseName.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point,
                ((Byte)(238)));
            lblDatabaseName.ForeColor = Color.FromArgb(((Int32)(((Byte)(46)))),
                ((Int32)(((Byte)(61)))), ((Int32)(((Byte)(92)))));
            lblDatabaseName.Location = new Point(9, 131);
            lblDatabaseName.Name = "lblDatabaseName";
            lblDatabaseName.Size = new Size(264, 18);
            lblDatabaseName.TabIndex = 23;
            lblDatabaseName.Text = "Database name:";
            // 
            // tbxDatabaseName
            // 
            tbxDatabaseName.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point,
                ((Byte)(238)));
            tbxDatabaseName.Location = new Point(12, 153);
            tbxDatabaseName.Name = "tbxDatabaseName";
            tbxDatabaseName.Size = new Size(249, 22);
            tbxDatabaseName.TabIndex = 3;
            tbxDatabaseName.TextChanged += new EventHandler(tbxDatabaseName_TextChanged);
            // 
            // cbxServerName
            // 
            cbxServerName.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point,
                ((Byte)(238)));
            cbxServerName.FormattingEnabled = true;
            cbxServerName.Location = new Point(12, 98);
            cbxServerName.Name = "cbxServerName";
            cbxServerName.Size = new Size(249, 22);
            cbxServerName.TabIndex = 2;
            cbxServerName.TextChanged += new EventHandler(cbxServerName_TextChanged);
            // 
            // lblServerName
            // 
            lblServerName.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point,
                ((Byte)(238)));
            lblServerName.ForeColor = Color.FromArgb(((Int32)(((Byte)(46)))),
                ((Int32)(((Byte)(61)))), ((Int32)(((Byte)(92)))));
            lblServerName.Location = new Point(9, 76);
            lblServerName.Name = "lblServerName";
            lblServerName.Size = new Size(264, 18);
            lblServerName.TabIndex = 20;
            lblServerName.Text = "Server name:";
            // 
            // lblBackupFilePath
            // 
            lblBackupFilePath.Font = new Font("Tahoma", 9F, FontStyle.Bold,
                GraphicsUnit.Point, ((Byte)(238)));
            lblBackupFilePath.ForeColor = Color.FromArgb(((Int32)(((Byte)(46)))),
                ((Int32)(((Byte)(61)))), ((Int32)(((Byte)(92)))));
            lblBackupFilePath.Location = new Point(9, 25);
            lblBackupFilePath.Name = "lblBackupFilePath";
            lblBackupFilePath.Size = new Size(264, 19);
            lblBackupFilePath.TabIndex = 19;
            lblBackupFilePath.Text = "Path to backup file:";
            // 
            // bwsLocal
            // 
            bwsLocal.AlwaysDrawBorder = true;
            bwsLocal.Image = global::Personal_Archive.Properties.Resources.ico_search;
            bwsLocal.Location = new Point(263, 47);
            bwsLocal.Margin = new Padding(0);
            bwsLocal.Name = "bwsLocal";
            bwsLocal.Size = new Size(21, 21);
            bwsLocal.Style = VisualStyle.Office2003;
            bwsLocal.TabIndex = 18;
            bwsLocal.TextColor = Color.FromArgb(((Int32)(((Byte)(46)))),
                ((Int32)(((Byte)(61)))), ((Int32)(((Byte)(92)))));
            bwsLocal.ToolTip = "";
            bwsLocal.Click += new EventHandler(bwsLocal_Click);
            // 
            // bwsRestore
            // 
            bwsRestore.BackgroundImage =
                global::Personal_Archive.Properties.Resources.gorny_panel;
            bwsRestore.FlatStyle = FlatStyle.Popup;
            bwsRestore.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point,
                ((Byte)(238)));
            bwsRestore.ForeColor = Color.White;
            bwsRestore.Image = global::Personal_Archive.Properties.Resources.btn_open;
            bwsRestore.ImageAlign = ContentAlignment.MiddleRight;
            bwsRestore.Location = new Point(0, 1);
            bwsRestore.Name = "bwsRestore";
            bwsRestore.Size = new Size(147, 33);
            bwsRestore.TabIndex = 4;
            bwsRestore.Text = "  Przywróć";
            bwsRestore.TextImageRelation = TextImageRelation.ImageBeforeText;
            bwsRestore.UseVisualStyleBackColor = true;
            bwsRestore.Click += new EventHandler(bwsImport_Click);
            // 
            // bwsCancel
            // 
            bwsCancel.BackgroundImage =
                global::Personal_Archive.Properties.Resources.gorny_panel;
            bwsCancel.DialogResult = DialogResult.Cancel;
            bwsCancel.FlatStyle = FlatStyle.Popup;
            bwsCancel.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point,
                ((Byte)(238)));
            bwsCancel.ForeColor = Color.White;
            bwsCancel.Image = global::Personal_Archive.Properties.Resources.btn_cancel;
            bwsCancel.ImageAlign = ContentAlignment.MiddleRight;
            bwsCancel.Location = new Point(147, 1);
            bwsCancel.Name = "bwsCancel";
            bwsCancel.Size = new Size(147, 33);
            bwsCancel.TabIndex = 5;
            bwsCancel.Text = "  Anuluj";
            bwsCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            bwsCancel.UseVisualStyleBackColor = true;
            bwsCancel.Click += new EventHandler(bwsCancel_Click);
            // 
            // RestoreRemoteDB
            // 
            AcceptButton = bwsRestore;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(((Int32)(((Byte)(235)))), ((Int32)(((Byte)(234)))),
                                       ((Int32)(((Byte)(234)))));
            CancelButton = bwsCancel;
            ClientSize = new Size(312, 254);
            Controls.Add(scTypePassword);
            Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point,
                ((Byte)(238)));
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RestoreRemoteDB";
            Padding = new Padding(8);
            RightToLeft = RightToLeft.No;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Restore Remote Database";
            Load += new EventHandler(RestoreRemoteDB_Load);
            scTypePassword.Panel1.ResumeLayout(false);
            scTypePassword.Panel1.PerformLayout();
            scTypePassword.Panel2.ResumeLayout(false);
            scTypePassword.ResumeLayout(false);
            ResumeLayout(false);
        }

        public RestoreRemoteDB(frmMainForm2 frmMainForm)
        {
            InitializeComponent();

            // For right-to-left layout, moves the browse button to the left of the path box,
            // shifts the other fields right to make room, and swaps the Restore and Cancel
            // buttons.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                RightToLeftLayout = true;

                bwsLocal.Location           = new System.Drawing.Point(12, 47);
                lblBackupFilePath.Location  = new System.Drawing.Point(25, 25);
                tbxBackupPath.Location      = new System.Drawing.Point(37, 47);
                lblServerName.Location      = new System.Drawing.Point(25, 76);
                cbxServerName.Location      = new System.Drawing.Point(37, 98);
                lblDatabaseName.Location    = new System.Drawing.Point(25, 131);
                tbxDatabaseName.Location    = new System.Drawing.Point(37, 153);

                bwsRestore.Location         = new System.Drawing.Point(147, 1);
                bwsCancel.Location          = new System.Drawing.Point(0, 1);

            }

            // Localised captions replace the designer texts.
            LoadLang();
            this.frmMainForm = frmMainForm;
        }
        
        #endregion

        #region Function

        private void RestoreRemoteDB_Load(object sender, EventArgs e)
        {
            string[] sTmpTable;
            string sPath = DBName.sDBPath;
            // Splits on every colon; the loop below rejoins all pieces after the first. For
            // example, "srv:C:\db\a.fdb" gives server "srv" and database "C:\db\a.fdb".
            sTmpTable = sPath.Split(new char[] { ':' });

            sServer = sTmpTable[0];
            for (int iC = 1; iC < sTmpTable.Length; iC++)
            {
                sDatabase += sTmpTable[iC];

                if (iC != sTmpTable.Length - 1)
                {
                    sDatabase += ":";
                }
            }
            
            DataBase dtb = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            dtb.SelectRows("BACKUPDIR", "PARAMS");
            // Expects PARAMS to return at least one row; the first column of the first row is the
            // stored backup path.
            string sPathBackup = dtb.dtTable.Rows[0].ItemArray[0].ToString();
            if (File.Exists(sPathBackup))
            {
                tbxBackupPath.Text = sPathBackup;
            }
            dtb.Dispose();
            dtb = null;

            LoadCbx();
            // Selects the current server only if it is among the servers loaded from RECENT.DAT.
            cbxServerName.SelectedItem = sServer;
            tbxDatabaseName.Text = sDatabase;
        }

        private void LoadLang()
        {
            // The button texts get two leading spaces to keep a gap from their images; some keys
            // are taken from the ImportLocalDatabase section.
            Text                    = DataLang.SelectLang("RestoreRemoteDB", "RestoreRemoteDB");

            bwsRestore.Text         = "  " + DataLang.SelectLang("RestoreRemoteDB", "bwsRestore");
            bwsCancel.Text          = "  " + DataLang.SelectLang("ImportLocalDatabase", "bwsCancel");
            lblBackupFilePath.Text  = DataLang.SelectLang("RestoreRemoteDB", "lblBackupFilePath");
            lblServerName.Text      = DataLang.SelectLang("ImportLocalDatabase", "lblServerName");
            lblDatabaseName.Text    = DataLang.SelectLang("ImportLocalDatabase", "lblDatabaseName");
        }

        private void LoadCbx()
        {
            DataBase recentDtb = new DataBase(Program.AppDir + "\\RECENT.DAT", DataBase.DataBaseType.Recent);
            // Keeps only distinct server names of recent databases whose SERVER_TYPE is 'Remote'.
            recentDtb.SelectRows("DISTINCT SERVER_NAME", "RECENT_DATABASES", "SERVER_TYPE='Remote'");
            foreach (DataRow dtRow in recentDtb.dtTable.Rows)
            {
                cbxServerName.Items.Add(dtRow[0].ToString());
            }
            recentDtb.Dispose();
            recentDtb = null;
        }

        #endregion

        #region Even

        private void bwsCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void bwsImport_Click(object sender, EventArgs e)
        { 
            // The path is checked only on click; the TextChanged handler tests only that it is
            // non-empty.
            if (!File.Exists(tbxBackupPath.Text))
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Warning,
                    DataLang.SelectLang("Backup", "BackupFileNotExist"),
                    AIMsg.AIMsgButtons.Ok);
                return;
            }
            
            //Get backup date
            FileInfo fileInfo = new FileInfo(tbxBackupPath.Text);
            // The date shown in the question is the backup file's last access time.
            DateTime dtBackupDate = fileInfo.LastAccessTime;
            bool bCloseDBImport = false;
            string sBackupDate = "";
            if (Program.bPersianCalendar)
            {
                // Converts to a Persian date string and keeps only the part before the first
                // space, which drops the time.
                sBackupDate =
                    FarsiLibrary.Utils.PersianDateConverter.ToPersianDate(dtBackupDate).
                    ToString().Split(new char[] { ' ' })[0];
            }
            else
            {
                sBackupDate = dtBackupDate.ToShortDateString().Trim();
            }

            string sQuest = DataLang.SelectLang("BackupAndRestore", "RestoreQuestDate1") + " " +
                sBackupDate + "\n" +
                DataLang.SelectLang("BackupAndRestore", "RestoreQuestDate2");

            // The target is the database currently open in the main form, so it has to be closed
            // before it can be overwritten.
            if ((cbxServerName.Text + ":" + tbxDatabaseName.Text) == DBName.sDBPath)
            {
                //Message about exit from Database!!!
                if (AIMsg.Show(
                       AIMsg.AIMsgIcons.Information,
                       sQuest,
                       AIMsg.AIMsgButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }

                bCloseDBImport = true;

            }
            else
            {
                if (AIMsg.Show(
                        AIMsg.AIMsgIcons.Information,
                        sQuest,
                        AIMsg.AIMsgButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
            }

            if (bCloseDBImport == true)
            {
                // bShowBackup is false only while CloseDatabase runs and is set back to true
                // afterward.
                frmMainForm.bShowBackup = false;
                frmMainForm.CloseDatabase();
                frmMainForm.bShowBackup = true;
            }
            
            //Restore
            FbBackupRestore fbAttributes = new FbBackupRestore();
            bool bSuccess;
            
            // On port "3050" the target is "server:database". Any other port gives
            // "server/port:directory+database"; for example, "srv", "3051", "C:\data\" and "a.fdb"
            // give "srv/3051:C:\data\a.fdb".
            if (DB.sPort == "3050")
            {
                bSuccess = fbAttributes.RestoreGBak(
                    cbxServerName.Text + ":" + tbxDatabaseName.Text,
                    tbxBackupPath.Text);
            }
            else
            {
                bSuccess = fbAttributes.RestoreGBak(
                    cbxServerName.Text + "/" +
                    DB.sPort + ":" + DB.sDirectory +
                    tbxDatabaseName.Text,
                    tbxBackupPath.Text);
            }
            if (!bSuccess)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Warning,
                    DataLang.SelectLang("RestoreRemoteDB", "RestoreUnsuccessful"),
                    AIMsg.AIMsgButtons.Ok);
            }
            else
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Information,
                    DataLang.SelectLang("RestoreRemoteDB", "RestoreSuccessful"),
                    AIMsg.AIMsgButtons.Ok);

                // If the dialog was shown with ShowDialog, it closes with OK once this handler
                // returns.
                this.DialogResult = DialogResult.OK;

                //edit date database
                DataBase dtb = new DataBase(cbxServerName.Text + ":" + tbxDatabaseName.Text, DataBase.DataBaseType.OtherRemote);
                DateTime dtNow = dtb.GetTime();
                // The parts are not zero-padded; 7:04:09 on the 5th of March becomes "...-3-5
                // 7:4:9".
                string sNow = dtNow.Year + "-" + dtNow.Month + "-" + dtNow.Day + " " +
                    dtNow.Hour + ":" + dtNow.Minute + ":" + dtNow.Second;

                // Records the restored database with the "CREATE" action and the time read from
                // the target server by dtb.GetTime.
                CreateRemoteDataBase.AddDatabaseToTable(
                   cbxServerName.Text,
                   cbxServerName.Text + ":" + tbxDatabaseName.Text,
                   tbxDatabaseName.Text,
                   "CREATE",
                   sNow);
                dtb.fbConnection.Close();
                dtb.Dispose();
                dtb = null;
            }

            //reopen import database
            if (bCloseDBImport == true)
            {
                // Runs whether or not the restore succeeded. It reopens with user "admin" and an
                // empty password.
                frmMainForm.OpenDatabase(cbxServerName.Text + ":" + tbxDatabaseName.Text, "admin", "");
            }
        }
        
        private void bwsLocal_Click(object sender, EventArgs e)
        {
            OpenFileDialog oOpenFileDialog = new OpenFileDialog();
            // The dialog suggests .aitb backups but also allows any file.
            oOpenFileDialog.DefaultExt = "aitb";
            oOpenFileDialog.Filter = "ArchiveIT! backup|*.aitb|All files|*.*";
            if (oOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                tbxBackupPath.Text = oOpenFileDialog.FileName;
            }
            oOpenFileDialog.Dispose();
            oOpenFileDialog = null;
        }
        
        private void tbxDatabaseName_TextChanged(object sender, EventArgs e)
        {
            // Each of the three handlers updates its own flag and then enables Restore only if the
            // other two flags are also true. Clearing any one field disables the button at once.
            if (tbxDatabaseName.Text.Length >= 3)
            {
                bDbName = true;
                if (bRecent && bServer)
                    bwsRestore.Enabled = true;
                else
                    bwsRestore.Enabled = false;
            }
            else
            {
                bDbName = false;
                bwsRestore.Enabled = false;
            }
        }

        private void tbxBackupPath_TextChanged(object sender, EventArgs e)
        {
            // Only checks that the path is non-empty; whether the file exists is checked on click.
            if (tbxBackupPath.Text.Length > 0)
            {
                bRecent = true;
                if (bDbName && bServer)
                    bwsRestore.Enabled = true;
                else
                    bwsRestore.Enabled = false;
            }
            else
            {
                bRecent = false;
                bwsRestore.Enabled = false;
            }
        }
        
        private void cbxServerName_TextChanged(object sender, EventArgs e)
        {
            // Text covers both a typed name and a name picked from the list.
            if (cbxServerName.Text.Length > 0)
            {
                bServer = true;
                if (bDbName && bRecent)
                    bwsRestore.Enabled = true;
                else
                    bwsRestore.Enabled = false;
            }
            else
            {
                bServer = false;
                bwsRestore.Enabled = false;
            }
        }

        #endregion
    }
}
