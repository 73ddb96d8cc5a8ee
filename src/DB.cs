/*
 * Holds the process-wide Firebird connections, one static field per database the program uses,
 * along with the port, password and directory settings that connection strings are built from. The
 * connect methods first open with UTF8. For document databases they then look in the DBPARAMS
 * table for a DBCHARSET column, and without it they reopen with CHARSET=NONE. The result is parked
 * in a TMP field for the caller to pick up. CheckLocalUTF8DB opens a local file through the
 * embedded engine, while TryConnectToDatabase goes through a server on sPort and only when
 * Program.CheckIfProgramIsFull allows it. CloseConnection and CloseAllConnection close the stored
 * connections and null them, so later null checks see them as gone.
 */
using System;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

namespace renlevik
{
    public static class DB
    {
        public static FbConnection fbConnectionDbConfig = null;
        public static FbConnection fbConnectionDbRecent = null;
        public static FbConnection fbConnectionDbScanDB = null;
        public static FbConnection fbConnectionDbLangDB = null;
        public static FbConnection fbConnectionDbDocument = null;
        public static FbConnection fbConnectionDbDocumentThread = null;
        public static FbConnection fbConnectionDbUserGroup = null;
        public static FbConnection fbConnectionDbUser = null;
        public static FbConnection fbConnectionDbDocumentTMP = null;
        public static FbConnection fbConnectionDbUserGroupTMP = null;
        /// <summary>
        /// Port of the Firebird server used by both TryConnectToDatabase overloads; the embedded
        /// connection in CheckLocalUTF8DB has no port.
        /// </summary>
        public static string sPort = "3050";
        public static string sServerName;
        public static string sPassword = "";
        public static string sDirectory = "";
        /// <summary>
        /// OperationHistory compares this with "Remote" to decide whether operations are logged.
        /// </summary>
        public static string sDatabaseLocalization;

        public static FbConnection fbConnectionTEST = null;

        /// <summary>
        /// Native code (the embedded engine, GDI+) opens a local file by its exact name, while the code writes paths
        /// with backslashes and in any letter case (stdbase.dat, STDBASE.DAT). Where the
        /// directory separator is not a backslash, the path is given that separator and the
        /// letter case of the file that is on disk.
        /// </summary>
        public static string LocalPath(string sPath)
        {
            if (System.IO.Path.DirectorySeparatorChar == '\\' || string.IsNullOrEmpty(sPath))
                return sPath;
            // Example on a forward-slash system: data\STDBASE.DAT becomes data/STDBASE.DAT, and if
            // data holds stdbase.dat, that file's path as GetFiles reports it comes back. With no
            // such directory, or no name matching regardless of case, the separator-converted path
            // is returned. Where several names differ only by case, the first one GetFiles lists
            // wins.
            string sLocal = sPath.Replace('\\', System.IO.Path.DirectorySeparatorChar);
            string sDir = System.IO.Path.GetDirectoryName(sLocal);
            if (sDir != null && System.IO.Directory.Exists(sDir))
            {
                foreach (string sFile in System.IO.Directory.GetFiles(sDir))
                {
                    if (string.Equals(System.IO.Path.GetFileName(sFile), System.IO.Path.GetFileName(sLocal), StringComparison.OrdinalIgnoreCase))
                        return sFile;
                }
            }
            return sLocal;
        }

        public static bool CheckLocalUTF8DB(string sPath, DataBase.DataBaseType dbType)
        {
            // ServerType 1 selects the provider's embedded engine, so the path is a local file and
            // goes through LocalPath. Pooling is off, so closing the connection ends the physical
            // attachment instead of keeping it in a pool.
            string sConnectionString = "ServerType = 1; User = SYSDBA; Password = " + sPassword + "; Dialect=3; Database = " + DB.LocalPath(sPath);
            FbConnectionStringBuilder fbbSConnectionString = new FbConnectionStringBuilder(sConnectionString + "; CHARSET = UTF8");
            fbbSConnectionString.Pooling = false;
            FbConnection fb;
            try
            {
                fb = new FbConnection(fbbSConnectionString.ToString());
                fb.Open();
                if (dbType == DataBase.DataBaseType.Document)
                {
                    // if not utf8 db
                    if (CheckUTFCharset(sConnectionString, sPath, fb) == false)
                    {
                        // The database has no DBCHARSET column, so the same connection is reopened
                        // with CHARSET=NONE prepended to the base string, which lacks the UTF8
                        // suffix.
                        fb.Close();
                        sConnectionString = "CHARSET=NONE; " + sConnectionString;
                        fb.ConnectionString = sConnectionString;
                        fb.Open();
                    }
                    // Left open in this field for the caller; a user-group connection goes to its
                    // own TMP field. Any exception while opening or checking returns false.
                    DB.fbConnectionDbDocumentTMP = fb;
                }
                else if (dbType == DataBase.DataBaseType.UserGroup)
                {
                    DB.fbConnectionDbUserGroupTMP = fb;
                }
                return true;
            }
            catch
            {
                fb = null;
                return false;
            }
        }

        /// <summary>
        /// Same flow as CheckLocalUTF8DB, but against a server (ServerType 0) on sPort, with the
        /// path passed as given. When Program.CheckIfProgramIsFull is not true, nothing is
        /// attempted and false is returned.
        /// </summary>
        public static bool TryConnectToDatabase(string sPath, DataBase.DataBaseType dbType)
        {
            if (Program.CheckIfProgramIsFull() == true)
            {
                string sConnectionString = "ServerType = 0; User = SYSDBA; Password = " + sPassword + "; Dialect=3; Port=" + DB.sPort + "; Database = " + sPath;
                FbConnectionStringBuilder fbbSConnectionString = new FbConnectionStringBuilder(sConnectionString + "; CHARSET = UTF8");
                fbbSConnectionString.Pooling = false;
                FbConnection fb;

                try
                {
                    fb = new FbConnection(fbbSConnectionString.ToString());
                    fb.Open();
                    if (dbType == DataBase.DataBaseType.Document)
                    {
                        // if not utf8 db
                        if (CheckUTFCharset(sConnectionString, sPath, fb) == false)
                        {
                            fb.Close();
                            sConnectionString = "CHARSET=NONE; " + sConnectionString;
                            fb.ConnectionString = sConnectionString;
                            fb.Open();
                        }
                        DB.fbConnectionDbDocumentTMP = fb;
                    }
                    else if (dbType == DataBase.DataBaseType.UserGroup)
                    {
                        DB.fbConnectionDbUserGroupTMP = fb;
                    }
                    return true;
                }
                catch
                {
                    fb = null;
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Probes whether the server accepts a connection to sPath, behind the same
        /// CheckIfProgramIsFull gate. With bClose true the connection is closed again at once. No
        /// field is set and no charset check is done.
        /// </summary>
        public static bool TryConnectToDatabase(string sPath, DataBase.DataBaseType dbType, bool bClose)
        {
            if (Program.CheckIfProgramIsFull() == true)
            {
                string sConnectionString = "ServerType = 0; User = SYSDBA; Password = " + sPassword + "; Dialect=3; Port=" + DB.sPort + "; Database = " + sPath;
                FbConnectionStringBuilder fbbSConnectionString = new FbConnectionStringBuilder(sConnectionString + "; CHARSET = UTF8");
                fbbSConnectionString.Pooling = false;
                FbConnection fb;

                try
                {
                    fb = new FbConnection(fbbSConnectionString.ToString());
                    fb.Open();
                    if (bClose)
                    {
                        fb.Close();
                    }
                    return true;
                }
                catch
                {
                    fb = null;
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Closes and disposes the main, TMP and thread document connections and sets each to null.
        /// Fields already null are skipped, so a second call does nothing.
        /// </summary>
        public static void CloseConnection()
        {
            if (DB.fbConnectionDbDocument != null)
            {
                DB.fbConnectionDbDocument.Close();
                DB.fbConnectionDbDocument.Dispose();
                DB.fbConnectionDbDocument = null;
            }
            if (DB.fbConnectionDbDocumentTMP != null)
            {
                DB.fbConnectionDbDocumentTMP.Close();
                DB.fbConnectionDbDocumentTMP.Dispose();
                DB.fbConnectionDbDocumentTMP = null;
            }
            if (DB.fbConnectionDbDocumentThread != null)
            {
                DB.fbConnectionDbDocumentThread.Close();
                DB.fbConnectionDbDocumentThread.Dispose();
                DB.fbConnectionDbDocumentThread = null;
            }
        }

        /// <summary>
        /// Closes the stored connections without disposing them and nulls each field. The document
        /// thread and TMP connections are not touched here; CloseConnection handles those.
        /// </summary>
        public static void CloseAllConnection()
        {
            if (DB.fbConnectionDbConfig != null)
            {
                DB.fbConnectionDbConfig.Close(); DB.fbConnectionDbConfig = null; 
            }
            if (DB.fbConnectionDbLangDB != null)
            {
                DB.fbConnectionDbLangDB.Close(); DB.fbConnectionDbLangDB = null;
            }
            if (DB.fbConnectionDbRecent != null)
            {
                DB.fbConnectionDbRecent.Close(); DB.fbConnectionDbRecent = null;
            }
            if (DB.fbConnectionDbScanDB != null)
            {
                DB.fbConnectionDbScanDB.Close(); DB.fbConnectionDbScanDB = null;
            }
            if (DB.fbConnectionDbLangDB != null){
                DB.fbConnectionDbLangDB.Close(); DB.fbConnectionDbLangDB = null;
            }
            if (DB.fbConnectionDbDocument != null)
            {
                DB.fbConnectionDbDocument.Close(); DB.fbConnectionDbDocument = null;
            }
            if (DB.fbConnectionDbUserGroup != null)
            {
                DB.fbConnectionDbUserGroup.Close(); DB.fbConnectionDbUserGroup = null;
            }
            if (DB.fbConnectionDbUser != null)
            {
                DB.fbConnectionDbUser.Close(); DB.fbConnectionDbUser = null;
            }
        }

        /// <summary>
        /// Decides the charset only by whether the DBPARAMS result has a DBCHARSET column, not by
        /// any value in it. The DataBase wrapper runs on the connection passed in and is disposed
        /// on both paths.
        /// </summary>
        private static bool CheckUTFCharset(string sConnectionString, string sPath, FbConnection fb)
        {
            DataBase db = new DataBase(sPath, DataBase.DataBaseType.Document, fb, false);
            db.SelectRows("*", "DBPARAMS");
            if (db.dtTable.Columns.IndexOf("DBCHARSET") < 0)
            {
                db.Dispose();
                return false;
            }
            db.Dispose();
            return true;
        }

        /// <summary>
        /// Takes a whole connection string rather than a path and returns nothing. The open
        /// connection ends up in fbConnectionDbDocumentTMP, or an exception escapes. If the UTF8
        /// open or the DBPARAMS check throws, the catch retries with CHARSET=NONE, and a failure of
        /// that second open propagates to the caller.
        /// </summary>
        public static void TryConnectUTF8(string sConnectionString)
        {
            FbConnectionStringBuilder fbbSConnectionString = new FbConnectionStringBuilder(sConnectionString + "; CHARSET = UTF8");
            fbbSConnectionString.Pooling = false;

            FbConnection fb = new FbConnection(fbbSConnectionString.ToString());
            try
            {
                fb.Open();
                // if not utf8 db
                if (CheckUTFCharset(sConnectionString, sConnectionString, fb) == false)
                {
                    // Same NONE fallback as the path-based methods, taken when the DBCHARSET
                    // column is absent.
                    fb.Close();
                    sConnectionString = "CHARSET=NONE; " + sConnectionString;
                    fb.ConnectionString = sConnectionString;
                    fb.Open();
                }
                DB.fbConnectionDbDocumentTMP = fb;
            }
            catch
            {
                fb.ConnectionString = "CHARSET=NONE; " + sConnectionString;
                fb.Open();
                DB.fbConnectionDbDocumentTMP = fb;
            }
        }
    }
}
