/*
 * Builds the document grid of a tab from the database. LoadGrid runs only while the refresh flag
 * is set: it clears the grid and picks type, folder or document filters from the tab's parent
 * kind. FillDataGrid then fills lookup dictionaries held as class members (bin IDs, signed IDs,
 * contrahent labels and captions in dctCombo) and chooses which document type tables to read.
 * AddToGrid adds the fixed columns once, then the per-type columns and one row per document the
 * user may see, using those lookups to format cells and set icons. The file also holds the print
 * preview click handlers and AddDocument, which opens the add dialog and refreshes the grids.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using Personal_Archive.Properties;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Docking;
using SplitContainer=System.Windows.Forms.SplitContainer;

namespace renlevik
{
    public partial class GridViewTab : IDisposable
    {
        #region Methods & Functions

        /// <summary>
        /// Doubles single quotes so a value can be used inside an SQL string literal.
        /// </summary>
        /// <param name="value">Value to quote.</param>
        private static string QuoteSql(string value)
        {
            // A null value is passed through as null. Any other value has each quote doubled, so
            // "it's" becomes "it''s".
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Load document lists into tab grid.
        /// </summary>
        /// <param name="sFilter">Filter string.</param>
        public void LoadGrid(string sFilter)
        {
            // The wait cursor stays until the end of the method, and covers the whole reload when
            // one happens.
            Cursor.Current = Cursors.WaitCursor;

            // The grid is rebuilt only while bRefresh is set. Otherwise only the menu state below
            // is updated.
            if (bRefresh)
            {               
                // Records the database clock at the start of this load, as a string.
                sLoadTime = dbDataBase.GetTime().ToString();
                
                // The grid is hidden and its layout suspended while it is rebuilt, and both are
                // undone after the dispatch. Clearing the columns matters: AddToGrid recreates its
                // fixed leading columns only when the grid has no columns at all.
                dgvGrid.Visible = false;
                dgvGrid.SuspendLayout();
                dgvGrid.Columns.Clear();
                dgvGrid.Rows.Clear();

                // The tab's name is read differently for each parent kind. For TYPES it becomes a
                // type filter on TYPY, for FOLDERS it is passed as the folder table, and for
                // BINDERS it becomes a BINDER condition on the documents. A parent kind that
                // matches no branch leaves the grid empty.
                if (sParent == "TYPES")
                {
                    FillDataGrid(dgvGrid, "NAME='" + QuoteSql(sName) + "'", "", "",sName);
                }
                else
                    if (sParent == "FOLDERS")
                    {
                        FillDataGrid(dgvGrid, "", sName, "",sName);
                    }
                    else
                        if (sParent == "BINDERS")
                        {
                            FillDataGrid(dgvGrid, "","" , "BINDER='" + QuoteSql(sName) + "'",sName);
                       }
                        else
                            if (sParent == "FILTERS")
                            {
                                // Opens a separate connection only to read the saved filter, and
                                // disposes of it right after use.
                                DataBase dbFilters = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                                // Only the first matching FILTERS row is used. Its three columns
                                // are passed in the same order as FillDataGrid's type, folder and
                                // document filters. When no row matches, the grid is left empty.
                                if (dbFilters.SelectRows("TYPE_FILTER,FOLDER_FILTER,DOCUMENT_FILTER", "FILTERS", "NAME='" + QuoteSql(sName) + "'") > 0)
                                {
                                    FillDataGrid(dgvGrid, dbFilters.dtTable.Rows[0].ItemArray[0].ToString() , dbFilters.dtTable.Rows[0].ItemArray[1].ToString(), dbFilters.dtTable.Rows[0].ItemArray[2].ToString(),sName);
                                }
                                dbFilters.Dispose();
                                dbFilters = null;
                            }
                            else
                                if (sParent == "QUICKFIND")
                                {
                                    // The quick-find text from the caller is used as the document
                                    // filter against every type table.
                                    FillDataGrid(dgvGrid, "", "", sFilter,"QUICKFIND");
                                }
                                else
                                    if (sParent == "CONTACTS")
                                    {
                                        // Contacts use the same path as quick find, including the
                                        // QUICKFIND options name.
                                        FillDataGrid(dgvGrid, "", "", sFilter, "QUICKFIND");
                                    }
                                    else
                                        if (sParent == "ALL_DOCUMENTS")
                                        {
                                            FillDataGrid(dgvGrid, "", "", "","ALL_DOCUMENTS");
                                        }

                dgvGrid.ResumeLayout();
                dgvGrid.Visible = true;                  
                pbStatus.Visible = false;
                // Cleared so that later calls skip the reload until something sets the flag again.
                bRefresh = false;
                // Rebuilds the header context menu from the columns that were just created.
                MakeHeaderContextMenu();

            }
            // Runs on every call, not only on a refresh. The attachment print menus are enabled
            // only when exactly one attachment is selected and its image key is "!scan".
            EnableAttPrintMMenus(lvAttList.SelectedItems.Count == 1 && lvAttList.SelectedItems[0].ImageKey == "!scan");
            Cursor.Current = Cursors.Arrow;


        }

        /// <summary>
        /// Fill grid with records.
        /// </summary>
        /// <param name="dgvGrid">Grid with columns and rows.</param>
        /// <param name="sTypeFilter">Document type filter.</param>
        /// <param name="sFolderFilter">Folders filter.</param>
        /// <param name="sDocumentFilter">Documents filter.</param>
        /// <param name="stringName">Name od GridViewTab page</param>
        private void FillDataGrid(DataGridView dgvGrid, string sTypeFilter, string sFolderFilter, string sDocumentFilter, string stringName)
        {

            // When exactly one type table holds matching documents, the grid is narrowed to that
            // single type.
            const int iTypeColumns = 1;
            
            // Three separate connections are used, one for folders, one for types and one for
            // documents and lookups. All three are disposed of at the end of the method.
            DataBase dbFolders = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase dbTypes = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase dbDocuments = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            // Signed document IDs are collected only when signing is enabled. Any failure in this
            // query is swallowed, so the signature markers are simply missing.
            if (Program.bSign)
            {
                try
                {
                    // The result of ExecIntQuery is left in dtTable. Each loop below reads column
                    // 0 of that table as the ID.
                    dbDocuments.ExecIntQuery("SELECT ID FROM BIN WHERE SIGNED > 0 ");
                    for (int i = 0; i < dbDocuments.dtTable.Rows.Count; i++)
                    {
                        if (!dctSign.ContainsKey(dbDocuments.dtTable.Rows[i].ItemArray[0].ToString()))
                        {
                            dctSign.Add(dbDocuments.dtTable.Rows[i].ItemArray[0].ToString(), true);
                        }
                    }
                }
                catch
                {
                }
                
           }
            // Every ID in BIN is marked in dctBin. AddToGrid later shows the attachment icon for
            // these documents.
            dbDocuments.ExecIntQuery("SELECT ID FROM BIN ORDER BY UPPER(ID)");
            for (int i = 0; i < dbDocuments.dtTable.Rows.Count; i++)
                {
                    if (!dctBin.ContainsKey(dbDocuments.dtTable.Rows[i].ItemArray[0].ToString()))
                    {
                        dctBin.Add(dbDocuments.dtTable.Rows[i].ItemArray[0].ToString(),true);
                    }
                }

            // Builds one display label per contrahent ID. Existing keys are left as they are, so a
            // label added by an earlier load keeps its first value.
            dbDocuments.SelectRows("ID,NAME,SURNAME,COMPANY", "CONTRAHENTS");
            for (int i = 0; i < dbDocuments.dtTable.Rows.Count; i++)
            {
                string s = string.Empty;
                if (!dctContrahents.ContainsKey(dbDocuments.dtTable.Rows[i].ItemArray[0].ToString()))
                {
                // The company is appended after a " - " only when a name or a surname is present.
                // For example, NAME "A", SURNAME "B" and COMPANY "C" give "A B - C". An empty name
                // and surname with COMPANY "C" give " C", and no company gives "A B".
                if (dbDocuments.dtTable.Rows[i].ItemArray[3].ToString() != "") 
                {
                    s = "";
                    if (dbDocuments.dtTable.Rows[i].ItemArray[1].ToString() != "" || dbDocuments.dtTable.Rows[i].ItemArray[2].ToString() != "")
                    {
                        s = " - ";
                    }
                   s += dbDocuments.dtTable.Rows[i].ItemArray[3].ToString();
                }
                    dctContrahents.Add(dbDocuments.dtTable.Rows[i].ItemArray[0].ToString(), dbDocuments.dtTable.Rows[i].ItemArray[1].ToString() + " " + dbDocuments.dtTable.Rows[i].ItemArray[2].ToString() + s);
                }
            }

            // dctCombo maps stored values and field names to display captions. Binders, folders,
            // types and user fields all share this one dictionary, so when two sources use the
            // same key, the source read first keeps it.
            dbDocuments.SelectRows("NAME, USERNAME","BINDERS");
            for (int i = 0; i < dbDocuments.dtTable.Rows.Count; i++)
            {
                if (!dctCombo.ContainsKey(dbDocuments.dtTable.Rows[i].ItemArray[0].ToString()))
                {
                    dctCombo.Add(dbDocuments.dtTable.Rows[i].ItemArray[0].ToString(), dbDocuments.dtTable.Rows[i].ItemArray[1].ToString());
                }
            }

            dbDocuments.SelectRows("NAME, USERNAME", "FOLDERS");
            for (int i = 0; i < dbDocuments.dtTable.Rows.Count; i++)
            {
                if (!dctCombo.ContainsKey(dbDocuments.dtTable.Rows[i].ItemArray[0].ToString()))
                {
                    dctCombo.Add(dbDocuments.dtTable.Rows[i].ItemArray[0].ToString(), dbDocuments.dtTable.Rows[i].ItemArray[1].ToString());
                }
            }

            dbDocuments.SelectRows("NAME, USERNAME", "TYPY");
            for (int i = 0; i < dbDocuments.dtTable.Rows.Count; i++)
            {
                if (!dctCombo.ContainsKey(dbDocuments.dtTable.Rows[i].ItemArray[0].ToString()))
                {
                    dctCombo.Add(dbDocuments.dtTable.Rows[i].ItemArray[0].ToString(), dbDocuments.dtTable.Rows[i].ItemArray[1].ToString());
                }
            }

            // Only fields whose SPECIALOWNER starts with USER are read here, which gives their
            // user-facing names.
            dbDocuments.SelectRows("FIELD, USERNAME", "TYPE_FIELD", "SPECIALOWNER LIKE 'USER%'");
           
            for (int i = 0; i < dbDocuments.dtTable.Rows.Count; i++)
            {
                if (!dctCombo.ContainsKey(dbDocuments.dtTable.Rows[i].ItemArray[0].ToString()))
                {
                    dctCombo.Add(dbDocuments.dtTable.Rows[i].ItemArray[0].ToString(), dbDocuments.dtTable.Rows[i].ItemArray[1].ToString());
                }
            }


            // Captions for built-in fields come from the language database, in the column named
            // after the current language. They are added last, so they only fill keys that no
            // earlier source set.
            DataBase dbL = new DataBase(Program.AppDir + "\\LANGDB.DAT", DataBase.DataBaseType.LangDB);
            dbL.SelectRows("NAME," + Language.GetLanguage(), "LANG", "CONTROL='FieldsDB' OR CONTROL='DefaultFields'");
            for (int i = 0; i < dbL.dtTable.Rows.Count; i++)
            {
                if (!dctCombo.ContainsKey(dbL.dtTable.Rows[i].ItemArray[0].ToString()))
                {
                    dctCombo.Add(dbL.dtTable.Rows[i].ItemArray[0].ToString(), dbL.dtTable.Rows[i].ItemArray[1].ToString());
                }

            }
             dbL.Dispose();
             dbL = null;

            int foundRecords = 0;
            bool bSortColumns = true;
            
                
            // A non-empty folder filter is used directly as a table name. Grouping on TNAME gives
            // one row for each document type that appears in it.
            if (sFolderFilter != "")  
            {
                foundRecords = dbFolders.ExecIntQuery("SELECT MAX(TNAME) FROM " + sFolderFilter + " GROUP BY TNAME");
                string sSelectedTab = "";
                bool addColumns = true;
                // The folder's columns are read under its name (AddToGrid), and saved under it.
                sNameToSaveGridOptions = stringName;
                for (int n = 0; n < dbFolders.dtTable.Rows.Count; n++)
                {
                    // Each type in the folder is loaded with no document filter and with sorted
                    // column settings. The folder table is passed along so that AddToGrid keeps
                    // only documents listed in that folder.
                    AddToGrid(dgvGrid, dbFolders.dtTable.Rows[n].ItemArray[0].ToString(), sSelectedTab, true, "", stringName, addColumns, sFolderFilter);
                    // Only the first type adds column headers. Later types add rows to the same
                    // columns.
                    addColumns = false;
                }
            }
            else
            {
                int iTypeColumnsLimit = 0;
                string sTypeForFiltering = "";
                // Types are counted only when no type filter was given. With a type filter the
                // count stays 0, and the grid name is used to save options.
                if (sTypeFilter == "")
                {
                    DataBase dbTypesList = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

                    dbTypes.SelectRows("NAME,ICONFILE", "TYPY");
                    foreach (DataRow rowTmp in dbTypes.dtTable.Rows)
                    {
                        // A type counts when its table returns at least one ID for the document
                        // filter. An empty filter counts every non-empty table. sTypeForFiltering
                        // ends up holding the last type that counted.
                        if (dbTypesList.SelectRows("ID", rowTmp[0].ToString(), sDocumentFilter) > 0)
                        {
                            iTypeColumnsLimit++;
                            sTypeForFiltering = rowTmp[0].ToString();
                        }
                    }
                    dbTypesList.Dispose();
                    dbTypesList = null;
                }

                // Example: if only the INVOICE table matches, the type filter becomes
                // NAME='INVOICE', and the column options are read and saved under INVOICE. With
                // zero matches, or with two or more, the options are tied to the grid's name
                // instead.
                if (iTypeColumnsLimit == iTypeColumns)
                {
                    sTypeFilter = "NAME='" + QuoteSql(sTypeForFiltering) + "'";
                    sNameToSaveGridOptions = sTypeForFiltering;
                    stringName = sTypeForFiltering;
                }
                else
                {
                    sNameToSaveGridOptions = dgvGrid.Name;
                }

                // Without a type filter every type in TYPY is loaded. Otherwise only the types
                // matching the SQL condition are loaded.
                if (sTypeFilter == "")
                {
                    foundRecords = dbTypes.SelectRows("NAME,ICONFILE", "TYPY");
                }
                else
                {
                    foundRecords = dbTypes.SelectRows("NAME,ICONFILE", "TYPY", sTypeFilter);
                }

                if (foundRecords > 0)
                {
                    bool addColumns = true;
                    for (int n = 0; n < foundRecords; n++)
                    {
                        string str = "Icons\\Types\\" + dbTypes.dtTable.Rows[n].ItemArray[1].ToString();
                        // Rows are read using the document filter. The folder argument is empty,
                        // so no folder membership check is made.
                        AddToGrid(dgvGrid, dbTypes.dtTable.Rows[n].ItemArray[0].ToString(), sDocumentFilter, bSortColumns, str, stringName, addColumns,"");
                        addColumns = false;
                    }
                }
            }

            // Connections are disposed of here. A failure in any earlier query would skip these
            // calls.
            dbTypes.Dispose();
            dbTypes = null;
            dbFolders.Dispose();
            dbFolders = null;
            dbDocuments.Dispose();
            dbDocuments = null;
        }

        /// <summary>
        /// Puts dgvCell in place of the row's cell iIndex. Mono's cell indexer inserts the cell
        /// instead of replacing, so the old cell, moved one place on, is removed.
        /// </summary>
        internal static void ReplaceCell(DataGridViewRow dgvRow, int iIndex, DataGridViewCell dgvCell)
        {
            // The cell count is taken before assigning, so that an insert can be told apart from a
            // replace. With 8 cells and iIndex 4, an insert leaves 9 cells and the old cell at 5,
            // and that cell is the one removed.
            int iCount = dgvRow.Cells.Count;
            dgvRow.Cells[iIndex] = dgvCell;
            if (dgvRow.Cells.Count > iCount)
            {
                dgvRow.Cells.RemoveAt(iIndex + 1);
            }
        }

        /// <summary>
        /// Add record into grid.
        /// </summary>
        /// <param name="dgvGrid">Grid with columns and rows.</param>
        /// <param name="sType">Document type.</param>
        /// <param name="sFilter">Documents filter.</param>
        /// <param name="bSortColumns">Enable or disable column sorting.</param>
        /// <param name="sIconPath">Path to icon foldet.</param>
        /// <param name="stringOptionsType">Name od GridViewTab page</param>
        /// <param name="boolAddColumns">Add  column headers. False - don't add.</param>
        /// <param name="sFolderFilter">Folder filter.</param>
        private void AddToGrid(DataGridView dgvGrid, string sType, string sFilter, bool bSortColumns, string sIconPath, string stringOptionsType, bool boolAddColumns, string sFolderFilter)
        {
            DataBase dbFields = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase dbContents = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            // The working directory is set to the application folder, so relative paths such as
            // the type icon paths resolve against it.
            Environment.CurrentDirectory = Application.StartupPath;


            Image imgAtt = Personal_Archive.Properties.Resources.ico_attach;
            Image imgSign = Personal_Archive.Properties.Resources.icoSignature;
            Image imgReadedRow = Personal_Archive.Properties.Resources.grid_accessRead;
            Image imgModifyedRow = Personal_Archive.Properties.Resources.grid_accessFull;

            // Index of the first data column. The fixed columns are 0 to 4, the signature column
            // (only when signing is on) and the attachment column, which gives 6 or 7.
            int sortedColumns = 6;
            if (Program.bSign)
            {
                sortedColumns = 7;
            }

            // The fixed columns are built only on the first call after LoadGrid cleared the grid.
            // Later calls for other types reuse them.
            if (dgvGrid.Columns.Count == 0)
            {
                // TNAME, DOC_ID, RIGHT and BINDER_HIDE hold the type table, the document ID, the
                // access right and the binder for each row. They are hidden and read by name or
                // index elsewhere.
                dgvGrid.Columns.Add("TNAME", "TNAME");
                dgvGrid.Columns.Add("DOC_ID", "DOC_ID");
                dgvGrid.Columns.Add("RIGHT", "RIGHT");
                dgvGrid.Columns.Add("BINDER_HIDE", "BINDER_HIDE");
                dgvGrid.Columns[0].Visible = false;
                dgvGrid.Columns[1].Visible = false;
                dgvGrid.Columns[2].Visible = false;
                dgvGrid.Columns[3].Visible = false;

                dgvGrid.Columns[2].Width = 20;

                // RIGHT_ICO shows the read or modify icon chosen from the RIGHT value after the
                // rows are filled.
                var iconRights = new DataGridViewImageColumn();
                iconRights.Name = "RIGHT_ICO";
                iconRights.HeaderText = "";
                iconRights.Width = 20;
                dgvGrid.Columns.Add(iconRights);
                dgvGrid.Columns[4].Width = 20;

                if (Program.bSign)
                {
                    #region Logic_if_Program.bSign

                    // A text column with an image header is used here. Its cells start as text and
                    // are swapped for image cells, one row at a time, only where an icon is shown.
                    var iconSigned = new DataGridViewTextBoxColumn();
                    iconSigned.DefaultHeaderCellType = typeof(DataGridViewImageColumnHeaderCell);
                    // Mono creates the header cell with the column and ignores DefaultHeaderCellType,
                    // so the image header cell is set directly.
                    iconSigned.HeaderCell = new DataGridViewImageColumnHeaderCell();
                    iconSigned.HeaderText = "";
                    var signedHeaderCell = iconSigned.HeaderCell as DataGridViewImageColumnHeaderCell;
                    signedHeaderCell.Image = imgSign;
                    dgvGrid.Columns.Add(iconSigned);
                    dgvGrid.Columns[5].Width = 20;


                    // With signing on, the attachment column comes after the signature column, at
                    // index 6.
                    var iconAtt = new DataGridViewTextBoxColumn();
                    iconAtt.DefaultHeaderCellType = typeof(DataGridViewImageColumnHeaderCell);
                    // Mono creates the header cell with the column and ignores DefaultHeaderCellType,
                    // so the image header cell is set directly.
                    iconAtt.HeaderCell = new DataGridViewImageColumnHeaderCell();
                    iconAtt.HeaderText = "";
                    var d = iconAtt.HeaderCell as DataGridViewImageColumnHeaderCell;
                    d.Image = imgAtt;
                    dgvGrid.Columns.Add(iconAtt);
                    dgvGrid.Columns[6].Width = 20;

                    #endregion
                }
                else
                {
                    #region Logic_if_not_Program.bSign

                    // Without signing, the attachment column sits at index 5, right after
                    // RIGHT_ICO.
                    DataGridViewTextBoxColumn iconAtt = new DataGridViewTextBoxColumn();
                    iconAtt.DefaultHeaderCellType = typeof(DataGridViewImageColumnHeaderCell);
                    // Mono creates the header cell with the column and ignores DefaultHeaderCellType,
                    // so the image header cell is set directly.
                    iconAtt.HeaderCell = new DataGridViewImageColumnHeaderCell();
                    iconAtt.HeaderText = "";
                    DataGridViewImageColumnHeaderCell d = (iconAtt.HeaderCell as DataGridViewImageColumnHeaderCell);
                    d.Image = imgAtt;
                    dgvGrid.Columns.Add(iconAtt);
                    dgvGrid.Columns[5].Width = 20;
 
                    #endregion
                }

            }

            int iFieldCount = 0;
            StringBuilder strF;


            // Sorted mode reads user-ordered fields from TYPE_FIELD, where WAR gives the position
            // and WAR of 0 or less hides the field. The columns come back as FIELD, FIELDTYPE,
            // VIS, WIDTH.
            if (bSortColumns)
            {
                #region Logic_if_bSortColumns

                // Local databases share one set of field settings. Remote ones keep a separate set
                // for each user login.
                if (DB.sDatabaseLocalization == "Local")
                {
                    iFieldCount = dbFields.SelectRows("FIELD, FIELDTYPE, VIS, WIDTH", "TYPE_FIELD", "NAME= '" + QuoteSql(stringOptionsType) + "' AND WAR > 0 ORDER BY WAR");

                }
                else if (DB.sDatabaseLocalization == "Remote")
                {
                    iFieldCount = dbFields.SelectRows("FIELD, FIELDTYPE, VIS, WIDTH", "TYPE_FIELD", "NAME= '" + QuoteSql(stringOptionsType) + "' AND WAR > 0 AND LOGIN='" + QuoteSql(UserData.sUserLogin) + "' ORDER BY WAR");
                }
                

                // When the options name has no saved fields, the pattern rows for that name are
                // copied into TYPE_FIELD under the current login. The first eight columns are
                // taken by position. The query is then repeated so that the new rows are read.
                if (iFieldCount <= 0)
                {
                    dbFields.SelectRows("*", "TYPE_FIELD_PATTERN", "NAME = '" + QuoteSql(stringOptionsType) + "'");

                    foreach (DataRow rowTmp in dbFields.dtTable.Rows)
                    {
                                dbFields.InsertRow("TYPE_FIELD", new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                                new string[]{rowTmp[0].ToString(),
                                         rowTmp[1].ToString(),
                                         rowTmp[2].ToString(),
                                         rowTmp[3].ToString(),
                                         rowTmp[4].ToString(),
                                         rowTmp[5].ToString(),
                                         rowTmp[6].ToString(),
                                         rowTmp[7].ToString(),
                                         rowTmp[8].ToString(),
                                         UserData.sUserLogin
                                });
                    }
                }

                if (DB.sDatabaseLocalization == "Local")
                {
                    iFieldCount = dbFields.SelectRows("FIELD, FIELDTYPE, VIS, WIDTH", "TYPE_FIELD", "NAME= '" + QuoteSql(stringOptionsType) + "' AND WAR > 0 ORDER BY WAR");

                }
                else if (DB.sDatabaseLocalization == "Remote")
                {
                    iFieldCount = dbFields.SelectRows("FIELD, FIELDTYPE, VIS, WIDTH", "TYPE_FIELD", "NAME= '" + QuoteSql(stringOptionsType) + "' AND WAR > 0 AND LOGIN='" + QuoteSql(UserData.sUserLogin) + "' ORDER BY WAR");
                }
                
                
               
                // The select list always starts with ID_FIXED. Each field is then appended in
                // order, for example "ID_FIXED, NAME, DATEIN". Because of this, field f is read
                // from result column f + 1.
                strF = new StringBuilder(iFieldCount);
                strF.Append("ID_FIXED");

                for (int f = 0; f < iFieldCount; f++)
                {
                    // Only fields with a caption in dctCombo get a column, and sortedColumns moves
                    // on only when a column is added. WIDTH is item 3 and VIS is item 2 in this
                    // query.
                    if (boolAddColumns)
                    {
                        if (dctCombo.ContainsKey(dbFields.dtTable.Rows[f].ItemArray[0].ToString()))
                        {
                            dgvGrid.Columns.Add(dbFields.dtTable.Rows[f].ItemArray[0].ToString(), dctCombo[dbFields.dtTable.Rows[f].ItemArray[0].ToString()]);
                            dgvGrid.Columns[sortedColumns].Width = Convert.ToInt32(dbFields.dtTable.Rows[f].ItemArray[3].ToString());
                            dgvGrid.Columns[sortedColumns].Visible = Convert.ToBoolean(dbFields.dtTable.Rows[f].ItemArray[2]);
                            sortedColumns++;
                        }
                    }
                    // Fields without a caption are still selected, so the row's cell count is
                    // based on iFieldCount, not on the number of visible columns.
                    strF.Append(", " + dbFields.dtTable.Rows[f].ItemArray[0].ToString());
                }
              #endregion
            }
            else
            {
                #region Logic_if_NOT_bSortColumns

                // Default mode uses the fields marked SPECIALOWNER='DEFAULT', read in the order
                // FIELD, FIELDTYPE, WIDTH, VIS. Width and visibility therefore sit at items 2 and
                // 3, the reverse of sorted mode.
                int specGridColumn = 6;
                if (Program.bSign)
                {
                    specGridColumn = 7;
                }
                // For report options names the defaults are looked up under the document type
                // itself rather than under the options name.
                if (stringOptionsType.Contains("REPORT"))
                {
                    
                    if (DB.sDatabaseLocalization == "Local")
                    {
                        iFieldCount =
                            dbFields.ExecIntQuery("SELECT FIELD, FIELDTYPE, WIDTH, VIS FROM TYPE_FIELD WHERE SPECIALOWNER='DEFAULT' AND NAME ='" + QuoteSql(sType) + "'");
                    }                    
                    else if (DB.sDatabaseLocalization == "Remote")
                    {
                        iFieldCount =dbFields.ExecIntQuery("SELECT FIELD, FIELDTYPE, WIDTH, VIS FROM TYPE_FIELD WHERE SPECIALOWNER='DEFAULT' AND NAME ='" + QuoteSql(sType) + "' AND LOGIN='" + QuoteSql(UserData.sUserLogin) + "'");

                    }
                    
                }
                else
                {
                    
                    if (DB.sDatabaseLocalization == "Local")
                    {
                        iFieldCount =
                    dbFields.SelectRows("FIELD, FIELDTYPE, WIDTH, VIS", "TYPE_FIELD",
                                                    "NAME= '" + QuoteSql(stringOptionsType) +
                                                    "' AND SPECIALOWNER ='DEFAULT'");
                        
                    }
                    else if (DB.sDatabaseLocalization == "Remote")
                    {
                        iFieldCount =
                    dbFields.SelectRows("FIELD, FIELDTYPE, WIDTH, VIS", "TYPE_FIELD",
                                                    "NAME= '" + QuoteSql(stringOptionsType) +
                                                    "' AND SPECIALOWNER ='DEFAULT' AND LOGIN='" + QuoteSql(UserData.sUserLogin) + "'");
                        
                    }
                }
                
                strF = new StringBuilder(iFieldCount);
                strF.Append("ID_FIXED");

                for (int f = 0; f < iFieldCount; f++)
                {
                    if (boolAddColumns)
                    {
                        if (dctCombo.ContainsKey(dbFields.dtTable.Rows[f].ItemArray[0].ToString()))
                        {
                            dgvGrid.Columns.Add(dbFields.dtTable.Rows[f].ItemArray[0].ToString(), dctCombo[dbFields.dtTable.Rows[f].ItemArray[0].ToString()]);
                            // An empty WIDTH falls back to a visible column 100 pixels wide.
                            if (dbFields.dtTable.Rows[f].ItemArray[2].ToString() != "")
                            {
                                dgvGrid.Columns[specGridColumn].Width = Convert.ToInt32(dbFields.dtTable.Rows[f].ItemArray[2].ToString());
                                dgvGrid.Columns[specGridColumn].Visible = Convert.ToBoolean(dbFields.dtTable.Rows[f].ItemArray[3].ToString());
                            }
                            else
                            {
                                dgvGrid.Columns[specGridColumn].Width = 100;
                                dgvGrid.Columns[specGridColumn].Visible = true;
                            }
                        }
                        // Here the column index moves on for every field, whether or not a column
                        // was added for it.
                        specGridColumn++;
                    }
                    strF.Append(", " + dbFields.dtTable.Rows[f].ItemArray[0].ToString());
                    // Field setup moves the progress value from 25 up to below 45. For example,
                    // with 4 fields and f = 2 it is 25 + 40 / 4 = 35.
                    iProgressTmp = 25 + f * 20 / iFieldCount;
                }

                #endregion
            }
            int foundRecords;
            {
                // The record count comes from the query result. Rows are sorted by upper-cased ID
                // in both branches.
                foundRecords = 1;
                if (sFilter != "")
                {
                    foundRecords = dbContents.SelectRows(strF.ToString(), sType, sFilter + " ORDER BY UPPER(ID)");
                }
                else
                {
                    foundRecords = dbContents.ExecIntQuery("SELECT " + strF + " FROM " + sType + " ORDER BY UPPER(ID)");
                }
            }
            {
                // Index of the first data cell in each row. It matches where the data columns
                // start, 7 with signing on and 6 without.
                int secondColumns;
                if (Program.bSign)
                {
                    secondColumns = 7;
                }
                else
                {
                    secondColumns = 6;
                }

                for (int n = 0; n < foundRecords; n++)
                {
                    // For folder loads, only documents the folder contains are kept. Documents
                    // whose right is "0" are never added.
                    if (sFolderFilter == "" || UserData.CheckFolderContains(dbContents.dtTable.Rows[n].ItemArray[0].ToString(), sFolderFilter))
                    {
                        if (UserData.GetDocRight(dbContents.dtTable.Rows[n].ItemArray[0].ToString()) != "0")
                        {
                            DataGridViewRow dgvRow = new DataGridViewRow();
                            // Each row gets one text cell per fixed column and per selected field.
                            // Cells that need an icon are swapped for image cells afterwards.
                            for (int cl = 0; cl < (iFieldCount + secondColumns); cl++)
                            {
                                dgvRow.Cells.Add(new DataGridViewTextBoxCell());
                            }

                            string[] content = new string[iFieldCount + secondColumns];


                            // The fixed cells hold the type table, the document ID, the right code
                            // and the binder. The icon cells are left empty.
                            content[0] = sType;
                            content[1] = dbContents.dtTable.Rows[n].ItemArray[0].ToString();
                            content[2] = UserData.GetDocRight(dbContents.dtTable.Rows[n].ItemArray[0].ToString());
                            content[3] = UserData.GetDocBinder(dbContents.dtTable.Rows[n].ItemArray[0].ToString());
                            content[4] = null;
                            content[5] = null;


                            for (int f = 0; f < iFieldCount; f++)
                            {
                                // Contrahent IDs are shown as the labels built in FillDataGrid. An
                                // unknown ID leaves the cell null.
                                if (dbFields.dtTable.Rows[f].ItemArray[0].ToString() == "CONTRAHENTID")
                                {
                                    if (dctContrahents.ContainsKey(dbContents.dtTable.Rows[n].ItemArray[f + 1].ToString()))
                                    {
                                        content[f + secondColumns] = dctContrahents[dbContents.dtTable.Rows[n].ItemArray[f + 1].ToString()];
                                    }
                                }
                                else if (dbFields.dtTable.Rows[f].ItemArray[0].ToString() == "DATEIN" || dbFields.dtTable.Rows[f].ItemArray[0].ToString() == "DATEADD" || dbFields.dtTable.Rows[f].ItemArray[1].ToString() == "d")
                                {
                                    if (Program.bPersianCalendar)
                                    {
                                        try
                                        {
                                            // The Persian calendar text is cut to its first 10
                                            // characters, which keeps the date part.
                                            content[f + secondColumns] = FarsiLibrary.Utils.PersianDateConverter.ToPersianDate((dbContents.dtTable.Rows[n].ItemArray[f + 1].ToString())).ToString().Substring(0, 10);
                                        }
                                        catch
                                        {
                                            content[f + secondColumns] = "";
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            content[f + secondColumns] = (DateTime.Parse((dbContents.dtTable.Rows[n].ItemArray[f + 1].ToString())).ToShortDateString());
                                        }
                                        catch
                                        {
                                            content[f + secondColumns] = "";
                                        }
                                        
                                    }
                                }
                                else
                                    if (dbFields.dtTable.Rows[f].ItemArray[1].ToString() == "c")
                                    {
                                        if (dctCombo.ContainsKey((dbContents.dtTable.Rows[n].ItemArray[f + 1].ToString())))
                                        {
                                            content[f + secondColumns] = dctCombo[dbContents.dtTable.Rows[n].ItemArray[f + 1].ToString()];
                                        }
                                    }
                                    else
                                    {
                                        content[f + secondColumns] = (dbContents.dtTable.Rows[n].ItemArray[f + 1].ToString());
                                    }
                            }

                            for (int s = 0; s < content.Length; s++)
                            {
                                dgvRow.Cells[s].Value = content[s];
                            }

                            dgvGrid.Rows.Add(dgvRow);
                            // Row loading moves the progress value up from 55. For example, with
                            // 10 records and n = 5 it is 55 + 275 / 10 = 82.
                            iProgressTmp = 55 + n * 55 / foundRecords;
                        }
                    }
                }
                // This pass goes over every grid row, including rows added by earlier calls for
                // other types. Their icon cells are set again as well.
                for (int n = 0; n < dgvGrid.Rows.Count; n++)
                {
                    // A right of "1" shows the read icon and "2" the modify icon. Other rights
                    // keep the empty text cell in RIGHT_ICO.
                    if (dgvGrid.Rows[n].Cells[2].Value.ToString() == "1")
                    {
                        ReplaceCell(dgvGrid.Rows[n], 4, new DataGridViewImageCell());
                        dgvGrid.Rows[n].Cells[4].Value = imgReadedRow;
                    }
                    else if (dgvGrid.Rows[n].Cells[2].Value.ToString() == "2")
                    {
                        ReplaceCell(dgvGrid.Rows[n], 4, new DataGridViewImageCell());
                        dgvGrid.Rows[n].Cells[4].Value = imgModifyedRow;
                    }

                    if (Program.bSign)
                    {
                        // Signing layout: attachment icons go in cell 6 and signature icons in
                        // cell 5. A row without them gets an empty string there.
                        if (dctBin.ContainsKey(dgvGrid.Rows[n].Cells["DOC_ID"].Value.ToString()))
                        {
                            ReplaceCell(dgvGrid.Rows[n], 6, new DataGridViewImageCell());
                            dgvGrid.Rows[n].Cells[6].Value = imgAtt;
                        }
                        else
                        {
                            dgvGrid.Rows[n].Cells[6].Value = "";
                        }
                        if (dctSign.ContainsKey(dgvGrid.Rows[n].Cells["DOC_ID"].Value.ToString()))
                        {
                            ReplaceCell(dgvGrid.Rows[n], 5, new DataGridViewImageCell());
                            dgvGrid.Rows[n].Cells[5].Value = imgSign;
                        }
                        else
                        {
                            dgvGrid.Rows[n].Cells[5].Value = "";
                        }
                    }
                    else
                    {
                        // Without signing, only the attachment icon is set, in cell 5.
                        if (dctBin.ContainsKey(dgvGrid.Rows[n].Cells["DOC_ID"].Value.ToString()))
                        {
                            ReplaceCell(dgvGrid.Rows[n], 5, new DataGridViewImageCell());
                            dgvGrid.Rows[n].Cells[5].Value = imgAtt;
                        }
                    }


                }

               dbFields.Dispose();
               dbFields = null;
               dbContents.Dispose();
               dbContents = null;
            }

        }

        #endregion

        #region Export, Print, Mail Events Methods

        /// <summary>
        /// Print preview bridge.
        /// </summary>
        private void LoadPrintPreview()
        {
        }

        /// <summary>
        /// Run scan documents print preview
        /// </summary>
        private void printpreviewSelectedDocument_Click(object sender, EventArgs e)
        {
            ScanPrintPreview();
        }

        /// <summary>
        /// Run grid print preview
        /// </summary>
        private void printpreviewListOfDocument_Click(object sender, EventArgs e)
        {
            GridPrintPreview();
        }

        /// <summary>
        /// Adds document to selected tab
        /// </summary>
        /// <param name="selectedTab">Selected tab name</param>
        private void AddDocument(string selectedTab)
        {
            // The dialog gets the grid kind, the tab's type and this tab's document type. When
            // sDocType is empty, the tab's own name is used instead.
            AddDocument addDoc = new AddDocument(Parent);
            addDoc.typeGrid = sParent;
            addDoc.documentType = selectedTab;
            addDoc.boolEdit = false;
            addDoc.stringDocType = sDocType;
            if (sDocType == "")
            {
                addDoc.stringDocType = this.Name ;
            }
            // On a binder tab, the new document is preset to the binder named by the tab page.
            if (sParent == "BINDERS")
            {
                addDoc.bSetBinder = true;
                addDoc.sBinderName = dnmTabPage.Name;
            }
            if (addDoc.ShowDialog() == DialogResult.OK)
            {
               // Only this tab is reloaded, and only when the dialog confirms with OK.
               RefreshNow();
            }
            addDoc.Dispose();
            addDoc = null;
            // Every grid is refreshed after the dialog closes, whatever the dialog result was.
            frmMainForm2.RefreshAllGrids();
        }

        #endregion
    }
}
