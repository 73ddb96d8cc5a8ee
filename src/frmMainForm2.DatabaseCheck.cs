/*
 * Upgrades an opened document database to the schema version the program expects, and holds
 * smaller main-form helpers for fonts, grid refreshing, menu state and saving a copy of the
 * database file. CheckSTDBaseTables reads DBVERSION from DBPARAMS. A newer database is refused, an
 * equal one is accepted at once, and an older one goes through a fixed run of column additions,
 * table creations, triggers and data moves before DBVERSION is set to Program.dbVer. Before
 * migrating, the user is offered a backup: a local file is copied through sfdSaveDatabase and
 * SaveDatabaseAs, otherwise a RemoteBackup dialog is shown. The static lstGrids list is shared by
 * all form instances and read by AddDocument, FindGrid and RefreshAllGrids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace renlevik
{
    public partial class frmMainForm2 : Form
    {
        /// <summary>
        /// Static, so one list of grid tabs is shared by every frmMainForm2 instance and by the
        /// static RefreshAllGrids; entries are matched by their Name against tab names.
        /// </summary>
        public static List<GridViewTab> lstGrids = new List<GridViewTab>();

        /// <summary>
        /// Sprawdza poprawność struktury tabel
        /// </summary>
        private bool CheckSTDBaseTables(DataBase dbDataBase)
        {
            // When adding DBVERSION returns false, the code checks for an older VERSION column
            // and, if found, copies its value into DBVERSION and drops it. DBVERSION must hold the
            // value before the version check further down reads it.
            if (!AddTableField(dbDataBase, "DBPARAMS", "DBVERSION", "0", " VARCHAR(256)"))
            {
                dbDataBase.SelectRows("*", "DBPARAMS");
                if (dbDataBase.dtTable.Columns.IndexOf("VERSION") >= 0)
                {
                    dbDataBase.ExecQuery("UPDATE DBPARAMS SET DBVERSION = VERSION");
                    DropTableField(dbDataBase, "DBPARAMS", "VERSION");
                }
            }

            if (Program.bSign)
            {
                // Looks up the table name in the Firebird system table RDB$RELATIONS; no row means
                // SIGN_HISTORY is missing, so the whole signing schema is created in one go,
                // including the SIGNED column on BIN, which is then set to 0 on existing rows.
                dbDataBase.SelectRows("RDB$RELATION_NAME", "RDB$RELATIONS", "RDB$RELATION_NAME = 'SIGN_HISTORY'");
                if (dbDataBase.dtTable.Rows.Count == 0)
                {

                    dbDataBase.CreateTable("CREATE TABLE SIGN_HISTORY ( " +
                        "ID INTEGER NOT NULL , " +
                        "DATEOP        TIMESTAMP NOT NULL, " +
                        "NAME          VARCHAR(256), " +
                        "ACTION        VARCHAR(8), " +
                        "ID_DOC        INTEGER NOT NULL, " +
                        "LOGIN         VARCHAR(30))"
                        );

                    dbDataBase.CreateTable("CREATE TABLE SIGN_ATT ( " +
                        "ID INTEGER NOT NULL , " +
                        "SIDE   INTEGER NOT NULL, " +
                        "EXT    VARCHAR(10) NOT NULL, " +
                        "NAME   VARCHAR(256), " +
                        "ID_SIGN INTEGER NOT NULL," +
                        "ID_DOC INTEGER NOT NULL)"
                        );

                    dbDataBase.CreateTable("ALTER TABLE BIN ADD SIGNED INTEGER DEFAULT 0");
                    dbDataBase.UpdateQuery("UPDATE BIN SET SIGNED=0");

                    AddTableField(dbDataBase, "PARAMS", "ALLOW_SIGN_DELETE", "0", " INTEGER");
                }
            }

            // Whether the database is local is judged only by whether DBName.sDBPath exists as a
            // file, and it is read again after each dialog further down.
            bDbIsLocal = File.Exists(DBName.sDBPath);

            // Stays 0 when DBPARAMS has no row or the stored text is not a number, so such a
            // database is treated as the oldest and fully upgraded. Example: with Program.dbVer 5,
            // a stored "3" or "abc" goes on to the upgrade, "5" returns true, "7" shows the
            // message and returns false.
            int version = 0;
            if (dbDataBase.SelectRows("DBVERSION", "DBPARAMS") > 0)
            {
                try
                {
                    version = Convert.ToInt32(dbDataBase.dtTable.Rows[0].ItemArray[0].ToString());
                }
                catch { }
            }
            if (version > Program.dbVer)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("CannotOpen", "CannotOpenNewerDB"), AIMsg.AIMsgButtons.Ok);
                return false;
            }
            if (version == Program.dbVer)
            {
                return true;
            }

            bDbIsLocal = File.Exists(DBName.sDBPath);
            DataBaseVersion frm = new DataBaseVersion();
            DialogResult dr = frm.ShowDialog();

            // The save dialog must be built before SaveDatabaseAs, which shows sfdSaveDatabase and
            // copies to the chosen path; it is rebuilt here on every upgrade run.
            sfdSaveDatabase = new System.Windows.Forms.SaveFileDialog();
            sfdSaveDatabase.DefaultExt = "aitdb";
            sfdSaveDatabase.FileName = "default.aitdb";
            sfdSaveDatabase.Filter = DataLang.SelectLang("ArchiveIT", "ArchiveIT") + " files | * .aitdb";
            sfdSaveDatabase.FileOk += new System.ComponentModel.CancelEventHandler(sfdSaveDatabase_FileOk);
            // Only an OK answer in DataBaseVersion triggers a backup; any other answer still
            // continues with the upgrade.
            if (dr == DialogResult.OK)
            {
                if (bDbIsLocal)
                {
                    SaveDatabaseAs();
                }
                else
                {
                    RemoteBackup backup = new RemoteBackup();
                    backup.ShowDialog();
                }
            }

            bDbIsLocal = File.Exists(DBName.sDBPath);
            if (bDbIsLocal)
            {
                AddID_fixed_ToDocTables();
            }

           
            AddTableField(dbDataBase, "CONTRAHENTS", "OWNER", "", " VARCHAR(30)");
            AddTableField(dbDataBase, "FILTERS", "OWNER", "", " VARCHAR(30)");
            // A second connection reads the list of document type names from TYPY so that each
            // type's own table gets a UTIME column through dbDataBase.
            DataBase dbType = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            dbType.SelectRows("NAME", "TYPY");
            foreach (DataRow dtRow in dbType.dtTable.Rows)
            {
                AddTableField(dbDataBase, dtRow[0].ToString(), "UTIME", "", " TIMESTAMP");
            }

            // When the BACKUPDAYS column cannot be added, its value is overwritten with "1"
            // instead; BACKUPDIR below follows the same pattern.
            if (!AddTableField(dbDataBase, "PARAMS", "BACKUPDAYS", "1", " VARCHAR(256)"))
            {
                dbDataBase.UpdateTable("PARAMS", "BACKUPDAYS", "1");
            }

            if (!AddTableField(dbDataBase, "PARAMS", "BACKUPDIR", "1", " VARCHAR(256)"))
            {
                dbDataBase.UpdateTable("PARAMS", "BACKUPDIR", "1");
            }

            AddTableField(dbDataBase, "PARAMS", "RECENT_BACKUP_TIME", "", " TIMESTAMP");
            // sprawdź pole "Typ"
            switch (CheckTypeFieldTableExist(dbDataBase))
            {
                // Only a result of 0 from CheckTypeFieldTableExist gets handled. Here an Ignore
                // answer disposes dbDataBase and stops the upgrade with false, leaving DBVERSION
                // unchanged, while OK saves a copy first and any other answer carries on.
                case 0:
                    DataBaseVersion frm2 = new DataBaseVersion();
                    DialogResult dr2 = frm2.ShowDialog();

                    sfdSaveDatabase = new System.Windows.Forms.SaveFileDialog();
                    sfdSaveDatabase.DefaultExt = "aitdb";
                    sfdSaveDatabase.FileName = "default.aitdb";
                    sfdSaveDatabase.Filter = DataLang.SelectLang("ArchiveIT", "ArchiveIT") + " files | * .aitdb";
                    sfdSaveDatabase.FileOk += new System.ComponentModel.CancelEventHandler(sfdSaveDatabase_FileOk);
                    if (dr2 == DialogResult.OK)
                    {
                        SaveDatabaseAs();
                    }
                    else
                        if (dr2 == DialogResult.Ignore)
                        {
                            dbDataBase.Dispose();
                            return false;
                        }
                    break;
            }
            // Scanner data is imported only when both SCANDB.DAT and STDBASE.DAT are present in
            // the application folder.
            if (File.Exists(Program.AppDir + "\\SCANDB.DAT") && File.Exists(Program.AppDir + "\\STDBASE.DAT"))
            {
                InsertDataToScanDB(dbDataBase);
            }
            InsertDataToTypeField(dbDataBase);
            // Same column move as DBVERSION: when FIELDTYPE cannot be added, TYPE is copied into
            // it and then dropped.
            if (!AddTableField(dbDataBase, "TYPE_FIELD", "FIELDTYPE", "", "VARCHAR(10)"))
            {
                dbDataBase.ExecQuery("UPDATE TYPE_FIELD SET FIELDTYPE = TYPE");
                DropTableField(dbDataBase, "TYPE_FIELD", "TYPE");
            }

            // TYPE_FIELD_PATTERN is migrated only for remote databases; it is also the table
            // picked for the INOUT combo rows further down in that case.
            if (DB.sDatabaseLocalization == "Remote")
            {
                if (!AddTableField(dbDataBase, "TYPE_FIELD_PATTERN", "FIELDTYPE", "", "VARCHAR(10)"))
                {
                    dbDataBase.ExecQuery("UPDATE TYPE_FIELD_PATTERN SET FIELDTYPE = TYPE");
                    DropTableField(dbDataBase, "TYPE_FIELD_PATTERN", "TYPE");
                }
            }

            // sprawdź występowanie tabeli "SHELF_TABLE"
            switch (CheckShelfTableExist(dbDataBase))
            {
                // Only a result of 0 from CheckShelfTableExist gets handled: it creates the shelf
                // table with a single shelf SHELF_ITEM1, whose owner name depends on
                // Program.bDocShelf, then gives every binder that shelf, type "B" and an icon, and
                // numbers their positions.
                case 0:
                    string sCreate = "CREATE TABLE SHELF_TABLE ( NAME VARCHAR(64), POSITION_S INTEGER, USERNAME VARCHAR(64), ID INTEGER )";
                    dbDataBase.CreateTable(sCreate);
                    if (!Program.bDocShelf)
                    {
                        dbDataBase.InsertRow("SHELF_TABLE", new String[] { "NAME", "POSITION_S", "USERNAME", "ID" },
                                                               new String[] { "SHELF_ITEM1", "0", "ArchiveIT", "1" });
                    }
                    else
                    {
                        dbDataBase.InsertRow("SHELF_TABLE", new String[] { "NAME", "POSITION_S", "USERNAME", "ID" },
                                                               new String[] { "SHELF_ITEM1", "0", "DocSHELF", "1" });
                    }
                    AddTableField(dbDataBase, "BINDERS", "SHELF_ID", "", "VARCHAR(64)");
                    AddTableField(dbDataBase, "BINDERS", "POSITION_S", "", "INTEGER");
                    AddTableField(dbDataBase, "BINDERS", "ELEM_TYPE", "", "VARCHAR(32)");
                    //PRZEKLADKI - binders to zmiany
                    sCreate = "CREATE TABLE PRZEKLADKI (SHELF_ID VARCHAR(64), ID INTEGER, ELEM_TYPE VARCHAR(32), ICONFILE VARCHAR(32), USERNAME VARCHAR(32), NAME VARCHAR(64), POSITION_S INTEGER)";
                    dbDataBase.CreateTable(sCreate);
                    dbDataBase.UpdateTable("BINDERS", "SHELF_ID", "SHELF_ITEM1");
                    dbDataBase.UpdateTable("BINDERS", "ELEM_TYPE", "B");
                    dbDataBase.UpdateTable("BINDERS", "ICONFILE", "segRed");


                    // Positions follow the order in which the rows come back: three binders get
                    // POSITION_S 0, 1 and 2. Apostrophes are doubled for the SQL literal, so
                    // O'Brien is matched as 'O''Brien'.
                    dbDataBase.SelectRows("NAME", "BINDERS");
                    int nI = 0;
                    foreach (DataRow rwRow in dbDataBase.dtTable.Rows)
                    {
                        dbDataBase.UpdateTable("BINDERS", "POSITION_S", nI.ToString(), "NAME='" + rwRow[0].ToString().Replace("'", "''") + "'");
                        nI += 1;
                    }
                    break;
            }

            // Rows are read through dbGetIDs and updates are sent through dbTrigField, so the row
            // list from dbGetIDs.dtTable is walked while a different object runs the updates;
            // dbGetNames holds the type list.
            DataBase dbGetNames = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase dbTrigField = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase dbGetIDs = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            dbGetNames.SelectRows("NAME", "TYPY");
            foreach (DataRow dwRow in dbGetNames.dtTable.Rows)
            {
                // For every type table, a BEFORE DELETE trigger named after the table removes the
                // BIN and BIN_SMALL rows whose ID equals the deleted row's ID_FIXED.
                string strTrigField = "CREATE TRIGGER " + dwRow[0].ToString() + "_DBO FOR " + dwRow[0].ToString() + " ACTIVE " +
                                          "BEFORE DELETE POSITION 0 AS begin DELETE from BIN where ID=OLD.id_fixed;" +
                                          "DELETE from BIN_SMALL where ID=OLD.id_fixed;" +
                                          "end   ";

                dbGetIDs.CreateTrigger(strTrigField);
                // ID and, when present, INOUT are read before their columns are dropped. Without
                // this snapshot the values would be lost, because the columns are recreated empty.
                dbGetIDs.SelectRows("*", dwRow[0].ToString());
                bool bFix = false;
                if (dbGetIDs.dtTable.Columns.IndexOf("INOUT") >= 0)
                {
                    bFix = true;
                    dbGetIDs.SelectRows("ID_FIXED, ID, INOUT", dwRow[0].ToString());
                }
                else
                {
                    dbGetIDs.SelectRows("ID_FIXED, ID", dwRow[0].ToString());
                }

                // ID is rebuilt as VARCHAR(512) and refilled row by row, matched on ID_FIXED.
                // Example: a row with ID_FIXED 17 and ID 42 gets the text "42" back in the new
                // column.
                DropTableField(dbDataBase, dwRow[0].ToString(), "ID");
                AddTableField(dbDataBase, dwRow[0].ToString(), "ID", "", "VARCHAR(512)");
                foreach (DataRow dqRow in dbGetIDs.dtTable.Rows)
                {
                    dbTrigField.UpdateTable(dwRow[0].ToString(), "ID", dqRow[1].ToString(), "ID_FIXED='" + dqRow[0].ToString() + "'");
                }

                // INOUT is dropped from every type table; only TFACTURE gets it back as
                // VARCHAR(128) with its saved values, and only if it had the column before.
                DropTableField(dbDataBase, dwRow[0].ToString(), "INOUT");
                if (dwRow[0].ToString() == "TFACTURE")
                {
                    if (bFix)
                    {
                        AddTableField(dbDataBase, dwRow[0].ToString(), "INOUT", "", "VARCHAR(128)");
                        foreach (DataRow dqRow in dbGetIDs.dtTable.Rows)
                        {
                            dbTrigField.UpdateTable(dwRow[0].ToString(), "INOUT", dqRow[2].ToString(), "ID_FIXED='" + dqRow[0].ToString() + "'");
                        }
                    }
                }
            }
            dbGetIDs.Dispose();
            dbGetIDs = null;

            dbGetNames.Dispose();
            dbGetNames = null;

            dbTrigField.Dispose();
            dbTrigField = null;

            // For a database that is not a local file, level 3 permissions are lowered to 2, and
            // the admingroup permissions are rebuilt as one level 2 row per binder, each keeping
            // the binder's USERNAME.
            if (!bDbIsLocal)
            {
                dbDataBase.UpdateTable("PERMISSION", "ACCESSLEVEL", "2", "ACCESSLEVEL=3");
                dbDataBase.DeleteRows("PERMISSION", "GROUP_ID='admingroup'");
                dbDataBase.SelectRows("NAME, USERNAME", "BINDERS");
                foreach (DataRow dtRow in dbDataBase.dtTable.Rows)
                {
                    dbDataBase.InsertRow("PERMISSION",
                        new String[] { "FOL_BIND_ID", "GROUP_ID", "USERNAME", "ELEMENT_TYPE", "ACCESSLEVEL" },
                        new String[] { dtRow[0].ToString(), "admingroup", dtRow[1].ToString(), "BINDERS", "2" });

                }
            }
            // After this, TFACTURE is the only type whose field list keeps INOUT, marked with
            // SPECIALOWNER USER.
            dbDataBase.UpdateTable("TYPE_FIELD", "SPECIALOWNER", "USER", "NAME='TFACTURE' AND FIELD='INOUT'");
            dbDataBase.DeleteRows("TYPE_FIELD", "FIELD ='INOUT' AND NAME <>'TFACTURE'");

            string tableName = "TYPE_FIELD";

            if (!bDbIsLocal)
            {
                dbDataBase.DeleteRows("TYPE_FIELD_PATTERN", "FIELD ='INOUT' AND NAME <>'TFACTURE'");
                dbDataBase.UpdateTable("TYPE_FIELD_PATTERN", "SPECIALOWNER", "USER", "NAME='TFACTURE' AND FIELD='INOUT'");
                tableName = "TYPE_FIELD_PATTERN";
            }

            // Two USERFIELD rows are added under SPECIALOWNER INOUT, named INOUT_COMBO1 and
            // INOUT_COMBO2, in TYPE_FIELD for local files and TYPE_FIELD_PATTERN otherwise.
            dbDataBase.ExecQuery("INSERT INTO " + tableName + " (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'c', 'INOUT_COMBO1', 'True', '100', 'INOUT', 0, 1, 'Przychodzący')");
            dbDataBase.ExecQuery("INSERT INTO " + tableName + " (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'c', 'INOUT_COMBO2', 'True', '100', 'INOUT', 0, 1, 'Wychodzący')");

            InsertDataToUserName(dbDataBase);
            LoadLangToTypeField(Language.GetLanguage(), dbDataBase);

            if (File.Exists(Program.AppDir + "\\config"))
            {
                AlterRecentAddDocument();
            }
            AlterParentIDToFolders(dbDataBase);
            AddTableField(dbDataBase, "BIN", "DPI");
            AddTableField(dbDataBase, "BIN_SMALL", "DPI");
            AddTableField(dbDataBase, "DBPARAMS", "BACKUPFILE");
            // The seven ALL_DOCUMENTS column definitions are added only when none exist yet; their
            // WAR values go from 1 to 7 in the order they are inserted.
            if (dbDataBase.SelectRows("NAME", "TYPE_FIELD", "NAME='ALL_DOCUMENTS'") == 0)
            {
                dbDataBase.InsertRow("TYPE_FIELD",
                    new String[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "WAR", "DEFAULTFIELD" },
                    new String[] { "s", "ALL_DOCUMENTS", "ID", "True", "100", "DEFAULT", "1", "0" });
                dbDataBase.InsertRow("TYPE_FIELD",
                    new String[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "WAR", "DEFAULTFIELD" },
                    new String[] { "d", "ALL_DOCUMENTS", "DATEIN", "True", "100", "DEFAULT", "2", "0" });
                dbDataBase.InsertRow("TYPE_FIELD",
                    new String[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "WAR", "DEFAULTFIELD" },
                    new String[] { "d", "ALL_DOCUMENTS", "DATEADD", "True", "100", "DEFAULT", "3", "0" });
                dbDataBase.InsertRow("TYPE_FIELD",
                    new String[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "WAR", "DEFAULTFIELD" },
                    new String[] { "c", "ALL_DOCUMENTS", "INOUT", "True", "100", "DEFAULT", "4", "0" });
                dbDataBase.InsertRow("TYPE_FIELD",
                    new String[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "WAR", "DEFAULTFIELD" },
                    new String[] { "c", "ALL_DOCUMENTS", "BINDER", "True", "100", "DEFAULT", "5", "0" });
                dbDataBase.InsertRow("TYPE_FIELD",
                    new String[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "WAR", "DEFAULTFIELD" },
                    new String[] { "c", "ALL_DOCUMENTS", "CONTRAHENTID", "True", "100", "DEFAULT", "6", "0" });
                dbDataBase.InsertRow("TYPE_FIELD",
                    new String[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "WAR", "DEFAULTFIELD" },
                    new String[] { "s", "ALL_DOCUMENTS", "DESCRIPTION", "True", "100", "DEFAULT", "7", "0" });
            }

            dbDataBase.SelectRows("NAME", "TYPY");
            // USER_12 is removed from TFACTURE only if TYPY lists that type; a name listed twice
            // leads to two calls.
            for (int i = 0; i < dbDataBase.dtTable.Rows.Count; i++)
            {
                if (dbDataBase.dtTable.Rows[i].ItemArray[0].ToString() == "TFACTURE")
                {
                    DelTableField(dbDataBase, "TFACTURE", "USER_12");
                }
            }

            // Writing the current version last means the next call returns true at the equality
            // check and does not run these steps again; any earlier return false leaves the old
            // version stored.
            dbDataBase.UpdateTable("DBPARAMS", "DBVERSION", Program.dbVer.ToString());
            return true;
        }

        private void CheckConfigTables(DataBase dbConfig)
        {
            // Adds the SCANNERNAME column and a SHOWTUTORIAL column with default 1 to the local
            // config database's PARAMS table.
            AddTableField(dbConfig, "PARAMS", "SCANNERNAME");
            AddTableField(dbConfig, "PARAMS", "SHOWTUTORIAL", "1", "SMALLINT");
        }
        private void AddDocument()
        {
            AddDocument frm = new AddDocument(this);
            frm.boolEdit = false;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // After a document is saved, only the grid whose name matches the selected tab
                // refreshes at once; all others are only marked to refresh the next time.
                for (int i = 0; i < lstGrids.Count; i++)
                {
                    if (lstGrids[i].Name == this.dnmTabControl.SelectedTab.Name)
                    {
                        lstGrids[i].RefreshNow();
                    }
                    else
                    {
                        lstGrids[i].RefreshNextTime();
                    }
                }
            }
            frm.Dispose();
            frm = null;
        }

        private void AddReport()
        {
            LoadTabPage("sFilters", DataLang.SelectLang("Tree", "sFilters"), "FILTERS", true, "FILTER");
        }

        private Font GetFont()
        {
            // Reads the first row of PARAMS in the config database; an empty table or a
            // non-numeric FONTSIZE makes the row index or Convert.ToInt32 throw, and nothing here
            // catches it.
            DataBase dbConfig = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);

            dbConfig.SelectRows("FONTNAME,FONTSIZE,FONTSTYLE", "PARAMS");

            FontStyle thestyle = FontStyle.Regular;
            // Style flags come from substring matches on the stored text: "Bold, Italic" gives
            // Bold | Italic. Regular is the zero flag, so OR-ing it changes nothing.
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Regular"))
            {
                thestyle = thestyle | FontStyle.Regular;
            }
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Bold"))
            {
                thestyle = thestyle | FontStyle.Bold;
            }
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Italic"))
            {
                thestyle = thestyle | FontStyle.Italic;
            }
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Strikeout"))
            {
                thestyle = thestyle | FontStyle.Strikeout;
            }

            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Underline"))
            {
                thestyle = thestyle | FontStyle.Underline;
            }

            string sFontName = dbConfig.dtTable.Rows[0].ItemArray[0].ToString();
            int iFontSize = Convert.ToInt32(dbConfig.dtTable.Rows[0].ItemArray[1].ToString());

            dbConfig.Dispose();
            dbConfig = null;

            return new System.Drawing.Font(sFontName, iFontSize, thestyle);
        }
        private int FindGrid(string sTabName)
        {
            // Returns the index of the first grid whose Name equals sTabName, or -1 if none
            // matches.
            for (int i = 0; i < lstGrids.Count; i++)
            {
                if (lstGrids[i].Name == sTabName)
                {
                    return i;
                }
            }
            return -1;
        }

        public static void RefreshAllGrids()
        {
            // Marks every shared grid to refresh the next time instead of refreshing now,
            // including grids of other form instances.
            for (int i = 0; i < lstGrids.Count; i++)
            {
                lstGrids[i].RefreshNextTime();
            }
        }

        /// <summary>
        /// Enables or disables all four menu items together; DisableInputs and EnableInputs are
        /// thin wrappers over this.
        /// </summary>
        void SetDatabaseMenusEnabled(bool bValue)
        {
            tsmiCloseDB.Enabled = bValue;
            tsmiTypeMngr.Enabled = bValue;
            tsmiCreateBackup.Enabled = bValue;
            tsmiRestoreBackupCopy.Enabled = bValue;
        }

        private void DisableInputs()
        {
            SetDatabaseMenusEnabled(false);
        }

        private void EnableInputs()
        {
            SetDatabaseMenusEnabled(true);
        }

        private void SaveDatabaseAs()
        {
            // Needs sfdSaveDatabase to have been built first, as CheckSTDBaseTables does before
            // calling this.
            if (sfdSaveDatabase.ShowDialog() == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;
                string sFileName = sfdSaveDatabase.FileName;
                FileInfo fiDataBaseFile = new FileInfo(DBName.sDBPath);
                // Copies only when the target path differs as text from the current file's full
                // path, and overwrites any existing file at the target.
                if (fiDataBaseFile.FullName != sFileName)
                {
                    fiDataBaseFile.CopyTo(sFileName, true);
                }
                this.Cursor = Cursors.Arrow;
            }
        }

        private void HideOptions()
        {
            // Remote non-admin users lose all admin and database menu items, a remote admin gets
            // them all, and a local database shows type, backup and admin items but hides user and
            // remote-only ones. tsmiChangeFbPass keeps whatever visibility it already had in the
            // local case.
            if (DB.sDatabaseLocalization == "Remote" && UserData.sUserLogin != "admin")
            {
                tsmiUserMngr.Visible = false;
                tsmiChangeAdminPass.Visible = false;
                tsmiChangeFbPass.Visible = false;
                tsmiDelRemoteDB.Visible = false;
                tsmiTypeMngr.Visible = false;
                tsmiCreateBackup.Visible = false;
                tsmiRestoreBackupCopy.Visible = false;
                tsmiAdminPanel.Visible = false;
                tsmiSeparator.Visible = false;
            }

            else if (DB.sDatabaseLocalization == "Remote" && UserData.sUserLogin == "admin")
            {
                tsmiUserMngr.Visible = true;
                tsmiChangeAdminPass.Visible = true;
                tsmiChangeFbPass.Visible = true;
                tsmiDelRemoteDB.Visible = true;
                tsmiTypeMngr.Visible = true;
                tsmiCreateBackup.Visible = true;
                tsmiRestoreBackupCopy.Visible = true;
                tsmiAdminPanel.Visible = true;
                tsmiSeparator.Visible = true;
            }
            else //LOCAL
            {
                tsmiUserMngr.Visible = false;
                tsmiChangeAdminPass.Visible = false;
                tsmiDelRemoteDB.Visible = false;
                tsmiTypeMngr.Visible = true;
                tsmiAdminPanel.Visible = true;
                tsmiCreateBackup.Visible = true;
                tsmiRestoreBackupCopy.Visible = true;
                tsmiSeparator.Visible = true;
            }

            // These checks run after the branch above so that they win: without signing the admin
            // panel is hidden, without DocShelf the calendar is hidden, and when the program is
            // not the full edition the password and import items are hidden.
            if (!Program.bSign)
            {
                tsmiAdminPanel.Visible = false;
            }

            if (!Program.bDocShelf)
            {
                tsmiCalendar.Visible = false;
            }

            if (!Program.CheckIfProgramIsFull())
            {
                tsmiChangeFbPass.Visible = false;
                tsmiImportLocalDB.Visible = false;

            }
        }
    }
}
