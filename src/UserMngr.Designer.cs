namespace renlevik
{
partial class UserMngr {
	private System.ComponentModel.IContainer components;

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(renlevik.UserMngr));
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
		this.tmTabControl = new Crownwood.DotNetMagic.Controls.TabControl();
		this.tmUsersPage = new Crownwood.DotNetMagic.Controls.TabPage();
		this.panelUsersBar = new System.Windows.Forms.Panel();
		this.panelTitlebarCode = new System.Windows.Forms.Panel();
		this.lblUsersBar = new System.Windows.Forms.Label();
		this.bwsDeleteGroupFromUser = new renlevik.PimpedButton();
		this.bwsGroupToUser = new renlevik.PimpedButton();
		this.dgvOtherGroup = new System.Windows.Forms.DataGridView();
		this.dataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
		this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.dgvUserGroup = new System.Windows.Forms.DataGridView();
		this.dataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
		this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.dgvUsers = new System.Windows.Forms.DataGridView();
		this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.tmGroupPage = new Crownwood.DotNetMagic.Controls.TabPage();
		this.tmUserPanel = new System.Windows.Forms.Panel();
		this.panelGroupAccess = new System.Windows.Forms.Panel();
		this.lblGroupAccess = new System.Windows.Forms.Label();
		this.gbxFolderBinder = new System.Windows.Forms.GroupBox();
		this.rbtFolder = new System.Windows.Forms.RadioButton();
		this.rbtBinder = new System.Windows.Forms.RadioButton();
		this.dgvAccessLevel = new System.Windows.Forms.DataGridView();
		this.NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.cbxNoAccess = new System.Windows.Forms.DataGridViewCheckBoxColumn();
		this.cbxRead = new System.Windows.Forms.DataGridViewCheckBoxColumn();
		this.cbxAddEdit = new System.Windows.Forms.DataGridViewCheckBoxColumn();
		this.dgvGroupAccess = new System.Windows.Forms.DataGridView();
		this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.tmAssignPage = new Crownwood.DotNetMagic.Controls.TabPage();
		this.tmAssignPanel = new System.Windows.Forms.Panel();
		this.panelAssignUser = new System.Windows.Forms.Panel();
		this.lblAssignUser = new System.Windows.Forms.Label();
		this.bwsDeleteUserFromGroup = new renlevik.PimpedButton();
		this.bwsAddUserToGroup = new renlevik.PimpedButton();
		this.dgvUserOutsideGroup = new System.Windows.Forms.DataGridView();
		this.cbxUserOutside = new System.Windows.Forms.DataGridViewCheckBoxColumn();
		this.UserOutsideGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.dgvUserInGroup = new System.Windows.Forms.DataGridView();
		this.cbxUserInGroup = new System.Windows.Forms.DataGridViewCheckBoxColumn();
		this.UserInGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.dgvGroup = new System.Windows.Forms.DataGridView();
		this.Group = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.cmsTreeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.toolStripMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
		this.tcButtons = new Crownwood.DotNetMagic.Controls.TabControl();
		this.tpTypes = new Crownwood.DotNetMagic.Controls.TabPage();
		this.bwsDeleteGroup = new System.Windows.Forms.Button();
		this.bwsDeleteUser = new System.Windows.Forms.Button();
		this.bwsAddGroup = new System.Windows.Forms.Button();
		this.bwsAddUser = new System.Windows.Forms.Button();
		this.bwsEditGroup = new System.Windows.Forms.Button();
		this.bwsCancel = new System.Windows.Forms.Button();
		this.bwsEditUser = new System.Windows.Forms.Button();
		this.tpUserFields = new Crownwood.DotNetMagic.Controls.TabPage();
		this.bwsUserCancel = new renlevik.PimpedButton();
		this.tpAssignFields = new Crownwood.DotNetMagic.Controls.TabPage();
		this.bwsAssignSave = new renlevik.PimpedButton();
		this.scTypeManager = new System.Windows.Forms.SplitContainer();
		this.node1 = new Crownwood.DotNetMagic.Controls.Node();
		this.TypeManagerToolTip = new System.Windows.Forms.ToolTip(this.components);
		this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
		this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
		this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.tmTabControl.SuspendLayout();
		this.tmUsersPage.SuspendLayout();
		this.panelUsersBar.SuspendLayout();
		this.panelTitlebarCode.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dgvOtherGroup)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dgvUserGroup)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dgvUsers)).BeginInit();
		this.tmGroupPage.SuspendLayout();
		this.tmUserPanel.SuspendLayout();
		this.panelGroupAccess.SuspendLayout();
		this.gbxFolderBinder.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dgvAccessLevel)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dgvGroupAccess)).BeginInit();
		this.tmAssignPage.SuspendLayout();
		this.tmAssignPanel.SuspendLayout();
		this.panelAssignUser.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dgvUserOutsideGroup)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dgvUserInGroup)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).BeginInit();
		this.cmsTreeMenu.SuspendLayout();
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
		this.tmTabControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
		this.tmTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tmTabControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.tmTabControl.IDE2005ExtraTabInset = 1;
		this.tmTabControl.IDE2005Style = Crownwood.DotNetMagic.Controls.IDE2005Style.StandardDocument;
		this.tmTabControl.IDE2005TabJoined = false;
		this.tmTabControl.IDEPixelBorder = true;
		this.tmTabControl.Location = new System.Drawing.Point(0, 0);
		this.tmTabControl.Margin = new System.Windows.Forms.Padding(0);
		this.tmTabControl.Name = "tmTabControl";
		this.tmTabControl.OfficeDockSides = false;
		this.tmTabControl.SelectedIndex = 2;
		this.tmTabControl.ShowArrows = false;
		this.tmTabControl.ShowClose = false;
		this.tmTabControl.ShowDropSelect = false;
		this.tmTabControl.Size = new System.Drawing.Size(809, 515);
		this.tmTabControl.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
		this.tmTabControl.TabIndex = 9;
		this.tmTabControl.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
			this.tmUsersPage,
			this.tmGroupPage,
			this.tmAssignPage
		});
		this.tmTabControl.TextTips = true;
		this.tmTabControl.ToolTips = true;
		this.tmTabControl.SelectionChanged += new Crownwood.DotNetMagic.Controls.SelectTabHandler(this.tmTabControl_SelectionChanged);
		// 
		// tmUsersPage
		// 
		this.tmUsersPage.Controls.Add(this.panelUsersBar);
		this.tmUsersPage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.tmUsersPage.Image = global::Personal_Archive.Properties.Resources.tab_users;
		this.tmUsersPage.InactiveBackColor = System.Drawing.Color.Empty;
		this.tmUsersPage.InactiveTextBackColor = System.Drawing.Color.Empty;
		this.tmUsersPage.InactiveTextColor = System.Drawing.Color.Empty;
		this.tmUsersPage.Location = new System.Drawing.Point(1, 24);
		this.tmUsersPage.Margin = new System.Windows.Forms.Padding(0);
		this.tmUsersPage.Name = "tmUsersPage";
		this.tmUsersPage.SelectBackColor = System.Drawing.Color.Empty;
		this.tmUsersPage.Selected = false;
		this.tmUsersPage.SelectTextBackColor = System.Drawing.Color.Empty;
		this.tmUsersPage.SelectTextColor = System.Drawing.Color.Empty;
		this.tmUsersPage.Size = new System.Drawing.Size(807, 490);
		this.tmUsersPage.TabIndex = 4;
		this.tmUsersPage.Title = "Users";
		this.tmUsersPage.ToolTip = "Manage users";
		// 
		// panelUsersBar
		// 
		this.panelUsersBar.AutoScroll = true;
		this.panelUsersBar.BackColor = System.Drawing.Color.Transparent;
		this.panelUsersBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.panelUsersBar.Controls.Add(this.panelTitlebarCode);
		this.panelUsersBar.Controls.Add(this.bwsDeleteGroupFromUser);
		this.panelUsersBar.Controls.Add(this.bwsGroupToUser);
		this.panelUsersBar.Controls.Add(this.dgvOtherGroup);
		this.panelUsersBar.Controls.Add(this.dgvUserGroup);
		this.panelUsersBar.Controls.Add(this.dgvUsers);
		this.panelUsersBar.Location = new System.Drawing.Point(5, 5);
		this.panelUsersBar.Name = "panelUsersBar";
		this.panelUsersBar.Size = new System.Drawing.Size(797, 480);
		this.panelUsersBar.TabIndex = 2;
		// 
		// panelTitlebarCode
		// 
		this.panelTitlebarCode.BackgroundImage = Personal_Archive.Properties.Resources.panelSysBar;
		this.panelTitlebarCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.panelTitlebarCode.Controls.Add(this.lblUsersBar);
		this.panelTitlebarCode.Dock = System.Windows.Forms.DockStyle.Top;
		this.panelTitlebarCode.Location = new System.Drawing.Point(0, 0);
		this.panelTitlebarCode.Name = "panelTitlebarCode";
		this.panelTitlebarCode.Size = new System.Drawing.Size(795, 22);
		this.panelTitlebarCode.TabIndex = 18;
		// 
		// lblUsersBar
		// 
		this.lblUsersBar.BackColor = System.Drawing.Color.Transparent;
		this.lblUsersBar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblUsersBar.ForeColor = System.Drawing.Color.White;
		this.lblUsersBar.Location = new System.Drawing.Point(6, 4);
		this.lblUsersBar.Name = "lblUsersBar";
		this.lblUsersBar.Size = new System.Drawing.Size(343, 13);
		this.lblUsersBar.TabIndex = 0;
		this.lblUsersBar.Text = "Users";
		// 
		// bwsDeleteGroupFromUser
		// 
		this.bwsDeleteGroupFromUser.AlwaysDrawBorder = true;
		this.bwsDeleteGroupFromUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
		this.bwsDeleteGroupFromUser.Image = global::Personal_Archive.Properties.Resources._24x24move_to_right;
		this.bwsDeleteGroupFromUser.Location = new System.Drawing.Point(471, 59);
		this.bwsDeleteGroupFromUser.Name = "bwsDeleteGroupFromUser";
		this.bwsDeleteGroupFromUser.Size = new System.Drawing.Size(32, 32);
		this.bwsDeleteGroupFromUser.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
		this.bwsDeleteGroupFromUser.TabIndex = 17;
		this.bwsDeleteGroupFromUser.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
		this.bwsDeleteGroupFromUser.ToolTip = "";
		this.bwsDeleteGroupFromUser.Click += new System.EventHandler(this.bwsDeleteGroupFromUser_Click);
		// 
		// bwsGroupToUser
		// 
		this.bwsGroupToUser.AlwaysDrawBorder = true;
		this.bwsGroupToUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
		this.bwsGroupToUser.Image = global::Personal_Archive.Properties.Resources._24x24move_to_left;
		this.bwsGroupToUser.Location = new System.Drawing.Point(508, 59);
		this.bwsGroupToUser.Name = "bwsGroupToUser";
		this.bwsGroupToUser.Size = new System.Drawing.Size(32, 32);
		this.bwsGroupToUser.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
		this.bwsGroupToUser.TabIndex = 16;
		this.bwsGroupToUser.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
		this.bwsGroupToUser.ToolTip = "";
		this.bwsGroupToUser.Click += new System.EventHandler(this.bwsGroupToUser_Click);
		// 
		// dgvOtherGroup
		// 
		this.dgvOtherGroup.AllowUserToAddRows = false;
		this.dgvOtherGroup.BackgroundColor = System.Drawing.Color.White;
		dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
		dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
		dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.dgvOtherGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
		this.dgvOtherGroup.ColumnHeadersHeight = 33;
		this.dgvOtherGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		this.dgvOtherGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dataGridViewCheckBoxColumn4,
			this.dataGridViewTextBoxColumn7
		});
		this.dgvOtherGroup.EnableHeadersVisualStyles = false;
		this.dgvOtherGroup.Location = new System.Drawing.Point(551, 28);
		this.dgvOtherGroup.Name = "dgvOtherGroup";
		this.dgvOtherGroup.RowHeadersVisible = false;
		this.dgvOtherGroup.Size = new System.Drawing.Size(240, 434);
		this.dgvOtherGroup.TabIndex = 15;
		this.dgvOtherGroup.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOtherGroup_ColumnHeaderMouseClick);
		this.dgvOtherGroup.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvOtherGroup_CellPainting);
		// 
		// dataGridViewCheckBoxColumn4
		// 
		this.dataGridViewCheckBoxColumn4.HeaderText = "";
		this.dataGridViewCheckBoxColumn4.Name = "dataGridViewCheckBoxColumn4";
		this.dataGridViewCheckBoxColumn4.Width = 20;
		// 
		// dataGridViewTextBoxColumn7
		// 
		this.dataGridViewTextBoxColumn7.HeaderText = "Other Group";
		this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
		this.dataGridViewTextBoxColumn7.ReadOnly = true;
		this.dataGridViewTextBoxColumn7.Width = 216;
		// 
		// dgvUserGroup
		// 
		this.dgvUserGroup.AllowUserToAddRows = false;
		this.dgvUserGroup.AllowUserToDeleteRows = false;
		dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
		this.dgvUserGroup.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
		this.dgvUserGroup.BackgroundColor = System.Drawing.Color.White;
		dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
		dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
		dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.dgvUserGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
		this.dgvUserGroup.ColumnHeadersHeight = 33;
		this.dgvUserGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		this.dgvUserGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dataGridViewCheckBoxColumn3,
			this.dataGridViewTextBoxColumn6
		});
		this.dgvUserGroup.EnableHeadersVisualStyles = false;
		this.dgvUserGroup.Location = new System.Drawing.Point(225, 28);
		this.dgvUserGroup.Name = "dgvUserGroup";
		this.dgvUserGroup.RowHeadersVisible = false;
		this.dgvUserGroup.Size = new System.Drawing.Size(240, 434);
		this.dgvUserGroup.TabIndex = 12;
		this.dgvUserGroup.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvUserGroup_ColumnHeaderMouseClick);
		this.dgvUserGroup.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvUserGroup_CellPainting);
		// 
		// dataGridViewCheckBoxColumn3
		// 
		this.dataGridViewCheckBoxColumn3.HeaderText = "";
		this.dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
		this.dataGridViewCheckBoxColumn3.Width = 20;
		// 
		// dataGridViewTextBoxColumn6
		// 
		this.dataGridViewTextBoxColumn6.HeaderText = "User Group";
		this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
		this.dataGridViewTextBoxColumn6.ReadOnly = true;
		this.dataGridViewTextBoxColumn6.Width = 216;
		// 
		// dgvUsers
		// 
		this.dgvUsers.AllowUserToAddRows = false;
		this.dgvUsers.AllowUserToDeleteRows = false;
		this.dgvUsers.AllowUserToResizeRows = false;
		this.dgvUsers.BackgroundColor = System.Drawing.Color.White;
		dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
		dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
		dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.dgvUsers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
		this.dgvUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		this.dgvUsers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dataGridViewTextBoxColumn5
		});
		this.dgvUsers.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
		this.dgvUsers.EnableHeadersVisualStyles = false;
		this.dgvUsers.Location = new System.Drawing.Point(7, 28);
		this.dgvUsers.Name = "dgvUsers";
		this.dgvUsers.RowHeadersVisible = false;
		this.dgvUsers.Size = new System.Drawing.Size(210, 434);
		this.dgvUsers.TabIndex = 11;
		this.dgvUsers.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvUsers_CellPainting);
		this.dgvUsers.CurrentCellChanged += new System.EventHandler(this.dgvUsers_CurrentCellChanged);
		// 
		// dataGridViewTextBoxColumn5
		// 
		this.dataGridViewTextBoxColumn5.HeaderText = "Users";
		this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
		this.dataGridViewTextBoxColumn5.ReadOnly = true;
		this.dataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
		this.dataGridViewTextBoxColumn5.Width = 200;
		// 
		// tmGroupPage
		// 
		this.tmGroupPage.Controls.Add(this.tmUserPanel);
		this.tmGroupPage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.tmGroupPage.Image = global::Personal_Archive.Properties.Resources.tab_groups;
		this.tmGroupPage.InactiveBackColor = System.Drawing.Color.Empty;
		this.tmGroupPage.InactiveTextBackColor = System.Drawing.Color.Empty;
		this.tmGroupPage.InactiveTextColor = System.Drawing.Color.Empty;
		this.tmGroupPage.Location = new System.Drawing.Point(1, 24);
		this.tmGroupPage.Name = "tmGroupPage";
		this.tmGroupPage.SelectBackColor = System.Drawing.Color.Empty;
		this.tmGroupPage.Selected = false;
		this.tmGroupPage.SelectTextBackColor = System.Drawing.Color.Empty;
		this.tmGroupPage.SelectTextColor = System.Drawing.Color.Empty;
		this.tmGroupPage.Size = new System.Drawing.Size(807, 490);
		this.tmGroupPage.TabIndex = 5;
		this.tmGroupPage.Title = "Groups";
		this.tmGroupPage.ToolTip = "Manage groups";
		// 
		// tmUserPanel
		// 
		this.tmUserPanel.AutoScroll = true;
		this.tmUserPanel.BackColor = System.Drawing.Color.Transparent;
		this.tmUserPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.tmUserPanel.Controls.Add(this.panelGroupAccess);
		this.tmUserPanel.Controls.Add(this.gbxFolderBinder);
		this.tmUserPanel.Controls.Add(this.dgvAccessLevel);
		this.tmUserPanel.Controls.Add(this.dgvGroupAccess);
		this.tmUserPanel.Location = new System.Drawing.Point(5, 5);
		this.tmUserPanel.Name = "tmUserPanel";
		this.tmUserPanel.Size = new System.Drawing.Size(797, 480);
		this.tmUserPanel.TabIndex = 1;
		// 
		// panelGroupAccess
		// 
		this.panelGroupAccess.BackgroundImage = Personal_Archive.Properties.Resources.panelSysBar;
		this.panelGroupAccess.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.panelGroupAccess.Controls.Add(this.lblGroupAccess);
		this.panelGroupAccess.Dock = System.Windows.Forms.DockStyle.Top;
		this.panelGroupAccess.Location = new System.Drawing.Point(0, 0);
		this.panelGroupAccess.Name = "panelGroupAccess";
		this.panelGroupAccess.Size = new System.Drawing.Size(795, 22);
		this.panelGroupAccess.TabIndex = 16;
		// 
		// lblGroupAccess
		// 
		this.lblGroupAccess.BackColor = System.Drawing.Color.Transparent;
		this.lblGroupAccess.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblGroupAccess.ForeColor = System.Drawing.Color.White;
		this.lblGroupAccess.Location = new System.Drawing.Point(6, 4);
		this.lblGroupAccess.Name = "lblGroupAccess";
		this.lblGroupAccess.Size = new System.Drawing.Size(343, 13);
		this.lblGroupAccess.TabIndex = 0;
		this.lblGroupAccess.Text = "Groups";
		// 
		// gbxFolderBinder
		// 
		this.gbxFolderBinder.Controls.Add(this.rbtFolder);
		this.gbxFolderBinder.Controls.Add(this.rbtBinder);
		this.gbxFolderBinder.Location = new System.Drawing.Point(26, 155);
		this.gbxFolderBinder.Name = "gbxFolderBinder";
		this.gbxFolderBinder.Size = new System.Drawing.Size(274, 46);
		this.gbxFolderBinder.TabIndex = 15;
		this.gbxFolderBinder.TabStop = false;
		this.gbxFolderBinder.Text = "Select binder or folder";
		this.gbxFolderBinder.Visible = false;
		// 
		// rbtFolder
		// 
		this.rbtFolder.AutoSize = true;
		this.rbtFolder.Location = new System.Drawing.Point(155, 20);
		this.rbtFolder.Name = "rbtFolder";
		this.rbtFolder.Size = new System.Drawing.Size(55, 17);
		this.rbtFolder.TabIndex = 14;
		this.rbtFolder.TabStop = true;
		this.rbtFolder.Text = "Folder";
		this.rbtFolder.UseVisualStyleBackColor = true;
		this.rbtFolder.Visible = false;
		// 
		// rbtBinder
		// 
		this.rbtBinder.AutoSize = true;
		this.rbtBinder.Location = new System.Drawing.Point(50, 20);
		this.rbtBinder.Name = "rbtBinder";
		this.rbtBinder.Size = new System.Drawing.Size(55, 17);
		this.rbtBinder.TabIndex = 13;
		this.rbtBinder.TabStop = true;
		this.rbtBinder.Text = "Binder";
		this.rbtBinder.UseVisualStyleBackColor = true;
		this.rbtBinder.Visible = false;
		this.rbtBinder.CheckedChanged += new System.EventHandler(this.rbtBinder_CheckedChanged);
		// 
		// dgvAccessLevel
		// 
		this.dgvAccessLevel.AllowUserToAddRows = false;
		this.dgvAccessLevel.AllowUserToDeleteRows = false;
		this.dgvAccessLevel.AllowUserToResizeRows = false;
		this.dgvAccessLevel.BackgroundColor = System.Drawing.Color.White;
		dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
		dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
		dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.dgvAccessLevel.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
		this.dgvAccessLevel.ColumnHeadersHeight = 35;
		this.dgvAccessLevel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		this.dgvAccessLevel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.NAME,
			this.dataGridViewTextBoxColumn4,
			this.cbxNoAccess,
			this.cbxRead,
			this.cbxAddEdit
		});
		this.dgvAccessLevel.EnableHeadersVisualStyles = false;
		this.dgvAccessLevel.Location = new System.Drawing.Point(261, 28);
		this.dgvAccessLevel.Name = "dgvAccessLevel";
		this.dgvAccessLevel.RowHeadersVisible = false;
		dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.dgvAccessLevel.RowsDefaultCellStyle = dataGridViewCellStyle6;
		this.dgvAccessLevel.Size = new System.Drawing.Size(514, 434);
		this.dgvAccessLevel.TabIndex = 12;
		this.dgvAccessLevel.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAccessLevel_CellMouseClick);
		this.dgvAccessLevel.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAccessLevel_ColumnHeaderMouseClick);
		this.dgvAccessLevel.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvAccessLevel_CellPainting);
		// 
		// NAME
		// 
		this.NAME.Frozen = true;
		this.NAME.HeaderText = "NAME";
		this.NAME.Name = "NAME";
		this.NAME.Visible = false;
		// 
		// dataGridViewTextBoxColumn4
		// 
		this.dataGridViewTextBoxColumn4.Frozen = true;
		this.dataGridViewTextBoxColumn4.HeaderText = "Folder/Binder";
		this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
		this.dataGridViewTextBoxColumn4.ReadOnly = true;
		this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
		this.dataGridViewTextBoxColumn4.Width = 200;
		// 
		// cbxNoAccess
		// 
		this.cbxNoAccess.HeaderText = "";
		this.cbxNoAccess.Name = "cbxNoAccess";
		this.cbxNoAccess.Width = 103;
		// 
		// cbxRead
		// 
		this.cbxRead.HeaderText = "";
		this.cbxRead.Name = "cbxRead";
		this.cbxRead.Width = 103;
		// 
		// cbxAddEdit
		// 
		this.cbxAddEdit.HeaderText = "";
		this.cbxAddEdit.Name = "cbxAddEdit";
		this.cbxAddEdit.Width = 104;
		// 
		// dgvGroupAccess
		// 
		this.dgvGroupAccess.AllowUserToAddRows = false;
		this.dgvGroupAccess.AllowUserToDeleteRows = false;
		this.dgvGroupAccess.AllowUserToResizeRows = false;
		this.dgvGroupAccess.BackgroundColor = System.Drawing.Color.White;
		dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
		dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
		dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.dgvGroupAccess.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
		this.dgvGroupAccess.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		this.dgvGroupAccess.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dataGridViewTextBoxColumn3
		});
		this.dgvGroupAccess.EnableHeadersVisualStyles = false;
		this.dgvGroupAccess.Location = new System.Drawing.Point(17, 28);
		this.dgvGroupAccess.Name = "dgvGroupAccess";
		this.dgvGroupAccess.RowHeadersVisible = false;
		this.dgvGroupAccess.Size = new System.Drawing.Size(212, 434);
		this.dgvGroupAccess.TabIndex = 11;
		this.dgvGroupAccess.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvGroupAccess_CellPainting);
		this.dgvGroupAccess.CurrentCellChanged += new System.EventHandler(this.dgvGroupAccess_CurrentCellChanged);
		// 
		// dataGridViewTextBoxColumn3
		// 
		this.dataGridViewTextBoxColumn3.HeaderText = "Group";
		this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
		this.dataGridViewTextBoxColumn3.ReadOnly = true;
		this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
		this.dataGridViewTextBoxColumn3.Width = 190;
		// 
		// tmAssignPage
		// 
		this.tmAssignPage.Controls.Add(this.tmAssignPanel);
		this.tmAssignPage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.tmAssignPage.Image = global::Personal_Archive.Properties.Resources.tab_assign;
		this.tmAssignPage.InactiveBackColor = System.Drawing.Color.Empty;
		this.tmAssignPage.InactiveTextBackColor = System.Drawing.Color.Empty;
		this.tmAssignPage.InactiveTextColor = System.Drawing.Color.Empty;
		this.tmAssignPage.Location = new System.Drawing.Point(1, 24);
		this.tmAssignPage.Name = "tmAssignPage";
		this.tmAssignPage.SelectBackColor = System.Drawing.Color.Empty;
		this.tmAssignPage.SelectTextBackColor = System.Drawing.Color.Empty;
		this.tmAssignPage.SelectTextColor = System.Drawing.Color.Empty;
		this.tmAssignPage.Size = new System.Drawing.Size(807, 490);
		this.tmAssignPage.TabIndex = 6;
		this.tmAssignPage.Title = "Assign users";
		this.tmAssignPage.ToolTip = "Assign users to group";
		// 
		// tmAssignPanel
		// 
		this.tmAssignPanel.BackColor = System.Drawing.Color.Transparent;
		this.tmAssignPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.tmAssignPanel.Controls.Add(this.panelAssignUser);
		this.tmAssignPanel.Controls.Add(this.bwsDeleteUserFromGroup);
		this.tmAssignPanel.Controls.Add(this.bwsAddUserToGroup);
		this.tmAssignPanel.Controls.Add(this.dgvUserOutsideGroup);
		this.tmAssignPanel.Controls.Add(this.dgvUserInGroup);
		this.tmAssignPanel.Controls.Add(this.dgvGroup);
		this.tmAssignPanel.Location = new System.Drawing.Point(5, 5);
		this.tmAssignPanel.Margin = new System.Windows.Forms.Padding(0);
		this.tmAssignPanel.Name = "tmAssignPanel";
		this.tmAssignPanel.Size = new System.Drawing.Size(797, 480);
		this.tmAssignPanel.TabIndex = 0;
		// 
		// panelAssignUser
		// 
		this.panelAssignUser.BackgroundImage = Personal_Archive.Properties.Resources.panelSysBar;
		this.panelAssignUser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.panelAssignUser.Controls.Add(this.lblAssignUser);
		this.panelAssignUser.Dock = System.Windows.Forms.DockStyle.Top;
		this.panelAssignUser.Location = new System.Drawing.Point(0, 0);
		this.panelAssignUser.Name = "panelAssignUser";
		this.panelAssignUser.Size = new System.Drawing.Size(795, 22);
		this.panelAssignUser.TabIndex = 15;
		// 
		// lblAssignUser
		// 
		this.lblAssignUser.BackColor = System.Drawing.Color.Transparent;
		this.lblAssignUser.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblAssignUser.ForeColor = System.Drawing.Color.White;
		this.lblAssignUser.Location = new System.Drawing.Point(6, 4);
		this.lblAssignUser.Name = "lblAssignUser";
		this.lblAssignUser.Size = new System.Drawing.Size(343, 13);
		this.lblAssignUser.TabIndex = 0;
		this.lblAssignUser.Text = "AssignUser";
		// 
		// bwsDeleteUserFromGroup
		// 
		this.bwsDeleteUserFromGroup.AlwaysDrawBorder = true;
		this.bwsDeleteUserFromGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
		this.bwsDeleteUserFromGroup.Image = global::Personal_Archive.Properties.Resources._24x24move_to_right;
		this.bwsDeleteUserFromGroup.Location = new System.Drawing.Point(477, 60);
		this.bwsDeleteUserFromGroup.Name = "bwsDeleteUserFromGroup";
		this.bwsDeleteUserFromGroup.Size = new System.Drawing.Size(32, 32);
		this.bwsDeleteUserFromGroup.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
		this.bwsDeleteUserFromGroup.TabIndex = 14;
		this.bwsDeleteUserFromGroup.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
		this.bwsDeleteUserFromGroup.ToolTip = "";
		this.bwsDeleteUserFromGroup.Click += new System.EventHandler(this.bwsDeleteUserFromGroup_Click);
		// 
		// bwsAddUserToGroup
		// 
		this.bwsAddUserToGroup.AlwaysDrawBorder = true;
		this.bwsAddUserToGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
		this.bwsAddUserToGroup.Image = global::Personal_Archive.Properties.Resources._24x24move_to_left;
		this.bwsAddUserToGroup.Location = new System.Drawing.Point(515, 60);
		this.bwsAddUserToGroup.Name = "bwsAddUserToGroup";
		this.bwsAddUserToGroup.Size = new System.Drawing.Size(32, 32);
		this.bwsAddUserToGroup.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
		this.bwsAddUserToGroup.TabIndex = 13;
		this.bwsAddUserToGroup.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
		this.bwsAddUserToGroup.ToolTip = "";
		this.bwsAddUserToGroup.Click += new System.EventHandler(this.bwsAddUserToGroup_Click);
		// 
		// dgvUserOutsideGroup
		// 
		this.dgvUserOutsideGroup.AllowUserToAddRows = false;
		this.dgvUserOutsideGroup.BackgroundColor = System.Drawing.Color.White;
		dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
		dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
		dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
		dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.dgvUserOutsideGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
		this.dgvUserOutsideGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		this.dgvUserOutsideGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.cbxUserOutside,
			this.UserOutsideGroup
		});
		this.dgvUserOutsideGroup.EnableHeadersVisualStyles = false;
		this.dgvUserOutsideGroup.Location = new System.Drawing.Point(566, 28);
		this.dgvUserOutsideGroup.Name = "dgvUserOutsideGroup";
		this.dgvUserOutsideGroup.RowHeadersVisible = false;
		this.dgvUserOutsideGroup.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
		this.dgvUserOutsideGroup.Size = new System.Drawing.Size(217, 434);
		this.dgvUserOutsideGroup.TabIndex = 12;
		this.dgvUserOutsideGroup.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvUserOutsideGroup_ColumnHeaderMouseClick);
		this.dgvUserOutsideGroup.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvUserOutsideGroup_CellPainting);
		// 
		// cbxUserOutside
		// 
		dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
		dataGridViewCellStyle9.ForeColor = System.Drawing.Color.White;
		dataGridViewCellStyle9.NullValue = false;
		this.cbxUserOutside.DefaultCellStyle = dataGridViewCellStyle9;
		this.cbxUserOutside.HeaderText = "";
		this.cbxUserOutside.Name = "cbxUserOutside";
		this.cbxUserOutside.Width = 20;
		// 
		// UserOutsideGroup
		// 
		dataGridViewCellStyle10.ForeColor = System.Drawing.Color.White;
		this.UserOutsideGroup.DefaultCellStyle = dataGridViewCellStyle10;
		this.UserOutsideGroup.HeaderText = "User Outside Group";
		this.UserOutsideGroup.Name = "UserOutsideGroup";
		this.UserOutsideGroup.ReadOnly = true;
		this.UserOutsideGroup.Width = 190;
		// 
		// dgvUserInGroup
		// 
		this.dgvUserInGroup.AllowUserToAddRows = false;
		this.dgvUserInGroup.AllowUserToDeleteRows = false;
		this.dgvUserInGroup.BackgroundColor = System.Drawing.Color.White;
		dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
		dataGridViewCellStyle11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		dataGridViewCellStyle11.ForeColor = System.Drawing.Color.White;
		dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.dgvUserInGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
		this.dgvUserInGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		this.dgvUserInGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.cbxUserInGroup,
			this.UserInGroup
		});
		this.dgvUserInGroup.EnableHeadersVisualStyles = false;
		this.dgvUserInGroup.Location = new System.Drawing.Point(232, 28);
		this.dgvUserInGroup.Name = "dgvUserInGroup";
		this.dgvUserInGroup.RowHeadersVisible = false;
		this.dgvUserInGroup.Size = new System.Drawing.Size(225, 434);
		this.dgvUserInGroup.TabIndex = 11;
		this.dgvUserInGroup.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvUserInGroup_ColumnHeaderMouseClick);
		this.dgvUserInGroup.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvUserInGroup_CellPainting);
		// 
		// cbxUserInGroup
		// 
		this.cbxUserInGroup.HeaderText = "";
		this.cbxUserInGroup.Name = "cbxUserInGroup";
		this.cbxUserInGroup.Width = 20;
		// 
		// UserInGroup
		// 
		this.UserInGroup.HeaderText = "User In Group";
		this.UserInGroup.Name = "UserInGroup";
		this.UserInGroup.ReadOnly = true;
		this.UserInGroup.Width = 200;
		// 
		// dgvGroup
		// 
		this.dgvGroup.AllowUserToAddRows = false;
		this.dgvGroup.AllowUserToDeleteRows = false;
		this.dgvGroup.AllowUserToResizeRows = false;
		this.dgvGroup.BackgroundColor = System.Drawing.Color.White;
		dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
		dataGridViewCellStyle12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		dataGridViewCellStyle12.ForeColor = System.Drawing.Color.White;
		dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.dgvGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
		this.dgvGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		this.dgvGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Group
		});
		this.dgvGroup.EnableHeadersVisualStyles = false;
		this.dgvGroup.Location = new System.Drawing.Point(7, 28);
		this.dgvGroup.Name = "dgvGroup";
		this.dgvGroup.RowHeadersVisible = false;
		this.dgvGroup.Size = new System.Drawing.Size(212, 434);
		this.dgvGroup.TabIndex = 10;
		this.dgvGroup.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvGroup_CellPainting);
		this.dgvGroup.CurrentCellChanged += new System.EventHandler(this.dgvGroup_CurrentCellChanged);
		// 
		// Group
		// 
		this.Group.HeaderText = "Group";
		this.Group.Name = "Group";
		this.Group.ReadOnly = true;
		this.Group.Resizable = System.Windows.Forms.DataGridViewTriState.False;
		this.Group.Width = 190;
		// 
		// cmsTreeMenu
		// 
		this.cmsTreeMenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.cmsTreeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuAdd,
			this.toolStripMenuEdit,
			this.toolStripMenuDelete
		});
		this.cmsTreeMenu.Name = "cmsTreeMenu";
		this.cmsTreeMenu.Size = new System.Drawing.Size(174, 70);
		// 
		// toolStripMenuAdd
		// 
		this.toolStripMenuAdd.Name = "toolStripMenuAdd";
		this.toolStripMenuAdd.Size = new System.Drawing.Size(173, 22);
		this.toolStripMenuAdd.Text = "Add new type";
		// 
		// toolStripMenuEdit
		// 
		this.toolStripMenuEdit.Name = "toolStripMenuEdit";
		this.toolStripMenuEdit.Size = new System.Drawing.Size(173, 22);
		this.toolStripMenuEdit.Text = "Edit type";
		// 
		// toolStripMenuDelete
		// 
		this.toolStripMenuDelete.Name = "toolStripMenuDelete";
		this.toolStripMenuDelete.Size = new System.Drawing.Size(173, 22);
		this.toolStripMenuDelete.Text = "Delete selected type";
		// 
		// tcButtons
		// 
		this.tcButtons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
		this.tcButtons.HideTabsMode = Crownwood.DotNetMagic.Controls.HideTabsModes.HideAlways;
		this.tcButtons.Location = new System.Drawing.Point(1, 6);
		this.tcButtons.Name = "tcButtons";
		this.tcButtons.OfficeDockSides = false;
		this.tcButtons.SelectedIndex = 0;
		this.tcButtons.ShowDropSelect = false;
		this.tcButtons.Size = new System.Drawing.Size(807, 37);
		this.tcButtons.TabIndex = 10;
		this.tcButtons.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
			this.tpTypes,
			this.tpUserFields,
			this.tpAssignFields
		});
		this.tcButtons.TextTips = true;
		// 
		// tpTypes
		// 
		this.tpTypes.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
		this.tpTypes.Controls.Add(this.bwsDeleteGroup);
		this.tpTypes.Controls.Add(this.bwsDeleteUser);
		this.tpTypes.Controls.Add(this.bwsAddGroup);
		this.tpTypes.Controls.Add(this.bwsAddUser);
		this.tpTypes.Controls.Add(this.bwsEditGroup);
		this.tpTypes.Controls.Add(this.bwsCancel);
		this.tpTypes.Controls.Add(this.bwsEditUser);
		this.tpTypes.InactiveBackColor = System.Drawing.Color.Empty;
		this.tpTypes.InactiveTextBackColor = System.Drawing.Color.Empty;
		this.tpTypes.InactiveTextColor = System.Drawing.Color.Empty;
		this.tpTypes.Location = new System.Drawing.Point(1, 1);
		this.tpTypes.Name = "tpTypes";
		this.tpTypes.SelectBackColor = System.Drawing.Color.Empty;
		this.tpTypes.SelectTextBackColor = System.Drawing.Color.Empty;
		this.tpTypes.SelectTextColor = System.Drawing.Color.Empty;
		this.tpTypes.Size = new System.Drawing.Size(805, 35);
		this.tpTypes.TabIndex = 4;
		this.tpTypes.Title = "Types";
		this.tpTypes.ToolTip = "";
		// 
		// bwsDeleteGroup
		// 
		this.bwsDeleteGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(213)))), ((int)(((byte)(218)))));
		this.bwsDeleteGroup.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
		this.bwsDeleteGroup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.bwsDeleteGroup.Font = new System.Drawing.Font("Tahoma", 9F);
		this.bwsDeleteGroup.ForeColor = System.Drawing.Color.White;
		this.bwsDeleteGroup.Image = global::Personal_Archive.Properties.Resources.btn_usersDel;
		this.bwsDeleteGroup.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.bwsDeleteGroup.Location = new System.Drawing.Point(305, 1);
		this.bwsDeleteGroup.Name = "bwsDeleteGroup";
		this.bwsDeleteGroup.Size = new System.Drawing.Size(152, 34);
		this.bwsDeleteGroup.TabIndex = 21;
		this.bwsDeleteGroup.Text = "   Usuń grupę";
		this.bwsDeleteGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.bwsDeleteGroup.UseVisualStyleBackColor = false;
		this.bwsDeleteGroup.Click += new System.EventHandler(this.bwsDeleteGroup_Click);
		// 
		// bwsDeleteUser
		// 
		this.bwsDeleteUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(213)))), ((int)(((byte)(218)))));
		this.bwsDeleteUser.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
		this.bwsDeleteUser.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.bwsDeleteUser.Font = new System.Drawing.Font("Tahoma", 9F);
		this.bwsDeleteUser.ForeColor = System.Drawing.Color.White;
		this.bwsDeleteUser.Image = global::Personal_Archive.Properties.Resources.btn_userDel;
		this.bwsDeleteUser.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.bwsDeleteUser.Location = new System.Drawing.Point(305, 1);
		this.bwsDeleteUser.Name = "bwsDeleteUser";
		this.bwsDeleteUser.Size = new System.Drawing.Size(152, 34);
		this.bwsDeleteUser.TabIndex = 24;
		this.bwsDeleteUser.Text = "   Usuń użytkownika";
		this.bwsDeleteUser.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.bwsDeleteUser.UseVisualStyleBackColor = false;
		this.bwsDeleteUser.Click += new System.EventHandler(this.bwsDeleteUser_Click);
		// 
		// bwsAddGroup
		// 
		this.bwsAddGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(213)))), ((int)(((byte)(218)))));
		this.bwsAddGroup.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
		this.bwsAddGroup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.bwsAddGroup.Font = new System.Drawing.Font("Tahoma", 9F);
		this.bwsAddGroup.ForeColor = System.Drawing.Color.White;
		this.bwsAddGroup.Image = global::Personal_Archive.Properties.Resources.btn_usersAdd;
		this.bwsAddGroup.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.bwsAddGroup.Location = new System.Drawing.Point(0, 1);
		this.bwsAddGroup.Name = "bwsAddGroup";
		this.bwsAddGroup.Size = new System.Drawing.Size(152, 34);
		this.bwsAddGroup.TabIndex = 19;
		this.bwsAddGroup.Text = "   Dodaj grupę";
		this.bwsAddGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.bwsAddGroup.UseVisualStyleBackColor = false;
		this.bwsAddGroup.Click += new System.EventHandler(this.bwsAddGroup_Click);
		// 
		// bwsAddUser
		// 
		this.bwsAddUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(213)))), ((int)(((byte)(218)))));
		this.bwsAddUser.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
		this.bwsAddUser.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.bwsAddUser.Font = new System.Drawing.Font("Tahoma", 9F);
		this.bwsAddUser.ForeColor = System.Drawing.Color.White;
		this.bwsAddUser.Image = global::Personal_Archive.Properties.Resources.btn_userAdd;
		this.bwsAddUser.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.bwsAddUser.Location = new System.Drawing.Point(0, 1);
		this.bwsAddUser.Name = "bwsAddUser";
		this.bwsAddUser.Size = new System.Drawing.Size(152, 34);
		this.bwsAddUser.TabIndex = 22;
		this.bwsAddUser.Text = "   Dodaj użytkownika";
		this.bwsAddUser.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.bwsAddUser.UseVisualStyleBackColor = false;
		this.bwsAddUser.Click += new System.EventHandler(this.bwsAddUser_Click);
		// 
		// bwsEditGroup
		// 
		this.bwsEditGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(213)))), ((int)(((byte)(218)))));
		this.bwsEditGroup.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
		this.bwsEditGroup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.bwsEditGroup.Font = new System.Drawing.Font("Tahoma", 9F);
		this.bwsEditGroup.ForeColor = System.Drawing.Color.White;
		this.bwsEditGroup.Image = global::Personal_Archive.Properties.Resources.btn_usersEdit;
		this.bwsEditGroup.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.bwsEditGroup.Location = new System.Drawing.Point(152, 1);
		this.bwsEditGroup.Name = "bwsEditGroup";
		this.bwsEditGroup.Size = new System.Drawing.Size(152, 34);
		this.bwsEditGroup.TabIndex = 20;
		this.bwsEditGroup.Text = "   Edytuj grupę";
		this.bwsEditGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.bwsEditGroup.UseVisualStyleBackColor = false;
		this.bwsEditGroup.Click += new System.EventHandler(this.bwsEditGroup_Click);
		// 
		// bwsCancel
		// 
		this.bwsCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(213)))), ((int)(((byte)(218)))));
		this.bwsCancel.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
		this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F);
		this.bwsCancel.ForeColor = System.Drawing.Color.White;
		this.bwsCancel.Image = global::Personal_Archive.Properties.Resources.btn_cancel;
		this.bwsCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.bwsCancel.Location = new System.Drawing.Point(653, 1);
		this.bwsCancel.Name = "bwsCancel";
		this.bwsCancel.Size = new System.Drawing.Size(152, 34);
		this.bwsCancel.TabIndex = 18;
		this.bwsCancel.Text = "   Cancel";
		this.bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.bwsCancel.UseVisualStyleBackColor = false;
		this.bwsCancel.Click += new System.EventHandler(this.bwsTypeCancel_Click);
		// 
		// bwsEditUser
		// 
		this.bwsEditUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(213)))), ((int)(((byte)(218)))));
		this.bwsEditUser.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
		this.bwsEditUser.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.bwsEditUser.Font = new System.Drawing.Font("Tahoma", 9F);
		this.bwsEditUser.ForeColor = System.Drawing.Color.White;
		this.bwsEditUser.Image = global::Personal_Archive.Properties.Resources.btn_userEdit;
		this.bwsEditUser.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.bwsEditUser.Location = new System.Drawing.Point(153, 1);
		this.bwsEditUser.Name = "bwsEditUser";
		this.bwsEditUser.Size = new System.Drawing.Size(152, 34);
		this.bwsEditUser.TabIndex = 23;
		this.bwsEditUser.Text = "  Edytuj użytkownika";
		this.bwsEditUser.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.bwsEditUser.UseVisualStyleBackColor = false;
		this.bwsEditUser.Click += new System.EventHandler(this.bwsEditUser_Click);
		// 
		// tpUserFields
		// 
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
		this.tpUserFields.Size = new System.Drawing.Size(805, 35);
		this.tpUserFields.TabIndex = 5;
		this.tpUserFields.Title = "UserFields";
		this.tpUserFields.ToolTip = "";
		// 
		// bwsUserCancel
		// 
		this.bwsUserCancel.AlwaysDrawBorder = true;
		this.bwsUserCancel.Image = global::Personal_Archive.Properties.Resources._24x24cancel;
		this.bwsUserCancel.Location = new System.Drawing.Point(664, 4);
		this.bwsUserCancel.Name = "bwsUserCancel";
		this.bwsUserCancel.Size = new System.Drawing.Size(100, 28);
		this.bwsUserCancel.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
		this.bwsUserCancel.TabIndex = 0;
		this.bwsUserCancel.Text = "Cancel";
		this.bwsUserCancel.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
		this.bwsUserCancel.ToolTip = "";
		// 
		// tpAssignFields
		// 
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
		this.tpAssignFields.Size = new System.Drawing.Size(805, 35);
		this.tpAssignFields.TabIndex = 6;
		this.tpAssignFields.Title = "AssignFields";
		this.tpAssignFields.ToolTip = "";
		// 
		// bwsAssignSave
		// 
		this.bwsAssignSave.AlwaysDrawBorder = true;
		this.bwsAssignSave.Image = global::Personal_Archive.Properties.Resources._24x24save_changes;
		this.bwsAssignSave.Location = new System.Drawing.Point(12, 4);
		this.bwsAssignSave.Name = "bwsAssignSave";
		this.bwsAssignSave.Size = new System.Drawing.Size(100, 28);
		this.bwsAssignSave.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
		this.bwsAssignSave.TabIndex = 1;
		this.bwsAssignSave.Text = "Save";
		this.bwsAssignSave.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
		this.bwsAssignSave.ToolTip = "";
		this.bwsAssignSave.Visible = false;
		// 
		// scTypeManager
		// 
		this.scTypeManager.Dock = System.Windows.Forms.DockStyle.Fill;
		this.scTypeManager.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
		this.scTypeManager.IsSplitterFixed = true;
		this.scTypeManager.Location = new System.Drawing.Point(8, 8);
		this.scTypeManager.Name = "scTypeManager";
		this.scTypeManager.Orientation = System.Windows.Forms.Orientation.Horizontal;
		// 
		// scTypeManager.Panel1
		// 
		this.scTypeManager.Panel1.Controls.Add(this.tmTabControl);
		// 
		// scTypeManager.Panel2
		// 
		this.scTypeManager.Panel2.Controls.Add(this.tcButtons);
		this.scTypeManager.Size = new System.Drawing.Size(809, 570);
		this.scTypeManager.SplitterDistance = 515;
		this.scTypeManager.TabIndex = 11;
		this.scTypeManager.TabStop = false;
		// 
		// node1
		// 
		this.node1.Checked = false;
		this.node1.Icon = ((System.Drawing.Icon)(resources.GetObject("node1.Icon")));
		this.node1.NodeFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.node1.SelectedIcon = ((System.Drawing.Icon)(resources.GetObject("node1.SelectedIcon")));
		this.node1.Text = "Document types";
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
		dataGridViewCellStyle13.NullValue = "False";
		this.dataGridViewCheckBoxColumn2.DefaultCellStyle = dataGridViewCellStyle13;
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
		// UserMngr
		// 
		this.AcceptButton = this.bwsAddGroup;
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.AutoScroll = true;
		this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
		this.CancelButton = this.bwsCancel;
		this.ClientSize = new System.Drawing.Size(825, 586);
		this.Controls.Add(this.scTypeManager);
		this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "UserMngr";
		this.Padding = new System.Windows.Forms.Padding(8);
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Manage users, groups and access";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserMngr_FormClosing);
		this.tmTabControl.ResumeLayout(false);
		this.tmUsersPage.ResumeLayout(false);
		this.panelUsersBar.ResumeLayout(false);
		this.panelTitlebarCode.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.dgvOtherGroup)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dgvUserGroup)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dgvUsers)).EndInit();
		this.tmGroupPage.ResumeLayout(false);
		this.tmUserPanel.ResumeLayout(false);
		this.panelGroupAccess.ResumeLayout(false);
		this.gbxFolderBinder.ResumeLayout(false);
		this.gbxFolderBinder.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.dgvAccessLevel)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dgvGroupAccess)).EndInit();
		this.tmAssignPage.ResumeLayout(false);
		this.tmAssignPanel.ResumeLayout(false);
		this.panelAssignUser.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.dgvUserOutsideGroup)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dgvUserInGroup)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).EndInit();
		this.cmsTreeMenu.ResumeLayout(false);
		this.tcButtons.ResumeLayout(false);
		this.tpTypes.ResumeLayout(false);
		this.tpUserFields.ResumeLayout(false);
		this.tpAssignFields.ResumeLayout(false);
		this.scTypeManager.Panel1.ResumeLayout(false);
		this.scTypeManager.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.scTypeManager)).EndInit();
		this.scTypeManager.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	#region Fields

	// stores the folders and binders for which there is no access, key - name shown in the grid row, value - name in database
	System.Collections.Generic.Dictionary<string, string> dctFolBinNoAccess = new

	System.Collections.Generic.Dictionary<string, string>();
	// stores the folders and binders for which there is access, key - name shown in the grid row, value - name in database
	System.Collections.Generic.Dictionary<string, string> dctFolBinAccess = new System.Collections.Generic.Dictionary<

	string, string>();
	private Crownwood.DotNetMagic.Controls.TabControl tmTabControl;
	private Crownwood.DotNetMagic.Controls.TabPage tmUsersPage;
	private Crownwood.DotNetMagic.Controls.TabPage tmGroupPage;
	private Crownwood.DotNetMagic.Controls.TabPage tmAssignPage;
	private Crownwood.DotNetMagic.Controls.Node node1;
	// TreeControl to locate nodes from Tree to check if read only needed
	Crownwood.DotNetMagic.Controls.TreeControl treeControl = new	Crownwood.DotNetMagic.Controls.TreeControl();
	private System.Windows.Forms.Panel tmUserPanel;
	private System.Windows.Forms.Panel tmAssignPanel;
	private PimpedButton bwsAssignSave;
	private PimpedButton bwsUserCancel;
	private System.Windows.Forms.ContextMenuStrip cmsTreeMenu;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuAdd;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuEdit;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuDelete;
	public System.Windows.Forms.ToolTip TypeManagerToolTip;
	private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
	private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
	private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
	private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

	System.Collections.Generic.List<string[]> lstAddListValues = new System.Collections.Generic.List<string[]>();
	System.Collections.Generic.List<int> lstDefaultValue = new System.Collections.Generic.List<int>();

	System.Collections.Generic.List<FieldsListRow> lstFieldsList = new System.Collections.Generic.List<FieldsListRow>();
	System.Collections.Generic.List<string> sRightFields = new System.Collections.Generic.List<string>();
	System.Collections.Generic.List<string> sLeftFields = new System.Collections.Generic.List<string>();

	private Crownwood.DotNetMagic.Controls.TabControl tcButtons;
	private Crownwood.DotNetMagic.Controls.TabPage tpTypes;
	private Crownwood.DotNetMagic.Controls.TabPage tpUserFields;
	private Crownwood.DotNetMagic.Controls.TabPage tpAssignFields;
	private System.Windows.Forms.SplitContainer scTypeManager;
	private PimpedButton bwsDeleteUserFromGroup;
	private PimpedButton bwsAddUserToGroup;
	private System.Windows.Forms.DataGridView dgvUserOutsideGroup;
	private System.Windows.Forms.DataGridView dgvUserInGroup;
	private System.Windows.Forms.DataGridView dgvGroup;
	private System.Windows.Forms.Panel panelUsersBar;
	private System.Windows.Forms.DataGridView dgvGroupAccess;
	private System.Windows.Forms.DataGridView dgvAccessLevel;
	private System.Windows.Forms.RadioButton rbtFolder;
	private System.Windows.Forms.RadioButton rbtBinder;
	private System.Windows.Forms.GroupBox gbxFolderBinder;
	private PimpedButton bwsDeleteGroupFromUser;
	private PimpedButton bwsGroupToUser;
	private System.Windows.Forms.DataGridView dgvOtherGroup;
	private System.Windows.Forms.DataGridView dgvUserGroup;
	private System.Windows.Forms.DataGridView dgvUsers;
	private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn4;
	private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
	private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
	private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
	private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
	private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
	private System.Windows.Forms.DataGridViewCheckBoxColumn cbxUserInGroup;
	private System.Windows.Forms.DataGridViewTextBoxColumn UserInGroup;
	private System.Windows.Forms.DataGridViewTextBoxColumn Group;
	private System.Windows.Forms.Button bwsCancel;
	private System.Windows.Forms.Panel panelTitlebarCode;
	private System.Windows.Forms.Label lblUsersBar;
	private System.Windows.Forms.Panel panelGroupAccess;
	private System.Windows.Forms.Label lblGroupAccess;
	private System.Windows.Forms.Panel panelAssignUser;
	private System.Windows.Forms.Label lblAssignUser;
	private System.Windows.Forms.DataGridViewCheckBoxColumn cbxUserOutside;
	private System.Windows.Forms.DataGridViewTextBoxColumn UserOutsideGroup;
	private System.Windows.Forms.Button bwsAddGroup;
	private System.Windows.Forms.Button bwsEditGroup;
	private System.Windows.Forms.Button bwsDeleteGroup;
	private System.Windows.Forms.Button bwsAddUser;
	private System.Windows.Forms.Button bwsEditUser;
	private System.Windows.Forms.Button bwsDeleteUser;
	private System.Windows.Forms.DataGridViewTextBoxColumn NAME;
	private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
	private System.Windows.Forms.DataGridViewCheckBoxColumn cbxNoAccess;
	private System.Windows.Forms.DataGridViewCheckBoxColumn cbxRead;
	private System.Windows.Forms.DataGridViewCheckBoxColumn cbxAddEdit;
	// stores users which are in the selected group
	System.Collections.Generic.List<string> lstUserInGroup;

	private System.Drawing.Font fontForm;
	private DGVColumnHeader dgvColumnHeader;
	private DGVColumnHeader dgvColumnHeader2;
	private DGVColumnHeader dgvColumnHeaderUser1;
	private DGVColumnHeader dgvColumnHeaderUser2;
	private DGVColumnHeaderText dgvColumnHeaderText1;
	private DGVColumnHeaderText dgvColumnHeaderText2;
	private DGVColumnHeaderText dgvColumnHeaderText3;
	private DGVColumnHeaderText dgvColumnHeaderText4;
	private string sGroupName;
	private bool bEdit;
	private bool bEditFlag;
	System.Windows.Forms.TableLayoutPanel tlpEditUserPanel;
	public string sLang;
	public frmMainForm2 fMainForm;
	#endregion
}
}
