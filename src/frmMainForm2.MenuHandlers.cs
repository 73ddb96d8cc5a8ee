/*
 * Event handlers for the main form's menus, toolbar buttons, tab labels and side panels, most of
 * which pass straight on to shared form methods such as AddReport, ManageFolders, ManageBinders
 * and OpenDatabase. The print commands find their target from the selected tab's Name: FindGrid
 * maps it to an index into lstGrids, and the contacts grid is the fallback for a tab named
 * CONTACTS. The tab labels keep four bool flags so that one tab is marked active, and then select
 * that tab by key. On resize, each tab's right-hand strip of stacked panels is laid out again, and
 * the open-or-closed flags set by the panel toggles decide where an expanded right panel goes.
 * Some toolbar buttons also build tree controls and dock them on the right through the docking
 * manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;
using System.Diagnostics;


namespace renlevik
{
    public partial class frmMainForm2 : Form
    {
        
        
        #region MENU ELEMENTS CLICK
        /// <summary>
        /// Sets up a FolderMngr for binder elements, with the binder icon path and the form's
        /// language, before showing it modally.
        /// </summary>
        public void tsmiMMenuAddBinder_Click(object sender, EventArgs e)
        {
            FolderMngr f = new FolderMngr(this);
            f.sLang = sLang;
            f.ELEMENTS_TYPE = f.BINDERS;
            f.ICONS_PATH = f.BINDER_ICONS_PATH;
            f.ShowDialog();
        }
        public void tsmiMMenuAddReport_Click(object sender, EventArgs e)
        {
           AddReport();
        }
        #region recentItemToolStripMenuItem_Click
        /// <summary>
        /// The clicked item's Name, not its Text, is what OpenDatabase gets as its first argument;
        /// the other two arguments are empty strings. The context menu is hidden and the wait
        /// cursor set before that call starts.
        /// </summary>
        private void recentItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cmsMenu.Hide();
            this.Cursor = Cursors.WaitCursor;

            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            OpenDatabase(tsmi.Name, "", "");
        }
        #endregion recentItemToolStripMenuItem_Click
        /// <summary>
        /// Finds the grid for the selected tab by its Name. A non-negative index from FindGrid
        /// picks the grid in lstGrids. Otherwise a tab named CONTACTS uses cgvtContacts, but only
        /// once it exists. Any other tab does nothing. For example, selecting CONTACTS makes
        /// FindGrid return a negative index and sends the call to the contacts branch.
        /// </summary>
        private void tsmiMMenuGridPrintPreview_Click(object sender, EventArgs e)
        {
            string sName = ((Control)dnmTabControl.SelectedTab).Name;

            int nGridIndex = FindGrid(sName);

            if (nGridIndex >= 0)
            {
                lstGrids[nGridIndex].GridPrintPreview();
            }
            else if (sName == "CONTACTS")
            {
                if (cgvtContacts != null)
                    cgvtContacts.GridPrintPreview();
            }
        }

        /// <summary>
        /// Previews the selected attachments, for document grid tabs only; unlike the grid preview
        /// there is no contacts fallback, so the contacts tab does nothing.
        /// </summary>
        private void tsmiMMenuSelAttPrintPreview_Click(object sender, EventArgs e)
        {
            int nGridIndex = FindGrid(((Control)dnmTabControl.SelectedTab).Name);

            if (nGridIndex >= 0)
            {
                lstGrids[nGridIndex].ScanPrintPreview();
            }
        }
        /// <summary>
        /// Previews all attachments of the grid matched to the selected tab; tabs that FindGrid
        /// does not match are ignored.
        /// </summary>
        private void tsmiMMenuAllAttPrintPreview_Click(object sender, EventArgs e)
        {
            int nGridIndex = FindGrid(((Control)dnmTabControl.SelectedTab).Name);

            if (nGridIndex >= 0)
            {
                lstGrids[nGridIndex].AttachmentsPrintPreview();
            }
        }
        /// <summary>
        /// Works like the grid print preview above, with the same FindGrid lookup and CONTACTS
        /// fallback, but sends the grid straight to print.
        /// </summary>
        private void tsmiMMenuGridPrint_Click(object sender, EventArgs e)
        {
            string sName = ((Control)dnmTabControl.SelectedTab).Name;

            int nGridIndex = FindGrid(sName);

            if (nGridIndex >= 0)
            {
                lstGrids[nGridIndex].GridPrint();
            }
            else if (sName == "CONTACTS")
            {
                if (cgvtContacts != null)
                    cgvtContacts.GridPrint();
            }
        }
        /// <summary>
        /// Prints the selected attachments of the current grid tab; nothing happens when FindGrid
        /// returns a negative index.
        /// </summary>
        private void tsmiMMenuSelAttPrint_Click(object sender, EventArgs e)
        {
            int nGridIndex = FindGrid(((Control)dnmTabControl.SelectedTab).Name);

            if (nGridIndex >= 0)
            {
                lstGrids[nGridIndex].ScanPrint();
            }
        }
        private void tsmiMMenuAllAttPrint_Click(object sender, EventArgs e)
        {
        }

        private void tsbMTSAddDoc_Click(object sender, EventArgs e)
        {
            AddDocument();
        }
        private void tsbMTSAddFolder_Click(object sender, EventArgs e)
        {
            ManageFolders();
        }
        private void tsbMTSAddBinder_Click(object sender, EventArgs e)
        {
            ManageBinders();
        }
        /// <summary>
        /// AddContact is told whether the contacts grid has been created yet.
        /// </summary>
        private void tsbMTSAddContact_Click(object sender, EventArgs e)
        {
            AddContact(cgvtContacts != null ? true : false);
        }
        private void tsbMTSAddReport_Click(object sender, EventArgs e)
        {
            AddReport();
        }
        private void tsbMTSFindDocument_Click(object sender, EventArgs e)
        {
            FindDoc();
        }
        private void tsmiMMenuDatabase_Click(object sender, EventArgs e)
        {
        }
        private void tsmiMMenuManageFolders_Click(object sender, EventArgs e)
        {
            ManageFolders();
        }
        private void tsmiMMenuManageBinders_Click(object sender, EventArgs e)
        {
            ManageBinders();
        }

        private void tsmiMMenuAbout_Click(object sender, EventArgs e)
        {
            About f = new About();
            f.ShowDialog();
        }
        /// <summary>
        /// Once the database is closed, the window caption goes back to the bare application title.
        /// </summary>
        private void tsmiMMenuCloseDatabase_Click(object sender, EventArgs e)
        {
            CloseDatabase();
            this.Text = "Archive IT!";
        }
        private void tsbMTSAbout_Click(object sender, EventArgs e)
        {
            About f = new About();
            f.ShowDialog();
        }
        private void tsbMTSNewDatabase_Click(object sender, EventArgs e)
        {
            NewDatabase();
        }
        private void tsbMTSOpenDatabase_Click(object sender, EventArgs e)
        {
            OpenDatabase();
        }
        private void tsbMTSSaveDatabase_Click(object sender, EventArgs e)
        {
            SaveDatabaseAs();
        }
        private void tsmiMMenuNewDatabase_Click(object sender, EventArgs e)
        {
            NewDatabase();
        }
        private void tsmiMMenuOpenDatabase_Click(object sender, EventArgs e)
        {
            OpenDatabase();
        }
        private void cmsTreeMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        #region toolStripMenuAddFolder_Click
        private void toolStripMenuAddFolder_Click(object sender, EventArgs e)
        {
            ManageFolders();
        }
        #endregion toolStripMenuAddFolder_Click
        #region toolStripMenuAddBinder_Click
        private void toolStripMenuAddBinder_Click(object sender, EventArgs e)
        {
            ManageBinders();
        }
        #endregion toolStripMenuAddBinder_Click
        #region toolStripMenuAddContact_Click
        /// <summary>
        /// Unlike the toolbar button, the tree menu always passes true, whether or not cgvtContacts
        /// exists.
        /// </summary>
        private void toolStripMenuAddContact_Click(object sender, EventArgs e)
        {
            AddContact(true);
        }
        #endregion toolStripMenuAddContact_Click
        #region toolStripMenuAddReport_Click
        private void toolStripMenuAddReport_Click(object sender, EventArgs e)
        {
            AddReport();
        }
        #endregion toolStripMenuAddReport_Click
        #region toolStripMenuItemDeleteReport_Click
        /// <summary>
        /// Deletes a saved report (filter). A user who is not admin must own it: the OWNER column
        /// of its FILTERS row is compared with the login, and a mismatch shows a warning and
        /// returns before anything is deleted. A null login skips that check. If no FILTERS row
        /// matches, Rows[0] throws, the exception is only logged, and nothing is deleted. The
        /// finally block disposes the connection on every path, including the early return.
        /// </summary>
        private void toolStripMenuItemDeleteReport_Click(object sender, EventArgs e)
        {
            string sFilterName = "";

            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            try
            {
                if (UserData.sUserLogin != null)
                    if (UserData.sUserLogin != "admin")
                    {
                        db.SelectRows("OWNER", "FILTERS", "NAME='" + sFilterName + "'");

                        if (UserData.sUserLogin != db.dtTable.Rows[0].ItemArray[0].ToString())
                        {
                            AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("toolStripMenuDeleteReport", "msgCannotDeleteReport"), AIMsg.AIMsgButtons.Ok);
                            return;
                        }
                    }

                // The report's tab is closed first. Its FILTERS and TYPE_FIELD rows are removed
                // next, and the deletion is then logged to the history with the database's time.
                CloseTab(sFilterName);

                db.DeleteRows("FILTERS", "NAME = '" + sFilterName + "'");
                db.DeleteRows("TYPE_FIELD", "NAME='" + sFilterName + "'");

                OperationHistory.AddToHistoryTable(sFilterName, "DELREPORT", db.GetTime().ToString());
            }
            catch (Exception ex)
            {
                LogManager.Write(ex);
            }
            finally
            {
                db.Dispose();
                db = null;
            }
        }
        #endregion toolStripMenuItemDeleteReport_Click
        /// <summary>
        /// In WinForms a MaximumSize of 0 by 0 means no limit, so once the form is shown it can
        /// grow freely.
        /// </summary>
        private void frmMainForm2_Shown(object sender, EventArgs e)
        {
            this.MaximumSize = new Size(0, 0);
        }
        /// <summary>
        /// Opens the HTML help index, from helppl when the interface language is POLISH and from
        /// helpeng otherwise.
        /// </summary>
        private void tsmiMMenuChildHelp_Click(object sender, EventArgs e)
        {
            if (Language.GetLanguage() == "POLISH")
                Process.Start(Application.StartupPath + "\\helppl\\index.html");
            else
                Process.Start(Application.StartupPath + "\\helpeng\\index.html");
        }
        #region dnmTreeControl_MouseDown
        /// <summary>
        /// A right button press makes two mouse_event calls, a left press and a left release with
        /// zero offsets and no move flag, so the tree gets a left click at the pointer's current
        /// position.
        /// </summary>
        private void dnmTreeControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                mouse_event(MOUSEEVENTF_LEFTDOWN, 0, 0, 0, 0);
                mouse_event(MOUSEEVENTF_LEFTUP, 0, 0, 0, 0);
            }
        }
        #endregion dnmTreeControl_MouseDown
        private void button1_Click(object sender, EventArgs e)
        {
        }
        private void button2_Click(object sender, EventArgs e)
        {
        }
        private void button3_Click(object sender, EventArgs e)
        {
        }
        private void button4_Click(object sender, EventArgs e)
        {
        }
        private void button5_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Chooses the CHM help file by interface language: a Polish file under helppl, otherwise
        /// an English file under helpeng. Each is opened through OpenDocument.
        /// </summary>
        private void tsbMTSHelp_Click(object sender, EventArgs e)
        {
            if (Language.GetLanguage() == "POLISH")
                OpenDocument(Application.StartupPath + "\\helppl\\archiveit.CHM");
            else
                OpenDocument(Application.StartupPath + "\\helpeng\\FindYourFiles.CHM");
        }
        // Opens the help's and the tutorial's documents. Off Windows, Process.Start would try to run
        // the document itself, so the desktop's opener (xdg-open) gets it and reports a missing one.
        private static void OpenDocument(string sPath)
        {
            // A backslash separator is taken to mean Windows, where the shell opens the file.
            // Elsewhere the path is mapped with DB.LocalPath and quoted, so a path with spaces
            // reaches xdg-open as one argument.
            if (System.IO.Path.DirectorySeparatorChar == '\\')
                Process.Start(sPath);
            else
                Process.Start("xdg-open", "\"" + DB.LocalPath(sPath) + "\"");
        }
        private void frmMainForm2_SizeChanged(object sender, EventArgs e)
        {
        }
        private void tooltipMainForm_Popup(object sender, PopupEventArgs e)
        {
        }
        private void tsbMTSSendMessage_Click(object sender, EventArgs e)
        {
            SendMessage f = new SendMessage();
            f.ShowDialog();
        }
        private void tsbMTSStoredProcedures_Click(object sender, EventArgs e)
        {
            StoredProceduresForm f = new StoredProceduresForm();
            f.ShowDialog();
        }
        private void tsbMTSCreateRestoreDatabase_Click(object sender, EventArgs e)
        {
            // Builds the remote database on localhost under the name REMOTE.
            CreateRemoteDataBase.CreateRemoteDB("localhost", "REMOTE");
        }
        private void tsmiMMenuUsersManager_Click(object sender, EventArgs e)
        {
            UserMngr f = new UserMngr();
            f.ShowDialog();
        }
        #endregion MENU ELEMENTS CLICK
        /// <summary>
        /// Each refresh creates a new Refresher bound to this form, so no refresh state is kept
        /// between clicks.
        /// </summary>
        private void tsbMTSRefresh_Click(object sender, EventArgs e)
        {
            Refresher r = new Refresher(this);
            r.Refresh();
        }
        /// <summary>
        /// Public entry point that does the same work as the refresh button, for callers outside
        /// the button's click event.
        /// </summary>
        public void RefreshThread()
        {
            Refresher r = new Refresher(this);
            r.Refresh();
        }

        /// <summary>
        /// Only moves keyboard focus to the add-document button.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            btAddDocument.Focus();
        }

        private void verticalLabel1_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Selects the tab page keyed Folders in the tab control.
        /// </summary>
        private void lblFolders_Click(object sender, EventArgs e)
        {
            dnmTabControl.TabPages["Folders"].Selected = true;
        }

        private void lblBinders_Click(object sender, EventArgs e)
        {
            dnmTabControl.TabPages["Binders"].Selected = true;
        }

        private void toolStripContainer1_RightToolStripPanel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds a styled tree control, wraps it as docking content without caption or close
        /// button, and docks it on the right. Resizing and inside fill are turned off only after
        /// the content is added.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Content content;
            content = CreateTreeControlContent();
            InitializeContent(content);
            dockingManager.AddContentWithState(content, State.DockRight);

            dockingManager.AllowResize = false;
            dockingManager.InsideFill = false;
        }
        /// <summary>
        /// The content has no caption bar or close button, and CloseOnHide is set, so hiding it
        /// closes it.
        /// </summary>
        void InitializeContent(Content c)
        {
            c.CaptionBar = false;
            c.CloseButton = false;
            c.CloseOnHide = true;
        }
        /// <summary>
        /// The tree control's style follows the docking manager's visual style, with SpecialTab as
        /// the fallback and standard group coloring added in the default case. The count field
        /// gives each content a unique title and an image index that cycles 0 to 5, and is then
        /// incremented; with count 7 the title is "TreeControl 7", the index 1, and count becomes
        /// 8. The floating size is fixed at 220 by 300.
        /// </summary>
        private Content CreateTreeControlContent()
        {
            // Create a control to add
            Crownwood.DotNetMagic.Controls.TreeControl tc = new Crownwood.DotNetMagic.Controls.TreeControl();
            ImageList img = new ImageList();

            tc.BackgroundImage = global::Personal_Archive.Properties.Resources.panelRight2;
            tc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            tc.LineVisibility = Crownwood.DotNetMagic.Controls.LineBoxVisibility.Hide;
            tc.LineWidth = 0;
            tc.Margin = new System.Windows.Forms.Padding(0);
            Content c;
            // Change the style of the Treecontrol to match the dockingmanager visual style
            switch (dockingManager.Style)
            {
                case VisualStyle.IDE:
                    tc.SetTreeControlStyle(Crownwood.DotNetMagic.Controls.TreeControlStyles.SpecialTab);
                    break;
                case VisualStyle.Plain:
                    tc.SetTreeControlStyle(Crownwood.DotNetMagic.Controls.TreeControlStyles.ListView);
                    break;
                case VisualStyle.Office2003:
                    tc.SetTreeControlStyle(Crownwood.DotNetMagic.Controls.TreeControlStyles.Office2003);
                    break;
                case VisualStyle.Office2007:
                    tc.SetTreeControlStyle(Crownwood.DotNetMagic.Controls.TreeControlStyles.Office2007);
                    break;
                default:
                    tc.SetTreeControlStyle(Crownwood.DotNetMagic.Controls.TreeControlStyles.SpecialTab);
                    tc.GroupColoring = GroupColoring.Standard;
                    break;
            }

            // Create a new Content instance containing the TreeControl, giving it a unique title
            c = dockingManager.Contents.Add(tc, "TreeControl " + count, img, count++ % 6);

            // Task: Change the floating size of the content
            c.FloatingSize = new Size(220, 300);

            // Return the content object
            return c;
        }

        private void splitContainerFolderOpen_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }

        /// <summary>
        /// The FolderOpen page is shown before it is selected.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            dnmTabControl.TabPages["FolderOpen"].Show();
            dnmTabControl.TabPages["FolderOpen"].Selected = true;
        }

        /// <summary>
        /// Same steps as the other tree control button: build, initialise and dock right, then turn
        /// off resizing and inside fill.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            Content content;
            content = CreateTreeControlContent();
            InitializeContent(content);
            dockingManager.AddContentWithState(content, State.DockRight);

            dockingManager.AllowResize = false;
            dockingManager.InsideFill = false;
        }

        private void tableLayoutPanel6_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pictureBox27_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The FindBinder dialog gets the shelves to search; only on OK does shelfs move to the
        /// chosen shelf and binder names.
        /// </summary>
        private void btFindBinder_Click(object sender, EventArgs e)
        {
            FindBinder f = new FindBinder(shelfs);

            if (f.ShowDialog() == DialogResult.OK)
            {
                shelfs.FindBinder(f.sShelfName, f.sBinderName);
            }
        }

        private void verticalLabel1_Click_2(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lays out one tab's right-hand strip, 24 pixels wide, as four stacked parts: panelUp,
        /// panelMid1, panelRight and tlpMid3. The spare height is the tabBinders height minus
        /// panelUp's height plus 40, minus panelRight's height. panelMid1 gets half of it rounded
        /// up, and tlpMid3 gets half rounded down plus 40. For a 600 pixel tab with a 100 pixel
        /// panelUp and a 200 pixel panelRight, the spare height is 260, so panelMid1 is 130 high
        /// and tlpMid3 170.
        /// </summary>
        private void ResizeRightPanel(Panel panelUp, Panel panelMid1, Panel panelRight, TableLayoutPanel tlpMid3,
            bool bRightPanelActive)
        {
            int lineHeight = 24;

            int tabSizeHeight = tabBinders.Size.Height;

            tabSizeHeight -= panelUp.Size.Height + 40;

            tabSizeHeight -= panelRight.Height;

            // When the spare height is odd, the extra pixel goes to panelMid1; with 261, panelMid1
            // gets 131 and tlpMid3 gets 130 plus 40.
            if (tabSizeHeight % 2 == 0)
            {
                panelMid1.Size = new Size(lineHeight, tabSizeHeight / 2);
            }
            else
            {
                panelMid1.Size = new Size(lineHeight, tabSizeHeight / 2 + 1);
            }


            tlpMid3.Size = new Size(lineHeight, tabSizeHeight / 2 + 40);

            // Right-to-left layouts pin the strip to the left edge at x 0. Otherwise it sits 24
            // pixels in from the tab's right edge.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                panelUp.Location = new Point(0, 0);
                panelMid1.Location = new Point(0, panelUp.Size.Height);
                panelRight.Location = new Point(0, panelMid1.Location.Y + panelMid1.Size.Height);
                tlpMid3.Location = new Point(0, panelRight.Location.Y + panelRight.Size.Height);
            }
            else
            {
                panelUp.Location = new Point(tabBinders.Size.Width - lineHeight, 0);
                panelMid1.Location = new Point(tabBinders.Size.Width - lineHeight, panelUp.Size.Height);
                // An expanded right panel starts 196 pixels from the right edge, which fits the
                // 196 pixel width pbxBindersPanel_Click gives it when opened.
                if (!bRightPanelActive)
                {
                    panelRight.Location = new Point(tabBinders.Size.Width - lineHeight, panelMid1.Location.Y + panelMid1.Size.Height);
                }
                else
                {
                    panelRight.Location = new Point(tabBinders.Size.Width - 196, panelMid1.Location.Y + panelMid1.Size.Height);
                }
                tlpMid3.Location = new Point(tabBinders.Size.Width - lineHeight, panelRight.Location.Y + panelRight.Size.Height);
            }

            tlpMid3.Refresh();
        }

        /// <summary>
        /// Keeps the four tabs filling the form, widens each shelf label to the form width minus
        /// 20, and lays out each tab's right strip again using its own open flag. Each grid then
        /// re-lays its own panel. The shelf view is resized only after shelfs exists.
        /// </summary>
        private void frmMainForm2_Resize(object sender, EventArgs e)
        {
            tabBinders.Dock = DockStyle.Fill;
            tabFilters.Dock = DockStyle.Fill;
            tabContacts.Dock = DockStyle.Fill;
            tabFilters.Dock = DockStyle.Fill;

            foreach (KeyValuePair<Label, int> kvp in lstShelfes)
            {
                kvp.Key.Size = new Size(this.Size.Width - 20, kvp.Key.Size.Height);
            }

            ResizeRightPanel(panelBindersUp, panelBindersMid1, panelRightBinders, tlpBindersMid3, bRightBindersPanelActive);
            ResizeRightPanel(panelFoldersUp, panelFoldersMid1, panelRightFolders, tlpFoldersMid3, bRightFoldersPanelActive);
            ResizeRightPanel(panelContactsUp, panelContactsMid1, panelRightContacts, tlpContactsMid3, bRightContactsPanelActive);
            ResizeRightPanel(panelFiltersUp, panelAutoFiltersMid1, panelRightAutoFilters, tlpAutoFiltersMid3, bRightFiltersPanelActive);

            for (int i = 0; i < lstGrids.Count; i++)
                lstGrids[i].ResizeRightPanel();

            if (shelfs != null)
            {
                shelfs.ResizeView(tabBinders.Size.Height, tabBinders.Size.Width);
            }
        }

        /// <summary>
        /// For each binder flow panel, sets the width to the parent's width minus 50 and the height
        /// to 160. It then moves the last child to index 0 once for each count in iClickCount; with
        /// children A, B, C and a count of 1 the order becomes C, A, B. Afterwards iRightClick is
        /// set to -1 and iClickCount to 0.
        /// </summary>
        private void dnmTabControl_Resize(object sender, EventArgs e)
        {
            foreach (KeyValuePair<FlowLayoutPanel, BinderFlowState> kvp in dctBindersFlp)
            {
                kvp.Key.Size = new Size(kvp.Key.Parent.Size.Width - 50, 160);

                for (int i = 0; i < kvp.Value.iClickCount; i++)
                {
                    kvp.Key.Controls.SetChildIndex(
                        kvp.Key.Controls[kvp.Key.Controls.Count - 1], 0);
                }

                kvp.Value.iRightClick = -1;
                kvp.Value.iClickCount = 0;
            }
        }

        private void frmMainForm2_ResizeEnd(object sender, EventArgs e)
        {
        }

        private void label11_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Third toolbar entry with the same tree control docking steps as the two above.
        /// </summary>
        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            Content content;
            content = CreateTreeControlContent();
            InitializeContent(content);
            dockingManager.AddContentWithState(content, State.DockRight);

            dockingManager.AllowResize = false;
            dockingManager.InsideFill = false;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toggles the binders' right panel and keeps bRightBindersPanelActive in step, because
        /// frmMainForm2_Resize reads that flag to place the panel. Left-to-right, opening widens
        /// the panel to 196 and moves it 166 pixels left, and closing narrows it to 24 and moves it
        /// 166 pixels right, so a double toggle ends at the same X. Right-to-left, it stays at x 0
        /// and is 211 wide when open. The toggle image is changed to match the new state.
        /// </summary>
        private void pbxBindersPanel_Click(object sender, EventArgs e)
        {
            pbxBindersPanel.Focus();
            if (!bRightBindersPanelActive)
            {
                if (Program.rightLeft == RightToLeft.Yes)
                {
                    panelRightBinders.Size = new Size(211, panelRightBinders.Size.Height);
                    panelRightBinders.Location = new Point(0, panelRightBinders.Location.Y);
                    pbxBindersPanel.BackgroundImage = global::Personal_Archive.Properties.Resources.panelMid2openRTL;
                }
                else
                {
                    panelRightBinders.Size = new Size(196, panelRightBinders.Size.Height);
                    panelRightBinders.Location = new Point(panelRightBinders.Location.X - 166,
                        panelRightBinders.Location.Y);
                    pbxBindersPanel.BackgroundImage = global::Personal_Archive.Properties.Resources.panelMid2open;
                    pbxBindersPanel.Location = new Point(200, 0);
                }

                bRightBindersPanelActive = true;
                panelRightBinders.Refresh();
            }
            else
            {
                if (Program.rightLeft == RightToLeft.Yes)
                {
                    panelRightBinders.Size = new Size(24, panelRightBinders.Size.Height);
                    panelRightBinders.Location = new Point(0, panelRightBinders.Location.Y);
                    pbxBindersPanel.BackgroundImage = global::Personal_Archive.Properties.Resources.panelMid2RTL;
                }
                else
                {
                    panelRightBinders.Size = new Size(24, panelRightBinders.Size.Height);
                    panelRightBinders.Location = new Point(panelRightBinders.Location.X + 166,
                        panelRightBinders.Location.Y);
                    pbxBindersPanel.BackgroundImage = global::Personal_Archive.Properties.Resources.panelMid2;
                }

                bRightBindersPanelActive = false;
                panelRightBinders.Refresh();
            }
        }

        /// <summary>
        /// Each tab label sets its own active flag and clears the other three, so only one of the
        /// four is true. panelBindersUp is made visible for every tab, and the tab is then selected
        /// by key through OpenTab.
        /// </summary>
        private void lblBindersTop_Click(object sender, EventArgs e)
        {
            panelBindersUp.Visible = true;
            bBindersTabActive = true;
            bFoldersTabActive = false;
            bContactsTabActive = false;
            bFiltersTabActive = false;
            lblBindersTop.Focus();
            OpenTab("Binders");
        }
        /// <summary>
        /// The folders tab also focuses the folder flow panel and refreshes the folder view before
        /// switching to it.
        /// </summary>
        private void lblFoldersTop_Click(object sender, EventArgs e)
        {
            panelBindersUp.Visible = true;
            bFoldersTabActive = true;
            bBindersTabActive = false;
            bContactsTabActive = false;
            bFiltersTabActive = false;
            lblFoldersTop.Focus();
            folders.flpFolders.Focus();
            folders.Refresh();
            OpenTab("Folders");
        }
        /// <summary>
        /// Creates a new AutoFilters over flpAutoFilters on every call, loads the filters, and then
        /// disables the right filter panel.
        /// </summary>
        private void LoadAutoFilters()
        {
            autoFilters = new AutoFilters(flpAutoFilters, this);
            autoFilters.LoadAutoFilters();
            EnabledRightAutoFilterPanel(false);
        }
        /// <summary>
        /// The right contact panel is disabled first. A new Contacts object is then created, and
        /// its details are cleared before the list is loaded.
        /// </summary>
        private void LoadContacts()
        {
            EnabledRightContactPanel(false);
            contacts = new Contacts(this, flpContacts, panelContactDetails);
            contacts.ClearDetails();
            contacts.LoadContacts();
        }
        /// <summary>
        /// Builds a new TableLayoutPanel named tlpFolders and loads folders into it starting from
        /// "0". Any earlier tlpFolders is then removed by that key before the new one is added, so
        /// the tab holds one such panel. Any exception from the removal is ignored.
        /// </summary>
        private void LoadFolders()
        {
            TableLayoutPanel tlpFolders = new TableLayoutPanel();
            tlpFolders.Name = "tlpFolders";
            folders = new Folders(tlpFolders, tabFolders.Size.Height, tabFolders.Size.Width, this);
            folders.LoadFolders("0");
            EnabledRightFolderPanel(false);
            try
            {
                tabFolders.Controls.RemoveByKey("tlpFolders");
            }
            catch
            {
            }
            tabFolders.Controls.Add(tlpFolders);
        }
        private void flp_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        /// <summary>
        /// Marks the contacts tab as the active one, clears the other three flags and selects the
        /// Contacts page.
        /// </summary>
        private void lblContactsTop_Click(object sender, EventArgs e)
        {
            panelBindersUp.Visible = true;
            bContactsTabActive = true;
            bBindersTabActive = false;
            bFoldersTabActive = false;
            bFiltersTabActive = false;
            lblContactsTop.Focus();
            OpenTab("Contacts");
        }

        /// <summary>
        /// Marks the filters tab as active, clears the other flags and selects the Filters page;
        /// focus goes to lblFiltersTop.
        /// </summary>
        private void lblAutoFiltersTop_Click(object sender, EventArgs e)
        {
            panelBindersUp.Visible = true;
            bFiltersTabActive = true;
            bBindersTabActive = false;
            bFoldersTabActive = false;
            bContactsTabActive = false;
            lblFiltersTop.Focus();
            OpenTab("Filters");
        }
        /// <summary>
        /// Selects a page of dnmTabControl by the key passed in, which must match a tab page key
        /// such as Binders or Folders.
        /// </summary>
        private void OpenTab(string sTabTitle)
        {
            dnmTabControl.TabPages[sTabTitle].Selected = true;
        }

        private void flpFolders_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
