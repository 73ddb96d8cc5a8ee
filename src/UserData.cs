/*
 * Keeps the logged-in user's access state in static dictionaries and answers permission questions
 * from them. In remote mode SetUserRight first runs LoadUserRight to map each permission element
 * id to the highest access level across the user's groups. It then reads each document type table
 * and gives every document in a permitted binder a Document entry, and LoadFolders finally keeps
 * only those documents in each folder list. In local mode only the folder lists are loaded, and
 * several checks return a permissive answer without looking at the dictionaries. The remaining
 * methods keep the dictionaries in step as documents, folders and binders are added, moved or
 * removed.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace renlevik
{
    public class UserData
    {
        public static string sUserLogin = "";
        public static string sMyGroup = "";
        /// <summary>
        /// Maps each permission element id (FOL_BIND_ID) to its access level as a string;
        /// LoadUserRight keeps the highest level when several of the user's groups grant the same
        /// id.
        /// </summary>
        public static Dictionary<string, string> dctUserRight = new Dictionary<string, string>();
        /// <summary>
        /// Maps each folder name to the document ids it holds; in remote mode only ids present in
        /// dctDocRight are kept.
        /// </summary>
        public static Dictionary<string, List<string>> dctlstFolder = new Dictionary<string, List<string>>(); 
        /// <summary>
        /// Maps each document id (ID_FIXED) to its right, binder and type, and is filled only in
        /// remote mode.
        /// </summary>
        public static Dictionary<string, Document> dctDocRight = new Dictionary<string, Document>();
        public static string sUserPassword;
        /// <summary>
        /// Condition text that LoadUserRight builds from the user's binders, with terms joined by
        /// OR; it is cleared only at the start of SetUserRight.
        /// </summary>
        public static string sFilter;

        /// <summary>
        /// Rebuilds all user state from scratch, clearing the three dictionaries and sFilter first
        /// so nothing from a previous login survives. Order matters in the remote branch:
        /// dctUserRight must be filled before documents are matched against it, and dctDocRight
        /// must be filled before LoadFolders filters the folder lists.
        /// </summary>
        public static void SetUserRight()
        {
            dctUserRight.Clear();
            dctlstFolder.Clear();
            dctDocRight.Clear();
            sFilter = "";

            // The outer loops walk one object's dtTable while the inner queries go through the
            // other, so the inner SelectRows never replaces the rows being walked.
            DataBase dtbaseCommon = new DataBase(DBName.sDBPath,DataBase.DataBaseType.Document);
            DataBase dbase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            if (DB.sDatabaseLocalization == "Local")
            {
                // In local mode every document listed in a folder's table is kept with no rights
                // filtering, and dctUserRight and dctDocRight stay empty.
                dbase.SelectRows("NAME", "FOLDERS");

                foreach (DataRow dr in dbase.dtTable.Rows)
                {
                    List<string> lstFolder = new List<string>();

                    // The folder's NAME is passed where the table name "FOLDERS" went above, so
                    // each folder is read from its own table, whose ID column lists its documents.
                    dtbaseCommon.SelectRows("ID", dr[0].ToString());

                    foreach (DataRow drCommon in dtbaseCommon.dtTable.Rows)
                    {
                        lstFolder.Add(drCommon[0].ToString());
                    }
                    // Dictionary.Add throws ArgumentException if two FOLDERS rows have the same
                    // NAME.
                    dctlstFolder.Add(dr[0].ToString(), lstFolder);
                }
                dbase.Dispose();
                dbase = null;
                dtbaseCommon.Dispose();
                dtbaseCommon = null;
            }
            else
            {
                LoadUserRight();
                
                // Each TYPY row names a document type whose table holds ID_FIXED and BINDER for
                // each document; a document is kept only if the user has a right on its binder.
                dtbaseCommon.SelectRows("NAME", "TYPY");
                foreach (DataRow drt in dtbaseCommon.dtTable.Rows)
                {
                    dbase.SelectRows("ID_FIXED, BINDER", drt[0].ToString());

                    foreach (DataRow dr in dbase.dtTable.Rows)
                    {

                        if (dctUserRight.ContainsKey(dr[1].ToString()))
                        {
                            // The document takes its binder's access level. Add throws if the same
                            // ID_FIXED appears twice across the type tables.
                            dctDocRight.Add(dr[0].ToString(), new Document(dctUserRight[dr[1].ToString()],dr[1].ToString(),drt[0].ToString()));

                        }

                    }
                }        
                LoadFolders();
            }

        }

        /// <summary>
        /// Local mode allows every binder. Otherwise a binder is enabled when any of the user's
        /// groups grants it, whatever the level, since only the key is checked.
        /// </summary>
        public static bool IsBinderEnabled(string sBinderName)
        {
            if (DB.sDatabaseLocalization == "Local")
                return true;
            if (UserData.dctUserRight.ContainsKey(sBinderName))
                return true;

            return false;
        }

        public static bool CheckIfUserHasPrivilegesToMoveBinders()
        {
            // Because && binds tighter than ||, this reads as (Remote and the login is admin) or
            // Local.
            if(DB.sDatabaseLocalization == "Remote" && UserData.sUserLogin == "admin" || DB.sDatabaseLocalization == "Local")
                return true;
            
            return false;
        }
        /// <summary>
        /// A document id is kept in a folder only if dctDocRight has it, so folders list only
        /// documents the user may see. This must run after dctDocRight is filled, or every folder
        /// list comes out empty.
        /// </summary>
        public static void LoadFolders()
        {
            
            dctlstFolder.Clear();

            DataBase dtbaseCommon = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase dbase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            dbase.SelectRows("NAME", "FOLDERS");

            foreach (DataRow dr in dbase.dtTable.Rows)
            {
                List<string> lstFolder = new List<string>();

                dtbaseCommon.SelectRows("ID", dr[0].ToString());

                foreach (DataRow drCommon in dtbaseCommon.dtTable.Rows)
                {
                    if (dctDocRight.ContainsKey(drCommon[0].ToString()))
                    {
                        lstFolder.Add(drCommon[0].ToString());
                    }
                }
                dctlstFolder.Add(dr[0].ToString(), lstFolder);
            }
            dbase.Dispose();
            dbase = null;
            dtbaseCommon.Dispose();
            dtbaseCommon = null;
        }


        /// <summary>
        /// Re-reads every type table without clearing dctDocRight, picking up new documents and
        /// changed rights. New ids are also recorded in Refresher.dctAddDoc with their binder, and
        /// known ids get a fresh Document. Entries whose binder has lost its right are not removed
        /// here; UpdateDctDocRight does that.
        /// </summary>
        public static void LoadDocRight()
        {
            DataBase dtbaseCommon = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase dbase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            dtbaseCommon.SelectRows("NAME", "TYPY");
            foreach (DataRow drt in dtbaseCommon.dtTable.Rows)
            {
                dbase.SelectRows("ID_FIXED, BINDER", drt[0].ToString());

                foreach (DataRow dr in dbase.dtTable.Rows)
                {

                    if (dctUserRight.ContainsKey(dr[1].ToString()))
                    {
                        if (!dctDocRight.ContainsKey(dr[0].ToString()))
                        {
                            Refresher.dctAddDoc.Add(dr[0].ToString(), dr[1].ToString());

                            dctDocRight.Add(dr[0].ToString(), new Document(dctUserRight[dr[1].ToString()], dr[1].ToString(), drt[0].ToString()));
                        }
                        else
                        {
                            dctDocRight[dr[0].ToString()] = new Document(dctUserRight[dr[1].ToString()], dr[1].ToString(), drt[0].ToString());
                        }
                    }

                }
            }
            dbase.Dispose();
            dbase = null;
            dtbaseCommon.Dispose();
            dtbaseCommon = null;

        }
        /// <summary>
        /// Remote mode returns the stored level, or "0" for an id not in dctDocRight; local mode
        /// returns "2" for every id.
        /// </summary>
        public static string GetDocRight(string sId)
        {

            if (DB.sDatabaseLocalization == "Remote")
            {
                if (!dctDocRight.ContainsKey(sId))
                    return "0";
                
                return dctDocRight[sId].sRight;
            }
            else
                return "2";

            
        }


        /// <summary>
        /// Local mode returns an empty binder. In remote mode the id must be in dctDocRight, or the
        /// indexer throws KeyNotFoundException.
        /// </summary>
        public static string GetDocBinder(string sId)
        {
            if (DB.sDatabaseLocalization == "Local")
                return "";

            return dctDocRight[sId].sBinder;
        }

        /// <summary>
        /// Neither the mode nor the key is checked, so the id must be in dctDocRight; in local mode
        /// that dictionary is empty.
        /// </summary>
        public static string GetDocType(string sId)
        {
            return dctDocRight[sId].sType;
        }

        /// <summary>
        /// Write access needs level "2" or "3" on the binder, and any other level or an unknown
        /// binder returns false. For example, a binder granted "1" passes IsBinderEnabled but is
        /// not writable.
        /// </summary>
        public static bool CheckBinderWrite(string sBinder)
        {
            if (DB.sDatabaseLocalization == "Local")
                return true;

            if (dctUserRight.ContainsKey(sBinder))
            {
                if (dctUserRight[sBinder] == "2" || dctUserRight[sBinder] == "3")
                {
                    return true;

                }
                else
                {
                    return false;
                }

            }
            else
            {
                return false;
            }


        }
        /// <summary>
        /// The folder must be a key of dctlstFolder, or the indexer throws KeyNotFoundException.
        /// </summary>
        public static bool CheckIfFolderContainsDoc(string sFolderName)
        {
            if (dctlstFolder[sFolderName].Count > 0)
                return true;
            return false;
        }

        public static void AddFolder(string sFolder)
        {
                if (!dctlstFolder.ContainsKey(sFolder))
                {
                    dctlstFolder.Add(sFolder, new List<string>());
                }
        }

        public static void DelFolder(string sFolder)
        {

                if (dctlstFolder.ContainsKey(sFolder))
                {
                    dctlstFolder.Remove(sFolder);
                }

        }


        /// <summary>
        /// A binder added in this session gets level "2", which CheckBinderWrite accepts as
        /// writable; an existing entry keeps its level.
        /// </summary>
        public static void AddBinder(string sBinder)
        {
            if (!dctUserRight.ContainsKey(sBinder))
                dctUserRight.Add(sBinder, "2");
        }

        /// <summary>
        /// Remote mode adds the id only if the document is in dctDocRight. In both modes an unknown
        /// folder, or an id already listed, leaves the list unchanged.
        /// </summary>
        public static void AddDocToFolder(string sDocID, string sFolder)
        {
            if (DB.sDatabaseLocalization == "Local")
            {
                if (dctlstFolder.ContainsKey(sFolder))
                {
                    if (!dctlstFolder[sFolder].Contains(sDocID))
                        dctlstFolder[sFolder].Add(sDocID);
                }
            }
            else
            {
                if (dctlstFolder.ContainsKey(sFolder))
                {
                    if (dctDocRight.ContainsKey(sDocID))
                    {
                        if (!dctlstFolder[sFolder].Contains(sDocID))
                            dctlstFolder[sFolder].Add(sDocID);
                    }
                }
            }


        }


        /// <summary>
        /// This only acts in remote mode. A known document in a known binder gets that binder's
        /// right and name but keeps its stored type. An unknown document in a known binder is
        /// added. A binder without a right leaves dctDocRight unchanged, so a known document keeps
        /// its old entry.
        /// </summary>
        public static void AddDoc(string sDocID, string sBinder, string sType)
        {
          
                if (DB.sDatabaseLocalization == "Remote")
                {
                    if (dctDocRight.ContainsKey(sDocID) && dctUserRight.ContainsKey(sBinder))
                    {
                        dctDocRight[sDocID].sRight = dctUserRight[sBinder];
                        dctDocRight[sDocID].sBinder = sBinder;
                    }
                    else if (UserData.dctUserRight.ContainsKey(sBinder))
                    {
                        dctDocRight.Add(sDocID, new Document(dctUserRight[sBinder], sBinder, sType));
                    }
                }
               

        }

        /// <summary>
        /// Local mode treats every id as existing.
        /// </summary>
        public static bool CheckDocExist(string sDocID)
        {
            if (DB.sDatabaseLocalization == "Remote")
            {
                return dctDocRight.ContainsKey(sDocID);
            }
            
            return true;

        }

        public static void DelDoc(string sDocID)
        {
            if (DB.sDatabaseLocalization == "Remote")
            {
                if (dctDocRight.ContainsKey(sDocID))
                {
                    dctDocRight.Remove(sDocID);
                }
            }

        }


        /// <summary>
        /// Re-applies dctUserRight to every document after rights change: documents whose binder is
        /// still granted take the binder's current level, and the rest are dropped. Keys are
        /// collected first and removed after the loop, because removing from a Dictionary while
        /// enumerating it throws InvalidOperationException. Setting sRight only changes the
        /// Document object, not the dictionary, so it is allowed inside the loop.
        /// </summary>
        public static void UpdateDctDocRight()
        {
            List<string> lst = new List<string>();
            foreach (KeyValuePair<string, Document> kvp in dctDocRight)
            {
                if (!dctUserRight.ContainsKey(kvp.Value.sBinder))
                {
                    lst.Add(kvp.Key);
                }
                else
                {
                    dctDocRight[kvp.Key].sRight = dctUserRight[kvp.Value.sBinder];
                }
            }

            foreach (string s in lst)
            {
                dctDocRight.Remove(s);
            }
        }

        /// <summary>
        /// The folder has to exist in dctlstFolder; an unknown name makes the indexer throw
        /// KeyNotFoundException.
        /// </summary>
        public static bool CheckFolderContains(string sDocId, string sFolder)
        {
            if(dctlstFolder[sFolder].Contains(sDocId))
                return true;
            
            return false;

        }
        public static void DeleteDocFromFolder(string sDocId, string sFolder)
        {
            // Only the Remote and Local values pass, and any other localization value leaves the
            // folder lists untouched.
            if (DB.sDatabaseLocalization == "Remote" || DB.sDatabaseLocalization == "Local")
            {
                if (dctlstFolder.ContainsKey(sFolder))
                {
                    if (dctlstFolder[sFolder].Contains(sDocId))
                        dctlstFolder[sFolder].Remove(sDocId);
                }
            }


        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, so a'b
        /// becomes a''b; null is returned unchanged.
        /// </summary>
        private static string EscapeSql(string sValue)
        {
            if (sValue == null)
                return sValue;
            return sValue.Replace("'", "''");
        }

        /// <summary>
        /// Builds dctUserRight for the current login. It reads the user's group ids from the
        /// user-group database, then every PERMISSION row of each group from the document database.
        /// sFilter is appended to rather than reset, so it must be cleared before a repeat call, as
        /// SetUserRight does.
        /// </summary>
        public static void LoadUserRight()
        {
            dctUserRight.Clear();
            DataBase dba = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase db = new DataBase(DB.sServerName + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);

            db.SelectRows("GROUP_ID", "USER_GROUP", "USER_LOGIN='"+EscapeSql(UserData.sUserLogin)+"'");
          
            foreach (DataRow drg in db.dtTable.Rows)
            {   
                // The returned row count lets a group with no permission rows skip the loop.
                int  iPermissionRows = dba.SelectRows("FOL_BIND_ID, ACCESSLEVEL, ELEMENT_TYPE", "PERMISSION", "GROUP_ID='" + EscapeSql(drg[0].ToString()) + "'");
                
                if (iPermissionRows > 0)
                {
                    int count = 0;
                    foreach (DataRow dr in dba.dtTable.Rows)
                    {
                        // On the first grant of an id, its level is stored and, for ELEMENT_TYPE
                        // "BINDERS", a BINDER term is appended to sFilter. An id seen again from
                        // another group is not appended twice.
                        if (!dctUserRight.ContainsKey(dr[0].ToString()))
                        {
                            if (dr[2].ToString() == "BINDERS")
                            {
                                // OR goes before every term except the first in the whole filter,
                                // whether the earlier term came from this group or a previous one.
                                // For example, binders X then Y give "BINDER='X' OR BINDER='Y' ".
                                if (count != 0 || !string.IsNullOrEmpty(sFilter))
                                {
                                    sFilter += "OR ";
                                }
                                sFilter = sFilter + "BINDER='" + EscapeSql(dr[0].ToString()) + "' ";
                                count++;
                            }
                            dctUserRight.Add(dr[0].ToString(), dr[1].ToString());

                        }
                        else
                        {
                            // Both levels must parse as integers, or int.Parse throws
                            // FormatException. For example, if one group grants "1" and another
                            // grants "3", the stored level becomes "3", and a third group granting
                            // "2" leaves it at "3".
                            int iHigherRight = int.Parse(dctUserRight[dr[0].ToString()]);
                            int iActualRight = int.Parse(dr[1].ToString());

                            if (iActualRight > iHigherRight)
                                dctUserRight[dr[0].ToString()] = iActualRight.ToString();



                        }//if
                    }//foreach

                }//if
            }//foreach

            dba.Dispose();
            dba = null;
            db.Dispose();
            db = null;
        }

    }
}
