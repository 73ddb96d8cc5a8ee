/*
 * Asks whether to back up the database, lets the user browse for a backup folder and sets a
 * reminder interval of 0 to 14 days. A constructor mirrors the layout for right-to-left mode and
 * records the folder, where an empty string or "1" both mean none chosen. On Load the interval is
 * read from PARAMS.BACKUPDAYS and all texts are translated. Yes is refused until a real folder is
 * set, while Yes with a folder and No both write the interval back to PARAMS. Callers can read the
 * chosen folder from the public sBackupDir.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace renlevik
{
    public partial class FrmBackupQuestionLocal : Form
    {
        //ustawiam katalog do backupu
        public string sBackupDir;

        /// <summary>
        /// Stored only by the one-argument constructor and not read inside this class.
        /// </summary>
        public string sDatabaseLocalization;

        /// <summary>
        /// Starts with an empty backup folder, so Yes is refused until the user browses for one.
        /// </summary>
        public FrmBackupQuestionLocal(string sDatabaseLocalization)
        {
            InitializeComponent();

            // The layout is mirrored by hand: controls move to the opposite side and Yes and No
            // swap places (Yes 76 to 258, No 258 to 76).
            if (Program.rightLeft == RightToLeft.Yes)
            {
                this.RightToLeftLayout = true;
                pictureBox1.Location = new Point(378, 10);
                lblQuestion.Location = new Point(6, 13);
                label1.Location = new Point(66, 71);
                lblDir.Location = new Point(25, 70);
                numericUpDown1.Location = new Point(205, 127);
                lblDays.Location = new Point(150, 129);
                lblReminder.Location = new Point(180, 129);
                bwsYes.Location = new Point(258, 0);
                bwsNo.Location = new Point(76, 0);
            }

            this.sDatabaseLocalization = sDatabaseLocalization;
            this.sBackupDir = "";
        }

        //ustawiem okno dla wybranego katalogu   
        public FrmBackupQuestionLocal(string sDatabaseLocalization, string sBackupDir)
        {
            InitializeComponent();

            if (Program.rightLeft == RightToLeft.Yes)
            {
                this.RightToLeftLayout = true;
                pictureBox1.Location = new Point(378, 10);
                lblQuestion.Location = new Point(6, 13);
                label1.Location = new Point(66, 71);
                lblDir.Location = new Point(25, 70);
                numericUpDown1.Location = new Point(205, 127);
                lblDays.Location = new Point(150, 129);
                lblReminder.Location = new Point(180, 129);
                bwsYes.Location = new Point(258, 0);
                bwsNo.Location = new Point(76, 0);
            }
            
            // "1" counts as no folder. The label keeps its default text, and bwsYes_Click rejects
            // "1" just like an empty string.
            if (sBackupDir != "1")
            {
                // LoadLang overwrites this text on Load, using the same rule.
                lblDir.Text = DataLang.SelectLang("BackupDir", "BackupDir") + " " + sBackupDir;
            }
            this.sBackupDir = sBackupDir; 
        }
                
        private void NeedPassword_Load(object sender, EventArgs e)
        {
            // Keeps the question above other windows.
            this.TopMost = true;   
            LoadLang();
            DataBase baza = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            baza.SelectRows("BACKUPDAYS", "PARAMS");
            try
            {
                // Uses the first column of the first PARAMS row. If there are no rows, the text
                // does not parse, or the number is outside the control's 0 to 14 range (the Value
                // setter throws), the interval falls back to 1.
                numericUpDown1.Value = Decimal.Parse(baza.dtTable.Rows[0].ItemArray[0].ToString());
            }
            catch 
            {
                numericUpDown1.Value=1;
            }
            baza.Dispose(); baza = null;            
        }

        private void LoadLang()
        {
            //tlumaczenie mesagebox
            this.Text = DataLang.SelectLang("LocalBackup","LocalBackup");

            //tlumaczenie formatki
            lblQuestion.Text = DataLang.SelectLang("Backup", "Question") + " " + DBName.sDBPath + "?";
            lblReminder.Text = DataLang.SelectLang("Backup", "lblReminder");
            lblDays.Text = DataLang.SelectLang("Backup", "lblDays");
            bwsYes.Text = "  " + DataLang.SelectLang("DataBaseVersion", "bwsOK");
            bwsNo.Text = "  " + DataLang.SelectLang("DataBaseVersion", "bwsNO");
            if (sBackupDir != "1")
            {
                lblDir.Text = DataLang.SelectLang("BackupDir", "BackupDir") + " " + sBackupDir;
            } else
            {
                lblDir.Text = DataLang.SelectLang("BackupDir", "BackupDir");
            }
        }


        /// <summary>
        /// The button's DialogResult is Yes. Setting None in this handler overrides it, so the
        /// dialog stays open after the warning.
        /// </summary>
        private void bwsYes_Click(object sender, EventArgs e)
        {
            if (sBackupDir == "" || sBackupDir == "1")
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("BackupDir", "ChooseBackupDir"), AIMsg.AIMsgButtons.Ok);
                this.DialogResult = DialogResult.None;
            }
            else
            {
                // The interval is saved only when a folder is set, so a refused Yes writes
                // nothing.
                DataBase baza2 = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                baza2.UpdateTable("PARAMS", "BACKUPDAYS", numericUpDown1.Value.ToString());
                baza2.Dispose(); baza2 = null;
            }
        }

        private void bwsNo_Click(object sender, EventArgs e)
        {
            // Cancel also saves the interval, so a changed reminder period takes effect even when
            // no backup is made.
            DataBase baza3 = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            baza3.UpdateTable("PARAMS", "BACKUPDAYS", numericUpDown1.Value.ToString());
            baza3.Dispose(); baza3 = null;
        }

        private void bwsBrowse_Click(object sender, EventArgs e)
        {
            FileInfo info = new FileInfo(DBName.sDBPath);
            FolderBrowserDialog folder = new FolderBrowserDialog();
            // Browsing starts in the folder holding the database file. Cancelling the browser
            // leaves the previous folder and label unchanged.
            folder.SelectedPath = info.Directory.ToString();
            folder.Description = DataLang.SelectLang("BackupDir", "ChooseBackupDir") + " " + DBName.sDBPath;
            if (folder.ShowDialog() == DialogResult.OK)
            {
                lblDir.Text = DataLang.SelectLang("BackupDir", "BackupDir") + " " + folder.SelectedPath;
                this.sBackupDir = folder.SelectedPath;
            }
        }

    }
}
