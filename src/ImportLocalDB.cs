/*
 * Builds a dialog that copies a local database file onto a remote server under a new name. Load
 * fills the path and server combos from RECENT.DAT, and the Import button stays disabled until all
 * three TextChanged flags are set. The import click then tests the server connection and checks
 * the admin password. After that it backs the local file up to a cache file, restores that backup
 * on the server, adds the extra fields and tables to the restored copy, clears its stored password
 * and registers it. Each step opens and closes its own DataBase connections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Personal_Archive.Properties;
using System.IO;
using Crownwood.DotNetMagic.Docking;

namespace renlevik
{
    public class ImportLocalDB : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ToolTip tooltipUserLogin;
        private System.Windows.Forms.SplitContainer scTypePassword;
        private System.Windows.Forms.ComboBox cbxRecent;
        private PimpedButton bwsLocal;
        private System.Windows.Forms.Label lblServerName;
        private System.Windows.Forms.Label lblDatabasePath;
        private System.Windows.Forms.ComboBox cbxServerName;
        private System.Windows.Forms.TextBox tbxDatabaseName;
        private System.Windows.Forms.Label lblDatabaseName;
        private System.Windows.Forms.Button bwsImport;
        private System.Windows.Forms.Button bwsCancel;
        private System.Windows.Forms.TextBox tbxAdminPassword;
        private System.Windows.Forms.Label lblPassword;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.RightToLeft = Program.rightLeft;
            this.components = new System.ComponentModel.Container();
            this.tooltipUserLogin = new System.Windows.Forms.ToolTip(this.components);
            this.scTypePassword = new System.Windows.Forms.SplitContainer();
            this.tbxAdminPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblDatabaseName = new System.Windows.Forms.Label();
            this.tbxDatabaseName = new System.Windows.Forms.TextBox();
            this.cbxServerName = new System.Windows.Forms.ComboBox();
            this.lblServerName = new System.Windows.Forms.Label();
            this.lblDatabasePath = new System.Windows.Forms.Label();
            this.bwsLocal = new PimpedButton();
            this.cbxRecent = new System.Windows.Forms.ComboBox();
            this.bwsCancel = new System.Windows.Forms.Button();
            this.bwsImport = new System.Windows.Forms.Button();
            this.scTypePassword.Panel1.SuspendLayout();
            this.scTypePassword.Panel2.SuspendLayout();
            this.scTypePassword.SuspendLayout();
            this.SuspendLayout();
            //
            // tooltipUserLogin
            //
            this.tooltipUserLogin.IsBalloon = true;
            //
            // scTypePassword
            //
            this.scTypePassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scTypePassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scTypePassword.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scTypePassword.IsSplitterFixed = true;
            this.scTypePassword.Location = new System.Drawing.Point(8, 8);
            this.scTypePassword.Name = "scTypePassword";
            this.scTypePassword.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scTypePassword.Panel1
            // 
            this.scTypePassword.Panel1.Controls.Add(this.tbxAdminPassword);
            this.scTypePassword.Panel1.Controls.Add(this.lblPassword);
            this.scTypePassword.Panel1.Controls.Add(this.lblDatabaseName);
            this.scTypePassword.Panel1.Controls.Add(this.tbxDatabaseName);
            this.scTypePassword.Panel1.Controls.Add(this.cbxServerName);
            this.scTypePassword.Panel1.Controls.Add(this.lblServerName);
            this.scTypePassword.Panel1.Controls.Add(this.lblDatabasePath);
            this.scTypePassword.Panel1.Controls.Add(this.bwsLocal);
            this.scTypePassword.Panel1.Controls.Add(this.cbxRecent);
            this.scTypePassword.Panel1MinSize = 50;
            // 
            // scTypePassword.Panel2
            // 
            this.scTypePassword.Panel2.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.scTypePassword.Panel2.Controls.Add(this.bwsCancel);
            this.scTypePassword.Panel2.Controls.Add(this.bwsImport);
            this.scTypePassword.Size = new System.Drawing.Size(296, 287);
            this.scTypePassword.SplitterDistance = 247;
            this.scTypePassword.TabIndex = 7;
            //
            // tbxAdminPassword
            //
            this.tbxAdminPassword.Location = new System.Drawing.Point(12, 202);
            this.tbxAdminPassword.Name = "tbxAdminPassword";
            this.tbxAdminPassword.Size = new System.Drawing.Size(249, 21);
            this.tbxAdminPassword.TabIndex = 25;
            this.tbxAdminPassword.UseSystemPasswordChar = true;
            //
            //  lblPassword
            //
            this.lblPassword.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(46,61,92);
            this.lblPassword.Location = new System.Drawing.Point(9, 177);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(264, 19);
            this.lblPassword.TabIndex = 24;
            this.lblPassword.Text = "Admin Password:";
            //
            // lblDatabaseName
            //
            this.lblDatabaseName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblDatabaseName.ForeColor = System.Drawing.Color.FromArgb(46,61,92);
            this.lblDatabaseName.Location = new System.Drawing.Point(9, 118);
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.lblDatabaseName.Size = new System.Drawing.Size(264, 19);
            this.lblDatabaseName.TabIndex = 23;
            this.lblDatabaseName.Text = "Database name:";
            //
            // tbxDatabaseName
            //
            this.tbxDatabaseName.Location = new System.Drawing.Point(12, 140);
            this.tbxDatabaseName.Name = "tbxDatabaseName";
            this.tbxDatabaseName.Size = new System.Drawing.Size(249, 21);
            this.tbxDatabaseName.TabIndex = 22;
            this.tbxDatabaseName.TextChanged += new System.EventHandler(this.tbxDatabaseName_TextChanged);
            // 
            // cbxServerName
            // 
            this.cbxServerName.FormattingEnabled = true;
            this.cbxServerName.Location = new System.Drawing.Point(12, 82);
            this.cbxServerName.Name = "cbxServerName";
            this.cbxServerName.Size = new System.Drawing.Size(249, 21);
            this.cbxServerName.TabIndex = 21;
            this.cbxServerName.TextChanged += new System.EventHandler(this.cbxServerName_TextChanged);
            //
            // lblServerName
            //
            this.lblServerName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblServerName.ForeColor = System.Drawing.Color.FromArgb(46,61,92);
            this.lblServerName.Location = new System.Drawing.Point(9, 60);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(264, 19);
            this.lblServerName.TabIndex = 20;
            this.lblServerName.Text = "Server name:";
            //
            // lblDatabasePath
            //
            this.lblDatabasePath.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            this.lblDatabasePath.ForeColor = System.Drawing.Color.FromArgb(46,61,92);
            this.lblDatabasePath.Location = new System.Drawing.Point(9, 9);
            this.lblDatabasePath.Name = "lblDatabasePath";
            this.lblDatabasePath.Size = new System.Drawing.Size(264, 19);
            this.lblDatabasePath.TabIndex = 19;
            this.lblDatabasePath.Text = "Path to local database:";
            //
            // bwsLocal
            //
            this.bwsLocal.AlwaysDrawBorder = true;
            this.bwsLocal.Image = Resources.ico_search;
            this.bwsLocal.Location = new System.Drawing.Point(263, 30);
            this.bwsLocal.Name = "bwsLocal";
            this.bwsLocal.Size = new System.Drawing.Size(21, 21);
            this.bwsLocal.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsLocal.TabIndex = 18;
            this.bwsLocal.TextColor = System.Drawing.Color.FromArgb(46,61,92);
            this.bwsLocal.ToolTip = "";
            this.bwsLocal.Click += new System.EventHandler(this.bwsLocal_Click);
            // 
            // cbxRecent
            // 
            this.cbxRecent.FormattingEnabled = true;
            this.cbxRecent.Location = new System.Drawing.Point(12, 31);
            this.cbxRecent.Name = "cbxRecent";
            this.cbxRecent.Size = new System.Drawing.Size(249, 21);
            this.cbxRecent.TabIndex = 0;
            this.cbxRecent.TextChanged += new System.EventHandler(this.cbxRecent_TextChanged);
            // 
            // bwsCancel
            // 
            this.bwsCancel.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancel.FlatAppearance.BorderSize = 0;
            this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsCancel.ForeColor = System.Drawing.Color.White;
            this.bwsCancel.Image = global::Personal_Archive.Properties.Resources.btn_cancel;
            this.bwsCancel.ImageAlign = ContentAlignment.MiddleRight;
            this.bwsCancel.Location = new System.Drawing.Point(147, 1);
            this.bwsCancel.Margin = new System.Windows.Forms.Padding(0);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new System.Drawing.Size(147, 33);
            this.bwsCancel.TabIndex = 5;
            this.bwsCancel.Text = "  Cancel";
            this.bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsCancel.UseVisualStyleBackColor = false;
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // bwsImport
            // 
            this.bwsImport.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsImport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsImport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsImport.ForeColor = System.Drawing.Color.White;
            this.bwsImport.Image = global::Personal_Archive.Properties.Resources.btn_save23x23;
            this.bwsImport.ImageAlign = ContentAlignment.MiddleRight;
            this.bwsImport.Location = new System.Drawing.Point(0, 1);
            this.bwsImport.Margin = new System.Windows.Forms.Padding(0);
            this.bwsImport.Name = "bwsImport";
            this.bwsImport.Size = new System.Drawing.Size(147, 34);
            this.bwsImport.TabIndex = 4;
            this.bwsImport.Text = "  Change";
            this.bwsImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsImport.UseVisualStyleBackColor = false;
            this.bwsImport.Click += new System.EventHandler(this.bwsImport_Click);
            //
            // ImportLocalDB
            //
            this.AcceptButton = this.bwsImport;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(235,234,234);
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(312, 303);
            this.Controls.Add(this.scTypePassword);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportLocalDB";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Local Database";
            this.Load += new System.EventHandler(this.ImportLocalDB_Load);
            this.scTypePassword.Panel1.ResumeLayout(false);
            this.scTypePassword.Panel1.PerformLayout();
            this.scTypePassword.Panel2.ResumeLayout(false);
            this.scTypePassword.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private Dictionary<string, string> dctUsers = new Dictionary<string, string>();
        
        public ImportLocalDB()
        {
            InitializeComponent();
            // In right-to-left mode the form mirrors its layout, so the inputs move to x=27 and
            // the browse button to x=2, putting the button on the leading side; Cancel and Change
            // also swap places.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                RightToLeftLayout = true;
                this.cbxServerName.Location = new System.Drawing.Point(27, 82);
                this.cbxRecent.Location = new System.Drawing.Point(27, 31);
                this.tbxDatabaseName.Location = new System.Drawing.Point(27, 140);
                tbxAdminPassword.Location = new Point(27, 202);
                bwsLocal.Location = new System.Drawing.Point(2, 30);
                this.bwsCancel.Location = new System.Drawing.Point(1, 1);
                this.bwsImport.Location = new System.Drawing.Point(147, 1);
            }
            // Runs after InitializeComponent so the localized strings overwrite the designer's
            // English texts.
            LoadLang();
        }
        private void ImportLocalDB_Load(object sender, EventArgs e)
        {
            LoadCbx();
            // Import starts disabled because none of the three flags is set yet; only the
            // TextChanged handlers below can enable it.
            bwsImport.Enabled = false;
        }
        #region declarate
        /// <summary>
        /// Each flag is owned by one TextChanged handler, and Import is enabled only while all
        /// three are true.
        /// </summary>
        private bool bRecent = false;
        private bool bServer = false;
        private bool bDbName = false;
        #endregion
        #region langs
        private void LoadLang()
        {
            Text = DataLang.SelectLang("ImportLocalDB", "ImportLocalDB");
            bwsImport.Text = "  " + DataLang.SelectLang("ImportLocalDatabase", "bwsImport");
            bwsCancel.Text = "  " + DataLang.SelectLang("ImportLocalDatabase", "bwsCancel");
            lblDatabasePath.Text = DataLang.SelectLang("ImportLocalDatabase", "lblDatabasePath");
            lblServerName.Text = DataLang.SelectLang("ImportLocalDatabase", "lblServerName");
            lblDatabaseName.Text = DataLang.SelectLang("ImportLocalDatabase", "lblDatabaseName");
            lblPassword.Text = DataLang.SelectLang("Password", "AdminPassword");
        }
        #endregion
        #region LoadFunctions

        private void LoadCbx()
        {

            // Recent entries come from the RECENT.DAT file in the application folder.
            var db = new DataBase(Program.AppDir + "\\RECENT.DAT", DataBase.DataBaseType.Recent);
            // Paths are sorted by LAST_OPENED then OPEN_TIME ascending, so the newest rows are at
            // the end of dtTable.
            db.SelectRows("PATH", "RECENT_DATABASES", "PATH<>'' ORDER BY LAST_OPENED,OPEN_TIME ASC");
            // Walks backward over at most the last ten rows, newest first: with 25 rows i goes 24
            // down to 15, and with 3 rows it goes 2, 1, 0.
            for (int i = db.dtTable.Rows.Count - 1; ((i > db.dtTable.Rows.Count - 11) && (i >= 0)); i--)
            {
                // Paths whose file no longer exists are skipped, so the list can show fewer than
                // ten entries.
                if (File.Exists(db.dtTable.Rows[i].ItemArray[0].ToString()))
                {
                    cbxRecent.Items.Add(db.dtTable.Rows[i].ItemArray[0].ToString());
                }
            }
            // Reuses the same connection for a second query; the server combo gets the distinct
            // server names of remote entries.
            db.SelectRows("DISTINCT SERVER_NAME", "RECENT_DATABASES", "SERVER_TYPE='Remote'");
            foreach (DataRow row in db.dtTable.Rows)
            {
                 cbxServerName.Items.Add(row[0].ToString());           
            }
            db.Dispose();
            db = null;
        }

        #endregion
        #region buttons
        private void bwsCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void bwsImport_Click(object sender, EventArgs e)
        {
            var server = cbxServerName.Text;
            // Called on the server before the USERGROUP connection test below.
            CreateRemoteDataBase.CreateUserDataBase(server);
            // The connection string has the form server:directory plus USERGROUP; if it fails the
            // user sees an error and nothing else runs.
            if (!DB.TryConnectToDatabase(server + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup))
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("SaveDatabaseOption","CantConnectP1") + " " + server + ". " + DataLang.SelectLang("SaveDatabaseOption","CantConnectP2"), AIMsg.AIMsgButtons.Ok);
                return;
            }
            // The typed password is MD5-hashed and compared as a string with the stored
            // USERPASSWORD of login 'admin'; Rows[0] expects that row to exist.
            var strMd5Hash = HashPassword.getMd5Hash(tbxAdminPassword.Text);
            var db = new DataBase(server + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);
            db.SelectRows("USERPASSWORD", "USERTABLE", "LOGIN='admin'");
            var adminRealPassword = db.dtTable.Rows[0].ItemArray[0].ToString();
            if (strMd5Hash != adminRealPassword)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("Password","IncorrectAdminPassword"), AIMsg.AIMsgButtons.Ok);
                return;
            }
            var fbBackupRestore = new FbBackupRestore();
            // The local file picked in cbxRecent is backed up to cache\tempBackup.aitdb, and that
            // file is the source for the restore below.
            var bCreateBackup = fbBackupRestore.Backup(cbxRecent.Text, Program.AppDir + "\\cache\\tempBackup.aitdb");
            if (bCreateBackup == false)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("ImportLocalDatabase", "ImportLocalDatabaseUnsuccessful"), AIMsg.AIMsgButtons.Ok);
                return;
            }
            bool bSuccess;
            // 3050 is the default Firebird port, so the target omits the port; otherwise it takes
            // the server/port:path form, e.g. server srv, port 3051, name arch gives srv/3051:
            // followed by the directory and arch.
            if (DB.sPort == "3050")
                bSuccess = fbBackupRestore.RestoreGBak(cbxServerName.Text + ":" + DB.sDirectory + tbxDatabaseName.Text, Program.AppDir + "\\cache\\tempBackup.aitdb");
            else
                bSuccess = fbBackupRestore.RestoreGBak(cbxServerName.Text + "/" + DB.sPort + ":" + DB.sDirectory + tbxDatabaseName.Text, Program.AppDir + "\\cache\\tempBackup.aitdb");
            if (bSuccess == false)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("ImportLocalDatabase", "ImportLocalDatabaseUnsuccessful2"), AIMsg.AIMsgButtons.Ok);
                return;
            }
            // The restored copy is upgraded in this order: UTIME fields, then new tables, then the
            // password is cleared. Each of these steps uses the server:directory+name path.
            AddRemoteFields(cbxServerName.Text + ":" + DB.sDirectory + tbxDatabaseName.Text);
            AddRemoteTables(cbxServerName.Text + ":" + DB.sDirectory + tbxDatabaseName.Text);
            ClearPassword(cbxServerName.Text + ":" + DB.sDirectory + tbxDatabaseName.Text);
            
            // This connection serves only to read the server time, which is stored with the CREATE
            // entry when the database is registered.
            var dataBase = new DataBase(cbxServerName.Text + ":" + DB.sDirectory + tbxDatabaseName.Text, DataBase.DataBaseType.OtherRemote);
            CreateRemoteDataBase.AddDatabaseToTable(cbxServerName.Text, cbxServerName.Text + ":" + DB.sDirectory + tbxDatabaseName.Text, tbxDatabaseName.Text, "CREATE", dataBase.GetTime().ToString());
            dataBase.fbConnection.Close();
            dataBase.Dispose();
            dataBase = null;
            AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("ImportLocalDatabase", "ImportLocalDatabaseSuccessful"), AIMsg.AIMsgButtons.Ok);
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Writes an empty value into the PASS column of DBPARAMS in the restored database, then
        /// closes and disposes the connection.
        /// </summary>
        private void ClearPassword(string sPath)
        {
            var dataBase = new DataBase(sPath, DataBase.DataBaseType.OtherRemote);
            dataBase.UpdateTable("DBPARAMS","PASS","");
            dataBase.CloseCon();
            dataBase.Dispose();
            dataBase = null;
        }
        private void AddRemoteFields(string sPath)
        {
            // Two connections are used so that the per-table SelectRows on baseFields does not
            // replace the TYPY list that sTypes is iterating.
            var sTypes = new DataBase(sPath, DataBase.DataBaseType.OtherRemote);
            var baseFields = new DataBase(sPath, DataBase.DataBaseType.OtherRemote);
            sTypes.SelectRows("NAME","TYPY");
            // The server time is read once, so every table that gains UTIME gets the same
            // timestamp.
            DateTime dTime = sTypes.GetTime();

            foreach (DataRow row in sTypes.dtTable.Rows)
            {
                // Each NAME in TYPY is a table name; SELECT * is used only to check whether the
                // result has a UTIME column.
                baseFields.SelectRows("*",row[0].ToString());
                if (baseFields.dtTable.Columns.IndexOf("UTIME") < 0)
                {
                    // Tables that already have UTIME are left untouched; the others get a
                    // TIMESTAMP column filled with dTime.
                    baseFields.ExecQuery("ALTER TABLE " + row[0].ToString() + " ADD  UTIME TIMESTAMP");
                    baseFields.UpdateTable(row[0].ToString(), "UTIME", dTime.ToString());
                }
            }
            // The DBPARAMS NAME value is set to the new database name typed by the user.
            baseFields.UpdateTable("DBPARAMS", "NAME", tbxDatabaseName.Text);
            sTypes.CloseCon();
            sTypes.Dispose();
            sTypes = null;
            baseFields.CloseCon();
            baseFields.Dispose();
            baseFields = null;
        }
        private void AddRemoteTables(string sPath)
        {
            // As in AddRemoteFields, one connection reads (tbTypes) and the other writes (tbNew),
            // so the reads are not overwritten mid-loop.
            var tbTypes = new DataBase(sPath, DataBase.DataBaseType.OtherRemote);
            var tbNew = new DataBase(sPath, DataBase.DataBaseType.OtherRemote);
            var query = " CREATE TABLE TYPE_FIELD_PATTERN ( NAME  VARCHAR(100) NOT NULL, FIELDTYPE        VARCHAR(10) NOT NULL, FIELD         VARCHAR(100) NOT NULL, VIS           VARCHAR(8), WIDTH         VARCHAR(10), SPECIALOWNER  VARCHAR(20), DEFAULTFIELD  SMALLINT, WAR           SMALLINT, USERNAME      VARCHAR(512))";
            // TYPE_FIELD_PATTERN is created with the same nine columns as TYPE_FIELD and filled
            // with a row-by-row copy of it, each value passed as a string.
            tbNew.ExecQuery(query);
            tbTypes.SelectRows("NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME", "TYPE_FIELD");
            foreach (DataRow row in tbTypes.dtTable.Rows)
            {
                tbNew.InsertRow("TYPE_FIELD_PATTERN", new[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" }, new[] { row[0].ToString(), row[1].ToString(), row[2].ToString(), row[3].ToString(), row[4].ToString(), row[5].ToString(), row[6].ToString(), row[7].ToString(), row[8].ToString() });
            }
            
            query = "ALTER TABLE TYPE_FIELD ADD LOGIN VARCHAR(30)";
            // LOGIN is added to TYPE_FIELD only when the SELECT * result lacks it, and its new
            // values are set to 'admin'.
            tbNew.SelectRows("*", "TYPE_FIELD");
            if (tbNew.dtTable.Columns.IndexOf("LOGIN") < 0)
            {
                tbNew.ExecQuery(query);
                tbNew.UpdateTable("TYPE_FIELD", "LOGIN", "admin");
            }
            
            query = "CREATE TABLE PERMISSION ( FOL_BIND_ID VARCHAR(50) NOT NULL, GROUP_ID  VARCHAR(50) NOT NULL, ACCESSLEVEL SMALLINT NOT NULL, USERNAME      VARCHAR(512), ELEMENT_TYPE  VARCHAR(7))";
            tbNew.ExecQuery(query);
            query = "CREATE TABLE HISTORY ( OP1 VARCHAR(50), OP2        VARCHAR(50), OPERATION  VARCHAR(512), USERNAME   VARCHAR(30), OTIME      TIMESTAMP, DOCTYPE    VARCHAR(30))";
            tbNew.ExecQuery(query);
            
            query = "CREATE TABLE LOGGED_USERS ( LOGIN  VARCHAR(64), LOGGED_TIME  TIMESTAMP, IS_LOGGED    SMALLINT)";
            tbNew.ExecQuery(query);
            // Each binder gets one PERMISSION row granting admingroup access level 2, with element
            // type BINDERS and the binder's USERNAME.
            tbTypes.SelectRows("NAME, USERNAME", "BINDERS");
            foreach (DataRow row in tbTypes.dtTable.Rows)
            {
                tbNew.InsertRow("PERMISSION", new[] { "FOL_BIND_ID", "GROUP_ID", "ACCESSLEVEL", "USERNAME", "ELEMENT_TYPE" }, new[] { row[0].ToString(), "admingroup", "2", row[1].ToString(), "BINDERS" });                
            }
            
            tbTypes.Dispose();
            tbTypes.CloseCon();
            tbTypes = null;
            tbNew.Dispose();
            tbNew.CloseCon();
            tbNew = null;
        }
        
        private void bwsLocal_Click(object sender, EventArgs e)
        {
            // Setting cbxRecent.Text from the chosen file fires cbxRecent_TextChanged, so the
            // Import button state updates; cancelling the dialog leaves the text as it was.
            var ofdFolder = new OpenFileDialog();
            ofdFolder.DefaultExt = "aitdb";
            ofdFolder.Filter = DataLang.SelectLang("ArchiveIT", "ArchiveIT") + " database | *.aitdb|" + DataLang.SelectLang("ArchiveIT", "ArchiveIT") + " backup|*.aitb|All files|*.*";
            if (ofdFolder.ShowDialog() == DialogResult.OK)
            {
                cbxRecent.Text = ofdFolder.FileName;        
            }
            ofdFolder.Dispose();
            ofdFolder = null;
        }
        #endregion
        #region others

        private void tbxDatabaseName_TextChanged(object sender, EventArgs e)
        {
            // The name needs at least three characters: "ab" disables Import, and "abc" enables it
            // only if a path and a server are also filled in.
            if (tbxDatabaseName.Text.Length >= 3)
            {
                bDbName = true;
                if (bRecent && bServer)
                    bwsImport.Enabled = true;
                else 
                    bwsImport.Enabled = false;
            }
            else
            {
                bDbName = false;
                bwsImport.Enabled = false;
            }
        
        }

        private void cbxRecent_TextChanged(object sender, EventArgs e)
        {
            // Any non-empty path counts; whether the file exists is not checked here.
            if (cbxRecent.Text.Length > 0)
            {
                bRecent = true;
                if (bDbName && bServer)
                    bwsImport.Enabled = true;
                else
                    bwsImport.Enabled = false;
            }
            else
            {
                bRecent = false;
                bwsImport.Enabled = false;
            }
        }

        private void cbxServerName_TextChanged(object sender, EventArgs e)
        {
            // Any non-empty server text sets the flag, whether it was picked from the list or
            // typed.
            if (cbxServerName.Text.Length > 0)
            {
                bServer = true;
                if (bDbName && bRecent)
                    bwsImport.Enabled = true;
                else
                    bwsImport.Enabled = false;
            }
            else
            {
                bServer = false;
                bwsImport.Enabled = false;
            }

        }
        #endregion
    }
}
