/*
 * Lets the user pick a database to import, either a local file or a database on a remote server,
 * and for a remote one checks the login against the server's user table before accepting it. The
 * constructor loads saved logins and password hashes from the local USER.DAT file. The
 * server-choice combo switches the layout between remote and local modes and fills the lists from
 * RECENT.DAT. The login and password handlers keep bPasswordChange in step with whether the
 * password box holds the placeholder or typed text, and bwsImport_Click reads that flag to choose
 * which hash to compare. On success it sets sServer, sPath and sUser and ends the dialog with
 * DialogResult OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using Personal_Archive.Properties;
using System.Data;
using System.Data.SqlClient;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Common;
using FirebirdSql.Data.FirebirdClient;
namespace renlevik
{
    public class ImportShelfDatabaseForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblDatabaseName;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cbxRecent;
        private PimpedButton bwsLocal;
        private System.Windows.Forms.Label lblServerName;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.ComboBox cbxServerName;
        private System.Windows.Forms.ComboBox cbxServerChoice;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.CheckBox cbxRememberMe;
        private System.Windows.Forms.ComboBox cbxLogin;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button bwsImport;
        private System.Windows.Forms.Button bwsCancel;
        private System.Windows.Forms.PictureBox pbxWarning;

        /// <summary>
        /// Set by bwsImport_Click just before DialogResult becomes OK: sServer is "remote" or
        /// "local", and sPath is either "server:directory+name" or the chosen file path.
        /// </summary>
        public string sPath, sServer;
        private System.Drawing.Font fontForm;
        /// <summary>
        /// True when the password box holds text the user typed, false when it shows the
        /// ten-asterisk placeholder for a saved login; bwsImport_Click hashes the box only when
        /// this is true.
        /// </summary>
        private bool bPasswordChange;

        public string sUser = "";
        /// <summary>
        /// Maps each saved login to its stored password hash from LOCAL_USER, filled once in the
        /// constructor and used to fill in the password when the placeholder is shown.
        /// </summary>
        private Dictionary<string, string> dctUsers = new Dictionary<string, string>();

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; besides positions and styles it wires the combo, text box and button
        /// events that drive the password flag and the import logic.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pbxWarning = new System.Windows.Forms.PictureBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.cbxLogin = new System.Windows.Forms.ComboBox();
            this.cbxRememberMe = new System.Windows.Forms.CheckBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblServerName = new System.Windows.Forms.Label();
            this.lblServer = new System.Windows.Forms.Label();
            this.cbxServerName = new System.Windows.Forms.ComboBox();
            this.cbxServerChoice = new System.Windows.Forms.ComboBox();
            this.bwsLocal = new PimpedButton();
            this.cbxRecent = new System.Windows.Forms.ComboBox();
            this.lblDatabaseName = new System.Windows.Forms.Label();
            this.bwsImport = new System.Windows.Forms.Button();
            this.bwsCancel = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxWarning)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pbxWarning);
            this.panel1.Controls.Add(this.lblInfo);
            this.panel1.Controls.Add(this.cbxLogin);
            this.panel1.Controls.Add(this.cbxRememberMe);
            this.panel1.Controls.Add(this.lblPassword);
            this.panel1.Controls.Add(this.lblUser);
            this.panel1.Controls.Add(this.txtPassword);
            this.panel1.Controls.Add(this.lblServerName);
            this.panel1.Controls.Add(this.lblServer);
            this.panel1.Controls.Add(this.cbxServerName);
            this.panel1.Controls.Add(this.cbxServerChoice);
            this.panel1.Controls.Add(this.bwsLocal);
            this.panel1.Controls.Add(this.cbxRecent);
            this.panel1.Controls.Add(this.lblDatabaseName);
            this.panel1.Location = new System.Drawing.Point(8, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(289, 257);
            this.panel1.TabIndex = 0;
            // 
            // pbxWarning
            // 
            this.pbxWarning.BackgroundImage = Resources._48x48warning;
            this.pbxWarning.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbxWarning.Location = new System.Drawing.Point(14, 135);
            this.pbxWarning.Name = "pbxWarning";
            this.pbxWarning.Size = new System.Drawing.Size(32, 32);
            this.pbxWarning.TabIndex = 30;
            this.pbxWarning.TabStop = false;
            this.pbxWarning.Visible = false;
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblInfo.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lblInfo.Location = new System.Drawing.Point(55, 138);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(215, 27);
            this.lblInfo.TabIndex = 28;
            // 
            // cbxLogin
            // 
            this.cbxLogin.FormattingEnabled = true;
            this.cbxLogin.Location = new System.Drawing.Point(113, 171);
            this.cbxLogin.Name = "cbxLogin";
            this.cbxLogin.Size = new System.Drawing.Size(152, 21);
            this.cbxLogin.TabIndex = 27;
            this.cbxLogin.SelectedIndexChanged += new System.EventHandler(this.cbxLogin_SelectedIndexChanged);
            this.cbxLogin.TextChanged += new System.EventHandler(this.cbxLogin_TextChanged);
            // 
            // cbxRememberMe
            // 
            this.cbxRememberMe.AutoSize = true;
            this.cbxRememberMe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbxRememberMe.ForeColor = System.Drawing.Color.FromArgb(46, 62, 91);
            this.cbxRememberMe.Location = new System.Drawing.Point(50, 230);
            this.cbxRememberMe.Name = "cbxRememberMe";
            this.cbxRememberMe.Size = new System.Drawing.Size(215, 18);
            this.cbxRememberMe.TabIndex = 26;
            this.cbxRememberMe.Text = "Remember login and password";
            this.cbxRememberMe.UseVisualStyleBackColor = true;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(46, 62, 91);
            this.lblPassword.Location = new System.Drawing.Point(19, 204);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(70, 14);
            this.lblPassword.TabIndex = 25;
            this.lblPassword.Text = "password:";
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblUser.ForeColor = System.Drawing.Color.FromArgb(46, 62, 91);
            this.lblUser.Location = new System.Drawing.Point(18, 174);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(82, 14);
            this.lblUser.TabIndex = 24;
            this.lblUser.Text = "użytkownik:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(113, 204);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(152, 20);
            this.txtPassword.TabIndex = 23;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            // 
            // lblServerName
            // 
            this.lblServerName.AutoSize = true;
            this.lblServerName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblServerName.ForeColor = System.Drawing.Color.FromArgb(46, 62, 91);
            this.lblServerName.Location = new System.Drawing.Point(154, 22);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(83, 14);
            this.lblServerName.TabIndex = 21;
            this.lblServerName.Text = "Server Name";
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblServer.ForeColor = System.Drawing.Color.FromArgb(46, 62, 91);
            this.lblServer.Location = new System.Drawing.Point(14, 22);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(46, 14);
            this.lblServer.TabIndex = 20;
            this.lblServer.Text = "Server";
            // 
            // cbxServerName
            // 
            this.cbxServerName.FormattingEnabled = true;
            this.cbxServerName.Location = new System.Drawing.Point(154, 41);
            this.cbxServerName.Name = "cbxServerName";
            this.cbxServerName.Size = new System.Drawing.Size(121, 21);
            this.cbxServerName.TabIndex = 19;
            this.cbxServerName.SelectedIndexChanged += new System.EventHandler(this.cbxServerName_SelectedIndexChanged);
            // 
            // cbxServerChoice
            // 
            this.cbxServerChoice.FormattingEnabled = true;
            this.cbxServerChoice.Location = new System.Drawing.Point(14, 41);
            this.cbxServerChoice.Name = "cbxServerChoice";
            this.cbxServerChoice.Size = new System.Drawing.Size(121, 21);
            this.cbxServerChoice.TabIndex = 18;
            this.cbxServerChoice.SelectedIndexChanged += new System.EventHandler(this.cbxServerChoice_SelectedIndexChanged);
            // 
            // bwsLocal
            // 
            this.bwsLocal.AlwaysDrawBorder = true;
            this.bwsLocal.Image = Resources.ico_search;
            this.bwsLocal.Location = new System.Drawing.Point(251, 108);
            this.bwsLocal.Name = "bwsLocal";
            this.bwsLocal.Size = new System.Drawing.Size(21, 21);
            this.bwsLocal.Style = Crownwood.DotNetMagic.Common.VisualStyle.Office2003;
            this.bwsLocal.TabIndex = 17;
            this.bwsLocal.TextColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.bwsLocal.ToolTip = "";
            this.bwsLocal.Click += new System.EventHandler(this.pimpedButton2_Click);
            // 
            // cbxRecent
            // 
            this.cbxRecent.FormattingEnabled = true;
            this.cbxRecent.Location = new System.Drawing.Point(14, 107);
            this.cbxRecent.MaxDropDownItems = 10;
            this.cbxRecent.MaxLength = 128;
            this.cbxRecent.Name = "cbxRecent";
            this.cbxRecent.Size = new System.Drawing.Size(231, 21);
            this.cbxRecent.TabIndex = 15;
            // 
            // lblDatabaseName
            // 
            this.lblDatabaseName.AutoSize = true;
            this.lblDatabaseName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDatabaseName.ForeColor = System.Drawing.Color.FromArgb(46, 62, 91);
            this.lblDatabaseName.Location = new System.Drawing.Point(11, 91);
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.lblDatabaseName.Size = new System.Drawing.Size(118, 14);
            this.lblDatabaseName.TabIndex = 4;
            this.lblDatabaseName.Text = "Path to database:";
            // 
            // bwsImport
            // 
            this.bwsImport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsImport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsImport.ForeColor = System.Drawing.Color.White;
            this.bwsImport.Image = Resources.btn_open;
            this.bwsImport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsImport.Location = new System.Drawing.Point(1, 0);
            this.bwsImport.Margin = new System.Windows.Forms.Padding(0);
            this.bwsImport.Name = "bwsImport";
            this.bwsImport.Size = new System.Drawing.Size(143, 33);
            this.bwsImport.TabIndex = 1;
            this.bwsImport.Text = "  Import";
            this.bwsImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsImport.UseVisualStyleBackColor = true;
            this.bwsImport.Click += new System.EventHandler(this.bwsImport_Click);
            // 
            // bwsCancel
            // 
            this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsCancel.ForeColor = System.Drawing.Color.White;
            this.bwsCancel.Image = Resources.btn_cancel;
            this.bwsCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsCancel.Location = new System.Drawing.Point(144, 0);
            this.bwsCancel.Margin = new System.Windows.Forms.Padding(0);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new System.Drawing.Size(142, 33);
            this.bwsCancel.TabIndex = 0;
            this.bwsCancel.Text = "  Cancel";
            this.bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsCancel.UseVisualStyleBackColor = true;
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = Resources.gorny_panel;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.bwsImport);
            this.panel2.Controls.Add(this.bwsCancel);
            this.panel2.Location = new System.Drawing.Point(8, 273);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(289, 35);
            this.panel2.TabIndex = 8;
            // 
            // ImportShelfDatabaseForm
            // 
            this.AcceptButton = this.bwsImport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(302, 311);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportDatabaseForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Contacts from Database";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxWarning)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public ImportShelfDatabaseForm()
        {
            InitializeComponent();
            LoadLang();

            // Reads the remembered logins; a login that appears twice in LOCAL_USER would make
            // Dictionary.Add throw here.
            DataBase dbLocal = new DataBase(Program.AppDir + "\\USER.DAT", DataBase.DataBaseType.LocalUsers);
            dbLocal.SelectRows("USER_LOGIN, USER_PASSWORD", "LOCAL_USER");
            foreach (DataRow drRow in dbLocal.dtTable.Rows)
            {
                dctUsers.Add(drRow[0].ToString(), drRow[1].ToString());

                cbxLogin.Items.Add(drRow[0].ToString());
            }

            // Selecting the first login raises cbxLogin_SelectedIndexChanged, so the placeholder
            // is shown and the stored hash will be used unless the user types a new password.
            if (cbxLogin.Items.Count > 0) cbxLogin.SelectedIndex = 0;

            dbLocal.Dispose();
            dbLocal = null;

            cbxServerChoice.Items.Add(DataLang.SelectLang("OpenDatabaseForm", "Remote"));
            cbxServerChoice.Items.Add(DataLang.SelectLang("OpenDatabaseForm", "Local"));
            // Setting the index raises cbxServerChoice_SelectedIndexChanged, which builds the
            // remote layout; the block below may switch to local mode and lock the choice.
            cbxServerChoice.SelectedIndex = 0;

            if (!Program.CheckIfProgramIsFull())
            {
                cbxServerChoice.SelectedIndex = 1;
                cbxServerChoice.Enabled = false;
            }

            this.TopMost = true;
        }

        public void LoadLang()
        {
            lblDatabaseName.Text = DataLang.SelectLang("OpenDatabaseForm", "lblDatabaseName");
            lblServer.Text = DataLang.SelectLang("OpenDatabaseForm", "lblServer");
            lblServerName.Text = DataLang.SelectLang("OpenDatabaseForm", "lblServerName");

            bwsImport.Text = "  " + DataLang.SelectLang("ImportDatabaseForm", "bwsImport");

            bwsCancel.Text = "  " + DataLang.SelectLang("OpenDatabaseForm", "bwsCancel");
            cbxRememberMe.Text = DataLang.SelectLang("OpenDatabaseForm", "cbxRememberMe");

            this.Text = DataLang.SelectLang("ImportDatabaseForm", "ImportDatabase");

            lblInfo.Text = DataLang.SelectLang("UserLogin", "lblTypeLogin");
        }

        private void bwsCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void bwsImport_Click(object sender, EventArgs e)
        {
            // Index 0 is the remote entry added first in the constructor; any other index takes
            // the local branch, which skips the credential check.
            if (cbxServerChoice.SelectedIndex == 0)
            {
                sServer = "remote";
                // The global DB.sDatabaseLocalization is switched to "Remote" for the connections
                // below, and the old value in s is put back on every exit from this branch.
                string s = DB.sDatabaseLocalization;
                DB.sDatabaseLocalization = "Remote";
                // The user database is addressed as "server:directory" + USERGROUP, and the
                // database being imported is addressed the same way further down.
                DataBase dbDatabaseUser = new DataBase(cbxServerName.Text + ":" +  DB.sDirectory + "USERGROUP" , DataBase.DataBaseType.UserGroup);

                if (dbDatabaseUser.fbConnection == null || dbDatabaseUser.boolDisposed)
                {
                    AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("Connect", "ConnectFailedP1") + " " + cbxServerName.Text + " " + DataLang.SelectLang("Connect", "ConnectFailedP2"), AIMsg.AIMsgButtons.Ok);
                    DB.sDatabaseLocalization = s;
                    return;
                }

                DataBase dbMain;
                
                DataBase dbLocal = new DataBase(Program.AppDir + "\\USER.DAT", DataBase.DataBaseType.LocalUsers);

                string sHashPassword = "";

                // Without a typed password, the saved hash for the login is used; an unsaved login
                // leaves the hash empty, which matches only an empty stored password.
                if (!bPasswordChange)
                {
                    if (dctUsers.ContainsKey(cbxLogin.Text))
                    {
                        sHashPassword = dctUsers[cbxLogin.Text]; 
                    }
                }
                else if(bPasswordChange)
                {
                    string sPassword = txtPassword.Text;
                    sHashPassword = HashPassword.getMd5Hash(sPassword);                    
                }

                // Doubles single quotes so the login can sit inside the quoted SQL literals used
                // below.
                string sSafeLogin = cbxLogin.Text.Replace("'", "''");
                
                int iRows = dbDatabaseUser.SelectRows("LOGIN, USERPASSWORD", "USERTABLE", "LOGIN='" + sSafeLogin + "'");

                if (iRows == 0)
                {
                    lblInfo.Text = DataLang.SelectLang("UserLogin", "LoginPasswordIncorrect");
                    pbxWarning.Visible = true;
                }
                else if (sHashPassword == dbDatabaseUser.dtTable.Rows[0].ItemArray[1].ToString())
                {
                    dbMain = new DataBase(cbxServerName.Text + ":" + DB.sDirectory + cbxRecent.Text, DataBase.DataBaseType.OtherRemote);

                    if (dbMain.boolDisposed)
                    {
                        DB.sDatabaseLocalization = s;
                        return;
                    }

                    DataBase dbTMP = new DataBase(cbxServerName.Text + ":" + DB.sDirectory + cbxRecent.Text, DataBase.DataBaseType.Document);

                    DateTime d = dbTMP.GetTime();
                    // Date parts are joined without zero padding, so a minute of 9 is written as
                    // "9" rather than "09".
                    string sTime = d.Year.ToString() + "-" + d.Month.ToString() + "-" + d.Day.ToString() + " " + d.Hour.ToString() + ":" + d.Minute.ToString() + ":" + d.Second.ToString();

                    int iRow = dbMain.SelectRows("LOGIN, LOGGED_TIME, IS_LOGGED", "LOGGED_USERS", "LOGIN='" + sSafeLogin + "'");

                    // With no LOGGED_USERS row for this login, one is created marked as logged in
                    // at the server time.
                    if (iRow == 0)
                    {
                        dbMain.InsertRow("LOGGED_USERS", new string[] { "LOGIN", "LOGGED_TIME", "IS_LOGGED" }, new string[] { cbxLogin.Text, sTime, "1" });
                    }
                    else
                    {
                        DateTime localDate = dbTMP.GetTime();
                        string sLocalTime = localDate.Year.ToString() + "-" + localDate.Month.ToString() + "-" + localDate.Day.ToString() + " " + localDate.Hour.ToString() + ":" + localDate.Minute.ToString() + ":" + localDate.Second.ToString();

                        // Column 2 is IS_LOGGED and column 1 is LOGGED_TIME, both from the row
                        // selected above.
                        if (dbMain.dtTable.Rows[0].ItemArray[2].ToString() == "1")
                        {
                            DateTime loggedTime = DateTime.Parse(dbMain.dtTable.Rows[0].ItemArray[1].ToString());


                            // A session counts as active for two minutes after LOGGED_TIME; for
                            // example, logged at 10:00:00 and checked at 10:01:30 gives 10:02:00 >
                            // 10:01:30, so the import is refused, while a check at 10:03:00 lets
                            // it proceed.
                            if (loggedTime.AddMinutes(2) > localDate)
                            {
                                lblInfo.Text = DataLang.SelectLang("AlreadyLoggedIn", "AlreadyLoggedIn");
                                pbxWarning.Visible = true;
                                dbMain.Dispose();
                                dbMain.CloseCon();
                                dbTMP.Dispose();

                                DB.sDatabaseLocalization = s;
                                return;
                            }
                        }

                        dbMain.Dispose();
                        dbMain.CloseCon();
                        dbTMP.Dispose();
                    }

                    // Reached by both the new-row and the stale-session paths; from here on the
                    // form reports success and fills in its outputs.
                    this.DialogResult = DialogResult.OK;

                    sUser = cbxLogin.Text;
                    UserData.sUserLogin = cbxLogin.Text;
                    UserData.sUserPassword = txtPassword.Text;

                    sPath = cbxServerName.Text + ":" + DB.sDirectory + cbxRecent.Text;
                    
                    // Stores the same hash that passed the check, inserting a row for a new login
                    // or replacing the hash of a known one.
                    if (cbxRememberMe.Checked)
                    {
                        if (!dctUsers.ContainsKey(cbxLogin.Text))
                        {
                            dbLocal.InsertRow("LOCAL_USER", new string[] { "USER_LOGIN", "USER_PASSWORD" }, new string[] { cbxLogin.Text, sHashPassword });
                        }
                        else
                        {
                            dbLocal.UpdateTable("LOCAL_USER", "USER_PASSWORD", sHashPassword, "USER_LOGIN='" + sSafeLogin + "'");
                        }
                    }
                }
                else
                {
                    lblInfo.Text = DataLang.SelectLang("UserLogin", "LoginPasswordIncorrect");
                    pbxWarning.Visible = true;
                }

                dbLocal.Dispose();
                dbLocal = null;

                dbDatabaseUser.Dispose();
                dbDatabaseUser = null;

                DB.sDatabaseLocalization = s;
            }
            else
            {
                // Local mode accepts whatever path is in the combo without checking it.
                sServer = "local";
                sPath = cbxRecent.Text;
                this.DialogResult = DialogResult.OK;
            }
        }

        private void pimpedButton2_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofdLocal = new OpenFileDialog();
            ofdLocal.DefaultExt = "aitdb";
            // Three filter entries: the database extension, the backup extension and all files;
            // DefaultExt adds "aitdb" when the typed name has no extension.
            ofdLocal.Filter = DataLang.SelectLang("ArchiveIT", "ArchiveIT") + " database | *.aitdb|" + DataLang.SelectLang("ArchiveIT", "ArchiveIT") + " backup|*.aitb|All files|*.*";

            if (ofdLocal.ShowDialog() == DialogResult.OK)
            {
                cbxRecent.Text = ofdLocal.FileName;
            }

            ofdLocal.Dispose();
            ofdLocal = null;
        }

        private void bwsRemote_Click(object sender, EventArgs e)
        {
            RemoteDatabaseForm rbfRemoteBrowse = new RemoteDatabaseForm();

            if (rbfRemoteBrowse.ShowDialog() == DialogResult.OK)
            {
                cbxRecent.Text = rbfRemoteBrowse.sPath;
            }

            rbfRemoteBrowse.Dispose();
            rbfRemoteBrowse = null;
        }

        private void cbxServerChoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            DataBase dbRecent = new DataBase(Program.AppDir + "\\RECENT.DAT", DataBase.DataBaseType.Recent);

            // Both lists are cleared before refilling, so switching modes never mixes remote names
            // with local paths.
            cbxServerName.Items.Clear();
            cbxRecent.Items.Clear();

            if (cbxServerChoice.SelectedIndex == 0)
            {
                bwsLocal.Visible = false;
                cbxServerName.Visible = true;
                lblServerName.Visible = true;
                lblUser.Visible = true;
                lblUser.Text = DataLang.SelectLang("OpenDatabaseForm", "lblUser");
                lblPassword.Visible = true;
                lblPassword.Text = DataLang.SelectLang("OpenDatabaseForm", "lblPassword");
                cbxLogin.Visible = true;
                txtPassword.Visible = true;

                lblDatabaseName.Text = DataLang.SelectLang("OpenDatabaseForm", "lblDatabaseNameRemote");

                cbxServerName.Items.Clear();
                dbRecent.SelectRows("DISTINCT SERVER_NAME", "RECENT_DATABASES", "SERVER_TYPE='Remote'");
                cbxRememberMe.Visible = true;
                lblInfo.Visible = true;

                foreach (DataRow drRow in dbRecent.dtTable.Rows)
                {
                    cbxServerName.Items.Add(drRow[0].ToString());
                }

                // Tab order is reset for the remote layout so focus moves from the server fields
                // through the credentials to the buttons.
                cbxServerChoice.TabIndex = 1;
                cbxServerName.TabIndex = 2;
                cbxRecent.TabIndex = 3;

                cbxLogin.TabIndex = 4;
                txtPassword.TabIndex = 5;
                cbxRememberMe.TabIndex = 6;

                bwsImport.TabIndex = 7;
                bwsCancel.TabIndex = 8;
            }
            else if (cbxServerChoice.SelectedIndex == 1)
            {
                bwsLocal.Visible = true;
                cbxServerName.Visible = false;
                lblServerName.Visible = false;
                lblUser.Visible = false;
                lblPassword.Visible = false;
                cbxLogin.Visible = false;
                txtPassword.Visible = false;

                lblDatabaseName.Text = DataLang.SelectLang("OpenDatabaseForm", "lblDatabaseNameLocal");
                cbxRememberMe.Visible = false;
                lblInfo.Visible = false;

                cbxRecent.Items.Clear();
                // Rows come back oldest first, so the loop walks from the end to list the newest
                // paths first.
                dbRecent.SelectRows("PATH", "RECENT_DATABASES", "PATH<>'' ORDER BY LAST_OPENED,OPEN_TIME ASC");
                // Takes at most the last ten rows: with 25 rows i runs 24 down to 15, and with 3
                // rows it runs 2 to 0; paths whose files no longer exist are skipped, so fewer
                // than ten may appear.
                for (int i = dbRecent.dtTable.Rows.Count - 1; i > dbRecent.dtTable.Rows.Count - 11 && i >= 0; i--)
                {
                    if (File.Exists(dbRecent.dtTable.Rows[i].ItemArray[0].ToString())) cbxRecent.Items.Add(dbRecent.dtTable.Rows[i].ItemArray[0].ToString());
                }

            }

            dbRecent.Dispose();
            dbRecent = null;
        }

        private void cbxServerName_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbxRecent.Items.Clear();

            DataBase dbRecent = new DataBase(Program.AppDir + "\\RECENT.DAT", DataBase.DataBaseType.Recent);
            // Lists the database names recorded for the chosen server, quoting the server name the
            // same way as the login.
            dbRecent.SelectRows("NAME", "RECENT_DATABASES", "SERVER_NAME='" + cbxServerName.SelectedItem.ToString().Replace("'", "''") + "'");

            foreach (DataRow drRow in dbRecent.dtTable.Rows)
            {
                cbxRecent.Items.Add(drRow[0].ToString());
            }

            dbRecent.Dispose();
            dbRecent = null;
        }

        private void cbxLogin_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the placeholder for a saved login; the TextChanged handler leaves the flag
            // alone because the text equals the placeholder, and the flag is then cleared.
            txtPassword.Text = "**********";
            bPasswordChange = false;
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            // Any text other than the placeholder, including an empty box, counts as a typed
            // password.
            if (txtPassword.Text != "**********")
            {
                bPasswordChange = true;
            }
        }

        private void cbxLogin_TextChanged(object sender, EventArgs e)
        {
            bool bFind = false;
            // The flag is cleared first, but clearing a non-empty password box below raises
            // txtPassword_TextChanged, which sets it back to true for an unknown login.
            bPasswordChange = false;

            // Exact, case-sensitive match of the typed text against every saved login.
            for (int i = 0; i < cbxLogin.Items.Count; i++)
            {
                if (cbxLogin.Text == cbxLogin.Items[i].ToString())
                {
                    bFind = true;
                }
            }

            if (!bFind)
            {
                txtPassword.Text = "";
            }
            else
            {
                txtPassword.Text = "**********";
            }
        }
    }
}
