/*
 * Lets the user manage document types, user-defined fields, and which user fields each type
 * carries, storing everything through the DataBase helper in the TYPY, TYPE_FIELD,
 * TYPE_FIELD_PATTERN and PARAMS tables. Three top tab pages have three matching pages of bottom
 * buttons, kept in step by tmTabControl_SelectionChanged. Selecting a tree node sets sSelected,
 * the internal type name that most other methods put into SQL; the assign-page methods reset it
 * from cbDocumentType. Add and edit swap the standard type buttons for save and cancel buttons
 * built at run time. On the assign page, grid rows and the lists sLeftFields and sRightFields move
 * together, and every move is saved at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;
using System.Resources;
using System.Windows.Forms.Design;
using Personal_Archive;

namespace renlevik
{
    /// <summary>Form-okno, odpowiedzialna za ustawienia klas dokumentów.</summary>
    public partial class TypeManager : Form
    {
        /// <summary>
        /// sNewAddListValues holds the entries chosen in the AddListValues dialog for a new list
        /// field, with the ' (default)' marker cut off, and is null when no entries are pending.
        /// sFieldsName gets one slot per user field plus an empty slot 0, filled by
        /// ShowEditableUserField.
        /// </summary>
        private string[] sAddListValues, sNewAddListValues, sFieldsName, sTextName;
        
        /// <summary>Ścieżka do katalogu z ikonami typów.</summary>
        private string ICONS_PATH = System.Windows.Forms.Application.StartupPath + "\\Icons\\Types\\";

        /// <summary>Wysokość wierszy w oknie programu.</summary>
        private const int iconstNodeHeight = 30;
        
        private bool bEditType;
        /// <summary>
        /// Index, inside sNewAddListValues, of the entry chosen as default in the AddListValues
        /// dialog. bwsAddUserField_Click writes it as the field's DEFAULTFIELD and marks the entry
        /// with the same index with 1.
        /// </summary>
        private int iDefaultValue;
        private int iGridColumn;
        /// <summary>
        /// Set to true after a type is added or renamed. It is public and is never read in this
        /// form, so the code that opened the form can check it after closing.
        /// </summary>
        public bool bTypesModified;
        /// <summary>
        /// Text typed for a new or renamed type. Null means nothing usable was typed. The
        /// TextChanged handlers fill it (one or more characters when adding, two or more when
        /// editing), and both save handlers reset it to null after a successful save.
        /// </summary>
        private string sNameType;
        /// <summary>
        /// Node text captured when editing starts. If the saved text equals it,
        /// bwsSaveEditType_Click treats the edit as unchanged.
        /// </summary>
        private string sOldTypeName;
        /// <summary>
        /// Internal NAME from TYPY (for example TUSER_7) of the type currently worked on.
        /// tmTreeControl_AfterSelect, LoadLeftListView, bwsDeleteField_Click and
        /// bwsSaveFields_Click all reassign it, and other methods read whichever value was set
        /// last.
        /// </summary>
        private string sSelected;
        private string sIconName;
        private string sPath;
        /// <summary>
        /// Table on the User fields page. Row 0 holds the header built by
        /// CreateEditableUserFieldList, and each user field adds one FieldsListRow table further
        /// down in column 0.
        /// </summary>
        private TableLayoutPanel tlpEditUserPanel;
        /// <summary>
        /// One-row header table with five captions for the user-field list.
        /// </summary>
        private TableLayoutPanel tlpFieldsListHeader;

        /// <summary>Obsługa tłumaczeń.</summary>
        public string sLang;
        
        /// <summary>Typ czcionki.</summary>
        private Font fontForm;
        
        /// <summary>Obiekt, formy głównej okna programu.</summary>
        public frmMainForm2 fMainForm;

        /// <summary>
        /// Save and cancel buttons for adding or editing a type. They are built anew by
        /// bwsAddType_Click and bwsEditType_Click, are null until then, and are removed from
        /// tpTypes before each new pair is added.
        /// </summary>
        private Button bwsSaveAddType;
        private Button bwsCancelAddType;
        private Button bwsSaveEditType;
        private Button bwsCancelEditType;
        
        /// <summary>Oddzielna lista dla itemów typu combo.</summary>
        private List<string[]> lstAddListValues = new List<string[]>();
        
        /// <summary>Z lstAddListValues jest dołączona do Item przy ComboBox. Jak sait, wyżej.</summary>
        private List<int> lstDefaultValue = new List<int>();
        
        /// <summary>Do dynamicznie generowanych wierszy, w poszczególnych listach..</summary>
        private List<FieldsListRow> lstFieldsList = new List<FieldsListRow>();
        
        /// <summary>Lista dla pól prawych.</summary>
        private List<string> sRightFields = new List<string>();
        
        /// <summary>Lista dla pól lewych.</summary>
        private List<string> sLeftFields = new List<string>();

        /// <summary>Wywołanie inicjalizacji komponentów,ustawienia czcinki i opcje językowe dla prawostronnego języka.</summary>
        public TypeManager()
        {
            //Ustawia czcinkę jaka jest zdefiniowana i jakie są jej nazwy.
            this.fontForm = GetFont();
            //Wywołuje konstruktor metody
            this.InitializeComponent();
            // ChangeToRightToLeft moves and mirrors controls created by InitializeComponent, so it
            // can only run after that call.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                //Opcje dla prawostronnego odpalenia okna programu.
                ChangeToRightToLeft();
            }
            //Ustawienie index na który przejdzie program po zainicjalizowaniu.
            tcButtons.SelectedIndex = 0;
        }

        /// <summary>Podwaja apostrofy w tekście wstawianym do zapytania SQL.</summary>
        private static string SqlText(string value)
        {
            // Each single apostrophe becomes two, so the text it's is sent as 'it''s' inside a
            // quoted SQL literal. A null value comes back as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>Ustawia czcinkę w programie na bazie odzworowania przechowywanego w plikach config.</summary> 
        private Font GetFont()
        {
            //Połączenie z bazą danych
            DataBase db = new DataBase(Program.AppDir + @"\config", DataBase.DataBaseType.config);
            // The config database keeps the form font in PARAMS. Only the first row is read:
            // column 0 is the face name, column 1 the size, and column 2 a text naming the style
            // flags. An empty PARAMS table makes Rows[0] throw, and GetFont does not catch this.
            db.SelectRows("FONTNAME,FONTSIZE,FONTSTYLE", "PARAMS");
            FontStyle _style = FontStyle.Regular;
            // Each flag is found by substring, so a stored style of 'Bold, Italic' yields Bold |
            // Italic. Regular is the zero value, so its test keeps the starting value and adds
            // nothing.
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Regular"))
            {
                _style = FontStyle.Regular;
            }
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Bold"))
            {
                _style = _style | FontStyle.Bold;
            }
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Italic"))
            {
                _style = _style | FontStyle.Italic;
            }
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Strikeout"))
            {
                _style = _style | FontStyle.Strikeout;
            }
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Underline"))
            {
                _style = _style | FontStyle.Underline;
            }
            string _name = db.dtTable.Rows[0].ItemArray[0].ToString();
            // The size goes through Convert.ToInt32 on its text. A whole number such as '9' gives
            // 9 points, while a text like '8.25' makes Convert throw a FormatException.
            int _size = Convert.ToInt32(db.dtTable.Rows[0].ItemArray[1].ToString());
            // The config connection is closed before the Font is built, because only the values
            // already held in the three locals are needed.
            db.Dispose();
            db = null;
            return new Font(_name, _size, _style);
        }

        /// <summary>Odpowiada za wszystkie ustawienia zewnętrznego wyglądu dla prawostronnego okna programu.</summary>
        private void ChangeToRightToLeft()
        {
            // Mirrors the whole form. RightToLeftLayout flips the placement of the form's children
            // as well as the text direction.
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            tmTabControl.RightToLeft = RightToLeft.Yes;
            CreateParams cp = base.CreateParams;
            cp.ExStyle |= 0x400000 | 0x100000; 

            // On the types page, the tree and its title bar move to the right edge (x = 568) and
            // the details panel moves to the left, reversing the designer layout.
            tmPanel.Location = new Point(12, 12);
            tmPanel.RightToLeft = RightToLeft.Yes;
            tmTreeControl.Location = new Point(568, 34);
            tmTreeControl.RightToLeft = RightToLeft.Yes;
            panelTitleBar.Location = new Point(568, 12);

            // The bottom type buttons are reordered from right to left: Add sits at the far right
            // (624), then Delete (472), then Edit (320), and Cancel moves to x = 0.
            bwsDeleteType.Location = new Point(472, 1);
            bwsEditType.Location = new Point(320, 1);
            bwsAddType.Location = new Point(624, 1);
            bwsTypeCancel.Location = new Point(0, 1);

            // Docking the three title labels to the right puts their text at the right end of each
            // bar.
            lblAddField.Dock = DockStyle.Right;
            lblUserFieldsBar.Dock = DockStyle.Right;
            lblAssignBar.Dock = DockStyle.Right;

            bwsAddUserField.Location = new Point(359, 28);
            bwsDeleteField.Location = new Point(351, 74);
            bwsAddField.Location = new Point(396, 74);
            bwsUserCancel.Location = new Point(624, 1);
            bwsCancel.Location = new Point(624, 1);
            bwsAssignSave.Location = new Point(12, 4);

            // On the assign page the grids trade places. The assigned-fields grid (tmLeftGridView)
            // moves to x = 450 with the type combo above it, and the free-fields grid moves to x =
            // 120 with its caption.
            cbDocumentType.Location = new Point(450, 40);
            tmLeftGridView.Location = new Point(450, 70);
            // The arrow buttons also trade x positions. These values replace the ones set for the
            // same two buttons a few lines above.
            bwsDeleteField.Location = new Point(396, 74);
            bwsAddField.Location = new Point(351, 74);
            tmRightGridView.Location = new Point(120, 70);
            label1.Location = new Point(120, 40);

            // Swapping the arrow images keeps each arrow pointing from the grid it takes rows out
            // of toward the grid it puts them in, now that the grids have changed sides.
            bwsDeleteField.Image = Personal_Archive.Properties.Resources._24x24move_to_left;
            bwsAddField.Image = Personal_Archive.Properties.Resources._24x24move_to_right;

        }

        /// <summary>
        /// Runs when the form loads, in this order: buttons are disabled, the tree and the
        /// user-field list are built, both combos and the free-fields grid are filled from the
        /// database, and LoadLang runs last so its translations overwrite the designer texts.
        /// </summary>
        private void TypeManager_Load(object sender, EventArgs e)
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // sLang is later used as a column name of the LANG table in LANGDB.DAT when type names
            // are checked or resolved.
            sLang = Language.GetLanguage();
            
            // Edit and Delete type stay off until a type node is chosen in the tree. The two arrow
            // buttons stay off until LoadLeftListView has filled the assigned-fields grid for a
            // type.
            bwsEditType.Enabled = false;
            bwsDeleteType.Enabled = false;
            bwsAddField.Enabled = false;
            bwsDeleteField.Enabled = false;
            tmTabControl.SelectedIndex = 0;
            LoadTree();
            // Tworzenie tablicy dla zapisu pól użytkownika
            tlpEditUserPanel = new TableLayoutPanel();
            tlpEditUserPanel.Location = new Point(0, 24);
            CreateEditableUserFieldList();
            ShowEditableUserField();
            //Dodaje przetłumaczone rodzaje pól.
            try
            {
                // Item order fixes the meaning of SelectedIndex in bwsAddUserField_Click: 0 is
                // type n, 1 is s, 2 is c (list), 3 is d. Setting SelectedIndex to 0 raises
                // cbTypeCombo_SelectedIndexChanged. With the name box still empty, that handler
                // changes nothing unless the translated labels for n and c are the same.
                cbTypeCombo.Items.Add(DataLang.SelectLang("FieldType", "n"));
                cbTypeCombo.Items.Add(DataLang.SelectLang("FieldType", "s"));
                cbTypeCombo.Items.Add(DataLang.SelectLang("FieldType", "c"));
                cbTypeCombo.Items.Add(DataLang.SelectLang("FieldType", "d"));
                cbTypeCombo.SelectedIndex = 0;
            }
            catch (Exception ex1)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex1);
            }
            // Add stays off until tbUserFieldName_TextChanged sees a name of more than two
            // characters.
            bwsAddUserField.Enabled = false;
            //Połączenie z bazą danych
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            //Przypisuje opcji w menu, "tbAssignBar" tłumaczenie z LANGDB.DAT.
            lblAssignBar.Text = DataLang.SelectLang("TypeManager", "tbAssignBar");
            label1.Text = DataLang.SelectLang("TypeManager", "label1");
            // In each TYPY row, column 0 is the internal NAME and column 1 is the shown USERNAME.
            db.SelectRows("NAME, USERNAME", "TYPY");
            try
            {
                //Przetłumaczone nazwy typów są dodawane do cbDocumentType
                foreach (System.Data.DataRow _row in db.dtTable.Rows)
                {
                    // Internal names containing TUSER belong to types created in this form
                    // (bwsSaveAddType_Click names them TUSER_n) and are shown by their stored
                    // USERNAME. Other types are shown through the language table, and their
                    // USERNAME is overwritten with the current translation. This matters because
                    // LoadLeftListView, bwsDeleteField_Click and bwsSaveFields_Click find a type
                    // by matching the combo text against USERNAME.
                    if (_row[0].ToString().Contains("TUSER"))
                    {
                        cbDocumentType.Items.Add(_row[1].ToString());
                    }
                    else
                    {
                        cbDocumentType.Items.Add(DataLang.SelectLang("Typ", _row[0].ToString()));
                        db.UpdateTable("TYPY", "USERNAME", DataLang.SelectLang("Typ", _row[0].ToString()), "NAME = '" + _row[0].ToString() + "'");
                    }
                }
            }
            catch (Exception ex1)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex1);
            }
            // A local database holds a single set of field rows. On a remote server TYPE_FIELD
            // keeps a copy per login, so the query is narrowed to the current user.
            if (DB.sDatabaseLocalization == "Local")
            {
                // Rows with NAME 'USERFIELD' and SPECIALOWNER 'USER' are the definitions of user
                // fields. Entries of list fields are stored under the same NAME but with
                // SPECIALOWNER 'USER_n', so this query does not pick them up.
                db.SelectRows("FIELD, USERNAME", "TYPE_FIELD", "NAME = 'USERFIELD' AND SPECIALOWNER='USER'");
            }
            else if (DB.sDatabaseLocalization == "Remote")
            {
                db.SelectRows("FIELD, USERNAME", "TYPE_FIELD", "NAME = 'USERFIELD' AND SPECIALOWNER='USER' AND LOGIN='" + SqlText(UserData.sUserLogin) + "'");
            }
            //Ustawia nagłówki kolumn i wypełnia prawe okienko.
            tmRightGridView.Columns[1].HeaderText = DataLang.SelectLang("TypeManager", "tmRightGridView");
            // In both grids, column 1 holds the shown names and column 0 is the check box.
            tmLeftGridView.Columns[1].HeaderText = DataLang.SelectLang("TypeManager", "tmLeftGridView");
            int irow = 0;
            try
            {
                foreach (System.Data.DataRow _row in db.dtTable.Rows)
                {
                    // Each grid row gets the field's shown name and an unticked box. Here the box
                    // gets the bool false, while LoadRightListView stores the text 'false'. Every
                    // reader compares Value.ToString().ToLower(), which gives 'false' in both
                    // cases.
                    tmRightGridView.Rows.Add(new System.Windows.Forms.DataGridViewRow());
                    tmRightGridView.Rows[irow].Cells[1].Value = _row[1].ToString();
                    tmRightGridView.Rows[irow].Cells[0].Value = false;
                    irow++;
                }
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }
            //Usuwanie połączenia z bazą danych.
            db.Dispose();
            db = null;
            LoadLang();
        }

        /// <summary>Ustawia minimum opcji jakie zostaną wyświetlone podczsa odpalenia programu.</summary>
        private void LoadOptions()
        {
            // Rebuilds everything that depends on the TYPY table after a type is added, renamed or
            // deleted: the tree, the field-type combo, the type combo and the free-fields grid.
            LoadTree();
            //Dodaje dynamicznie items przy cbTypeCombo.
            try
            {
                // The combo is cleared before the four type labels are added again, so they appear
                // only once. Setting index 0 afterwards raises cbTypeCombo_SelectedIndexChanged,
                // as in TypeManager_Load.
                cbTypeCombo.Items.Clear();
                cbTypeCombo.Items.Add(DataLang.SelectLang("FieldType", "n"));
                cbTypeCombo.Items.Add(DataLang.SelectLang("FieldType", "s"));
                cbTypeCombo.Items.Add(DataLang.SelectLang("FieldType", "c"));
                cbTypeCombo.Items.Add(DataLang.SelectLang("FieldType", "d"));
                cbTypeCombo.SelectedIndex = 0;
            }
            catch (Exception ex1)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex1);
            }
            bwsAddUserField.Enabled = false;
            //Dodawanie dynamiczne parametrów z bazy danych do comboBox-a cbDocumentType.
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            db.SelectRows("NAME, USERNAME", "TYPY");
            try
            {
                // Uses the same mapping as TypeManager_Load, but does not rewrite USERNAME, so the
                // values written on load stay in place.
                cbDocumentType.Items.Clear();
                foreach (DataRow _row in db.dtTable.Rows)
                {
                    if (_row[0].ToString().Contains("TUSER"))
                    {
                        cbDocumentType.Items.Add(_row[1].ToString());
                    }
                    else
                    {
                        cbDocumentType.Items.Add(DataLang.SelectLang("Typ", _row[0].ToString()));
                    }
                }
            }
            catch (Exception ex1)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex1);
            }
            db.Dispose();
            db = null;
            // LoadRightListView uses the tree's current selection and sSelected, so it runs after
            // LoadTree has rebuilt the tree.
            LoadRightListView();
        }

        /// <summary>Wywołuje metodę służącą do tłumaczenia językowego.</summary>
        private void LoadLang()
        {
            //Przypisanie właściwych wartość do właściwych zmiennych
            this.Text = DataLang.SelectLang("TypeManager", "TypeManager");
            // All texts come from DataLang.SelectLang with the section 'TypeManager' and a fixed
            // key per control. Renaming a control therefore does not change which text it
            // receives.
            tmTypePage.Title = DataLang.SelectLang("TypeManager", "tmTypePage");
            tmTypePage.ToolTip = DataLang.SelectLang("TypeManager", "tmTypePage_ToolTip");
            tmUserPage.Title = DataLang.SelectLang("TypeManager", "tmUserPage");
            tmUserPage.ToolTip = DataLang.SelectLang("TypeManager", "tmUserPage_ToolTip");
            tmAssignPage.Title = DataLang.SelectLang("TypeManager", "tmAssignPage");
            tmAssignPage.ToolTip = DataLang.SelectLang("TypeManager", "tmAssignPage_ToolTip");
            lblTreeBar.Text = DataLang.SelectLang("TypeManager", "tbTreeBar");
            // node1 is the root of the tree. Every type node is its child, and the handlers treat
            // a node without a Parent as this root.
            node1.Text = DataLang.SelectLang("TypeManager", "tmHightNode");
            lblUserFieldsBar.Text = DataLang.SelectLang("TypeManager", "tbUserFieldsBar");
            lblAddField.Text = DataLang.SelectLang("TypeManager", "tbAddField");
            lblUserName.Text = DataLang.SelectLang("TypeManager", "lblUserName");
            lblUserType.Text = DataLang.SelectLang("TypeManager", "lblUserFieldType");
            lblUserAdd.Text = DataLang.SelectLang("TypeManager", "lblUserAdd");
            bwsAddUserField.Text = "  " + DataLang.SelectLang("TypeManager", "bwsAddUserField");

            // The three Cancel buttons share one text key, but each gets its own tooltip key
            // below. The two leading spaces separate the caption from the image placed before it.
            bwsTypeCancel.Text = "  " + DataLang.SelectLang("TypeManager", "bwsCancel");
            bwsUserCancel.Text = "  " + DataLang.SelectLang("TypeManager", "bwsCancel");
            bwsCancel.Text = "  " + DataLang.SelectLang("TypeManager", "bwsCancel");
            bwsAssignSave.Text = "  " + DataLang.SelectLang("TypeManager", "bwsAssignSave");
            bwsAddType.Text = "  " + DataLang.SelectLang("TypeManager", "bwsAddType");
            bwsEditType.Text = "  " + DataLang.SelectLang("TypeManager", "bwsEditType");
            bwsDeleteType.Text = "  " + DataLang.SelectLang("TypeManager", "bwsDeleteType");

            TypeManagerToolTip.SetToolTip(bwsAddType, DataLang.SelectLang("TypeManager", "bwsAddType_tooltip"));
            TypeManagerToolTip.SetToolTip(bwsEditType, DataLang.SelectLang("TypeManager", "bwsEditType_tooltip"));
            TypeManagerToolTip.SetToolTip(bwsDeleteType, DataLang.SelectLang("TypeManager", "bwsDeleteType_tooltip"));
            TypeManagerToolTip.SetToolTip(bwsTypeCancel, DataLang.SelectLang("TypeManager", "bwsTypeCancel_tooltip"));
            TypeManagerToolTip.SetToolTip(bwsAddUserField, DataLang.SelectLang("TypeManager", "bwsAddUserField_tooltip"));
            TypeManagerToolTip.SetToolTip(bwsUserCancel, DataLang.SelectLang("TypeManager", "bwsUserCancel_tooltip"));
            TypeManagerToolTip.SetToolTip(bwsAddField, DataLang.SelectLang("TypeManager", "bwsAddField_tooltip"));
            TypeManagerToolTip.SetToolTip(bwsDeleteField, DataLang.SelectLang("TypeManager", "bwsDeleteField_tooltip"));
            TypeManagerToolTip.SetToolTip(bwsAssignSave, DataLang.SelectLang("TypeManager", "bwsAssignSave_tooltip"));
            TypeManagerToolTip.SetToolTip(bwsCancel, DataLang.SelectLang("TypeManager", "bwsCancel_tooltip"));

            // Menu items are addressed by position, so this relies on the order Add, Edit, Delete
            // set in InitializeComponent. Reordering the menu there would put these texts on the
            // wrong items.
            cmsTreeMenu.Items[0].Text = DataLang.SelectLang("TypeManager", "toolStripMenuAdd");
            cmsTreeMenu.Items[0].ToolTipText = DataLang.SelectLang("TypeManager", "toolStripMenuAdd_tooltip");
            cmsTreeMenu.Items[1].Text = DataLang.SelectLang("TypeManager", "toolStripMenuEdit");
            cmsTreeMenu.Items[1].ToolTipText = DataLang.SelectLang("TypeManager", "toolStripMenuEdit_tooltip");
            cmsTreeMenu.Items[2].Text = DataLang.SelectLang("TypeManager", "toolStripMenuDelete");
            cmsTreeMenu.Items[2].ToolTipText = DataLang.SelectLang("TypeManager", "toolStripMenuDelete_tooltip");


        }

        /// <summary>Wczytuje drzewo typów dokumentów.</summary>
        private void LoadTree()
        {
            //Połąćzenie z tabelą w bazie danych.
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            db.SelectRows("NAME, USERNAME", "TYPY");
            try
            {
                // Nodes[0] is node1, the root. Only its children are rebuilt, so the root and its
                // bold font stay as set by InitializeComponent.
                tmTreeControl.Nodes[0].Nodes.Clear();
                foreach (DataRow _row in db.dtTable.Rows)
                {
                    // The node text chosen here must match what tmTreeControl_AfterSelect and
                    // bwsDeleteType_Click compare against later: the USERNAME for TUSER types, and
                    // the language-table text for the others.
                    if (_row[0].ToString().Contains("TUSER"))
                    {
                        tmTreeControl.Nodes[0].Nodes.Add(new Node(_row[1].ToString()));                        
                    }
                    else
                    {
                        tmTreeControl.Nodes[0].Nodes.Add(new Node(DataLang.SelectLang("Typ", _row[0].ToString())));                       
                    }
                }
                // After the rebuild the root is expanded and, when at least one type exists, its
                // first child is selected.
                tmTreeControl.Nodes[0].Expand();
                if (tmTreeControl.Nodes[0].Nodes.Count > 0)
                {
                    tmTreeControl.Nodes[0].Nodes[0].Select();
                }
            }
            catch (Exception ex)
            {
                // Failures here are only written to the log; the user sees no message.
                LogManager.Write(ex);
            }
            // When there are no types at all, the details panel is emptied so nothing about a
            // deleted type stays on screen.
            if (tmTreeControl.Nodes[0].Nodes.Count == 0)
            {
                tmPanel.Controls.Clear();
            }
            db.Dispose();
            db = null;
        }

        /// <summary>Obsługa okna ustawiąjca prawe i lewe okienko.</summary>
        private void LoadRightListView()
        {
            // Does nothing while no type node, or only the root, is selected. In that case the
            // grid keeps its previous rows.
            if (tmTreeControl.SelectedNode == null || tmTreeControl.SelectedNode.Parent == null)
            {
                return;
            }
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            if (DB.sDatabaseLocalization == "Local")
            {
                // The first query returns the user fields already attached to the type in
                // sSelected. Which type that is depends on whether tmTreeControl_AfterSelect or an
                // assign-page method set sSelected last.
                db.SelectRows("FIELD", "TYPE_FIELD", "NAME = '" + sSelected + "' AND SPECIALOWNER ='USER'");
            }
            else if (DB.sDatabaseLocalization == "Remote")
            {
                db.SelectRows("FIELD", "TYPE_FIELD", "NAME = '" + sSelected + "' AND SPECIALOWNER ='USER' AND LOGIN='" + SqlText(UserData.sUserLogin) + "'");
            }
            string s = "";
            // Buduje warunek pomijający pola już przypisane.
            try
            {
                for (int j = 0; j < db.dtTable.Rows.Count; j++)
                {
                    // Builds one exclusion per attached field. For attached fields USER_3 and
                    // USER_7 the text becomes "FIELD <> 'USER_3' AND FIELD <> 'USER_7' AND ". With
                    // no attached fields, only the base condition added next remains.
                    s = s + "FIELD <> '" + db.dtTable.Rows[j][0].ToString() + "' AND ";
                }
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }
            // The base condition ends the chain. The second query therefore returns every
            // user-field definition not yet attached to the type, with its internal FIELD and
            // shown USERNAME.
            s = s + " NAME='USERFIELD' AND SPECIALOWNER='USER'";
            if (DB.sDatabaseLocalization == "Local")
            {
                db.SelectRows("FIELD, USERNAME", "TYPE_FIELD", s + "AND NAME = 'USERFIELD' AND SPECIALOWNER ='USER'");
            }
            else if (DB.sDatabaseLocalization == "Remote")
            {
                db.SelectRows("FIELD, USERNAME", "TYPE_FIELD", s + "AND NAME = 'USERFIELD' AND SPECIALOWNER ='USER' AND LOGIN='" + SqlText(UserData.sUserLogin) + "'");
            }

            try
            {
                // The grid and sRightFields are parallel lists: row i of tmRightGridView is the
                // field named sRightFields[i]. bwsAddField_Click and bwsSaveFields_Click depend on
                // this, so both are cleared together.
                tmRightGridView.Rows.Clear();
                sRightFields.Clear();
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }

            int irow = 0;
            try
            {
                foreach (System.Data.DataRow _row in db.dtTable.Rows)
                {
                    // Appending the name and the row in the same step keeps the two lists the same
                    // length and in the same order.
                    sRightFields.Add(_row[0].ToString());
                    tmRightGridView.Rows.Add(new System.Windows.Forms.DataGridViewRow());
                    tmRightGridView.Rows[irow].Cells[1].Value = _row[1].ToString();
                    tmRightGridView.Rows[irow].Cells[0].Value ="false";
                    irow++;
                }
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }
            //Usuwanie połączenia z bazą danych.
            db.Dispose();
            db = null;
        }

        /// <summary>Zdarzenie po wybraniu w okienku lewym.</summary>
        private void tmTreeControl_AfterSelect(TreeControl tc, NodeEventArgs e)
        {
            //Wychodzi z metody jeśli zaznaczono węzeł główny.
            if (tmTreeControl.SelectedNode.Parent == null)
            {
                // Selecting the root shows nothing and leaves the panel as it was.
                return;
            }
            // The wait cursor is set back to Default at the end of the method.
            Cursor.Current = Cursors.WaitCursor;
            //Czyszczenie okienek do dodawania i edycji type.
            tmPanel.Controls.Clear();
            tpTypes.Controls.Remove(bwsSaveAddType);
            tpTypes.Controls.Remove(bwsCancelAddType);
            tpTypes.Controls.Remove(bwsSaveEditType);
            tpTypes.Controls.Remove(bwsCancelEditType);

            if (bwsAddType != null)
            {
                bwsAddType.Visible = true;
            }
            if (bwsEditType != null)
            {
                bwsEditType.Visible = true;
            }
            if (bwsDeleteType != null)
            {
                bwsDeleteType.Visible = true;
            }
            //Połączenie się z bazą danych
            DataBase db = null;
            DataBase dbTypes = null;
            if (tc.SelectedNode != node1)
            {
                //Chcąc wyświetlić type m. in.
                db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                db.SelectRows("NAME, USERNAME", "TYPY");
                try
                {
                    // sSelected becomes the internal NAME of the row whose translated name or
                    // stored USERNAME equals the node text. If several rows match, the last one
                    // wins. If none match, sSelected keeps its previous value.
                    foreach (DataRow _row in db.dtTable.Rows)
                    {
                        if (tmTreeControl.SelectedNode.Text == DataLang.SelectLang("Typ", _row[0].ToString()) || tmTreeControl.SelectedNode.Text == _row[1].ToString())
                        {
                            sSelected = _row[0].ToString();
                        }
                    }
                }
                catch (Exception ex)
                {
                    AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                    LogManager.Write(ex);
                }
                // These five internal names are excluded from renaming, so Edit stays off for
                // them. They can still be deleted.
                if (sSelected == "TFACTURE" || sSelected == "TTAXES" || sSelected == "TLETTER" || sSelected == "TBANKBILL" || sSelected == "TCONTRACT")
                {
                    bwsEditType.Enabled = false;
                }
                else
                {
                    bwsEditType.Enabled = true;
                }
                bwsDeleteType.Enabled = true;
                db.Dispose();
                db = null;
            }
            else
            {
                bwsEditType.Enabled = false;
                bwsDeleteType.Enabled = false;
            }

            // sSelected is null only if no type has ever been matched. In that case the panel
            // stays empty and any open connections are closed before returning.
            if (sSelected == null)
            {
                if (db != null)
                {
                    db.Dispose();
                    db = null;
                }
                if (dbTypes != null)
                {
                    dbTypes.Dispose();
                    dbTypes = null;
                }
                return;
            }

            //Tworzenie i umiejscowienie header dla panelu po prawej stronie.
            Panel panelHeader = new Panel();
            panelHeader.Size = new Size(500, 22);
            panelHeader.Dock = DockStyle.Top;
            panelHeader.BackgroundImage = Personal_Archive.Properties.Resources.panelSysBar;
            tmPanel.Controls.Add(panelHeader);

            Label l = new Label();
            lblAddField.AutoSize = false;
            lblAddField.Font = new Font("Tahoma", 9, FontStyle.Bold);
            lblAddField.ForeColor = Color.White;
            lblAddField.Location = new Point(7, 3);
            lblAddField.Text = DataLang.SelectLang("TypeManager", "tbInfoType");
            panelHeader.Controls.Add(lblAddField);

            //Łączenie z bazą danych.
            db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            l = new Label();
            l.AutoSize = true;
            // With iconstNodeHeight = 30, the name box is at least 160 by 44 pixels (30 * 16 / 3 =
            // 160, 30 + 14 = 44) and sits at (10, 30).
            l.MinimumSize = new Size(iconstNodeHeight * 16 / 3, iconstNodeHeight + 14);
            l.Location = new Point(iconstNodeHeight / 3, iconstNodeHeight);
            l.BackColor = Color.White;
            l.BorderStyle = BorderStyle.FixedSingle;
            l.TextAlign = ContentAlignment.MiddleCenter;
            l.Font = new Font(l.Font, FontStyle.Bold);
            l.Text = tmTreeControl.SelectedNode.Text;
            tmPanel.Controls.Add(l);
            l = new Label();
            // The 'Fields:' caption is 160 by 20 pixels at (10, 80), just below the name box.
            l.Size = new Size(iconstNodeHeight * 16 / 3, iconstNodeHeight - 10);
            l.Location = new Point(iconstNodeHeight / 3, iconstNodeHeight * 3 - 10);
            l.BackColor = Color.FromArgb(46, 61, 92);
            l.TextAlign = ContentAlignment.MiddleCenter;
            l.Font = new Font("Tahoma", 9, FontStyle.Underline);
            l.ForeColor = Color.White;
            l.Text = DataLang.SelectLang("TypeManager", "Fields") + ":";
            tmPanel.Controls.Add(l);
            //Połączenie z LANGDB.DAT
            DataBase dbLang = new DataBase(Program.AppDir + @"\LANGDB.DAT", DataBase.DataBaseType.LangDB);
            //Połączenie do sprecklizowanej bazy danych.
            dbTypes = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // Looks the node text up as a USERNAME. When a row is found, its NAME overrides the
            // sSelected found above; this covers built-in types whose USERNAME was set to the
            // translation by TypeManager_Load.
            dbTypes.SelectRows("NAME", "TYPY", "USERNAME = '" + SqlText(tmTreeControl.SelectedNode.Text) + "'");
            if (dbTypes.dtTable.Rows.Count > 0)
            {
                sSelected = dbTypes.dtTable.Rows[0].ItemArray[0].ToString();
            }
            //Liczba dokumentów danego typu.
            int liCount = db.SelectRows("*", sSelected);
            //Połączenie z bazą danych
            DataBase dbFld = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            //Indeks wyświetlanego pola.
            int ix = -1;
            try
            {
                // Locally the field list comes from TYPE_FIELD; remotely it comes from the shared
                // TYPE_FIELD_PATTERN. Only fields with a positive position WAR are listed, ordered
                // by WAR.
                if (DB.sDatabaseLocalization == "Local")
                {
                    dbFld.SelectRows("FIELD, WAR, SPECIALOWNER, USERNAME ", "TYPE_FIELD", "NAME ='" + sSelected + "' AND WAR > '0' ORDER BY WAR");
                }
                else if (DB.sDatabaseLocalization == "Remote")
                {
                    dbFld.SelectRows("FIELD, WAR, SPECIALOWNER, USERNAME ", "TYPE_FIELD_PATTERN", "NAME ='" + sSelected + "' AND WAR > '0' ORDER BY WAR");
                }
                foreach (System.Data.DataRow _row in dbFld.dtTable.Rows)
                {
                    // A field is listed only if the type's table actually has a column with that
                    // name, so a field row with no matching column is skipped.
                    for (int i = 0; i < db.dtTable.Columns.Count; i++)
                    {
                        //Ta petla jest odpowiedzialna za listę.
                        if (_row[0].ToString() == db.dtTable.Columns[i].ColumnName)
                        {
                            ix++;
                            l = new Label();
                            l.AutoSize = true;
                            l.MinimumSize = new Size(iconstNodeHeight * 16 / 3, iconstNodeHeight - 10);
                            l.TextAlign = ContentAlignment.MiddleLeft;
                            l.BackColor = Color.White;
                            // Shown name: user fields (internal name containing USER) use their
                            // stored USERNAME, DEFAULT-owned fields use the DefaultFields
                            // translation, and all others use the FieldsDB translation.
                            if (_row[0].ToString().Contains("USER"))
                            {
                                l.Text = " - " + _row[3].ToString();
                            }
                            else if (_row[2].ToString() == "DEFAULT")
                            {
                                l.Text = " - " + DataLang.SelectLang("DefaultFields", _row[0].ToString());
                            }
                            else
                            {
                                l.Text = " - " + DataLang.SelectLang("FieldsDB", _row[0].ToString());
                            }
                            // ix counts listed fields from 0, so the labels are placed 20 pixels
                            // apart starting at y = 105. With three fields they sit at 105, 125
                            // and 145.
                            l.Location = new Point(iconstNodeHeight / 3, iconstNodeHeight * 3 - 10 + ix * (iconstNodeHeight - 10) + 25);
                            tmPanel.Controls.Add(l);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }
            //Usuwa połączenia z bazami danych.
            dbFld.Dispose();
            dbFld = null;
            db.Dispose();
            db = null;
            dbTypes.Dispose();
            dbTypes = null;
            dbLang.Dispose();
            dbLang = null;
            //Wyświetla ile wierszy zostało w polu "DocumentCount"
            l = new Label();
            l.AutoSize = true;
            l.MinimumSize = new Size(iconstNodeHeight * 16 / 3, 25);
            l.TextAlign = ContentAlignment.MiddleCenter;
            l.BackColor = Color.White;
            l.BorderStyle = BorderStyle.FixedSingle;
            l.Text = DataLang.SelectLang("TypeManager", "DocumentCount") + ": " + liCount;
            // The count label goes one 20-pixel step below the last field, plus 10. After three
            // fields (ix = 2), y = 90 + 60 + 25 = 175. With no fields, ix stays -1 and y = 115.
            l.Location = new Point(iconstNodeHeight / 3, iconstNodeHeight * 3 + (ix + 1) * (iconstNodeHeight - 10) + 25);
            tmPanel.Controls.Add(l);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>Odpowiada za edycje occ-u.</summary>
        private void EditType(TableLayoutPanel tlpEditPanel, string[] sEditFieldsName, int iNumRow)
        {
            //Połączenie z bazą danych.
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            for (int i = iNumRow; i < tlpEditPanel.RowCount; i++)
            {
                iGridColumn++;
                //Sprawdza czy wartość pola VIS ustawiona pod CheckBox-sem jest true.
                CheckBox _vis = (CheckBox)tlpEditPanel.GetControlFromPosition(2, i);
                if (_vis.Checked.ToString().ToLower() == "true")
                {
                    db.UpdateTable("OPTIONS", sSelected + "_VIS", "true", "NAME = '" + sEditFieldsName[i] + "'");
                    db.UpdateTable("OPTIONS", sSelected, iGridColumn.ToString(), "NAME = '" + sEditFieldsName[i] + "'");
                }
                else
                {
                    int iWAR_Index = db.SelectRows(sSelected, "OPTIONS", "NAME = '" + sEditFieldsName[i] + "'");
                    db.UpdateTable("OPTIONS", sSelected + "_VIS", "false", "NAME = '" + sEditFieldsName[i] + "'");
                    db.UpdateTable("OPTIONS", sSelected, "0", "NAME = '" + sEditFieldsName[i] + "'");
                    DataBase dbNextIndex = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                    dbNextIndex.SelectRows("NAME", "OPTIONS", sSelected + " > " + iWAR_Index);
                    for (int j = 0; j < dbNextIndex.dtTable.Rows.Count; j++)
                    {
                        db.UpdateTable("OPTIONS", sSelected, (iWAR_Index + j).ToString(), "NAME = '" + dbNextIndex.dtTable.Rows[j].ItemArray[0].ToString() + "'");
                    }
                    dbNextIndex.Dispose();
                    dbNextIndex = null;
                }
            }
            //Usuwa wyżej połączenie do bazy danych.
            db.Dispose();
            db = null;
        }

        /// <summary>Tworzy nagłówek listy pól użytkownika.</summary>
        private void CreateEditableUserFieldList()
        {
            // The header is a one-row table of five equal 20 % columns: name, type, edit, delete
            // and list-edit captions. Each label is 120 by 20 pixels (iconstNodeHeight * 4 by
            // iconstNodeHeight - 10).
            tlpFieldsListHeader = new TableLayoutPanel();
            tlpFieldsListHeader.Controls.Clear();
            tlpFieldsListHeader.Size = new Size(0, iconstNodeHeight - 4);
            tlpFieldsListHeader.Dock = DockStyle.Top;
            tlpFieldsListHeader.Margin = new Padding(50, 0, 50, 0);
            tlpFieldsListHeader.Padding = new Padding(0);
            tlpFieldsListHeader.RowCount = 1;
            tlpFieldsListHeader.ColumnCount = 5;
            tlpFieldsListHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20));
            tlpFieldsListHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20));
            tlpFieldsListHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20));
            tlpFieldsListHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20));
            tlpFieldsListHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20));

            Label lblNaglUser = new Label();
            lblNaglUser.Size = new Size(iconstNodeHeight * 4, iconstNodeHeight - 10);
            lblNaglUser.BackColor = Color.FromArgb(46, 61, 92);
            lblNaglUser.ForeColor = Color.White;
            lblNaglUser.TextAlign = ContentAlignment.MiddleCenter;
            lblNaglUser.Text = DataLang.SelectLang("TypeManager", "lblUserName");
            tlpFieldsListHeader.Controls.Add(lblNaglUser, 0, 0);

            Label lblNaglType = new Label();
            lblNaglType.Size = new Size(iconstNodeHeight * 4, iconstNodeHeight - 10);
            lblNaglType.BackColor = Color.FromArgb(46, 61, 92);
            lblNaglType.ForeColor = Color.White;
            lblNaglType.TextAlign = ContentAlignment.MiddleCenter;
            lblNaglType.Text = DataLang.SelectLang("TypeManager", "lblUserFieldType");
            tlpFieldsListHeader.Controls.Add(lblNaglType, 1, 0);

            Label lblNaglEdytuj = new Label();
            lblNaglEdytuj.Size = new Size(iconstNodeHeight * 4, iconstNodeHeight - 10);
            lblNaglEdytuj.BackColor = Color.FromArgb(46, 61, 92);
            lblNaglEdytuj.ForeColor = Color.White;
            lblNaglEdytuj.TextAlign = ContentAlignment.MiddleCenter;
            lblNaglEdytuj.Text = DataLang.SelectLang("TypeManager", "lblEditField");
            tlpFieldsListHeader.Controls.Add(lblNaglEdytuj, 2, 0);

            Label lblNaglSkasuj = new Label();
            lblNaglSkasuj.Size = new Size(iconstNodeHeight * 4, iconstNodeHeight - 10);
            lblNaglSkasuj.BackColor = Color.FromArgb(46, 61, 92);
            lblNaglSkasuj.ForeColor = Color.White;
            lblNaglSkasuj.TextAlign = ContentAlignment.MiddleCenter;
            lblNaglSkasuj.Text = DataLang.SelectLang("TypeManager", "lblDeleteField");
            tlpFieldsListHeader.Controls.Add(lblNaglSkasuj, 3, 0);

            Label lblNaglCombo = new Label();
            lblNaglCombo.Size = new Size(iconstNodeHeight * 4, iconstNodeHeight - 10);
            lblNaglCombo.BackColor = Color.FromArgb(46, 61, 92);
            lblNaglCombo.ForeColor = Color.White;
            lblNaglCombo.TextAlign = ContentAlignment.MiddleCenter;
            lblNaglCombo.Text = DataLang.SelectLang("TypeManager", "lblEditCombo");
            tlpFieldsListHeader.Controls.Add(lblNaglCombo, 4, 0);

            // Filling tmUserPanel and allowing scrolling lets the list grow past the visible
            // height as fields are added.
            tlpEditUserPanel.Dock = DockStyle.Fill;
            tlpEditUserPanel.AutoScroll = true;
            // The header takes cell (0, 0). ShowEditableUserField and bwsAddUserField_Click add
            // the field rows below it in column 0.
            tlpEditUserPanel.Controls.Add(tlpFieldsListHeader, 0, 0);
            tmUserPanel.Controls.Add(tlpEditUserPanel);
        }

        /// <summary>Odpowiada za dodawanie dodatkowych wierszy w obszarze edytycji, po utworzeniu klas dokumentów.</summary>
        private void ShowEditableUserField()
        {
            // Resets the table to the header row before the field rows are appended.
            tlpEditUserPanel.RowCount = 1;
            //Połączenie z bazą danych.
            DataBase dbUserFields = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            if (DB.sDatabaseLocalization == "Local")
            {
                // Uses the same selection as the free-fields grid in TypeManager_Load: the
                // definitions of all user fields, narrowed to the current login on a remote
                // server.
                dbUserFields.SelectRows("FIELD, FIELDTYPE, USERNAME", "TYPE_FIELD", "NAME = 'USERFIELD' AND SPECIALOWNER='USER'");
            }
            else if (DB.sDatabaseLocalization == "Remote")
            {
                dbUserFields.SelectRows("FIELD, FIELDTYPE, USERNAME", "TYPE_FIELD", "NAME = 'USERFIELD' AND SPECIALOWNER='USER' AND LOGIN='" + SqlText(UserData.sUserLogin) + "'");
            }
            // One name slot per field, plus slot 0. With fields USER_1 and USER_4, sFieldsName
            // becomes [null, 'USER_1', 'USER_4'], while their rows are placed at table rows 2 and
            // 3.
            sFieldsName = new string[dbUserFields.dtTable.Rows.Count + 1];
            sTextName = new string[sFieldsName.Length];

            // The width leaves 30 pixels of tmUserPanel free; the height follows the whole User
            // fields page.
            tlpEditUserPanel.Size = new Size(tmUserPanel.Width - iconstNodeHeight, tmUserPage.Height);
            tlpEditUserPanel.VerticalScroll.Enabled = true;
            if (dbUserFields.dtTable.Rows.Count > 0)
            {
                int i = 0;
                DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                foreach (System.Data.DataRow _row in dbUserFields.dtTable.Rows)
                {
                    sFieldsName[i + 1] = _row[0].ToString();
                    string _userName = _row[2].ToString();
                    // FieldsListRow receives the table, the internal name, the shown name and the
                    // type code. Its tlpFieldsListRow table is what goes into the list.
                    FieldsListRow flr = new FieldsListRow(tlpEditUserPanel, _row[0].ToString(), _userName, _row[1].ToString());
                    tlpEditUserPanel.RowCount++;
                    tlpEditUserPanel.Controls.Add(flr.tlpFieldsListRow, 0, i + 2);
                    i++;
                    //Dodaje NULL do listy.
                    lstAddListValues.Add(null);
                    lstDefaultValue.Add(0);
                }
                //Usuwa połączenie z bazą danych.
                db.Dispose();
                db = null;
            }
            //Usuwa połączenie z bazą danych.
            dbUserFields.Dispose();
            dbUserFields = null;
        }

        /// <summary>Odpowiada za dodathowe opcje przycisków.</summary>
        private void bwsEditListButton_Click(object sender,EventArgs e)
        {
            PimpedButton _button = (PimpedButton)sender;
            TableLayoutPanel _tablePanel = (TableLayoutPanel)_button.Parent;
            int iRow = _tablePanel.GetCellPosition((Control)_button).Row;
            int iGridPos = iRow - 1;
            ComboBox cbFieldType = (ComboBox)_tablePanel.GetControlFromPosition(1, iRow);
            if (cbFieldType.SelectedItem.ToString() == DataLang.SelectLang("FieldType", "c"))
            {
                AddListValues dialog = new AddListValues(DBName.sDBPath);
                dialog.bEdit = true;
                dialog.sLang = this.sLang;
                dialog.sName = sFieldsName[iRow];
                dialog.iDefaultIndex = lstDefaultValue[iGridPos];
                dialog.sListValues = lstAddListValues[iGridPos];
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    cbFieldType.Enabled = false;
                    sAddListValues = new string[dialog.listAddList.Items.Count];
                    for (int l = 0; l < dialog.listAddList.Items.Count; l++)
                    {
                        if (dialog.listAddList.Items[l].ToString().Contains("(default)"))
                        {
                            // This uses the same marker stripping as
                            // cbTypeCombo_SelectedIndexChanged: the last '(' is the marker.
                            int iRemove = dialog.listAddList.Items[l].ToString().LastIndexOf('(') - 1;
                            sAddListValues[l] = dialog.listAddList.Items[l].ToString().Remove(iRemove);
                        }
                        else
                        {
                            sAddListValues[l] = dialog.listAddList.Items[l].ToString();
                        }
                    }
                    //Ustawia index zaznaczonego itemu
                    lstDefaultValue[iGridPos] = dialog.iDefaultIndex;
                    //Dodaje do listy Itemy.
                    lstAddListValues[iGridPos] = sAddListValues;
                }
                else
                {
                    bwsAddUserField.Enabled = false;
                    sAddListValues = null;
                }
            }
        }

        /// <summary>Zdarzenie.</summary>
        private void bwsEditType_Click(object sender, EventArgs e)
        {
            // Editing needs a type node, so the root is ignored. The toolStripMenuEdit item calls
            // this handler directly.
            if (tmTreeControl.SelectedNode.Parent == null)
            {
                return;
            }
            // Replaces the details panel with an edit form: a title bar, a caption and a text box
            // holding the current name.
            tmPanel.Controls.Clear();
            Panel panelHeader = new Panel();
            panelHeader.Size = new Size(500, 22);
            panelHeader.Dock = DockStyle.Top;
            panelHeader.BackgroundImage = Personal_Archive.Properties.Resources.panelSysBar;
            tmPanel.Controls.Add(panelHeader);

            Label lblInfoType = new Label();
            lblInfoType.AutoSize = false;
            lblInfoType.Font = new Font("Tahoma", 9, FontStyle.Bold);
            lblInfoType.ForeColor = Color.White;
            lblInfoType.Location = new Point(7, 3);
            lblInfoType.Text = DataLang.SelectLang("TypeManager", "tbEditType");
            panelHeader.Controls.Add(lblInfoType);

            Label lblTypeName = new Label();
            lblTypeName.Size = new Size(200, iconstNodeHeight - 10);
            lblTypeName.Location = new Point(iconstNodeHeight / 3, iconstNodeHeight - 5);
            lblTypeName.Text = DataLang.SelectLang("TypeManager", "lblEditTypeName");
            tmPanel.Controls.Add(lblTypeName);
            TextBox tbTypeName = new TextBox();
            tbTypeName.Size = new Size(iconstNodeHeight * 5, 20);
            tbTypeName.Location = new Point(50, 50);
            tbTypeName.BorderStyle = BorderStyle.FixedSingle;
            // The box starts with the current shown name. tbEditTypeName_TextChanged copies the
            // user's edits into sNameType.
            tbTypeName.Text = tmTreeControl.SelectedNode.Text;
            tbTypeName.Focus();
            tbTypeName.SelectAll();
            tbTypeName.Click += new EventHandler(tbEditTypeName_Click);
            tbTypeName.TextChanged += new EventHandler(tbEditTypeName_TextChanged);
            tmPanel.Controls.Add(tbTypeName);
            // sOldTypeName lets bwsSaveEditType_Click tell an unchanged name from a rename.
            // sNameType starts as null, meaning nothing has been typed yet.
            sOldTypeName = tmTreeControl.SelectedNode.Text;
            sNameType = null;

            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            db.SelectRows("ICONFILE", "TYPY", "NAME = '" + sSelected + "'");

            // Any save and cancel buttons left from an earlier add or edit are removed first, so
            // only the new pair is shown.
            tpTypes.Controls.Remove(bwsSaveAddType);
            tpTypes.Controls.Remove(bwsCancelAddType);
            tpTypes.Controls.Remove(bwsSaveEditType);
            tpTypes.Controls.Remove(bwsCancelEditType);
            db.Dispose();
            db = null;

            //Button do zapisywania wprowadzonych zmian.
            bwsSaveEditType = new Button();
            bwsSaveEditType.Size = new Size(152, 34);
            bwsSaveEditType.Location = new Point(212, 1);
            bwsSaveEditType.BackColor = Color.FromArgb(210, 213, 218);
            bwsSaveEditType.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            bwsSaveEditType.TextAlign = ContentAlignment.MiddleCenter;
            bwsSaveEditType.ImageAlign = ContentAlignment.MiddleRight;
            bwsSaveEditType.TextImageRelation = TextImageRelation.ImageBeforeText;
            bwsSaveEditType.Font = new Font("Tahoma", 9, FontStyle.Regular);
            bwsSaveEditType.ForeColor = Color.White;
            bwsSaveEditType.Image = Personal_Archive.Properties.Resources.btn_save23x23;
            bwsSaveEditType.Text = "  " + DataLang.SelectLang("TypeManager", "bwsSaveAddType");
            bwsSaveEditType.FlatStyle = FlatStyle.Popup;
            bwsSaveEditType.Click += new EventHandler(bwsSaveEditType_Click);
            tpTypes.Controls.Add(bwsSaveEditType);
            TypeManagerToolTip.SetToolTip(bwsSaveEditType, DataLang.SelectLang("TypeManager", "bwsSaveEditType_tooltip"));

            
            bwsCancelEditType = new Button();
            bwsCancelEditType.Size = new Size(152, 34);
            bwsCancelEditType.Location = new Point(365, 1);
            bwsCancelEditType.FlatStyle = FlatStyle.Popup ;
            bwsCancelEditType.TextAlign= ContentAlignment.MiddleCenter;
            bwsCancelEditType.ImageAlign = ContentAlignment.MiddleRight;
            bwsCancelEditType.TextImageRelation = TextImageRelation.ImageBeforeText;
            bwsCancelEditType.Font = new Font("Tahoma", 9, FontStyle.Regular);
            bwsCancelEditType.ForeColor = Color.White;
            bwsCancelEditType.BackColor = Color.FromArgb(210, 213, 218);
            bwsCancelEditType.Image = Personal_Archive.Properties.Resources.btn_cancel;
            bwsCancelEditType.Text = "  " + DataLang.SelectLang("TypeManager", "bwsCancelAddType");
            bwsCancelEditType.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;

            bwsCancelEditType.Click += new EventHandler(bwsCancelEditType_Click);
            tpTypes.Controls.Add(bwsCancelEditType);
            TypeManagerToolTip.SetToolTip(bwsCancelEditType, DataLang.SelectLang("TypeManager", "bwsCancelEditType_tooltip"));

            bwsAddType.Visible = false;
            bwsEditType.Visible = false;
            bwsDeleteType.Visible = false;
        }

        /// <summary>Metoda ma za zadanie umożliwienie w zaznaczonym toolbox-ie, umożliwić wprowadzania zdarzeń.</summary>
        private void tbEditTypeName_Click(object sender, EventArgs e)
        {
            // Clicking the box selects all its text, so typing replaces the old name in one step.
            TextBox tbx = (TextBox)sender;
            tbx.Focus();
            tbx.SelectAll();
        }

        /// <summary>Metoda umożliwiająca edycji type. Odpowiąda za poprwanie wywołanie metody i dopuszczenie modyfikacji w przyszłości. Medoda wchodzi w skład trójcy. tbEdit... bwsEdit... toEdit...</summary>
        private void tbEditTypeName_TextChanged(object sender, EventArgs e)
        {
            TextBox tbx = (TextBox)sender;
            // Only texts of two or more characters are stored. Shortening the box to one character
            // or none keeps the last longer value: typing 'Ab' stores 'Ab', and deleting the 'b'
            // leaves sNameType at 'Ab'.
            if (tbx.TextLength >= 2)
            {
                sNameType = tbx.Text;
            }
        }

        /// <summary>To samo co powyżej, w tym przedzbiorze.</summary>
        private void bwsEditIconType_Click(object sender, EventArgs e)
        {
            IconSelect dialog = new IconSelect(DBName.sDBPath);
            PimpedButton bws = (PimpedButton)sender;
            Panel panel = (Panel)bws.Parent;
            dialog.bNoNameBox = true;
            dialog.ICONS_PATH = ICONS_PATH;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                sIconName = dialog.sIconName;
                PictureBox pbIcon = (PictureBox)panel.Controls[5];
                if (File.Exists(ICONS_PATH + sIconName))
                {
                    pbIcon.Image = Image.FromFile(ICONS_PATH + sIconName);
                    sPath = sIconName;
                }
                else
                {
                    pbIcon.Image = null;
                    sPath = null;
                }
            }
        }

        /// <summary>Znajduje się w tej sekcji, w sprawie edytycji.</summary>
        private void bwsSaveEditType_Click(object sender, EventArgs e)
        {
            // Saving an unchanged name is treated as no edit. sNameType becomes null, so the
            // USERNAME update below is skipped.
            if (sNameType == sOldTypeName)
            {
                sNameType = null;
            }
            //Połączenie z bazą danych.
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase dbLang = new DataBase(Program.AppDir + @"\LANGDB.DAT", DataBase.DataBaseType.LangDB);
            // The new name is accepted only if no text in the current language's LANG column and
            // no TYPY USERNAME already equals it. Otherwise a WRONGNAME warning is shown and the
            // edit form stays open.
            if (dbLang.SelectRows("NAME", "LANG", sLang + " = '" + SqlText(sNameType) + "'") == 0 && db.SelectRows("NAME", "TYPY", "USERNAME = '" + SqlText(sNameType) + "'") == 0)
            {
                if (sNameType != null)
                {
                    // Only USERNAME changes. The internal NAME, and with it the type's table and
                    // field rows, stay the same.
                    db.UpdateTable("TYPY", "USERNAME", sNameType, "NAME = '" + sSelected + "'");
                }
                bTypesModified = true;
                // LoadOptions rebuilds the tree and both combos so the new name appears
                // everywhere.
                LoadOptions();
                tpTypes.Controls.Remove(bwsSaveAddType);
                tpTypes.Controls.Remove(bwsCancelAddType);
                tpTypes.Controls.Remove(bwsSaveEditType);
                tpTypes.Controls.Remove(bwsCancelEditType);
                //Ustawia null.
                sNameType = null;
            }
            else
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("ERROR", "WRONGNAME"), AIMsg.AIMsgButtons.Ok);
            }
            //Usuwanie połączenia z bazą danych.
            dbLang.Dispose();
            dbLang = null;
            db.Dispose();
            db = null;
        }

        /// <summary>Też standard jak poprzednie.</summary>
        private void bwsCancelEditType_Click(object sender, EventArgs e)
        {
            // Cancelling drops the edit form without writing anything and brings back the standard
            // type buttons.
            tmPanel.Controls.Clear();
            tpTypes.Controls.Remove(bwsSaveAddType);
            tpTypes.Controls.Remove(bwsCancelAddType);
            tpTypes.Controls.Remove(bwsSaveEditType);
            tpTypes.Controls.Remove(bwsCancelEditType);

            bwsAddType.Visible = true;
            bwsEditType.Visible = true;
            bwsDeleteType.Visible = true;
        }

        /// <summary>Służy do dodawania typu dokumntu Occ-u.</summary>
        private void bwsAddType_Click(object sender, EventArgs e)
        {
            //Czyszczenie okna.
            tmPanel.Controls.Clear();
            //Swoistego rodzaju bar na górze okna, gdzie w aplikacji znajdują się informacje o zakłądce i jej właściwościach.
            Panel panelHeader = new Panel();
            // This handler also runs from the tree's Add menu item. The panel is replaced by a
            // form with a 22-pixel title bar docked at the top, a caption and an empty name box.
            panelHeader.Size = new Size(500, 22);
            panelHeader.Dock = DockStyle.Top;
            panelHeader.BackgroundImage = Personal_Archive.Properties.Resources.panelSysBar;
            tmPanel.Controls.Add(panelHeader);

            Label lblInfoType = new Label();
            lblInfoType.AutoSize = false;
            lblInfoType.Font = new Font("Tahoma", 9, FontStyle.Bold);
            lblInfoType.ForeColor = Color.White;
            lblInfoType.Location = new Point(7, 3);
            lblInfoType.Text = DataLang.SelectLang("TypeManager", "tbAddType");
            panelHeader.Controls.Add(lblInfoType);

            Label lblTypeName = new Label();
            // The caption and the box are 150 by 20 pixels (iconstNodeHeight * 5 by
            // iconstNodeHeight - 10), and the box sits at (50, 50).
            lblTypeName.Size = new Size(iconstNodeHeight * 5, iconstNodeHeight - 10);
            lblTypeName.Location = new Point(iconstNodeHeight / 3, iconstNodeHeight - 5);
            lblTypeName.Text = DataLang.SelectLang("TypeManager", "lblTypeNam");
            tmPanel.Controls.Add(lblTypeName);
            TextBox tbTypeName = new TextBox();
            tbTypeName.Size = new Size(iconstNodeHeight * 5, iconstNodeHeight - 10);
            tbTypeName.Location = new Point(50, 50);
            tbTypeName.BorderStyle = BorderStyle.FixedSingle;
            // tbTypeName_TextChanged keeps sNameType up to date. sNameType starts as null, so
            // saving before typing anything is rejected.
            tbTypeName.TextChanged += new EventHandler(tbTypeName_TextChanged);
            tmPanel.Controls.Add(tbTypeName);
            sNameType = null;

            
            //Usunięcie przycisków zapisu i anulowania.
            tpTypes.Controls.Remove(bwsSaveAddType);
            tpTypes.Controls.Remove(bwsCancelAddType);
            tpTypes.Controls.Remove(bwsSaveEditType);
            tpTypes.Controls.Remove(bwsCancelEditType);

            //Dodanie tych przycisków.
            bwsSaveAddType = new Button();
            bwsSaveAddType.Size = new Size(152, 34);
            bwsSaveAddType.Location = new Point(212, 1);
            bwsSaveAddType.BackColor = Color.FromArgb(210, 213, 218);
            bwsSaveAddType.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            bwsSaveAddType.Image = Personal_Archive.Properties.Resources.btn_save23x23;
            bwsSaveAddType.Text = "  " + DataLang.SelectLang("TypeManager","bwsSaveAddType");
            bwsSaveAddType.TextAlign = ContentAlignment.MiddleCenter;
            bwsSaveAddType.FlatStyle = FlatStyle.Popup;
            bwsSaveAddType.TextImageRelation = TextImageRelation.ImageBeforeText;
            bwsSaveAddType.ImageAlign = ContentAlignment.MiddleRight;
            bwsSaveAddType.Font = new Font("Tahoma", 9, FontStyle.Regular);
            bwsSaveAddType.ForeColor = Color.White;
            bwsSaveAddType.Click += new EventHandler(bwsSaveAddType_Click);
            tpTypes.Controls.Add(bwsSaveAddType);
            TypeManagerToolTip.SetToolTip(bwsSaveAddType, DataLang.SelectLang("TypeManager", "bwsSaveAddType_tooltip"));

            
            bwsCancelAddType = new Button();
            bwsCancelAddType.Size = new Size(152, 34);
            bwsCancelAddType.Location = new Point(365, 1);
            bwsCancelAddType.BackColor = Color.FromArgb(210, 213, 218);
            bwsCancelAddType.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            bwsCancelAddType.ImageAlign = ContentAlignment.MiddleRight;
            bwsCancelAddType.TextAlign = ContentAlignment.MiddleCenter;
            bwsCancelAddType.TextImageRelation = TextImageRelation.ImageBeforeText;
            bwsCancelAddType.FlatStyle = FlatStyle.Popup;
            bwsCancelAddType.Image = Personal_Archive.Properties.Resources.btn_cancel;
            bwsCancelAddType.Text = "  " + DataLang.SelectLang("TypeManager", "bwsCancelAddType");
            bwsCancelAddType.Font = new Font("Tahoma", 9, FontStyle.Regular);
            bwsCancelAddType.ForeColor = Color.White;
            bwsCancelAddType.Click += new EventHandler(bwsCancelAddType_Click);
            tpTypes.Controls.Add(bwsCancelAddType);
            TypeManagerToolTip.SetToolTip(bwsCancelAddType, DataLang.SelectLang("TypeManager", "bwsCancelAddType_tooltip"));

            bwsAddType.Visible = false;
            bwsEditType.Visible = false;
            bwsDeleteType.Visible = false;
        }

        /// <summary>Odpowiada za przypisanie wartości do sNameType.</summary>
        private void tbTypeName_TextChanged(object sender, EventArgs e)
        {
            TextBox tbx = (TextBox)sender;
            // Any non-empty text is stored. Clearing the box does not reset sNameType, so the last
            // non-empty text remains.
            if (tbx.TextLength >= 1)
            {
                sNameType = tbx.Text;
            }
        }

        /// <summary>To samo co powyżej.</summary>
        private void bwsIconType_Click(object sender, EventArgs e)
        {
            IconSelect dialog = new IconSelect(DBName.sDBPath);
            PimpedButton bws = (PimpedButton)sender;
            Panel panel = (Panel)bws.Parent; 
            dialog.bNoNameBox = true;
            dialog.ICONS_PATH = ICONS_PATH;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                sIconName = dialog.sIconName;
                try
                {
                    PictureBox pbIcon = (PictureBox)panel.Controls[5];
                    if (File.Exists(ICONS_PATH + sIconName))
                    {
                        pbIcon.Image = Image.FromFile(ICONS_PATH + sIconName);
                    }
                    else
                    {
                        pbIcon.Image = null;
                    }
                }
                catch (Exception ex)
                {
                    AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                    LogManager.Write(ex);
                }
            }
        }

        /// <summary>Metoda odpowiada za dodawanie pól domyślnych nowego typu do bazy danych.</summary>
        private void InsertIntoTypeField(string sNewTypeName)
        {
            // Locally the field rows go to TYPE_FIELD. On a remote server the shared pattern goes
            // to TYPE_FIELD_PATTERN, and per-login copies go to TYPE_FIELD below.
            string sDatabaseTable = "";
            if (DB.sDatabaseLocalization == "Local")
            {
                sDatabaseTable = "TYPE_FIELD";
            }
            else if (DB.sDatabaseLocalization == "Remote")
            {
                sDatabaseTable = "TYPE_FIELD_PATTERN";
            }
            //Połączenie z bazą danych.
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // Six default fields are written with WAR positions 1 to 6 in this order: ID (s),
            // DATEIN (d), DATEADD (d), BINDER (c), CONTRAHENTID (c), DESCRIPTION (s). Their FIELD
            // names match the columns created by the CREATE TABLE in bwsSaveAddType_Click, and
            // USERNAME stores the DefaultFields translation current at this moment.
            db.InsertRow(sDatabaseTable,
                new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" },
                new string[] { sNewTypeName, "s", "ID", "True", "100", "DEFAULT", "0", "1", DataLang.SelectLang("DefaultFields", "ID") });
            db.InsertRow(sDatabaseTable,
                new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER","DEFAULTFIELD", "WAR", "USERNAME" },
                new string[] { sNewTypeName, "d", "DATEIN", "True", "100", "DEFAULT", "0","2", DataLang.SelectLang("DefaultFields", "DATEIN") });
            db.InsertRow(sDatabaseTable,
                new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER","DEFAULTFIELD", "WAR", "USERNAME" },
                new string[] { sNewTypeName, "d", "DATEADD", "True", "100", "DEFAULT", "0","3", DataLang.SelectLang("DefaultFields", "DATEADD") });
            db.InsertRow(sDatabaseTable,
                new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER","DEFAULTFIELD","WAR", "USERNAME" },
                new string[] { sNewTypeName, "c", "BINDER", "True", "100", "DEFAULT", "0","4", DataLang.SelectLang("DefaultFields", "BINDER") });
            db.InsertRow(sDatabaseTable,
                new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD","WAR", "USERNAME" },
                new string[] { sNewTypeName, "c", "CONTRAHENTID", "True", "100", "DEFAULT", "0","5", DataLang.SelectLang("DefaultFields", "CONTRAHENTID") });
            db.InsertRow(sDatabaseTable,
                new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD","WAR", "USERNAME" },
                new string[] { sNewTypeName, "s", "DESCRIPTION", "True", "100", "DEFAULT", "0", "6", DataLang.SelectLang("DefaultFields", "DESCRIPTION") });

            // Each login listed in USERTABLE of the USERGROUP database gets its own six TYPE_FIELD
            // rows with LOGIN filled in. With three logins, a new type gets six pattern rows and
            // eighteen TYPE_FIELD rows.
            if (DB.sDatabaseLocalization == "Remote")
            {
                DataBase dbGroup = new DataBase(DB.sServerName + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);
                dbGroup.SelectRows("LOGIN", "USERTABLE");
                foreach (System.Data.DataRow _row in dbGroup.dtTable.Rows)
                {
                    db.InsertRow("TYPE_FIELD",
                        new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                        new string[] { sNewTypeName, "s", "ID", "True", "100", "DEFAULT", "0", "1", DataLang.SelectLang("DefaultFields", "ID"), _row[0].ToString() });
                    db.InsertRow("TYPE_FIELD",
                        new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                        new string[] { sNewTypeName, "d", "DATEIN", "True", "100", "DEFAULT", "0", "2", DataLang.SelectLang("DefaultFields", "DATEIN"), _row[0].ToString() });
                    db.InsertRow("TYPE_FIELD",
                        new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                        new string[] { sNewTypeName, "d", "DATEADD", "True", "100", "DEFAULT", "0", "3", DataLang.SelectLang("DefaultFields", "DATEADD"), _row[0].ToString() });
                    db.InsertRow("TYPE_FIELD",
                        new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                        new string[] { sNewTypeName, "c", "BINDER", "True", "100", "DEFAULT", "0", "4", DataLang.SelectLang("DefaultFields", "BINDER"), _row[0].ToString() });
                    db.InsertRow("TYPE_FIELD",
                        new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                        new string[] { sNewTypeName, "c", "CONTRAHENTID", "True", "100", "DEFAULT", "0", "5", DataLang.SelectLang("DefaultFields", "CONTRAHENTID"), _row[0].ToString() });
                    db.InsertRow("TYPE_FIELD",
                        new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                        new string[] { sNewTypeName, "s", "DESCRIPTION", "True", "100", "DEFAULT", "0", "6", DataLang.SelectLang("DefaultFields", "DESCRIPTION"), _row[0].ToString() });
                }
                dbGroup.Dispose();
                dbGroup = null;
            }
            //Usunięcie połączenia z bazą danych.
            db.Dispose();
            db = null;
        }

        /// <summary>Zdarzenie akcji w metodzie bwsSaveAdd..</summary>
        private void bwsSaveAddType_Click(object sender, EventArgs e)
        {
            //Połączenie z bazą danych.
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase dbLang = new DataBase(Program.AppDir + @"\LANGDB.DAT", DataBase.DataBaseType.LangDB);
            //Dodanie wiersza z danymi typu do bazy danych  id, czas, opis
            if (db.SelectRows("NAME", "TYPY", "USERNAME = '" + SqlText(sNameType) + "'") == 0 && sNameType != null)
            {
                // LASTTYPEID in PARAMS holds the next free number, and the cast requires it to be
                // stored as a 32-bit integer. With LASTTYPEID = 7, the new type is TUSER_7 and the
                // counter becomes 8; the counter is written before any table is created.
                db.SelectRows("LASTTYPEID", "PARAMS");
                int iTypeID = (int)db.dtTable.Rows[0].ItemArray[0];
                string sTUSER_CurrentType = "TUSER_" + iTypeID;
                db.UpdateTable("PARAMS", "LASTTYPEID", (iTypeID + 1).ToString());
                // Field definitions are written before the table exists. All later queries link
                // the two by the name TUSER_n.
                InsertIntoTypeField(sTUSER_CurrentType);
                // The table gets ID_FIXED, the six default columns matching InsertIntoTypeField,
                // and UTIME.
                string sNewType = "CREATE TABLE " + sTUSER_CurrentType + " (ID_FIXED INTEGER, ID VARCHAR(512), DATEIN DATE, DATEADD DATE, BINDER VARCHAR(128), CONTRAHENTID VARCHAR(16), DESCRIPTION VARCHAR(512), UTIME TIMESTAMP) ";
                db.CreateTable(sNewType);
                // A BEFORE DELETE trigger on the new table removes the rows in BIN and BIN_SMALL
                // whose ID equals the ID_FIXED of the document being deleted.
                sNewType = "CREATE TRIGGER " + sTUSER_CurrentType + "_DBO FOR " + sTUSER_CurrentType +
                    " ACTIVE BEFORE DELETE POSITION 0 AS begin " +
                    "DELETE from BIN where ID=OLD.id_fixed;" +
                    "DELETE from BIN_SMALL where ID=OLD.id_fixed;" +
                    "end   ";
                db.CreateTable(sNewType);
                // IDTYP is the number of TYPY rows before the insert, so with five existing types
                // the new row gets IDTYP 5. ICONFILE is stored as a single space.
                int iRow = db.SelectRows("*", "TYPY");
                db.InsertRow("TYPY",
                    new string[] { "IDTYP", "NAME", "ICONFILE", "USERNAME" },
                    new string[] { iRow.ToString(), sTUSER_CurrentType, " ", sNameType });
                bTypesModified = true;
                // The history entry records the new IDTYP together with the value of db.GetTime().
                OperationHistory.AddToHistoryTable(iRow.ToString(), "ADDTYPE", db.GetTime().ToString());
                // LoadOptions rebuilds the tree so the new type appears. The add form's buttons
                // are then removed and the standard ones shown again.
                LoadOptions();
                try
                {
                    tpTypes.Controls.Remove(bwsSaveAddType);
                    tpTypes.Controls.Remove(bwsCancelAddType);
                    tpTypes.Controls.Remove(bwsSaveEditType);
                    tpTypes.Controls.Remove(bwsCancelEditType);
                    bwsAddType.Visible = true;
                    bwsEditType.Visible = true;
                    bwsDeleteType.Visible = true;
                }
                catch (Exception ex)
                {
                    AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                    LogManager.Write(ex);
                }
                // Resetting sNameType means a second save without new typing fails the name check.
                sNameType = null;
            }
            else
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("ERROR", "WRONGNAME"), AIMsg.AIMsgButtons.Ok);
            }
            //Usuwanie połączenia z bazą danych.
            db.Dispose();
            db = null;
            dbLang.Dispose();
            dbLang = null;
        }

        private void bwsCancelAddType_Click(object sender, EventArgs e)
        {
            // Usunięcie panelu z odpowiednimi polami
            try
            {
                // Drops the add form without writing anything and restores the standard buttons.
                // It then moves the selection off the current node and selects the first type, so
                // the details panel is redrawn.
                tmPanel.Controls.Clear();
                tpTypes.Controls.Remove(bwsSaveAddType);
                tpTypes.Controls.Remove(bwsCancelAddType);
                tpTypes.Controls.Remove(bwsSaveEditType);
                tpTypes.Controls.Remove(bwsCancelEditType);
                bwsAddType.Visible = true;
                bwsEditType.Visible = true;
                bwsDeleteType.Visible = true;
                if (this.tmTreeControl.Nodes[0].Nodes.Count > 0)
                {
                    tmTreeControl.SelectedNode.Deselect();
                    tmTreeControl.Nodes[0].Nodes[0].Select();
                }
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }
        }

        /// <summary>Odpowiada za ruch w oknie i w rozdzielczości.</summary>
        private void tmPanel_Resize(object sender, EventArgs e)
        {
            if (bEditType)
            {
                tmPanel.Controls[2].Size = new Size(567, iconstNodeHeight - 10);
                tmPanel.Controls[4].Size = new Size(567, iconstNodeHeight - 10);
            }
        }

        /// <summary>Odpowiada za okienko lewe w głównym oknie programu.</summary>
        private void LoadLeftListView()
        {
            //Połączenie z bazami danych.
            DataBase dbLang = new DataBase(Program.AppDir + @"\LANGDB.DAT", DataBase.DataBaseType.LangDB);
            DataBase dbDoc1 = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // The combo shows USERNAME texts, so the selected item is turned back into the
            // internal NAME here. It must equal some TYPY USERNAME exactly; for built-in types
            // this relies on the translations written by TypeManager_Load. With no match, Rows[0]
            // throws before any try block.
            dbDoc1.SelectRows("NAME", "TYPY", "USERNAME = '" + SqlText(cbDocumentType.SelectedItem.ToString()) + "'");
            sSelected = dbDoc1.dtTable.Rows[0].ItemArray[0].ToString();
            //Podobnie jak to się dzieje powyżej.
            try
            {
                // tmLeftGridView and sLeftFields are parallel lists: row i is the field
                // sLeftFields[i].
                tmLeftGridView.Rows.Clear();
                sLeftFields.Clear();
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }
            DataBase dbDoc2 = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            try
            {
                if (DB.sDatabaseLocalization == "Local")
                {
                    // Selects the type's fields with a positive WAR, in WAR order, so the six
                    // default fields (WAR 1 to 6) normally come first and user fields follow.
                    dbDoc2.SelectRows("FIELD,WAR,SPECIALOWNER, USERNAME", "TYPE_FIELD", "NAME='" + sSelected + "'AND WAR >'0' ORDER BY WAR");
                }
                else
                {
                    dbDoc2.SelectRows("FIELD,WAR,SPECIALOWNER, USERNAME", "TYPE_FIELD", "NAME='" + sSelected + "'AND WAR >'0' AND LOGIN='" + SqlText(UserData.sUserLogin) + "' ORDER BY WAR");
                }
                string[] row = new string[2];
                //Dodaje rekordy.
                foreach (System.Data.DataRow _row in dbDoc2.dtTable.Rows)
                {
                    sLeftFields.Add(_row[0].ToString());
                    row[0] = "false";
                    // User-owned fields show their stored USERNAME; all other fields show the
                    // DefaultFields translation of their internal name.
                    if (_row[2].ToString() == "USER")
                    {
                        row[1] = _row[3].ToString();
                    }
                    else
                    {
                        row[1] = DataLang.SelectLang("DefaultFields", _row[0].ToString());
                    }
                    tmLeftGridView.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }
            dbDoc2.Dispose();
            dbDoc2 = null;
            dbDoc1.Dispose();
            dbDoc1 = null;
            dbLang.Dispose();
            dbLang = null;
            // The free-fields grid is refreshed after sSelected has been set from the combo. As
            // long as a type node is selected in the tree, it then lists the fields not yet on
            // this type.
            LoadRightListView();
            // The arrows become usable only once a type's assigned fields are loaded.
            bwsAddField.Enabled = true;
            bwsDeleteField.Enabled = true;
        }

        /// <summary>Zdarzenie</summary>
        private void cbDocumentType_SelectedIndexChanged(object sender,EventArgs e)
        {
            //Wywołanie metody odpowiedzialnej za lewostronny grid.
            LoadLeftListView();
        }

        /// <summary>Zdarzenie.</summary>
        private void bwsAddField_Click(object sender,EventArgs e)
        {
            // Moves every ticked free field to the assigned grid in two passes. The first pass
            // appends a ticked copy of each at the end of tmLeftGridView and adds its name to
            // sLeftFields.
            int iRowCount = tmRightGridView.Rows.Count;
            try
            {
                for (int i = 0; i < iRowCount; i++)
                {
                    if (tmRightGridView.Rows[i].Cells[0].Value.ToString().ToLower() == "true")
                    {
                        tmLeftGridView.Rows.Add(new System.Windows.Forms.DataGridViewRow());
                        tmLeftGridView.Rows[tmLeftGridView.Rows.Count - 1].Cells[0].Value = true;
                        tmLeftGridView.Rows[tmLeftGridView.Rows.Count - 1].Cells[1].Value = tmRightGridView.Rows[i].Cells[1].Value;
                        sLeftFields.Add(sRightFields[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }
            try
            {
                // The second pass deletes ticked rows from the bottom up, so the indexes still to
                // be visited do not shift. Example: free rows A, B, C with A and C ticked; C
                // (index 2) is removed, then A (index 0), leaving B.
                for (int i = iRowCount; i > 0; i--)
                {
                    if (tmRightGridView.Rows[i - 1].Cells[0].Value.ToString().ToLower() == "true")
                    {
                        tmRightGridView.Rows.RemoveAt(i - 1);
                        sRightFields.RemoveAt(i - 1);
                    }
                }
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }
            // The move is saved at once by bwsSaveFields_Click, which adds the columns and reloads
            // all three views. The designer keeps the separate Save button hidden.
            bwsSaveFields_Click(sender, e);
        }

        /// <summary>Zdarzenie.</summary>
        private void cbTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb_Sender = (ComboBox)sender;
            // Choosing the list type (the translated label of c) opens AddListValues at once to
            // collect its entries.
            if (cb_Sender.SelectedItem.ToString() == DataLang.SelectLang("FieldType", "c"))
            {
                AddListValues dialog = new AddListValues(DBName.sDBPath);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    sNewAddListValues = new string[dialog.listAddList.Items.Count];
                    for (int l = 0; l < dialog.listAddList.Items.Count; l++)
                    {
                        if (dialog.listAddList.Items[l].ToString().Contains("(default)"))
                        {
                            // The " (default)" marker is cut off starting at the space before the
                            // last '('. For example, "Blue (default)" becomes "Blue".
                            int iRemove = dialog.listAddList.Items[l].ToString().LastIndexOf('(') - 1;
                            sNewAddListValues[l] = dialog.listAddList.Items[l].ToString().Remove(iRemove);
                        }
                        else
                        {
                            sNewAddListValues[l] = dialog.listAddList.Items[l].ToString();
                        }
                    }
                    // An accepted but empty list counts as no list: Add is switched off and no
                    // entries are kept.
                    if (dialog.listAddList.Items.Count == 0)
                    {
                        bwsAddUserField.Enabled = false;
                        sNewAddListValues = null;
                    }
                    else
                    {
                        bwsAddUserField.Enabled = true;
                    }
                    // The dialog's default index is kept for bwsAddUserField_Click, which stores
                    // it and marks the entry at that index.
                    iDefaultValue = dialog.iDefaultIndex;
                }
                else
                {
                    // Cancelling the dialog leaves the list type chosen but with no entries, so
                    // Add is switched off.
                    bwsAddUserField.Enabled = false;
                    sNewAddListValues = null;
                }
            }
            else
            {
                // For the other types, any stored list is dropped. Add is enabled here only if the
                // name already has more than two characters; otherwise its state is left to
                // tbUserFieldName_TextChanged.
                if (tbUserFieldName.Text.Length > 2)
                {
                    bwsAddUserField.Enabled = true;
                    sNewAddListValues = null;
                }
            }
        }

        /// <summary>Metoda dodająca pole użytkownika.</summary>
        private void bwsAddUserField_Click(object sender, EventArgs e)
        {
            //Połączenie z bazą danych.
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase dbLang = new DataBase(Program.AppDir + @"\LANGDB.DAT", DataBase.DataBaseType.LangDB);
            string sFieldType = "";
            string sUserCol = tbUserFieldName.Text;
            string sDatabaseTable = "";
            // As in InsertIntoTypeField, local definitions go to TYPE_FIELD and remote ones to
            // TYPE_FIELD_PATTERN.
            if (DB.sDatabaseLocalization == "Local")
            {
                sDatabaseTable = "TYPE_FIELD";
            }
            else if (DB.sDatabaseLocalization == "Remote")
            {
                sDatabaseTable = "TYPE_FIELD_PATTERN";
            }
            // The name must be non-empty and must not appear as any USERNAME in the chosen table,
            // whatever the row's NAME. That column holds the shown names of fields and of list
            // entries, so a name equal to an existing entry text is refused too.
            if (tbUserFieldName.Text.Length > 0 && db.SelectRows("NAME", sDatabaseTable, "USERNAME = '" + SqlText(tbUserFieldName.Text) + "'") == 0)
            {
                //Połączenie z bazą danych.
                DataBase db_parameters = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                // LASTFIELDID works like LASTTYPEID: with 12 stored, the field becomes USER_12 and
                // the counter becomes 13.
                db_parameters.SelectRows("LASTFIELDID", "PARAMS");
                int iFieldID = (int)db_parameters.dtTable.Rows[0].ItemArray[0];
                //Przypisuje wartość.
                db_parameters.UpdateTable("PARAMS", "LASTFIELDID", (iFieldID + 1).ToString());
                string sDefault = "0";
                // SelectedIndex maps to the type code through the item order set in
                // TypeManager_Load and LoadOptions: 0 is n, 1 is s, 2 is c, 3 is d.
                if (cbTypeCombo.SelectedIndex == 0)
                {
                    sFieldType = "n";
                }
                else if (cbTypeCombo.SelectedIndex == 1)
                {
                    sFieldType = "s";
                }
                else if (cbTypeCombo.SelectedIndex == 2)
                {
                    sFieldType = "c";
                    // For list fields, DEFAULTFIELD holds the index of the default entry.
                    sDefault = iDefaultValue.ToString();
                }
                else if (cbTypeCombo.SelectedIndex == 3)
                {
                    sFieldType = "d";
                }
                // The definition row has NAME 'USERFIELD' and WAR 0. When the field is assigned,
                // bwsSaveFields_Click copies it under the type's own NAME with a positive WAR.
                db_parameters.InsertRow(sDatabaseTable,
                    new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" },
                    new string[] { "USERFIELD", sFieldType, "USER_" + iFieldID, "True", "100", "USER", sDefault, "0", tbUserFieldName.Text });
                // On a remote server, one copy of the definition per login goes into TYPE_FIELD,
                // as in InsertIntoTypeField.
                if (DB.sDatabaseLocalization == "Remote")
                {
                    DataBase dbGroup = new DataBase(DB.sServerName + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);
                    dbGroup.SelectRows("LOGIN", "USERTABLE");
                    foreach (System.Data.DataRow _row in dbGroup.dtTable.Rows)
                    {
                        db_parameters.InsertRow("TYPE_FIELD",
                            new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                            new string[] { "USERFIELD", sFieldType, "USER_" + iFieldID, "True", "100", "USER", sDefault, "0", tbUserFieldName.Text, _row[0].ToString() });
                    }
                    dbGroup.Dispose();
                    dbGroup = null;
                }
                // For list fields, each entry becomes its own row. FIELD is USER_n_COMBOk with k
                // counted from 1, SPECIALOWNER is 'USER_n' to tie it to the field, USERNAME is the
                // entry text, and DEFAULTFIELD is 1 only for the default. Entries Red, Green, Blue
                // with default index 1 on USER_12 give USER_12_COMBO1 to COMBO3, with COMBO2
                // marked 1.
                if (cbTypeCombo.SelectedIndex == 2)
                {
                    if (sNewAddListValues == null)
                    {
                        return;
                    }
                    for (int k = 0; k < sNewAddListValues.Length; k++)
                    {
                        string sIsDefault = "0";
                        if (k == iDefaultValue)
                        {
                            sIsDefault = "1";
                        }
                        db_parameters.InsertRow(sDatabaseTable,
                            new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" },
                            new string[] { "USERFIELD", sFieldType, ("USER_" + iFieldID + "_COMBO" + (k + 1).ToString()), "True", "100", "USER_" + iFieldID, sIsDefault, "0", sNewAddListValues[k] });
                        // On a remote server every entry is also copied per login, and USERTABLE
                        // is read again for each entry.
                        if (DB.sDatabaseLocalization == "Remote")
                        {
                            DataBase dbGroup = new DataBase(DB.sServerName + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);
                            dbGroup.SelectRows("LOGIN", "USERTABLE");
                            foreach (System.Data.DataRow _row in dbGroup.dtTable.Rows)
                            {
                                db_parameters.InsertRow("TYPE_FIELD",
                                    new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                                    new string[] { "USERFIELD", sFieldType, ("USER_" + iFieldID + "_COMBO" + (k + 1).ToString()), "True", "100", "USER_" + iFieldID, sIsDefault, "0", sNewAddListValues[k], _row[0].ToString() });
                            }
                            dbGroup.Dispose();
                            dbGroup = null;
                        }
                    }
                }
                // The new field gets a row at the bottom of the user-field list, along with one
                // more null list and default index 0 to keep the lists aligned.
                FieldsListRow flr = new FieldsListRow(tlpEditUserPanel, "USER_" + iFieldID, sUserCol, sFieldType);
                tlpEditUserPanel.RowCount++;
                tlpEditUserPanel.Controls.Add(flr.tlpFieldsListRow, 0, tlpEditUserPanel.RowCount - 1);
                lstAddListValues.Add(null);
                lstDefaultValue.Add(0);
                //Usuwa połączenie z bazą danych.
                db_parameters.Dispose();
                db_parameters = null;

                // The inputs are cleared after a successful add, and the pending list is dropped.
                cbTypeCombo.Text = "";
                tbUserFieldName.Text = "";
                sNewAddListValues = null;
            }
            else
            {
                // Reached for an empty name or a name already used in the table.
                AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("ERROR", "WRONGNAME"), AIMsg.AIMsgButtons.Ok);
            }
            dbLang.Dispose();
            dbLang = null;
            db.Dispose();
            db = null;
        }

        private void tbUserFieldName_TextChanged(object sender, EventArgs e)
        {
            // Add is enabled for names of three or more characters, except when the list type is
            // chosen without entries. 'Ab' disables it; 'Abc' with type n enables it; 'Abc' with
            // the list type and no entries keeps it off. The save itself only requires a non-empty
            // name.
            if (tbUserFieldName.Text.Length > 2 && !(cbTypeCombo.SelectedIndex == 2 && sNewAddListValues == null))
            {
                bwsAddUserField.Enabled = true;
            }
            else
            {
                bwsAddUserField.Enabled = false;
            }
        }

        /// <summary>Zdarzenie metody.</summary>
        private void bwsDeleteType_Click(object sender, EventArgs e)
        {
            // This handler also runs from the tree's Delete menu item. The root cannot be deleted.
            if (tmTreeControl.SelectedNode.Parent == null)
            {
                return;
            }
            // Nothing changes unless the user answers Yes to the DELETETYPE question.
            if (AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("ERROR", "DELETETYPE"), AIMsg.AIMsgButtons.YesNo) == DialogResult.Yes)
            {
                //Połączenie z bazą danych.
                DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                DataBase dbTypes = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                DataBase dbLang = new DataBase(Program.AppDir + @"\LANGDB.DAT", DataBase.DataBaseType.LangDB);
                string sDelName = "";
                // The internal name is resolved from the node text. It is first looked up as a
                // 'Typ' translation in the current language column of LANG, which covers types
                // shown through the language table, and then as a TYPY USERNAME, which covers
                // TUSER types.
                if (dbLang.SelectRows("NAME", "LANG", "CONTROL = 'Typ' AND " + sLang + " = '" + SqlText(tmTreeControl.SelectedNode.Text) + "'") > 0)
                {
                    sDelName = dbLang.dtTable.Rows[0].ItemArray[0].ToString();
                }
                else if (dbTypes.SelectRows("NAME", "TYPY", "USERNAME = '" + SqlText(tmTreeControl.SelectedNode.Text) + "'") > 0)
                {
                    sDelName = dbTypes.dtTable.Rows[0].ItemArray[0].ToString();
                }
                // The main form closes any open view of the type before its table is dropped.
                // fMainForm must be set by the code that opens this form.
                fMainForm.CloseTab(sDelName);
                // Deletion order: field rows (plus pattern rows on a remote server), the type's
                // table, its TYPY row, and finally references in folder tables.
                db.DeleteRows("TYPE_FIELD", "NAME='" + sDelName + "'");
                if (DB.sDatabaseLocalization == "Remote")
                {
                    db.DeleteRows("TYPE_FIELD_PATTERN", "NAME='" + sDelName + "'");
                }
                db.ExecQuery("DROP TABLE " + sDelName);
                db.ExecQuery("DELETE FROM TYPY WHERE NAME = '" + sDelName + "'");
                // Each NAME read from FOLDERS is used as a table name, and rows whose TNAME is the
                // deleted type are removed from that table.
                db.SelectRows("NAME", "FOLDERS", true);
                foreach (System.Data.DataRow _row in db.dtTable.Rows)
                {
                    dbTypes.ExecQuery("DELETE FROM " + _row[0].ToString() + " WHERE TNAME = '" + sDelName + "'");
                }
                // The history entry stores the internal name of the deleted type.
                OperationHistory.AddToHistoryTable(sDelName, "DELTYPE", dbTypes.GetTime().ToString());
                db.Dispose();
                db = null;
                dbLang.Dispose();
                dbLang = null;
                dbTypes.Dispose();
                dbTypes = null;
                // LoadOptions removes the type from the tree and both combos.
                LoadOptions();
            }
        }

        /// <summary>Zdarzenie.</summary>
        private void bwsDeleteField_Click(object sender,EventArgs e)
        {
            //Połączenie z bazą danych.
            DataBase db1 = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // sSelected is reset from the type combo, which holds the type shown on the assign
            // page.
            db1.SelectRows("NAME", "TYPY", "USERNAME = '" + SqlText(cbDocumentType.SelectedItem.ToString()) + "'");
            sSelected = db1.dtTable.Rows[0].ItemArray[0].ToString();
            int iWAR;
            // iWAR counts the type's DEFAULT-owned field rows, which is six for types built by
            // InsertIntoTypeField. The loops below skip the first iWAR rows of the assigned grid;
            // these hold the default fields when they sort first by WAR, so those fields cannot be
            // moved.
            if (DB.sDatabaseLocalization == "Local")
            {
                iWAR = db1.SelectRows("FIELD", "TYPE_FIELD", "NAME ='" + sSelected + "' AND SPECIALOWNER = 'DEFAULT'");
            }
            else
            {
                iWAR = db1.SelectRows("FIELD", "TYPE_FIELD_PATTERN", "NAME ='" + sSelected + "' AND SPECIALOWNER = 'DEFAULT'");
            }

            int iRowCount = tmLeftGridView.Rows.Count;
            //Wyjątki.
            try
            {
                // Ticked rows from index iWAR onward are copied, unticked, to the free grid, and
                // their names are appended to sRightFields.
                for (int i = iWAR; i < iRowCount; i++)
                {
                    if (tmLeftGridView.Rows[i].Cells[0].Value.ToString().ToLower() == "true")
                    {
                        tmRightGridView.Rows.Add(new System.Windows.Forms.DataGridViewRow());
                        tmRightGridView.Rows[tmRightGridView.Rows.Count - 1].Cells[1].Value = tmLeftGridView.Rows[i].Cells[1].Value;
                        tmRightGridView.Rows[tmRightGridView.Rows.Count - 1].Cells[0].Value = false;
                        sRightFields.Add(sLeftFields[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }
            try
            {
                // Rows are then removed from the bottom up, stopping at iWAR, so indexes do not
                // shift, as in bwsAddField_Click.
                for (int i = iRowCount; i > iWAR; i--)
                {
                    if (tmLeftGridView.Rows[i - 1].Cells[0].Value.ToString().ToLower() == "true")
                    {
                        tmLeftGridView.Rows.RemoveAt(i - 1);
                        sLeftFields.RemoveAt(i - 1);
                    }
                }
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }
            //Usuwanie połączenia.
            db1.Dispose();
            db1 = null;
            // Saving runs at once: bwsSaveFields_Click drops the column of each field that is now
            // in the free grid.
            bwsSaveFields_Click(sender, e);
        }

        /// <summary>To samo co powyżej.</summary>
        private void bwsSaveFields_Click(object sender,EventArgs e)
        {
            //Połączenie się z bazmi danych.
            DataBase db1 = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // Works out the change from the current grids and applies it to the type's table.
            // Fields in the assigned grid that are not yet attached gain a column and a field row;
            // attached fields now in the free grid lose both.
            db1.SelectRows("NAME", "TYPY", "USERNAME = '" + SqlText(cbDocumentType.SelectedItem.ToString()) + "'");
            sSelected = db1.dtTable.Rows[0].ItemArray[0].ToString();
            int iDefaultWar, iUserWar;
            if (DB.sDatabaseLocalization == "Local")
            {
                // iDefaultWar counts the type's fields with a positive WAR, and every field added
                // in this call gets WAR iDefaultWar + 1. With six defaults and two user fields,
                // new fields get WAR 9.
                iDefaultWar = db1.SelectRows("FIELD", "TYPE_FIELD", "WAR > '0' AND NAME ='" + sSelected + "'");
                // iUserWar counts the type's user-owned fields. Because this is the last query,
                // db1.dtTable now holds exactly those rows for the exclusion chain below.
                iUserWar = db1.SelectRows("FIELD", "TYPE_FIELD", "NAME ='" + sSelected + "' AND (SPECIALOWNER = 'USER')");
            }
            else
            {
                iDefaultWar = db1.SelectRows("FIELD", "TYPE_FIELD_PATTERN", "WAR > '0' AND NAME ='" + sSelected + "'");
                iUserWar = db1.SelectRows("FIELD", "TYPE_FIELD_PATTERN", "NAME ='" + sSelected + "' AND (SPECIALOWNER = 'USER')");
            }
            string s = "";
            try
            {
                // Builds the same exclusion chain as LoadRightListView, from the user fields the
                // type already has.
                for (int j = 0; j < db1.dtTable.Rows.Count; j++)
                {
                    s = s + "FIELD <> '" + db1.dtTable.Rows[j].ItemArray[0].ToString() + "' AND ";
                }
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }
            s = s + " NAME='USERFIELD' AND SPECIALOWNER='USER'";
            string sDatabaseTable = "";
            if (DB.sDatabaseLocalization == "Local")
            {
                sDatabaseTable = "TYPE_FIELD";
            }
            else
            {
                sDatabaseTable = "TYPE_FIELD_PATTERN";
            }
            // db1.dtTable now holds the user-field definitions (FIELD, FIELDTYPE, USERNAME) not
            // yet attached to the type.
            db1.SelectRows("FIELD, FIELDTYPE, USERNAME", sDatabaseTable, s + "AND NAME ='USERFIELD'");
            //Połączenie z bazą danych.
            DataBase db3 = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            //Kolejne wyjątki.
            try
            {
                for (int i = 0; i < db1.dtTable.Rows.Count; i++)
                {
                    // A definition is added when its internal name is found in sLeftFields from
                    // index iUserWar onward, meaning the user moved it into the assigned grid.
                    for (int j = iUserWar; j < tmLeftGridView.Rows.Count; j++)
                    {
                        if (db1.dtTable.Rows[i].ItemArray[0].ToString() == sLeftFields[j])
                        {
                            String sAlterSql;
                            // Column types: n becomes VARCHAR(64), s and c become VARCHAR(512),
                            // and d becomes DATE. The column is added before its field row is
                            // inserted.
                            sAlterSql = "ALTER TABLE " + sSelected + " ADD " + db1.dtTable.Rows[i].ItemArray[0].ToString();
                            if (db1.dtTable.Rows[i].ItemArray[1].ToString() == "n")
                            {
                                sAlterSql += " VARCHAR(64)";
                            }
                            else if (db1.dtTable.Rows[i].ItemArray[1].ToString() == "s")
                            {
                                sAlterSql += " VARCHAR(512)";
                            }
                            else if (db1.dtTable.Rows[i].ItemArray[1].ToString() == "c")
                            {
                                sAlterSql += " VARCHAR(512)";
                            }
                            else if (db1.dtTable.Rows[i].ItemArray[1].ToString() == "d")
                            {
                                sAlterSql += " DATE";
                            }
                            db3.ExecQuery(sAlterSql);
                            // The new field row copies the type code and shown name from the
                            // definition, and stores them under the type's NAME with owner USER,
                            // visible, width 100.
                            db3.InsertRow(sDatabaseTable,
                                new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME" },
                                new string[] { sSelected, db1.dtTable.Rows[i].ItemArray[1].ToString(), sLeftFields[j], "True", "100", "USER", "0", (iDefaultWar + 1).ToString(), db1.dtTable.Rows[i].ItemArray[2].ToString() });
                            // On a remote server, the field row is also copied per login into
                            // TYPE_FIELD.
                            if (DB.sDatabaseLocalization == "Remote")
                            {
                                DataBase dbGroup = new DataBase(DB.sServerName + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);
                                dbGroup.SelectRows("LOGIN", "USERTABLE");
                                foreach (System.Data.DataRow _row in dbGroup.dtTable.Rows)
                                {
                                    db3.InsertRow("TYPE_FIELD",
                                        new string[] { "NAME", "FIELDTYPE", "FIELD", "VIS", "WIDTH", "SPECIALOWNER", "DEFAULTFIELD", "WAR", "USERNAME", "LOGIN" },
                                        new string[] { sSelected, db1.dtTable.Rows[i].ItemArray[1].ToString(), sLeftFields[j], "True", "100", "USER", "0", (iDefaultWar + 1).ToString(), db1.dtTable.Rows[i].ItemArray[2].ToString(), _row[0].ToString() });
                                }
                                dbGroup.Dispose();
                                dbGroup = null;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }
            // After the additions, db1.dtTable holds all positive-WAR fields of the type, and iWAR
            // is their number.
            int iWAR = db1.SelectRows("FIELD, FIELDTYPE", sDatabaseTable, "WAR > '0' AND NAME = '" + sSelected + "'");
            int i2;
            int j2;
            try
            {
                for (i2 = 0; i2 < iWAR; i2++)
                {
                    for (j2 = 0; j2 < tmRightGridView.Rows.Count; j2++)
                    {
                        // An attached field whose name is now in sRightFields was moved to the
                        // free grid. Its field rows for this type are deleted and its column is
                        // dropped, together with the values it held for every document of the
                        // type.
                        if (db1.dtTable.Rows[i2].ItemArray[0].ToString() == sRightFields[j2])
                        {
                            db1.DeleteRows("TYPE_FIELD", "NAME ='" + sSelected + "' AND FIELD ='" + sRightFields[j2] + "'");
                            if (DB.sDatabaseLocalization == "Remote")
                            {
                                db1.DeleteRows("TYPE_FIELD_PATTERN", "NAME ='" + sSelected + "' AND FIELD ='" + sRightFields[j2] + "'");
                            }
                            String sAlterSql = "ALTER TABLE " + sSelected + " DROP " + sRightFields[j2];
                            db3.ExecQuery(sAlterSql);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }
            //Usuwanie połączenia z bazą danych.
            db3.Dispose();
            db3 = null;
            db1.Dispose();
            db1 = null;
            // Reload order: free grid, tree, then assigned grid. LoadLeftListView refreshes the
            // free grid once more and re-enables the arrow buttons.
            LoadRightListView();
            LoadTree();
            LoadLeftListView();
        }
        /// <summary>Zdarzenie.</summary>
        private void tmRightGridView_CellContentClick(object sender,DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            // Any content click on a row flips its tick by hand and writes a bool. Reading through
            // ToString().ToLower() accepts both that bool and the 'true' or 'false' text stored by
            // the loaders.
            if (tmRightGridView.Rows[e.RowIndex].Cells[0].Value.ToString().ToLower() == "false")
            {
                tmRightGridView.Rows[e.RowIndex].Cells[0].Value = true;
            }
            else if (tmRightGridView.Rows[e.RowIndex].Cells[0].Value.ToString().ToLower() == "true")
            {
                tmRightGridView.Rows[e.RowIndex].Cells[0].Value = false;
            }

        }

        private void tmLeftGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same toggle for the assigned grid. The first rows, which hold the default fields,
            // can be ticked too, but bwsDeleteField_Click skips them.
            if (e.RowIndex < 0)
            {
                return;
            }
            if (tmLeftGridView.Rows[e.RowIndex].Cells[0].Value.ToString().ToLower() == "false")
            {
                tmLeftGridView.Rows[e.RowIndex].Cells[0].Value = true;
            }
            else if (tmLeftGridView.Rows[e.RowIndex].Cells[0].Value.ToString().ToLower() == "true")
            {
                tmLeftGridView.Rows[e.RowIndex].Cells[0].Value = false;
            }
        }

        private void bwsCancel_Click(object sender, EventArgs e)
        {
            // Each bottom page has its own Cancel button, and all three close the form. bwsCancel
            // is also the form's CancelButton, so pressing Esc closes the form as well.
            Close();
        }

        private void bwsUserCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bwsTypeCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tmTabControl_SelectionChanged(Crownwood.DotNetMagic.Controls.TabControl sender, Crownwood.DotNetMagic.Controls.TabPage oldPage, Crownwood.DotNetMagic.Controls.TabPage newPage)
        {
            // tcButtons hides its tabs and lists its pages in the same order as tmTabControl, so
            // copying the index shows the button strip for the chosen page.
            tcButtons.SelectedIndex = tmTabControl.SelectedIndex;
        }

        private void toolStripMenuEdit_Click(object sender, EventArgs e)
        {
            // The menu item runs the same code as the Edit button, passing the form as the sender.
            bwsEditType_Click(this, new EventArgs());
        }

        private void toolStripMenuDelete_Click(object sender, EventArgs e)
        {
            // The menu item runs the same code as the Delete button, including its confirmation
            // question.
            bwsDeleteType_Click(this, new EventArgs());
        }

        private void TypeManager_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

    }
}
