namespace renlevik {
	partial class FindFolder {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.ImageList ilFolderIcons;
		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.SplitContainer scIconSelect;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblSearchBinder;
		private System.Windows.Forms.Button bwsSearch;
		private System.Windows.Forms.Button bwsCancel;
		private System.Windows.Forms.Label lblFolderName;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.DataGridView dgvSearchFolder;
		private renlevik.PimpedButton bwsBrowse;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private System.Windows.Forms.DataGridViewTextBoxColumn FolderName;
		private System.Windows.Forms.DataGridViewTextBoxColumn FolderUserName;
		private System.Windows.Forms.DataGridViewTextBoxColumn FolderPath;
		
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.RightToLeft = Program.rightLeft;
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindFolder));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.ilFolderIcons = new System.Windows.Forms.ImageList(this.components);
			this.panel = new System.Windows.Forms.Panel();
			this.bwsBrowse = new renlevik.PimpedButton();
			this.dgvSearchFolder = new System.Windows.Forms.DataGridView();
			this.FolderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FolderUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FolderPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lblFolderName = new System.Windows.Forms.Label();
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
			((System.ComponentModel.ISupportInitialize)(this.dgvSearchFolder)).BeginInit();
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
			this.panel.Controls.Add(this.dgvSearchFolder);
			this.panel.Controls.Add(this.lblFolderName);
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
			this.bwsBrowse.Image = global::Personal_Archive.Properties.Resources.ico_search;
			this.bwsBrowse.Location = new System.Drawing.Point(254, 41);
			this.bwsBrowse.Margin = new System.Windows.Forms.Padding(0);
			this.bwsBrowse.Name = "bwsBrowse";
			this.bwsBrowse.Size = new System.Drawing.Size(21, 21);
			this.bwsBrowse.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE;
			this.bwsBrowse.TabIndex = 16;
			this.bwsBrowse.TextColor = System.Drawing.Color.FromArgb(46, 61, 92);
			this.bwsBrowse.ToolTip = "";
			this.bwsBrowse.Visible = false;
			this.bwsBrowse.Click += new System.EventHandler(this.bwsBrowse_Click);
			// 
			// dgvSearchFolder
			// 
			this.dgvSearchFolder.AllowUserToAddRows = false;
			this.dgvSearchFolder.AllowUserToDeleteRows = false;
			this.dgvSearchFolder.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(205, 224, 241);
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(46, 61, 92);
			this.dgvSearchFolder.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvSearchFolder.BackgroundColor = System.Drawing.Color.White;
			this.dgvSearchFolder.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(46, 61, 92);
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvSearchFolder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvSearchFolder.ColumnHeadersHeight = 25;
			this.dgvSearchFolder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvSearchFolder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.FolderName,
									this.FolderUserName,
									this.FolderPath});
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvSearchFolder.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgvSearchFolder.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvSearchFolder.EnableHeadersVisualStyles = false;
			this.dgvSearchFolder.GridColor = System.Drawing.Color.White;
			this.dgvSearchFolder.Location = new System.Drawing.Point(6, 105);
			this.dgvSearchFolder.MultiSelect = false;
			this.dgvSearchFolder.Name = "dgvSearchFolder";
			this.dgvSearchFolder.RightToLeft = System.Windows.Forms.RightToLeft.No;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvSearchFolder.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dgvSearchFolder.RowHeadersVisible = false;
			this.dgvSearchFolder.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dgvSearchFolder.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(46, 61, 92);
			this.dgvSearchFolder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvSearchFolder.Size = new System.Drawing.Size(421, 261);
			this.dgvSearchFolder.TabIndex = 3;
			this.dgvSearchFolder.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSearchFolder_RowEnter);
			this.dgvSearchFolder.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvSearchFolder_CellPainting);
			this.dgvSearchFolder.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSearchFolder_CellMouseDoubleClick);
			// 
			// FolderName
			// 
			this.FolderName.HeaderText = "FolderName";
			this.FolderName.Name = "FolderName";
			this.FolderName.Width = 5;
			// 
			// FolderUserName
			// 
			this.FolderUserName.HeaderText = "Nazwa Teczki";
			this.FolderUserName.Name = "FolderUserName";
			this.FolderUserName.Width = 150;
			// 
			// FolderPath
			// 
			this.FolderPath.HeaderText = "Ścieżka";
			this.FolderPath.Name = "FolderPath";
			this.FolderPath.Width = 262;
			// 
			// lblFolderName
			// 
			this.lblFolderName.AutoSize = true;
			this.lblFolderName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblFolderName.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
			this.lblFolderName.Location = new System.Drawing.Point(6, 46);
			this.lblFolderName.Name = "lblFolderName";
			this.lblFolderName.Size = new System.Drawing.Size(46, 14);
			this.lblFolderName.TabIndex = 13;
			this.lblFolderName.Text = "Nazwa";
			// 
			// tbName
			// 
			this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbName.Location = new System.Drawing.Point(89, 41);
			this.tbName.MaxLength = 32;
			this.tbName.Name = "tbName";
			this.tbName.Size = new System.Drawing.Size(150, 20);
			this.tbName.TabIndex = 2;
			this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
			// 
			// panel1
			// 
			this.panel1.BackgroundImage = global::Personal_Archive.Properties.Resources.titleBar;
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
			this.lblSearchBinder.BackColor = System.Drawing.Color.Transparent;
			this.lblSearchBinder.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblSearchBinder.ForeColor = System.Drawing.Color.Transparent;
			this.lblSearchBinder.Location = new System.Drawing.Point(6, 4);
			this.lblSearchBinder.Name = "lblSearchBinder";
			this.lblSearchBinder.Size = new System.Drawing.Size(90, 14);
			this.lblSearchBinder.TabIndex = 0;
			this.lblSearchBinder.Text = "Znajdź teczkę";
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
			this.scIconSelect.Size = new System.Drawing.Size(436, 410);
			this.scIconSelect.SplitterDistance = 371;
			this.scIconSelect.TabIndex = 14;
			// 
			// bwsCancel
			// 
			this.bwsCancel.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
			this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bwsCancel.FlatAppearance.BorderSize = 0;
			this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.bwsCancel.ForeColor = System.Drawing.Color.White;
			this.bwsCancel.Image = global::Personal_Archive.Properties.Resources.btn_cancel;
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
			this.bwsSearch.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
			this.bwsSearch.FlatAppearance.BorderSize = 0;
			this.bwsSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bwsSearch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.bwsSearch.ForeColor = System.Drawing.Color.White;
			this.bwsSearch.Image = global::Personal_Archive.Properties.Resources.btn_search;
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
			// FindFolder
			// 
			this.AcceptButton = this.bwsBrowse;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
			this.CancelButton = this.bwsCancel;
			this.ClientSize = new System.Drawing.Size(452, 426);
			this.Controls.Add(this.scIconSelect);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FindFolder";
			this.Padding = new System.Windows.Forms.Padding(8);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Znajdź teczkę";
			this.Load += new System.EventHandler(this.IconSelect_Load);
			this.panel.ResumeLayout(false);
			this.panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvSearchFolder)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.scIconSelect.Panel1.ResumeLayout(false);
			this.scIconSelect.Panel2.ResumeLayout(false);
			this.scIconSelect.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
