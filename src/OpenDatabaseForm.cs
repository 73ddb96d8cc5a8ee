/*
 * Shows a modal dialog where the user picks a local database file or a database on a remote
 * server, and for remote ones logs in against a USERGROUP database. The constructor builds and,
 * for right-to-left languages, mirrors the controls, loads saved logins from USER.DAT and selects
 * a server type. Selecting a server type fills the lists from RECENT.DAT. The open button checks
 * the login and records the session in LOGGED_USERS; on success it sets DialogResult to OK and
 * fills sPath, DB.sServerName and UserData for the caller. The login and password boxes share
 * bPasswordChange and a ten-asterisk placeholder to tell a saved password from a newly typed one.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Collections.Generic;

namespace renlevik
{
	/// <summary>
	/// Formularz do wyboru otwierania bazy danych
	/// </summary>
	public class OpenDatabaseForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Field.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Field.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Field.
		/// </summary>
		private System.Windows.Forms.Label lblDatabaseName;
		/// <summary>
		/// Field.
		/// </summary>
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Field.
		/// </summary>
		private System.Windows.Forms.ComboBox cbxRecent;
		/// <summary>
		/// Field.
		/// </summary>
		private PimpedButton bwsLocal;
		/// <summary>
		/// Field.
		/// </summary>
		private System.Windows.Forms.Label lblServerName;
		/// <summary>
		/// Field.
		/// </summary>
		private System.Windows.Forms.Label lblServer;
		/// <summary>
		/// Field.
		/// </summary>
		private System.Windows.Forms.ComboBox cbxServerName;
		/// <summary>
		/// Field.
		/// </summary>
		private System.Windows.Forms.ComboBox cbxServerChoice;
		/// <summary>
		/// Field.
		/// </summary>
		private System.Windows.Forms.TextBox txtPassword;
		/// <summary>
		/// Field.
		/// </summary>
		private System.Windows.Forms.Label lblUser;
		/// <summary>
		/// Field.
		/// </summary>
		private System.Windows.Forms.Label lblPassword;
		/// <summary>
		/// Field.
		/// </summary>
		private System.Windows.Forms.CheckBox cbxRememberMe;
		/// <summary>
		/// Field.
		/// </summary>
		private System.Windows.Forms.ComboBox cbxLogin;
		/// <summary>
		/// Field.
		/// </summary>
		private System.Windows.Forms.Label lblInfo;
		/// <summary>
		/// Field.
		/// </summary>
		private System.Windows.Forms.Button bwsOpen;
		/// <summary>
		/// Field.
		/// </summary>
		private System.Windows.Forms.Button bwsCancel;
		/// <summary>
		/// Field.
		/// </summary>
		private System.Windows.Forms.PictureBox pbxWarning;
		/// <summary>
		/// Field.
		/// </summary>
		public string sPath;
		/// <summary>
		/// Field.
		/// </summary>
		private Font fontForm;
		/// <summary>
		/// Field.
		/// </summary>
		private bool bPasswordChange;
        /// <summary>
        /// Field.
        /// </summary>
        public string sUser = "";
		
		/// <summary>
		/// Zwalnia zasoby.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Child components are released only on an explicit Dispose, not from the finalizer
			// path, and only if the container was ever created.
			if (disposing)
				if( components != null )
					components.Dispose();

			// The base form must always be disposed, whichever way the check above went.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Must run before the constructor's right-to-left moves, which overwrite the locations set
		/// here.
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
            this.bwsLocal = new renlevik.PimpedButton();
            this.cbxRecent = new System.Windows.Forms.ComboBox();
            this.lblDatabaseName = new System.Windows.Forms.Label();
            this.bwsOpen = new System.Windows.Forms.Button();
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
            this.pbxWarning.BackgroundImage = Personal_Archive.Properties.Resources._48x48warning;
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
            this.lblInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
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
            this.cbxRememberMe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(62)))), ((int)(((byte)(91)))));
            this.cbxRememberMe.Location = new System.Drawing.Point(14, 230);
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
            this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(62)))), ((int)(((byte)(91)))));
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
            this.lblUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(62)))), ((int)(((byte)(91)))));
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
            this.lblServerName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(62)))), ((int)(((byte)(91)))));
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
            this.lblServer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(62)))), ((int)(((byte)(91)))));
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
            this.bwsLocal.Image = Personal_Archive.Properties.Resources.ico_search;
            this.bwsLocal.Location = new System.Drawing.Point(251, 108);
            this.bwsLocal.Name = "bwsLocal";
            this.bwsLocal.Size = new System.Drawing.Size(21, 21);
            this.bwsLocal.Style = Crownwood.DotNetMagic.Common.VisualStyle.Office2003;
            this.bwsLocal.TabIndex = 17;
            this.bwsLocal.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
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
            this.lblDatabaseName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(62)))), ((int)(((byte)(91)))));
            this.lblDatabaseName.Location = new System.Drawing.Point(11, 91);
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.lblDatabaseName.Size = new System.Drawing.Size(118, 14);
            this.lblDatabaseName.TabIndex = 4;
            this.lblDatabaseName.Text = "Path to database:";
            // 
            // bwsOpen
            // 
            this.bwsOpen.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsOpen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsOpen.ForeColor = System.Drawing.Color.White;
            this.bwsOpen.Image = Personal_Archive.Properties.Resources.btn_open;
            this.bwsOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsOpen.Location = new System.Drawing.Point(1, 0);
            this.bwsOpen.Margin = new System.Windows.Forms.Padding(0);
            this.bwsOpen.Name = "bwsOpen";
            this.bwsOpen.Size = new System.Drawing.Size(143, 33);
            this.bwsOpen.TabIndex = 1;
            this.bwsOpen.Text = "  Import";
            this.bwsOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsOpen.UseVisualStyleBackColor = true;
            this.bwsOpen.Click += new System.EventHandler(this.bwsOpen_Click);
            // 
            // bwsCancel
            // 
            this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsCancel.ForeColor = System.Drawing.Color.White;
            this.bwsCancel.Image = Personal_Archive.Properties.Resources.btn_cancel;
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
            this.panel2.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.bwsOpen);
            this.panel2.Controls.Add(this.bwsCancel);
            this.panel2.Location = new System.Drawing.Point(8, 273);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(289, 35);
            this.panel2.TabIndex = 8;
            // 
            // OpenDatabaseForm
            // 
            this.AcceptButton = this.bwsOpen;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(302, 311);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenDatabaseForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Open Database";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxWarning)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// Maps each saved login to the password value stored for it in USER.DAT; bwsOpen_Click
		/// uses it to log in without retyping and to choose between insert and update.
		/// </summary>
		Dictionary<string, string> dctUsers = new Dictionary<string,string>();

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public OpenDatabaseForm()
		{
			// Controls must exist before they can be repositioned, translated or filled below.
			InitializeComponent();

			//----- CZY UŻYTKOWNIK KIERUJE JĘZYKIEM PISMA Z PRAWEJ NA LEWĄ STRONĘ? -----
			if(Program.rightLeft == RightToLeft.Yes)
			{
				//----- CAŁY FORMULARZ KIERUJE TEKST Z PRAWEJ NA LEWĄ STRONĘ -----
				//----- ALE WSZYSTKIE KOMPONENTY SĄ USTAWIONE W LUSTRZANYM ODBICIU -----
				//----- NALEŻY JE ODPOWIEDNIO PRZESUNĄĆ -----
				RightToLeftLayout = true;

				//----- PRZESUWANIE KOMPONENTÓW FORMULARZA -----
				lblServerName.Location = new Point(74, 22);
				cbxServerName.Location = new Point(14, 41);
				// The mirrored layout swaps the two columns, for example the server label goes
				// from x=14 to x=234 and the server type box from x=14 to x=154.
				lblServer.Location = new Point(234, 22);
				cbxServerChoice.Location = new Point(154, 41);

				lblDatabaseName.Location = new Point(185, 91);
				bwsLocal.Location = new Point(14, 108);
				cbxRecent.Location = new Point(45, 107);
				
				lblUser.Location = new Point(200, 174);
				cbxLogin.Location = new Point(19, 171);
				lblPassword.Location = new Point(205, 204);
				txtPassword.Location = new Point(19, 204);

                // Open and Cancel trade places (x=1 and x=144) so the order reads correctly from
                // the right.
                bwsOpen.Location = new Point(144, 0);
                bwsCancel.Location = new Point(1, 0);

				cbxRememberMe.Location = new Point(15, 230);
				lblInfo.Location = new Point(14, 138);
				pbxWarning.Location = new Point(252, 135);
			}

			//----- ŁADOWANIE JĘZYKA FORMULARZA -----
			LoadLang();

			// Saved logins are read once here; later changes to USER.DAT made by this form are not
			// reloaded into dctUsers.
			DataBase dbUsers = new DataBase(Program.AppDir + @"\USER.DAT", DataBase.DataBaseType.LocalUsers);

			dbUsers.SelectRows("USER_LOGIN, USER_PASSWORD", "LOCAL_USER");

			foreach (DataRow drUser in dbUsers.dtTable.Rows)
			{
				// Dictionary.Add throws ArgumentException if USER.DAT holds the same login twice.
				dctUsers.Add(drUser[0].ToString(), drUser[1].ToString());
				cbxLogin.Items.Add(drUser[0].ToString());
			}

			// Selecting the first login fires cbxLogin_SelectedIndexChanged, which puts the
			// placeholder into the password box.
			if (cbxLogin.Items.Count > 0)
				cbxLogin.SelectedIndex = 0;

			dbUsers.Dispose();
			dbUsers = null;

			// The item order matters: every handler treats index 0 as remote and index 1 as local.
			cbxServerChoice.Items.Add(DataLang.SelectLang("OpenDatabaseForm", "Remote"));
			cbxServerChoice.Items.Add(DataLang.SelectLang("OpenDatabaseForm", "Local"));

			// zaznacza bazę zdalną
			cbxServerChoice.SelectedIndex = 0;

			//----- SPRAWDZANIE, CZY PROGRAM JEST WYPEŁNIONY DANYMI -----
			if (!Program.CheckIfProgramIsFull())
			{
				// Zaznaczanie bazy lokalnej
				cbxServerChoice.SelectedIndex = 1;
				// Blokowanie możliwości wyboru rodzaju bazy
				cbxServerChoice.Enabled = false;
			}

			// Keeps the dialog above other windows while it is open.
			TopMost = true;
		}

		/// <summary>
		/// Ładuje język formularza.
		/// </summary>
		public void LoadLang()
		{
			lblDatabaseName.Text = DataLang.SelectLang("OpenDatabaseForm", "lblDatabaseName");
			lblServer.Text = DataLang.SelectLang("OpenDatabaseForm", "lblServer");
			lblServerName.Text = DataLang.SelectLang("OpenDatabaseForm", "lblServerName");
			// The two leading spaces keep the text apart from the image placed before it.
			bwsOpen.Text = "  " + DataLang.SelectLang("OpenDatabaseForm", "bwsOpen");
			bwsCancel.Text = "  " + DataLang.SelectLang("OpenDatabaseForm", "bwsCancel");
			cbxRememberMe.Text = DataLang.SelectLang("OpenDatabaseForm", "cbxRememberMe");
			this.Text = DataLang.SelectLang("OpenDatabaseForm", "OpenDatabaseForm");
            //----- LOGOWANIE UŻYTKOWNIKA ----
            lblInfo.Text = DataLang.SelectLang("UserLogin", "lblTypeLogin");
		}

		/// <summary>
		/// Anuluj.
		/// </summary>
		private void bwsCancel_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult on a modal form closes it and returns Cancel from ShowDialog.
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Otwieranie bazy danych.
		/// </summary>
		private void bwsOpen_Click(object sender, System.EventArgs e)
		{
			if(cbxServerChoice.SelectedIndex == 0)
			{
				// DB.sDatabaseLocalization is shared state; each return path in this branch puts
				// the saved value back.
				string sTemp = DB.sDatabaseLocalization; // backups current localization setting
				DB.sDatabaseLocalization = "Remote"; // forces to use remote administrators database
				DataBase dbUserGroup = new DataBase(cbxServerName.Text + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);
				// A failed connect shows up as a null connection or an already disposed DataBase
				// rather than an exception.
				if(dbUserGroup.fbConnection == null || dbUserGroup.boolDisposed == true)
				{
                    AIMsg.Show(AIMsg.AIMsgIcons.Stop, DataLang.SelectLang("Connect", "ConnectFailedP1") + " " + cbxServerName.Text + " " + DataLang.SelectLang("Connect", "ConnectFailedP2"), AIMsg.AIMsgButtons.Ok);
					DB.sDatabaseLocalization = sTemp;
					return;
				}
				DataBase dbUsers = new DataBase(Program.AppDir + @"\USER.DAT", DataBase.DataBaseType.LocalUsers);

				// Sprawdzanie login
				string sPassword = "";
				// The password compared is the saved value when the placeholder is untouched and
				// the login is known, the MD5 hash of the typed text when the user typed one, and
				// otherwise an empty string.
				if(bPasswordChange == false &&  dctUsers.ContainsKey(cbxLogin.Text) == true)
					sPassword = dctUsers[cbxLogin.Text];
				else if(bPasswordChange == true)
				{
					string sTemp2 = txtPassword.Text;
					sPassword = HashPassword.getMd5Hash(sTemp2);
				}

				// Doubles single quotes so the login stays inside the SQL literal, for example a'b
				// becomes a''b.
				string sLoginSql = cbxLogin.Text.Replace("'", "''");
					
				// Selekcja rekordu user
				int iSelect = dbUserGroup.SelectRows("LOGIN, USERPASSWORD", "USERTABLE", "LOGIN='"+sLoginSql+"'");

				// Sprawdzanie czy rekordy istnieją
				if (iSelect == 0)
				{
					// No matching LOGIN row means the login is unknown; the same message as for a
					// wrong password is shown.
					lblInfo.Text = DataLang.SelectLang("UserLogin", "LoginPasswordIncorrect");
					pbxWarning.Visible = true;
				}
				
				// Sprawdzanie hasła
				else if(sPassword == dbUserGroup.dtTable.Rows[0].ItemArray[1].ToString())
				{
					// The LOGGED_USERS table lives in the chosen database itself, addressed as
					// server:directory+name.
					DataBase dbUserName = new DataBase(cbxServerName.Text + ":" + DB.sDirectory + cbxRecent.Text, DataBase.DataBaseType.OtherRemote);
					if(dbUserName.boolDisposed == true)
					{
						DB.sDatabaseLocalization = sTemp;
						return;
					}
					DataBase dbLoginTime = new DataBase(cbxServerName.Text + ":" + DB.sDirectory + cbxRecent.Text, DataBase.DataBaseType.Document);
					// Sprawdzanie czasu
					DateTime dtNow = dbLoginTime.GetTime();
					// Fields are not zero padded, so hour 9 and minute 7 give 9:7 in the stored
					// text; DateTime.Parse below reads it back.
					string sTimeNow = dtNow.Year.ToString() + "-" + dtNow.Month.ToString() + "-" + dtNow.Day.ToString() + " " + dtNow.Hour.ToString() + ":" + dtNow.Minute.ToString() + ":" + dtNow.Second.ToString();
					
					// Selekcja rekordu user
					int iSelectLoggedTime = dbUserName.SelectRows("LOGIN, LOGGED_TIME, IS_LOGGED", "LOGGED_USERS", "LOGIN='"+sLoginSql+"'");
					// A first login for this user gets a new row marked as logged in.
					if(iSelectLoggedTime == 0)
					{
						dbUserName.InsertRow("LOGGED_USERS", new string[] { "LOGIN", "LOGGED_TIME", "IS_LOGGED" }, new string[] { cbxLogin.Text, sTimeNow, "1" });
					}
					else
					{
						// Sprawdzanie czasu
						DateTime dtThen = dbLoginTime.GetTime();
						string sTimeThen = dtThen.Year.ToString() + "-" + dtThen.Month.ToString() + "-" + dtThen.Day.ToString() + " " + dtThen.Hour.ToString() + ":" + dtThen.Minute.ToString() + ":" + dtThen.Second.ToString();

						// Sprawdzanie, czy ktoś już zalogowany jako użytkownik
						if(dbUserName.dtTable.Rows[0].ItemArray[2].ToString() == "1")
						{
							// Sprawdzanie, czy sesja wygasła
							DateTime dtThenTime = DateTime.Parse(dbUserName.dtTable.Rows[0].ItemArray[1].ToString());
							// Another session counts as active if its stored time is less than two
							// minutes old: stored 10:00:00 with server time 10:01:30 is refused,
							// with 10:03:00 the time is refreshed and login continues.
							if(dtThenTime.AddMinutes(2) > dtThen)
							{
								lblInfo.Text = DataLang.SelectLang("AlreadyLoggedIn", "AlreadyLoggedIn");
								pbxWarning.Visible = true;
								dbUserName.Dispose();
								// Both the DataBase object and its connection are released before
								// leaving, since the dialog stays open for another try.
								dbUserName.CloseCon();

								dbLoginTime.Dispose();
								DB.sDatabaseLocalization = sTemp;
								return;
							}
							dbUserName.UpdateTable("LOGGED_USERS", "LOGGED_TIME", sTimeThen, "LOGIN='"+sLoginSql+"'");
						}
						else // Jeżeli użytkownikowi się nie udało wylogować
						{
							// IS_LOGGED was 0, so the flag is set again along with a fresh time.
							dbUserName.UpdateTable("LOGGED_USERS", "IS_LOGGED", "1", "LOGIN='"+sLoginSql+"'");
							dbUserName.UpdateTable("LOGGED_USERS", "LOGGED_TIME", sTimeThen, "LOGIN='"+sLoginSql+"'");
						}
						dbUserName.Dispose();
						dbUserName.CloseCon();
						dbLoginTime.Dispose();
					}
					// The form closes only after this handler returns, so the statements below
					// still run.
					this.DialogResult = DialogResult.OK;
					sUser = cbxLogin.Text;
					UserData.sUserLogin = cbxLogin.Text;

					// Holds the text of the box, which is the placeholder when a saved login was
					// used unchanged.
					UserData.sUserPassword = txtPassword.Text;
					DB.sServerName = cbxServerName.Text;
					// Same server:directory+name form used for the connections above, so the
					// caller opens the database just checked.
					sPath = cbxServerName.Text + ":" + DB.sDirectory + cbxRecent.Text;

					// Dodawanie danych do minimalizowania logowania
					if (true == cbxRememberMe.Checked)
					{
						// With Remember checked, a new login is added to USER.DAT and a known one
						// gets its stored password replaced.
						if (!dctUsers.ContainsKey(cbxLogin.Text))
						{
							dbUsers.InsertRow("LOCAL_USER", new string[] { "USER_LOGIN", "USER_PASSWORD" }, new string[] { cbxLogin.Text, sPassword });
						}
						else
						{
							dbUsers.UpdateTable("LOCAL_USER", "USER_PASSWORD", sPassword, "USER_LOGIN='"+sLoginSql+"'");
						}
					}
				}
				// Hasło się nie zgadza
				else
				{
					lblInfo.Text = DataLang.SelectLang("UserLogin", "LoginPasswordIncorrect");
					pbxWarning.Visible = true;
				}
				// Reached after every remote attempt that did not return early, whether it
				// succeeded or failed.
				Shelfs.lblShelfSelected = null;
				dbUsers.Dispose();
				dbUsers = null;

				dbUserGroup.Dispose();
				dbUserGroup = null;
				DB.sDatabaseLocalization = sTemp;
			}
			else
			{
				// A null server name marks the chosen database as local for the rest of the
				// program.
				DB.sServerName = null;
				// The local path is taken as typed or picked, with no check here that the file
				// exists.
				sPath = cbxRecent.Text;

				this.DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Wybór pliku lokalnej bazy danych.
		/// </summary>
		private void pimpedButton2_Click(object sender, System.EventArgs e)
		{
            OpenFileDialog ofdOpen = new OpenFileDialog();
			ofdOpen.DefaultExt = "aitdb";
			// Three filter entries: database files, backup files and all files.
			ofdOpen.Filter =  DataLang.SelectLang("ArchiveIT", "ArchiveIT") + " database | *.aitdb|" + DataLang.SelectLang("ArchiveIT", "ArchiveIT") + " backup|*.aitb|All files|*.*";
			if(ofdOpen.ShowDialog() == DialogResult.OK)
			{
				// Only a confirmed choice replaces the path; cancelling leaves the text as it was.
				cbxRecent.Text = ofdOpen.FileName;
			}
			ofdOpen.Dispose();
			ofdOpen = null;
		}

		private void bwsRemote_Click(object sender, System.EventArgs e)
		{
			RemoteDatabaseForm remoteDatabase = new RemoteDatabaseForm();
			if(remoteDatabase.ShowDialog() == DialogResult.OK)
			{
				cbxRecent.Text = remoteDatabase.sPath;
			}
			remoteDatabase.Dispose();
			remoteDatabase = null;
		}

		/// <summary>
		/// Przeciążenie dla ComboBox, gdy zmieniamy wybór bazy.
		/// </summary>
		private void cbxServerChoice_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Both lists are rebuilt from scratch on each switch between remote and local.
			DataBase dbRecent = new DataBase(Program.AppDir + @"\RECENT.DAT", DataBase.DataBaseType.Recent);
			cbxServerName.Items.Clear();
			cbxRecent.Items.Clear();

			if(cbxServerChoice.SelectedIndex == 0)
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
				// Lists each remote server name once, so the user picks a server before a
				// database.
				dbRecent.SelectRows("DISTINCT SERVER_NAME", "RECENT_DATABASES", "SERVER_TYPE='Remote'");
				cbxRememberMe.Visible = true;
				lblInfo.Visible = true;
				foreach (DataRow drTemp in dbRecent.dtTable.Rows)
				{
					cbxServerName.Items.Add(drTemp[0].ToString());
				}
				// Tab order follows the remote layout, from server type down to the buttons.
				cbxServerChoice.TabIndex = 1;
				cbxServerName.TabIndex = 2;
				cbxRecent.TabIndex = 3;
				cbxLogin.TabIndex = 4;
				txtPassword.TabIndex = 5;
				cbxRememberMe.TabIndex = 6;
				bwsOpen.TabIndex = 7;
				bwsCancel.TabIndex = 8;
			}
			else if(cbxServerChoice.SelectedIndex == 1)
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
				// Rows come oldest first, so the loop below walks them from the end to show the
				// newest first.
				dbRecent.SelectRows("PATH", "RECENT_DATABASES", "PATH<>'' ORDER BY LAST_OPENED,OPEN_TIME ASC");
				// Takes at most the last ten rows: with 25 rows i runs from 24 down to 15; with 3
				// rows it stops at 0.
				for(int i = dbRecent.dtTable.Rows.Count - 1; i > dbRecent.dtTable.Rows.Count - 11 && i >= 0; i--)
				{
					// Paths whose files no longer exist are skipped, so fewer than ten entries may
					// appear.
					if(File.Exists(dbRecent.dtTable.Rows[i].ItemArray[0].ToString()) == true)
						cbxRecent.Items.Add(dbRecent.dtTable.Rows[i].ItemArray[0].ToString());
				}
			}
			
			dbRecent.Dispose();
			dbRecent = null;
		}

		private void cbxServerName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			cbxRecent.Items.Clear();
			DataBase dbRecent = new DataBase(Program.AppDir + @"\RECENT.DAT", DataBase.DataBaseType.Recent);
			// Shows only database names recorded for the selected server, with quotes doubled as
			// in the login query.
			dbRecent.SelectRows("NAME", "RECENT_DATABASES", "SERVER_NAME='"+cbxServerName.SelectedItem.ToString().Replace("'", "''")+"'");
			foreach (DataRow drTemp in dbRecent.dtTable.Rows)
			{
				cbxRecent.Items.Add(drTemp[0].ToString());
			}
			dbRecent.Dispose();
			dbRecent = null;
		}

		/// <summary>
		/// Zmienia wyswietlany zapisany wczesniej login i passwd
		/// </summary>
		private void cbxLogin_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The placeholder equals the text txtPassword_TextChanged ignores, so it does not
			// count as a new password.
			txtPassword.Text = "**********";
			// Reset after the placeholder is set, so the saved password from dctUsers is used on
			// open.
			bPasswordChange = false;
		}

		/// <summary>
		/// Zmienia wartość sprawdzania tego czy hasło się zmieniło na prawdę, 
		/// oraz tego co rzeczywiście jest wyświetlone
		/// </summary>
		private void txtPassword_TextChanged(object sender, System.EventArgs e)
		{
			// Any text other than the placeholder, including an empty box, means the user typed a
			// password.
			if(txtPassword.Text != "**********")
				bPasswordChange = true;
		}

		private void cbxLogin_TextChanged(object sender, System.EventArgs e)
		{
			bool bExist = false;
			// Cleared first; setting the box to empty below fires txtPassword_TextChanged, which
			// sets the flag back to true for unknown logins.
			bPasswordChange = false;
			for(int i = 0; i < cbxLogin.Items.Count; i++)
			{
				// Exact, case-sensitive match against the saved logins.
				if(cbxLogin.Text == cbxLogin.Items[i].ToString())
					bExist = true;
			}
			// An unknown login empties the password box, while a known one shows the placeholder
			// so its saved password is used.
			if(!bExist)
				txtPassword.Text = "";
			else
				txtPassword.Text = "**********";
		}
	}
}
