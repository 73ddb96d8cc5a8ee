/*
 * A dialog that adds a new binder to a shelf or edits an existing one, letting the user pick one
 * of twelve coloured segment images, optionally type a display name, and set each user group's
 * access level in a grid. The caller sets the public fields (bEdit, sName, sIconName, sUserName,
 * bNoNameBox) before showing the form, because Load reads them to fill the grid and mark the
 * current image. Clicking a segment panel enlarges it, and the grid handlers keep one check per
 * row. On Accept, an edit updates the BINDERS row and an add inserts one; then PERMISSION rows are
 * written from the checked cells, and history entries are recorded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Text;
using System.Drawing.Imaging;

using renlevik;

namespace renlevik
{
    public partial class AddFolderAdmin : Form
    {
        public string ICONS_PATH;
        /// <summary>
        /// Internal binder name used as the NAME key in BINDERS; on add, Accept replaces it with a
        /// generated "BINDERS_ITEM" + id.
        /// </summary>
        public string sName;
        /// <summary>
        /// Copy of the internal name used as FOL_BIND_ID in PERMISSION; Load copies sName here, and
        /// Accept overwrites it with the generated name on add.
        /// </summary>
        public string sNameFixed;
        /// <summary>
        /// Accept stores the selected panel's image tag here, for example segRed, and Load compares
        /// it with the panel tags to mark the current choice on edit.
        /// </summary>
        public string sIconName;                //nazwa ikony binder-a wraz z rozszerzeniem
        public int iImageIndex;                //indeks w ImageListViewDoc

        public List<FileInfo> filNewIcons;      //lista nowych ikon, które maja być wczytane do folderu icons przy operacji dodania binderu
        /// <summary>
        /// Read only in Load, so it must be set before the form is shown; true hides the name label
        /// and text box.
        /// </summary>
        public bool bNoNameBox;                 //okreslenie tego, czy ma być dostepne miejsce do wprowadzenia nazwy

        public string ELEMENTS_TYPE;           //typ elementu, dla tabeli PERMISSION
        public string sID;                    //ID elementu

        /// <summary>
        /// Switches Accept between updating and inserting, and switches LoadUserGroup between
        /// loading stored levels and defaulting every group to column 3.
        /// </summary>
        public bool bEdit;
        public string sParentFolder;            //odpowiedn ik bazy danych

        /// <summary>
        /// Preloaded into the name box on Load and read back from it on Accept, where it becomes
        /// the USERNAME of the binder row.
        /// </summary>
        public string sUserName = "";

        Font fontForm;

        int iRowSelect = 0;
        /// <summary>
        /// Filled by LoadUserGroup only on edit; Accept uses it to decide between deleting,
        /// updating or inserting a group's PERMISSION row.
        /// </summary>
        List<string> lstGroupWithRight;             //lista z grupami, które maja ustawianie uprawnienia dla danego binderu
        /// <summary>
        /// On add, binders and PRZEKLADKI rows on the same shelf at this position or later are
        /// shifted up by one before the new row takes it.
        /// </summary>
        int iBinderPosition;                        //pozycja binderu, do dodania
        /// <summary>
        /// Supplies sShelfID for the shift queries, the new BINDERS row and the history entries.
        /// </summary>
        VerticalLabel vlBinderSelected;             //binder wybrany [dodanie binder-a do    Gora      binder]
        /// <summary>
        /// The currently enlarged segment panel; it stays null until a panel is clicked or matched
        /// on Load, and Accept then falls back to segRed.
        /// </summary>
        Panel panelSegSelected;

        /// <summary>
        /// Kept as fields so the header click handler can read and reset each column's CheckAll
        /// state.
        /// </summary>
        DGVColumnHeaderText dgvColumnHeader1;
        DGVColumnHeaderText dgvColumnHeader2;
        DGVColumnHeaderText dgvColumnHeader3;
        DGVColumnHeaderText dgvColumnHeader4;


        /// <summary>
        /// The binder passed in provides the shelf, and iBinderPosition is where an added binder
        /// will be placed.
        /// </summary>
        public AddFolderAdmin(VerticalLabel vlBinder, int iBinderPosition)
        {
            InitializeComponent();

            // In right-to-left mode the title labels, name box and buttons are moved to mirrored
            // positions by hand. Cancel is undocked and placed at the left, and Accept is placed
            // just after it, since Cancel is 152 pixels wide.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                RightToLeft = RightToLeft.Yes;
                this.RightToLeftLayout = true;

                lblChooseIcon.Location = new Point(445, 4);
                lName.Location = new Point(650, 34);
                tbName.Location = new Point(470, 32);

                lblAccess.Location = new Point(375, 4);

                dgvGroup.RightToLeft = RightToLeft.Yes;

                bwsCancel.Location = new Point(0, 0);
                bwsCancel.Dock = System.Windows.Forms.DockStyle.None;

                bwsAccept.Location = new Point(152, 0);
            }

            vlBinderSelected = vlBinder;
            this.iBinderPosition = iBinderPosition;

            //****************************   Columns Header     ************************************************
            dgvColumnHeader1 = new DGVColumnHeaderText();
            // Columns 1–3 get custom header cells with localized text and tooltips; HeaderText is
            // cleared so only the custom cell's own text appears.
            dgvColumnHeader1.sText = DataLang.SelectLang("AddFolderAdmin", "NoAccess");
            dgvColumnHeader1.iDistance = 5;
            dgvColumnHeader1.ToolTipText = DataLang.SelectLang("AddFolderAdmin", "NoAccessToolTip");
            this.dgvGroup.Columns[1].HeaderCell = dgvColumnHeader1;
            this.dgvGroup.Columns[1].HeaderText = "";
           
            // The header cell's DataGridView is reached only after the cell has been assigned to a
            // column of dgvGroup; doing this before the assignment would leave it without a grid.
            this.dgvColumnHeader1.DataGridView.AllowUserToResizeColumns = false;

            dgvColumnHeader2 = new DGVColumnHeaderText();
            dgvColumnHeader2.sText = DataLang.SelectLang("AddFolderAdmin", "ReadDoc");
            dgvColumnHeader2.iDistance = 5;
            dgvColumnHeader2.ToolTipText = DataLang.SelectLang("AddFolderAdmin", "ReadDocToolTip");
            this.dgvGroup.Columns[2].HeaderCell = dgvColumnHeader2;
            this.dgvGroup.Columns[2].HeaderText = "";
            this.dgvColumnHeader2.DataGridView.AllowUserToResizeColumns = false;

            dgvColumnHeader3 = new DGVColumnHeaderText();
            dgvColumnHeader3.sText = DataLang.SelectLang("AddFolderAdmin", "DelDoc");
            dgvColumnHeader3.iDistance = 5;
            dgvColumnHeader3.ToolTipText = DataLang.SelectLang("AddFolderAdmin", "DelDocToolTip");
            this.dgvGroup.Columns[3].HeaderCell = dgvColumnHeader3;
            this.dgvGroup.Columns[3].HeaderText = "";
            this.dgvColumnHeader3.DataGridView.AllowUserToResizeColumns = false;
            //******************************************************************************************************

            //**************************** Delcaration of Segment tags ********************************************
            this.label2.BackgroundImage.Tag = "segBla";
            // Each panel's image gets a tag naming its colour; Accept saves that tag as ICONFILE
            // and Load matches it when editing, so these strings must stay in step with stored
            // values.
            this.label1.BackgroundImage.Tag = "segNav";
            this.label3.BackgroundImage.Tag = "segGray";
            this.label4.BackgroundImage.Tag = "segGre";
            this.label5.BackgroundImage.Tag = "segBlu";
            this.label6.BackgroundImage.Tag = "segVio";
            this.label7.BackgroundImage.Tag = "segPin";
            this.label8.BackgroundImage.Tag = "segRed";
            this.label9.BackgroundImage.Tag = "segOra";
            this.label10.BackgroundImage.Tag = "segYel";
            this.label11.BackgroundImage.Tag = "segWhi";
            this.labelSeg.BackgroundImage.Tag = "segLgr";
            //******************************************************************************************************
        }

        /// <summary>
        /// Doubles single quotes so a value can be placed inside a quoted SQL literal, for example
        /// a'b becomes a''b; null is passed through unchanged.
        /// </summary>
        private static string EscapeSql(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Replaces designer texts with localized strings from the "AddFolderAdmin" section; the
        /// button captions get two leading spaces to keep the text clear of the image.
        /// </summary>
        private void LoadLang()
        {
            this.Text = DataLang.SelectLang("AddFolderAdmin", "AddFolderAdmin");
            lName.Text = DataLang.SelectLang("AddFolderAdmin", "lName");
            bwsAccept.Text = "  " + DataLang.SelectLang("AddFolderAdmin", "bwsAccept");
            bwsCancel.Text = "  " + DataLang.SelectLang("AddFolderAdmin", "bwsCancel");
            lblChooseIcon.Text = DataLang.SelectLang("AddFolderAdmin", "tlbNameAndIcon");

            lblAccess.Text = DataLang.SelectLang("AddFolderAdmin", "tlbAccess");
            lblNoAccess.Text = DataLang.SelectLang("AddFolderAdmin", "lblNoAccess");
            lblNoAccessContent.Text= DataLang.SelectLang("AddFolderAdmin", "lblNoAccessContent");
            lblAddEditDoc.Text = DataLang.SelectLang("AddFolderAdmin", "lblReadDoc");
            lblAddEditDocContent.Text = DataLang.SelectLang("AddFolderAdmin", "lblReadDocContent");
            lblDelDoc.Text = DataLang.SelectLang("AddFolderAdmin", "lblDelDoc");
            lblDelDocContent.Text= DataLang.SelectLang("AddFolderAdmin", "lblDelDocContent");
        }

        /// <summary>
        /// Saves the binder and its permissions, then closes with OK. Every SQL literal built here
        /// goes through EscapeSql.
        /// </summary>
        private void bwsAccept_Click(object sender, EventArgs e)
        {
            // On edit this connection is disposed right after the update; on add it carries the ID
            // query, the position shift and the inserts.
            DataBase dbLocal = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            sUserName = tbName.Text;
            // If no panel was selected, or the selected one has no tag, the icon defaults to
            // segRed.
            if (panelSegSelected != null && panelSegSelected.BackgroundImage.Tag != null)
            {
                sIconName = panelSegSelected.BackgroundImage.Tag.ToString();
            }
            else
            {
                sIconName = "segRed";
            }


            if (bEdit)
            {
                // Only USERNAME and ICONFILE change on edit; the row is found by the internal
                // name, so the binder keeps its ID and position.
                dbLocal.UpdateTable("BINDERS", new string[] { "USERNAME", "ICONFILE" }, new string[] { sUserName, sIconName }, "NAME='" + EscapeSql(sName) + "'");
                OperationHistory.AddToHistoryTable(sName, vlBinderSelected.sShelfID, "EDITBINDER", dbLocal.GetTime().ToString());

                dbLocal.Dispose();
                dbLocal = null;
            }

            //**************************  Dodawanie    ************************************
            if (!bEdit)
            {
                string strBIND_ID;
                int iBIND_ID;
                string sC;

                //**************  Gettin last BINDER ID  ****************
                sC = "";
                // The new ID is the largest existing ID plus one, for example MAX(ID) 7 gives 8
                // and name BINDERS_ITEM8; with an empty table sC is "1", so the first ID is 2.
                if (dbLocal.SelectRows("*", "BINDERS") > 0)
                {
                    if (dbLocal.SelectRows("MAX(ID)", "BINDERS") > 0)
                    {
                        sC = dbLocal.dtTable.Rows[0].ItemArray[0].ToString();
                    }
                    else
                    {
                        sC = "1";
                    }
                }
                else
                {
                    sC = "1";
                }

                //****************  Inserting new Binder to BINDERS list   ********************************
                iBIND_ID = Convert.ToInt32(sC) + 1;
                strBIND_ID = iBIND_ID.ToString();

                // sNameFixed must follow the generated name because the permission writes below
                // key on it, not on sName.
                sName = "BINDERS_ITEM" + strBIND_ID;
                sNameFixed = sName;
                
                //********************** Aktulizowanie binderów - rozsuwanie ***********************************
                dbLocal.ExecQuery("UPDATE BINDERS SET POSITION_S = POSITION_S + 1 WHERE POSITION_S > " + (iBinderPosition - 1)
                                                                                    + " AND SHELF_ID = '" + EscapeSql(vlBinderSelected.sShelfID) + "'");
                // Together with the BINDERS update, this moves every item on the shelf whose
                // position is at least iBinderPosition; for example, inserting at 3 turns
                // positions 3 and 4 into 4 and 5, so the new binder can take 3.
                dbLocal.ExecQuery("UPDATE PRZEKLADKI SET POSITION_S = POSITION_S + 1 WHERE POSITION_S > " + (iBinderPosition - 1)
                                                                                    + " AND SHELF_ID = '" + EscapeSql(vlBinderSelected.sShelfID) + "'");
                //**********************************************************************************************
                dbLocal.InsertRow("BINDERS", new string[] { "ID", "NAME", "ICONFILE", "USERNAME", "SHELF_ID", "POSITION_S", "ELEM_TYPE" }, new string[] { strBIND_ID, sName, sIconName, sUserName, vlBinderSelected.sShelfID, iBinderPosition.ToString(), "B" });
                
                // Recorded under the generated internal name and the shelf of the binder passed
                // in.
                OperationHistory.AddToHistoryTable("BINDERS_ITEM" + strBIND_ID, vlBinderSelected.sShelfID, "ADDBINDER", dbLocal.GetTime().ToString());
                //****************  Granting rights to new Binder   ********************************
                dbLocal.InsertRow("PERMISSION", new string[] { "FOL_BIND_ID", "GROUP_ID", "ACCESSLEVEL", "USERNAME", "ELEMENT_TYPE" }, new string[] { sNameFixed, "admingroup", "2", tbName.Text, "BINDERS" });

                // admingroup is left out of the grid by LoadUserGroup, so its level-2 row is
                // written just above instead of by the loop below.
                UserData.AddBinder(sName);

                //****************  Adding Binder/Folder type of field to database  *************************
                InsertToTypeField(sName);

                iBinderPosition++;
            }
            //**********************************************************************************************


            //*******************   Granting rights to new or Editing existed Binder    ************************************
            DataBase dbCheck = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // Second connection used for the permission rows and their history entries.
            string sGROUP_ID;       //ID grupy, z którą edytowane beda uprawnienia
            // On add, the loop runs only when no BINDERS row has a USERNAME equal to the generated
            // internal name; on edit it always runs.
            if (dbCheck.SelectRows("USERNAME", "BINDERS", "USERNAME='" + EscapeSql(sName) + "'") == 0 || bEdit)
            {
                // Walks every group row and the three check columns; column 0 holds the group name
                // and is skipped.
                for (int rowC = 0; rowC < dgvGroup.Rows.Count; rowC++)
                {
                    for (int colC = 1; colC < dgvGroup.Columns.Count; colC++)
                    {
                        // A checked cell holds the boolean true, whose string form is "True";
                        // unchecked and never-set cells are skipped.
                        if (dgvGroup.Rows[rowC].Cells[colC].Value != null && dgvGroup.Rows[rowC].Cells[colC].Value.ToString() == "True")
                        {
                            sGROUP_ID = dgvGroup.Rows[rowC].Cells[0].Value.ToString();

                            // On edit the action depends on whether the group already had a row
                            // for this binder, as recorded in lstGroupWithRight by LoadUserGroup.
                            if (bEdit)
                            {
                                // No access for a group that had rights removes its row; no access
                                // for a group without a row writes nothing.
                                if (colC == 1 && lstGroupWithRight.Contains(dgvGroup.Rows[rowC].Cells[0].Value.ToString())) //usunięcie z PERMISSION tej grupy
                                {
                                    dbCheck.DeleteRows("PERMISSION", "GROUP_ID='" + EscapeSql(sGROUP_ID) + "' AND FOL_BIND_ID='" + EscapeSql(sNameFixed) + "'");
                                }
                                else if (colC > 1 && lstGroupWithRight.Contains(sGROUP_ID))//update tej grupy
                                {
                                    // The level is the column index minus one, so column 2 stores
                                    // 1 and column 3 stores 2; LoadUserGroup reverses this by
                                    // checking column level + 1.
                                    dbCheck.UpdateTable("PERMISSION", "ACCESSLEVEL", (colC - 1).ToString(), "GROUP_ID='" + EscapeSql(sGROUP_ID) + "' AND FOL_BIND_ID='" + EscapeSql(sNameFixed) + "'");
                                }
                                else if (colC > 1)//dodanie tej grupy
                                {
                                    // A group that had no row and now has a level gets a new row.
                                    dbCheck.InsertRow("PERMISSION", new string[] { "FOL_BIND_ID", "GROUP_ID", "ACCESSLEVEL", "USERNAME", "ELEMENT_TYPE" }, new string[] { sNameFixed, sGROUP_ID, (colC - 1).ToString(), tbName.Text, "BINDERS" });
                                }
                            }
                            else
                            {
                                // A new binder has no rows yet, so no-access checks write nothing
                                // and only columns 2 and 3 insert.
                                if (colC >= 2)
                                    dbCheck.InsertRow("PERMISSION", new string[] { "FOL_BIND_ID", "GROUP_ID", "ACCESSLEVEL", "USERNAME", "ELEMENT_TYPE" }, new string[] { sNameFixed, sGROUP_ID, (colC - 1).ToString(), tbName.Text, "BINDERS" });
                            }

                            // One history entry is written per checked cell, including no-access
                            // checks, whether or not a row was changed.
                            OperationHistory.AddToHistoryTable(sGROUP_ID, "GROUPRIGHTCHANGE", dbCheck.GetTime().ToString());
                        }
                    }
                }      
            }
            //*******************************************************************************************************
            DialogResult = DialogResult.OK;
            // DialogResult is set before Close, so the caller sees OK.
            Close();
        }

        private void bwsCancel_Click(object sender, EventArgs e)
        {
            // Also wired to the form's CancelButton, so Escape ends the same way.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Runs after the caller has set the public fields. It fills texts, the name box and the
        /// grid, then marks the stored image on edit.
        /// </summary>
        private void AddFolderAdmin_Load(object sender, EventArgs e)
        {
            LoadLang();
            tbName.Text = sUserName;

            // Both lists are created here, so LoadUserGroup and Accept depend on Load having run
            // first.
            filNewIcons = new List<FileInfo>();
            lstGroupWithRight = new List<string>();

            if (bNoNameBox)
            {
                lName.Visible = false;
                tbName.Visible = false;
            }
          
            // Must be set before LoadUserGroup, whose PERMISSION queries use sNameFixed.
            sNameFixed = sName;
            LoadUserGroup();

            //********** Selecting right binder after edit ****************************
            if (bEdit)
            {
                // Every panel is checked; if more than one matched, the last match would remain in
                // panelSegSelected, while earlier ones would stay enlarged.
                Panel pnlSegment;
                for (int i = 0; i < flpBinderIcon.Controls.Count; i++)
                {
                    pnlSegment = (Panel)flpBinderIcon.Controls[i];
                    // The stored icon name is matched against the panel tag directly, or, for
                    // names longer than 7 characters, by taking everything after its first 7
                    // characters and prefixing "seg". If nothing matches, no panel is marked and
                    // Accept falls back to segRed.
                    if (pnlSegment.BackgroundImage.Tag.ToString() == sIconName
                        || (sIconName.Length > 7 && pnlSegment.BackgroundImage.Tag.ToString() == ("seg" + sIconName.Substring(7))))
                    {
                        // Same enlarged size and smaller top margin that SelectBinder uses to show
                        // the selected panel.
                        pnlSegment.Size = new Size(50, 145);
                        pnlSegment.Margin = new Padding(4, 5, 4, 0);
                        panelSegSelected = pnlSegment;
                    }
                }
            }
            //*************************************************************************
        }
 
        /// <summary>
        /// Writes six default field rows (ID, DATEIN, DATEADD, BINDER, CONTRAHENTID, DESCRIPTION)
        /// for the new element, ordered 1–6 in WAR, with type codes s, d, d, c, c, s, all visible
        /// and 100 wide.
        /// </summary>
        private void InsertToTypeField(string sElement)
        {
            DataBase dbLocal = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            string sTableTypeField ="";
            
            //**************  selecting database table depend on localization  *******************************
            if (DB.sDatabaseLocalization == "Local")
            {
                sTableTypeField = "TYPE_FIELD";
            }
            else if (DB.sDatabaseLocalization == "Remote")
            {
                sTableTypeField = "TYPE_FIELD_PATTERN";                
            }
            //************************************************************************************************

            //*******************   Inserting fields for binder or folder  ***************
            dbLocal.InsertRow(sTableTypeField,
                              new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" },
                              new string[] { "s", sElement, "ID", "True", "100", "DEFAULT", "0", "1", DataLang.SelectLang("DefaultFields", "ID") });

            dbLocal.InsertRow(sTableTypeField,
                              new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" },
                              new string[] { "d", sElement, "DATEIN", "True", "100", "DEFAULT", "0", "2", DataLang.SelectLang("DefaultFields", "DATEIN") });

            dbLocal.InsertRow(sTableTypeField,
                              new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" },
                              new string[] { "d", sElement, "DATEADD", "True", "100", "DEFAULT", "0", "3", DataLang.SelectLang("DefaultFields", "DATEADD") });

            dbLocal.InsertRow(sTableTypeField,
                              new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" },
                              new string[] { "c", sElement, "BINDER", "True", "100", "DEFAULT", "0", "4", DataLang.SelectLang("DefaultFields", "BINDER") });

            dbLocal.InsertRow(sTableTypeField,
                              new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" },
                              new string[] { "c", sElement, "CONTRAHENTID", "True", "100", "DEFAULT", "0", "5", DataLang.SelectLang("DefaultFields", "CONTRAHENTID") });

                dbLocal.InsertRow(sTableTypeField,
                              new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" },
                              new string[] { "s", sElement, "DESCRIPTION", "True", "100", "DEFAULT", "0", "6", DataLang.SelectLang("DefaultFields", "DESCRIPTION") });
            //****************************************************************************

            //*************  Adding field to remote database   *******************************
            if (DB.sDatabaseLocalization == "Remote")
            {
                DataBase dbLogin = new DataBase(DB.sServerName + ":" + DB.sDirectory +  "USERGROUP", DataBase.DataBaseType.UserGroup);
                dbLogin.SelectRows("LOGIN", "USERTABLE");
                foreach (DataRow dr in dbLogin.dtTable.Rows)
                {
                    dbLocal.InsertRow("TYPE_FIELD",
                                      new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                                      new string[] { "s", sElement, "ID", "True", "100", "DEFAULT", "0", "1", DataLang.SelectLang("DefaultFields", "ID"), dr[0].ToString() });

                    dbLocal.InsertRow("TYPE_FIELD",
                                      new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                                      new string[] { "d", sElement, "DATEIN", "True", "100", "DEFAULT", "0", "2", DataLang.SelectLang("DefaultFields", "DATEIN"), dr[0].ToString() });

                    dbLocal.InsertRow("TYPE_FIELD",
                                      new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN"  },
                                      new string[] { "d", sElement, "DATEADD", "True", "100", "DEFAULT", "0", "3", DataLang.SelectLang("DefaultFields", "DATEADD"), dr[0].ToString() });

                    dbLocal.InsertRow("TYPE_FIELD",
                                      new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                                      new string[] { "c", sElement, "BINDER", "True", "100", "DEFAULT", "0", "4", DataLang.SelectLang("DefaultFields", "BINDER"), dr[0].ToString() });

                    dbLocal.InsertRow("TYPE_FIELD",
                                      new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                                      new string[] { "c", sElement, "CONTRAHENTID", "True", "100", "DEFAULT", "0", "5", DataLang.SelectLang("DefaultFields", "CONTRAHENTID"), dr[0].ToString() });

                    dbLocal.InsertRow("TYPE_FIELD",
                                      new string[] { "FIELDTYPE", "NAME", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                                      new string[] { "s", sElement, "DESCRIPTION", "True", "100", "DEFAULT", "0", "6", DataLang.SelectLang("DefaultFields", "DESCRIPTION"), dr[0].ToString() });
                }
                dbLogin.Dispose();
                dbLogin = null;
            }
            //************************************************************************************
            dbLocal.Dispose();
            dbLocal = null;
        }

        /// <summary>
        /// Adds one grid row per group except admingroup and checks one column in it. On edit, a
        /// stored ACCESSLEVEL checks column level + 1 and records the group in lstGroupWithRight;
        /// groups without a row get column 1. On add, every group gets column 3.
        /// </summary>
        private void LoadUserGroup()
        {
            DataBase dbGroup = new DataBase(DB.sServerName + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);
            dbGroup.SelectRows("GROUP_NAME", "GROUPTABLE", "GROUP_NAME <>'admingroup'");

            DataBase dbDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            // The grid starts empty and users cannot add rows, so iRow always indexes the row just
            // added.
            int iRow = 0;
            // Assigned only on edit; on add it stays 0, so every group takes the default branch.
            int iResult = 0;
            foreach (DataRow dr in dbGroup.dtTable.Rows)
            {
                int iSelect;
                if (bEdit)
                {
                    iResult = dbDocument.SelectRows("ACCESSLEVEL", "PERMISSION", "GROUP_ID='" + EscapeSql(dr[0].ToString()) + "' AND FOL_BIND_ID='" + EscapeSql(sNameFixed) + "'");
                }
                if (iResult > 0)    //ma juz ustawione uprawnienia ==> wyciaganie jego LVL
                {
                    // Only the first returned row is read; for example, a stored level of 1 checks
                    // column 2.
                    iSelect = Int32.Parse(dbDocument.dtTable.Rows[0].ItemArray[0].ToString());
                    lstGroupWithRight.Add(dr[0].ToString());
                    this.dgvGroup.Rows.Add(dr[0].ToString());
                    this.dgvGroup.Rows[iRow].Cells[iSelect + 1].Value = true;
                }
                else
                {
                    if (bEdit)
                        iSelect = 1;                        //wybiera bez dostępu
                    else
                        iSelect = 3;                        //wybiera Add/Edit domyslnie

                    this.dgvGroup.Rows.Add(dr[0].ToString());
                    this.dgvGroup.Rows[iRow].Cells[iSelect].Value = true;
                }
                iRow++;
            }
            dbGroup.Dispose();
            dbGroup = null;

            // Group names are shown but cannot be edited, since Accept uses them as GROUP_ID.
            dgvGroup.Columns[0].ReadOnly = true;

        }

        /// <summary>
        /// Applies a header check to the whole column: every row gets the header's CheckAll value
        /// there, the other two check columns are cleared, and the other headers' CheckAll is reset
        /// to false.
        /// </summary>
        private void dgvGroup_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only clicks whose X offset within the header cell is between 4 and 15 pixels count;
            // clicks elsewhere in the header are ignored.
            if (e.X < 4 || e.X > 15)
                return;

            if (e.ColumnIndex == 1)
            {
                for (int rowC = 0; rowC < this.dgvGroup.Rows.Count; rowC++)
                {
                    this.dgvGroup.Rows[rowC].Cells[1].Value = dgvColumnHeader1.CheckAll;
                    this.dgvGroup.Rows[rowC].Cells[2].Value = false;
                    this.dgvGroup.Rows[rowC].Cells[3].Value = false;
                }
                dgvColumnHeader2.CheckAll = false;
                dgvColumnHeader3.CheckAll = false;
                // RefreshEdit makes a cell that is being edited show the new value.
                this.dgvGroup.RefreshEdit();
            }
            else if (e.ColumnIndex == 2)
            {
                for (int rowC = 0; rowC < this.dgvGroup.Rows.Count; rowC++)
                {
                    this.dgvGroup.Rows[rowC].Cells[2].Value = dgvColumnHeader2.CheckAll;
                    this.dgvGroup.Rows[rowC].Cells[1].Value = false;
                    this.dgvGroup.Rows[rowC].Cells[3].Value = false;
                }
                dgvColumnHeader1.CheckAll = false;
                dgvColumnHeader3.CheckAll = false;
                this.dgvGroup.RefreshEdit();
            }
            else if (e.ColumnIndex == 3)
            {
                for (int rowC = 0; rowC < this.dgvGroup.Rows.Count; rowC++)
                {
                    this.dgvGroup.Rows[rowC].Cells[3].Value = dgvColumnHeader3.CheckAll;
                    this.dgvGroup.Rows[rowC].Cells[1].Value = false;
                    this.dgvGroup.Rows[rowC].Cells[2].Value = false;
                }
                dgvColumnHeader1.CheckAll = false;
                dgvColumnHeader2.CheckAll = false;
                this.dgvGroup.RefreshEdit();
            }
        }

        /// <summary>
        /// Makes the three check columns exclusive within a row: a click near a check box clears
        /// the row's other check cells, and the grid's own handling toggles the clicked one.
        /// </summary>
        private void dgvGroup_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int iWidth = this.dgvGroup.Columns[e.ColumnIndex].Width;

            // The hit zone is 7 pixels each side of the column centre; for a 105-wide column, X
            // must be between 45 and 59. Header clicks (row -1) and the name column are excluded.
            if (e.RowIndex >= 0 && e.ColumnIndex != 0 && e.X > (iWidth / 2) - 7 && e.X < (iWidth / 2) + 7)
            {
                for (int colC = 1; colC < dgvGroup.Columns.Count; colC++)
                {
                    if (colC != e.ColumnIndex)
                    {
                        this.dgvGroup.Rows[e.RowIndex].Cells[colC].Value = false;
                    }
                }
                this.dgvGroup.RefreshEdit();
            }
        }

        /// <summary>
        /// Draws every cell's background itself: a dark vertical gradient on the header row, a
        /// white-to-light-blue gradient on even rows, plain white on odd rows, and a darker
        /// gradient on selected cells.
        /// </summary>
        private void dgvGroup_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            Brush brush;

            if ((e.State & DataGridViewElementStates.Selected) != DataGridViewElementStates.Selected)
            {
                if (e.RowIndex == -1)
                    brush = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, System.Drawing.Color.FromArgb(80, 98, 134), System.Drawing.Color.FromArgb(25, 37, 59), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                else if (e.RowIndex % 2 == 0)
                    brush = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, System.Drawing.Color.FromArgb(255, 255, 255), System.Drawing.Color.FromArgb(205, 224, 241), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                else
                    brush = Brushes.White;

            }
            else
            {
                brush = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, System.Drawing.Color.FromArgb(80, 98, 134), System.Drawing.Color.FromArgb(75, 87, 109), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            }

            e.Graphics.FillRectangle(brush, e.CellBounds);
            // Only border and content are painted after the fill, so the default background does
            // not cover the gradient; Handled stops the grid's own painting of the cell.
            e.Paint(e.CellBounds, DataGridViewPaintParts.Border |
                                  DataGridViewPaintParts.ContentForeground);
            e.Handled = true;    
        }

        /// <summary>
        /// Shared Click handler for all twelve segment panels; the panel comes from sender.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            Panel panelSeg = (sender as Panel);

            SelectBinder(panelSeg);
        }

        /// <summary>
        /// Enlarges the clicked panel from 46x138 to 50x145 and cuts its top margin from 10 to 5.
        /// The previously selected panel gets the designer size and margin back. Clicking the
        /// already selected panel does nothing.
        /// </summary>
        private void SelectBinder(Panel panelSeg)
        {
            if (panelSeg == panelSegSelected)
                return;

            if (panelSegSelected == null)
            {
                panelSeg.Size = new Size(50, 145);
                panelSeg.Margin = new Padding(4, 5, 4, 0);
                panelSegSelected = panelSeg;
            }
            else
            {
                panelSeg.Size = new Size(50, 145);
                panelSeg.Margin = new Padding(4, 5, 4, 0);
                panelSegSelected.Size = new Size(46, 138);
                panelSegSelected.Margin = new Padding(4, 10, 4, 0);
                panelSegSelected = panelSeg;
            }
        }

    }
}
