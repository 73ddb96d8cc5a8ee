/*
 * Lets the user replace the password of the 'admin' login. Three TextChanged handlers each keep a
 * flag for their own field and enable Change only when the current password is non-empty and the
 * new and confirm fields each hold at least 3 characters and match. On Change, the typed current
 * password is hashed and compared with the USERPASSWORD stored for LOGIN='admin' in the USERGROUP
 * database. On a match the new hash is written there, and optionally to the local USER.DAT store,
 * and the dialog returns OK; otherwise a warning is shown and the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace renlevik
{
    public partial class ChangeAdminPassword : Form
    {
        private Dictionary<string, string> dctUsers = new Dictionary<string, string>();
        /// <summary>
        /// Each flag records whether its field meets its length rule; each handler sets its own
        /// flag and reads the other two, so the button state is right in whatever order the fields
        /// are typed.
        /// </summary>
        bool bPassword;
        bool bNewPassword;
        bool bConfirmNewPassword;
        public bool bDatabaseNameVisible;
        public string sDatabaseName;

        public ChangeAdminPassword()
        {
            InitializeComponent();

            // For right-to-left layouts, labels move to the right and text boxes to the left, and
            // the buttons trade places: Change goes to x 147 and Cancel to x 0.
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
                cbxRememberUser.Location = new Point(21, 143);
                bwsCancel.Location = new Point(0, 0);
                bwsChange.Location = new Point(147, 0);
            }
        }
        private void ChangeAdminPassword_Load(object sender, EventArgs e)
        {
            pbxWarning.Image = Personal_Archive.Properties.Resources._48x48warning;

            LoadLang();
            // Change stays disabled until the TextChanged handlers find all three fields valid.
            bwsChange.Enabled = false;
        }

        private void LoadLang()
        {
            this.Text = DataLang.SelectLang("ChangeAdminPassword", "ChangeAdminPassword");
            // The two leading spaces keep a gap between the button image and its text.
            bwsChange.Text = "  "+DataLang.SelectLang("ChangeAdminPassword", "bwsChange");
            lblPassword.Text = DataLang.SelectLang("ChangeAdminPassword", "lblPassword");
            lblNewPassword.Text = DataLang.SelectLang("ChangeAdminPassword", "lblNewPassword");
            lblConfirmNewPassword.Text = DataLang.SelectLang("ChangeAdminPassword", "lblConfirmNewPassword");
            lblTypeLogin.Text = DataLang.SelectLang("ChangeAdminPassword", "lblTypeLogin");
            // The checkbox and Cancel texts reuse entries from the UserLogin and Options sections.
            cbxRememberUser.Text = DataLang.SelectLang("UserLogin", "cbxRememberUser");
            bwsCancel.Text = "  "+DataLang.SelectLang("Options", "bwsCancel");
        }
               
        //buttons
        private void bwsCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void bwsLogin_Click(object sender, EventArgs e)
        {
            // The server name is the text before the first colon: a path "srv:C:\data" splits into
            // "srv", "C", "\data", and only "srv" is used, giving "srv:" + DB.sDirectory +
            // "USERGROUP".
            char[] delimiter = new char[] { ':' };
            string[] words = DBName.sDBPath.Split(delimiter);
            DB.sServerName = words[0];
            DataBase db = new DataBase(words[0] + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);
            DataBase localdb = new DataBase(Program.AppDir + @"\USER.DAT", DataBase.DataBaseType.LocalUsers);

                       
            // Both sides are hash strings, so the check below is plain ordinal string equality.
            string sPassword = HashPassword.getMd5Hash(tbxPassword.Text);
            
            db.SelectRows("USERPASSWORD", "USERTABLE", "LOGIN='admin'");
            // The first column of the first returned row holds the stored admin hash.
            string sDataBasePassword = db.dtTable.Rows[0].ItemArray[0].ToString();

            if (sPassword == sDataBasePassword)
            {
                if (cbxRememberUser.Checked == true)
                {
                    // Updates the local admin row if one exists and inserts one otherwise, so this
                    // method never adds a second local admin row.
                    int iAdminRows = localdb.SelectRows("*", "LOCAL_USER", "USER_LOGIN='admin'");
                    if(iAdminRows==0)
                    {
                        localdb.InsertRow("LOCAL_USER", new string[] { "USER_LOGIN", "USER_PASSWORD" }, new string[] { "admin", HashPassword.getMd5Hash(tbxNewPassword.Text) });
                    } else
                    {
                        localdb.UpdateTable("LOCAL_USER", "USER_PASSWORD", HashPassword.getMd5Hash(tbxNewPassword.Text), "USER_LOGIN='admin'");
                    }
                }

                // The shared database is updated whether or not the checkbox is ticked; setting
                // DialogResult closes the modal form.
                db.UpdateTable("USERTABLE", "USERPASSWORD", HashPassword.getMd5Hash(tbxNewPassword.Text), "LOGIN='admin'");
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // On a mismatch the fields are not cleared, so the user can correct the current
                // password and try again.
                pbxWarning.Visible = true;
                lblTypeLogin.Text = DataLang.SelectLang("ChangeAdminPassword", "lblPasswordIncorrect");
            }
            // Both connections are disposed on the success path and the failure path alike.
            localdb.Dispose();
            localdb = null;
            db.Dispose();
            db = null;
        }

        private void tbPassword_TextChanged(object sender, EventArgs e)
        {
            // Any non-empty current password counts; only the new and confirm fields have a
            // minimum length.
            if(tbxPassword.Text.Length > 0)
            {
                bPassword = true;
                // With new "abc" and confirm "abc", typing "x" here enables Change; changing
                // confirm to "abd" later disables it again.
                if(bNewPassword == true && bConfirmNewPassword == true && tbxNewPassword.Text == tbxConfirmPassword.Text)
                {
                    bwsChange.Enabled = true;
                    return;
                }
                else
                {
                    bwsChange.Enabled = false;
                    return;
                }
            }
            else
            {
                bPassword = false;
                bwsChange.Enabled = false;
                return;
            }
            
        }

        private void tbxNewPassword_TextChanged(object sender, EventArgs e)
        {
            if (tbxNewPassword.Text.Length >= 3)
            {
                bNewPassword = true;
                if (bPassword == true && bConfirmNewPassword == true && tbxNewPassword.Text == tbxConfirmPassword.Text)
                {
                    bwsChange.Enabled = true;
                    return;
                }
                else
                {
                    bwsChange.Enabled = false;
                    return;
                }
            }
            else
            {
                bNewPassword = false;
                bwsChange.Enabled = false;
                return;
            }

        }

        private void tbxConfirmPassword_TextChanged(object sender, EventArgs e)
        {
            // Shorter than 3 characters clears the flag, so even matching two-character passwords
            // keep Change disabled.
            if (tbxConfirmPassword.Text.Length >= 3)
            {
                bConfirmNewPassword = true;
                if (bPassword == true && bNewPassword == true && tbxNewPassword.Text == tbxConfirmPassword.Text)
                {
                    bwsChange.Enabled = true;
                    return;
                }
                else
                {
                    bwsChange.Enabled = false;
                    return;
                }
            }
            else
            {
                bwsChange.Enabled = false;
                bConfirmNewPassword = false;
                return;
            }
        }
    }
}
