/*
 * Lets the user choose a database to import contacts from: either a local file path, or a database
 * name on a remote server after a login check. The constructor arranges the controls (mirrored for
 * right-to-left), loads saved logins from USER.DAT, and selects a server kind, which runs
 * cbxServerChoice_SelectedIndexChanged to fill the recent lists. On Import, a local choice returns
 * the typed path at once. A remote choice checks an MD5 password hash against the server's
 * USERTABLE, records the session in LOGGED_USERS, then hands sPath, sServer and sUser to the
 * caller with DialogResult OK. The login and password handlers keep bPasswordChange, which decides
 * whether the saved hash or a hash of the typed text is compared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Personal_Archive.Properties;

namespace renlevik
{
    /// <summary>
    /// The form for importing database of Contacts.
    /// </summary>
    public class ImportDatabaseForm : Form
    {
        #region properties
        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Label lblDatabaseName;
        private Panel panel2;
        /// <summary>
        /// Path of the database.
        /// </summary>
        public string sPath = "";
        /// <summary>
        /// Server type.
        /// </summary>
        public string sServer = "";
        /// <summary>
        /// Login that passed the remote check; set only on a successful remote import.
        /// </summary>
        public string sUser = "";
        /// <summary>
        /// Saved login to stored password hash, read from LOCAL_USER; Dictionary.Add throws if that
        /// table holds the same login twice.
        /// </summary>
        private Dictionary<string, string> dctUsers = new Dictionary<string, string>();
        private ComboBox cbxRecent;
        private PimpedButton bwsLocal;
        private Label lblServerName;
        private Label lblServer;
        private ComboBox cbxServerName;
        private ComboBox cbxServerChoice;
        private TextBox txtPassword;
        private Label lblUser;
        private Label lblPassword;
        private CheckBox cbxRememberMe;
        private ComboBox cbxLogin;
        private Label lblInfo;
        private Button bwsImport;
        private Button bwsCancel;
        private PictureBox pbxWarning;
        private Font fontForm;
        #endregion

        /// <summary>
        /// The constructor of ImportDatabaseForm class.
        /// </summary>
        public ImportDatabaseForm()
        {
            InitializeComponent();

            // The designer places controls for left-to-right; these coordinates mirror the layout
            // when the program runs right-to-left.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                this.RightToLeftLayout = true;
                this.RightToLeft = RightToLeft.Yes;
                lblServerName.Location = new Point(74, 22);
                cbxServerName.Location = new Point(14, 41);
                lblServer.Location = new Point(234, 22);
                cbxServerChoice.Location = new Point(154, 41);
                lblDatabaseName.Location = new Point(185, 91);
                bwsLocal.Location = new Point(14, 108);
                cbxRecent.Location = new Point(45, 107);
                lblUser.Location = new Point(200, 174);
                cbxLogin.Location = new Point(19, 171);
                lblPassword.Location = new Point(205, 204);
                txtPassword.Location = new Point(19, 204);
                bwsImport.Location = new Point(144, 0);
                bwsCancel.Location = new Point(1, 0);
                cbxRememberMe.Location = new Point(15, 230);
                lblInfo.Location = new Point(14, 138);
                pbxWarning.Location = new Point(252, 135);
            }

            LoadLang();

            // Fills the login list and dctUsers from locally remembered users, so a saved login
            // can be used without retyping the password.
            DataBase dbUsers = new DataBase(Program.AppDir + "\\" + "USER.DAT", DataBase.DataBaseType.LocalUsers);
            dbUsers.SelectRows("USER_LOGIN, USER_PASSWORD", "LOCAL_USER");
            foreach (DataRow dRow in dbUsers.dtTable.Rows)
            {
                dctUsers.Add(dRow[0].ToString(), dRow[1].ToString());
                cbxLogin.Items.Add(dRow[0].ToString());
            }
            // Selecting the first login runs cbxLogin_SelectedIndexChanged, which puts the
            // placeholder into the password box.
            if (cbxLogin.Items.Count > 0) { cbxLogin.SelectedIndex = 0; }
            dbUsers.Dispose();
            dbUsers = null;

            //Remote select boxes
            cbxServerChoice.Items.Add(DataLang.SelectLang("OpenDatabaseForm", "Remote"));
            // Both items must exist before SelectedIndex is set, because setting it fires
            // cbxServerChoice_SelectedIndexChanged, which builds the remote layout and server
            // list.
            cbxServerChoice.Items.Add(DataLang.SelectLang("OpenDatabaseForm", "Local"));
            cbxServerChoice.SelectedIndex = 0;

            // When the program is not the full edition, only local import is offered: index 1
            // rebuilds the form for a local path and the choice is locked.
            if (!Program.CheckIfProgramIsFull())
            {
                cbxServerChoice.SelectedIndex = 1;
                cbxServerChoice.Enabled = false;
            }
            // Keeps the dialog above other windows while it is open.
            this.TopMost = true;
        }

        #region methods

        /// <summary>
        /// Loads strings from language file.
        /// </summary>
        public void LoadLang()
        {
            //Set labels text
            this.lblDatabaseName.Text = DataLang.SelectLang("OpenDatabaseForm", "lblDatabaseName");
            this.lblServer.Text = DataLang.SelectLang("OpenDatabaseForm", "lblServer");
            this.lblServerName.Text = DataLang.SelectLang("OpenDatabaseForm", "lblServerName");

            // Leading spaces put a gap between the button image and its text, since the image is
            // drawn before the text.
            bwsImport.Text = "  " + DataLang.SelectLang("ImportDatabaseForm", "bwsImport");
            bwsCancel.Text = "  " + DataLang.SelectLang("OpenDatabaseForm", "bwsCancel");

            cbxRememberMe.Text = DataLang.SelectLang("OpenDatabaseForm", "cbxRememberMe");
            this.Text = DataLang.SelectLang("ImportDatabaseForm", "ImportDatabaseForm");

            lblInfo.Text = DataLang.SelectLang("UserLogin", "lblTypeLogin");
        }

        #region event handlers

        /// <summary>
        /// Setting DialogResult closes the form when it is shown as a modal dialog.
        /// </summary>
        private void bwsCancel_Click(object sender, EventArgs e)
        {
            // Closes the form

            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Index 0 is the remote choice, index 1 the local one, matching the order the items were
        /// added in the constructor.
        /// </summary>
        private void bwsImport_Click(object sender, EventArgs e)
        {
            if (cbxServerChoice.SelectedIndex == 0)
            {
                sServer = "remote";
                // The global localization is switched to Remote for these connections and put back
                // before the handler returns.
                string sOldDatabaseLocalization = DB.sDatabaseLocalization;
                DB.sDatabaseLocalization = "Remote";

                // Connection strings take the form server:directory+name; here the name is
                // USERGROUP, the database holding the user table.
                DataBase dbUserGroup2 = new DataBase(cbxServerName.Text + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);
                // A null connection or a disposed object means the server could not be reached, so
                // the user is told and nothing else is tried.
                if (dbUserGroup2.fbConnection == null || dbUserGroup2.boolDisposed)
                {
                    AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("Connect", "ConnectFailedP1") + " " + cbxServerName.Text + " " + DataLang.SelectLang("Connect", "ConnectFailedP2"), AIMsg.AIMsgButtons.Ok);
                    DB.sDatabaseLocalization = sOldDatabaseLocalization;
                    return;
                }

                DataBase dbUsers = new DataBase(Program.AppDir + "\\" + "USER.DAT", DataBase.DataBaseType.LocalUsers);

                string sPass = "";
                // With the password box untouched and the login saved, the stored hash is
                // compared; after an edit, the typed text is hashed instead.
                if (!this.bPasswordChange && dctUsers.ContainsKey(cbxLogin.Text))
                {
                    sPass = dctUsers[cbxLogin.Text];
                }
                else if (this.bPasswordChange == true)
                {
                    string sPassword = this.txtPassword.Text;
                    sPass = HashPassword.getMd5Hash(sPassword);
                }

                // Doubling single quotes keeps the login inside the SQL literal, so a login with a
                // quote such as O'Neil becomes O''Neil.
                string sLoginEscaped = cbxLogin.Text.Replace("'", "''");
                // i1 is the number of rows found; zero means the login is unknown on the server.
                int i1 = dbUserGroup2.SelectRows("LOGIN, USERPASSWORD", "USERTABLE", "LOGIN='" + sLoginEscaped + "'");

                if (i1 == 0)
                {
                    lblInfo.Text = DataLang.SelectLang("UserLogin", "LoginPasswordIncorrect");
                    pbxWarning.Visible = true;
                }
                else if (sPass == dbUserGroup2.dtTable.Rows[0].ItemArray[1].ToString())
                {
                    // dbLogin opens the chosen database for the LOGGED_USERS table; if it fails,
                    // the handler leaves without an error message.
                    DataBase dbLogin = new DataBase(cbxServerName.Text + ":" + DB.sDirectory + cbxRecent.Text, DataBase.DataBaseType.OtherRemote);
                    if (dbLogin.boolDisposed)
                    {
                        DB.sDatabaseLocalization = sOldDatabaseLocalization;
                        return;
                    }
                    DataBase dbmain = new DataBase(cbxServerName.Text + ":" + DB.sDirectory + cbxRecent.Text, DataBase.DataBaseType.Document);
                    DateTime dtLogged = dbmain.GetTime();
                    // Parts are not zero-padded, so a server time of 9:05:07 is written as 9:5:7.
                    string time = dtLogged.Year + "-" + dtLogged.Month + "-" + dtLogged.Day + " " + dtLogged.Hour + ":" + dtLogged.Minute + ":" + dtLogged.Second;
                    int i2 = dbLogin.SelectRows("LOGIN, LOGGED_TIME, IS_LOGGED", "LOGGED_USERS", "LOGIN='" + sLoginEscaped + "'");

                    // A login seen for the first time gets a new row marked as logged in.
                    if (i2 == 0)
                    {
                        dbLogin.InsertRow("LOGGED_USERS", new string[] { "LOGIN", "LOGGED_TIME", "IS_LOGGED" }, new string[] { cbxLogin.Text, time, "1" });
                    }
                    else
                    {
                        DateTime dtActual = dbmain.GetTime();
                        if (dbLogin.dtTable.Rows[0].ItemArray[2].ToString() == "1")
                        {
                            // A login still marked as logged in counts as active for two minutes
                            // after LOGGED_TIME; for example, logged at 10:00 and server time
                            // 10:01:30 is refused, while 10:02:30 is let through.
                            DateTime dtLoggedTime = DateTime.Parse(dbLogin.dtTable.Rows[0].ItemArray[1].ToString());
                            if (dtLoggedTime.AddMinutes(2) > dtActual)
                            {
                                lblInfo.Text = DataLang.SelectLang("AlreadyLoggedIn", "AlreadyLoggedIn");
                                pbxWarning.Visible = true;
                                dbLogin.Dispose();
                                dbLogin.CloseCon();
                                dbmain.Dispose();
                                DB.sDatabaseLocalization = sOldDatabaseLocalization;
                                return;
                            }
                        }
                        dbLogin.Dispose();
                        dbLogin.CloseCon();
                        dbmain.Dispose();
                    }

                    // The handler still runs to the end after this; the dialog closes only once it
                    // returns.
                    DialogResult = DialogResult.OK;
                    sUser = cbxLogin.Text;
                    UserData.sUserLogin = cbxLogin.Text;
                    UserData.sUserPassword = txtPassword.Text;
                    DB.sServerName = cbxServerName.Text;
                    // The same server:directory+name string used for the checks is handed to the
                    // caller as the database path.
                    sPath = cbxServerName.Text + ":" + DB.sDirectory + cbxRecent.Text;
                    // Remembering stores the hash that passed the check, adding a LOCAL_USER row
                    // for a new login or replacing the hash for a known one.
                    if (cbxRememberMe.Checked)
                    {
                        //Checing if user login data is already in register. If it is, just update it, else, insert new row
                        if (!dctUsers.ContainsKey(cbxLogin.Text))
                        {
                            dbUsers.InsertRow("LOCAL_USER", new string[] { "USER_LOGIN", "USER_PASSWORD" }, new string[] { cbxLogin.Text, sPass });
                        }
                        else
                        {
                            dbUsers.UpdateTable("LOCAL_USER", "USER_PASSWORD", sPass, "USER_LOGIN='" + sLoginEscaped + "'");
                        }
                    }
                }
                else
                {
                    // The login exists but the hash does not match the stored USERPASSWORD.
                    lblInfo.Text = DataLang.SelectLang("UserLogin", "LoginPasswordIncorrect");
                    pbxWarning.Visible = true;
                }
                // These connections are released on every remote outcome that gets past the server
                // reachability check.
                dbUsers.Dispose();
                dbUsers = null;
                dbUserGroup2.Dispose();
                dbUserGroup2 = null;
                DB.sDatabaseLocalization = sOldDatabaseLocalization;
            }
            else
            {
                // A local import needs no login; the path is taken as typed or chosen, and the
                // server name is cleared.
                sServer = "local";
                DB.sServerName = null;
                sPath = cbxRecent.Text;
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Opens a file picker for database or backup files and puts the chosen path into the path
        /// box.
        /// </summary>
        private void pimpedButton2_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.DefaultExt = "aitdb";
            ofd.Filter = DataLang.SelectLang("ArchiveIT", "ArchiveIT") + " database | *.aitdb|" +
                DataLang.SelectLang("ArchiveIT", "ArchiveIT") + " backup|*.aitb|All files|*.*";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                cbxRecent.Text = ofd.FileName;
            }
            ofd.Dispose();
            ofd = null;
        }

        /// <summary>
        /// Shows the remote database picker and copies its returned path into the path box when
        /// confirmed.
        /// </summary>
        private void bwsRemote_Click(object sender, EventArgs e)
        {
            RemoteDatabaseForm rdf = new RemoteDatabaseForm();
            if (rdf.ShowDialog() == DialogResult.OK)
            {
                cbxRecent.Text = rdf.sPath;
            }
            rdf.Dispose();
            rdf = null;
        }
        #endregion event handlers

        /// <summary>
        /// Rebuilds the form for the chosen server kind: remote shows server, login and password
        /// fields, local shows the browse button. Both lists are emptied first so old entries never
        /// mix with the new kind.
        /// </summary>
        private void cbxServerChoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            //load data of recent server names
            DataBase dbRecent = new DataBase(Program.AppDir + "\\" + "RECENT.DAT", DataBase.DataBaseType.Recent);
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
                // DISTINCT gives one entry per remote server even when several of its databases
                // appear in the recent list.
                dbRecent.SelectRows("DISTINCT SERVER_NAME", "RECENT_DATABASES", "SERVER_TYPE='Remote'");
                cbxRememberMe.Visible = true;
                lblInfo.Visible = true;
                foreach (DataRow dRow in dbRecent.dtTable.Rows)
                {
                    cbxServerName.Items.Add(dRow[0].ToString());
                }

                // Tab order follows the visual order of the remote fields, which are hidden in
                // local mode.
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
                // Rows come oldest first, so the loop walks backward to list the newest first,
                // taking at most ten; with 15 rows, i runs from 14 down to 5. Paths whose files no
                // longer exist are skipped.
                dbRecent.SelectRows("PATH", "RECENT_DATABASES", "PATH<>'' ORDER BY LAST_OPENED,OPEN_TIME ASC");
                for (int i = dbRecent.dtTable.Rows.Count - 1; i > dbRecent.dtTable.Rows.Count - 11 && i >= 0; i--)
                {
                    if (System.IO.File.Exists(dbRecent.dtTable.Rows[i].ItemArray[0].ToString()))
                    {
                        cbxRecent.Items.Add(dbRecent.dtTable.Rows[i].ItemArray[0].ToString());
                    }
                }
            }
            dbRecent.Dispose();
            dbRecent = null;
        }

        /// <summary>
        /// Choosing a server replaces the database list with the names recorded for that server.
        /// </summary>
        private void cbxServerName_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbxRecent.Items.Clear();
            DataBase dbRecent = new DataBase(Program.AppDir + "\\" + "RECENT.DAT", DataBase.DataBaseType.Recent);
            dbRecent.SelectRows("NAME", "RECENT_DATABASES", "SERVER_NAME='" + cbxServerName.SelectedItem.ToString().Replace("'", "''") + "'");
            foreach (DataRow dRow in dbRecent.dtTable.Rows)
            {
                cbxRecent.Items.Add(dRow[0].ToString());
            }
            dbRecent.Dispose();
            dbRecent = null;
        }

        /// <summary>
        /// True when the password box holds text the user typed rather than the placeholder; it
        /// picks which hash bwsImport_Click compares.
        /// </summary>
        private bool bPasswordChange = false;

        private void cbxLogin_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The placeholder stands for the saved hash; this assignment also runs
            // txtPassword_TextChanged, which leaves the flag false because the text equals the
            // placeholder.
            txtPassword.Text = "**********";
            bPasswordChange = false;
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            // Any text other than the placeholder, including an empty box, counts as a new
            // password.
            if (txtPassword.Text != "**********")
            {
                bPasswordChange = true;
            }
        }

        /// <summary>
        /// A known login shows the placeholder and keeps the flag false. An unknown one clears the
        /// box, and that change runs txtPassword_TextChanged, which sets the flag back to true so
        /// the typed password will be hashed.
        /// </summary>
        private void cbxLogin_TextChanged(object sender, EventArgs e)
        {
            bool boolExists = false;
            bPasswordChange = false;
            for (int i = 0; i < cbxLogin.Items.Count; i++)
            {
                if (cbxLogin.Text == cbxLogin.Items[i].ToString())
                {
                    boolExists = true;
                }
            }
            if (!boolExists)
            {
                txtPassword.Text = "";
            }
            else { txtPassword.Text = "**********"; }
        }
        #endregion methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases designer components before the base form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: two bordered panels, one holding the inputs and one holding the Import
        /// and Cancel buttons. It also wires the event handlers and sets Import and Cancel as the
        /// Enter and Escape buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.pbxWarning = new PictureBox();
            this.lblInfo = new Label();
            this.cbxLogin = new ComboBox();
            this.cbxRememberMe = new CheckBox();
            this.lblPassword = new Label();
            this.lblUser = new Label();
            this.txtPassword = new TextBox();
            this.lblServerName = new Label();
            this.lblServer = new Label();
            this.cbxServerName = new ComboBox();
            this.cbxServerChoice = new ComboBox();
            this.bwsLocal = new PimpedButton();
            this.cbxRecent = new ComboBox();
            this.lblDatabaseName = new Label();
            this.bwsImport = new Button();
            this.bwsCancel = new Button();
            this.panel2 = new Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxWarning)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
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
            this.pbxWarning.BackgroundImage = global::Personal_Archive.Properties.Resources._48x48warning;
            this.pbxWarning.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbxWarning.Location = new Point(14, 135);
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
            this.lblInfo.Location = new Point(55, 138);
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
            this.cbxRememberMe.ForeColor = Color.FromArgb(46, 62, 91);
            this.cbxRememberMe.Location = new Point(14, 230);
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
            this.lblPassword.ForeColor = Color.FromArgb(46, 62, 91);
            this.lblPassword.Location = new Point(19, 204);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(70, 14);
            this.lblPassword.TabIndex = 25;
            this.lblPassword.Text = "password:";
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblUser.ForeColor = Color.FromArgb(46, 62, 91);
            this.lblUser.Location = new Point(18, 174);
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
            this.lblServerName.ForeColor = Color.FromArgb(46, 62, 91);
            this.lblServerName.Location = new Point(154, 22);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(83, 14);
            this.lblServerName.TabIndex = 21;
            this.lblServerName.Text = "Server Name";
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblServer.ForeColor = Color.FromArgb(46, 62, 91);
            this.lblServer.Location = new Point(14, 22);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(46, 14);
            this.lblServer.TabIndex = 20;
            this.lblServer.Text = "Server";
            // 
            // cbxServerName
            // 
            this.cbxServerName.FormattingEnabled = true;
            this.cbxServerName.Location = new Point(154, 41);
            this.cbxServerName.Name = "cbxServerName";
            this.cbxServerName.Size = new System.Drawing.Size(121, 21);
            this.cbxServerName.TabIndex = 19;
            this.cbxServerName.SelectedIndexChanged += new System.EventHandler(this.cbxServerName_SelectedIndexChanged);
            // 
            // cbxServerChoice
            // 
            this.cbxServerChoice.FormattingEnabled = true;
            this.cbxServerChoice.Location = new Point(14, 41);
            this.cbxServerChoice.Name = "cbxServerChoice";
            this.cbxServerChoice.Size = new System.Drawing.Size(121, 21);
            this.cbxServerChoice.TabIndex = 18;
            this.cbxServerChoice.SelectedIndexChanged += new System.EventHandler(this.cbxServerChoice_SelectedIndexChanged);
            // 
            // bwsLocal
            // 
            this.bwsLocal.AlwaysDrawBorder = true;
            this.bwsLocal.Image = global::Personal_Archive.Properties.Resources.ico_search;
            this.bwsLocal.Location = new Point(251, 108);
            this.bwsLocal.Name = "bwsLocal";
            this.bwsLocal.Size = new Size(21, 21);
            this.bwsLocal.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsLocal.TabIndex = 17;
            this.bwsLocal.TextColor = Color.FromArgb(46, 61, 92);
            this.bwsLocal.ToolTip = "";
            this.bwsLocal.Click += new System.EventHandler(this.pimpedButton2_Click);
            // 
            // cbxRecent
            // 
            this.cbxRecent.FormattingEnabled = true;
            this.cbxRecent.Location = new Point(14, 107);
            this.cbxRecent.MaxDropDownItems = 10;
            this.cbxRecent.MaxLength = 128;
            this.cbxRecent.Name = "cbxRecent";
            this.cbxRecent.Size = new Size(231, 21);
            this.cbxRecent.TabIndex = 15;
            // 
            // lblDatabaseName
            // 
            this.lblDatabaseName.AutoSize = true;
            this.lblDatabaseName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDatabaseName.ForeColor = Color.FromArgb(46, 62, 91);
            this.lblDatabaseName.Location = new Point(11, 91);
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.lblDatabaseName.Size = new System.Drawing.Size(118, 14);
            this.lblDatabaseName.TabIndex = 4;
            this.lblDatabaseName.Text = "Path to database:";
            // 
            // bwsImport
            // 
            this.bwsImport.FlatStyle = FlatStyle.Popup;
            this.bwsImport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsImport.ForeColor = Color.White;
            this.bwsImport.Image = Resources.btn_open;
            this.bwsImport.ImageAlign = ContentAlignment.MiddleRight;
            this.bwsImport.Location = new Point(1, 0);
            this.bwsImport.Margin = new Padding(0);
            this.bwsImport.Name = "bwsImport";
            this.bwsImport.Size = new Size(143, 33);
            this.bwsImport.TabIndex = 1;
            this.bwsImport.Text = "  Import";
            this.bwsImport.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.bwsImport.UseVisualStyleBackColor = true;
            this.bwsImport.Click += new System.EventHandler(this.bwsImport_Click);
            // 
            // bwsCancel
            // 
            this.bwsCancel.DialogResult = DialogResult.Cancel;
            this.bwsCancel.FlatStyle = FlatStyle.Popup;
            this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsCancel.ForeColor = Color.White;
            this.bwsCancel.Image = Resources.btn_cancel;
            this.bwsCancel.ImageAlign = ContentAlignment.MiddleRight;
            this.bwsCancel.Location = new Point(144, 0);
            this.bwsCancel.Margin = new Padding(0);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new Size(142, 33);
            this.bwsCancel.TabIndex = 0;
            this.bwsCancel.Text = "  Cancel";
            this.bwsCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.bwsCancel.UseVisualStyleBackColor = true;
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Transparent;
            this.panel2.BackgroundImage = Resources.gorny_panel;
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.bwsImport);
            this.panel2.Controls.Add(this.bwsCancel);
            this.panel2.Location = new Point(8, 273);
            this.panel2.Margin = new Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(289, 35);
            this.panel2.TabIndex = 8;
            // 
            // ImportDatabaseForm
            // 
            this.AcceptButton = this.bwsImport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new Size(302, 311);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportDatabaseForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Import Contacts from Database";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxWarning)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
