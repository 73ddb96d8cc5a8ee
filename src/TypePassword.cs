/*
 * Lets the user type a password twice and writes it to the PASS field of the DBPARAMS table in the
 * document database. When the dialog loads, the confirmation box and the Save button are disabled.
 * Typing at least three characters in the first box enables the confirmation box. Save is enabled
 * only while both texts match exactly. The constructor moves the controls for right-to-left
 * layouts.
 */
#region Using directives

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Forms;
using Crownwood.DotNetMagic.Docking;

using FirebirdSql.Data.FirebirdClient;

#endregion // Using directives

namespace renlevik {
	/// <summary>
	/// Dialog for typing and confirming the database password.
	/// </summary>
	public class TypePassword : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox tbConfirmPassword;
		private System.Windows.Forms.TextBox tbPassword;
		private System.Windows.Forms.Label lblConfirmPassword;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.ToolTip tooltipTypePassword;
		private Crownwood.DotNetMagic.Controls.OfficeExtender dnmTypePasswordExtender;
		private System.Windows.Forms.SplitContainer scTypePassword;
		private System.Windows.Forms.Button bwsCancel;
		private System.Windows.Forms.Button bwsSave;

        //*******CONSTRUCTOR********//

        public TypePassword()
		{	
			this.InitializeComponent();
			// InitializeComponent sets absolute positions, so for right-to-left the labels move to
			// the right edge (x 170), the text boxes move to the left (x 12), and the Save and
			// Cancel buttons swap places.
			if (Program.rightLeft == System.Windows.Forms.RightToLeft.Yes) {
				this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
				this.RightToLeftLayout = true;
				this.lblPassword.Location = new Point(170, 12);
				this.tbPassword.Location = new Point(12, 13);
				this.lblConfirmPassword.Location = new Point(170, 45);
				this.tbConfirmPassword.Location = new Point(12, 43);
				this.bwsSave.Location = new Point(148, 1);
				this.bwsCancel.Location = new Point(1, 1);
			}
		}

		#region Methods

		private void TypePassword_Load(object sender, System.EventArgs e) {
			this.LoadLang();
			// Starting disabled means a password must be typed before it can be confirmed;
			// tbPassword_TextChanged turns these controls back on.
			tbConfirmPassword.Enabled = false;
			bwsSave.Enabled = false;
		}

		//********Load Language*********/
		private void LoadLang() {
			//Title
			this.Text = DataLang.SelectLang("TypePassword", "titlebarTypePassword");
			//labels
			lblPassword.Text = DataLang.SelectLang("TypePassword", "lblPassword");
			lblConfirmPassword.Text = DataLang.SelectLang("TypePassword", "lblConfirmPassword");
			//Buttons
			bwsSave.Text = DataLang.SelectLang("Options", "bwsSave");
			tooltipTypePassword.SetToolTip(bwsSave, DataLang.SelectLang("Options", "bwsSave_tooltip"));

			bwsCancel.Text = DataLang.SelectLang("Options", "bwsCancel");
			tooltipTypePassword.SetToolTip(bwsCancel, DataLang.SelectLang("Options", "bwsCancel_tooltip"));
		}

		//**********//
		//*BUTTONS*//

		//CANCEL
		private void bwsCancel_Click(object sender, System.EventArgs e) {
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		//SAVE
		private void bwsSave_Click(object sender, System.EventArgs e) {
			// Writes only the first box's text, then disposes the database object straight away.
			DataBase passwordDB = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
			passwordDB.UpdateTable("DBPARAMS", "PASS", tbPassword.Text);
			passwordDB.Dispose();
			passwordDB = null;
		}


		//** TEXT FIELDs  **//

		//Password - enforces the minimum password length
		private void tbPassword_TextChanged(object sender, System.EventArgs e) {
			if (tbPassword.Text.Length >= 3) {
				tbConfirmPassword.Enabled = true;
			} else {
				tbConfirmPassword.Enabled = false;
			}
			bwsSave.Enabled = tbConfirmPassword.Enabled && tbConfirmPassword.Text == tbPassword.Text;
		}

		//ConfirmPas
		private void tbConfirmPassword_TextChanged(object sender, System.EventArgs e) {
			// The comparison is exact and case-sensitive; the minimum length is enforced only by
			// the first box's handler.
			if (tbConfirmPassword.Text == tbPassword.Text) {
				bwsSave.Enabled = true;
			} else {
				bwsSave.Enabled = false;
			}
		}

		#endregion // Methods
		//**********	Dispose   ********//

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// The tooltip and the extender were created with components as their container, so
			// disposing it releases them.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Layout is suspended while the controls are built and resumed at the end. Both text boxes
		/// mask their input and accept at most 32 characters.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tbConfirmPassword = new System.Windows.Forms.TextBox();
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.lblConfirmPassword = new System.Windows.Forms.Label();
			this.lblPassword = new System.Windows.Forms.Label();
			this.tooltipTypePassword = new System.Windows.Forms.ToolTip(this.components);
			this.dnmTypePasswordExtender = new Crownwood.DotNetMagic.Controls.OfficeExtender(this.components);
			this.scTypePassword = new System.Windows.Forms.SplitContainer();
			this.bwsSave = new System.Windows.Forms.Button();
			this.bwsCancel = new System.Windows.Forms.Button();
			this.scTypePassword.Panel1.SuspendLayout();
			this.scTypePassword.Panel2.SuspendLayout();
			this.scTypePassword.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbConfirmPassword
			// 
			this.tbConfirmPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbConfirmPassword.Location = new System.Drawing.Point(132, 43);
			this.tbConfirmPassword.MaxLength = 32;
			this.tbConfirmPassword.Name = "tbConfirmPassword";
			this.dnmTypePasswordExtender.SetOffice2003BackColor(this.tbConfirmPassword, Crownwood.DotNetMagic.Controls.OfficeColor.Control);
			this.dnmTypePasswordExtender.SetOffice2007BackColor(this.tbConfirmPassword, Crownwood.DotNetMagic.Controls.OfficeColor.Control);
			this.tbConfirmPassword.Size = new System.Drawing.Size(150, 21);
			this.tbConfirmPassword.TabIndex = 4;
			this.tbConfirmPassword.UseSystemPasswordChar = true;
			this.tbConfirmPassword.TextChanged += new System.EventHandler(this.tbConfirmPassword_TextChanged);
			// 
			// tbPassword
			// 
			this.tbPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbPassword.Location = new System.Drawing.Point(132, 13);
			this.tbPassword.MaxLength = 32;
			this.tbPassword.Name = "tbPassword";
			this.dnmTypePasswordExtender.SetOffice2003BackColor(this.tbPassword, Crownwood.DotNetMagic.Controls.OfficeColor.Control);
			this.dnmTypePasswordExtender.SetOffice2007BackColor(this.tbPassword, Crownwood.DotNetMagic.Controls.OfficeColor.Control);
			this.tbPassword.Size = new System.Drawing.Size(150, 21);
			this.tbPassword.TabIndex = 3;
			this.tbPassword.UseSystemPasswordChar = true;
			this.tbPassword.TextChanged += new System.EventHandler(this.tbPassword_TextChanged);
			// 
			// lblConfirmPassword
			// 
			this.lblConfirmPassword.AutoSize = true;
			this.lblConfirmPassword.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblConfirmPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
			this.lblConfirmPassword.Location = new System.Drawing.Point(12, 45);
			this.lblConfirmPassword.Name = "lblConfirmPassword";
			this.dnmTypePasswordExtender.SetOffice2003BackColor(this.lblConfirmPassword, Crownwood.DotNetMagic.Controls.OfficeColor.Control);
			this.dnmTypePasswordExtender.SetOffice2007BackColor(this.lblConfirmPassword, Crownwood.DotNetMagic.Controls.OfficeColor.Control);
			this.lblConfirmPassword.Size = new System.Drawing.Size(118, 14);
			this.lblConfirmPassword.TabIndex = 2;
			this.lblConfirmPassword.Text = "Confirm Password";
			// 
			// lblPassword
			// 
			this.lblPassword.AutoSize = true;
			this.lblPassword.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
			this.lblPassword.Location = new System.Drawing.Point(12, 12);
			this.lblPassword.Name = "lblPassword";
			this.dnmTypePasswordExtender.SetOffice2003BackColor(this.lblPassword, Crownwood.DotNetMagic.Controls.OfficeColor.Control);
			this.dnmTypePasswordExtender.SetOffice2007BackColor(this.lblPassword, Crownwood.DotNetMagic.Controls.OfficeColor.Control);
			this.lblPassword.Size = new System.Drawing.Size(66, 14);
			this.lblPassword.TabIndex = 1;
			this.lblPassword.Text = "Password";
			// 
			// tooltipTypePassword
			// 
			this.tooltipTypePassword.IsBalloon = true;
			// 
			// dnmTypePasswordExtender
			// 
			this.dnmTypePasswordExtender.Office2007Variant = Crownwood.DotNetMagic.Controls.Office2007Variant.Blue;
			// 
			// scTypePassword
			// 
			this.scTypePassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.scTypePassword.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scTypePassword.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.scTypePassword.IsSplitterFixed = true;
			this.scTypePassword.Location = new System.Drawing.Point(8, 8);
			this.scTypePassword.Name = "scTypePassword";
			this.dnmTypePasswordExtender.SetOffice2003BackColor(this.scTypePassword, Crownwood.DotNetMagic.Controls.OfficeColor.Control);
			this.dnmTypePasswordExtender.SetOffice2007BackColor(this.scTypePassword, Crownwood.DotNetMagic.Controls.OfficeColor.Control);
			this.scTypePassword.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// scTypePassword.Panel1
			// 
			this.scTypePassword.Panel1.Controls.Add(this.tbConfirmPassword);
			this.scTypePassword.Panel1.Controls.Add(this.lblConfirmPassword);
			this.scTypePassword.Panel1.Controls.Add(this.lblPassword);
			this.scTypePassword.Panel1.Controls.Add(this.tbPassword);
			this.dnmTypePasswordExtender.SetOffice2003BackColor(this.scTypePassword.Panel1, Crownwood.DotNetMagic.Controls.OfficeColor.Control);
			this.dnmTypePasswordExtender.SetOffice2007BackColor(this.scTypePassword.Panel1, Crownwood.DotNetMagic.Controls.OfficeColor.Control);
			// 
			// scTypePassword.Panel2
			// 
			this.scTypePassword.Panel2.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
			this.scTypePassword.Panel2.Controls.Add(this.bwsSave);
			this.scTypePassword.Panel2.Controls.Add(this.bwsCancel);
			this.dnmTypePasswordExtender.SetOffice2003BackColor(this.scTypePassword.Panel2, Crownwood.DotNetMagic.Controls.OfficeColor.Control);
			this.dnmTypePasswordExtender.SetOffice2007BackColor(this.scTypePassword.Panel2, Crownwood.DotNetMagic.Controls.OfficeColor.Control);
			this.scTypePassword.Size = new System.Drawing.Size(296, 120);
			this.scTypePassword.SplitterDistance = 81;
			this.scTypePassword.TabIndex = 7;
			// 
			// bwsSave
			// 
			this.bwsSave.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
			this.bwsSave.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bwsSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bwsSave.Font = new System.Drawing.Font("Tahoma", 9f);
			this.bwsSave.ForeColor = System.Drawing.Color.White;
			this.bwsSave.Image = global::Personal_Archive.Properties.Resources.btn_save23x23;
			this.bwsSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.bwsSave.Location = new System.Drawing.Point(1, 1);
			this.bwsSave.Name = "bwsSave";
			this.dnmTypePasswordExtender.SetOffice2003BackColor(this.bwsSave, Crownwood.DotNetMagic.Controls.OfficeColor.Control);
			this.dnmTypePasswordExtender.SetOffice2007BackColor(this.bwsSave, Crownwood.DotNetMagic.Controls.OfficeColor.Control);
			this.bwsSave.Size = new System.Drawing.Size(146, 31);
			this.bwsSave.TabIndex = 22;
			this.bwsSave.Text = "   Save";
			this.bwsSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.bwsSave.UseVisualStyleBackColor = false;
			this.bwsSave.Click += new System.EventHandler(this.bwsSave_Click);
			// 
			// bwsCancel
			// 
			this.bwsCancel.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
			this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9f);
			this.bwsCancel.ForeColor = System.Drawing.Color.White;
			this.bwsCancel.Image = global::Personal_Archive.Properties.Resources.btn_cancel;
			this.bwsCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.bwsCancel.Location = new System.Drawing.Point(148, 1);
			this.bwsCancel.Name = "bwsCancel";
			this.dnmTypePasswordExtender.SetOffice2003BackColor(this.bwsCancel, Crownwood.DotNetMagic.Controls.OfficeColor.Control);
			this.dnmTypePasswordExtender.SetOffice2007BackColor(this.bwsCancel, Crownwood.DotNetMagic.Controls.OfficeColor.Control);
			this.bwsCancel.Size = new System.Drawing.Size(146, 31);
			this.bwsCancel.TabIndex = 21;
			this.bwsCancel.Text = "   Cancel";
			this.bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.bwsCancel.UseVisualStyleBackColor = false;
			this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
			// 
			// TypePassword
			// 
			this.AcceptButton = this.bwsSave;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
			this.CancelButton = this.bwsCancel;
			this.ClientSize = new System.Drawing.Size(312, 136);
			this.Controls.Add(this.scTypePassword);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TypePassword";
			this.dnmTypePasswordExtender.SetOffice2003BackColor(this, Crownwood.DotNetMagic.Controls.OfficeColor.Control);
			this.dnmTypePasswordExtender.SetOffice2007BackColor(this, Crownwood.DotNetMagic.Controls.OfficeColor.Silver);
			this.Padding = new System.Windows.Forms.Padding(8);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.TypePassword_Load);
			this.scTypePassword.Panel1.ResumeLayout(false);
			this.scTypePassword.Panel1.PerformLayout();
			this.scTypePassword.Panel2.ResumeLayout(false);
			this.scTypePassword.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
