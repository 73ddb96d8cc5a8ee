/*
 * Builds the form's start page and manages the document tabs that open beside it.
 * LoadWelcomeScreen loads the side lists, builds the grid of start buttons once, and then sets
 * which buttons are enabled for a local database, a remote database or a remote admin login. Each
 * start button's handler hands off to the form's own actions or dialogs. Tabs are opened by
 * AddTabPage, which also adds a matching label to the bottom flow panel with the same Name.
 * Closing goes through CloseTabUser, which saves and disposes the grid in lstGrids whose Name
 * matches the selected tab. AddToRecent and AddToLast record an opened database path in the recent
 * list and the lastdb file.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Net.Sockets;
using Crownwood.DotNetMagic.Docking;

namespace renlevik
{
    public partial class frmMainForm2 : Form
    {
        /// <summary>
        /// Runs on every visit to the start page, not only the first. The side lists are reloaded
        /// each time, the button grid is built only while QuickStartDone is false, and the button
        /// states are always recomputed from the current connection and login.
        /// </summary>
        private void LoadWelcomeScreen()
        {
            tabBinders.Selected = true;
            LoadShelfs();

            // Folders and auto filters load only when this program-level check passes; otherwise
            // their header labels and search button are disabled so they cannot be used on an
            // empty list. The same check is made again below for the filters.
            if (Program.CheckIfProgramIsFullToFoldersAndFilters())
            {
                LoadFolders();

                lblFoldersTop.Enabled = true;
                btFindFolder.Enabled = true;
            }
            else
            {
                lblFoldersTop.Enabled = false;
                btFindFolder.Enabled = false;
            }

            LoadContacts();

            if (Program.CheckIfProgramIsFullToFoldersAndFilters())
            {
                LoadAutoFilters();
                lblFiltersTop.Enabled = true;
            }
            else
            {
                lblFiltersTop.Enabled = false;
            }

            btAddDocument.Enabled = true;
            btFindDocument.Enabled = true;
            btFindBinder.Enabled = true;

            // An empty sDBPath means no database is open, so the timestamp is read only when a
            // path is set. The DataBase object is disposed right after GetTime, so the file is
            // held open only for that call.
            if (DBName.sDBPath != "")
            {
                DataBase DB1 = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                sLoadTreeTime = DB1.GetTime().ToString();
                DB1.Dispose();
                DB1 = null;
            }

            // The wait cursor stays on through the layout build and state updates, and it is reset
            // to Arrow at the end of the method.
            this.Cursor = Cursors.WaitCursor;

            Crownwood.DotNetMagic.Controls.TitleBar titlebarBinder = new Crownwood.DotNetMagic.Controls.TitleBar();
            titlebarBinder.Size = new Size(100, 26);
            titlebarBinder.Dock = DockStyle.Top;
            titlebarBinder.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
            titlebarBinder.Text = DataLang.SelectLang("WelcomeScreen", "tbWelcomeScreen");

            // QuickStartDone keeps the panel and its twelve StartButton fields from being created
            // again on later calls. Later calls reuse the same button fields and only change their
            // Enabled and Visible values below.
            if(!QuickStartDone)
            {
                tlpWelcomeScreen = new TableLayoutPanel();
                tlpWelcomeScreen.HorizontalScroll.Visible = false;
                tlpWelcomeScreen.VerticalScroll.Visible = false;
                tlpWelcomeScreen.Dock = DockStyle.Fill;
                tlpWelcomeScreen.BackColor = Color.FromArgb(227, 239, 255);
                tlpWelcomeScreen.Location = new Point(0, 32);
                // The columns are 10/40/0/40/10 percent, so buttons placed in columns 1 and 3 form
                // two equal columns with margins on both sides and a zero-width gap between them.
                tlpWelcomeScreen.ColumnCount = 5;
                tlpWelcomeScreen.RowCount = 6;
                tlpWelcomeScreen.ColumnStyles.Clear();
                tlpWelcomeScreen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
                tlpWelcomeScreen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
                tlpWelcomeScreen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0F));
                tlpWelcomeScreen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
                tlpWelcomeScreen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
                tlpWelcomeScreen.RowStyles.Clear();
                // Row 0 is a 10 percent top margin and row 1 is a 45 pixel title row. Rows 2 to 7
                // are 60 pixel button rows that fit the 48 pixel button images, and row 8 is a 15
                // percent filler at the bottom.
                tlpWelcomeScreen.RowStyles.Add(new RowStyle(SizeType.Percent, 10f));  //0
                tlpWelcomeScreen.RowStyles.Add(new RowStyle(SizeType.Absolute, 45f)); //1
                tlpWelcomeScreen.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f)); //2
                tlpWelcomeScreen.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f)); //3
                tlpWelcomeScreen.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f)); //4
                tlpWelcomeScreen.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f)); //5
                tlpWelcomeScreen.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f)); //6
                tlpWelcomeScreen.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f)); //7
                tlpWelcomeScreen.RowStyles.Add(new RowStyle(SizeType.Percent, 15f));  //8

                Label lblWSTitle = new Label();
                lblWSTitle.Text = DataLang.SelectLang("WelcomeScreen", "lblTitle");
                lblWSTitle.BackColor = Color.FromArgb(227, 239, 255);
                lblWSTitle.Dock = DockStyle.Fill;
                lblWSTitle.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
                lblWSTitle.ForeColor = Color.Gray;
                // The title goes in column 1 of row 1. The buttons below are placed in pairs: rows
                // 2 to 7 hold new/open database, add/find document, add/show report, add/show
                // contact, add folder/binder, and backup/restore.
                tlpWelcomeScreen.Controls.Add(lblWSTitle, 1, 1);

                sbWSAddDocument = new StartButton();
                sbWSAddDocument.BackColor = Color.FromArgb(227, 239, 255);
                sbWSAddDocument.Image = global::Personal_Archive.Properties.Resources._48x48add_document;
                sbWSAddDocument.Text = DataLang.SelectLang("WelcomeScreen", "sbWSAddDocument");
                sbWSAddDocument.ToolTip = DataLang.SelectLang("WelcomeScreen", "sbWSAddDocument_tooltip");
                sbWSAddDocument.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
                sbWSAddDocument.Size = new System.Drawing.Size(200, 48);
                sbWSAddDocument.Dock = DockStyle.Fill;
                sbWSAddDocument.Click += new EventHandler(sbWSAddDocument_Click);
                tlpWelcomeScreen.Controls.Add(sbWSAddDocument, 1, 3);

                sbWSFindDocument = new StartButton();
                sbWSFindDocument.BackColor = Color.FromArgb(227, 239, 255);
                sbWSFindDocument.Image = global::Personal_Archive.Properties.Resources._48x48find_document;
                sbWSFindDocument.Text = DataLang.SelectLang("WelcomeScreen", "sbWSFindDocument");
                sbWSFindDocument.ToolTip = DataLang.SelectLang("WelcomeScreen", "sbWSFindDocument_tooltip");
                sbWSFindDocument.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
                sbWSFindDocument.Size = new System.Drawing.Size(200, 48);
                sbWSFindDocument.Dock = DockStyle.Fill;
                sbWSFindDocument.Click += new EventHandler(sbWSFindDocument_Click);
                tlpWelcomeScreen.Controls.Add(sbWSFindDocument, 3, 3);

                sbWSNewDatabase = new StartButton();
                sbWSNewDatabase.BackColor = Color.FromArgb(227, 239, 255);
                sbWSNewDatabase.Image = global::Personal_Archive.Properties.Resources._48x48new_database;
                sbWSNewDatabase.Text = DataLang.SelectLang("WelcomeScreen", "sbWSNewDatabase");
                sbWSNewDatabase.ToolTip = DataLang.SelectLang("WelcomeScreen", "sbWSNewDatabase_tooltip");
                sbWSNewDatabase.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
                sbWSNewDatabase.Size = new System.Drawing.Size(200, 48);
                sbWSNewDatabase.Dock = DockStyle.Fill;
                sbWSNewDatabase.Click += new EventHandler(sbWSNewDatabase_Click);
                tlpWelcomeScreen.Controls.Add(sbWSNewDatabase, 1, 2);

                sbWSOpenDatabase = new StartButton();
                sbWSOpenDatabase.BackColor = Color.FromArgb(227, 239, 255);
                sbWSOpenDatabase.Image = global::Personal_Archive.Properties.Resources._48x48open_database;
                sbWSOpenDatabase.Text = DataLang.SelectLang("WelcomeScreen", "sbWSOpenDatabase");
                sbWSOpenDatabase.ToolTip = DataLang.SelectLang("WelcomeScreen", "sbWSOpenDatabase_tooltip");
                sbWSOpenDatabase.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
                sbWSOpenDatabase.Size = new System.Drawing.Size(200, 48);
                sbWSOpenDatabase.Dock = DockStyle.Fill;
                sbWSOpenDatabase.Click += new EventHandler(sbWSOpenDatabase_Click);
                tlpWelcomeScreen.Controls.Add(sbWSOpenDatabase, 3, 2);

                sbWSAddReport = new StartButton();
                sbWSAddReport.BackColor = Color.FromArgb(227, 239, 255);
                sbWSAddReport.Image = global::Personal_Archive.Properties.Resources._48x48add_report;
                sbWSAddReport.Text = DataLang.SelectLang("WelcomeScreen", "sbWSAddReport");
                sbWSAddReport.ToolTip = DataLang.SelectLang("WelcomeScreen", "sbWSAddReport_tooltip");
                sbWSAddReport.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
                sbWSAddReport.Size = new System.Drawing.Size(200, 48);
                sbWSAddReport.Dock = DockStyle.Fill;
                sbWSAddReport.Click += new EventHandler(sbWSAddReport_Click);
                tlpWelcomeScreen.Controls.Add(sbWSAddReport, 1, 4);

                sbWSShowReport = new StartButton();
                sbWSShowReport.BackColor = Color.FromArgb(227, 239, 255);
                sbWSShowReport.Image = global::Personal_Archive.Properties.Resources._48x48reports;
                sbWSShowReport.Text = DataLang.SelectLang("WelcomeScreen", "sbWSShowReport");
                sbWSShowReport.ToolTip = DataLang.SelectLang("WelcomeScreen", "sbWSShowReport_tooltip");
                sbWSShowReport.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
                sbWSShowReport.Size = new System.Drawing.Size(200, 48);
                sbWSShowReport.Dock = DockStyle.Fill;
                sbWSShowReport.Click += new EventHandler(sbWSShowReport_Click);
                tlpWelcomeScreen.Controls.Add(sbWSShowReport, 3, 4);

                sbWSAddContact = new StartButton();
                sbWSAddContact.BackColor = Color.FromArgb(227, 239, 255);
                sbWSAddContact.Image = global::Personal_Archive.Properties.Resources._48x48add_contact;
                sbWSAddContact.Text = DataLang.SelectLang("WelcomeScreen", "sbWSAddContact");
                sbWSAddContact.ToolTip = DataLang.SelectLang("WelcomeScreen", "sbWSAddContact_tooltip");
                sbWSAddContact.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
                sbWSAddContact.Size = new System.Drawing.Size(200, 48);
                sbWSAddContact.Dock = DockStyle.Fill;
                sbWSAddContact.Click += new EventHandler(sbWSAddContact_Click);
                tlpWelcomeScreen.Controls.Add(sbWSAddContact, 1, 5);

                sbWSShowContact = new StartButton();
                sbWSShowContact.BackColor = Color.FromArgb(227, 239, 255);
                sbWSShowContact.Image = global::Personal_Archive.Properties.Resources._48x48contacts;
                sbWSShowContact.Text = DataLang.SelectLang("WelcomeScreen", "sbWSShowContact");
                sbWSShowContact.ToolTip = DataLang.SelectLang("WelcomeScreen", "sbWSShowContact_tooltip");
                sbWSShowContact.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
                sbWSShowContact.Size = new System.Drawing.Size(200, 48);
                sbWSShowContact.Dock = DockStyle.Fill;
                sbWSShowContact.Click += new EventHandler(sbWSShowContact_Click);
                tlpWelcomeScreen.Controls.Add(sbWSShowContact, 3, 5);

                sbWSAddFolder = new StartButton();
                sbWSAddFolder.BackColor = Color.FromArgb(227, 239, 255);
                sbWSAddFolder.Image = global::Personal_Archive.Properties.Resources._48x48add_folder;
                sbWSAddFolder.Text = DataLang.SelectLang("WelcomeScreen", "sbWSAddFolder");
                sbWSAddFolder.ToolTip = DataLang.SelectLang("WelcomeScreen", "sbWSAddFolder_tooltip");
                sbWSAddFolder.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
                sbWSAddFolder.Size = new System.Drawing.Size(200, 48);
                sbWSAddFolder.Dock = DockStyle.Fill;
                sbWSAddFolder.Click += new EventHandler(sbWSAddFolder_Click);
                tlpWelcomeScreen.Controls.Add(sbWSAddFolder, 1, 6);

                sbWSAddBinder = new StartButton();
                sbWSAddBinder.BackColor = Color.FromArgb(227, 239, 255);
                sbWSAddBinder.Image = global::Personal_Archive.Properties.Resources._48x48add_binder;
                sbWSAddBinder.Text = DataLang.SelectLang("WelcomeScreen", "sbWSAddBinder");
                sbWSAddBinder.ToolTip = DataLang.SelectLang("WelcomeScreen", "sbWSAddBinder_tooltip");
                sbWSAddBinder.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
                sbWSAddBinder.Size = new System.Drawing.Size(200, 48);
                sbWSAddBinder.Dock = DockStyle.Fill;
                sbWSAddBinder.Click += new EventHandler(sbWSAddBinder_Click);
                tlpWelcomeScreen.Controls.Add(sbWSAddBinder, 3, 6);

                sbWSBackup = new StartButton();
                sbWSBackup.BackColor = Color.FromArgb(227, 239, 255);
                sbWSBackup.Image = global::Personal_Archive.Properties.Resources._48x48backup;
                sbWSBackup.Text = DataLang.SelectLang("WelcomeScreen", "sbWSBackup");
                sbWSBackup.ToolTip = DataLang.SelectLang("WelcomeScreen", "sbWSBackup_tooltip");
                sbWSBackup.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
                sbWSBackup.Size = new System.Drawing.Size(200, 48);
                sbWSBackup.Dock = DockStyle.Fill;
                sbWSBackup.Click += new EventHandler(sbWSBackup_Click);
                tlpWelcomeScreen.Controls.Add(sbWSBackup, 1, 7);

                sbWSRestore = new StartButton();
                sbWSRestore.BackColor = Color.FromArgb(227, 239, 255);
                sbWSRestore.Image = global::Personal_Archive.Properties.Resources._48x48restore;
                sbWSRestore.Text = DataLang.SelectLang("WelcomeScreen", "sbWSRestore");
                sbWSRestore.ToolTip = DataLang.SelectLang("WelcomeScreen", "sbWSRestore_tooltip");
                sbWSRestore.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
                sbWSRestore.Size = new System.Drawing.Size(200, 48);
                sbWSRestore.Dock = DockStyle.Fill;
                sbWSRestore.Click += new EventHandler(sbWSRestore_Click);
                tlpWelcomeScreen.Controls.Add(sbWSRestore, 3, 7);

                // The filler label gives row 8 content in the button columns, so the percentage
                // row takes up the leftover height under the buttons.
                Label lblWSFillrow = new Label();
                lblWSFillrow.BackColor = Color.FromArgb(227, 239, 255);
                lblWSFillrow.Text = "";
                lblWSFillrow.Dock = DockStyle.Fill;
                tlpWelcomeScreen.Controls.Add(lblWSFillrow, 1, 8);
                tlpWelcomeScreen.Controls.Add(lblWSFillrow, 3, 8);

                // Set only after every button exists, so the state code that follows can always
                // use the sbWS fields once this block has run.
                QuickStartDone = true;
            }

            // Local database: the two database buttons are always enabled so a user with no path
            // can still create or open one. Every other button, including backup and restore,
            // follows bIsPath.
            if (DB.sDatabaseLocalization == "Local")
            {
                sbWSAddDocument.Enabled = bIsPath;
                sbWSFindDocument.Enabled = bIsPath;

                    sbWSOpenDatabase.Enabled = true;
                    sbWSNewDatabase.Enabled = true;

                sbWSAddReport.Enabled = bIsPath;
                sbWSShowReport.Enabled = bIsPath;
                sbWSAddContact.Enabled = bIsPath;
                sbWSShowContact.Enabled = bIsPath;
                sbWSAddFolder.Enabled = bIsPath;
                sbWSAddBinder.Enabled = bIsPath;

                sbWSBackup.Enabled = bIsPath;
                sbWSRestore.Enabled = bIsPath;
                sbWSBackup.Visible = true;
                sbWSRestore.Visible = true;
            }
            else if (DB.sDatabaseLocalization == "Remote" && UserData.sUserLogin != "admin")
            {
                sbWSAddDocument.Enabled = true;
                sbWSFindDocument.Enabled = true;

                    sbWSOpenDatabase.Enabled = true;
                    sbWSNewDatabase.Enabled = true;

                sbWSAddReport.Enabled = true;
                sbWSShowReport.Enabled = true;
                sbWSAddContact.Enabled = true;
                sbWSShowContact.Enabled = true;
                sbWSAddFolder.Enabled = false;
                sbWSAddBinder.Enabled = false;

                sbWSBackup.Visible = false;
                sbWSRestore.Visible = false;
            }
            else if (DB.sDatabaseLocalization == "Remote" && UserData.sUserLogin == "admin")
            {
                sbWSAddDocument.Enabled = true;
                sbWSFindDocument.Enabled = true;

                    sbWSOpenDatabase.Enabled = true;
                    sbWSNewDatabase.Enabled = true;

                sbWSAddReport.Enabled = true;
                sbWSShowReport.Enabled = true;
                sbWSAddContact.Enabled = true;
                sbWSShowContact.Enabled = true;
                sbWSAddFolder.Enabled = true;
                sbWSAddBinder.Enabled = true;

                sbWSBackup.Visible = false;
                sbWSRestore.Visible = false;
            }

            this.Cursor = Cursors.Arrow;
        }

        private void sbWSRestore_Click(object sender, EventArgs e)
        {
        }

        private void sbWSBackup_Click(object sender, EventArgs e)
        {
        }

        private void sbWSAddBinder_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the folder manager modally. It gets the form's language and is switched to folder
        /// elements with the folder icon path before it is shown.
        /// </summary>
        private void sbWSAddFolder_Click(object sender, EventArgs e)
        {
            FolderMngr fMngr = new FolderMngr(this);
            fMngr.sLang = sLang;

            fMngr.ELEMENTS_TYPE = fMngr.FOLDERS;
            fMngr.ICONS_PATH = fMngr.FOLDER_ICONS_PATH;

            fMngr.ShowDialog();
        }

        private void sbWSShowContact_Click(object sender, EventArgs e)
        {
            // The grid view is titled with the same localized text as the start button that opened
            // it.
            LoadContactsGridView(DataLang.SelectLang("WelcomeScreen","sbWSShowContact"));
        }

        /// <summary>
        /// Opens a blank contact dialog, since bEditExisting is false. The contacts grid reloads
        /// only when the user confirms with OK and the caller asks for a refresh. The dialog is
        /// disposed whether the user confirms or cancels.
        /// </summary>
        public void AddContact(Boolean bRefresh)
        {
            AddContact addContact = new AddContact();

            addContact.bEditExisting = false;

            if (addContact.ShowDialog() == DialogResult.OK)
            {
                if (bRefresh)
                {
                    cgvtContacts.LoadGrid();
                }
            }
            
            addContact.Dispose();
            addContact = null;
        }

        private void sbWSAddContact_Click(object sender, EventArgs e)
        {
            // cgvtContacts is null when no contacts tab is open (CloseTabUser sets it to null). A
            // refresh is requested only when there is a grid to reload.
            this.AddContact(cgvtContacts != null);
        }

        private void sbWSShowReport_Click(object sender, EventArgs e)
        {
            // Selects the filters node and then toggles it, which expands or collapses its child
            // entries.
            nodeFilters.Select();
            nodeFilters.Toggle();
        }

        private void sbWSAddReport_Click(object sender, EventArgs e)
        {
            AddReport();
        }

        private void sbWSNewDatabase_Click(object sender, EventArgs e)
        {
            NewDatabase();
        }

        private void sbWSOpenDatabase_Click(object sender, EventArgs e)
        {
            OpenDatabase();
        }

        private void sbWSFindDocument_Click(object sender, EventArgs e)
        {
            FindDoc();
        }

        private void sbWSAddDocument_Click(object sender, EventArgs e)
        {
            AddDocument();
        }

        /// <summary>
        /// Passes the fit-to-screen flag to every open grid in lstGrids, in list order.
        /// </summary>
        public void ForwardFitAllToScreen(bool bFTS)
        {
            for (int i = 0; i < lstGrids.Count; i++)
            {
                lstGrids[i].FitAllToScreen(bFTS);
            }
        }

        /// <summary>
        /// Static because lstGrids is shared. It calls RefreshNextTime only on grids whose sParent
        /// is "BINDERS" and leaves all other grids alone.
        /// </summary>
        public static void RefreshBinderGrid()
        {
            for (int i = 0; i < lstGrids.Count; i++)
            {
                if (lstGrids[i].sParent == "BINDERS")
                {
                    lstGrids[i].RefreshNextTime();
                }
            }
        }

        /// <summary>
        /// Same as RefreshBinderGrid, but for grids whose sParent is "FOLDERS".
        /// </summary>
        public static void RefreshFolderGrid()
        {
            for (int i = 0; i < lstGrids.Count; i++)
            {
                if (lstGrids[i].sParent == "FOLDERS")
                {
                    lstGrids[i].RefreshNextTime();
                }
            }
        }

        /// <summary>
        /// Selects every tab page whose Name equals sName, so if more than one matches, the last
        /// match ends up selected. CloseTabUser then closes that selected tab. If nothing matches,
        /// no tab is selected and nothing is closed.
        /// </summary>
        public void CloseTab(string sName)
        {
            Boolean bNameFound = false;

            for (int i = 0; i < dnmTabControl.TabPages.Count; i++)
            {
                if (dnmTabControl.TabPages[i].Name == sName)
                {
                    dnmTabControl.TabPages[i].Selected = true;
                    bNameFound = true;
                }
            }

            if (bNameFound)
            {
                CloseTabUser("");
            }
        }

        /// <summary>
        /// Works only on the currently selected tab, so callers select the target tab first (see
        /// CloseTab and CloseAllTabs). sPreviousUser is passed on to the grid's SaveGridOptions.
        /// </summary>
        public void CloseTabUser(string sPreviousUser)
        {
            if (dnmTabControl.TabPages.Count > 0)
            {
                // The binders, folders, filters, contacts list and tutorial tabs are fixed and
                // cannot be closed. The early return leaves them open and also skips the reset of
                // sOldSelected at the end.
                if (dnmTabControl.SelectedTab.Name == "tabBinders" || dnmTabControl.SelectedTab.Name == "tabFolders" || dnmTabControl.SelectedTab.Name == "tabFilters" || dnmTabControl.SelectedTab.Name == "tabContacts" || dnmTabControl.SelectedTab.Name == "tabTutorial")
                {
                    return;
                }

                // Report tabs have no grid options to save. For other tabs, FindGrid returns -1
                // when no grid in lstGrids has this tab's name, and in that case saving is
                // skipped.
                if (!dnmTabControl.SelectedTab.UniqueName.Contains("REPORT"))
                {
                    int iPlace = FindGrid(dnmTabControl.SelectedTab.Name);
                    if (iPlace != -1)
                    {
                        lstGrids[iPlace].SaveGridOptions(sPreviousUser);
                    }
                }

                // Every grid is told the closing tab's name through CloseDocument. Only the grid
                // whose own Name matches is disposed and removed from lstGrids.
                for (int i = 0; i < lstGrids.Count; i++)
                {
                    lstGrids[i].CloseDocument(dnmTabControl.SelectedTab.Name);
                    if (lstGrids[i].Name == dnmTabControl.SelectedTab.Name)
                    {
                        lstGrids[i].Dispose();
                        lstGrids.RemoveAt(i);
                    }
                }

                // A tab named "CONTACTS" holds the contacts grid. Its options are saved, it is
                // disposed, and the field is set to null so sbWSAddContact_Click stops asking it
                // to refresh.
                if (dnmTabControl.SelectedTab.Name == "CONTACTS")
                {
                    cgvtContacts.SaveGridOptions();
                    cgvtContacts.Dispose();
                    cgvtContacts = null;
                }

                // Each check guards the next index: the tab must have a child, that child must
                // have a child, and the first grandchild's name must match the tab. Only then is
                // the named grandchild disposed, before the page itself is removed.
                if (dnmTabControl.SelectedTab.Controls.Count > 0 && dnmTabControl.SelectedTab.Controls[0].Controls.Count > 0 && dnmTabControl.SelectedTab.Controls[0].Controls[0].Name == dnmTabControl.SelectedTab.Name)
                {
                    dnmTabControl.SelectedTab.Controls[0].Controls[dnmTabControl.SelectedTab.Name].Dispose();
                }
                
                dnmTabControl.TabPages.Remove(dnmTabControl.SelectedTab);
            }

            // Cleared after any close, and also when there were no tabs to close.
            sOldSelected = "";
        }

        /// <summary>
        /// Walks the tabs from last to first, selecting each one and closing it. Fixed tabs return
        /// early from CloseTabUser and stay open.
        /// </summary>
        public void CloseAllTabs(string sPreviousUser)
        {
            for (int i = dnmTabControl.TabPages.Count - 1; i >= 0; i--)
            {
                dnmTabControl.TabPages[i].Selected = true;
                CloseTabUser(sPreviousUser);
            }
            
            // Walks backwards because RemoveAt shifts the later indices. Every bottom label except
            // the one named "tabTutorial" is removed.
            for (int i = flpBottomPanel.Controls.Count - 1; i >= 0; i--)
            {
                if (flpBottomPanel.Controls[i].Name != "tabTutorial")
                {
                    flpBottomPanel.Controls.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Records a database in the RECENT_DATABASES table of RECENT.DAT in the application
        /// folder. A new path is inserted with its name, time and server details, and a path
        /// already listed only has its last-opened date and time updated.
        /// </summary>
        private void AddToRecent(string sDatabasePath)
        {
            bool bPathExists = false;

            DataBase DB1 = new DataBase(Program.AppDir + "\\RECENT.DAT", DataBase.DataBaseType.Recent);

            // Doubles single quotes so the path can be placed inside a quoted SQL literal. For
            // example, C:\O'Neil\a.dat becomes C:\O''Neil\a.dat in the PATH='...' filter.
            string sSafePath = sDatabasePath == null ? null : sDatabasePath.Replace("'", "''");

            if (DB1.SelectRows("PATH", "RECENT_DATABASES", "PATH='" + sSafePath + "'") > 0)
            {
                bPathExists = true;
            }

            // Paths containing stdbase.dat, in any letter case, are never added or updated in the
            // recent list. The recent file is still opened and disposed for them.
            if (!sDatabasePath.ToLower().Contains("stdbase.dat"))
            {
                string DBTime;
                string DBClockTime;

                // The date and time parts are joined without zero padding, so one-digit months,
                // days, hours, minutes and seconds are written as a single digit.
                DBTime = DateTime.Today.Year.ToString() + "-" + DateTime.Today.Month.ToString() + "-" + DateTime.Today.Day.ToString();
                DBClockTime = DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString();

                if (!bPathExists)
                {
                    // Stores the localization and server name that are current at this moment. The
                    // caller has to set DB.sDatabaseLocalization and DB.sServerName for the new
                    // database before calling.
                    DB1.InsertRow("RECENT_DATABASES", new string[] { "PATH", "LAST_OPENED", "NAME", "OPEN_TIME", "SERVER_TYPE", "SERVER_NAME" }, new string[] { sDatabasePath, DBTime, DBName.sDBName, DBClockTime, DB.sDatabaseLocalization, DB.sServerName });
                }
                else
                {
                    DB1.UpdateTable("RECENT_DATABASES", new string[] { "LAST_OPENED", "OPEN_TIME" }, new string[] { DBTime, DBClockTime }, "PATH='" + sSafePath + "'");
                }
            }

            DB1.Dispose();
            DB1 = null;
        }

        /// <summary>
        /// Leaves lastdb holding only the given path: any old file is deleted, then the path is
        /// written to a fresh one. File.Delete does not throw if the file is missing. Any I/O
        /// failure shows a localized error and is written to the log.
        /// </summary>
        private void AddToLast(string sDatabasePath)
        {
            try
            {
                File.Delete(Program.AppDir + "\\lastdb");
                File.AppendAllText(Program.AppDir + "\\lastdb", sDatabasePath);
            }
            catch (Exception er)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTWRITEFILE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(er);
            }
        }
        
        /// <summary>
        /// The cast expects the Click event to carry MouseEventArgs. A middle click sends two
        /// left-button down/up pairs through mouse_event at the current pointer position. That
        /// gives a left double click on the tab under the pointer, and a double click on a tab
        /// reaches dnmTabControl_DoubleClickTab, which closes it.
        /// </summary>
        private void dnmTabControl_Click(object sender, EventArgs e)
        {
            MouseEventArgs me = (MouseEventArgs)e;
            if (me.Button == MouseButtons.Middle)
            {
                mouse_event(MOUSEEVENTF_LEFTDOWN, 0, 0, 0, 0);
                mouse_event(MOUSEEVENTF_LEFTUP, 0, 0, 0, 0);
                mouse_event(MOUSEEVENTF_LEFTDOWN, 0, 0, 0, 0);
                mouse_event(MOUSEEVENTF_LEFTUP, 0, 0, 0, 0);
            }
        }

        private void dnmTabControl_DoubleClickTab(Crownwood.DotNetMagic.Controls.TabControl sender, Crownwood.DotNetMagic.Controls.TabPage page)
        {
            // A double click closes whichever tab is selected at that moment, and options are
            // saved with an empty previous user.
            CloseTabUser("");
        }

        /// <summary>
        /// Creates a tab page and its bottom-bar label under the same Name, so both can later be
        /// found by sName. It then fills the page according to sTabType. A type not listed here
        /// gets an empty page.
        /// </summary>
        private void AddTabPage(string sName, string sTitle, string sUniqueName,string sTabType)
        {
            //add page to tab Control
            Crownwood.DotNetMagic.Controls.TabPage mineTabPage = new Crownwood.DotNetMagic.Controls.TabPage(sName);
            mineTabPage.AutoScroll = true;
            mineTabPage.RightToLeft = Program.rightLeft;
            mineTabPage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            mineTabPage.Name = sName;
            mineTabPage.Title = sTitle;
            mineTabPage.UniqueName = sUniqueName;
            // The new page is added but then unselected, so the tab that was showing stays in
            // front.
            dnmTabControl.TabPages.Add(mineTabPage);
            mineTabPage.Selected = false;

            //add label to bottom flow control
            Label lblBottomItem = new Label();
            lblBottomItem.Size = new Size(173, 29);
            lblBottomItem.Image = Personal_Archive.Properties.Resources.tabOpen;
            lblBottomItem.Text = sTitle;
            lblBottomItem.TextAlign = ContentAlignment.MiddleCenter;
            lblBottomItem.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            lblBottomItem.Name = sName;
            lblBottomItem.Click += new EventHandler(lbl_Click);
            // Only the newest bottom label shows the tabOpen image; every earlier label is
            // switched to tabClose before the new one is added.
            foreach (Label lbl in lstBottomTab)
            {
                lbl.Image = Personal_Archive.Properties.Resources.tabClose;
            }
            lstBottomTab.Add(lblBottomItem);
            // The bottom panel follows the program's right-to-left setting on each call, matching
            // the tab page set above.
            flpBottomPanel.RightToLeft = Program.rightLeft;
            flpBottomPanel.Controls.Add(lblBottomItem);

            //enter data right away
            if (sTabType == "BINDER")
            {
                CreateOpenBinder(mineTabPage);
            }
            else if (sTabType == "FOLDER")
            {
                CreateOpenFolder(mineTabPage);
            }
            else if(sTabType == "AUTOFILTER")
            {
                CreateOpenAutoFilter(mineTabPage);
            }
            else if (sTabType == "CONTACT")
            {
                CreateOpenAutoFilter(mineTabPage);
            }
            else if (sTabType == "QUICKFIND")
            {
                CreateOpenAutoFilter(mineTabPage);
            }
        }

        /// <summary>
        /// Adds only a bottom-bar label, with no tab page. It uses the same image rules and click
        /// handler as the label created in AddTabPage, but does not change the panel's
        /// right-to-left setting.
        /// </summary>
        public void AddTabLabel(string sTitle, string sName)
        {
            Label lblBottomItem = new Label();
            lblBottomItem.Size = new Size(173, 29);
            lblBottomItem.Image = Personal_Archive.Properties.Resources.tabOpen;
            lblBottomItem.Text = sTitle;
            lblBottomItem.TextAlign = ContentAlignment.MiddleCenter;
            lblBottomItem.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            lblBottomItem.Name = sName;
            lblBottomItem.Click += new EventHandler(lbl_Click);
            foreach (Label lbl in lstBottomTab)
            {
                lbl.Image = Personal_Archive.Properties.Resources.tabClose;
            }
            lstBottomTab.Add(lblBottomItem);
            flpBottomPanel.Controls.Add(lblBottomItem);
        }

        public void CloseTabFlow(string sName)
        {
            // Finds the bottom label by the Name given in AddTabPage or AddTabLabel and passes it
            // to the Label overload.
            CloseTabFlow((Label)flpBottomPanel.Controls[sName]);
        }
    }
}
