/*
 * A modal dialog that asks whether to back up the database and lets the user set how many days
 * pass between backup reminders. On load it reads the BACKUPDAYS value from the PARAMS table into
 * the day spinner. Either button writes the spinner value back before closing. The buttons'
 * DialogResult values tell the caller which answer was chosen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace renlevik
{
    public class FrmBackupQuestion : Form
    {
        private System.ComponentModel.IContainer components;
        private Label lblQuestion;
        private SplitContainer scNeedContainer;
        private Button bwsNo;
        private Button bwsYes;
        private PictureBox pictureBox1;
        private Label lblReminder;
        private Label lblDays;
        public string sBackupDir;
        public string sDatabaseLocalization;
        /// <summary>
        /// Spinner range is 0 to 14 days, using the default Minimum and the Maximum set in
        /// InitializeComponent.
        /// </summary>
        private NumericUpDown numericUpDown1;

        public FrmBackupQuestion(string sDatabaseLocalization)
        {
            this.InitializeComponent();
            // Mirrors the form for right-to-left languages and moves controls to fixed
            // coordinates. For example, Yes and No swap their x positions, 76 and 258.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                this.RightToLeftLayout = true;
                this.lblQuestion.Location = new System.Drawing.Point(6, 13);
                this.numericUpDown1.Location = new System.Drawing.Point(118, 71);
                this.lblDays.Location = new System.Drawing.Point(64, 73);
                this.lblReminder.Location = new System.Drawing.Point(100, 73);
                this.pictureBox1.Location = new System.Drawing.Point(372, 10);
                this.bwsYes.Location = new System.Drawing.Point(258, 0);
                this.bwsNo.Location = new System.Drawing.Point(76, 0);
            }
            this.sDatabaseLocalization = sDatabaseLocalization;
            this.sBackupDir = "";
        }

        public FrmBackupQuestion(string sDatabaseLocalization, string sBackupDir)
        {
            this.InitializeComponent();
            if (Program.rightLeft == RightToLeft.Yes)
            {
                this.lblQuestion.Location = new System.Drawing.Point(6, 13);
                this.numericUpDown1.Location = new System.Drawing.Point(118, 71);
                this.lblDays.Location = new System.Drawing.Point(64, 73);
                this.lblReminder.Location = new System.Drawing.Point(100, 73);
                this.pictureBox1.Location = new System.Drawing.Point(372, 10);
                this.bwsYes.Location = new System.Drawing.Point(258, 0);
                this.bwsNo.Location = new System.Drawing.Point(76, 0);
            }
        }

        /// <summary>
        /// Falls back to 1 day when no row comes back, the value is not a number, or the value lies
        /// outside 0..14. For example, a stored "20" makes the Value setter throw, so the catch
        /// sets 1.
        /// </summary>
        private void NeedPassword_Load(object sender, EventArgs e)
        {
            this.TopMost = true;
            this.LoadLang();
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            db.SelectRows("BACKUPDAYS", "PARAMS");
            try
            {
                numericUpDown1.Value = decimal.Parse(db.dtTable.Rows[0].ItemArray[0].ToString());
            }
            catch
            {
                numericUpDown1.Value = 1;
            }
            db.Dispose();
            db = null;
        }

        private void LoadLang()
        {
            this.Text = DataLang.SelectLang("RemoteBackup", "RemoteBackup");
            // Appends the database path and a question mark to the localized question.
            this.lblQuestion.Text = (DataLang.SelectLang("Backup", "Question") + " " + DBName.sDBPath + "?");
            this.lblReminder.Text = DataLang.SelectLang("Backup", "lblReminder");
            this.lblDays.Text = DataLang.SelectLang("Backup", "lblDays");
            // The leading spaces keep the text clear of the image, which is drawn before the text.
            this.bwsYes.Text = "  " + DataLang.SelectLang("DataBaseVersion", "bwsOK");
            this.bwsNo.Text = "  " + DataLang.SelectLang("DataBaseVersion", "bwsNO");
        }

        /// <summary>
        /// Saves the chosen interval, for example "7", before the form closes with
        /// DialogResult.Yes.
        /// </summary>
        private void bwsYes_Click(object sender, EventArgs e)
        {
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            db.UpdateTable("PARAMS", "BACKUPDAYS", this.numericUpDown1.Value.ToString());
            db.Dispose();
            db = null;
        }

        /// <summary>
        /// The No answer also saves the interval, so the reminder setting is kept whichever button
        /// is pressed.
        /// </summary>
        private void bwsNo_Click(object sender, EventArgs e)
        {
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            db.UpdateTable("PARAMS", "BACKUPDAYS", numericUpDown1.Value.ToString());
            db.Dispose();
            db = null;
        }

        /// <summary>
        /// AcceptButton and CancelButton, set near the end, map Enter to Yes and Esc to No.
        /// </summary>
        private void InitializeComponent()
        {
            this.RightToLeft = Program.rightLeft;
            this.lblQuestion = new Label();
            this.scNeedContainer = new SplitContainer();
            this.numericUpDown1 = new NumericUpDown();
            this.lblDays = new Label();
            this.lblReminder = new Label();
            this.pictureBox1 = new PictureBox();
            this.bwsYes = new Button();
            this.bwsNo = new Button();
            this.scNeedContainer.Panel1.SuspendLayout();
            this.scNeedContainer.Panel2.SuspendLayout();
            this.scNeedContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblQuestion
            // 
            this.lblQuestion.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblQuestion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblQuestion.Location = new System.Drawing.Point(66, 13);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new System.Drawing.Size(356, 55);
            this.lblQuestion.TabIndex = 2;
            this.lblQuestion.Text = "Czy chcesz utworzyć kopię bezpieczeństwa bazy danych?";
            // 
            // scNeedContainer
            // 
            this.scNeedContainer.BorderStyle = BorderStyle.FixedSingle;
            this.scNeedContainer.Dock = DockStyle.Fill;
            this.scNeedContainer.FixedPanel = FixedPanel.Panel1;
            this.scNeedContainer.IsSplitterFixed = true;
            this.scNeedContainer.Location = new System.Drawing.Point(8, 8);
            this.scNeedContainer.Name = "scNeedContainer";
            this.scNeedContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scNeedContainer.Panel1
            // 
            this.scNeedContainer.Panel1.Controls.Add(this.numericUpDown1);
            this.scNeedContainer.Panel1.Controls.Add(this.lblDays);
            this.scNeedContainer.Panel1.Controls.Add(this.lblReminder);
            this.scNeedContainer.Panel1.Controls.Add(this.pictureBox1);
            this.scNeedContainer.Panel1.Controls.Add(this.lblQuestion);
            // 
            // scNeedContainer.Panel2
            // 
            this.scNeedContainer.Panel2.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.scNeedContainer.Panel2.Controls.Add(this.bwsYes);
            this.scNeedContainer.Panel2.Controls.Add(this.bwsNo);
            this.scNeedContainer.Size = new System.Drawing.Size(434, 138);
            this.scNeedContainer.SplitterDistance = 104;
            this.scNeedContainer.TabIndex = 5;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numericUpDown1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.numericUpDown1.Location = new System.Drawing.Point(256, 71);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            14,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(36, 22);
            this.numericUpDown1.TabIndex = 7;
            this.numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblDays
            // 
            this.lblDays.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblDays.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblDays.Location = new System.Drawing.Point(298, 73);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(44, 15);
            this.lblDays.TabIndex = 6;
            this.lblDays.Text = "dni.";
            // 
            // lblReminder
            // 
            this.lblReminder.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblReminder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblReminder.Location = new System.Drawing.Point(64, 73);
            this.lblReminder.Name = "lblReminder";
            this.lblReminder.Size = new System.Drawing.Size(186, 15);
            this.lblReminder.TabIndex = 4;
            this.lblReminder.Text = "Pokaż przypomnienie co";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::Personal_Archive.Properties.Resources._48x48question;
            this.pictureBox1.Location = new System.Drawing.Point(6, 10);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(50, 50);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // bwsYes
            // 
            this.bwsYes.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsYes.DialogResult = DialogResult.Yes;
            this.bwsYes.FlatStyle = FlatStyle.Popup;
            this.bwsYes.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsYes.ForeColor = Color.White;
            this.bwsYes.Image = global::Personal_Archive.Properties.Resources.btn_yes;
            this.bwsYes.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsYes.Location = new System.Drawing.Point(76, 0);
            this.bwsYes.Name = "bwsYes";
            this.bwsYes.Size = new System.Drawing.Size(112, 29);
            this.bwsYes.TabIndex = 21;
            this.bwsYes.Text = "   OK";
            this.bwsYes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsYes.UseVisualStyleBackColor = false;
            this.bwsYes.Click += new System.EventHandler(this.bwsYes_Click);
            // 
            // bwsNo
            // 
            this.bwsNo.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsNo.DialogResult = DialogResult.No;
            this.bwsNo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsNo.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsNo.ForeColor = System.Drawing.Color.White;
            this.bwsNo.Image = global::Personal_Archive.Properties.Resources.btn_no;
            this.bwsNo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsNo.Location = new System.Drawing.Point(258, 0);
            this.bwsNo.Name = "bwsNo";
            this.bwsNo.Size = new System.Drawing.Size(112, 28);
            this.bwsNo.TabIndex = 20;
            this.bwsNo.Text = "   Cancel";
            this.bwsNo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsNo.UseVisualStyleBackColor = false;
            this.bwsNo.Click += new System.EventHandler(this.bwsNo_Click);
            // 
            // FrmBackupQuestion
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = Color.FromArgb(235, 234, 234);
            this.ClientSize = new System.Drawing.Size(450, 154);
            this.Controls.Add(this.scNeedContainer);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBackupQuestion";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Backup";
            this.Load += new System.EventHandler(this.NeedPassword_Load);
            this.AcceptButton = this.bwsYes;
            this.CancelButton = this.bwsNo;
            this.scNeedContainer.Panel1.ResumeLayout(false);
            this.scNeedContainer.Panel2.ResumeLayout(false);
            this.scNeedContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
