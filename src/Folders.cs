/*
 * Shows the archive's folder tree one level at a time as tiles in a scrolling flow panel, and lets
 * the user open, select, rename, create, delete and export folders. Folder records live in the
 * FOLDERS table, keyed by NAME (the FOLDERS_ITEMn form built in AddFolder), with USERNAME as the
 * shown text and PARENTID pointing at the containing folder, "0" being the top level; each folder
 * also owns a table with the same NAME that holds its documents. LoadFolders rebuilds the tiles
 * for sOpenFolder, the static panelFolderSelected holds the current selection, and the context
 * menu, EditFolder, DeleteFolder and ExportFolder all act on that selection. Each tile is a panel
 * whose child controls are added in a fixed order (icon, label, edit box), and most handlers reach
 * them by index 0, 1 and 2. RefreshNow applies the change lists kept by Refresher to the tiles
 * already shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Personal_Archive.Properties;
using System.Data;
using System.Data.OleDb;
using FirebirdSql.Data.FirebirdClient;
using System.Drawing.Drawing2D;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using System.IO;

namespace renlevik
{
    public class Folders
    {
        /// <summary>
        /// Set back to zero each time a different folder becomes selected.
        /// </summary>
        int iClickCount = new int();        
        /// <summary>
        /// Set from outside; Refresh reloads the open folder only while this is true and then
        /// clears it.
        /// </summary>
        public bool bRefresh = new bool();
        /// <summary>
        /// True while a tile's rename box is active; the hover handlers then leave focus alone so
        /// the box keeps it, and tbEdit_Leave saves the new name only while this is set.
        /// </summary>
        public bool bEditMode = new bool();
        /// <summary>
        /// Icon panel of the selected tile, or null when nothing is selected; its Name is the
        /// folder's NAME key. Being static, it is shared by every instance of the class.
        /// </summary>
        private static Panel panelFolderSelected = null;

        #region ContextMenus
        /// <summary>
        /// A single menu instance that SelectFolder moves onto the icon and label of whichever tile
        /// is selected, so right-clicking any other tile shows no menu.
        /// </summary>
        private static ContextMenuStrip cmsFolder;        
        private static ToolStripMenuItem tsmiFolderFindDoc;
        private static ToolStripMenuItem tsmiFolderRename;
        private static ToolStripMenuItem tsmiFolderDel;
        private static ToolStripMenuItem tsmiFolderExport;

        /// <summary>
        /// Builds the folder menu and its three items, then labels them; the constructor calls it
        /// after InitializeControl.
        /// </summary>
        private void InitializeContextMenuStrip()
        {
            #region  folderContextMenuStrip
            //folderContextMenuStrip

            cmsFolder = new ContextMenuStrip();            
            // The menu follows the program's reading direction, and the background image is picked
            // to match it.
            cmsFolder.RightToLeft = Program.rightLeft;
            cmsFolder.BackColor = Color.FromArgb(46, 61, 92);
            cmsFolder.LayoutStyle = ToolStripLayoutStyle.Table;
            cmsFolder.RenderMode = ToolStripRenderMode.System;

            if (Program.rightLeft == RightToLeft.Yes)
            {
                cmsFolder.BackgroundImage = Resources.contextMenuLongerRTLFolder;
            }
            else
            {
                cmsFolder.BackgroundImage = Resources.contextMenu;
            }
            cmsFolder.BackgroundImageLayout = ImageLayout.Tile;

            // Each item gets an icon, a click handler and white text over the dark background; the
            // texts are filled in later by LoadLang.
            tsmiFolderRename = new ToolStripMenuItem();
            tsmiFolderRename.Image = Resources.icoFileName;
            tsmiFolderRename.Click += new EventHandler(tsmiFolderRename_Click);
            SetForeColor(tsmiFolderRename);


            tsmiFolderDel = new ToolStripMenuItem();
            tsmiFolderDel.Image = Resources.icoFileDel;
            tsmiFolderDel.Click += new EventHandler(tsmiFolderDel_Click);
            SetForeColor(tsmiFolderDel);


            tsmiFolderExport = new ToolStripMenuItem();
            tsmiFolderExport.Image = Resources.icoFileExport;
            tsmiFolderExport.Click += new EventHandler(tsmiFolderExport_Click);
            SetForeColor(tsmiFolderExport);

            // Items appear in the order rename, delete, export.
            cmsFolder.Items.AddRange(new ToolStripItem[] { tsmiFolderRename , tsmiFolderDel, tsmiFolderExport});

            #endregion

            // Run last because LoadLang writes to the item fields created above.
            LoadLang();
        }

        /// <summary>
        /// Sets the menu texts from the language table; can be called again after a language
        /// change, but only once InitializeContextMenuStrip has created the items.
        /// </summary>
        public void LoadLang()
        {
            tsmiFolderRename.Text = DataLang.SelectLang("FoldersRP", "lblFolEditText");
            tsmiFolderDel.Text = DataLang.SelectLang("FoldersRP", "lblFolDelText");
            tsmiFolderExport.Text = DataLang.SelectLang("FoldersRP", "lblFolExportText");
        }

        /// <summary>
        /// Reloads the open folder when a reload was requested through bRefresh; the flag is
        /// cleared either way.
        /// </summary>
        public void Refresh()
        {            
            if (bRefresh)
            {
                LoadFolders(sOpenFolder);
            }
            bRefresh = false;
        }

        private void SetForeColor(ToolStripMenuItem tsmi)
        {
            tsmi.ForeColor = Color.White;
        }

        private void tsmiFolderDel_Click(object sender, EventArgs e)
        {
            DeleteFolder();            
        }

        private void tsmiFolderRename_Click(object sender, EventArgs e)
        {                        
            EditFolder();            
        }

        private void tsmiFolderExport_Click(object sender, EventArgs e)
        {
            ExportFolder(null);
        }

        #endregion

        /// <summary>
        /// NAME of the folder whose children are shown. "0" is the top level, where no Back tile or
        /// documents tile appears and Up does nothing; AddFolder uses it as PARENTID for new
        /// folders.
        /// </summary>
        public string sOpenFolder = "";
        /// <summary>
        /// Shown name of the open folder, passed to the documents tab; only the icon double-click
        /// handler sets it.
        /// </summary>
        private string sOpenFolderText = "";

        /// <summary>
        /// Tile size in pixels. The icon is 115 wide, so tiles centre it with (175 - 115) / 2 = 30
        /// pixels of side padding.
        /// </summary>
        public int iFolderWidth = 175;
        public int iFolderHeight = 233;

        /// <summary>
        /// Icon kind chosen from two facts about a folder: whether FOLDERS lists children under it,
        /// and whether its own table has rows.
        /// </summary>
        public enum FolderType
        {
            FolderWithFoldersOnly,
            FolderWithFoldersAndDoc,
            FolderWithDocOnly,
            FolderEmpty
        }

        private TableLayoutPanel tlpFolders;
        public FlowLayoutPanel flpFolders;
        private int iHeight;
        private int iWidth;

        /// <summary>
        /// Host form; receives the flow panel and is told to enable panels, open tabs and load
        /// grids.
        /// </summary>
        private frmMainForm2 frmMainForm;

        /// <summary>
        /// Lays out the controls first, because InitializeControl creates flpFolders, which the
        /// rest of the class needs, and then builds the menu; no tiles appear until LoadFolders is
        /// called.
        /// </summary>
        public Folders(TableLayoutPanel tlp, int iHeight, int iWidth, frmMainForm2 frmMainForm)
        {
            this.tlpFolders = tlp;
            this.iHeight = iHeight;
            this.iWidth = iWidth;
            this.frmMainForm = frmMainForm;

            InitializeControl();
            InitializeContextMenuStrip();
            
        }

        /// <summary>
        /// Gives the outer table a single row of fixed height iFolderHeight (233) and fills it with
        /// a new scrolling flow panel.
        /// </summary>
        private void InitializeControl()
        {
            tlpFolders.RowCount = 1;
            tlpFolders.RowStyles.Clear();
            tlpFolders.Size = new Size(iWidth, iHeight);
            tlpFolders.Dock = DockStyle.Fill;
            tlpFolders.Margin = new Padding(0, 20, 0, 0);
            tlpFolders.Padding = new Padding(0, 0, 0, 0);

            flpFolders = new FlowLayoutPanel();
            // The form keeps its own reference to the same flow panel.
            frmMainForm.flpFolders = flpFolders;
            flpFolders.Dock = DockStyle.Fill;
            flpFolders.AutoScroll = true;
            flpFolders.Click += new EventHandler(flpFolders_Click);
            flpFolders.PreviewKeyDown += new PreviewKeyDownEventHandler(flp_PreviewKeyDown);
            flpFolders.MouseWheel += new MouseEventHandler(flpFolders_MouseWheel);            
            flpFolders.MouseHover += new EventHandler(flpFolders_MouseHover);
            flpFolders.Focus();

            // The vertical bar is hidden but scrolling stays enabled, so the wheel handler moves
            // the view through ScrollUp and ScrollDown.
            flpFolders.VerticalScroll.Visible = false;
            flpFolders.VerticalScroll.Enabled = true;

            RowStyle rs = new RowStyle(SizeType.Absolute, iFolderHeight);
            tlpFolders.RowStyles.Add(rs);

            tlpFolders.Controls.Add(flpFolders, 0, 0);
        }

        /// <summary>
        /// Taking focus on hover lets wheel events reach the flow panel; skipped during a rename so
        /// the edit box keeps its focus.
        /// </summary>
        void flpFolders_MouseHover(object sender, EventArgs e)
        {
            if (bEditMode == false)
            {
                flpFolders.Focus();
            }
        }
        
        /// <summary>
        /// Clears the tiles and rebuilds them for sParent: a Back tile below the top level, one
        /// tile per child folder sorted by upper-cased USERNAME, then a documents tile when the
        /// open folder's own table has rows. For each child, two extra queries pick the icon. For
        /// example, a child with one subfolder and an empty table gives isParent true and isPaper
        /// false, so it becomes FolderWithFoldersOnly.
        /// </summary>
        public void LoadFolders(string sParent)
        {
            // Set first so that the documents query below and later handlers see the new folder.
            sOpenFolder = sParent;

            flpFolders.Controls.Clear();

            #region Back
            // Named "BACK" so RefreshNow passes over it; a click goes one level up.
            if (sParent != "0")
            {
                Panel panelUp = new Panel();
                panelUp.Name = "BACK";
                panelUp.BackgroundImage = Resources.file_back_glow;
                panelUp.Size = new Size(152, 223);
                panelUp.Click += new EventHandler(panelFolderUp_Click);
                panelUp.Margin = new Padding(10, 0, 10, 10);

                flpFolders.Controls.Add(panelUp);                
            }
            #endregion

            // Two objects are used because each SelectRows call refills that object's dtTable. The
            // child list stays in dataBaseFiles while the per-child queries run on
            // dataBaseDocuments.
            DataBase dataBaseFiles = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase dataBaseDocuments = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            int iMaxRowsFiles = dataBaseFiles.SelectRows("NAME, USERNAME", "FOLDERS WHERE PARENTID ='" + sParent + "' ORDER BY UPPER(USERNAME)");
            int iMaxRowsDocuments;

            for (int i = 0; i < dataBaseFiles.dtTable.Rows.Count; i++)
            {
                bool isPaper = false;
                bool isParent = false;                

                // ItemArray[0] is NAME and [1] is USERNAME, following the select list above. Any
                // row whose PARENTID is this child's NAME marks the child as a parent.
                if (dataBaseDocuments.SelectRows("NAME", "FOLDERS", "PARENTID='" + dataBaseFiles.dtTable.Rows[i].ItemArray[0].ToString() + "'") > 0)
                {
                    isParent = true;
                }
                // Two-argument form reads from the table named after the child, so any row there
                // means the folder holds documents.
                if (dataBaseDocuments.SelectRows("*", dataBaseFiles.dtTable.Rows[i].ItemArray[0].ToString()) > 0)
                {
                    isPaper = true;
                }                

                // The four flag combinations map one-to-one onto the four icon kinds.
                if (!isPaper && !isParent)
                {
                    AddFolder(dataBaseFiles.dtTable.Rows[i].ItemArray[0].ToString(), dataBaseFiles.dtTable.Rows[i].ItemArray[1].ToString(), FolderType.FolderEmpty);
                }
                else if (!isPaper && isParent)
                {
                    AddFolder(dataBaseFiles.dtTable.Rows[i].ItemArray[0].ToString(), dataBaseFiles.dtTable.Rows[i].ItemArray[1].ToString(), FolderType.FolderWithFoldersOnly);
                }
                else if (isPaper && !isParent)
                {
                    AddFolder(dataBaseFiles.dtTable.Rows[i].ItemArray[0].ToString(), dataBaseFiles.dtTable.Rows[i].ItemArray[1].ToString(), FolderType.FolderWithDocOnly);
                }
                else if (isPaper && isParent)
                {
                    AddFolder(dataBaseFiles.dtTable.Rows[i].ItemArray[0].ToString(), dataBaseFiles.dtTable.Rows[i].ItemArray[1].ToString(), FolderType.FolderWithFoldersAndDoc);
                }                
            }
            iMaxRowsDocuments = 0;

            // dataBaseFiles can be reused here because the child list has already been consumed.
            // The top level is skipped because it has no table of its own.
            if (sOpenFolder != "0")
            {
                iMaxRowsDocuments = dataBaseFiles.SelectRows("ID", sOpenFolder);
            }

            if (iMaxRowsDocuments > 0)
            {   
                // Named "DOCS" so RefreshNow passes over it; a double-click opens the open
                // folder's documents.
                Label panelDocuments = new Label();
                panelDocuments.Name = "DOCS";

                panelDocuments.Size = new Size(116, 184);
                panelDocuments.Margin = new Padding(10);

                panelDocuments.ImageAlign = ContentAlignment.MiddleCenter;
                panelDocuments.Image = Resources.folders_documents1;

                panelDocuments.DoubleClick += new EventHandler(labelDocuments_DoubleClick);

                flpFolders.Controls.Add(panelDocuments);
            }
            
            dataBaseFiles.Dispose();
            dataBaseFiles = null;

            dataBaseDocuments.Dispose();
            dataBaseDocuments = null;

            flpFolders.Focus();
        }        

        /// <summary>
        /// Opens the open folder's documents in a tab on the host form and loads its grid.
        /// </summary>
        void labelDocuments_DoubleClick(object sender, EventArgs e)
        {
            frmMainForm.LoadTabPage(sOpenFolder, sOpenFolderText, sOpenFolder, true, "FOLDER");
            frmMainForm.LoadGrid(sOpenFolder, "FOLDERS", "");
        }

        /// <summary>
        /// The Back tile moves the view to the parent of the open folder.
        /// </summary>
        private void panelFolderUp_Click(object sender, EventArgs e)
        {
            flpFolders.Focus();
            Up();
        }

        private void flpFolders_Click(object sender, EventArgs e)
        {
            flpFolders.Focus();
        }


        /// <summary>
        /// A negative delta means the wheel turned toward the user, so the view scrolls down by the
        /// delta's size in pixels; one standard notch of ±120 moves 120 pixels.
        /// </summary>
        private void flpFolders_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                ScrollDown(e.Delta * -1);
            }
            else
            {
                ScrollUp(e.Delta);
            }
        }

        private void flp_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        /// <summary>
        /// The icon panel's Name is the folder NAME, and the label at index 1 of its tile gives the
        /// shown name kept for the documents tab.
        /// </summary>
        private void panelFolderIco_DoubleClick(object sender, EventArgs e)
        {
            Panel panel = sender as Panel;            
            var label = (Label)panel.Parent.Controls[1];
            sOpenFolderText = label.Text;
            LoadFolders(panel.Name);            
        }

        /// <summary>
        /// Swaps an icon between its plain and Glow image, using the image Tag to tell which is
        /// showing; for example "filePaper115x183" becomes "filePaperGlow115x183" and back. A tag
        /// not listed here leaves the icon unchanged. SelectFolder calls it once to light the new
        /// selection and once to dim the previous one.
        /// </summary>
        private void ChangeFolderIcon(Panel panel)
        {
            string bgImageTag = panel.BackgroundImage.Tag.ToString();

            if (bgImageTag == "fileEmpty115x183")
            {
                panel.BackgroundImage = Resources.fileEmptyGlow115x183;
                // The Tag is set after assigning the image because it belongs to the image object,
                // not to the panel.
                panel.BackgroundImage.Tag = "fileEmptyGlow115x183";
            }
            else if (bgImageTag == "fileEmptyGlow115x183")
            {
                panel.BackgroundImage = Resources.fileEmpty115x183;
                panel.BackgroundImage.Tag = "fileEmpty115x183";
            }
            else if (bgImageTag == "fileFiles_n_Paper115x183")
            {
                panel.BackgroundImage = Resources.fileFiles_n_PaperGlow115x183;
                panel.BackgroundImage.Tag = "fileFiles_n_PaperGlow115x183";
            }
            else if (bgImageTag == "fileFiles_n_PaperGlow115x183")
            {
                panel.BackgroundImage = Resources.fileFiles_n_Paper115x183;
                panel.BackgroundImage.Tag = "fileFiles_n_Paper115x183";
            }
            else if (bgImageTag == "fileFiles115x183")
            {
                panel.BackgroundImage = Resources.fileFilesGlow115x183;
                panel.BackgroundImage.Tag = "fileFilesGlow115x183";
            }
            else if (bgImageTag == "fileFilesGlow115x183")
            {
                panel.BackgroundImage = Resources.fileFiles115x183;
                panel.BackgroundImage.Tag = "fileFiles115x183";
            }
            else if (bgImageTag == "filePaper115x183")
            {
                panel.BackgroundImage = Resources.filePaperGlow115x183;
                panel.BackgroundImage.Tag = "filePaperGlow115x183";
            }
            else if (bgImageTag == "filePaperGlow115x183")
            {
                panel.BackgroundImage = Resources.filePaper115x183;
                panel.BackgroundImage.Tag = "filePaper115x183";
            }            
        }

        /// <summary>
        /// Makes panel the selected icon and restyles both the old and the new tile. Selecting the
        /// tile that is already selected only matters when iEdit is 0 and the button is left, which
        /// happens from the label handler: the local database or the admin login then starts a
        /// rename. Icon clicks pass 1, so clicking the selected icon again never starts a rename.
        /// </summary>
        public void SelectFolder(Panel panel, int iEdit, string sButton)
        {
            if (panelFolderSelected == panel)
            {
                if (iEdit == 0 && sButton == "Left")
                {
                    if (DB.sDatabaseLocalization == "Local" || UserData.sUserLogin == "admin")
                    {
                        // Two EditFolder calls are followed by setting bEditMode, because
                        // EditFolder itself does not set it.
                        EditFolder();
                        EditFolder();
                        bEditMode = true;
                    }
                }
                // A repeated selection returns here, so the glow toggle below never runs twice on
                // the same tile.
                return;
            }
            iClickCount = 0;
            // Kept to restore the previous tile after the new one is styled.
            Panel lastPanelSelected = panelFolderSelected;

            panelFolderSelected = panel;     
       
            ChangeFolderIcon(panelFolderSelected);
            panelFolderSelected.ContextMenuStrip = cmsFolder;            

            // The icon's parent is the tile panel, whose Controls[1] is the name label.
            Panel panelParent = (Panel)panelFolderSelected.Parent;
            Label labelName = (Label)panelParent.Controls[1];
            labelName.ForeColor = Color.FromArgb(46, 61, 92);
            labelName.Font = new Font("Tahoma", 12, FontStyle.Bold);
            labelName.ContextMenuStrip = cmsFolder;

            // Enables the host's side panel that depends on a folder being selected.
            frmMainForm.EnabledRightFolderPanel(true);

            // After a reload, the previous icon may belong to a tile that is no longer in the flow
            // panel; it is still dimmed and its menu removed.
            if (lastPanelSelected != null)
            {
                Panel panelParentLast = (Panel)lastPanelSelected.Parent;                
                ChangeFolderIcon((Panel)panelParentLast.Controls[0]);
                panelParentLast.Controls[0].ContextMenuStrip = null;
                panelParentLast.Controls[1].ForeColor = Color.Black;
                panelParentLast.Controls[1].Font = new Font("Tahoma", 12, FontStyle.Regular);
                panelParentLast.Controls[1].ContextMenuStrip = null;
            }

        }

        /// <summary>
        /// Pressing the mouse on an icon selects it with iEdit 1, so it never starts a rename.
        /// </summary>
        private void panelFolderIco_MouseDown(object sender, MouseEventArgs e)
        {
            flpFolders.Focus();
            Panel panel = sender as Panel;
            SelectFolder(panel, 1, "Left");
        }

        /// <summary>
        /// Moves the view up by changeAmount, stopping at Minimum; for example Value 300 and change
        /// 120 give 180, while Value 100 and change 120 give Minimum.
        /// </summary>
        public void ScrollUp(int changeAmount)
        {            
            if (flpFolders == null)
                return;
            int val = flpFolders.VerticalScroll.Value;
            if (val-changeAmount > flpFolders.VerticalScroll.Minimum)
            {
                changeAmount = flpFolders.VerticalScroll.Value - changeAmount;
                flpFolders.VerticalScroll.Value = changeAmount;
            }
            else
            {
                flpFolders.VerticalScroll.Value = flpFolders.VerticalScroll.Minimum;
            }
            // Re-runs the layout so the tiles are placed for the new scroll value.
            flpFolders.PerformLayout();
        }

        /// <summary>
        /// Moves the view down only when the new value stays below Maximum; for example Value 900,
        /// change 120 and Maximum 1000 give 1020, which is not below 1000, so the view does not
        /// move.
        /// </summary>
        public void ScrollDown(int changeAmount)
        {            
            int val = flpFolders.VerticalScroll.Value;
            if (val + changeAmount > flpFolders.VerticalScroll.Minimum)
            {                
                if (val + changeAmount < flpFolders.VerticalScroll.Maximum)
                {
                    flpFolders.VerticalScroll.Value += changeAmount;
                }
            }
            else
            {
                flpFolders.VerticalScroll.Value = flpFolders.VerticalScroll.Minimum;
            }
            flpFolders.PerformLayout();
        }

        #region Add folder

        /// <summary>
        /// Creates a child folder of sOpenFolder inside one transaction: a FOLDERS row, a document
        /// table with the same NAME, default column definitions and a history entry. The new ID is
        /// MAX(ID) + 1; for example MAX(ID) 7 gives ID 8 and NAME FOLDERS_ITEM8. The tile is added
        /// and selected only after a successful commit.
        /// </summary>
        public void AddFolder()
        {
            DataBase dataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            FbTransaction fbTransaction = dataBase.fbConnection.BeginTransaction();

            string sNextNumber = "";
            string sUserName = "";
            bool bTransactionError = false;
            bool bUserNameCollision = false;

            try
            {
                dataBase.fbCommand.Transaction = fbTransaction;

                // Checks for any rows first. On an empty table MAX(ID) still returns one row
                // holding null, and null as text cannot be converted to a number below.
                if (dataBase.SelectRowsInTransaction("*", "FOLDERS", fbTransaction) > 0)
                {
                    if (dataBase.SelectRowsInTransaction("MAX(ID)", "FOLDERS", fbTransaction) > 0)
                    {
                        sNextNumber = dataBase.dtTable.Rows[0].ItemArray[0].ToString();
                    }
                    else
                    {
                        sNextNumber = "1";
                    }
                }
                else
                {
                    sNextNumber = "1";
                }

                // When FOLDERS is empty the seed "1" is incremented as well, so the first folder
                // gets ID 2.
                sNextNumber = (Convert.ToInt32(sNextNumber) + 1).ToString();

                // Every new folder starts with the language table's default name; the check below
                // rejects it when a sibling already uses that name.
                sUserName = DataLang.SelectLang("Folder", "NewFolder");

                dataBase.InsertRow("FOLDERS",
                                new string[] {"ID", "NAME", "ICONFILE", "USERNAME", "PARENTID"},
                                new string[] { sNextNumber, "FOLDERS_ITEM" + sNextNumber, "stdIco", sUserName, sOpenFolder });

                // The folder's own table holds its document entries, an ID and a TNAME per row.
                dataBase.CreateTable("CREATE TABLE FOLDERS_ITEM" + sNextNumber + " (ID VARCHAR(10) NOT NULL, TNAME VARCHAR(50) NOT NULL)");

                // Default field rows are written through the same transaction, so they are undone
                // together with the folder.
                InsertToTypeField("FOLDERS_ITEM" + sNextNumber, fbTransaction);

                // The new row is already visible inside the transaction, so a count above 1 means
                // a sibling already had this name; the exception sends control to the rollback
                // with the name-exists message.
                if (dataBase.SelectRowsInTransaction("ID", "FOLDERS", "USERNAME ='" + sUserName + "' AND PARENTID ='" + sOpenFolder + "'", fbTransaction) > 1)
                {
                    bUserNameCollision = true;
                    throw (new Exception());
                }

                // Scrolls to the end, where AddFolder(string, string, FolderType) appends the new
                // tile.
                flpFolders.VerticalScroll.Value = flpFolders.VerticalScroll.Maximum;

                OperationHistory.AddToHistoryTable("FOLDERS_ITEM" + sNextNumber, sOpenFolder, "ADDFOLDER", dataBase.GetTime().ToString(), fbTransaction);

                fbTransaction.Commit();
            }
            catch
            {
                // Undoes everything written through fbTransaction and shows a warning that depends
                // on whether the failure was a duplicate name.
                fbTransaction.Rollback();
                bTransactionError = true;

                if (!bUserNameCollision)
                {
                    AIMsg.Show(AIMsg.AIMsgIcons.Warning, "Nie udało się dodać teczki", AIMsg.AIMsgButtons.Ok);                    
                }
                else
                {
                    AIMsg.Show(AIMsg.AIMsgIcons.Warning, "Teczka o podanej nazwie już istnieje", AIMsg.AIMsgButtons.Ok);                                        
                }
            }
            finally
            {
                dataBase.Dispose();
                dataBase = null;
            }

            // On failure the tiles are left as they were.
            if (!bTransactionError)
            {
                AddFolder("FOLDERS_ITEM" + sNextNumber, sUserName, FolderType.FolderEmpty);
                // The new folder's parent is sOpenFolder, so SelectFolder(string) finds the fresh
                // tile without reloading.
                SelectFolder("FOLDERS_ITEM" + sNextNumber);
                UserData.AddFolder("FOLDERS_ITEM" + sNextNumber);
            }
        }

        //w transakcji
        private void InsertToTypeField(string sElement, FbTransaction fbTransaction)
        {
            // Writes six default column definitions for the new folder: ID, DATEIN, DATEADD,
            // BINDER, CONTRAHENTID and DESCRIPTION, with type codes s, d, d, c, c, s and WAR 1 to
            // 6. The local database gets them in TYPE_FIELD and a remote one in
            // TYPE_FIELD_PATTERN. A remote database also gets a full set per login in TYPE_FIELD;
            // for example three logins give 6 pattern rows and 18 TYPE_FIELD rows.
            DataBase dataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // Runs its inserts under the caller's transaction so they commit or roll back with the
            // folder.
            dataBase.fbCommand.Transaction = fbTransaction;

            string sTableType = "";

            if (DB.sDatabaseLocalization == "Local")
            {
                sTableType = "TYPE_FIELD";
            }
            else if(DB.sDatabaseLocalization == "Remote")
            {
                sTableType = "TYPE_FIELD_PATTERN";
            }

            // NAME holds the folder NAME; DeleteFolder later removes these rows by matching it.
            dataBase.InsertRow(sTableType,
                                new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" },
                                new string[] { "s", sElement, "ID", "True", "100", "DEFAULT", "0", "1", DataLang.SelectLang("DefaultFields", "ID") });

            dataBase.InsertRow(sTableType,
                                new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" },
                                new string[] { "d", sElement, "DATEIN", "True", "100", "DEFAULT", "0", "2", DataLang.SelectLang("DefaultFields", "DATEIN") });

            dataBase.InsertRow(sTableType,
                                new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" },
                                new string[] { "d", sElement, "DATEADD", "True", "100", "DEFAULT", "0", "3", DataLang.SelectLang("DefaultFields", "DATEADD") });

            dataBase.InsertRow(sTableType,
                                new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" },
                                new string[] { "c", sElement, "BINDER", "True", "100", "DEFAULT", "0", "4", DataLang.SelectLang("DefaultFields", "BINDER") });

            dataBase.InsertRow(sTableType,
                                new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" },
                                new string[] { "c", sElement, "CONTRAHENTID", "True", "100", "DEFAULT", "0", "5", DataLang.SelectLang("DefaultFields", "CONTRAHENTID") });

            dataBase.InsertRow(sTableType,
                                new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" },
                                new string[] { "s", sElement, "DESCRIPTION", "True", "100", "DEFAULT", "0", "6", DataLang.SelectLang("DefaultFields", "DESCRIPTION") });

            //jak baza zdalna - wykonuj ten sam kod dla ka¿dego u¿ykownika.
            if (DB.sDatabaseLocalization == "Remote")
            {
                // The user list comes from a separate USERGROUP database whose path is built from
                // the server name and directory.
                DataBase userGroupDataBase =
                    new DataBase(DB.sServerName + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);
                userGroupDataBase.fbCommand.Transaction = fbTransaction;

                userGroupDataBase.SelectRows("LOGIN", "USERTABLE");

                // One set of six rows per login, each tagged with that login in the LOGIN column.
                foreach (DataRow dataRow in userGroupDataBase.dtTable.Rows)
                {
                    dataBase.InsertRow("TYPE_FIELD",
                                        new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                                        new string[] { "s", sElement, "ID", "True", "100", "DEFAULT", "0", "1", DataLang.SelectLang("DefaultFields", "ID"), dataRow[0].ToString() });

                    dataBase.InsertRow("TYPE_FIELD",
                                        new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" , "LOGIN" },
                                        new string[] { "d", sElement, "DATEIN", "True", "100", "DEFAULT", "0", "2", DataLang.SelectLang("DefaultFields", "DATEIN"), dataRow[0].ToString() });

                    dataBase.InsertRow("TYPE_FIELD",
                                        new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                                        new string[] { "d", sElement, "DATEADD", "True", "100", "DEFAULT", "0", "3", DataLang.SelectLang("DefaultFields", "DATEADD"), dataRow[0].ToString() });

                    dataBase.InsertRow("TYPE_FIELD",
                                        new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                                        new string[] { "c", sElement, "BINDER", "True", "100", "DEFAULT", "0", "4", DataLang.SelectLang("DefaultFields", "BINDER"), dataRow[0].ToString() });

                    dataBase.InsertRow("TYPE_FIELD",
                                        new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                                        new string[] { "c", sElement, "CONTRAHENTID", "True", "100", "DEFAULT", "0", "5", DataLang.SelectLang("DefaultFields", "CONTRAHENTID"), dataRow[0].ToString() });

                    dataBase.InsertRow("TYPE_FIELD",
                                        new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                                        new string[] { "s", sElement, "DESCRIPTION", "True", "100", "DEFAULT", "0", "6", DataLang.SelectLang("DefaultFields", "DESCRIPTION"), dataRow[0].ToString() });
                }

                userGroupDataBase.Dispose();
                userGroupDataBase = null;
            }

            dataBase.Dispose();
            dataBase = null;
        }

        /// <summary>
        /// Builds one tile and appends it to the flow panel. The child controls are added in the
        /// order icon, label, edit box, which gives the indexes 0, 1 and 2 used throughout the
        /// class. The tile is named sName + "Parent", and both the icon and the edit box carry
        /// sName itself.
        /// </summary>
        public void AddFolder(string sName, string sText, FolderType folderType)
        {
            Panel panelParent = new Panel();
            panelParent.Size = new Size(iFolderWidth, iFolderHeight);
            panelParent.Margin = new Padding(10);
            // Side padding centres the 115-pixel icon; with the default width it is 30 on each
            // side.
            panelParent.Padding = new Padding((iFolderWidth - 115)/2, 3, (iFolderWidth - 115)/2, 3); 
            panelParent.Name = sName + "Parent";
            panelParent.MouseHover += new EventHandler(panelFolderIco_MouseHover);
            panelParent.Click += new EventHandler(panelFolder_Click);

            #region folderIco
            Panel panelFolderIco = new Panel();

            // The image Tag records which picture is showing, so ChangeFolderIcon and
            // CheckFolderIco can swap it later.
            switch (folderType)            
            {
                case FolderType.FolderEmpty:

                    panelFolderIco.BackgroundImage = Resources.fileEmpty115x183;
                    panelFolderIco.BackgroundImage.Tag = "fileEmpty115x183";
                    break;

                case FolderType.FolderWithDocOnly:

                    panelFolderIco.BackgroundImage = Resources.filePaper115x183;
                    panelFolderIco.BackgroundImage.Tag = "filePaper115x183";
                    break;

                case FolderType.FolderWithFoldersAndDoc:

                    panelFolderIco.BackgroundImage = Resources.fileFiles_n_Paper115x183;
                    panelFolderIco.BackgroundImage.Tag = "fileFiles_n_Paper115x183";
                    break;

                case FolderType.FolderWithFoldersOnly:

                    panelFolderIco.BackgroundImage = Resources.fileFiles115x183;
                    panelFolderIco.BackgroundImage.Tag = "fileFiles115x183";
                    break;

            }
                        
            panelFolderIco.BackgroundImageLayout = ImageLayout.Center;

            panelFolderIco.Size = new Size(115, 183);            
            // Places the icon at the top, horizontally centred in the tile.
            panelFolderIco.Location = new Point((iFolderWidth - 115)/2, 0);

            panelFolderIco.MouseHover += new EventHandler(panelFolderIco_MouseHover);

            panelParent.Controls.Add(panelFolderIco);

            panelFolderIco.DoubleClick += new EventHandler(panelFolderIco_DoubleClick);
            panelFolderIco.MouseDown += new MouseEventHandler(panelFolderIco_MouseDown);

            panelFolderIco.Name = sName;
            #endregion
            #region labelText
            Label labelText = new Label();
            labelText.Text = sText;
            labelText.Font = new Font("Tahoma", 12, FontStyle.Bold);
            labelText.ForeColor = Color.FromArgb(46, 61, 92);
            labelText.Paint += new PaintEventHandler(lblFolderText_Paint);
            labelText.MouseDown += new MouseEventHandler(lblFolderText_MouseDown);

            labelText.AutoSize = false;            
            labelText.Size = new Size(iFolderWidth, 50);            
            labelText.TextAlign = ContentAlignment.MiddleCenter;
            // The label sits right under the 183-pixel icon and spans the full tile width.
            labelText.Location = new Point(0, 183);
            
            panelParent.Controls.Add(labelText);
            #endregion
            #region ediitTextBox
            // Hidden edit box in the same spot as the label; EditFolder swaps the two while a
            // rename is active.
            TextBox tbEdit = new TextBox();
            tbEdit.Font = new Font("Tahoma", 12, FontStyle.Regular);

            tbEdit.AutoSize = false;
            tbEdit.Size = new Size(iFolderWidth, 50);
            tbEdit.Visible = false;

            tbEdit.Location = new Point(0, 183); 
            
            tbEdit.KeyDown += new KeyEventHandler(tbEdit_KeyDown);
            tbEdit.Leave += new EventHandler(tbEdit_Leave);
            // Carries the folder NAME so the key and leave handlers can pass it to EditFolderName.
            tbEdit.Name = sName;

            panelParent.Controls.Add(tbEdit);
            #endregion

            labelText.Location = new Point(0, 183);

            // When the call comes from another thread, the add is sent through Invoke to the
            // thread that owns the flow panel.
            if (flpFolders.InvokeRequired)
            {
                flpFolders.Invoke(new AddFolderInvoke(AddFolderMethod), new object[] { panelParent });
            }
            else
            {
                flpFolders.Controls.Add(panelParent);
            }

        }

        /// <summary>
        /// Jest tu dla tego ¿eby sie nie wysypa³o top
        /// </summary>        
        private void AddFolderMethod(Panel panel)
        {
            // Invoke target for AddFolder; runs on the thread that owns the flow panel.
            flpFolders.Controls.Add(panel);
        }

        /// <summary>
        /// Invoke target for RefreshNow's removal of a tile by its index.
        /// </summary>
        private void DeleteFolderMethod(int iIndex)
        {
            flpFolders.Controls.RemoveAt(iIndex);
        }

        void panelFolder_Click(object sender, EventArgs e)
        {
            flpFolders.Focus();
        }

        #endregion

        #region Folder Events
        /// <summary>
        /// Leaving the edit box during a rename hides it, shows the label again and saves the typed
        /// name.
        /// </summary>
        void tbEdit_Leave(object sender, EventArgs e)
        {            
            if (bEditMode)
            {
                TextBox textBox = sender as TextBox;
                textBox.Visible = false;
                textBox.Parent.Controls[1].Visible = true;


                // The label only takes the new text when EditFolderName reports success, so a
                // rejected duplicate keeps the old name shown.
                if (EditFolderName(textBox.Name, textBox.Text))
                {
                    textBox.Parent.Controls[1].Text = textBox.Text;
                }
                bEditMode = false;
            }
        }

        /// <summary>
        /// Selects the tile through its label with iEdit 0, so a left press on the label of the
        /// already selected tile can start a rename, while a right press only selects it before the
        /// menu opens.
        /// </summary>
        void lblFolderText_MouseDown(object sender, MouseEventArgs e)
        {
            flpFolders.Focus();
            Label label = sender as Label;            
            Panel panelIco = (Panel)label.Parent.Controls[0];

            if (e.Button == MouseButtons.Right)
            {
                SelectFolder(panelIco, 0, "Right");
            }
            else if (e.Button == MouseButtons.Left)
            {
                SelectFolder(panelIco, 0, "Left");
            }
        }

        void lblFolderText_Paint(object sender, PaintEventArgs e)
        {
            // Draws the label text with anti-aliasing.
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
        }

        private void panelFolderIco_MouseHover(object sender, EventArgs e)
        {
            if (bEditMode == false)
            {                
                flpFolders.Focus();
            }
        }
        #endregion
        #region Folder methods

        /// <summary>
        /// Escape drops the rename and Enter saves it; other keys go on into the box.
        /// </summary>
        void tbEdit_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox textBox = sender as TextBox;

            if (e.KeyValue == (int)Keys.Escape)
            {
                // Cleared before the box is hidden so that tbEdit_Leave, if hiding raises it, does
                // not save the text.
                bEditMode = false;
                textBox.Parent.Controls[1].Visible = true;
                textBox.Visible = false;
            }
            else if (e.KeyValue == (int)Keys.Enter)
            {
                textBox.Visible = false;
                textBox.Parent.Controls[1].Visible = true;

                // Saves the new name and updates the label only when EditFolderName succeeds.
                if (EditFolderName(textBox.Name, textBox.Text))
                {
                    textBox.Parent.Controls[1].Text = textBox.Text;
                }
                bEditMode = false;
            }
        }

        /// <summary>
        /// Edycja wywo³ana z menu kontekstowego.
        /// </summary>
        public void EditFolder()
        {
            // Swaps the selected tile's label for its edit box, fills it with the current name,
            // focuses it and selects all the text.
            if (panelFolderSelected == null)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("Folder", "SelectFolder"), AIMsg.AIMsgButtons.Ok);
                return;
            }

            Panel panelParent = (Panel)panelFolderSelected.Parent;
            Label labelText = (Label)panelParent.Controls[1];
            labelText.Visible = false;

            panelParent.Controls[2].Visible = true;
            panelParent.Controls[2].Text = panelParent.Controls[1].Text;

            TextBox textBoxEdit = (TextBox)panelParent.Controls[2];

            textBoxEdit.Focus();
            textBoxEdit.TextAlign = HorizontalAlignment.Center;
            textBoxEdit.SelectAll();
        }

        /// <summary>
        /// Exports the selected folder into a directory named after its shown name inside sPath,
        /// the desktop when sPath is null. The name goes through PathInFolder, and nothing is
        /// exported when the resulting path would fall outside sPath.
        /// </summary>
        public void ExportFolder(string sPath)
        {
            if (panelFolderSelected == null)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("Folder", "SelectFolder"), AIMsg.AIMsgButtons.Ok);
                return;
            }

            if (sPath == null)
            {
                sPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            }

            DataBase dataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            dataBase.SelectRows("USERNAME", "FOLDERS", "NAME='" + panelFolderSelected.Name + "'");            
            // Rows[0] expects the selected folder to still have its FOLDERS row.
            string fileName = dataBase.dtTable.Rows[0].ItemArray[0].ToString();

            dataBase.Dispose();
            dataBase = null;

            string filePath = PathInFolder(sPath, fileName);
            if (filePath == null)
            {
                return;
            }
            ExportDocuments(filePath, panelFolderSelected.Name);
        }

        /// <summary>
        /// Returns the full path of name inside folder, or null when it would resolve outside it.
        /// The base gets exactly one trailing separator so that a sibling path such as C:\OutX does
        /// not count as inside C:\Out. For example folder C:\Out with "Tax" gives C:\Out\Tax, while
        /// "..\x" resolves to C:\x and gives null.
        /// </summary>
        private static string PathInFolder(string folder, string name)
        {
            string baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(folder + Path.DirectorySeparatorChar + name);
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase) ? full : null;
        }

        /// <summary>
        /// Writes one folder's documents into folderUserName, then repeats this for each child
        /// folder in a subdirectory named after the child's shown name. Ordinary files are written
        /// from BIN.DATA under their stored NAME. Scanned pages, marked by EXT "!scan", are merged
        /// into one PDF per NAME.
        /// </summary>
        private void ExportDocuments(string folderUserName, string folderName)
        {
            Directory.CreateDirectory(folderUserName);

            DataBase dataBaseFolders = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase dataBaseDocuments = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            // IDs are copied out first because dataBaseFolders is queried again inside the loop,
            // which refills its dtTable.
            List<string> docIDList = new List<string>();

            dataBaseFolders.SelectRows("ID", folderName);

            foreach (DataRow dataRow in dataBaseFolders.dtTable.Rows)
            {
                docIDList.Add(dataRow.ItemArray[0].ToString());
            }

            // Numbers the temporary page images in the cache directory; it restarts at 1 in each
            // recursive call.
            int iCacheIndex = 1;

            foreach (string id in docIDList)
            {
                dataBaseFolders.SelectRows("EXT, NAME, SIDE", "BIN", "ID='" + id + "'");

                foreach (DataRow dataRow in dataBaseFolders.dtTable.Rows)
                {
                    // EXT "!scan" marks scanned pages; any other value is a stored file written
                    // out as it is.
                    if (!dataRow.ItemArray[0].ToString().Equals("!scan"))
                    {
                        // Names that would resolve outside the target directory are skipped.
                        string targetFile = PathInFolder(folderUserName, dataRow.ItemArray[1].ToString());
                        if (targetFile == null)
                        {
                            continue;
                        }
                        // Single quotes in the name are doubled so it stays a valid SQL string
                        // literal.
                        dataBaseDocuments.DBToFile("BIN", "DATA", "ID = '" + id + "' AND EXT = '" + dataRow.ItemArray[0].ToString() + "' AND NAME='" + dataRow.ItemArray[1].ToString().Replace("'", "''") + "'", targetFile);
                    }
                    else if(dataRow.ItemArray[0].ToString().Equals("!scan") && dataRow.ItemArray[2].ToString().Equals("1"))
                    {
                        string pdfPath = PathInFolder(folderUserName, dataRow.ItemArray[1].ToString() + ".pdf");
                        if (pdfPath == null)
                        {
                            continue;
                        }

                        PdfDocument pdfDoc = new PdfDocument();

                        // The number of rows with this NAME and ID sets the page count; sides are
                        // then fetched as 1, 2, 3 and so on. For example three rows give a
                        // three-page PDF.
                        dataBaseDocuments.SelectRows("NAME, EXT", "BIN", "NAME = '" + dataRow.ItemArray[1].ToString().Replace("'", "''") + "' AND ID = '" + id + "'");

                        int rowCountScan = dataBaseDocuments.dtTable.Rows.Count;
                        int index = 1;


                        for (int j = 0; j < rowCountScan; j++)
                        {
                            // Each side is written to a numbered JPEG in the cache directory and
                            // then read back as a PDF image.
                            dataBaseDocuments.DBToFile("BIN", "DATA", "ID = '" + id + "' AND EXT = '!scan' AND SIDE = '" + index + "' AND NAME='" + dataRow.ItemArray[1].ToString().Replace("'", "''") + "'", Program.AppDir + "\\cache\\" + iCacheIndex + ".jpg");
                            PdfPage page = pdfDoc.AddPage();
                            XGraphics xgraph = XGraphics.FromPdfPage(page);
                            XImage ximg = XImage.FromFile(Program.AppDir + "\\cache\\" + iCacheIndex + ".jpg");
                            // Scales the image to fill the page inside a 10-unit margin on every
                            // side.
                            xgraph.DrawImage(ximg, 10, 10, page.Width - 20, page.Height - 20);
                            xgraph.Dispose();
                            ximg.Dispose();
                            index++;
                            iCacheIndex++;
                        }
                        
                        pdfDoc.Save(pdfPath);
                    }
                }
            }

            //tutaj szukam wewnêtrznych teczek
            dataBaseFolders.SelectRows("NAME, USERNAME", "FOLDERS", "PARENTID='" + folderName + "'");
            // Child folders are found by PARENTID, and each is exported into a subdirectory named
            // after its USERNAME.
            foreach (DataRow dataRow in dataBaseFolders.dtTable.Rows)
            {
                string subFolderPath = PathInFolder(folderUserName, dataRow.ItemArray[1].ToString());
                if (subFolderPath == null)
                {
                    continue;
                }
                ExportDocuments(subFolderPath, dataRow.ItemArray[0].ToString());
            }

            dataBaseDocuments.Dispose();
            dataBaseDocuments = null;
            dataBaseFolders.Dispose();
            dataBaseFolders = null;
        }

        /// <summary>
        /// Przy zmianie nazwy teczki zmienia siê tylko nazwa u¿ytkownika. Nazwa ID jest sta³a.
        /// </summary>        
        /// <param name="sName">
        /// W zmiennej powinna byæ zapisana nazwa ID teczki.
        /// </param>
        /// <param name="sText">
        /// W zmiennej powinna byæ nowa nazwa u¿ytkownika.
        /// </param>
        /// <returns></returns>
        private bool EditFolderName(string sName, string sText)
        {
            // Renaming only changes USERNAME; NAME, the folder's table name and its field rows
            // keep the old key. A name already used by a sibling is refused with a warning.
            if (!CheckNameAvailability(sName, sText))
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Warning, "Teczka o podanej nazwie już istnieje", AIMsg.AIMsgButtons.Ok);                
                return false;
            }            
            
            DataBase dataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            // Saves the new shown name and logs an EDITFOLDER entry under the open folder.
            dataBase.UpdateTable("FOLDERS", "USERNAME", sText, "NAME ='" + sName + "'");           

            OperationHistory.AddToHistoryTable(sName, sOpenFolder, "EDITFOLDER", dataBase.GetTime().ToString());

            dataBase.Dispose();
            dataBase = null;

            return true;
        }

        private bool CheckNameAvailability(string sName, string sText)
        {
            // Returns false only when another folder with the same parent already has USERNAME
            // equal to sText. For example, renaming FOLDERS_ITEM5 to "Tax" fails when its sibling
            // FOLDERS_ITEM7 is already called "Tax".
            string sParentID;
            DataBase dataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            dataBase.SelectRows("PARENTID", "FOLDERS", "NAME ='" + sName + "'");

            try
            {
                // When the folder has no FOLDERS row, Rows[0] throws and the name is treated as
                // available.
                sParentID = dataBase.dtTable.Rows[0].ItemArray[0].ToString();
            }
            catch (Exception)
            {
                return true;
            }

            // The folder itself is excluded through NAME, so keeping its current name passes; a
            // null text is compared as empty.
            if (dataBase.SelectRows("PARENTID", "FOLDERS", "USERNAME ='" + (sText ?? "").Replace("'", "''") + "' AND PARENTID ='" + sParentID + "' AND NAME <>'"
                    + sName + "'") > 0)
            {
                return false;
            }

            return true;
        }

        public void DeleteFolder()
        {
            // Deletes the selected folder and, through SubFolders, every folder below it, in one
            // transaction. Each one has its table dropped, a DELFOLDER history entry, its FOLDERS
            // row deleted and its field-definition rows deleted.
            if (panelFolderSelected == null)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("Folder", "SelectFolder"), AIMsg.AIMsgButtons.OkCancel);
                return;
            }
            // Only an explicit No stops the deletion.
            if (AIMsg.Show(AIMsg.AIMsgIcons.Question, DataLang.SelectLang("Folders", "DeleteQuestion"), 
                AIMsg.AIMsgButtons.YesNo) == DialogResult.No)
            {
                return;
            }


            DataBase dataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            FbTransaction fbTransaction = dataBase.fbConnection.BeginTransaction();

            try
            {
                dataBase.fbCommand.Transaction = fbTransaction;

                dataBase.ExecQuery("DROP TABLE " + panelFolderSelected.Name);
                OperationHistory.AddToHistoryTable(panelFolderSelected.Name, sOpenFolder, "DELFOLDER",
                    dataBase.GetTime().ToString(), fbTransaction);

                // SubFolders adds an OR clause for each descendant; for example FOLDERS_ITEM4 with
                // child FOLDERS_ITEM9 and grandchild FOLDERS_ITEM12 gives NAME='FOLDERS_ITEM4' OR
                // NAME='FOLDERS_ITEM9' OR NAME='FOLDERS_ITEM12'.
                string sWhere = "NAME='" + panelFolderSelected.Name + "' ";
                
                sWhere = sWhere + SubFolders(panelFolderSelected.Name, fbTransaction);

                
                // The same condition works for the field tables because their NAME column holds
                // the folder NAME, as written by InsertToTypeField.
                dataBase.ExecQuery("DELETE FROM FOLDERS WHERE " + sWhere);

                // Remote databases also hold pattern rows for each folder.
                if (DB.sDatabaseLocalization == "Remote")
                {
                    dataBase.DeleteRows("TYPE_FIELD_PATTERN", sWhere);
                }
                dataBase.DeleteRows("TYPE_FIELD", sWhere);
            
                // Closes the deleted folder's tab, removes its tile and clears the selection.
                frmMainForm.RemoveCloseTab(panelFolderSelected.Name);
                Panel panelParent = (Panel)panelFolderSelected.Parent;
                flpFolders.Controls.Remove(panelParent);                

                panelFolderSelected = null;
                frmMainForm.EnabledRightFolderPanel(false);

                fbTransaction.Commit();
            }
            catch
            {
                fbTransaction.Rollback();
                AIMsg.Show(AIMsg.AIMsgIcons.Warning, "Nie udało się usunąć teczki", AIMsg.AIMsgButtons.Ok);
            }
            finally
            {
                dataBase.Dispose();
                dataBase = null;
            }
        }

        //w transakcji
        private string SubFolders(string parentid, FbTransaction fbTransaction)
        {
            // Walks the tree depth first below parentid, dropping each child's table and logging
            // it before descending into that child. Returns the OR clauses for every folder it
            // visited; a folder without children yields an empty string.
            string sWhere="";
            DataBase dataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            dataBase.fbCommand.Transaction = fbTransaction;

            // Each recursion level opens its own DataBase object bound to the shared transaction,
            // so its dtTable is not refilled by the deeper calls.
            dataBase.SelectRowsInTransaction("NAME", "FOLDERS", "PARENTID='" + parentid + "'", fbTransaction);
            foreach (DataRow dataRow in dataBase.dtTable.Rows)
            {
                dataBase.ExecQuery("DROP TABLE " + dataRow[0].ToString());
                OperationHistory.AddToHistoryTable(dataRow[0].ToString(), parentid, "DELFOLDER",
                    dataBase.GetTime().ToString(), fbTransaction);
                sWhere = sWhere + "OR NAME='" + dataRow[0].ToString() + "' ";
                sWhere = sWhere + SubFolders(dataRow[0].ToString(), fbTransaction);
            }
            dataBase.Dispose();
            dataBase = null;

            return sWhere;

        }

        public void Up()
        {
            // Loads the parent of the open folder; at the top level nothing happens.
            if (sOpenFolder != "0")
            {
                DataBase dataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

                dataBase.SelectRows("PARENTID", "FOLDERS", "NAME='" + sOpenFolder + "'");

                string sParent = dataBase.dtTable.Rows[0].ItemArray[0].ToString();
                dataBase.Dispose();
                dataBase = null;
                LoadFolders(sParent);
            }


        }

        /// <summary>
        /// Wyszukuje teczkê.
        /// </summary>        
        public void Find()
        {            
            // Shows the search dialog and, on OK, opens the level that contains the chosen folder,
            // brings up the Folders tab and selects that folder's tile.
            FindFolder findFolder = new FindFolder(this);
            if (findFolder.ShowDialog() == DialogResult.OK)
            {
                DataBase dataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                // sFolderName is a NAME key; Rows[0] expects a FOLDERS row for it.
                dataBase.SelectRows("PARENTID", "FOLDERS", "NAME='" + findFolder.sFolderName + "'");

                string sParent = dataBase.dtTable.Rows[0].ItemArray[0].ToString();
                LoadFolders(sParent);

                for (int i = 0; i < flpFolders.Controls.Count; i++)
                {
                    // Tiles are named NAME + "Parent", so this matches the chosen folder's tile.
                    if (flpFolders.Controls[i].Name == findFolder.sFolderName + "Parent")
                    {                        
                        if (frmMainForm.dnmTabControl.TabPages["Folders"].Selected == false)
                        {
                            frmMainForm.dnmTabControl.TabPages["Folders"].Selected = true;
                        }

                        SelectFolder((Panel)flpFolders.Controls[i].Controls[0], 1, "Left");
                        return;
                    }
                }
            }
            
        }

        /// <summary>
        /// Zaznacza okreœlon¹ teczkê. Jeœli teczki nie ma w bie¿¹cym folderze, wyszukuje jej.
        /// </summary>
        /// <param name="sName">
        /// W zmiennej powinna byæ zapisana nazwa ID teczki.
        /// </param>
        public void SelectFolder(string sName)
        {
            // Selects the folder with NAME sName, first loading its parent level when another
            // level is open, then scrolls to its tile and shows the Folders tab. Nothing is
            // selected when no tile carries that name.
            DataBase dataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            dataBase.SelectRows("PARENTID", "FOLDERS", "NAME='" + sName + "'");
            string sParentID = dataBase.dtTable.Rows[0].ItemArray[0].ToString();

            if (sParentID != sOpenFolder)
            {
                LoadFolders(sParentID);
            }
            dataBase.Dispose();
            dataBase = null;

            // The string indexer of the control collection looks the tile up by name and returns
            // null when it is absent.
            Panel pnl = (Panel)flpFolders.Controls[sName + "Parent"];

            if (pnl != null)
            {                
                // The tile's Y position becomes the scroll target, capped at Maximum and raised to
                // 0 when negative; for example Y 466 with Value 0 and Maximum 1200 gives 466.
                int iMaximum = pnl.Location.Y;

                if (iMaximum > flpFolders.VerticalScroll.Value)
                {                    
                    if (iMaximum > flpFolders.VerticalScroll.Maximum)
                    {
                        flpFolders.VerticalScroll.Value = flpFolders.VerticalScroll.Maximum;
                    }
                    else
                    {
                        flpFolders.VerticalScroll.Value = iMaximum;
                    }
                }
                else if (iMaximum < 0)
                {
                    flpFolders.VerticalScroll.Value = 0;
                }
                else
                {
                    flpFolders.VerticalScroll.Value = iMaximum;
                }
                flpFolders.PerformLayout();

                if (frmMainForm.dnmTabControl.TabPages["Folders"].Selected == false)
                {
                    frmMainForm.dnmTabControl.TabPages["Folders"].Selected = true;
                }
                // Selects through the icon at index 0 with iEdit 1, so no rename starts.
                SelectFolder((Panel)pnl.Controls[0], 1, "Left");
            }
            
        }

        #endregion
            
        #region Refresh

        /// <summary>
        /// Adds one tile for the folder with NAME sName, choosing its icon the same way LoadFolders
        /// does; nothing is added when FOLDERS has no row for that name.
        /// </summary>
        private void AddNewFolder(string sName)
        {
            bool bIsPaper = false;
            bool bIsParent = false;

            DataBase dataBaseFiles = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase dataBaseDocuments = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            int iMaxRowsFiles = dataBaseFiles.SelectRows("USERNAME", "FOLDERS", "NAME='" + sName + "'");
            
            if (iMaxRowsFiles > 0)
            {
                if (dataBaseDocuments.SelectRows("NAME", "FOLDERS", "PARENTID='" + sName + "'") > 0)
                {
                    bIsParent = true;
                }
                if (dataBaseDocuments.SelectRows("*", sName) > 0)
                {
                    bIsPaper = true;
                }
                
                if (!bIsPaper && !bIsParent)
                {
                    AddFolder(sName, dataBaseFiles.dtTable.Rows[0].ItemArray[0].ToString(), FolderType.FolderEmpty);
                }
                else if (!bIsPaper && bIsParent)
                {
                    AddFolder(sName, dataBaseFiles.dtTable.Rows[0].ItemArray[0].ToString(), FolderType.FolderWithFoldersOnly);
                }
                else if (bIsPaper && !bIsParent)
                {
                    AddFolder(sName, dataBaseFiles.dtTable.Rows[0].ItemArray[0].ToString(), FolderType.FolderWithDocOnly);
                }
                else if (bIsPaper && bIsParent)
                {
                    AddFolder(sName, dataBaseFiles.dtTable.Rows[0].ItemArray[0].ToString(), FolderType.FolderWithFoldersAndDoc);
                }                
            }

            dataBaseFiles.Dispose();
            dataBaseFiles = null;
            dataBaseDocuments.Dispose();
            dataBaseDocuments = null;
        }

        /// <summary>
        /// Delegate for setting a control's text through Invoke.
        /// </summary>
        private delegate void EditText(Control c, string sText);
        private void EditTextMethod(Control c, string sText)
        {
            c.Text = sText;
        }
        /// <summary>
        /// tylko nazwa user'a
        /// </summary>
        private void EditFolderNameFromThread(int i)
        {
            // Reloads tile i's shown name from FOLDERS and writes it to the label at index 1,
            // through Invoke when another thread owns the label.
            DataBase dataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            string sName = flpFolders.Controls[i].Controls[0].Name;

            dataBase.SelectRows("USERNAME", "FOLDERS", "NAME='" + sName + "'");
            string sText = dataBase.dtTable.Rows[0].ItemArray[0].ToString();
            if (flpFolders.Controls[i].Controls[1].InvokeRequired)
            {
                flpFolders.Controls[i].Controls[1].Invoke(new EditText(EditTextMethod), new object[] { flpFolders.Controls[i].Controls[1], sText });
            }
            else
            {
                flpFolders.Controls[i].Controls[1].Text = sText;
            }

            dataBase.Dispose();
            dataBase = null;
        }

        private void CheckFolderIco(int i)
        {
            // Recomputes tile i's icon while keeping its glow state. Whether the folder holds
            // documents comes from UserData. When Refresher lists no added or deleted children for
            // this folder, only the document part of the icon changes; otherwise the children are
            // counted in FOLDERS and the icon is rebuilt from that count.
            string sName = flpFolders.Controls[i].Controls[0].Name;
            Panel panel = (Panel)flpFolders.Controls[i].Controls[0];

            bool bIsPaper = false;
            bool bIsParentAdd = false;
            bool bIsParentDelete = false;

            if (UserData.CheckIfFolderContainsDoc(sName) == true)
            {
                bIsPaper = true;
            }
            if (Refresher.dctRefreshFolder.ContainsKey(sName))
            {
                if (Refresher.dctRefreshFolder[sName].lstAddedChildFolder.Count > 0)
                {
                    bIsParentAdd = true;
                }
                if (Refresher.dctRefreshFolder[sName].lstDeleteChildFolder.Count > 0)
                {
                    bIsParentDelete = true;
                }
            }
            

            // The current image Tag tells which icon and which glow state are showing.
            string sBgTag = flpFolders.Controls[i].Controls[0].BackgroundImage.Tag.ToString();

            if (!bIsParentAdd && !bIsParentDelete)
            {
                // Adds the document mark while keeping the folder part and the glow, for example
                // fileFilesGlow115x183 becomes fileFiles_n_PaperGlow115x183.
                if (bIsPaper)
                {
                    if (sBgTag == "fileEmpty115x183")
                    {
                        panel.BackgroundImage = Resources.filePaper115x183;
                        panel.BackgroundImage.Tag = "filePaper115x183";
                    }
                    else if (sBgTag == "fileEmptyGlow115x183")
                    {
                        panel.BackgroundImage = Resources.filePaperGlow115x183;
                        panel.BackgroundImage.Tag = "filePaperGlow115x183";
                    }
                    else if (sBgTag == "fileFiles115x183")
                    {
                        panel.BackgroundImage = Resources.fileFiles_n_Paper115x183;
                        panel.BackgroundImage.Tag = "fileFiles_n_Paper115x183";
                    }
                    else if (sBgTag == "fileFilesGlow115x183")
                    {
                        panel.BackgroundImage = Resources.fileFiles_n_PaperGlow115x183;
                        panel.BackgroundImage.Tag = "fileFiles_n_PaperGlow115x183";
                    }
                }
                else
                {
                    // Removes the document mark the same way, for example filePaper115x183 becomes
                    // fileEmpty115x183.
                    if (sBgTag == "filePaper115x183")
                    {
                        panel.BackgroundImage = Resources.fileEmpty115x183;
                        panel.BackgroundImage.Tag = "fileEmpty115x183";
                    }
                    else if (sBgTag == "filePaperGlow115x183")
                    {
                        panel.BackgroundImage = Resources.fileEmptyGlow115x183;
                        panel.BackgroundImage.Tag = "fileEmptyGlow115x183";
                    }
                    else if (sBgTag == "fileFiles_n_Paper115x183")
                    {
                        panel.BackgroundImage = Resources.fileFiles115x183;
                        panel.BackgroundImage.Tag = "fileFiles115x183";
                    }
                    else if (sBgTag == "fileFiles_n_PaperGlow115x183")
                    {
                        panel.BackgroundImage = Resources.fileFilesGlow115x183;
                        panel.BackgroundImage.Tag = "fileFilesGlow115x183";
                    }
                    
                }
            }
            else
            {

                DataBase dataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

                // Counts the current children, because Refresher's lists only say that children
                // were added or removed.
                int iMaxRows = dataBase.SelectRows("NAME", "FOLDERS", "PARENTID ='" + sName + "'");

                //teczka i papier
                if (iMaxRows > 0 && bIsPaper == true)
                {
                    // Any tag containing "Glow" keeps the lit version, so a selected tile stays
                    // highlighted.
                    if (sBgTag.Contains("Glow"))
                    {
                        panel.BackgroundImage = Resources.fileFiles_n_PaperGlow115x183;
                        panel.BackgroundImage.Tag = "fileFiles_n_PaperGlow115x183";
                    }
                    else
                    {
                        panel.BackgroundImage = Resources.fileFiles_n_Paper115x183;
                        panel.BackgroundImage.Tag = "fileFiles_n_Paper115x183";
                    }
                }
                //pusto
                else if (iMaxRows == 0 && bIsPaper == false)
                {
                    if (sBgTag.Contains("Glow"))
                    {
                        panel.BackgroundImage = Resources.fileEmptyGlow115x183;
                        panel.BackgroundImage.Tag = "fileEmptyGlow115x183";
                    }
                    else
                    {
                        panel.BackgroundImage = Resources.fileEmpty115x183;
                        panel.BackgroundImage.Tag = "fileEmpty115x183";
                    }
                }

                //teczka bez papieru
                else if (iMaxRows > 0 && bIsPaper == false)
                {
                    if (sBgTag.Contains("Glow"))
                    {
                        panel.BackgroundImage = Resources.fileFilesGlow115x183;
                        panel.BackgroundImage.Tag = "fileFilesGlow115x183";
                    }
                    else
                    {
                        panel.BackgroundImage = Resources.fileFiles115x183;
                        panel.BackgroundImage.Tag = "fileFiles115x183";
                    }
                }
                else if (iMaxRows == 0)
                {
                    if (bIsPaper == true)
                    {
                        if (sBgTag.Contains("Glow"))
                        {
                            panel.BackgroundImage = Resources.filePaperGlow115x183;
                            panel.BackgroundImage.Tag = "filePaperGlow115x183";
                        }
                        else
                        {
                            panel.BackgroundImage = Resources.filePaper115x183;
                            panel.BackgroundImage.Tag = "filePaper115x183";
                        }
                    }
                }

                dataBase.Dispose();
                dataBase = null;
            }
        }

        /// <summary>
        /// Sprawdza czy zawartoœæ w tym folderze zosta³a zmieniona i dokonuje aktualizacji
        /// informacji wyœwietlanych.
        /// Jak widokIkona to usuwanie/edycja/ dodawanie elementów. Ikony teczki.
        /// </summary>
        public void RefreshNow()
        {
            // Walks the tiles from last to first so that RemoveAt(i) does not shift the tiles
            // still to be visited. Children that Refresher lists as deleted are removed, renamed
            // ones get their text and icon updated, and every other tile has its icon rechecked.
            // Afterwards each added child gets a new tile at the end.
            for (int i = flpFolders.Controls.Count - 1; i >= 0; i--)
            {
                // The Back and documents tiles have no folder behind them.
                if (flpFolders.Controls[i].Name == "DOCS" || flpFolders.Controls[i].Name == "BACK")
                {
                    continue;
                }
                // Refresher keys its entries by the open folder's NAME and lists the NAME of each
                // changed child, which is the icon panel's Name.
                if (Refresher.dctRefreshFolder.ContainsKey(sOpenFolder) && Refresher.dctRefreshFolder[sOpenFolder].lstDeleteChildFolder.Contains(flpFolders.Controls[i].Controls[0].Name))
                {
                    if (flpFolders.InvokeRequired)
                    {
                        flpFolders.Invoke(new DeleteFolderInvoke(DeleteFolderMethod), new object[] {i});
                    }
                    else
                    {
                        flpFolders.Controls.RemoveAt(i);
                    }
                }
                else if (Refresher.dctRefreshFolder.ContainsKey(sOpenFolder) && Refresher.dctRefreshFolder[sOpenFolder].lstEditChildFolder.Contains(flpFolders.Controls[i].Controls[0].Name))
                {
                    EditFolderNameFromThread(i);
                    CheckFolderIco(i);
                }
                else if (flpFolders.Controls[i].Name != "DOCS" && flpFolders.Controls[i].Name != "BACK")
                {
                    CheckFolderIco(i);
                }

            }
                
            if (Refresher.dctRefreshFolder.ContainsKey(sOpenFolder))
            {                
                // New tiles go at the end of the panel, not into the sorted order that LoadFolders
                // uses.
                for (int b = 0; b < Refresher.dctRefreshFolder[sOpenFolder].lstAddedChildFolder.Count; b++)
                {
                    AddNewFolder(Refresher.dctRefreshFolder[sOpenFolder].lstAddedChildFolder[b]);
                }
            }
            
        }

        public void ClearAll()
        {
            // Removes every tile and disables the host's whole side panel; sOpenFolder and the
            // selection are left as they were.
            flpFolders.Controls.Clear();            
            frmMainForm.EnabledWholeRightFolderPanel(false);
        }        

        #endregion

        /// <summary>
        /// Delegates for adding and removing tiles through Invoke from another thread.
        /// </summary>
        private delegate void AddFolderInvoke(Panel panel);
        private delegate void DeleteFolderInvoke(int iIndex);

    }
}
