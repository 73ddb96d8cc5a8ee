/*
 * A dialog for browsing, adding, renaming, deleting and picking either folders (a tree in the
 * FOLDERS table linked by PARENTID) or binders (a flat BINDERS table). The caller must set
 * ELEMENTS_TYPE before the form loads, because FolderMngr_Load uses it to choose between
 * LoadFolders and LoadBinders and LoadLang uses it to pick captions. Most edits write straight to
 * the document database, log through OperationHistory, and rebuild the tree; folder changes also
 * set fMainForm.folders.bRefresh. The selected node decides which buttons are enabled. OK or
 * double-click copies the node's Key and Text into sChosenFolder and sChosenFolderName for the
 * caller.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;

namespace renlevik
{
	/// <summary>
	/// If ELEMENTS_TYPE matches neither FOLDERS nor BINDERS when the form loads, the tree is
	/// cleared and stays empty.
	/// </summary>
	public class FolderMngr : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owns the tooltip created in InitializeComponent, so Dispose releases both.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SplitContainer scFolderMgr;
		private Crownwood.DotNetMagic.Controls.TreeControl treeControl;
		public PimpedButton bwsDeleteFolder;
		public PimpedButton bwsChangeFolder;
		public PimpedButton bwsAddChildFolder;
		public PimpedButton bwsAddFolder;
		public PimpedButton bwsInsertContact;
		private System.Windows.Forms.ToolTip FolderMngrToolTip;
	    public string ICONS_PATH;
		public string FOLDER_ICONS_PATH = (Application.StartupPath + "\\Icons\\Folders\\");
		public string BINDER_ICONS_PATH = (Application.StartupPath + "\\Icons\\Binders\\");
	    /// <summary>
	    /// Mode switch and table name at once: it is spliced into SQL as the table, into the
	    /// language key "FORM_" + value, and, minus its last character, into the history code
	    /// written by Update.
	    /// </summary>
	    public string ELEMENTS_TYPE;
	    public string FOLDERS = "FOLDERS";
	    public string BINDERS = "BINDERS";
		/// <summary>
		/// Receives the node Key, which is the NAME column value such as "FOLDERS_ITEM8";
		/// sChosenFolderName receives the displayed USERNAME.
		/// </summary>
		public string sChosenFolder;
		public string sChosenFolderName;
        /// <summary>
        /// Filled on load from PARAMS.LANGUAGE in the config database, or "ENGLISH" when that table
        /// has no rows.
        /// </summary>
        public string sLang;
        System.Drawing.Font fontForm;

        /// <summary>
        /// Used to close the tab of a deleted folder and to flag the folder view for refresh.
        /// </summary>
        frmMainForm2 fMainForm;

        /// <summary>
        /// Copy of the node captured when a drag starts; the drop handlers read only its Key.
        /// </summary>
        Node node;
		/// <summary>
		/// Last node the drag pointer left, set by treeControl_NodeDragLeave and read by
		/// treeControl_DragLeave.
		/// </summary>
		Node node2 = new Node();

		/// <summary>
		/// The main form is stored before InitializeComponent; right-to-left mirroring is applied
		/// afterwards so it overrides the designer's RightToLeft.No.
		/// </summary>
		public FolderMngr(frmMainForm2 fMF)
		{ 
			fMainForm = fMF;

            InitializeComponent();

            //RIGHT LEFT PROPRIETIES 29.07.2010
            if (Program.rightLeft == RightToLeft.Yes)
            {
                // RightToLeftLayout is what mirrors the placement of the form's controls; the tree
                // is given RightToLeft separately.
                this.RightToLeft = RightToLeft.Yes;
                this.RightToLeftLayout = true;
                treeControl.RightToLeft = RightToLeft.Yes;
            }
 	    }
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released, and only when called from Dispose rather than
			// a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.scFolderMgr = new System.Windows.Forms.SplitContainer();
			this.treeControl = new Crownwood.DotNetMagic.Controls.TreeControl();
			this.bwsAddChildFolder = new PimpedButton();
			this.bwsAddFolder = new PimpedButton();
			this.bwsChangeFolder = new PimpedButton();
			this.bwsInsertContact = new PimpedButton();
			this.bwsDeleteFolder = new PimpedButton();
			this.FolderMngrToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.scFolderMgr.Panel1.SuspendLayout();
			this.scFolderMgr.Panel2.SuspendLayout();
			this.scFolderMgr.SuspendLayout();
			this.SuspendLayout();
			// 
			// scFolderMgr
			// 
			this.scFolderMgr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scFolderMgr.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.scFolderMgr.IsSplitterFixed = true;
			this.scFolderMgr.Location = new System.Drawing.Point(8, 8);
			this.scFolderMgr.Name = "scFolderMgr";
			// 
			// scFolderMgr.Panel1
			// 
			this.scFolderMgr.Panel1.Controls.Add(this.treeControl);
			this.scFolderMgr.Panel1MinSize = 200;
			this.scFolderMgr.Size = new System.Drawing.Size(324, 302);
			this.scFolderMgr.SplitterDistance = 250;
			this.scFolderMgr.TabIndex = 15;
			// 
			// treeControl
			// 
			this.treeControl.AllowDrop = true;
			this.treeControl.AutoEdit = false;
			this.treeControl.Cursor = System.Windows.Forms.Cursors.Hand;
			this.treeControl.FocusNode = null;
			this.treeControl.HotBackColor = System.Drawing.Color.Empty;
			this.treeControl.HotForeColor = System.Drawing.Color.Empty;
			this.treeControl.Location = new System.Drawing.Point(0, 0);
			this.treeControl.Name = "treeControl";
			this.treeControl.SelectedNode = null;
			this.treeControl.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
			this.treeControl.Size = new System.Drawing.Size(247, 298);
			this.treeControl.TabIndex = 0;
			this.treeControl.Text = "treeControl1";
			this.treeControl.DoubleClick += new System.EventHandler(this.treeControl_DoubleClick);
			this.treeControl.NodeDragLeave += new Crownwood.DotNetMagic.Controls.NodeEventHandler(this.treeControl_NodeDragLeave);
			this.treeControl.Click += new System.EventHandler(this.treeControl_Click);
			this.treeControl.NodeDrag += new Crownwood.DotNetMagic.Controls.StartDragEventHandler(this.treeControl_NodeDrag);
			this.treeControl.AfterSelect += new Crownwood.DotNetMagic.Controls.NodeEventHandler(this.treeControl_AfterSelect);
			this.treeControl.Enter += new System.EventHandler(this.treeControl_Click);
			this.treeControl.NodeDragOver += new Crownwood.DotNetMagic.Controls.NodeDragDropEventHandler(this.treeControl_NodeDragOver);
			this.treeControl.NodeDragDrop += new Crownwood.DotNetMagic.Controls.NodeDragDropEventHandler(this.treeControl_NodeDragDrop);
			// 
			// bwsAddChildFolder
			// 
			this.bwsAddChildFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.bwsAddChildFolder.AlwaysDrawBorder = true;
			this.bwsAddChildFolder.Enabled = false;
			this.bwsAddChildFolder.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.bwsAddChildFolder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
			this.bwsAddChildFolder.Image = global::Personal_Archive.Properties.Resources.icoBig_addFolder;
			this.bwsAddChildFolder.Location = new System.Drawing.Point(3, 95);
			this.bwsAddChildFolder.Name = "bwsAddChildFolder";
			this.bwsAddChildFolder.Size = new System.Drawing.Size(40, 28);
			this.bwsAddChildFolder.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
			this.bwsAddChildFolder.TabIndex = 15;
			this.bwsAddChildFolder.Text = "Add";
			this.bwsAddChildFolder.TextAlignH = System.Drawing.StringAlignment.Near;
			this.bwsAddChildFolder.TextAlignV = System.Drawing.StringAlignment.Near;
			this.bwsAddChildFolder.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
			this.bwsAddChildFolder.ToolTip = "";
			this.bwsAddChildFolder.Click += new System.EventHandler(this.bwsAddChildFolder_Click);
			// 
			// bwsAddFolder
			// 
			this.bwsAddFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.bwsAddFolder.AlwaysDrawBorder = true;
			this.bwsAddFolder.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.bwsAddFolder.Image = global::Personal_Archive.Properties.Resources.icoBig_add;
			this.bwsAddFolder.Location = new System.Drawing.Point(3, 5);
			this.bwsAddFolder.Name = "bwsAddFolder";
			this.bwsAddFolder.Size = new System.Drawing.Size(40, 28);
			this.bwsAddFolder.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
			this.bwsAddFolder.TabIndex = 11;
			this.bwsAddFolder.Text = "Add";
			this.bwsAddFolder.TextAlignH = System.Drawing.StringAlignment.Near;
			this.bwsAddFolder.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
			this.bwsAddFolder.ToolTip = "";
			this.bwsAddFolder.Click += new System.EventHandler(this.bwsAddFolder_Click);
			// 
			// bwsChangeFolder
			// 
			this.bwsChangeFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.bwsChangeFolder.AlwaysDrawBorder = true;
			this.bwsChangeFolder.Enabled = false;
			this.bwsChangeFolder.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.bwsChangeFolder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
			this.bwsChangeFolder.Image = global::Personal_Archive.Properties.Resources.icoBig_edit;
			this.bwsChangeFolder.Location = new System.Drawing.Point(3, 65);
			this.bwsChangeFolder.Name = "bwsChangeFolder";
			this.bwsChangeFolder.Size = new System.Drawing.Size(40, 28);
			this.bwsChangeFolder.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
			this.bwsChangeFolder.TabIndex = 14;
			this.bwsChangeFolder.Text = "Edit";
			this.bwsChangeFolder.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
			this.bwsChangeFolder.ToolTip = "";
			this.bwsChangeFolder.Click += new System.EventHandler(this.bwsChangeFolder_Click);
			// 
			// bwsInsertContact
			// 
			this.bwsInsertContact.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.bwsInsertContact.AlwaysDrawBorder = true;
			this.bwsInsertContact.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bwsInsertContact.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.bwsInsertContact.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
			this.bwsInsertContact.Image = global::Personal_Archive.Properties.Resources.icoBig_save;
			this.bwsInsertContact.Location = new System.Drawing.Point(2, 270);
			this.bwsInsertContact.Name = "bwsInsertContact";
			this.bwsInsertContact.Size = new System.Drawing.Size(66, 28);
			this.bwsInsertContact.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
			this.bwsInsertContact.TabIndex = 10;
			this.bwsInsertContact.Text = "&OK";
			this.bwsInsertContact.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
			this.bwsInsertContact.ToolTip = "";
			this.bwsInsertContact.Click += new System.EventHandler(this.bwsOK_Click);
			// 
			// bwsDeleteFolder
			// 
			this.bwsDeleteFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.bwsDeleteFolder.AlwaysDrawBorder = true;
			this.bwsDeleteFolder.Enabled = false;
			this.bwsDeleteFolder.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.bwsDeleteFolder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
			this.bwsDeleteFolder.Image = global::Personal_Archive.Properties.Resources.icoBig_del;
			this.bwsDeleteFolder.Location = new System.Drawing.Point(3, 35);
			this.bwsDeleteFolder.Name = "bwsDeleteFolder";
			this.bwsDeleteFolder.Size = new System.Drawing.Size(40, 28);
			this.bwsDeleteFolder.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
			this.bwsDeleteFolder.TabIndex = 13;
			this.bwsDeleteFolder.Text = "Delete";
			this.bwsDeleteFolder.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
			this.bwsDeleteFolder.ToolTip = "";
			this.bwsDeleteFolder.Click += new System.EventHandler(this.bwsDeleteFolder_Click);
			// 
			// scFolderMgr.Panel2
			// 
			this.scFolderMgr.Panel2.Controls.Add(this.bwsAddChildFolder);
			this.scFolderMgr.Panel2.Controls.Add(this.bwsAddFolder);
			this.scFolderMgr.Panel2.Controls.Add(this.bwsChangeFolder);
			this.scFolderMgr.Panel2.Controls.Add(this.bwsInsertContact);
			this.scFolderMgr.Panel2.Controls.Add(this.bwsDeleteFolder);
			// 
			// FolderMngr
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
			this.CancelButton = this.bwsInsertContact;
			this.ClientSize = new System.Drawing.Size(340, 318);
			this.Controls.Add(this.scFolderMgr);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FolderMngr";
			this.Padding = new System.Windows.Forms.Padding(8);
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FolderMngr";
			this.Load += new System.EventHandler(this.FolderMngr_Load);
			this.scFolderMgr.Panel1.ResumeLayout(false);
			this.scFolderMgr.Panel2.ResumeLayout(false);
			this.scFolderMgr.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// Depth-first fill of the subtree under node from FOLDERS rows whose PARENTID equals id,
		/// sorted case-insensitively by USERNAME. Each row gives a child keyed by NAME (dr[0]) and
		/// captioned with USERNAME (dr[2]); ICONFILE (dr[1]) is read but every folder gets the same
		/// image. When node's key equals parent, node and all its ancestors are expanded so the
		/// target folder is visible after a reload; this happens only while adding a child, so a
		/// target with no subfolders is not expanded here.
		/// </summary>
		private void AddFoldersNode( Crownwood.DotNetMagic.Controls.Node node, string id, string parent )
		{
			// Each recursion level opens its own connection and disposes it after its loop, so a
			// tree four levels deep holds up to four open at once.
			DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
			db.SelectRows("NAME, ICONFILE, USERNAME","FOLDERS","PARENTID='"+id+"' ORDER BY UPPER(USERNAME)");
			foreach(DataRow dr in db.dtTable.Rows)
			{
				Crownwood.DotNetMagic.Controls.Node anode;
				anode = new Crownwood.DotNetMagic.Controls.Node(dr[2].ToString());
				anode.Key = dr[0].ToString();
                anode.Image = ResizedImage.FixedSize(Personal_Archive.Properties.Resources.fileEmpty115x183, 25, 30);
				node.Nodes.Add(anode);

				if (node.Key == parent)
				{
					node.Expand();
					// Without braces this if guards only node.Parent.Expand(); the loop below then
					// walks from node through every ancestor to the root, expanding each.
					if (node.Parent != null)

					node.Parent.Expand();
					Crownwood.DotNetMagic.Controls.Node n = node;

					if (n != null) 
						do 
						{  
							n.Expand();
                            n = n.Parent;
						} while (n != null);
				}

				// Recursing with the new node's NAME as id picks up its children, which carry that
				// NAME in PARENTID.
				AddFoldersNode(anode, dr[0].ToString(),parent);
			}
			db.Dispose();
			db = null;
		}
		/// <summary>
		/// Rebuilds the folder tree from scratch under a localized root keyed "allfolders".
		/// Top-level rows (PARENTID '0') come from the ELEMENTS_TYPE table, deeper levels from
		/// FOLDERS via AddFoldersNode. parent is the key of the folder to reveal; "0" is passed for
		/// a plain reload.
		/// </summary>
		private void LoadFolders( string parent )
		{
			treeControl.Nodes.Clear();

			Crownwood.DotNetMagic.Controls.Node anode;
			anode = new Crownwood.DotNetMagic.Controls.Node(DataLang.SelectLang("FolderMngr","AllFolders"));
			anode.Key = "allfolders";
            anode.Image = ResizedImage.FixedSize(Personal_Archive.Properties.Resources.fileFiles115x183, 25, 30);
			treeControl.Nodes.Add(anode);

			DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
			db.SelectRows("NAME,ICONFILE, USERNAME", ELEMENTS_TYPE, "PARENTID='0' ORDER BY UPPER(USERNAME)");
			int i = 0;
			foreach(DataRow dr in db.dtTable.Rows)
			{
				Crownwood.DotNetMagic.Controls.Node subnode;
				subnode = new Crownwood.DotNetMagic.Controls.Node(dr[2].ToString());
				subnode.Key = dr[0].ToString();
                subnode.Image = ResizedImage.FixedSize(Personal_Archive.Properties.Resources.fileFiles115x183, 25, 30);
				anode.Nodes.Add(subnode);
				// A top-level target is expanded here because AddFoldersNode expands a node only
				// while adding children to it.
				if (subnode.Key == parent)
				{
					subnode.Expand();
				}

				AddFoldersNode(subnode, dr[0].ToString(),parent);
				// The root is expanded inside the loop, so it stays collapsed when there are no
				// top-level folders.
				anode.Expand();
				i++;
			}
			db.Dispose();
			db = null;
		}
		/// <summary>
		/// Rebuilds the flat binder list, hiding the tree during the rebuild. Each node shows an
		/// image from Icons\Binders named by ICONFILE, scaled to 24x24, or no image when that file
		/// does not exist.
		/// </summary>
		private void LoadBinders()
		{
			treeControl.Visible = false;

			treeControl.Nodes.Clear();

			DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
			db.ExecIntQuery("SELECT NAME, ICONFILE, USERNAME FROM BINDERS ORDER BY UPPER(USERNAME)");
			int i = 0;
			foreach (DataRow dr in db.dtTable.Rows)
			{
				Node aNode = new Node(dr[2].ToString());
				aNode.Key = dr[0].ToString();
				// New binders are stored with ICONFILE "stdIco" by AddFolder, so they get an image
				// only if a file with exactly that name is present.
				if (System.IO.File.Exists(Application.StartupPath + "\\Icons\\Binders\\" + dr[1].ToString()))
					aNode.Image = ResizedImage.FixedSize(System.Drawing.Image.FromFile(Application.StartupPath + "\\Icons\\Binders\\" + dr[1].ToString()), 24, 24);
				else
					aNode.Image = null;

				treeControl.Nodes.Add(aNode);
				i++;
			}

			treeControl.Visible = true;

			db.Dispose();
			db = null;
		}
		private void LoadLang()
		{
		    // Title key becomes "FORM_FOLDERS" or "FORM_BINDERS" depending on the mode.
		    this.Text = DataLang.SelectLang("FolderMngr","FORM_"+ELEMENTS_TYPE);
			this.FolderMngrToolTip.SetToolTip(this.bwsAddFolder, DataLang.SelectLang("FolderMngr","ADD_BUTTON"));
			this.FolderMngrToolTip.SetToolTip(this.bwsDeleteFolder, DataLang.SelectLang("FolderMngr","DEL_BUTTON"));
			this.FolderMngrToolTip.SetToolTip(this.bwsChangeFolder, DataLang.SelectLang("FolderMngr","EDIT_BUTTON"));
			this.FolderMngrToolTip.SetToolTip(this.bwsAddChildFolder, DataLang.SelectLang("FolderMngr","ADD_SUBFOLDER_BUTTON"));
		}

		#region EVENTS
		/// <summary>
		/// SelectRows returns the row count, so &gt; 0 means PARAMS has a row; its first column is
		/// taken as the language. The tree is then built for the current mode, the child-folder
		/// button is shown only for folders, and captions are localized last.
		/// </summary>
		private void FolderMngr_Load(object sender, System.EventArgs e)
		{
            DataBase db = new DataBase(Program.AppDir + @"\config", DataBase.DataBaseType.config);
            if (db.SelectRows("LANGUAGE", "PARAMS") > 0)
            {
                sLang = db.dtTable.Rows[0].ItemArray[0].ToString();
            }
            else
            {
                sLang = "ENGLISH";
            }
            db.Dispose();
            db = null;

			treeControl.Nodes.Clear();
			if (ELEMENTS_TYPE == FOLDERS)
			{
				LoadFolders("0");
				this.bwsAddChildFolder.Visible = true;
			}
			else if (ELEMENTS_TYPE == BINDERS)
			{
				LoadBinders();
				this.bwsAddChildFolder.Visible = false;
			}
			
			LoadLang();
		}
		/// <summary>
		/// Returns an SQL fragment naming every descendant of parentid, depth-first. Example: A has
		/// children B and C, and B has child D; SubFolders("A") returns "OR NAME='B' OR NAME='D' OR
		/// NAME='C' ". A folder with no children gives "". The delete handler appends this to
		/// "NAME='A' ".
		/// </summary>
		private string SubFolders(string parentid)
		{
			string str = "";
			DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
			
			db.SelectRows("NAME", "FOLDERS","PARENTID='"+parentid+"'");
			foreach (DataRow dr in db.dtTable.Rows)
			{
				str = str + "OR NAME='"+dr[0].ToString()+"' ";
				str += SubFolders(dr[0].ToString());
			}
			db.Dispose();
			db = null;
			return str;
		}

		/// <summary>
		/// Post-order removal: for each child it closes the child's tab and recurses, then drops
		/// parentid's own table (created in AddFolder) and logs DELFOLDER, so descendants go before
		/// their parent. The selected folder's own tab is closed by the caller afterwards.
		/// </summary>
		private void DropTable(string parentid)
		{
			DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
			db.SelectRows("NAME", "FOLDERS","PARENTID='"+parentid+"'");
			foreach (DataRow dr in db.dtTable.Rows)
			{
				fMainForm.CloseTab(dr[0].ToString());
				DropTable(dr[0].ToString());
			}
			db.ExecQuery("DROP TABLE "+parentid);
			OperationHistory.AddToHistoryTable(parentid, "DELFOLDER", db.GetTime().ToString());
			db.Dispose();
			db = null;
		}

		/// <summary>
		/// After confirmation, folders have their tables dropped and then their FOLDERS rows
		/// deleted for the folder and all descendants. Binders have their key cleared from each
		/// table listed in TYPY and their BINDERS row deleted. Both then lose their node and the
		/// TYPE_FIELD rows matched by strSQL, plus TYPE_FIELD_PATTERN rows when the database is
		/// remote.
		/// </summary>
		private void bwsDeleteFolder_Click(object sender, System.EventArgs e)
		{
			if (treeControl.SelectedNodes.Count <= 0)
				return;

			DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
			string ID = treeControl.SelectedNodes[0].Key;
			bool flag = false;
			if (ELEMENTS_TYPE == FOLDERS)
				if (AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("ERROR","DELETEFOLDER"), AIMsg.AIMsgButtons.OkCancel) == (DialogResult.OK))
				{
					// Runs before SubFolders below, but only drops tables; the FOLDERS rows
					// SubFolders reads are still present.
					DropTable(treeControl.SelectedNodes[0].Key);
					flag = true;
				}
			if (ELEMENTS_TYPE == BINDERS)
				if (AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("ERROR","DELETEBINDER"), AIMsg.AIMsgButtons.OkCancel) == (DialogResult.OK))
				{
					flag = true;
				}
			if (flag)
			{
				fMainForm.CloseTab(treeControl.SelectedNodes[0].Key);
				string strSQL = "";
				if (ELEMENTS_TYPE == BINDERS)
				{
					DataBase dbDelete = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
					strSQL = "NAME=" + "'" + treeControl.SelectedNodes[0].Key + "'";
					try
					{
						// Each TYPY row names a table; rows whose BINDER equals the deleted key
						// are removed from each. On any exception an error is shown and the
						// remaining tables are skipped, but the BINDERS row below is still
						// deleted.
						db.SelectRows("NAME","TYPY");
						for (int i = 0; i < db.dtTable.Rows.Count; i++)
						{
							dbDelete.DeleteRows(db.dtTable.Rows[i].ItemArray[0].ToString(), "BINDER=" + "'" + treeControl.SelectedNodes[0].Key + "'");
						}
					}
					catch
					{
						AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR","CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
					}
					dbDelete.Dispose();
					dbDelete = null;
					db.ExecQuery("DELETE FROM " + ELEMENTS_TYPE + " WHERE " + "NAME=" + "'" + treeControl.SelectedNodes[0].Key + "'");
					OperationHistory.AddToHistoryTable(treeControl.SelectedNodes[0].Key, "DELBINDER", db.GetTime().ToString());
				}
				else if (ELEMENTS_TYPE == FOLDERS)
				{
					// For binders strSQL stays "NAME='key'"; for folders it grows to cover all
					// descendants, and the same condition is reused for the field-definition
					// deletes below.
					strSQL = "NAME=" + "'" + treeControl.SelectedNodes[0].Key + "' ";
					strSQL += SubFolders(treeControl.SelectedNodes[0].Key);
					db.ExecQuery("DELETE FROM " + ELEMENTS_TYPE + " WHERE " + strSQL);
				}
				// From here on the code works from strSQL, not from the selection, since the node
				// is already gone.
				treeControl.SelectedNodes[0].Remove();
                if (DB.sDatabaseLocalization == "Remote")
                {
                    db.DeleteRows("TYPE_FIELD_PATTERN", strSQL);
                }
				// TYPE_FIELD rows carry the element's NAME (see InsertToTypeField), so this
				// removes the deleted elements' column definitions.
				db.DeleteRows("TYPE_FIELD", strSQL);
			}
			db.Dispose();
			db = null;

		}
		/// <summary>
		/// New IDs are MAX(ID)+1, e.g. MAX 7 gives ID 8 and NAME "FOLDERS_ITEM8"; an empty table
		/// starts from "1" and yields 2. parent is the key of the node to add under, with "0" or
		/// "allfolders" meaning top level.
		/// </summary>
		private void AddFolder(string parent)
		{
			DataBase dbElements = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
			string ID = "";
			if (dbElements.SelectRows("*", ELEMENTS_TYPE) > 0)
			{
				if (dbElements.SelectRows("MAX(ID)", ELEMENTS_TYPE) > 0)
				{
					ID = dbElements.dtTable.Rows[0].ItemArray[0].ToString();
				}
				else
				{
					ID = "1";
				}
			}
			else
			{
				ID = "1";
			}
			ID = (Convert.ToInt32(ID) + 1).ToString();
			string Name = "";
            bool flag = false;
            // For the admin login on a remote database in binder mode, no dialog is shown and flag
            // stays false, so nothing is added.
            if ((UserData.sUserLogin == "admin") && (ELEMENTS_TYPE == BINDERS) && (DB.sDatabaseLocalization == "Remote"))
            {
            }
            else
            {
                AddFolder afForm = new AddFolder();

                if (afForm.ShowDialog() == DialogResult.OK)
                    flag = true;
                // Name is read even after Cancel; it is used only when flag is true.
                Name = afForm.sName;
                afForm.Dispose();
                afForm = null;
            }
			if (flag)
			{
				// The duplicate check compares the display name with quotes doubled. On a match,
				// this returns early and disposes dbElements on that path.
				if (dbElements.SelectRows("USERNAME", ELEMENTS_TYPE, "USERNAME='"+(Name ?? "").Replace("'", "''")+"'") > 0)
				{
					dbElements.Dispose();
					dbElements = null;
					Cursor.Current = Cursors.Arrow;
					if (ELEMENTS_TYPE == FOLDERS)
					{AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("FolderMngr","FOLDER_EXISTS"));}
					else if (ELEMENTS_TYPE == BINDERS)
					{AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("FolderMngr","BINDER_EXISTS"));}
					return;
				}
				if (ELEMENTS_TYPE == FOLDERS)
				{
					// The synthetic root has no database row, so it maps to PARENTID '0'.
					if (parent == "allfolders")
					{
						parent = "0";
					}
					dbElements.InsertRow(ELEMENTS_TYPE, 
						new string[]{"ID","NAME","ICONFILE","USERNAME","PARENTID"}, 
						new string[]{ID,ELEMENTS_TYPE+"_ITEM"+ID,"stdIco",Name,parent});
					// Each folder gets its own table named after its NAME, with ID and TNAME
					// columns; DropTable drops it on delete.
					string commandText = "CREATE TABLE " + ELEMENTS_TYPE + "_ITEM"+ID+" (ID VARCHAR(10) NOT NULL, TNAME VARCHAR(50) NOT NULL)";
					dbElements.CreateTable(commandText);

					// Folder history entries also record the parent key; binder entries do not.
					OperationHistory.AddToHistoryTable(ELEMENTS_TYPE+"_ITEM"+ID, parent, "ADDFOLDER", dbElements.GetTime().ToString());
					UserData.AddFolder(ELEMENTS_TYPE+"_ITEM"+ID);
					fMainForm.folders.bRefresh = true;
				}
				else
				{
					dbElements.InsertRow(ELEMENTS_TYPE, 
						new string[]{"ID","NAME","ICONFILE","USERNAME"}, 
						new string[]{ID,ELEMENTS_TYPE+"_ITEM"+ID,"stdIco",Name});
					OperationHistory.AddToHistoryTable(ELEMENTS_TYPE+"_ITEM"+ID, "ADDBINDER", dbElements.GetTime().ToString());
					UserData.AddBinder(ELEMENTS_TYPE+"_ITEM"+ID);
				}
				// Every new element, folder or binder, gets the six default column definitions.
				InsertToTypeField( ELEMENTS_TYPE+"_ITEM"+ID);

				if (ELEMENTS_TYPE == BINDERS)
				{
					LoadBinders();
				}
				else if (ELEMENTS_TYPE == FOLDERS)
				{
					// Passing parent reloads the tree with the new folder's parent expanded.
					LoadFolders(parent);
				}
			}
			// Runs even after Cancel or a duplicate-free no-op; only folder mode has the root at
			// index 0.
			if (ELEMENTS_TYPE == FOLDERS)
	        {
                treeControl.Nodes[0].Select();
            }
			Cursor.Current = Cursors.Arrow;

			dbElements.Dispose();
			dbElements = null;
		}
		/// <summary>
		/// Writes six default column definitions (ID, DATEIN, DATEADD, BINDER, CONTRAHENTID,
		/// DESCRIPTION) with types s/d/d/c/c/s, visible, width 100, WAR 1 to 6 and localized
		/// captions. Local databases get them in TYPE_FIELD. Remote ones get them in
		/// TYPE_FIELD_PATTERN, plus one copy per USERTABLE login in TYPE_FIELD with LOGIN set; with
		/// three logins that is 6 + 18 = 24 rows.
		/// </summary>
		private void InsertToTypeField(string sElement)
		{
			DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            string type_field = "";
            if (DB.sDatabaseLocalization == "Local")
            {
                type_field = "TYPE_FIELD";
            }
            else if (DB.sDatabaseLocalization == "Remote")
            {
                type_field = "TYPE_FIELD_PATTERN";
            }

			db.InsertRow(type_field, new string[]{"FIELDTYPE","NAME","FIELD","VIS","WIDTH","SPECIALOWNER","DEFAULTFIELD","WAR","USERNAME"}, new string[]{"s", sElement, "ID", "True", "100", "DEFAULT", "0", "1", DataLang.SelectLang("DefaultFields","ID")});
			db.InsertRow(type_field, new string[]{"FIELDTYPE","NAME","FIELD","VIS","WIDTH","SPECIALOWNER","DEFAULTFIELD","WAR","USERNAME"}, new string[]{"d", sElement, "DATEIN", "True", "100", "DEFAULT", "0", "2", DataLang.SelectLang("DefaultFields","DATEIN")});
			db.InsertRow(type_field, new string[]{"FIELDTYPE","NAME","FIELD","VIS","WIDTH","SPECIALOWNER","DEFAULTFIELD","WAR","USERNAME"}, new string[]{"d", sElement, "DATEADD", "True", "100", "DEFAULT", "0", "3", DataLang.SelectLang("DefaultFields","DATEADD")});
			db.InsertRow(type_field, new string[]{"FIELDTYPE","NAME","FIELD","VIS","WIDTH","SPECIALOWNER","DEFAULTFIELD","WAR","USERNAME"}, new string[]{"c", sElement, "BINDER", "True", "100", "DEFAULT", "0", "4", DataLang.SelectLang("DefaultFields","BINDER")});
			db.InsertRow(type_field, new string[]{"FIELDTYPE","NAME","FIELD","VIS","WIDTH","SPECIALOWNER","DEFAULTFIELD","WAR","USERNAME"}, new string[]{"c", sElement, "CONTRAHENTID", "True", "100", "DEFAULT", "0", "5", DataLang.SelectLang("DefaultFields","CONTRAHENTID")});
			db.InsertRow(type_field, new string[]{"FIELDTYPE","NAME","FIELD","VIS","WIDTH","SPECIALOWNER","DEFAULTFIELD","WAR","USERNAME"}, new string[]{"s", sElement, "DESCRIPTION", "True", "100", "DEFAULT", "0", "6", DataLang.SelectLang("DefaultFields","DESCRIPTION")});
            if (DB.sDatabaseLocalization == "Remote")
            {
                // The user list lives in a separate USERGROUP database addressed by server name
                // and directory.
                DataBase usergroup_db = new DataBase(DB.sServerName + ":" + DB.sDirectory + @"USERGROUP", DataBase.DataBaseType.UserGroup);
                usergroup_db.SelectRows("LOGIN", "USERTABLE");
                foreach (DataRow dr in usergroup_db.dtTable.Rows)
                {
                    db.InsertRow("TYPE_FIELD", new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" }, new string[] { "s", sElement, "ID", "True", "100", "DEFAULT", "0", "1", DataLang.SelectLang("DefaultFields", "ID"), dr[0].ToString() });
                    db.InsertRow("TYPE_FIELD", new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" }, new string[] { "d", sElement, "DATEIN", "True", "100", "DEFAULT", "0", "2", DataLang.SelectLang("DefaultFields", "DATEIN"), dr[0].ToString() });
                    db.InsertRow("TYPE_FIELD", new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" }, new string[] { "d", sElement, "DATEADD", "True", "100", "DEFAULT", "0", "3", DataLang.SelectLang("DefaultFields", "DATEADD"), dr[0].ToString() });
                    db.InsertRow("TYPE_FIELD", new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" }, new string[] { "c", sElement, "BINDER", "True", "100", "DEFAULT", "0", "4", DataLang.SelectLang("DefaultFields", "BINDER"), dr[0].ToString() });
                    db.InsertRow("TYPE_FIELD", new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" }, new string[] { "c", sElement, "CONTRAHENTID", "True", "100", "DEFAULT", "0", "5", DataLang.SelectLang("DefaultFields", "CONTRAHENTID"), dr[0].ToString() });
                    db.InsertRow("TYPE_FIELD", new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" }, new string[] { "s", sElement, "DESCRIPTION", "True", "100", "DEFAULT", "0", "6", DataLang.SelectLang("DefaultFields", "DESCRIPTION"), dr[0].ToString() });
                }
                usergroup_db.Dispose();
                usergroup_db = null;
            }
			db.Dispose();
			db = null;
		}
		/// <summary>
		/// The top-level button always adds at level "0", whatever is selected.
		/// </summary>
		private void bwsAddFolder_Click(object sender, System.EventArgs e)
		{
			AddFolder("0");
		}
		/// <summary>
		/// Rewrites the selected element's row: reads all its columns, keeps every value except
		/// ICONFILE and USERNAME, and writes the row back by NAME. It needs a selected node whose
		/// row exists, since Rows[0] is read. The history code drops the mode's last letter:
		/// "FOLDERS" gives "EDITFOLDER", "BINDERS" gives "EDITBINDER".
		/// </summary>
		private void Update(string sUserName, string sIconfile)
		{
			DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
			db.SelectRows("*",ELEMENTS_TYPE,"NAME='"+treeControl.SelectedNodes[0].Key+"'");
			string[] cols = new string[db.dtTable.Columns.Count];
			string[] values = new string[db.dtTable.Columns.Count];
			for (int i=0; i<db.dtTable.Columns.Count; i++)
			{
				cols[i] = db.dtTable.Columns[i].ColumnName;
				if (db.dtTable.Columns[i].ColumnName == "ICONFILE")
				{
					values[i] = sIconfile;
				}
				else if (db.dtTable.Columns[i].ColumnName == "USERNAME")
				{
					values[i] = sUserName;
				}
				else
				{
					values[i] = db.dtTable.Rows[0].ItemArray[i].ToString();
				}
			}
			db.UpdateTable(ELEMENTS_TYPE, cols, values, "NAME='"+treeControl.SelectedNodes[0].Key+"'");
            fMainForm.folders.bRefresh = true;
            OperationHistory.AddToHistoryTable(treeControl.SelectedNodes[0].Key, "EDIT" + ELEMENTS_TYPE.Remove(ELEMENTS_TYPE.Length - 1, 1), db.GetTime().ToString());
			db.Dispose();
			db = null;
		}
		private void bwsChangeFolder_Click(object sender, System.EventArgs e)
		{
            // Remote admin users skip the rename dialog but still get the reload below.
            if ((DB.sDatabaseLocalization != "Remote") || (UserData.sUserLogin != "admin"))
            {
                AddFolder afForm = new AddFolder();
                if (treeControl.SelectedNodes.Count > 0)
                {
                    afForm.sName = treeControl.SelectedNodes[0].Text;
                }
                else
                {
                    afForm.sName = treeControl.Nodes[0].Text;
                }
                if (afForm.ShowDialog() == DialogResult.OK)
                {
                    // Renaming also resets the icon to "stdIco".
                    Update(afForm.sName, "stdIco");
                    fMainForm.folders.bRefresh = true;
                }
                afForm.Dispose();
                afForm = null;
            }
            if (ELEMENTS_TYPE == FOLDERS)
			{
				// The key is evaluated before LoadFolders clears the tree, so the renamed folder's
				// node is expanded after the reload.
				LoadFolders(treeControl.SelectedNodes[0].Key);
			}
			else
			{
				LoadBinders();
			}
		    treeControl.Focus();
		}

		/// <summary>
		/// Both branches close with OK; with nothing selected, the chosen fields keep their earlier
		/// values, null if never set.
		/// </summary>
		private void bwsOK_Click(object sender, System.EventArgs e)
		{
			if(this.treeControl.SelectedNodes.Count > 0)
			{
				sChosenFolder = treeControl.SelectedNodes[0].Key;
				sChosenFolderName = treeControl.SelectedNodes[0].Text;
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// Sets the same results as OK but hides the form; setting DialogResult on a modal form
		/// ends ShowDialog.
		/// </summary>
		private void treeControl_DoubleClick(object sender, System.EventArgs e)
		{
			if(this.treeControl.SelectedNodes.Count > 0)
			{
				sChosenFolderName = treeControl.SelectedNodes[0].Text;
				sChosenFolder = treeControl.SelectedNodes[0].Key;
				this.DialogResult = DialogResult.OK;
				this.Hide();
			}
		}

		/// <summary>
		/// Reports Cancel and hides the form without touching the chosen fields.
		/// </summary>
		private void bwsCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Hide();
		}

		/// <summary>
		/// Also wired to Enter. The root allows only adding a child, any other node enables all
		/// three buttons, and no selection disables them.
		/// </summary>
		private void treeControl_Click(object sender, System.EventArgs e)
		{
			if (treeControl.SelectedNodes.Count > 0)
			{
                if (treeControl.SelectedNode.Key == "allfolders")
                {
                    bwsAddChildFolder.Enabled = true;
                    bwsDeleteFolder.Enabled = false;
                    bwsChangeFolder.Enabled = false;
                }
                else
                {
                    bwsChangeFolder.Enabled = true;
                    bwsDeleteFolder.Enabled = true;
                    bwsAddChildFolder.Enabled = true;

                }

			}
			else
			{
				bwsChangeFolder.Enabled = false;
				bwsDeleteFolder.Enabled = false;
                bwsAddChildFolder.Enabled = false;
			}
		}

		/// <summary>
		/// Adds under the selected node; the root key "allfolders" is turned into "0" inside
		/// AddFolder.
		/// </summary>
		private void bwsAddChildFolder_Click(object sender, System.EventArgs e)
		{
			AddFolder(treeControl.SelectedNode.Key);
		}
		#endregion
		//this section is for functionality of drag'n'drop
		private void treeControl_NodeDrag(TreeControl tc, StartDragEventArgs e)
		{
			// Only text, image and key are copied; the copy is not part of the tree.
			node = new Node(e.Node.Text);
			node.Image = e.Node.Image;
			node.Key = e.Node.Key;
		}
		
		private void treeControl_NodeDragOver(Crownwood.DotNetMagic.Controls.TreeControl tc, Crownwood.DotNetMagic.Controls.Node n, System.Windows.Forms.DragEventArgs e)
		{
			// Every target accepts the move; the drop handler decides whether anything changes.
			e.Effect = DragDropEffects.Move;
		}
		
		private void treeControl_NodeDragLeave(TreeControl tc, NodeEventArgs e)
		{
			node2 = e.Node;
		}
		
		/// <summary>
		/// Walks from the drop target up toward the root; if any ancestor has the dragged key, the
		/// target lies inside the dragged subtree and the move is refused. Example: A has child B,
		/// and B has child D; dropping A on D finds A as B's parent, so flag is false. Dropping on
		/// the root sets PARENTID to '0'. Dropping on the node itself changes nothing, and drops
		/// update PARENTID without logging history.
		/// </summary>
		private void treeControl_NodeDragDrop(Crownwood.DotNetMagic.Controls.TreeControl tc, Crownwood.DotNetMagic.Controls.Node n, System.Windows.Forms.DragEventArgs e)
		{
			Node n2 = n;
			bool flag =true;
			while (n2 != null && n2.Parent != null)
			{
				if (n2.Parent.Key == node.Key)
				{
					// On a match the walk skips an extra level; the loop still ends at the root.
					flag = false;
					n2 = n2.Parent;
				}
				n2 = n2.Parent;
			}
			if (flag)
			{
				DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
				{
					if (n != null && n.Key == "allfolders")
					{
						db.UpdateTable("FOLDERS", "PARENTID", "0", "NAME='"+node.Key+"'");
						LoadFolders("0");
                        fMainForm.folders.bRefresh = true;
					}
					else 
						if (ELEMENTS_TYPE == FOLDERS && n != null && node.Key != n.Key)
					{
						// Also reached when dropping onto the current parent, which rewrites the
						// same PARENTID.
						db.UpdateTable("FOLDERS", "PARENTID", n.Key, "NAME='"+node.Key+"'");
						LoadFolders(n.Key);
                        fMainForm.folders.bRefresh = true;
					}
				}
				db.Dispose();
				db = null;
			}
		}
		
		/// <summary>
		/// Applies the same cycle check and move as the drop handler, but uses node2, the last node
		/// the drag left, as the target.
		/// </summary>
		private void treeControl_DragLeave(object sender, System.EventArgs e)
		{
			Node n2 = node2;
			bool flag = true;
			while (n2 != null && n2.Parent != null)
			{
				if (n2.Parent.Key == node.Key)
				{
					flag = false;
					n2 = n2.Parent;
				}
				n2 = n2.Parent;
			}
			if (flag)
			{
				DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
				{
					if (node2 != null && (node2.Key).ToString() == "allfolders")
					{
						db.UpdateTable("FOLDERS", "PARENTID", "0", "NAME='"+node.Key+"'");
                        LoadFolders("0");
                        fMainForm.folders.bRefresh = true;
                    }
					else
						if (node2 != null && node.Key != node2.Key)
					{
						db.UpdateTable("FOLDERS", "PARENTID", (node2.Key).ToString(), "NAME='"+node.Key+"'");
						LoadFolders((node2.Key).ToString());
                        fMainForm.folders.bRefresh = true;
					}
				}
				db.Dispose();
				db = null;
			}

		}
		//отключает кнопки, если не выбран элемент
		private void treeControl_AfterSelect(TreeControl tc, NodeEventArgs e)
		{
			
			// Same button rules as treeControl_Click, applied after every selection change in the
			// tree.
			if (treeControl.SelectedNodes.Count > 0)
			{
                if (treeControl.SelectedNode.Key == "allfolders")
                {
                    bwsDeleteFolder.Enabled = false;
                    bwsAddChildFolder.Enabled = true;
                    bwsChangeFolder.Enabled = false;
                }
                else
                {
                    bwsChangeFolder.Enabled = true;
                    bwsDeleteFolder.Enabled = true;
                    bwsAddChildFolder.Enabled = true;
                }
			}
			else
			{
				if (treeControl.SelectedNodes.Count == 0)
				{
					bwsChangeFolder.Enabled = false;
					bwsDeleteFolder.Enabled = false;
					bwsAddChildFolder.Enabled = false;
				}
			}
		}

	}

}
