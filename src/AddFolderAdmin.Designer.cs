namespace renlevik
{
    partial class AddFolderAdmin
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flpBinderIcon = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Panel();
            this.labelSeg = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Panel();
            this.panelTitleBarName = new System.Windows.Forms.Panel();
            this.lblChooseIcon = new System.Windows.Forms.Label();
            this.lblReadDocContent = new System.Windows.Forms.Label();
            this.lblReadDoc = new System.Windows.Forms.Label();
            this.dgvGroup = new System.Windows.Forms.DataGridView();
            this.Group = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NoAccess = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cbxRead = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cbxAdd_Edit = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lblAddEditDoc = new System.Windows.Forms.Label();
            this.lblAddEditDocContent = new System.Windows.Forms.Label();
            this.lblDelDoc = new System.Windows.Forms.Label();
            this.lblDelDocContent = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblAccess = new System.Windows.Forms.Label();
            this.lblNoAccessContent = new System.Windows.Forms.Label();
            this.lblNoAccess = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bwsCancel = new System.Windows.Forms.Button();
            this.bwsAccept = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel2.SuspendLayout();
            this.flpBinderIcon.SuspendLayout();
            this.panelTitleBarName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lName
            // 
            this.lName.AutoSize = true;
            this.lName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lName.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lName.Location = new System.Drawing.Point(4, 34);
            this.lName.Name = "lName";
            this.lName.Size = new System.Drawing.Size(46, 14);
            this.lName.TabIndex = 1;
            this.lName.Text = "Nazwa";
            // 
            // tbName
            // 
            this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbName.Location = new System.Drawing.Point(154, 32);
            this.tbName.MaxLength = 32;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(150, 20);
            this.tbName.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.flpBinderIcon);
            this.panel2.Controls.Add(this.panelTitleBarName);
            this.panel2.Controls.Add(this.tbName);
            this.panel2.Controls.Add(this.lName);
            this.panel2.Controls.Add(this.lblReadDocContent);
            this.panel2.Controls.Add(this.lblReadDoc);
            this.panel2.Location = new System.Drawing.Point(2, 11);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(681, 239);
            this.panel2.TabIndex = 15;
            // 
            // flpBinderIcon
            // 
            this.flpBinderIcon.BackColor = System.Drawing.Color.White;
            this.flpBinderIcon.Controls.Add(this.label2);
            this.flpBinderIcon.Controls.Add(this.label1);
            this.flpBinderIcon.Controls.Add(this.label3);
            this.flpBinderIcon.Controls.Add(this.labelSeg);
            this.flpBinderIcon.Controls.Add(this.label4);
            this.flpBinderIcon.Controls.Add(this.label5);
            this.flpBinderIcon.Controls.Add(this.label6);
            this.flpBinderIcon.Controls.Add(this.label7);
            this.flpBinderIcon.Controls.Add(this.label8);
            this.flpBinderIcon.Controls.Add(this.label9);
            this.flpBinderIcon.Controls.Add(this.label10);
            this.flpBinderIcon.Controls.Add(this.label11);
            this.flpBinderIcon.Location = new System.Drawing.Point(0, 60);
            this.flpBinderIcon.Margin = new System.Windows.Forms.Padding(10);
            this.flpBinderIcon.Name = "flpBinderIcon";
            this.flpBinderIcon.Padding = new System.Windows.Forms.Padding(10);
            this.flpBinderIcon.Size = new System.Drawing.Size(678, 177);
            this.flpBinderIcon.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.BackgroundImage = global::Personal_Archive.Properties.Resources.segBla;
            this.label2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.label2.Location = new System.Drawing.Point(14, 20);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 10, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 138);
            this.label2.TabIndex = 1;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // label1
            // 
            this.label1.BackgroundImage = global::Personal_Archive.Properties.Resources.segNav;
            this.label1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.label1.Location = new System.Drawing.Point(68, 20);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 10, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 138);
            this.label1.TabIndex = 2;
            this.label1.Click += new System.EventHandler(this.label2_Click);
            // 
            // label3
            // 
            this.label3.BackgroundImage = global::Personal_Archive.Properties.Resources.segGrey;
            this.label3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.label3.Location = new System.Drawing.Point(122, 20);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 10, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 138);
            this.label3.TabIndex = 3;
            this.label3.Click += new System.EventHandler(this.label2_Click);
            // 
            // labelSeg
            // 
            this.labelSeg.BackgroundImage = global::Personal_Archive.Properties.Resources.segLgr;
            this.labelSeg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.labelSeg.Location = new System.Drawing.Point(176, 20);
            this.labelSeg.Margin = new System.Windows.Forms.Padding(4, 10, 4, 0);
            this.labelSeg.Name = "labelSeg";
            this.labelSeg.Size = new System.Drawing.Size(46, 138);
            this.labelSeg.TabIndex = 12;
            this.labelSeg.Click += new System.EventHandler(this.label2_Click);
            // 
            // label4
            // 
            this.label4.BackgroundImage = global::Personal_Archive.Properties.Resources.segGre;
            this.label4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.label4.Location = new System.Drawing.Point(230, 20);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 10, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 138);
            this.label4.TabIndex = 4;
            this.label4.Click += new System.EventHandler(this.label2_Click);
            // 
            // label5
            // 
            this.label5.BackgroundImage = global::Personal_Archive.Properties.Resources.segBlu;
            this.label5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.label5.Location = new System.Drawing.Point(284, 20);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 10, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 138);
            this.label5.TabIndex = 5;
            this.label5.Click += new System.EventHandler(this.label2_Click);
            // 
            // label6
            // 
            this.label6.BackgroundImage = global::Personal_Archive.Properties.Resources.segVio;
            this.label6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.label6.Location = new System.Drawing.Point(338, 20);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 10, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 138);
            this.label6.TabIndex = 6;
            this.label6.Click += new System.EventHandler(this.label2_Click);
            // 
            // label7
            // 
            this.label7.BackgroundImage = global::Personal_Archive.Properties.Resources.segPin;
            this.label7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.label7.Location = new System.Drawing.Point(392, 20);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 10, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 138);
            this.label7.TabIndex = 7;
            this.label7.Click += new System.EventHandler(this.label2_Click);
            // 
            // label8
            // 
            this.label8.BackgroundImage = global::Personal_Archive.Properties.Resources.segRed;
            this.label8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.label8.Location = new System.Drawing.Point(446, 20);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 10, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 138);
            this.label8.TabIndex = 8;
            this.label8.Click += new System.EventHandler(this.label2_Click);
            // 
            // label9
            // 
            this.label9.BackgroundImage = global::Personal_Archive.Properties.Resources.segOra;
            this.label9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.label9.Location = new System.Drawing.Point(500, 20);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 10, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 138);
            this.label9.TabIndex = 9;
            this.label9.Click += new System.EventHandler(this.label2_Click);
            // 
            // label10
            // 
            this.label10.BackgroundImage = global::Personal_Archive.Properties.Resources.segYel;
            this.label10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.label10.Location = new System.Drawing.Point(554, 20);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 10, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(46, 138);
            this.label10.TabIndex = 10;
            this.label10.Click += new System.EventHandler(this.label2_Click);
            // 
            // label11
            // 
            this.label11.BackgroundImage = global::Personal_Archive.Properties.Resources.segWhi;
            this.label11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.label11.Location = new System.Drawing.Point(608, 20);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 10, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(46, 138);
            this.label11.TabIndex = 11;
            this.label11.Click += new System.EventHandler(this.label2_Click);
            // 
            // panelTitleBarName
            // 
            this.panelTitleBarName.BackgroundImage = global::Personal_Archive.Properties.Resources.panelSysBar;
            this.panelTitleBarName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelTitleBarName.Controls.Add(this.lblChooseIcon);
            this.panelTitleBarName.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitleBarName.Location = new System.Drawing.Point(0, 0);
            this.panelTitleBarName.Name = "panelTitleBarName";
            this.panelTitleBarName.Size = new System.Drawing.Size(679, 23);
            this.panelTitleBarName.TabIndex = 14;
            // 
            // lblChooseIcon
            // 
            this.lblChooseIcon.AutoSize = true;
            this.lblChooseIcon.BackColor = System.Drawing.Color.Transparent;
            this.lblChooseIcon.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblChooseIcon.ForeColor = System.Drawing.Color.White;
            this.lblChooseIcon.Location = new System.Drawing.Point(6, 4);
            this.lblChooseIcon.Name = "lblChooseIcon";
            this.lblChooseIcon.Size = new System.Drawing.Size(92, 14);
            this.lblChooseIcon.TabIndex = 0;
            this.lblChooseIcon.Text = "Wybierz ikonę";
            // 
            // lblReadDocContent
            // 
            this.lblReadDocContent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblReadDocContent.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lblReadDocContent.Location = new System.Drawing.Point(394, 41);
            this.lblReadDocContent.Name = "lblReadDocContent";
            this.lblReadDocContent.Size = new System.Drawing.Size(186, 61);
            this.lblReadDocContent.TabIndex = 2;
            this.lblReadDocContent.Text = "Read content";
            this.lblReadDocContent.Visible = false;
            // 
            // lblReadDoc
            // 
            this.lblReadDoc.AutoSize = true;
            this.lblReadDoc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblReadDoc.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lblReadDoc.Location = new System.Drawing.Point(394, 26);
            this.lblReadDoc.Name = "lblReadDoc";
            this.lblReadDoc.Size = new System.Drawing.Size(109, 14);
            this.lblReadDoc.TabIndex = 1;
            this.lblReadDoc.Text = "Read Document:";
            this.lblReadDoc.Visible = false;
            // 
            // dgvGroup
            // 
            this.dgvGroup.AllowUserToAddRows = false;
            this.dgvGroup.AllowUserToDeleteRows = false;
            this.dgvGroup.AllowUserToResizeColumns = false;
            this.dgvGroup.AllowUserToResizeRows = false;
            this.dgvGroup.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(46, 61, 92);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvGroup.ColumnHeadersHeight = 35;
            this.dgvGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Group,
            this.NoAccess,
            this.cbxRead,
            this.cbxAdd_Edit});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGroup.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvGroup.EnableHeadersVisualStyles = false;
            this.dgvGroup.Location = new System.Drawing.Point(3, 28);
            this.dgvGroup.Name = "dgvGroup";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGroup.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvGroup.RowHeadersVisible = false;
            this.dgvGroup.RowHeadersWidth = 20;
            this.dgvGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGroup.Size = new System.Drawing.Size(479, 329);
            this.dgvGroup.TabIndex = 0;
            this.dgvGroup.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvGroup_CellMouseClick);
            this.dgvGroup.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvGroup_ColumnHeaderMouseClick);
            this.dgvGroup.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvGroup_CellPainting);
            // 
            // Group
            // 
            this.Group.HeaderText = "Group";
            this.Group.Name = "Group";
            this.Group.Width = 160;
            // 
            // NoAccess
            // 
            this.NoAccess.HeaderText = "";
            this.NoAccess.Name = "NoAccess";
            this.NoAccess.Width = 105;
            // 
            // cbxRead
            // 
            this.cbxRead.HeaderText = "";
            this.cbxRead.Name = "cbxRead";
            this.cbxRead.Width = 105;
            // 
            // cbxAdd_Edit
            // 
            this.cbxAdd_Edit.HeaderText = "";
            this.cbxAdd_Edit.Name = "cbxAdd_Edit";
            this.cbxAdd_Edit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cbxAdd_Edit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cbxAdd_Edit.Width = 105;
            // 
            // lblAddEditDoc
            // 
            this.lblAddEditDoc.AutoSize = true;
            this.lblAddEditDoc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblAddEditDoc.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lblAddEditDoc.Location = new System.Drawing.Point(485, 139);
            this.lblAddEditDoc.Name = "lblAddEditDoc";
            this.lblAddEditDoc.Size = new System.Drawing.Size(103, 14);
            this.lblAddEditDoc.TabIndex = 3;
            this.lblAddEditDoc.Text = "Add Document:";
            // 
            // lblAddEditDocContent
            // 
            this.lblAddEditDocContent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblAddEditDocContent.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lblAddEditDocContent.Location = new System.Drawing.Point(485, 166);
            this.lblAddEditDocContent.Name = "lblAddEditDocContent";
            this.lblAddEditDocContent.Size = new System.Drawing.Size(186, 67);
            this.lblAddEditDocContent.TabIndex = 4;
            this.lblAddEditDocContent.Text = "Add document content";
            // 
            // lblDelDoc
            // 
            this.lblDelDoc.AutoSize = true;
            this.lblDelDoc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDelDoc.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lblDelDoc.Location = new System.Drawing.Point(485, 266);
            this.lblDelDoc.Name = "lblDelDoc";
            this.lblDelDoc.Size = new System.Drawing.Size(117, 14);
            this.lblDelDoc.TabIndex = 7;
            this.lblDelDoc.Text = "Delete Document:";
            // 
            // lblDelDocContent
            // 
            this.lblDelDocContent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDelDocContent.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lblDelDocContent.Location = new System.Drawing.Point(485, 292);
            this.lblDelDocContent.Name = "lblDelDocContent";
            this.lblDelDocContent.Size = new System.Drawing.Size(189, 59);
            this.lblDelDocContent.TabIndex = 8;
            this.lblDelDocContent.Text = "Delete document content";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.lblNoAccessContent);
            this.panel3.Controls.Add(this.lblNoAccess);
            this.panel3.Controls.Add(this.lblDelDocContent);
            this.panel3.Controls.Add(this.lblDelDoc);
            this.panel3.Controls.Add(this.lblAddEditDocContent);
            this.panel3.Controls.Add(this.lblAddEditDoc);
            this.panel3.Controls.Add(this.dgvGroup);
            this.panel3.Location = new System.Drawing.Point(3, 256);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(679, 363);
            this.panel3.TabIndex = 17;
            // 
            // label14
            // 
            this.label14.Image = global::Personal_Archive.Properties.Resources.ico_accessFull;
            this.label14.Location = new System.Drawing.Point(643, 260);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(31, 31);
            this.label14.TabIndex = 18;
            // 
            // label13
            // 
            this.label13.Image = global::Personal_Archive.Properties.Resources.ico_accessRead;
            this.label13.Location = new System.Drawing.Point(641, 133);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(31, 31);
            this.label13.TabIndex = 17;
            // 
            // label12
            // 
            this.label12.Image = global::Personal_Archive.Properties.Resources.ico_accessNo;
            this.label12.Location = new System.Drawing.Point(640, 27);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(31, 31);
            this.label12.TabIndex = 16;
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = global::Personal_Archive.Properties.Resources.panelSysBar;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Controls.Add(this.lblAccess);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(677, 23);
            this.panel4.TabIndex = 15;
            // 
            // lblAccess
            // 
            this.lblAccess.AutoSize = true;
            this.lblAccess.BackColor = System.Drawing.Color.Transparent;
            this.lblAccess.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblAccess.ForeColor = System.Drawing.Color.White;
            this.lblAccess.Location = new System.Drawing.Point(6, 4);
            this.lblAccess.Name = "lblAccess";
            this.lblAccess.Size = new System.Drawing.Size(44, 14);
            this.lblAccess.TabIndex = 0;
            this.lblAccess.Text = "Group";
            // 
            // lblNoAccessContent
            // 
            this.lblNoAccessContent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblNoAccessContent.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lblNoAccessContent.Location = new System.Drawing.Point(485, 58);
            this.lblNoAccessContent.Name = "lblNoAccessContent";
            this.lblNoAccessContent.Size = new System.Drawing.Size(186, 59);
            this.lblNoAccessContent.TabIndex = 11;
            this.lblNoAccessContent.Text = "No Access content";
            // 
            // lblNoAccess
            // 
            this.lblNoAccess.AutoSize = true;
            this.lblNoAccess.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblNoAccess.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lblNoAccess.Location = new System.Drawing.Point(485, 28);
            this.lblNoAccess.Name = "lblNoAccess";
            this.lblNoAccess.Size = new System.Drawing.Size(71, 14);
            this.lblNoAccess.TabIndex = 10;
            this.lblNoAccess.Text = "No Access:";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.bwsCancel);
            this.panel1.Controls.Add(this.bwsAccept);
            this.panel1.Location = new System.Drawing.Point(2, 622);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(681, 34);
            this.panel1.TabIndex = 15;
            // 
            // bwsCancel
            // 
            this.bwsCancel.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsCancel.ForeColor = System.Drawing.Color.White;
            this.bwsCancel.Image = global::Personal_Archive.Properties.Resources.btn_cancel;
            this.bwsCancel.Location = new System.Drawing.Point(527, 0);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new System.Drawing.Size(152, 32);
            this.bwsCancel.TabIndex = 10;
            this.bwsCancel.Text = "    Anuluj";
            this.bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsCancel.UseVisualStyleBackColor = true;
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // bwsAccept
            // 
            this.bwsAccept.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsAccept.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsAccept.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsAccept.ForeColor = System.Drawing.Color.White;
            this.bwsAccept.Image = global::Personal_Archive.Properties.Resources.btn_save23x23;
            this.bwsAccept.Location = new System.Drawing.Point(368, -1);
            this.bwsAccept.Name = "bwsAccept";
            this.bwsAccept.Size = new System.Drawing.Size(159, 34);
            this.bwsAccept.TabIndex = 9;
            this.bwsAccept.Text = "    Zapisz";
            this.bwsAccept.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsAccept.UseVisualStyleBackColor = true;
            this.bwsAccept.Click += new System.EventHandler(this.bwsAccept_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Group";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 195;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Width = 79;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.HeaderText = "";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.Width = 79;
            // 
            // dataGridViewCheckBoxColumn3
            // 
            this.dataGridViewCheckBoxColumn3.HeaderText = "";
            this.dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
            this.dataGridViewCheckBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn3.Width = 79;
            // 
            // dataGridViewCheckBoxColumn4
            // 
            this.dataGridViewCheckBoxColumn4.HeaderText = "";
            this.dataGridViewCheckBoxColumn4.Name = "dataGridViewCheckBoxColumn4";
            this.dataGridViewCheckBoxColumn4.Width = 79;
            // 
            // AddFolderAdmin
            // 
            this.AcceptButton = this.bwsAccept;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(683, 663);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddFolderAdmin";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IconSelect";
            this.Load += new System.EventHandler(this.AddFolderAdmin_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.flpBinderIcon.ResumeLayout(false);
            this.panelTitleBarName.ResumeLayout(false);
            this.panelTitleBarName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridView dgvGroup;
        private System.Windows.Forms.Label lblReadDoc;
        private System.Windows.Forms.Label lblReadDocContent;
        private System.Windows.Forms.Label lblAddEditDoc;
        private System.Windows.Forms.Label lblAddEditDocContent;
        private System.Windows.Forms.Label lblDelDoc;
        private System.Windows.Forms.Label lblDelDocContent;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblNoAccessContent;
        private System.Windows.Forms.Label lblNoAccess;
        private System.Windows.Forms.Panel panelTitleBarName;
        private System.Windows.Forms.Label lblChooseIcon;
        private System.Windows.Forms.FlowLayoutPanel flpBinderIcon;
        private System.Windows.Forms.Panel label2;
        private System.Windows.Forms.Panel label1;
        private System.Windows.Forms.Panel label3;
        private System.Windows.Forms.Panel label4;
        private System.Windows.Forms.Panel label5;
        private System.Windows.Forms.Panel label6;
        private System.Windows.Forms.Panel label7;
        private System.Windows.Forms.Panel label8;
        private System.Windows.Forms.Panel label9;
        private System.Windows.Forms.Panel label10;
        private System.Windows.Forms.Panel label11;
        private System.Windows.Forms.Panel labelSeg;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblAccess;
        private System.Windows.Forms.Button bwsAccept;
        private System.Windows.Forms.Button bwsCancel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Group;
        private System.Windows.Forms.DataGridViewCheckBoxColumn NoAccess;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cbxRead;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cbxAdd_Edit;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
    }
}
