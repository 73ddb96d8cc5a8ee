/*
 * Builds a fixed-size dialog in code with three captioned text boxes for name, id and code. On
 * Load it takes every caption from DataLang, reusing the keys of the main menu, SplashScreen and
 * AddUser for the title and buttons. Enter is wired to Register, which shows an error and leaves
 * the form open. Escape and Cancel close it with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace renlevik
{
    /// <summary>
    /// The registration dialog: asks for the name, id and code. No registration server can be
    /// reached and no key can be checked here, so every attempt is refused: the dialog never ends
    /// with DialogResult.OK and writes no registration data, and the trial state that SplashScreen
    /// worked out stays as it is.
    /// </summary>
    public class RegisterForm : Form
    {
        private Label lblName;
        private Label lblId;
        private Label lblCode;
        private TextBox tbName;
        private TextBox tbId;
        private TextBox tbCode;
        private Button bwsRegister;
        private Button bwsCancel;

        public RegisterForm()
        {
            InitializeComponent();
            // Mirroring of the layout is switched on only when the program runs right to left;
            // InitializeComponent has already copied Program.rightLeft into RightToLeft.
            if (Program.rightLeft == RightToLeft.Yes)
                this.RightToLeftLayout = true;
        }

        private void RegisterForm_Load(object sender, EventArgs e)
        {
            LoadLang();
        }

        private void LoadLang()
        {
            this.Text = DataLang.SelectLang("MainMenu", "tsmiMMenuRegister");
            this.lblName.Text = DataLang.SelectLang("RegisterForm", "lblName");
            this.lblId.Text = DataLang.SelectLang("RegisterForm", "lblId");
            this.lblCode.Text = DataLang.SelectLang("RegisterForm", "lblCode");
            this.bwsRegister.Text = DataLang.SelectLang("SplashScreen", "bwsRegister");
            this.bwsCancel.Text = DataLang.SelectLang("AddUser", "bwsCancel");
        }

        /// <summary>
        /// The code cannot be verified, so the registration is refused and the dialog stays open;
        /// only Cancel closes it.
        /// </summary>
        private void bwsRegister_Click(object sender, EventArgs e)
        {
            AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("RegisterForm", "RegisterRefused"), AIMsg.AIMsgButtons.Ok);
            // Setting None keeps ShowDialog from returning, even when the click came through
            // AcceptButton.
            this.DialogResult = DialogResult.None;
        }

        private void bwsCancel_Click(object sender, EventArgs e)
        {
            // The button's own DialogResult already gives Cancel; setting it here as well gives
            // the same result.
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.RightToLeft = Program.rightLeft;
            this.lblName = new Label();
            this.lblId = new Label();
            this.lblCode = new Label();
            this.tbName = new TextBox();
            this.tbId = new TextBox();
            this.tbCode = new TextBox();
            this.bwsRegister = new Button();
            this.bwsCancel = new Button();
            this.SuspendLayout();
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(12, 17);
            this.lblName.Name = "lblName";
            this.tbName.BorderStyle = BorderStyle.FixedSingle;
            this.tbName.Location = new Point(100, 14);
            this.tbName.MaxLength = 128;
            this.tbName.Name = "tbName";
            this.tbName.Size = new Size(220, 21);
            this.tbName.TabIndex = 0;
            this.lblId.AutoSize = true;
            this.lblId.Location = new Point(12, 47);
            this.lblId.Name = "lblId";
            this.tbId.BorderStyle = BorderStyle.FixedSingle;
            this.tbId.Location = new Point(100, 44);
            this.tbId.MaxLength = 64;
            this.tbId.Name = "tbId";
            this.tbId.Size = new Size(220, 21);
            this.tbId.TabIndex = 1;
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new Point(12, 77);
            this.lblCode.Name = "lblCode";
            this.tbCode.BorderStyle = BorderStyle.FixedSingle;
            this.tbCode.Location = new Point(100, 74);
            this.tbCode.MaxLength = 64;
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new Size(220, 21);
            this.tbCode.TabIndex = 2;
            this.bwsRegister.BackColor = Color.FromArgb(46, 61, 92);
            this.bwsRegister.FlatStyle = FlatStyle.Popup;
            this.bwsRegister.Font = new Font("Tahoma", 9f);
            this.bwsRegister.ForeColor = Color.White;
            this.bwsRegister.Location = new Point(112, 110);
            this.bwsRegister.Name = "bwsRegister";
            this.bwsRegister.Size = new Size(100, 28);
            this.bwsRegister.TabIndex = 3;
            this.bwsRegister.UseVisualStyleBackColor = false;
            this.bwsRegister.Click += new EventHandler(this.bwsRegister_Click);
            this.bwsCancel.BackColor = Color.FromArgb(46, 61, 92);
            this.bwsCancel.DialogResult = DialogResult.Cancel;
            this.bwsCancel.FlatStyle = FlatStyle.Popup;
            this.bwsCancel.Font = new Font("Tahoma", 9f);
            this.bwsCancel.ForeColor = Color.White;
            this.bwsCancel.Location = new Point(220, 110);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new Size(100, 28);
            this.bwsCancel.TabIndex = 4;
            this.bwsCancel.UseVisualStyleBackColor = false;
            this.bwsCancel.Click += new EventHandler(this.bwsCancel_Click);
            this.AcceptButton = this.bwsRegister;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(235, 234, 234);
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new Size(334, 150);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lblId);
            this.Controls.Add(this.tbId);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.bwsRegister);
            this.Controls.Add(this.bwsCancel);
            this.Font = new Font("Tahoma", 8.25f);
            this.ForeColor = Color.FromArgb(46, 61, 92);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.RegisterForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
