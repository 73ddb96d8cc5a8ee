/*
 * Keeps a shelf view in step with SHELF_TABLE, where each shelf takes two consecutive rows of one
 * TableLayoutPanel: a 160-pixel FlowLayoutPanel at an even control index and a 23-pixel Label at
 * the next odd index, with each control's row equal to its child index. Only a window of
 * iShelfVisibleCount shelves, starting at the one-based position iShelfMostUp, is shown; rows
 * outside it get height 0 and hidden controls, and ViewUp, ViewDown, SetShelfVisible and
 * ResizeView slide or resize that window. Add, import, move and delete operations first change the
 * Firebird database, mostly inside one transaction, and then patch the grid and the one-based
 * iShelfPosition of each Shelf in dctShelfs, while the database stores zero-based POSITION_S
 * values. The selected label and the context menu are static and shared, and the *FromThread
 * methods replay changes listed by Refresher, passing grid updates through Invoke when required.
 */
namespace renlevik
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    using FirebirdSql.Data.FirebirdClient;

    /// <summary>
    /// One instance drives one TableLayoutPanel; the static selection and menu fields below are
    /// shared with every other instance.
    /// </summary>
    public class Shelfs
    {
        /// <summary>
        /// Currently highlighted shelf label, shared by every instance; null means nothing is
        /// selected, which DelShelf, EditShelf, MoveUp, MoveDown, AddUp, AddDown and ImportDown
        /// check first. Its Name is used as the dctShelfs key.
        /// </summary>
        public static Label lblShelfSelected = null;

        /// <summary>
        /// Read by SelectShelf: while true, a repeated left click on the selected label only
        /// refocuses it instead of opening the rename.
        /// </summary>
        public static bool bEditMode = false;

        /// <summary>
        /// Shelf objects keyed by SHELF_TABLE.NAME; each holds a one-based iShelfPosition that
        /// every add, move and delete updates along with the grid.
        /// </summary>
        public Dictionary<string, Shelf> dctShelfs;

        /// <summary>
        /// Main form, used for the Binders tab, closing tabs, document search and enabling the
        /// right-hand shelf and binder panels.
        /// </summary>
        public frmMainForm2 frmMain;

        /// <summary>
        /// Created again by every constructor call and attached only to whichever label is
        /// selected; SelectShelf moves it from the old label to the new one.
        /// </summary>
        private static ContextMenuStrip cmsShelf;

        private static ToolStripMenuItem tsmiShelfFindDoc;

        private static ToolStripMenuItem tsmiShelfAddUp;

        private static ToolStripMenuItem tsmiShelfAddDown;

        private static ToolStripMenuItem tsmiShelfMoveUp;

        private static ToolStripMenuItem tsmiShelfMoveDown;

        private static ToolStripMenuItem tsmiShelfImport;

        private static ToolStripMenuItem tsmiShelfEdit;

        private static ToolStripMenuItem tsmiShelfDel;

        /// <summary>
        /// One-based position of the topmost visible shelf; the pair for position p sits at control
        /// and row indexes 2p - 2 and 2p - 1.
        /// </summary>
        private int iShelfMostUp;

        /// <summary>
        /// How many 183-pixel shelf pairs (160 + 23) fit in the tab height, by integer division; a
        /// 600-pixel tab gives 3.
        /// </summary>
        private int iShelfVisibleCount;

        /// <summary>
        /// Tab size from the constructor or ResizeView; the height drives iShelfVisibleCount and
        /// the width is handed to each Shelf.
        /// </summary>
        private int iTabHeight;

        private int iTabWidth;

        private TableLayoutPanel tlpShelfs;

        /// <summary>
        /// Delegate types matching the *Method helpers below, so grid changes can be passed to
        /// Control.Invoke when the Refresher-driven methods run off the UI thread.
        /// </summary>
        private delegate void AddRowStylesInvoke(float h1, float h2);

        private delegate void SetRowHeightInvoke(int i, int iHeight);

        private delegate void SetVisibleInvoke(Control c, bool b);

        private delegate void RemoveAtInvoke(int i);

        private delegate void SetTextInvoke(Control c, string sText);

        private delegate void SetControlSizeInvoke(Control c, int iHeight, int iWidth);

        private delegate void SetSizeInvoke(Control c, int iWidth, int Height);

        private delegate void SetRowInvoke(Control c, int i);

        private delegate void AddControlInvoke(Control c, int iColumn, int iRow);

        private delegate void SetChildIndexInvoke(Control c, int index);

        private delegate void SetDockStyleInvoke(Control c, DockStyle d);

        private delegate void SetRowCountInvoke(int iRowCount);

        /// <summary>
        /// InitShelfContextMenuStrip must run before EnabledShelfContextMenu, because the latter
        /// sets Enabled on the items the former creates. No shelves are loaded here; LoadShelfs
        /// does that.
        /// </summary>
        public Shelfs(frmMainForm2 frmMain, TableLayoutPanel tlpShelfs, int iTabHeight, int iTabWidth)
        {
            this.frmMain = frmMain;
            this.tlpShelfs = tlpShelfs;
            this.dctShelfs = new Dictionary<string, Shelf>();            
            this.iTabHeight = iTabHeight;
            this.iTabWidth = iTabWidth;
            InitShelfContextMenuStrip();
            EnabledShelfContextMenu();
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. it's
        /// becomes it''s; null comes back unchanged. Every string placed inside a quoted WHERE
        /// literal in this class goes through it.
        /// </summary>
        private static string EscapeSql(string sValue)
        {
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Forwards a language change to every Shelf; the context menu captions are refreshed
        /// separately by LoadLang.
        /// </summary>
        public void LoadLangToShelf()
        {
            foreach (KeyValuePair<string, Shelf> de in dctShelfs)
            {
                de.Value.LoadLang();
            }
        }

        /// <summary>
        /// Sets the eight menu captions from the ShelfsRP language section; the items must already
        /// exist, so InitShelfContextMenuStrip has to have run.
        /// </summary>
        public void LoadLang()
        {
            Shelfs.tsmiShelfFindDoc.Text = DataLang.SelectLang("ShelfsRP", "lblShelfFindDocText");
            Shelfs.tsmiShelfAddUp.Text = DataLang.SelectLang("ShelfsRP", "lblShelfAddUpText");
            Shelfs.tsmiShelfAddDown.Text = DataLang.SelectLang("ShelfsRP", "lblShelfAddDownText");
            Shelfs.tsmiShelfMoveUp.Text = DataLang.SelectLang("ShelfsRP", "lblShelfMoveUpText");
            Shelfs.tsmiShelfMoveDown.Text = DataLang.SelectLang("ShelfsRP", "lblShelfMoveDownText");
            Shelfs.tsmiShelfImport.Text = DataLang.SelectLang("ShelfsRP", "lblShelfImportText");
            Shelfs.tsmiShelfEdit.Text = DataLang.SelectLang("ShelfsRP", "lblShelfRenameText");
            Shelfs.tsmiShelfDel.Text = DataLang.SelectLang("ShelfsRP", "lblShelfDelText");
        }

        /// <summary>
        /// Builds the static context menu for this constructor call: direction and background from
        /// Program.rightLeft, one item per shelf action wired to this instance's handlers, white
        /// text, and captions filled by LoadLang at the end.
        /// </summary>
        private void InitShelfContextMenuStrip()
        {
            Shelfs.cmsShelf = new ContextMenuStrip();
            Shelfs.cmsShelf.RightToLeft = Program.rightLeft;
            Shelfs.cmsShelf.BackColor = Color.FromArgb(46, 61, 92);
            Shelfs.cmsShelf.LayoutStyle = ToolStripLayoutStyle.Table;
            Shelfs.cmsShelf.RenderMode = ToolStripRenderMode.System;

            // The right-to-left layout gets its own tiled background image.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                Shelfs.cmsShelf.BackgroundImage = global::Personal_Archive.Properties.Resources.contextMenuLongerRTLShelf;
            }
            else
            {
                Shelfs.cmsShelf.BackgroundImage = global::Personal_Archive.Properties.Resources.contextMenu;
            }

            Shelfs.cmsShelf.BackgroundImageLayout = ImageLayout.Tile;

            Shelfs.tsmiShelfFindDoc = new ToolStripMenuItem();
            Shelfs.tsmiShelfFindDoc.Image = global::Personal_Archive.Properties.Resources.icoShelfSearchDoc19x14;
            Shelfs.tsmiShelfFindDoc.Click += tsmiShelfFindDoc_Click;
            SetForeColor(Shelfs.tsmiShelfFindDoc);

            Shelfs.tsmiShelfAddUp = new ToolStripMenuItem();
            Shelfs.tsmiShelfAddUp.Image = global::Personal_Archive.Properties.Resources.icoShelfAddUp22x14_;
            Shelfs.tsmiShelfAddUp.Click += tsmiShelfAddUp_Click;
            SetForeColor(Shelfs.tsmiShelfAddUp);

            Shelfs.tsmiShelfAddDown = new ToolStripMenuItem();
            Shelfs.tsmiShelfAddDown.Image = global::Personal_Archive.Properties.Resources.icoShelfAddDwn22x15;
            Shelfs.tsmiShelfAddDown.Click += tsmiShelfAddDown_Click;
            SetForeColor(Shelfs.tsmiShelfAddDown);

            Shelfs.tsmiShelfMoveUp = new ToolStripMenuItem();
            Shelfs.tsmiShelfMoveUp.Image = global::Personal_Archive.Properties.Resources.icoShelfMovUp22x14;
            Shelfs.tsmiShelfMoveUp.Click += tsmiShelfMoveUp_Click;
            SetForeColor(Shelfs.tsmiShelfMoveUp);

            Shelfs.tsmiShelfMoveDown = new ToolStripMenuItem();
            Shelfs.tsmiShelfMoveDown.Image = global::Personal_Archive.Properties.Resources.icoShelfMovDwn23x13;
            Shelfs.tsmiShelfMoveDown.Click += tsmiShelfMoveDown_Click;
            SetForeColor(Shelfs.tsmiShelfMoveDown);

            Shelfs.tsmiShelfImport = new ToolStripMenuItem();
            Shelfs.tsmiShelfImport.Image = global::Personal_Archive.Properties.Resources.icoShelfMovDwn23x13;
            Shelfs.tsmiShelfImport.Click += tsmiShelfImport_Click;
            SetForeColor(Shelfs.tsmiShelfImport);

            Shelfs.tsmiShelfEdit = new ToolStripMenuItem();
            Shelfs.tsmiShelfEdit.Image = global::Personal_Archive.Properties.Resources.icoShelfName;
            Shelfs.tsmiShelfEdit.Click += tsmiShelfEdit_Click;
            SetForeColor(Shelfs.tsmiShelfEdit);

            Shelfs.tsmiShelfDel = new ToolStripMenuItem();
            Shelfs.tsmiShelfDel.Image = global::Personal_Archive.Properties.Resources.icoShelfDel22x14;
            Shelfs.tsmiShelfDel.Click += tsmiShelfDel_Click;
            SetForeColor(Shelfs.tsmiShelfDel);

            // The order of this array is the order the items appear in the menu.
            Shelfs.cmsShelf.Items.AddRange(new ToolStripItem[] 
            {   Shelfs.tsmiShelfFindDoc,
                Shelfs.tsmiShelfAddUp,
                Shelfs.tsmiShelfAddDown,
                Shelfs.tsmiShelfMoveUp,
                Shelfs.tsmiShelfMoveDown,
                Shelfs.tsmiShelfImport,
                Shelfs.tsmiShelfEdit,
                Shelfs.tsmiShelfDel
            });
            LoadLang();
        }

        /// <summary>
        /// Decides once, at construction, whether shelf-changing items are usable: true for a Local
        /// database or the admin login, false otherwise. Find stays enabled for everyone, and
        /// nothing here runs again if the login or database changes later.
        /// </summary>
        private void EnabledShelfContextMenu()
        {
            bool bCanModifyShelf = false;
            if (DB.sDatabaseLocalization == "Local")
                bCanModifyShelf = true;
            else if (UserData.sUserLogin == "admin")
                bCanModifyShelf = true;
            else
                bCanModifyShelf = false;

            Shelfs.tsmiShelfAddUp.Enabled = bCanModifyShelf;
            Shelfs.tsmiShelfAddDown.Enabled = bCanModifyShelf;
            Shelfs.tsmiShelfMoveUp.Enabled = bCanModifyShelf;
            Shelfs.tsmiShelfMoveDown.Enabled = bCanModifyShelf;
            Shelfs.tsmiShelfImport.Enabled = bCanModifyShelf;
            Shelfs.tsmiShelfEdit.Enabled = bCanModifyShelf;
            Shelfs.tsmiShelfDel.Enabled = bCanModifyShelf;
        }

        #region "context menu"

        /// <summary>
        /// Menu handlers forward to the public methods, which check for a selected shelf
        /// themselves.
        /// </summary>
        private void tsmiShelfDel_Click(object sender, EventArgs e)
        {
            DelShelf();
        }

        private void tsmiShelfEdit_Click(object sender, EventArgs e)
        {
            EditShelf();
        }

        private void tsmiShelfMoveDown_Click(object sender, EventArgs e)
        {
            MoveDown();
        }

        private void tsmiShelfImport_Click(object sender, EventArgs e)
        {
            // The dialog supplies the source database path, user and server; ChooseShelf runs only
            // when the dialog closes with OK.
            ImportShelfDatabaseForm importShelfDatabaseForm = new ImportShelfDatabaseForm();
            if (importShelfDatabaseForm.ShowDialog() == DialogResult.OK)
            {
                ChooseShelf(importShelfDatabaseForm.sPath, importShelfDatabaseForm.sUser, importShelfDatabaseForm.sServer);
            }
        }

        private void tsmiShelfMoveUp_Click(object sender, EventArgs e)
        {
            MoveUp();
        }

        private void tsmiShelfAddDown_Click(object sender, EventArgs e)
        {
            AddDown();
        }

        private void tsmiShelfAddUp_Click(object sender, EventArgs e)
        {
            AddUp();
        }

        private void tsmiShelfFindDoc_Click(object sender, EventArgs e)
        {
            // Document search lives on the main form, and this item stays enabled for every user.
            frmMain.FindDocumentFromShelf();
        }

        #endregion

        /// <summary>
        /// Rebuilds the grid from SHELF_TABLE ordered by POSITION_S, creating a flow panel, a label
        /// and a Shelf per row and loading its binders. RowStyles are cleared but Controls and
        /// dctShelfs are not, so a reload goes through ClearAll first, as ChooseShelf does. The
        /// window is reset to start at shelf 1.
        /// </summary>
        public void LoadShelfs()
        {
            tlpShelfs.RowStyles.Clear();
            tlpShelfs.RowCount = 0;
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // Column indexes below follow this select list: 1 is NAME, used as the flow panel name
            // and the dictionary key, and 3 is USERNAME, handed to Shelf.
            int iRowCount = db.SelectRows("ID, NAME, POSITION_S, USERNAME", "SHELF_TABLE ORDER BY POSITION_S");
            
            iShelfMostUp = 1;
            // 183 is one shelf pair: 160 for the flow panel row plus 23 for the label row.
            iShelfVisibleCount = iTabHeight / (160 + 23);

            int iRowStyles = iRowCount;
            // Two grid rows per shelf.
            tlpShelfs.RowCount = iRowCount * 2;
            tlpShelfs.RowStyles.Clear();
            tlpShelfs.Margin = new Padding(0);
            tlpShelfs.Padding = new Padding(0);
            // The height covers every shelf, hidden or not; the width of 1200 is replaced by the
            // parent's width in later size updates.
            tlpShelfs.Size = new Size(1200, iRowStyles * (160 + 23));
            int cnt = 0, iShelfPositionCounter = 1, iDataCounter = 0;

            // iShelfPositionCounter is the one-based position; shelves past the visible count get
            // zero-height rows and hidden controls, e.g. with 3 visible and 5 shelves, shelves 4
            // and 5 are hidden.
            while (cnt < iRowStyles)
            {
                if (iShelfPositionCounter > iShelfVisibleCount)
                {
                    tlpShelfs.RowStyles.Add(new RowStyle(SizeType.Absolute, 0));
                    tlpShelfs.RowStyles.Add(new RowStyle(SizeType.Absolute, 0));
                }
                else
                {
                    tlpShelfs.RowStyles.Add(new RowStyle(SizeType.Absolute, 160));
                    tlpShelfs.RowStyles.Add(new RowStyle(SizeType.Absolute, 23));
                }

                FlowLayoutPanel flp = new FlowLayoutPanel();
                flp.Click += flp_Click;
                
                flp.Name = db.dtTable.Rows[iDataCounter].ItemArray[1].ToString();
                // RowStyles.Count - 2 is the even row just added for this shelf, so the control's
                // child index and row stay equal.
                tlpShelfs.Controls.Add(flp, 0, tlpShelfs.RowStyles.Count - 2);
                if (iShelfPositionCounter > iShelfVisibleCount)
                {
                    flp.Visible = false;
                }

                Label lblShelf = new Label();
                lblShelf.MouseDown += lblShelf_MouseDown;
                tlpShelfs.Controls.Add(lblShelf, 0, tlpShelfs.RowStyles.Count - 1);
                if (iShelfPositionCounter > iShelfVisibleCount)
                {
                    lblShelf.Visible = false;
                }

                // Shelf receives the one-based position, both controls, NAME and USERNAME, and
                // LoadBinders is called right away for each shelf.
                Shelf shelf = new Shelf(frmMain, this, iShelfPositionCounter, flp, lblShelf, db.dtTable.Rows[iDataCounter].ItemArray[1].ToString(), db.dtTable.Rows[iDataCounter].ItemArray[3].ToString(), iTabWidth);
                shelf.LoadBinders();

                // Every label except the last fills its row; the add, move and delete code also
                // sets DockStyle.None on the label that ends up last.
                if (cnt != iRowStyles - 1)
                {
                    lblShelf.Dock = DockStyle.Fill;
                }

                // A duplicate NAME keeps the first Shelf in the dictionary; the later row still
                // gets its controls and binders.
                if (!dctShelfs.ContainsKey(db.dtTable.Rows[iDataCounter].ItemArray[1].ToString()))
                {
                    dctShelfs.Add(db.dtTable.Rows[iDataCounter].ItemArray[1].ToString(), shelf);
                }
                iDataCounter++;
                cnt++;
                iShelfPositionCounter++;
            }
        }

        /// <summary>
        /// A click on a shelf's flow panel selects the label at the next child index; the item name
        /// flow keeps SelectShelf away from the rename branch, and a click on an already selected
        /// shelf only focuses its label.
        /// </summary>
        private void flp_Click(object sender, EventArgs e)
        {
            FlowLayoutPanel flp = sender as FlowLayoutPanel;

            int index = tlpShelfs.Controls.GetChildIndex(flp);
            
            Label lbl = (Label)tlpShelfs.Controls[index + 1] as Label;

            if (lbl != Shelfs.lblShelfSelected)
            {
                flp.Focus();
                SelectShelf(lbl, "Left", "flow", 300);
            }
            else
                lbl.Focus();
        }

        /// <summary>
        /// Left and right buttons both select the shelf, and SelectShelf uses the button and the
        /// click's X position to decide whether a repeated click renames it; other buttons are
        /// ignored.
        /// </summary>
        private void lblShelf_MouseDown(object sender, MouseEventArgs e)
        {
            Label lblShelf = sender as Label;

            if (e.Button == MouseButtons.Left)
            {
                SelectShelf(lblShelf, "Left", "shelf", e.X);
            }
            else if (e.Button == MouseButtons.Right)
            {
                SelectShelf(lblShelf, "Right", "shelf", e.X);
            }
        }

        /// <summary>
        /// Highlights lbl and restores the previous selection. lbl.Name must be a dctShelfs key and
        /// the label needs at least four child controls, since indexes 1 to 3 get glow images. A
        /// repeated selection never re-highlights: it refocuses in edit mode, or a left click on
        /// the shelf label near its start edge opens EditShelf for a Local database or the admin
        /// user.
        /// </summary>
        public void SelectShelf(Label lbl, string sButton, string sItem, int iX)
        {
            Label lblOld = Shelfs.lblShelfSelected;
            if (lblOld == lbl)
            {
                if (sButton == "Left" && bEditMode)
                {
                    lbl.Focus();
                    return;
                }
                if (sButton == "Left" && !bEditMode && sItem == "shelf")
                {
                    // With left-to-right layout a click at X 150 renames and one at 300 does not;
                    // with right-to-left the trigger zone is X above 800.
                    if ((iX < 200 && Program.rightLeft != RightToLeft.Yes) || (iX > 800 && Program.rightLeft == RightToLeft.Yes))
                    {
                            if (DB.sDatabaseLocalization == "Local" || UserData.sUserLogin == "admin")
                            {
                                EditShelf();
                            }
                    }
                }
                return;
            }

            // zaznacza
            dctShelfs[lbl.Name].UnselectBinder(lbl.Name);
            Shelfs.lblShelfSelected = lbl;
            Shelfs.lblShelfSelected.Image = Personal_Archive.Properties.Resources.shelfGlow;
            Shelfs.lblShelfSelected.Font = new Font("Tahoma", 9, FontStyle.Bold);
            Shelfs.lblShelfSelected.ForeColor = Color.White;
            // Only the selected label carries the menu, so right-clicking another label first
            // selects it through MouseDown, and menu actions then work on lblShelfSelected.
            Shelfs.lblShelfSelected.ContextMenuStrip = Shelfs.cmsShelf;
            Shelfs.lblShelfSelected.Focus();
            Label lblBack = (Label)lblShelfSelected.Controls[1];
            lblBack.Image = Personal_Archive.Properties.Resources.shelfGlow_back;
                                 
            Label lblMid = (Label)lblShelfSelected.Controls[2];
            lblMid.Image = Personal_Archive.Properties.Resources.shelfGlow_mid;
                                 
            Label lblNext = (Label)lblShelfSelected.Controls[3];
            lblNext.Image = Personal_Archive.Properties.Resources.shelfGlow_next;

            // odznacza
            if (lblOld != null)
            {
                // The previous label goes back to the plain images, regular font and no menu; on
                // the first selection there is nothing to restore.
                lblOld.Image = Personal_Archive.Properties.Resources.shelf_fat46_61_92;
                lblOld.ForeColor = Color.White;
                lblOld.Font = new Font("Tahoma", 9, FontStyle.Regular);
                lblOld.ContextMenuStrip = null;

                Label lblBackOld = (Label)lblOld.Controls[1];
                lblBackOld.Image = Personal_Archive.Properties.Resources.shelf_back_off;

                Label lblMidOld = (Label)lblOld.Controls[2];
                lblMidOld.Image = Personal_Archive.Properties.Resources.shelf_mid_off;
                                    
                Label lblNextOld = (Label)lblOld.Controls[3];
                lblNextOld.Image = Personal_Archive.Properties.Resources.shelf_next_off;
            }

            // A shelf is now selected, so the right-hand shelf panel is enabled.
            frmMain.EnabledRightShelfPanel(true);
        }

        /// <summary>
        /// Sends the request to the shelf owning Shelf.vlBinderSelected, which must be set; in
        /// right-to-left layout left and right are swapped so the result matches the side the user
        /// sees.
        /// </summary>
        public void AddLeftBinder()
        {
            if (Program.rightLeft == RightToLeft.Yes)
            {
                dctShelfs[Shelf.vlBinderSelected.sShelfID].AddRightBinder();
            }
            else
            {
                dctShelfs[Shelf.vlBinderSelected.sShelfID].AddLeftBinder();
            }
        }

        /// <summary>
        /// Mirror of AddLeftBinder, with the same right-to-left swap.
        /// </summary>
        public void AddRightBinder()
        {
            if (Program.rightLeft == RightToLeft.Yes)
            {
                dctShelfs[Shelf.vlBinderSelected.sShelfID].AddLeftBinder();
            }
            else
            {
                dctShelfs[Shelf.vlBinderSelected.sShelfID].AddRightBinder();
            }
        }

        /// <summary>
        /// Switches to the Binders tab if needed, scrolls the shelf into the window and lets the
        /// Shelf locate the binder; sShelfName must be a dctShelfs key.
        /// </summary>
        public void FindBinder(string sShelfName, string sBinderName)
        {
            if (!frmMain.dnmTabControl.TabPages["Binders"].Selected)
            {
                frmMain.dnmTabControl.TabPages["Binders"].Selected = true;
            }
            SetShelfVisible(sShelfName);

            dctShelfs[sShelfName].FindBinder(sBinderName);
        }

        /// <summary>
        /// Scrolls the window one shelf at a time until the target lies inside iShelfMostUp to
        /// iShelfMostUp + iShelfVisibleCount - 1. Example: a window starting at 2 with 3 visible
        /// shows 2 to 4; target 6 needs 6 - 4 = 2 ViewDown calls, target 1 needs 2 - 1 = 1 ViewUp
        /// call.
        /// </summary>
        private void SetShelfVisible(string sShelfName)
        {
            if (iShelfMostUp + iShelfVisibleCount - 1 >= dctShelfs[sShelfName].iShelfPosition && iShelfMostUp <= dctShelfs[sShelfName].iShelfPosition)
            { // w zasiegu
            }
            else if (dctShelfs[sShelfName].iShelfPosition > iShelfMostUp + iShelfVisibleCount - 1)
            { // ponizej
                int iShiftCount = dctShelfs[sShelfName].iShelfPosition - (iShelfMostUp + iShelfVisibleCount - 1);
                for (int i = 0; i < iShiftCount; i++)
                {
                    ViewDown();
                }
            }
            else if (dctShelfs[sShelfName].iShelfPosition < iShelfMostUp)
            { // powyzej
                int iShiftCount = iShelfMostUp - dctShelfs[sShelfName].iShelfPosition;
                for (int i = 0; i < iShiftCount; i++)
                {
                    ViewUp();
                }
            }
        }

        /// <summary>
        /// Like the binder methods, this needs a selected binder and acts on its shelf.
        /// </summary>
        public void AddTab()
        {
            dctShelfs[Shelf.vlBinderSelected.sShelfID].AddTab();
        }

        /// <summary>
        /// Moves the selected binder within its shelf, swapping left and right in right-to-left
        /// layout.
        /// </summary>
        public void MoveLeftBinder()
        {
            if (Program.rightLeft == RightToLeft.Yes)
            {
                dctShelfs[Shelf.vlBinderSelected.sShelfID].MoveRightBinder();
            }
            else
            {
                dctShelfs[Shelf.vlBinderSelected.sShelfID].MoveLeftBinder();
            }
        }

        public void MoveRightBinder()
        {
            if (Program.rightLeft == RightToLeft.Yes)
            {
                dctShelfs[Shelf.vlBinderSelected.sShelfID].MoveLeftBinder();
            }
            else
            {
                dctShelfs[Shelf.vlBinderSelected.sShelfID].MoveRightBinder();
            }
        }

        /// <summary>
        /// Edit and delete act on the selected binder's shelf with no left/right swap.
        /// </summary>
        public void EditBinder()
        {
            dctShelfs[Shelf.vlBinderSelected.sShelfID].EditBinder();
        }

        public void DelBinder()
        {
            dctShelfs[Shelf.vlBinderSelected.sShelfID].DelBinder();
        }

        #region "Metody Shelf"

        /// <summary>
        /// Counts every SHELF_TABLE row and returns false only when exactly one remains, so true
        /// means a shelf may still be removed.
        /// </summary>
        private bool CheckIfLast(string sShelfName)
        {
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            int cnt = db.SelectRows("NAME", "SHELF_TABLE");
            db.Dispose();
            db = null;
            if (cnt == 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// i is the label's child index, so i - 1 is its flow panel; removing at i - 1 twice takes
        /// the panel and then the label that slid into its place, and the same for the two row
        /// styles. Example: a label at 5 removes controls 4 and 5.
        /// </summary>
        private void RemoveAtMethod(int i)
        {
            tlpShelfs.Controls.RemoveAt(i - 1);
            tlpShelfs.Controls.RemoveAt(i - 1);
            tlpShelfs.RowStyles.RemoveAt(i - 1);
            tlpShelfs.RowStyles.RemoveAt(i - 1);

            tlpShelfs.RowCount = tlpShelfs.RowCount - 2;
        }

        /// <summary>
        /// These helpers are the Invoke targets for the matching delegates; each makes one direct
        /// change on the UI thread.
        /// </summary>
        private void SetVisibleMethod(Control c, bool b)
        {
            c.Visible = b;
        }

        private void SetRowHeightMethod(int i, int iHeight)
        {
            tlpShelfs.RowStyles[i].Height = iHeight;
        }

        private void SetSizeMethod(Control c, int iWidth, int Height)
        {
            c.Size = new Size(iWidth, Height);
        }

        private void SetRowMethod(Control c, int i)
        {
            tlpShelfs.SetRow(c, i);
        }

        private void SetDockStyleMethod(Control c, DockStyle d)
        {
            c.Dock = d;
        }

        /// <summary>
        /// Removes the pair whose label is at child index, for a name listed in
        /// Refresher.lstDelShelf (see RefreshNow); no database change is made here. The steps
        /// mirror the grid part of DelShelf, with each change going through Invoke when required,
        /// and the name is read first because the dictionary update at the end needs it.
        /// </summary>
        private void DelShelfFromThread(int index)
        {
            string sName = tlpShelfs.Controls[index].Name;

            // Dropping the selection first keeps lblShelfSelected from pointing at a removed label
            // and disables the right panel.
            if (Shelfs.lblShelfSelected != null)
            {
                if (Shelfs.lblShelfSelected.Name == tlpShelfs.Controls[index].Name)
                {
                    Shelfs.lblShelfSelected = null;
                    frmMain.EnabledRightShelfPanel(false);
                }
            }
            // ostatnia polka
            bool isLastShelf = false;
            // Checked before removal: if the removed label was the last control, the label that
            // becomes last afterwards gets DockStyle.None.
            if (index == tlpShelfs.Controls.Count - 1)
            {
                isLastShelf = true;
            }

            // usuwanie
            if (tlpShelfs.InvokeRequired)
            {
                tlpShelfs.Invoke(new RemoveAtInvoke(RemoveAtMethod), index);
            }
            else
            {
                // Same removal as RemoveAtMethod, done directly when already on the UI thread.
                tlpShelfs.Controls.RemoveAt(index - 1);
                tlpShelfs.Controls.RemoveAt(index - 1);

                tlpShelfs.RowStyles.RemoveAt(index - 1);
                tlpShelfs.RowStyles.RemoveAt(index - 1);

                tlpShelfs.RowCount = tlpShelfs.RowCount - 2;
            }

            // ustawienie widocznejh polki
            if ((iShelfMostUp + iShelfVisibleCount - 1) * 2 - 1 < tlpShelfs.RowStyles.Count)
            {
                // After removal, the window's last slot may hold a shelf that was hidden below it;
                // it is shown when its label index exists. Example: iShelfMostUp 1 with 3 visible
                // gives indexes 4 and 5, used only when more than 5 row styles remain.
                if (tlpShelfs.Controls[(iShelfMostUp + iShelfVisibleCount - 1) * 2 - 2].InvokeRequired)
                {
                    tlpShelfs.Controls[(iShelfMostUp + iShelfVisibleCount - 1) * 2 - 2].Invoke(new SetVisibleInvoke(SetVisibleMethod), tlpShelfs.Controls[(iShelfMostUp + iShelfVisibleCount - 1) * 2 - 2], true);
                }
                else
                {
                    tlpShelfs.Controls[(iShelfMostUp + iShelfVisibleCount - 1) * 2 - 2].Visible = true;
                }

                if (tlpShelfs.Controls[(iShelfMostUp + iShelfVisibleCount - 1) * 2 - 1].InvokeRequired)
                {
                    tlpShelfs.Controls[(iShelfMostUp + iShelfVisibleCount - 1) * 2 - 1].Invoke(new SetVisibleInvoke(SetVisibleMethod), tlpShelfs.Controls[(iShelfMostUp + iShelfVisibleCount - 1) * 2 - 1], true);
                }
                else
                {
                    tlpShelfs.Controls[(iShelfMostUp + iShelfVisibleCount - 1) * 2 - 1].Visible = true;
                }

                tlpShelfs.RowStyles[(iShelfMostUp + iShelfVisibleCount - 1) * 2 - 2].Height = 160;
                tlpShelfs.RowStyles[(iShelfMostUp + iShelfVisibleCount - 1) * 2 - 1].Height = 23;
            }

            // tlpBinders size
            if (tlpShelfs.InvokeRequired)
            {
                // The grid loses one 183-pixel pair and takes the parent's width.
                tlpShelfs.Invoke(new SetSizeInvoke(SetSizeMethod), tlpShelfs, tlpShelfs.Parent.Size.Width, tlpShelfs.Size.Height - (160 + 23));
            }
            else
            {
                tlpShelfs.Size = new Size(tlpShelfs.Parent.Size.Width, tlpShelfs.Size.Height - (160 + 23));
            }

            // ustawienie dalszych itemu
            for (int i = index - 1; i < tlpShelfs.Controls.Count; i++)
            {
                // Every control from the removed panel's index onward moved up by two, so each is
                // put on the row equal to its new child index.
                if (tlpShelfs.InvokeRequired)
                {
                    tlpShelfs.Invoke(new SetRowInvoke(SetRowMethod), tlpShelfs.Controls[i], i);
                }
                else
                {
                    tlpShelfs.SetRow(tlpShelfs.Controls[i], i);
                }
            }

            // ustawienie pozycji wszystkich polek
            int iPosition = dctShelfs[sName].iShelfPosition;
            // Shelves below the removed one move up one position before its entry is dropped.
            foreach (KeyValuePair<string, Shelf> kvp in dctShelfs)
            {
                if (kvp.Value.iShelfPosition > iPosition)
                {
                    kvp.Value.iShelfPosition = kvp.Value.iShelfPosition - 1;
                }
            }

            dctShelfs.Remove(sName);
            
            if (isLastShelf)
            {
                if (tlpShelfs.InvokeRequired)
                {
                    tlpShelfs.Invoke(new SetDockStyleInvoke(SetDockStyleMethod), tlpShelfs.Controls[tlpShelfs.Controls.Count - 1], DockStyle.None);
                }
                else
                {
                    tlpShelfs.Controls[tlpShelfs.Controls.Count - 1].Dock = DockStyle.None;
                }
            }
        }

        /// <summary>
        /// Deletes the selected shelf after two confirmations, refusing when it is the only one.
        /// The database goes first; if DeleteShelf fails nothing in the grid changes, otherwise the
        /// pair is removed, the window's last slot refilled, rows renumbered, later positions
        /// shifted up and the selection cleared.
        /// </summary>
        public void DelShelf()
        {
            if (Shelfs.lblShelfSelected == null)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("Shelf", "SelectShelf"), AIMsg.AIMsgButtons.OkCancel);
                return;
            }

            if (!CheckIfLast(Shelfs.lblShelfSelected.Name))
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("Shelf", "ShelfCannotRemoveLast"), AIMsg.AIMsgButtons.OkCancel);
                return;
            }

            if (AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("Shelf", "ShelfRemove"), AIMsg.AIMsgButtons.YesNo) == DialogResult.No)
                return;

            if (AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("Shelf", "ShelfRemoveStart"), AIMsg.AIMsgButtons.YesNo) == DialogResult.No)
                return;

            #region Shelf

            bool bIsLastShelf = false;

            // The selected label is at 2p - 1 for one-based position p, so iShelfSelectedIndex / 2
            // is p - 1, the zero-based POSITION_S that DeleteShelf expects; label 3 gives 1.
            int iShelfSelectedIndex = tlpShelfs.Controls.GetChildIndex(Shelfs.lblShelfSelected);
            if (iShelfSelectedIndex == tlpShelfs.Controls.Count - 1)
            {
                bIsLastShelf = true;
            }

            if (!DeleteShelf(Shelfs.lblShelfSelected.Name, iShelfSelectedIndex / 2))
            {
                return;
            }

            #endregion

            // Removing at index - 1 twice takes the flow panel and then the label that slides down
            // into its place.
            tlpShelfs.Controls.RemoveAt(iShelfSelectedIndex - 1);
            tlpShelfs.Controls.RemoveAt(iShelfSelectedIndex - 1);

            tlpShelfs.RowStyles.RemoveAt(iShelfSelectedIndex - 1);
            tlpShelfs.RowStyles.RemoveAt(iShelfSelectedIndex - 1);

            tlpShelfs.RowCount = tlpShelfs.RowCount - 2;

            // ustawienie widocznejh polki
            if ((iShelfMostUp + iShelfVisibleCount - 1) * 2 - 1 < tlpShelfs.RowStyles.Count)
            {
                // Same reveal as in DelShelfFromThread: the shelf now in the window's last slot
                // gets full row heights and visible controls if it exists.
                tlpShelfs.Controls[(iShelfMostUp + iShelfVisibleCount - 1) * 2 - 2].Visible = true;
                tlpShelfs.Controls[(iShelfMostUp + iShelfVisibleCount - 1) * 2 - 1].Visible = true;

                tlpShelfs.RowStyles[(iShelfMostUp + iShelfVisibleCount - 1) * 2 - 2].Height = 160;
                tlpShelfs.RowStyles[(iShelfMostUp + iShelfVisibleCount - 1) * 2 - 1].Height = 23;
            }

            // tlpBinders size
            tlpShelfs.Size = new Size(tlpShelfs.Parent.Size.Width, tlpShelfs.Size.Height - (160 + 23));

            for (int i = iShelfSelectedIndex - 1; i < tlpShelfs.Controls.Count; i++)
            {
                tlpShelfs.SetRow(tlpShelfs.Controls[i], i);
            }

            // lblShelfSelected still references the removed label here, so its Name still finds
            // the Shelf.
            int iPosition = dctShelfs[lblShelfSelected.Name].iShelfPosition;
            foreach (KeyValuePair<string, Shelf> kvp in dctShelfs)
            {
                if (kvp.Value.iShelfPosition > iPosition)
                {
                    kvp.Value.iShelfPosition = kvp.Value.iShelfPosition - 1;
                }
            }

            // The binder selection is cleared before the Shelf leaves the dictionary.
            dctShelfs[lblShelfSelected.Name].UnselectBinder("");
            dctShelfs.Remove(lblShelfSelected.Name);
            
            if (bIsLastShelf)
            {
                tlpShelfs.Controls[tlpShelfs.Controls.Count - 1].Dock = DockStyle.None;
            }

            Shelfs.lblShelfSelected = null;
        }

        /// <summary>
        /// In one transaction, removes the shelf row, its BINDERS and PRZEKLADKI rows and the rows
        /// of those binders in every table named in TYPY, calls frmMain.RemoveCloseTab per binder,
        /// closes the gap in POSITION_S and writes a DELSHELF history entry. iPosition is
        /// zero-based. Any exception rolls back, shows a message and returns false.
        /// </summary>
        public bool DeleteShelf(string sShelfName, int iPosition)
        {
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase db2 = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // Both DataBase objects get their commands bound to this one transaction, opened on
            // db2's connection.
            FbTransaction fbTransaction = db2.fbConnection.BeginTransaction();

            try
            {
                db.fbCommand.Transaction = fbTransaction;
                db2.fbCommand.Transaction = fbTransaction;

                // usuwa polkę
                db.DeleteRows("SHELF_TABLE", "NAME='" + EscapeSql(sShelfName) + "'");

                // usuwa scany
                db.SelectRowsInTransaction("NAME", "BINDERS", "SHELF_ID='" + EscapeSql(sShelfName) + "'", fbTransaction);
                // db2's result lists the TYPY names, each used as a table name below; db holds the
                // names of the binders on this shelf.
                db2.SelectRowsInTransaction("NAME", "TYPY", fbTransaction);

                // Every type table and binder pair deletes rows whose BINDER matches, and the
                // TYPE_FIELD delete repeats once per type table for the same binder; 5 type tables
                // and 2 binders give 10 passes. If TYPY is empty, none of this, including
                // RemoveCloseTab, runs.
                foreach (DataRow dataRow2 in db2.dtTable.Rows)
                {
                    foreach (DataRow dataRow1 in db.dtTable.Rows)
                    {
                        db2.DeleteRows(dataRow2[0].ToString(), "BINDER='" + EscapeSql(dataRow1[0].ToString()) + "'");
                        frmMain.RemoveCloseTab(dataRow1[0].ToString());
                        db2.DeleteRows("TYPE_FIELD", "NAME='" + EscapeSql(dataRow1[0].ToString()) + "'");
                    }
                }

                // usuwa FOLDER
                db.DeleteRows("BINDERS", "SHELF_ID='" + EscapeSql(sShelfName) + "'");
                // usuwa PRZEKLADKI
                db.DeleteRows("PRZEKLADKI", "SHELF_ID='" + EscapeSql(sShelfName) + "'");

                // usuwa z tabeli półek wszystkie poniżej
                db.ExecQuery("UPDATE SHELF_TABLE SET POSITION_S = POSITION_S - 1 WHERE POSITION_S > " + iPosition.ToString());

                // Historia operacji
                OperationHistory.AddToHistoryTable(sShelfName, "DELSHELF", db.GetTime().ToString(), fbTransaction);

                // Commit happens only after every statement succeeded; the position update shifted
                // zero-based positions greater than iPosition down by one, e.g. deleting position
                // 1 of 0 to 3 turns 2 and 3 into 1 and 2.
                fbTransaction.Commit();
                return true;
            }
            catch
            {
                fbTransaction.Rollback();
                AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("DelShelfError", "DelShelfError"), AIMsg.AIMsgButtons.Ok);
                return false;
            }
            finally
            {
                db.Dispose();
                db = null;
            }
        }

        /// <summary>
        /// Renaming is delegated to the selected Shelf.
        /// </summary>
        public void EditShelf()
        {
            if (Shelfs.lblShelfSelected == null)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("Shelf", "SelectShelf"), AIMsg.AIMsgButtons.OkCancel);
                return;
            }
            dctShelfs[Shelfs.lblShelfSelected.Name].EditShelf();
        }

        /// <summary>
        /// Swaps the selected shelf with the one below in the grid and in SHELF_TABLE. flpRound1
        /// and lblRound1 are the lower pair, flpRound2 and lblRound2 the selected pair; the lower
        /// pair moves to the selected pair's child indexes, rows are set explicitly, and
        /// ReplaceShelf stores the new zero-based positions.
        /// </summary>
        public void MoveDown()
        {
            if (Shelfs.lblShelfSelected == null)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("Shelf", "SelectShelf"), AIMsg.AIMsgButtons.OkCancel);
                return;
            }

            int iShelfSelectedIndex = tlpShelfs.Controls.GetChildIndex(Shelfs.lblShelfSelected);

            // ostatnia
            if (iShelfSelectedIndex == tlpShelfs.RowCount - 1)
            {
                // The selected label is on the grid's last row, so no shelf lies below it.
                return;
            }

            FlowLayoutPanel flpRound1 = (FlowLayoutPanel)tlpShelfs.Controls[iShelfSelectedIndex + 1];

            Label lblRound1 = (Label)tlpShelfs.Controls[iShelfSelectedIndex + 2];

            FlowLayoutPanel flpRound2 = (FlowLayoutPanel)tlpShelfs.Controls[iShelfSelectedIndex - 1];

            Label lblRound2 = (Label)tlpShelfs.Controls[iShelfSelectedIndex];

            // If the lower shelf is the last one, the selected label is about to become last and
            // loses its fill docking, and the lower pair is shown in case it was hidden.
            if (iShelfSelectedIndex + 2 == tlpShelfs.Controls.Count - 1)
            {
                lblRound2.Dock = DockStyle.None;

                flpRound1.Visible = true;

                lblRound1.Visible = true;
            }
            // top
            if ((iShelfMostUp + iShelfVisibleCount - 1) * 2 == iShelfSelectedIndex + 1)
            {
                // Runs when the selected shelf is in the window's last slot: the window scrolls
                // down one by hiding the top pair and showing the pair below. Example: top 1 with
                // 3 visible and selected label 5 hides rows 0 and 1, shows rows 6 and 7, and top
                // becomes 2.
                tlpShelfs.RowStyles[(iShelfMostUp - 1) * 2].Height = 0;

                tlpShelfs.Controls[(iShelfMostUp - 1) * 2].Visible = false;

                tlpShelfs.RowStyles[(iShelfMostUp) * 2 - 1].Height = 0;

                tlpShelfs.Controls[(iShelfMostUp) * 2 - 1].Visible = false;

                tlpShelfs.RowStyles[iShelfSelectedIndex + 1].Height = 160;

                tlpShelfs.Controls[iShelfSelectedIndex + 1].Visible = true;

                tlpShelfs.RowStyles[iShelfSelectedIndex + 2].Height = 23;

                tlpShelfs.Controls[iShelfSelectedIndex + 2].Visible = true;

                iShelfMostUp++;
            }

            // selected
            tlpShelfs.Controls.SetChildIndex(flpRound1, iShelfSelectedIndex - 1);
            // Changing the child index does not move a TableLayoutPanel cell, so each control also
            // gets its row; after these two moves the selected pair sits at the next two indexes.
            tlpShelfs.SetRow(flpRound1, iShelfSelectedIndex - 1);

            // label
            tlpShelfs.Controls.SetChildIndex(lblRound1, iShelfSelectedIndex);
            tlpShelfs.SetRow(lblRound1, iShelfSelectedIndex);

            // lower
            tlpShelfs.SetRow(flpRound2, iShelfSelectedIndex + 1);

            // lower label
            tlpShelfs.SetRow(lblRound2, iShelfSelectedIndex + 2);

            // set visible selected
            ReplaceShelf(lblRound1.Name, iShelfSelectedIndex / 2, lblRound2.Name, (iShelfSelectedIndex + 2) / 2);

            // ReplaceShelf above wrote zero-based positions: for the selected label at 2p - 1 the
            // lower shelf gets p - 1 and the selected one p, so label 3 gives 1 and 2. The window
            // then follows the selection, and its pair is forced visible.
            SetShelfVisible(Shelfs.lblShelfSelected.Name);

            flpRound2.Visible = true;
            lblRound2.Visible = true;
        }

        /// <summary>
        /// Mirror of MoveDown: flpRound1 and lblRound1 are the shelf above, flpRound2 and lblRound2
        /// the selected pair, which takes the upper indexes; a label at index 1 is the first shelf
        /// and cannot move.
        /// </summary>
        public void MoveUp()
        {
            if (Shelfs.lblShelfSelected == null)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("Shelf", "SelectShelf"), AIMsg.AIMsgButtons.OkCancel);
                return;
            }
            int iShelfSelectedIndex = tlpShelfs.Controls.GetChildIndex(Shelfs.lblShelfSelected);

            if (iShelfSelectedIndex == 1)
            {
                return;
            }

            FlowLayoutPanel flpRound1 = (FlowLayoutPanel)tlpShelfs.Controls[iShelfSelectedIndex - 3];

            Label lblRound1 = (Label)tlpShelfs.Controls[iShelfSelectedIndex - 2];

            FlowLayoutPanel flpRound2 = (FlowLayoutPanel)tlpShelfs.Controls[iShelfSelectedIndex - 1];

            Label lblRound2 = (Label)tlpShelfs.Controls[iShelfSelectedIndex];

            // When the selected shelf is last, the upper label becomes last and loses fill
            // docking, and is hidden if its new position p lies below the window's bottom slot;
            // otherwise the upper pair is shown.
            if (iShelfSelectedIndex == tlpShelfs.Controls.Count - 1)
            {
                lblRound1.Dock = DockStyle.None;

                if (iShelfMostUp + iShelfVisibleCount - 1 < iShelfSelectedIndex / 2 + 1)
                {
                    flpRound1.Visible = false;

                    lblRound1.Visible = false;
                }
            }
            else
            {
                flpRound1.Visible = true;

                lblRound1.Visible = true;
            }

            lblRound2.Visible = true;

            flpRound2.Visible = true;
            // selected
            tlpShelfs.Controls.SetChildIndex(flpRound2, iShelfSelectedIndex - 3);
            // Indexes are reassigned as in MoveDown; a selected label at 5 moves its pair to 2 and
            // 3 and the upper pair to 4 and 5.
            tlpShelfs.SetRow(flpRound2, iShelfSelectedIndex - 3);

            // label
            tlpShelfs.Controls.SetChildIndex(lblRound2, iShelfSelectedIndex - 2);
            tlpShelfs.SetRow(lblRound2, iShelfSelectedIndex - 2);

            // lower
            tlpShelfs.SetRow(flpRound1, iShelfSelectedIndex - 1);

            // lower label
            tlpShelfs.SetRow(lblRound1, iShelfSelectedIndex);

            // set
            ReplaceShelf(lblRound2.Name, (iShelfSelectedIndex - 2) / 2, lblRound1.Name, iShelfSelectedIndex / 2);
            // ReplaceShelf gave the selected shelf (index - 2) / 2 = p - 2 and the upper one p -
            // 1, both zero-based; the window then scrolls to keep the selection in view.
            SetShelfVisible(Shelfs.lblShelfSelected.Name);
        }

        #endregion
        
        #region "Metody Importu półki"

        /// <summary>
        /// Copies one shelf from another database to just below the selected shelf: the shelf row,
        /// its PRZEKLADKI rows, its binders with new IDs, documents from five document tables with
        /// new IDs, and their BIN and BIN_SMALL content, inside one transaction on the local
        /// database. Once that transaction opens, the finally block clears and rebuilds the grid
        /// whether the copy committed or rolled back.
        /// </summary>
        public void ChooseShelf(string sPath, string sUser, string sServer)
        {
            ShelfsListForm shelfsListForm = new ShelfsListForm();

            DataBase db;

            string sShelfName = "";
            Dictionary<string, string> dctNames_Username = new Dictionary<string, string>();
            // A server value of local opens the source as a local database, anything else as
            // remote.
            if (sServer == "local")
            { db = new DataBase(sPath, DataBase.DataBaseType.Other); }
            else
            { db = new DataBase(sPath, DataBase.DataBaseType.OtherRemote); }

            // The combo lists USERNAME values and dctNames_Username maps each to the source NAME,
            // so usernames must be unique in the source: a repeated one makes Add throw before the
            // dialog appears.
            int iNameCount = db.SelectRows("USERNAME, NAME", "SHELF_TABLE"); // pobiera półki z bazy
            foreach (DataRow row in db.dtTable.Rows)
            {
                shelfsListForm.cbxShelfName.Items.Add(row[0].ToString());
                dctNames_Username.Add(row[0].ToString(), row[1].ToString());
            }
            if (shelfsListForm.ShowDialog() == DialogResult.OK && shelfsListForm.cbxShelfName.SelectedItem != null)
            { // jednak nacisnal OK
                sShelfName = shelfsListForm.cbxShelfName.SelectedItem.ToString();
                // A shelf with the same USERNAME already in the local database stops the import
                // after a warning, before any transaction opens.
                if (!CheckShelfExist(sShelfName))
                { return; }
                DataBase db2 = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

                FbTransaction fbTransaction = db2.fbConnection.BeginTransaction();
                db2.fbCommand.Transaction = fbTransaction;
                try
                {
                    // pobranie nazwy ze słownika nazw
                    string sShelfID = "";
                    // Finds the source NAME for the picked USERNAME; that NAME is the SHELF_ID
                    // value linking PRZEKLADKI and BINDERS rows to the shelf.
                    foreach (KeyValuePair<string, string> pos in dctNames_Username)
                    {
                        if (pos.Key == sShelfName)
                        {
                            sShelfID = pos.Value;
                        }
                    }

                    #region Wstawia półkę

                    // ImportDown inserts the shelf row in this transaction and adds its grid pair
                    // below the selection. It returns an empty name when nothing is selected or
                    // ImportShelf fails; the select then finds no row, Rows[0] throws and the
                    // import rolls back.
                    string newShelfName = ImportDown(shelfsListForm.cbxShelfName.SelectedItem.ToString(), fbTransaction);
                    db2.SelectRowsInTransaction("POSITION_S", "SHELF_TABLE", "NAME='" + EscapeSql(newShelfName) + "'", fbTransaction);
                    DataRow dr = db2.dtTable.Rows[0];
                    int iShelfPosition = int.Parse(dr[0].ToString());
                    #endregion

                    #region Wstawia przekładki

                    // Each copied row gets MAX(ID) + 1, re-read inside the transaction so earlier
                    // inserts count, and uses the same number as NAME; ELEM_TYPE and POSITION_S
                    // are kept. An empty or null MAX makes the parse fail and leaves the base at
                    // 0, so the first ID is 1.
                    db.SelectRows("SHELF_ID, ID, ELEM_TYPE, ICONFILE, USERNAME, NAME, POSITION_S", "PRZEKLADKI", "SHELF_ID = '" + EscapeSql(sShelfID) + "'");
                    foreach (DataRow row in db.dtTable.Rows)
                    {
                        db2.SelectRowsInTransaction("MAX(ID)", "PRZEKLADKI", fbTransaction);
                        DataRow dataRow = db2.dtTable.Rows[0];

                        int iMaxValue = 0;
                        try
                        {
                            iMaxValue = int.Parse(dataRow[0].ToString());
                        }
                        catch { }

                        // ICONFILE and USERNAME are passed as the string NULL for every copied
                        // row.
                        db2.InsertRow("PRZEKLADKI", new[] { "SHELF_ID", "ID", "ELEM_TYPE", "ICONFILE", "USERNAME", "NAME", "POSITION_S" }, new[] { newShelfName, (++iMaxValue).ToString(), row[2].ToString(), "NULL", "NULL", iMaxValue.ToString(), row[6].ToString() });
                    }
                    #endregion

                    #region Wstawia foldery i tworzy liste id

                    int iBinderControl = 0;
                    db2.SelectRowsInTransaction("MAX(ID)", "BINDERS", fbTransaction);
                    // Binder IDs continue from MAX(ID), read once; with no binders in the local
                    // table the parse throws and the import rolls back. Example: MAX 12 and two
                    // source binders give IDs 13 and 14, named BINDERS_ITEM13 and BINDERS_ITEM14.
                    iBinderControl = int.Parse(db2.dtTable.Rows[0][0].ToString());

                    db.SelectRows("ID, NAME, ICONFILE, USERNAME, SHELF_ID, POSITION_S, ELEM_TYPE", "BINDERS", "SHELF_ID='" + EscapeSql(sShelfID) + "'");

                    Dictionary<string, string> dctBinders_NewID = new Dictionary<string, string>();

                    foreach (DataRow row in db.dtTable.Rows)
                    {
                        db2.InsertRow("BINDERS", new[] { "ID", "NAME", "ICONFILE", "USERNAME", "SHELF_ID", "POSITION_S", "ELEM_TYPE" }, new[] { (++iBinderControl).ToString(), "BINDERS_ITEM" + iBinderControl.ToString(), row[2].ToString(), row[3].ToString(), newShelfName, row[5].ToString(), row[6].ToString() });

                        // Maps each source binder NAME to its new name; the document copy uses the
                        // key to query the source and the value to fill BINDER.
                        dctBinders_NewID.Add(row[1].ToString(), "BINDERS_ITEM" + iBinderControl.ToString());

                        // PERMISSION(Tylko dla bazy Remote)
                        // "FOL_BIND_ID", "GROUP_ID", "ACCESSLEVEL", "USERNAME", "ELEMENT_TYPE"
                        if (DB.sDatabaseLocalization != "Local")
                        {
                            // For any non-Local database, each new binder gets an admingroup
                            // permission row with ACCESSLEVEL 2 and the source USERNAME.
                            db2.InsertRow("PERMISSION",
                                new[] { "FOL_BIND_ID", "GROUP_ID", "ACCESSLEVEL", "USERNAME", "ELEMENT_TYPE" },
                                new[] { "BINDERS_ITEM" + iBinderControl.ToString(), "admingroup", "2", row[3].ToString(), "BINDERS" });
                        }
                    }
                    #endregion

                    #region Wstawia dokumenty
                    // zapisuje ile już jest dokumentów pod względem typu
                    db2.SelectRowsInTransaction("ADDDOCLASTID", "PARAMS", fbTransaction);
                    // ADDDOCLASTID is one running counter for all five document tables; each
                    // copied document takes the next value as ID_FIXED and a 000-prefixed ID, and
                    // the last value is written back before commit. Example: counter 40 and three
                    // documents give 41, 42, 43 with IDs 00041, 00042, 00043.
                    int iBankBill = int.Parse(db2.dtTable.Rows[0].ItemArray[0].ToString());

                    // Maps each source document's column 0 to its new counter value so BIN and
                    // BIN_SMALL rows can be relinked; a column-0 value repeated across the tables
                    // makes Add throw and rolls the import back.
                    Dictionary<string, string> dctDocID = new Dictionary<string, string>();

                    foreach (KeyValuePair<string, string> kvp in dctBinders_NewID)
                    {
                        // Default type-field rows for the new binder are written by
                        // AddBinder.InsertToTypeField in the same transaction.
                        AddBinder.InsertToTypeField(kvp.Value, fbTransaction);

                        #region BankBill
                        // Source rows come from a * select and are copied by column position, so
                        // the source tables must keep the column order these indexes expect;
                        // CONTRAHENTID is written as null and BINDER as the new binder name in all
                        // five tables.
                        db.SelectRows("*", "TBANKBILL", "BINDER='" + EscapeSql(kvp.Key) + "'");
                        foreach (DataRow dr2 in db.dtTable.Rows)
                        {
                            // wkładanie do bazy nowej książki
                            db2.InsertRow("TBANKBILL",
                                                     new[] { "ID_FIXED", "ID",
                            "DATEIN", "DATEADD", "BINDER", "CONTRAHENTID",
                            "DESCRIPTION", "FLDBANKACCOUNT", "FLDBANKACCOUNTBALANCE",
                            "PERIOD", "UTIME" },

                                                     new[] { (++iBankBill).ToString(), "000" + iBankBill.ToString(),
                            dr2[2].ToString(), dr2[3].ToString(), kvp.Value, "null", dr2[6].ToString(),
                            dr2[7].ToString(), dr2[8].ToString(), dr2[9].ToString(), dr2[10].ToString() });

                            // tworzenie listy id starej książki -> id nowej książki
                            dctDocID.Add(dr2[0].ToString(), iBankBill.ToString());

                            // Each new document is also registered through UserData.AddDoc under
                            // its table name.
                            UserData.AddDoc(iBankBill.ToString(), kvp.Value, "TBANKBILL");
                        }
                        #endregion

                        #region Contract
                        // Same scheme for TCONTRACT, whose FLDCONVALUE, NUMBER and UTIME come from
                        // source positions 7, 8 and 9.
                        db.SelectRows("*", "TCONTRACT", "BINDER='" + EscapeSql(kvp.Key) + "'");
                        foreach (DataRow dr2 in db.dtTable.Rows)
                        {
                            // wkładanie do bazy nowej książki
                            db2.InsertRow("TCONTRACT",
                                                     new[] { "ID_FIXED", "ID",
                            "DATEIN", "DATEADD", "BINDER", "CONTRAHENTID",
                            "DESCRIPTION", "FLDCONVALUE", "NUMBER",  "UTIME" },

                                                     new[] { (++iBankBill).ToString(), "000" + iBankBill.ToString(),
                            dr2[2].ToString(), dr2[3].ToString(), kvp.Value, "null", dr2[6].ToString(), dr2[7].ToString(),
                            dr2[8].ToString(), dr2[9].ToString()});

                            // tworzenie listy id starej książki -> id nowej książki
                            dctDocID.Add(dr2[0].ToString(), iBankBill.ToString());

                            UserData.AddDoc(iBankBill.ToString(), kvp.Value, "TCONTRACT");
                        }
                        #endregion

                        #region Facture
                        // Same scheme for TFACTURE, taking value, currency, NUMBER, INOUT and
                        // UTIME from positions 7 to 11.
                        db.SelectRows("*", "TFACTURE", "BINDER='" + EscapeSql(kvp.Key) + "'");
                        foreach (DataRow dr2 in db.dtTable.Rows)
                        {
                            // wkładanie do bazy nowej książki
                            db2.InsertRow("TFACTURE",
                                                     new[] { "ID_FIXED", "ID",
                            "DATEIN", "DATEADD", "BINDER", "CONTRAHENTID",
                            "DESCRIPTION", "FLDFACVALUE", "FLDFACCURRENCY",  "NUMBER" , "INOUT", "UTIME" },

                                                     new[] { (++iBankBill).ToString(), "000" + iBankBill.ToString(),
                            dr2[2].ToString(), dr2[3].ToString(), kvp.Value, "null", dr2[6].ToString(), dr2[7].ToString(),
                            dr2[8].ToString(), dr2[9].ToString(), dr2[10].ToString(), dr2[11].ToString()});

                            // tworzenie listy id starej książki -> id nowej książki
                            dctDocID.Add(dr2[0].ToString(), iBankBill.ToString());

                            UserData.AddDoc(iBankBill.ToString(), kvp.Value, "TFACTURE");
                        }
                        #endregion
                        
                        #region Letter
                        // Same scheme for TLETTER, with the reference number at position 7 and
                        // UTIME at 8.
                        db.SelectRows("*", "TLETTER", "BINDER='" + EscapeSql(kvp.Key) + "'");
                        foreach (DataRow dr2 in db.dtTable.Rows)
                        {
                            // wkładanie do bazy nowej książki
                            db2.InsertRow("TLETTER",
                                                     new[] { "ID_FIXED", "ID",
                            "DATEIN", "DATEADD", "BINDER", "CONTRAHENTID",
                            "DESCRIPTION", "FLDLETREFERENCENUMBER", "UTIME" },

                                                     new[] { (++iBankBill).ToString(), "000" + iBankBill.ToString(),
                            dr2[2].ToString(), dr2[3].ToString(), kvp.Value, "null", dr2[6].ToString(), dr2[7].ToString(),
                            dr2[8].ToString()});

                            // tworzenie listy id starej książki -> id nowej książki
                            dctDocID.Add(dr2[0].ToString(), iBankBill.ToString());

                            UserData.AddDoc(iBankBill.ToString(), kvp.Value, "TLETTER");
                        }
                        #endregion

                        #region Taxes
                        // Same scheme for TTAXES, taking amount, payment date, PERIOD and UTIME
                        // from positions 7 to 10.
                        db.SelectRows("*", "TTAXES", "BINDER='" + EscapeSql(kvp.Key) + "'");
                        foreach (DataRow dr2 in db.dtTable.Rows)
                        {
                            // wkładanie do bazy nowej książki
                            db2.InsertRow("TTAXES",
                                                     new[] { "ID_FIXED", "ID",
                            "DATEIN", "DATEADD", "BINDER", "CONTRAHENTID",
                            "DESCRIPTION", "FLDTAXAMOUNT", "FLDTAXPAYMENTDATE", "PERIOD", "UTIME"},

                                                     new[] { (++iBankBill).ToString(), "000" + iBankBill.ToString(),
                            dr2[2].ToString(), dr2[3].ToString(), kvp.Value, "null", dr2[6].ToString(), dr2[7].ToString(),
                            dr2[8].ToString(), dr2[9].ToString(), dr2[10].ToString()});

                            // tworzenie listy id starej książki -> id nowej książki
                            dctDocID.Add(dr2[0].ToString(), iBankBill.ToString());

                            UserData.AddDoc(iBankBill.ToString(), kvp.Value, "TTAXES");
                        }
                        #endregion
                    }

                    #region Scany
                    // Scan numbering continues from local BIN names starting with scan: the last
                    // returned name loses its first four characters and is parsed, plus one.
                    // Example: scan17 gives 18; with no such rows it starts at 1.
                    int iScanRows = db2.SelectRows("NAME", "BIN", "NAME LIKE 'scan%'");
                    int iScanCounter = 1;
                    if (iScanRows > 0)
                        iScanCounter = Convert.ToInt32(db2.dtTable.Rows[iScanRows - 1].ItemArray[0].ToString().Remove(0, 4)) + 1;

                    db.SelectRows("*", "BIN");
                    // BIN_SMALL numbering starts from the same value but advances on its own.
                    int iScanSmallCounter = iScanCounter;
                    
                    foreach (DataRow row in db.dtTable.Rows)
                    {
                        foreach (KeyValuePair<string, string> kvp in dctDocID)
                        {
                            if (kvp.Key == row[0].ToString())
                            {
                                // A row whose column 4 is !scan becomes a scan: a page-1 row
                                // (column 1) first advances the counter, other pages take its
                                // current value, so with the counter at 18 a page 1 gets 19 and
                                // later pages read 19 until the next page 1. Any other row is
                                // copied as an attachment using columns 4 and 5.
                                if (row[4].ToString().Equals("!scan"))
                                    db2.InsertScanInTransaction("BIN", kvp.Value, int.Parse(row[1].ToString()),int.Parse(row[1].ToString()) != 1 ? iScanCounter.ToString() : (++iScanCounter).ToString(), row[6].ToString(),(byte[])row[2], fbTransaction);
                                else
                                    db2.AddAttachment(kvp.Value, int.Parse(row[1].ToString()), (byte[])row[2], row[4].ToString(), row[5].ToString());
                            }
                        }
                    }

                    db.SelectRows("*", "BIN_SMALL");
                    foreach (DataRow row in db.dtTable.Rows)
                    {
                        foreach (KeyValuePair<string, string> kvp in dctDocID)
                        {
                            // Thumbnails follow the same page-1 rule with their own counter and 0
                            // in place of column 6.
                            if (kvp.Key == row[0].ToString())
                                db2.InsertScanInTransaction("BIN_SMALL", kvp.Value, int.Parse(row[1].ToString()), int.Parse(row[1].ToString()) != 1 ? iScanSmallCounter.ToString() : (++iScanSmallCounter).ToString(), "0", (byte[])row[2], fbTransaction);
                        }
                    }


                    #endregion

                    #endregion

                    // ustawienie ADDDOCLASTID
                    db2.UpdateTable("PARAMS", "ADDDOCLASTID", iBankBill.ToString());
                    // ADDDOCLASTID is saved with the last counter value just before the commit.
                    fbTransaction.Commit();
                }
                catch (Exception)
                {
                    // Any failure after the transaction opened undoes every insert and shows the
                    // import error.
                    fbTransaction.Rollback();
                    AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("Shelf", "ImportShelfError"), AIMsg.AIMsgButtons.Ok);
                }
                finally
                {
                    db2.Dispose();
                    db2 = null;
                    // Runs after commit or rollback: the dictionary and grid are rebuilt from the
                    // database and, for non-Local databases, user rights are reloaded, so
                    // in-memory state matches what was committed.
                    ClearAll();
                    if (DB.sDatabaseLocalization != "Local")
                        UserData.LoadUserRight();

                    LoadShelfs();
                }
            }
            // The source connection is disposed whether or not a shelf was picked.
            db.Dispose();
            db = null;
        }

        #endregion

        #region "Metody dodajace półki"

        /// <summary>
        /// Grid half of an import below the selected shelf: ImportShelf writes the row inside the
        /// caller's transaction, then a pair is inserted after the selection the same way as in
        /// AddDown, without loading binders. sUserName is the USERNAME stored and passed to Shelf.
        /// </summary>
        public string ImportDown(string sUserName, FbTransaction fbTransaction)
        {
            if (Shelfs.lblShelfSelected == null)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("Shelf", "SelectShelf"), AIMsg.AIMsgButtons.OkCancel);
                return ("");
            }

            int iShelfSelectedIndex = tlpShelfs.Controls.GetChildIndex(Shelfs.lblShelfSelected);
            // (label index + 1) / 2 turns 2p - 1 into p, which as a zero-based POSITION_S is the
            // slot right below the selection; label 3 inserts at 2.
            string sNewShelfName = ImportShelf(sUserName, (iShelfSelectedIndex + 1) / 2, fbTransaction);

            if (sNewShelfName == String.Empty)
            { return ""; }

            // Row styles are appended at the end only to raise the count; the new controls get
            // their rows explicitly.
            tlpShelfs.RowStyles.Add(new RowStyle(SizeType.Absolute, 160));
            tlpShelfs.RowStyles.Add(new RowStyle(SizeType.Absolute, 23));
            tlpShelfs.RowCount = tlpShelfs.RowCount + 2;

            FlowLayoutPanel flp = new FlowLayoutPanel();
            flp.Click += flp_Click;
            tlpShelfs.Controls.Add(flp, 0, iShelfSelectedIndex + 1);
            tlpShelfs.Controls.SetChildIndex(flp, iShelfSelectedIndex + 1);

            Label lblShelf = new Label();
            lblShelf.MouseDown += lblShelf_MouseDown;
            tlpShelfs.Controls.Add(lblShelf, 0, iShelfSelectedIndex + 2);
            tlpShelfs.Controls.SetChildIndex(lblShelf, iShelfSelectedIndex + 2);

            // The new flow panel was added at row index + 1; everything from the new label onward
            // has shifted by two and is put on the row equal to its child index.
            for (int i = iShelfSelectedIndex + 2; i < tlpShelfs.Controls.Count; i++)
            {
                tlpShelfs.SetRow(tlpShelfs.Controls[i], i);
            }
            
            // If the selected shelf filled the window's last slot, the new shelf lands just below
            // it, so the window scrolls by one: the top pair's rows go to 0 and the next pair's
            // rows get full height. Example: top 1 with 3 visible matches selected label 5.
            if ((iShelfMostUp - 1 + iShelfVisibleCount) * 2 - 1 == iShelfSelectedIndex)
            {
                tlpShelfs.RowStyles[(iShelfMostUp - 1) * 2].Height = 0;
                tlpShelfs.RowStyles[(iShelfMostUp - 1) * 2 + 1].Height = 0;

                if ((iShelfMostUp - 1 + iShelfVisibleCount - 1) * 2 + 1 < tlpShelfs.RowStyles.Count)
                {
                    tlpShelfs.RowStyles[(iShelfMostUp - 1 + iShelfVisibleCount) * 2].Height = 160;
                    tlpShelfs.RowStyles[(iShelfMostUp - 1 + iShelfVisibleCount) * 2 + 1].Height = 23;
                }
                
                iShelfMostUp++;
            }

            // The new Shelf gets one-based position p + 1, and existing shelves at or after it
            // move down before it joins the dictionary, so it is not shifted itself.
            Shelf shelf = new Shelf(frmMain, this, (iShelfSelectedIndex + 1) / 2 + 1, flp, lblShelf, sNewShelfName, sUserName, iTabWidth);

            foreach (KeyValuePair<string, Shelf> kvp in dctShelfs)
            {
                if (kvp.Value.iShelfPosition >= (iShelfSelectedIndex + 1) / 2 + 1)
                {
                    kvp.Value.iShelfPosition++;
                }
            }

            dctShelfs.Add(sNewShelfName, shelf);
            tlpShelfs.PerformLayout();
            tlpShelfs.Size = new Size(tlpShelfs.Parent.Size.Width, tlpShelfs.Size.Height + (160 + 23));
            
            return sNewShelfName;
        }

        private void SetForeColor(ToolStripMenuItem tsmi)
        {
            tsmi.ForeColor = Color.White;
        }

        /// <summary>
        /// Adds a shelf with the localized default name directly below the selection: AddShelf
        /// commits the row and a first binder, then the grid gets a new pair after the selected
        /// label, the window scrolls if the selection was at its bottom, and the Shelf is created
        /// with its binders.
        /// </summary>
        public void AddDown()
        {
            string sServer = DB.sServerName;
            if (Shelfs.lblShelfSelected == null)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("Shelf", "SelectShelf"), AIMsg.AIMsgButtons.OkCancel);
                return;
            }

            // USERNAME must be unique, so an existing shelf with the default name blocks the add.
            if (!CheckShelfExist(DataLang.SelectLang("Shelf", "NewShelf"))) // zwraca bool
            {
                return;
            }

            int iShelfSelectedIndex = tlpShelfs.Controls.GetChildIndex(Shelfs.lblShelfSelected);
            // (index + 1) / 2 turns label index 2p - 1 into p, the zero-based slot below the
            // selection.
            string sNewShelfName = AddShelf(DataLang.SelectLang("Shelf", "NewShelf"), (iShelfSelectedIndex + 1) / 2);

            if (sNewShelfName == String.Empty)
            { return; }

            tlpShelfs.RowStyles.Add(new RowStyle(SizeType.Absolute, 160));
            tlpShelfs.RowStyles.Add(new RowStyle(SizeType.Absolute, 23));
            tlpShelfs.RowCount = tlpShelfs.RowCount + 2;

            FlowLayoutPanel flp = new FlowLayoutPanel();
            flp.Click += flp_Click;
            tlpShelfs.Controls.Add(flp, 0, iShelfSelectedIndex + 1);
            tlpShelfs.Controls.SetChildIndex(flp, iShelfSelectedIndex + 1);

            Label lblShelf = new Label();
            lblShelf.MouseDown += lblShelf_MouseDown;
            tlpShelfs.Controls.Add(lblShelf, 0, iShelfSelectedIndex + 2);
            tlpShelfs.Controls.SetChildIndex(lblShelf, iShelfSelectedIndex + 2);

            for (int i = iShelfSelectedIndex + 2; i < tlpShelfs.Controls.Count; i++)
            {
                tlpShelfs.SetRow(tlpShelfs.Controls[i], i);
            }
            
            // Same scroll as in ImportDown when the selected shelf was the bottom of the window.
            if ((iShelfMostUp - 1 + iShelfVisibleCount) * 2 - 1 == iShelfSelectedIndex)
            {
                tlpShelfs.RowStyles[(iShelfMostUp - 1) * 2].Height = 0;
                tlpShelfs.RowStyles[(iShelfMostUp - 1) * 2 + 1].Height = 0;

                if ((iShelfMostUp - 1 + iShelfVisibleCount - 1) * 2 + 1 < tlpShelfs.RowStyles.Count)
                {
                    tlpShelfs.RowStyles[(iShelfMostUp - 1 + iShelfVisibleCount) * 2].Height = 160;
                    tlpShelfs.RowStyles[(iShelfMostUp - 1 + iShelfVisibleCount) * 2 + 1].Height = 23;
                }
                
                iShelfMostUp++;
            }
            
            Shelf shelf = new Shelf(frmMain, this, (iShelfSelectedIndex + 1) / 2 + 1, flp, lblShelf, sNewShelfName, DataLang.SelectLang("Shelf", "NewShelf"), iTabWidth);
            shelf.LoadBinders();

            // Shifted before Add, so only existing shelves move; a new shelf at 3 turns 3 and 4
            // into 4 and 5.
            foreach (KeyValuePair<string, Shelf> kvp in dctShelfs)
            {
                if (kvp.Value.iShelfPosition >= (iShelfSelectedIndex + 1) / 2 + 1)
                {
                    kvp.Value.iShelfPosition = kvp.Value.iShelfPosition + 1;
                }
            }

            dctShelfs.Add(sNewShelfName, shelf);
            tlpShelfs.PerformLayout();


            // The panel grows by one 183-pixel pair and matches the parent's width.
            tlpShelfs.Size = new Size(tlpShelfs.Parent.Size.Width, tlpShelfs.Size.Height + (160 + 23));
        }

        /// <summary>
        /// Adds a default-named shelf in the selected shelf's place, pushing the selection down.
        /// The duplicate check uses a literal name chosen by Language.GetLanguage for two languages
        /// only, and any other language skips it, while the shelf itself is stored under DataLang's
        /// NewShelf text.
        /// </summary>
        public void AddUp()
        {
            if (Shelfs.lblShelfSelected == null)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("Shelf", "SelectShelf"), AIMsg.AIMsgButtons.OkCancel);
                return;
            }
            
            if (Language.GetLanguage() == "POLISH")
            {
                if (CheckShelfExist("Nowa półka") == false)
                {
                    return;
                }
            }
            else if (Language.GetLanguage() == "ENGLISH")
            {
                if (CheckShelfExist("New shelf") == false)
                {
                    return;
                }
            }

            // ostatnia polka
            bool isLastShelf = false;

            // zaznaczona polka
            int iShelfSelectedIndex = tlpShelfs.Controls.GetChildIndex(Shelfs.lblShelfSelected);

            // Remembered before the insert, because the selected label is no longer last
            // afterwards.
            if (iShelfSelectedIndex == tlpShelfs.Controls.Count - 1)
            {
                isLastShelf = true;
            }
            

            // baza danych i nowa nazwa półki
            string sNewShelfName = AddShelf(DataLang.SelectLang("Shelf", "NewShelf"), iShelfSelectedIndex / 2);

            // AddShelf received index / 2, i.e. p - 1 for label 2p - 1, so the new row takes the
            // selected shelf's zero-based slot and everything from there moves down.
            if (sNewShelfName == string.Empty)
            { return; }

            #region "Decoration"
            // row do tlpShelfs
            tlpShelfs.RowStyles.Add(new RowStyle(SizeType.Absolute, 160));
            tlpShelfs.RowStyles.Add(new RowStyle(SizeType.Absolute, 23));
            tlpShelfs.RowCount = tlpShelfs.RowCount + 2;


            FlowLayoutPanel flp = new FlowLayoutPanel();
            flp.Click += new EventHandler(flp_Click);
            // The new pair goes to the selected pair's indexes, index - 1 and index, pushing the
            // selection two places down.
            flp.Dock = DockStyle.Fill;
            tlpShelfs.Controls.Add(flp, 0, iShelfSelectedIndex - 1);
            tlpShelfs.Controls.SetChildIndex(flp, iShelfSelectedIndex - 1);

            Label lblShelf = new Label();
            lblShelf.MouseDown += new MouseEventHandler(lblShelf_MouseDown);
            tlpShelfs.Controls.Add(lblShelf, 0, iShelfSelectedIndex);
            // Parent is set by the Add above, so the label can take the grid's width.
            lblShelf.Size = new Size(lblShelf.Parent.Size.Width, 23);
            tlpShelfs.Controls.SetChildIndex(lblShelf, iShelfSelectedIndex);

            // dopisuje żeby każąca controlka znalazła się na odpowiednim row
            for (int i = 0; i < tlpShelfs.Controls.Count; i++)
            {
                // Every control is put on the row equal to its child index, starting from 0,
                // unlike AddDown, which starts after the insert.
                tlpShelfs.SetRow(tlpShelfs.Controls[i], i);
            }

            // jeżeli następna polka jest ukryta ukrywa polkę dodaną
            if (iShelfSelectedIndex + iShelfVisibleCount * 2 == tlpShelfs.RowStyles.Count - 1)
            {
                // When the insert pushes the final shelf just past the window, the last label is
                // hidden and both its rows set to 0. Example: 3 visible, selected label 1 and 3
                // shelves before: 1 + 6 equals the new last index 7, so shelf 4 drops out.
                tlpShelfs.Controls[tlpShelfs.Controls.Count - 1].Visible = false;

                tlpShelfs.RowStyles[tlpShelfs.RowStyles.Count - 2].Height = 0;
                tlpShelfs.RowStyles[tlpShelfs.RowStyles.Count - 1].Height = 0;
            }
            // jeżeli zaznaczona jest ostatnią widzialna i dodawana jest na samym końcu to ukryj o jedną wyżej
            if (isLastShelf && (iShelfMostUp + iShelfVisibleCount - 1)* 2 < tlpShelfs.RowStyles.Count)
            {
                // When the selection was the last shelf and the window's bottom index is now
                // inside the grid, the top pair's rows drop to 0 and the window starts one lower.
                tlpShelfs.RowStyles[(iShelfMostUp - 1) * 2].Height = 0;
                tlpShelfs.RowStyles[(iShelfMostUp - 1) * 2 + 1].Height = 0;

                ++iShelfMostUp;
            }

            // ustawia position none w poprzednio ostatnich
            tlpShelfs.Controls[tlpShelfs.Controls.Count - 1].Dock = DockStyle.None;

            // The final pair loses docking and gets explicit sizes of the grid width by 23 and
            // 160, keeping the last-label convention from LoadShelfs.
            tlpShelfs.Controls[tlpShelfs.Controls.Count - 1].Size = new Size(tlpShelfs.Size.Width, 23);

            tlpShelfs.Controls[tlpShelfs.Controls.Count - 2].Dock = DockStyle.None;

            tlpShelfs.Controls[tlpShelfs.Controls.Count - 2].Size = new Size(tlpShelfs.Size.Width, 160);
            #endregion

            #region "Shelf object"
            // The new Shelf takes one-based position p, the selection's old one; existing shelves
            // at p or later move down before it is added.
            Shelf shelf = new Shelf(frmMain, this, iShelfSelectedIndex / 2 + 1, flp, lblShelf, sNewShelfName, DataLang.SelectLang("Shelf", "NewShelf"), iTabWidth);
            shelf.LoadBinders();
            #region Wszystkie półki na odpowiednie pozycje
            foreach (KeyValuePair<string, Shelf> kvp in dctShelfs)
            {
                if (kvp.Value.iShelfPosition >= iShelfSelectedIndex / 2 + 1)
                {
                    kvp.Value.iShelfPosition = kvp.Value.iShelfPosition + 1;
                }
            }
            #endregion
            dctShelfs.Add(sNewShelfName, shelf);
            #endregion
            
            tlpShelfs.PerformLayout();

            tlpShelfs.Size = new Size(tlpShelfs.Parent.Size.Width, tlpShelfs.Size.Height + (160 + 23));
        }

        /// <summary>
        /// Scrolls one shelf down, hiding the top pair and showing the pair just below the bottom
        /// slot; does nothing when no such pair exists. Example: top 1, 3 visible, 4 shelves (8
        /// rows): 7 is not above 7, so rows 0 and 1 hide, rows 6 and 7 show, and top becomes 2; the
        /// next call sees 9 &gt; 7 and stops.
        /// </summary>
        public void ViewDown()
        {
            if (((iShelfMostUp + iShelfVisibleCount) * 2 - 1) > tlpShelfs.RowCount - 1)
            {
                return;
            }

            tlpShelfs.RowStyles[(iShelfMostUp) * 2 - 2].Height = 0;
            tlpShelfs.Controls[(iShelfMostUp) * 2 - 2].Visible = false;

            tlpShelfs.RowStyles[(iShelfMostUp) * 2 - 1].Height = 0;
            tlpShelfs.Controls[(iShelfMostUp) * 2 - 1].Visible = false;

            tlpShelfs.RowStyles[(iShelfMostUp + iShelfVisibleCount) * 2 - 2].Height = 160;
            tlpShelfs.Controls[(iShelfMostUp + iShelfVisibleCount) * 2 - 2].Visible = true;

            tlpShelfs.RowStyles[(iShelfMostUp + iShelfVisibleCount) * 2 - 1].Height = 23;
            tlpShelfs.Controls[(iShelfMostUp + iShelfVisibleCount) * 2 - 1].Visible = true;

            ++iShelfMostUp;
        }

        /// <summary>
        /// Scrolls one shelf up: the pair just above the window is shown, and the pair that falls
        /// out at the bottom is hidden only if it exists; at top 1 nothing happens.
        /// </summary>
        public void ViewUp()
        {
            if (iShelfMostUp == 1)
            {
                return;
            }
            --iShelfMostUp;

            tlpShelfs.RowStyles[(iShelfMostUp) * 2 - 2].Height = 160;
            tlpShelfs.Controls[(iShelfMostUp) * 2 - 2].Visible = true;

            tlpShelfs.RowStyles[(iShelfMostUp) * 2 - 1].Height = 23;
            tlpShelfs.Controls[(iShelfMostUp) * 2 - 1].Visible = true;

            // With top now 1 and 3 visible this compares 8 with the row count, hiding rows 6 and 7
            // when at least 4 shelves exist.
            if ((iShelfMostUp + iShelfVisibleCount) * 2 <= tlpShelfs.RowStyles.Count)
            {
                tlpShelfs.RowStyles[(iShelfMostUp + iShelfVisibleCount) * 2 - 2].Height = 0;
                tlpShelfs.Controls[(iShelfMostUp + iShelfVisibleCount) * 2 - 2].Visible = false;

                tlpShelfs.RowStyles[(iShelfMostUp + iShelfVisibleCount) * 2 - 1].Height = 0;
                tlpShelfs.Controls[(iShelfMostUp + iShelfVisibleCount) * 2 - 1].Visible = false;
            }
        }

        /// <summary>
        /// Returns true when no shelf has this USERNAME, or false after a warning naming it; static
        /// so callers need no instance.
        /// </summary>
        public static bool CheckShelfExist(string sUsername)
        {
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            if (db.SelectRows("USERNAME", "SHELF_TABLE", "USERNAME='" + EscapeSql(sUsername) + "'") > 0)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("Shelf", "ShelfExistP1") + " " + sUsername + " " + DataLang.SelectLang("Shelf", "ShelfExistP2"), AIMsg.AIMsgButtons.Ok);
                return false;
            }
            else
            {
                db.Dispose();
                db = null;
                return true;
            }
        }
                
        /// <summary>
        /// Inserts a SHELF_TABLE row at zero-based iShelfPosition within the caller's transaction
        /// and returns its generated NAME. The ID is MAX(ID) + 1, or 2 for an empty table; MAX 7
        /// gives ID 8 and name SHELF_ITEM8. Rows at or after the slot move down by one first. Any
        /// exception yields an empty string and leaves rollback to the caller.
        /// </summary>
        public string ImportShelf(string sShelfUserName, int iShelfPosition, FbTransaction fbTransaction)
        {
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            string sReturnShelfName = string.Empty;

            try
            {
                db.fbCommand.Transaction = fbTransaction;

                // Pobranie max ilości id
                string sMaxId = "";
                if (db.SelectRowsInTransaction("*", "SHELF_TABLE", fbTransaction) > 0)
                {
                    if (db.SelectRowsInTransaction("MAX(ID)", "SHELF_TABLE", fbTransaction) > 0)
                    {
                        sMaxId = db.dtTable.Rows[0].ItemArray[0].ToString();
                    }
                    else
                    {
                        sMaxId = "1";
                    }
                }
                else
                {
                    sMaxId = "1";
                }

                sMaxId = (Convert.ToInt32(sMaxId) + 1).ToString();

                // wstawianie
                db.ExecQuery("UPDATE SHELF_TABLE SET POSITION_S = POSITION_S + 1 WHERE POSITION_S > " + (iShelfPosition-1).ToString());
                db.InsertRow("SHELF_TABLE",
                             new[] { "NAME", "POSITION_S", "USERNAME", "ID" },
                             new[] { "SHELF_ITEM" + sMaxId, iShelfPosition.ToString(), sShelfUserName, sMaxId });

                // Historia operacji
                OperationHistory.AddToHistoryTable("SHELF_ITEM" + sMaxId, iShelfPosition.ToString(), "IMPORTSHELF", db.GetTime().ToString(), fbTransaction);
                sReturnShelfName = "SHELF_ITEM" + sMaxId;
            }
            catch
            {
                sReturnShelfName = string.Empty;
                return string.Empty;
            }
            finally
            {
                db.Dispose();
                db = null;
            }
            return sReturnShelfName;
        }

        /// <summary>
        /// Creates a shelf row and one default binder in its own transaction and returns the new
        /// shelf NAME, or an empty string after rollback and a message. Both IDs follow the MAX(ID)
        /// + 1 rule of ImportShelf. The binder gets position 0, icon segRed, type B and the
        /// localized NewBinder name; a Remote database also gets an admingroup permission row and
        /// UserData.AddBinder.
        /// </summary>
        public string AddShelf(string sShelfUserName, int iShelfPosition)
        {
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            FbTransaction fbTransaction = db.fbConnection.BeginTransaction();
            string sReturnShelfName = string.Empty;
            try
            {
                db.fbCommand.Transaction = fbTransaction;
                #region Półka

                // Pobranie max ilości id
                string sMaxId = "";
                if (db.SelectRowsInTransaction("*", "SHELF_TABLE", fbTransaction) > 0)
                {
                    if (db.SelectRowsInTransaction("MAX(ID)", "SHELF_TABLE", fbTransaction) > 0)
                    {
                        sMaxId = db.dtTable.Rows[0].ItemArray[0].ToString();
                    }
                    else
                    {
                        sMaxId = "1";
                    }
                }
                else
                {
                    sMaxId = "1";
                }

                sMaxId = (Convert.ToInt32(sMaxId) + 1).ToString();

                // wstawianie
                db.ExecQuery("UPDATE SHELF_TABLE SET POSITION_S = POSITION_S + 1 WHERE POSITION_S > " + (iShelfPosition - 1).ToString());
                // Positions at or after the slot moved down first, so inserting at 2 turns 2 and 3
                // into 3 and 4.
                db.InsertRow("SHELF_TABLE",
                             new[] { "NAME", "POSITION_S", "USERNAME", "ID" },
                             new[] { "SHELF_ITEM" + sMaxId, iShelfPosition.ToString(), sShelfUserName, sMaxId });

                // Historia operacji
                OperationHistory.AddToHistoryTable("SHELF_ITEM" + sMaxId, iShelfPosition.ToString(), "ADDSHELF", db.GetTime().ToString(), fbTransaction);
                #endregion

                #region Folder
                // Pobranie max ilości id
                string sBinderMaxId = "";
                if (db.SelectRowsInTransaction("*", "BINDERS", fbTransaction) > 0)
                {
                    if (db.SelectRowsInTransaction("MAX(ID)", "BINDERS", fbTransaction) > 0)
                    {
                        sBinderMaxId = db.dtTable.Rows[0].ItemArray[0].ToString();
                    }
                    else
                    {
                        sBinderMaxId = "1";
                    }
                }
                else
                {
                    sBinderMaxId = "1";
                }

                sBinderMaxId = (Convert.ToInt32(sBinderMaxId) + 1).ToString();
                

                // wstawianie
                db.InsertRow("BINDERS",
                             new[] { "ID", "NAME", "ICONFILE", "USERNAME", "SHELF_ID", "POSITION_S", "ELEM_TYPE" },
                             new[] { sBinderMaxId, "BINDERS_ITEM" + sBinderMaxId, "segRed", DataLang.SelectLang("Binder", "NewBinder"), "SHELF_ITEM" + sMaxId, "0", "B" });

                // Default column rows for the new binder are written in the same transaction.
                InsertToTypeField("BINDERS_ITEM" + sBinderMaxId, fbTransaction);

                // operacje na bazie remote i uprawnienia
                if (DB.sDatabaseLocalization == "Remote")
                {
                    // PERMISSION(Tylko dla bazy Remote)
                    // "FOL_BIND_ID", "GROUP_ID", "ACCESSLEVEL", "USERNAME", "ELEMENT_TYPE"
                    db.InsertRow("PERMISSION",
                        new[] { "FOL_BIND_ID", "GROUP_ID", "ACCESSLEVEL", "USERNAME", "ELEMENT_TYPE" },
                        new[] { "BINDERS_ITEM" + sBinderMaxId, "admingroup", "2", DataLang.SelectLang("Binder", "NewBinder"), "BINDERS" });

                    UserData.AddBinder("BINDERS_ITEM" + sBinderMaxId);
                }
                #endregion

                sReturnShelfName = "SHELF_ITEM" + sMaxId;
                // The name is set before Commit and the catch resets it, so callers get a
                // non-empty name only after a successful commit.
                fbTransaction.Commit();
            }
            catch
            {
                sReturnShelfName = string.Empty; 
                fbTransaction.Rollback();
                AIMsg.Show(AIMsg.AIMsgIcons.Warning, "Nie udało się utworzyć półki", AIMsg.AIMsgButtons.Ok);
            }
            finally
            {
                db.Dispose();
                db = null;
            }
            return sReturnShelfName;
        }

        /// <summary>
        /// Writes six default column definitions for sElement, ordered 1 to 6 in WAR (ID, DATEIN,
        /// DATEADD, BINDER, CONTRAHENTID, DESCRIPTION), into TYPE_FIELD for a Local database or
        /// TYPE_FIELD_PATTERN for a Remote one. For Remote it also writes the same six rows to
        /// TYPE_FIELD for every LOGIN in USERTABLE, so 3 logins give 6 + 18 rows.
        /// </summary>
        private void InsertToTypeField(string sElement, FbTransaction fbTransaction)
        {
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            db.fbCommand.Transaction = fbTransaction;
            #region Lokalizacja bazy danych
            string sDataBase = "";
            if (DB.sDatabaseLocalization == "Local")
            {
                sDataBase = "TYPE_FIELD";
            }
            else if (DB.sDatabaseLocalization == "Remote")
            {
                sDataBase = "TYPE_FIELD_PATTERN";
            }
            #endregion
            
            DataBase db1;

            db.InsertRow(sDataBase,
                         new[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" },
                         new[] { "s", sElement, "ID", "True", "100", "DEFAULT", "0", "1", DataLang.SelectLang("DefaultFields", "ID") });
            db.InsertRow(sDataBase,
                         new[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" },
                         new[] { "d", sElement, "DATEIN", "True", "100", "DEFAULT", "0", "2", DataLang.SelectLang("DefaultFields", "DATEIN") });
            db.InsertRow(sDataBase,
                         new[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" },
                         new[] { "d", sElement, "DATEADD", "True", "100", "DEFAULT", "0", "3", DataLang.SelectLang("DefaultFields", "DATEADD") });
            db.InsertRow(sDataBase,
                         new[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" },
                         new[] { "c", sElement, "BINDER", "True", "100", "DEFAULT", "0", "4", DataLang.SelectLang("DefaultFields", "BINDER") });
            db.InsertRow(sDataBase,
                         new[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" },
                         new[] { "c", sElement, "CONTRAHENTID", "True", "100", "DEFAULT", "0", "5", DataLang.SelectLang("DefaultFields", "CONTRAHENTID") });
            db.InsertRow(sDataBase,
                         new[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" },
                         new[] { "s", sElement, "DESCRIPTION", "True", "100", "DEFAULT", "0", "6", DataLang.SelectLang("DefaultFields", "DESCRIPTION") });
            
            // sprawdza czy wrzucana jest polka na serwer
            if (DB.sDatabaseLocalization == "Remote")
            {
                // The login list is read through a separate connection built from DB.sServerName
                // and DB.sDirectory, not through the transaction.
                db1 = new DataBase(DB.sServerName + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);
                db1.SelectRows("LOGIN", "USERTABLE");
                foreach (DataRow row in db1.dtTable.Rows)
                {
                    db.InsertRow("TYPE_FIELD",
                         new[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                         new[] { "s", sElement, "ID", "True", "100", "DEFAULT", "0", "1", DataLang.SelectLang("DefaultFields", "ID"), row[0].ToString() });
                    db.InsertRow("TYPE_FIELD",
                         new[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                         new[] { "d", sElement, "DATEIN", "True", "100", "DEFAULT", "0", "2", DataLang.SelectLang("DefaultFields", "DATEIN"), row[0].ToString() });
                    db.InsertRow("TYPE_FIELD",
                         new[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                         new[] { "d", sElement, "DATEADD", "True", "100", "DEFAULT", "0", "3", DataLang.SelectLang("DefaultFields", "DATEADD"), row[0].ToString() });
                    db.InsertRow("TYPE_FIELD",
                         new[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                         new[] { "c", sElement, "BINDER", "True", "100", "DEFAULT", "0", "4", DataLang.SelectLang("DefaultFields", "BINDER"), row[0].ToString() });
                    db.InsertRow("TYPE_FIELD",
                         new[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                         new[] { "c", sElement, "CONTRAHENTID", "True", "100", "DEFAULT", "0", "5", DataLang.SelectLang("DefaultFields", "CONTRAHENTID"), row[0].ToString() });
                    db.InsertRow("TYPE_FIELD",
                         new[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                         new[] { "s", sElement, "DESCRIPTION", "True", "100", "DEFAULT", "0", "6", DataLang.SelectLang("DefaultFields", "DESCRIPTION"), row[0].ToString() });
                }
                db1.Dispose();
                db1 = null;
            }

            db.Dispose();
            db = null;
        }

        #endregion

        /// <summary>
        /// Scrolls the named shelf into view and selects it; the empty item name keeps SelectShelf
        /// from opening the rename if it is already selected.
        /// </summary>
        public void FindShelf(string sName)
        {
            SetShelfVisible(sName);
            SelectShelf(dctShelfs[sName].lblShelf, "Left", "", 300);
        }

        /// <summary>
        /// Recalculates how many shelves fit and shows or hides shelves at the bottom to match.
        /// </summary>
        public void ResizeView(int iHeight, int iWidth)
        {
            // Stored so later loads and adds use the new size; every Shelf is resized to the new
            // width before the count is recalculated.
            iTabHeight = iHeight;
            iTabWidth = iWidth;

            foreach (KeyValuePair<string, Shelf> kvp in dctShelfs)
            {
                kvp.Value.ResizeShelf(iWidth);
            }

            // Integer division: 800 pixels fit 800 / 183 = 4 shelves.
            int iShelfCount = iTabHeight / (23 + 160);

            if (iShelfCount == iShelfVisibleCount)
                return;

            if (iShelfCount > iShelfVisibleCount)
            {
                while (iShelfVisibleCount < iShelfCount)
                {
                    // Growing: each new bottom slot is shown when its pair exists, so top 1 going
                    // from 3 to 4 visible shows rows 6 and 7.
                    iShelfVisibleCount++;

                    // jeżeli istnieje i nie wiecej niż
                    if ((iShelfMostUp - 1 + iShelfVisibleCount - 1) * 2 + 1 <= tlpShelfs.RowStyles.Count)
                    {
                        tlpShelfs.RowStyles[(iShelfMostUp - 1 + iShelfVisibleCount - 1) * 2].Height = 160;
                        tlpShelfs.RowStyles[(iShelfMostUp - 1 + iShelfVisibleCount - 1) * 2 + 1].Height = 23;

                        tlpShelfs.Controls[(iShelfMostUp - 1 + iShelfVisibleCount - 1) * 2].Visible = true;
                        tlpShelfs.Controls[(iShelfMostUp - 1 + iShelfVisibleCount - 1) * 2 + 1].Visible = true;
                    }
                }
            }
            else if (iShelfCount < iShelfVisibleCount && iShelfVisibleCount * 2 <= tlpShelfs.Controls.Count)
            {
                // Shrinking runs only when the grid holds at least as many pairs as are visible;
                // each bottom slot is hidden before the count drops, so slots leave from the
                // bottom up.
                while (iShelfVisibleCount > iShelfCount)
                {
                    // jeżeli istnieje i nie wiecej niż
                    if ((iShelfMostUp - 1 + iShelfVisibleCount - 1) * 2 + 1 <= tlpShelfs.RowStyles.Count)
                    {
                        tlpShelfs.RowStyles[(iShelfMostUp - 1 + iShelfVisibleCount - 1) * 2].Height = 0;
                        tlpShelfs.RowStyles[(iShelfMostUp - 1 + iShelfVisibleCount - 1) * 2 + 1].Height = 0;

                        tlpShelfs.Controls[(iShelfMostUp - 1 + iShelfVisibleCount - 1) * 2].Visible = false;
                        tlpShelfs.Controls[(iShelfMostUp - 1 + iShelfVisibleCount - 1) * 2 + 1].Visible = false;
                    }
                    iShelfVisibleCount--;
                }
            }
            
            // The last label is not docked, so it is resized to the new width here.
            tlpShelfs.Controls[tlpShelfs.Controls.Count - 1].Size = new Size(iWidth, 23);
        }

        /// <summary>
        /// Stores two zero-based positions in SHELF_TABLE and sets each Shelf's one-based
        /// iShelfPosition to the stored value plus one; both names must be dctShelfs keys.
        /// </summary>
        public void ReplaceShelf(string sShelfName1, int iShelfPosition1, string sShelfName2, int iShelfPosition2)
        {
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            db.UpdateTable("SHELF_TABLE", "POSITION_S", iShelfPosition1.ToString(), "NAME ='" + EscapeSql(sShelfName1) + "'");
            db.UpdateTable("SHELF_TABLE", "POSITION_S", iShelfPosition2.ToString(), "NAME ='" + EscapeSql(sShelfName2) + "'");
            db.Dispose();
            db = null;

            dctShelfs[sShelfName1].iShelfPosition = iShelfPosition1 + 1;
            dctShelfs[sShelfName2].iShelfPosition = iShelfPosition2 + 1;
        }

        #region "Thread"

        private void SetTextMethod(Control c, string sText)
        {
            c.Text = sText;
        }

        /// <summary>
        /// Re-reads USERNAME for the label at child index i and shows it with leading spaces,
        /// through Invoke when off the UI thread; a name missing from SHELF_TABLE leaves the label
        /// as it was.
        /// </summary>
        private void RenameShelfFromThread(int i)
        {
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            if (db.SelectRows("USERNAME", "SHELF_TABLE", "NAME='" + EscapeSql(tlpShelfs.Controls[i].Name) + "'") > 0)
            {
                string sUsername = db.dtTable.Rows[0].ItemArray[0].ToString();
                Label lblShelf = (Label)tlpShelfs.Controls[i];
                if (lblShelf.InvokeRequired)
                {
                    lblShelf.Invoke(new SetTextInvoke(SetTextMethod), lblShelf, "    " + sUsername);
                }
                else
                {
                    lblShelf.Text = "   " + sUsername;
                }
            }
            db.Dispose();
            db = null;
        }

        private void AddRowStylesMethod(float h1, float h2)
        {
            tlpShelfs.RowStyles.Add(new RowStyle(SizeType.Absolute, h1));
            tlpShelfs.RowStyles.Add(new RowStyle(SizeType.Absolute, h2));
        }

        private void AddControlMethod(Control c, int iColumn, int iRow)
        {
            tlpShelfs.Controls.Add(c, iColumn, iRow);
        }

        private void SetControlSizeMethod(Control c, int iWidth, int iHeight)
        {
            c.Size = new Size(iWidth, iHeight);
        }

        private void SetChildIndexMethod(Control c, int index)
        {
            tlpShelfs.Controls.SetChildIndex(c, index);
        }

        private void SetRowCountMethod(int iRowCount)
        {
            tlpShelfs.RowCount = iRowCount;
        }

        /// <summary>
        /// Adds a shelf already in SHELF_TABLE, read by NAME, at its stored zero-based position:
        /// the flow panel goes to child index and row 2 * position and the label to the next one,
        /// each grid change going through Invoke when required. Nothing is added if the name is not
        /// found.
        /// </summary>
        private void AddShelfFromThread(string sShelfName)
        {
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            if (db.SelectRows("USERNAME, POSITION_S", "SHELF_TABLE", "NAME='" + EscapeSql(sShelfName) + "'") > 0)
            {
                string sUsername = db.dtTable.Rows[0].ItemArray[0].ToString();
                int iShelfPosition = int.Parse(db.dtTable.Rows[0].ItemArray[1].ToString());
                
                // widzialne
                bool bIsVisible = false;
                // The shelf counts as visible when its stored position falls inside the current
                // window or is 0; visible shelves get full-height rows, others zero.
                if (iShelfPosition >= iShelfMostUp && iShelfPosition <= iShelfMostUp + iShelfVisibleCount - 1
                    || iShelfPosition == 0)
                {
                    bIsVisible = true;
                }

                // row styles
                if (tlpShelfs.InvokeRequired)
                {
                    if (bIsVisible) tlpShelfs.Invoke(new AddRowStylesInvoke(AddRowStylesMethod), 160f, 23f);
                    else tlpShelfs.Invoke(new AddRowStylesInvoke(AddRowStylesMethod), 0f, 0f);
                }
                else
                {
                    if (bIsVisible)
                    {
                        tlpShelfs.RowStyles.Add(new RowStyle(SizeType.Absolute, 160));
                        tlpShelfs.RowStyles.Add(new RowStyle(SizeType.Absolute, 23));
                    }
                    else
                    {
                        tlpShelfs.RowStyles.Add(new RowStyle(SizeType.Absolute, 0));
                        tlpShelfs.RowStyles.Add(new RowStyle(SizeType.Absolute, 0));
                    }
                }

                // row count
                if (tlpShelfs.InvokeRequired)
                {
                    tlpShelfs.Invoke(new SetRowCountInvoke(SetRowCountMethod), tlpShelfs.RowCount + 2);
                }
                else
                {
                    tlpShelfs.RowCount = tlpShelfs.RowCount + 2;
                }

                // This Shelf constructor creates its own flow panel and label, used below as
                // shelf.flp and shelf.lblShelf; existing shelves at its one-based position or
                // later move down first.
                Shelf shelf = new Shelf(frmMain, this, iShelfPosition + 1, sShelfName, sUsername, iTabWidth);
                foreach (KeyValuePair<string, Shelf> kvp in dctShelfs)
                {
                    if (kvp.Value.iShelfPosition >= iShelfPosition + 1)
                    {
                        kvp.Value.iShelfPosition++;
                    }
                }
                dctShelfs.Add(sShelfName, shelf);

                #region flp
                shelf.flp.Click += flp_Click;
                if (frmMain.InvokeRequired)
                {
                    frmMain.Invoke(new AddControlInvoke(AddControlMethod), shelf.flp, 0, iShelfPosition * 2);
                }
                else
                {
                    tlpShelfs.Controls.Add(shelf.flp, 0, iShelfPosition * 2);
                }

                if (tlpShelfs.InvokeRequired)
                {
                    tlpShelfs.Invoke(new SetChildIndexInvoke(SetChildIndexMethod), shelf.flp, iShelfPosition * 2);
                }
                else
                {
                    tlpShelfs.Controls.SetChildIndex(shelf.flp, iShelfPosition * 2);
                }
                #endregion

                #region lblShelf                
                shelf.lblShelf.MouseDown += lblShelf_MouseDown;
                if (tlpShelfs.InvokeRequired)
                {
                    tlpShelfs.Invoke(new AddControlInvoke(AddControlMethod), shelf.lblShelf, 0, iShelfPosition * 2 + 1);
                }
                else
                {
                    tlpShelfs.Controls.Add(shelf.lblShelf, 0, iShelfPosition * 2 + 1);
                }

                if (tlpShelfs.InvokeRequired)
                {
                    tlpShelfs.Invoke(new SetChildIndexInvoke(SetChildIndexMethod), shelf.lblShelf, iShelfPosition * 2 + 1);
                }
                else
                {
                    tlpShelfs.Controls.SetChildIndex(shelf.lblShelf, iShelfPosition * 2 + 1);
                }
                #endregion

                // dopisuje żeby każąca controlka znalazła się na odpowiednim row
                for (int i = iShelfPosition + 2; i < tlpShelfs.Controls.Count; i++)
                {
                    if (tlpShelfs.InvokeRequired)
                    {
                        tlpShelfs.Invoke(new SetRowInvoke(SetRowMethod), tlpShelfs.Controls[i], i);
                    }
                    else
                    {
                        tlpShelfs.SetRow(tlpShelfs.Controls[i], i);
                    }
                }

                // jeżeli następna polka jest ukryta ukrywa polkę dodaną
                if (bIsVisible)
                {
                    // When visible, the pair now just below the window's bottom slot is hidden so
                    // the window keeps its size.
                    if ((iShelfMostUp - 1 + iShelfVisibleCount) * 2 + 1 < tlpShelfs.Controls.Count)
                    {
                        if (tlpShelfs.Controls[(iShelfMostUp - 1 + iShelfVisibleCount) * 2].InvokeRequired)
                        {
                            tlpShelfs.Controls[(iShelfMostUp - 1 + iShelfVisibleCount) * 2].Invoke(new SetVisibleInvoke(SetVisibleMethod), tlpShelfs.Controls[(iShelfMostUp - 1 + iShelfVisibleCount) * 2], false);
                        }
                        else
                        {
                            tlpShelfs.Controls[(iShelfMostUp - 1 + iShelfVisibleCount) * 2].Visible = false;
                        }

                        if (tlpShelfs.Controls[(iShelfMostUp - 1 + iShelfVisibleCount) * 2 + 1].InvokeRequired)
                        {
                            tlpShelfs.Controls[(iShelfMostUp - 1 + iShelfVisibleCount) * 2 + 1].Invoke(new SetVisibleInvoke(SetVisibleMethod), tlpShelfs.Controls[(iShelfMostUp - 1 + iShelfVisibleCount) * 2 + 1], false);
                        }
                        else
                        {
                            tlpShelfs.Controls[(iShelfMostUp - 1 + iShelfVisibleCount) * 2 + 1].Visible = false;
                        }
                    }
                }
                // tlpBinders size
                if (tlpShelfs.InvokeRequired)
                {
                    // The height is recomputed from the row count, e.g. 10 rows give 5 pairs and
                    // 915 pixels.
                    tlpShelfs.Invoke(new SetSizeInvoke(SetSizeMethod), tlpShelfs, tlpShelfs.Parent.Size.Width, (tlpShelfs.RowCount / 2) * (23 + 160));
                }
                else
                {
                    tlpShelfs.Size = new Size(tlpShelfs.Parent.Size.Width, (tlpShelfs.RowCount / 2) * (23 + 160));
                }
            }
            tlpShelfs.PerformLayout();
            db.Dispose();
            db = null;
            return;
        }

        /// <summary>
        /// Applies Refresher's lists: label indexes are walked from the last one down in steps of
        /// two, so removing a pair never shifts an index still to be visited; deleted names go to
        /// DelShelfFromThread, edited ones to RenameShelfFromThread, and then each name in
        /// dctAddShelf is added. Example: 3 shelves give label indexes 5, 3 and 1.
        /// </summary>
        public void RefreshNow()
        {
            // odświerza usunięci i edycje
            for (int i = tlpShelfs.RowStyles.Count - 1; i >= 1; i = i - 2)
            {
                if (Refresher.lstDelShelf.Contains(tlpShelfs.Controls[i].Name))
                {
                    DelShelfFromThread(i);
                }
                else if (Refresher.lstEditShelf.Contains(tlpShelfs.Controls[i].Name))
                {
                    RenameShelfFromThread(i);
                }
            }
            foreach (KeyValuePair<string, int> kvp in Refresher.dctAddShelf)
            {
                AddShelfFromThread(kvp.Key);
            }

            return;
        }

        /// <summary>
        /// Each key in Refresher.dctShelf must be a dctShelfs key; the Shelf then refreshes its own
        /// binders.
        /// </summary>
        public void RefreshBinder()
        {
            foreach (KeyValuePair<string, ShelfR> kvp in Refresher.dctShelf)
            {
                dctShelfs[kvp.Key].RefreshBinder();
            }
        }

        /// <summary>
        /// Same key rule as RefreshBinder; each listed Shelf updates which binders are enabled.
        /// </summary>
        public void SetBinderEnabled()
        {
            foreach (KeyValuePair<string, ShelfR> kvp in Refresher.dctShelf)
            {
                dctShelfs[kvp.Key].SetBinderEnabled();
            }
        }

        /// <summary>
        /// Empties the dictionary, row styles and controls and disables both right-hand panels;
        /// RowCount is reset by the following LoadShelfs.
        /// </summary>
        public void ClearAll()
        {
            dctShelfs.Clear();
            tlpShelfs.RowStyles.Clear();
            tlpShelfs.Controls.Clear();

            frmMain.EnabledWholeRightShelfPanel(false);
            frmMain.EnabledWholeRightBinderPanel(false);
        }

        #endregion
    }
}
