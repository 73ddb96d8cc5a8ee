/*
 * Runs the main form's tab strip, its category trees and its language and new-database setup. Each
 * open page in dnmTabControl has a label in flpBottomPanel with the same Name, and any grid for
 * that page sits in lstGrids under that Name too. Clicking, closing and loading tabs keep these
 * three collections in step by matching Name strings. The tree loaders read rows from the document
 * database through DataBase and add 24x24-icon Node objects under nodeType, nodeFilters,
 * nodeBinder or a folder node. LoadLang and LoadLangToTypeField copy strings from the language
 * database into controls and into stored display names, and NewDatabase uses them once it has
 * built a local or remote database.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;

using System.Data.Common;
using System.Windows.Forms;

using System.Resources;

using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;



using Environment = System.Environment;
using Application = System.Windows.Forms.Application;
using System.Security.Cryptography;
using PdfSharp.Pdf;
using System.Windows;
using PdfSharp.Drawing;
//Excel
using Excel = Microsoft.Office.Interop.Excel;
using Path = System.IO.Path;

namespace renlevik
{
    public partial class frmMainForm2 : Form
    {
        /// <summary>
        /// Selects the category page that matches the current tab, by substring of its Name: a tab
        /// named "BINDERS_5" leads to the Binders page. The tests run in order, so a name holding
        /// both "BINDERS" and "FOLDERS" goes to Binders. Any name with none of the three substrings
        /// falls back to Contacts. A tab must be selected when this is called.
        /// </summary>
        public void OpenParent()
        {

            if (this.dnmTabControl.SelectedTab.Name.Contains("BINDERS"))
                this.dnmTabControl.TabPages["Binders"].Selected = true;
            else if (dnmTabControl.SelectedTab.Name.Contains("FOLDERS"))
                this.dnmTabControl.TabPages["Folders"].Selected = true;
            else if (dnmTabControl.SelectedTab.Name.Contains("REPORT"))
                this.dnmTabControl.TabPages["Filters"].Selected = true;
            else
                this.dnmTabControl.TabPages["Contacts"].Selected = true;
        }

    
        public void RemoveDocumentPreviewTabs(string sDocId)
        {

            for (int i = 0; i < lstGrids.Count; i++)
            {
            }
        }
    

        /// <summary>
        /// Removes every trace of a tab called sName: its bottom-panel label, the first tab page
        /// with that Name and the first grid in lstGrids with that Name. If names are duplicated,
        /// only the first match in each collection goes. If any step throws, the catch ends the
        /// method quietly and the steps after it don't run.
        /// </summary>
        public void RemoveCloseTab(string sName)
        {


            try
            {
                // RemoveByKey matches the label's Name, so the label and its page must share the
                // same string. If no label matches, nothing happens.
                flpBottomPanel.Controls.RemoveByKey(sName);
      
                for (int iNumberTabPages = 0; iNumberTabPages < this.dnmTabControl.TabPages.Count; iNumberTabPages++)
                {
                    if (this.dnmTabControl.TabPages[iNumberTabPages].Name == sName)
                    {
                        this.dnmTabControl.TabPages.RemoveAt(iNumberTabPages);
                        // The loop stops right after RemoveAt, so the index shift that the removal
                        // causes never touches the loop.
                        break;
                    }
                }
                for (int iGrids = 0; iGrids < lstGrids.Count; iGrids++)
                {
                    if (lstGrids[iGrids].Name == sName)
                    {
                        // The grid closes its documents under sName before it is disposed. It is
                        // then taken out of lstGrids, so a later lookup by name, such as in
                        // ShowQuickFindGrid, builds a new grid.
                        lstGrids[iGrids].CloseDocuments(sName);
                        lstGrids[iGrids].Dispose();
                        lstGrids.RemoveAt(iGrids);
                        break;
                    }
                }
               
            }
            catch{
            }
            
        }

        /// <summary>
        /// Closes the tab behind a bottom-panel label. When that label was the rightmost one, it
        /// also picks which page to show next. Example with labels A, B, C: closing C makes B the
        /// last label, so B gets the open-arrow image and its page is selected. Closing B only
        /// removes B and leaves the current selection alone. When no labels remain, a category page
        /// chosen from the closed label's name is shown instead. A null label does nothing.
        /// </summary>
        private void CloseTabFlow(Label lblClose)
        {
            if (lblClose == null)
                return;

            // The position is read before CloseTab runs, so the test below uses the place the
            // label held when the close began.
            int iLblIndex = this.flpBottomPanel.Controls.GetChildIndex(lblClose);

            CloseTab(lblClose.Name);

            // Only the last child triggers reselection. For any other position, the label is just
            // removed at the end of the method.
            if (iLblIndex == this.flpBottomPanel.Controls.Count - 1)
            {
                // The label leaves the panel here, so the count check below sees the labels that
                // remain. The final Remove at the end of the method then finds it already gone.
                this.flpBottomPanel.Controls.RemoveByKey(lblClose.Name);

                if (flpBottomPanel.Controls.Count == 0)
                {
                    // This uses singular substrings, so both "BINDER" and "BINDERS" names go to
                    // Binders. The tutorial tab also returns to Binders, and everything else goes
                    // to Contacts.
                    if (lblClose.Name.Contains("BINDER"))
                        this.dnmTabControl.TabPages["Binders"].Selected = true;
                    else if (lblClose.Name.Contains("FOLDER"))
                        this.dnmTabControl.TabPages["Folders"].Selected = true;
                    else if (lblClose.Name.Contains("REPORT"))
                        this.dnmTabControl.TabPages["Filters"].Selected = true;
                    else if (lblClose.Name == "tabTutorial")
                        this.dnmTabControl.TabPages["Binders"].Selected = true;
                    else
                        this.dnmTabControl.TabPages["Contacts"].Selected = true;
                }
                else
                {
                    // The cast assumes that every child of flpBottomPanel is a Label.
                    Label lbl = (Label)this.flpBottomPanel.Controls[this.flpBottomPanel.Controls.Count - 1];
                    //Pokazuj strzalke  
                    lbl.Image = Personal_Archive.Properties.Resources.tabOpen;

                    // There is no break here, so every page whose Name equals the label's is
                    // marked selected, and the last one wins.
                    for (int j = 0; j < this.dnmTabControl.TabPages.Count; j++)
                    {
                        if (this.dnmTabControl.TabPages[j].Name == lbl.Name)
                        {
                            this.dnmTabControl.TabPages[j].Selected = true;
                        }
                    }
          
                    foreach (Label l in lstBottomTab)
                    {
                        if (l.Name != lblClose.Name)
                        {
                            l.Image = Personal_Archive.Properties.Resources.tabClose;
                        }
                    }
                }
            }
            this.flpBottomPanel.Controls.Remove(lblClose);
        }

        /// <summary>
        /// Handles a click on a bottom-panel label. A middle click closes that tab through
        /// CloseTabFlow, and any other button switches to its page. The cast to MouseEventArgs
        /// assumes the event came from a mouse click.
        /// </summary>
        private void lbl_Click(object sender, EventArgs e)
        {
     
            Label lbl = sender as Label;
           
            lbl.Focus();
            string sLbl = lbl.Name;
        
            MouseEventArgs mouse = (MouseEventArgs)e;
            if (mouse.Button == MouseButtons.Middle)
            {
                CloseTabFlow(lbl);
            }
  
            else
            {
                // Stores the clicked label's position among the panel's children in the form-level
                // iTabSelectedIndex.
                iTabSelectedIndex = flpBottomPanel.Controls.GetChildIndex(lbl);
                //Pokazuj strzalke
                lbl.Image = Personal_Archive.Properties.Resources.tabOpen;

                for (int i = 0; i < this.dnmTabControl.TabPages.Count; i++)
                {
                    if (this.dnmTabControl.TabPages[i].Name == lbl.Name)
                    {
                        this.dnmTabControl.TabPages[i].Selected = true;
                        // After the tutorial page is selected, focus moves into panelTutorial
                        // instead of staying on the clicked label.
                        if (lbl.Name == "tabTutorial")
                            this.panelTutorial.Focus();
                        break;
                    }
                }
                // Every other label in lstBottomTab goes back to the tabClose image, so only the
                // clicked label shows the open arrow.
                foreach (Label l in lstBottomTab)
                {
                    if (l.Name != lbl.Name)
                    {
                        l.Image = Personal_Archive.Properties.Resources.tabClose;

                    }
                }

            }
        }


        //--------------------Otwieranie kart
        //---------------------Parametry: Nazwa wewnetrzna karty, Tytul karty, Nazwa wewnetrzna karty w bazie danych, czy otworzyc w nowej zakladce, typ karty

        public bool LoadTabPage(string sName, string sTitle, string sUniqueName, bool bOpenInNewTab, string sTabType)
        {
            // Returns true only when AddTabPage created a new page, and false when an existing
            // page was reused. With no pages at all, a page is always added. In new-tab mode, a
            // page with the same sName is selected and given the new title. Otherwise only pages
            // named "DOCUMENT" are checked, and sName is ignored: the first DOCUMENT page is
            // reused. Example: asking for "Invoice" while a DOCUMENT page titled "Letter" is open
            // turns that page into "Invoice", clears its controls and returns false.
            if (this.dnmTabControl.TabPages.Count == 0)
            {
                AddTabPage(sName, sTitle, sUniqueName, sTabType);
                return true;
            }
            else
            {
                if (bOpenInNewTab)//Otwieranie w nowym panelu
                {
                    bool bTabExists2 = true;
                    for (int i = 0; i < this.dnmTabControl.TabPages.Count; i++)
                    {
                        if (this.dnmTabControl.TabPages[i].Name == sName)
                        {
                            this.dnmTabControl.TabPages[i].Selected = true;
                            // The title is written again even when the page already exists, so
                            // callers can rename a tab by opening it again.
                            this.dnmTabControl.TabPages[i].Title = sTitle;
                            bTabExists2 = false;
                            return false;
                        }
                    }
                    if (bTabExists2)
                    {
                        AddTabPage(sName, sTitle, sUniqueName, sTabType);
                        return true;
                    }
                }
                else//Otwieranie w nowym lub tym samym panelu
                {
                    bool bTabExists2 = true;
                    //Sprawdzanie czy istnieje panel
                    for (int i = 0; i < this.dnmTabControl.TabPages.Count; i++)
                    {
                        //Sprawdzanie czy istnieje panel Dokumentu
                        if (this.dnmTabControl.TabPages[i].Name == "DOCUMENT" && this.dnmTabControl.TabPages[i].Title == sTitle)
                        {
                            this.dnmTabControl.TabPages[i].Selected = true;
                            this.dnmTabControl.TabPages[i].Title = sTitle;
                            bTabExists2 = false;
                            return false;
                        }
                        //Sprawdza czy istnieje panel dokument, ale o innej nazwie('nadpisuje' tabPage.Controls.Clear jesli sie powtarza)
                        if (this.dnmTabControl.TabPages[i].Name == "DOCUMENT" && this.dnmTabControl.TabPages[i].Title != sTitle)
                        {
                            this.dnmTabControl.TabPages[i].Selected = true;
                            this.dnmTabControl.TabPages[i].Title = sTitle;
                            // Clearing the controls leaves the reused page empty. The caller still
                            // gets false, just as if the page were already showing this content.
                            this.dnmTabControl.TabPages[i].Controls.Clear();
                            bTabExists2 = false;
                            return false;
                        }
                    }
                    if (bTabExists2)
                    {
                        AddTabPage(sName, sTitle, sUniqueName, sTabType);
                        return true;

                    }
                }
            }
            return false;
        }

        //--------------------Wczytywanie ikon
        private void AddFoldersNode(Node node, string id)
        {
            // Builds the folder tree by recursion. Each call selects the FOLDERS rows whose
            // PARENTID equals id, sorted case-insensitively by USERNAME. Each row becomes a child
            // node with USERNAME as its text and NAME as its key. The method then recurses with
            // that NAME as the next parent id. The PARENTID links must form a tree, and each level
            // keeps its own DataBase open until its children are done.
            DataBase dbFolders = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            dbFolders.SelectRows("NAME, ICONFILE, USERNAME", "FOLDERS", "PARENTID='" + EscapeSql(id) + "' ORDER BY UPPER(USERNAME)");
            foreach (DataRow row in dbFolders.dtTable.Rows)
            {

                Node n = new Node(row[2].ToString());
                n.Key = row[0].ToString();
                // Icons are looked up by the ICONFILE column under Icons\Folders next to the
                // executable. If the file is missing, the node gets no image rather than an error.
                if (File.Exists(Application.StartupPath + "\\Icons\\Folders\\" + row[1].ToString()))
                {
                    n.Image = ResizedImage.FixedSize(Image.FromFile(Application.StartupPath + "\\Icons\\Folders\\" + row[1].ToString()), 24, 24);
                }
                else
                {
                    n.Image = null;
                }
                node.Nodes.Add(n);
                // The child node is attached before the recursion, so grandchildren are added
                // under a node that is already in the tree.
                AddFoldersNode(n, row[0].ToString());

            }
            dbFolders.Dispose();
            dbFolders = null;
        }


        /// <summary>
        /// Rebuilds the document-type tree from the TYPY table. The image list is cleared first,
        /// and the all-documents entry is placed at index 0. Each type row then adds a node, an
        /// image and an sArrayTypes entry at the same index.
        /// </summary>
        public void LoadType()
        {
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase dbTypeField = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            
            
            {
                ilTreeImages.Images.Clear();

                Node t = new Node(DataLang.SelectLang("AllDocuments", "AllDocuments"));
                t.Key = "ALL_DOCUMENTS";
                // nodeType must be empty on entry. The all-documents node and its image take index
                // 0 in both the tree and ilTreeImages, so the type loop starts iNode and iImage at 1 and
                // keeps node, image and sArrayTypes indexes in step.
                nodeType.Nodes.Add(t);

                // The all-documents image is added under the key "ALL_DOCUMENTS" as the first
                // image after the clear, so it sits at index 0.
                ilTreeImages.Images.Add("ALL_DOCUMENTS", Personal_Archive.Properties.Resources._24x24documents);
                nodeType.Nodes[0].Image = ResizedImage.FixedSize(ilTreeImages.Images[0], 24, 24);


                int iNode = 1;
                int iImage = 1;
                // The array is sized from the value SelectRows returns, plus one. Slot 0 stays
                // empty for the all-documents node. Example: three type rows give a length of 4,
                // with the type NAMEs at indexes 1 to 3, matching nodeType.Nodes[1..3].
                sArrayTypes = new string[db.SelectRows("NAME, ICONFILE, USERNAME", "TYPY") + 1];
                foreach (DataRow row in db.dtTable.Rows)
                {
                    sArrayTypes[iNode] = row[0].ToString();
                    Node n = new Node(row[2].ToString());
                    n.Key = row[0].ToString();
                    nodeType.Nodes.Add(n);
                    Image image = null;
                    try
                    {
                        // Any failure to load the icon file, whether it is missing or unreadable,
                        // falls back to the _24x24up resource. Type nodes therefore always get an
                        // image, while folder and binder nodes get none.
                        image = Image.FromFile(Application.StartupPath + "\\Icons\\Types\\" + row[1].ToString());
                    }
                    catch
                    {
                        image = Personal_Archive.Properties.Resources._24x24up;
                    }
                    ilTreeImages.Images.Add(row[0].ToString(), image);
                    // The node image is a 24x24 copy taken from the image list at iImage. That
                    // index matches the one just added, because the list was cleared and index 0
                    // was filled first.
                    nodeType.Nodes[iNode].Image = ResizedImage.FixedSize(ilTreeImages.Images[iImage], 24, 24);
                    iNode++;
                    iImage++;

                }
            }
        }





        private void ClearNodesMethod(Node n)
        {
            n.Nodes.Clear();
        }

        /// <summary>
        /// Appends one node per FILTERS row under nodeFilters, with USERNAME as text, NAME as key
        /// and the same report icon for each. Existing nodes are not cleared here, so calling this
        /// again without clearing first adds the filters a second time.
        /// </summary>
        public void LoadReport()
        {
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
             db.SelectRows("NAME, USERNAME", "FILTERS");
                foreach (DataRow row in db.dtTable.Rows)
                {
                    Node n = new Node(row[1].ToString());
                    n.Key = row[0].ToString();
                    n.Image = ResizedImage.FixedSize(Personal_Archive.Properties.Resources._32x32report, 24, 24);
                    nodeFilters.Nodes.Add(n);
                    
                    

                }
            db.Dispose();
            db = null;
            }
        /// <summary>
        /// Adds the binders to nodeBinder, sorted case-insensitively by USERNAME. The sArrayBinders
        /// array is sized from the integer ExecIntQuery returns for that query.
        /// </summary>
        public void LoadBinder()
        {        
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            sArrayBinders = new string[db.ExecIntQuery("SELECT NAME, ICONFILE, USERNAME FROM BINDERS ORDER BY UPPER(USERNAME)")];

                int ii = 0;
                foreach (DataRow row in db.dtTable.Rows)
                {
                    // A binder is shown only if the user's rights dictionary holds its NAME. This
                    // check applies only when the database is remote; with any other localization,
                    // every binder is listed.
                    if (UserData.dctUserRight.ContainsKey(row[0].ToString()) || DB.sDatabaseLocalization != "Remote")
                    {
                 
                        Node n = new Node(row[2].ToString());
                        n.Key = row[0].ToString();
                        // Icons come from Icons\Binders by the ICONFILE column. If the file is
                        // missing, the node gets no image.
                        if (File.Exists(Application.StartupPath + "\\Icons\\Binders\\" + row[1].ToString()))
                        {
                            n.Image = ResizedImage.FixedSize(Image.FromFile(Application.StartupPath + "\\Icons\\Binders\\" + row[1].ToString()), 24, 24);
                        }
                        else
                        {
                            n.Image = null;
                        }
                        nodeBinder.Nodes.Add(n);
                    
                        ii++;
                    }




                }
                db.Dispose();
                db = null;
            }
       

        public void RefreshFolders()
        {
            // Does nothing until the folders view exists.
            if (this.folders != null)
            {
                folders.RefreshNow();
            }
        }

        /// <summary>
        /// Writes the display names for one language into a database. Type names go into TYPY,
        /// field names into TYPE_FIELD, and, when the profile databases exist, profile names go
        /// into SCANDB's PROFIL table. The language argument is joined directly into the select
        /// list, so it must name an existing LANG column. A null dbDataBase returns at once. The
        /// method does not dispose dbDataBase.
        /// </summary>
        public void LoadLangToTypeField(string language, DataBase dbDataBase)
        {
            if (dbDataBase == null)
                return;


            DataBase dbLang = new DataBase(Program.AppDir + "\\LANGDB.DAT", DataBase.DataBaseType.LangDB);
            // Each LANG row with CONTROL 'Typ' gives a NAME and the translated text. The text
            // becomes USERNAME on the TYPY row with that NAME.
            dbLang.SelectRows("NAME," + language, "LANG", "CONTROL ='Typ'");
            for (int rowCount = 0; rowCount < dbLang.dtTable.Rows.Count; rowCount++)
            {
                string sName = dbLang.dtTable.Rows[rowCount].ItemArray[0].ToString();
                string sUsername = dbLang.dtTable.Rows[rowCount].ItemArray[1].ToString();
                dbDataBase.UpdateTable("TYPY", "USERNAME", sUsername, "NAME='" + EscapeSql(sName) + "'");
            }

            dbLang.SelectRows("NAME," + language, "LANG", "CONTROL ='DefaultFields' OR CONTROL ='FieldsDB'");
            for (int rowCount = 0; rowCount < dbLang.dtTable.Rows.Count; rowCount++)
            {
                string sName = dbLang.dtTable.Rows[rowCount].ItemArray[0].ToString();
                string sUsername = dbLang.dtTable.Rows[rowCount].ItemArray[1].ToString();
                string sLoginRequest = "";
                // On a remote database, the update is limited to TYPE_FIELD rows whose LOGIN
                // equals the signed-in user's login, so other users' field names are left alone.
                if (DB.sDatabaseLocalization == "Remote")
                {
                    sLoginRequest = " AND LOGIN ='" + EscapeSql(UserData.sUserLogin) + "'";
                }
                dbDataBase.UpdateTable("TYPE_FIELD", "USERNAME", sUsername, "FIELD='" + EscapeSql(sName) + "'" + sLoginRequest);
            }

            // operacje wykonywane na nowym rodzaju bazy danych (profiles_manager)
            if (File.Exists(Program.AppDir + "\\SCANDB.DAT") && File.Exists(Program.AppDir + "\\STDBASE.DAT"))
            {
                DataBase dbScanDB = new DataBase(Program.AppDir + "\\SCANDB.DAT", DataBase.DataBaseType.ScanDB);
                // dbLang is reused with a new query, which replaces the rows from the previous
                // pass. In LIKE, the underscore matches any single character, so 'profile_%'
                // matches any NAME that has "profile" followed by at least one more character.
                dbLang.SelectRows("NAME," + language, "LANG", "NAME LIKE 'profile_%'");
                foreach (DataRow dataRow in dbLang.dtTable.Rows)
                {
                    dbScanDB.UpdateTable("PROFIL", "USERNAME", dataRow[1].ToString(), "PROFILE_NAME='" + EscapeSql(dataRow[0].ToString()) + "'");
                }
                dbScanDB.Dispose();
                dbScanDB = null;
            }

            dbLang.Dispose();
            dbLang = null;
        }

        public void LoadLang()
        {
            // Sets every caption on the form from DataLang, using a section such as MainMenu,
            // MainForm or a panel name, and a key that is usually the control's own name. The four
            // tutorial "more" labels share the key MORE. SetTitles runs last, after every caption
            // has been set.
            tsmiHelp.Text = DataLang.SelectLang("MainMenu", "helpToolStripMenuItem");
            tsmiAbout.Text = DataLang.SelectLang("MainMenu", "tmsiMMenuAbout");
            tsmiNewDB.Text = DataLang.SelectLang("MainMenu", "newToolStripMenuItem");
            tsmiOpenDB.Text = DataLang.SelectLang("MainMenu", "openToolStripMenuItem");
            tsmiCloseDB.Text = DataLang.SelectLang("MainMenu", "tsmiMMenuCloseDatabase");
            tsmiRecentOpen.Text = DataLang.SelectLang("MainMenu", "recentToolStripMenuItem");

            tsmiTypeMngr.Text = DataLang.SelectLang("MainMenu", "typeManagerToolStripMenuItem");
            tsmiUserMngr.Text = DataLang.SelectLang("MainMenu", "tsmiMMenuUsersManager");
            tsmiDelRemoteDB.Text = DataLang.SelectLang("MainMenu", "tsmiDelRemoteDB");
            tsmiImportLocalDB.Text = DataLang.SelectLang("MainMenu", "tsmiImportLocalDB");
            tsmiChangeAdminPass.Text = DataLang.SelectLang("MainMenu", "tsmiChangeAdminPass");
            tsmiChangeFbPass.Text = DataLang.SelectLang("MainMenu", "tsmiChangeFbPass");
            
            tsmiAdminPanel.Text = DataLang.SelectLang("MainMenu", "tsmiAdminPanel");

            tsmiCreateBackup.Text = DataLang.SelectLang("MainMenu", "tsmiCreateBackup");
            tsmiRestoreBackupCopy.Text = DataLang.SelectLang("MainMenu", "tsmiRestoreBackupCopy");

            tsmiLanguage.Text = DataLang.SelectLang("MainMenu", "languageToolStripMenuItem");
            tsmiPolish.Text = DataLang.SelectLang("MainMenu", "polishToolStripMenuItem");
            tsmiEnglish.Text = DataLang.SelectLang("MainMenu", "englishToolStripMenuItem");
            tsmiGerman.Text = DataLang.SelectLang("MainMenu", "germanToolStripMenuItem");
            tsmiPersian.Text = DataLang.SelectLang("MainMenu", "persianToolStripMenuItem");
            tsmiItalian.Text = DataLang.SelectLang("MainMenu", "italianToolStripMenuItem");
            

            tsmiRegister.Text = DataLang.SelectLang("MainMenu", "tsmiMMenuRegister");

            tsmiCalendar.Text = DataLang.SelectLang("MainMenu", "tsmiCalendar");
            tsmiCalGeorgian.Text = DataLang.SelectLang("MainMenu", "tsmiCalGeorgian");
            tsmiCalPersian.Text = DataLang.SelectLang("MainMenu", "tsmiCalPersian");

            tsmiExit.Text = DataLang.SelectLang("MainMenu", "tsmiExit");


            // These button captions get two leading spaces in front of the translated text.
            btAddDocument.Text = "  " + DataLang.SelectLang("MainForm", "btAddDocument");
            btFindBinder.Text = "  " + DataLang.SelectLang("MainForm", "btFindBinder");
            btFindDocument.Text = "  " + DataLang.SelectLang("MainForm", "btFindDocument");
            btFindFolder.Text = "  " + DataLang.SelectLang("MainForm", "btFindFolder");
            lblBindersTop.Text = DataLang.SelectLang("MainForm", "lblBindersTop");
            lblFoldersTop.Text = DataLang.SelectLang("MainForm", "lblFoldersTop");
            lblContactsTop.Text = DataLang.SelectLang("MainForm", "lblContactsTop");
            lblFiltersTop.Text = DataLang.SelectLang("MainForm", "lblFiltersTop");

            lblShelfTitle.Text = DataLang.SelectLang("ShelfsRP", "lblShelfTitle");
            lblShelfAddDownText.Text = DataLang.SelectLang("ShelfsRP", "lblShelfAddDownText");
            lblShelfAddUpText.Text = DataLang.SelectLang("ShelfsRP", "lblShelfAddUpText");
            lblShelfDelText.Text = DataLang.SelectLang("ShelfsRP", "lblShelfDelText");
            lblShelfFindText.Text = DataLang.SelectLang("ShelfsRP", "lblShelfFindText");
            lblShelfFindDocText.Text = DataLang.SelectLang("ShelfsRP", "lblShelfFindDocText");
            lblShelfMoveDownText.Text = DataLang.SelectLang("ShelfsRP", "lblShelfMoveDownText");
            lblShelfMoveUpText.Text = DataLang.SelectLang("ShelfsRP", "lblShelfMoveUpText");
            lblShelfRenameText.Text = DataLang.SelectLang("ShelfsRP", "lblShelfRenameText");

            lblBinderTitle.Text = DataLang.SelectLang("BindersRP", "lblBinderTitle");
            lblSegAddLeftText.Text = DataLang.SelectLang("BindersRP", "lblSegAddLeftText");
            lblSegAddRightText.Text = DataLang.SelectLang("BindersRP", "lblSegAddRightText");
            lblSegDelText.Text = DataLang.SelectLang("BindersRP", "lblSegDelText");
            lblSegEditText.Text = DataLang.SelectLang("BindersRP", "lblSegEditText");
            lblSegFindDocText.Text = DataLang.SelectLang("BindersRP", "lblSegFindDocText");
            lblTabAddText.Text = DataLang.SelectLang("BindersRP", "lblTabAddText");
            lblSegFindText.Text = DataLang.SelectLang("BindersRP", "lblSegFindText");
            lblSegMoveLeftText.Text = DataLang.SelectLang("BindersRP", "lblSegMoveLeftText");
            lblSegMoveRightText.Text = DataLang.SelectLang("BindersRP", "lblSegMoveRightText");

            lblTutorial0.Text = DataLang.SelectLang("Tutorial", "lblTutorial0");
            lblTutorialWelcome.Text = DataLang.SelectLang("Tutorial", "lblTutorialWelcome");
            lblStep1.Text = DataLang.SelectLang("Tutorial", "lblStep1");
            lblStep1Head.Text = DataLang.SelectLang("Tutorial", "lblStep1Head");
            lblStep1Body.Text = DataLang.SelectLang("Tutorial", "lblStep1Body");
            lblCreateArchiveMore.Text = DataLang.SelectLang("Tutorial", "MORE");
            lblStep2.Text = DataLang.SelectLang("Tutorial", "lblStep2");
            lblStep2Head.Text = DataLang.SelectLang("Tutorial", "lblStep2Head");
            lblStep2Parenthesis.Text = DataLang.SelectLang("Tutorial", "lblStep2Parenthesis");
            lblStep2Body.Text = DataLang.SelectLang("Tutorial", "lblStep2Body");
            lblCreateUserGroupMore.Text = DataLang.SelectLang("Tutorial", "MORE");
            lblStep3.Text = DataLang.SelectLang("Tutorial", "lblStep3");
            lblStep3Head.Text = DataLang.SelectLang("Tutorial", "lblStep3Head");
            lblStep3Body.Text = DataLang.SelectLang("Tutorial", "lblStep3Body");
            lblCreateDocumentMore.Text = DataLang.SelectLang("Tutorial", "MORE");
            lblStep4.Text = DataLang.SelectLang("Tutorial", "lblStep4");
            lblStep4Head.Text = DataLang.SelectLang("Tutorial", "lblStep4Head");
            lblStep4Body.Text = DataLang.SelectLang("Tutorial", "lblStep4Body");
            lblCreateShelfMore.Text = DataLang.SelectLang("Tutorial", "MORE");
            lblStep5.Text = DataLang.SelectLang("Tutorial", "lblStep5");
            lblStep5Head.Text = DataLang.SelectLang("Tutorial", "lblStep5Head");
            lblStep5Body.Text = DataLang.SelectLang("Tutorial", "lblStep5Body");
            lblCreateBindersMore.Text = DataLang.SelectLang("Tutorial", "MORE");
            cbxShowTutorial.Text = DataLang.SelectLang("Tutorial", "cbxShowTutorial");
            btnCloseTutorial.Text = "  " + DataLang.SelectLang("Tutorial", "btnCloseTutorial");


            lblFolderText.Text = DataLang.SelectLang("FoldersRP", "lblFolderText");
            lblFolSearchText.Text = DataLang.SelectLang("FoldersRP", "lblFolSearchText");
            lblFolAddText.Text = DataLang.SelectLang("FoldersRP", "lblFolAddText");
            lblFolEditText.Text = DataLang.SelectLang("FoldersRP", "lblFolEditText");
            lblFolDelText.Text = DataLang.SelectLang("FoldersRP", "lblFolDelText");
            lblFolExportText.Text = DataLang.SelectLang("FoldersRP", "lblFolExportText");

            lblContactText.Text = DataLang.SelectLang("ContactsRP", "lblContactText");
            lblFindContactTxt.Text = DataLang.SelectLang("ContactsRP", "lblFindContactTxt");
            lblContactDocsTxt.Text = DataLang.SelectLang("ContactsRP", "lblContactDocsTxt");
            lblAddContactTxt.Text = DataLang.SelectLang("ContactsRP", "lblAddContactTxt");
            lblEditContactTxt.Text = DataLang.SelectLang("ContactsRP", "lblEditContactTxt");
            lblDelContactTxt.Text = DataLang.SelectLang("ContactsRP", "lblDelContactTxt");
            lblImportContactTxt.Text = DataLang.SelectLang("ContactsRP", "lblImportContactTxt");
            lblExportContactTxt.Text = DataLang.SelectLang("ContactsRP", "lblExportContactTxt");
            //-Filters
            lblAutoFiltersTitle.Text = DataLang.SelectLang("AutoFiltersRP", "lblAutoFiltersTitle");
            lblFindFilter.Text = DataLang.SelectLang("AutoFiltersRP", "lblFindFilter");
            lblAddFilter.Text = DataLang.SelectLang("AutoFiltersRP", "lblAddFilter");
            lblRenameFilter.Text = DataLang.SelectLang("AutoFiltersRP", "lblRenameFilter");
            lblDelFilter.Text = DataLang.SelectLang("AutoFiltersRP", "lblDelFilter");

            // Contacts
            lblCompanyTxt.Text = DataLang.SelectLang("ContactPanel", "Company");
            lblNameTxt.Text = DataLang.SelectLang("ContactPanel", "Name");
            lblSurnameTxt.Text = DataLang.SelectLang("ContactPanel", "Surname");
            lblEmailTxt.Text = DataLang.SelectLang("ContactPanel", "Email");
            lblTelTxt.Text = DataLang.SelectLang("ContactPanel", "ContactTel");
            lblAddressTxt.Text = DataLang.SelectLang("ContactPanel", "Address");
            SetTitles();
        }

        private void EnableAttPrintMMenus(bool bEnable)
        {
        }

        /// <summary>
        /// Creates a local database by copying the template file db\standart from the startup
        /// folder to sFileName. CopyTo with true overwrites any file already at that path. DBName
        /// is pointed at the new file before the DataBase is opened, so CheckSTDBaseTables and the
        /// updates below act on the copy and not on the previous database.
        /// </summary>
        private void CreateNewDatabase(string sFileName, string sDataBaseName)
        {
            bIsPath = true;
            FileInfo dbFile = new FileInfo(Application.StartupPath + "\\db\\standart");
            dbFile.CopyTo(sFileName, true);
            DBName.sDBPath = sFileName;
            DBName.sDBName = sDataBaseName;
            SetTitles();
            DataBase dbDataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            CheckSTDBaseTables(dbDataBase);
            // In DocShelf mode, the shelf and the binder with ID 1 in the copied template are
            // renamed to "DocSHELF".
            if (Program.bDocShelf)
            {
                dbDataBase.UpdateTable("SHELF_TABLE", "USERNAME", "DocSHELF", "ID=1");
                dbDataBase.UpdateTable("BINDERS", "USERNAME", "DocSHELF", "ID=1");
            }
            dbDataBase.Dispose();
            dbDataBase = null;
            AddToRecent(DBName.sDBPath);
            AddToLast(DBName.sDBPath);
            // Passing an empty name to CloseTabUser comes last, after the new database is
            // registered in the recent and last lists.
            CloseTabUser("");
        }


        /// <summary>
        /// Asks for the new database's options, then builds it remotely or locally. Cancelling
        /// either dialog leaves the current database open. Both branches close the current database
        /// before changing DBName. They then write NAME and ICON into DBPARAMS, refresh the recent
        /// list and welcome screen, enable the database menus, set bDbIsLocal and finally load
        /// localized type and field names.
        /// </summary>
        private void NewDatabase()
        {
            SaveDatabaseOption options = new SaveDatabaseOption(DBName.sDBPath);
            if (options.ShowDialog() == DialogResult.OK)
            {
                if (options.sServerLocalization == "Remote")
                {
                    // Nothing changes unless the remote database was created. After that, the
                    // current database is closed and the global connection state is replaced.
                    if (CreateRemoteDataBase.CreateRemoteDB(options.sServerName, options.sDatabaseName))
                    {
                        CloseDatabase();
                        bIsPath = true;
                        string newDatabaseIcon = options.sIconPath;
                        // A remote path is the server name, a colon, DB.sDirectory and the
                        // database name. Server "srv" with name "Arch" gives "srv:" +
                        // DB.sDirectory + "Arch". The same string is registered with
                        // AddDatabaseToTable, along with "CREATE" and the time read from the new
                        // database.
                        DBName.sDBPath = options.sServerName + ":" + DB.sDirectory + options.sDatabaseName;
                        DBName.sDBName = options.sDatabaseName;
                        DB.sDatabaseLocalization = options.sServerLocalization;
                        DB.sServerName = options.sServerName;
                        DataBase dbParams = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                        CreateRemoteDataBase.AddDatabaseToTable(options.sServerName, options.sServerName + ":" + DB.sDirectory + options.sDatabaseName, options.sDatabaseName, "CREATE", dbParams.GetTime().ToString());
                        dbParams.UpdateTable("DBPARAMS", "NAME", DBName.sDBName);
                        dbParams.UpdateTable("DBPARAMS", "ICON", newDatabaseIcon);
                        SetTitles();
                        // The last-opened entry is prefixed with the localization, here "Remote:",
                        // so it records which kind of database it was.
                        AddToLast(DB.sDatabaseLocalization + ":" + DBName.sDBPath);
                        AddToRecent(DBName.sDBPath);
                        if (newDatabaseIcon != null && newDatabaseIcon != "")
                        {
                            Image imgNewDatabaseIcon = ResizedImage.FixedSize(Image.FromFile(newDatabaseIcon), 14, 14);
                           
                        }
                        CloseTabUser("");
                        // User rights are set before the recent list and welcome screen load, and
                        // before LogIn runs.
                        UserData.SetUserRight();
                        LoadRecent();
                        LoadWelcomeScreen();
                        this.Cursor = Cursors.Arrow;

                        LogIn();

                        // Any earlier refresh thread is aborted before a new one is made, so only
                        // one RefreshThread object is kept for the form.
                        if (refreshThread != null)
                        {
                            refreshThread.AbortThread();
                        }
                        refreshThread = new RefreshThread(this);
                        SetDatabaseMenusEnabled(true);
                        bDbIsLocal = false;

                        HideOptions();

                        LoadLangToTypeField(Language.GetLanguage(), new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document));
                       
                    }
                }
                else if (options.sServerLocalization == "Local")
                {

                    // The local branch puts the chosen database name into the save dialog as the
                    // suggested file name.
                    sfdSaveDatabase.FileName = options.sDatabaseName;
                    if (sfdSaveDatabase.ShowDialog() == DialogResult.OK)
                    {
                        CloseDatabase();
                        bIsPath = true;
                        string thePath = sfdSaveDatabase.FileName;
                        this.Cursor = Cursors.WaitCursor;

                        DB.sDatabaseLocalization = "Local";
                        // DB.sDatabaseLocalization is set to "Local" before CreateNewDatabase
                        // runs.
                        CreateNewDatabase(thePath, options.sDatabaseName);

                        string newDatabaseIcon = options.sIconPath;
                        string sPassword = options.sPassword;
                        // Opened after CreateNewDatabase, which repointed DBName, so these
                        // parameter writes go to the new file. The password, icon path and current
                        // Program.dbVer are stored in DBPARAMS.
                        DataBase dbParams = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                        dbParams.UpdateTable("DBPARAMS", "NAME", DBName.sDBName);
                        dbParams.UpdateTable("DBPARAMS", "PASS", sPassword);
                        dbParams.UpdateTable("DBPARAMS", "ICON", newDatabaseIcon);
                        dbParams.UpdateTable("DBPARAMS", "DBVERSION", Program.dbVer.ToString());

                            // The backup columns are added to the freshly copied file's tables
                            // before BACKUPFILE is set to an empty string.
                            AddTableField(dbParams, "DBPARAMS", "BACKUPFILE");
                            AddTableField(dbParams, "PARAMS", "BACKUPDAYS");
                            AddTableField(dbParams, "PARAMS", "BACKUPDIR");
                        dbParams.UpdateTable("DBPARAMS", "BACKUPFILE", "");

                        AddToLast(DB.sDatabaseLocalization + ":" + DBName.sDBPath);
                        AddToRecent(DBName.sDBPath);
                        if (newDatabaseIcon != null && newDatabaseIcon != "")
                        {
                            Image imgDatabaseIcon = ResizedImage.FixedSize(Image.FromFile(newDatabaseIcon), 14, 14);
                          
                        }
                        LoadRecent();

                        LoadWelcomeScreen();

                        dbParams.Dispose();
                        dbParams = null;

                        this.Cursor = Cursors.Arrow;
                        SetDatabaseMenusEnabled(true);
                        bDbIsLocal = true;

                        HideOptions();

                        LoadLangToTypeField(Language.GetLanguage(), new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document));
                    }
                }
            }
        }



        /// <summary>
        /// Shows quick-find results in a single QUICKFIND tab. New-tab mode in LoadTabPage means a
        /// second search selects and retitles the same page instead of opening another. The grid is
        /// looked up in lstGrids by name: a new grid is built, wired and registered, while an
        /// existing one only gets RefreshNextTime.
        /// </summary>
        public void ShowQuickFindGrid(string sFilter, string sTypeCondition, string sDocID)
        {
            LoadTabPage("QUICKFIND", DataLang.SelectLang("QuickFind", "Find"), "QUICKFIND", true, "QUICKFIND");
            bool bGridExists = false;
            GridViewTab grid = null;
            for (int i = 0; i < lstGrids.Count; i++)
            {
                if (lstGrids[i].Name == "QUICKFIND")
                {
                    grid = lstGrids[i];
                    bGridExists = true;
                    break;
                }
            }
            if (!bGridExists)
            {
                // Setup order for a new grid: it gets this form as Parent and the type condition,
                // then it is initialized, gets events, constant details and the preview panel, and
                // is added to lstGrids. sTypeCondition is set only here, so later calls with a
                // different condition leave an existing grid's condition unchanged.
                grid = new GridViewTab(dnmTabControl, null, pbStatus1, "QUICKFIND", "QUICKFIND", sLang);
                grid.Parent = this;
                grid.sTypeCondition = sTypeCondition;
                grid.InitializeGrid();
                grid.CreateEvents();
                grid.CreateConstantDetails();
                grid.CreatePreviewPanel();

                lstGrids.Add(grid);
            }
            else
            {
                grid.RefreshNextTime();
            }

            // The filter is loaded and row 0 is selected and shown first. With an empty sDocID,
            // row 0 stays selected.
            grid.LoadGrid(sFilter);
            grid.SelectGridRow(0);
            grid.ShowDocumentDetails();
            // bRowActivate is false only while SetRow moves to the row for sDocID, and is set back
            // to true straight after.
            grid.bRowActivate = false;
            if (sDocID != "")
                grid.SetRow(sDocID);
            grid.bRowActivate = true;
        }

        private void FindDoc()
        {
            string filter = "";
            FindDocument ff = new FindDocument(filter);

            if (ff.ShowDialog() == DialogResult.OK)
            {
                // An empty filter is replaced by "ID=-1", so the results tab always opens with a
                // non-empty condition. Cancelling the search dialog opens nothing.
                if (ff.sFilter != "")
                {
                    ShowQuickFindGrid(ff.sFilter, "", "");
                }
                else
                {
                    ShowQuickFindGrid("ID=-1", "", "");
                   
                }
            }
        }
        /// <summary>
        /// Opens the shared FolderMngr dialog modally, set up for folders: the element type picks
        /// FOLDERS and icons come from the folder icon path.
        /// </summary>
        private void ManageFolders()
        {
            FolderMngr mng = new FolderMngr(this);
            mng.sLang = sLang;
            mng.ELEMENTS_TYPE = mng.FOLDERS;
            mng.ICONS_PATH = mng.FOLDER_ICONS_PATH;
            mng.ShowDialog();
        }

        /// <summary>
        /// Opens the same FolderMngr dialog modally, but set up for binders by switching the
        /// element type and the icon path.
        /// </summary>
        private void ManageBinders()
        {


            FolderMngr mng = new FolderMngr(this);
            mng.sLang = sLang;
            mng.ELEMENTS_TYPE = mng.BINDERS;
            mng.ICONS_PATH = mng.BINDER_ICONS_PATH;
            mng.ShowDialog();

        }


    }
}
