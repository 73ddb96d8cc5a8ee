/*
 * Migrates application databases in place with one-off upgrade steps run against Firebird. The
 * steps build a TYPE_FIELD table from OPTIONS and USER_LANG, move display names from USER_LANG
 * into new USERNAME columns, add PARENTID and RECENTDOCFIELD columns with defaults, and renumber
 * document IDs. Most steps first run an ALTER or CREATE through FbCommand and fill data only when
 * that succeeds, so a rerun on an upgraded database changes nothing. USER_LANG is read by
 * InsertDataToTypeField and InsertDataToScanDB and dropped by InsertDataToUserName, so the readers
 * must run first when they share a database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace renlevik
{
    public partial class frmMainForm2 : Form
    {               
        /// <summary>
        /// Creates TYPE_FIELD and fills it in four passes: user fields and their combo options,
        /// every other OPTIONS column as one row per option whose value is not '0', display names
        /// from USER_LANG rows with CONTROL 'FieldsDB', then renames and a fixed set of default
        /// rows. Afterwards OPTIONS is dropped and four document tables swap an old column for
        /// NUMBER or PERIOD. Any exception before those swaps is swallowed by the outer catch and
        /// ends the method.
        /// </summary>
        private void InsertDataToTypeField(DataBase dbDataBase)
        {
            string strCommand;
           
            DataBase dbTypeFieldTable, dbOptionTable;
            // Each helper opens DBName.sDBPath on its own. Inserts and name updates go through
            // dbTypeFieldTable, and lookups go through dbOptionTable and dbWorkTable. Creation,
            // renames and fixed rows use dbDataBase.
            DataBase dbWorkTable = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);           

            strCommand = "CREATE TABLE TYPE_FIELD (NAME VARCHAR(100), FIELDTYPE VARCHAR(10), FIELD VARCHAR(100), " +
                "VIS VARCHAR(8), WIDTH VARCHAR(10), SPECIALOWNER VARCHAR(20), DEFAULTFIELD SMALLINT, " +
                "WAR SMALLINT, USERNAME VARCHAR(512))";
           FbCommand fbCommand = new FbCommand(strCommand, dbDataBase.fbConnection);

           dbTypeFieldTable = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
           dbOptionTable = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            try
            {
                // If TYPE_FIELD already exists this throws, and the outer catch skips every step
                // below, including the DROP of OPTIONS.
                fbCommand.ExecuteNonQuery();

                dbDataBase.SelectRows("NAME, FIELDTYPE, DEFAULTFIELD", "OPTIONS");

                for (int i = 0; i < dbDataBase.dtTable.Rows.Count; i++)
                {                    
                    // Rows whose NAME contains "USER" anywhere each get one TYPE_FIELD row with
                    // NAME "USERFIELD", the option name as FIELD and SPECIALOWNER "USER".
                    if (dbDataBase.dtTable.Rows[i].ItemArray[0].ToString().Contains("USER"))
                    {
                        string name = dbDataBase.dtTable.Rows[i].ItemArray[0].ToString();
                        string fieldType =  dbDataBase.dtTable.Rows[i].ItemArray[1].ToString();  
                        string defField =  dbDataBase.dtTable.Rows[i].ItemArray[2].ToString();

                        // DEFAULTFIELD must be numeric text, since Convert.ToInt32 throws
                        // otherwise and the outer catch then abandons the rest of the migration.
                        // The number is the zero-based index of the default combo option below.
                        int defaultField = Convert.ToInt32(defField);                        
                        
                        // wstaanie wiersza do tablei TYPE_FIELD dla danego pola użytkownika
                        dbTypeFieldTable.InsertRow("TYPE_FIELD",  new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" },  new string[] { "USERFIELD",fieldType, name, "True", "100", "USER", defField, "0", "" });

                        // Fields of type "c" also get one row per option, found in USER_LANG with
                        // the pattern name + "_COMBO%". In LIKE the underscore matches any single
                        // character.
                        if (fieldType == "c")
                        {
                            //wybranie z tabeli USER_LANG wszystkich nazw wartości dla listy wyboru
                            dbOptionTable.SelectRows("NAME, USERLANG", "USER_LANG", "NAME LIKE '" + name.Replace("'", "''") + "_COMBO%'");                                                        

                            for (int j = 0; j < dbOptionTable.dtTable.Rows.Count; j++)                                
                            {                            
                                string currComboName = dbOptionTable.dtTable.Rows[j].ItemArray[0].ToString();
                                string currComboValue = dbOptionTable.dtTable.Rows[j].ItemArray[1].ToString();
                                string defaultValue = "0";
                                
                                // Options are numbered in the order the select returns them: WAR
                                // gets j+1, and only the option at index defaultField is marked 1.
                                // Example: defaultField 1 with three options gives WAR 1, 2, 3 and
                                // DEFAULTFIELD 0, 1, 0. SPECIALOWNER holds the parent field name,
                                // which ties each option to its field.
                                if(j==defaultField)
                                    defaultValue="1";
                                    
                               dbTypeFieldTable.InsertRow("TYPE_FIELD", new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" }, new string[] { "USERFIELD", fieldType, currComboName, "True", "100", name, defaultValue, Convert.ToString(j+1), currComboValue });
                            }                            
                        }
                    }
                }                

                // Only the column names of this full select are used, because the loop walks
                // dtTable.Columns, not rows.
                dbDataBase.SelectRows("*", "OPTIONS");                                

                //odczytanie poszczególnych pól i uzupełnianie nimi TYPE_FIELD 
                for (int i = 0; i < dbDataBase.dtTable.Columns.Count; i++)
                {
                    // Skips the _VIS and _GRIDWIDTH companions and the descriptive columns. Any
                    // column whose name contains NAME anywhere is excluded too. Each remaining
                    // column yields TYPE_FIELD rows for its options.
                    if (dbDataBase.dtTable.Columns[i].ColumnName.Contains("_VIS") == false && 
                        dbDataBase.dtTable.Columns[i].ColumnName.Contains("_GRIDWIDTH") == false &&
                        dbDataBase.dtTable.Columns[i].ColumnName.Contains("FIELDTYPE") == false &&
                        dbDataBase.dtTable.Columns[i].ColumnName.Contains("DEFAULTFIELD") == false &&
                        dbDataBase.dtTable.Columns[i].ColumnName.Contains("SPECIALOWNER") == false &&
                        dbDataBase.dtTable.Columns[i].ColumnName.Contains("NAME") == false    )                        
                    {
                        string fieldName = dbDataBase.dtTable.Columns[i].ColumnName.ToString();

                        // The select needs fieldName_VIS and fieldName_GRIDWIDTH to exist in
                        // OPTIONS. Options whose value in this column is '0' are left out.
                        dbWorkTable.SelectRows("NAME," + fieldName + "," + fieldName + "_VIS ," +  fieldName + "_GRIDWIDTH," +
                            "FIELDTYPE, SPECIALOWNER, DEFAULTFIELD", "OPTIONS", fieldName + "<> '0' ");

                        string Name = "", Vis = "", GridWidth = "", SpecialOwner = "", FieldType = "", DefaultField = "";
                        string Username = "";

                        for (int j = 0; j < dbWorkTable.dtTable.Rows.Count; j++)
                        {
                            // Items are read by position in the select list: 0 NAME, 1 the column
                            // itself, 2 _VIS, 3 _GRIDWIDTH, 4 FIELDTYPE, 5 SPECIALOWNER, 6
                            // DEFAULTFIELD.
                            Name = dbWorkTable.dtTable.Rows[j].ItemArray[0].ToString();
                            // This is the option's value in the current column. It is stored in
                            // WAR, while USERNAME stays empty unless the USER_LANG pass below
                            // matches the FIELD.
                            Username = dbWorkTable.dtTable.Rows[j].ItemArray[1].ToString();
                            Vis = dbWorkTable.dtTable.Rows[j].ItemArray[2].ToString();
                            GridWidth = dbWorkTable.dtTable.Rows[j].ItemArray[3].ToString();
                            DefaultField = dbWorkTable.dtTable.Rows[j].ItemArray[6].ToString();
                            SpecialOwner = dbWorkTable.dtTable.Rows[j].ItemArray[5].ToString();            
                            FieldType = dbWorkTable.dtTable.Rows[j].ItemArray[4].ToString();

                            // A non-numeric DEFAULTFIELD throws here and aborts the migration
                            // through the outer catch.
                            int defaultField = Convert.ToInt32(DefaultField);                            

                            // In the resulting row, NAME is the OPTIONS column name and FIELD is
                            // the option's NAME.
                            dbTypeFieldTable.InsertRow("TYPE_FIELD", new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", 
                            "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" }, new string[] { fieldName, FieldType, Name, Vis, 
                            GridWidth, SpecialOwner, DefaultField, Username, ""});
                        }
                    }

                } 
                //aktualizacja na podstawie parametrów z USER_LANG
                dbOptionTable.SelectRows("NAME, USERLANG", "USER_LANG", "CONTROL='FieldsDB'");

                // Sets USERNAME on every TYPE_FIELD row whose FIELD equals a NAME listed under
                // CONTROL 'FieldsDB', whichever pass inserted that row.
                for (int i = 0; i < dbOptionTable.dtTable.Rows.Count; i++)
                {
                    string name = dbOptionTable.dtTable.Rows[i].ItemArray[0].ToString();
                    string username = dbOptionTable.dtTable.Rows[i].ItemArray[1].ToString();
                                              
                    // Single quotes in the name are doubled so the value stays a valid SQL string
                    // literal.
                    dbTypeFieldTable.UpdateTable("TYPE_FIELD", "USERNAME", username, "FIELD='" + name.Replace("'", "''") + "'");

                }

                //korekta wpisów bazy użytkownika
                dbDataBase.UpdateTable("TYPE_FIELD", "FIELD", "PERIOD", "FIELD LIKE '%PERIOD'");            
                // These renames match the column swaps at the end. FLDFACNUMBER and FLDCONNUMBER
                // become NUMBER here, and any FIELD ending in PERIOD, such as FLDBANKPERIOD or
                // FLDTAXPERIOD, became PERIOD just above. Any SPECIALOWNER starting with T is then
                // mapped to USER.
                dbDataBase.UpdateTable("TYPE_FIELD", "FIELD", "NUMBER", "FIELD = 'FLDCONNUMBER' OR FIELD = 'FLDFACNUMBER' ");
                dbDataBase.UpdateTable("TYPE_FIELD", "SPECIALOWNER", "USER", "SPECIALOWNER LIKE 'T%'");                
                
                //dodanie kilku domyślnych wierszy

                dbDataBase.ExecQuery("INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'n', 'FLDFACVALUE', 'True', '100', 'USER', 0, 0, 'Suma')");

                    // These fixed rows are added whatever OPTIONS held. FLDFACCURRENCY is a "c"
                    // field whose four options follow below.
                    dbDataBase.ExecQuery("INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'c', 'FLDFACCURRENCY', 'True', '100', 'USER', 0, 0, 'Combo')");

                    dbDataBase.ExecQuery("INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'n', 'NUMBER', 'True', '100', 'USER', 0, 0, 'Numer')");                            

                    dbDataBase.ExecQuery("INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'n', 'FLDCONVALUE', 'True', '100', 'USER', 0, 0, 'Wartość')");

                    dbDataBase.ExecQuery("INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 's', 'FLDBANKACCOUNT', 'True', '100', 'USER', 0, 0, 'Konto')");                                    

                    dbDataBase.ExecQuery("INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'n', 'FLDBANKACCOUNTBALANCE', 'True', '100', 'USER', 0, 0, 'Stan konta')");

                    // Options of FLDFACCURRENCY carry SPECIALOWNER FLDFACCURRENCY and WAR 1 to 4,
                    // numbered like the generated combo rows above, with DEFAULTFIELD 0 on each.
                    dbDataBase.ExecQuery("INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'c', 'FLDFACCURRENCY_COMBO1', 'True', '100', 'FLDFACCURRENCY', 0, 1, 'PLN')");

                    dbDataBase.ExecQuery("INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'c', 'FLDFACCURRENCY_COMBO2', 'True', '100', 'FLDFACCURRENCY', 0, 2, 'USD')");

                    dbDataBase.ExecQuery("INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'c', 'FLDFACCURRENCY_COMBO3', 'True', '100', 'FLDFACCURRENCY', 0, 3, 'EURO')");

                    dbDataBase.ExecQuery("INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'c', 'FLDFACCURRENCY_COMBO4', 'True', '100', 'FLDFACCURRENCY', 0, 4, 'FUNTY')");

                    dbDataBase.ExecQuery("INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'n', 'FLDTAXAMOUNT', 'True', '100', 'USER', 0, 0, 'Kwota')");

                    dbDataBase.ExecQuery("INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'd', 'FLDTAXPAYMENTDATE', 'True', '100', 'USER', 0, 0, 'Data płatnośći')");

                    dbDataBase.ExecQuery("INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'n', 'PERIOD', 'True', '100', 'USER', 0, 0, 'Okres') ");

                    dbDataBase.ExecQuery("INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'n', 'FLDLETREFERENCENUMBER', 'True', '100', 'USER', 0, 0, 'Numer referencyjny') ");
              
                // OPTIONS is dropped only after every read from it. Any earlier failure leaves it
                // in place, since the outer catch skips this line.
                dbDataBase.ExecQuery("DROP TABLE OPTIONS");
                
                // Each table swap has its own try, so one failing swap does not stop the next, and
                // within a swap a failing DROP skips the matching ADD. The new column starts
                // empty, because no values are copied from the dropped one.
                try
                {
                    //usuwanie niepotrzebnych pól z tablic SQL
                    string strCommand2 = "ALTER TABLE TFACTURE DROP FLDFACNUMBER";                    
                    fbCommand = new FbCommand(strCommand2, dbDataBase.fbConnection);                    
                    fbCommand.ExecuteNonQuery();

                    //dodawanie odpowiednijących pól NUMBER w SQL

                    strCommand2 = "ALTER TABLE TFACTURE ADD NUMBER VARCHAR(128)";
                    fbCommand = new FbCommand(strCommand2, dbDataBase.fbConnection);                    
                    fbCommand.ExecuteNonQuery();
                }
                catch
                { }
                // Same swap for TCONTRACT: FLDCONNUMBER is replaced by NUMBER.
                try
                {
                    string strCommand2 = "ALTER TABLE TCONTRACT DROP FLDCONNUMBER";
                    fbCommand = new FbCommand(strCommand2, dbDataBase.fbConnection);                    
                    fbCommand.ExecuteNonQuery();

                    strCommand2 = "ALTER TABLE TCONTRACT ADD NUMBER VARCHAR(128)";
                    fbCommand = new FbCommand(strCommand2, dbDataBase.fbConnection);                    
                    fbCommand.ExecuteNonQuery();
                }
                catch
                { }
                // Same swap for TBANKBILL: FLDBANKPERIOD is replaced by PERIOD.
                try
                {
                    string strCommand2 = "ALTER TABLE TBANKBILL DROP FLDBANKPERIOD";
                    fbCommand = new FbCommand(strCommand2, dbDataBase.fbConnection);                    
                    fbCommand.ExecuteNonQuery();

                    strCommand2 = "ALTER TABLE TBANKBILL ADD PERIOD VARCHAR(128)";
                    fbCommand = new FbCommand(strCommand2, dbDataBase.fbConnection);                    
                    fbCommand.ExecuteNonQuery();
                }
                catch
                { }
                // Same swap for TTAXES: FLDTAXPERIOD is replaced by PERIOD.
                try
                {
                    string strCommand2 = "ALTER TABLE TTAXES DROP FLDTAXPERIOD";
                    fbCommand = new FbCommand(strCommand2, dbDataBase.fbConnection);                    
                    fbCommand.ExecuteNonQuery();

                    strCommand2 = "ALTER TABLE TTAXES ADD PERIOD VARCHAR(128)";
                    fbCommand = new FbCommand(strCommand2, dbDataBase.fbConnection);
                    fbCommand.ExecuteNonQuery();
                }
                catch
                { }
               
            }
            catch
            {
            }
            finally
            {
                // Runs whether the migration finished or stopped early, releasing the three
                // helpers and the command last assigned to fbCommand.
                if (dbWorkTable != null) { dbWorkTable.Dispose(); dbWorkTable = null; }
                if (dbTypeFieldTable != null) { dbTypeFieldTable.Dispose(); dbTypeFieldTable = null;  }
                if (dbOptionTable != null) { dbOptionTable.Dispose(); dbOptionTable = null; }
                if (fbCommand != null) { fbCommand.Dispose(); fbCommand = null; }
            }            
        }


       
        /// <summary>
        /// Adds USERNAME to FOLDERS, BINDERS, FILTERS and TYPY and copies display names into it
        /// from USER_LANG, then drops USER_LANG. A table whose ALTER fails, for example because
        /// USERNAME already exists, gets no copying.
        /// </summary>
        private void InsertDataToUserName(DataBase dbDataBase)
        {
            #region "Update bazy dokumentu"

            string[] strTableNames = new string[] { "FOLDERS" , "BINDERS" , "FILTERS" , "TYPY"};

            for (int i = 0; i < strTableNames.Length; i++)
            {
                string strCommand = "ALTER TABLE " + strTableNames[i] + " ADD USERNAME VARCHAR(512)";
                FbCommand fbCommand = new FbCommand(strCommand, dbDataBase.fbConnection);

                // Fresh helpers are made on each pass and disposed in finally. LANGDB.DAT is a
                // separate database in the application folder.
                DataBase dbWorkTable = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                DataBase dbLangDB = new DataBase(Program.AppDir + "\\LANGDB.DAT" , DataBase.DataBaseType.LangDB);

                try
                {
                    // A failing ALTER jumps to the catch and on to the next table, so names are
                    // copied only into a column created just now.
                    fbCommand.ExecuteNonQuery();

                    // USER_LANG rows are picked by CONTROL equal to the table name, and their NAME
                    // is matched against the target table's NAME.
                    dbDataBase.SelectRows("NAME, USERLANG", "USER_LANG", "CONTROL='" + strTableNames[i] + "'");
                                                                                
                    for (int j = 0; j < dbDataBase.dtTable.Rows.Count; j++)
                    {
                        string Name = dbDataBase.dtTable.Rows[j].ItemArray[0].ToString();
                        string UserName = dbDataBase.dtTable.Rows[j].ItemArray[1].ToString();

                        dbWorkTable.UpdateTable(strTableNames[i], "USERNAME", UserName, "NAME='" + Name.Replace("'", "''") + "'");
                    }

                    // TYPY gets a second pass from LANGDB's LANG table, reading the column named
                    // by Language.GetLanguage() for CONTROL 'Typ'. Because it runs after the
                    // USER_LANG pass, the LANG text is what remains for a name found in both.
                    if (strTableNames[i] == "TYPY")
                    {
                        dbLangDB.SelectRows("NAME," + Language.GetLanguage(), "LANG" , "CONTROL='Typ'");

                        for (int j = 0; j < dbLangDB.dtTable.Rows.Count; j++)
                        {
                            string Name = dbLangDB.dtTable.Rows[j].ItemArray[0].ToString();
                            string UserName = dbLangDB.dtTable.Rows[j].ItemArray[1].ToString();

                            dbWorkTable.UpdateTable(strTableNames[i], "USERNAME", UserName, "NAME='" + Name.Replace("'", "''") + "'");
                        }
                    }
                    
                }
                catch
                {
                }
                finally
                {
                    dbWorkTable.Dispose();
                    dbLangDB.Dispose();
                    fbCommand.Dispose();
                    fbCommand = null;
                }
            }

            //skasowanie starej bazy

            string strCommand1 = "DROP TABLE USER_LANG";
            // USER_LANG is dropped after the loop however each table fared, and a failed drop is
            // ignored.
            FbCommand fbCommand1 = new FbCommand(strCommand1, dbDataBase.fbConnection);

            try
            {                
                fbCommand1.ExecuteNonQuery();
            }
            catch
            {                
            }
            finally
            {               
                fbCommand1.Dispose();
                fbCommand1 = null;
            }

            #endregion
        }

        /// <summary>
        /// Adds USERNAME to PROFIL in SCANDB.DAT and fills it from STDBASE.DAT's USER_LANG entries,
        /// matching NAME to PROFILE_NAME. Unlike the other steps, names are copied whether or not
        /// the ALTER succeeds.
        /// </summary>
        private void InsertDataToScanDB(DataBase dbDataBase)
        {
            DataBase dbScanDataBase = new DataBase(Program.AppDir + "\\SCANDB.DAT", DataBase.DataBaseType.ScanDB);
            string strCommand = "ALTER TABLE PROFIL ADD USERNAME VARCHAR(512)";
            FbCommand fbCommand = new FbCommand(strCommand, dbScanDataBase.fbConnection);

            DataBase dbDocumentDataBase = new DataBase(Program.AppDir + "\\STDBASE.DAT", DataBase.DataBaseType.Document);

            try
            {                
                // In LIKE the underscore matches one character, so 'profile_%' needs "profile"
                // followed by at least one more character.
                dbDocumentDataBase.SelectRows("NAME, USERLANG", "USER_LANG", "NAME LIKE 'profile_%'");

                fbCommand.ExecuteNonQuery();

                // Iteration runs only when the select left a table in dtTable.
                if (dbDocumentDataBase.dtTable != null)
                {
                    foreach (DataRow row in dbDocumentDataBase.dtTable.Rows)
                    {
                        dbScanDataBase.UpdateTable("PROFIL", "USERNAME", row[1].ToString(), "PROFILE_NAME='" + row[0].ToString().Replace("'", "''") + "'");
                    }
                    
                }

            }
            catch
            {
                // Reached when the select or ALTER above fails, for example because USERNAME
                // already exists, and repeats the select and copy. An exception thrown here is not
                // caught and leaves the method after finally has run.
                dbDocumentDataBase.SelectRows("NAME, USERLANG", "USER_LANG", "NAME LIKE 'profile_%'");

                // jak update już jest zrobiony to tylko update usernme

                if (dbDocumentDataBase.dtTable != null)
                {
                    foreach (DataRow row in dbDocumentDataBase.dtTable.Rows)
                    {
                        dbScanDataBase.UpdateTable("PROFIL", "USERNAME", row[1].ToString(), "PROFILE_NAME='" + row[0].ToString().Replace("'", "''") + "'");
                    }
                }
            }
            finally
            {
                // Both databases and the command are released on every path.
                dbScanDataBase.Dispose();
                dbScanDataBase = null;
                
                dbDocumentDataBase.Dispose();
                dbDocumentDataBase = null;

                fbCommand.Dispose();
                fbCommand = null;
            }
        }

        /// <summary>
        /// Adds PARENTID to FOLDERS and writes "0" through the three-argument UpdateTable, which is
        /// given no condition. The write follows only a successful ALTER, so a rerun leaves
        /// existing PARENTID values alone.
        /// </summary>
        private void AlterParentIDToFolders(DataBase dbDataBase)
        {
            string strCommand = "ALTER TABLE FOLDERS ADD PARENTID VARCHAR(50)";
            FbCommand fbCommand = new FbCommand(strCommand, dbDataBase.fbConnection);
            try
            {
                fbCommand.ExecuteNonQuery();
                dbDataBase.UpdateTable("FOLDERS", "PARENTID", "0");
            }
            catch
            {
            }
            finally
            {                
                fbCommand.Dispose();
                fbCommand = null;
            }
        }


        /// <summary>
        /// Same pattern for the config database: RECENTDOCFIELD is added to PARAMS and set to "0"
        /// only when the ALTER succeeds.
        /// </summary>
        private void AlterRecentAddDocument()
        {
            DataBase dbConfigDataBase = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
            string strCommand = "ALTER TABLE PARAMS ADD RECENTDOCFIELD VARCHAR(5)";
            FbCommand fbCommand = new FbCommand(strCommand, dbConfigDataBase.fbConnection);


            try
            {
                fbCommand.ExecuteNonQuery();
                dbConfigDataBase.UpdateTable("PARAMS", "RECENTDOCFIELD", "0");
            }
            catch
            {
            }
            finally
            {
                dbConfigDataBase.Dispose();
                dbConfigDataBase = null;
                fbCommand.Dispose();
                fbCommand = null;
            }

        }



        /// <summary>
        /// For each type table where AddTableField returns false, numbers its rows from a counter
        /// shared across tables, stores the number in ID_FIXED and rewrites matching IDs in BIN and
        /// BIN_SMALL. When any table was renumbered, folder tables get the same mapping and
        /// PARAMS.ADDDOCLASTID gets the next free number. dict holds the old ID to new number
        /// mapping for all passes.
        /// </summary>
        private void AddID_fixed_ToDocTables()
        {
            DataBase dbDataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // Each TYPY NAME is used as a table name, and FOLDERS NAME is used the same way below.
            dbDataBase.SelectRows("NAME", "TYPY");

            DataBase dbWorkTable2 = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase dbWorkTable3 = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            Dictionary<string, int> dict = new Dictionary<string, int>();
            // Numbering continues from one table to the next, so after the loops baseID is one
            // past the last number given. Example: tables with 2 and 3 rows get IDs 1 to 5,
            // leaving baseID 6.
            int baseID = 1; // dla prawidłowego funkcjonowania z TYPY
            bool parentAdded = false;
            
            // dodawanie ID_FIXED do tabeli TYPY

            foreach (DataRow dataRow in dbDataBase.dtTable.Rows)
            {
                // parentAdded records that at least one table was renumbered, which gates the
                // folder pass.
                if (AddTableField(dbWorkTable3, dataRow[0].ToString(), "ID_FIXED", "0", "INTEGER") == false)
                {
                    parentAdded = true;
                    dbWorkTable2.SelectRows("ID", dataRow[0].ToString());
                    foreach (DataRow dataRowID in dbWorkTable2.dtTable.Rows)
                    {
                        // dict.Add throws if the same old ID occurs in two tables, and nothing
                        // here catches it.
                        dict.Add(dataRowID[0].ToString(), baseID);
                        dbWorkTable2.UpdateTable(dataRow[0].ToString(), "ID_FIXED", baseID.ToString(), "ID='" + dataRowID[0].ToString().Replace("'", "''") + "'");
                        // BIN and BIN_SMALL first get the new number with a minus sign, because a
                        // direct write could clash with an old ID not yet remapped. Example: if
                        // old '2' became '1' while old '1' still waited, the later update for
                        // ID='1' would hit both rows. The loop below strips the sign.
                        dbWorkTable2.UpdateTable("BIN", "ID", "-" + baseID.ToString(), "ID='" + dataRowID[0].ToString().Replace("'", "''") + "'");
                        dbWorkTable2.UpdateTable("BIN_SMALL", "ID", "-" + baseID.ToString(), "ID='" + dataRowID[0].ToString().Replace("'", "''") + "'");
                        baseID ++;
                    }
                }
            }

            // Second phase: each temporary '-n' ID becomes its final number n.
            foreach (int newID in dict.Values)
            {
                dbWorkTable2.UpdateTable("BIN", "ID", newID.ToString(), "ID='-" + newID.ToString() + "'");
                dbWorkTable2.UpdateTable("BIN_SMALL", "ID", newID.ToString(), "ID='-" + newID.ToString() + "'");
            }

            if (parentAdded)
            {       
                // aktualizacja ID w tabelach folderów
                dbDataBase.SelectRows("NAME", "FOLDERS");

                // Same two-phase swap for each folder table using dict, where an ID missing from
                // dict throws KeyNotFoundException.
                foreach (DataRow dataRow in dbDataBase.dtTable.Rows)
                {
                    dbWorkTable2.SelectRows("ID", dataRow[0].ToString());
                    foreach (DataRow dataRowID in dbWorkTable2.dtTable.Rows)
                    {
                        dbWorkTable2.UpdateTable(dataRow[0].ToString(), "ID", "-" + dict[dataRowID[0].ToString()].ToString(), "ID='" + dataRowID[0].ToString().Replace("'", "''") + "'");
                    }
                    // Walks the rows selected before the first loop, so the old IDs are looked up
                    // again to find the '-n' values just written.
                    foreach (DataRow dataRowID in dbWorkTable2.dtTable.Rows)
                    {
                        string newID = dict[dataRowID[0].ToString()].ToString();
                        dbWorkTable2.UpdateTable(dataRow[0].ToString(), "ID", newID, "ID='-" + newID + "'");
                    }
                }
                // Stores baseID, the next free number, for example 6 after five documents.
                dbDataBase.UpdateTable("PARAMS", "ADDDOCLASTID", baseID.ToString());
            }

            dbDataBase.Dispose();
            dbDataBase = null;
            dbWorkTable2.Dispose();
            dbWorkTable2 = null;
        }
    }    
}
