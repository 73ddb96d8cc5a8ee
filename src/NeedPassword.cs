/*
 * Password prompt whose caller reads DialogResult and the public bIsCorrect flag after ShowDialog.
 * The expected password comes in through the constructor. The layout follows Program.rightLeft,
 * and texts are localized partly in InitializeComponent and partly on Load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace renlevik
{
    /// <summary>
    /// Dialog that asks for a password and compares it with the one it is handed; OK closes it
    /// only when they match, a wrong one keeps it open with a message.
    /// </summary>
    public class NeedPassword : Form
    {
        /// <summary>
        /// Expected password, compared with the typed text as an exact, case-sensitive string when
        /// OK is pressed.
        /// </summary>
        private string sPASSWORD;

        /// <summary>
        /// Set only by the OK handler, so it stays false after Cancel or Escape.
        /// </summary>
        public bool bIsCorrect;
        private IContainer components;
        private Label lblPassword;
        private TextBox tbPassword;
        private SplitContainer scNeedContainer;
        private Button bwsCancel;
        private Button bwsOK;

        public NeedPassword(string sPassword, string stringPath)
        {
            this.sPASSWORD = sPassword;
            this.InitializeComponent();
            // Mirrors the layout once InitializeComponent has created the controls.
            // RightToLeftLayout flips the form, and the label and buttons are moved by hand,
            // putting OK on the right and Cancel on the left.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                this.RightToLeftLayout = true;
                this.lblPassword.Location = new Point(128, 8);
                this.bwsOK.Location = new Point(112, 0);
                this.bwsCancel.Location = new Point(0, 0);
            }
        }

        private void bwsOK_Click(object sender, EventArgs e)
        {
            // A mismatch leaves DialogResult at None, so the dialog stays open for another try
            // after the warning. bwsOK has no DialogResult of its own, so only a match closes the
            // dialog.
            bIsCorrect = sPASSWORD == tbPassword.Text;
            if (bIsCorrect)
                DialogResult = DialogResult.OK;
            else
                AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("NeedPassword", "msbWrongPassword"), AIMsg.AIMsgButtons.Ok);
        }

        private void bwsCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void NeedPassword_Load(object sender, EventArgs e)
        {
            // TopMost keeps the prompt above other windows while it waits for input.
            this.TopMost = true;
            this.LoadLang();
        }

        private void LoadLang()
        {
            this.Text = DataLang.SelectLang("NeedPassword", "NeedPassword");
            this.bwsCancel.Text = "  " + DataLang.SelectLang("NeedPassword", "bwsCancel");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.RightToLeft = Program.rightLeft;
            this.lblPassword = new Label();
            this.tbPassword = new TextBox();
            this.scNeedContainer = new SplitContainer();
            this.bwsOK = new Button();
            this.bwsCancel = new Button();
            this.scNeedContainer.Panel1.SuspendLayout();
            this.scNeedContainer.Panel2.SuspendLayout();
            this.scNeedContainer.SuspendLayout();
            base.SuspendLayout();
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lblPassword.ForeColor = Color.FromArgb(46, 61, 92);
            this.lblPassword.Location = new System.Drawing.Point(8, 8);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(99, 14);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = DataLang.SelectLang("TypePassword", "titlebarTypePassword");
            this.tbPassword.BorderStyle = BorderStyle.FixedSingle;
            this.tbPassword.Location = new System.Drawing.Point(32, 32);
            this.tbPassword.MaxLength = 32;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(184, 21);
            this.tbPassword.TabIndex = 1;
            this.tbPassword.UseSystemPasswordChar = true;
            this.scNeedContainer.BorderStyle = BorderStyle.FixedSingle;
            this.scNeedContainer.Dock = DockStyle.Fill;
            this.scNeedContainer.FixedPanel = FixedPanel.Panel1;
            this.scNeedContainer.IsSplitterFixed = true;
            this.scNeedContainer.Location = new System.Drawing.Point(8, 8);
            this.scNeedContainer.Name = "scNeedContainer";
            this.scNeedContainer.Orientation = Orientation.Horizontal;
            this.scNeedContainer.Panel1.Controls.Add(this.lblPassword);
            this.scNeedContainer.Panel1.Controls.Add(this.tbPassword);
            this.scNeedContainer.Panel2.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.scNeedContainer.Panel2.Controls.Add(this.bwsOK);
            this.scNeedContainer.Panel2.Controls.Add(this.bwsCancel);
            this.scNeedContainer.Size = new System.Drawing.Size(226, 108);
            this.scNeedContainer.SplitterDistance = 74;
            this.scNeedContainer.TabIndex = 5;
            this.bwsOK.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsOK.FlatStyle = FlatStyle.Popup;
            this.bwsOK.Font = new System.Drawing.Font("Tahoma", 9f);
            this.bwsOK.ForeColor = Color.White;
            this.bwsOK.Image = Personal_Archive.Properties.Resources.btn_open;
            this.bwsOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsOK.Location = new System.Drawing.Point(0, 0);
            this.bwsOK.Name = "bwsOK";
            this.bwsOK.Size = new System.Drawing.Size(112, 29);
            this.bwsOK.TabIndex = 21;
            this.bwsOK.Text = "  " + DataLang.SelectLang("FolderMngr", "OK_BUTTON");
            this.bwsOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.bwsOK.UseVisualStyleBackColor = false;
            this.bwsOK.Click += new System.EventHandler(this.bwsOK_Click);
            this.bwsCancel.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsCancel.DialogResult = DialogResult.Cancel;
            this.bwsCancel.FlatStyle = FlatStyle.Popup;
            this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9f);
            this.bwsCancel.ForeColor = Color.White;
            this.bwsCancel.Image = Personal_Archive.Properties.Resources.btn_cancel;
            this.bwsCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsCancel.Location = new System.Drawing.Point(112, 0);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new System.Drawing.Size(112, 28);
            this.bwsCancel.TabIndex = 20;
            this.bwsCancel.Text = "   Cancel";
            this.bwsCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.bwsCancel.UseVisualStyleBackColor = false;
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            this.AcceptButton = this.bwsOK;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(235, 234, 234);
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(242, 124);
            base.Controls.Add(this.scNeedContainer);
            this.Font = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "NeedPassword";
            this.Padding = new System.Windows.Forms.Padding(8);
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Password";
            base.Load += new System.EventHandler(this.NeedPassword_Load);
            this.scNeedContainer.Panel1.ResumeLayout(false);
            this.scNeedContainer.Panel1.PerformLayout();
            this.scNeedContainer.Panel2.ResumeLayout(false);
            this.scNeedContainer.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
