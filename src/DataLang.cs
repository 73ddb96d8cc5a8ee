/*
 * Translates interface text by loading every row that the GETLANGUAGE stored procedure returns for
 * the current language into a dictionary, then answering lookups from it. SelectLang calls
 * LoadLangToDct on each call, and the loader rebuilds the dictionary only when
 * Language.GetLanguage() has changed or no dictionary exists yet. The command and connection are
 * created once and kept in static fields, and the connection is shared through
 * DB.fbConnectionDbLangDB. Errors are shown in a message box and logged instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;	
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace renlevik
{
	public static class DataLang
	{
		private static FbConnection fbConnection;
        private static string sLang;
        private static FbConnectionStringBuilder fbConnectionStringBuilder;
        private static FbCommand fbCommand;
        private static FbDataReader fbDataReader;
        /// <summary>
        /// Each key is "&lt;column 2&gt; &lt;column 1&gt;" of a procedure row, and its value is
        /// column 0.
        /// </summary>
        private static Dictionary<string, string> dctLanguage;
        private static string sPath = Program.AppDir + @"\LANGDB.DAT";     

        private static void LoadLangToDct()
        {
            // The same language with a dictionary already built means the cached translations are
            // still current.
            if (sLang == Language.GetLanguage() && dctLanguage != null)
            {
                return;
            }
            else
            {
                sLang = Language.GetLanguage();
                // A fresh dictionary is created before reading, so entries from the previous
                // language do not survive a language switch.
                dctLanguage = new Dictionary<string, string>();
                String key, value;
                if (fbConnectionStringBuilder == null && fbConnection == null && fbCommand == null)
                {
                    // ServerType 1 opens the database file at sPath in embedded mode rather than
                    // through a server.
                    fbConnectionStringBuilder = new FbConnectionStringBuilder(@"ServerType = 1; User = SYSDBA; Password = " + DB.sPassword + "; Dialect=3; Database = " + DB.LocalPath(sPath));
                    fbConnectionStringBuilder.Pooling = false;
                    try
                    {
                        // A connection already opened elsewhere through DB is reused instead of
                        // opening a second one.
                        if (DB.fbConnectionDbLangDB == null)
                        {
                            DB.fbConnectionDbLangDB = new FbConnection(fbConnectionStringBuilder.ToString());
                            DB.fbConnectionDbLangDB.Open();
                        }
                        fbConnection = DB.fbConnectionDbLangDB;
                        fbCommand = new FbCommand("GETLANGUAGE", fbConnection);
                    }
                    catch (Exception ex)
                    {
                        AIMsg.Show(AIMsg.AIMsgIcons.Error, ErrorMessage("CANNOTOPENFILE", sLang), AIMsg.AIMsgButtons.Ok);
                        LogManager.Write(ex);
                    }
                }

                try
                {
                    // The parameter is added on every load, so clearing it after reading keeps the
                    // next load from carrying two @LANGUAGE parameters.
                    fbCommand.Parameters.Add("@LANGUAGE", FbDbType.VarChar).Value = sLang;
                    fbCommand.CommandType = CommandType.StoredProcedure;
                    fbDataReader = fbCommand.ExecuteReader();
                    while (fbDataReader.Read())
                    {
                        // A row ("OK", "btnOk", "frmMain") becomes the key "frmMain btnOk" with
                        // the value "OK".
                        key = fbDataReader.GetValue(2).ToString() + " " + fbDataReader.GetValue(1).ToString();
                        value = fbDataReader.GetValue(0).ToString();
                        // For duplicate keys the first row read wins, and later ones are ignored.
                        if (!dctLanguage.ContainsKey(key))
                        {
                            dctLanguage.Add(key, value);
                        }
                    }
                    fbDataReader.Close();
                    fbDataReader = null;
                    fbCommand.Parameters.Clear();
                }
                catch (Exception ex)
                {
                    AIMsg.Show(AIMsg.AIMsgIcons.Error, ErrorMessage("CANNOTREADDATBASE", sLang), AIMsg.AIMsgButtons.Ok);
                    LogManager.Write(ex);
                }
            }
        }

        public static String SelectLang(String sControl, String sName) {
            LoadLangToDct();
            // The key is built the same way as in the loader, with the control part first.
            if (dctLanguage.ContainsKey(sControl + " " + sName))
            {
                return dctLanguage[sControl + " " + sName];
            }
            else
            {
                // A missing translation returns the literal "Error" instead of throwing.
                return "Error";
            }
        }
        
        /// <summary>
        /// Text exists only for POLISH and ENGLISH with three error codes, and any other pair falls
        /// through to "Error".
        /// </summary>
        private static String ErrorMessage(String error, String lang)
        {
            if (lang == "POLISH" && error == "CANNOTOPENFILE")
            { 
                return "Nie można otworzyć pliku: " + Program.AppDir + @"\LANGDB.DAT"; 
            }
            else if (lang == "POLISH" && error == "CANNOTQUERYDATABASE")
            {
                return "Błąd w trakcie wysyłania zapytania do bazy!";
            }
            else if (lang == "POLISH" && error == "CANNOTREADRESULT")
            {
                return "Błąd w trakcie odczytywania zawartości bazy!";
            }
            else if (lang == "ENGLISH" && error == "CANNOTOPENFILE")
            {
                return "Can not open file: " + Program.AppDir + @"\LANGDB.DAT"; 
            }
            else if (lang == "ENGLISH" && error == "CANNOTQUERYDATABASE")
            {
                return "Error when quering database!";
            }
            else if (lang == "ENGLISH" && error == "CANNOTREADRESULT")
            {
                return "Error when reading database";
            }
            else
            {
                return "Error";
            }
        }
	}
}
