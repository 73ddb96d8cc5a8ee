/*
 * Runs a dialog for managing users, groups, group membership and the access each group has to
 * binders and folders. The constructor loads the user and group grids from the USERGROUP database,
 * installs checkbox header cells and applies language text. Selecting a row in dgvUsers, dgvGroup
 * or dgvGroupAccess reloads the grids that depend on it through UserGroup, UserInGroupLoad with
 * UserGridLoad, or the access loaders. Access rights are edited in dgvAccessLevel and tracked by
 * the bEdit flag and the two name dictionaries. SaveGrid writes them back only when bEdit is set;
 * it is called on a group switch, a binder/folder switch, Cancel and closing. For folders, a tree
 * of nodes mirrors the grid rows so that denying access to a folder can lock its subfolders.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;

namespace renlevik
{
	public partial class UserMngr : Form
	{
		
		private const int iconstNodeHeight = 30;
		
		public UserMngr()
		{
			// The configured font is read before InitializeComponent builds the controls.
			fontForm = GetFont();		    
			InitializeComponent();
			// Right-to-left layout is applied before the language-specific sizing below. The user
			// buttons therefore end up at the positions set in this constructor, not the ones
			// ChangeToRightToLeft gave them.
			if(Program.rightLeft == RightToLeft.Yes)
			{
				ChangeToRightToLeft();
			}
			
			tcButtons.SelectedIndex = 0;
			
            // German button labels are longer, so the Add user button is widened to 159 and the
            // two buttons after it are shifted right. The else branch restores the designer
            // geometry.
            if (Language.GetLanguage() == "GERMAN")
            {
                bwsAddUser.Size = new System.Drawing.Size(159, 34);
                bwsEditUser.Location = new System.Drawing.Point(160, 1);
                bwsDeleteUser.Location = new System.Drawing.Point(312, 1);
                bwsAddUser.Location = new System.Drawing.Point(0, 1);
            }
            else
            {
                bwsAddUser.Size = new System.Drawing.Size(152, 34);
                bwsEditUser.Location = new System.Drawing.Point(153, 1);
                bwsDeleteUser.Location = new System.Drawing.Point(305, 1);
                bwsAddUser.Location = new System.Drawing.Point(0, 1);
            }
			
			// Must exist before any load, because UserInGroupLoad clears it and
			// bwsAddUserToGroup_Click reads it.
			lstUserInGroup = new List<string>();
			
			// users
			User_GroupGridLoad(dgvGroup, "GROUP_NAME", "GROUPTABLE", "GROUP_NAME<>'admingroup'");
			// The same group list feeds both the Assign page and the Groups access page. The
			// built-in admin group and admin login are filtered out of every list.
			User_GroupGridLoad(dgvGroupAccess, "GROUP_NAME", "GROUPTABLE", "GROUP_NAME<>'admingroup'");
			User_GroupGridLoad(dgvUsers, "LOGIN", "USERTABLE", "LOGIN<>'admin'");
			
			// column with checkboxes
			dgvColumnHeader = new DGVColumnHeader();
			// The custom header cell has to be attached to a column first, because a cell's
			// DataGridView property is null until it belongs to a grid. The two lines after each
			// assignment depend on it.
			dgvUserInGroup.Columns[0].HeaderCell = dgvColumnHeader;
			dgvColumnHeader.DataGridView.AllowUserToResizeColumns = false;
			dgvColumnHeader.DataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
			dgvColumnHeader2 = new DGVColumnHeader();
			dgvUserOutsideGroup.Columns[0].HeaderCell = dgvColumnHeader2;
			dgvColumnHeader2.DataGridView.AllowUserToResizeColumns = false;
			dgvColumnHeader2.DataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
			
			dgvColumnHeaderUser1 = new DGVColumnHeader();
			dgvUserGroup.Columns[0].HeaderCell = dgvColumnHeaderUser1;
			dgvColumnHeaderUser1.DataGridView.AllowUserToResizeColumns = false;
			dgvColumnHeaderUser1.DataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
			dgvColumnHeaderUser2 = new DGVColumnHeader();
			dgvOtherGroup.Columns[0].HeaderCell = dgvColumnHeaderUser2;
			dgvColumnHeaderUser2.DataGridView.AllowUserToResizeColumns = false;
			dgvColumnHeaderUser2.DataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
			
			// access level
			dgvColumnHeaderText1 = new DGVColumnHeaderText();
			// The three access columns (no access, read, add/edit) get text header cells whose
			// caption comes from LoadLang. The plain HeaderText is blanked so only the custom
			// caption shows.
			dgvAccessLevel.Columns[2].HeaderCell = dgvColumnHeaderText1;
			dgvAccessLevel.Columns[2].HeaderText = "";
			dgvColumnHeaderText1.DataGridView.AllowUserToResizeColumns = false;
			dgvColumnHeaderText2 = new DGVColumnHeaderText();
			dgvAccessLevel.Columns[3].HeaderCell = dgvColumnHeaderText2;
			dgvAccessLevel.Columns[3].HeaderText = "";
			dgvColumnHeaderText2.DataGridView.AllowUserToResizeColumns = false;
			dgvColumnHeaderText3 = new DGVColumnHeaderText();
			dgvAccessLevel.Columns[4].HeaderCell = dgvColumnHeaderText3;
			dgvAccessLevel.Columns[4].HeaderText = "";
			dgvColumnHeaderText3.DataGridView.AllowUserToResizeColumns = false;
			
			// Setting this raises rbtBinder_CheckedChanged, so the access grid starts in binder
			// mode. It is filled only if dgvGroupAccess already has a current cell.
			rbtBinder.Checked = true;
			
			// The designer leaves the third page selected; the dialog opens on the Users page
			// instead.
			tmTabControl.SelectedIndex = 0;
						
			// Runs last because it writes into the dgvColumnHeaderText objects created above.
			// Calling it earlier would dereference null fields.
			LoadLang();
		}
		
		/*
		* this method changes entire appearance to enable RightToLeft writing
		*/
		private void ChangeToRightToLeft()
		{
			// Mirrors the form, docks the title labels right and swaps the horizontal positions of
			// each page's grids and arrow buttons, so every list appears on the opposite side.
			this.RightToLeft = Program.rightLeft;
			this.RightToLeftLayout = true;

			lblUsersBar.Dock = DockStyle.Right;
			lblAssignUser.Dock = DockStyle.Right;
			lblGroupAccess.Dock = DockStyle.Right;
			
			dgvUsers.Location = new System.Drawing.Point(578, 28);
			dgvUserGroup.Location = new System.Drawing.Point(7, 28);
			dgvOtherGroup.Location = new System.Drawing.Point(333, 28);
			bwsDeleteGroupFromUser.Location = new System.Drawing.Point(253, 59);
			bwsGroupToUser.Location = new System.Drawing.Point(290, 59);
			
			dgvGroupAccess.Location = new System.Drawing.Point(565, 28);
			dgvAccessLevel.Location = new System.Drawing.Point(17, 28);
			
			dgvGroup.Location = new System.Drawing.Point(576, 28);
			dgvUserInGroup.Location = new System.Drawing.Point(20, 28);
			bwsDeleteUserFromGroup.Location = new System.Drawing.Point(265, 60);
			bwsAddUserToGroup.Location = new System.Drawing.Point(303, 60);
			dgvUserOutsideGroup.Location = new System.Drawing.Point(354, 28);

			// The bottom button bar is mirrored too: Cancel moves to the left edge and
			// Add/Edit/Delete are laid out from the right. User and group buttons share slots
			// because only one set is visible at a time.
			bwsCancel.Location = new System.Drawing.Point(0, 1);
			bwsAddGroup.Location = new System.Drawing.Point(653, 1);
			bwsAddUser.Location = new System.Drawing.Point(653, 1);
			bwsEditGroup.Location = new System.Drawing.Point(501, 1);
			bwsEditUser.Location = new System.Drawing.Point(501, 1);
			bwsDeleteGroup.Location = new System.Drawing.Point(349, 1);
			bwsDeleteUser.Location = new System.Drawing.Point(349, 1);
			
			bwsUserCancel.Location = new System.Drawing.Point(664, 4);
		}
		
		private void UserMngr_Load(object sender, EventArgs e)
		{
			// load language
			sLang = Language.GetLanguage();
			
			// Edit and Delete user start disabled; nothing in this file enables them again.
			bwsEditUser.Enabled = false;
			bwsDeleteUser.Enabled = false;
			
			tmTabControl.SelectedIndex = 0;
		}
		
		
		// get font
		private Font GetFont()
		{
			// GET FONTS FOR FORM
			DataBase dbConfig = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
			// Reads the first row of PARAMS from the config database. The table must hold at least
			// one row, or Rows[0] throws.
			dbConfig.SelectRows("FONTNAME,FONTSIZE,FONTSTYLE", "PARAMS");
			
			// Regular is the zero flag, so the checks below only OR in extra styles. For example,
			// a stored text of "Bold, Italic" yields Bold | Italic.
			FontStyle fsStyle = FontStyle.Regular;
			
			if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Regular"))
			{
				fsStyle = FontStyle.Regular;
			}
			if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Bold"))
			{
				fsStyle = fsStyle | FontStyle.Bold;
			}
			if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Italic"))
			{
				fsStyle = fsStyle | FontStyle.Italic;
			}
			if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Strikeout"))
			{
				fsStyle = fsStyle | FontStyle.Strikeout;
			}
			if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Underline"))
			{
				fsStyle = fsStyle | FontStyle.Underline;
			}
			
			string sName = dbConfig.dtTable.Rows[0].ItemArray[0].ToString();
			// The size is parsed as an integer, so a stored value such as "8.25" makes
			// Convert.ToInt32 throw rather than round.
			int iSize = Convert.ToInt32(dbConfig.dtTable.Rows[0].ItemArray[1].ToString());
			dbConfig.Dispose();
			dbConfig = null;
			return new Font(sName, iSize, fsStyle);
		}
		
		// doubles single quotes so that a value can be placed inside an SQL string literal
		private static string SqlText(object oValue)
		{
			// Example: O'Brien becomes O''Brien. A null value passes through
			// Convert.ToString(object) as an empty string.
			return Convert.ToString(oValue).Replace("'", "''");
		}
		
		private void LoadLang()
		{
			// Every visible caption is looked up by form and key in the language table. Buttons
			// get two leading spaces to separate their text from the image.
			this.Text = DataLang.SelectLang("UserMngr", "UserMngr");
			tmUsersPage.Title = DataLang.SelectLang("UserMngr", "tmUsersPage");
			tmUsersPage.ToolTip = DataLang.SelectLang("UserMngr", "tmUsersPage_ToolTip");
			tmGroupPage.Title = DataLang.SelectLang("UserMngr", "tmGroupPage");
			tmGroupPage.ToolTip = DataLang.SelectLang("UserMngr", "tmGroupPage_ToolTip");
			tmAssignPage.Title = DataLang.SelectLang("UserMngr", "tmAssignPage");
			tmAssignPage.ToolTip = DataLang.SelectLang("UserMngr", "tmAssignPage_ToolTip");
			
			lblUsersBar.Text = DataLang.SelectLang("UserMngr", "tbUsersBar");
			lblGroupAccess.Text = DataLang.SelectLang("UserMngr", "tbGroupAccessBar");
			lblAssignUser.Text = DataLang.SelectLang("UserMngr", "tbAssignUserBar");
			
			bwsUserCancel.Text = "  " + DataLang.SelectLang("TypeManager", "bwsCancel");
			bwsCancel.Text = "  " + DataLang.SelectLang("TypeManager", "bwsCancel");
			bwsAssignSave.Text = "  " + DataLang.SelectLang("TypeManager", "bwsAssignSave");
			
			bwsAddGroup.Text = "  " + DataLang.SelectLang("UserMngr", "bwsAddGroup");
			bwsEditGroup.Text = "  " + DataLang.SelectLang("UserMngr", "bwsEditGroup");
			bwsDeleteGroup.Text = "  " + DataLang.SelectLang("UserMngr", "bwsDeleteGroup");
			bwsAddUser.Text = "  " + DataLang.SelectLang("UserMngr", "bwsAddUser");
			bwsEditUser.Text = "  " + DataLang.SelectLang("UserMngr", "bwsEditUser");
			bwsDeleteUser.Text = "  " + DataLang.SelectLang("UserMngr", "bwsDeleteUser");
			
			dgvGroup.Columns[0].HeaderText = DataLang.SelectLang("UserMngr", "dgvGroups");
			dgvUserInGroup.Columns[1].HeaderText = DataLang.SelectLang("UserMngr", "dgvUserInGroup");
			dgvUserOutsideGroup.Columns[1].HeaderText = DataLang.SelectLang("UserMngr", "dgvUserOutsideGroup");
			
			dgvGroupAccess.Columns[0].HeaderText = DataLang.SelectLang("UserMngr", "dgvGroups");
			dgvUsers.Columns[0].HeaderText = DataLang.SelectLang("UserMngr", "dgvUsers");
			dgvUserGroup.Columns[1].HeaderText = DataLang.SelectLang("UserMngr", "dgvUserGroup");
			dgvOtherGroup.Columns[1].HeaderText = DataLang.SelectLang("UserMngr", "dgvOtherGroup");
			// The folder/binder column header starts with the binder caption, matching the binder
			// mode selected in the constructor.
			dgvAccessLevel.Columns[1].HeaderText = DataLang.SelectLang("UserMngr", "rbtBinder");
			gbxFolderBinder.Text = DataLang.SelectLang("UserMngr", "gbxFolderBinder");
			rbtBinder.Text = DataLang.SelectLang("UserMngr", "rbtBinder");
			rbtFolder.Text = DataLang.SelectLang("UserMngr", "rbtFolder");
			
			dgvColumnHeaderText1.sText = DataLang.SelectLang("AddFolderAdmin", "NoAccess");
			// Each access header gets a caption, a spacing value of 5 and a tooltip. These three
			// are the columns SaveGrid maps to access levels 0, 1 and 2.
			dgvColumnHeaderText1.iDistance = 5;
			dgvColumnHeaderText1.ToolTipText = DataLang.SelectLang("AddFolderAdmin", "NoAccessToolTip");
			dgvColumnHeaderText2.sText = DataLang.SelectLang("AddFolderAdmin", "ReadDoc");
			dgvColumnHeaderText2.iDistance = 5;
			dgvColumnHeaderText2.ToolTipText = DataLang.SelectLang("AddFolderAdmin", "ReadDocToolTip");
			dgvColumnHeaderText3.sText = DataLang.SelectLang("AddFolderAdmin", "DelDoc");
			dgvColumnHeaderText3.iDistance = 5;
			dgvColumnHeaderText3.ToolTipText = DataLang.SelectLang("AddFolderAdmin", "DelDocToolTip");
		}


		
		/// <summary>
		/// Fills dgvUserOutsideGroup with every login that has no USER_GROUP row for the group
		/// selected in dgvGroup, excluding admin. Each row starts unchecked.
		/// </summary>
		private void UserGridLoad()
		{
			// load users which are outside the group
			dgvUserOutsideGroup.Rows.Clear();

			// The grid is cleared before this check, so with no selected group it stays empty.
			if (dgvGroup.CurrentCell == null)
			{
				return;
			}
			
			DataBase dbUsers = new DataBase(DB.sServerName + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);

			dbUsers.ExecIntQuery("SELECT LOGIN FROM USERTABLE WHERE LOGIN NOT IN (SELECT USER_LOGIN FROM USER_GROUP WHERE GROUP_ID='" + SqlText(dgvGroup.CurrentCell.Value) + "') AND LOGIN <>'admin'");

			foreach (DataRow item in dbUsers.dtTable.Rows)
			{
				dgvUserOutsideGroup.Rows.Add(false, item[0].ToString());
			}
			
			dbUsers.Dispose();
			dbUsers = null;
		}
		
		
		/// <summary>
		/// Fills dgvUserInGroup with the members of the selected group and mirrors the same logins
		/// in lstUserInGroup. bwsAddUserToGroup_Click uses that list to skip users who are already
		/// members.
		/// </summary>
		private void UserInGroupLoad()
		{
			// load users which in group
			dgvUserInGroup.Rows.Clear();

			lstUserInGroup.Clear();

			if (dgvGroup.CurrentCell == null)
			{
				return;
			}
			
			DataBase dbUsers = new DataBase(DB.sServerName + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);
			dbUsers.SelectRows("USER_LOGIN", "USER_GROUP", "GROUP_ID='" + SqlText(dgvGroup.CurrentCell.Value) + "'");

			foreach (DataRow item in dbUsers.dtTable.Rows)
			{
				dgvUserInGroup.Rows.Add(false, item[0].ToString());
				lstUserInGroup.Add(item[0].ToString());
			}
			
			dbUsers.Dispose();
			dbUsers = null;
		}
		
		/// <summary>
		/// Both membership lists follow the group selected on the Assign page.
		/// </summary>
		private void dgvGroup_CurrentCellChanged(object sender, EventArgs e)
		{
			UserInGroupLoad();
			UserGridLoad();
		}
		
		/// <summary>
		/// Only one set of Add/Edit/Delete buttons is shown, shared by the bottom bar. Index 0
		/// shows user buttons, index 1 group buttons, and index 2 hides both because that page
		/// works through its arrow buttons.
		/// </summary>
		private void tmTabControl_SelectionChanged(Crownwood.DotNetMagic.Controls.TabControl sender, Crownwood.DotNetMagic.Controls.TabPage oldPage, Crownwood.DotNetMagic.Controls.TabPage newPage)
		{
			if (tmTabControl.SelectedIndex == 0)
			{
				bwsAddUser.Visible = true;
				bwsEditUser.Visible = true;
				bwsDeleteUser.Visible = true;

				bwsAddGroup.Visible = false;
				bwsEditGroup.Visible = false;
				bwsDeleteGroup.Visible = false;
			}
			else if (tmTabControl.SelectedIndex == 1)
			{
				bwsAddUser.Visible = false;
				bwsEditUser.Visible = false;
				bwsDeleteUser.Visible = false;

				bwsAddGroup.Visible = true;
				bwsEditGroup.Visible = true;
				bwsDeleteGroup.Visible = true;
			}
			else if (tmTabControl.SelectedIndex == 2)
			{
				bwsAddUser.Visible = false;
				bwsEditUser.Visible = false;
				bwsDeleteUser.Visible = false;

				bwsAddGroup.Visible = false;
				bwsEditGroup.Visible = false;
				bwsDeleteGroup.Visible = false;
			}
		}

		/// <summary>
		/// Shared loader for the single-column name grids. It clears the grid and adds the first
		/// selected column of each row matching sWhere as one text cell.
		/// </summary>
		private void User_GroupGridLoad(DataGridView dgv, string sColumn, string sTable, string sWhere)
		{
			dgv.Rows.Clear();

			DataBase dbGroup = new DataBase(DB.sServerName + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);
			dbGroup.SelectRows(sColumn, sTable, sWhere);

			foreach (DataRow item in dbGroup.dtTable.Rows)
			{
				dgv.Rows.Add(item[0].ToString());
			}
			dbGroup.Dispose();
			dbGroup = null;
		}

		/// <summary>
		/// On OK the new login is appended to the Users list and to the Assign page's outside list
		/// without reloading from the database. It appears there whichever group is selected.
		/// </summary>
		private void bwsAddUser_Click(object sender, EventArgs e)
		{
			AddUser add = new AddUser();
			
			if (add.ShowDialog() == DialogResult.OK)
			{
				dgvUserOutsideGroup.Rows.Add(false, add.sUserName);
				dgvUsers.Rows.Add(add.sUserName);
			}
		}

		/// <summary>
		/// Opens the user dialog in edit mode for the selected login. The result is not checked and
		/// no grid is refreshed afterwards.
		/// </summary>
		private void bwsEditUser_Click(object sender, EventArgs e)
		{
			if (dgvUsers.CurrentCell == null)
			{
				return;
			}
			
			AddUser add = new AddUser();

			add.bEdit = true;
			add.sUserName = dgvUsers.CurrentCell.Value.ToString();
			
			add.ShowDialog();
		}

		private void bwsDeleteUser_Click(object sender, EventArgs e)
		{
			// Does nothing unless a user is selected and the warning is confirmed with OK.
			if (dgvUsers.CurrentCell != null)
				if (AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("ERROR", "DELETEUSER"), AIMsg.AIMsgButtons.OkCancel) == DialogResult.OK)
				{
					DataBase dbUsers = new DataBase(DB.sServerName + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);

					// Memberships are removed before the user row itself, then one history entry
					// is written.
					dbUsers.DeleteRows("USER_GROUP", "USER_LOGIN='" + SqlText(dgvUsers.CurrentCell.Value.ToString()) + "'");

					dbUsers.DeleteRows("USERTABLE", "LOGIN='" + SqlText(dgvUsers.CurrentCell.Value.ToString()) + "'");

					OperationHistory.AddToHistoryTable(dgvUsers.CurrentCell.Value.ToString(), "DELUSER", dbUsers.GetTime().ToString());
					dbUsers.Dispose();
					dbUsers = null;

					// load users to grid
					User_GroupGridLoad(dgvUsers, "LOGIN", "USERTABLE", "LOGIN<>'admin'");

					// reload users in the selected group
					UserInGroupLoad();

					// reload users outside the selected group
					UserGridLoad();
				}
		}


		/// <summary>
		/// A click on the checkbox header copies the header's CheckAll value into every row's
		/// checkbox. RefreshEdit redraws a cell that is currently being edited.
		/// </summary>
		private void dgvUserInGroup_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.ColumnIndex == 0)
			{
				for (int i = 0; i < dgvUserInGroup.Rows.Count; i++)
				{
					dgvUserInGroup.Rows[i].Cells[0].Value = dgvColumnHeader.CheckAll;
				}

				dgvUserInGroup.RefreshEdit();
			}
		}

		private void dgvUserOutsideGroup_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.ColumnIndex == 0)
			{
				for (int i = 0; i < dgvUserOutsideGroup.Rows.Count; i++)
				{
					dgvUserOutsideGroup.Rows[i].Cells[0].Value = dgvColumnHeader2.CheckAll;
				}

				dgvUserOutsideGroup.RefreshEdit();
			}
		}

		/// <summary>
		/// For every checked member, this deletes the membership for the selected group, appends
		/// the login to the outside list and logs the change. A group must be selected whenever any
		/// row is checked.
		/// </summary>
		private void bwsDeleteUserFromGroup_Click(object sender, EventArgs e)
		{
			DataBase dbUsers = new DataBase(DB.sServerName + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);

			for (int i = 0; i < dgvUserInGroup.Rows.Count; i++)
			{
				// Rows are always added with false in column 0, so Value is never null here. A
				// checked cell's bool prints as "True".
				if (dgvUserInGroup.Rows[i].Cells[0].Value.ToString() == "True")
				{
					dbUsers.DeleteRows("USER_GROUP", "USER_LOGIN='" + SqlText(dgvUserInGroup.Rows[i].Cells[1].Value.ToString()) + "' AND GROUP_ID='" + SqlText(dgvGroup.CurrentCell.Value.ToString()) + "'");
					dgvUserOutsideGroup.Rows.Add(false, dgvUserInGroup.Rows[i].Cells[1].Value);

					OperationHistory.AddToHistoryTable(dgvUserInGroup.Rows[i].Cells[1].Value.ToString(), dgvGroup.CurrentCell.Value.ToString(), "DELUSERFROMGROUP", dbUsers.GetTime().ToString());
				}
			}
			dbUsers.Dispose();
			dbUsers = null;

			// The member grid is reloaded from the database, but the outside grid keeps the
			// appended rows. UserGroup refreshes the Users page in case it shows an affected user.
			UserInGroupLoad();
			
			UserGroup();
		}

		private void bwsAddUserToGroup_Click(object sender, EventArgs e)
		{
			DataBase dbUsers = new DataBase(DB.sServerName + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);

			for (int i = 0; i < dgvUserOutsideGroup.Rows.Count; i++)
			{
				// A checked row is skipped if the login is already a member according to
				// lstUserInGroup, so no duplicate USER_GROUP row is inserted.
				if (dgvUserOutsideGroup.Rows[i].Cells[0].Value.ToString() == "True" && !lstUserInGroup.Contains(dgvUserOutsideGroup.Rows[i].Cells[1].Value.ToString()))
				{
					string[] sColumns = new string[2];

					sColumns[0] = "GROUP_ID";
					sColumns[1] = "USER_LOGIN";
					
					string[] sValues = new string[2];

					sValues[0] = dgvGroup.CurrentCell.Value.ToString();
					sValues[1] = dgvUserOutsideGroup.Rows[i].Cells[1].Value.ToString();

					dbUsers.InsertRow("USER_GROUP", sColumns, sValues);

					dgvUserInGroup.Rows.Add(false, dgvUserOutsideGroup.Rows[i].Cells[1].Value);

					OperationHistory.AddToHistoryTable(dgvUserOutsideGroup.Rows[i].Cells[1].Value.ToString(), dgvGroup.CurrentCell.Value.ToString(), "ADDUSERTOGROUP", dbUsers.GetTime().ToString());
				}
			}
			dbUsers.Dispose();
			dbUsers = null;

			// The outside list is rebuilt from the database so the added users drop out of it. The
			// member grid keeps the rows appended above.
			UserGridLoad();
			
			UserGroup();
		}

		/// <summary>
		/// Order matters: the grid still holds the previous group's rights, so SaveGrid writes them
		/// under the old sGroupName first, then the new group's rights load, then sGroupName moves
		/// on. Example: after editing group A and clicking B, A's changes are saved with GROUP_ID A
		/// and B is shown.
		/// </summary>
		private void dgvGroupAccess_CurrentCellChanged(object sender, EventArgs e)
		{
			// On the first selection there is no previous group, so the current one is used.
			if (sGroupName == null)
			{
				sGroupName = dgvGroupAccess.CurrentCell.Value.ToString();
			}
			
			if (rbtBinder.Checked)
			{
				SaveGrid("BINDERS");
				AccessLevelGridLoadBinders();
			}
			else if (rbtFolder.Checked)
			{
				SaveGrid("FOLDERS");
				if (dgvGroupAccess.CurrentCell != null)
				{
					AccessLevelGridLoadFolders();
				}
			}
			
			if(dgvGroupAccess.CurrentCell != null)
			{
				sGroupName = dgvGroupAccess.CurrentCell.Value.ToString();
			}
		}

		// load folders/binders to which the group has no access, key - name shown to user, value - name in database
		private void LoadNoAccess()
		{
			// Adds every binder and folder without a PERMISSION row for the selected group to
			// dctFolBinNoAccess, keyed by display name with the database name as value. The
			// dictionary is not cleared first, and Add throws on a key that is already present.
			DataBase dbAccessGridLoad = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

			dbAccessGridLoad.ExecIntQuery("SELECT USERNAME, NAME FROM BINDERS WHERE NAME NOT IN (SELECT FOL_BIND_ID FROM PERMISSION WHERE GROUP_ID='" + SqlText(dgvGroupAccess.CurrentCell.Value.ToString()) + "')");

			foreach (DataRow dataRow in dbAccessGridLoad.dtTable.Rows)
			{
				dctFolBinNoAccess.Add(dataRow[0].ToString(), dataRow[1].ToString());
			}

			dbAccessGridLoad.ExecIntQuery("SELECT USERNAME, NAME FROM FOLDERS WHERE NAME NOT IN (SELECT FOL_BIND_ID FROM PERMISSION WHERE GROUP_ID='" + SqlText(dgvGroupAccess.CurrentCell.Value.ToString()) + "')");

			foreach (DataRow dataRow in dbAccessGridLoad.dtTable.Rows)
			{
				dctFolBinNoAccess.Add(dataRow[0].ToString(), dataRow[1].ToString());
			}
			
			dbAccessGridLoad.Dispose();
			dbAccessGridLoad = null;
		}

		// load folders and subfolders for each folder, parent shows id of parent node, sLevel shows indent besides folder name,
		// node stores node to wchich subnodes should be lodaded
		private void LoadChildFolders(string sParent, string sLevel, Crownwood.DotNetMagic.Controls.Node node)
		{
			// Recursively loads the folders whose PARENTID is sParent. Each folder becomes one
			// grid row, followed directly by its subfolders, so the grid reads as an indented
			// tree.
			DataBase dbLoadChildFolder = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
			dbLoadChildFolder.SelectRows("USERNAME, NAME", "FOLDERS", "PARENTID='" + SqlText(sParent) + "'");
			
			DataBase dbTestData = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
			DataBase dbIconFile = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
			
			// This local shadows the field of the same name, so the rights shown belong to the
			// currently selected group.
			string sGroupName = dgvGroupAccess.CurrentCell.Value.ToString();
			int iRowCount;
			int iCountIcon;
			Image iImage;
			string sIconFull;
			string sAccessLevel;
			Crownwood.DotNetMagic.Controls.Node childNode;
			
			foreach (DataRow rowFolder in dbLoadChildFolder.dtTable.Rows)
			{
				iRowCount = dbTestData.SelectRows("ACCESSLEVEL", "PERMISSION", "FOL_BIND_ID='" + SqlText(rowFolder[1].ToString()) + "' AND GROUP_ID='" + SqlText(sGroupName) + "' AND ELEMENT_TYPE='FOLDERS'");
				iCountIcon = dbIconFile.SelectRows("ICONFILE", "FOLDERS", "NAME='" + SqlText(rowFolder[1].ToString()) + "'");
				if (iCountIcon > 0)
				{
					sIconFull = dbIconFile.dtTable.Rows[0].ItemArray[0].ToString();
					// Swaps the last four characters of the stored icon file name for "_16.png",
					// for example "box.png" to "box_16.png". It then loads the image from the
					// Icons\Folders\16 directory, with default_16.png as the fallback.
					sIconFull = sIconFull.Remove(sIconFull.Length - 4, 4);
					sIconFull += "_16.png";
					iImage = Image.FromFile(Application.StartupPath + "\\Icons\\Folders\\16\\" + sIconFull);
				}
				else
				{
					iImage = Image.FromFile(Application.StartupPath + "\\Icons\\Folders\\16\\default_16.png");
				}
				if (iRowCount > 0)
				{
					sAccessLevel = dbTestData.dtTable.Rows[0].ItemArray[0].ToString();
					if (sAccessLevel == "1")
					{
						// Folder rows have six values but the access grid declares five columns.
						// The hidden NAME column holds the display name without its indent, which
						// is the key SaveGrid looks up, and the access flags are shifted one place
						// compared with the binder rows.
						dgvAccessLevel.Rows.Add(rowFolder[0].ToString(), sLevel + rowFolder[0].ToString(), false, true, false, false);
					}
					else if (sAccessLevel == "2")
					{
						// Levels 2 and 3 each check the next flag along. A folder with no
						// PERMISSION row is shown with only the no-access flag set.
						dgvAccessLevel.Rows.Add(rowFolder[0].ToString(), sLevel + rowFolder[0].ToString(), false, false, true, false);
					}
					else if (sAccessLevel == "3")
					{
						dgvAccessLevel.Rows.Add(rowFolder[0].ToString(), sLevel + rowFolder[0].ToString(), false, false, false, true);
					}
					// Folders are keyed by display name, so two folders with the same display name
					// make Dictionary.Add throw.
					dctFolBinAccess.Add(rowFolder[0].ToString(), rowFolder[1].ToString());
				}
				else
				{
					dgvAccessLevel.Rows.Add(rowFolder[0].ToString(), sLevel + rowFolder[0].ToString(), true, false, false, false);
					dctFolBinNoAccess.Add(rowFolder[0].ToString(), rowFolder[1].ToString());
				}
				
				// The node key is the indented name shown in column 1, which
				// dgvAccessLevel_CellMouseClick looks up. The text is the row count just after
				// adding, which is the 1-based index of this folder's row; the first folder gets
				// "1" and maps back to row 0.
				childNode = new Crownwood.DotNetMagic.Controls.Node();
				
				// Top-level folders hang directly on treeControl, and deeper ones on their
				// parent's node. Each recursion adds two spaces of indent per level.
				if (sParent == "0")
				{
					childNode.Key = sLevel + rowFolder[0].ToString();
					childNode.Text = dgvAccessLevel.Rows.Count.ToString();
					treeControl.Nodes.Add(childNode);
					LoadChildFolders(rowFolder[1].ToString(), sLevel + "  ", childNode);
				}
				else
				{
					childNode.Key = sLevel + rowFolder[0].ToString();
					childNode.Text = dgvAccessLevel.Rows.Count.ToString();
					node.Nodes.Add(childNode);
					LoadChildFolders(rowFolder[1].ToString(), sLevel + "  ", childNode);
				}
			}

			dbLoadChildFolder.Dispose();
			dbLoadChildFolder = null;
			dbTestData.Dispose();
			dbTestData = null;
			dbIconFile.Dispose();
			dbIconFile = null;
		}

		private void AccessLevelGridLoadFolders()
		{
			// Clears the grid and both dictionaries, then starts the recursion at the root parent
			// id "0". The Node passed in is not used at that level, because top-level folders go
			// straight into treeControl.
			dgvAccessLevel.Rows.Clear();

			dctFolBinNoAccess.Clear();
			dctFolBinAccess.Clear();
			
			LoadChildFolders("0", "", new Crownwood.DotNetMagic.Controls.Node());
		}

		/// <summary>
		/// Loads every binder with its access level for the selected group. Rows are NAME, display
		/// name and the three flags: no access, read (level 1) and add/edit (level 2).
		/// </summary>
		private void AccessLevelGridLoadBinders()
		{
			string sAccessLevel;
			int iRowCount;
			// load all binders to grid and check the permissions of the group
			dgvAccessLevel.Rows.Clear();

			dctFolBinNoAccess.Clear();
			dctFolBinAccess.Clear();

			DataBase dbAccessGridLoad = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
			DataBase dbTestData = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

			dbAccessGridLoad.SelectRows("USERNAME, NAME, ICONFILE", "BINDERS");

			// The grid and dictionaries are already cleared at this point, so without a selected
			// group the binder grid stays empty.
			if (dgvGroupAccess.CurrentCell == null)
			{
				return;
			}
			string sGroupName = dgvGroupAccess.CurrentCell.Value.ToString();
			foreach (DataRow rowBinder in dbAccessGridLoad.dtTable.Rows)
			{
				iRowCount = dbTestData.SelectRows("ACCESSLEVEL", "PERMISSION", "FOL_BIND_ID='" + SqlText(rowBinder[1].ToString()) + "' AND GROUP_ID='" + SqlText(sGroupName) + "' AND ELEMENT_TYPE='BINDERS'");

				if (iRowCount > 0)
				{
					sAccessLevel = dbTestData.dtTable.Rows[0].ItemArray[0].ToString();
					if (sAccessLevel == "1")
					{
						dgvAccessLevel.Rows.Add(rowBinder[1].ToString(), rowBinder[0].ToString(), false, true, false);
					}
					else if (sAccessLevel == "2")
					{
						dgvAccessLevel.Rows.Add(rowBinder[1].ToString(), rowBinder[0].ToString(), false, false, true);
					}
					// For binders both key and value are the database NAME, which is also what
					// column 0 holds and SaveGrid looks up.
					dctFolBinAccess.Add(rowBinder[1].ToString(), rowBinder[1].ToString());
				}
				else
				{
					dgvAccessLevel.Rows.Add(rowBinder[1].ToString(), rowBinder[0].ToString(), true, false, false);
					dctFolBinNoAccess.Add(rowBinder[1].ToString(), rowBinder[1].ToString());
				}
			}

			dbAccessGridLoad.Dispose();
			dbAccessGridLoad = null;
			dbTestData.Dispose();
			dbTestData = null;
		}
		
		/// <summary>
		/// Writes dgvAccessLevel back to PERMISSION for the group in the sGroupName field, then
		/// clears bEdit. Because of that reset, only the first of several save triggers after one
		/// edit does any work.
		/// </summary>
		private void SaveGrid(string sElementType)
		{
			if(!bEdit) return;
			
			string sFolderBinder;
			string sName;
			int iColTrue = 0;
			DataBase dbSaveGrid = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

			for (int i = 0; i < dgvAccessLevel.Rows.Count; i++)
			{
				iColTrue = 0;
				sFolderBinder = dgvAccessLevel.Rows[i].Cells[0].Value.ToString();
				// The access level is the offset of the last checked flag from column 2. Example:
				// read checked in column 3 gives 3 - 2 = 1, add/edit in column 4 gives 2, and no
				// access or nothing checked gives 0.
				for (int j = 2; j < dgvAccessLevel.Columns.Count; j++)
				{
					if (dgvAccessLevel.Rows[i].Cells[j].Value.ToString() == "True")
					{
						iColTrue = j - 2;
					}
				}

				// Rows that already had a permission are updated, or deleted when level 0 is
				// chosen. A history entry is written for each such row, whether or not it changed.
				if (dctFolBinAccess.ContainsKey(sFolderBinder))
				{
					sName = dctFolBinAccess[sFolderBinder];
					if (iColTrue > 0)
					{
						dbSaveGrid.UpdateTable("PERMISSION", "ACCESSLEVEL", iColTrue.ToString(), "FOL_BIND_ID='" +
						                       SqlText(sName) + "' AND GROUP_ID='" + SqlText(sGroupName) + "'");
					}

					// if no access is chosen delete the permission
					else
					{
						dbSaveGrid.DeleteRows("PERMISSION", "FOL_BIND_ID='" + SqlText(sName) + "' AND GROUP_ID='" + SqlText(sGroupName) + "'");
					}
					OperationHistory.AddToHistoryTable(sGroupName, "GROUPRIGHTCHANGE", dbSaveGrid.GetTime().ToString());
				}

				else if (dctFolBinNoAccess.ContainsKey(sFolderBinder))
				{
					// Rows that had no permission get a new PERMISSION row only when a level above
					// 0 is chosen. The element type passed in decides whether it is stored as a
					// binder or a folder.
					if (iColTrue != 0)
					{
						sName = dctFolBinNoAccess[sFolderBinder];
						dbSaveGrid.InsertRow("PERMISSION",
						                     new string[5] {
						                     	"FOL_BIND_ID", "GROUP_ID", "USERNAME", "ACCESSLEVEL", "ELEMENT_TYPE"
						                     },
						                     new string[5] {
						                     	sName, sGroupName, sFolderBinder, iColTrue.ToString(), sElementType
						                     });
						OperationHistory.AddToHistoryTable(sGroupName, "GROUPRIGHTCHANGE", dbSaveGrid.GetTime().ToString());
					}
				}
			}

			dbSaveGrid.Dispose();
			dbSaveGrid = null;
			bEdit = false;
		}
		
		/// <summary>
		/// Only rbtBinder's event is wired, and it fires for both directions of the switch. The
		/// grid still holds the old mode's rows, so it is saved under the old element type before
		/// the other list loads.
		/// </summary>
		private void rbtBinder_CheckedChanged(object sender, EventArgs e)
		{
			if(rbtBinder.Checked == false)
			{
				SaveGrid("BINDERS");
				if(dgvGroupAccess.CurrentCell != null)
				{
					AccessLevelGridLoadFolders();
				}
			}
			else
			{
				SaveGrid("FOLDERS");
				if(dgvGroupAccess.CurrentCell != null)
				{
					AccessLevelGridLoadBinders();
				}
			}
		}
		
		private void dgvAccessLevel_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Only clicks between 4 and 15 pixels into the header count as hitting its checkbox.
			// Anything else leaves the grid and bEdit unchanged.
			if (e.X < 4 || e.X > 15 )
			{
				return;
			}
			bEdit = true;
			
			// The clicked header's CheckAll value is applied to every row and the other two flags
			// are cleared, keeping at most one flag per row. The other headers' CheckAll is reset
			// to match.
			if (e.ColumnIndex == 2)
			{
				for (int i = 0; i < dgvAccessLevel.Rows.Count; i++)
				{
					dgvAccessLevel.Rows[i].Cells[2].Value = dgvColumnHeaderText1.CheckAll;
					dgvAccessLevel.Rows[i].Cells[3].Value = false;
					dgvAccessLevel.Rows[i].Cells[4].Value = false;
				}
				dgvColumnHeaderText2.CheckAll = false;
				dgvColumnHeaderText3.CheckAll = false;
				dgvAccessLevel.RefreshEdit();
				// Denying all access in folder mode locks the flags of every folder below a
				// top-level folder, since their access follows the parent.
				if(rbtFolder.Checked)
				{
					for (int i = 0; i < treeControl.Nodes.Count; i++)
					{
						CheckReadOnlySubFolders(treeControl.Nodes[i], true);
					}
				}
				
			}

			else if (e.ColumnIndex == 3)
			{
				for (int i = 0; i < dgvAccessLevel.Rows.Count; i++)
				{
					dgvAccessLevel.Rows[i].Cells[3].Value = dgvColumnHeaderText2.CheckAll;
					dgvAccessLevel.Rows[i].Cells[2].Value = false;
					dgvAccessLevel.Rows[i].Cells[4].Value = false;
				}
				dgvColumnHeaderText1.CheckAll = false;
				dgvColumnHeaderText3.CheckAll = false;
				dgvAccessLevel.RefreshEdit();
			}
			
			else if (e.ColumnIndex == 4)
			{
				for (int i = 0; i < dgvAccessLevel.Rows.Count; i++)
				{
					dgvAccessLevel.Rows[i].Cells[4].Value = dgvColumnHeaderText3.CheckAll;
					dgvAccessLevel.Rows[i].Cells[2].Value = false;
					dgvAccessLevel.Rows[i].Cells[3].Value = false;
				}
				dgvColumnHeaderText1.CheckAll = false;
				dgvColumnHeaderText2.CheckAll = false;
				dgvAccessLevel.RefreshEdit();
			}
		}

		/// <summary>
		/// The new group is appended to the Assign, Groups and Users-page lists without a database
		/// reload.
		/// </summary>
		private void bwsAddGroup_Click(object sender, EventArgs e)
		{
			AddGroup addGroup = new AddGroup();
			addGroup.bEdit = false;
			if (addGroup.ShowDialog() == DialogResult.OK)
			{
				dgvGroup.Rows.Add(addGroup.sGroupName);
				dgvGroup.RefreshEdit();
				dgvGroupAccess.Rows.Add(addGroup.sGroupName);
				dgvOtherGroup.Rows.Add(false, addGroup.sGroupName);
			}
		}
		
		/// <summary>
		/// Saves pending rights for the current mode and closes. UserMngr_FormClosing saves again,
		/// but by then bEdit is false so it returns at once.
		/// </summary>
		private void bwsTypeCancel_Click(object sender, EventArgs e)
		{
			if (rbtBinder.Checked)
			{
				SaveGrid("BINDERS");
			}
			else
			{
				SaveGrid("FOLDERS");
			}
			Close();
		}

		/// <summary>
		/// Renames only the cell in dgvGroupAccess after OK; the other group grids keep the old
		/// name until they are reloaded.
		/// </summary>
		private void bwsEditGroup_Click(object sender, EventArgs e)
		{
			if(dgvGroupAccess.CurrentCell != null)
			{
				AddGroup addGroup = new AddGroup();

				addGroup.bEdit = true;
				addGroup.sGroupName = dgvGroupAccess.CurrentCell.Value.ToString();

				if (addGroup.ShowDialog() == DialogResult.OK)
				{
					dgvGroupAccess.CurrentCell.Value = addGroup.sGroupName;
					dgvGroupAccess.RefreshEdit();
				}
			}
		}

		private void bwsDeleteGroup_Click(object sender, EventArgs e)
		{
			if (dgvGroupAccess.CurrentCell != null)
			{
				if (AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("ERROR", "DELETEGROUP"), AIMsg.AIMsgButtons.OkCancel) == DialogResult.OK)
				{
					DataBase dbGroups = new DataBase(DB.sServerName + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);

					// Memberships go first, then the group row. The group grids are then reloaded,
					// and UserGroup refreshes the Users page lists if a user is selected.
					dbGroups.DeleteRows("USER_GROUP", "GROUP_ID='" + SqlText(dgvGroupAccess.CurrentCell.Value.ToString()) + "'");

					dbGroups.DeleteRows("GROUPTABLE", "GROUP_NAME='" + SqlText(dgvGroupAccess.CurrentCell.Value.ToString()) + "'");

					OperationHistory.AddToHistoryTable(dgvGroupAccess.CurrentCell.Value.ToString(), "DELGROUP", dbGroups.GetTime().ToString());
					dbGroups.Dispose();
					dbGroups = null;

					// load groups to grids
					User_GroupGridLoad(dgvGroupAccess, "GROUP_NAME", "GROUPTABLE", "GROUP_NAME<>'admingroup'");
					User_GroupGridLoad(dgvGroup, "GROUP_NAME", "GROUPTABLE", "GROUP_NAME<>'admingroup'");

					UserGroup();
				}
			}
		}

		/// <summary>
		/// Handles a click inside an access flag cell. The click counts only within 7 pixels either
		/// side of the column centre and only on an unchecked cell, so the checked flag cannot be
		/// cleared by clicking it again. Example: for width 103, the centre is 103 / 2 = 51 and X
		/// must lie between 44 and 58.
		/// </summary>
		private void dgvAccessLevel_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex < 0)
			{
				return;
			}
			
			// Cells locked by CheckSubFolders ignore clicks entirely.
			if(dgvAccessLevel.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
			{
				return;
			}
			
			int colwidth = dgvAccessLevel.Columns[e.ColumnIndex].Width;
			
			if (e.RowIndex >= 0 && e.ColumnIndex != 0 && e.X > colwidth / 2 - 7 && e.X < colwidth / 2 + 7 && dgvAccessLevel.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "False")
			{
				bEdit = true;
				
				// Every other flag in the row is cleared, so the row keeps a single access level.
				for (int i = 2; i < dgvAccessLevel.Columns.Count; i++)
				{
					if (i != e.ColumnIndex)
					{
						dgvAccessLevel.Rows[e.RowIndex].Cells[i].Value = false;
					}
				}
				
				// Choosing no access for a folder forces it on all its subfolders and locks them.
				// Choosing read or add/edit unlocks them. Binder names are not tree keys, so the
				// lookup finds nothing for them.
				if (e.ColumnIndex == 2)
				{
					Crownwood.DotNetMagic.Controls.Node node = new Crownwood.DotNetMagic.Controls.Node();
					node = treeControl.GetNodeFromKey(dgvAccessLevel.Rows[e.RowIndex].Cells[1].Value.ToString());
					if(node != null)
					{
						CheckSubFolders(node);
					}
				}
				else if(e.ColumnIndex > 2)
				{
					Crownwood.DotNetMagic.Controls.Node node = new Crownwood.DotNetMagic.Controls.Node();
					node = treeControl.GetNodeFromKey(dgvAccessLevel.Rows[e.RowIndex].Cells[1].Value.ToString());
					if(node != null)
					{
						CheckReadOnlySubFolders(node, false);
					}
				}
				dgvAccessLevel.RefreshEdit();
			}
		}
		
		/// <summary>
		/// Recursively sets ReadOnly on the flag columns of every descendant row. The row comes
		/// from the node's text, which holds a 1-based row number.
		/// </summary>
		private void CheckReadOnlySubFolders(Crownwood.DotNetMagic.Controls.Node node, bool bRead)
		{
			int iRow;
			for (int i = 0; i < node.Nodes.Count; i++)
			{
				iRow = int.Parse(node.Nodes[i].Text);
				iRow -= 1;
				for (int j = 2; j < dgvAccessLevel.Columns.Count; j++)
				{
					dgvAccessLevel.Rows[iRow].Cells[j].ReadOnly = bRead;
				}
				dgvAccessLevel.RefreshEdit();
				CheckReadOnlySubFolders(node.Nodes[i], bRead);
			}
		}
		
		/// <summary>
		/// Recursively checks no access on every descendant row, clears and locks its other flags,
		/// and leaves the no-access cell itself editable.
		/// </summary>
		private void CheckSubFolders(Crownwood.DotNetMagic.Controls.Node node)
		{
			int iRow;
			for(int t=0; t<node.Nodes.Count; t++)
			{
				iRow = int.Parse(node.Nodes[t].Text);
				iRow -= 1;
				dgvAccessLevel.Rows[iRow].Cells[2].Value = true;
				for (int i = 3; i < dgvAccessLevel.Columns.Count; i++)
				{
					dgvAccessLevel.Rows[iRow].Cells[i].Value = false;
					dgvAccessLevel.Rows[iRow].Cells[i].ReadOnly = true;
				}
				dgvAccessLevel.RefreshEdit();
				CheckSubFolders(node.Nodes[t]);
			}
		}
		
		/// <summary>
		/// Fills the Users page's two lists for the login selected in dgvUsers: groups the user
		/// belongs to, and all other groups except admingroup. Every row starts unchecked.
		/// </summary>
		private void UserGroup()
		{
			if (dgvUsers.CurrentCell == null)
			{
				return;
			}
			
			string sSelection = dgvUsers.CurrentCell.Value.ToString();
			
			dgvOtherGroup.Rows.Clear();
			dgvUserGroup.Rows.Clear();
			
			DataBase dbGroup = new DataBase(DB.sServerName + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);

			dbGroup.SelectRows("GROUP_ID", "USER_GROUP", "USER_LOGIN='" + SqlText(sSelection) + "'");

			foreach (DataRow item in dbGroup.dtTable.Rows)
			{
				dgvUserGroup.Rows.Add(false, item[0].ToString());
			}
			
			dbGroup.ExecIntQuery("SELECT GROUP_NAME FROM GROUPTABLE WHERE GROUP_NAME NOT IN (SELECT GROUP_ID FROM USER_GROUP WHERE USER_LOGIN='" + SqlText(sSelection) + "') AND GROUP_NAME<>'admingroup'");

			foreach (DataRow item in dbGroup.dtTable.Rows)
			{
				dgvOtherGroup.Rows.Add(false, item[0].ToString());
			}
			
			dbGroup.Dispose();
			dbGroup = null;
		}
		
		private void dgvUsers_CurrentCellChanged(object sender, EventArgs e)
		{
			UserGroup();
		}
		
		/// <summary>
		/// Same check-all handling as the Assign page grids, driven by this grid's own header cell.
		/// </summary>
		private void dgvUserGroup_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.ColumnIndex == 0)
			{
				for (int i = 0; i < dgvUserGroup.Rows.Count; i++)
				{
					dgvUserGroup.Rows[i].Cells[0].Value = dgvColumnHeaderUser1.CheckAll;
				}
				
				dgvUserGroup.RefreshEdit();
			}
		}

		private void dgvOtherGroup_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.ColumnIndex == 0)
			{
				for (int i = 0; i < dgvOtherGroup.Rows.Count; i++)
				{
					dgvOtherGroup.Rows[i].Cells[0].Value = dgvColumnHeaderUser2.CheckAll;
				}
				
				dgvOtherGroup.RefreshEdit();
			}
		}
		
		/// <summary>
		/// Removes the selected user from every checked group and logs each removal. It then
		/// refreshes the Users page lists and the Assign page outside list, which may now include
		/// this user.
		/// </summary>
		private void bwsDeleteGroupFromUser_Click(object sender, EventArgs e)
		{
			DataBase dbUsers = new DataBase(DB.sServerName + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);

			for (int i = 0; i < dgvUserGroup.Rows.Count; i++)
			{
				if (dgvUserGroup.Rows[i].Cells[0].Value.ToString() == "True")
				{
					dbUsers.DeleteRows("USER_GROUP", "USER_LOGIN='" + SqlText(dgvUsers.CurrentCell.Value.ToString()) + "' AND GROUP_ID='" + SqlText(dgvUserGroup.Rows[i].Cells[1].Value.ToString()) + "'");
					
					OperationHistory.AddToHistoryTable(dgvUsers.CurrentCell.Value.ToString(), dgvUserGroup.Rows[i].Cells[1].Value.ToString(), "DELUSERFROMGROUP", dbUsers.GetTime().ToString());
				}
			}
			
			dbUsers.Dispose();
			dbUsers = null;

			UserGroup();

			UserGridLoad();
		}
		
		/// <summary>
		/// Adds the selected user to every checked group with one USER_GROUP row and history entry
		/// each. It then reloads the same two views as the removal above.
		/// </summary>
		private void bwsGroupToUser_Click(object sender, EventArgs e)
		{
			DataBase dbUsers = new DataBase(DB.sServerName + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);

			for (int i = 0; i < dgvOtherGroup.Rows.Count; i++)
			{
				if (dgvOtherGroup.Rows[i].Cells[0].Value.ToString() == "True")
				{
					string[] sColumns = new string[2];

					sColumns[0] = "GROUP_ID";
					sColumns[1] = "USER_LOGIN";

					string[] sValues = new string[2];

					sValues[0] = dgvOtherGroup.Rows[i].Cells[1].Value.ToString();
					sValues[1] = dgvUsers.CurrentCell.Value.ToString();

					dbUsers.InsertRow("USER_GROUP", sColumns, sValues);
					
					OperationHistory.AddToHistoryTable(dgvUsers.CurrentCell.Value.ToString(), dgvOtherGroup.Rows[i].Cells[1].Value.ToString(), "ADDUSERTOGROUP", dbUsers.GetTime().ToString());
				}
			}
			
			dbUsers.Dispose();
			dbUsers = null;

			UserGroup();
			
			UserGridLoad();
		}
		
		/// <summary>
		/// Catches closing by any route, including the title bar, so pending access edits are
		/// written. If nothing was edited, SaveGrid returns at once.
		/// </summary>
		private void UserMngr_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (rbtBinder.Checked)
			{
				SaveGrid("BINDERS");
			}
			else
			{
				SaveGrid("FOLDERS");
			}
		}
		
		/// <summary>
		/// Custom cell painting shared by all the grids: the header row uses one gradient, even
		/// rows a light gradient, odd rows plain white, and selected cells another gradient. Only
		/// the border and content foreground are drawn on top.
		/// </summary>
		private void dgvGroupAccess_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			Brush bColor;

			if ((e.State & DataGridViewElementStates.Selected) != DataGridViewElementStates.Selected)
			{
				if (e.RowIndex == -1)
				{
					bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(80, 98, 134), Color.FromArgb(25, 37, 59), LinearGradientMode.Vertical);
				}
				else if (e.RowIndex % 2 == 0)
				{
					bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(255, 255, 255), Color.FromArgb(205, 224, 241), LinearGradientMode.Vertical);
				}
				else
				{
					bColor = Brushes.White;
				}
			}
			else
			{
				bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(80, 98, 134), Color.FromArgb(75, 87, 109), LinearGradientMode.Vertical);
			}
			
			e.Graphics.FillRectangle(bColor, e.CellBounds);
			e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);

			// Setting Handled stops the grid's default painting from drawing over the custom
			// background.
			e.Handled = true;
		}

		/// <summary>
		/// Same painting scheme as dgvGroupAccess_CellPainting. It also draws the header area where
		/// the custom checkbox header cells show their content.
		/// </summary>
		private void dgvAccessLevel_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			Brush bColor;

			if ((e.State & DataGridViewElementStates.Selected) != DataGridViewElementStates.Selected)
			{
				if (e.RowIndex == -1)
				{
					bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(80, 98, 134), Color.FromArgb(25, 37, 59), LinearGradientMode.Vertical);
				}
				else if (e.RowIndex % 2 == 0)
				{
					bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(255, 255, 255), Color.FromArgb(205, 224, 241), LinearGradientMode.Vertical);
				}
				else
				{
					bColor = Brushes.White;
				}
			}
			else
			{
				bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(80, 98, 134), Color.FromArgb(75, 87, 109), LinearGradientMode.Vertical);
			}
			
			e.Graphics.FillRectangle(bColor, e.CellBounds);
			e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);

			e.Handled = true;
		}
		
		/// <summary>
		/// Same painting scheme; row parity is taken from the row index, so the stripes shift
		/// whenever rows are inserted or removed.
		/// </summary>
		private void dgvUsers_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			Brush bColor;
			
			if ((e.State & DataGridViewElementStates.Selected) != DataGridViewElementStates.Selected)
			{
				if (e.RowIndex == -1)
				{
					bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(80, 98, 134), Color.FromArgb(25, 37, 59), LinearGradientMode.Vertical);
				}
				else if (e.RowIndex % 2 == 0)
				{
					bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(255, 255, 255), Color.FromArgb(205, 224, 241), LinearGradientMode.Vertical);
				}
				else
				{
					bColor = Brushes.White;
				}
			}
			else
			{
				bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(80, 98, 134), Color.FromArgb(75, 87, 109), LinearGradientMode.Vertical);
			}
			
			e.Graphics.FillRectangle(bColor, e.CellBounds);
			e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);

			e.Handled = true;
		}

		/// <summary>
		/// Same painting scheme as the other grids, applied to the user's member groups.
		/// </summary>
		private void dgvUserGroup_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			Brush bColor;

			if ((e.State & DataGridViewElementStates.Selected) != DataGridViewElementStates.Selected)
			{
				if (e.RowIndex == -1)
				{
					bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(80, 98, 134), Color.FromArgb(25, 37, 59), LinearGradientMode.Vertical);
				}
				else if (e.RowIndex % 2 == 0)
				{
					bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(255, 255, 255), Color.FromArgb(205, 224, 241), LinearGradientMode.Vertical);
				}
				else
				{
					bColor = Brushes.White;
				}
			}
			else
			{
				bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(80, 98, 134), Color.FromArgb(75, 87, 109), LinearGradientMode.Vertical);
			}
			e.Graphics.FillRectangle(bColor, e.CellBounds);
			e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);

			e.Handled = true;
		}
		
		/// <summary>
		/// Same painting scheme, applied to the groups the selected user does not belong to.
		/// </summary>
		private void dgvOtherGroup_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			Brush bColor;

			if ((e.State & DataGridViewElementStates.Selected) != DataGridViewElementStates.Selected)
			{
				if (e.RowIndex == -1)
				{
					bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(80, 98, 134), Color.FromArgb(25, 37, 59), LinearGradientMode.Vertical);
				}
				else if (e.RowIndex % 2 == 0)
				{
					bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(255, 255, 255), Color.FromArgb(205, 224, 241), LinearGradientMode.Vertical);
				}
				else
				{
					bColor = Brushes.White;
				}
			}
			else
			{
				bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(80, 98, 134), Color.FromArgb(75, 87, 109), LinearGradientMode.Vertical);
			}

			e.Graphics.FillRectangle(bColor, e.CellBounds);
			e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);

			e.Handled = true;
		}
		
		/// <summary>
		/// Same painting scheme, applied to the Assign page group list.
		/// </summary>
		private void dgvGroup_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			Brush bColor;

			if ((e.State & DataGridViewElementStates.Selected) != DataGridViewElementStates.Selected)
			{
				if (e.RowIndex == -1)
				{
					bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(80, 98, 134), Color.FromArgb(25, 37, 59), LinearGradientMode.Vertical);
				}
				else if (e.RowIndex % 2 == 0)
				{
					bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(255, 255, 255), Color.FromArgb(205, 224, 241), LinearGradientMode.Vertical);
				}
				else
				{
					bColor = Brushes.White;
				}
			}
			else
			{
				bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(80, 98, 134), Color.FromArgb(75, 87, 109), LinearGradientMode.Vertical);
			}

			e.Graphics.FillRectangle(bColor, e.CellBounds);
			e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);

			e.Handled = true;
		}

		/// <summary>
		/// Same painting scheme, applied to the members of the selected group.
		/// </summary>
		private void dgvUserInGroup_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			Brush bColor;

			if ((e.State & DataGridViewElementStates.Selected) != DataGridViewElementStates.Selected)
			{
				if (e.RowIndex == -1)
				{
					bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(80, 98, 134), Color.FromArgb(25, 37, 59), LinearGradientMode.Vertical);
				}
				else if (e.RowIndex % 2 == 0)
				{
					bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(255, 255, 255), Color.FromArgb(205, 224, 241), LinearGradientMode.Vertical);
				}
				else
				{
					bColor = Brushes.White;
				}
			}
			else
			{
				bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(80, 98, 134), Color.FromArgb(75, 87, 109), LinearGradientMode.Vertical);
			}

			e.Graphics.FillRectangle(bColor, e.CellBounds);
			e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);

			e.Handled = true;
		}

		/// <summary>
		/// Same painting scheme. The designer's column styles for this grid are overridden by the
		/// background drawn here, though their fore colors still reach the content paint.
		/// </summary>
		private void dgvUserOutsideGroup_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			Brush bColor;

			if ((e.State & DataGridViewElementStates.Selected) != DataGridViewElementStates.Selected)
			{
				if (e.RowIndex == -1)
				{
					bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(80, 98, 134), Color.FromArgb(25, 37, 59), LinearGradientMode.Vertical);
				}
				else if (e.RowIndex % 2 == 0)
				{
					bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(255, 255, 255), Color.FromArgb(205, 224, 241), LinearGradientMode.Vertical);
				}
				else
				{
					bColor = Brushes.White;
				}
			}
			else
			{
				bColor = new LinearGradientBrush(e.CellBounds, Color.FromArgb(80, 98, 134), Color.FromArgb(75, 87, 109), LinearGradientMode.Vertical);
			}

			e.Graphics.FillRectangle(bColor, e.CellBounds);
			e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);

			e.Handled = true;
		}
	}
}
