/*
 * Polls a shared HISTORY table for changes made by other users and turns them into work for the
 * main form. Refresh is the entry point: it stamps the user's logged time, asks MinTime for the
 * oldest load time among the tree and the open grids, and lets CheckHistory read every newer
 * history row. CheckHistory rebuilds the public static add, edit and delete collections, updates
 * the UserData cache and sets the flags that tell Refresh which form sections to reload. Because
 * the collections are static, other code can query them through IsDocDelete, IsEditDoc and
 * GetEditDocBinder until the next CheckHistory clears them. Rows come newest first, so a later
 * delete or edit of an id is seen before its older add and can suppress it.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Text;
using System.Drawing.Printing;

using Crownwood.DotNetMagic.Forms;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;


namespace renlevik
{
    internal class Refresher
    {
        #region Variable Declaration

        #region lstDelDocument
        /// <summary>
        /// Ids of documents deleted by another user, filled by DELDOC rows and by the DELBINDER and
        /// DELTYPE cascades in CheckHistory.
        /// </summary>
        public static List<String> lstDelDocument = new List<String>();
        #endregion

        #region dctEditDoc
        /// <summary>
        /// Document id to binder id for edited documents; only the newest EDITDOC row per document
        /// is kept.
        /// </summary>
        public static Dictionary<String, String> dctEditDoc = new Dictionary<String, String>();
        #endregion

        #region dctAddDoc
        /// <summary>
        /// Document id to binder id for documents added by other users and visible to this user's
        /// binder rights.
        /// </summary>
        public static Dictionary<String, String> dctAddDoc = new Dictionary<String, String>();
        #endregion
        #region dctRefreshFolder
        /// <summary>
        /// Parent folder id (the history row's second column) to the child folders added, edited or
        /// deleted under it.
        /// </summary>
        public static Dictionary<String, Folder> dctRefreshFolder = new Dictionary<String, Folder>();
        #endregion

        #region lstAddContact,lstEditContact,lstDelContact
        /// <summary>
        /// Contact ids; an id in the delete list is kept out of the add and edit lists.
        /// </summary>
        public static List<String> lstAddContact = new List<String>();
        public static List<String> lstEditContact = new List<String>();
        public static List<String> lstDelContact = new List<String>();
        #endregion
        #region lstAddAutoFilter,lstEditAutoFilter,lstDelAutoFilter
        /// <summary>
        /// Filled from ADDREPORT, EDITREPORT and DELREPORT rows.
        /// </summary>
        public static List<String> lstAddAutoFilter = new List<String>();
        public static List<String> lstEditAutoFilter = new List<String>();
        public static List<String> lstDelAutoFilter = new List<String>();
        #endregion

        #region lstEditShelf,lstDelShelf
        public static List<String> lstEditShelf = new List<String>();
        public static List<String> lstDelShelf = new List<String>();
        #endregion
        #region dctAddShelf
        /// <summary>
        /// Shelf id to the integer parsed from the row's second column; shelves here are skipped by
        /// every per-shelf binder and spacer operation.
        /// </summary>
        public static Dictionary<String, Int32> dctAddShelf = new Dictionary<String, Int32>();
        #endregion
        #region dctShelfChange
        public static Dictionary<String, Int32> dctShelfChange = new Dictionary<String, Int32>();
        #endregion
        #region dctShelf

        /// <summary>
        /// Shelf id to the binder, spacer and move changes on that shelf, created on first use.
        /// </summary>
        public static Dictionary<String, ShelfR> dctShelf = new Dictionary<String, ShelfR>();
        #endregion

        #region lstDelTab
        /// <summary>
        /// Ids from DELBINDER, DELFOLDER and DELREPORT rows; CheckHistory appends to it but does
        /// not clear it.
        /// </summary>
        public static List<String> lstDelTab = new List<String>();
        #endregion

        public frmMainForm2 frmMainForm;

        /// <summary>
        /// Set when group rights change or the current user is added to or removed from a group;
        /// makes CheckHistory reload rights and Refresh re-enable binders.
        /// </summary>
        private Boolean bLoadRight;
        /// <summary>
        /// Set by CheckHistory to choose which form sections Refresh reloads.
        /// </summary>
        private Boolean bBinder, bFolder, bReport, bShelf, bType, bContact;

        /// <summary>
        /// Server time read at the start of the last CheckHistory; Refresh stores it as the new
        /// load time of the tree and the grids.
        /// </summary>
        private DateTime dtRefreshTime;

        #endregion

        #region Constructor
        public Refresher(frmMainForm2 frmMainForm)
        {
            this.frmMainForm = frmMainForm;
        }
        #endregion
        #region bDeleteDoc
        /// <summary>
        /// Answers from the collections built by the last CheckHistory call.
        /// </summary>
        public static Boolean IsDocDelete(String sDocId)
        {
            if (lstDelDocument.Contains(sDocId))
            {
                return true;
            }
            return false;
        }
        #endregion
        public static Boolean IsEditDoc(String sDocId)
        {
            if (dctEditDoc.ContainsKey(sDocId))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Throws KeyNotFoundException when the document has no recorded edit, so call IsEditDoc
        /// first.
        /// </summary>
        public static String GetEditDocBinder(String sDocId)
        {
            return dctEditDoc[sDocId];
        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal, e.g. a'b becomes a''b; null
        /// gives an empty string.
        /// </summary>
        private static String EscapeSql(String sValue)
        {
            return sValue == null ? String.Empty : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Writes the server's current time into LOGGED_TIME of the current login's LOGGED_USERS
        /// row. One handle reads the time and a second runs the update.
        /// </summary>
        private static void UpdateLoggedTime()
        {
            DataBase dbH = new DataBase(DBName.sDBPath, DataBase.DataBaseType.DocumentThread);
            DataBase dbH2 = new DataBase(DBName.sDBPath, DataBase.DataBaseType.DocumentThread);
            DateTime dtDat = dbH.GetTime();
            // Parts are not zero-padded, so 9 h 5 min 3 s is written as 9:5:3.
            String sNow = dtDat.Year + "-" + dtDat.Month + "-" + dtDat.Day + " " + dtDat.Hour + ":" + dtDat.Minute + ":" + dtDat.Second;
            dbH2.UpdateTable("LOGGED_USERS", "LOGGED_TIME", sNow, "LOGIN='" + EscapeSql(UserData.sUserLogin) + "'");
            dbH.Dispose();
            dbH = null;
            dbH2.Dispose();
            dbH2 = null;
        }

        /// <summary>
        /// Refresh does nothing further when CheckHistory finds no newer rows; the load times then
        /// stay unchanged and the same window is queried again on the next call.
        /// </summary>
        public void Refresh()
        {
            UpdateLoggedTime();

            if (!CheckHistory(MinTime()))
            {
                return;
            }

            if (bShelf)
            {
                frmMainForm.RefreshShelf();
            }
            if (bBinder)
            {
                frmMainForm.RefreshBinder();
            }
            // Binders are reloaded anyway when bBinder is set, so this only re-applies enabled
            // state after a rights change.
            if ((bLoadRight) && (!bBinder))
            {
                frmMainForm.SetBinderEnabled();
            }
            if (bFolder)
            {
                frmMainForm.RefreshFolders();
            }
            if (bReport)
            {
                frmMainForm.RefreshAutoFilter();
            }
            if (bType)
            {
                frmMainForm.LoadType();
            }
            if (bContact)
            {
                frmMainForm.RefreshContact();
            }
            // Moving every load time up to the captured server time makes the next MinTime start
            // from this point.
            frmMainForm2.sLoadTreeTime = dtRefreshTime.ToString();

            if (frmMainForm2.lstGrids.Count != 0)
            {
                for (int i = 0; i < frmMainForm2.lstGrids.Count; i++)
                {
                    frmMainForm2.lstGrids[i].Refresh();
                    frmMainForm2.lstGrids[i].sLoadTime = dtRefreshTime.ToString();
                }
            }
        }

        /// <summary>
        /// Fills the static collections and the UserData cache without refreshing the form or
        /// moving any load time.
        /// </summary>
        private void LoadDataToRefresh()
        {
            CheckHistory(MinTime());
        }

        /// <summary>
        /// Returns the earliest load time among all grids and the tree, starting from a far-future
        /// sentinel so any real time replaces it. Example: grids loaded at 10:05:00 and 10:07:00
        /// and the tree at 10:02:00 give 10:02:00. Each stored string must be at least 19
        /// characters, or Substring throws ArgumentOutOfRangeException.
        /// </summary>
        private String MinTime()
        {
            DateTime maxTime = DateTime.Parse("2200-01-01 10:00:00");
            for (int i = 0; i < frmMainForm2.lstGrids.Count; i++)
            {
                if (maxTime > DateTime.Parse(frmMainForm2.lstGrids[i].sLoadTime.Substring(0, 19)))
                {
                    maxTime = DateTime.Parse(frmMainForm2.lstGrids[i].sLoadTime.Substring(0, 19));
                }
            }
            if (maxTime > DateTime.Parse(frmMainForm2.sLoadTreeTime.Substring(0, 19)))
            {
                maxTime = DateTime.Parse(frmMainForm2.sLoadTreeTime.Substring(0, 19));
            }
            return maxTime.ToString();
        }

        /// <summary>
        /// Returns false when no newer history rows exist from other users. Otherwise it makes
        /// three passes over the same rows: structure changes (rights, shelves, contacts, binders,
        /// types, folders, reports), then documents, then folder membership and delete cascades.
        /// The order matters because the document pass checks binder rights reloaded after the
        /// first pass, and the cascades in the third pass remove documents the second pass recorded
        /// as added or edited.
        /// </summary>
        private Boolean CheckHistory(String sTime)
        {
            // Every collection except lstDelTab starts empty for each call, so the query helpers
            // only reflect the latest batch.
            dctAddDoc.Clear();
            dctEditDoc.Clear();
            lstDelDocument.Clear();
            dctRefreshFolder.Clear();
            lstAddAutoFilter.Clear();
            lstEditAutoFilter.Clear();
            lstDelAutoFilter.Clear();
            lstAddContact.Clear();
            lstEditContact.Clear();
            lstDelContact.Clear();
            dctAddShelf.Clear();
            lstDelShelf.Clear();
            lstEditShelf.Clear();
            dctShelf.Clear();

            String sOper, sId, sAdd;

            DataBase dbH = new DataBase(DBName.sDBPath, DataBase.DataBaseType.DocumentThread);
            // The time is taken before the select, so the next query starts no later than this
            // one's rows.
            SetRefreshTime(dbH.GetTime());
            // Newest rows first, and the current user's own changes are excluded. Column 0 is the
            // item id, column 1 its owner or extra value, column 2 the operation, and column 5
            // what a document belongs to.
            Int32 dataRows = dbH.SelectRows("*", "HISTORY", "OTIME > '" + EscapeSql(sTime) + "' AND USERNAME<>'" + EscapeSql(UserData.sUserLogin) + "' ORDER BY OTIME DESC");
            if (dataRows == 0)
            {
                dbH.Dispose();
                return false;
            }
            for (int i = 0; i < dbH.dtTable.Rows.Count; i++)
            {
                sOper = dbH.dtTable.Rows[i].ItemArray[2].ToString();
                sId = dbH.dtTable.Rows[i].ItemArray[0].ToString();
                sAdd = dbH.dtTable.Rows[i].ItemArray[1].ToString();

                // Group-wide right changes always count; membership changes count only when they
                // name the current user.
                if ((sOper == "GROUPRIGHTCHANGE") || 
                    ((sOper == "ADDUSERTOGROUP") && (sId == UserData.sUserLogin)) || 
                    ((sOper == "DELUSERFROMGROUP") && (sId == UserData.sUserLogin)))
                {
                    bLoadRight = true;
                }
                else if (sOper == "ADDSHELF")
                {
                    if (dctShelf.ContainsKey(sId))
                    {
                        dctShelf.Remove(sId);
                    }
                    bShelf = true;
                    if (lstEditShelf.Contains(sId))
                    {
                        lstEditShelf.Remove(sId);
                    }
                    if (!lstDelShelf.Contains(sId))
                    {
                        dctAddShelf.Add(sId, Int32.Parse(sAdd));
                    }
                }
                else if (sOper == "EDITSHELF")
                {
                    bShelf = true;
                    if (!lstDelShelf.Contains(sId))
                    {
                        lstEditShelf.Add(sId);
                    }
                }
                else if (sOper == "DELSHELF")
                {
                    bShelf = true;
                    lstDelShelf.Add(sId);
                }
                // contacts
                else if (sOper == "ADDCONTRAHENT")
                {
                    bContact = true;
                    if (lstEditContact.Contains(sId))
                    {
                        lstEditContact.Remove(sId);
                    }
                    if (!lstDelContact.Contains(sId))
                    {
                        lstAddContact.Add(sId);
                    }
                }
                else if (sOper == "DELCONTRAHENT")
                {
                    bContact = true;
                    lstDelContact.Add(sId);
                }
                else if (sOper == "EDITCONTRAHENT")
                {
                    bContact = true;
                    if (!lstDelContact.Contains(sId))
                    {
                        lstEditContact.Add(sId);
                    }
                }

                else if ((sOper == "REPLACEITEMS") || (sOper == "CHANGE_POSITION"))
                {
                    if (!dctAddShelf.ContainsKey(sId))
                    {
                        bBinder = true;
                        if (!dctShelf.ContainsKey(sId))
                        {
                            dctShelf.Add(sId, new ShelfR(new List<String>(), new List<String>(), new List<String>(), new List<String>(), new List<String>()));
                        }
                        dctShelf[sId].bMove = true;
                    }
                }
                else if (sOper == "ADD_BINDER_TO_SHELF")
                {
                    if (!dctAddShelf.ContainsKey(sAdd))
                    {
                        bBinder = true;
                        if (!dctShelf.ContainsKey(sAdd))
                        {
                            dctShelf.Add(sAdd, new ShelfR(new List<String>(), new List<String>(), new List<String>(), new List<String>(), new List<String>()));
                        }
                        // A newer removal of the binder wins over this older addition, and a newer
                        // edit is folded into the addition.
                        if (!dctShelf[sAdd].lstDelBinder.Contains(sId))
                        {
                            dctShelf[sAdd].lstAddBinder.Add(sId);
                        }
                        if (dctShelf[sAdd].lstEditBinder.Contains(sId))
                        {
                            dctShelf[sAdd].lstEditBinder.Remove(sId);
                        }
                    }
                }
                else if (sOper == "REMOVE_BINDER_FROM_SHELF")
                {
                    if (!dctAddShelf.ContainsKey(sAdd))
                    {
                        bBinder = true;
                        if (!dctShelf.ContainsKey(sAdd))
                        {
                            dctShelf.Add(sAdd, new ShelfR(new List<String>(), new List<String>(), new List<String>(), new List<String>(), new List<String>()));
                        }
                        dctShelf[sAdd].lstDelBinder.Add(sId);
                    }
                }
                else if (sOper == "ADD_SPACER")
                {
                    if (!dctAddShelf.ContainsKey(sAdd))
                    {
                        bBinder = true;
                        if (!dctShelf.ContainsKey(sAdd))
                        {
                            dctShelf.Add(sAdd, new ShelfR(new List<String>(), new List<String>(), new List<String>(), new List<String>(), new List<String>()));
                        }
                        dctShelf[sAdd].lstAddSpacer.Add(sId);
                    }
                }
                else if (sOper == "DEL_SPACER")
                {
                    if (!dctAddShelf.ContainsKey(sAdd))
                    {
                        bBinder = true;
                        if (!dctShelf.ContainsKey(sAdd))
                        {
                            dctShelf.Add(sAdd, new ShelfR(new List<String>(), new List<String>(), new List<String>(), new List<String>(), new List<String>()));
                        }
                        dctShelf[sAdd].lstDelSpacer.Add(sId);
                    }
                }
                else if (sOper == "ADDBINDER")
                {
                    if (!dctAddShelf.ContainsKey(sAdd))
                    {
                        bBinder = true;
                        if (!dctShelf.ContainsKey(sAdd))
                        {
                            dctShelf.Add(sAdd, new ShelfR(new List<String>(), new List<String>(), new List<String>(), new List<String>(), new List<String>()));
                        }
                        if (!dctShelf[sAdd].lstDelBinder.Contains(sId))
                        {
                            dctShelf[sAdd].lstAddBinder.Add(sId);
                        }
                        if (dctShelf[sAdd].lstEditBinder.Contains(sId))
                        {
                            dctShelf[sAdd].lstEditBinder.Remove(sId);
                        }
                    }
                }
                else if (sOper == "EDITBINDER")
                {
                    if (!dctAddShelf.ContainsKey(sAdd))
                    {
                        bBinder = true;
                        if (!dctShelf.ContainsKey(sAdd))
                        {
                            dctShelf.Add(sAdd, new ShelfR(new List<String>(), new List<String>(), new List<String>(), new List<String>(), new List<String>()));
                        }
                        // Only the newest state counts: a binder already deleted, edited or added
                        // in a newer row is not recorded again as edited.
                        if ((!dctShelf[sAdd].lstDelBinder.Contains(sId)) &&
                            (!dctShelf[sAdd].lstEditBinder.Contains(sId)) &&
                            (!dctShelf[sAdd].lstAddBinder.Contains(sId)))
                        {
                            dctShelf[sAdd].lstEditBinder.Add(sId);
                        }
                    }
                }
                else if ((sOper == "ADDTYPE") || (sOper == "DELTYPE"))
                {
                    bType = true;
                }
                else if (sOper == "DELBINDER")
                {
                    // Besides the shelf entry, the binder's documents are removed in the third
                    // pass.
                    if (!dctAddShelf.ContainsKey(sAdd))
                    {
                        bBinder = true;
                        lstDelTab.Add(sId);
                        if (!dctShelf.ContainsKey(sAdd))
                        {
                            dctShelf.Add(sAdd, new ShelfR(new List<String>(), new List<String>(), new List<String>(), new List<String>(), new List<String>()));
                        }
                        dctShelf[sAdd].lstDelBinder.Add(sId);
                    }
                }
                else if (sOper == "ADDFOLDER")
                {
                    bFolder = true;
                    // The second column is the parent folder; the child is registered in UserData
                    // unless a newer delete of it was seen.
                    if (!dctRefreshFolder.ContainsKey(sAdd))
                    {
                        dctRefreshFolder.Add(sAdd, new Folder(new List<String>(), new List<String>(), new List<String>()));
                    }
                    if (!dctRefreshFolder[sAdd].lstDeleteChildFolder.Contains(sId))
                    {
                        UserData.AddFolder(sId);
                        dctRefreshFolder[sAdd].lstAddedChildFolder.Add(sId);
                        if (dctRefreshFolder[sAdd].lstEditChildFolder.Contains(sId))
                        {
                            dctRefreshFolder[sAdd].lstEditChildFolder.Remove(sId);
                        }
                    }
                }
                else if (sOper == "EDITFOLDER")
                {
                    bFolder = true;
                    if (!dctRefreshFolder.ContainsKey(sAdd))
                    {
                        dctRefreshFolder.Add(sAdd, new Folder(new List<String>(), new List<String>(), new List<String>()));
                    }
                    // Same rule as for binders: an edit is recorded only if no newer delete, edit
                    // or add of the folder exists.
                    if ((!dctRefreshFolder[sAdd].lstDeleteChildFolder.Contains(sId)) &&
                        (!dctRefreshFolder[sAdd].lstEditChildFolder.Contains(sId)) &&
                        (!dctRefreshFolder[sAdd].lstAddedChildFolder.Contains(sId)))
                    {
                        dctRefreshFolder[sAdd].lstEditChildFolder.Add(sId);
                    }
                }
                else if (sOper == "DELFOLDER")
                {
                    bFolder = true;
                    lstDelTab.Add(sId);
                    // The folder is dropped from UserData at once, while its documents are handled
                    // by their own history rows.
                    UserData.DelFolder(sId);
                    if (!dctRefreshFolder.ContainsKey(sAdd))
                    {
                        dctRefreshFolder.Add(sAdd, new Folder(new List<String>(), new List<String>(), new List<String>()));
                    }
                    dctRefreshFolder[sAdd].lstDeleteChildFolder.Add(sId);
                }
                else if (sOper == "ADDREPORT")
                {
                    bReport = true;
                    if (lstEditAutoFilter.Contains(sId))
                    {
                        lstEditAutoFilter.Remove(sId);
                    }
                    // An added report stays out of the add list when a newer delete of it was
                    // seen, and any newer edit is folded into the addition.
                    if (!lstDelAutoFilter.Contains(sId))
                    {
                        lstAddAutoFilter.Add(sId);
                    }
                }
                else if (sOper == "DELREPORT")
                {
                    bReport = true;
                    lstDelTab.Add(sId);
                    lstDelAutoFilter.Add(sId);
                }
                else if (sOper == "EDITREPORT")
                {
                    bReport = true;
                    if ((!lstDelAutoFilter.Contains(sId)) &&
                        (!lstEditAutoFilter.Contains(sId)) &&
                        (!lstAddAutoFilter.Contains(sId)))
                    {
                        lstEditAutoFilter.Add(sId);
                    }
                }
            }
            // Rights are reloaded here, before the document pass, because ADDDOC rows are accepted
            // only when dctUserRight holds the row's binder.
            if (bLoadRight)
            {
                UserData.LoadUserRight();
                UserData.LoadDocRight();
                UserData.UpdateDctDocRight();
                UserData.LoadFolders();
            }
            // Second pass over the same rows, handling only ADDDOC, DELDOC and EDITDOC.
            for (int i = 0; i < dbH.dtTable.Rows.Count; i++)
            {
                sOper = dbH.dtTable.Rows[i].ItemArray[2].ToString();
                sId = dbH.dtTable.Rows[i].ItemArray[0].ToString();
                sAdd = dbH.dtTable.Rows[i].ItemArray[1].ToString();
                String sBelongsTo = dbH.dtTable.Rows[i].ItemArray[5].ToString();
                if (sOper == "ADDDOC")
                {
                    // Skipped when a newer delete exists or the user has no right to the binder.
                    // If a newer edit is recorded, its binder replaces this row's: with EDITDOC d1
                    // to B2 newer than ADDDOC d1 to B1, dctAddDoc gets d1 to B2 and d1 leaves
                    // dctEditDoc.
                    if ((!lstDelDocument.Contains(sId)) && (UserData.dctUserRight.ContainsKey(sAdd)))
                    {
                        if (dctEditDoc.ContainsKey(sId))
                        {
                            if (!dctAddDoc.ContainsKey(sId))
                            {
                                dctAddDoc.Add(sId, dctEditDoc[sId]);
                            }
                            UserData.AddDoc(sId, dctEditDoc[sId], sBelongsTo);
                            dctEditDoc.Remove(sId);
                        }
                        else
                        {
                            // A repeated ADDDOC for the same document replaces the recorded binder
                            // with this row's value.
                            if (dctAddDoc.ContainsKey(sId))
                            {
                                dctAddDoc[sId] = sAdd;
                            }
                            else
                            {
                                dctAddDoc.Add(sId, sAdd);
                            }
                            UserData.AddDoc(sId, sAdd, sBelongsTo);
                        }
                    }
                }
                else if (sOper == "DELDOC")
                {
                    lstDelDocument.Add(sId);
                    UserData.DelDoc(sId);
                }
                else if ((sOper == "EDITDOC") && (!lstDelDocument.Contains(sId)) && (!dctEditDoc.ContainsKey(sId)))
                {
                    dctEditDoc.Add(sId, sAdd);
                    UserData.AddDoc(sId, sAdd, sBelongsTo);
                }
            }

            // Third pass; it runs after the document pass so its cascades override adds and edits
            // recorded there.
            for (int i = 0; i < dbH.dtTable.Rows.Count; i++)
            {
                sOper = dbH.dtTable.Rows[i].ItemArray[2].ToString();
                sId = dbH.dtTable.Rows[i].ItemArray[0].ToString();
                sAdd = dbH.dtTable.Rows[i].ItemArray[1].ToString();
                if (sOper == "ADDDOCTOFOLDER")
                {
                    UserData.AddDocToFolder(sId, sAdd);
                    bFolder = true;
                }
                else if (sOper == "DELDOCFROMFOLDER")
                {
                    UserData.DeleteDocFromFolder(sId, sAdd);
                    bFolder = true;
                }
                else if (sOper == "DELBINDER")
                {
                    // Every cached document in the deleted binder is marked deleted and removed
                    // from the add and edit maps; UserData.DelDoc is called only after this scan
                    // has finished.
                    foreach (KeyValuePair<String, Document> keyValue in UserData.dctDocRight)
                    {
                        if (keyValue.Value.sBinder == sId)
                        {
                            lstDelDocument.Add(keyValue.Key);
                            if (dctEditDoc.ContainsKey(keyValue.Key))
                            {
                                dctEditDoc.Remove(keyValue.Key);
                            }
                            if (dctAddDoc.ContainsKey(keyValue.Key))
                            {
                                dctAddDoc.Remove(keyValue.Key);
                            }
                        }
                    }
                    // Walks the whole delete list, including ids from earlier rows, and deletes
                    // only documents UserData still holds.
                    foreach (String sDocId in lstDelDocument)
                    {
                        if (UserData.CheckDocExist(sDocId))
                        {
                            UserData.DelDoc(sDocId);
                        }
                    }
                }
                else if (sOper == "DELTYPE")
                {
                    // Same cascade as for a binder, matching documents by their type.
                    foreach (KeyValuePair<String, Document> keyValue2 in UserData.dctDocRight)
                    {
                        if (keyValue2.Value.sType == sId)
                        {
                            lstDelDocument.Add(keyValue2.Key);
                            if (dctEditDoc.ContainsKey(keyValue2.Key))
                            {
                                dctEditDoc.Remove(keyValue2.Key);
                            }
                            if (dctAddDoc.ContainsKey(keyValue2.Key))
                            {
                                dctAddDoc.Remove(keyValue2.Key);
                            }
                        }
                    }
                    foreach (String sDocId in lstDelDocument)
                    {
                        if (UserData.CheckDocExist(sDocId))
                        {
                            UserData.DelDoc(sDocId);
                        }
                    }
                }
            }

            // dbH is disposed here and on the early return for an empty history.
            dbH.Dispose();
            return true;
        }

        /// <summary>
        /// Kept apart so the capture is a single step inside CheckHistory.
        /// </summary>
        private void SetRefreshTime(DateTime dt)
        {
            dtRefreshTime = dt;
        }
    }
    /// <summary>
    /// Child folder changes under one parent folder, filled by the ADDFOLDER, EDITFOLDER and
    /// DELFOLDER rows in CheckHistory.
    /// </summary>
    class Folder
    {
        public List<String> lstAddedChildFolder;
        public List<String> lstEditChildFolder;
        public List<String> lstDeleteChildFolder;

        public Folder(List<String> lstAdded, List<String> lstEdit, List<String> lstDelete)
        {
            lstAddedChildFolder = lstAdded;
            lstEditChildFolder = lstEdit;
            lstDeleteChildFolder = lstDelete;
        }
    }
    /// <summary>
    /// Pending changes for one shelf: binders and spacers added, edited or removed, plus bMove, set
    /// by REPLACEITEMS or CHANGE_POSITION rows. The lists are stored as passed in and not copied.
    /// </summary>
    class ShelfR
    {
        public List<String> lstAddBinder, lstAddSpacer, lstEditBinder, lstDelBinder, lstDelSpacer;
        public Boolean bMove;

        public ShelfR(List<String> lstAddBinder, List<String> lstAddSpacer, List<String> lstEditBinder, List<String> lstDelBinder, List<String> lstDelSpacer)
        {
            this.lstAddBinder = lstAddBinder;
            this.lstAddSpacer = lstAddSpacer;
            this.lstEditBinder = lstEditBinder;
            this.lstDelBinder = lstDelBinder;
            this.lstDelSpacer = lstDelSpacer;
        }
    }
}
