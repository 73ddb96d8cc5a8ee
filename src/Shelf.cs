namespace renlevik
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using FirebirdSql.Data.FirebirdClient;

    /// <summary>
    /// One shelf of the binder view: the FlowLayoutPanel flp holds the shelf's binders and
    /// dividers (both as VerticalLabel, in POSITION_S order) and lblShelf is the name bar below
    /// it. lblShelf.Controls holds, in this order, the rename TextBox [0] and the back [1], middle
    /// [2] and next [3] pieces that Shelfs.SelectShelf repaints.
    /// </summary>
    public class Shelf
    {
        /// <summary>
        /// The selected binder (or divider) over all shelves; null when none is selected. Its
        /// sShelfID is the NAME of the shelf holding it, which Shelfs uses as the dctShelfs key.
        /// </summary>
        public static VerticalLabel vlBinderSelected = null;

        /// <summary>
        /// 1-based position of the shelf, kept up to date by Shelfs.
        /// </summary>
        public int iShelfPosition;

        /// <summary>
        /// SHELF_TABLE.NAME of this shelf (for example SHELF_ITEM3), also the Name of flp and
        /// lblShelf.
        /// </summary>
        public string sShelfID;

        public FlowLayoutPanel flp;

        public Label lblShelf;

        private string sShelfUserName;

        private int iTabWidth;

        private frmMainForm2 frmMain;

        private Shelfs shelfs;

        private TextBox tbShelfName;

        private Label lblBack;

        private Label lblMid;

        private Label lblNext;

        private ToolTip ttBinder;

        /// <summary>
        /// Index in flp.Controls of the first element shown. Elements before it are hidden, which
        /// is how the back and next pieces scroll a shelf that is wider than the tab.
        /// </summary>
        private int iFirstVisible = 0;

        /// <summary>
        /// ELEM_TYPE of a divider row in PRZEKLADKI, also kept in the divider label's Tag.
        /// Binders are "B" in BINDERS.
        /// </summary>
        private const string SPACER_TYPE = "P";

        private VerticalLabel vlLastClicked = null;

        private DateTime dtLastClick = DateTime.MinValue;

        private const int BINDER_WIDTH = 46;

        private const int BINDER_HEIGHT = 138;

        private const int SPACER_WIDTH = 14;

        private delegate void RefreshInvoke();

        public Shelf(frmMainForm2 frmMain, Shelfs shelfs, int iShelfPosition, FlowLayoutPanel flp, Label lblShelf, string sShelfID, string sShelfUserName, int iTabWidth)
        {
            this.frmMain = frmMain;
            this.shelfs = shelfs;
            this.iShelfPosition = iShelfPosition;
            this.flp = flp;
            this.lblShelf = lblShelf;
            this.sShelfID = sShelfID;
            this.sShelfUserName = sShelfUserName;
            this.iTabWidth = iTabWidth;

            ttBinder = new ToolTip();

            InitializeFlowPanel();
            InitializeShelfLabel();
        }

        /// <summary>
        /// Used for a shelf that another user added (Shelfs.AddShelfFromThread): the panel and the
        /// label are made here and the binders are loaded at once.
        /// </summary>
        public Shelf(frmMainForm2 frmMain, Shelfs shelfs, int iShelfPosition, string sShelfID, string sShelfUserName, int iTabWidth)
            : this(frmMain, shelfs, iShelfPosition, new FlowLayoutPanel(), new Label(), sShelfID, sShelfUserName, iTabWidth)
        {
            LoadBinders();
        }

        #region Controls

        private void InitializeFlowPanel()
        {
            flp.Name = sShelfID;
            flp.Margin = new Padding(0);
            flp.Padding = new Padding(10, 0, 10, 0);
            flp.WrapContents = false;
            flp.AutoScroll = false;
            flp.RightToLeft = Program.rightLeft;
            flp.Size = new Size(iTabWidth, 160);
            flp.Resize += flp_Resize;
        }

        private void InitializeShelfLabel()
        {
            lblShelf.Name = sShelfID;
            lblShelf.Text = "   " + sShelfUserName;
            lblShelf.Image = Personal_Archive.Properties.Resources.shelf_fat46_61_92;
            lblShelf.ImageAlign = ContentAlignment.MiddleRight;
            lblShelf.BackColor = Color.FromArgb(46, 61, 92);
            lblShelf.ForeColor = Color.White;
            lblShelf.Font = new Font("Tahoma", 9, FontStyle.Regular);
            lblShelf.TextAlign = ContentAlignment.MiddleLeft;
            lblShelf.RightToLeft = Program.rightLeft;
            lblShelf.Margin = new Padding(0);
            lblShelf.Padding = new Padding(0);
            lblShelf.Size = new Size(iTabWidth, 23);

            // [0] rename box, over the name end of the label (see Shelfs.SelectShelf).
            tbShelfName = new TextBox();
            tbShelfName.Visible = false;
            tbShelfName.MaxLength = 64;
            tbShelfName.BorderStyle = BorderStyle.FixedSingle;
            tbShelfName.Font = new Font("Tahoma", 9, FontStyle.Regular);
            tbShelfName.Size = new Size(180, 21);
            tbShelfName.KeyDown += tbShelfName_KeyDown;
            tbShelfName.Leave += tbShelfName_Leave;
            lblShelf.Controls.Add(tbShelfName);

            // [1] back, [2] middle, [3] next
            lblBack = CreateShelfButton(Personal_Archive.Properties.Resources.shelf_back_off);
            lblBack.Click += lblBack_Click;
            lblShelf.Controls.Add(lblBack);

            lblMid = CreateShelfButton(Personal_Archive.Properties.Resources.shelf_mid_off);
            lblMid.Cursor = Cursors.Default;
            lblShelf.Controls.Add(lblMid);

            lblNext = CreateShelfButton(Personal_Archive.Properties.Resources.shelf_next_off);
            lblNext.Click += lblNext_Click;
            lblShelf.Controls.Add(lblNext);

            lblShelf.Resize += lblShelf_Resize;
            PlaceShelfControls();
        }

        private Label CreateShelfButton(Image image)
        {
            Label lbl = new Label();
            lbl.Image = image;
            lbl.ImageAlign = ContentAlignment.MiddleCenter;
            lbl.BackColor = Color.Transparent;
            lbl.Margin = new Padding(0);
            lbl.Size = new Size(21, 15);
            lbl.Cursor = Cursors.Hand;
            return lbl;
        }

        /// <summary>
        /// The name (and its rename box) sits at the reading start of the bar, the back, middle
        /// and next pieces at its far end.
        /// </summary>
        private void PlaceShelfControls()
        {
            int iWidth = lblShelf.Width;
            if (Program.rightLeft == RightToLeft.Yes)
            {
                tbShelfName.Location = new Point(iWidth - tbShelfName.Width - 10, 1);
                lblNext.Location = new Point(8, 4);
                lblMid.Location = new Point(30, 4);
                lblBack.Location = new Point(52, 4);
            }
            else
            {
                tbShelfName.Location = new Point(10, 1);
                lblBack.Location = new Point(iWidth - 74, 4);
                lblMid.Location = new Point(iWidth - 52, 4);
                lblNext.Location = new Point(iWidth - 30, 4);
            }
        }

        private void lblShelf_Resize(object sender, EventArgs e)
        {
            PlaceShelfControls();
        }

        private void flp_Resize(object sender, EventArgs e)
        {
            UpdateScroll();
        }

        public void ResizeShelf(int iWidth)
        {
            iTabWidth = iWidth;
            flp.Size = new Size(iWidth, flp.Height);
            if (lblShelf.Dock == DockStyle.None)
            {
                lblShelf.Size = new Size(iWidth, lblShelf.Height);
            }
            PlaceShelfControls();
            UpdateScroll();
        }

        public void LoadLang()
        {
            foreach (Control c in flp.Controls)
            {
                VerticalLabel vl = c as VerticalLabel;
                if (vl != null && !IsSpacer(vl))
                {
                    ttBinder.SetToolTip(vl, DataLang.SelectLang("Binder", "Binder") + ": " + vl.sFullText);
                }
            }
        }

        #endregion

        #region Binders

        /// <summary>
        /// Reads the shelf's binders (BINDERS) and dividers (PRZEKLADKI) and shows them in
        /// POSITION_S order. A binder on this shelf that was selected is forgotten, because its
        /// label is replaced.
        /// </summary>
        public void LoadBinders()
        {
            if (vlBinderSelected != null && vlBinderSelected.sShelfID == sShelfID)
            {
                ClearSelection();
            }

            List<VerticalLabel> lstElements = new List<VerticalLabel>();
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            try
            {
                DataTable dtBinders = SelectParam(db, "SELECT NAME, ICONFILE, USERNAME, POSITION_S FROM BINDERS WHERE SHELF_ID = @SHELF_ID", null,
                    new FbParameter("@SHELF_ID", sShelfID));
                foreach (DataRow row in dtBinders.Rows)
                {
                    VerticalLabel vl = CreateBinderLabel(row[0].ToString(), row[1].ToString(), row[2].ToString());
                    vl.iPositionOnShelf = ToInt(row[3]);
                    lstElements.Add(vl);
                }

                DataTable dtSpacers = SelectParam(db, "SELECT NAME, POSITION_S FROM PRZEKLADKI WHERE SHELF_ID = @SHELF_ID", null,
                    new FbParameter("@SHELF_ID", sShelfID));
                foreach (DataRow row in dtSpacers.Rows)
                {
                    VerticalLabel vl = CreateSpacerLabel(row[0].ToString());
                    vl.iPositionOnShelf = ToInt(row[1]);
                    lstElements.Add(vl);
                }
            }
            catch (Exception e)
            {
                LogManager.Write(e);
            }
            finally
            {
                db.Dispose();
                db = null;
            }

            flp.SuspendLayout();
            flp.Controls.Clear();
            // OrderBy is stable, so on equal positions binders stay before dividers.
            foreach (VerticalLabel vl in lstElements.OrderBy(v => v.iPositionOnShelf))
            {
                flp.Controls.Add(vl);
            }
            flp.ResumeLayout();

            iFirstVisible = 0;
            SetBinderEnabled();
            UpdateScroll();
        }

        private VerticalLabel CreateBinderLabel(string sName, string sIcon, string sUserName)
        {
            VerticalLabel vl = new VerticalLabel();
            vl.Name = sName;
            vl.Tag = "B";
            vl.sShelfID = sShelfID;
            vl.iShelfPosition = iShelfPosition;
            vl.Font = new Font("Tahoma", 9, FontStyle.Regular);
            vl.BackgroundImageLayout = ImageLayout.Stretch;
            SetBinderData(vl, sIcon, sUserName);
            SetBinderLook(vl, false);

            vl.MouseDown += vlBinder_MouseDown;
            return vl;
        }

        private VerticalLabel CreateSpacerLabel(string sName)
        {
            VerticalLabel vl = new VerticalLabel();
            vl.Name = sName;
            vl.Tag = SPACER_TYPE;
            vl.sShelfID = sShelfID;
            vl.iShelfPosition = iShelfPosition;
            vl.sIcon = "";
            vl.sFullText = "";
            vl.Text = "";
            vl.BackColor = Color.FromArgb(46, 61, 92);
            SetBinderLook(vl, false);

            vl.MouseDown += vlBinder_MouseDown;
            return vl;
        }

        /// <summary>
        /// Sets icon and name of a binder label. The shown text is cut to the binder's height; the
        /// full name stays in sFullText and the tooltip.
        /// </summary>
        private void SetBinderData(VerticalLabel vl, string sIcon, string sUserName)
        {
            vl.sIcon = sIcon;
            vl.sFullText = sUserName;
            vl.BackgroundImage = GetBinderImage(sIcon);
            vl.BackColor = GetBinderColor(sIcon);
            if (sIcon == "segWhi" || sIcon == "segYel" || sIcon == "segLgr")
            {
                vl.ForeColor = Color.FromArgb(46, 61, 92);
            }
            else
            {
                vl.ForeColor = Color.White;
            }

            string sText = sUserName ?? "";
            if (TextRenderer.MeasureText(sText, vl.Font).Width > BINDER_HEIGHT - 20)
            {
                while (sText.Length > 0 && TextRenderer.MeasureText(sText + "...", vl.Font).Width > BINDER_HEIGHT - 20)
                {
                    sText = sText.Substring(0, sText.Length - 1);
                }
                sText = sText + "...";
            }
            vl.Text = sText;
            ttBinder.SetToolTip(vl, DataLang.SelectLang("Binder", "Binder") + ": " + sUserName);
        }

        /// <summary>
        /// Maps a BINDERS.ICONFILE value (the colour names AddBinder stores) to its image. Unknown
        /// names get the red binder, the default icon of a new binder.
        /// </summary>
        private static Image GetBinderImage(string sIcon)
        {
            switch (sIcon)
            {
                case "segBla": return Personal_Archive.Properties.Resources.segBla;
                case "segBlu": return Personal_Archive.Properties.Resources.segBlu;
                case "segGray":
                case "segGrey": return Personal_Archive.Properties.Resources.segGrey;
                case "segGre": return Personal_Archive.Properties.Resources.segGre;
                case "segLgr": return Personal_Archive.Properties.Resources.segLgr;
                case "segNav": return Personal_Archive.Properties.Resources.segNav;
                case "segOra": return Personal_Archive.Properties.Resources.segOra;
                case "segPin": return Personal_Archive.Properties.Resources.segPin;
                case "segVio": return Personal_Archive.Properties.Resources.segVio;
                case "segWhi": return Personal_Archive.Properties.Resources.segWhi;
                case "segYel": return Personal_Archive.Properties.Resources.segYel;
                default: return Personal_Archive.Properties.Resources.segRed;
            }
        }

        /// <summary>
        /// The colour a binder icon is named after. It is the label's back colour, so the binder
        /// shows its colour behind the icon image too.
        /// </summary>
        private static Color GetBinderColor(string sIcon)
        {
            switch (sIcon)
            {
                case "segBla": return Color.FromArgb(40, 40, 40);
                case "segBlu": return Color.FromArgb(50, 100, 190);
                case "segGray":
                case "segGrey": return Color.FromArgb(128, 128, 128);
                case "segGre": return Color.FromArgb(50, 140, 60);
                case "segLgr": return Color.FromArgb(160, 210, 130);
                case "segNav": return Color.FromArgb(30, 40, 100);
                case "segOra": return Color.FromArgb(235, 130, 30);
                case "segPin": return Color.FromArgb(225, 110, 160);
                case "segVio": return Color.FromArgb(120, 60, 160);
                case "segWhi": return Color.FromArgb(245, 245, 245);
                case "segYel": return Color.FromArgb(240, 215, 60);
                default: return Color.FromArgb(190, 40, 40);
            }
        }

        /// <summary>
        /// A selected element is drawn larger (as in the AddBinder icon picker) with a bold name.
        /// The outer width stays the same, so the other binders do not move.
        /// </summary>
        private static void SetBinderLook(VerticalLabel vl, bool bSelected)
        {
            int iWidth = IsSpacer(vl) ? SPACER_WIDTH : BINDER_WIDTH;
            if (bSelected)
            {
                vl.Size = new Size(iWidth + 4, BINDER_HEIGHT + 7);
                vl.Margin = new Padding(2, 5, 2, 0);
                vl.Font = new Font("Tahoma", 9, FontStyle.Bold);
            }
            else
            {
                vl.Size = new Size(iWidth, BINDER_HEIGHT);
                vl.Margin = new Padding(4, 10, 4, 0);
                vl.Font = new Font("Tahoma", 9, FontStyle.Regular);
            }
        }

        private static bool IsSpacer(VerticalLabel vl)
        {
            return (vl.Tag as string) == SPACER_TYPE;
        }

        private void vlBinder_MouseDown(object sender, MouseEventArgs e)
        {
            VerticalLabel vl = sender as VerticalLabel;
            SelectBinder(vl);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // The double click is worked out here from the two presses: the first press resizes
            // the selected binder, and not every platform then reports the second press as a
            // double click.
            DateTime dtNow = DateTime.Now;
            if (e.Clicks >= 2 || (vl == vlLastClicked && (dtNow - dtLastClick).TotalMilliseconds <= SystemInformation.DoubleClickTime))
            {
                vlLastClicked = null;
                OpenBinder(vl);
            }
            else
            {
                vlLastClicked = vl;
                dtLastClick = dtNow;
            }
        }

        /// <summary>
        /// Opens the binder's documents in a grid tab, as FindDocument and the find dialogs do.
        /// </summary>
        private void OpenBinder(VerticalLabel vl)
        {
            if (vl == null || IsSpacer(vl) || !UserData.IsBinderEnabled(vl.Name))
            {
                return;
            }
            frmMain.LoadTabPage(vl.Name, vl.sFullText, vl.Name, true, "BINDER");
            frmMain.LoadGrid(vl.Name, "BINDERS", "");
        }

        /// <summary>
        /// Selects the shelf first (which drops a binder selected on another shelf), then the
        /// binder, and enables the binder side panel.
        /// </summary>
        private void SelectBinder(VerticalLabel vl)
        {
            shelfs.SelectShelf(lblShelf, "Left", "flow", 300);

            if (vlBinderSelected == vl)
            {
                return;
            }
            if (vlBinderSelected != null)
            {
                SetBinderLook(vlBinderSelected, false);
            }

            vlBinderSelected = vl;
            frmMainForm2.vlBinderSelected = vl;
            frmMainForm2.sBinderSelected = vl.Name;
            SetBinderLook(vl, true);
            vl.Focus();

            frmMain.EnabledRightBinderPanel(true);
        }

        private static void ClearSelection()
        {
            vlBinderSelected = null;
            frmMainForm2.vlBinderSelected = null;
            frmMainForm2.sBinderSelected = "";
        }

        /// <summary>
        /// Called when shelf sShelfName gets selected: a binder selected on another shelf is
        /// unselected, because the binder actions work on the selected shelf's binders. Shelfs
        /// passes "" when the selected shelf is deleted, which drops any selected binder.
        /// </summary>
        public void UnselectBinder(string sShelfName)
        {
            if (vlBinderSelected == null || vlBinderSelected.sShelfID == sShelfName)
            {
                return;
            }
            SetBinderLook(vlBinderSelected, false);
            ClearSelection();
            frmMain.EnabledRightBinderPanel(false);
        }

        public void FindBinder(string sBinderName)
        {
            Control[] aFound = flp.Controls.Find(sBinderName, false);
            if (aFound.Length == 0)
            {
                return;
            }
            VerticalLabel vl = aFound[0] as VerticalLabel;
            if (vl == null)
            {
                return;
            }
            EnsureVisible(vl);
            SelectBinder(vl);
        }

        /// <summary>
        /// In a remote database a binder without a PERMISSION right for the user is shown but
        /// cannot be selected or opened. Dividers are always enabled.
        /// </summary>
        public void SetBinderEnabled()
        {
            if (flp.InvokeRequired)
            {
                flp.Invoke(new RefreshInvoke(SetBinderEnabled));
                return;
            }
            foreach (Control c in flp.Controls)
            {
                VerticalLabel vl = c as VerticalLabel;
                if (vl == null || IsSpacer(vl))
                {
                    continue;
                }
                vl.Enabled = UserData.IsBinderEnabled(vl.Name);
            }
        }

        /// <summary>
        /// Reloads the shelf after other users changed its binders (Refresher.dctShelf). The
        /// selection is kept when the selected binder still exists.
        /// </summary>
        public void RefreshBinder()
        {
            if (flp.InvokeRequired)
            {
                flp.Invoke(new RefreshInvoke(RefreshBinder));
                return;
            }
            string sSelected = null;
            if (vlBinderSelected != null && vlBinderSelected.sShelfID == sShelfID)
            {
                sSelected = vlBinderSelected.Name;
            }
            int iFirst = iFirstVisible;

            LoadBinders();

            iFirstVisible = Math.Min(iFirst, Math.Max(0, flp.Controls.Count - 1));
            UpdateScroll();

            if (sSelected != null)
            {
                Control[] aFound = flp.Controls.Find(sSelected, false);
                if (aFound.Length > 0 && aFound[0].Enabled)
                {
                    vlBinderSelected = (VerticalLabel)aFound[0];
                    frmMainForm2.vlBinderSelected = vlBinderSelected;
                    frmMainForm2.sBinderSelected = sSelected;
                    SetBinderLook(vlBinderSelected, true);
                }
                else
                {
                    frmMain.EnabledRightBinderPanel(false);
                }
            }
        }

        #endregion

        #region Scrolling

        private void lblBack_Click(object sender, EventArgs e)
        {
            if (iFirstVisible > 0)
            {
                iFirstVisible--;
                UpdateScroll();
            }
        }

        private void lblNext_Click(object sender, EventArgs e)
        {
            if (WidthFrom(iFirstVisible, flp.Controls.Count - 1) > flp.ClientSize.Width - flp.Padding.Horizontal)
            {
                iFirstVisible++;
                UpdateScroll();
            }
        }

        private int WidthFrom(int iFrom, int iTo)
        {
            int iWidth = 0;
            for (int i = iFrom; i <= iTo && i < flp.Controls.Count; i++)
            {
                iWidth += flp.Controls[i].Width + flp.Controls[i].Margin.Horizontal;
            }
            return iWidth;
        }

        private void UpdateScroll()
        {
            if (iFirstVisible >= flp.Controls.Count)
            {
                iFirstVisible = Math.Max(0, flp.Controls.Count - 1);
            }
            for (int i = 0; i < flp.Controls.Count; i++)
            {
                flp.Controls[i].Visible = i >= iFirstVisible;
            }
        }

        private void EnsureVisible(Control c)
        {
            int iIndex = flp.Controls.GetChildIndex(c);
            if (iIndex < iFirstVisible)
            {
                iFirstVisible = iIndex;
            }
            while (iFirstVisible < iIndex && WidthFrom(iFirstVisible, iIndex) > flp.ClientSize.Width - flp.Padding.Horizontal)
            {
                iFirstVisible++;
            }
            UpdateScroll();
        }

        #endregion

        #region Binder operations

        private bool CheckBinderSelected()
        {
            if (vlBinderSelected == null)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("Binder", "SelectBinder"), AIMsg.AIMsgButtons.Ok);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds a binder in front of the selected element (it takes the selected element's
        /// position).
        /// </summary>
        public void AddLeftBinder()
        {
            if (!CheckBinderSelected())
            {
                return;
            }
            AddNewBinder(vlBinderSelected.iPositionOnShelf, flp.Controls.GetChildIndex(vlBinderSelected));
        }

        /// <summary>
        /// Adds a binder just after the selected element.
        /// </summary>
        public void AddRightBinder()
        {
            if (!CheckBinderSelected())
            {
                return;
            }
            AddNewBinder(vlBinderSelected.iPositionOnShelf + 1, flp.Controls.GetChildIndex(vlBinderSelected) + 1);
        }

        /// <summary>
        /// AddBinder writes the BINDERS row (moving the later positions on this shelf up by one)
        /// and the binder's columns. The binder is shown only when its row really exists, because
        /// the form closes with OK even after a rolled back save.
        /// </summary>
        private void AddNewBinder(int iPosition, int iIndex)
        {
            AddBinder addBinder = new AddBinder(vlBinderSelected, iPosition);
            addBinder.bEdit = false;
            addBinder.sUserName = DataLang.SelectLang("Binder", "NewBinder");

            if (addBinder.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(addBinder.sName))
            {
                DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                try
                {
                    DataTable dt = SelectParam(db, "SELECT NAME, ICONFILE, USERNAME FROM BINDERS WHERE NAME = @NAME", null,
                        new FbParameter("@NAME", addBinder.sName));
                    if (dt.Rows.Count > 0)
                    {
                        if (DB.sDatabaseLocalization == "Remote")
                        {
                            // Same right as the default binder of a new shelf (Shelfs.AddShelf).
                            db.InsertRow("PERMISSION",
                                new[] { "FOL_BIND_ID", "GROUP_ID", "ACCESSLEVEL", "USERNAME", "ELEMENT_TYPE" },
                                new[] { addBinder.sName, "admingroup", "2", dt.Rows[0][2].ToString(), "BINDERS" });
                            UserData.AddBinder(addBinder.sName);
                        }

                        foreach (Control c in flp.Controls)
                        {
                            VerticalLabel vlOther = c as VerticalLabel;
                            if (vlOther != null && vlOther.iPositionOnShelf >= iPosition)
                            {
                                vlOther.iPositionOnShelf++;
                            }
                        }

                        VerticalLabel vl = CreateBinderLabel(dt.Rows[0][0].ToString(), dt.Rows[0][1].ToString(), dt.Rows[0][2].ToString());
                        vl.iPositionOnShelf = iPosition;
                        flp.Controls.Add(vl);
                        flp.Controls.SetChildIndex(vl, iIndex);
                        SelectBinder(vl);
                        EnsureVisible(vl);
                    }
                }
                catch (Exception e)
                {
                    LogManager.Write(e);
                    AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                }
                finally
                {
                    db.Dispose();
                    db = null;
                }
            }

            addBinder.Dispose();
            addBinder = null;
        }

        /// <summary>
        /// Renames the selected binder or changes its colour through AddBinder in edit mode.
        /// </summary>
        public void EditBinder()
        {
            if (!CheckBinderSelected() || IsSpacer(vlBinderSelected))
            {
                return;
            }
            VerticalLabel vl = vlBinderSelected;

            AddBinder addBinder = new AddBinder(vl, vl.iPositionOnShelf);
            addBinder.bEdit = true;
            addBinder.sName = vl.Name;
            addBinder.sUserName = vl.sFullText;
            addBinder.sIconName = vl.sIcon;

            if (addBinder.ShowDialog() == DialogResult.OK)
            {
                DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                try
                {
                    DataTable dt = SelectParam(db, "SELECT ICONFILE, USERNAME FROM BINDERS WHERE NAME = @NAME", null,
                        new FbParameter("@NAME", vl.Name));
                    if (dt.Rows.Count > 0)
                    {
                        SetBinderData(vl, dt.Rows[0][0].ToString(), dt.Rows[0][1].ToString());
                        SetBinderLook(vl, vl == vlBinderSelected);
                        vl.Invalidate();
                    }
                }
                catch (Exception e)
                {
                    LogManager.Write(e);
                }
                finally
                {
                    db.Dispose();
                    db = null;
                }
            }

            addBinder.Dispose();
            addBinder = null;
        }

        /// <summary>
        /// Puts a divider (a PRZEKLADKI row) just after the selected element. Like the binders,
        /// the later positions on the shelf move up by one. The divider NAME is its ID, as in the
        /// shelf import.
        /// </summary>
        public void AddTab()
        {
            if (!CheckBinderSelected())
            {
                return;
            }
            int iPosition = vlBinderSelected.iPositionOnShelf + 1;
            int iIndex = flp.Controls.GetChildIndex(vlBinderSelected) + 1;
            string sSpacerName = "";

            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            FbTransaction fbTransaction = db.fbConnection.BeginTransaction();
            try
            {
                db.fbCommand.Transaction = fbTransaction;

                DataTable dt = SelectParam(db, "SELECT MAX(ID) FROM PRZEKLADKI", fbTransaction);
                int iMaxId = 0;
                if (dt.Rows.Count > 0)
                {
                    iMaxId = ToInt(dt.Rows[0][0]);
                }
                sSpacerName = (iMaxId + 1).ToString();

                ShiftPositions(db, fbTransaction, iPosition - 1, 1);

                db.InsertRow("PRZEKLADKI",
                             new[] { "SHELF_ID", "ID", "ELEM_TYPE", "NAME", "POSITION_S" },
                             new[] { sShelfID, sSpacerName, SPACER_TYPE, sSpacerName, iPosition.ToString() });

                OperationHistory.AddToHistoryTable(sSpacerName, sShelfID, "ADD_SPACER", db.GetTime().ToString(), fbTransaction);
                fbTransaction.Commit();
            }
            catch (Exception e)
            {
                fbTransaction.Rollback();
                LogManager.Write(e);
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                return;
            }
            finally
            {
                db.Dispose();
                db = null;
            }

            foreach (Control c in flp.Controls)
            {
                VerticalLabel vlOther = c as VerticalLabel;
                if (vlOther != null && vlOther.iPositionOnShelf >= iPosition)
                {
                    vlOther.iPositionOnShelf++;
                }
            }

            VerticalLabel vl = CreateSpacerLabel(sSpacerName);
            vl.iPositionOnShelf = iPosition;
            flp.Controls.Add(vl);
            flp.Controls.SetChildIndex(vl, iIndex);
            UpdateScroll();
        }

        /// <summary>
        /// Deletes the selected divider, or the selected binder with all its documents (from
        /// every table listed in TYPY) and its column rows, after two confirmations. The last
        /// binder of a shelf stays, because new binders are added next to a selected one.
        /// </summary>
        public void DelBinder()
        {
            if (!CheckBinderSelected())
            {
                return;
            }
            VerticalLabel vl = vlBinderSelected;
            bool bSpacer = IsSpacer(vl);

            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            try
            {
                if (!bSpacer)
                {
                    DataTable dtCount = SelectParam(db, "SELECT COUNT(*) FROM BINDERS WHERE SHELF_ID = @SHELF_ID", null,
                        new FbParameter("@SHELF_ID", sShelfID));
                    if (ToInt(dtCount.Rows[0][0]) <= 1)
                    {
                        AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("Binder", "BinderCannotRemoveLast"), AIMsg.AIMsgButtons.Ok);
                        return;
                    }

                    if (AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("Binder", "BinderRemove"), AIMsg.AIMsgButtons.YesNo) == DialogResult.No)
                        return;

                    if (AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("Binder", "BinderRemoveStart"), AIMsg.AIMsgButtons.YesNo) == DialogResult.No)
                        return;
                }

                DataTable dtTypes = bSpacer ? null : SelectParam(db, "SELECT NAME FROM TYPY", null);

                FbTransaction fbTransaction = db.fbConnection.BeginTransaction();
                try
                {
                    db.fbCommand.Transaction = fbTransaction;
                    if (bSpacer)
                    {
                        ExecParam(db, "DELETE FROM PRZEKLADKI WHERE NAME = @NAME AND SHELF_ID = @SHELF_ID", fbTransaction,
                            new FbParameter("@NAME", vl.Name), new FbParameter("@SHELF_ID", sShelfID));
                        ShiftPositions(db, fbTransaction, vl.iPositionOnShelf, -1);
                        OperationHistory.AddToHistoryTable(vl.Name, sShelfID, "DEL_SPACER", db.GetTime().ToString(), fbTransaction);
                    }
                    else
                    {
                        // As in Shelfs.DeleteShelf, every TYPY table holds documents with a
                        // BINDER column; the table names come from the data.
                        foreach (DataRow row in dtTypes.Rows)
                        {
                            ExecParam(db, "DELETE FROM " + row[0].ToString() + " WHERE BINDER = @BINDER", fbTransaction,
                                new FbParameter("@BINDER", vl.Name));
                        }
                        ExecParam(db, "DELETE FROM TYPE_FIELD WHERE NAME = @NAME", fbTransaction, new FbParameter("@NAME", vl.Name));
                        ExecParam(db, "DELETE FROM BINDERS WHERE NAME = @NAME", fbTransaction, new FbParameter("@NAME", vl.Name));
                        ShiftPositions(db, fbTransaction, vl.iPositionOnShelf, -1);
                        OperationHistory.AddToHistoryTable(vl.Name, sShelfID, "DELBINDER", db.GetTime().ToString(), fbTransaction);
                    }
                    fbTransaction.Commit();
                }
                catch (Exception e)
                {
                    fbTransaction.Rollback();
                    LogManager.Write(e);
                    AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                    return;
                }
            }
            finally
            {
                db.Dispose();
                db = null;
            }

            if (!bSpacer)
            {
                frmMain.RemoveCloseTab(vl.Name);
            }

            int iDeleted = vl.iPositionOnShelf;
            flp.Controls.Remove(vl);
            foreach (Control c in flp.Controls)
            {
                VerticalLabel vlOther = c as VerticalLabel;
                if (vlOther != null && vlOther.iPositionOnShelf > iDeleted)
                {
                    vlOther.iPositionOnShelf--;
                }
            }
            vl.Dispose();

            ClearSelection();
            frmMain.EnabledRightBinderPanel(false);
            UpdateScroll();
        }

        public void MoveLeftBinder()
        {
            MoveBinder(-1);
        }

        public void MoveRightBinder()
        {
            MoveBinder(1);
        }

        /// <summary>
        /// Swaps the selected element with its neighbour (iStep -1 left, +1 right) on screen and
        /// swaps their POSITION_S values in the database.
        /// </summary>
        private void MoveBinder(int iStep)
        {
            if (!CheckBinderSelected() || !UserData.CheckIfUserHasPrivilegesToMoveBinders())
            {
                return;
            }
            VerticalLabel vl = vlBinderSelected;
            int iIndex = flp.Controls.GetChildIndex(vl);
            int iOther = iIndex + iStep;
            if (iOther < 0 || iOther >= flp.Controls.Count)
            {
                return;
            }
            VerticalLabel vlOther = (VerticalLabel)flp.Controls[iOther];

            int iPosition = vl.iPositionOnShelf;
            int iPositionOther = vlOther.iPositionOnShelf;
            if (iPosition == iPositionOther)
            {
                // Equal stored positions would give no order; the moved element takes the next
                // number in the direction of the move.
                iPositionOther = iPosition + iStep;
            }

            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            FbTransaction fbTransaction = db.fbConnection.BeginTransaction();
            try
            {
                db.fbCommand.Transaction = fbTransaction;
                UpdatePosition(db, fbTransaction, vl, iPositionOther);
                UpdatePosition(db, fbTransaction, vlOther, iPosition);
                OperationHistory.AddToHistoryTable(sShelfID, "CHANGE_POSITION", db.GetTime().ToString(), fbTransaction);
                fbTransaction.Commit();
            }
            catch (Exception e)
            {
                fbTransaction.Rollback();
                LogManager.Write(e);
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                return;
            }
            finally
            {
                db.Dispose();
                db = null;
            }

            vl.iPositionOnShelf = iPositionOther;
            vlOther.iPositionOnShelf = iPosition;
            flp.Controls.SetChildIndex(vl, iOther);
            EnsureVisible(vl);
        }

        private void UpdatePosition(DataBase db, FbTransaction fbTransaction, VerticalLabel vl, int iPosition)
        {
            string sTable = IsSpacer(vl) ? "PRZEKLADKI" : "BINDERS";
            ExecParam(db, "UPDATE " + sTable + " SET POSITION_S = @POSITION_S WHERE NAME = @NAME AND SHELF_ID = @SHELF_ID", fbTransaction,
                new FbParameter("@POSITION_S", iPosition),
                new FbParameter("@NAME", vl.Name),
                new FbParameter("@SHELF_ID", sShelfID));
        }

        /// <summary>
        /// Binders and dividers share one position sequence per shelf: every element of this
        /// shelf with POSITION_S greater than iAbove moves by iShift.
        /// </summary>
        private void ShiftPositions(DataBase db, FbTransaction fbTransaction, int iAbove, int iShift)
        {
            foreach (string sTable in new[] { "BINDERS", "PRZEKLADKI" })
            {
                ExecParam(db, "UPDATE " + sTable + " SET POSITION_S = POSITION_S + @SHIFT WHERE SHELF_ID = @SHELF_ID AND POSITION_S > @ABOVE", fbTransaction,
                    new FbParameter("@SHIFT", iShift),
                    new FbParameter("@SHELF_ID", sShelfID),
                    new FbParameter("@ABOVE", iAbove));
            }
        }

        #endregion

        #region Shelf rename

        /// <summary>
        /// Shows the rename box over the shelf name. Enter or leaving the box saves, Escape
        /// cancels.
        /// </summary>
        public void EditShelf()
        {
            Shelfs.bEditMode = true;
            tbShelfName.Text = sShelfUserName;
            tbShelfName.Visible = true;
            tbShelfName.BringToFront();
            tbShelfName.Focus();
            tbShelfName.SelectAll();
        }

        private void tbShelfName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                SaveShelfName();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                Shelfs.bEditMode = false;
                tbShelfName.Visible = false;
                lblShelf.Focus();
            }
        }

        private void tbShelfName_Leave(object sender, EventArgs e)
        {
            if (Shelfs.bEditMode)
            {
                SaveShelfName();
            }
        }

        /// <summary>
        /// Writes the new USERNAME of the shelf. An empty or unchanged name, or one that another
        /// shelf already has (Shelfs.CheckShelfExist warns), changes nothing.
        /// </summary>
        private void SaveShelfName()
        {
            // Cleared before hiding the box, because hiding the focused box raises Leave again.
            Shelfs.bEditMode = false;
            string sNewName = tbShelfName.Text.Trim();
            tbShelfName.Visible = false;

            if (sNewName == "" || sNewName == sShelfUserName)
            {
                return;
            }
            if (!Shelfs.CheckShelfExist(sNewName))
            {
                return;
            }

            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            try
            {
                ExecParam(db, "UPDATE SHELF_TABLE SET USERNAME = @USERNAME WHERE NAME = @NAME", null,
                    new FbParameter("@USERNAME", sNewName), new FbParameter("@NAME", sShelfID));
                OperationHistory.AddToHistoryTable(sShelfID, "EDITSHELF", db.GetTime().ToString());

                sShelfUserName = sNewName;
                lblShelf.Text = "   " + sNewName;
            }
            catch (Exception e)
            {
                LogManager.Write(e);
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
            }
            finally
            {
                db.Dispose();
                db = null;
            }
        }

        #endregion

        #region SQL

        private static DataTable SelectParam(DataBase db, string sQuery, FbTransaction fbTransaction, params FbParameter[] aParameters)
        {
            DataTable dt = new DataTable();
            using (FbCommand fbCmd = new FbCommand(sQuery, db.fbConnection))
            {
                if (fbTransaction != null)
                {
                    fbCmd.Transaction = fbTransaction;
                }
                foreach (FbParameter p in aParameters)
                {
                    fbCmd.Parameters.Add(p);
                }
                using (FbDataAdapter fbAdapter = new FbDataAdapter(fbCmd))
                {
                    fbAdapter.Fill(dt);
                }
            }
            return dt;
        }

        private static int ExecParam(DataBase db, string sQuery, FbTransaction fbTransaction, params FbParameter[] aParameters)
        {
            using (FbCommand fbCmd = new FbCommand(sQuery, db.fbConnection))
            {
                if (fbTransaction != null)
                {
                    fbCmd.Transaction = fbTransaction;
                }
                foreach (FbParameter p in aParameters)
                {
                    fbCmd.Parameters.Add(p);
                }
                return fbCmd.ExecuteNonQuery();
            }
        }

        private static int ToInt(object oValue)
        {
            int iValue;
            if (oValue == null || oValue == DBNull.Value || !int.TryParse(oValue.ToString(), out iValue))
            {
                return 0;
            }
            return iValue;
        }

        #endregion
    }
}
