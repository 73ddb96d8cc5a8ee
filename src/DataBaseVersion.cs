/*
 * Modal dialog that warns about the database, shows its path and offers Yes, No and Cancel, each
 * mapped to a different DialogResult for the caller. The designer texts are placeholders that
 * LoadLang replaces with localized strings on Load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace renlevik
{
    public  class DataBaseVersion : Form
    {
       
        private IContainer components;
		private PictureBox pictureBox1;
		private Label lblDataBaseVersion;
		private Label lblYes;
		private Label lblCancel;
		private Label lblNo;
		private Label lblQuestion;
		private Label lblDatabasePath;
		private Panel panel1;
		private Button bwsCancel;
		private Button bwsOK;
		private Button bwsNo;
		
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DataBaseVersion));
			this.pictureBox1 = new PictureBox();
			this.lblDataBaseVersion = new Label();
			this.lblYes = new Label();
			this.lblCancel = new Label();
			this.lblNo = new Label();
			this.lblQuestion = new Label();
			this.lblDatabasePath = new Label();
			this.panel1 = new Panel();
			this.bwsNo = new Button();
			this.bwsOK = new Button();
			this.bwsCancel = new Button();
			((ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.pictureBox1.Image = Personal_Archive.Properties.Resources._48x48warning;
			this.pictureBox1.Location = new System.Drawing.Point(12, 46);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(50, 49);
			this.pictureBox1.TabIndex = 7;
			this.pictureBox1.TabStop = false;
			this.lblDataBaseVersion.Location = new System.Drawing.Point(68, 46);
			this.lblDataBaseVersion.Name = "lblDataBaseVersion";
			this.lblDataBaseVersion.Size = new System.Drawing.Size(321, 26);
			this.lblDataBaseVersion.TabIndex = 8;
			this.lblDataBaseVersion.Text = "Version fgtyufgu ugu gyucv uy cfu cftut utfu ftu ftu tfu ftu tfutfu  ftu ftu ftu ftu ftu tfu";
			this.lblYes.Location = new System.Drawing.Point(21, 127);
			this.lblYes.Name = "lblYes";
			this.lblYes.Size = new System.Drawing.Size(368, 26);
			this.lblYes.TabIndex = 9;
			this.lblYes.Text = "Yes\r\nYes\r\n";
			this.lblCancel.Location = new System.Drawing.Point(20, 204);
			this.lblCancel.Name = "lblCancel";
			this.lblCancel.Size = new System.Drawing.Size(369, 26);
			this.lblCancel.TabIndex = 10;
			this.lblCancel.Text = "Cancel\r\nCancel";
			this.lblNo.Location = new System.Drawing.Point(21, 162);
			this.lblNo.Name = "lblNo";
			this.lblNo.Size = new System.Drawing.Size(368, 26);
			this.lblNo.TabIndex = 10;
			this.lblNo.Text = "No\r\nNo";
			this.lblQuestion.AllowDrop = true;
			this.lblQuestion.Location = new System.Drawing.Point(68, 86);
			this.lblQuestion.Name = "lblQuestion";
			this.lblQuestion.Size = new System.Drawing.Size(321, 34);
			this.lblQuestion.TabIndex = 11;
			this.lblQuestion.Text = "Question";
			this.lblDatabasePath.FlatStyle = FlatStyle.Flat;
			this.lblDatabasePath.Font = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.lblDatabasePath.Location = new System.Drawing.Point(9, 9);
			this.lblDatabasePath.Name = "lblDatabasePath";
			this.lblDatabasePath.Size = new System.Drawing.Size(365, 26);
			this.lblDatabasePath.TabIndex = 12;
			this.lblDatabasePath.Text = "database\r\npath";
			this.panel1.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
			this.panel1.Controls.Add(this.bwsNo);
			this.panel1.Controls.Add(this.bwsOK);
			this.panel1.Controls.Add(this.bwsCancel);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(4, 249);
			this.panel1.Margin = new System.Windows.Forms.Padding(5);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(5);
			this.panel1.Size = new System.Drawing.Size(393, 36);
			this.panel1.TabIndex = 13;
			this.bwsNo.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
			this.bwsNo.DialogResult = DialogResult.Cancel;
			this.bwsNo.FlatStyle = FlatStyle.Popup;
			this.bwsNo.Font = new System.Drawing.Font("Tahoma", 9f);
			this.bwsNo.ForeColor = Color.White;
			this.bwsNo.Image = Personal_Archive.Properties.Resources.btn_no;
			this.bwsNo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.bwsNo.Location = new System.Drawing.Point(132, 1);
			this.bwsNo.Name = "bwsNo";
			this.bwsNo.Size = new System.Drawing.Size(130, 34);
			this.bwsNo.TabIndex = 22;
			this.bwsNo.Text = "   No";
			this.bwsNo.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.bwsNo.UseVisualStyleBackColor = false;
			this.bwsNo.Click += new System.EventHandler(this.bwsNo_Click);
			this.bwsOK.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
			this.bwsOK.FlatStyle = FlatStyle.Popup;
			this.bwsOK.Font = new System.Drawing.Font("Tahoma", 9f);
			this.bwsOK.ForeColor = Color.White;
			this.bwsOK.Image = Personal_Archive.Properties.Resources.btn_yes;
			this.bwsOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.bwsOK.Location = new System.Drawing.Point(1, 1);
			this.bwsOK.Name = "bwsOK";
			this.bwsOK.Size = new System.Drawing.Size(130, 34);
			this.bwsOK.TabIndex = 21;
			this.bwsOK.Text = "   Yes";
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
			this.bwsCancel.Location = new System.Drawing.Point(263, 1);
			this.bwsCancel.Name = "bwsCancel";
			this.bwsCancel.Size = new System.Drawing.Size(129, 34);
			this.bwsCancel.TabIndex = 20;
			this.bwsCancel.Text = "   Cancel";
			this.bwsCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.bwsCancel.UseVisualStyleBackColor = false;
			this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
			this.AcceptButton = this.bwsOK;
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.FromArgb(235, 234, 234);
			this.CancelButton = this.bwsCancel;
			this.ClientSize = new System.Drawing.Size(401, 289);
			this.ControlBox = false;
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.lblDatabasePath);
			base.Controls.Add(this.lblQuestion);
			base.Controls.Add(this.lblNo);
			base.Controls.Add(this.lblCancel);
			base.Controls.Add(this.lblYes);
			base.Controls.Add(this.lblDataBaseVersion);
			base.Controls.Add(this.pictureBox1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "DataBaseVersion";
			this.Padding = new System.Windows.Forms.Padding(4);
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "DataBaseVersion";
			base.Load += new System.EventHandler(this.DataBaseVersion_Load);
			((ISupportInitialize)(this.pictureBox1)).EndInit();
			this.panel1.ResumeLayout(false);
			base.ResumeLayout(false);
		}


        public DataBaseVersion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Enter also lands here through AcceptButton. This button has no DialogResult of its own,
        /// so this assignment alone closes the dialog with OK.
        /// </summary>
        private void bwsOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
           
        }

        private void DataBaseVersion_Load(object sender, EventArgs e)
        {
            LoadLang();  
        }


        /// <summary>
        /// Runs on Load, after InitializeComponent has created every control. The path label shows
        /// DBName.sDBPath as it is rather than a localized string.
        /// </summary>
        private void LoadLang()
        {
            this.Text = DataLang.SelectLang("DataBaseVersion", "DataBaseVersion");
            this.bwsOK.Text = DataLang.SelectLang("DataBaseVersion", "bwsOK");
            this.bwsNo.Text = DataLang.SelectLang("DataBaseVersion", "bwsNO");
            this.bwsCancel.Text = DataLang.SelectLang("DataBaseVersion", "bwsCancel");
            this.lblDataBaseVersion.Text = DataLang.SelectLang("DataBaseVersion", "lblDataBaseVersion");
            this.lblYes.Text = DataLang.SelectLang("DataBaseVersion", "lblYes");
            this.lblNo.Text = DataLang.SelectLang("DataBaseVersion", "lblNo");
            this.lblCancel.Text = DataLang.SelectLang("DataBaseVersion", "lblCancel");
            this.lblQuestion.Text = DataLang.SelectLang("DataBaseVersion", "lblQuestion");
            this.lblDatabasePath.Text = DBName.sDBPath;
        }

        /// <summary>
        /// The button's own DialogResult is Cancel, but WinForms applies it before raising Click,
        /// so this handler overwrites it and the caller gets No.
        /// </summary>
        private void bwsNo_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;

        }

        /// <summary>
        /// Escape also reaches here through CancelButton. The assignment after Close() is the last
        /// one made, so ShowDialog returns Ignore rather than Cancel.
        /// </summary>
        private void bwsCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            DialogResult = DialogResult.Ignore;
        }

    }
}
