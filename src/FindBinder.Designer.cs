namespace renlevik
{
    partial class FindBinder
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.RightToLeft = Program.rightLeft;
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindBinder));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblShelfName = new System.Windows.Forms.Label();
            this.ilFolderIcons = new System.Windows.Forms.ImageList(this.components);
            this.panel = new System.Windows.Forms.Panel();
            this.bwsBrowse = new PimpedButton();
            this.dgvSearchBinder = new System.Windows.Forms.DataGridView();
            this.BinderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BinderUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShelfName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbxShelfName = new System.Windows.Forms.ComboBox();
            this.lblBinderName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSearchBinder = new System.Windows.Forms.Label();
            this.scIconSelect = new System.Windows.Forms.SplitContainer();
            this.bwsCancel = new System.Windows.Forms.Button();
            this.bwsSearch = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchBinder)).BeginInit();
            this.panel1.SuspendLayout();
            this.scIconSelect.Panel1.SuspendLayout();
            this.scIconSelect.Panel2.SuspendLayout();
            this.scIconSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblShelfName
            // 
            this.lblShelfName.AutoSize = true;
            this.lblShelfName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblShelfName.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lblShelfName.Location = new System.Drawing.Point(6, 39);
            this.lblShelfName.Name = "lblShelfName";
            this.lblShelfName.Size = new System.Drawing.Size(41, 14);
            this.lblShelfName.TabIndex = 1;
            this.lblShelfName.Text = "Półka";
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
            this.panel.Controls.Add(this.dgvSearchBinder);
            this.panel.Controls.Add(this.cbxShelfName);
            this.panel.Controls.Add(this.lblBinderName);
            this.panel.Controls.Add(this.tbName);
            this.panel.Controls.Add(this.panel1);
            this.panel.Controls.Add(this.lblShelfName);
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
            this.bwsBrowse.Location = new System.Drawing.Point(254, 91);
            this.bwsBrowse.Margin = new System.Windows.Forms.Padding(0);
            this.bwsBrowse.Name = "bwsBrowse";
            this.bwsBrowse.Size = new System.Drawing.Size(21, 21);
            this.bwsBrowse.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsBrowse.TabIndex = 16;
            this.bwsBrowse.TextColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.bwsBrowse.ToolTip = "";
            this.bwsBrowse.Visible = false;
            this.bwsBrowse.Click += new System.EventHandler(this.bwsBrowse_Click);
            // 
            // dgvSearchBinder
            // 
            this.dgvSearchBinder.AllowUserToAddRows = false;
            this.dgvSearchBinder.AllowUserToDeleteRows = false;
            this.dgvSearchBinder.AllowUserToResizeColumns = false;
            this.dgvSearchBinder.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(205, 224, 241);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.dgvSearchBinder.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSearchBinder.BackgroundColor = System.Drawing.Color.White;
            this.dgvSearchBinder.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(46, 61, 92);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(46, 61, 92);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSearchBinder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSearchBinder.ColumnHeadersHeight = 25;
            this.dgvSearchBinder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSearchBinder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BinderName,
            this.BinderUserName,
            this.ShelfName});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSearchBinder.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSearchBinder.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvSearchBinder.EnableHeadersVisualStyles = false;
            this.dgvSearchBinder.GridColor = System.Drawing.Color.White;
            this.dgvSearchBinder.Location = new System.Drawing.Point(6, 133);
            this.dgvSearchBinder.MultiSelect = false;
            this.dgvSearchBinder.Name = "dgvSearchBinder";
            this.dgvSearchBinder.RightToLeft = System.Windows.Forms.RightToLeft.No;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSearchBinder.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvSearchBinder.RowHeadersVisible = false;
            this.dgvSearchBinder.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvSearchBinder.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.dgvSearchBinder.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvSearchBinder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSearchBinder.Size = new System.Drawing.Size(421, 233);
            this.dgvSearchBinder.TabIndex = 3;
            this.dgvSearchBinder.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSearchBinder_RowEnter);
            this.dgvSearchBinder.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSearchBinder_CellMouseDown);
            this.dgvSearchBinder.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvSearchBinder_CellPainting);
            this.dgvSearchBinder.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSearchBinder_CellMouseDoubleClick);
            // 
            // BinderName
            // 
            this.BinderName.HeaderText = "BinderName";
            this.BinderName.Name = "BinderName";
            // 
            // BinderUserName
            // 
            this.BinderUserName.HeaderText = "Nazwa Segregatora";
            this.BinderUserName.Name = "BinderUserName";
            this.BinderUserName.Width = 210;
            // 
            // ShelfName
            // 
            this.ShelfName.HeaderText = "Nazwa półki";
            this.ShelfName.Name = "ShelfName";
            this.ShelfName.Width = 210;
            // 
            // cbxShelfName
            // 
            this.cbxShelfName.FormattingEnabled = true;
            this.cbxShelfName.Location = new System.Drawing.Point(89, 39);
            this.cbxShelfName.Name = "cbxShelfName";
            this.cbxShelfName.Size = new System.Drawing.Size(150, 21);
            this.cbxShelfName.TabIndex = 1;
            this.cbxShelfName.SelectedIndexChanged += new System.EventHandler(this.cbxShelfName_SelectedIndexChanged);
            // 
            // lblBinderName
            // 
            this.lblBinderName.AutoSize = true;
            this.lblBinderName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblBinderName.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lblBinderName.Location = new System.Drawing.Point(6, 96);
            this.lblBinderName.Name = "lblBinderName";
            this.lblBinderName.Size = new System.Drawing.Size(46, 14);
            this.lblBinderName.TabIndex = 13;
            this.lblBinderName.Text = "Nazwa";
            // 
            // tbName
            // 
            this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbName.Location = new System.Drawing.Point(89, 91);
            this.tbName.MaxLength = 32;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(150, 20);
            this.tbName.TabIndex = 2;
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = Personal_Archive.Properties.Resources.panelSysBar;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.lblSearchBinder);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(434, 23);
            this.panel1.TabIndex = 12;
            // 
            // lblSearchBinder
            // 
            this.lblSearchBinder.AutoSize = true;
            this.lblSearchBinder.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSearchBinder.ForeColor = System.Drawing.Color.White;
            this.lblSearchBinder.Location = new System.Drawing.Point(6, 4);
            this.lblSearchBinder.Name = "lblSearchBinder";
            this.lblSearchBinder.Size = new System.Drawing.Size(118, 14);
            this.lblSearchBinder.TabIndex = 0;
            this.lblSearchBinder.Text = "Znajdź segregator";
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
            this.scIconSelect.Size = new System.Drawing.Size(436, 411);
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
            this.bwsCancel.TabIndex = 5;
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
            this.bwsSearch.TabIndex = 4;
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
            this.dataGridViewTextBoxColumn3.HeaderText = "Nazwa półki";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 210;
            // 
            // FindBinder
            // 
            this.AcceptButton = this.bwsBrowse;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(452, 427);
            this.Controls.Add(this.scIconSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindBinder";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Znajdź segregator";
            this.Load += new System.EventHandler(this.IconSelect_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchBinder)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.scIconSelect.Panel1.ResumeLayout(false);
            this.scIconSelect.Panel2.ResumeLayout(false);
            this.scIconSelect.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblShelfName;
        public System.Windows.Forms.ImageList ilFolderIcons;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.SplitContainer scIconSelect;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblSearchBinder;
        private System.Windows.Forms.Button bwsSearch;
        private System.Windows.Forms.Button bwsCancel;
        private System.Windows.Forms.Label lblBinderName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.DataGridView dgvSearchBinder;
        private System.Windows.Forms.ComboBox cbxShelfName;
        private PimpedButton bwsBrowse;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn BinderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn BinderUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShelfName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.Timer timer;
    }
}
