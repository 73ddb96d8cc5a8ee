/*
 * A dialog that checks the user's current password against the encrypted value stored in the
 * config database and, on a match, saves a new one. Each of the three text boxes has a TextChanged
 * handler that keeps its own flag. The Change button is enabled only when all three flags hold and
 * the new and confirm texts are equal. On success the encrypted new password is written to
 * PARAMS.FBPWD, the plain text goes to DB.sPassword, and DialogResult becomes OK. On a mismatch
 * the warning icon and a localized message appear, and the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace renlevik
{
    public class ChangeFbPassword : System.Windows.Forms.Form
    {
        /// <summary>
        /// The three flags mean: current password non-empty, new password at least 3 characters,
        /// and confirmation at least 3 characters.
        /// </summary>
        private bool bPassword = false;
        private bool bNewPassword = false;
        private bool bConfirmNewPassword = false;
        public bool bDatabaseNameVisible = false;
        public string sDatabaseName;
        
        private System.ComponentModel.IContainer components;
        private Dictionary<string, string> dctUsers = new Dictionary<string, string>();
        private TextBox tbxPassword;
        private Label lblPassword;
        private ToolTip tooltipUserLogin;
        private SplitContainer scTypePassword;
        private Label lblTypeLogin;
        private PictureBox pbxWarning;
        private Label lblNewPassword;
        private TextBox tbxNewPassword;
        private Label lblConfirmNewPassword;
        private TextBox tbxConfirmPassword;
        private Button bwsChange;
        private Button bwsCancel;

        public ChangeFbPassword()
        {
            InitializeComponent();
            // RightToLeftLayout does not move these controls, so they are placed by hand. Labels
            // move to the right and text boxes to the left. Change and Cancel swap places, putting
            // Cancel at x=0 and Change at x=147.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                this.RightToLeftLayout = true;
                lblTypeLogin.Location = new Point(70, 3);
                lblPassword.Location = new Point(230, 54);
                tbxPassword.Location = new Point(18, 52);
                lblNewPassword.Location = new Point(200, 81);
                tbxNewPassword.Location = new Point(18, 79);
                lblConfirmNewPassword.Location = new Point(185, 108);
                tbxConfirmPassword.Location = new Point(18, 106);
                bwsCancel.Location = new Point(0, 0);
                bwsChange.Location = new Point(147, 0);
            }
        }

        private void ChangeFbPassword_Load(object sender, System.EventArgs e)
        {
            this.pbxWarning.Image = Personal_Archive.Properties.Resources._48x48warning;
            LoadLang();
            // All boxes are empty when the dialog opens, so Change starts disabled until the
            // TextChanged handlers enable it.
            bwsChange.Enabled = false;
        }

        #region " Language "

        /// <summary>
        /// Загрузка языка на форму.
        /// </summary>
        private void LoadLang()
        {
            this.Text = DataLang.SelectLang("ChangeFbPassword", "ChangeFbPassword");
            // The two leading spaces keep a gap between the button image and its text, as in the
            // designer texts.
            bwsChange.Text = "  " + DataLang.SelectLang("ChangeAdminPassword", "bwsChange");
            lblPassword.Text = DataLang.SelectLang("ChangeAdminPassword", "lblPassword");
            lblNewPassword.Text = DataLang.SelectLang("ChangeAdminPassword", "lblNewPassword");
            lblConfirmNewPassword.Text = DataLang.SelectLang("ChangeAdminPassword", "lblConfirmNewPassword");
            lblTypeLogin.Text = DataLang.SelectLang("ChangeAdminPassword", "lblTypeLogin");
            bwsCancel.Text = "  " + DataLang.SelectLang("Options", "bwsCancel");
        }
        #endregion " Language "

        #region " Buttons "
        private void bwsCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel is also the form's CancelButton, so Esc reaches the same result.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// This is the Change button's handler. The encrypted typed password is compared with the
        /// encrypted stored value, which works only because EncryptDes gives the same output for
        /// the same input. It expects the FBPWD query to return at least one row.
        /// </summary>
        private void bwsLogin_Click(object sender, System.EventArgs e)
        {
            DataBase dbConfig = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
            string encryptPass = CryptPimped.EncryptDes(tbxPassword.Text);
            dbConfig.SelectRows("FBPWD", "PARAMS");
            string dbPass = dbConfig.dtTable.Rows[0].ItemArray[0].ToString();
            if (encryptPass == dbPass)
            {
                // Only the encrypted form is stored, while DB.sPassword keeps the plain text for
                // the running session.
                dbConfig.UpdateTable("PARAMS", "FBPWD", CryptPimped.EncryptDes(tbxNewPassword.Text));
                DB.sPassword = tbxNewPassword.Text;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                pbxWarning.Visible = true;
                lblTypeLogin.Text = DataLang.SelectLang("ChangeAdminPassword", "lblPasswordIncorrect");
            }
            // The config database is released on both the success and the mismatch paths.
            dbConfig.Dispose();
            dbConfig = null;
        }
        #endregion " Buttons "

        private void tbPassword_TextChanged(object sender, EventArgs e)
        {
            if (tbxPassword.Text.Length > 0)
            {
                bPassword = true;
                // The equality check is repeated here, so typing in this box cannot enable Change
                // while the new and confirm texts differ. For example, with new "abc" and confirm
                // "abd", both length flags are true but Change stays disabled.
                if (bNewPassword == true && bConfirmNewPassword == true && tbxNewPassword.Text == tbxConfirmPassword.Text)
                {
                    bwsChange.Enabled = true;
                }
                else
                {
                    bwsChange.Enabled = false;
                }
            }
            else
            {
                bPassword = false;
                bwsChange.Enabled = false;
            }
        }

        private void tbxNewPassword_TextChanged(object sender, EventArgs e)
        {
            // MaxLength is 32, so a new password enables the button only at 3 to 32 characters.
            if (tbxNewPassword.Text.Length >= 3)
            {
                bNewPassword = true;
                if (bPassword == true && bConfirmNewPassword == true && tbxNewPassword.Text == tbxConfirmPassword.Text)
                {
                    bwsChange.Enabled = true;
                }
                else
                {
                    bwsChange.Enabled = false;
                }
            }
            else
            {
                bNewPassword = false;
                bwsChange.Enabled = false;
            }
        }

        private void tbxConfirmPassword_TextChanged(object sender, EventArgs e)
        {
            if (tbxConfirmPassword.Text.Length >= 3)
            {
                bConfirmNewPassword = true;
                if (bPassword == true && bNewPassword == true && tbxNewPassword.Text == tbxConfirmPassword.Text)
                {
                    bwsChange.Enabled = true;
                }
                else
                {
                    bwsChange.Enabled = false;
                }
            }
            else
            {
                // Shortening the confirmation below 3 characters disables Change even if it still
                // equals the new password.
                bwsChange.Enabled = false;
                bConfirmNewPassword = false;
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbxPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tooltipUserLogin = new System.Windows.Forms.ToolTip(this.components);
            this.scTypePassword = new System.Windows.Forms.SplitContainer();
            this.lblConfirmNewPassword = new System.Windows.Forms.Label();
            this.tbxConfirmPassword = new System.Windows.Forms.TextBox();
            this.lblNewPassword = new System.Windows.Forms.Label();
            this.tbxNewPassword = new System.Windows.Forms.TextBox();
            this.pbxWarning = new System.Windows.Forms.PictureBox();
            this.lblTypeLogin = new System.Windows.Forms.Label();
            this.bwsCancel = new System.Windows.Forms.Button();
            this.bwsChange = new System.Windows.Forms.Button();
            this.scTypePassword.Panel1.SuspendLayout();
            this.scTypePassword.Panel2.SuspendLayout();
            this.scTypePassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // tbxPassword
            // 
            this.tbxPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxPassword.Location = new System.Drawing.Point(132, 52);
            this.tbxPassword.MaxLength = 32;
            this.tbxPassword.Name = "tbxPassword";
            this.tbxPassword.Size = new System.Drawing.Size(150, 21);
            this.tbxPassword.TabIndex = 1;
            this.tbxPassword.UseSystemPasswordChar = true;
            this.tbxPassword.TextChanged += new System.EventHandler(this.tbPassword_TextChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lblPassword.Location = new System.Drawing.Point(18, 54);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(70, 14);
            this.lblPassword.TabIndex = 7;
            this.lblPassword.Text = "Password:";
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
            this.scTypePassword.Panel1.Controls.Add(this.lblConfirmNewPassword);
            this.scTypePassword.Panel1.Controls.Add(this.tbxConfirmPassword);
            this.scTypePassword.Panel1.Controls.Add(this.lblNewPassword);
            this.scTypePassword.Panel1.Controls.Add(this.tbxNewPassword);
            this.scTypePassword.Panel1.Controls.Add(this.pbxWarning);
            this.scTypePassword.Panel1.Controls.Add(this.lblTypeLogin);
            this.scTypePassword.Panel1.Controls.Add(this.lblPassword);
            this.scTypePassword.Panel1.Controls.Add(this.tbxPassword);
            this.scTypePassword.Panel1MinSize = 50;
            // 
            // scTypePassword.Panel2
            // 
            this.scTypePassword.Panel2.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.scTypePassword.Panel2.Controls.Add(this.bwsCancel);
            this.scTypePassword.Panel2.Controls.Add(this.bwsChange);
            this.scTypePassword.Size = new System.Drawing.Size(296, 209);
            this.scTypePassword.SplitterDistance = 170;
            this.scTypePassword.TabIndex = 7;
            // 
            // lblConfirmNewPassword
            // 
            this.lblConfirmNewPassword.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblConfirmNewPassword.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lblConfirmNewPassword.Location = new System.Drawing.Point(18, 102);
            this.lblConfirmNewPassword.Name = "lblConfirmNewPassword";
            this.lblConfirmNewPassword.Size = new System.Drawing.Size(108, 34);
            this.lblConfirmNewPassword.TabIndex = 13;
            this.lblConfirmNewPassword.Text = "Confirm new Password:";
            // 
            // tbxConfirmPassword
            // 
            this.tbxConfirmPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxConfirmPassword.Location = new System.Drawing.Point(132, 106);
            this.tbxConfirmPassword.MaxLength = 32;
            this.tbxConfirmPassword.Name = "tbxConfirmPassword";
            this.tbxConfirmPassword.Size = new System.Drawing.Size(150, 21);
            this.tbxConfirmPassword.TabIndex = 3;
            this.tbxConfirmPassword.UseSystemPasswordChar = true;
            this.tbxConfirmPassword.TextChanged += new System.EventHandler(this.tbxConfirmPassword_TextChanged);
            // 
            // lblNewPassword
            // 
            this.lblNewPassword.AutoSize = true;
            this.lblNewPassword.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblNewPassword.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lblNewPassword.Location = new System.Drawing.Point(18, 81);
            this.lblNewPassword.Name = "lblNewPassword";
            this.lblNewPassword.Size = new System.Drawing.Size(100, 14);
            this.lblNewPassword.TabIndex = 11;
            this.lblNewPassword.Text = "New Password:";
            // 
            // tbxNewPassword
            // 
            this.tbxNewPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxNewPassword.Location = new System.Drawing.Point(132, 79);
            this.tbxNewPassword.MaxLength = 32;
            this.tbxNewPassword.Name = "tbxNewPassword";
            this.tbxNewPassword.Size = new System.Drawing.Size(150, 21);
            this.tbxNewPassword.TabIndex = 2;
            this.tbxNewPassword.UseSystemPasswordChar = true;
            this.tbxNewPassword.TextChanged += new System.EventHandler(this.tbxNewPassword_TextChanged);
            // 
            // pbxWarning
            // 
            this.pbxWarning.Image = Personal_Archive.Properties.Resources._48x48warning;
            this.pbxWarning.Location = new System.Drawing.Point(3, 3);
            this.pbxWarning.Name = "pbxWarning";
            this.pbxWarning.Size = new System.Drawing.Size(52, 51);
            this.pbxWarning.TabIndex = 9;
            this.pbxWarning.TabStop = false;
            this.pbxWarning.Visible = false;
            // 
            // lblTypeLogin
            // 
            this.lblTypeLogin.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTypeLogin.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lblTypeLogin.Location = new System.Drawing.Point(57, 3);
            this.lblTypeLogin.Name = "lblTypeLogin";
            this.lblTypeLogin.Size = new System.Drawing.Size(225, 41);
            this.lblTypeLogin.TabIndex = 8;
            this.lblTypeLogin.Text = "Type your current  password";
            // 
            // bwsCancel
            // 
            this.bwsCancel.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.bwsCancel.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancel.FlatAppearance.BorderSize = 0;
            this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsCancel.ForeColor = System.Drawing.Color.White;
            this.bwsCancel.Image = Personal_Archive.Properties.Resources.btn_cancel;
            this.bwsCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsCancel.Location = new System.Drawing.Point(147, 0);
            this.bwsCancel.Margin = new System.Windows.Forms.Padding(0);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new System.Drawing.Size(147, 33);
            this.bwsCancel.TabIndex = 4;
            this.bwsCancel.Text = "  Cancel";
            this.bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsCancel.UseVisualStyleBackColor = false;
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // bwsChange
            // 
            this.bwsChange.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.bwsChange.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsChange.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsChange.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsChange.ForeColor = System.Drawing.Color.White;
            this.bwsChange.Image = Personal_Archive.Properties.Resources.btn_save23x23;
            this.bwsChange.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsChange.Location = new System.Drawing.Point(0, 0);
            this.bwsChange.Margin = new System.Windows.Forms.Padding(0);
            this.bwsChange.Name = "bwsChange";
            this.bwsChange.Size = new System.Drawing.Size(147, 33);
            this.bwsChange.TabIndex = 3;
            this.bwsChange.Text = "  Change";
            this.bwsChange.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsChange.UseVisualStyleBackColor = false;
            this.bwsChange.Click += new System.EventHandler(this.bwsLogin_Click);
            // 
            // ChangeFbPassword
            // 
            this.AcceptButton = this.bwsChange;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(312, 225);
            this.Controls.Add(this.scTypePassword);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeFbPassword";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Admin Password";
            this.Load += new System.EventHandler(this.ChangeFbPassword_Load);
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
