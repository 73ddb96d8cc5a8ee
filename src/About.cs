/*
 * Shows a fixed-size dialog with the program name and localized version, edition and version-date
 * lines, closed by a single OK button that acts as both Accept and Cancel button. The constructor
 * builds the controls and mirrors the layout for right-to-left languages. The label texts are
 * filled only when Load fires, from DataLang and Program values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace renlevik
{
    /// <summary>
    /// The about box: program name, version, edition and the date of the version.
    /// </summary>
    public class About : Form
    {
        private const string PROGRAM_NAME = "Archive IT!";

        private Label lblProgramName;
        private Label lblVersion;
        private Label lblEdition;
        private Label lblVersionDate;
        private Button bwsOK;

        public About()
        {
            InitializeComponent();
            // RightToLeft is already set from Program.rightLeft in InitializeComponent;
            // RightToLeftLayout additionally mirrors control positions, and only when that setting
            // is Yes.
            if (Program.rightLeft == RightToLeft.Yes)
                this.RightToLeftLayout = true;
        }

        private void About_Load(object sender, EventArgs e)
        {
            LoadLang();
        }

        private void LoadLang()
        {
            this.Text = DataLang.SelectLang("MainMenu", "tmsiMMenuAbout");
            this.lblProgramName.Text = PROGRAM_NAME;
            this.lblVersion.Text = DataLang.SelectLang("About", "lblVersion") + " " + Program.AppVer;
            this.lblEdition.Text = DataLang.SelectLang("About", "lblEdition") + " " + Program.ProgramVerToString();
            this.lblVersionDate.Text = DataLang.SelectLang("About", "lblVersionDate") + " " + Program.dVerDate.ToShortDateString();
            this.bwsOK.Text = DataLang.SelectLang("FolderMngr", "OK_BUTTON");
        }

        private void InitializeComponent()
        {
            this.RightToLeft = Program.rightLeft;
            this.lblProgramName = new Label();
            this.lblVersion = new Label();
            this.lblEdition = new Label();
            this.lblVersionDate = new Label();
            this.bwsOK = new Button();
            this.SuspendLayout();
            this.lblProgramName.AutoSize = true;
            this.lblProgramName.Font = new Font("Tahoma", 14f, FontStyle.Bold);
            this.lblProgramName.ForeColor = Color.FromArgb(46, 61, 92);
            this.lblProgramName.Location = new Point(16, 14);
            this.lblProgramName.Name = "lblProgramName";
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(18, 52);
            this.lblVersion.Name = "lblVersion";
            this.lblEdition.AutoSize = true;
            this.lblEdition.Location = new Point(18, 72);
            this.lblEdition.Name = "lblEdition";
            this.lblVersionDate.AutoSize = true;
            this.lblVersionDate.Location = new Point(18, 92);
            this.lblVersionDate.Name = "lblVersionDate";
            this.bwsOK.BackColor = Color.FromArgb(46, 61, 92);
            this.bwsOK.DialogResult = DialogResult.OK;
            this.bwsOK.FlatStyle = FlatStyle.Popup;
            this.bwsOK.Font = new Font("Tahoma", 9f);
            this.bwsOK.ForeColor = Color.White;
            this.bwsOK.Location = new Point(196, 122);
            this.bwsOK.Name = "bwsOK";
            this.bwsOK.Size = new Size(96, 28);
            this.bwsOK.TabIndex = 0;
            this.bwsOK.UseVisualStyleBackColor = false;
            this.AcceptButton = this.bwsOK;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(235, 234, 234);
            this.CancelButton = this.bwsOK;
            this.ClientSize = new Size(308, 162);
            this.Controls.Add(this.lblProgramName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblEdition);
            this.Controls.Add(this.lblVersionDate);
            this.Controls.Add(this.bwsOK);
            this.Font = new Font("Tahoma", 8.25f);
            this.ForeColor = Color.FromArgb(46, 61, 92);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.About_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
