/*
 * Opens, closes and backs up the document databases shown in the main form, and fills the related
 * menus and panels. OpenDatabase(path, user, prevUser) treats an existing file as local and
 * anything else as a remote connection. It then validates the database, asks for a login or
 * password if needed, records it in RECENT.DAT and enables the UI. CloseDatabase reverses this and
 * calls LogOut, which itself runs AutoBackup. Backup, BackupNow, AutoBackup and Restore copy the
 * database file to and from a .aitb file whose folder and interval live in the PARAMS table.
 * Shared state in DBName, DB, UserData, bDbIsLocal, refreshThread and sPreviousUser makes the
 * order of setting and clearing matter.
 */
using System;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using System.Drawing;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Common;
using System.IO;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using Microsoft.Win32;

namespace renlevik
{
    public partial class frmMainForm2 : Form
    {
        /// <summary>
        /// Opens the database at sDBPath. An empty sUser means no login has happened yet, so a
        /// remote database will show the login dialog. A non-empty sPrevUser is the login to mark
        /// as logged out when the current database is closed.
        /// </summary>
        public void OpenDatabase(string sDBPath, string sUser, string sPrevUser)
        {
            // sPreviousUser is read by CloseDatabase and LogOut, so it must be set before
            // CloseDatabase runs below. An empty argument falls back to the login currently in
            // UserData.
            if (sPrevUser != "")
            {
                sPreviousUser = sPrevUser;
            }
            else
            {
                sPreviousUser = UserData.sUserLogin;
            }


            // Compares the currently open path, not the requested one, with the bundled default
            // database. Yes first saves the default under a new name, No continues without saving,
            // and Cancel aborts the whole open.
            if (DBName.sDBPath == (Program.AppDir + "\\stdbase.dat"))
            {
                System.Windows.Forms.DialogResult result = AIMsg.Show(AIMsg.AIMsgIcons.Warning,
                           DataLang.SelectLang("ERROR", "NEWDATABASE"),
                           AIMsg.AIMsgButtons.YesNoCancel);
                if (result == DialogResult.Yes)
                {
                    SaveDatabaseAs();
                }
                else if (result == DialogResult.Cancel)
                {
                    return;
                }
            }


            // An existing file path means a local database file; anything else is treated as
            // remote. A remote database must connect before the current one is closed, so a failed
            // attempt leaves the open database untouched.
            if (File.Exists(sDBPath))
            {
                // The TMP document connection prepared by CheckLocalUTF8DB becomes the live one
                // only after the old database has been closed.
                CloseDatabase();
                DB.CheckLocalUTF8DB(sDBPath, DataBase.DataBaseType.Document);
                DB.fbConnectionDbDocument = DB.fbConnectionDbDocumentTMP;
                DB.sDatabaseLocalization = "Local";
                DBName.sDBPath = sDBPath;
            }
            else
            {
                if (DB.TryConnectToDatabase(sDBPath, DataBase.DataBaseType.Document))
                {
                    CloseDatabase();
                    //Connection to DB updates and variables are set
                    DB.fbConnectionDbDocument = DB.fbConnectionDbDocumentTMP;
                    // Remote databases also carry a user-group connection, which the local branch
                    // does not swap.
                    DB.fbConnectionDbUserGroup = DB.fbConnectionDbUserGroupTMP;
                    DB.sDatabaseLocalization = "Remote";
                    DBName.sDBPath = sDBPath;
                }
                else
                {
                    AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("MainForm", "CantConnectLocal"), AIMsg.AIMsgButtons.Ok);
                    this.Cursor = Cursors.Default;
                    return;
                }
            }

            //Checking if DB is Correct DB
            DataBase dbCheck = new DataBase(sDBPath, DataBase.DataBaseType.Document);
            // A DataBase whose boolDisposed is set right after construction is not usable as a
            // document database. The open stops here, and the previous database has already been
            // closed above.
            if (dbCheck.boolDisposed)
            {
                dbCheck.Dispose();
                dbCheck = null;

                this.Cursor = Cursors.Default;
                return;
            }
            dbCheck.Dispose();
            dbCheck = null;

            //setting DB is Local boolean variable

            bDbIsLocal = File.Exists(sDBPath);

            // bDbIsLocal is recomputed from the file system and later gates Backup, BackupNow and
            // AutoBackup. A remote database with a known user registers that user directly; with
            // no user, the login dialog is shown first.
            if (bDbIsLocal)
            {
                DB.sDatabaseLocalization = "Local";
                DBName.sDBPath = sDBPath;
            }
            else if (sUser != "")//if db is Remote
            {
                DB.sDatabaseLocalization = "Remote";
                DBName.sDBPath = sDBPath;
                CheckTypeField.InsertUserIntoTypeField(UserData.sUserLogin);
            }
            else if (sUser == "")
            {
                // Cancelling the login falls back to the bundled default database. Path, name and
                // localization are reset and the remote connection is closed, so the rest of the
                // method opens the default file instead of sDBPath.
                UserLogin logIn = new UserLogin();
                DialogResult dr = logIn.ShowDialog();
                if (dr == DialogResult.Cancel)
                {
                    DB.sDatabaseLocalization = "Local";
                    DBName.sDBPath = Program.AppDir + "\\stdbase.dat";
                    DBName.sDBName = "Default Database";
                    DB.CloseConnection();
                    DB.fbConnectionDbDocument = null;
                }
                else
                {
                    DB.sDatabaseLocalization = "Remote";
                    DBName.sDBPath = sDBPath;
                    CheckTypeField.InsertUserIntoTypeField(UserData.sUserLogin);

                }

            }

            //main thing - openning DB
            this.Cursor = Cursors.WaitCursor;

            // Opened on DBName.sDBPath, which may now be the default database if the login was
            // cancelled. Each exit below disposes it.
            DataBase dbTMP = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);



            // bIsPath marks that a database path is set; CloseDatabase clears it again, including
            // when the checks below fail.
            bIsPath = true;

            // A failed table check closes everything opened so far and leaves no database open.
            if (!CheckSTDBaseTables(dbTMP))
            {
                dbTMP.Dispose();
                dbTMP = null;
                CloseDatabase();
                this.Cursor = Cursors.Default;
                return;
            }
            //Setting user rights
            UserData.SetUserRight();
            //Setting Database Name
            Int32 iTmp = dbTMP.SelectRows("NAME, PASS, ICON, BACKUPFILE", "DBPARAMS");

            // DBPARAMS must have a row. Column 0 of its first row supplies the display name and
            // column 1 the password.
            if (iTmp <= 0)
            {
                dbTMP.Dispose();
                dbTMP = null;
                CloseDatabase();
                this.Cursor = Cursors.Default;
                SetTitles();
                return;
            }
            DBName.sDBName = dbTMP.dtTable.Rows[0].ItemArray[0].ToString();
            //Checking Password - if exists
            string sTMPPass = dbTMP.dtTable.Rows[0].ItemArray[1].ToString();
            // A non-empty stored password requires the NeedPassword dialog. Cancelling it closes
            // the database and refreshes the title to the now empty path.
            if (sTMPPass != "")
            {
                NeedPassword form = new NeedPassword(sTMPPass, DBName.sDBPath);
                if (form.ShowDialog() == DialogResult.Cancel)
                {
                    CloseDatabase();
                    this.Cursor = Cursors.Default;
                    SetTitles();
                    return;
                }
            }

            // The database is recorded only after all checks pass. AddToLast stores it as the
            // localization, a colon, then the path, and LoadRecent rebuilds the menu from
            // RECENT.DAT.
            AddToRecent(DBName.sDBPath);
            AddToLast(DB.sDatabaseLocalization + ":" + DBName.sDBPath);
            LoadRecent();
            LoadWelcomeScreen();
            this.Cursor = Cursors.Default;
            EnableInputs();
            SetTitles();
            dbTMP.Dispose();
            dbTMP = null;
            HideOptions();

            this.Cursor = Cursors.Arrow;
            // Any previous refresh thread is stopped. A new one, given this form, is started only
            // for remote databases.
            if (refreshThread != null)
            {
                refreshThread.AbortThread();
            }
            if (DB.sDatabaseLocalization == "Remote")
                refreshThread = new RefreshThread(this);

            this.Cursor = Cursors.Default;
        }




        /// <summary>
        /// Interactive entry point: shows OpenDatabaseForm and, on OK, opens the chosen path with
        /// the chosen user, remembering the current login as the one to log out. If a database ends
        /// up open, the current UI language is loaded into it through a new DataBase instance.
        /// </summary>
        public void OpenDatabase()
        {
            sPreviousUser = UserData.sUserLogin;
            OpenDatabaseForm od = new OpenDatabaseForm();
            if (od.ShowDialog() == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;
                OpenDatabase(od.sPath, od.sUser, sPreviousUser);
                // CloseDatabase clears DBName.sDBPath on most failed opens, so this check skips
                // language loading in those cases.
                if (DBName.sDBPath != "" && DBName.sDBPath != null)
                    LoadLangToTypeField(Language.GetLanguage(), new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document));
            }
        }

        /// <summary>
        /// Builds the window title from the localized application name and the database path,
        /// adding the login name for remote databases.
        /// </summary>
        private void SetTitles()
        {
            //Setting title
            this.Text = DataLang.SelectLang("ArchiveIT", "ArchiveIT") + " - " + DBName.sDBPath;
            if (DB.sDatabaseLocalization == "Remote")
                this.Text = this.Text + " " + DataLang.SelectLang("LogIn", "LogIn") + " " + UserData.sUserLogin;
        }

        /// <summary>
        /// Same title as the parameterless SetTitles, with sText appended after six spaces.
        /// </summary>
        public void SetTitles(string sText)
        {
            //Setting title
            this.Text = DataLang.SelectLang("ArchiveIT", "ArchiveIT") + " - " + DBName.sDBPath;
            if (DB.sDatabaseLocalization == "Remote")
                this.Text = this.Text + " " + DataLang.SelectLang("LogIn", "LogIn") + " " + UserData.sUserLogin;

            this.Text = this.Text + "      " + sText;
        }

        /// <summary>
        /// Tears down the open database in an order the members depend on. LogOut needs
        /// DBName.sDBPath and DB.sDatabaseLocalization, so it runs before both are cleared. Tabs
        /// are closed for sPreviousUser before the connection goes away.
        /// </summary>
        public void CloseDatabase()
        {
            if (refreshThread != null)
                refreshThread.AbortThread();
            // Gives LogOut a login to mark as logged out when no previous user was supplied.
            if (sPreviousUser == "") sPreviousUser = UserData.sUserLogin;

            btAddDocument.Enabled = false;
            btFindBinder.Enabled = false;
            btFindDocument.Enabled = false;
            btFindFolder.Enabled = false;
            bIsPath = false;

            LogOut();
            DBName.sDBPath = "";
            DBName.sDBName = "";
            CloseAllTabs(sPreviousUser);

            // Iterates backwards so RemoveAt does not shift the indexes still to be visited.
            for (int i = lstGrids.Count - 1; i >= 0; i--)
            {
                lstGrids[i].Dispose();
                lstGrids.RemoveAt(i);
            }

            DisableInputs();
            DB.CloseConnection();
            // A null localization means no database is open; SetTitles and OpenDatabase compare it
            // only with Local and Remote.
            DB.sDatabaseLocalization = null;

            //Stop thread which check if db has changed
            if (refreshThread != null)
                refreshThread.AbortThread();
            // The thread was already asked to stop at the top of the method. Dropping the
            // reference here keeps OpenDatabase from aborting it again.
            refreshThread = null;

            HideOptions();
            // Each of these panels may be null, so each is checked before being cleared.
            if (shelfs != null)
                shelfs.ClearAll();
            if (folders != null)
                folders.ClearAll();
            if (contacts != null)
                contacts.ClearAll();
            if (autoFilters != null)
                autoFilters.ClearAll();

        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL string literal, e.g. it's
        /// becomes it''s. Null becomes an empty string.
        /// </summary>
        private static string EscapeSql(string sValue)
        {
            if (sValue == null) return "";
            return sValue.Replace("'", "''");
        }

        /// <summary>
        /// Runs AutoBackup on every close, then for remote databases sets IS_LOGGED to 0 in
        /// LOGGED_USERS for sPreviousUser. Local databases have no login row to update.
        /// </summary>
        private void LogOut()
        {
            AutoBackup();
            if (DB.sDatabaseLocalization == "Local") return;
            if (DB.sDatabaseLocalization == "Remote")
            {
                if (DBName.sDBPath != "" && DBName.sDBPath != null)
                {
                    DataBase dbTmp = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                    dbTmp.UpdateTable("LOGGED_USERS", "IS_LOGGED", "0",
                        "LOGIN='" + EscapeSql(sPreviousUser) + "'");
                    dbTmp.Dispose();
                    dbTmp = null;
                }
            }
        }
        /// <summary>
        /// For remote databases, adds a LOGGED_USERS row with IS_LOGGED 1 and the server time, but
        /// only when no row exists yet for the current login; an existing row is left unchanged. A
        /// second DataBase instance is used just to read the server time.
        /// </summary>
        private void LogIn()
        {

            if (DB.sDatabaseLocalization == "Remote")
            {
                DataBase dbTmp = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

                DataBase dbTimeTmp = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

                //geting users count
                Int32 iUserCount = dbTmp.SelectRows("LOGIN", "LOGGED_USERS", "LOGIN='" + EscapeSql(UserData.sUserLogin) + "'");
                //if there is no user, then insert row
                if (iUserCount == 0)
                {
                    dbTmp.InsertRow("LOGGED_USERS", new string[3] { "LOGIN", "LOGGED_TIME", "IS_LOGGED" },
                        new string[3] { UserData.sUserLogin, dbTimeTmp.GetTime().ToString(), "1" });
                }
                dbTmp.Dispose();
                dbTmp = null;

                dbTimeTmp.Dispose();
                dbTimeTmp = null;
            }
        }
        /// <summary>
        /// Upgrades RECENT.DAT in place. When AddTableField reports false for NAME, each row's NAME
        /// is filled from DATABASE_NAME, matched by PATH. SERVER_TYPE and SERVER_NAME columns are
        /// ensured with defaults Local and empty.
        /// </summary>
        private void CheckRecent()
        {
            DataBase db = new DataBase(Program.AppDir + "\\RECENT.DAT", DataBase.DataBaseType.Recent);

            if (!AddTableField(db, "RECENT_DATABASES", "NAME"))
            {
                db.SelectRows("PATH, DATABASE_NAME", "RECENT_DATABASES");
                foreach (DataRow dr in db.dtTable.Rows)
                {
                    db.UpdateTable("RECENT_DATABASES", "NAME", dr[1].ToString(),
                        "PATH='" + EscapeSql(dr[0].ToString()) + "'");
                }
            }

            AddTableField(db, "RECENT_DATABASES", "SERVER_TYPE", "Local", "VARCHAR(30)");
            AddTableField(db, "RECENT_DATABASES", "SERVER_NAME", "", "VARCHAR(30)");

            db.Dispose();
            db = null;
        }
        private void LoadRecent()
        {
            // CheckRecent runs first so the NAME and SERVER_TYPE columns read and filtered below
            // exist.
            CheckRecent();
            tsmiRecentOpen.DropDownItems.Clear();
            DataBase db = new DataBase(Program.AppDir + "\\RECENT.DAT", DataBase.DataBaseType.Recent);

            ToolStripMenuItem tsmiTemp;
            // If program is not full, do not show remote databases
            string sWhere;
            // Without the full program, entries whose SERVER_TYPE is Remote are hidden.
            if (!Program.CheckIfProgramIsFull()) sWhere = "PATH<>'' AND SERVER_TYPE<>'Remote' ";
            else sWhere = "PATH<>'' ";

            db.SelectRows("PATH, NAME", "RECENT_DATABASES", sWhere + " ORDER BY LAST_OPENED,OPEN_TIME");
            // Rows come back oldest first, so walking from the end lists the newest first and
            // stops after ten. With 15 rows, i runs from 14 down to 5; with 3 rows, from 2 down to
            // 0.
            for (int i = db.dtTable.Rows.Count - 1;
                i > db.dtTable.Rows.Count - 11 && i >= 0;
                i--)
            {
                tsmiTemp = new ToolStripMenuItem();
                // The item Name keeps the bare path, while Text may put the stored name in front
                // of it.
                tsmiTemp.Name = db.dtTable.Rows[i].ItemArray[0].ToString();

                tsmiTemp.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuClean;
                tsmiTemp.BackgroundImageLayout = ImageLayout.Stretch;
                tsmiTemp.BackColor = Color.FromArgb(46, 61, 92);
                tsmiTemp.Font = new Font("Tahoma", 9, FontStyle.Regular);
                SetForeColor(tsmiTemp);
                tsmiTemp.Size = new Size(152, 22);

                string sName;
                // Shows the path alone when no name is stored, otherwise name - path.
                if (db.dtTable.Rows[i].ItemArray[1].ToString() == "")
                    sName = db.dtTable.Rows[i].ItemArray[0].ToString();
                else
                    sName = db.dtTable.Rows[i].ItemArray[1].ToString() + " - " + db.dtTable.Rows[i].ItemArray[0].ToString();
                tsmiTemp.Text = sName;
                tsmiTemp.Click += new EventHandler(recentItemToolStripMenuItem_Click);
                tsmiRecentOpen.DropDownItems.Add(tsmiTemp);

            }
            db.Dispose();
            db = null;
        }

        /// <summary>
        /// Stores the window placement in the PARAMS table of the config database. When maximized,
        /// only WINDOWSTATE 1 is written, so the normal bounds saved there earlier are kept.
        /// </summary>
        private void SaveWindowPosition()
        {
            DataBase dbConfig = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);


            // The fields are updated even when maximized, though in that case only the state
            // reaches the config file.
            iWindowLeft = this.Location.X;
            iWindowTop = this.Location.Y;
            iWindowWidth = this.Size.Width;
            iWindowHeight = this.Size.Height;

            if (this.WindowState == FormWindowState.Maximized)
            {
                iWindowState = 1;
                dbConfig.UpdateTable("PARAMS", "WINDOWSTATE", "1");
            }
            else
            {
                dbConfig.UpdateTable("PARAMS",
                    new string[5] { "WINDOWLEFT", "WINDOWTOP", "WINDOWWIDTH", "WINDOWHEIGHT", "WINDOWSTATE" },
                    new string[5] { iWindowLeft.ToString(), iWindowTop.ToString(), iWindowWidth.ToString(), iWindowHeight.ToString(), "0" },
                    "");

            }

            dbConfig.Dispose();
            dbConfig = null;

        }
        /// <summary>
        /// Restores the open database from the file named in DBPARAMS.BACKUPFILE, and does nothing
        /// if DBPARAMS has no row.
        /// </summary>
        private void Restore()
        {
            string sFrom = "";

            // The path is copied first because Restore(from, to) closes the database, which clears
            // DBName.sDBPath.
            string sTmpPath = DBName.sDBPath;
            DataBase dbTmp = new DataBase(sTmpPath, DataBase.DataBaseType.Document);
            Int32 iTmp = dbTmp.SelectRows("BACKUPFILE", "DBPARAMS");
            if (iTmp > 0)
                sFrom = dbTmp.dtTable.Rows[0].ItemArray[0].ToString();
            dbTmp.Dispose();
            dbTmp = null;
            if (iTmp > 0)
                Restore(sFrom, sTmpPath);
        }
        /// <summary>
        /// Asks for confirmation, showing the backup file's last access date, then closes all tabs
        /// and the database, overwrites sDBPath with the backup and reopens it with no user. Any
        /// exception, for example from File.Copy, is logged and reported and returns false; success
        /// shows a completion message and returns true.
        /// </summary>
        private bool Restore(String sBackupFile, string sDBPath)//sBackupFile = from, sDBpath = to
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                FileInfo fInfo = new FileInfo(sBackupFile);
                string sText = DataLang.SelectLang("BackupAndRestore", "RestoreQuestDate1") + " " + fInfo.LastAccessTime.Date.ToShortDateString() + "\n"
                    + DataLang.SelectLang("BackupAndRestore", "RestoreQuestDate2");
                fInfo = null;
                if (AIMsg.Show(AIMsg.AIMsgIcons.Question, sText, AIMsg.AIMsgButtons.YesNo)
                    == DialogResult.No)
                {
                    this.Cursor = Cursors.Arrow;
                    return false;
                }

                CloseAllTabs("");
                CloseDatabase();
                // Copying happens after CloseDatabase, so the connection to the target file has
                // already been closed.
                File.Copy(sBackupFile, sDBPath, true);
                OpenDatabase(sDBPath, "", "");
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;
                AIMsg.Show(AIMsg.AIMsgIcons.Error,
                        DataLang.SelectLang("ERROR", "RestoreFault"));
                LogManager.Write(ex);
                return false;
            }
            this.Cursor = Cursors.Arrow;

            AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("BackupAndRestore", "lblEnd_restore"));
            return true;
        }

        /// <summary>
        /// Only local file databases can be backed up; for others this returns false at once. The
        /// chosen path is stored in DBPARAMS.BACKUPFILE, which the parameterless Restore reads, and
        /// the database file is then copied over any existing backup. Failures are logged and
        /// return false.
        /// </summary>
        private bool Backup(string sBackupFile)
        {
            if (!bDbIsLocal == true) return false;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

                db.UpdateTable("DBPARAMS", "BACKUPFILE", sBackupFile);

                File.Copy(DBName.sDBPath, sBackupFile, true);
                db.Dispose();
                db = null;
            }
            catch (Exception ex)
            {
                LogManager.Write(ex);
                this.Cursor = Cursors.Arrow;
                return false;
            }
            this.Cursor = Cursors.Arrow;
            return true;
        }

        /// <summary>
        /// Manual backup into BACKUPDIR from PARAMS, named after the database file with a .aitb
        /// extension.
        /// </summary>
        private bool BackupNow()
        {
            if (!bDbIsLocal == true) return false;
            DataBase dbTmp = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            dbTmp.SelectRows("BACKUPDAYS, BACKUPDIR", "PARAMS");

            string sBackupDir = dbTmp.dtTable.Rows[0].ItemArray[1].ToString();
            FileInfo backup;
            FileInfo fl = new FileInfo(DBName.sDBPath);
            // Strips the extension: for archive.fdb, Name length 11 minus Extension length 4
            // removes the last four characters, leaving archive.
            string sFileName = fl.Name.Remove(fl.Name.Length - fl.Extension.Length, fl.Extension.Length);

            // A BACKUPDIR of 1 or empty means no folder has been chosen, and AutoBackup creates
            // the column with default 1. Unless the program is restarting, the user is asked for a
            // folder and the answer is saved. During a restart the unset value is used as the
            // folder as it stands.
            if (sBackupDir == "1" || sBackupDir == "")
            {
                if (Program.bRestart == false)
                {
                    FrmBackupQuestionLocal frmBackupQuestion = new FrmBackupQuestionLocal("Local", sBackupDir);
                    if (frmBackupQuestion.ShowDialog() == DialogResult.Yes)
                    {
                        sBackupDir = frmBackupQuestion.sBackupDir;
                        dbTmp.UpdateTable("PARAMS", "BACKUPDIR", sBackupDir);
                        backup = new FileInfo(frmBackupQuestion.sBackupDir + "\\" + sFileName + ".aitb");
                    }
                    else
                    {
                        dbTmp.Dispose();
                        dbTmp = null;
                        return false;
                    }

                }
                else
                {
                    backup = new FileInfo(sBackupDir + "\\" + sFileName + ".aitb");
                }

            }
            else
            {
                backup = new FileInfo(sBackupDir + "\\" + sFileName + ".aitb");
            }

            dbTmp.Dispose();
            dbTmp = null;
            return Backup(backup.FullName);

        }
        /// <summary>
        /// Runs on every close through LogOut, when a path is set and bShowBackup is on. It ensures
        /// the PARAMS backup columns exist. It then prompts the admin of a remote database for a
        /// server-side backup, or copies a local database file when its backup is missing or old
        /// enough.
        /// </summary>
        private void AutoBackup()
        {
            if (DBName.sDBPath == "" || DBName.sDBPath == null || !bShowBackup) return;
            DataBase dbTmp = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // The default 1 for BACKUPDIR is the marker for an unchosen folder checked below;
            // BACKUPDAYS defaults to a one-day interval.
            AddTableField(dbTmp, "PARAMS", "BACKUPDAYS", "1", "VARCHAR(256)");
            AddTableField(dbTmp, "PARAMS", "BACKUPDIR", "1", "VARCHAR(512)");
            AddTableField(dbTmp, "PARAMS", "RECENT_BACKUP_TIME", "", "TIMESTAMP");
            dbTmp.SelectRows("BACKUPDAYS, BACKUPDIR, RECENT_BACKUP_TIME", "PARAMS");

            // Only the first PARAMS row is used.
            string sBackupDays = dbTmp.dtTable.Rows[0].ItemArray[0].ToString();
            string sBackupDir = dbTmp.dtTable.Rows[0].ItemArray[1].ToString();
            string sLastBackup = dbTmp.dtTable.Rows[0].ItemArray[2].ToString();

            bool bCheck = true;

            // The remote branch applies only to the admin login. Non-admin users of a remote
            // database skip both branches.
            if ((bDbIsLocal == false || DB.sDatabaseLocalization == "Remote") && UserData.sUserLogin == "admin")
            {
                DateTime dtLastBackup = DateTime.Today;
                DateTime dtCurrent = DateTime.Today;
                try
                {
                    // An unparsable last backup time, including the empty default, or a failure to
                    // read the server time sets bCheck false, which forces the prompt.
                    dtLastBackup = DateTime.Parse(sLastBackup);
                    dtCurrent = dbTmp.GetTime();
                }
                catch
                {
                    bCheck = false;
                }
                if (sBackupDays == "")
                    sBackupDays = "1";
                // Prompts when the stored time is unusable or enough whole days have passed, e.g.
                // a last backup three days ago with BACKUPDAYS 2 gives 3 >= 2. It never prompts
                // during a restart.
                if ((!bCheck || (dtCurrent.Date - dtLastBackup.Date).Days >= Convert.ToInt32(sBackupDays)) && !Program.bRestart)
                {
                    FrmBackupQuestion frmBackupQuestion = new FrmBackupQuestion("Remote", "");
                    DialogResult drTMP = frmBackupQuestion.ShowDialog();
                    if (drTMP == DialogResult.Yes)
                    {
                        RemoteBackup rb = new RemoteBackup();
                        rb.ShowDialog();
                    }
                    //if user selects No only time should be updated
                    else if (!bCheck && drTMP == DialogResult.No)
                    {
                        // Answering No when the stored time was unusable writes the current server
                        // time as y-M-d H:m:s without zero padding, so the next check has a
                        // parsable value. No after a valid time leaves it as it is, so the prompt
                        // repeats on the next close.
                        string sTime = dtCurrent.Year.ToString() + "-" + dtCurrent.Month.ToString() + "-" + dtCurrent.Day.ToString()
                            + " " + dtCurrent.Hour.ToString() + ":" + dtCurrent.Minute.ToString() + ":" + dtCurrent.Second.ToString();
                        dbTmp.UpdateTable("PARAMS", "RECENT_BACKUP_TIME", sTime);
                    }
                }
            }
            else if (bDbIsLocal || DB.sDatabaseLocalization == "Local")
            {
                FileInfo backup = null;
                if (sBackupDays != "" && DBName.sDBPath != "")
                {
                    // A BACKUPDAYS of zero or less disables local auto backup. A non-numeric value
                    // makes Convert.ToInt32 throw out of this method.
                    Int32 iDays = Convert.ToInt32(sBackupDays);
                    if (Convert.ToInt32(sBackupDays) <= 0)
                    {
                        dbTmp.Dispose();
                        dbTmp = null;
                        return;
                    }
                    FileInfo fl = new FileInfo(DBName.sDBPath);
                    string sFileName = fl.Name.Remove(fl.Name.Length - fl.Extension.Length, fl.Extension.Length);
                    // Same unchosen-folder handling as BackupNow: ask unless restarting, save the
                    // answer, and give up if the user declines.
                    if (sBackupDir == "1" || sBackupDir == "")
                    {
                        if (Program.bRestart == false)
                        {
                            FrmBackupQuestionLocal frmBackupQuestion = new FrmBackupQuestionLocal("Local", sBackupDir);
                            if (frmBackupQuestion.ShowDialog() == DialogResult.Yes)
                            {
                                sBackupDir = frmBackupQuestion.sBackupDir;
                                dbTmp.UpdateTable("PARAMS", "BACKUPDIR", sBackupDir);
                                backup = new FileInfo(frmBackupQuestion.sBackupDir + "\\" + sFileName + ".aitb");
                            }
                            else
                            {
                                dbTmp.Dispose();
                                dbTmp = null;
                                return;
                            }

                        }
                        else
                        {
                            backup = new FileInfo(sBackupDir + "\\" + sFileName + ".aitb");
                        }

                    }
                    else
                    {
                        backup = new FileInfo(sBackupDir + "\\" + sFileName + ".aitb");

                    }
                    // Age is measured from the backup file's last access time, not its write time,
                    // and a missing file triggers a backup regardless. With BACKUPDAYS 7, a backup
                    // runs once the file was last accessed seven or more days ago.
                    TimeSpan sp = DateTime.Today - backup.LastAccessTime;
                    if (!backup.Exists || sp.Days >= iDays)
                    {
                        Backup(backup.FullName);
                    }
                }
            }
            dbTmp.Dispose();
            dbTmp = null;

        }
        /// <summary>
        /// Filled by CheckIfProgramExists. Because the list is static and never cleared here,
        /// entries accumulate across calls and form instances.
        /// </summary>
        public static List<string> lstExtensions = new List<string>();
        /// <summary>
        /// Ensures the cache folder exists and creates an empty file named null in it, replacing
        /// any existing one.
        /// </summary>
        private void CheckNullFile()
        {
            Directory.CreateDirectory(Program.AppDir + "\\cache");
            File.Create(Program.AppDir + "\\cache\\null");
        }
        /// <summary>
        /// Builds lstExtensions from subkeys of HKLM\SOFTWARE. Each application key found adds the
        /// extensions it opens, office suite keys are searched under every version subkey, and
        /// image extensions are always added.
        /// </summary>
        private void CheckIfProgramExists()
        {
            RegistryKey myKey = Registry.LocalMachine;
            RegistryKey softwareKey = myKey.OpenSubKey("SOFTWARE");

            if (softwareKey.OpenSubKey("Adobe\\Acrobat Reader") != null)
            {
                lstExtensions.Add(".pdf");
            }
            RegistryKey msofficeKey = softwareKey.OpenSubKey("Microsoft\\Office");
            if (msofficeKey != null)
            {
                string[] names = msofficeKey.GetSubKeyNames();
                bool bFindWord = false;
                bool bFindPowerPoint = false;
                bool bFindExcel = false;
                bool bFindVisio = false;
                // Every version subkey is checked for each application, so a flag ends up true if
                // any installed version has it.
                foreach (string name in names)
                {
                    if (msofficeKey.OpenSubKey(name + "\\Word") != null)
                    {
                        bFindWord = true;
                    }
                    if (msofficeKey.OpenSubKey(name + "\\PowerPoint") != null)
                    {
                        bFindPowerPoint = true;
                    }
                    if (msofficeKey.OpenSubKey(name + "\\Excel") != null)
                    {
                        bFindExcel = true;
                    }
                    if (msofficeKey.OpenSubKey(name + "\\Visio") != null)
                    {
                        bFindVisio = true;
                    }
                }
                if (bFindWord)
                {
                    lstExtensions.Add(".doc");
                    lstExtensions.Add(".rtf");
                    lstExtensions.Add(".txt");
                    lstExtensions.Add(".wpd");
                    lstExtensions.Add(".wps");
                    
                    //new versions of word
                    lstExtensions.Add(".docx");
                    lstExtensions.Add(".docm");
                    lstExtensions.Add(".dotx");
                    lstExtensions.Add(".dotm");
                }
                if (bFindPowerPoint)
                {
                    lstExtensions.Add(".ppt");
                    lstExtensions.Add(".pps");

                    lstExtensions.Add(".pptx");
                    lstExtensions.Add(".ppsx");
                    lstExtensions.Add(".pptm");
                    lstExtensions.Add(".ppsm");
                    lstExtensions.Add(".potx");
                    lstExtensions.Add(".potx");
                    lstExtensions.Add(".potm");
                    lstExtensions.Add(".ppam");


                }
                if (bFindExcel)
                {
                    lstExtensions.Add(".xls");
                    lstExtensions.Add(".xlsx");
                    lstExtensions.Add(".xlsm");
                    lstExtensions.Add(".xltx");
                    lstExtensions.Add(".xltm");
                    lstExtensions.Add(".xlsb");
                    lstExtensions.Add(".xlam");
                }
                if (bFindVisio)
                {
                    lstExtensions.Add(".vsd");
                    lstExtensions.Add(".vss");
                    lstExtensions.Add(".vst");

                    lstExtensions.Add(".vdx");
                    lstExtensions.Add(".vsx");
                    lstExtensions.Add(".vtx");
                }
            }
            // Image types are added whether or not any registry key was found.
            lstExtensions.Add(".jpg");
            lstExtensions.Add(".jpeg");
            lstExtensions.Add(".bmp");
            lstExtensions.Add(".gif");
            lstExtensions.Add(".tiff");
            lstExtensions.Add(".png");
        }

        /// <summary>
        /// Returns a new iWidth by iHeight bitmap with sourceImage scaled to fit one dimension and
        /// centred along the other. The caller owns the result and must dispose it.
        /// </summary>
        public Bitmap ImagePosition(Image sourceImage, int iWidth, int iHeight)
        {

            float fScale = 0;
            float destWidth = iWidth;
            float destHeight = iHeight;
            float destX = 0;
            float destY = 0;

            Bitmap draw = new Bitmap(iWidth, iHeight);
            System.Drawing.Graphics graph = System.Drawing.Graphics.FromImage(draw);
            System.Drawing.Imaging.ImageAttributes imgAttribs = new System.Drawing.Imaging.ImageAttributes();
            graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            // TileFlipXY keeps edge pixels from blending with the transparent area outside the
            // source during bicubic scaling.
            imgAttribs.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);

            // Images at least 0.7 times as wide as they are tall fit the width and are centred
            // vertically: 200x100 into 100x100 gives scale 0.5, height 50 and top 25. Narrower
            // ones fit the height: 50x200 into 100x100 gives width 25 and left 37.
            if (sourceImage.Width >= 0.7 * sourceImage.Height)
            {
                fScale = destWidth / sourceImage.Width;
                destHeight = sourceImage.Height * fScale;
                destY = (iHeight - destHeight) / 2;
            }
            else if (sourceImage.Width < 0.7 * sourceImage.Height)
            {
                fScale = destHeight / sourceImage.Height;
                destWidth = sourceImage.Width * fScale;destX = (iWidth - destWidth) / 2;
 
            }
            graph.DrawImage(sourceImage, new Rectangle((int)destX, (int)destY, (int)destWidth, (int)destHeight), 0, 0,
                sourceImage.Width, sourceImage.Height, GraphicsUnit.Pixel, imgAttribs);
           
            imgAttribs.Dispose();
            graph.Dispose();
            return draw;
        }

        /// <summary>
        /// Rebuilds the shelf panel on the binders tab. Any previous tlpShelfs is removed by name,
        /// a fresh one is added, and a new Shelfs object sized from the tab fills it. The right
        /// binder and shelf panels both start disabled.
        /// </summary>
        private void LoadShelfs()
        {
            tlpShelfs = new TableLayoutPanel();
            tlpShelfs.Name = "tlpShelfs";
            tlpShelfs.Dock = DockStyle.Top;
            tlpShelfs.Margin = new Padding(0, 20, 0, 0);
            tlpShelfs.Padding = new Padding(0);
            tlpShelfs.Click += new System.EventHandler(tlpShelfs_Click);
            try
            {
                tabBinders.Controls.RemoveByKey("tlpShelfs");
            }
            catch
            {
            }
            tabBinders.Controls.Add(tlpShelfs);

            shelfs = new Shelfs(this, tlpShelfs, tabBinders.Size.Height, tabBinders.Size.Width);
            shelfs.LoadShelfs();
            EnabledRightBinderPanel(false);
            EnabledRightShelfPanel(false);

        }

        /// <summary>
        /// Clicking empty panel space moves focus to the panel.
        /// </summary>
        private void tlpShelfs_Click(object sender, EventArgs e)
        {
            tlpShelfs.Focus();
        }

        

    }
}
