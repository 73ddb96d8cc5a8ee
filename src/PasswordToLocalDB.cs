/*
 * A borderless password prompt that compares the typed text with the password passed to its
 * constructor. On a match it closes with OK. On a mismatch it reports through the splash screen
 * and stays open. The constructor swaps the login and cancel panels for right-to-left layouts and
 * reads the language value from the config database. On Load, the background image and captions
 * follow the current language. Pressing Enter in the text box works like clicking the login
 * button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace renlevik
{
	public class PasswordToLocalDB : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox tbPassword;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblCancelButton;
		private System.Windows.Forms.Panel bwsLogin;
		private System.Windows.Forms.Label lblLoginButton;
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// This holds the expected password. bwsOK_Click compares it with the typed text using
		/// string equality, which is exact and case-sensitive.
		/// </summary>
		string sPASSWORD;
		public bool bIsCorrect;
		Font fontForm;
		string sLang;
		SplashScreen splashscreen;
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		void InitializeComponent()
		{
			this.RightToLeft = Program.rightLeft;
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.lblCancelButton = new System.Windows.Forms.Label();
			this.bwsLogin = new System.Windows.Forms.Panel();
			this.lblLoginButton = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.bwsLogin.SuspendLayout();
			this.SuspendLayout();
			//
			// tbPassword
			//
			this.tbPassword.Location = new System.Drawing.Point(7, 5);
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.Size = new System.Drawing.Size(219, 21);
			this.tbPassword.TabIndex = 0;
			this.tbPassword.UseSystemPasswordChar = true;
			this.tbPassword.TextChanged += new System.EventHandler(this.tbPassword_TextChanged);
			this.tbPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPassword_KeyPress);
			//
			// panel1
			//
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.BackgroundImage = Personal_Archive.Properties.Resources.btn;
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.lblCancelButton);
			this.panel1.Location = new System.Drawing.Point(122, 45);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(104, 26);
			this.panel1.TabIndex = 14;
			this.panel1.Click += new System.EventHandler(this.bwsCancel_Click);
			//
			// label4
			//
			this.label4.Image = Personal_Archive.Properties.Resources.btn_cancel;
			this.label4.Location = new System.Drawing.Point(8, 3);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(15, 19);
			this.label4.TabIndex = 2;
			this.label4.Click += new System.EventHandler(this.bwsCancel_Click);
			//
			// lblCancelButton
			//
			this.lblCancelButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.lblCancelButton.ForeColor = System.Drawing.Color.White;
			this.lblCancelButton.Location = new System.Drawing.Point(37, 5);
			this.lblCancelButton.Name = "lblCancelButton";
			this.lblCancelButton.Size = new System.Drawing.Size(57, 15);
			this.lblCancelButton.TabIndex = 2;
			this.lblCancelButton.Text = "Anuluj";
			this.lblCancelButton.Click += new System.EventHandler(this.bwsCancel_Click);
			//
			// bwsLogin
			//
			this.bwsLogin.BackColor = System.Drawing.Color.Transparent;
			this.bwsLogin.BackgroundImage = Personal_Archive.Properties.Resources.btn;
			this.bwsLogin.Controls.Add(this.lblLoginButton);
			this.bwsLogin.Controls.Add(this.label1);
			this.bwsLogin.Location = new System.Drawing.Point(6, 45);
			this.bwsLogin.Name = "bwsLogin";
			this.bwsLogin.Size = new System.Drawing.Size(104, 26);
			this.bwsLogin.TabIndex = 13;
			this.bwsLogin.Click += new System.EventHandler(this.bwsOK_Click);
			//
			// lblLoginButton
			//
			this.lblLoginButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.lblLoginButton.ForeColor = System.Drawing.Color.White;
			this.lblLoginButton.Location = new System.Drawing.Point(35, 5);
			this.lblLoginButton.Name = "lblLoginButton";
			this.lblLoginButton.Size = new System.Drawing.Size(61, 15);
			this.lblLoginButton.TabIndex = 1;
			this.lblLoginButton.Text = "Zaloguj";
			this.lblLoginButton.Click += new System.EventHandler(this.bwsOK_Click);
			//
			// label1
			//
			this.label1.Image = Personal_Archive.Properties.Resources.btn_open;
			this.label1.Location = new System.Drawing.Point(8, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(15, 19);
			this.label1.TabIndex = 0;
			this.label1.Click += new System.EventHandler(this.bwsOK_Click);
			//
			// PasswordToLocalDB
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(235)), ((System.Byte)(234)), ((System.Byte)(234)));
			this.BackgroundImage = Personal_Archive.Properties.Resources.splashPassword;
			this.ClientSize = new System.Drawing.Size(358, 75);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.bwsLogin);
			this.Controls.Add(this.tbPassword);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "PasswordToLocalDB";
			this.Padding = new System.Windows.Forms.Padding(8);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Password";
			this.Load += new System.EventHandler(this.NeedPassword_Load);
			this.panel1.ResumeLayout(false);
			this.bwsLogin.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public PasswordToLocalDB(string sPassword,string stringPath,SplashScreen splashscreen)
		{
			this.splashscreen = splashscreen;
			sPASSWORD = sPassword;
			InitializeComponent();

			tbPassword.Text = string.Empty;

			// In right-to-left mode the two panels trade their designer positions, (6,45) and
			// (122,45), so the login panel sits on the right.
			if (Program.rightLeft == RightToLeft.Yes)
			{
				bwsLogin.Location = new Point(122,45);
				panel1.Location = new Point(6,45);
			}

			fontForm = Fonts.GetFont();

			DataBase DB = new DataBase(Program.AppDir + "\\config",DataBase.DataBaseType.config);
			DB.SelectRows("LANGUAGE","PARAMS");
			// The language value is taken from the first column of the first row the query
			// returns.
			sLang = DB.dtTable.Rows[0].ItemArray[0].ToString();
			DB.Dispose();
			DB = null;
		}

		void bwsOK_Click(object sender, System.EventArgs e)
		{		
			if (sPASSWORD == tbPassword.Text)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
			}
			else
			{
				// A wrong password leaves the form open, and the message is shown on the splash
				// screen rather than on this form.
				splashscreen.SetInformationText(DataLang.SelectLang("NeedPassword","msbWrongPassword"));
			}
		}

		private void bwsCancel_Click(object sender, System.EventArgs e)
		{		
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		private void NeedPassword_Load(object sender, System.EventArgs e)
		{
			LoadLang();
		}

		void LoadLang()
		{
			// Only the exact value "POLISH" selects the Polish background; any other value uses
			// the English image.
			if (Language.GetLanguage() == "POLISH")
			{
				this.BackgroundImage = Personal_Archive.Properties.Resources.splashPassword;
			}
			else
			{
				this.BackgroundImage = Personal_Archive.Properties.Resources.splashPasswordEng;
			}
			this.Text = DataLang.SelectLang("NeedPassword","NeedPassword");
			lblCancelButton.Text = "  " + DataLang.SelectLang("NeedPassword","bwsCancel");
			lblLoginButton.Text = "  " + DataLang.SelectLang("OpenDatabaseForm","bwsOpen");
		}

		private void tbPassword_TextChanged(object sender, System.EventArgs e)
		{
			
		}

		private void tbPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter arrives as a carriage return, so routing it to bwsOK_Click submits without a
			// mouse click.
			if (e.KeyChar=='\r') 
			{
				bwsOK_Click(sender,e);
			}
		}
	}
}
