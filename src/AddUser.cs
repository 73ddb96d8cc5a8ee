/*
 * Shows a dialog that either adds a user or changes an existing user's password in the user-group
 * database. The caller sets bEdit and sUserName before showing it. The constructor places the
 * controls, mirroring them for right-to-left layouts, and loads the text for the current language.
 * Load then fills in and locks a preset login. Text changes in the two password boxes switch the
 * confirm box and the Save button on and off. Save stores an MD5 hash of the password and closes
 * with OK, leaving the login in sUserName.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace renlevik
{
    public partial class AddUser : Form
    {
        private Dictionary<string, string> dctUsers = new Dictionary<string, string>();
        /// <summary>
        /// When true, Save updates the password for sUserName instead of inserting a new login.
        /// </summary>
        public bool bEdit = false;
        /// <summary>
        /// A non-empty value set before showing fixes the login. After a successful add it holds
        /// the new login.
        /// </summary>
        public string sUserName = "";

        public AddUser()
        {
            InitializeComponent();
            #region RightToLeft
            // These positions mirror the designer layout, putting the labels on the right and the
            // text boxes on the left.
            if (Program.rightLeft == System.Windows.Forms.RightToLeft.Yes)
            {
                this.RightToLeftLayout = true;
                this.lblTypeLogin.Location = new Point(84, 10);
                this.lblLogin.Location = new Point(227, 48);
                this.tbxLogin.Location = new Point(24, 46);
                this.lblPassword.Location = new Point(234, 89);
                this.tbxPassword.Location = new Point(24, 87);
                this.lblConfirmPassword.Location = new Point(185, 124);
                this.tbxConfirmPassword.Location = new Point(24, 124);
                this.bwsSave.Location = new Point(148, 0);
                this.bwsCancel.Location = new Point(1, 0);
            }
            #endregion

            this.LoadLang();
        }

        private void AddUser_Load(object sender, EventArgs e)
        {
            // A preset name is shown but disabled, so the login cannot be changed while editing.
            if (sUserName != "")
            {
                tbxLogin.Text = sUserName;
                tbxLogin.Enabled = false;
            }
        }

        private void LoadLang()
        {
            this.Text = DataLang.SelectLang("AddUser", "AddUser");
            lblLogin.Text = DataLang.SelectLang("AddUser", "lblLogin");
            lblPassword.Text = DataLang.SelectLang("AddUser", "lblPassword");
            lblConfirmPassword.Text = DataLang.SelectLang("AddUser", "lblConfirmPassword");
            lblTypeLogin.Text = DataLang.SelectLang("AddUser", "lblTypeLogin");
            bwsSave.Text = "  " + DataLang.SelectLang("AddUser", "bwsSave");
            tooltipUserLogin.SetToolTip(bwsSave, DataLang.SelectLang("Options", "bwsSave_tooltip"));
            bwsCancel.Text = "  " + DataLang.SelectLang("AddUser", "bwsCancel");
            tooltipUserLogin.SetToolTip(bwsCancel, DataLang.SelectLang("AddUser", "bwsCancel_tooltip"));
        }

        private void bwsCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void tbxPassword_TextChanged(object sender, EventArgs e)
        {
            // The confirm box opens only for passwords of four or more characters. Disabling it
            // does not clear text already typed there.
            if (tbxPassword.Text.Length > 3)
            {
                tbxConfirmPassword.Enabled = true;
            }
            else 
            {
                tbxConfirmPassword.Enabled = false;
            }
            // When the confirm box is empty and the password is not, Save keeps its previous
            // state. When both are empty, they are equal, so Save is enabled.
            if ((tbxConfirmPassword.Text.Length > 0) && (tbxPassword.Text != tbxConfirmPassword.Text))
            {
                bwsSave.Enabled = false;
            }
            else if (tbxPassword.Text == tbxConfirmPassword.Text)
            {
                bwsSave.Enabled = true;
            }
        }

        private void tbxConfirmPassword_TextChanged(object sender, EventArgs e)
        {
            if (tbxConfirmPassword.Text == tbxPassword.Text)
            {
                bwsSave.Enabled = true;
            }
            else 
            {
                bwsSave.Enabled = false;
            }
        }

        private void bwsSave_Click(object sender, EventArgs e)
        {
            // The hash is computed once and used by both the insert and the update branch.
            string sEncodePass = HashPassword.getMd5Hash(tbxPassword.Text);
            DataBase db = new DataBase(DB.sServerName + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);
            if (!bEdit)
            {
                // Single quotes are doubled so the login can sit inside the SQL literal, for
                // example O'Neil becomes O''Neil. If the login already exists, the message is
                // shown and the dialog stays open.
                if (db.SelectRows("LOGIN", "USERTABLE", "LOGIN='" + tbxLogin.Text.Replace("'", "''") + "'") > 0)
                {
                    lblTypeLogin.Text = DataLang.SelectLang("AddUser","LoginExist");
                }
                else
                {
                    db.InsertRow("USERTABLE", new string[] { "LOGIN", "USERPASSWORD" }, new string[] { tbxLogin.Text, sEncodePass });
                    OperationHistory.AddToHistoryTable(tbxLogin.Text, "ADDUSER", db.GetTime().ToString());
                    this.sUserName = tbxLogin.Text;
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                // Editing matches on sUserName rather than on the text box, which Load has already
                // locked to that name.
                db.UpdateTable("USERTABLE", "USERPASSWORD", sEncodePass, "LOGIN='" + (sUserName ?? "").Replace("'", "''") + "'" );
                this.DialogResult = DialogResult.OK;
            }
            db.Dispose();
            db = null;
        }
    }
}
