/*
 * Builds a WinForms editor for a saved document filter inside the given AddFilter form. The editor
 * has a header with a name box, a scrollable list of condition rows, and a toolbar with save,
 * add-condition and cancel buttons. Each condition row is a FilterRow whose controls appear step
 * by step: choosing a field fills and places the operator and value controls, and choosing AND/OR
 * adds a second operator and value. On save, the rows become SQL condition text, and one Firebird
 * transaction stores the filter, a history entry, the next filter id and default column rows.
 * frlstFilter and tlpMain.Controls must stay in the same order, because every handler finds its
 * FilterRow by the index of the control's parent panel in tlpMain.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace renlevik
{
    /// <summary>
    /// Class assign to advanced form of search
    /// </summary>
    class Filters
    {
        #region Declaration
        public frmMainForm2 mfMainForm;
        /// <summary>
        /// Row panels collected as AddNewCondition creates them; LoadForm replaces the list with an
        /// empty one. bwsMinus_Click does not remove entries from it.
        /// </summary>
        List<System.Windows.Forms.TableLayoutPanel> tlplstNewFilter;
        /// <summary>
        /// Scrollable one-column container that holds the condition row panels. A row's position in
        /// its Controls collection is the index used into frlstFilter.
        /// </summary>
        System.Windows.Forms.TableLayoutPanel tlpMain;
        /// <summary>
        /// Box for the user-visible filter name. SaveFilter reads it and turns it Tomato when it is
        /// empty or already used in FILTERS.
        /// </summary>
        System.Windows.Forms.TextBox tbFilterName;
        /// <summary>
        /// FilterRow objects, kept in the same order as the row panels in tlpMain.Controls.
        /// AddNewCondition appends to both, and bwsMinus_Click removes the same index from both.
        /// </summary>
        List<FilterRow> frlstFilter;
        /// <summary>
        /// Language name read once in the constructor. The default "c" branch of
        /// cbFieldName_SelectedIndexChanged uses it as a column name in the LANG query.
        /// </summary>
        string sLang;
        /// <summary>
        /// Set from tbFilterName at the start of SaveFilter; bwsSaveFilter_Click stores it in
        /// FILTERS.USERNAME and passes it to the host form.
        /// </summary>
        public string sFilterName;
        /// <summary>
        /// Condition text from all rows that are not TYPE or FOLDER, joined with AND. SaveFilter
        /// resets it on each call.
        /// </summary>
        public string sFilter = "";
        /// <summary>
        /// Condition text from the last TYPE row that SaveFilter handled, written against the NAME
        /// column.
        /// </summary>
        public string sTypeFilter = "";
        /// <summary>
        /// Condition text from the last FOLDER row, built the same way as sTypeFilter. SaveFilter
        /// resets it on each call.
        /// </summary>
        public string sFolderFilter = "";
        /// <summary>
        /// Font from the config database, applied to the layout panels and input controls. Labels
        /// and buttons use their own Tahoma fonts instead.
        /// </summary>
        System.Drawing.Font formFont;
        /// <summary>
        /// Host dialog: it receives all controls, gets the report name when a save succeeds, and is
        /// closed by cancel or by a successful save.
        /// </summary>
        private AddFilter frmAddFilter;
        #endregion

        #region Functions Region

        /// <summary>
        /// The order of steps matters: the font must be loaded before LoadForm assigns it to
        /// controls. frlstFilter must exist before LoadForm, because LoadForm ends by calling
        /// AddNewCondition, which appends to that list.
        /// </summary>
        public Filters(AddFilter frmAddFilter)
        {
            this.frmAddFilter = frmAddFilter;

            frlstFilter = new List<FilterRow>();

            //get language
            sLang = Language.GetLanguage();
            //get font settings
            formFont = this.GetFont();

            //load form
            LoadForm();
        }

        /// <summary>
        /// Lays out the whole dialog. A horizontal split container fills the form: Panel1 holds the
        /// header (title bar, name label and box) above the conditions area (title bar and
        /// tlpMain), and Panel2 holds the button toolbar. The method ends by adding one empty
        /// condition row.
        /// </summary>
        public void LoadForm()
        {
            System.Windows.Forms.SplitContainer scMain = new System.Windows.Forms.SplitContainer();

            System.Windows.Forms.TableLayoutPanel tlpRow = new System.Windows.Forms.TableLayoutPanel();
            System.Windows.Forms.TableLayoutPanel tlpRow1 = new System.Windows.Forms.TableLayoutPanel();
            System.Windows.Forms.TableLayoutPanel tlpRow2 = new System.Windows.Forms.TableLayoutPanel();
            tlplstNewFilter = new List<System.Windows.Forms.TableLayoutPanel>();
            tlpMain = new System.Windows.Forms.TableLayoutPanel();

            // With right-to-left mode on, the containers are switched to RightToLeft so their
            // content mirrors. The labels and buttons below also change their docking side for
            // this case.
            if (Program.rightLeft == System.Windows.Forms.RightToLeft.Yes)
            {
                scMain.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                tlpRow.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                tlpRow1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                tlpRow2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                tlpMain.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            }

            //S CONTAINER
            scMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            scMain.Size = new System.Drawing.Size(frmAddFilter.Width, frmAddFilter.Height);

            scMain.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            scMain.Panel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            scMain.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            scMain.Panel2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            scMain.Visible = true;
            // Panel1 gets all but the last 44 pixels. After the fixed 4-pixel splitter, Panel2
            // keeps about 40 pixels for the 36-pixel toolbar. For example, a form height of 500
            // gives a splitter distance of 456.
            scMain.SplitterDistance = frmAddFilter.Height - 44;
            scMain.SplitterWidth = 4;
            scMain.IsSplitterFixed = true;
            frmAddFilter.Controls.Add(scMain);

            //TLP BASE
            tlpRow.Location = new System.Drawing.Point(0, 0);
            tlpRow.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tlpRow.RowCount = 2;
            tlpRow.ColumnCount = 1;
            tlpRow.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tlpRow.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpRow.Font = formFont;
            scMain.Panel1.Controls.Add(tlpRow);
            tlpMain.Location = new System.Drawing.Point(0, 30);
            tlpMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // tlpMain starts with no rows; AddNewCondition adds one to RowCount for each row panel
            // it inserts.
            tlpMain.RowCount = 0;
            tlpMain.ColumnCount = 1;
            tlpMain.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            tlpMain.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpMain.AutoScroll = true;
            tlpMain.Font = formFont;
            // tlpMain goes into cell (0,3) of tlpRow2, below the conditions title bar in row 2, so
            // the condition rows scroll under that bar.
            tlpRow2.Controls.Add(tlpMain, 0, 3);
            tlpRow2.SetColumnSpan(tlpMain, 2);


            //naglowek
            tlpRow1.Location = new System.Drawing.Point(0, 0);
            tlpRow1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tlpRow1.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpRow1.Size = new System.Drawing.Size(0, 54);
            tlpRow1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            tlpRow1.ColumnCount = 2;
            tlpRow1.Font = formFont;
            // The label column of the header is 55% wide in German and 35% otherwise. The second
            // column takes the remaining space.
            if (Language.GetLanguage() == "GERMAN")
            {
                tlpRow1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            }
            else
            {
                tlpRow1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            }
            tlpRow1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpRow.Controls.Add(tlpRow1, 0, 0);


            //tlpNagl
            tlpRow2.Location = new System.Drawing.Point(0, 0);
            tlpRow2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tlpRow2.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpRow2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tlpRow2.ColumnCount = 1;
            tlpRow2.Font = formFont;
            tlpRow2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpRow.Controls.Add(tlpRow2, 0, 1);

            System.Windows.Forms.Panel pSysFont = new System.Windows.Forms.Panel();
            pSysFont.Location = new System.Drawing.Point(0, 0);
            pSysFont.Dock = System.Windows.Forms.DockStyle.Fill;
            pSysFont.Size = new System.Drawing.Size(frmAddFilter.Height, 22);
            pSysFont.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            pSysFont.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            // The same stretched bar image is used as the background for both section title
            // panels.
            pSysFont.BackgroundImage = Personal_Archive.Properties.Resources.panelSysBar;
            pSysFont.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pSysFont.Font = formFont;
            tlpRow1.Controls.Add(pSysFont, 0, 0);
            tlpRow1.SetColumnSpan(pSysFont, 2);

            System.Windows.Forms.Label lReportName = new System.Windows.Forms.Label();
            lReportName.BackColor = System.Drawing.Color.Transparent;
            // Visible texts come from DataLang by section and key, so the dialog follows the
            // selected language.
            lReportName.Text = DataLang.SelectLang("ReportTab", "tbarReportName");
            lReportName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lReportName.Padding = new System.Windows.Forms.Padding(10, 3, 0, 0);
            lReportName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            lReportName.ForeColor = System.Drawing.Color.White;
            lReportName.BackColor = System.Drawing.Color.Transparent;
            // The title label docks to the side where text starts: right in right-to-left mode,
            // left otherwise.
            if (Program.rightLeft == System.Windows.Forms.RightToLeft.Yes)
            {
                lReportName.Dock = System.Windows.Forms.DockStyle.Right;
            }
            else
            {
                lReportName.Dock = System.Windows.Forms.DockStyle.Left;
            }
            pSysFont.Controls.Add(lReportName);


            System.Windows.Forms.Label lFilterName = new System.Windows.Forms.Label();
            lFilterName.Text = DataLang.SelectLang("ReportTab", "lFilterName");
            lFilterName.Location = new System.Drawing.Point(4, 0);
            lFilterName.AutoSize = true;
            lFilterName.Margin = new System.Windows.Forms.Padding(3, 6, 0, 0);
            lFilterName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            lFilterName.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            tlpRow1.Controls.Add(lFilterName, 0, 1);


            // The fixed Location and Size are overridden by the table cell (1,1) it is placed in.
            tbFilterName = new System.Windows.Forms.TextBox();
            tbFilterName.Location = new System.Drawing.Point(500, 4);
            tbFilterName.Size = new System.Drawing.Size(150, 20);
            tbFilterName.Font = formFont;
            tbFilterName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tlpRow1.Controls.Add(tbFilterName,1,1);

            System.Windows.Forms.Panel pFilters = new System.Windows.Forms.Panel();
            pFilters.Text = DataLang.SelectLang("ReportTab", "tbarConditions");
            pFilters.Location = new System.Drawing.Point(0, 0);
            pFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            pFilters.Size = new System.Drawing.Size(frmAddFilter.Height, 22);
            pFilters.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            pFilters.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            pFilters.BackgroundImage = Personal_Archive.Properties.Resources.panelSysBar;
            pFilters.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pFilters.Font = formFont;
            tlpRow2.Controls.Add(pFilters, 0, 2);
            tlpRow2.SetColumnSpan(pFilters, 2);

            System.Windows.Forms.Label lFilters = new System.Windows.Forms.Label();
            lFilters.Text = DataLang.SelectLang("ReportTab", "tbarConditions");
            lFilters.BackColor = System.Drawing.Color.Transparent;
            lFilters.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lFilters.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            lFilters.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            lFilters.ForeColor = System.Drawing.Color.White;
            lFilters.BackColor = System.Drawing.Color.Transparent;
            if (Program.rightLeft == System.Windows.Forms.RightToLeft.Yes)
            {
                lFilters.Dock = System.Windows.Forms.DockStyle.Right;
            }
            else
            {
                lFilters.Dock = System.Windows.Forms.DockStyle.Left;
            }
            pFilters.Controls.Add(lFilters);


            //save filter button
            System.Windows.Forms.Button bwsSaveFilter = new System.Windows.Forms.Button();
            bwsSaveFilter.Location = new System.Drawing.Point(0, 0);
            bwsSaveFilter.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            bwsSaveFilter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            bwsSaveFilter.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            bwsSaveFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            bwsSaveFilter.Image = Personal_Archive.Properties.Resources.btn_save23x23;
            bwsSaveFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            bwsSaveFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // The two leading spaces leave a gap between the button image and the translated text.
            // The same is done for the other two buttons.
            bwsSaveFilter.Text = "  "+DataLang.SelectLang("ReportTab", "bwsSaveFilter");
            bwsSaveFilter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            bwsSaveFilter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            bwsSaveFilter.ForeColor = System.Drawing.Color.White;
            //bwsSaveFilter
            bwsSaveFilter.Click += new System.EventHandler(this.bwsSaveFilter_Click);

            //add condition button
            System.Windows.Forms.Button bwsAddCondition = new System.Windows.Forms.Button();
            bwsAddCondition.Location = new System.Drawing.Point(0, 0);
            bwsAddCondition.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            bwsAddCondition.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            bwsAddCondition.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            bwsAddCondition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            bwsAddCondition.Dock = System.Windows.Forms.DockStyle.Left;
            bwsAddCondition.Image = Personal_Archive.Properties.Resources.btn_term;
            bwsAddCondition.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            bwsAddCondition.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            bwsAddCondition.Text = "  "+DataLang.SelectLang("ReportTab", "bwsAddCondition");
            bwsAddCondition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            bwsAddCondition.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            bwsAddCondition.ForeColor = System.Drawing.Color.White;
            //bwsAddCondition
            bwsAddCondition.Click += new System.EventHandler(this.bwsAddCondition_Click);

            //cancel button
            System.Windows.Forms.Button bwsCancel = new System.Windows.Forms.Button();
            bwsCancel.Location = new System.Drawing.Point(0, 0);
            bwsCancel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            bwsCancel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            bwsCancel.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            bwsCancel.Image = Personal_Archive.Properties.Resources.btn_cancel;
            bwsCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            bwsCancel.Dock = System.Windows.Forms.DockStyle.Right;
            bwsCancel.Text = "  "+DataLang.SelectLang("ReportTab", "bwsCancel");
            bwsCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            bwsCancel.ForeColor = System.Drawing.Color.White;
            //bwsCancel
            bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);


            //toolstrip
            System.Windows.Forms.Panel pToolBar = new System.Windows.Forms.Panel();
            // The toolbar is always right-to-left, whatever Program.rightLeft says. The button
            // docking below sets the final positions for each mode.
            pToolBar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;

            pToolBar.Size = new System.Drawing.Size(frmAddFilter.Width-16, 36);
            pToolBar.Location = new System.Drawing.Point(4, 0);
            pToolBar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 4);
            pToolBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pToolBar.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            scMain.Panel2.Controls.Add(pToolBar);



            // In right-to-left mode, cancel and save dock left and add-condition docks right.
            // Otherwise cancel docks right and add-condition docks left, as set above, and save
            // stays undocked.
            if (Program.rightLeft == System.Windows.Forms.RightToLeft.Yes)
            {
                bwsCancel.Dock = System.Windows.Forms.DockStyle.Left;
                bwsAddCondition.Dock = System.Windows.Forms.DockStyle.Right;
                bwsSaveFilter.Dock = System.Windows.Forms.DockStyle.Left;
                pToolBar.Controls.Add(bwsSaveFilter);
                pToolBar.Controls.Add(bwsCancel);
                pToolBar.Controls.Add(bwsAddCondition);
            }
            else
            {
                pToolBar.Controls.Add(bwsSaveFilter);
                pToolBar.Controls.Add(bwsCancel);
                pToolBar.Controls.Add(bwsAddCondition);
            }
            scMain.Panel2.Controls.Add(pToolBar);

            // Button heights follow the 36-pixel toolbar. Add-condition is 182 pixels wide in
            // German and 152 otherwise.
            bwsSaveFilter.Size = new System.Drawing.Size(152, pToolBar.Size.Height);
            if (Language.GetLanguage() == "GERMAN") bwsAddCondition.Size = new System.Drawing.Size(182, pToolBar.Size.Height);
            else bwsAddCondition.Size = new System.Drawing.Size(152, pToolBar.Size.Height);
            bwsCancel.Size = new System.Drawing.Size(152, pToolBar.Size.Height);
            // This location only matters when save is undocked, which is the left-to-right case.
            // It puts save 152 pixels to the left of cancel's current X, so it sits next to
            // cancel.
            bwsSaveFilter.Location = new System.Drawing.Point(bwsCancel.Location.X - 152, 0);


            // The dialog opens with one empty condition row ready for a field choice.
            AddNewCondition();
        }
        /**************************************************
         * Zamyka okno dialogowe
        ***************************************************/
        private void bwsCancel_Click(object sender, EventArgs e)
        {
            // Closing the host form discards every row, because nothing is written until save
            // succeeds.
            frmAddFilter.Close();
        }

        /**************************************************
        * Wywolywana po wcisnieciu buttona bwsSaveFilter
        * Zapisuje warunki zapisane w zakladce Advanced
        ***************************************************/
        private void bwsSaveFilter_Click(object sender, EventArgs e)
        {
            // Saves the filter in one Firebird transaction on this connection. SaveFilter
            // validates the rows and builds the condition text inside the transaction; only if it
            // returns true are the records written. The transaction is committed, and the host
            // form is updated and closed. On a false result or any exception, the transaction is
            // rolled back.
            DataBase DBDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            FirebirdSql.Data.FirebirdClient.FbTransaction t = DBDocument.fbConnection.BeginTransaction();
            try
            {
                // A false result means a name or condition control is now highlighted Tomato.
                // Nothing has been written yet, so the else branch only rolls back.
                if (SaveFilter(t))
                {
                    #region Pobieramy maxa LASTFILTERID
                    DBDocument.fbCommand.Transaction = t;
                    // Reads the counter used to name the new filter. It is read and incremented
                    // inside the same transaction as the inserts that use it.
                    DBDocument.SelectRowsInTransaction("LASTFILTERID", "PARAMS" , t);

                    int iLastFilterId = Convert.ToInt32(DBDocument.dtTable.Rows[0].ItemArray[0]);
                    // Internal report name built from the counter: a counter value of 17 gives
                    // "REPORT_17", and PARAMS.LASTFILTERID is then set to 18.
                    string sReportName = "REPORT_" + iLastFilterId;
                    // NAME is the generated key and USERNAME is what the user typed. TYPE_FILTER
                    // and DOCUMENT_FILTER get the condition strings from SaveFilter, FOLDER_FILTER
                    // is written empty, and OWNER is the current login.
                    DBDocument.InsertRow("FILTERS",
                            new string[] { "NAME", "TYPE_FILTER", "FOLDER_FILTER", "DOCUMENT_FILTER", "USERNAME","OWNER"},
                            new string[] { sReportName, sTypeFilter, "", sFilter, sFilterName, UserData.sUserLogin });

                    // Records the creation of the report in the operation history, with the
                    // database time, under the same transaction.
                    OperationHistory.AddToHistoryTable(sReportName, "ADDREPORT", DBDocument.GetTime().ToString(),t);

                    DBDocument.UpdateTable("PARAMS", "LASTFILTERID", (iLastFilterId + 1).ToString());

                    String SPECIALOWNER;
                    // A "Local" database gets the default column rows in TYPE_FIELD. Any other
                    // setting writes them to TYPE_FIELD_PATTERN, and only "Remote" also adds the
                    // per-login copies below.
                    if (DB.sDatabaseLocalization == "Local")
                        SPECIALOWNER = "TYPE_FIELD";
                    else
                        SPECIALOWNER = "TYPE_FIELD_PATTERN";

                    // Six default column rows for the new report follow: ID, DATEIN, DATEADD,
                    // BINDER, CONTRAHENTID and DESCRIPTION. Each has its field type code ("s", "d"
                    // or "c"), is visible, is 100 wide, and has its own WAR value.
                    DBDocument.InsertRow(SPECIALOWNER, new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR" },
                        new string[] { "REPORT_" + iLastFilterId, "s", "ID", "True", "100", "DEFAULT", "0", "1" });
                    
                    DBDocument.InsertRow(SPECIALOWNER, new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR" },
                        new string[] { "REPORT_" + iLastFilterId, "d", "DATEIN", "True", "100", "DEFAULT", "0", "2" });
                    
                    DBDocument.InsertRow(SPECIALOWNER, new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR" },
                        new string[] { "REPORT_" + iLastFilterId, "d", "DATEADD", "True", "100", "DEFAULT", "0", "3" });

                    DBDocument.InsertRow(SPECIALOWNER, new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR" },
                        new string[] { "REPORT_" + iLastFilterId, "c", "BINDER", "True", "100", "DEFAULT", "0", "5" });
                    
                    DBDocument.InsertRow(SPECIALOWNER, new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR" },
                        new string[] { "REPORT_" + iLastFilterId, "c", "CONTRAHENTID", "True", "100", "DEFAULT", "0", "6" });
                    
                    DBDocument.InsertRow(SPECIALOWNER, new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR" },
                        new string[] { "REPORT_" + iLastFilterId, "s", "DESCRIPTION", "True", "100", "DEFAULT", "0", "7" });

                    // For a remote database, each login in USERTABLE gets its own copy of the six
                    // default column rows in TYPE_FIELD, tagged in the LOGIN column.
                    if (DB.sDatabaseLocalization == "Remote")
                    {
                        // The user database path is the server name, a colon, then sDirectory
                        // followed directly by USERGROUP. sDirectory must therefore already end
                        // with a path separator.
                        DataBase dbUserGroup = new DataBase(DB.sServerName + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);
                        dbUserGroup.SelectRows("LOGIN", "USERTABLE");
                        foreach (DataRow row in dbUserGroup.dtTable.Rows)
                        {
                            DBDocument.InsertRow("TYPE_FIELD", new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "LOGIN" },
                            new string[] { "REPORT_" + iLastFilterId, "s", "ID", "True", "100", "DEFAULT", "0", "1", row[0].ToString() });
                    
                            DBDocument.InsertRow("TYPE_FIELD", new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "LOGIN" },
                                new string[] { "REPORT_" + iLastFilterId, "d", "DATEIN", "True", "100", "DEFAULT", "0", "2", row[0].ToString() });
                    
                            DBDocument.InsertRow("TYPE_FIELD", new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "LOGIN" },
                                new string[] { "REPORT_" + iLastFilterId, "d", "DATEADD", "True", "100", "DEFAULT", "0", "3", row[0].ToString() });

                            DBDocument.InsertRow("TYPE_FIELD", new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "LOGIN" },
                                new string[] { "REPORT_" + iLastFilterId, "c", "BINDER", "True", "100", "DEFAULT", "0", "5", row[0].ToString() });
                    
                            DBDocument.InsertRow("TYPE_FIELD", new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "LOGIN" },
                                new string[] { "REPORT_" + iLastFilterId, "c", "CONTRAHENTID", "True", "100", "DEFAULT", "0", "6", row[0].ToString() });
                    
                            DBDocument.InsertRow("TYPE_FIELD", new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "LOGIN" },
                                new string[] { "REPORT_" + iLastFilterId, "s", "DESCRIPTION", "True", "100", "DEFAULT", "0", "7", row[0].ToString() });
                        }
                        // The user database is disposed inside the remote branch, before the
                        // commit.
                        dbUserGroup.Dispose(); dbUserGroup = null;
                    }
                    #endregion
                    // Commit happens only after every insert and the counter update have run. Any
                    // exception before this point goes to the catch block, which rolls everything
                    // back.
                    t.Commit();

                    #region Pole sReportName do interfejsu AddFilter


                    // The host form learns the internal and visible names of the new report before
                    // AddFilterPanel runs, and then the dialog closes.
                    frmAddFilter.sReportName = sReportName;
                    frmAddFilter.sReportUserName = sFilterName;

                    frmAddFilter.AddFilterPanel();
                    frmAddFilter.Close();
                    #endregion
                }
                else
                {
                    t.Rollback();
                }
            }
            catch (Exception ex)
            {
                // Any failure during the save rolls the transaction back, shows a translated error
                // box, and writes the exception to the log. The dialog stays open so the user can
                // retry.
                t.Rollback();
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);

                LogManager.Write(ex);
            }
            // The document connection is released whether the save succeeded, was refused, or
            // failed.
            DBDocument.Dispose(); DBDocument = null;
        }
        /**************************************************
        * Wywolywana po wcisnieciu buttona btnAddCondition
        * Dodaje wiersz warunkow do panelu filtrow
        ***************************************************/
        private void bwsAddCondition_Click(object sender, EventArgs e)
        {
            AddNewCondition();
        }
        /**************************************************
        * Pobiera ustawienia czcionki
        ***************************************************/
        private System.Drawing.Font GetFont()
        {
            // Reads the font setting from the first row of PARAMS in the config database: column 0
            // is the name, 1 the size, and 2 the style text. The database must contain at least
            // one PARAMS row.
            DataBase DBconfig = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
            DBconfig.SelectRows("FONTNAME,FONTSIZE,FONTSTYLE", "PARAMS");
            System.Drawing.FontStyle fontstyle = System.Drawing.FontStyle.Regular;
            if ((DBconfig.dtTable.Rows[0].ItemArray[2].ToString()).Contains("Regular"))
                fontstyle |= fontstyle;
            // Style keywords are found by substring and combined as flags. For example, "Bold,
            // Italic" gives Bold | Italic, and text with none of the keywords leaves the style
            // Regular.
            if ((DBconfig.dtTable.Rows[0].ItemArray[2].ToString()).Contains("Bold"))
                fontstyle |= System.Drawing.FontStyle.Bold;
            if ((DBconfig.dtTable.Rows[0].ItemArray[2].ToString()).Contains("Italic"))
                fontstyle |= System.Drawing.FontStyle.Italic;
            if ((DBconfig.dtTable.Rows[0].ItemArray[2].ToString()).Contains("Strikeout"))
                fontstyle |= System.Drawing.FontStyle.Strikeout;
            if ((DBconfig.dtTable.Rows[0].ItemArray[2].ToString()).Contains("Underline"))
                fontstyle |= System.Drawing.FontStyle.Underline;


            string fontname = DBconfig.dtTable.Rows[0].ItemArray[0].ToString();
            // The size goes through Convert.ToInt32, so it must be a whole-number string; a value
            // such as "8.25" makes it throw a FormatException.
            int fontsize = Convert.ToInt32(DBconfig.dtTable.Rows[0].ItemArray[1].ToString());
            DBconfig.Dispose(); DBconfig = null;

            System.Drawing.Font returnfont = new System.Drawing.Font(fontname, fontsize, fontstyle);
            return returnfont;
        }
        /**************************************************
        * Uzupelnia numer zerami z lewej strony
        ***************************************************/
        private string AddLeadingZeros(string sNumber, int iZeros)
        {
            // Pads on the left to a width of iZeros: "42" with 5 gives "00042". Math.Max stops
            // negative padding, so "123456" with 5 comes back unchanged.
            return new string('0', Math.Max(0, iZeros - sNumber.Length)) + sNumber;
        }
        /**************************************************
        * Buduje wyrazenie warunku z operandow i operatora
        ***************************************************/
        private string CreateExpression(string sOperand1, string sOperator, string sOperand2)
        {
            // Turns an operator key into a condition text with the value in single quotes. Quotes
            // inside the value are doubled, so "O'K" with CONTAINS on DESCRIPTION gives
            // DESCRIPTION LIKE '%O''K%'. Only the value is escaped; sOperand1 is inserted as is. A
            // null value concatenates as an empty string.
            if (sOperand2 != null) sOperand2 = sOperand2.Replace("'", "''");
            // The comparison keys match the key lists that the field and AND/OR handlers load for
            // each field type. The four text keys turn into LIKE patterns with % on the open side
            // or sides.
            switch (sOperator)
            {
                case "IS_EQUAL":
                    return sOperand1 + " = '" + sOperand2 + "'";
                case "IS_NOT_EQUAL":
                    return sOperand1 + " <> '" + sOperand2 + "'";
                case "IS_GREATER":
                    return sOperand1 + " > '" + sOperand2 + "'";
                case "IS_GREATER_OR_EQUAL":
                    return sOperand1 + " >= '" + sOperand2 + "'";
                case "IS_LESS":
                    return sOperand1 + " < '" + sOperand2 + "'";
                case "IS_LESS_OR_EQUAL":
                    return sOperand1 + " <= '" + sOperand2 + "'";
                case "CONTAINS":
                    return sOperand1 + " LIKE '%" + sOperand2 + "%'";
                case "DOESNT_CONTAIN":
                    return sOperand1 + " NOT LIKE '%" + sOperand2 + "%'";
                case "STARTS_WITH":
                    return sOperand1 + " LIKE '" + sOperand2 + "%'";
                case "ENDS_WITH":
                    return sOperand1 + " LIKE '%" + sOperand2 + "'";
            }
            // An operator key not listed above produces an empty condition.
            return "";
        }
        /**************************************************
        * Zwraca wyrazenie dla wiersza warunkow, pusty ciag jak sie nie udalo
        ***************************************************/
        private string ReadFilterRow(int iRow, FirebirdSql.Data.FirebirdClient.FbTransaction fbTransaction)
        {
            // Builds the condition text for one ordinary row: "((A))" for a single test, or "((A)
            // AND (B))" / "((A) OR (B))" when AND/OR is chosen. The first missing field, operator
            // or value is highlighted Tomato. If the failure is in the first part, the method
            // returns an empty string.
            string sFieldName = "";
            string sState = "";
            string sValue = "";
            string sExpression = "";
            string sAndOr = "";
            #region fieldname
            // The combo shows field captions; lstFieldNameValues holds the real column names at
            // the same index. Without a selection the row has nothing to test.
            if (frlstFilter[iRow].cbFieldName.SelectedIndex > -1)
                sFieldName = frlstFilter[iRow].lstFieldNameValues[frlstFilter[iRow].cbFieldName.SelectedIndex].ToString();
            else
            {
                frlstFilter[iRow].cbFieldName.BackColor = System.Drawing.Color.Tomato;
                return "";
            }
            #endregion

            #region From State
            // The selected operator is read from the key list, not from the translated text shown
            // in the combo.
            if (frlstFilter[iRow].cbFromState.SelectedIndex > -1)
            {
                sState = frlstFilter[iRow].lstFromStateValues[frlstFilter[iRow].cbFromState.SelectedIndex].ToString();
            }
            else
            {
                frlstFilter[iRow].cbFromState.BackColor = System.Drawing.Color.Tomato;
                return "";
            }
            #endregion

            #region  Value
            DataBase DBDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DBDocument.fbCommand.Transaction = fbTransaction;
            // The field's type code ("c", "d", "n" or "s") decides which value control is read.
            // The query runs inside the save transaction, and the field must have at least one
            // TYPE_FIELD row, since row 0 is read.
            DBDocument.SelectRowsInTransaction("FIELDTYPE", "TYPE_FIELD", "FIELD = '" + sFieldName.Replace("'", "''") + "'",fbTransaction);
            // A "c" field takes its value from the key list that matches the value combo's
            // selection, so the stored key is used instead of the caption.
            if (DBDocument.dtTable.Rows[0].ItemArray[0].ToString() == "c")
            {
                if (frlstFilter[iRow].cbFromValue.SelectedIndex > -1)
                {
                    sValue = frlstFilter[iRow].lstFromValueValues[frlstFilter[iRow].cbFromValue.SelectedIndex].ToString();
                }
                else
                {
                    frlstFilter[iRow].cbFromValue.BackColor = System.Drawing.Color.Tomato;
                    return "";
                }
            }
            else if (DBDocument.dtTable.Rows[0].ItemArray[0].ToString() == "n" || DBDocument.dtTable.Rows[0].ItemArray[0].ToString() == "s")
            {
                // Number and text fields use the raw text box content; only an empty box counts as
                // missing.
                sValue = frlstFilter[iRow].tbFromValue.Text;
                if (sValue == "")
                {
                    frlstFilter[iRow].tbFromValue.BackColor = System.Drawing.Color.Tomato;
                    return "";
                }
            }
            else if (DBDocument.dtTable.Rows[0].ItemArray[0].ToString() == "d")
            {
                // With the Persian calendar, the picker text is converted to a Gregorian date
                // string. The first space-separated part is split on '/' and put back together as
                // part 2, part 0, part 1. A string shaped like 3/21/2020 12:00:00 AM therefore
                // becomes 2020-3-21.
                if (Program.bPersianCalendar)
                {
                    string[] sDate;
                    sValue = FarsiLibrary.Utils.PersianDateConverter.ToGregorianDate(new FarsiLibrary.Utils.PersianDate(((FarsiLibrary.Win.Controls.FAContainerComboBox)frlstFilter[iRow].faFromValue).Text));
                    sDate = sValue.Split(' ')[0].Split('/');
                    sValue = sDate[2] + "-" + sDate[0] + "-" + sDate[1];
                }
                else
                    sValue = frlstFilter[iRow].dtpFromValue.Text;
                if (sValue == "")
                {
                    frlstFilter[iRow].dtpFromValue.BackColor = System.Drawing.Color.Tomato;
                    return "";
                }
            }

            // Opens two brackets: the outer one is closed either right away (no AND/OR) or after
            // the second test.
            sExpression = "(" + "(" + CreateExpression(sFieldName, sState, sValue) + ")";
            #endregion

            #region AndOr

            // Index 0 and 1 match the order in which cbFieldName_SelectedIndexChanged adds the AND
            // and OR items.
            if (frlstFilter[iRow].cbAndOr.SelectedIndex == 0)//and
                sAndOr = " AND ";
            else if (frlstFilter[iRow].cbAndOr.SelectedIndex == 1)//or
                sAndOr = " OR ";
            
            // With no AND/OR chosen, the row is a single test and the outer bracket is closed
            // here, for example ((DESCRIPTION LIKE '%abc%')).
            if (sAndOr == "")
            {
                sExpression += ")";
                return sExpression;
            }
            #endregion

            #region To State
            // The second test uses the same field as the first. Only the operator and value come
            // from the "to" controls.
            if (frlstFilter[iRow].cbToState.SelectedIndex > -1)
            {
                sState = frlstFilter[iRow].lstFromStateValues[frlstFilter[iRow].cbToState.SelectedIndex].ToString();
            }
            else
            {
                frlstFilter[iRow].cbToState.BackColor = System.Drawing.Color.Tomato;
                return sExpression;
            }
            #endregion

            #region Value to
            // The second value follows the same rules by type as the first value.
            if (DBDocument.dtTable.Rows[0].ItemArray[0].ToString() == "c")
            {
                if (frlstFilter[iRow].cbToValue.SelectedIndex > -1)
                {
                    sValue = frlstFilter[iRow].lstFromValueValues[frlstFilter[iRow].cbToValue.SelectedIndex].ToString();
                }
                else
                {
                    frlstFilter[iRow].cbToValue.BackColor = System.Drawing.Color.Tomato;
                    return sExpression;
                }
            }
            else if (DBDocument.dtTable.Rows[0].ItemArray[0].ToString() == "n" || DBDocument.dtTable.Rows[0].ItemArray[0].ToString() == "s")
            {
                sValue = frlstFilter[iRow].tbToValue.Text;
                if (sValue == "")
                {
                    frlstFilter[iRow].tbToValue.BackColor = System.Drawing.Color.Tomato;
                    return sExpression;
                }
            }
            else if (DBDocument.dtTable.Rows[0].ItemArray[0].ToString() == "d")
            {
                if (Program.bPersianCalendar)
                {
                    string[] sDate;
                    sValue = FarsiLibrary.Utils.PersianDateConverter.ToGregorianDate(new FarsiLibrary.Utils.PersianDate(((FarsiLibrary.Win.Controls.FAContainerComboBox)frlstFilter[iRow].faToValue).Text));
                    sDate = sValue.Split(' ')[0].Split('/');
                    sValue = sDate[2] + "-" + sDate[0] + "-" + sDate[1];

                }
                else
                    sValue = frlstFilter[iRow].dtpToValue.Text;
                if (sValue == "")
                {
                    frlstFilter[iRow].dtpToValue.BackColor = System.Drawing.Color.Tomato;
                    return sExpression;
                }
            }
            // For example, CONTAINS "abc" OR STARTS_WITH "x" on DESCRIPTION gives ((DESCRIPTION
            // LIKE '%abc%') OR (DESCRIPTION LIKE 'x%')).
            sExpression += sAndOr + "(" + CreateExpression(sFieldName, sState, sValue) + "))";
            #endregion

            DBDocument.Dispose(); DBDocument = null;
            return sExpression;
        }

        /**************************************************
        * Sprawdza nazwe filtra i buduje warunki filtra
        * Zwraca true jeżeli wszystko sie udało, false jak nie
        ***************************************************/
        public bool SaveFilter(FirebirdSql.Data.FirebirdClient.FbTransaction fbTransaction)
        {

            // Resets all three output strings so that values from an earlier save attempt do not
            // carry over into this one.
            sFilter = "";
            sTypeFilter = "";
            sFolderFilter = "";
            sFilterName = tbFilterName.Text;
            // An empty name stops the save before any database work. A valid name resets the box
            // color so an earlier Tomato highlight goes away.
            if (sFilterName == null || sFilterName=="")
            {
                tbFilterName.BackColor = System.Drawing.Color.Tomato;
                return false;
            }
            else
            {
                tbFilterName.BackColor = System.Drawing.Color.White;
            }

            DataBase DBDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DBDocument.fbCommand.Transaction = fbTransaction;
            #region check FilterName
            // A name that already appears in FILTERS.USERNAME is refused, and the box is
            // highlighted Tomato.
            if (DBDocument.SelectRowsInTransaction("USERNAME", "FILTERS", "USERNAME = '" + sFilterName.Replace("'", "''") + "'",fbTransaction) > 0)
            {
                tbFilterName.BackColor = System.Drawing.Color.Tomato;
                DBDocument.Dispose(); DBDocument = null;
                return false;
            }
            #endregion

            // Walks the rows in panel order; frlstFilter[i] is the row in panel i. TYPE and FOLDER
            // rows are handled here and test the NAME column. Every other row goes through
            // ReadFilterRow and is joined into sFilter with AND.
            for (int i = 0; i < tlpMain.Controls.Count; ++i)
            {
                string sFieldName = "";
                if (frlstFilter[i].cbFieldName.SelectedIndex > -1)
                    sFieldName = frlstFilter[i].lstFieldNameValues[frlstFilter[i].cbFieldName.SelectedIndex].ToString();

                // A TYPE row turns into a test on NAME with the chosen type key. A later TYPE row
                // replaces the text built for an earlier one.
                if (sFieldName == "TYPE")
                {
                    #region Typ
                    string sLeftOperand = "NAME";
                    string sOperand = "";
                    string sRightOperand = "";
                    string sAndOr = "";
                    #region From State
                    if (frlstFilter[i].cbFromState.SelectedIndex > -1)
                    {
                        sOperand = frlstFilter[i].lstFromStateValues[frlstFilter[i].cbFromState.SelectedIndex].ToString();
                        // A control that passes validation gets a white background again, so only
                        // the controls still failing stay Tomato.
                        frlstFilter[i].cbFromState.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        frlstFilter[i].cbFromState.BackColor = System.Drawing.Color.Tomato;
                        return false;
                    }
                    #endregion

                    #region From Value
                    if (frlstFilter[i].cbFromValue.SelectedIndex > -1)
                    {
                        sRightOperand = frlstFilter[i].lstFromValueValues[frlstFilter[i].cbFromValue.SelectedIndex].ToString();
                        frlstFilter[i].cbFromValue.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        frlstFilter[i].cbFromValue.BackColor = System.Drawing.Color.Tomato;
                        return false;
                    }
                    #endregion
                    // Same bracket pattern as ReadFilterRow: "((NAME = 'key')" here, then either a
                    // closing ")" or " AND (…))".
                    sTypeFilter = "((" + CreateExpression(sLeftOperand, sOperand, sRightOperand) + ")";

                    #region AndOr
                    // Index 0 is AND and index 1 is OR, following the order of the items in the
                    // AND/OR combo.
                    if (frlstFilter[i].cbAndOr.SelectedIndex == 0)//and
                        sAndOr = " AND ";
                    else if (frlstFilter[i].cbAndOr.SelectedIndex == 1)//or
                        sAndOr = " OR ";
                    
                    if (sAndOr == "")
                        sTypeFilter += ")";
                    else
                    {
                        #region To State
                        if (frlstFilter[i].cbToState.SelectedIndex > -1)
                        {
                            sOperand = frlstFilter[i].lstFromStateValues[frlstFilter[i].cbToState.SelectedIndex].ToString();
                            frlstFilter[i].cbToState.BackColor = System.Drawing.Color.White;
                        }
                        else
                        {
                            frlstFilter[i].cbToState.BackColor = System.Drawing.Color.Tomato;
                            return false;
                        }
                        #endregion
                        #region To Value
                        if (frlstFilter[i].cbToValue.SelectedIndex > -1)
                        {
                            sRightOperand = frlstFilter[i].lstFromValueValues[frlstFilter[i].cbToValue.SelectedIndex].ToString();
                            frlstFilter[i].cbToValue.BackColor = System.Drawing.Color.White;
                        }
                        else
                        {
                            frlstFilter[i].cbToValue.BackColor = System.Drawing.Color.Tomato;
                            return false;
                        }
                        #endregion
                        // For example, a TYPE row with IS_EQUAL key1 OR IS_EQUAL key2 gives ((NAME
                        // = 'key1') OR (NAME = 'key2')).
                        sTypeFilter += sAndOr + "(" + CreateExpression(sLeftOperand, sOperand, sRightOperand) + "))";
                    }
                    #endregion
                    #endregion
                }
                else if (sFieldName == "FOLDER")
                {
                    #region Folder
                    // A FOLDER row is checked and built in the same way as a TYPE row, but the
                    // result goes into sFolderFilter.
                    string sLeftOperand = "NAME";
                    string sOperand = "";
                    string sRightOperand = "";
                    string sAndOr = "";
                    #region From State
                    if (frlstFilter[i].cbFromState.SelectedIndex > -1)
                    {
                        sOperand = frlstFilter[i].lstFromStateValues[frlstFilter[i].cbFromState.SelectedIndex].ToString();
                        frlstFilter[i].cbFromState.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        frlstFilter[i].cbFromState.BackColor = System.Drawing.Color.Tomato;
                        return false;
                    }
                    #endregion

                    #region From Value
                    if (frlstFilter[i].cbFromValue.SelectedIndex > -1)
                    {
                        sRightOperand = frlstFilter[i].lstFromValueValues[frlstFilter[i].cbFromValue.SelectedIndex].ToString();
                        frlstFilter[i].cbFromValue.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        frlstFilter[i].cbFromValue.BackColor = System.Drawing.Color.Tomato;
                        return false;
                    }
                    #endregion
                    // The first folder test; a later FOLDER row replaces this text instead of
                    // adding to it.
                    sFolderFilter = "((" + CreateExpression(sLeftOperand, sOperand, sRightOperand) + ")";

                    #region AndOr
                    if (frlstFilter[i].cbAndOr.SelectedIndex == 0)//and
                        sAndOr = " AND ";
                    else if (frlstFilter[i].cbAndOr.SelectedIndex == 1)//or
                        sAndOr = " OR ";
                    
                    if (sAndOr == "")
                        sFolderFilter += ")";
                    else
                    {
                        #region To State
                        if (frlstFilter[i].cbToState.SelectedIndex > -1)
                        {
                            sOperand = frlstFilter[i].lstFromStateValues[frlstFilter[i].cbToState.SelectedIndex].ToString();
                            frlstFilter[i].cbToState.BackColor = System.Drawing.Color.White;
                        }
                        else
                        {
                            frlstFilter[i].cbToState.BackColor = System.Drawing.Color.Tomato;
                            return false;
                        }
                        #endregion
                        #region To Value
                        if (frlstFilter[i].cbToValue.SelectedIndex > -1)
                        {
                            sRightOperand = frlstFilter[i].lstFromValueValues[frlstFilter[i].cbToValue.SelectedIndex].ToString();
                            frlstFilter[i].cbToValue.BackColor = System.Drawing.Color.White;
                        }
                        else
                        {
                            frlstFilter[i].cbToValue.BackColor = System.Drawing.Color.Tomato;
                            return false;
                        }
                        #endregion
                        sFolderFilter += sAndOr + "(" + CreateExpression(sLeftOperand, sOperand, sRightOperand) + "))";
                    }
                    #endregion
                    #endregion
                }
                else
                {
                    #region ReadFilterRow
                    // A row that ReadFilterRow returns as empty is left out of sFilter. The save
                    // still goes on, with that row's failing control highlighted.
                    string tmp = ReadFilterRow(i,fbTransaction);
                    if (tmp != "")
                    {
                        // Conditions are joined with AND: rows giving ((A)) and ((B) OR (C))
                        // produce ((A)) AND ((B) OR (C)).
                        if (sFilter == "")
                            sFilter = tmp;
                        else
                            sFilter += " AND " + tmp;
                    }
                    #endregion
                }
            }
            DBDocument.Dispose(); DBDocument = null;
            // True means the name is unique and every TYPE or FOLDER row was complete; the caller
            // then writes the record.
            return true;
        }

        /// <summary>
        /// Adds an empty condition row with only the field combo and the delete button. Choosing a
        /// field later fills the other cells through cbFieldName_SelectedIndexChanged. The row
        /// panel is added to tlpMain and the FilterRow to frlstFilter in the same call, which keeps
        /// the two aligned by index.
        /// </summary>
        public void AddNewCondition()
        {
            FilterRow FilterRow = new FilterRow(DBName.sDBPath);

            //TLP FILTER
            FilterRow.tlpFilterRow.Controls.Clear();

            FilterRow.tlpFilterRow.Location = new System.Drawing.Point(0, 0);
            FilterRow.tlpFilterRow.Size = new System.Drawing.Size(0, 28);
            FilterRow.tlpFilterRow.Dock = System.Windows.Forms.DockStyle.Top;
            FilterRow.tlpFilterRow.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            FilterRow.tlpFilterRow.Padding = new System.Windows.Forms.Padding(0);
            FilterRow.tlpFilterRow.RowCount = 1;
            // Seven columns: 0 field, 1 first operator, 2 first value, 3 AND/OR, 4 second
            // operator, 5 second value, 6 delete button. The last column has a fixed width of 28
            // pixels and the others share the width by percentage.
            FilterRow.tlpFilterRow.ColumnCount = 7;
            FilterRow.tlpFilterRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            FilterRow.tlpFilterRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            FilterRow.tlpFilterRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            FilterRow.tlpFilterRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            FilterRow.tlpFilterRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            FilterRow.tlpFilterRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            FilterRow.tlpFilterRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            DataBase DBDatabase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase DBDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase DBLang = new DataBase(Program.AppDir + "\\LANGDB.DAT", DataBase.DataBaseType.LangDB);
            // Lists the selectable fields: special-owner rows, rows with an empty caption and
            // COMBO_ fields are left out. In LIKE, the underscore matches any single character.
            // For a remote database, the list is limited to the current login's rows, and that
            // login's quotes are doubled.
            if (DB.sDatabaseLocalization == "Local")
                DBDatabase.SelectRows("DISTINCT FIELD, USERNAME", "TYPE_FIELD", "SPECIALOWNER <> 'SPECIAL' AND USERNAME <> '' AND FIELD NOT LIKE '%COMBO_%'");
            else
                DBDatabase.SelectRows("DISTINCT FIELD, USERNAME", "TYPE_FIELD", "SPECIALOWNER <> 'SPECIAL' AND USERNAME <> '' AND FIELD NOT LIKE '%COMBO_%'  AND LOGIN='" + (UserData.sUserLogin ?? "").Replace("'", "''") + "'");
            // The caption (column 1) is shown in the combo, and the real field name (column 0) is
            // stored at the same index in lstFieldNameValues.
            for (int i = 0; i < DBDatabase.dtTable.Rows.Count; i++)
            {
                //SEARCH
                FilterRow.cbFieldName.Items.Add(DBDatabase.dtTable.Rows[i].ItemArray[1].ToString());
                FilterRow.lstFieldNameValues.Add(DBDatabase.dtTable.Rows[i].ItemArray[0].ToString());
            }

            FilterRow.cbFieldName.Location = new System.Drawing.Point(0, 0);
            FilterRow.cbFieldName.Dock = System.Windows.Forms.DockStyle.Fill;
            FilterRow.cbFieldName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // Control names get the row count at the time of creation as a suffix, so the first
            // row's combo is "cbfn0".
            FilterRow.cbFieldName.Name = "cbfn" + frlstFilter.Count;
            // Choosing a field builds the rest of the row; that handler then disables this combo.
            FilterRow.cbFieldName.SelectedIndexChanged += new System.EventHandler(this.cbFieldName_SelectedIndexChanged);
            FilterRow.tlpFilterRow.Controls.Add(FilterRow.cbFieldName, 0, 0);

            FilterRow.bwsMinus.Location = new System.Drawing.Point(0, 0);
            FilterRow.bwsMinus.Dock = System.Windows.Forms.DockStyle.Fill;
            FilterRow.bwsMinus.Image = Personal_Archive.Properties.Resources.ico_del;
            FilterRow.bwsMinus.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            FilterRow.bwsMinus.AlwaysDrawBorder = true;
            FilterRow.bwsMinus.Name = "bwsm" + frlstFilter.Count;
            // The delete button removes its own row, which it finds through its parent panel.
            FilterRow.bwsMinus.Click += new System.EventHandler(this.bwsMinus_Click);
            FilterRow.tlpFilterRow.Controls.Add(FilterRow.bwsMinus, 6, 0);

            FilterRow.tlpFilterRow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tlplstNewFilter.Add(FilterRow.tlpFilterRow);
            // One more row is made room for, and the panel then takes the next free cell of
            // tlpMain.
            tlpMain.RowCount += 1;
            tlpMain.Controls.Add(FilterRow.tlpFilterRow);

            frlstFilter.Add(FilterRow);
            DBDatabase.Dispose(); DBDatabase = null;
            DBDocument.Dispose(); DBDocument = null;
            DBLang.Dispose(); DBLang = null;
        }
        /**************************************************
        * Zamyka aktualny filtr
        ***************************************************/
        private void bwsMinus_Click(object sender, EventArgs e)
        {
            // The clicked button's parent is the row panel; its index in tlpMain gives the
            // matching FilterRow. The entry is removed from frlstFilter before the panel so that
            // both lists lose the same index.
            int i = tlpMain.Controls.IndexOf(((PimpedButton)sender).Parent);
            frlstFilter.RemoveAt(i);
            tlpMain.Controls.RemoveAt(i);
        }
        /**************************************************
        * Wywolywana po zmiane pola fieldname w jednym z wierszy warunków
        * Czysci interfejs FilterRow i ladunje nowe opcje dla grida
        * a nastepnie dodaje ten kontrol do grida
        ***************************************************/
        private void cbFieldName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // bAndOrEnabled decides whether an AND/OR combo is offered. It is false only for CONTRAHENTID.
            bool bAndOrEnabled = true;

            (sender as System.Windows.Forms.ComboBox).Enabled = false;
            // Runs when a field is chosen in a row. The field combo is disabled so the choice
            // can't be changed. The row's first operator and value controls are filled and placed,
            // and an AND/OR combo is added when the field allows it. Inside this method, DB names
            // the local DataBase, not the static settings class used elsewhere.
            int i = tlpMain.Controls.IndexOf(((System.Windows.Forms.ComboBox)sender).Parent);
            // The row's field combo caption index is mapped to the real field name through
            // lstFieldNameValues.
            string fieldname = frlstFilter[i].lstFieldNameValues[(sender as System.Windows.Forms.ComboBox).SelectedIndex].ToString();
            DataBase DB = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase DBDatabase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase DBLang = new DataBase(Program.AppDir + "\\LANGDB.DAT", DataBase.DataBaseType.LangDB);
            // The field's type code picks the operator set and value control for ordinary fields.
            // Row 0 is read, so the field must have at least one TYPE_FIELD row.
            DB.SelectRows("FIELDTYPE", "TYPE_FIELD", "FIELD= '" + fieldname.Replace("'", "''") + "'");
            string type = DB.dtTable.Rows[0].ItemArray[0].ToString();
            #region FromState

            // The first operator combo goes into column 1; its items are loaded by the branch
            // below.
            frlstFilter[i].cbFromState.Location = new System.Drawing.Point(0, 0);
            frlstFilter[i].cbFromState.Dock = System.Windows.Forms.DockStyle.Fill;
            frlstFilter[i].cbFromState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            frlstFilter[i].cbFromState.Name = "cbfs" + frlstFilter.Count;
            frlstFilter[i].tlpFilterRow.Controls.Add(frlstFilter[i].cbFromState, 1, 0);
            #endregion
            #region FromValue
            // TYPE, CONTRAHENTID, BINDER and FOLDER are matched by name before the general type
            // switch. Each gets only equality operators and a value combo loaded from its own
            // table.
            if (fieldname == "TYPE")
            {
                frlstFilter[i].lstFromStateValues.Clear();
                frlstFilter[i].lstFromStateValues.Add("IS_EQUAL");
                frlstFilter[i].lstFromStateValues.Add("IS_NOT_EQUAL");
                frlstFilter[i].cbFromState.Items.Clear();
                frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_EQUAL"));
                frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_NOT_EQUAL"));

                frlstFilter[i].lstToStateValues.Clear();
                frlstFilter[i].lstToStateValues.Add("IS_EQUAL");
                frlstFilter[i].lstToStateValues.Add("IS_NOT_EQUAL");
                frlstFilter[i].cbToState.Items.Clear();
                frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_EQUAL"));
                frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_NOT_EQUAL"));

                // Document types come from TYPY. For names containing TUSER, the stored USERNAME
                // is shown. Other names are shown through the "Typ" translations. In both cases
                // NAME is stored as the value key.
                DB.SelectRows("NAME, USERNAME", "TYPY");
                foreach (DataRow row in DB.dtTable.Rows)
                {
                    if (row[0].ToString().Contains("TUSER"))
                    {
                        frlstFilter[i].lstFromValueValues.Add(row[0].ToString());
                        frlstFilter[i].cbFromValue.Items.Add(row[1].ToString());

                        frlstFilter[i].lstToValueValues.Add(row[0].ToString());
                        frlstFilter[i].cbToValue.Items.Add(row[1].ToString());
                    }
                    else
                    {
                        frlstFilter[i].lstFromValueValues.Add(row[0].ToString());
                        frlstFilter[i].cbFromValue.Items.Add(DataLang.SelectLang("Typ", row[0].ToString()));

                        frlstFilter[i].lstToValueValues.Add(row[0].ToString());
                        frlstFilter[i].cbToValue.Items.Add(DataLang.SelectLang("Typ", row[0].ToString()));
                    }
                }
                frlstFilter[i].cbFromValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                frlstFilter[i].tlpFilterRow.Controls.Add(frlstFilter[i].cbFromValue, 2, 0);
            }
            else if (fieldname == "CONTRAHENTID")
            {
                // A contractor row is a single test: the AND/OR combo is not added, and its value
                // combo is widened below.
                bAndOrEnabled = false;
                frlstFilter[i].lstFromStateValues.Clear();
                frlstFilter[i].lstFromStateValues.Add("IS_EQUAL");
                frlstFilter[i].lstFromStateValues.Add("IS_NOT_EQUAL");
                frlstFilter[i].cbFromState.Items.Clear();
                frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_EQUAL"));
                frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_NOT_EQUAL"));

                // If reading CONTRAHENTS fails, the value combo shows ERROR and the exception is
                // logged. The loop below then goes through whatever rows the table holds.
                try
                {
                    DB.SelectRows("ID, NAME, SURNAME, COMPANY", "CONTRAHENTS");
                }
                catch (Exception ex)
                {
                    frlstFilter[i].cbFromValue.Text = "ERROR";

                    LogManager.Write(ex);
                }

                frlstFilter[i].cbFromValue.Items.Clear();
                for (int j = 0; j < DB.dtTable.Rows.Count; j++)
                {
                    try
                    {
                        // Each contractor is shown as a zero-padded id, NAME SURNAME and company,
                        // separated by backslashes; id 42 displays as 00042. The unpadded id is
                        // stored as the value key.
                        frlstFilter[i].cbFromValue.Items.Add(AddLeadingZeros(DB.dtTable.Rows[j].ItemArray[0].ToString(), 5) + " \\ " + DB.dtTable.Rows[j].ItemArray[1].ToString() + " " + DB.dtTable.Rows[j].ItemArray[2].ToString() + " \\ " + DB.dtTable.Rows[j].ItemArray[3].ToString());
                        frlstFilter[i].lstFromValueValues.Add(DB.dtTable.Rows[j].ItemArray[0].ToString());
                    }
                    catch (Exception ex)
                    {
                        frlstFilter[i].cbFromValue.Items.Add("ERROR");

                        LogManager.Write(ex);
                    }
                }
                frlstFilter[i].cbFromValue.Dock = System.Windows.Forms.DockStyle.Fill;
                frlstFilter[i].tlpFilterRow.Controls.Add(frlstFilter[i].cbFromValue, 2, 0);
                frlstFilter[i].cbFromValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                // Spanning four columns from column 2 lets the contractor combo use the space of
                // the AND/OR and second-test cells.
                frlstFilter[i].tlpFilterRow.SetColumnSpan(frlstFilter[i].cbFromValue, 4);
            }
            else if (fieldname == "BINDER")
            {
                frlstFilter[i].lstFromStateValues.Clear();
                frlstFilter[i].lstFromStateValues.Add("IS_EQUAL");
                frlstFilter[i].lstFromStateValues.Add("IS_NOT_EQUAL");
                frlstFilter[i].cbFromState.Items.Clear();
                frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_EQUAL"));
                frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_NOT_EQUAL"));

                frlstFilter[i].lstToStateValues.Clear();
                frlstFilter[i].lstToStateValues.Add("IS_EQUAL");
                frlstFilter[i].lstToStateValues.Add("IS_NOT_EQUAL");
                frlstFilter[i].cbToState.Items.Clear();
                frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_EQUAL"));
                frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_NOT_EQUAL"));

                DB.SelectRows("NAME, USERNAME", "BINDERS");
                foreach (DataRow row in DB.dtTable.Rows)
                {
                    // Only binders that UserData allows for the current user are offered. Both
                    // value lists get the binder NAME as the key and its USERNAME as the caption.
                    if (UserData.IsBinderEnabled(row[0].ToString()))
                    {
                        frlstFilter[i].lstFromValueValues.Add(row[0].ToString());
                        frlstFilter[i].cbFromValue.Items.Add(row[1].ToString());

                        frlstFilter[i].lstToValueValues.Add(row[0].ToString());
                        frlstFilter[i].cbToValue.Items.Add(row[1].ToString());
                    }
                }
                frlstFilter[i].cbFromValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

                frlstFilter[i].tlpFilterRow.Controls.Add(frlstFilter[i].cbFromValue, 2, 0);
            }
            else if (fieldname == "FOLDER")
            {
                frlstFilter[i].lstFromStateValues.Clear();
                frlstFilter[i].lstFromStateValues.Add("IS_EQUAL");
                frlstFilter[i].lstFromStateValues.Add("IS_NOT_EQUAL");
                frlstFilter[i].cbFromState.Items.Clear();
                frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_EQUAL"));
                frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_NOT_EQUAL"));

                frlstFilter[i].lstToStateValues.Clear();
                frlstFilter[i].lstToStateValues.Add("IS_EQUAL");
                frlstFilter[i].lstToStateValues.Add("IS_NOT_EQUAL");
                frlstFilter[i].cbToState.Items.Clear();
                frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_EQUAL"));
                frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_NOT_EQUAL"));

                // Folders fill both value combos with USERNAME captions and NAME keys, so either
                // test can pick any listed folder.
                DB.SelectRows("NAME, USERNAME", "FOLDERS", true);
                foreach (DataRow row in DB.dtTable.Rows)
                {
                    frlstFilter[i].lstFromValueValues.Add(row[0].ToString());
                    frlstFilter[i].cbFromValue.Items.Add(row[1].ToString());

                    frlstFilter[i].lstToValueValues.Add(row[0].ToString());
                    frlstFilter[i].cbToValue.Items.Add(row[1].ToString());
                }
                frlstFilter[i].cbFromValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                frlstFilter[i].tlpFilterRow.Controls.Add(frlstFilter[i].cbFromValue, 2, 0);
            }
            else
            {
                // Ordinary fields are handled by type code: "c" gets a list of choices, "d" a date
                // control, "n" a number text box, and "s" a text box with text operators. Any
                // other code places no value control.
                switch (type)
                {
                    case "c":
                        frlstFilter[i].lstFromStateValues.Clear();
                        frlstFilter[i].lstFromStateValues.Add("IS_EQUAL");
                        frlstFilter[i].lstFromStateValues.Add("IS_NOT_EQUAL");
                        frlstFilter[i].cbFromState.Items.Clear();
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_EQUAL"));
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_NOT_EQUAL"));

                        frlstFilter[i].cbFromValue.Items.Clear();
                        // Choices for a "c" field are first looked up in LANG under the field name
                        // plus underscore, with the caption taken from the current language's
                        // column. Both value combos get the same items.
                        if (DBLang.SelectRows("NAME," + sLang, "LANG", "(CONTROL='FieldsDB' OR CONTROL='DefaultFields') AND NAME LIKE '" + fieldname.Replace("'", "''") + "_%'") > 0)
                        {
                            for (int j = 0; j < DBLang.dtTable.Rows.Count; ++j)
                            {
                                frlstFilter[i].cbFromValue.Items.Add(DBLang.dtTable.Rows[j].ItemArray[1].ToString());
                                frlstFilter[i].lstFromValueValues.Add(DBLang.dtTable.Rows[j].ItemArray[0].ToString());

                                frlstFilter[i].cbToValue.Items.Add(DBLang.dtTable.Rows[j].ItemArray[1].ToString());
                                frlstFilter[i].lstToValueValues.Add(DBLang.dtTable.Rows[j].ItemArray[0].ToString());
                            }
                        }
                        else
                        {
                            // Without language entries, the choices come from TYPE_FIELD rows
                            // whose FIELD starts with the field name; the caption shows the
                            // USERNAME.
                            if (DBDatabase.SelectRows("FIELD, USERNAME", "TYPE_FIELD", "FIELD LIKE '" + fieldname.Replace("'", "''") + "_%'") > 0)
                            {
                                for (int j = 0; j < DBDatabase.dtTable.Rows.Count; ++j)
                                {
                                    frlstFilter[i].cbFromValue.Items.Add(DBDatabase.dtTable.Rows[j].ItemArray[1].ToString());
                                    frlstFilter[i].lstFromValueValues.Add(DBDatabase.dtTable.Rows[j].ItemArray[0].ToString());

                                    frlstFilter[i].cbToValue.Items.Add(DBDatabase.dtTable.Rows[j].ItemArray[1].ToString());
                                    frlstFilter[i].lstToValueValues.Add(DBDatabase.dtTable.Rows[j].ItemArray[0].ToString());
                                }
                            }
                        }
                        frlstFilter[i].cbFromValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        frlstFilter[i].tlpFilterRow.Controls.Add(frlstFilter[i].cbFromValue, 2, 0);
                        break;

                    case "d":
                        frlstFilter[i].lstFromStateValues.Clear();
                        // Dates get the six comparison keys in a fixed order. The combo items
                        // below follow that order, since selections are read back by index.
                        frlstFilter[i].lstFromStateValues.Add("IS_GREATER");
                        frlstFilter[i].lstFromStateValues.Add("IS_GREATER_OR_EQUAL");
                        frlstFilter[i].lstFromStateValues.Add("IS_EQUAL");
                        frlstFilter[i].lstFromStateValues.Add("IS_LESS_OR_EQUAL");
                        frlstFilter[i].lstFromStateValues.Add("IS_LESS");
                        frlstFilter[i].lstFromStateValues.Add("IS_NOT_EQUAL");
                        frlstFilter[i].cbFromState.Items.Clear();
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_GREATER"));
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_GREATER_OR_EQUAL"));
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_EQUAL"));
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_LESS_OR_EQUAL"));
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_LESS"));
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_NOT_EQUAL"));
                        // The Persian setting decides whether the Persian date box or the standard
                        // short date picker is placed in column 2. ReadFilterRow reads from the
                        // matching control.
                        if (Program.bPersianCalendar)
                        {
                            frlstFilter[i].faFromValue.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.Date;
                            frlstFilter[i].tlpFilterRow.Controls.Add(frlstFilter[i].faFromValue, 2, 0);
                        }
                        else
                        {
                            frlstFilter[i].dtpFromValue.Format = System.Windows.Forms.DateTimePickerFormat.Short;
                            frlstFilter[i].tlpFilterRow.Controls.Add(frlstFilter[i].dtpFromValue, 2, 0);
                        }
                        break;

                    // Numbers use the same six comparisons as dates, with a plain text box as
                    // input.
                    case "n":
                        frlstFilter[i].lstFromStateValues.Clear();
                        frlstFilter[i].lstFromStateValues.Add("IS_GREATER");
                        frlstFilter[i].lstFromStateValues.Add("IS_GREATER_OR_EQUAL");
                        frlstFilter[i].lstFromStateValues.Add("IS_EQUAL");
                        frlstFilter[i].lstFromStateValues.Add("IS_LESS_OR_EQUAL");
                        frlstFilter[i].lstFromStateValues.Add("IS_LESS");
                        frlstFilter[i].lstFromStateValues.Add("IS_NOT_EQUAL");
                        frlstFilter[i].cbFromState.Items.Clear();
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_GREATER"));
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_GREATER_OR_EQUAL"));
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_EQUAL"));
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_LESS_OR_EQUAL"));
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_LESS"));
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_NOT_EQUAL"));
                        frlstFilter[i].tlpFilterRow.Controls.Add(frlstFilter[i].tbFromValue, 2, 0);
                        break;

                    // Text fields get the four LIKE-based keys first, followed by the six
                    // comparisons.
                    case "s":
                        frlstFilter[i].lstFromStateValues.Clear();
                        frlstFilter[i].lstFromStateValues.Add("CONTAINS");
                        frlstFilter[i].lstFromStateValues.Add("DOESNT_CONTAIN");
                        frlstFilter[i].lstFromStateValues.Add("STARTS_WITH");
                        frlstFilter[i].lstFromStateValues.Add("ENDS_WITH");
                        frlstFilter[i].lstFromStateValues.Add("IS_GREATER");
                        frlstFilter[i].lstFromStateValues.Add("IS_GREATER_OR_EQUAL");
                        frlstFilter[i].lstFromStateValues.Add("IS_EQUAL");
                        frlstFilter[i].lstFromStateValues.Add("IS_LESS_OR_EQUAL");
                        frlstFilter[i].lstFromStateValues.Add("IS_LESS");
                        frlstFilter[i].lstFromStateValues.Add("IS_NOT_EQUAL");
                        frlstFilter[i].cbFromState.Items.Clear();
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "CONTAINS"));
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "DOESNT_CONTAIN"));
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "STARTS_WITH"));
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "ENDS_WITH"));
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_GREATER"));
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_GREATER_OR_EQUAL"));
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_EQUAL"));
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_LESS_OR_EQUAL"));
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_LESS"));
                        frlstFilter[i].cbFromState.Items.Add(DataLang.SelectLang("FILTERS", "IS_NOT_EQUAL"));
                        frlstFilter[i].tlpFilterRow.Controls.Add(frlstFilter[i].tbFromValue, 2, 0);
                        break;
                }
            }
            #endregion

            #region AndOr
            // The AND/OR combo goes into column 3 for every field except CONTRAHENTID. Picking AND
            // or OR then adds the second test.
            if (bAndOrEnabled == true)
            {
                frlstFilter[i].cbAndOr.Location = new System.Drawing.Point(0, 0);
                frlstFilter[i].cbAndOr.Dock = System.Windows.Forms.DockStyle.Fill;
                frlstFilter[i].cbAndOr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                frlstFilter[i].cbAndOr.Name = "cbao" + i;
                frlstFilter[i].cbAndOr.SelectedIndexChanged += new System.EventHandler(this.cbAndOr_SelectedIndexChanged);
                // AND must be item 0 and OR item 1, because ReadFilterRow and SaveFilter map those
                // indexes to " AND " and " OR ".
                frlstFilter[i].cbAndOr.Items.Add(DataLang.SelectLang("FILTERS", "AND"));
                frlstFilter[i].cbAndOr.Items.Add(DataLang.SelectLang("FILTERS", "OR"));
                frlstFilter[i].tlpFilterRow.Controls.Add(frlstFilter[i].cbAndOr, 3, 0);
            }
            #endregion
            // All three local database objects are released when the row has been built.
            DB.Dispose(); DB = null;
            DBDatabase.Dispose(); DBDatabase = null;
            DBLang.Dispose(); DBLang = null;
        }

        /// <summary>
        /// Runs each time AND or OR is picked in a row. The second operator combo and the second
        /// value control go into columns 4 and 5, chosen by the field's type code. The operator
        /// list is cleared each time, so changing the choice again does not duplicate items.
        /// </summary>
        private void cbAndOr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The row is found through the combo's parent panel, the same way as in the other row
            // handlers.
            int i = tlpMain.Controls.IndexOf(((System.Windows.Forms.ComboBox)sender).Parent);
            string fieldname = frlstFilter[i].lstFieldNameValues[frlstFilter[i].cbFieldName.SelectedIndex].ToString();
            DataBase DB = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // The type code is looked up again from the selected field name, because the row keeps
            // no record of the type.
            DB.SelectRows("FIELDTYPE", "TYPE_FIELD", "FIELD= '" + fieldname.Replace("'", "''") + "'");
            string type = DB.dtTable.Rows[0].ItemArray[0].ToString();
            #region ToState
            // The second operator combo always goes into column 4, before its items are loaded.
            frlstFilter[i].cbToState.Location = new System.Drawing.Point(0, 0);
            frlstFilter[i].cbToState.Dock = System.Windows.Forms.DockStyle.Fill;
            frlstFilter[i].cbToState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            frlstFilter[i].cbToState.Name = "cbts" + frlstFilter.Count;
            frlstFilter[i].tlpFilterRow.Controls.Add(frlstFilter[i].cbToState, 4, 0);
            #endregion

            switch (type)
            {
                case "c":
                // "c" and "-" both get equality operators and the value combo whose items were
                // loaded when the field was chosen.
                case "-":
                    frlstFilter[i].lstToStateValues.Clear();
                    frlstFilter[i].lstToStateValues.Add("IS_EQUAL");
                    frlstFilter[i].lstToStateValues.Add("IS_NOT_EQUAL");
                    frlstFilter[i].cbToState.Items.Clear();
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_EQUAL"));
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_NOT_EQUAL"));
                    frlstFilter[i].cbToValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    frlstFilter[i].tlpFilterRow.Controls.Add(frlstFilter[i].cbToValue, 5, 0);
                    break;

                // The second date test uses the same six comparison keys, and the same
                // Persian-or-standard choice, as the first date test.
                case "d":
                    frlstFilter[i].lstToStateValues.Clear();
                    frlstFilter[i].lstToStateValues.Add("IS_GREATER");
                    frlstFilter[i].lstToStateValues.Add("IS_GREATER_OR_EQUAL");
                    frlstFilter[i].lstToStateValues.Add("IS_EQUAL");
                    frlstFilter[i].lstToStateValues.Add("IS_LESS_OR_EQUAL");
                    frlstFilter[i].lstToStateValues.Add("IS_LESS");
                    frlstFilter[i].lstToStateValues.Add("IS_NOT_EQUAL");
                    frlstFilter[i].cbToState.Items.Clear();
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_GREATER"));
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_GREATER_OR_EQUAL"));
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_EQUAL"));
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_LESS_OR_EQUAL"));
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_LESS"));
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_NOT_EQUAL"));
                    if (Program.bPersianCalendar)
                    {
                        frlstFilter[i].faToValue.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.Date;
                        frlstFilter[i].tlpFilterRow.Controls.Add(frlstFilter[i].faToValue, 5, 0);
                    }
                    else
                    {
                        frlstFilter[i].dtpToValue.Format = System.Windows.Forms.DateTimePickerFormat.Short;
                        frlstFilter[i].tlpFilterRow.Controls.Add(frlstFilter[i].dtpToValue, 5, 0);
                    }
                    break;

                // The second number test uses the six comparisons and the second text box.
                case "n":
                    frlstFilter[i].lstToStateValues.Clear();
                    frlstFilter[i].lstToStateValues.Add("IS_GREATER");
                    frlstFilter[i].lstToStateValues.Add("IS_GREATER_OR_EQUAL");
                    frlstFilter[i].lstToStateValues.Add("IS_EQUAL");
                    frlstFilter[i].lstToStateValues.Add("IS_LESS_OR_EQUAL");
                    frlstFilter[i].lstToStateValues.Add("IS_LESS");
                    frlstFilter[i].lstToStateValues.Add("IS_NOT_EQUAL");
                    frlstFilter[i].cbToState.Items.Clear();
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_GREATER"));
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_GREATER_OR_EQUAL"));
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_EQUAL"));
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_LESS_OR_EQUAL"));
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_LESS"));
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_NOT_EQUAL"));
                    frlstFilter[i].tlpFilterRow.Controls.Add(frlstFilter[i].tbToValue, 5, 0);
                    break;

                // The second text test offers the same ten keys as the first, in the same order,
                // so the two lists match index for index.
                case "s":
                    frlstFilter[i].lstToStateValues.Clear();
                    frlstFilter[i].lstToStateValues.Add("CONTAINS");
                    frlstFilter[i].lstToStateValues.Add("DOESNT_CONTAIN");
                    frlstFilter[i].lstToStateValues.Add("STARTS_WITH");
                    frlstFilter[i].lstToStateValues.Add("ENDS_WITH");
                    frlstFilter[i].lstToStateValues.Add("IS_GREATER");
                    frlstFilter[i].lstToStateValues.Add("IS_GREATER_OR_EQUAL");
                    frlstFilter[i].lstToStateValues.Add("IS_EQUAL");
                    frlstFilter[i].lstToStateValues.Add("IS_LESS_OR_EQUAL");
                    frlstFilter[i].lstToStateValues.Add("IS_LESS");
                    frlstFilter[i].lstToStateValues.Add("IS_NOT_EQUAL");
                    frlstFilter[i].cbToState.Items.Clear();
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "CONTAINS"));
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "DOESNT_CONTAIN"));
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "STARTS_WITH"));
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "ENDS_WITH"));
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_GREATER"));
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_GREATER_OR_EQUAL"));
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_EQUAL"));
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_LESS_OR_EQUAL"));
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_LESS"));
                    frlstFilter[i].cbToState.Items.Add(DataLang.SelectLang("FILTERS", "IS_NOT_EQUAL"));
                    frlstFilter[i].tlpFilterRow.Controls.Add(frlstFilter[i].tbToValue, 5, 0);
                    break;
            }
            // The database object used for the type lookup is released once the second test is
            // placed.
            DB.Dispose(); DB = null;
        }
        #endregion
    }
}
