/*
 * Wraps one Firebird connection together with a reusable command, a data adapter, a DataSet and a
 * DataTable, and offers helpers that build SQL statements from table, column and WHERE fragments
 * passed in as text. The constructor chooses the connection from DataBaseType. Most types reuse a
 * static connection kept on DB, so every instance of that type shares it, while Other and
 * OtherRemote open a connection owned by the instance and close it in Dispose. Select helpers
 * reset dsData, fill it through fdaData and leave the result in dtTable, which callers read
 * afterwards; each select overwrites the previous result. Statement helpers reuse fbCommand and
 * clear its text or parameters afterwards. On failure most helpers show an AIMsg error and log
 * through LogManager, then either swallow the error, return 0, null or "Error", or throw a new
 * bare Exception.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using FirebirdSql.Data.FirebirdClient;

namespace renlevik
{
    public class DataBase : IDisposable
    {
        /// <summary>
        /// Connection that all commands of this instance run on. For most DataBaseType values this
        /// is the same object as a static field on DB, so closing it here also closes it for every
        /// other instance of that type.
        /// </summary>
        public FbConnection fbConnection;
        /// <summary>
        /// Adapter whose SelectCommand is created fresh for each query and then disposed and set to
        /// null in a finally block, so between calls it holds no command.
        /// </summary>
        public FbDataAdapter fdaData;
        /// <summary>
        /// Container for query results. Every select resets it before Fill, so Tables[0] always
        /// holds only the latest result set.
        /// </summary>
        public DataSet dsData;
        /// <summary>
        /// Result of the most recent select or fill. Callers read rows here after SelectRows and
        /// similar calls, and the next query replaces it.
        /// </summary>
        public DataTable dtTable;
        /// <summary>
        /// Shared command for non-query statements. Most helpers clear CommandText and sometimes
        /// Parameters when they finish. Some helpers replace the instance with a new empty command,
        /// and the *InTransaction helpers that keep the instance leave their Transaction assigned
        /// to it.
        /// </summary>
        public FbCommand fbCommand;
        /// <summary>
        /// Reader used only by SelectReader, which closes it and sets it back to null before
        /// returning.
        /// </summary>
        public FbDataReader drReader;

        /// <summary>
        /// Connection kind chosen in the constructor. Dispose reads it to decide whether this
        /// instance closes fbConnection itself.
        /// </summary>
        private DataBaseType dataBaseType;

        

        /// <summary>
        /// Stored from the bSet argument of the four-argument constructor and true otherwise.
        /// </summary>
        private bool bSetStaticConnection = true;

        /// <summary>
        /// Selects how the constructor obtains a connection. LangDB, Recent, config, ScanDB and
        /// LocalUsers open a static embedded connection once and reuse it. Document and
        /// DocumentThread pick embedded or remote mode from DB.sDatabaseLocalization and reopen
        /// when the connection is closed. UserGroup keeps a static remote connection and replaces
        /// it when the data source changes. Other and OtherRemote open a connection for each
        /// instance.
        /// </summary>
        public enum DataBaseType
        {
            LangDB = 0,
            Recent = 1,
            config = 2,
            ScanDB = 3,
            Document = 4,
            DocumentThread = 5,
            UserGroup = 6,
            LocalUsers = 7,
            /// <summary>
            /// Embedded connection opened for this instance alone; Dispose closes it.
            /// </summary>
            Other = 8,
            /// <summary>
            /// Remote connection opened for this instance alone on DB.sPort; Dispose closes and
            /// disposes it through CloseCon.
            /// </summary>
            OtherRemote = 9,
        }


        /// <summary>
        /// Closes and disposes fbConnection and ignores any exception. The field keeps its
        /// reference, so a later call acts on an already disposed object and the catch absorbs
        /// whatever that throws.
        /// </summary>
        public void CloseCon()
        {
            try
            {
                if (fbConnection != null)
                {
                    fbConnection.Close();
                    fbConnection.Dispose();
                }
            }
            catch { }
        }


        /// <summary>
        /// Guards Dispose(bool) so the managed objects are released only once. The constructor's
        /// failure path also sets it.
        /// </summary>
        public bool boolDisposed = false;

        // Protected implementation of Dispose pattern. 
        protected virtual void Dispose(bool disposing)
        {
            // Managed members are released only on the explicit Dispose path (disposing true). On
            // the finalizer path only the flag is set. The connection is not touched here because
            // shared connections must stay open for other instances; Dispose() handles the
            // instance-owned ones before calling this.
            if (boolDisposed == false)
            {
            if (disposing)
                {
                
                    if (fbCommand != null)
                    {
                        fbCommand.Dispose();
                        fbCommand  =null;
                    }

                    if (fdaData != null)
                    {
                        fdaData.Dispose();
                        fdaData = null;
                    }

                    if (dsData != null)
                    {
                        // Reset drops the tables from the set and Clear empties any rows left,
                        // before the set itself is disposed.
                        dsData.Reset();
                        dsData.Clear();
                        dsData.Dispose();
                        dsData = null;
                    }

                    if (dtTable != null)
                    {
                        dtTable.Clear();
                        dtTable.Dispose();
                        dtTable = null;
                    }

                }
                
            }

            // Set even when disposing is false, so a later explicit Dispose does nothing more.
            boolDisposed = true;
        }



        /// <summary>
        /// Closes the connection only for the per-instance kinds. Other gets a plain Close and
        /// OtherRemote goes through CloseCon, which also disposes it. Every shared kind leaves its
        /// static connection open for later instances. After that, the command, adapter, DataSet
        /// and DataTable are released.
        /// </summary>
        public void Dispose()
        {
            if (dataBaseType == DataBaseType.Other)
            {
                fbConnection.Close();
            }
            else if (dataBaseType == DataBaseType.OtherRemote)
            {
                CloseCon();
            }
            Dispose(true);
            // Take yourself off of the finalization queue 
            // to prevent finalization code for this object 
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        // Use C# destructor syntax for finalization code.
        // This destructor will run only if the Dispose method 
        // does not get called.
        ~DataBase()
        {
            // Passes false, so only the disposed flag changes; no managed object or connection is
            // released from the finalizer thread.
            Dispose(false);
        }


        /// <summary>
        /// Adopts a connection supplied by the caller exactly as given, without opening or checking
        /// it, and binds a new command to it. Ownership stays with the caller unless dataBaseType
        /// is Other or OtherRemote, in which case Dispose closes it. Unlike the two-argument
        /// constructor, this one never touches the static connections on DB.
        /// </summary>
        public DataBase(string sPath, DataBaseType dataBaseType, FbConnection fbConnection, bool bSet)
        {
            this.dataBaseType = dataBaseType;
            this.fbConnection = fbConnection;
            fbCommand = new FbCommand();
            this.fbCommand.Connection = this.fbConnection;
            
            fdaData = new FbDataAdapter();
            dsData = new DataSet("dsData");
            bSetStaticConnection  = bSet;
        }



        /// <summary>
        /// Gets or opens the connection for dataBaseType, then binds fbCommand to it. Embedded
        /// kinds use ServerType 1 with the path mapped through DB.LocalPath, and remote kinds use
        /// ServerType 0 with DB.sPort and sPath as given. When any step fails, an error naming
        /// sPath is shown, the exception is logged, and the instance is disposed and returned
        /// early. On that path fdaData and dsData are never created and stay null.
        /// </summary>
        public DataBase(string sPath, DataBaseType dataBaseType)
        {
            this.dataBaseType = dataBaseType;

            try
            {
                if (dataBaseType == DataBaseType.config)
                {
                    // The static connection is created and opened only when the field is null. An
                    // existing one is reused as it is, without looking at its State. Document and
                    // DocumentThread, by contrast, also reopen a connection that is Closed.
                    if (DB.fbConnectionDbConfig == null)
                    {
                        FbConnectionStringBuilder constr = new FbConnectionStringBuilder("ServerType = 1; User = SYSDBA; Password = " + DB.sPassword + "; Dialect=3; Database = " + DB.LocalPath(sPath));
                        // With pooling off, closing this connection ends the physical connection
                        // instead of handing it back to a pool.
                        constr.Pooling = false;

                        DB.fbConnectionDbConfig = new FbConnection(constr.ToString());
                        DB.fbConnectionDbConfig.Open();
                    }
                    fbConnection = DB.fbConnectionDbConfig;
                }
                else if (dataBaseType == DataBaseType.Recent)
                {
                    if (DB.fbConnectionDbRecent == null)
                    {
                        FbConnectionStringBuilder constr = new FbConnectionStringBuilder("ServerType = 1; User = SYSDBA; Password = " + DB.sPassword + "; Dialect=3; Database = " + DB.LocalPath(sPath));
                        constr.Pooling = false;

                        DB.fbConnectionDbRecent = new FbConnection(constr.ToString());
                        DB.fbConnectionDbRecent.Open();
                    }
                    fbConnection = DB.fbConnectionDbRecent;
                }
                else if (dataBaseType == DataBaseType.ScanDB)
                {
                    if (DB.fbConnectionDbScanDB== null)
                    {
                        FbConnectionStringBuilder constr = new FbConnectionStringBuilder("ServerType = 1; User = SYSDBA; Password = " + DB.sPassword + "; Dialect=3; Database = " + DB.LocalPath(sPath));
                        constr.Pooling = false;

                        DB.fbConnectionDbScanDB = new FbConnection(constr.ToString());
                        DB.fbConnectionDbScanDB.Open();
                    }
                    fbConnection = DB.fbConnectionDbScanDB;
                }
                else if (dataBaseType == DataBaseType.LangDB)
                {
                    // The connection text is built on every call, but it is used only when the
                    // static LangDB connection does not exist yet.
                    FbConnectionStringBuilder constr = new FbConnectionStringBuilder("ServerType = 1; User = SYSDBA; Password = " + DB.sPassword + "; Dialect=3; Database = " + DB.LocalPath(sPath));
                    constr.Pooling = false;

                    if (DB.fbConnectionDbLangDB == null)
                    {
                        DB.fbConnectionDbLangDB = new FbConnection(constr.ToString());
                        DB.fbConnectionDbLangDB.Open();
                    }
                    fbConnection = DB.fbConnectionDbLangDB;
                }
                else if (dataBaseType == DataBaseType.Document)
                {
                    // Only the values "Remote" and "Local" open a connection. For any other value
                    // DB.fbConnectionDbDocument is left as it is, which may be null. A connection
                    // is rebuilt when the field is null or its State is Closed.
                    if (DB.sDatabaseLocalization == "Remote")
                    {
                        if (DB.fbConnectionDbDocument == null || DB.fbConnectionDbDocument.State == System.Data.ConnectionState.Closed)
                        {
                            FbConnectionStringBuilder constr = new FbConnectionStringBuilder("ServerType = 0; User = SYSDBA; Password = " + DB.sPassword + "; Dialect=3; Port=" + DB.sPort + "; Database = " + sPath);
                            constr.Pooling = false;
                            // DB.TryConnectUTF8 receives the same connection text as a plain
                            // string. The code then takes DB.fbConnectionDbDocumentTMP as the
                            // document connection, so that field must hold the new connection once
                            // the call returns.
                            DB.TryConnectUTF8("ServerType = 0; User = SYSDBA; Password = " + DB.sPassword + "; Dialect=3; Port=" + DB.sPort + "; Database = " + sPath);
                            DB.fbConnectionDbDocument = DB.fbConnectionDbDocumentTMP;
                        }
                    }
                    if (DB.sDatabaseLocalization == "Local")
                    {
                        if (DB.fbConnectionDbDocument == null || DB.fbConnectionDbDocument.State == System.Data.ConnectionState.Closed)
                        {
                            FbConnectionStringBuilder constr = new FbConnectionStringBuilder("ServerType = 1; User = SYSDBA; Password = " + DB.sPassword + "; Dialect=3; Database = " + DB.LocalPath(sPath));
                            constr.Pooling = false;
                            DB.TryConnectUTF8("ServerType = 1; User = SYSDBA; Password = " + DB.sPassword + "; Dialect=3; Database = " + DB.LocalPath(sPath));
                            DB.fbConnectionDbDocument = DB.fbConnectionDbDocumentTMP;
                        }
                    }

                    fbConnection = DB.fbConnectionDbDocument;
                }
                else if (dataBaseType == DataBaseType.DocumentThread)
                {
                    // Same logic as Document, but stored in a separate static field, so this kind
                    // never shares a connection object with Document.
                    if (DB.sDatabaseLocalization == "Remote")
                    {
                        if (DB.fbConnectionDbDocumentThread == null || DB.fbConnectionDbDocumentThread.State == System.Data.ConnectionState.Closed)
                        {
                            FbConnectionStringBuilder constr = new FbConnectionStringBuilder("ServerType = 0; User = SYSDBA; Password = " + DB.sPassword + "; Dialect=3; Port=" + DB.sPort + "; Database = " + sPath);
                            constr.Pooling = false;
                            DB.TryConnectUTF8("ServerType = 0; User = SYSDBA; Password = " + DB.sPassword + "; Dialect=3; Port=" + DB.sPort + "; Database = " + sPath);
                            DB.fbConnectionDbDocumentThread = DB.fbConnectionDbDocumentTMP;
                        }
                    }
                    if (DB.sDatabaseLocalization == "Local")
                    {
                        if (DB.fbConnectionDbDocumentThread == null || DB.fbConnectionDbDocumentThread.State == System.Data.ConnectionState.Closed)
                        {
                            FbConnectionStringBuilder constr = new FbConnectionStringBuilder("ServerType = 1; User = SYSDBA; Password = " + DB.sPassword + "; Dialect=3; Database = " + DB.LocalPath(sPath));
                            constr.Pooling = false;
                            DB.TryConnectUTF8("ServerType = 1; User = SYSDBA; Password = " + DB.sPassword + "; Dialect=3; Database = " + DB.LocalPath(sPath));
                            DB.fbConnectionDbDocumentThread = DB.fbConnectionDbDocumentTMP;
                        }
                    }
                    fbConnection = DB.fbConnectionDbDocumentThread;
                }
                else if (dataBaseType == DataBaseType.UserGroup)
                {


                    // A fresh FbConnection is built from the new text only so its DataSource can
                    // be compared with the stored static connection. It is replaced by the static
                    // one at the end without ever being opened.
                    FbConnectionStringBuilder constr = new FbConnectionStringBuilder("ServerType = 0; User = SYSDBA; Password = " + DB.sPassword + "; Dialect=3; Port=" + DB.sPort + "; Database = " + sPath);
                    constr.Pooling = false;
                    fbConnection = new FbConnection(constr.ToString());

                    if (DB.fbConnectionDbUserGroup == null)
                    {
                        DB.fbConnectionDbUserGroup = new FbConnection(constr.ToString());
                        DB.fbConnectionDbUserGroup.Open();
                    }
                    else if (fbConnection.DataSource != DB.fbConnectionDbUserGroup.DataSource)
                    {
                        try { DB.fbConnectionDbUserGroup.Close(); }
                        catch { }
                        DB.fbConnectionDbUserGroup = new FbConnection(constr.ToString());
                        DB.fbConnectionDbUserGroup.Open();
                    }
                    fbConnection = DB.fbConnectionDbUserGroup;
                }
                else if (dataBaseType == DataBaseType.LocalUsers)
                {
                    FbConnectionStringBuilder constr = new FbConnectionStringBuilder("ServerType = 1; User = SYSDBA; Password = " + DB.sPassword + "; Dialect=3; Database = " + DB.LocalPath(sPath));
                    constr.Pooling = false;

                    // Opened once per process and reused afterwards, like config and Recent.
                    if (DB.fbConnectionDbUser == null)
                    {
                        DB.fbConnectionDbUser = new FbConnection(constr.ToString());
                        DB.fbConnectionDbUser.Open();
                    }
                    fbConnection = DB.fbConnectionDbUser;
                }
                else if (dataBaseType == DataBaseType.Other)
                {
                    // Opens a new embedded connection for this instance on every construction. The
                    // Close in the try only affects a connection already held in the field, and
                    // any exception from it is ignored.
                    FbConnectionStringBuilder constr = new FbConnectionStringBuilder("ServerType = 1; User = SYSDBA; Password = " + DB.sPassword + "; Dialect=3; Database = " + DB.LocalPath(sPath));
                    constr.Pooling = false;
                    try
                    {
                    fbConnection.Close();
                    }
                    catch { }
                    fbConnection = new FbConnection(constr.ToString());
                    fbConnection.Open();                   
                }
                else if (dataBaseType == DataBaseType.OtherRemote)
                {
                    // Remote version of Other: a new server connection per instance on DB.sPort.
                    // Dispose closes and disposes it through CloseCon.
                    FbConnectionStringBuilder constr = new FbConnectionStringBuilder("ServerType = 0; User = SYSDBA; Password = " + DB.sPassword + "; Dialect=3; Port=" + DB.sPort + "; Database = " + sPath);
                    constr.Pooling = false;

                    try
                    {
                            fbConnection.Close();
                    }
                    catch { }
                    fbConnection = new FbConnection(constr.ToString());
                    fbConnection.Open();
                   
                }


                // The command is created only after the connection has been chosen, so it is bound
                // to whichever connection the branch selected. This can be null for Document or
                // DocumentThread when the localization value matches neither case.
                fbCommand = new FbCommand();
                this.fbCommand.Connection = fbConnection;
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTOPENDATABASE") + "\n" + sPath);
                LogManager.Write(E);
                // Dispose runs on a partly built object; the flag is set again afterwards so
                // nothing is released twice.
                this.Dispose(); boolDisposed = true;
                return;
            }

            // These are created outside the try block, so they exist only when the connection step
            // succeeded.
            fdaData = new FbDataAdapter();
            dsData = new DataSet("dsData");
        }

       
         /// <summary>
         /// Gets the first matching cell as bytes through DBImageToByte and decodes it with
         /// Image.FromStream. On success the MemoryStream stays open, because a GDI+ Image needs
         /// its source stream for as long as it lives. When the read gives null, or decoding fails
         /// (after a message and a log entry), the method returns null and the stream is disposed.
         /// </summary>
         public Image DBToImageMemStream(string sTable, string sColumn, string sWhere)
         {
             byte[] barrImg = DBImageToByte(sTable, sColumn, sWhere);
             if (barrImg == null) return null;

             MemoryStream ms = new MemoryStream(barrImg);
             Image img = null;
             try
             {
                 img = Image.FromStream(ms);
             }
             catch (Exception E)
             {
                 AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTREADFILE"), AIMsg.AIMsgButtons.Ok);
                 LogManager.Write(E);
             }
             finally
             {
                 if (img == null) ms.Dispose();
             }

             return img;
         }




        /// <summary>
        /// Writes the selected cell to the fixed file cache\dbimg under Program.AppDir through the
        /// four-argument DBToFile, then reads that file back. An empty file, which is what gets
        /// written when no row matched or every value was NULL, makes the method return null.
        /// </summary>
        public Image DBToImage(string sTable, string sColumn, string sWhere)
        {
            string sPathToFile = Program.AppDir + @"\cache\dbimg";
            string sName = DBToFile(sTable, sColumn, sWhere, Program.AppDir + @"\cache\dbimg");

            // This open sits outside any try, so a missing or locked cache file throws to the
            // caller.
            FileStream fsRead = new FileStream(sPathToFile, FileMode.Open, FileAccess.Read);
            
            //kontrola jestli je nemozne nacist obrazek- cast kodu se po zadani vrati 0
            if (fsRead.Length == 0) { fsRead.Close(); return null; }
            
            Image img = null;
            try
            {
                // The file bytes are copied into a MemoryStream, so the returned Image depends on
                // memory rather than on the cache file, and the file is not held open after
                // return.
                img = Image.FromStream(new MemoryStream(File.ReadAllBytes(sPathToFile)));
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTREADFILE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }
            finally
            {
                fsRead.Dispose();                
            }

            fsRead.Close(); fsRead = null;
            return img;
        }




        /// <summary>
        /// Writes a selected binary cell to cache\{sId}_{sName}{sExt} under Program.AppDir and
        /// returns that path. For example, sId "12", sName "scan1" and sExt ".png" give
        /// ...\cache\12_scan1.png. The path is returned even when the query or the write failed; in
        /// those cases the file may be empty or missing.
        /// </summary>
        public string DBToFile(string sTable, string sColumn, string sWhere, string sName, string sExt, string sId)
        {
            string sTmpFile = Program.AppDir + @"\cache\" + sId + "_" + sName + sExt;

            //create the buffer
            byte[] Bytes = new byte[0];

            //Query the DB
            try { fdaData.SelectCommand = new FbCommand("SELECT " + sColumn + " FROM " + sTable + " WHERE " + sWhere, fbConnection); }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }

            //Read the data
            try
            {
                // Resetting before Fill keeps the result in Tables[0]; without it, Fill would
                // merge into the table left by the previous query.
                dsData.Reset();
                fdaData.Fill(dsData);
                dtTable = dsData.Tables[0];

                // Every row overwrites Bytes, so with several matches the last row wins. With no
                // rows Bytes stays empty and a zero-length file is written. A NULL cell makes the
                // cast throw, which the catch reports.
                foreach (DataRow dRow in dtTable.Rows)
                {
                    Bytes = (byte[])dRow[0]; // the image column
                }
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTREADDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }
            finally { fdaData.SelectCommand.Dispose(); fdaData.SelectCommand = null; }


            //Write the file
            FileStream fsWrite = null;
            try
            {
                fsWrite = new FileStream(sTmpFile, FileMode.Create);
                fsWrite.Write(Bytes, 0, Bytes.Length);
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTWRITEFILE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }
            finally
            {
                if (fsWrite != null)
                {
                    fsWrite.Dispose();
                    fsWrite.Close();
                }
                fsWrite = null;
            }


            return sTmpFile;
        }

        /// <summary>
        /// Returns the first column of the first matching row as bytes, or null. No error message
        /// is shown for read failures, so callers only see null. An empty result makes Rows[0]
        /// throw, and the catch returns null.
        /// </summary>
        public byte[] DBImageToByte(string sTable, string sColumn, string sWhere)
        {
            //create the buffer
            byte[] Bytes = new byte[0];

            //Query the DB
            try 
            { 
                fdaData.SelectCommand = new FbCommand("SELECT " + sColumn + " FROM " + sTable + " WHERE " + sWhere, fbConnection); 
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }


            //Read the data
            try
            {
                dsData.Reset();
                fdaData.Fill(dsData);
                dtTable = dsData.Tables[0];

                // A database NULL arrives as DBNull.Value, which passes this test. The cast then
                // throws InvalidCastException, and the catch turns that into null as well.
                if (dtTable.Rows[0].ItemArray[0] != null)
                {
                    Bytes = (byte[])dtTable.Rows[0].ItemArray[0]; // the image column
                    return Bytes;
                }

                else return null;
            }
            catch (Exception)
            {
                return null;
            }
            finally 
            { 
                fdaData.SelectCommand.Dispose(); 
                fdaData.SelectCommand = null; 
            }
        }

        /// <summary>
        /// Same as DBImageToByte, except the select runs inside the caller's transaction, so it
        /// reads what that transaction sees, including its own uncommitted writes. The transaction
        /// is set on the temporary select command only, so fbCommand is not affected.
        /// </summary>
        public byte[] DBImageToByteInTransaction(string sTable, string sColumn, string sWhere, FbTransaction fb)
        {
            //create the buffer
            byte[] Bytes = new byte[0];

            //Query the DB
            try
            {
                fdaData.SelectCommand = new FbCommand("SELECT " + sColumn + " FROM " + sTable + " WHERE " + sWhere, fbConnection);
                fdaData.SelectCommand.Transaction = fb;
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }


            //Read the data
            try
            {
                dsData.Reset();
                fdaData.Fill(dsData);
                dtTable = dsData.Tables[0];

                if (dtTable.Rows[0].ItemArray[0] != null)
                {
                    Bytes = (byte[])dtTable.Rows[0].ItemArray[0]; // the image column
                    return Bytes;
                }

                else return null;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                fdaData.SelectCommand.Dispose();
                fdaData.SelectCommand = null;
            }
        }

        /// <summary>
        /// Writes the selected cell to the path given by the caller. Rows whose value prints as
        /// empty are skipped: DBNull prints as "", but a byte array does not. So the last non-NULL
        /// row wins, and with none the file is written empty. The method returns "ERROR" when the
        /// file cannot be created (logged, no message) and returns the path otherwise, even after a
        /// failed write.
        /// </summary>
        public string DBToFile(string sTable, string sColumn, string sWhere, string sPathToFile)
        {
            //set tmpfile
            string sTmpFile = sPathToFile;

            //create the buffer
            byte[] Bytes = new byte[0];

            //Query the DB
            try { fdaData.SelectCommand = new FbCommand("SELECT " + sColumn + " FROM " + sTable + " WHERE " + sWhere, fbConnection); }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }

            //Read the data
            try
            {
                dsData.Reset();
                fdaData.Fill(dsData);
                dtTable = dsData.Tables[0];

                foreach (DataRow dRow in dtTable.Rows)
                {
                    if (dRow[0].ToString() != "")
                    {
                        Bytes = (byte[])dRow[0]; // the image column
                    }
                }
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTREADDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }
            finally { fdaData.SelectCommand.Dispose(); fdaData.SelectCommand = null; }


            //Write the file
            FileStream fsWrite = null;
            try
            {
                fsWrite = new FileStream(sTmpFile, FileMode.Create);
            }
            catch (Exception E)
            {
                LogManager.Write(E);
                return "ERROR";
            }
            try
            {
                fsWrite.Write(Bytes, 0, Bytes.Length);
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTWRITEFILE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }
            finally
            {
                fsWrite.Dispose();
                fsWrite.Close();
                fsWrite = null;
            }

            return sTmpFile;
        }



        /// <summary>
        /// Deletes every row of sTable and returns the number of rows the server reports as
        /// affected. On failure it shows and logs the error and returns 0, which looks the same as
        /// deleting nothing.
        /// </summary>
        public int DeleteRows(string sTable)
        {
            //try to create command
            try
            {
               fbCommand.CommandText = "DELETE FROM " + sTable;

                return fbCommand.ExecuteNonQuery();
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
                return 0;
            }
            finally
            {
                fbCommand.CommandText = string.Empty;
            }
        }


        /// <summary>
        /// Same as deleting a whole table, but limited by sWhere. On failure it throws a new bare
        /// Exception after the message, so the original error is kept only in the log.
        /// </summary>
        public int DeleteRows(string sTable, string sWhere)
        {
            //try to create command
            try
            {
                string s = "DELETE FROM " + sTable + " WHERE " + sWhere;

                //set the salect command
                fbCommand.CommandText = s;

                //read the data
                int i = fbCommand.ExecuteNonQuery();

                //return the result
                return i;
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
                throw new System.Exception();
            }
            finally
            {
                fbCommand.CommandText = string.Empty;
            }
        }

        /// <summary>
        /// The transaction is assigned to the shared fbCommand and is not removed in the finally
        /// block. Later calls that reuse fbCommand without assigning their own transaction still
        /// carry it.
        /// </summary>
        public int DeleteRowsInTransaction(string sTable, string sWhere, FbTransaction fb)
        {
            //try to create command
            try
            {
                string s = "DELETE FROM " + sTable + " WHERE " + sWhere;

                //set the salect command
                fbCommand.Transaction = fb;
                fbCommand.CommandText = s;
                //read the data
                int i = fbCommand.ExecuteNonQuery();

                //return the result
                return i;
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
                throw new System.Exception();
            }
            finally
            {
                fbCommand.CommandText = string.Empty;
            }

        }






        public void InsertLang(string sTable, string sControl, string sName, string sValue)
        {
            SelectRows("*", "LANG");

            string s = "INSERT INTO LANG(CONTROL, NAME";
            // Column names come from the table itself and are upper-cased, so the parameter names
            // built in the next loops match them exactly.
            for (int i = 2; i < dtTable.Columns.Count; i++)
            {
                s += ", " + dtTable.Columns[i].ColumnName.ToUpper();
            }
            s += ") VALUES(@CONTROL, @NAME";

            for (int i = 2; i < dtTable.Columns.Count; i++)
            {
                s += ", @" + dtTable.Columns[i].ColumnName.ToUpper();
            }
            s += ")";

            //create the command
            fbCommand = new FbCommand(s, fbConnection);

            fbCommand.Parameters.Add("@CONTROL", FbDbType.VarChar).Value = sControl;
            fbCommand.Parameters.Add("@NAME", FbDbType.VarChar).Value = sName;

            for (int i = 2; i < dtTable.Columns.Count; i++)
            {
                fbCommand.Parameters.Add("@" + dtTable.Columns[i].ColumnName.ToUpper(), FbDbType.VarChar).Value = sValue;
            }

            //try to execute command
            try
            {
                fbCommand.ExecuteNonQuery();
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }
            finally
            {
                fbCommand.Dispose();
                // A fresh empty command replaces the used one, so any transaction that an earlier
                // call left on fbCommand is dropped from here on.
                fbCommand = new FbCommand(string.Empty, fbConnection);
            }
        }

        /// <summary>
        /// Inserts a scan with an integer ID and DPI. The binary parameter is sized from
        /// bData.Length, so a null bData throws before the try. Execution errors are shown and
        /// logged, not rethrown.
        /// </summary>
        public void InsertScan(string sTable, int iId, int iDPI, byte[] bData)
        {
            string s = "INSERT INTO " + sTable + "(ID, DATA, DPI) VALUES(@Id, @Data, @Dpi)";

            //create the command
            fbCommand = new FbCommand(s, fbConnection);

            fbCommand.Parameters.Add("@Id", FbDbType.Integer).Value = iId;
            fbCommand.Parameters.Add("@Data", FbDbType.Binary, bData.Length).Value = bData;
            fbCommand.Parameters.Add("@Dpi", FbDbType.Integer).Value = iDPI;

            //try to execute command
            try
            {
                fbCommand.ExecuteNonQuery();
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }
            finally
            {
                fbCommand.Dispose();
                fbCommand = new FbCommand(string.Empty, fbConnection);
            }
        }

        /// <summary>
        /// Inserts a scan with fixed markers: SAVED is "false", EXT is "!scan", and NAME is "scan"
        /// plus sLastScan, so "3" gives "scan3". DPI is stored as text.
        /// </summary>
        public void InsertScan(string sTable, string sID, int iSide, string sLastScan, string sDPI, byte[] bData)
        {
            string s = "INSERT INTO " + sTable + "(ID, SIDE, DATA, SAVED, EXT, NAME, DPI)" +
                        " VALUES(@Id, @Side, @Data, @Saved, @Ext, @Name, @Dpi)";

            //create the command
            fbCommand = new FbCommand(s, fbConnection);

            fbCommand.Parameters.Add("@Id", FbDbType.VarChar).Value = sID;
            fbCommand.Parameters.Add("@Side", FbDbType.Integer).Value = iSide;
            fbCommand.Parameters.Add("@Data", FbDbType.Binary, bData.Length).Value = bData;
            fbCommand.Parameters.Add("@Saved", FbDbType.VarChar).Value = "false";
            fbCommand.Parameters.Add("@Ext", FbDbType.VarChar).Value = "!scan";
            fbCommand.Parameters.Add("@Name", FbDbType.VarChar).Value = "scan" + sLastScan;
            fbCommand.Parameters.Add("@Dpi", FbDbType.VarChar).Value = sDPI;


            //try to execute command
            try
            {
                fbCommand.ExecuteNonQuery();
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }
            finally
            {
                fbCommand.Dispose();
                fbCommand = new FbCommand(string.Empty, fbConnection);
            }
        }

        /// <summary>
        /// Same insert as InsertScan, but it writes SAVED "true" and runs in the caller's
        /// transaction. Unlike the non-transaction version, the command it created remains as
        /// fbCommand with the transaction still assigned; only its text and parameters are cleared.
        /// </summary>
        public void InsertScanInTransaction(string sTable, string sID, int iSide, string sLastScan, string sDPI, byte[] bData, FbTransaction fbTransaction)
        {
            string s = "INSERT INTO " + sTable + "(ID, SIDE, DATA, SAVED, EXT, NAME, DPI)" +
                        " VALUES(@Id, @Side, @Data, @Saved, @Ext, @Name, @Dpi)";

            //create the command
            fbCommand = new FbCommand(s, fbConnection);

            fbCommand.Parameters.Add("@Id", FbDbType.VarChar).Value = sID;
            fbCommand.Parameters.Add("@Side", FbDbType.Integer).Value = iSide;
            fbCommand.Parameters.Add("@Data", FbDbType.Binary, bData.Length).Value = bData;
            fbCommand.Parameters.Add("@Saved", FbDbType.VarChar).Value = "true";
            fbCommand.Parameters.Add("@Ext", FbDbType.VarChar).Value = "!scan";
            fbCommand.Parameters.Add("@Name", FbDbType.VarChar).Value = "scan" + sLastScan;
            fbCommand.Parameters.Add("@Dpi", FbDbType.VarChar).Value = sDPI;
            

            fbCommand.Transaction = fbTransaction;

            try
            {
                fbCommand.ExecuteNonQuery();
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }
            finally
            {
                fbCommand.CommandText = string.Empty;
                fbCommand.Parameters.Clear();
            }
        }







        /// <summary>
        /// Fills dtTable with every row of sTable inside the caller's transaction and returns the
        /// row count. A failure is shown, logged and turned into a new bare Exception.
        /// </summary>
        public int SelectRowsInTransaction(string sColumns, string sTable, FbTransaction fbTransaction)
        {
            int iRows;
            //read the data
            try
            {
                dsData.Reset();
                fdaData.SelectCommand = new FbCommand("SELECT " + sColumns + " FROM " + sTable, fbConnection);
                fdaData.SelectCommand.Transaction = fbTransaction;
                fdaData.Fill(dsData);
                dtTable = dsData.Tables[0];

                iRows = dtTable.Rows.Count;
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
                throw new System.Exception();
            }
            finally
            {
                if (fdaData != null)
                {
                    // The connection is detached from the temporary select command before
                    // disposal, so disposing the command cannot affect the shared connection
                    // object.
                    fdaData.SelectCommand.Connection = null;
                    fdaData.SelectCommand.Dispose();
                    fdaData.SelectCommand = null;
                }
            }
            return iRows;
        }


        /// <summary>
        /// Fills dtTable with the selected columns of every row and returns the row count. A
        /// failure is shown and logged but not thrown. The return of 0 happens only when dtTable
        /// was never set; otherwise the count of whatever dtTable holds is returned.
        /// </summary>
        public int SelectRows(string sColumns, string sTable)
        {
            //read the data
            try
            {
                dsData.Reset();
                fdaData.SelectCommand = new FbCommand("SELECT " + sColumns + " FROM " + sTable, fbConnection);
                fdaData.Fill(dsData);
                dtTable = dsData.Tables[0];
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }
            finally
            {
                if (fdaData != null)
                {
                    fdaData.SelectCommand.Connection = null;
                    fdaData.SelectCommand.Dispose();
                    fdaData.SelectCommand = null;
                }
            }

            if (dtTable == null)
            {
                return 0;
            }
            return dtTable.Rows.Count;
        }

        /// <summary>
        /// Filtered select that logs failures without showing a message and returns 0, so a failed
        /// query looks like a query with no matches.
        /// </summary>
        public int SelectRows(string sColumns, string sTable, string sWhere)
        {
            int iRows;
            //read the data
            try
            {
                fdaData.SelectCommand = new FbCommand("SELECT " + sColumns + " FROM " + sTable +
                                                        " WHERE " + sWhere, fbConnection);
                dsData.Reset();
                fdaData.Fill(dsData);
                dtTable = dsData.Tables[0];
                iRows = dtTable.Rows.Count;
            }
            catch (Exception E)
            {
                LogManager.Write(E);
                iRows = 0;
            }
            finally
            {
                fdaData.SelectCommand.Dispose();
                fdaData.SelectCommand = null;
            }
            return iRows;
        }

        /// <summary>
        /// Filtered select inside the caller's transaction. Failure behaves as in the
        /// non-transaction version: logged, no message, returns 0.
        /// </summary>
        public int SelectRowsInTransaction(string sColumns, string sTable, string sWhere, FbTransaction fbTransaction)
        {
            int iRows;
            //read the data
            try
            {
                fdaData.SelectCommand = new FbCommand("SELECT " + sColumns + " FROM " + sTable +
                                                        " WHERE " + sWhere, fbConnection);
                fdaData.SelectCommand.Transaction = fbTransaction;
                dsData.Reset();
                fdaData.Fill(dsData);
                dtTable = dsData.Tables[0];
                iRows = dtTable.Rows.Count;
            }
            catch (Exception E)
            {
                LogManager.Write(E);
                iRows = 0;
            }
            finally
            {
                fdaData.SelectCommand.Dispose();
                fdaData.SelectCommand = null;
            }
            return iRows;
        }

        /// <summary>
        /// When bOrderBy is true, the whole column list is reused as the sort key. For example,
        /// sColumns "NAME, ID" gives SELECT NAME, ID FROM T ORDER BY NAME, ID.
        /// </summary>
        public int SelectRows(string sColumns, string sTable, bool bOrderBy)
        {
            //read the data
            try
            {
                dsData.Reset();
                if (!bOrderBy)
                {
                    fdaData.SelectCommand = new FbCommand("SELECT " + sColumns + " FROM " + sTable, fbConnection);
                }
                else
                {
                    fdaData.SelectCommand = new FbCommand("SELECT " + sColumns + " FROM " + sTable + " ORDER BY " + sColumns, fbConnection);
                }

                fdaData.Fill(dsData);
                dtTable = dsData.Tables[0];
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }
            finally
            {
                if (fdaData != null)
                {
                    fdaData.SelectCommand.Connection = null;
                    fdaData.SelectCommand.Dispose();
                    fdaData.SelectCommand = null;
                }
            }

            if (dtTable == null)
            {
                return 0;
            }
            return dtTable.Rows.Count;
        }


        /// <summary>
        /// Executes the statement and closes the reader without reading any row, so the only effect
        /// is that the statement runs. There is no try block, so failures propagate to the caller.
        /// </summary>
        public void SelectReader(string sWhat, string sFrom)
        {
            fbCommand = new FbCommand("SELECT " + sWhat + " FROM " + sFrom, fbConnection);
            drReader = fbCommand.ExecuteReader();

            fbCommand.Dispose();
            fbCommand = new FbCommand(string.Empty, fbConnection);

            drReader.Close();
            drReader.Dispose();
            drReader = null;
        }



        /// <summary>
        /// Looks up USERNAME by NAME, with the name passed as a parameter. The last matching row
        /// wins. The literal "Error" is returned when nothing matched or the query failed, so a
        /// stored username equal to "Error" cannot be told apart from a failure.
        /// </summary>
        public string SelectUserName(string sTable, string sName)
        {
            string sResult = "Error";

            //try to query the data
            try
            {
                fdaData.SelectCommand = new FbCommand("SELECT USERNAME FROM " +
                                                        sTable + " WHERE NAME=@Name", fbConnection);
                fdaData.SelectCommand.Parameters.Add("@Name", FbDbType.VarChar).Value = sName;
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }

            //try to read the data
            try
            {
                dsData.Reset();
                fdaData.Fill(dsData);
                dtTable = dsData.Tables[0];

                foreach (DataRow dRow in dtTable.Rows)
                {
                    sResult = dRow[0].ToString();
                }
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTREADDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }
            finally
            {
                fdaData.SelectCommand.Dispose();
                fdaData.SelectCommand = null;
            }

            return sResult;
        }

        /// <summary>
        /// Same lookup, also filtered by the FIELD column, with both values passed as parameters.
        /// </summary>
        public string SelectUserName(string sTable, string sFieldName, string sName)
        {
            string sResult = "Error";

            //try to query the data
            try
            {
                fdaData.SelectCommand = new FbCommand("SELECT USERNAME FROM " +
                                                        sTable + " WHERE NAME=@Name AND FIELD=@Field", fbConnection);
                fdaData.SelectCommand.Parameters.Add("@Name", FbDbType.VarChar).Value = sName;
                fdaData.SelectCommand.Parameters.Add("@Field", FbDbType.VarChar).Value = sFieldName;
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }

            //try to read the data
            try
            {
                dsData.Reset();
                fdaData.Fill(dsData);
                dtTable = dsData.Tables[0];

                foreach (DataRow dRow in dtTable.Rows)
                {
                    sResult = dRow[0].ToString();
                }
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTREADDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }
            finally
            {
                fdaData.SelectCommand.Dispose();
                fdaData.SelectCommand = null;
            }

            return sResult;
        }

        /// <summary>
        /// Updates one column in every row of sTable, because an empty sWhere makes UpdateTableP
        /// add no WHERE clause.
        /// </summary>
        public void UpdateTable(string sTable, string sUpdateColumn, string sValue)
        {
            UpdateTableP(sTable, new string[] { sUpdateColumn }, new string[] { sValue }, "", null);
        }
        public void UpdateTable(string sTable, string sUpdateColumn, string sValue, string sWhere)
        {
            UpdateTableP(sTable, new string[] { sUpdateColumn }, new string[] { sValue }, sWhere, null);
        }

        /// <summary>
        /// One-column update run in the caller's transaction through UpdateTableP.
        /// </summary>
        public void UpdateTableInTransaction(string sTable, string sUpdateColumn, string sValue, string sWhere, FbTransaction fb)
        {
            UpdateTableP(sTable, new string[] { sUpdateColumn }, new string[] { sValue }, sWhere, fb);
        }

        public void UpdateTableP(string sTable, string[] sUpdateColumns, string[] sValues, string sWhere, FbTransaction fb)
        {
            // The transaction is assigned only when fb is not null. A null fb leaves whatever
            // transaction an earlier call put on fbCommand.
            if (fb != null)
            {
                fbCommand.Transaction = fb;
            }
            fbCommand.Parameters.Clear();


            //create sql query
            string sQuery = "UPDATE " + sTable + " SET " + sUpdateColumns[0] + " = @" + sUpdateColumns[0];

            for (int i = 1; i < sUpdateColumns.Length; i++)
            {
                sQuery += ", " + sUpdateColumns[i] + " = @" + sUpdateColumns[i];
            }

            // The wrappers pass "" to mean all rows; any other text is appended after WHERE
            // exactly as given.
            if (sWhere != "")
            {
                sQuery += " WHERE " + sWhere;
            }

            //set the query
            fbCommand.CommandText = sQuery;

            //create parameters

            for (int i = 0; i < sUpdateColumns.Length; i++)
            {
                fbCommand.Parameters.Add("@" + sUpdateColumns[i], FbDbType.VarChar).Value = sValues[i];
            }
     
            //try to execute the query
            try
            {
                fbCommand.ExecuteNonQuery();
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
                throw new System.Exception();
            }
            finally
            {
                fbCommand.Parameters.Clear();
                fbCommand.CommandText = string.Empty;
            }
        }


        public void UpdateTable(string sTable, string[] sUpdateColumns, string[] sValues, string sWhere)
        {
            UpdateTableP(sTable, sUpdateColumns, sValues, sWhere, null);
        }

        public void UpdateTable(string sTable, string sUpdateColumn, byte[] bBinaryData, string sWhere)
        {
            //set query
            fbCommand.CommandText = "UPDATE " + sTable + " SET " + sUpdateColumn + " = @Data WHERE " + sWhere;

            //clear parms
            fbCommand.Parameters.Clear();

            //add parameters value
            fbCommand.Parameters.Add("@Data", FbDbType.Binary, bBinaryData.Length).Value = bBinaryData;

            //try to execute command
            try
            {
                fbCommand.ExecuteNonQuery();
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }
            finally
            {
                fbCommand.CommandText = string.Empty;
                fbCommand.Parameters.Clear();
            }
        }

        /// <summary>
        /// Runs any statement text through the shared command and swallows failures after the
        /// message and log entry. Its behavior is identical to UpdateQuery.
        /// </summary>
        public void DeleteQuery(string sQuery)
        {
            fbCommand.CommandText = sQuery;

            //try to execute the query
            try
            {
                fbCommand.ExecuteNonQuery();
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }
            finally
            {
                fbCommand.CommandText = string.Empty;
            }
        }

        public void UpdateQuery(string sQuery)
        {
            fbCommand.CommandText = sQuery;

            //try to execute the query
            try
            {
                fbCommand.ExecuteNonQuery();
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }
            finally
            {
                fbCommand.CommandText = string.Empty;
            }
        }

        /// <summary>
        /// Runs statement text inside fb when one is given. Failures are swallowed, and the
        /// transaction stays on fbCommand afterwards.
        /// </summary>
        public void UpdateQueryInTransaction(string sQuery, FbTransaction fb)
        {
            fbCommand.CommandText = sQuery;
            if (fb != null)
            {
                fbCommand.Transaction = fb;
            }
            //try to execute the query
            try
            {
                fbCommand.ExecuteNonQuery();
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }
            finally
            {
                fbCommand.CommandText = string.Empty;
            }
        }

        /// <summary>
        /// Runs statement text like UpdateQuery, but a failure ends in a new bare Exception for the
        /// caller.
        /// </summary>
        public void ExecQuery(string sQuery)
        {
            fbCommand.CommandText = sQuery;

            //try to execute the query
            try
            {
                fbCommand.ExecuteNonQuery();
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
                throw new System.Exception();
            }
            finally
            {
                fbCommand.CommandText = string.Empty;
            }
        }

        /// <summary>
        /// Reads the server's current_timestamp and parses its text with the current culture. It
        /// then rebuilds the value from its parts to drop fractions of a second, so 14:05:09.250
        /// becomes 14:05:09. On failure it returns a fixed fallback timestamp rather than throwing.
        /// </summary>
        public DateTime GetTime()
        {
            fbCommand.CommandText = "select current_timestamp from rdb$database";
            DateTime d;
            try
            {
                using (FbDataReader r = fbCommand.ExecuteReader())
                {
                    r.Read();
                    d = DateTime.Parse(r[0].ToString());
                }
                return DateTime.Parse(d.Year + "-" + d.Month + "-" + d.Day + " " + d.Hour + ":" + d.Minute + ":" + d.Second);
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
                return DateTime.Parse("1900-01-01 21:00:00");
            }
            finally
            {
                if (fbCommand != null)
                {
                    fbCommand.CommandText = string.Empty;
                }
            }
        }


        /// <summary>
        /// Runs a query and returns how many rows it produced, not a value from those rows: a query
        /// matching 3 rows returns 3. On failure it returns -1 and logs both the exception and the
        /// query text.
        /// </summary>
        public int ExecIntQuery(string sQuery)
        {
            try
            {
                fdaData.SelectCommand = new FbCommand(sQuery, fbConnection);
                dsData.Reset();
                fdaData.Fill(dsData);
                dtTable = dsData.Tables[0];
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
                LogManager.Write(sQuery);
                return -1;
            }
            finally
            {
                fdaData.SelectCommand.Dispose();
                fdaData.SelectCommand = null;
            }
            return dtTable.Rows.Count;
        }

        public void AddAttachment(string sID, int iSide, byte[] bData, string sExt, string sName)
        {
            // Names of 150 characters or more are rejected with a message and nothing is inserted,
            // so the longest accepted name is 149 characters.
            if (sName.Length > (150 - 1))
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "NameTooLong"), AIMsg.AIMsgButtons.Ok);
                return;
            }
            //create the SQL
            try
            {
                // SAVED is always "false" for attachments. If building the command fails, the
                // error is reported and the method still tries to execute whatever command text is
                // present.
                fbCommand.CommandText = "INSERT INTO BIN(ID, SIDE, DATA, SAVED, EXT, NAME)" +
                                        " VALUES(@Id, @Side, @Data, @Saved, @Ext, @Name)";
                fbCommand.Parameters.Clear();
                fbCommand.Parameters.Add("@Id", FbDbType.VarChar).Value = sID;
                fbCommand.Parameters.Add("@Side", FbDbType.Integer).Value = iSide;
                fbCommand.Parameters.Add("@Data", FbDbType.Binary, bData.Length).Value = bData;
                fbCommand.Parameters.Add("@Saved", FbDbType.VarChar).Value = "false";
                fbCommand.Parameters.Add("@Ext", FbDbType.VarChar).Value = sExt;
                fbCommand.Parameters.Add("@Name", FbDbType.VarChar).Value = sName;
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTCREATECOMMAND"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }

            //try to execute the command
            try
            {
                fbCommand.ExecuteNonQuery();
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
                throw new System.Exception();
            }
            finally
            {
                fbCommand.CommandText = string.Empty;
                fbCommand.Parameters.Clear();
            }
        }

        /// <summary>
        /// Same insert as AddAttachment, but it returns false for a name that is too long or a
        /// command that cannot be built, and true after a successful insert. An execution failure
        /// still throws a new bare Exception.
        /// </summary>
        public bool AddAttachmentB(string sID, int iSide, byte[] bData, string sExt, string sName)
        {
            if (sName.Length > (150 - 1))
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "NameTooLong"), AIMsg.AIMsgButtons.Ok);
                return false;
            }
            //create the SQL
            try
            {
                fbCommand.CommandText = "INSERT INTO BIN(ID, SIDE, DATA, SAVED, EXT, NAME)" +
                                        " VALUES(@Id, @Side, @Data, @Saved, @Ext, @Name)";
                fbCommand.Parameters.Clear();
                fbCommand.Parameters.Add("@Id", FbDbType.VarChar).Value = sID;
                fbCommand.Parameters.Add("@Side", FbDbType.Integer).Value = iSide;
                fbCommand.Parameters.Add("@Data", FbDbType.Binary, bData.Length).Value = bData;
                fbCommand.Parameters.Add("@Saved", FbDbType.VarChar).Value = "false";
                fbCommand.Parameters.Add("@Ext", FbDbType.VarChar).Value = sExt;
                fbCommand.Parameters.Add("@Name", FbDbType.VarChar).Value = sName;
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTCREATECOMMAND"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
                return false;
            }

            //try to execute the command
            try
            {
                fbCommand.ExecuteNonQuery();
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
                throw new System.Exception();
            }
            finally
            {
                fbCommand.CommandText = string.Empty;
                fbCommand.Parameters.Clear();
            }

            return true;
        }

        /// <summary>
        /// Attachment insert in the caller's transaction. A name that is too long throws instead of
        /// returning, so the caller can roll back. The transaction remains on fbCommand afterwards.
        /// </summary>
        public void AddAttachmentInTransaction(string sID, int iSide, byte[] bData, string sExt, string sName, FbTransaction fb)
        {
            if (sName.Length > (150 - 1))
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "NameTooLong"), AIMsg.AIMsgButtons.Ok);
                throw new System.Exception();
            }
            //create the SQL
            try
            {
                fbCommand.CommandText = "INSERT INTO BIN(ID, SIDE, DATA, SAVED, EXT, NAME)" +
                                        " VALUES(@Id, @Side, @Data, @Saved, @Ext, @Name)";
                fbCommand.Parameters.Clear();
                fbCommand.Parameters.Add("@Id", FbDbType.VarChar).Value = sID;
                fbCommand.Parameters.Add("@Side", FbDbType.Integer).Value = iSide;
                fbCommand.Parameters.Add("@Data", FbDbType.Binary, bData.Length).Value = bData;
                fbCommand.Parameters.Add("@Saved", FbDbType.VarChar).Value = "false";
                fbCommand.Parameters.Add("@Ext", FbDbType.VarChar).Value = sExt;
                fbCommand.Parameters.Add("@Name", FbDbType.VarChar).Value = sName;
                fbCommand.Transaction = fb;
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTCREATECOMMAND"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }

            //try to execute the command
            try
            {
                fbCommand.ExecuteNonQuery();
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
                throw new System.Exception();
            }
            finally
            {
                fbCommand.CommandText = string.Empty;
                fbCommand.Parameters.Clear();
            }
        }

        /// <summary>
        /// Inserts only ID, SIDE, DATA and SAVED "false" into BIN_SMALL. Errors are shown and
        /// logged, not thrown. Afterwards fbCommand is replaced with a new empty command on the
        /// same connection.
        /// </summary>
        public void InsertSmallScan(string sID, int iSide, byte[] bData)
        {
            try
            {
                fbCommand = new FbCommand("INSERT INTO BIN_SMALL(ID, SIDE, DATA, SAVED) " +
                                            "VALUES(@Id, @Side, @Data, @Saved)", fbConnection);

                fbCommand.Parameters.Add("@Id", FbDbType.VarChar).Value = sID;
                fbCommand.Parameters.Add("@Side", FbDbType.Integer).Value = iSide;
                fbCommand.Parameters.Add("@Data", FbDbType.Binary, bData.Length).Value = bData;
                fbCommand.Parameters.Add("@Saved", FbDbType.VarChar).Value = "false";
            }
            catch(Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTCREATECOMMAND"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }

            try
            {
                fbCommand.ExecuteNonQuery();
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }
            finally
            {
                fbCommand.Dispose();
                fbCommand = new FbCommand(string.Empty, fbConnection);
            }            
        }

        /// <summary>
        /// Inserts into BIN_SMALL with SAVED "true", EXT "!scan" and NAME "scan" plus lastScanID,
        /// inside the caller's transaction. Because fbCommand is replaced afterwards, the
        /// transaction does not carry over to later calls, unlike InsertScanInTransaction.
        /// </summary>
        public void InsertSmallScanInTransaction(string sID, int iSide, byte[] bData, string dpi, string lastScanID, FbTransaction fbTransaction)
        {
            try
            {
                fbCommand = new FbCommand("INSERT INTO BIN_SMALL(ID, SIDE, DATA, SAVED, EXT, DPI, NAME) " +
                                            "VALUES(@Id, @Side, @Data, @Saved, @Ext, @Dpi, @Name)", fbConnection);

                fbCommand.Parameters.Add("@Id", FbDbType.VarChar).Value = sID;
                fbCommand.Parameters.Add("@Side", FbDbType.Integer).Value = iSide;
                fbCommand.Parameters.Add("@Data", FbDbType.Binary, bData.Length).Value = bData;
                fbCommand.Parameters.Add("@Saved", FbDbType.VarChar).Value = "true";
                fbCommand.Parameters.Add("@Ext", FbDbType.VarChar).Value = "!scan";
                fbCommand.Parameters.Add("@Dpi", FbDbType.VarChar).Value = dpi;
                fbCommand.Parameters.Add("@Name", FbDbType.VarChar).Value = "scan" + lastScanID;
                fbCommand.Transaction = fbTransaction;
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTCREATECOMMAND"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }

            try
            {
                fbCommand.ExecuteNonQuery();
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }
            finally
            {
                fbCommand.Dispose();
                fbCommand = new FbCommand(string.Empty, fbConnection);
            }
        }

        //insert new row int table
        public void InsertRow(string sTable, string[] sColumnNames, string[] sValues, byte[] image)
        {
            // The last entry of sColumnNames is reserved for the image. With columns
            // {"ID","NAME","IMG"}, values {"1","a"} and a non-null image, the statement is INSERT
            // INTO T(ID, NAME, IMG) VALUES(@ID, @NAME, @IMG). With a null image the last column is
            // left out. sValues needs sColumnNames.Length - 1 entries, and errors are not
            // rethrown.
            try
            {
                string s = "INSERT INTO " + sTable + "(" + sColumnNames[0];
                for (int i = 1; i < sColumnNames.Length - 1; i++)
                {
                    s += ", " + sColumnNames[i];
                }

                if (image != null) s += ", " + sColumnNames[sColumnNames.Length - 1];
                s += ") VALUES(@" + sColumnNames[0];
                for (int i = 1; i < sColumnNames.Length - 1; i++)
                {
                    s += ", @" + sColumnNames[i];
                }

                if (image != null) s += ", @" + sColumnNames[sColumnNames.Length - 1];
                s += ")";

                //set the command    
                fbCommand.CommandText = s;

                //add command paramteres
                fbCommand.Parameters.Clear();
                for (int i = 0; i < sColumnNames.Length - 1; i++)
                {
                    fbCommand.Parameters.Add("@" + sColumnNames[i], FbDbType.VarChar).Value = sValues[i];
                }

                if (image != null)
                {
                    fbCommand.Parameters.Add("@" + sColumnNames[sColumnNames.Length - 1], FbDbType.Binary, image.Length).Value = image;
                }
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTCREATECOMMAND"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }

            try
            {
                fbCommand.ExecuteNonQuery();
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }
            finally
            {
                fbCommand.Parameters.Clear();
                fbCommand.CommandText = string.Empty;
            }
        }

        public void InsertRow(string sTable, string[] sColumnNames, string[] sValues)
        {
            try
            {
                string s = "INSERT INTO " + sTable + "(" + sColumnNames[0];
                for (int i = 1; i < sColumnNames.Length; i++)
                {
                    if (sValues[i] != "") s += ", " + sColumnNames[i];
                }

                s += ") VALUES(@" + sColumnNames[0];
                for (int i = 1; i < sColumnNames.Length; i++)
                {
                    if (sValues[i] != "") s += ", @" + sColumnNames[i];
                }

                s += ")";
                //add command paramteres
                fbCommand.Parameters.Clear();
                //set the command
                fbCommand.CommandText = s;
                for (int i = 0; i < sColumnNames.Length; i++)
                {
                    if (sValues[i] != "") fbCommand.Parameters.Add("@" + sColumnNames[i], FbDbType.VarChar).Value = sValues[i];
                }

            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTCREATECOMMAND"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
                throw new System.Exception();
            }

            try
            {
                fbCommand.ExecuteNonQuery();
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
                throw new System.Exception();
            }
            finally
            {
                fbCommand.Parameters.Clear();
            }
        }
        /// <summary>
        /// Same column-skipping rule as InsertRow, run in the caller's transaction. Only the
        /// parameters are cleared afterwards, so the transaction stays on fbCommand.
        /// </summary>
        public void InsertRowInTransaction(string sTable, string[] sColumnNames, string[] sValues, FbTransaction fb)
        {
            try
            {
                string s = "INSERT INTO " + sTable + "(" + sColumnNames[0];
                for (int i = 1; i < sColumnNames.Length; i++)
                {
                    if (sValues[i] != "") s += ", " + sColumnNames[i];
                }

                s += ") VALUES(@" + sColumnNames[0];
                for (int i = 1; i < sColumnNames.Length; i++)
                {
                    if (sValues[i] != "") s += ", @" + sColumnNames[i];
                }

                s += ")";
                //add command paramteres
                fbCommand.Parameters.Clear();
                fbCommand.Transaction = fb;
                //set the command
                fbCommand.CommandText = s;
                for (int i = 0; i < sColumnNames.Length; i++)
                {
                    if (sValues[i] != "") fbCommand.Parameters.Add("@" + sColumnNames[i], FbDbType.VarChar).Value = sValues[i];
                }

            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTCREATECOMMAND"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
                throw new System.Exception();
            }

            try
            {
                fbCommand.ExecuteNonQuery();
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
                throw new System.Exception();
            }
            finally
            {
                fbCommand.Parameters.Clear();
            }
        }

        /// <summary>
        /// Runs a schema statement through the shared command. A failure is shown, logged and
        /// rethrown as a new bare Exception.
        /// </summary>
        public void CreateTable(string sQuery)
        {
            fbCommand.CommandText = sQuery;
            try
            {
                fbCommand.ExecuteNonQuery();
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
                throw new System.Exception();
            }
            finally
            {
                fbCommand.CommandText = string.Empty;
            }
        }

        /// <summary>
        /// Runs the statement on a new command and ignores any failure without a message or a log
        /// entry. Afterwards fbCommand is replaced with a new empty command on the same connection.
        /// </summary>
        public void CreateTrigger(string sQuery)
        {
            fbCommand = new FbCommand(sQuery, fbConnection);
            try
            {
                fbCommand.ExecuteNonQuery();
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                fbCommand.Dispose();
                fbCommand = new FbCommand(string.Empty, fbConnection);
            }
        }


        /// <summary>
        /// Returns MAX(sColumn) parsed as an int. An empty table gives a NULL maximum, whose text
        /// "" fails TryParse, so the result is 0, the same as for a failed query. A maximum of 42
        /// returns 42. Values outside the int range, or with a fraction, also give 0.
        /// </summary>
        public int MaxValue(string sTable, string sColumn)
        {
            try
            {
                this.dsData.Reset();
                this.fdaData.SelectCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("SELECT MAX(" + sColumn + ") FROM " + sTable + ";", this.fbConnection);
                this.fdaData.Fill(this.dsData);
                this.dtTable = this.dsData.Tables[0];
            }
            catch (Exception E)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(E);
            }
            finally
            {
                if (fdaData != null)
                {
                    fdaData.SelectCommand.Connection = null;
                    fdaData.SelectCommand.Dispose();
                    fdaData.SelectCommand = null;
                }
            }
            if (dtTable != null)
            {
                int iMax;
                if (int.TryParse(dtTable.Rows[0][0].ToString(), out iMax))
                {
                    return iMax;
                }
            }
            return 0;
        }

    }
    }
