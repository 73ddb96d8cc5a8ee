namespace renlevik
{
    partial class AddUser
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip tooltipUserLogin;
        private System.Windows.Forms.SplitContainer scTypePassword;
        private System.Windows.Forms.Label lblTypeLogin;
        private System.Windows.Forms.TextBox tbxLogin;
        private System.Windows.Forms.TextBox tbxConfirmPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox tbxPassword;
        private System.Windows.Forms.Label lblLogin;
        private System.Windows.Forms.Label lblConfirmPassword;
        private System.Windows.Forms.Button bwsCancel;
        private System.Windows.Forms.Button bwsSave;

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
            this.components = new System.ComponentModel.Container();
            this.tooltipUserLogin = new System.Windows.Forms.ToolTip(this.components);
            this.scTypePassword = new System.Windows.Forms.SplitContainer();
            this.lblLogin = new System.Windows.Forms.Label();
            this.lblConfirmPassword = new System.Windows.Forms.Label();
            this.tbxLogin = new System.Windows.Forms.TextBox();
            this.tbxConfirmPassword = new System.Windows.Forms.TextBox();
            this.lblTypeLogin = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbxPassword = new System.Windows.Forms.TextBox();
            this.bwsSave = new System.Windows.Forms.Button();
            this.bwsCancel = new System.Windows.Forms.Button();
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
            this.scTypePassword.Panel1.Controls.Add(this.lblLogin);
            this.scTypePassword.Panel1.Controls.Add(this.lblConfirmPassword);
            this.scTypePassword.Panel1.Controls.Add(this.tbxLogin);
            this.scTypePassword.Panel1.Controls.Add(this.tbxConfirmPassword);
            this.scTypePassword.Panel1.Controls.Add(this.lblTypeLogin);
            this.scTypePassword.Panel1.Controls.Add(this.lblPassword);
            this.scTypePassword.Panel1.Controls.Add(this.tbxPassword);
            this.scTypePassword.Panel1MinSize = 50;
            //
            // scTypePassword.Panel2
            //
            this.scTypePassword.Panel2.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.scTypePassword.Panel2.Controls.Add(this.bwsSave);
            this.scTypePassword.Panel2.Controls.Add(this.bwsCancel);
            this.scTypePassword.Size = new System.Drawing.Size(307, 209);
            this.scTypePassword.SplitterDistance = 168;
            this.scTypePassword.TabIndex = 7;
            //
            // lblLogin
            //
            this.lblLogin.AutoSize = true;
            this.lblLogin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblLogin.Location = new System.Drawing.Point(24, 48);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new System.Drawing.Size(40, 13);
            this.lblLogin.TabIndex = 15;
            this.lblLogin.Text = "Login:";
            //
            // lblConfirmPassword
            //
            this.lblConfirmPassword.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblConfirmPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblConfirmPassword.Location = new System.Drawing.Point(24, 124);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Size = new System.Drawing.Size(102, 29);
            this.lblConfirmPassword.TabIndex = 14;
            this.lblConfirmPassword.Text = "Confirm \r\nPassword:\r\n";
            //
            // tbxLogin
            //
            this.tbxLogin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxLogin.Location = new System.Drawing.Point(132, 46);
            this.tbxLogin.MaxLength = 32;
            this.tbxLogin.Name = "tbxLogin";
            this.tbxLogin.Size = new System.Drawing.Size(150, 21);
            this.tbxLogin.TabIndex = 1;
            //
            // tbxConfirmPassword
            //
            this.tbxConfirmPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxConfirmPassword.Enabled = false;
            this.tbxConfirmPassword.Location = new System.Drawing.Point(132, 124);
            this.tbxConfirmPassword.MaxLength = 32;
            this.tbxConfirmPassword.Name = "tbxConfirmPassword";
            this.tbxConfirmPassword.Size = new System.Drawing.Size(150, 21);
            this.tbxConfirmPassword.TabIndex = 3;
            this.tbxConfirmPassword.UseSystemPasswordChar = true;
            this.tbxConfirmPassword.TextChanged += new System.EventHandler(this.tbxConfirmPassword_TextChanged);
            //
            // lblTypeLogin
            //
            this.lblTypeLogin.AutoSize = true;
            this.lblTypeLogin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTypeLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblTypeLogin.Location = new System.Drawing.Point(2, 10);
            this.lblTypeLogin.Name = "lblTypeLogin";
            this.lblTypeLogin.Size = new System.Drawing.Size(175, 13);
            this.lblTypeLogin.TabIndex = 8;
            this.lblTypeLogin.Text = "Type your login ang password";
            //
            // lblPassword
            //
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblPassword.Location = new System.Drawing.Point(24, 89);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(64, 13);
            this.lblPassword.TabIndex = 9;
            this.lblPassword.Text = "Password:";
            //
            // tbxPassword
            //
            this.tbxPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxPassword.Location = new System.Drawing.Point(132, 87);
            this.tbxPassword.MaxLength = 32;
            this.tbxPassword.Name = "tbxPassword";
            this.tbxPassword.Size = new System.Drawing.Size(150, 21);
            this.tbxPassword.TabIndex = 2;
            this.tbxPassword.UseSystemPasswordChar = true;
            this.tbxPassword.TextChanged += new System.EventHandler(this.tbxPassword_TextChanged);
            //
            // bwsSave
            //
            this.bwsSave.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsSave.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsSave.ForeColor = System.Drawing.Color.White;
            this.bwsSave.Image = global::Personal_Archive.Properties.Resources.btn_save23x23;
            this.bwsSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsSave.Location = new System.Drawing.Point(1, 0);
            this.bwsSave.Name = "bwsSave";
            this.bwsSave.Size = new System.Drawing.Size(155, 34);
            this.bwsSave.TabIndex = 21;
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
            this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsCancel.ForeColor = System.Drawing.Color.White;
            this.bwsCancel.Image = global::Personal_Archive.Properties.Resources.btn_cancel;
            this.bwsCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsCancel.Location = new System.Drawing.Point(152, 0);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new System.Drawing.Size(154, 34);
            this.bwsCancel.TabIndex = 20;
            this.bwsCancel.Text = "   Cancel";
            this.bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsCancel.UseVisualStyleBackColor = false;
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            //
            // AddUser
            //
            this.AcceptButton = this.bwsSave;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(323, 225);
            this.Controls.Add(this.scTypePassword);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddUser";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add User";
            this.Load += new System.EventHandler(this.AddUser_Load);
            this.scTypePassword.Panel1.ResumeLayout(false);
            this.scTypePassword.Panel1.PerformLayout();
            this.scTypePassword.Panel2.ResumeLayout(false);
            this.scTypePassword.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
