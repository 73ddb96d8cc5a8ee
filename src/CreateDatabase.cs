/*
 * Creates the local Firebird configuration database in the application directory, with a page size
 * of 1024 bytes, and fills it with starting settings. CreateConfigDatabase first creates the empty
 * file through CreateNewDatabase and then opens it through DataBase. On that connection it creates
 * one PARAMS table, whose columns are all VARCHAR, and inserts a single row of default values. It
 * then disposes the connection.
 */
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using renlevik;

namespace renlevik
{
    /// <summary>
    /// Class for creating databases.
    /// </summary>
    public class CreateDatabase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CreateDatabase"/> class.
        /// </summary>
        public CreateDatabase()
        { }
        private void CreateNewDatabase(string sNewDatabasePath, int intPageSize)
        {
            // Connects to the server on localhost as SYSDBA, with the password taken from
            // DB.sPassword.
            FbConnectionStringBuilder csb = new FbConnectionStringBuilder();
            csb.DataSource = "localhost";
            csb.Database = sNewDatabasePath;
            csb.UserID = "SYSDBA";
            csb.Password = DB.sPassword;
            FbConnection.CreateDatabase(csb.ToString(), intPageSize, true, false);
        }
        /// <summary>
        /// Creatings the configuration database.
        /// </summary>
        public void CreateConfigDatabase()
        {
            //create a new database
            CreateNewDatabase(Program.AppDir + @"\config", 1024);

            // This can only open the file after CreateNewDatabase has created it.
            DataBase dbConfigDatabase = new DataBase(Program.AppDir + @"\config", renlevik.DataBase.DataBaseType.config);

            //create new table
            string strCreateParams = "CREATE TABLE PARAMS (LANGUAGE VARCHAR(32), DEFAULTPROFILE VARCHAR(128), DEFAULTATTACHMENTFOLDER VARCHAR(1024), LASTATTACHMENTFOLDER VARCHAR(1024), OPENINNEWTAB VARCHAR(8), FONTNAME VARCHAR(128), FONTSIZE VARCHAR(3), FONTSTYLE VARCHAR(128), OPENLASTDATABASE VARCHAR(5), FITTOSCREEN VARCHAR(5), FITTOSCREENSTATE VARCHAR(5), CURRENTDATE VARCHAR(12))";
            // The table has to exist before InsertRow can add the default row to it.
            dbConfigDatabase.ExecQuery(strCreateParams);

            // Every column is VARCHAR, so booleans, the font size and similar settings are stored
            // as text such as "True" or "8".
            dbConfigDatabase.InsertRow("PARAMS",
                new string[] { "LANGUAGE", "DEFAULTPROFILE", "DEFAULTATTACHMENTFOLDER", "LASTATTACHMENTFOLDER", "OPENINNEWTAB", "FONTNAME", "FONTSIZE", "FONTSTYLE", "OPENLASTDATABASE", "FITTOSCREEN", "FITTOSCREENSTATE" },
                new string[] { "ENGLISH", "profile_text_document", @"C:\", "NULL", "True", "Tahoma", "8", "Regular", "True", "False", "True", "none" });

            //close config database
            dbConfigDatabase.Dispose();
            dbConfigDatabase = null;
        }
    }
}
