/*
 * Login dialog that checks a login and password against the server's user table and records the
 * session in a shared logged-users table. The constructor fills dctUsers and the login combo box
 * from the local USER.DAT table of remembered logins. The text-change handlers keep
 * bPasswordChange up to date, and bwsLogin_Click reads that flag to choose between the remembered
 * password value and a hash of the typed text. On a match it blocks a second login within two
 * minutes of the last recorded one. Otherwise it writes the session, fills UserData, optionally
 * remembers the credentials locally, and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace renlevik
{
    /// <summary>
    /// Form - Login
    /// </summary>
    public class UserLogin : System.Windows.Forms.Form
    {

        /// <summary>
        /// Remembered logins mapped to their stored password values, which are compared as-is with
        /// the server's USERPASSWORD column. A login that appears twice in LOCAL_USER makes
        /// Dictionary.Add throw in the constructor.
        /// </summary>
        Dictionary<string, string> dctUsers =                               // Słownik zawierający użytkowników i hasła
            new Dictionary<string, string>();
        private IContainer components;
        private TextBox tbPassword;
        private Label lblPassword;
        private ToolTip tooltipUserLogin;
        /// <summary>
        /// Fixed-splitter container: the top panel holds the inputs and warning, and the bottom
        /// panel holds the two buttons.
        /// </summary>
        private SplitContainer scTypePassword;
        private ComboBox cbxLogin;
        private CheckBox cbxRememberUser;
        private Label lblLogin;
        private Label lblTypeLogin;
        private PictureBox pbxWarning;
        /// <summary>
        /// This is the form's AcceptButton, so pressing Enter runs bwsLogin_Click.
        /// </summary>
        private Button bwsLogin;
        /// <summary>
        /// This is the CancelButton and has DialogResult.Cancel set in the designer, so Escape and
        /// a click both close the dialog as cancelled.
        /// </summary>
        private Button bwsCancel;
        bool bPasswordChange;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public UserLogin()
        {
            // Inicjalizacja komponentów
            InitializeComponent();
            // Ładuj język
            LoadLang();

            // Połącz z bazą danych
            DataBase tUsers = new DataBase(Program.AppDir + "\\USER.DAT", DataBase.DataBaseType.LocalUsers);
            // Ustaw wiersze tabeli
            tUsers.SelectRows("USER_LOGIN, USER_PASSWORD", "LOCAL_USER");
            // Przejdź przez wiersze
            foreach (DataRow dr in tUsers.dtTable.Rows)
            {
                // Dodaj użytkownika i hasło do słownika
                dctUsers.Add(dr[0].ToString(), dr[1].ToString());
                // Dodaj użytkownika do cbxLogin
                cbxLogin.Items.Add(dr[0].ToString());
            }

            // Rozłącz połączenie z bazą
            tUsers.Dispose();
            // The local table is closed here and opened again in bwsLogin_Click when a login is
            // attempted.
            tUsers = null;

        }

        // *******************************************

        /// <summary>
        /// Ładanie formy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserLogin_Load(object sender, EventArgs e)
        {
            // Ukryj pbxWarning
            pbxWarning.Visible = false;
        }

        /// <summary>
        /// Ładuje wszystkie napisy na formie
        /// </summary>
        private void LoadLang()
        {
            // Runs after InitializeComponent in the constructor because it writes into controls
            // created there. Each text is looked up by form section and key.
            this.Text = DataLang.SelectLang("UserLogin", "UserLogin");
            lblLogin.Text = DataLang.SelectLang("UserLogin", "lblLogin");
            lblPassword.Text = DataLang.SelectLang("UserLogin", "lblPassword");
            lblTypeLogin.Text = DataLang.SelectLang("UserLogin", "lblTypeLogin");
            cbxRememberUser.Text = DataLang.SelectLang("UserLogin", "cbxRememberUser");
            bwsLogin.Text = DataLang.SelectLang("UserLogin", "bwsLogin");
            this.tooltipUserLogin.SetToolTip(this.bwsLogin, DataLang.SelectLang("UserLogin", "bwsLogin_tooltip"));
            // The Cancel caption is shared with the Options section, while its tooltip comes from
            // this form's section.
            bwsCancel.Text = DataLang.SelectLang("Options", "bwsCancel");
            this.tooltipUserLogin.SetToolTip(this.bwsCancel, DataLang.SelectLang("UserLogin", "bwsCancel_tooltip"));
        }

        #region Przyciski

        /// <summary>
        /// Anuluj - wyjście z formy
        /// </summary>
        private void bwsCancel_Click(object sender, EventArgs e)
        {
            // On a modal dialog, setting DialogResult closes the form after this handler returns.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Zalogowanie się użytkownika
        /// </summary>
        private void bwsLogin_Click(object sender, EventArgs e)
        {
            // Split - rozdziela łącze
            char[] splitter = { ':' };
            // Rozdziel łącze
            string[] server = DBName.sDBPath.Split(splitter);

            // Ustaw nazwę serwera
            DB.sServerName = server[0];

            // Połącz z bazą danych USERGROUP
            DataBase tUserGroup = new DataBase(server[0] + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);
            // Połącz z bazą danych USER
            DataBase tUsers = new DataBase(Program.AppDir + "\\USER.DAT", DataBase.DataBaseType.LocalUsers);

            // Pobierz hasło
            string sPassword = "";
            // Picks the value to compare. A remembered login with an untouched mask uses the
            // stored value, and typed text is hashed. An unknown login whose password box never
            // raised a change leaves the value empty.
            if (dctUsers.ContainsKey(cbxLogin.Text) && !bPasswordChange)
                sPassword = dctUsers[cbxLogin.Text];
            else if (bPasswordChange)
            {
                // Haszuj hasło
                string pass = tbPassword.Text;
                // Hashing here puts the typed text in the same form as the remembered values and
                // the USERPASSWORD column, so one string comparison serves both paths.
                sPassword = HashPassword.getMd5Hash(pass);
            }

            // Login do warunków zapytań
            string sLogin = cbxLogin.Text.Replace("'", "''");

            // Połącz z bazą danych
            int iRow = tUserGroup.SelectRows("LOGIN, USERPASSWORD","USERTABLE", "LOGIN='" + sLogin + "'" );
            // Jeżeli nie ma użytkownika z podanym loginem
            if (iRow == 0)
            {
                // Ustaw lblTypeLogin
                lblTypeLogin.Text = DataLang.SelectLang("UserLogin", "LoginPasswordIncorrect");
                // Ustaw warning image
                pbxWarning.Image = Personal_Archive.Properties.Resources._48x48warning;
                // Pokaż warning 
                pbxWarning.Visible = true;
            }
            // Jeżeli login jest na liście, a jego hasło się zgadza
            else if (sPassword == tUserGroup.dtTable.Rows[0].ItemArray[1].ToString())
            {
                // Baza danych - LOGGED_USERS 1
                DataBase tLoggedUsers = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                // Baza danych - LOGGED_USERS 2
                DataBase tTime = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

                // Sprawdź czy zalogowany
                int iRows = tLoggedUsers.SelectRows("LOGIN, LOGGED_TIME, IS_LOGGED",
                                                    "LOGGED_USERS",
                                                    "LOGIN='" + sLogin + "'");
                // Dodaj użytkownika do zalogowanych
                if (iRows == 0)
                {
                    // Ustaw czas
                    DateTime dtTime = tTime.GetTime();
                    // Parts are not zero-padded, so 9:05:07 becomes "9:5:7". The value is later
                    // read back with DateTime.Parse when the two-minute check runs.
                    string sTime = dtTime.Year.ToString() + "-" + dtTime.Month.ToString() + "-" +
                        dtTime.Day.ToString() + " " + dtTime.Hour.ToString() + ":" + dtTime.Minute.ToString()
                        + ":" + dtTime.Second.ToString();
                    // Dodaj wiersz
                    tLoggedUsers.InsertRow("LOGGED_USERS", 
                                        new string[] { "LOGIN", "LOGGED_TIME", "IS_LOGGED" }, 
                                        new string[] { cbxLogin.Text, sTime, "1"});
                }
                // Użytkownik już był w bazie
                else
                {
                    // Pobierz czas
                    DateTime dtTime = tTime.GetTime();
                    // Ustaw czas
                    string sTime = dtTime.Year.ToString() + "-" + dtTime.Month.ToString() + "-" +
                        dtTime.Day.ToString() + " " + dtTime.Hour.ToString() + ":" + dtTime.Minute.ToString()
                        + ":" + dtTime.Second.ToString();

                    // Sprawdź czy logged = true
                    // jeżeli był zalogowany
                    if (tLoggedUsers.dtTable.Rows[0].ItemArray[2].ToString() == "1")
                    {
                        // Sprawdź czas ostatniego zalogowania
                        DateTime dtCheck = DateTime.Parse(tLoggedUsers.dtTable.Rows[0].ItemArray[1].ToString());
                        // jeżeli +2 minuty mniejsza niż ta
                        if (dtCheck.AddMinutes(2) > dtTime)
                        {
                            // Ustaw lblTypeLogin
                            lblTypeLogin.Text = DataLang.SelectLang("AlreadyLoggedIn", "AlreadyLoggedIn");
                            // Pokaż warning 
                            pbxWarning.Visible = true;

                            // Rozłącz
                            tLoggedUsers.Dispose();
                            tTime.Dispose();
                            // Rejects a login recorded as active less than two minutes ago. With
                            // LOGGED_TIME 10:00:00, a try at 10:01:30 fails because 10:02:00 >
                            // 10:01:30, while at 10:02:00 it passes and only LOGGED_TIME is
                            // refreshed. Returning here leaves DialogResult unset, so the dialog
                            // stays open and UserData is untouched.
                            return;
                        }
                        // jeżeli >2 minuty
                        else
                        {
                            // Aktualizuj czas
                            tLoggedUsers.UpdateTable("LOGGED_USERS", 
                                                    "LOGGED_TIME",
                                                    sTime, 
                                                    "LOGIN='" + sLogin + "'");
                        }
                    }
                    // jeżeli nie był zalogowany
                    else
                    {
                        // Aktualizuj IS_LOGGED
                        tLoggedUsers.UpdateTable("LOGGED_USERS",
                                                "IS_LOGGED",
                                                "1",
                                                "LOGIN='" + sLogin + "'");
                        // Aktualizuj czas
                        tLoggedUsers.UpdateTable("LOGGED_USERS",
                                                "LOGGED_TIME",
                                                sTime,
                                                "LOGIN='" + sLogin + "'");
                    }

                    // Rozłącz
                    tLoggedUsers.Dispose();
                    tTime.Dispose();
                }

                // Logowanie
                this.DialogResult = DialogResult.OK;

                // Uaktualnij użytkownika
                UserData.sUserLogin = cbxLogin.Text;
                UserData.sUserPassword = tbPassword.Text;
                // Sprawdź czy admin
                UserData.SetUserRight();
                
                // Sprawdź czy zapamiętywany użytkownik
                if (cbxRememberUser.Checked)
                {
                    // Nowy użytkownik
                    if (!dctUsers.ContainsKey(cbxLogin.Text))
                    {
                        // Dodaj login użytkownika i hasło do bazy danych
                        tUsers.InsertRow("LOCAL_USER", new string[] { "USER_LOGIN", "USER_PASSWORD" },
                                                       new string[] { cbxLogin.Text, sPassword });
                    }
                    else
                    {
                        // Uaktualnij hasło
                        tUsers.UpdateTable("LOCAL_USER", "USER_PASSWORD", sPassword, "USER_LOGIN='" + sLogin + "'");
                    }
                }
            }
            else
            {
                // Ustaw lblTypeLogin
                lblTypeLogin.Text = DataLang.SelectLang("UserLogin", "LoginPasswordIncorrect");
                // Ustaw warning image
                pbxWarning.Image = Personal_Archive.Properties.Resources._48x48warning;
                // Pokaż warning 
                pbxWarning.Visible = true;
            }

            // Both success and failure paths reach this cleanup. Even after DialogResult.OK, the
            // form closes only once the handler returns, so the UserData update, the remember-user
            // insert or update and these disposals all run first.
            if (tUsers != null)
            {
                // Rozłącz
                tUsers.Dispose();
                tUsers = null;
            }

            if (tUserGroup != null)
            {
                // Rozłącz
                tUserGroup.Dispose();
                tUserGroup = null;
            }
        }


        #endregion

        #region Events

        /// <summary>
        /// Event - zmienił się tekst w combobox
        /// </summary>
        private void cbxLogin_TextChanged(object sender, EventArgs e)
        {
            // Ustaw lblTypeLogin
            lblTypeLogin.Text = DataLang.SelectLang("UserLogin", "lblTypeLogin");
            // Ukryj warning
            pbxWarning.Visible = false;

            // Szukaj w comboBoxie
            bool isLogin = false;
            // Exact, case-sensitive match of the typed text against every remembered login in the
            // combo box.
            for (int i = 0; i < cbxLogin.Items.Count; i++)
            {
                // Sprawdź czy mamy w comboBox
                if (cbxLogin.Text == cbxLogin.Items[i].ToString())
                {
                    isLogin = true;
                }
            }

            // Jeżeli comboBox nie zawiera aktualnego wpisu
            // Clear the password TextBox
            bPasswordChange = false;
            // Resetting the flag first matters. Setting tbPassword to "" raises
            // tbPassword_TextChanged, which sets bPasswordChange back to true because "" differs
            // from the mask. If the box was already empty, no event fires, the flag stays false
            // and an empty password value is compared.
            if (!isLogin)
            {
                tbPassword.Text = "";
            }
            else
            {
                // The ten-asterisk mask marks a remembered password, and tbPassword_TextChanged
                // leaves the flag false for it, so the stored value is used.
                tbPassword.Text = "**********";
            }
        }

        /// <summary>
        /// Event - zmienił się text w comboBox na inny wybór
        /// </summary>
        private void cbxLogin_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ustaw lblTypeLogin
            lblTypeLogin.Text = DataLang.SelectLang("UserLogin", "lblTypeLogin");
            // Ukryj warning
            pbxWarning.Visible = false;

            // Change the password text
            tbPassword.Text = "**********";
            // Cleared after the text is set, so a flag raised by earlier typing is dropped even
            // when the box already held the mask and no change event fired.
            bPasswordChange = false;
        }

        /// <summary>
        /// Event - zmienił się tekst w hasło
        /// </summary>
        private void tbPassword_TextChanged(object sender, EventArgs e)
        {
            // Ustaw lblTypeLogin
            lblTypeLogin.Text = DataLang.SelectLang("UserLogin", "lblTypeLogin");
            // Ukryj warning
            pbxWarning.Visible = false;

            // Any text other than the exact mask counts as typed, including a partly deleted mask.
            // Only the combo box handlers clear the flag again.
            if (this.tbPassword.Text != "**********")
            {
                bPasswordChange = true;
            }
        }

        #endregion

        #region Designer code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.RightToLeft = Program.rightLeft;
            this.components = new System.ComponentModel.Container();
            this.tooltipUserLogin = new System.Windows.Forms.ToolTip(this.components);
            this.bwsLogin = new System.Windows.Forms.Button();
            this.bwsCancel = new System.Windows.Forms.Button();
            this.scTypePassword = new System.Windows.Forms.SplitContainer();
            this.pbxWarning = new System.Windows.Forms.PictureBox();
            this.lblTypeLogin = new System.Windows.Forms.Label();
            this.cbxRememberUser = new System.Windows.Forms.CheckBox();
            this.lblLogin = new System.Windows.Forms.Label();
            this.cbxLogin = new System.Windows.Forms.ComboBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.scTypePassword.Panel1.SuspendLayout();
            this.scTypePassword.Panel2.SuspendLayout();
            this.scTypePassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // tooltipUserLogin
            // 
            this.tooltipUserLogin.IsBalloon = true;
            // 
            // bwsLogin
            // 
            this.bwsLogin.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsLogin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsLogin.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsLogin.ForeColor = System.Drawing.Color.White;
            this.bwsLogin.Image = Personal_Archive.Properties.Resources.btn_open;
            this.bwsLogin.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsLogin.Location = new System.Drawing.Point(-1, 1);
            this.bwsLogin.Name = "bwsLogin";
            this.bwsLogin.Size = new System.Drawing.Size(147, 34);
            this.bwsLogin.TabIndex = 17;
            this.bwsLogin.Text = "   Login";
            this.bwsLogin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsLogin.UseVisualStyleBackColor = false;
            this.bwsLogin.Click += new System.EventHandler(this.bwsLogin_Click);
            // 
            // bwsCancel
            // 
            this.bwsCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(213)))), ((int)(((byte)(218)))));
            this.bwsCancel.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsCancel.ForeColor = System.Drawing.Color.White;
            this.bwsCancel.Image = Personal_Archive.Properties.Resources.btn_cancel;
            this.bwsCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsCancel.Location = new System.Drawing.Point(146, 1);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new System.Drawing.Size(147, 34);
            this.bwsCancel.TabIndex = 16;
            this.bwsCancel.Text = "   Cancel";
            this.bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsCancel.UseVisualStyleBackColor = false;
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // scTypePassword
            // 
            this.scTypePassword.BackgroundImage = Personal_Archive.Properties.Resources.backGround_05;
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
            this.scTypePassword.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.scTypePassword.Panel1.Controls.Add(this.pbxWarning);
            this.scTypePassword.Panel1.Controls.Add(this.lblTypeLogin);
            this.scTypePassword.Panel1.Controls.Add(this.cbxRememberUser);
            this.scTypePassword.Panel1.Controls.Add(this.lblLogin);
            this.scTypePassword.Panel1.Controls.Add(this.cbxLogin);
            this.scTypePassword.Panel1.Controls.Add(this.lblPassword);
            this.scTypePassword.Panel1.Controls.Add(this.tbPassword);
            this.scTypePassword.Panel1MinSize = 50;
            // 
            // scTypePassword.Panel2
            // 
            this.scTypePassword.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.scTypePassword.Panel2.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.scTypePassword.Panel2.Controls.Add(this.bwsLogin);
            this.scTypePassword.Panel2.Controls.Add(this.bwsCancel);
            this.scTypePassword.Size = new System.Drawing.Size(296, 209);
            this.scTypePassword.SplitterDistance = 168;
            this.scTypePassword.TabIndex = 7;
            // 
            // pbxWarning
            // 
            this.pbxWarning.Image = Personal_Archive.Properties.Resources._48x48warning;
            this.pbxWarning.Location = new System.Drawing.Point(3, 3);
            this.pbxWarning.Margin = new System.Windows.Forms.Padding(0);
            this.pbxWarning.Name = "pbxWarning";
            this.pbxWarning.Size = new System.Drawing.Size(50, 50);
            this.pbxWarning.TabIndex = 9;
            this.pbxWarning.TabStop = false;
            // 
            // lblTypeLogin
            // 
            this.lblTypeLogin.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTypeLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblTypeLogin.Location = new System.Drawing.Point(54, 12);
            this.lblTypeLogin.Name = "lblTypeLogin";
            this.lblTypeLogin.Size = new System.Drawing.Size(237, 36);
            this.lblTypeLogin.TabIndex = 8;
            this.lblTypeLogin.Text = "Type your login and password";
            // 
            // cbxRememberUser
            // 
            this.cbxRememberUser.AutoSize = true;
            this.cbxRememberUser.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbxRememberUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.cbxRememberUser.Location = new System.Drawing.Point(20, 130);
            this.cbxRememberUser.Name = "cbxRememberUser";
            this.cbxRememberUser.Size = new System.Drawing.Size(215, 18);
            this.cbxRememberUser.TabIndex = 4;
            this.cbxRememberUser.Text = "Remember login and password";
            this.cbxRememberUser.UseVisualStyleBackColor = true;
            // 
            // lblLogin
            // 
            this.lblLogin.AutoSize = true;
            this.lblLogin.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblLogin.Location = new System.Drawing.Point(17, 54);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new System.Drawing.Size(45, 14);
            this.lblLogin.TabIndex = 8;
            this.lblLogin.Text = "Login:";
            // 
            // cbxLogin
            // 
            this.cbxLogin.FormattingEnabled = true;
            this.cbxLogin.Location = new System.Drawing.Point(131, 51);
            this.cbxLogin.Name = "cbxLogin";
            this.cbxLogin.Size = new System.Drawing.Size(150, 21);
            this.cbxLogin.TabIndex = 1;
            this.cbxLogin.SelectedIndexChanged += new System.EventHandler(this.cbxLogin_SelectedIndexChanged);
            this.cbxLogin.TextChanged += new System.EventHandler(this.cbxLogin_TextChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblPassword.Location = new System.Drawing.Point(17, 95);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(70, 14);
            this.lblPassword.TabIndex = 7;
            this.lblPassword.Text = "Password:";
            // 
            // tbPassword
            // 
            this.tbPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPassword.Location = new System.Drawing.Point(131, 93);
            this.tbPassword.MaxLength = 32;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(150, 21);
            this.tbPassword.TabIndex = 3;
            this.tbPassword.UseSystemPasswordChar = true;
            this.tbPassword.TextChanged += new System.EventHandler(this.tbPassword_TextChanged);
            // 
            // UserLogin
            // 
            this.AcceptButton = this.bwsLogin;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(312, 225);
            this.ControlBox = false;
            this.Controls.Add(this.scTypePassword);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserLogin";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Login ";
            this.Load += new System.EventHandler(this.UserLogin_Load);
            this.scTypePassword.Panel1.ResumeLayout(false);
            this.scTypePassword.Panel1.PerformLayout();
            this.scTypePassword.Panel2.ResumeLayout(false);
            this.scTypePassword.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxWarning)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
