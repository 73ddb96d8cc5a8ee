/*
 * Shows the saved filters as a grid of clickable tiles and keeps that grid in step with the
 * FILTERS table of the document database. LoadAutoFilters and AddFilterPanel build one tile per
 * row: a parent Panel whose Controls[0] is the icon panel named with the filter NAME, Controls[1]
 * the caption label and Controls[2] a hidden rename TextBox. Most handlers rely on that child
 * order. The selected icon panel is kept in panelFilterSelected, and the shared context menu,
 * RenameFilter and DelFilter all act on it. bEditMode stays set while a caption is being edited,
 * and owners are cached by NAME for permission checks. RefreshNow applies the add, edit and delete
 * lists kept by Refresher.
 */
using FirebirdSql.Data.FirebirdClient;
using Personal_Archive.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace renlevik
{
    /// <summary>
    /// klasa panelu filtrów
    /// </summary>
    public class AutoFilters
    {
        /// <summary>
        /// Set by RenameFilter and SelectAutoFilter and cleared by the Escape, Enter and Leave
        /// handlers. While it is true, the hover handlers do not pull focus to the flow panel, so
        /// the rename textbox keeps focus.
        /// </summary>
        bool bEditMode;

        FlowLayoutPanel flpAutoFilters;
        /// <summary>
        /// Holds the icon panel (Controls[0] of a tile), not the tile itself. Its Name is the
        /// filter NAME used as the key for database queries, the owner cache and tabs. It is null
        /// until the first selection.
        /// </summary>
        Panel panelFilterSelected;
        ContextMenuStrip cmsFilter;
        ToolStripMenuItem tsmiFilterRename, tsmiFilterDel;

        frmMainForm2 frmMainForm;

        /// <summary>
        /// Maps filter NAME to OWNER login. SelectAutoFilter and RenameFilter read it with the
        /// indexer, so in a non-local, non-admin session the selected filter must already have an
        /// entry.
        /// </summary>
        Dictionary<string, string> dctAutoFiltersOwners;

        /// <summary>
        /// Tile size. The icon is 115 by 183 and the caption 50 high, so 183 + 50 = 233 is the full
        /// height.
        /// </summary>
        public int iFilterWidth = 175;
        public int iFilterHeight = 233;

        /// <summary>
        /// dodaje do grida zdarzenia
        /// </summary>
        /// <param name="flpAutoFilters">panel z autofiltrami</param>
        public AutoFilters(FlowLayoutPanel flpAutoFilters, frmMainForm2 frmMainForm)
        {
            this.flpAutoFilters = flpAutoFilters;
            this.frmMainForm = frmMainForm;

            // One context menu is built here and shared by all tiles. SelectAutoFilter attaches it
            // only to the currently selected tile.
            InitializeContextMenuStrip();

            flpAutoFilters.Click += flpAutoFilters_Click;
            // Mouse wheel scrolling is handled by ScrollUp and ScrollDown rather than left to the
            // panel.
            flpAutoFilters.MouseWheel += flpAutoFilters_MouseWheel;
            flpAutoFilters.MouseHover += flpAutoFilters_MouseHover;

            dctAutoFiltersOwners = new Dictionary<string, string>();
        }


        #region EVENTS


        /// <summary>
        /// skrolowanie myszką
        /// </summary>
        private void flpAutoFilters_MouseHover(object sender, EventArgs e)
        {
            // Hovering focuses the flow panel so it receives wheel events. This is skipped in edit
            // mode, because taking focus from the textbox would fire its Leave and save the
            // caption early.
            if (!bEditMode)
                flpAutoFilters.Focus();
        }

        /// <summary>
        /// Skrolowanie gridem myszką
        /// </summary>
        private void flpAutoFilters_MouseWheel(object sender, MouseEventArgs e)
        {
            // Delta is negative when the wheel is rolled toward the user, and the magnitude is
            // passed on, e.g. -120 becomes ScrollDown(120).
            if (e.Delta < 0)
                ScrollDown(e.Delta * -1);
            else
                ScrollUp(e.Delta);
        }

        /// <summary>
        /// odebranie focusa edycji nazw folderów
        /// </summary>
        private void flpAutoFilters_Click(object sender, EventArgs e)
        {
            // Taking focus here moves it away from an open rename textbox, whose Leave handler
            // then commits the edit.
            flpAutoFilters.Focus();
        }

        /// <summary>
        /// ładuje nazwy elementów kontekstowych
        /// </summary>
        public void LoadLang()
        {
            // Called at the end of InitializeContextMenuStrip, after both items exist, and can be
            // called again to relabel them.
            tsmiFilterRename.Text = DataLang.SelectLang("AutoFiltersRP", "lblRenameFilter");
            tsmiFilterDel.Text = DataLang.SelectLang("AutoFiltersRP", "lblDelFilter");
        }


        #region CONTEXT MENU STRIP

        /// <summary>
        /// inicjalizuje content menu
        /// </summary>
        private void InitializeContextMenuStrip()
        {
            // inicjalizacja content menu
            cmsFilter = new ContextMenuStrip();
            // Text direction follows the program-wide setting, and the matching background image
            // is chosen below.
            cmsFilter.RightToLeft = Program.rightLeft;
            cmsFilter.BackColor = Color.FromArgb(46, 61, 92);
            cmsFilter.LayoutStyle = ToolStripLayoutStyle.Table;
            cmsFilter.RenderMode = ToolStripRenderMode.System;

            // inicjalizacja tła content menu
            if (Program.rightLeft == RightToLeft.Yes)
                cmsFilter.BackgroundImage = Resources.contextMenuLongerRTLFilters;
            else
                cmsFilter.BackgroundImage = Resources.contextMenuLonger;

            cmsFilter.BackgroundImageLayout = ImageLayout.Tile;

            // inicjalizacja opcji content menu
            tsmiFilterRename = new ToolStripMenuItem();
            tsmiFilterRename.Image = Resources.icoFileName;
            tsmiFilterRename.Click += tsmiFilterRename_Click;
            // White text stands out against the dark menu background.
            SetForeColor(tsmiFilterRename);

            tsmiFilterDel = new ToolStripMenuItem();
            tsmiFilterDel.Image = Resources.icoFileDel;
            tsmiFilterDel.Click += tsmiFilterDel_Click;
            SetForeColor(tsmiFilterDel);

            // dodaje opcje do content menu
            cmsFilter.Items.AddRange(new ToolStripItem[] 
            { 
                tsmiFilterRename, 
                tsmiFilterDel 
            });

            // ładowanie języka content menu
            LoadLang();
        }

        /// <summary>
        /// ustawia kolor opcji
        /// </summary>
        /// <param name="tsmi">opcja content menu</param>
        private void SetForeColor(ToolStripMenuItem tsmi)
        {
            tsmi.ForeColor = Color.White;
        }

        /// <summary>
        /// usuwa filtr
        /// </summary>
        private void tsmiFilterDel_Click(object sender, EventArgs e)
        {
            DelFilter();
        }

        /// <summary>
        /// zmienia nazwę filtra
        /// </summary>
        private void tsmiFilterRename_Click(object sender, EventArgs e)
        {
            RenameFilter();
        }

        #endregion


        #endregion


        #region KLASA PANELI FILTRÓW


        /// <summary>
        /// ładuje panele filtrów znajdujące się w bazie danych
        /// </summary>
        public void LoadAutoFilters()
        {
            // Tiles and the owner cache are both cleared, so a reload does not produce duplicate
            // tiles or keys.
            flpAutoFilters.Controls.Clear();
            dctAutoFiltersOwners.Clear();

            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // The columns are read by position below: 0 is NAME, 3 is USERNAME and 4 is OWNER.
            // Reordering this list changes which values are used.
            db.SelectRows("NAME, TYPE_FILTER, DOCUMENT_FILTER, USERNAME, OWNER", "FILTERS");
            foreach (DataRow dr in db.dtTable.Rows)
            {

                // NAME becomes the control key and USERNAME the visible caption.
                AddFilterPanel(dr[0].ToString(), dr[3].ToString());
                try
                {
                    // Add throws on a duplicate NAME. The empty catch keeps the first owner and
                    // continues loading.
                    dctAutoFiltersOwners.Add(dr[0].ToString(), dr[4].ToString());
                }
                catch { }
            }
        }

        /// <summary>
        /// Dodaje panel filtra
        /// </summary>
        /// <param name="sFilterName">nazwa filtra</param>
        public void AddFilterPanel(string sFilterName, string sFilterUsername)
        {
            // inicjlizuje panel rodzic
            Panel panelParent = new Panel();
            panelParent.Size = new Size(iFilterWidth,
                iFilterHeight);
            panelParent.Margin = new Padding(10);
            // The horizontal padding centres the 115-wide icon, e.g. (175 - 115) / 2 = 30 on each
            // side.
            panelParent.Padding = new Padding((iFilterWidth - 115) / 2, 3,
                (iFilterWidth - 115) / 2, 3);
            // The "Parent" suffix lets SelectFilter and EditAutoFilterFromThread find a tile
            // through Controls[name + "Parent"].
            panelParent.Name = sFilterName + "Parent";
            panelParent.MouseHover += panelFilter_MouseHover;

            // inicjalizuje panel zawierający ikonę filtra
            Panel panelIco = new Panel();
            panelIco.BackgroundImage = Resources.digital115x183;
            // The tag records which image is currently set on the icon.
            panelIco.BackgroundImage.Tag = "digital115x183";
            panelIco.BackgroundImageLayout = ImageLayout.Center;
            panelIco.Size = new Size(115, 183);
            panelIco.Location = new Point((iFilterWidth - 115) / 2, 0);
            panelIco.MouseHover += panelFilter_MouseHover;
            // Added first, so the icon panel is Controls[0]. The order of the three Add calls
            // fixes the indices 0, 1 and 2 that the other methods use.
            panelParent.Controls.Add(panelIco);
            panelIco.DoubleClick += panelFilterIco_DoubleClick;
            panelIco.MouseDown += panelFilterIco_MouseDown;
            // The icon panel carries the filter NAME, and every lookup and query starts from this
            // name.
            panelIco.Name = sFilterName;

            // inicjalizuje opis filtra
            Label lblText = new Label();
            // The caption shows USERNAME, the user-editable name, not NAME.
            lblText.Text = sFilterUsername;
            lblText.Font = new Font("Tahoma", 12);
            lblText.AutoSize = false;
            lblText.Size = new Size(iFilterWidth, 50);
            lblText.TextAlign = ContentAlignment.MiddleCenter;
            // y = 183 places the label directly under the 183-high icon.
            lblText.Location = new Point(0, 183);
            lblText.MouseDown += lblFilterText_MouseDown;
            lblText.MouseHover += lblFolderText_MouseHover;
            // The caption label becomes Controls[1].
            panelParent.Controls.Add(lblText);

            // inicjalizuje pole texbox do edycji(edytuje opis filtra)
            TextBox tbEdit = new TextBox();
            tbEdit.Font = new Font("Tahoma", 12);
            tbEdit.AutoSize = false;
            tbEdit.Size = new Size(iFilterWidth, 50);
            // The textbox has the same bounds as the label and starts hidden. RenameFilter swaps
            // the two.
            tbEdit.Visible = false;
            tbEdit.Location = new Point(0, 183);
            tbEdit.KeyDown += tbEdit_KeyDown;
            tbEdit.Leave += tbEdit_Leave;
            // The textbox is named with the filter NAME so its KeyDown and Leave handlers know
            // which row to update.
            tbEdit.Name = sFilterName;
            // The rename textbox becomes Controls[2].
            panelParent.Controls.Add(tbEdit);

            lblText.Location = new Point(0, 183);

            // AddFilterPanel is also reached from RefreshNow through AddAutoFilterFromThread. Only
            // the final insertion into the flow panel is marshalled to the panel's thread.
            if (flpAutoFilters.InvokeRequired)
                flpAutoFilters.Invoke(new AddControlInvoke(AddControlMethod), panelParent);
            else
                flpAutoFilters.Controls.Add(panelParent);
        }

        private delegate void AddControlInvoke(Control c);
        private void AddControlMethod(Control c)
        {
            flpAutoFilters.Controls.Add(c);
        }

        /// <summary>
        /// zaznacza filtr po kliknięciu w jego opis
        /// </summary>
        private void lblFilterText_MouseDown(object sender, MouseEventArgs e)
        {
            flpAutoFilters.Focus();

            Label label = sender as Label;
            // The label's parent is the tile, and Controls[0] is its icon panel, so selection
            // always works with the icon panel.
            Panel parent = (Panel)label.Parent.Controls[0];

            // With iEdit 0, a left click on the caption of a tile that is already selected starts
            // renaming. A right click only selects. Other buttons do nothing.
            if (e.Button == MouseButtons.Left)
                SelectAutoFilter(parent, 0, "Left");
            else if (e.Button == MouseButtons.Right)
                SelectAutoFilter(parent, 0, "Right");
        }


        #region EDYCJA NAZWY FILTRÓW


        /// <summary>
        /// usuwa możliwość edycji
        /// </summary>
        private void tbEdit_Leave(object sender, EventArgs e)
        {
            if (bEditMode)
            {
                // Only commits while edit mode is still on, so a Leave that arrives after Escape
                // has cleared the flag does not save the discarded text.
                TextBox tb = sender as TextBox;
                // The database is updated first, then the label is shown again with the new text.
                EditFilterName(tb.Name, tb.Text);

                // chowa textbox
                tb.Visible = false;

                // odkrywa label
                tb.Parent.Controls[1].Visible = true;

                // zmienia nazwę na takie jak w textboxie (czyli wprowadzone przez użytkownika)
                tb.Parent.Controls[1].Text = tb.Text;

                bEditMode = false;
            }
        }

        /// <summary>
        /// włącza oraz wyłącza tryb edycji zależnie od tego czy wciśnięto Esc czy Enter
        /// </summary>
        private void tbEdit_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox tb = sender as TextBox;
            // jeżeli wciśnięto esc
            if (e.KeyValue == (int)Keys.Escape)
            {
                // Escape discards the edit. The label is shown again without its text being
                // touched, so the old caption stays.
                bEditMode = false;
                tb.Visible = false;
                tb.Parent.Controls[1].Visible = true;
            }
            // jeżeli wciśnięto enter
            else if (e.KeyValue == (int)Keys.Enter)
            {
                // Enter commits the same way the Leave handler does.
                EditFilterName(tb.Name, tb.Text);

                // chowa textbox
                tb.Visible = false;

                // odkrywa label
                tb.Parent.Controls[1].Visible = true;

                // zmienia nazwę na takie jak w textboxie (czyli wprowadzone przez użytkownika)
                tb.Parent.Controls[1].Text = tb.Text;

                bEditMode = false;
            }
        }

        /// <summary>
        /// zapisuje nową nazwę filtra
        /// </summary>
        /// <param name="sFilterName">nazwa filtra</param>
        /// <param name="sFilterUsername">nazwa edytowana przez użytkownika</param>
        private void EditFilterName(string sFilterName, string sFilterUsername)
        {
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // Only USERNAME changes, while NAME stays the key, so the control names and owner
            // cache remain valid. Single quotes are doubled for the SQL literal, e.g. O'Neil
            // becomes 'O''Neil'.
            db.UpdateTable("FILTERS", "USERNAME", sFilterUsername, "NAME='" + sFilterName.Replace("'", "''") + "'");

            // Records the edit in the history table with the time returned by db.GetTime.
            OperationHistory.AddToHistoryTable(sFilterName, "EDITREPORT", db.GetTime().ToString());

            db.Dispose();
            db = null;
        }


        #endregion

        /// <summary>
        /// skrolowanie panelem
        /// </summary>
        private void lblFolderText_MouseHover(object sender, EventArgs e)
        {
            // Same focus rule as the other hover handlers: no focus grab while a caption is being
            // edited.
            if (!bEditMode)
                flpAutoFilters.Focus();
        }

        #region DWUKLIK W IKONĘ FILTRA

        /// <summary>
        /// zaznacza filtr po kliknięciu w ikonę
        /// </summary>
        private void panelFilterIco_MouseDown(object sender, MouseEventArgs e)
        {
            flpAutoFilters.Focus();

            Panel panel = sender as Panel;
            // iEdit 1 means a mouse down on the icon of the tile that is already selected never
            // starts renaming.
            SelectAutoFilter(panel, 1, "Left");
        }

        /// <summary>
        /// zaznacza aktywny panel
        /// </summary>
        /// <param name="panel">panel</param>
        /// <param name="iEdit">czy włączona edycja w kontenerze</param>
        private void SelectAutoFilter(Panel panel, int iEdit, string sButton)
        {
            // zaznacza nowe wybrane
            Panel panelOld = panelFilterSelected;
            // jeżeli kliknęło w ten sam panel
            if (panelFilterSelected == panel)
            {
                // jeżeli edycja włączona
                if (iEdit == 0 && sButton == "Left")
                {
                    // Editing is allowed for a local database, the admin login, or the cached
                    // owner of the filter.
                    if (DB.sDatabaseLocalization == "Local" || UserData.sUserLogin == "admin" ||
                        dctAutoFiltersOwners[panel.Name] == UserData.sUserLogin)
                    {
                        // RenameFilter repeats this same permission check, so both calls take its
                        // edit branch. Each call hides the label, shows the textbox, copies the
                        // caption into it and selects the text.
                        RenameFilter();
                        RenameFilter();
                        bEditMode = true;
                    }
                }
                return;
            }
            else
            {
                panelFilterSelected = panel;
                // The glow image marks the selected icon.
                panelFilterSelected.BackgroundImage = Resources.digitalGlow115x183;
                // The shared context menu is attached to the selected icon and label, and detached
                // from the old ones below.
                panelFilterSelected.ContextMenuStrip = cmsFilter;

                Panel parentNew = (Panel)panelFilterSelected.Parent;
                Label lblNew = (Label)parentNew.Controls[1];
                lblNew.ContextMenuStrip = cmsFilter;
                lblNew.ForeColor = Color.FromArgb(46, 61, 92);
                lblNew.Font = new Font("Tahoma", 12, FontStyle.Bold);

                // odznacza stare wybrane
                if (panelOld != null)
                {
                    // Restores the previous tile's normal image, regular black caption and no
                    // context menu.
                    Panel parentOld = (Panel)panelOld.Parent;
                    parentOld.Controls[0].BackgroundImage = Resources.digital115x183;
                    parentOld.Controls[0].ContextMenuStrip = null;
                    parentOld.Controls[1].ForeColor = Color.Black;
                    parentOld.Controls[1].Font = new Font("Tahoma", 12, FontStyle.Regular);
                    parentOld.Controls[1].ContextMenuStrip = null;
                }
            }

            // przyciski Dodaj i Edytuj są aktywne
            frmMainForm.EnabledRightAutoFilterPanel(true);
        }

        /// <summary>
        /// uruchamia dany filtr
        /// </summary>
        private void panelFilterIco_DoubleClick(object sender, EventArgs e)
        {
            Panel panelFilterIco = sender as Panel;
            // nazwa filtra
            string sFilterName = panelFilterIco.Parent.Controls[1].Text;
            frmMainForm.LoadTabPage(panelFilterIco.Name, sFilterName, panelFilterIco.Name,
                true, "AUTOFILTER");
            // Loads the grid for this filter by NAME from FILTERS.
            frmMainForm.LoadGrid(panelFilterIco.Name, "FILTERS", "");
        }

        #endregion


        /// <summary>
        /// skrolowanie panelem
        /// </summary>
        private void panelFilter_MouseHover(object sender, EventArgs e)
        {
            if (!bEditMode)
                flpAutoFilters.Focus();
        }

        #endregion


        #region FUNKCJE OBSŁUGUJĄCE AUTOFILTRY

        /// <summary>
        /// dodaje filtr automatyczny
        /// </summary>
        public void AddFilter()
        {
            AddFilter addReport = new AddFilter(this);
            new renlevik.Filters(addReport);
            // Modal dialog. Afterwards, bWrited tells whether a filter was saved.
            addReport.ShowDialog();

            // jeżeli dodano to dodaje panel na gridzie
            if (addReport.bWrited)
            {
                // Only the tile is added here. The owner cache is not updated in this method.
                AddFilterPanel(addReport.sReportName, addReport.sReportUserName);
            }
        }

        /// <summary>
        /// dodaje wpis do słownika właścicieli filtrów
        /// </summary>
        public void AddFilterToOwnerDict(string sFilterName, string sOwner)
        {
            try
            {
                // Duplicate names are ignored and the first owner is kept.
                dctAutoFiltersOwners.Add(sFilterName, sOwner);
            }
            catch { }
        }

        /// <summary>
        /// zmienia nazwę filtra automatycznego
        /// </summary>
        public void RenameFilter()
        {
            // With nothing selected, an information message is shown and the method returns.
            if (panelFilterSelected == null)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("AutoFilters", "SelectAutoFilter"),
                        AIMsg.AIMsgButtons.OkCancel);
                return;
            }

            // jeżeli nie administratora i nie właściciel filtra
            if (DB.sDatabaseLocalization != "Local" && UserData.sUserLogin != "admin" &&
                dctAutoFiltersOwners[panelFilterSelected.Name] != UserData.sUserLogin)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("cmsFilter", "msgCannotEditFilter"),
                            AIMsg.AIMsgButtons.Ok);
            }
            // jeżeli administrator lub właściciel filtra
            else
            {
                // The flag is set before focus moves, so hover handlers do not take focus from the
                // textbox.
                bEditMode = true;

                // odsłania i wysuwa textbox (od edycji)
                Panel panelFilter = (Panel)panelFilterSelected.Parent;
                // Hides the label (Controls[1]), shows the textbox (Controls[2]) and starts it
                // with the current caption.
                panelFilter.Controls[1].Visible = false;
                panelFilter.Controls[2].Visible = true;
                panelFilter.Controls[2].Text = panelFilter.Controls[1].Text;
                TextBox tbEdit = (TextBox)panelFilter.Controls[2];
                // Focus and then SelectAll, so typing replaces the whole caption.
                tbEdit.Focus();

                // zaznacza cały tekst
                tbEdit.SelectAll();

                // ustawia alignment na środek
                tbEdit.TextAlign = HorizontalAlignment.Center;
            }
        }

        /// <summary>
        /// usuwa filtr automatyczny
        /// </summary>
        public void DelFilter()
        {
            // Same guard as RenameFilter when no tile is selected.
            if (panelFilterSelected == null)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("AutoFilters", "SelectAutoFilter"),
                        AIMsg.AIMsgButtons.OkCancel);
                return;
            }

            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            // kontrola czy zezwolić na usunięcie
            bool bAllowDel = true;
            // The ownership check is skipped for admin or a null login. For everyone else the
            // owner is read from the database, not from the cache.
            if (UserData.sUserLogin != null && UserData.sUserLogin != "admin")// na wypadek braku pliku
            {
                int iResult = db.SelectRows("OWNER", "FILTERS", "NAME='" + panelFilterSelected.Name.Replace("'", "''") + "'");
                // If no row matches the NAME, deletion is refused without a message.
                if (iResult <= 0)
                    bAllowDel = false;
                else if (UserData.sUserLogin != db.dtTable.Rows[0].ItemArray[0].ToString())
                {
                    // A user who is not the owner is warned, and deletion stops.
                    AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("toolStripMenuDeleteReport", "msgCannotDeleteReport"),
                               AIMsg.AIMsgButtons.Ok);
                    bAllowDel = false;
                }
            }

            // komunikat
            if (bAllowDel)
            {
                // Final confirmation: answering No cancels.
                if (AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("AutoFilters", "DeleteQuestion"),
                            AIMsg.AIMsgButtons.YesNo) == DialogResult.No)
                    bAllowDel = false;
            }

            // kasowanie
            if (bAllowDel)
            {
                // The delete and the history record share one transaction, so they commit or roll
                // back together.
                FbTransaction ft = db.fbConnection.BeginTransaction();

                try
                {
                    // kasowanie z bazy danych
                    db.fbCommand.Transaction = ft;
                    db.DeleteRows("FILTERS", "NAME ='" + panelFilterSelected.Name.Replace("'", "''") + "'");

                    // dodaje historię
                    OperationHistory.AddToHistoryTable(panelFilterSelected.Name, "DELREPORT", db.GetTime().ToString(), ft);

                    // Guarded removal, so a name missing from the cache is not an error.
                    if (dctAutoFiltersOwners.ContainsKey(panelFilterSelected.Name))
                        dctAutoFiltersOwners.Remove(panelFilterSelected.Name);

                    // zamyka kartę filtra jeżeli otwarta
                    frmMainForm.RemoveCloseTab(panelFilterSelected.Name);

                    // usunięcie panelu filtra
                    Panel panelParent = (Panel)panelFilterSelected.Parent;
                    flpAutoFilters.Controls.Remove(panelParent);

                    // prawe przyciski na wyłączone
                    frmMainForm.EnabledRightAutoFilterPanel(false);

                    ft.Commit();
                }
                catch
                {
                    // Any exception in the block rolls back the transaction and shows a fixed
                    // message.
                    ft.Rollback();
                    AIMsg.Show(AIMsg.AIMsgIcons.Warning, "Nie udało się usunąć autofiltru", AIMsg.AIMsgButtons.Ok);
                }
                finally
                {
                    // Disposal here covers only the path where deletion was attempted.
                    db.Dispose();
                    db = null;
                }
            }
        }

        /// <summary>
        /// wyszukuje filtr
        /// </summary>
        public void FindFilter()
        {
            // Modal search dialog, given this instance.
            FindAutoFilter find = new FindAutoFilter(this);
            find.ShowDialog();
        }

        /// <summary>
        /// zaznacza filtr oraz skrolluje do niego
        /// </summary>
        /// <param name="sName">nazwa filtra</param>
        public void SelectFilter(string sName)
        {
            // sName must be the NAME of a loaded filter. The string indexer of the control
            // collection returns null otherwise.
            Panel parentFilter = (Panel)flpAutoFilters.Controls[sName + "Parent"];

            // skrolluje do wybranego filtra
            int iPosition = parentFilter.Location.Y;
            // Location.Y is compared with the scroll value. For example, Y 500, Value 0, Maximum
            // 2000 sets Value to 733. Y -50 sets Value to 0. A Y between 0 and Value sets Value to
            // Y.
            if (iPosition > flpAutoFilters.VerticalScroll.Value)
            {
                if (iPosition + iFilterHeight < flpAutoFilters.VerticalScroll.Maximum)
                    flpAutoFilters.VerticalScroll.Value = iPosition + iFilterHeight;
            }
            else if (iPosition < 0)
                flpAutoFilters.VerticalScroll.Value = 0;
            else
                flpAutoFilters.VerticalScroll.Value = iPosition;

            // Relayout so the new scroll position takes effect.
            flpAutoFilters.PerformLayout();

            // zaznacza wybrany filtr
            SelectAutoFilter((Panel)parentFilter.Controls[0], 1, "Left");
        }

        #endregion


        #region AKTUALIZACJA ZASOBÓW

        // filtry
        private delegate void DeleteAutoFiltersInvoke(int i);
        /// <summary>
        /// Invoke targets that let the refresh code change controls on the panel's thread.
        /// </summary>
        private void DeleteAutoFiltersMethod(int i)
        {
            flpAutoFilters.Controls.RemoveAt(i);
        }

        private delegate void SetTextInvoke(Control c, string sText);
        private void SetTextMethod(Control c, string sText)
        {
            c.Text = sText;
        }

        /// <summary>
        /// edytuje autofiltry
        /// </summary>
        private void EditAutoFilterFromThread(string sName)
        {
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            db.SelectRows("USERNAME", "FILTERS", "NAME='" + sName.Replace("'", "''") + "'");
            // Assumes the query returns at least one row for this NAME.
            string sUserName = db.dtTable.Rows[0].ItemArray[0].ToString();

            // The caption is Controls[1] of the tile found by NAME.
            Label lblFilterText = (Label)flpAutoFilters.Controls[sName + "Parent"].Controls[1];

            if (lblFilterText.InvokeRequired)
                lblFilterText.Invoke(new SetTextInvoke(SetTextMethod), lblFilterText, sUserName);
            else
                lblFilterText.Text = sUserName;

            db.Dispose();
            db = null;
        }

        /// <summary>
        /// dodaje autofiltr
        /// </summary>
        private void AddAutoFilterFromThread(string sName)
        {
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            db.SelectRows("USERNAME, OWNER", "FILTERS", "NAME='" + sName.Replace("'", "''") + "'");
            string sUserName = db.dtTable.Rows[0].ItemArray[0].ToString();
            // The owner is cached before the tile exists, so permission checks have an entry
            // ready.
            AddFilterToOwnerDict(sName, db.dtTable.Rows[0].ItemArray[1].ToString());
            AddFilterPanel(sName, sUserName);

            db.Dispose();
            db = null;
        }

        /// <summary>
        /// aktualizacja zasobów
        /// </summary>
        public void RefreshNow()
        {
            // dodawanie / usuwanie autofiltrów
            for (int i = flpAutoFilters.Controls.Count - 1; i >= 0; i--)
                if (Refresher.lstDelAutoFilter.Contains(flpAutoFilters.Controls[i].Controls[0].Name))
                {
                    if (flpAutoFilters.InvokeRequired)
                        flpAutoFilters.Invoke(new DeleteAutoFiltersInvoke(DeleteAutoFiltersMethod), i);
                    else
                        flpAutoFilters.Controls.RemoveAt(i);
                }
                else if (Refresher.lstEditAutoFilter.Contains(flpAutoFilters.Controls[i].Controls[0].Name))
                {
                    EditAutoFilterFromThread(flpAutoFilters.Controls[i].Controls[0].Name);
                }
            // Additions run after deletions and edits. These names are not checked against tiles
            // already present.
            for (int i = 0; i < Refresher.lstAddAutoFilter.Count; i++)
                AddAutoFilterFromThread(Refresher.lstAddAutoFilter[i]);
        }

        #endregion


        #region CZYSTKA


        /// <summary>
        /// usuwa wszystkie informacje z klasy, ma na celu ułatwić proces alokacji w pamięci
        /// </summary>
        public void ClearAll()
        {
            // Only the tiles are cleared. The owner cache and panelFilterSelected are left as they
            // are.
            flpAutoFilters.Controls.Clear();

            // prawe przyciski na wyłączone
            frmMainForm.EnabledWholeRightAutoFilterPanel(false);
        }


        #endregion


        #region SKROLOWANIE GRIDA


        /// <summary>
        /// powoduje skrolowanie owego grida w górę
        /// </summary>
        /// <param name="changeAmount">wartość skrolowania</param>
        public void ScrollUp(int changeAmount)
        {
            // wyłapanie wyjątku, nie chciało się sprawdzać tego gdzie indziej
            if (flpAutoFilters == null) return;

            // pobiera aktualną wartość paskla skrolowania
            int iScrollValue = flpAutoFilters.VerticalScroll.Value;

            // jeżeli panel ma prawo skroloować to skroluje
            if (iScrollValue - changeAmount > flpAutoFilters.VerticalScroll.Minimum)
            {
                // The parameter is reused to hold the new scroll value.
                changeAmount = flpAutoFilters.VerticalScroll.Value - changeAmount;
                flpAutoFilters.VerticalScroll.Value = changeAmount;
            }
            // jeżeli nie skroluje do samej góry
            else
            {
                flpAutoFilters.VerticalScroll.Value = flpAutoFilters.VerticalScroll.Minimum;
            }

            // odświerza panel
            flpAutoFilters.PerformLayout();
        }

        /// <summary>
        /// powoduje skrolowanie owego grida w dół
        /// </summary>
        /// <param name="changeAmount">wartość skrolowania</param>
        public void ScrollDown(int changeAmount)
        {
            // pobiera aktualną wartość suwaka
            int iScrollValue = flpAutoFilters.VerticalScroll.Value;

            // jeżeli istnieje szansa na skroolowanie
            if (iScrollValue + changeAmount > flpAutoFilters.VerticalScroll.Minimum)
            {
                // Scrolls only while the target stays below Maximum. For example, Value 1800,
                // change 120 and Maximum 1900 gives 1920, so nothing moves.
                if (iScrollValue + changeAmount < flpAutoFilters.VerticalScroll.Maximum)
                    flpAutoFilters.VerticalScroll.Value += changeAmount;
            }
            // jeżeli nie to tylko do samej góry 
            else
            {
                // Reached only when Value plus change is at or below Minimum.
                flpAutoFilters.VerticalScroll.Value = flpAutoFilters.VerticalScroll.Minimum;
            }

            // odświerza panel
            flpAutoFilters.PerformLayout();
        }

        #endregion


    }
}
