#region

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Crownwood.DotNetMagic.Controls;

#endregion

namespace renlevik {
    public class FindShelf : Form {
        #region Fields

        private Container components;
        public System.Windows.Forms.ImageList ilFolderIcons;
        private Panel panel;
        private SplitContainer scIconSelect;
        private Panel panel1;
        private Label lblSearchShelf;
        private Button bwsSearch;
        private Button bwsCancel;
        private Label lblShelfName;
        private TextBox tbName;
        private DataGridView dgvSearchShelf;
        private PimpedButton bwsBrowse;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn BinderName;
        private DataGridViewTextBoxColumn ShelfUserName;
        private DataGridViewTextBoxColumn ShelfPosition;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private Timer timer;

        public string ICONS_PATH;
        public string sUserName;
        public string sName;
        public string sIconName;
        public int iImageIndex;
        public List<FileInfo> filNewIcons;
        public bool bNoNameBox;
        private VerticalLabel vlBinderSelected;
        private int iBinderPosition;
        public bool bEdit;
        private Font fontForm;
        #endregion

        #region Public

        public string sShelfName = "";
        string sShelfClick = "";
        string sShelfId = "";
        public string sBinderName = "";

        #endregion

        private Shelfs shelfs;
        #region Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindShelf));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.ilFolderIcons = new System.Windows.Forms.ImageList(this.components);
            this.panel = new System.Windows.Forms.Panel();
            this.bwsBrowse = new PimpedButton();
            this.dgvSearchShelf = new System.Windows.Forms.DataGridView();
            this.BinderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShelfUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShelfPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblShelfName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSearchShelf = new System.Windows.Forms.Label();
            this.scIconSelect = new System.Windows.Forms.SplitContainer();
            this.bwsCancel = new System.Windows.Forms.Button();
            this.bwsSearch = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchShelf)).BeginInit();
            this.panel1.SuspendLayout();
            this.scIconSelect.Panel1.SuspendLayout();
            this.scIconSelect.Panel2.SuspendLayout();
            this.scIconSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // ilFolderIcons
            // 
            this.ilFolderIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFolderIcons.ImageStream")));
            this.ilFolderIcons.TransparentColor = System.Drawing.Color.Empty;
            this.ilFolderIcons.Images.SetKeyName(0, "segBla.png");
            this.ilFolderIcons.Images.SetKeyName(1, "segBlu.png");
            this.ilFolderIcons.Images.SetKeyName(2, "segGray.png");
            this.ilFolderIcons.Images.SetKeyName(3, "segGre.png");
            this.ilFolderIcons.Images.SetKeyName(4, "segNav.png");
            this.ilFolderIcons.Images.SetKeyName(5, "segOra.png");
            this.ilFolderIcons.Images.SetKeyName(6, "segPin.png");
            this.ilFolderIcons.Images.SetKeyName(7, "segRed.png");
            this.ilFolderIcons.Images.SetKeyName(8, "segVio.png");
            this.ilFolderIcons.Images.SetKeyName(9, "segWhi.png");
            this.ilFolderIcons.Images.SetKeyName(10, "segYel.png");
            // 
            // panel
            // 
            this.panel.Controls.Add(this.bwsBrowse);
            this.panel.Controls.Add(this.dgvSearchShelf);
            this.panel.Controls.Add(this.lblShelfName);
            this.panel.Controls.Add(this.tbName);
            this.panel.Controls.Add(this.panel1);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(434, 369);
            this.panel.TabIndex = 13;
            // 
            // bwsBrowse
            // 
            this.bwsBrowse.AlwaysDrawBorder = true;
            this.bwsBrowse.Image = Personal_Archive.Properties.Resources.ico_search;
            this.bwsBrowse.Location = new System.Drawing.Point(281, 46);
            this.bwsBrowse.Margin = new System.Windows.Forms.Padding(0);
            this.bwsBrowse.Name = "bwsBrowse";
            this.bwsBrowse.Size = new System.Drawing.Size(21, 21);
            this.bwsBrowse.Style = Crownwood.DotNetMagic.Common.VisualStyle.Office2003;
            this.bwsBrowse.TabIndex = 16;
            this.bwsBrowse.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.bwsBrowse.ToolTip = "";
            this.bwsBrowse.Visible = false;
            this.bwsBrowse.Click += new System.EventHandler(this.bwsBrowse_Click);
            // 
            // dgvSearchShelf
            // 
            this.dgvSearchShelf.AllowUserToAddRows = false;
            this.dgvSearchShelf.AllowUserToDeleteRows = false;
            this.dgvSearchShelf.AllowUserToResizeColumns = false;
            this.dgvSearchShelf.AllowUserToResizeRows = false;
            this.dgvSearchShelf.BackgroundColor = System.Drawing.Color.White;
            this.dgvSearchShelf.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSearchShelf.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSearchShelf.ColumnHeadersHeight = 25;
            this.dgvSearchShelf.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSearchShelf.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BinderName,
            this.ShelfUserName,
            this.ShelfPosition});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSearchShelf.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSearchShelf.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvSearchShelf.EnableHeadersVisualStyles = false;
            this.dgvSearchShelf.GridColor = System.Drawing.Color.White;
            this.dgvSearchShelf.Location = new System.Drawing.Point(6, 108);
            this.dgvSearchShelf.MultiSelect = false;
            this.dgvSearchShelf.Name = "dgvSearchShelf";
            this.dgvSearchShelf.RightToLeft = System.Windows.Forms.RightToLeft.No;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSearchShelf.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSearchShelf.RowHeadersVisible = false;
            this.dgvSearchShelf.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvSearchShelf.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvSearchShelf.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSearchShelf.Size = new System.Drawing.Size(421, 258);
            this.dgvSearchShelf.TabIndex = 15;
            this.dgvSearchShelf.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSearchBinder_RowEnter);
            this.dgvSearchShelf.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSearchBinder_CellMouseDown);
            this.dgvSearchShelf.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvSearchBinder_CellPainting);
            // 
            // BinderName
            // 
            this.BinderName.HeaderText = "ShelfName";
            this.BinderName.Name = "BinderName";
            // 
            // ShelfUserName
            // 
            this.ShelfUserName.HeaderText = "Nazwa Półki";
            this.ShelfUserName.Name = "ShelfUserName";
            this.ShelfUserName.Width = 210;
            // 
            // ShelfPosition
            // 
            this.ShelfPosition.HeaderText = "Pozycja półki";
            this.ShelfPosition.Name = "ShelfPosition";
            this.ShelfPosition.Width = 210;
            // 
            // lblShelfName
            // 
            this.lblShelfName.AutoSize = true;
            this.lblShelfName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblShelfName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblShelfName.Location = new System.Drawing.Point(6, 48);
            this.lblShelfName.Name = "lblShelfName";
            this.lblShelfName.Size = new System.Drawing.Size(46, 14);
            this.lblShelfName.TabIndex = 13;
            this.lblShelfName.Text = "Nazwa";
            // 
            // tbName
            // 
            this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbName.Location = new System.Drawing.Point(89, 48);
            this.tbName.MaxLength = 32;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(162, 20);
            this.tbName.TabIndex = 2;
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = Personal_Archive.Properties.Resources.titleBar;
            this.panel1.Controls.Add(this.lblSearchShelf);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(434, 23);
            this.panel1.TabIndex = 12;
            // 
            // lblSearchShelf
            // 
            this.lblSearchShelf.AutoSize = true;
            this.lblSearchShelf.BackColor = System.Drawing.Color.Transparent;
            this.lblSearchShelf.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSearchShelf.ForeColor = System.Drawing.Color.Transparent;
            this.lblSearchShelf.Location = new System.Drawing.Point(6, 4);
            this.lblSearchShelf.Name = "lblSearchShelf";
            this.lblSearchShelf.Size = new System.Drawing.Size(85, 14);
            this.lblSearchShelf.TabIndex = 0;
            this.lblSearchShelf.Text = "Znajdź półkę";
            // 
            // scIconSelect
            // 
            this.scIconSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scIconSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scIconSelect.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scIconSelect.IsSplitterFixed = true;
            this.scIconSelect.Location = new System.Drawing.Point(8, 8);
            this.scIconSelect.Name = "scIconSelect";
            this.scIconSelect.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scIconSelect.Panel1
            // 
            this.scIconSelect.Panel1.Controls.Add(this.panel);
            // 
            // scIconSelect.Panel2
            // 
            this.scIconSelect.Panel2.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.scIconSelect.Panel2.Controls.Add(this.bwsCancel);
            this.scIconSelect.Panel2.Controls.Add(this.bwsSearch);
            this.scIconSelect.Size = new System.Drawing.Size(436, 410);
            this.scIconSelect.SplitterDistance = 371;
            this.scIconSelect.TabIndex = 14;
            // 
            // bwsCancel
            // 
            this.bwsCancel.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsCancel.ForeColor = System.Drawing.Color.White;
            this.bwsCancel.Image = Personal_Archive.Properties.Resources.btn_cancel;
            this.bwsCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsCancel.Location = new System.Drawing.Point(281, 0);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new System.Drawing.Size(152, 33);
            this.bwsCancel.TabIndex = 1;
            this.bwsCancel.Text = "  Anuluj";
            this.bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsCancel.UseVisualStyleBackColor = true;
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // bwsSearch
            // 
            this.bwsSearch.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsSearch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsSearch.ForeColor = System.Drawing.Color.White;
            this.bwsSearch.Image = Personal_Archive.Properties.Resources.btn_search;
            this.bwsSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsSearch.Location = new System.Drawing.Point(129, 0);
            this.bwsSearch.Name = "bwsSearch";
            this.bwsSearch.Size = new System.Drawing.Size(152, 33);
            this.bwsSearch.TabIndex = 0;
            this.bwsSearch.Text = "  Znajdź";
            this.bwsSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsSearch.UseVisualStyleBackColor = true;
            this.bwsSearch.Click += new System.EventHandler(this.bwsAccept_Click);
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Nazwa Segregatora";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 210;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Nazwa półki";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 210;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Pozycja półki";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 210;
            // 
            // FindShelf
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(452, 426);
            this.Controls.Add(this.scIconSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindShelf";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Znajdź półkę";
            this.Load += new System.EventHandler(this.IconSelect_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchShelf)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.scIconSelect.Panel1.ResumeLayout(false);
            this.scIconSelect.Panel2.ResumeLayout(false);
            this.scIconSelect.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public FindShelf(Shelfs shelfs) {
            this.InitializeComponent();
            if (Program.rightLeft == RightToLeft.Yes) {
                RightToLeftLayout = true;
                dgvSearchShelf.RightToLeft = RightToLeft.Yes;
                lblShelfName.Location = new System.Drawing.Point(386, 48);
                tbName.Location = new System.Drawing.Point(189, 48);
                lblSearchShelf.Location = new System.Drawing.Point(326, 4);
                bwsCancel.Location = new System.Drawing.Point(1, 0);
                bwsSearch.Location = new System.Drawing.Point(152, 0);
            }
            this.shelfs = shelfs;
            this.BackColor = Color.FromArgb(235, 234, 234);
            panel.BackColor = Color.FromArgb(235, 234, 234);
        }

        public FindShelf(string sFilePath) {
            fontForm = GetFont();
            InitializeComponent();
        }

        public FindShelf(VerticalLabel vlBinder, int iBinderPosition) {
            fontForm = GetFont();
            InitializeComponent();
            lblSearchShelf.BackColor = Color.FromArgb(46, 61, 92);
            vlBinderSelected = vlBinder;
            this.iBinderPosition = iBinderPosition;
        }
        private Font GetFont() {
            DataBase db = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
            db.SelectRows("FONTNAME,FONTSIZE,FONTSTYLE", "PARAMS");
            FontStyle fontStyle = FontStyle.Regular;
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Regular")) { fontStyle = FontStyle.Regular; }
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Bold")) { fontStyle |= FontStyle.Bold; }
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Italic")) { fontStyle |= FontStyle.Italic; }
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Strikeout")) { fontStyle |= FontStyle.Strikeout; }
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Underline")) { fontStyle |= FontStyle.Underline; }

            string sFontName = db.dtTable.Rows[0].ItemArray[0].ToString();
            int iFontSize = Convert.ToInt32(db.dtTable.Rows[0].ItemArray[1].ToString());

            db.Dispose();
            db = null;

            return new Font(sFontName, iFontSize, fontStyle);
        }

        private void LoadLang() {
            Text = DataLang.SelectLang("FindShelf","FindShelf");
            lblSearchShelf.Text = DataLang.SelectLang("FindShelf", "FindShelf");
            lblShelfName.Text = DataLang.SelectLang("Shelf", "Shelf");
            bwsSearch.Text = "  " + DataLang.SelectLang("Find", "Find");
            bwsCancel.Text = "  " + DataLang.SelectLang("IconSelect", "CANCEL_BUTTON");

            this.dgvSearchShelf.Columns[1].HeaderText = DataLang.SelectLang("FindShelf", "ShelfName");
            this.dgvSearchShelf.Columns[2].HeaderText = DataLang.SelectLang("FindShelf", "ShelfPosition");
        }

        /// <summary>
        /// Handle the Click event for the bwsAccept Button.
        /// </summary>
        private void bwsAccept_Click(object sender, EventArgs e) {
            if (dgvSearchShelf.SelectedRows.Count == 0) {
                return;
            }
            sShelfName = dgvSearchShelf.SelectedRows[0].Cells[0].Value.ToString();

            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Handle the Click event for the bwsCancel Button.
        /// </summary>
        private void bwsCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Handle the Load event for the IconSelect form.
        /// </summary>
        private void IconSelect_Load(object sender, EventArgs e) {
            this.dgvSearchShelf.Columns[0].Visible = false;

            LoadLang();

            this.tbName.Text = this.sUserName;

            SearchShelf();

            timer.Enabled = false;
            BackColor = Color.FromArgb(235, 234, 234);
            panel.BackColor = Color.FromArgb(235, 234, 234);
            lblSearchShelf.BackColor = Color.Transparent;
        }

        private void LoadIcons(string sFileName) {
            ilFolderIcons.Images.Clear();
            ilFolderIcons.Images.Add(Personal_Archive.Properties.Resources.segRed);
            ilFolderIcons.Images.Add(Personal_Archive.Properties.Resources.segBla);
        }

        private void SearchShelf() {
            dgvSearchShelf.Rows.Clear();
            DataBase DataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase.SelectRows("NAME, POSITION_S, USERNAME", "SHELF_TABLE", "LOWER(USERNAME) LIKE '%" + tbName.Text.ToLower().Replace("'", "''") + "%'");
            foreach (System.Data.DataRow dr in DataBase.dtTable.Rows) {
                dgvSearchShelf.Rows.Add(new object[] { dr[0].ToString(), dr[2].ToString(), Int32.Parse(dr[1].ToString())+1 });
            }
            DataBase.Dispose();
            DataBase = null;
        }
        private void bwsBrowse_Click(object sender, EventArgs e) {
            SearchShelf();
        }

        private void lvIconSelect_SelectedIndexChanged(object sender, EventArgs e) {
        }

        private void dgvSearchBinder_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            System.Drawing.Brush b;

            if ((e.State & DataGridViewElementStates.Selected) != DataGridViewElementStates.Selected) {
                if (e.RowIndex == -1) {
                    b = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds,
                                                                         Color.FromArgb(80, 98, 134),
                                                                         Color.FromArgb(25, 37, 59),
                                                                         System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                }
                else {
                    if (e.RowIndex % 2 == 0) {
                        b = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds,
                                                                             Color.FromArgb(255, 255, 255),
                                                                             Color.FromArgb(205, 224, 241),
                                                                             System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                    }
                    else {
                        b = System.Drawing.Brushes.White;
                    }
                }
            }
            else {
                b = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds,
                                                                     Color.FromArgb(80, 98, 134),
                                                                     Color.FromArgb(75, 87, 109),
                                                                     System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            }
            e.Graphics.FillRectangle(b, e.CellBounds);
            e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
            e.Handled = true;
        }

        private void timer_Tick(object sender, EventArgs e) {
            SearchShelf();
            timer.Enabled = false;
        }

        private void tbName_TextChanged(object sender, EventArgs e) {
            timer.Enabled = true;
        }

        private void dgvSearchBinder_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
            if (e.RowIndex >= 0) {
                sShelfClick = dgvSearchShelf.Rows[e.RowIndex].Cells[0].Value.ToString();
            }
        }

        private void dgvSearchBinder_RowEnter(object sender, DataGridViewCellEventArgs e) {
            // A row is entered while Rows.Add still fills it (under Mono), before it has a value.
            if (e.RowIndex >= 0 && dgvSearchShelf.Rows[e.RowIndex].Cells[0].Value != null) {
                sShelfName = dgvSearchShelf.Rows[e.RowIndex].Cells[0].Value.ToString();
                if (sShelfName == sShelfClick || e.RowIndex == 0) {
                    shelfs.FindShelf(sShelfName);
                }
            }
        }
        #endregion
    }
}
