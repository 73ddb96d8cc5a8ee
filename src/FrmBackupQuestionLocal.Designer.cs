using System.ComponentModel;

using System.Drawing;
using System.Windows.Forms;

namespace renlevik
{
    partial class FrmBackupQuestionLocal
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private IContainer components = null;




        #region Kontrolki
        
        private Label lblQuestion;
        
        private SplitContainer scNeedContainer;

        private Button bwsNo;
        
        private Button bwsYes;

        private PictureBox pictureBox1;

        private Label lblReminder;

        private Label lblDays;

        private NumericUpDown numericUpDown1;

        private Label lblDir;

        private Label label1;

        #endregion

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">Prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.RightToLeft = Program.rightLeft;
            this.lblQuestion = new System.Windows.Forms.Label();
            this.scNeedContainer = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDir = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.lblDays = new System.Windows.Forms.Label();
            this.lblReminder = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.bwsYes = new System.Windows.Forms.Button();
            this.bwsNo = new System.Windows.Forms.Button();
            this.scNeedContainer.Panel1.SuspendLayout();
            this.scNeedContainer.Panel2.SuspendLayout();
            this.scNeedContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblQuestion
            // 
            this.lblQuestion.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            this.lblQuestion.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (46)))), ((int) (((byte) (61)))), ((int) (((byte) (92)))));
            this.lblQuestion.Location = new System.Drawing.Point(66, 13);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new System.Drawing.Size(356, 57);
            this.lblQuestion.TabIndex = 2;
            this.lblQuestion.Text = "Czy chcesz utworzyć kopię bezpieczeństwa bazy danych?";
            // 
            // scNeedContainer
            // 
            this.scNeedContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scNeedContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scNeedContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scNeedContainer.IsSplitterFixed = true;
            this.scNeedContainer.Location = new System.Drawing.Point(8, 8);
            this.scNeedContainer.Name = "scNeedContainer";
            this.scNeedContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scNeedContainer.Panel1
            // 
            this.scNeedContainer.Panel1.Controls.Add(this.label1);
            this.scNeedContainer.Panel1.Controls.Add(this.lblDir);
            this.scNeedContainer.Panel1.Controls.Add(this.numericUpDown1);
            this.scNeedContainer.Panel1.Controls.Add(this.lblDays);
            this.scNeedContainer.Panel1.Controls.Add(this.lblReminder);
            this.scNeedContainer.Panel1.Controls.Add(this.pictureBox1);
            this.scNeedContainer.Panel1.Controls.Add(this.lblQuestion);
            // 
            // scNeedContainer.Panel2
            // 
            this.scNeedContainer.Panel2.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.scNeedContainer.Panel2.Controls.Add(this.bwsYes);
            this.scNeedContainer.Panel2.Controls.Add(this.bwsNo);
            this.scNeedContainer.Size = new System.Drawing.Size(434, 189);
            this.scNeedContainer.SplitterDistance = 154;
            this.scNeedContainer.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Image = Personal_Archive.Properties.Resources.ico_search;
            this.label1.Location = new System.Drawing.Point(408, 71);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 23);
            this.label1.TabIndex = 9;
            this.label1.Click += new System.EventHandler(this.bwsBrowse_Click);
            // 
            // lblDir
            // 
            this.lblDir.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblDir.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (46)))), ((int) (((byte) (61)))), ((int) (((byte) (92)))));
            this.lblDir.Location = new System.Drawing.Point(66, 70);
            this.lblDir.Name = "lblDir";
            this.lblDir.Size = new System.Drawing.Size(339, 54);
            this.lblDir.TabIndex = 8;
            this.lblDir.Text = "katalog bakupu:";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            this.numericUpDown1.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (46)))), ((int) (((byte) (61)))), ((int) (((byte) (92)))));
            this.numericUpDown1.Location = new System.Drawing.Point(256, 127);
            this.numericUpDown1.Maximum = new decimal(new int[] {14, 0, 0, 0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(36, 22);
            this.numericUpDown1.TabIndex = 7;
            this.numericUpDown1.Value = new decimal(new int[] {1, 0, 0, 0});
            // 
            // lblDays
            // 
            this.lblDays.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblDays.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (46)))), ((int) (((byte) (61)))), ((int) (((byte) (92)))));
            this.lblDays.Location = new System.Drawing.Point(298, 129);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(44, 15);
            this.lblDays.TabIndex = 6;
            this.lblDays.Text = "dni.";
            // 
            // lblReminder
            // 
            this.lblReminder.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblReminder.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (46)))), ((int) (((byte) (61)))), ((int) (((byte) (92)))));
            this.lblReminder.Location = new System.Drawing.Point(64, 129);
            this.lblReminder.Name = "lblReminder";
            this.lblReminder.Size = new System.Drawing.Size(186, 15);
            this.lblReminder.TabIndex = 4;
            this.lblReminder.Text = "Pokaż przypomnienie co";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = Personal_Archive.Properties.Resources._48x48question;
            this.pictureBox1.Location = new System.Drawing.Point(6, 10);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(50, 50);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // bwsYes
            // 
            this.bwsYes.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.bwsYes.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsYes.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsYes.ForeColor = System.Drawing.Color.White;
            this.bwsYes.Image = Personal_Archive.Properties.Resources.btn_yes;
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
            this.bwsNo.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.bwsNo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsNo.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsNo.ForeColor = System.Drawing.Color.White;
            this.bwsNo.Image = Personal_Archive.Properties.Resources.btn_no;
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
            // FrmBackupQuestionLocal
            // 
            this.AcceptButton = this.bwsYes;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (235)))), ((int) (((byte) (234)))), ((int) (((byte) (234)))));
            this.CancelButton = this.bwsNo;
            this.ClientSize = new System.Drawing.Size(450, 205);
            this.Controls.Add(this.scNeedContainer);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBackupQuestionLocal";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Backup";
            this.Load += new System.EventHandler(this.NeedPassword_Load);
            this.scNeedContainer.Panel1.ResumeLayout(false);
            this.scNeedContainer.Panel2.ResumeLayout(false);
            this.scNeedContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
