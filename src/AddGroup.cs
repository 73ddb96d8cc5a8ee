/*
 * A modal dialog that adds a new user group or renames an existing one in GROUPTABLE of the
 * USERGROUP database. The caller sets bEdit and sGroupName before showing it, and the form
 * pre-fills the name when editing. Save stays disabled until the name is more than three
 * characters long. Saving first looks for a row with the same name. If one exists, it shows a
 * message and the dialog stays open. Otherwise it updates or inserts the row, writes the new name
 * back to sGroupName and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace renlevik
{
    public class AddGroup : Form
    {
        /// <summary>
        /// When editing, the caller puts the current name here; after OK it holds the saved name
        /// for the caller to read.
        /// </summary>
        public string sGroupName;
        public bool bEdit;
        private IContainer components;
        private ToolTip tooltipUserLogin;
        private SplitContainer scTypePassword;
        private Label lblInfo;
        private TextBox tbxGroupName;
        private Label lblGroupName;
        private Button bwsCancel;
        private Button bwsSave;
        private Dictionary<string, string> dctUsers = new Dictionary<string, string>();

        public AddGroup()
        {
            this.InitializeComponent();
            // RightToLeftLayout mirrors the form, so control positions are set by hand; for
            // example, Save and Cancel swap places.
            if (Program.rightLeft == RightToLeft.Yes) {
                this.RightToLeftLayout = true;
                this.lblGroupName.Location = new Point(227, 59);
                this.tbxGroupName.Location = new Point(22, 57);
                this.lblInfo.Location = new Point(24, 10);
                this.bwsSave.Location = new Point(147, 1);
                this.bwsCancel.Location = new Point(1, 1);
            }
        }

        private void AddGroup_Load(object sender, EventArgs e)
        {
            this.LoadLang();
            if (this.bEdit)
            {
                this.tbxGroupName.Text = this.sGroupName;
            }
            // Runs the length check once so Save starts in the right state; a new group with an
            // empty box leaves it disabled.
            this.tbxGroupName_TextChanged(this.tbxGroupName, EventArgs.Empty);
        }

        private void bwsCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        private void bwsSave_Click(object sender, EventArgs e)
        {
            DataBase dbUserGroup = new DataBase(DB.sServerName + ":" + DB.sDirectory + @"USERGROUP", DataBase.DataBaseType.UserGroup);
            // Quotes are doubled before the name goes into the filter, so O'Neil becomes O''Neil.
            if (dbUserGroup.SelectRows("GROUP_NAME", "GROUPTABLE", "GROUP_NAME='" + EscapeSql(this.tbxGroupName.Text) + "'") > 0)
            {
                this.lblInfo.Text = DataLang.SelectLang("AddGroup", "GroupNameExist");
            }
            else
            {
                if (this.bEdit)
                {
                    // The row to rename is found by the old name still held in sGroupName, which
                    // is only overwritten after this call.
                    dbUserGroup.UpdateTable("GROUPTABLE", "GROUP_NAME", this.tbxGroupName.Text, "GROUP_NAME='" + EscapeSql(this.sGroupName) + "'");
                }
                else
                {
                    dbUserGroup.InsertRow("GROUPTABLE", new string[] { "GROUP_NAME" }, new string[] { this.tbxGroupName.Text });
                }
                this.sGroupName = this.tbxGroupName.Text;
                base.DialogResult = DialogResult.OK;
            }
            // Reached on both branches, so the connection is released whether or not the save
            // happened.
            dbUserGroup.Dispose();
            dbUserGroup = null;
        }

        private static string EscapeSql(string value)
        {
            // Null passes through unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

        private void LoadLang()
        {
            base.Text = DataLang.SelectLang("AddGroup", "AddGroup");
            this.lblGroupName.Text = DataLang.SelectLang("AddGroup", "lblGroupName");
            this.lblInfo.Text = DataLang.SelectLang("AddGroup", "lblInfo");
            // The leading spaces keep the text apart from the button image.
            this.bwsSave.Text = "  " + DataLang.SelectLang("AddGroup", "bwsSave");
            this.tooltipUserLogin.SetToolTip(this.bwsSave, DataLang.SelectLang("Options", "bwsSave_tooltip"));
            this.bwsCancel.Text = "  " + DataLang.SelectLang("AddGroup", "bwsCancel");
            this.tooltipUserLogin.SetToolTip(this.bwsCancel, DataLang.SelectLang("AddGroup", "bwsCancel_tooltip"));
        }

        private void tbxGroupName_TextChanged(object sender, EventArgs e)
        {
            // Needs four or more characters: "abc" keeps Save off, "abcd" enables it; MaxLength
            // caps names at 32.
            if (this.tbxGroupName.Text.Length > 3)
            {
                this.bwsSave.Enabled = true;
            }
            else
            {
                this.bwsSave.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.RightToLeft = Program.rightLeft;
            this.components = new Container();
            this.tooltipUserLogin = new ToolTip(this.components);
            this.scTypePassword = new SplitContainer();
            this.lblGroupName = new Label();
            this.tbxGroupName = new TextBox();
            this.lblInfo = new Label();
            this.bwsSave = new Button();
            this.bwsCancel = new Button();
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
            this.scTypePassword.BorderStyle = BorderStyle.FixedSingle;
            this.scTypePassword.Dock = DockStyle.Fill;
            this.scTypePassword.FixedPanel = FixedPanel.Panel1;
            this.scTypePassword.IsSplitterFixed = true;
            this.scTypePassword.Location = new Point(8, 8);
            this.scTypePassword.Name = "scTypePassword";
            this.scTypePassword.Orientation = Orientation.Horizontal;
            this.scTypePassword.Panel1.Controls.Add(this.lblGroupName);
            this.scTypePassword.Panel1.Controls.Add(this.tbxGroupName);
            this.scTypePassword.Panel1.Controls.Add(this.lblInfo);
            this.scTypePassword.Panel1MinSize = 50;
            this.scTypePassword.Panel2.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.scTypePassword.Panel2.Controls.Add(this.bwsSave);
            this.scTypePassword.Panel2.Controls.Add(this.bwsCancel);
            this.scTypePassword.Size = new Size(296, 142);
            this.scTypePassword.SplitterDistance = 100;
            this.scTypePassword.TabIndex = 7;
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lblGroupName.ForeColor = Color.FromArgb(46, 61, 92);
            this.lblGroupName.Location = new Point(22, 59);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new Size(79, 13);
            this.lblGroupName.TabIndex = 15;
            this.lblGroupName.Text = "Group name:";
            // 
            // tbxGroupName
            // 
            this.tbxGroupName.BorderStyle = BorderStyle.FixedSingle;
            this.tbxGroupName.Location = new Point(132, 57);
            this.tbxGroupName.MaxLength = 32;
            this.tbxGroupName.Name = "tbxGroupName";
            this.tbxGroupName.Size = new Size(150, 21);
            this.tbxGroupName.TabIndex = 1;
            this.tbxGroupName.TextChanged += new EventHandler(this.tbxGroupName_TextChanged);
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lblInfo.ForeColor = Color.FromArgb(46, 61, 92);
            this.lblInfo.Location = new Point(24, 10);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(258, 33);
            this.lblInfo.TabIndex = 8;
            this.lblInfo.Text = "Type group\r\nname\r\n";
            // 
            // bwsSave
            // 
            this.bwsSave.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsSave.FlatStyle = FlatStyle.Popup;
            this.bwsSave.Font = new Font("Tahoma", 9F);
            this.bwsSave.ForeColor = Color.White;
            this.bwsSave.Image = Personal_Archive.Properties.Resources.btn_save23x23;
            this.bwsSave.ImageAlign = ContentAlignment.MiddleRight;
            this.bwsSave.Location = new Point(1, 1);
            this.bwsSave.Name = "bwsSave";
            this.bwsSave.Size = new Size(146, 34);
            this.bwsSave.TabIndex = 21;
            this.bwsSave.Text = "   Save";
            this.bwsSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.bwsSave.UseVisualStyleBackColor = false;
            this.bwsSave.Click += new EventHandler(this.bwsSave_Click);
            // 
            // bwsCancel
            // 
            this.bwsCancel.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsCancel.DialogResult = DialogResult.Cancel;
            this.bwsCancel.FlatStyle = FlatStyle.Popup;
            this.bwsCancel.Font = new Font("Tahoma", 9F);
            this.bwsCancel.ForeColor = Color.White;
            this.bwsCancel.Image = Personal_Archive.Properties.Resources.btn_cancel;
            this.bwsCancel.ImageAlign = ContentAlignment.MiddleRight;
            this.bwsCancel.Location = new Point(147, 1);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new Size(146, 34);
            this.bwsCancel.TabIndex = 20;
            this.bwsCancel.Text = "   Cancel";
            this.bwsCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.bwsCancel.UseVisualStyleBackColor = false;
            this.bwsCancel.Click += new EventHandler(this.bwsCancel_Click);
            // 
            // AddGroup
            // 
            this.AcceptButton = this.bwsSave;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(235, 234, 234);
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new Size(312, 158);
            this.Controls.Add(this.scTypePassword);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddGroup";
            this.Padding = new Padding(8);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add Group";
            this.Load += new EventHandler(this.AddGroup_Load);
            this.scTypePassword.Panel1.ResumeLayout(false);
            this.scTypePassword.Panel1.PerformLayout();
            this.scTypePassword.Panel2.ResumeLayout(false);
            this.scTypePassword.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
