/*
 * Application startup: it makes sure only one instance runs per user, prepares the per-edition
 * data folder under the user's application data, and reads its settings. It then works out which
 * document database to open and hands that path to the splash form. Main drives everything in a
 * fixed order: it takes the instance lock, then calls CheckDirs to seed missing data files, then
 * LoadIniSettings, then reads the config database for the last-used path and the stored password,
 * and finally tests the chosen database. The static fields hold state shared with the rest of the
 * program, such as the edition, the RTL and calendar flags, the attachment setting and the restart
 * request.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using renlevik;
using System.IO;
using System.Threading;
using System.Globalization;

using Hashtable = System.Collections.Hashtable;

namespace renlevik
{
    static class Program
    {
        /// <summary>
        /// Defaults to 2 and is replaced only when archiveit.ini has an "attachment" line whose
        /// value parses as an integer.
        /// </summary>
        public static int iDelAttachment = 2;

        public enum ProgramVer
        {
            Home = 0,
            Basic = 1,
            BasicSign = 2,
            Network = 3,
            NetworkSign = 4
        }

        /// <summary>
        /// The edition picked here sets bSign in Main and, through ProgramVerToStringSmallL, the
        /// name of the AppDir subfolder.
        /// </summary>
        public static ProgramVer ProgramVersion = ProgramVer.Basic;
        public static string AppVer = "3.3.5";
        public static int iAppVer = 335;
        public static DateTime dVerDate = new DateTime(2012, 7, 23);
        public static int dbVer = 3111; //actual db version
        //---------------------------------------------------------
        public static bool bArchiveit = false;
        /// <summary>
        /// Set in Main to the user's application-data folder plus "\ArchiveIt\" plus the edition
        /// folder name; CheckDirs and LoadIniSettings both rely on it being set first.
        /// </summary>
        public static string AppDir;
        /// <summary>
        /// Empty means no database path is known yet; Main fills it from the command line or the
        /// lastdb file and clears it again if the test open fails.
        /// </summary>
        static string sPath = "";
        /// <summary>
        /// Checked only after Application.Run returns, so anything that sets it must also close the
        /// main form to trigger the restart.
        /// </summary>
        public static bool bRestart = false;


        public static int State = 0;

        public static bool bSign = false;
        public static bool bCanDeleteSignedDocs = false;
        /// <summary>
        /// Switched to RightToLeft.Yes in Main when the language is Persian; the fa-IR culture and
        /// bPersianCalendar are set along with it.
        /// </summary>
        public static RightToLeft rightLeft = RightToLeft.No;
        public static bool bDocShelf = false;
        public static bool bPersianCalendar = false;

        /// <summary>
        /// Reads AppDir\archiveit.ini line by line and skips lines that begin with '#'. A key is
        /// found by a substring match anywhere in the line, so one line can set more than one
        /// value. The value is everything after the first '='. When a line has no '=', IndexOf
        /// returns -1 and Substring(0) takes the whole line. For example "port=3050" sets DB.sPort
        /// to "3050", and "attachment=x" fails to parse and leaves iDelAttachment unchanged.
        /// </summary>
        public static void LoadIniSettings()
        {
            string sLine;
            int iEqual;

            // Opened outside the try, so a missing ini file throws to the caller; Main calls
            // CheckDirs first so that the file normally exists.
            StreamReader srIni = new StreamReader(AppDir + "\\archiveit.ini");
            try
            {

                while ((sLine = srIni.ReadLine()) != null)
                {
                    if (!sLine.StartsWith("#"))
                    {

                        if (sLine.Contains("attachment"))
                        {
                            iEqual = sLine.IndexOf('=');
                            try
                            {
                                iDelAttachment = Convert.ToInt32(sLine.Substring(iEqual + 1));
                            }
                            catch (Exception)
                            { }
                        }

                        if (sLine.Contains("dir"))
                        {
                            iEqual = sLine.IndexOf('=');
                            DB.sDirectory = sLine.Substring(iEqual + 1);
                        }

                        if (sLine.Contains("port"))
                        {
                            iEqual = sLine.IndexOf('=');
                            DB.sPort = sLine.Substring(iEqual + 1);
                        }

                    }
                }
            }
            finally
            {
                if(srIni != null)
                    srIni.Dispose();
            }
        }

        /// <summary>
        /// True only for the two Network editions, signing or not.
        /// </summary>
        public static bool CheckIfProgramIsFull()
        {
            if (ProgramVersion == ProgramVer.Network || ProgramVersion == ProgramVer.NetworkSign)
                return true;
            else
                return false;
        }

        /// <summary>
        /// True for every edition except Home.
        /// </summary>
        public static bool CheckIfProgramIsFullToFoldersAndFilters()
        {
            if (ProgramVersion == ProgramVer.Network || ProgramVersion == ProgramVer.NetworkSign || ProgramVersion == ProgramVer.Basic || ProgramVersion == ProgramVer.BasicSign)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Maps each enum member to its upper-case name; an int cast to ProgramVer that matches no
        /// member gives an empty string.
        /// </summary>
        public static string ProgramVerToString()
        {
            if (ProgramVersion == ProgramVer.Network)
                return "NETWORK";

            else if (ProgramVersion == ProgramVer.Basic)
                return "BASIC";

            else if (ProgramVersion == ProgramVer.Home)
                return "HOME";

            else if (ProgramVersion == ProgramVer.NetworkSign)
                return "NETWORKSIGN";

            else if (ProgramVersion == ProgramVer.BasicSign)
                return "BASICSIGN";

            else
                return "";
        }

        /// <summary>
        /// Folds each signing edition into its base name, so Basic and BasicSign share one AppDir
        /// folder, as do Network and NetworkSign.
        /// </summary>
        public static string ProgramVerToStringSmallL()
        {
            if (ProgramVersion == ProgramVer.Network || ProgramVersion == ProgramVer.NetworkSign)
                return "Network";

            else if (ProgramVersion == ProgramVer.Basic || ProgramVersion == ProgramVer.BasicSign)
                return "Basic";

            else if (ProgramVersion == ProgramVer.Home)
                return "Home";

            else
                return "";
        }


        /// <summary>
        /// Seeds AppDir with the nine data files the program needs, copying each missing one from
        /// the install folder. Most come from StartupPath\db; config and archiveit.ini come from
        /// StartupPath itself. Existing files are never overwritten, so user data survives a
        /// reinstall.
        /// </summary>
        private static void CheckDirs()
        {

            // Stays true only when AppDir exists and all nine files are present; any gap sends
            // control into the copy block below.
            bool bReinstallation = true;
            if (Directory.Exists(AppDir))
            {
                if (!File.Exists(AppDir + "\\lastdb"))
                    bReinstallation = false;


                if (!File.Exists(AppDir + "\\recent"))
                    bReinstallation = false;


                if (!File.Exists(AppDir + "\\RECENT.DAT"))
                    bReinstallation = false;

                if (!File.Exists(AppDir + "\\SCANDB.DAT"))
                    bReinstallation = false;

                if (!File.Exists(AppDir + "\\standart"))
                    bReinstallation = false;

                if (!File.Exists(AppDir + "\\STDBASE.DAT"))
                    bReinstallation = false;

                if (!File.Exists(AppDir + "\\config"))
                    bReinstallation = false;

                if (!File.Exists(AppDir + "\\USER.DAT"))
                    bReinstallation = false;

                if (!File.Exists(AppDir + "\\archiveit.ini"))
                    bReinstallation = false;
            }
            else
                bReinstallation = false;

            if (!bReinstallation)
            {
                // A failed copy shows a fatal message, logs the exception and asks the application
                // to exit; files copied before the failure stay in place.
                try
                {
                    if (!Directory.Exists(AppDir))
                        Directory.CreateDirectory(AppDir);

                    //Create lastdb
                    if (!File.Exists(AppDir + "\\lastdb"))
                    {
                        File.Copy(Application.StartupPath + "\\db\\lastdb", AppDir + "\\lastdb");
                    }

                    //Create recent
                    if (!File.Exists(AppDir + "\\recent"))
                    {
                        File.Copy(Application.StartupPath + "\\db\\recent", AppDir + "\\recent");
                    }


                    //Create RECENT.DAT
                    if (!File.Exists(AppDir + "\\RECENT.DAT"))
                    {
                        File.Copy(Application.StartupPath + "\\db\\RECENT.DAT", AppDir + "\\RECENT.DAT");
                    }

                    //Create SCANDB.DAT
                    if (!File.Exists(AppDir + "\\SCANDB.DAT"))
                    {
                        File.Copy(Application.StartupPath + "\\db\\SCANDB.DAT", AppDir + "\\SCANDB.DAT");
                    }

                    //Create standart
                    if (!File.Exists(AppDir + "\\standart"))
                    {
                        File.Copy(Application.StartupPath + "\\db\\standart", AppDir + "\\standart");
                    }

                    //Create STDBASE.DAT
                    if (!File.Exists(AppDir + "\\STDBASE.DAT"))
                    {
                        // The source name is lower case while the target is upper case; on Windows
                        // file names are case-insensitive.
                        File.Copy(Application.StartupPath + "\\db\\stdbase.dat", AppDir + "\\STDBASE.DAT");
                    }

                    //Create config
                    if (!File.Exists(AppDir + "\\config"))
                    {
                        File.Copy(Application.StartupPath + "\\config", AppDir + "\\config");
                    }

                    //Create USER.DAT
                    if (!File.Exists(AppDir + "\\USER.DAT"))
                    {
                        File.Copy(Application.StartupPath + "\\db\\USER.DAT", AppDir + "\\USER.DAT");
                    }

                    //Create archiveit.ini
                    if (!File.Exists(AppDir + "\\archiveit.ini"))
                    {
                        File.Copy(Application.StartupPath + "\\archiveit.ini", AppDir + "\\archiveit.ini");
                    }
                }
                catch (Exception x)
                {
                    AIMsg.Show(AIMsg.AIMsgIcons.Error, "Fatal error: db's not present", AIMsg.AIMsgButtons.Ok);
                    LogManager.Write(x);
                    Application.Exit();
                }
            }
            //Always upgrade LANGDB.DAT
            if (File.Exists(AppDir + "\\LANGDB.DAT"))
                File.Delete(AppDir + "\\LANGDB.DAT");

            // LANGDB.DAT is replaced on every start, so a newly installed language file takes
            // effect. This copy is outside the try, so an error here goes up to Main.
            File.Copy(Application.StartupPath + "\\db\\LANGDB.DAT", AppDir + "\\LANGDB.DAT");
        }



        private static bool bLog;
        /// <summary>
        /// Kept in a static field so the byte lock taken in Main stays in force for as long as the
        /// process runs.
        /// </summary>
        private static FileStream fsLock;

        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main(string[] stringArgs)
        {
            bLog = false;
            if (bLog)
                LogManager.Write("EnableVisualStyles()");

            // The signing flag follows the edition: only BasicSign and NetworkSign turn it on.
            if (ProgramVersion == ProgramVer.BasicSign || ProgramVersion == ProgramVer.NetworkSign)
                bSign = true;
            else
                bSign = false;

            //----------------------------------------------------------
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //Create mutex
            if (bLog)
                LogManager.Write("wychwycenie mutexa innej instancji programu");

            bool mutexCreated;
            // The named mutex is held for the whole of Main; if another process already owns it,
            // this instance shows a message and returns before touching the data files. Mono's
            // named mutex does not reach other processes, so the lock on AppDir's "lock" file,
            // held by fsLock while the program runs, refuses a second start there too.
            Mutex mutex = new Mutex(true, "ArchiveIt", out mutexCreated);
            // AppDir must be set before the lock file is created here and before CheckDirs and
            // LoadIniSettings run.
            AppDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\ArchiveIt\\" + ProgramVerToStringSmallL();
            Directory.CreateDirectory(AppDir);
            fsLock = new FileStream(AppDir + "\\lock", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                // Locks the file's first byte. If another process already holds that byte, Lock
                // throws IOException and this start is treated as a second instance.
                fsLock.Lock(0, 1);
            }
            catch (IOException)
            {
                mutexCreated = false;
            }
            // The message is shown in Polish when the language reports POLISH and in English
            // otherwise; the mutex is then closed and Main returns without touching any data file.
            if (!mutexCreated)
            {
                if (Language.GetLanguage() == "POLISH")
                    MessageBox.Show("Program jest już uruchomiony na tym komputerze!");
                else
                    MessageBox.Show("ArchiveIt instance is already running on this computer!");
                mutex.Close();
                return;
            }
            //-----------------------------------

            if (bLog)
                LogManager.Write("CheckDirs()");

            CheckDirs();
            // Runs after CheckDirs because CheckDirs copies archiveit.ini into AppDir when
            // missing.
            LoadIniSettings();

            //-----------------------------------
            if (Language.GetLanguage() == "PERSIAN")
            {
                rightLeft = RightToLeft.Yes;
                bPersianCalendar = true;
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("fa-IR");
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            }
            //-----------------------------------

            if (bLog)
                LogManager.Write("CryptSetup()");

            CryptPimped.CryptSetup();


            //Если открытие через language file associations
            if (stringArgs.Length > 0)
            {
                // Only the first argument is used. A path that exists on disk is treated as a
                // local database, and anything else is treated as a remote connection string.
                sPath = stringArgs[0];
                if (File.Exists(sPath))
                    DB.sDatabaseLocalization = "Local";
                else
                    DB.sDatabaseLocalization = "Remote";
            }

            if (bLog)
                LogManager.Write("if (!File.Exists(Program.AppDir");

            if (!File.Exists(AppDir + "\\config"))
            {
                if (bLog)
                    LogManager.Write("CreateDatabase cdCreateConfig = new CreateDatabase();");
                // Builds the config database when CheckDirs could not supply one.
                CreateDatabase cdCreateConfig = new CreateDatabase();
                cdCreateConfig.CreateConfigDatabase();
            }
            

            if (bLog)
                LogManager.Write("dbDataConfig = new DataBase(" + AppDir + "\\config);");
            DataBase dbDataConfig = null;
            try
            {
                dbDataConfig = new DataBase(AppDir + "\\config", DataBase.DataBaseType.config);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.ToString());
            }
            //-----------------------------------

            if (bLog)
                LogManager.Write("Jesli sciezka nie byla podana w argumencie programu, to odczytaj z pliku");
            if (sPath == "")
            {                
                // The last-used path is read only when no argument gave one and the
                // OPENLASTDATABASE flag in PARAMS is true.
                dbDataConfig.SelectRows("OPENLASTDATABASE", "PARAMS");
                if (Convert.ToBoolean(dbDataConfig.dtTable.Rows[0].ItemArray[0]))
                {
                    try
                    {
                        sPath = File.ReadAllText(AppDir + "\\lastdb");
                    }
                    catch (Exception x)
                    {
                        AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTREADFILE"), AIMsg.AIMsgButtons.Ok);
                        LogManager.Write(x);
                    }

                    // lastdb holds "Local:" or "Remote:" followed by the path, in the same form
                    // Main writes below. Remove(0,6) and Remove(0,7) strip exactly those prefixes,
                    // so "Remote:host:/data/a.fdb" gives Remote with "host:/data/a.fdb". Text with
                    // neither prefix is taken whole as a local path.
                    if (sPath.Contains("Local:"))
                    {
                        DB.sDatabaseLocalization = "Local";
                        sPath = sPath.Remove(0, 6);
                    }
                    else if (sPath.Contains("Remote:"))
                    {
                        DB.sDatabaseLocalization = "Remote";
                        sPath = sPath.Remove(0, 7);
                    }
                    else
                    {
                        DB.sDatabaseLocalization = "Local";
                    }
                }
            }

            if (bLog)
                LogManager.Write("Jesli mamy sciezke, a plik nie istnieje");

            //-----------------------------------
            //Open db, set connection to database
            DataBase dbConfig = new DataBase(AppDir + "\\config", DataBase.DataBaseType.config);
            dbConfig.SelectRows("*", "PARAMS");
            // Older config files have no FBPWD column. It is added and filled with the encrypted
            // built-in default, so the read below always finds a value.
            if (dbConfig.dtTable.Columns.IndexOf("FBPWD") < 0)
            {
                dbConfig.ExecQuery("ALTER TABLE PARAMS ADD FBPWD VARCHAR(128)");
                dbConfig.UpdateTable("PARAMS", "FBPWD", CryptPimped.EncryptDes("masterkey"));
            }
            dbConfig.SelectRows("FBPWD", "PARAMS");
            try
            {
                // If decryption fails for any reason, the code falls back to the same built-in
                // default password.
                DB.sPassword = CryptPimped.DecryptDes(dbConfig.dtTable.Rows[0].ItemArray[0].ToString());
            }
            catch
            {
                DB.sPassword = "masterkey";
            }
            dbConfig.Dispose();
            dbConfig = null;

            // The fallback runs only when the connection attempt fails and no file exists at
            // sPath. With an empty sPath, for example, File.Exists("") is false, so a failed
            // connection leads to the template. In that case the standart template is copied over
            // AppDir\stdbase.dat, replacing any earlier copy, and opened locally. Otherwise the
            // connection kept in fbConnectionDbDocumentTMP becomes the live one.
            if (!DB.TryConnectToDatabase(sPath, DataBase.DataBaseType.Document) && !File.Exists(sPath))
            {
                //copy standart db si la ruta
                FileInfo fi = new FileInfo(Application.StartupPath + "\\db\\standart");
                try
                {
                    fi.CopyTo(AppDir + "\\stdbase.dat", true);
                }
                catch
                {
                    sPath = "";
                }

                //Otvaramos stdbase.dat
                sPath = AppDir + "\\stdbase.dat";
                DB.sDatabaseLocalization = "Local";
                
                DB.fbConnectionDbDocument = null;
            }
            else
                DB.fbConnectionDbDocument = DB.fbConnectionDbDocumentTMP;

            if (bLog)
                LogManager.Write("Jesli jest sciezka, to sprawdz baze");

            if (sPath != "")
            {
                DataBase dbDataTest = new DataBase(sPath, DataBase.DataBaseType.Document);
                // A test open that ends with boolDisposed set clears sPath, so lastdb is left
                // unchanged and the splash form receives an empty path.
                if (dbDataTest.boolDisposed)
                    sPath = "";
                else
                {
                    dbDataTest.Dispose();
                    dbDataTest = null;
                }
            }

            if (bLog)
                LogManager.Write("Zapisz do pliku 'lastdb' sciezke do otwieranej bazy");

            if (sPath != "")
            {
                // Opened with append set to false, so lastdb always holds just the one latest
                // "Localization:path" entry. Only the Write call is guarded; creating the writer
                // can still throw.
                StreamWriter swLastDb = new StreamWriter(AppDir + "\\lastdb", false);
                try
                {
                    //Try because access might have been denied
                    //I don't want setting the lastdb to crash the app
                    try
                    {
                        swLastDb.Write(DB.sDatabaseLocalization + ":" + sPath);
                    }
                    catch (Exception x)
                    {
                        LogManager.Write(x);
                    }
                }
                finally
                {
                    swLastDb.Close();
                    swLastDb.Dispose();
                    swLastDb = null;
                }
            }

            if (dbDataConfig != null)
            {
                dbDataConfig.Dispose();
                dbDataConfig = null;
            }

            // sPath may be empty here, in which case the splash form gets no database to open.
            SplashScreen formSplash = new SplashScreen(sPath);

            Application.Run(formSplash);
            // Keeps the mutex reachable until the message loop ends, so it cannot be collected and
            // released while the program is still running.
            GC.KeepAlive(mutex);

            if (bRestart)
            {
                // Application.Restart closes the app and starts a new instance; it is reached only
                // after the main form has closed and bRestart was set during the run.
                Application.Restart();
                bRestart = false;
            }
        }
    }
}
