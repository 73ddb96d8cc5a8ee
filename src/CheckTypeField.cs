/*
 * Copies every TYPE_FIELD_PATTERN row into TYPE_FIELD under the given login, but only when that
 * login has no TYPE_FIELD rows yet, so repeated calls don't duplicate the set.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data;
using System.Resources;


namespace renlevik
{
    public class CheckTypeField
    {
        /// <summary>
        /// Wrzuca uzytkownika do tabeli definicji typu
        /// </summary>
        public static void InsertUserIntoTypeField(string sUserLogin)
        {
            DataBase typeFieldPatternDB = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // The login has single quotes doubled before it goes into the filter, and null becomes
            // an empty string; GROUP BY LOGIN collapses matches to one row.
            int iCount = typeFieldPatternDB.SelectRows("LOGIN", "TYPE_FIELD", "LOGIN='" + (sUserLogin ?? "").Replace("'", "''") + "' GROUP BY LOGIN");
            if (iCount <= 0)//jesli nic nie znalazl
            {
                // The same connection object is reused; the loop reads the rows this query leaves
                // in dtTable.
                typeFieldPatternDB.SelectRows("*", "TYPE_FIELD_PATTERN");
                foreach (DataRow row in typeFieldPatternDB.dtTable.Rows)
                {
                    // Pattern columns 0 to 8 are copied by position, so their order must match the
                    // first nine target names.
                    typeFieldPatternDB.InsertRow("TYPE_FIELD",
                        new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                        new string[] { row[0].ToString(), row[1].ToString(), row[2].ToString(), row[3].ToString(), row[4].ToString(),
                            row[5].ToString(), row[6].ToString(), row[7].ToString(),row[8].ToString(),sUserLogin});
                }
            }
            typeFieldPatternDB.Dispose(); typeFieldPatternDB = null;
        }
    }
}
