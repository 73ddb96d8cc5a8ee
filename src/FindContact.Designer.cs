namespace renlevik
{
    partial class FindContact
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvContrahents = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SURNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COMPANY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ADDRESS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.POSTALCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CITY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EMAIL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TEL1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TEL2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scFindContact = new System.Windows.Forms.SplitContainer();
            this.bwsBrowse = new PimpedButton();
            this.lblContactName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblContactTitleBar = new System.Windows.Forms.Label();
            this.bwsDeleteContact = new System.Windows.Forms.Button();
            this.bwsEditContact = new System.Windows.Forms.Button();
            this.bwsAddContact = new System.Windows.Forms.Button();
            this.bwsOK = new System.Windows.Forms.Button();
            this.bwsCancel = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContrahents)).BeginInit();
            this.scFindContact.Panel1.SuspendLayout();
            this.scFindContact.Panel2.SuspendLayout();
            this.scFindContact.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvContrahents
            // 
            this.dgvContrahents.AllowUserToAddRows = false;
            this.dgvContrahents.AllowUserToDeleteRows = false;
            this.dgvContrahents.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(46, 61, 92);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(46, 61, 92);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvContrahents.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvContrahents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvContrahents.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.NAME,
            this.SURNAME,
            this.COMPANY,
            this.ADDRESS,
            this.POSTALCODE,
            this.CITY,
            this.EMAIL,
            this.TEL1,
            this.TEL2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvContrahents.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvContrahents.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvContrahents.EnableHeadersVisualStyles = false;
            this.dgvContrahents.GridColor = System.Drawing.Color.White;
            this.dgvContrahents.Location = new System.Drawing.Point(4, 107);
            this.dgvContrahents.MultiSelect = false;
            this.dgvContrahents.Name = "dgvContrahents";
            this.dgvContrahents.ReadOnly = true;
            this.dgvContrahents.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvContrahents.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvContrahents.RowHeadersVisible = false;
            this.dgvContrahents.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgvContrahents.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgvContrahents.RowTemplate.Height = 20;
            this.dgvContrahents.RowTemplate.ReadOnly = true;
            this.dgvContrahents.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvContrahents.Size = new System.Drawing.Size(659, 262);
            this.dgvContrahents.TabIndex = 0;
            this.dgvContrahents.DoubleClick += new System.EventHandler(this.dgvContrahents_DoubleClick);
            this.dgvContrahents.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvContrahents_CellPainting);
            this.dgvContrahents.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvContrahents_KeyDown);
            this.dgvContrahents.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvContrahents_CellContentClick);
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // NAME
            // 
            this.NAME.HeaderText = "NAME";
            this.NAME.Name = "NAME";
            this.NAME.ReadOnly = true;
            // 
            // SURNAME
            // 
            this.SURNAME.HeaderText = "SURNAME";
            this.SURNAME.Name = "SURNAME";
            this.SURNAME.ReadOnly = true;
            // 
            // COMPANY
            // 
            this.COMPANY.HeaderText = "COMPANY";
            this.COMPANY.Name = "COMPANY";
            this.COMPANY.ReadOnly = true;
            // 
            // ADDRESS
            // 
            this.ADDRESS.HeaderText = "ADDRESS";
            this.ADDRESS.Name = "ADDRESS";
            this.ADDRESS.ReadOnly = true;
            // 
            // POSTALCODE
            // 
            this.POSTALCODE.HeaderText = "POSTALCODE";
            this.POSTALCODE.Name = "POSTALCODE";
            this.POSTALCODE.ReadOnly = true;
            // 
            // CITY
            // 
            this.CITY.HeaderText = "CITY";
            this.CITY.Name = "CITY";
            this.CITY.ReadOnly = true;
            // 
            // EMAIL
            // 
            this.EMAIL.HeaderText = "EMAIL";
            this.EMAIL.Name = "EMAIL";
            this.EMAIL.ReadOnly = true;
            // 
            // TEL1
            // 
            this.TEL1.HeaderText = "TEL1";
            this.TEL1.Name = "TEL1";
            this.TEL1.ReadOnly = true;
            // 
            // TEL2
            // 
            this.TEL2.HeaderText = "TEL2";
            this.TEL2.Name = "TEL2";
            this.TEL2.ReadOnly = true;
            // 
            // scFindContact
            // 
            this.scFindContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scFindContact.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scFindContact.IsSplitterFixed = true;
            this.scFindContact.Location = new System.Drawing.Point(8, 8);
            this.scFindContact.Name = "scFindContact";
            this.scFindContact.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.scFindContact.Panel1.Controls.Add(this.bwsBrowse);
            this.scFindContact.Panel1.Controls.Add(this.lblContactName);
            this.scFindContact.Panel1.Controls.Add(this.tbName);
            this.scFindContact.Panel1.Controls.Add(this.panel1);
            this.scFindContact.Panel1.Controls.Add(this.dgvContrahents);
            this.scFindContact.Panel2.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.scFindContact.Panel2.Controls.Add(this.bwsDeleteContact);
            this.scFindContact.Panel2.Controls.Add(this.bwsEditContact);
            this.scFindContact.Panel2.Controls.Add(this.bwsAddContact);
            this.scFindContact.Panel2.Controls.Add(this.bwsOK);
            this.scFindContact.Panel2.Controls.Add(this.bwsCancel);
            this.scFindContact.Size = new System.Drawing.Size(666, 409);
            this.scFindContact.SplitterDistance = 370;
            this.scFindContact.TabIndex = 10;
            // 
            // bwsBrowse
            // 
            this.bwsBrowse.AlwaysDrawBorder = true;
            this.bwsBrowse.Image = global::Personal_Archive.Properties.Resources.ico_search;
            this.bwsBrowse.Location = new System.Drawing.Point(254, 42);
            this.bwsBrowse.Margin = new System.Windows.Forms.Padding(0);
            this.bwsBrowse.Name = "bwsBrowse";
            this.bwsBrowse.Size = new System.Drawing.Size(21, 21);
            this.bwsBrowse.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsBrowse.TabIndex = 19;
            this.bwsBrowse.TextColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.bwsBrowse.ToolTip = "";
            this.bwsBrowse.Visible = false;
            this.bwsBrowse.Click += new System.EventHandler(this.bwsBrowse_Click);
            // 
            // lblContactName
            // 
            this.lblContactName.AutoSize = true;
            this.lblContactName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblContactName.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lblContactName.Location = new System.Drawing.Point(6, 47);
            this.lblContactName.Name = "lblContactName";
            this.lblContactName.Size = new System.Drawing.Size(46, 14);
            this.lblContactName.TabIndex = 18;
            this.lblContactName.Text = "Nazwa";
            // 
            // tbName
            // 
            this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbName.Location = new System.Drawing.Point(89, 42);
            this.tbName.MaxLength = 32;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(150, 20);
            this.tbName.TabIndex = 0;
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::Personal_Archive.Properties.Resources.panelSysBar;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.lblContactTitleBar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(666, 22);
            this.panel1.TabIndex = 1;
            // 
            // lblContactTitleBar
            // 
            this.lblContactTitleBar.BackColor = System.Drawing.Color.Transparent;
            this.lblContactTitleBar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblContactTitleBar.ForeColor = System.Drawing.Color.White;
            this.lblContactTitleBar.Location = new System.Drawing.Point(3, 4);
            this.lblContactTitleBar.Name = "lblContactTitleBar";
            this.lblContactTitleBar.Size = new System.Drawing.Size(343, 13);
            this.lblContactTitleBar.TabIndex = 1;
            this.lblContactTitleBar.Text = "Contacts";
            // 
            // bwsDeleteContact
            // 
            this.bwsDeleteContact.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsDeleteContact.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsDeleteContact.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsDeleteContact.ForeColor = System.Drawing.Color.White;
            this.bwsDeleteContact.Image = global::Personal_Archive.Properties.Resources.icoContactDel;
            this.bwsDeleteContact.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsDeleteContact.Location = new System.Drawing.Point(261, 1);
            this.bwsDeleteContact.Name = "bwsDeleteContact";
            this.bwsDeleteContact.Size = new System.Drawing.Size(130, 33);
            this.bwsDeleteContact.TabIndex = 3;
            this.bwsDeleteContact.Text = "   Delete Contact";
            this.bwsDeleteContact.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsDeleteContact.UseVisualStyleBackColor = false;
            this.bwsDeleteContact.Click += new System.EventHandler(this.bwsDeleteContact_Click);
            // 
            // bwsEditContact
            // 
            this.bwsEditContact.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsEditContact.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsEditContact.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsEditContact.ForeColor = System.Drawing.Color.White;
            this.bwsEditContact.Image = global::Personal_Archive.Properties.Resources.icoContactEdit;
            this.bwsEditContact.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsEditContact.Location = new System.Drawing.Point(131, 1);
            this.bwsEditContact.Name = "bwsEditContact";
            this.bwsEditContact.Size = new System.Drawing.Size(130, 33);
            this.bwsEditContact.TabIndex = 2;
            this.bwsEditContact.Text = "   Edit Contact";
            this.bwsEditContact.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsEditContact.UseVisualStyleBackColor = false;
            this.bwsEditContact.Click += new System.EventHandler(this.bwsEditContact_Click);
            // 
            // bwsAddContact
            // 
            this.bwsAddContact.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsAddContact.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsAddContact.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsAddContact.ForeColor = System.Drawing.Color.White;
            this.bwsAddContact.Image = global::Personal_Archive.Properties.Resources.icoContactAdd1;
            this.bwsAddContact.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsAddContact.Location = new System.Drawing.Point(1, 1);
            this.bwsAddContact.Name = "bwsAddContact";
            this.bwsAddContact.Size = new System.Drawing.Size(130, 33);
            this.bwsAddContact.TabIndex = 1;
            this.bwsAddContact.Text = "   Add Contact";
            this.bwsAddContact.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsAddContact.UseVisualStyleBackColor = false;
            this.bwsAddContact.Click += new System.EventHandler(this.bwsAddContact_Click);
            // 
            // bwsOK
            // 
            this.bwsOK.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsOK.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsOK.ForeColor = System.Drawing.Color.White;
            this.bwsOK.Image = global::Personal_Archive.Properties.Resources.btn_save23x23;
            this.bwsOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsOK.Location = new System.Drawing.Point(403, 1);
            this.bwsOK.Name = "bwsOK";
            this.bwsOK.Size = new System.Drawing.Size(130, 33);
            this.bwsOK.TabIndex = 4;
            this.bwsOK.Text = "   Save";
            this.bwsOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsOK.UseVisualStyleBackColor = false;
            this.bwsOK.Click += new System.EventHandler(this.bwsInsertContact_Click);
            // 
            // bwsCancel
            // 
            this.bwsCancel.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsCancel.ForeColor = System.Drawing.Color.White;
            this.bwsCancel.Image = global::Personal_Archive.Properties.Resources.btn_cancel;
            this.bwsCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsCancel.Location = new System.Drawing.Point(534, 1);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new System.Drawing.Size(130, 33);
            this.bwsCancel.TabIndex = 5;
            this.bwsCancel.Text = "   Cancel";
            this.bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsCancel.UseVisualStyleBackColor = false;
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "ID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "NAME";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "SURNAME";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "COMPANY";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "ADDRESS";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "POSTALCODE";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "CITY";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "EMAIL";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "TEL1";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "TEL2";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            // 
            // FindContact
            // 
            this.AcceptButton = this.bwsOK;
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.ClientSize = new System.Drawing.Size(682, 425);
            this.Controls.Add(this.scFindContact);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindContact";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Contacts";
            this.Load += new System.EventHandler(this.FindContact_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvContrahents)).EndInit();
            this.scFindContact.Panel1.ResumeLayout(false);
            this.scFindContact.Panel1.PerformLayout();
            this.scFindContact.Panel2.ResumeLayout(false);
            this.scFindContact.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.DataGridView dgvContrahents;
        private System.Windows.Forms.SplitContainer scFindContact;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblContactTitleBar;
        private System.Windows.Forms.Button bwsCancel;
        private System.Windows.Forms.Button bwsOK;
        private System.Windows.Forms.Button bwsAddContact;
        private System.Windows.Forms.Button bwsDeleteContact;
        private System.Windows.Forms.Button bwsEditContact;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn SURNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn COMPANY;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADDRESS;
        private System.Windows.Forms.DataGridViewTextBoxColumn POSTALCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn CITY;
        private System.Windows.Forms.DataGridViewTextBoxColumn EMAIL;
        private System.Windows.Forms.DataGridViewTextBoxColumn TEL1;
        private System.Windows.Forms.DataGridViewTextBoxColumn TEL2;
        private PimpedButton bwsBrowse;
        private System.Windows.Forms.Label lblContactName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Timer timer;
    }
}
