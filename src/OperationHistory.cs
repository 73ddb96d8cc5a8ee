/*
 * Writes one row per user operation into the HISTORY table of the document database at
 * DBName.sDBPath, stamped with UserData.sUserLogin and a time string the caller formats. Every
 * overload does nothing unless DB.sDatabaseLocalization equals "Remote" exactly, case included, so
 * with any other value, or null, no history is kept. The three-value forms forward with an empty
 * OP2. Overloads taking an FbTransaction put the insert on the caller's transaction, and those
 * taking sType also fill DOCTYPE. Each insert opens a new DataBase object and disposes it
 * afterwards.
 */
using FirebirdSql.Data.FirebirdClient;

namespace renlevik
{
    class OperationHistory
    {
        public static void AddToHistoryTable(string sOperand1, string sOperation, string sTime)
        {
            if (DB.sDatabaseLocalization == "Remote")
            {
                AddToHistoryTable(sOperand1, "", sOperation, sTime);
            }
        }

        /// <summary>
        /// The transaction is passed through, so the history row commits or rolls back with the
        /// caller's own changes.
        /// </summary>
        public static void AddToHistoryTable(string sOperand1, string sOperation, string sTime, FbTransaction fbTransaction)
        {
            if (DB.sDatabaseLocalization == "Remote")
            {
                AddToHistoryTable(sOperand1, "", sOperation, sTime, fbTransaction);
            }
        }

        /// <summary>
        /// Without a transaction the insert stands on its own, whatever happens to the caller's
        /// surrounding work. Column and value arrays are matched by position, so their order must
        /// stay aligned.
        /// </summary>
        public static void AddToHistoryTable(string sOperand1, string sOperand2, string sOperation, string sTime)
        {
            if (DB.sDatabaseLocalization == "Remote")
            {
                DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                db.InsertRow("HISTORY",
                         new string[] { "OP1", "OP2", "OPERATION", "USERNAME", "OTIME" },
                         new string[] { sOperand1, sOperand2, sOperation, UserData.sUserLogin, sTime });
                db.Dispose(); db = null;
            }
        }

        public static void AddToHistoryTable(string sOperand1, string sOperand2, string sOperation, string sTime, FbTransaction fbTransaction)
        {
            if (DB.sDatabaseLocalization == "Remote")
            {
                DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                // The command is tied to the caller's transaction before the insert; for the
                // insert to run, that transaction must belong to the connection this DataBase
                // command uses.
                db.fbCommand.Transaction = fbTransaction;
                db.InsertRow("HISTORY",
                         new string[] { "OP1", "OP2", "OPERATION", "USERNAME", "OTIME" },
                         new string[] { sOperand1, sOperand2, sOperation, UserData.sUserLogin, sTime });
                db.Dispose(); db = null;
            }
        }

        public static void AddToHistoryTable(string sOperand1, string sOperand2, string sOperation, string sTime, string sType)
        {
            if (DB.sDatabaseLocalization == "Remote")
            {
                DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                // Same as the plain insert, with the document type added as a sixth column-value
                // pair.
                db.InsertRow("HISTORY",
                         new string[] { "OP1", "OP2", "OPERATION", "USERNAME", "OTIME", "DOCTYPE" },
                         new string[] { sOperand1, sOperand2, sOperation, UserData.sUserLogin, sTime, sType });
                db.Dispose(); db = null;
            }
        }

        public static void AddToHistoryTable(string sOperand1, string sOperand2, string sOperation, string sTime, string sType, FbTransaction fbTransaction)
        {
            if (DB.sDatabaseLocalization == "Remote")
            {
                DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                // Combines the DOCTYPE column with the caller's transaction, as the overloads
                // above do separately.
                db.fbCommand.Transaction = fbTransaction;
                db.InsertRow("HISTORY",
                         new string[] { "OP1", "OP2", "OPERATION", "USERNAME", "OTIME", "DOCTYPE" },
                         new string[] { sOperand1, sOperand2, sOperation, UserData.sUserLogin, sTime, sType });
                db.Dispose(); db = null;
            }
        }
    }
}
