namespace renlevik
{
    partial class TypeManager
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TypeManager));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tmTabControl = new Crownwood.DotNetMagic.Controls.TabControl();
            this.tmTypePage = new Crownwood.DotNetMagic.Controls.TabPage();
            this.panelTitleBar = new System.Windows.Forms.Panel();
            this.lblTreeBar = new System.Windows.Forms.Label();
            this.tmTreeControl = new Crownwood.DotNetMagic.Controls.TreeControl();
            this.cmsTreeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.node1 = new Crownwood.DotNetMagic.Controls.Node();
            this.tmPanel = new System.Windows.Forms.Panel();
            this.tmUserPage = new Crownwood.DotNetMagic.Controls.TabPage();
            this.tmAddFieldPanel = new System.Windows.Forms.Panel();
            this.panelAddField = new System.Windows.Forms.Panel();
            this.lblAddField = new System.Windows.Forms.Label();
            this.tlpAddField = new System.Windows.Forms.TableLayoutPanel();
            this.lblUserAdd = new System.Windows.Forms.Label();
            this.lblUserType = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.tbUserFieldName = new System.Windows.Forms.TextBox();
            this.cbTypeCombo = new System.Windows.Forms.ComboBox();
            this.tmUserPanel = new System.Windows.Forms.Panel();
            this.panelUserFieldsBar = new System.Windows.Forms.Panel();
            this.lblUserFieldsBar = new System.Windows.Forms.Label();
            this.tmAssignPage = new Crownwood.DotNetMagic.Controls.TabPage();
            this.tmAssignPanel = new System.Windows.Forms.Panel();
            this.panelAssignBar = new System.Windows.Forms.Panel();
            this.lblAssignBar = new System.Windows.Forms.Label();
            this.tmRightGridView = new System.Windows.Forms.DataGridView();
            this.tmLeftGridView = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.cbDocumentType = new System.Windows.Forms.ComboBox();
            this.tcButtons = new Crownwood.DotNetMagic.Controls.TabControl();
            this.tpTypes = new Crownwood.DotNetMagic.Controls.TabPage();
            this.bwsDeleteType = new System.Windows.Forms.Button();
            this.bwsEditType = new System.Windows.Forms.Button();
            this.bwsAddType = new System.Windows.Forms.Button();
            this.bwsTypeCancel = new System.Windows.Forms.Button();
            this.tpUserFields = new Crownwood.DotNetMagic.Controls.TabPage();
            this.bwsUserCancel = new System.Windows.Forms.Button();
            this.tpAssignFields = new Crownwood.DotNetMagic.Controls.TabPage();
            this.bwsCancel = new System.Windows.Forms.Button();
            this.scTypeManager = new System.Windows.Forms.SplitContainer();
            this.TypeManagerToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bwsAddUserField = new PimpedButton();
            this.AddColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.UserNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeleteColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bwsDeleteField = new PimpedButton();
            this.bwsAddField = new PimpedButton();
            this.bwsAssignSave = new PimpedButton();
            this.tmTabControl.SuspendLayout();
            this.tmTypePage.SuspendLayout();
            this.panelTitleBar.SuspendLayout();
            this.cmsTreeMenu.SuspendLayout();
            this.tmUserPage.SuspendLayout();
            this.tmAddFieldPanel.SuspendLayout();
            this.panelAddField.SuspendLayout();
            this.tlpAddField.SuspendLayout();
            this.tmUserPanel.SuspendLayout();
            this.panelUserFieldsBar.SuspendLayout();
            this.tmAssignPage.SuspendLayout();
            this.tmAssignPanel.SuspendLayout();
            this.panelAssignBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tmRightGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmLeftGridView)).BeginInit();
            this.tcButtons.SuspendLayout();
            this.tpTypes.SuspendLayout();
            this.tpUserFields.SuspendLayout();
            this.tpAssignFields.SuspendLayout();
            this.scTypeManager.Panel1.SuspendLayout();
            this.scTypeManager.Panel2.SuspendLayout();
            this.scTypeManager.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmTabControl
            // 
            this.tmTabControl.Appearance = Crownwood.DotNetMagic.Controls.VisualAppearance.MultiDocument;
            this.tmTabControl.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.tmTabControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tmTabControl.IDE2005ExtraTabInset = 1;
            this.tmTabControl.IDE2005Style = Crownwood.DotNetMagic.Controls.IDE2005Style.Enhanced;
            this.tmTabControl.IDE2005TabJoined = false;
            this.tmTabControl.IDEPixelBorder = true;
            this.tmTabControl.Location = new System.Drawing.Point(0, 0);
            this.tmTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.tmTabControl.Name = "tmTabControl";
            this.tmTabControl.OfficeDockSides = false;
            this.tmTabControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tmTabControl.SelectedIndex = 0;
            this.tmTabControl.ShowArrows = false;
            this.tmTabControl.ShowClose = false;
            this.tmTabControl.ShowDropSelect = false;
            this.tmTabControl.Size = new System.Drawing.Size(778, 516);
            this.tmTabControl.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.tmTabControl.TabIndex = 9;
            this.tmTabControl.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.tmTypePage,
            this.tmUserPage,
            this.tmAssignPage});
            this.tmTabControl.TextTips = true;
            this.tmTabControl.ToolTips = true;
            this.tmTabControl.SelectionChanged += new Crownwood.DotNetMagic.Controls.SelectTabHandler(this.tmTabControl_SelectionChanged);
            // 
            // tmTypePage
            // 
            this.tmTypePage.Controls.Add(this.panelTitleBar);
            this.tmTypePage.Controls.Add(this.tmTreeControl);
            this.tmTypePage.Controls.Add(this.tmPanel);
            this.tmTypePage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tmTypePage.Image = Personal_Archive.Properties.Resources.tab_doc;
            this.tmTypePage.InactiveBackColor = System.Drawing.Color.Empty;
            this.tmTypePage.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tmTypePage.InactiveTextColor = System.Drawing.Color.Empty;
            this.tmTypePage.Location = new System.Drawing.Point(1, 24);
            this.tmTypePage.Margin = new System.Windows.Forms.Padding(0);
            this.tmTypePage.Name = "tmTypePage";
            this.tmTypePage.SelectBackColor = System.Drawing.Color.Empty;
            this.tmTypePage.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tmTypePage.SelectTextColor = System.Drawing.Color.Empty;
            this.tmTypePage.Size = new System.Drawing.Size(776, 491);
            this.tmTypePage.TabIndex = 4;
            this.tmTypePage.Title = "Document types";
            this.tmTypePage.ToolTip = "Manage document types";
            // 
            // panelTitleBar
            // 
            this.panelTitleBar.BackgroundImage = Personal_Archive.Properties.Resources.panelSysBar;
            this.panelTitleBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTitleBar.Controls.Add(this.lblTreeBar);
            this.panelTitleBar.Location = new System.Drawing.Point(12, 12);
            this.panelTitleBar.Name = "panelTitleBar";
            this.panelTitleBar.Size = new System.Drawing.Size(196, 22);
            this.panelTitleBar.TabIndex = 15;
            // 
            // lblTreeBar
            // 
            this.lblTreeBar.BackColor = System.Drawing.Color.Transparent;
            this.lblTreeBar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTreeBar.ForeColor = System.Drawing.Color.White;
            this.lblTreeBar.Location = new System.Drawing.Point(7, 3);
            this.lblTreeBar.Name = "lblTreeBar";
            this.lblTreeBar.Size = new System.Drawing.Size(107, 20);
            this.lblTreeBar.TabIndex = 1;
            this.lblTreeBar.Text = "label3";
            // 
            // tmTreeControl
            // 
            this.tmTreeControl.AutoEdit = false;
            this.tmTreeControl.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.tmTreeControl.BorderStyle = Crownwood.DotNetMagic.Controls.TreeBorderStyle.Theme;
            this.tmTreeControl.ContextMenuStrip = this.cmsTreeMenu;
            this.tmTreeControl.FocusNode = null;
            this.tmTreeControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tmTreeControl.GroupArrows = true;
            this.tmTreeControl.GroupFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tmTreeControl.HotBackColor = System.Drawing.Color.Empty;
            this.tmTreeControl.HotForeColor = System.Drawing.Color.Empty;
            this.tmTreeControl.InstantUpdate = true;
            this.tmTreeControl.LabelEdit = false;
            this.tmTreeControl.Location = new System.Drawing.Point(12, 34);
            this.tmTreeControl.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.tmTreeControl.MinimumSize = new System.Drawing.Size(196, 0);
            this.tmTreeControl.Name = "tmTreeControl";
            this.tmTreeControl.Nodes.AddRange(new Crownwood.DotNetMagic.Controls.Node[] {
            this.node1});
            this.tmTreeControl.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.tmTreeControl.SelectedNode = null;
            this.tmTreeControl.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
            this.tmTreeControl.Size = new System.Drawing.Size(196, 439);
            this.tmTreeControl.TabIndex = 0;
            this.tmTreeControl.Text = "tmTreeControl";
            this.tmTreeControl.AfterSelect += new Crownwood.DotNetMagic.Controls.NodeEventHandler(this.tmTreeControl_AfterSelect);
            // 
            // cmsTreeMenu
            // 
            this.cmsTreeMenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmsTreeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuAdd,
            this.toolStripMenuEdit,
            this.toolStripMenuDelete});
            this.cmsTreeMenu.Name = "cmsTreeMenu";
            this.cmsTreeMenu.Size = new System.Drawing.Size(174, 70);
            // 
            // toolStripMenuAdd
            // 
            this.toolStripMenuAdd.Name = "toolStripMenuAdd";
            this.toolStripMenuAdd.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuAdd.Text = "Add new type";
            this.toolStripMenuAdd.Click += new System.EventHandler(this.bwsAddType_Click);
            // 
            // toolStripMenuEdit
            // 
            this.toolStripMenuEdit.Name = "toolStripMenuEdit";
            this.toolStripMenuEdit.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuEdit.Text = "Edit type";
            this.toolStripMenuEdit.Click += new System.EventHandler(this.toolStripMenuEdit_Click);
            // 
            // toolStripMenuDelete
            // 
            this.toolStripMenuDelete.Name = "toolStripMenuDelete";
            this.toolStripMenuDelete.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuDelete.Text = "Delete selected type";
            this.toolStripMenuDelete.Click += new System.EventHandler(this.toolStripMenuDelete_Click);
            // 
            // node1
            // 
            this.node1.Checked = false;
            this.node1.Icon = ((System.Drawing.Icon)(resources.GetObject("node1.Icon")));
            this.node1.NodeFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.node1.SelectedIcon = ((System.Drawing.Icon)(resources.GetObject("node1.SelectedIcon")));
            this.node1.Text = "Document types";
            // 
            // tmPanel
            // 
            this.tmPanel.AutoScroll = true;
            this.tmPanel.BackColor = System.Drawing.Color.Transparent;
            this.tmPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tmPanel.Location = new System.Drawing.Point(212, 12);
            this.tmPanel.Name = "tmPanel";
            this.tmPanel.Size = new System.Drawing.Size(552, 461);
            this.tmPanel.TabIndex = 2;
            this.tmPanel.Resize += new System.EventHandler(this.tmPanel_Resize);
            // 
            // tmUserPage
            // 
            this.tmUserPage.Controls.Add(this.tmAddFieldPanel);
            this.tmUserPage.Controls.Add(this.tmUserPanel);
            this.tmUserPage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tmUserPage.Image = Personal_Archive.Properties.Resources.tab_user;
            this.tmUserPage.InactiveBackColor = System.Drawing.Color.Empty;
            this.tmUserPage.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tmUserPage.InactiveTextColor = System.Drawing.Color.Empty;
            this.tmUserPage.Location = new System.Drawing.Point(1, 24);
            this.tmUserPage.Name = "tmUserPage";
            this.tmUserPage.SelectBackColor = System.Drawing.Color.Empty;
            this.tmUserPage.Selected = false;
            this.tmUserPage.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tmUserPage.SelectTextColor = System.Drawing.Color.Empty;
            this.tmUserPage.Size = new System.Drawing.Size(776, 491);
            this.tmUserPage.TabIndex = 5;
            this.tmUserPage.Title = "User fields";
            this.tmUserPage.ToolTip = "Manage user fields";
            // 
            // tmAddFieldPanel
            // 
            this.tmAddFieldPanel.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.tmAddFieldPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tmAddFieldPanel.Controls.Add(this.panelAddField);
            this.tmAddFieldPanel.Controls.Add(this.tlpAddField);
            this.tmAddFieldPanel.Location = new System.Drawing.Point(12, 375);
            this.tmAddFieldPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tmAddFieldPanel.Name = "tmAddFieldPanel";
            this.tmAddFieldPanel.Size = new System.Drawing.Size(752, 98);
            this.tmAddFieldPanel.TabIndex = 2;
            // 
            // panelAddField
            // 
            this.panelAddField.BackgroundImage = Personal_Archive.Properties.Resources.panelSysBar;
            this.panelAddField.Controls.Add(this.lblAddField);
            this.panelAddField.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAddField.Location = new System.Drawing.Point(0, 0);
            this.panelAddField.Margin = new System.Windows.Forms.Padding(0);
            this.panelAddField.Name = "panelAddField";
            this.panelAddField.Size = new System.Drawing.Size(750, 22);
            this.panelAddField.TabIndex = 2;
            // 
            // lblAddField
            // 
            this.lblAddField.BackColor = System.Drawing.Color.Transparent;
            this.lblAddField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblAddField.ForeColor = System.Drawing.Color.White;
            this.lblAddField.Location = new System.Drawing.Point(7, 3);
            this.lblAddField.Name = "lblAddField";
            this.lblAddField.Size = new System.Drawing.Size(107, 20);
            this.lblAddField.TabIndex = 0;
            this.lblAddField.Text = "label2";
            // 
            // tlpAddField
            // 
            this.tlpAddField.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpAddField.ColumnCount = 3;
            this.tlpAddField.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlpAddField.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlpAddField.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpAddField.Controls.Add(this.lblUserAdd, 2, 0);
            this.tlpAddField.Controls.Add(this.lblUserType, 1, 0);
            this.tlpAddField.Controls.Add(this.lblUserName, 0, 0);
            this.tlpAddField.Controls.Add(this.tbUserFieldName, 0, 1);
            this.tlpAddField.Controls.Add(this.cbTypeCombo, 1, 1);
            this.tlpAddField.Controls.Add(this.bwsAddUserField, 2, 1);
            this.tlpAddField.Location = new System.Drawing.Point(140, 32);
            this.tlpAddField.Name = "tlpAddField";
            this.tlpAddField.RowCount = 2;
            this.tlpAddField.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAddField.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAddField.Size = new System.Drawing.Size(500, 52);
            this.tlpAddField.TabIndex = 1;
            // 
            // lblUserAdd
            // 
            this.lblUserAdd.BackColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lblUserAdd.ForeColor = System.Drawing.Color.White;
            this.lblUserAdd.Location = new System.Drawing.Point(349, 1);
            this.lblUserAdd.Margin = new System.Windows.Forms.Padding(0);
            this.lblUserAdd.Name = "lblUserAdd";
            this.lblUserAdd.Size = new System.Drawing.Size(150, 24);
            this.lblUserAdd.TabIndex = 3;
            this.lblUserAdd.Text = "Add";
            this.lblUserAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUserType
            // 
            this.lblUserType.BackColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lblUserType.ForeColor = System.Drawing.Color.White;
            this.lblUserType.Location = new System.Drawing.Point(175, 1);
            this.lblUserType.Margin = new System.Windows.Forms.Padding(0);
            this.lblUserType.Name = "lblUserType";
            this.lblUserType.Size = new System.Drawing.Size(173, 24);
            this.lblUserType.TabIndex = 1;
            this.lblUserType.Text = "Type of filed";
            this.lblUserType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUserName
            // 
            this.lblUserName.BackColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lblUserName.ForeColor = System.Drawing.Color.White;
            this.lblUserName.Location = new System.Drawing.Point(1, 1);
            this.lblUserName.Margin = new System.Windows.Forms.Padding(0);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(173, 24);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "Name of field";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbUserFieldName
            // 
            this.tbUserFieldName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbUserFieldName.Location = new System.Drawing.Point(12, 28);
            this.tbUserFieldName.Margin = new System.Windows.Forms.Padding(11, 2, 10, 0);
            this.tbUserFieldName.MaxLength = 32;
            this.tbUserFieldName.Name = "tbUserFieldName";
            this.tbUserFieldName.Size = new System.Drawing.Size(150, 21);
            this.tbUserFieldName.TabIndex = 2;
            this.tbUserFieldName.TextChanged += new System.EventHandler(this.tbUserFieldName_TextChanged);
            // 
            // cbTypeCombo
            // 
            this.cbTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTypeCombo.Location = new System.Drawing.Point(187, 28);
            this.cbTypeCombo.Margin = new System.Windows.Forms.Padding(12, 2, 10, 0);
            this.cbTypeCombo.MaxLength = 32;
            this.cbTypeCombo.Name = "cbTypeCombo";
            this.cbTypeCombo.Size = new System.Drawing.Size(150, 21);
            this.cbTypeCombo.TabIndex = 4;
            this.cbTypeCombo.SelectedIndexChanged += new System.EventHandler(this.cbTypeCombo_SelectedIndexChanged);
            // 
            // tmUserPanel
            // 
            this.tmUserPanel.AutoScroll = true;
            this.tmUserPanel.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.tmUserPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tmUserPanel.Controls.Add(this.panelUserFieldsBar);
            this.tmUserPanel.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.tmUserPanel.Location = new System.Drawing.Point(12, 12);
            this.tmUserPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.tmUserPanel.Name = "tmUserPanel";
            this.tmUserPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.tmUserPanel.Size = new System.Drawing.Size(752, 359);
            this.tmUserPanel.TabIndex = 1;
            // 
            // panelUserFieldsBar
            // 
            this.panelUserFieldsBar.BackgroundImage = Personal_Archive.Properties.Resources.panelSysBar;
            this.panelUserFieldsBar.Controls.Add(this.lblUserFieldsBar);
            this.panelUserFieldsBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUserFieldsBar.Location = new System.Drawing.Point(0, 0);
            this.panelUserFieldsBar.Margin = new System.Windows.Forms.Padding(0);
            this.panelUserFieldsBar.Name = "panelUserFieldsBar";
            this.panelUserFieldsBar.Size = new System.Drawing.Size(750, 22);
            this.panelUserFieldsBar.TabIndex = 4;
            // 
            // lblUserFieldsBar
            // 
            this.lblUserFieldsBar.BackColor = System.Drawing.Color.Transparent;
            this.lblUserFieldsBar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblUserFieldsBar.ForeColor = System.Drawing.Color.White;
            this.lblUserFieldsBar.Location = new System.Drawing.Point(7, 3);
            this.lblUserFieldsBar.Name = "lblUserFieldsBar";
            this.lblUserFieldsBar.Size = new System.Drawing.Size(107, 20);
            this.lblUserFieldsBar.TabIndex = 0;
            this.lblUserFieldsBar.Text = "label3";
            // 
            // tmAssignPage
            // 
            this.tmAssignPage.Controls.Add(this.tmAssignPanel);
            this.tmAssignPage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tmAssignPage.Image = Personal_Archive.Properties.Resources.tab_field;
            this.tmAssignPage.InactiveBackColor = System.Drawing.Color.Empty;
            this.tmAssignPage.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tmAssignPage.InactiveTextColor = System.Drawing.Color.Empty;
            this.tmAssignPage.Location = new System.Drawing.Point(1, 24);
            this.tmAssignPage.Name = "tmAssignPage";
            this.tmAssignPage.SelectBackColor = System.Drawing.Color.Empty;
            this.tmAssignPage.Selected = false;
            this.tmAssignPage.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tmAssignPage.SelectTextColor = System.Drawing.Color.Empty;
            this.tmAssignPage.Size = new System.Drawing.Size(776, 491);
            this.tmAssignPage.TabIndex = 6;
            this.tmAssignPage.Title = "Assign fields";
            this.tmAssignPage.ToolTip = "Assign fields to document types";
            this.TypeManagerToolTip.SetToolTip(this.tmAssignPage, "Assign fields to document types");
            // 
            // tmAssignPanel
            // 
            this.tmAssignPanel.BackColor = System.Drawing.Color.Transparent;
            this.tmAssignPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tmAssignPanel.Controls.Add(this.panelAssignBar);
            this.tmAssignPanel.Controls.Add(this.tmRightGridView);
            this.tmAssignPanel.Controls.Add(this.tmLeftGridView);
            this.tmAssignPanel.Controls.Add(this.label1);
            this.tmAssignPanel.Controls.Add(this.cbDocumentType);
            this.tmAssignPanel.Controls.Add(this.bwsDeleteField);
            this.tmAssignPanel.Controls.Add(this.bwsAddField);
            this.tmAssignPanel.Location = new System.Drawing.Point(12, 12);
            this.tmAssignPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tmAssignPanel.Name = "tmAssignPanel";
            this.tmAssignPanel.Size = new System.Drawing.Size(752, 461);
            this.tmAssignPanel.TabIndex = 0;
            // 
            // panelAssignBar
            // 
            this.panelAssignBar.BackgroundImage = Personal_Archive.Properties.Resources.panelSysBar;
            this.panelAssignBar.Controls.Add(this.lblAssignBar);
            this.panelAssignBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAssignBar.Location = new System.Drawing.Point(0, 0);
            this.panelAssignBar.Margin = new System.Windows.Forms.Padding(0);
            this.panelAssignBar.Name = "panelAssignBar";
            this.panelAssignBar.Size = new System.Drawing.Size(750, 22);
            this.panelAssignBar.TabIndex = 9;
            // 
            // lblAssignBar
            // 
            this.lblAssignBar.BackColor = System.Drawing.Color.Transparent;
            this.lblAssignBar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblAssignBar.ForeColor = System.Drawing.Color.White;
            this.lblAssignBar.Location = new System.Drawing.Point(7, 3);
            this.lblAssignBar.Name = "lblAssignBar";
            this.lblAssignBar.Size = new System.Drawing.Size(107, 20);
            this.lblAssignBar.TabIndex = 0;
            this.lblAssignBar.Text = "label3";
            // 
            // tmRightGridView
            // 
            this.tmRightGridView.AllowUserToAddRows = false;
            this.tmRightGridView.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(46, 61, 92);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tmRightGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.tmRightGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AddColumn,
            this.UserNameColumn});
            this.tmRightGridView.EnableHeadersVisualStyles = false;
            this.tmRightGridView.Location = new System.Drawing.Point(450, 70);
            this.tmRightGridView.Name = "tmRightGridView";
            this.tmRightGridView.RowHeadersVisible = false;
            this.tmRightGridView.Size = new System.Drawing.Size(200, 363);
            this.tmRightGridView.TabIndex = 8;
            this.tmRightGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.tmRightGridView_CellContentClick);
            // 
            // tmLeftGridView
            // 
            this.tmLeftGridView.AllowUserToAddRows = false;
            this.tmLeftGridView.AllowUserToDeleteRows = false;
            this.tmLeftGridView.AllowUserToResizeColumns = false;
            this.tmLeftGridView.AllowUserToResizeRows = false;
            this.tmLeftGridView.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(46, 61, 91);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.tmLeftGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.tmLeftGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DeleteColumn,
            this.NameColumn});
            this.tmLeftGridView.EnableHeadersVisualStyles = false;
            this.tmLeftGridView.Location = new System.Drawing.Point(120, 70);
            this.tmLeftGridView.Name = "tmLeftGridView";
            this.tmLeftGridView.RowHeadersVisible = false;
            this.tmLeftGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tmLeftGridView.Size = new System.Drawing.Size(200, 363);
            this.tmLeftGridView.TabIndex = 7;
            this.tmLeftGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.tmLeftGridView_CellContentClick);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(450, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "User Fields";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbDocumentType
            // 
            this.cbDocumentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDocumentType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbDocumentType.FormattingEnabled = true;
            this.cbDocumentType.Location = new System.Drawing.Point(120, 40);
            this.cbDocumentType.MaxLength = 128;
            this.cbDocumentType.Name = "cbDocumentType";
            this.cbDocumentType.Size = new System.Drawing.Size(200, 21);
            this.cbDocumentType.TabIndex = 3;
            this.cbDocumentType.SelectedIndexChanged += new System.EventHandler(this.cbDocumentType_SelectedIndexChanged);
            // 
            // tcButtons
            // 
            this.tcButtons.BackColor = System.Drawing.Color.Transparent;
            this.tcButtons.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.tcButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcButtons.HideTabsMode = Crownwood.DotNetMagic.Controls.HideTabsModes.HideAlways;
            this.tcButtons.Location = new System.Drawing.Point(0, 0);
            this.tcButtons.Name = "tcButtons";
            this.tcButtons.OfficeDockSides = false;
            this.tcButtons.SelectedIndex = 0;
            this.tcButtons.ShowDropSelect = false;
            this.tcButtons.Size = new System.Drawing.Size(778, 37);
            this.tcButtons.TabIndex = 10;
            this.tcButtons.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.tpTypes,
            this.tpUserFields,
            this.tpAssignFields});
            this.tcButtons.TextTips = true;
            // 
            // tpTypes
            // 
            this.tpTypes.BackColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.tpTypes.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.tpTypes.Controls.Add(this.bwsDeleteType);
            this.tpTypes.Controls.Add(this.bwsEditType);
            this.tpTypes.Controls.Add(this.bwsAddType);
            this.tpTypes.Controls.Add(this.bwsTypeCancel);
            this.tpTypes.InactiveBackColor = System.Drawing.Color.Empty;
            this.tpTypes.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tpTypes.InactiveTextColor = System.Drawing.Color.Empty;
            this.tpTypes.Location = new System.Drawing.Point(1, 1);
            this.tpTypes.Name = "tpTypes";
            this.tpTypes.SelectBackColor = System.Drawing.Color.Empty;
            this.tpTypes.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tpTypes.SelectTextColor = System.Drawing.Color.Empty;
            this.tpTypes.Size = new System.Drawing.Size(776, 35);
            this.tpTypes.TabIndex = 4;
            this.tpTypes.Title = "Types";
            this.tpTypes.ToolTip = "";
            // 
            // bwsDeleteType
            // 
            this.bwsDeleteType.BackColor = System.Drawing.Color.FromArgb(210, 213, 218);
            this.bwsDeleteType.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsDeleteType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsDeleteType.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsDeleteType.ForeColor = System.Drawing.Color.White;
            this.bwsDeleteType.Image = Personal_Archive.Properties.Resources.btn_docDel;
            this.bwsDeleteType.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsDeleteType.Location = new System.Drawing.Point(304, 1);
            this.bwsDeleteType.Name = "bwsDeleteType";
            this.bwsDeleteType.Size = new System.Drawing.Size(152, 34);
            this.bwsDeleteType.TabIndex = 18;
            this.bwsDeleteType.Text = "   Delete Type";
            this.bwsDeleteType.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsDeleteType.UseVisualStyleBackColor = false;
            this.bwsDeleteType.Click += new System.EventHandler(this.bwsDeleteType_Click);
            // 
            // bwsEditType
            // 
            this.bwsEditType.BackColor = System.Drawing.Color.FromArgb(210, 213, 218);
            this.bwsEditType.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsEditType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsEditType.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsEditType.ForeColor = System.Drawing.Color.White;
            this.bwsEditType.Image = Personal_Archive.Properties.Resources.btn_docEdit;
            this.bwsEditType.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsEditType.Location = new System.Drawing.Point(152, 1);
            this.bwsEditType.Name = "bwsEditType";
            this.bwsEditType.Size = new System.Drawing.Size(152, 34);
            this.bwsEditType.TabIndex = 17;
            this.bwsEditType.Text = "   Edit Type";
            this.bwsEditType.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsEditType.UseVisualStyleBackColor = false;
            this.bwsEditType.Click += new System.EventHandler(this.bwsEditType_Click);
            // 
            // bwsAddType
            // 
            this.bwsAddType.BackColor = System.Drawing.Color.FromArgb(210, 213, 218);
            this.bwsAddType.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsAddType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsAddType.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsAddType.ForeColor = System.Drawing.Color.White;
            this.bwsAddType.Image = Personal_Archive.Properties.Resources.btn_docAdd;
            this.bwsAddType.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsAddType.Location = new System.Drawing.Point(0, 1);
            this.bwsAddType.Name = "bwsAddType";
            this.bwsAddType.Size = new System.Drawing.Size(152, 34);
            this.bwsAddType.TabIndex = 16;
            this.bwsAddType.Text = "   Add Type";
            this.bwsAddType.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsAddType.UseVisualStyleBackColor = false;
            this.bwsAddType.Click += new System.EventHandler(this.bwsAddType_Click);
            // 
            // bwsTypeCancel
            // 
            this.bwsTypeCancel.BackColor = System.Drawing.Color.FromArgb(210, 213, 218);
            this.bwsTypeCancel.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsTypeCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsTypeCancel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsTypeCancel.ForeColor = System.Drawing.Color.White;
            this.bwsTypeCancel.Image = Personal_Archive.Properties.Resources.btn_cancel;
            this.bwsTypeCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsTypeCancel.Location = new System.Drawing.Point(624, 1);
            this.bwsTypeCancel.Name = "bwsTypeCancel";
            this.bwsTypeCancel.Size = new System.Drawing.Size(152, 34);
            this.bwsTypeCancel.TabIndex = 15;
            this.bwsTypeCancel.Text = "   Cancel";
            this.bwsTypeCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsTypeCancel.UseVisualStyleBackColor = false;
            this.bwsTypeCancel.Click += new System.EventHandler(this.bwsTypeCancel_Click);
            // 
            // tpUserFields
            // 
            this.tpUserFields.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.tpUserFields.Controls.Add(this.bwsUserCancel);
            this.tpUserFields.InactiveBackColor = System.Drawing.Color.Empty;
            this.tpUserFields.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tpUserFields.InactiveTextColor = System.Drawing.Color.Empty;
            this.tpUserFields.Location = new System.Drawing.Point(1, 1);
            this.tpUserFields.Name = "tpUserFields";
            this.tpUserFields.SelectBackColor = System.Drawing.Color.Empty;
            this.tpUserFields.Selected = false;
            this.tpUserFields.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tpUserFields.SelectTextColor = System.Drawing.Color.Empty;
            this.tpUserFields.Size = new System.Drawing.Size(776, 35);
            this.tpUserFields.TabIndex = 5;
            this.tpUserFields.Title = "UserFields";
            this.tpUserFields.ToolTip = "";
            // 
            // bwsUserCancel
            // 
            this.bwsUserCancel.BackColor = System.Drawing.Color.FromArgb(210, 213, 218);
            this.bwsUserCancel.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsUserCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsUserCancel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsUserCancel.ForeColor = System.Drawing.Color.White;
            this.bwsUserCancel.Image = Personal_Archive.Properties.Resources.btn_cancel;
            this.bwsUserCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsUserCancel.Location = new System.Drawing.Point(624, 1);
            this.bwsUserCancel.Name = "bwsUserCancel";
            this.bwsUserCancel.Size = new System.Drawing.Size(152, 34);
            this.bwsUserCancel.TabIndex = 1;
            this.bwsUserCancel.Text = "   Cancel";
            this.bwsUserCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsUserCancel.UseVisualStyleBackColor = false;
            this.bwsUserCancel.Click += new System.EventHandler(this.bwsUserCancel_Click);
            // 
            // tpAssignFields
            // 
            this.tpAssignFields.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.tpAssignFields.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.tpAssignFields.Controls.Add(this.bwsCancel);
            this.tpAssignFields.Controls.Add(this.bwsAssignSave);
            this.tpAssignFields.InactiveBackColor = System.Drawing.Color.Empty;
            this.tpAssignFields.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tpAssignFields.InactiveTextColor = System.Drawing.Color.Empty;
            this.tpAssignFields.Location = new System.Drawing.Point(1, 1);
            this.tpAssignFields.Name = "tpAssignFields";
            this.tpAssignFields.SelectBackColor = System.Drawing.Color.Empty;
            this.tpAssignFields.Selected = false;
            this.tpAssignFields.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tpAssignFields.SelectTextColor = System.Drawing.Color.Empty;
            this.tpAssignFields.Size = new System.Drawing.Size(776, 35);
            this.tpAssignFields.TabIndex = 6;
            this.tpAssignFields.Title = "AssignFields";
            this.tpAssignFields.ToolTip = "";
            // 
            // bwsCancel
            // 
            this.bwsCancel.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsCancel.ForeColor = System.Drawing.Color.White;
            this.bwsCancel.Image = Personal_Archive.Properties.Resources.btn_cancel;
            this.bwsCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsCancel.Location = new System.Drawing.Point(624, 1);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new System.Drawing.Size(152, 34);
            this.bwsCancel.TabIndex = 2;
            this.bwsCancel.Text = "   Cancel";
            this.bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsCancel.UseVisualStyleBackColor = true;
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // scTypeManager
            // 
            this.scTypeManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scTypeManager.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scTypeManager.IsSplitterFixed = true;
            this.scTypeManager.Location = new System.Drawing.Point(8, 8);
            this.scTypeManager.Name = "scTypeManager";
            this.scTypeManager.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.scTypeManager.Panel1.Controls.Add(this.tmTabControl);
            this.scTypeManager.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.scTypeManager.Panel2.Controls.Add(this.tcButtons);
            this.scTypeManager.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.scTypeManager.Size = new System.Drawing.Size(778, 557);
            this.scTypeManager.SplitterDistance = 516;
            this.scTypeManager.TabIndex = 11;
            this.scTypeManager.TabStop = false;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.FalseValue = "false";
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.TrueValue = "true";
            this.dataGridViewCheckBoxColumn1.Width = 20;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Name";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 150;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            dataGridViewCellStyle3.NullValue = "False";
            this.dataGridViewCheckBoxColumn2.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewCheckBoxColumn2.FalseValue = "false";
            this.dataGridViewCheckBoxColumn2.HeaderText = "";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.TrueValue = "true";
            this.dataGridViewCheckBoxColumn2.Width = 20;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Name";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.Width = 150;
            // 
            // bwsAddUserField
            // 
            this.bwsAddUserField.AlwaysDrawBorder = true;
            this.bwsAddUserField.BackColor = System.Drawing.Color.White;
            this.bwsAddUserField.Image = Personal_Archive.Properties.Resources.ico_add;
            this.bwsAddUserField.Location = new System.Drawing.Point(359, 28);
            this.bwsAddUserField.Margin = new System.Windows.Forms.Padding(10, 2, 10, 0);
            this.bwsAddUserField.Name = "bwsAddUserField";
            this.bwsAddUserField.Size = new System.Drawing.Size(130, 21);
            this.bwsAddUserField.TabIndex = 5;
            this.bwsAddUserField.Text = "Add";
            this.bwsAddUserField.TextColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.bwsAddUserField.ToolTip = "";
            this.bwsAddUserField.Click += new System.EventHandler(this.bwsAddUserField_Click);
            // 
            // AddColumn
            // 
            this.AddColumn.FalseValue = "false";
            this.AddColumn.HeaderText = "";
            this.AddColumn.Name = "AddColumn";
            this.AddColumn.TrueValue = "true";
            this.AddColumn.Width = 20;
            // 
            // UserNameColumn
            // 
            this.UserNameColumn.HeaderText = "Name";
            this.UserNameColumn.Name = "UserNameColumn";
            this.UserNameColumn.Width = 150;
            // 
            // DeleteColumn
            // 
            dataGridViewCellStyle4.NullValue = "False";
            this.DeleteColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.DeleteColumn.FalseValue = "false";
            this.DeleteColumn.HeaderText = "";
            this.DeleteColumn.Name = "DeleteColumn";
            this.DeleteColumn.TrueValue = "true";
            this.DeleteColumn.Width = 20;
            // 
            // NameColumn
            // 
            this.NameColumn.HeaderText = "Name";
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.ReadOnly = true;
            this.NameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.NameColumn.Width = 150;
            // 
            // bwsDeleteField
            // 
            this.bwsDeleteField.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.bwsDeleteField.Image = Personal_Archive.Properties.Resources._24x24move_to_right;
            this.bwsDeleteField.Location = new System.Drawing.Point(351, 74);
            this.bwsDeleteField.Margin = new System.Windows.Forms.Padding(0);
            this.bwsDeleteField.Name = "bwsDeleteField";
            this.bwsDeleteField.Size = new System.Drawing.Size(24, 24);
            this.bwsDeleteField.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsDeleteField.TabIndex = 6;
            this.bwsDeleteField.TextColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.bwsDeleteField.ToolTip = "";
            this.bwsDeleteField.Click += new System.EventHandler(this.bwsDeleteField_Click);
            // 
            // bwsAddField
            // 
            this.bwsAddField.AlwaysDrawBorder = true;
            this.bwsAddField.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.bwsAddField.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsAddField.Image = Personal_Archive.Properties.Resources._24x24move_to_left;
            this.bwsAddField.Location = new System.Drawing.Point(396, 74);
            this.bwsAddField.Margin = new System.Windows.Forms.Padding(0);
            this.bwsAddField.Name = "bwsAddField";
            this.bwsAddField.Size = new System.Drawing.Size(24, 24);
            this.bwsAddField.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsAddField.TabIndex = 5;
            this.bwsAddField.TextColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.bwsAddField.ToolTip = "";
            this.bwsAddField.Click += new System.EventHandler(this.bwsAddField_Click);
            // 
            // bwsAssignSave
            // 
            this.bwsAssignSave.AlwaysDrawBorder = true;
            this.bwsAssignSave.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsAssignSave.Image = Personal_Archive.Properties.Resources._24x24save_changes;
            this.bwsAssignSave.Location = new System.Drawing.Point(12, 4);
            this.bwsAssignSave.Name = "bwsAssignSave";
            this.bwsAssignSave.Size = new System.Drawing.Size(100, 28);
            this.bwsAssignSave.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsAssignSave.TabIndex = 1;
            this.bwsAssignSave.Text = "Save";
            this.bwsAssignSave.TextColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.bwsAssignSave.ToolTip = "";
            this.bwsAssignSave.Visible = false;
            this.bwsAssignSave.Click += new System.EventHandler(this.bwsSaveFields_Click);
            // 
            // TypeManager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(794, 573);
            this.Controls.Add(this.scTypeManager);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TypeManager";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Type manager";
            this.Load += new System.EventHandler(this.TypeManager_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TypeManager_FormClosing);
            this.tmTabControl.ResumeLayout(false);
            this.tmTypePage.ResumeLayout(false);
            this.panelTitleBar.ResumeLayout(false);
            this.cmsTreeMenu.ResumeLayout(false);
            this.tmUserPage.ResumeLayout(false);
            this.tmAddFieldPanel.ResumeLayout(false);
            this.panelAddField.ResumeLayout(false);
            this.tlpAddField.ResumeLayout(false);
            this.tlpAddField.PerformLayout();
            this.tmUserPanel.ResumeLayout(false);
            this.panelUserFieldsBar.ResumeLayout(false);
            this.tmAssignPage.ResumeLayout(false);
            this.tmAssignPanel.ResumeLayout(false);
            this.panelAssignBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tmRightGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmLeftGridView)).EndInit();
            this.tcButtons.ResumeLayout(false);
            this.tpTypes.ResumeLayout(false);
            this.tpUserFields.ResumeLayout(false);
            this.tpAssignFields.ResumeLayout(false);
            this.scTypeManager.Panel1.ResumeLayout(false);
            this.scTypeManager.Panel2.ResumeLayout(false);
            this.scTypeManager.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Crownwood.DotNetMagic.Controls.TreeControl tmTreeControl;
        private Crownwood.DotNetMagic.Controls.TabControl tmTabControl;
        private Crownwood.DotNetMagic.Controls.TabPage tmTypePage;
        private Crownwood.DotNetMagic.Controls.TabPage tmUserPage;
        private Crownwood.DotNetMagic.Controls.TabPage tmAssignPage;
        private Crownwood.DotNetMagic.Controls.Node node1;
        private System.Windows.Forms.Panel tmPanel;
        private System.Windows.Forms.Panel tmUserPanel;
        private System.Windows.Forms.Panel tmAssignPanel;
        private System.Windows.Forms.ComboBox cbDocumentType;
        private PimpedButton bwsDeleteField;
        private PimpedButton bwsAddField;
        private System.Windows.Forms.Panel tmAddFieldPanel;
        private System.Windows.Forms.TableLayoutPanel tlpAddField;
        private System.Windows.Forms.Label lblUserType;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblUserAdd;
        private System.Windows.Forms.TextBox tbUserFieldName;
        private System.Windows.Forms.ComboBox cbTypeCombo;
        private PimpedButton bwsAddUserField;
        private System.Windows.Forms.Label label1;
        private PimpedButton bwsAssignSave;
        private System.Windows.Forms.DataGridView tmLeftGridView;
        private System.Windows.Forms.DataGridView tmRightGridView;
        private System.Windows.Forms.ContextMenuStrip cmsTreeMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuAdd;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuDelete;
        public System.Windows.Forms.ToolTip TypeManagerToolTip;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DeleteColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Panel panelTitleBar;
        private Crownwood.DotNetMagic.Controls.TabControl tcButtons;
        private Crownwood.DotNetMagic.Controls.TabPage tpTypes;
        private Crownwood.DotNetMagic.Controls.TabPage tpUserFields;
        private Crownwood.DotNetMagic.Controls.TabPage tpAssignFields;
        private System.Windows.Forms.SplitContainer scTypeManager;
        private System.Windows.Forms.DataGridViewCheckBoxColumn AddColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserNameColumn;
        private System.Windows.Forms.Panel panelAddField;
        private System.Windows.Forms.Label lblAddField;
        private System.Windows.Forms.Panel panelUserFieldsBar;
        private System.Windows.Forms.Label lblUserFieldsBar;
        private System.Windows.Forms.Panel panelAssignBar;
        private System.Windows.Forms.Label lblAssignBar;
        private System.Windows.Forms.Label lblTreeBar;
        private System.Windows.Forms.Button bwsUserCancel;
        private System.Windows.Forms.Button bwsTypeCancel;
        private System.Windows.Forms.Button bwsCancel;
        private System.Windows.Forms.Button bwsAddType;
        private System.Windows.Forms.Button bwsEditType;
        private System.Windows.Forms.Button bwsDeleteType;
    }
}
