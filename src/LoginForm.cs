/*
 * Collects a login and password, checks them against the user table in the server's USERGROUP
 * database, and records the session in a LOGGED_USERS table. The constructor loads remembered
 * logins and their saved password values from a local USER.DAT database into dctUsers and the
 * combo box, and splits the server name and database from DBName.sDBPath. The login and password
 * handlers swap a ten-asterisk placeholder into the password box and use bPasswordChange to track
 * whether a new password was typed. Login reads that flag to choose between the saved value and an
 * MD5 hash of the typed text. Login success sets DialogResult to OK, and the cancel controls set
 * it to Cancel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace renlevik
{
    public partial class LoginForm : Form
    { //12.11.2008  Ta klasa służy do logowania się do bazy danych
        private SplashScreen splashscreen;
        /// <summary>
        /// Maps each remembered login to the saved password value that Login compares with the
        /// server's USERPASSWORD column.
        /// </summary>
        private Dictionary<string, string> dctUsers = new Dictionary<string, string>();
        private string sSerwerName;
        /// <summary>
        /// Receives every part of DBName.sDBPath after the first colon, joined with no separator,
        /// and is only used in the splash screen message.
        /// </summary>
        private string sDatabase = "";

        public LoginForm(SplashScreen splashscreen)
        {
            this.splashscreen = splashscreen;
            InitializeComponent();

            // A right-to-left layout swaps the login and password boxes and the two buttons.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                cbxLogin.Location = new System.Drawing.Point(307, 5);
                tbPassword.Location = new System.Drawing.Point(75, 5);
                this.bwsLogin.Location = new System.Drawing.Point(287, 62);
                this.bwsCancel.Location = new System.Drawing.Point(170, 62);
            }
            DataBase dbLocalUsers = new DataBase(Program.AppDir + "\\USER.DAT", DataBase.DataBaseType.LocalUsers);
            if (dbLocalUsers.SelectRows("USER_LOGIN, USER_PASSWORD", "LOCAL_USER") > 0)
            {
                foreach (DataRow dtRow in dbLocalUsers.dtTable.Rows)
                {
                    // Dictionary.Add throws if USER.DAT holds the same USER_LOGIN twice.
                    dctUsers.Add(dtRow[0].ToString(), dtRow[1].ToString());
                    cbxLogin.Items.Add(dtRow[0].ToString());
                }
                dbLocalUsers.Dispose();
                dbLocalUsers = null;
            }
            string[] sSerwer;
            // For example, "srv:archive" gives DB.sServerName "srv" and sDatabase "archive".
            sSerwer = DBName.sDBPath.Split(':');
            DB.sServerName = sSerwer[0];
            for (int i = 1; i < sSerwer.Length; i++)
            {
                sDatabase += sSerwer[i];
            }

            // Selecting the first remembered login raises SelectedIndexChanged, which puts the
            // placeholder in the password box.
            if (cbxLogin.Items.Count > 0)
                cbxLogin.SelectedIndex = 0;
        }

        /// <summary>
        /// Polish gets splashLogin, Persian gets the right-to-left English image, and any other
        /// language gets the English image.
        /// </summary>
        private void LoadLang()
        {
            if (Language.GetLanguage() == "POLISH")
            {
                this.BackgroundImage = Personal_Archive.Properties.Resources.splashLogin;
            }
            else if (Language.GetLanguage() == "PERSIAN")
            {
                this.BackgroundImage = Personal_Archive.Properties.Resources.splashLoginEngRTL;
            }
            else
            {
                this.BackgroundImage = Personal_Archive.Properties.Resources.splashLoginEng;
            }
            this.chxRememberUser.Text = DataLang.SelectLang("UserLogin", "cbxRememberUser");
            this.lblLoginButton.Text = DataLang.SelectLang("LoginForm", "lblLoginButton");
            this.lblCancelButton.Text = DataLang.SelectLang("LoginForm", "lblCancelButton");
        }

        private void Login()
        {
            string[] sSerwer;
            sSerwer = DBName.sDBPath.Split(':');
            DB.sServerName = sSerwer[0];
            splashscreen.SetInformationText(DataLang.SelectLang("Authorization", "AuthorizationProgress"));
            splashscreen.Refresh();
            DataBase dbUserGroup = new DataBase(sSerwer[0] + ":" + DB.sDirectory + "USERGROUP",
                DataBase.DataBaseType.UserGroup);
            DataBase dbLocalUsers = new DataBase(Program.AppDir + "\\USER.DAT", DataBase.DataBaseType.LocalUsers);

            // Single quotes are doubled so the login can sit inside the quoted SQL literals used
            // below.
            string sLoginSql = cbxLogin.Text.Replace("'", "''");
            string sPassword = "";
            // A remembered login whose password box still holds the untouched placeholder reuses
            // its saved value. Once anything else is typed, the typed text is compared as its MD5
            // hash.
            if (dctUsers.ContainsKey(cbxLogin.Text) && !bPasswordChange)
            {
                sPassword = dctUsers[cbxLogin.Text];
            }
            else if (bPasswordChange)
            {
                string sData = tbPassword.Text;
                sPassword = HashPassword.getMd5Hash(sData);
            }

            // The return value is the row count, so 0 means the login is unknown. Only the first
            // returned row's password column is compared.
            int iCanLogin = dbUserGroup.SelectRows("LOGIN, USERPASSWORD", "USERTABLE",
                "LOGIN='" + sLoginSql + "'");
            if (iCanLogin == 0)
            {
                splashscreen.SetInformationText(DataLang.SelectLang("SaveDatabaseOption", "lblLoginIncorrect"));
            }
            else if (sPassword == dbUserGroup.dtTable.Rows[0].ItemArray[1].ToString())
            {
                DataBase dbLoggedUsers = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                DataBase dbTime = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                int iRowCount = dbLoggedUsers.SelectRows("LOGIN, LOGGED_TIME, IS_LOGGED", "LOGGED_USERS", "LOGIN='" +
                    sLoginSql + "'");

                if (iRowCount == 0)
                {
                    // The timestamp comes from dbTime.GetTime, not the local clock, and is written
                    // without zero padding, so 9:05:07 becomes "9:5:7".
                    DateTime dtNow = dbTime.GetTime();
                    dbLoggedUsers.InsertRow("LOGGED_USERS", new string[] { "LOGIN", "LOGGED_TIME", "IS_LOGGED" },
                        new string[] { cbxLogin.Text, dtNow.Year.ToString() + "-" + dtNow.Month.ToString() + "-" +
                        dtNow.Day.ToString() + " " + dtNow.Hour.ToString() + ":" + dtNow.Minute.ToString() +
                        ":" + dtNow.Second.ToString(), "1" });
                }
                else
                {
                    DateTime dtNow = dbTime.GetTime();

                    string sDateTimeNow = dtNow.Year.ToString() + "-" + dtNow.Month.ToString() + "-" + dtNow.Day.ToString() +
                        " " + dtNow.Hour.ToString() + ":" + dtNow.Minute.ToString() + ":" + dtNow.Second.ToString();
                    // A login already flagged as logged in is refused if its stored time is under
                    // two minutes old. For example, stored 10:00:00 and now 10:01:30 gives
                    // 10:02:00 > 10:01:30, so it is refused. From 10:02:00 on, the time is
                    // refreshed and login proceeds.
                    if (dbLoggedUsers.dtTable.Rows[0].ItemArray[2].ToString() == "1")
                    {
                        DateTime dtCompare = DateTime.Parse(dbLoggedUsers.dtTable.Rows[0].ItemArray[1].ToString());
                        if (dtCompare.AddMinutes(2) > dtNow)
                        {
                            splashscreen.SetInformationText(DataLang.SelectLang("AlreadyLoggedIn", "AlreadyLoggedIn"));
                            dbLoggedUsers.Dispose();
                            dbTime.Dispose();
                            return;
                        }
                        else
                            dbLoggedUsers.UpdateTable("LOGGED_USERS", "LOGGED_TIME", sDateTimeNow, "LOGIN='" + sLoginSql + "'");
                    }
                    else
                    {
                        // A row whose flag is not "1" is flagged again and its time is refreshed.
                        dbLoggedUsers.UpdateTable("LOGGED_USERS", "IS_LOGGED", "1", "LOGIN='" + sLoginSql + "'");
                        dbLoggedUsers.UpdateTable("LOGGED_USERS", "LOGGED_TIME", sDateTimeNow, "LOGIN='" + sLoginSql + "'");
                    }
                    dbLoggedUsers.Dispose();
                    dbTime.Dispose();
                }
                // On a form shown with ShowDialog, setting DialogResult closes it.
                this.DialogResult = DialogResult.OK;
                UserData.sUserLogin = cbxLogin.Text;
                // This stores the box's raw text, which is the placeholder when a saved value was
                // used.
                UserData.sUserPassword = tbPassword.Text;
                UserData.SetUserRight();

                // The verified sPassword is inserted or updated locally, so the next placeholder
                // login reuses it.
                if (this.chxRememberUser.Checked)
                {
                    if (!dctUsers.ContainsKey(cbxLogin.Text))
                    {
                        dbLocalUsers.InsertRow("LOCAL_USER", new string[] { "USER_LOGIN", "USER_PASSWORD" },
                            new string[] { cbxLogin.Text, sPassword });
                    }
                    else
                    {
                        dbLocalUsers.UpdateTable("LOCAL_USER", "USER_PASSWORD", sPassword,
                            "USER_LOGIN='" + sLoginSql + "'");
                    }
                }
            }
            else
            {
                splashscreen.SetInformationText(DataLang.SelectLang("SaveDatabaseOption", "lblLoginIncorrect"));
            }
            dbLocalUsers.Dispose(); dbLocalUsers = null;
            dbUserGroup.Dispose(); dbUserGroup = null;
        }

        private void lblLogin_Click(object sender, EventArgs e)
        {
            Login();
        }

        private void lblCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Any typing puts the connection message back in place of an earlier error. Only text
        /// other than the placeholder marks the password as typed, so setting the placeholder in
        /// code leaves the flag alone.
        /// </summary>
        private void tbPassword_TextChanged(object sender, EventArgs e)
        {
            splashscreen.SetInformationText(DataLang.SelectLang("SplashScreen", "lblLoginToDatabaseP1") + " " + sDatabase +
                " " + DataLang.SelectLang("SplashScreen", "lblLoginToDatabaseP2") + " " + DB.sServerName);
            if (tbPassword.Text != "**********")
                bPasswordChange = true;
        }

        private string sSerwer;
        private bool bPasswordChange;

        /// <summary>
        /// The placeholder is written first, and its TextChanged does not set the flag. The flag is
        /// then cleared so Login uses the saved value.
        /// </summary>
        private void cbxLogin_SelectedIndexChanged(object sender, EventArgs e)
        {
            tbPassword.Text = "**********";
            bPasswordChange = false;
        }

        private void cbxLogin_TextChanged(object sender, EventArgs e)
        {
            splashscreen.SetInformationText(DataLang.SelectLang("SplashScreen", "lblLoginToDatabaseP1") + " " + sDatabase +
                " " + DataLang.SelectLang("SplashScreen", "lblLoginToDatabaseP2") + " " + DB.sServerName);
            bool bContain = false;
            bPasswordChange = false;
            // The loop checks whether the typed login exactly matches a remembered one.
            for (int i = 0; i < cbxLogin.Items.Count; i++)
            {
                if (cbxLogin.Text == cbxLogin.Items[i].ToString())
                    bContain = true;
            }
            if (!bContain)
            {
                // Clearing the box raises tbPassword_TextChanged with "", which sets
                // bPasswordChange. An unknown login is therefore always checked with a hash of
                // whatever is typed, even if the box is left empty.
                tbPassword.Text = "";
                return;
            }
            tbPassword.Text = "**********";
        }

        private void cbxLogin_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the login box submits the same way as clicking the login button.
            if (e.KeyValue == (int)Keys.Enter)
            {
                Login();

            }
        }

        private void tbPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the password box also submits.
            if (e.KeyValue == (int)Keys.Enter)
            {
                Login();

            }
        }

        /// <summary>
        /// Language-dependent texts and the background image are applied on Load, after the
        /// constructor has filled the controls.
        /// </summary>
        private void LoginForm_Load(object sender, EventArgs e)
        {
            LoadLang();
        }
    }
}
