/*
 * Shows a modal dialog that searches the FILTERS table of the document database for rows whose
 * USERNAME contains the typed text, ignoring case, and lists each match's NAME and USERNAME in a
 * grid. Text typed into tbName turns on a one-second timer, and its tick runs the search and then
 * turns the timer off. Enter in the box searches at once. Entering a grid row passes that row's
 * NAME to SelectFilter on the AutoFilters object given to the constructor. Accepting stores the
 * NAME in sContactID and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Personal_Archive.Properties;
using Crownwood.DotNetMagic.Common;
using System.Drawing.Drawing2D;


namespace renlevik
{
    public class FindAutoFilter : Form
    {
        private IContainer components;
        public ImageList ilFolderIcons;
        private Panel panel;
        public string ICONS_PATH;
        private SplitContainer scIconSelect;
        private Panel panel1;
        private Label lblSearchAutoFilter;
        private Button bwsSearch;
        private Button bwsCancel;
        private DataGridView dgvSearchFilter;
        private Label lblAutofilterName;
        private TextBox tbName;


        /// <summary>
        /// Set by the caller before the dialog is shown; Load copies it into tbName as the first
        /// search text.
        /// </summary>
        public string sUserName;

        public string sName;
        public string sIconName;
        public int iImageIndex;
        public List<FileInfo> filNewIcons;
        public bool bNoNameBox;
        private PimpedButton bwsBrowse;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private Timer timer;
        private DataGridViewTextBoxColumn FilterName;
        private DataGridViewTextBoxColumn FilterUsername;

        /// <summary>
        /// The AutoFilters object from the constructor; it receives SelectFilter for every grid row
        /// the user enters.
        /// </summary>
        private AutoFilters autoFilters;

        private Dictionary<string, string> dctShelf;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.RightToLeft = Program.rightLeft;
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindAutoFilter));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ilFolderIcons = new System.Windows.Forms.ImageList(this.components);
            this.panel = new System.Windows.Forms.Panel();
            this.bwsBrowse = new PimpedButton();
            this.dgvSearchFilter = new System.Windows.Forms.DataGridView();
            this.FilterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FilterUsername = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblAutofilterName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSearchAutoFilter = new System.Windows.Forms.Label();
            this.scIconSelect = new System.Windows.Forms.SplitContainer();
            this.bwsCancel = new System.Windows.Forms.Button();
            this.bwsSearch = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchFilter)).BeginInit();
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
            this.panel.Controls.Add(this.dgvSearchFilter);
            this.panel.Controls.Add(this.lblAutofilterName);
            this.panel.Controls.Add(this.tbName);
            this.panel.Controls.Add(this.panel1);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(399, 369);
            this.panel.TabIndex = 13;
            // 
            // bwsBrowse
            // 
            this.bwsBrowse.AlwaysDrawBorder = true;
            this.bwsBrowse.Image = global::Personal_Archive.Properties.Resources.ico_search;
            this.bwsBrowse.Location = new System.Drawing.Point(254, 42);
            this.bwsBrowse.Margin = new System.Windows.Forms.Padding(0);
            this.bwsBrowse.Name = "bwsBrowse";
            this.bwsBrowse.Size = new System.Drawing.Size(20, 20);
            this.bwsBrowse.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
            this.bwsBrowse.TabIndex = 16;
            this.bwsBrowse.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.bwsBrowse.ToolTip = "";
            this.bwsBrowse.Visible = false;
            this.bwsBrowse.Click += new System.EventHandler(this.bwsBrowse_Click);
            // 
            // dgvSearchFilter
            // 
            this.dgvSearchFilter.AllowUserToAddRows = false;
            this.dgvSearchFilter.AllowUserToDeleteRows = false;
            this.dgvSearchFilter.AllowUserToResizeColumns = false;
            this.dgvSearchFilter.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(224)))), ((int)(((byte)(241)))));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.dgvSearchFilter.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSearchFilter.BackgroundColor = System.Drawing.Color.White;
            this.dgvSearchFilter.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSearchFilter.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSearchFilter.ColumnHeadersHeight = 30;
            this.dgvSearchFilter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSearchFilter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FilterName,
            this.FilterUsername});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSearchFilter.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSearchFilter.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvSearchFilter.EnableHeadersVisualStyles = false;
            this.dgvSearchFilter.GridColor = System.Drawing.Color.White;
            this.dgvSearchFilter.Location = new System.Drawing.Point(5, 105);
            this.dgvSearchFilter.MultiSelect = false;
            this.dgvSearchFilter.Name = "dgvSearchFilter";
            this.dgvSearchFilter.RightToLeft = System.Windows.Forms.RightToLeft.No;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSearchFilter.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvSearchFilter.RowHeadersVisible = false;
            this.dgvSearchFilter.RowHeadersWidth = 20;
            this.dgvSearchFilter.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvSearchFilter.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgvSearchFilter.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.dgvSearchFilter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSearchFilter.Size = new System.Drawing.Size(391, 261);
            this.dgvSearchFilter.TabIndex = 3;
            this.dgvSearchFilter.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSearchFilter_RowEnter);
            this.dgvSearchFilter.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSearchFilter_CellDoubleClick);
            this.dgvSearchFilter.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvSearchFilter_CellPainting);
            // 
            // FilterName
            // 
            this.FilterName.HeaderText = "FilterName";
            this.FilterName.Name = "FilterName";
            this.FilterName.Width = 5;
            // 
            // FilterUsername
            // 
            this.FilterUsername.HeaderText = "Nazwa autofiltru";
            this.FilterUsername.Name = "FilterUsername";
            this.FilterUsername.Width = 383;
            // 
            // lblAutofilterName
            // 
            this.lblAutofilterName.AutoSize = true;
            this.lblAutofilterName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblAutofilterName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblAutofilterName.Location = new System.Drawing.Point(6, 45);
            this.lblAutofilterName.Name = "lblAutofilterName";
            this.lblAutofilterName.Size = new System.Drawing.Size(46, 14);
            this.lblAutofilterName.TabIndex = 13;
            this.lblAutofilterName.Text = "Nazwa";
            // 
            // tbName
            // 
            this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbName.Location = new System.Drawing.Point(89, 42);
            this.tbName.MaxLength = 32;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(150, 20);
            this.tbName.TabIndex = 2;
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            this.tbName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbName_KeyDown);
            this.tbName.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.tbName_PreviewKeyDown);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::Personal_Archive.Properties.Resources.panelSysBar;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.lblSearchAutoFilter);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(399, 23);
            this.panel1.TabIndex = 12;
            // 
            // lblSearchAutoFilter
            // 
            this.lblSearchAutoFilter.AutoSize = true;
            this.lblSearchAutoFilter.BackColor = System.Drawing.Color.Transparent;
            this.lblSearchAutoFilter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSearchAutoFilter.ForeColor = System.Drawing.Color.Transparent;
            this.lblSearchAutoFilter.Location = new System.Drawing.Point(6, 4);
            this.lblSearchAutoFilter.Name = "lblSearchAutoFilter";
            this.lblSearchAutoFilter.Size = new System.Drawing.Size(102, 14);
            this.lblSearchAutoFilter.TabIndex = 0;
            this.lblSearchAutoFilter.Text = "Znajdź autofiltr";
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
            this.scIconSelect.Panel2.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.scIconSelect.Panel2.Controls.Add(this.bwsCancel);
            this.scIconSelect.Panel2.Controls.Add(this.bwsSearch);
            this.scIconSelect.Size = new System.Drawing.Size(401, 410);
            this.scIconSelect.SplitterDistance = 371;
            this.scIconSelect.TabIndex = 14;
            // 
            // bwsCancel
            // 
            this.bwsCancel.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsCancel.ForeColor = System.Drawing.Color.White;
            this.bwsCancel.Image = global::Personal_Archive.Properties.Resources.btn_cancel;
            this.bwsCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsCancel.Location = new System.Drawing.Point(247, 0);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new System.Drawing.Size(152, 33);
            this.bwsCancel.TabIndex = 5;
            this.bwsCancel.Text = "  Anuluj";
            this.bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsCancel.UseVisualStyleBackColor = true;
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // bwsSearch
            // 
            this.bwsSearch.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsSearch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsSearch.ForeColor = System.Drawing.Color.White;
            this.bwsSearch.Image = global::Personal_Archive.Properties.Resources.btn_search;
            this.bwsSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsSearch.Location = new System.Drawing.Point(95, -1);
            this.bwsSearch.Name = "bwsSearch";
            this.bwsSearch.Size = new System.Drawing.Size(152, 35);
            this.bwsSearch.TabIndex = 4;
            this.bwsSearch.Text = "  Znajdź";
            this.bwsSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsSearch.UseVisualStyleBackColor = true;
            this.bwsSearch.Click += new System.EventHandler(this.bwsAccept_Click);
            // 
            // timer
            // 
            this.timer.Interval = 1000;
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
            this.dataGridViewTextBoxColumn3.HeaderText = "Nazwa półki";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 210;
            // 
            // FindAutoFilter
            // 
            this.AcceptButton = this.bwsSearch;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(417, 426);
            this.Controls.Add(this.scIconSelect);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindAutoFilter";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Znajdź autofiltr";
            this.Load += new System.EventHandler(this.IconSelect_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchFilter)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.scIconSelect.Panel1.ResumeLayout(false);
            this.scIconSelect.Panel2.ResumeLayout(false);
            this.scIconSelect.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Stays empty unless a row is accepted; it then holds that row's hidden column 0 value,
        /// the filter NAME.
        /// </summary>
        public string sContactID = "";
        /// <summary>
        /// InitializeComponent has to run first, because the right-to-left branch moves controls
        /// that it creates.
        /// </summary>
        public FindAutoFilter(AutoFilters autofilters)
        {
            dctShelf = new Dictionary<string, string>();
            this.InitializeComponent();
            if (Program.rightLeft == System.Windows.Forms.RightToLeft.Yes)
            {
                this.RightToLeftLayout = true;
                dgvSearchFilter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.lblAutofilterName.Location = new System.Drawing.Point(316, 45);
                this.tbName.Location = new System.Drawing.Point(89, 42);
                this.lblSearchAutoFilter.Location = new System.Drawing.Point(256, 4);
                bwsCancel.Location = new System.Drawing.Point(0, 0);
                bwsSearch.Location = new System.Drawing.Point(152, 0);
            }
            // Column 0 holds the NAME key that accept and row entry read, so it stays in the grid
            // but is hidden.
            dgvSearchFilter.Columns[0].Visible = false;
            autoFilters = autofilters;
            this.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            panel.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
        }

        /// <summary>
        /// Reads the first row of PARAMS from the config database, so the table needs at least one
        /// row. Each style word found in the third field is OR-ed into the style. For example,
        /// "Bold, Italic" gives Bold | Italic, and "Regular" adds nothing because it is zero.
        /// </summary>
        private Font GetFont()
        {
            DataBase dbFont = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
            dbFont.SelectRows("FONTNAME,FONTSIZE,FONTSTYLE", "PARAMS");
            FontStyle style = FontStyle.Regular;

            if (dbFont.dtTable.Rows[0].ItemArray[2].ToString().Contains("Regular"))
                style = FontStyle.Regular;
            if (dbFont.dtTable.Rows[0].ItemArray[2].ToString().Contains("Bold"))
                style = style | FontStyle.Bold;
            if (dbFont.dtTable.Rows[0].ItemArray[2].ToString().Contains("Italic"))
                style = style | FontStyle.Italic;
            if (dbFont.dtTable.Rows[0].ItemArray[2].ToString().Contains("Strikeout"))
                style = style | FontStyle.Strikeout;
            if (dbFont.dtTable.Rows[0].ItemArray[2].ToString().Contains("Underline"))
                style = style | FontStyle.Underline;

            string name = dbFont.dtTable.Rows[0].ItemArray[0].ToString();
            int size = Convert.ToInt32(dbFont.dtTable.Rows[0].ItemArray[1].ToString());
            dbFont.Dispose();
            dbFont = null;

            return new Font(name, size, style);
        }

        /// <summary>
        /// Loads the captions through DataLang. For German the name box starts at x 159, and for
        /// every other language at x 89.
        /// </summary>
        private void LoadLang()
        {
            this.Text = DataLang.SelectLang("FindAutoFilter", "FindAutoFilter");

            lblSearchAutoFilter.Text = DataLang.SelectLang("FindAutoFilter", "FindAutoFilter");
            lblAutofilterName.Text = DataLang.SelectLang("Autofilter", "Autofilter");

            if (Language.GetLanguage() == "GERMAN")
            {
                tbName.Location = new System.Drawing.Point(159, 42);
            }
            else
            {
                tbName.Location = new System.Drawing.Point(89, 42);
            }

            bwsSearch.Text = "  " + DataLang.SelectLang("Find", "Find");
            bwsCancel.Text = "  " + DataLang.SelectLang("IconSelect", "CANCEL_BUTTON");
            dgvSearchFilter.Columns[1].HeaderText = DataLang.SelectLang("Autofilter", "Autofilter");
        }

        private void LoadGridColumn()
        {
            string[] sField =
            {
                "ID",
                "NAME",
                "SURNAME",
                "COMPANY",
                "ADDRESS",
                "POSTALCODE",
                "CITY",
                "EMAIL",
                "TEL1",
                "TEL2",
                "MOBILE",
                "FAX",
                "TAXID"
            };

            for (int i = 0; i < sField.Length; i++)
            {
                DataGridViewTextBoxColumn tbColumn = new DataGridViewTextBoxColumn();
                tbColumn.DefaultHeaderCellType = typeof(DataGridViewImageColumnHeaderCell);
                tbColumn.HeaderText = DataLang.SelectLang("ContactFields", sField[i]);
                tbColumn.Name = sField[i];
                dgvSearchFilter.Columns.Add(tbColumn);
            }
        }

        /// <summary>
        /// Runs from the Search button, which is also the form's AcceptButton. With no selected row
        /// nothing happens and the dialog stays open.
        /// </summary>
        private void bwsAccept_Click(object sender, EventArgs e)
        {
            if (dgvSearchFilter.SelectedRows.Count > 0)
            {
                sContactID = dgvSearchFilter.SelectedRows[0].Cells[0].Value.ToString();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }

        }

        private void bwsCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Setting tbName.Text raises TextChanged and turns on the timer. The direct SearchFilter
        /// call fills the grid at once, and the timer runs a second search about a second later.
        /// </summary>
        private void IconSelect_Load(object sender, EventArgs e)
        {
            dgvSearchFilter.Columns[0].Visible = false;
            LoadLang();
            tbName.Text = sUserName;
            SearchFilter();
            this.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            panel.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            lblSearchAutoFilter.BackColor = System.Drawing.Color.Transparent;
        }
        
        private void LoadIcons(string sFileName)
        {
            ilFolderIcons.Images.Clear();

            ilFolderIcons.Images.Add(Resources.segRed);
            ilFolderIcons.Images.Add(Resources.segBla);
        }

        /// <summary>
        /// Rebuilds the grid from scratch on every call, so rows from an earlier search never stay
        /// behind.
        /// </summary>
        private void SearchFilter()
        {
            this.dgvSearchFilter.Rows.Clear();
            DataBase dbFilters = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // The text is lower-cased to match LOWER(USERNAME), and each single quote is doubled
            // so it stays inside the SQL literal. For example, o'Neil becomes LIKE '%o''neil%'. An
            // empty box gives '%%', which matches every row with a non-null USERNAME.
            dbFilters.SelectRows("NAME, USERNAME", "FILTERS", "LOWER(USERNAME) LIKE '%" + tbName.Text.ToLower().Replace("'", "''") + "%'");
            foreach (DataRow row2 in dbFilters.dtTable.Rows)
            {
                // NAME goes into the hidden column 0 and USERNAME into the visible column 1.
                this.dgvSearchFilter.Rows.Add(new object[] { row2[0].ToString(), row2[1].ToString() });
            }

            dbFilters.Dispose();
            dbFilters = null;
        }
        
        private void bwsBrowse_Click(object sender, EventArgs e)
        {
            SearchFilter();
        }

        private void dgvSearchFilter_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A row is entered while Rows.Add still fills it (under Mono), before it has a value.
            if (e.RowIndex >= 0 && dgvSearchFilter.Rows[e.RowIndex].Cells[0].Value != null)
            {
                string sFilterName = dgvSearchFilter.Rows[e.RowIndex].Cells[0].Value.ToString();
                // This runs on every row the user enters, including moves with the arrow keys, so
                // autoFilters follows the highlight before anything is accepted.
                autoFilters.SelectFilter(sFilterName);
            }
        }

        private void tbName_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Enter is kept for the text box so the form's accept button does not take it.
            if (e.KeyCode == Keys.Enter)
                e.IsInputKey = true;
        }

        /// <summary>
        /// Enter reaches this handler only because PreviewKeyDown marked it as an input key.
        /// Without that, the form's AcceptButton would take Enter and close the dialog on the
        /// current selection.
        /// </summary>
        private void tbName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Enter)
            {
                SearchFilter();
            }
        }

        /// <summary>
        /// Double-clicking anywhere, even a header, accepts the currently selected row in the same
        /// way as the Search button.
        /// </summary>
        private void dgvSearchFilter_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvSearchFilter.SelectedRows.Count == 0)
                return;
            sContactID = dgvSearchFilter.SelectedRows[0].Cells[0].Value.ToString();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Turning the timer off after one search means a burst of typing leads to one search per
        /// tick rather than repeated searches.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            SearchFilter();
            timer.Enabled = false;
        }

        /// <summary>
        /// Each keystroke only turns the timer on. The search itself waits for the next tick.
        /// </summary>
        private void tbName_TextChanged(object sender, EventArgs e)
        {
            timer.Enabled = true;
        }

        /// <summary>
        /// Paints every cell, header cells included, with its own background. Header cells (row -1)
        /// get a dark vertical gradient. Unselected even rows get a white-to-light-blue gradient,
        /// so row 0 is shaded and row 1 is plain white. Selected cells get a dark gradient.
        /// </summary>
        private void dgvSearchFilter_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            Brush brush;

            if ((e.State & DataGridViewElementStates.Selected) != DataGridViewElementStates.Selected)
            {
                if (e.RowIndex == -1)
                {
                    brush = new LinearGradientBrush(e.CellBounds, Color.FromArgb(80, 98, 134), Color.FromArgb(25, 37, 59), LinearGradientMode.Vertical);
                }
                else if (e.RowIndex % 2 == 0)
                {
                    brush = new LinearGradientBrush(e.CellBounds, Color.FromArgb(255, 255, 255), Color.FromArgb(205, 224, 241), LinearGradientMode.Vertical);
                }
                else
                {
                    brush = Brushes.White;
                }
            }
            else
            {
                brush = new LinearGradientBrush(e.CellBounds, Color.FromArgb(80, 98, 134), Color.FromArgb(75, 87, 109), LinearGradientMode.Vertical);
            }

            e.Graphics.FillRectangle(brush, e.CellBounds);
            // Only the border and the content foreground are drawn over the fill, so the grid's
            // own background painting does not cover the brush.
            e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
            // Handled stops the grid from painting the cell again with its default style.
            e.Handled = true;
        }
    }
}
