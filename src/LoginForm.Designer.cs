namespace renlevik
{
    partial class LoginForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbxLogin = new System.Windows.Forms.ComboBox();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.chxRememberUser = new System.Windows.Forms.CheckBox();
            this.bwsLogin = new System.Windows.Forms.Panel();
            this.lblLoginButton = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.bwsCancel = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCancelButton = new System.Windows.Forms.Label();
            this.bwsLogin.SuspendLayout();
            this.bwsCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxLogin
            // 
            this.cbxLogin.FormattingEnabled = true;
            this.cbxLogin.Location = new System.Drawing.Point(55, 4);
            this.cbxLogin.Name = "cbxLogin";
            this.cbxLogin.Size = new System.Drawing.Size(219, 21);
            this.cbxLogin.TabIndex = 0;
            this.cbxLogin.SelectedIndexChanged += new System.EventHandler(this.cbxLogin_SelectedIndexChanged);
            this.cbxLogin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxLogin_KeyDown);
            this.cbxLogin.TextChanged += new System.EventHandler(this.cbxLogin_TextChanged);
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(287, 5);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(219, 20);
            this.tbPassword.TabIndex = 1;
            this.tbPassword.UseSystemPasswordChar = true;
            this.tbPassword.TextChanged += new System.EventHandler(this.tbPassword_TextChanged);
            this.tbPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPassword_KeyDown);
            // 
            // chxRememberUser
            // 
            this.chxRememberUser.BackColor = System.Drawing.Color.Transparent;
            this.chxRememberUser.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chxRememberUser.ForeColor = System.Drawing.Color.White;
            this.chxRememberUser.Location = new System.Drawing.Point(196, 38);
            this.chxRememberUser.Name = "chxRememberUser";
            this.chxRememberUser.Size = new System.Drawing.Size(222, 18);
            this.chxRememberUser.TabIndex = 4;
            this.chxRememberUser.Text = "Zapamietaj mój login i hasło";
            this.chxRememberUser.UseVisualStyleBackColor = false;
            // 
            // bwsLogin
            // 
            this.bwsLogin.BackColor = System.Drawing.Color.Transparent;
            this.bwsLogin.BackgroundImage = Personal_Archive.Properties.Resources.btn;
            this.bwsLogin.Controls.Add(this.lblLoginButton);
            this.bwsLogin.Controls.Add(this.label1);
            this.bwsLogin.Location = new System.Drawing.Point(170, 62);
            this.bwsLogin.Name = "bwsLogin";
            this.bwsLogin.Size = new System.Drawing.Size(104, 26);
            this.bwsLogin.TabIndex = 11;
            this.bwsLogin.Click += new System.EventHandler(this.lblLogin_Click);
            // 
            // lblLoginButton
            // 
            this.lblLoginButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblLoginButton.ForeColor = System.Drawing.Color.White;
            this.lblLoginButton.Location = new System.Drawing.Point(26, 5);
            this.lblLoginButton.Name = "lblLoginButton";
            this.lblLoginButton.Size = new System.Drawing.Size(70, 15);
            this.lblLoginButton.TabIndex = 1;
            this.lblLoginButton.Text = "Zaloguj";
            this.lblLoginButton.Click += new System.EventHandler(this.lblLogin_Click);
            // 
            // label1
            // 
            this.label1.Image = Personal_Archive.Properties.Resources.btn_open;
            this.label1.Location = new System.Drawing.Point(8, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 19);
            this.label1.TabIndex = 0;
            this.label1.Click += new System.EventHandler(this.lblLogin_Click);
            // 
            // bwsCancel
            // 
            this.bwsCancel.BackColor = System.Drawing.Color.Transparent;
            this.bwsCancel.BackgroundImage = Personal_Archive.Properties.Resources.btn;
            this.bwsCancel.Controls.Add(this.label4);
            this.bwsCancel.Controls.Add(this.lblCancelButton);
            this.bwsCancel.Location = new System.Drawing.Point(287, 62);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new System.Drawing.Size(104, 26);
            this.bwsCancel.TabIndex = 12;
            this.bwsCancel.Click += new System.EventHandler(this.lblCancel_Click);
            // 
            // label4
            // 
            this.label4.Image = Personal_Archive.Properties.Resources.btn_cancel;
            this.label4.Location = new System.Drawing.Point(8, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(15, 19);
            this.label4.TabIndex = 2;
            this.label4.Click += new System.EventHandler(this.lblCancel_Click);
            // 
            // lblCancelButton
            // 
            this.lblCancelButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCancelButton.ForeColor = System.Drawing.Color.White;
            this.lblCancelButton.Location = new System.Drawing.Point(37, 5);
            this.lblCancelButton.Name = "lblCancelButton";
            this.lblCancelButton.Size = new System.Drawing.Size(57, 15);
            this.lblCancelButton.TabIndex = 2;
            this.lblCancelButton.Text = "Anuluj";
            this.lblCancelButton.Click += new System.EventHandler(this.lblCancel_Click);
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Personal_Archive.Properties.Resources.splashLogin;
            this.ClientSize = new System.Drawing.Size(608, 94);
            this.Controls.Add(this.bwsCancel);
            this.Controls.Add(this.bwsLogin);
            this.Controls.Add(this.chxRememberUser);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.cbxLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LoginForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "LoginForm";
            this.Load += new System.EventHandler(this.LoginForm_Load);
            this.bwsLogin.ResumeLayout(false);
            this.bwsCancel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ComboBox cbxLogin;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.CheckBox chxRememberUser;
        private System.Windows.Forms.Panel bwsLogin;
        private System.Windows.Forms.Label lblLoginButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel bwsCancel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblCancelButton;
    }
}
