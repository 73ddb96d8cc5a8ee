/*
 * Shows a fixed-size dialog that adds a document to the archive database or edits an existing one,
 * building nearly all of its controls at run time. Load decides the mode from fields the caller
 * sets (typeGrid, boolEdit, sDocId, sDocType). It calls ShowDefaultDocFields for the common fields
 * and button bar, then ShowDocFields for the chosen type's fields and ShowAttachmentsFields for
 * the attachment list. Attachments added before saving are written to BIN under a random negative
 * ID held in sRandDocID; saving moves them to the document's ID, and cancelling in add mode
 * deletes them. Three flags for ID, type and binder decide when the save button is enabled, and
 * saving writes the document row, the PARAMS counter, history entries and folder links through one
 * Firebird transaction.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace renlevik
{
    /// <summary>
    /// Public fields double as the calling contract. Before showing the form the caller sets
    /// typeGrid, boolEdit, sDocId, sDocType, stringDocType, documentType, bSetBinder and
    /// sBinderName, because Load reads them. After a DialogResult of OK the caller reads
    /// stringType, stringBinder, stringFolder1, stringFolder2 and iIDFixed.
    /// </summary>
    public class AddDocument : Form
    {
        /// <summary>
        /// Designer container. Dispose releases it, and with it ilMimeTypes, which
        /// InitializeComponent creates inside it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Image keys are upper-case extensions with a leading dot, plus the two markers "!scan"
        /// and "!UNKNOWN". Attachment code uses these keys both to find an icon and as the image
        /// key of each list item.
        /// </summary>
        public ImageList ilMimeTypes;

        /// <summary>
        /// Readiness flags for the save button, each set by its own handler (ID text, type
        /// selection, binder selection). Each handler enables save only when the other two flags
        /// are already true, so the button turns on after whichever of the three is completed last.
        /// </summary>
        private bool bIDOK = false;
        private bool bTypeOK = false;
        private bool bBinderOK = false;
        /// <summary>
        /// When true in add mode, ShowDefaultDocFields looks up the shelf of the binder named in
        /// sBinderName and preselects both combos.
        /// </summary>
        public bool bSetBinder = false;
        public String sShelfID = "";
        public String sBinderName = "";
        public Label lblBinder;
        public ComboBox cbBinder;
        public Label lblFolder1;
        public Label lblFolder2;
        /// <summary>
        /// tbarDocument and tbarAttachment are created once here and reused on every rebuild.
        /// tbarDescription and tbarData are replaced each time their section is built.
        /// </summary>
        public Panel tbarDocument = new Panel();
        public Panel tbarDescription = new Panel();
        private Panel tbarData = new Panel();
        private Panel tbarAttachment = new Panel();

        #region Field Controls

        private Label lblTypeMngr;
        private TableLayoutPanel tlpAddDocButtonBar;
        private Button bwsScanDocument;
        private Button bwsAddAttachment;
        private Button bwsRemoveAttachment;
        private Button bwsSaveDocument = new Button();
        private Button bwsCancelAddDocument;

        /// <summary>
        /// Most controls in this region are created again inside ShowDefaultDocFields, so the
        /// instances made by these initializers are replaced during Load. lvAttachments, checkSign,
        /// the folder tree controls and their hosts are not recreated and keep their state across
        /// rebuilds.
        /// </summary>
        public Label lblID = new Label();
        public TextBox tbID = new TextBox();
        public Label lblDocumentType = new Label();
        public ComboBox cbDocumentType = new ComboBox();
        public Label lblReceiveDate = new Label();
        public DateTimePicker dtpReceiveDate = new DateTimePicker();
        /// <summary>
        /// Only one of the two receive-date pickers is placed on the form, chosen by
        /// Program.bPersianCalendar, and the save handler reads that same one.
        /// </summary>
        public FarsiLibrary.Win.Controls.FADatePicker faReceiveDate = new FarsiLibrary.Win.Controls.FADatePicker();
        public Label lblAddDate = new Label();
        public DateTimePicker dtpAddDate = new DateTimePicker();
        public FarsiLibrary.Win.Controls.FADatePicker faAddDate = new FarsiLibrary.Win.Controls.FADatePicker();

        public Label lblContrahent = new Label();
        public ComboBox cbContrahent = new ComboBox();
        /// <summary>
        /// Contact IDs kept in the same order as the items of cbContrahent, so the combo's
        /// SelectedIndex also indexes this list.
        /// </summary>
        public List<string> lstContrahent = new List<string>();
        public PimpedButton bwsFindContrahent = new PimpedButton();

        private Label lblLabelAdd;

        public ComboBox cbInOut = new ComboBox();

        public Label lblShelf = new Label();
        public ComboBox cbShelf = new ComboBox();

        public ComboBox cbFolder1 = new ComboBox();
        public ComboBox cbFolder2 = new ComboBox();
        public EXTCombo extFolder1 = new EXTCombo();
        public EXTCombo extFolder2 = new EXTCombo();
        /// <summary>
        /// Each tree combo is hosted in the EXTCombo above it. At save time the Name of the
        /// selected node is used as the name of the folder table the document is linked into.
        /// </summary>
        public TreeViewCombo tvcFolder1 = new TreeViewCombo();
        public TreeViewCombo tvcFolder2 = new TreeViewCombo();

        /// <summary>
        /// Labels used as clickable image buttons that open the folder manager.
        /// </summary>
        public Label bwsAddFolder1 = new Label();
        public Label bwsAddFolder2 = new Label();

        public Label lblDescription = new Label();
        public Label lblAttachments = new Label();
        public TextBox tbDescription = new TextBox();
        /// <summary>
        /// Each item's Name is the attachment's NAME in BIN and is the key used when removing it.
        /// Its image key comes from ilMimeTypes.
        /// </summary>
        public ListView lvAttachments = new ListView();
        public CheckBox checkSign = new CheckBox();
        public ListView lvScans = new ListView();

        /// <summary>
        /// ShowDocFields sizes these arrays from per-kind count queries and fills them in field
        /// order. The save handler walks them in the order text, date, combo to build the column
        /// list.
        /// </summary>
        private TextBox[] tbTextBoxAdd;
        private DateTimePicker[] dtpDateAdd;
        private FarsiLibrary.Win.Controls.FADatePicker[] faDateAdd;
        private ComboBox[] cbComboAdd;

        private Label lblBarAttachment;

        #endregion

        #region Document Table Layout
        public TableLayoutPanel tlpAddDocument = new TableLayoutPanel();
        public TableLayoutPanel tlpDocument = new TableLayoutPanel();
        public TableLayoutPanel tlpDescription = new TableLayoutPanel();
        public TableLayoutPanel tlpType = new TableLayoutPanel();
        public TableLayoutPanel tlpAttachments = new TableLayoutPanel();

        private Panel pPanel;
        #endregion

        #region Document Data
        /// <summary>
        /// Folder table names kept in the same order as the items AddToFolderCombo adds to a flat
        /// folder combo; both folder fill methods clear it.
        /// </summary>
        private System.Collections.Generic.List<string> lstAddDocFolders = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Type table names parallel to the items of cbDocumentType, so
        /// lstDocumentType[cbDocumentType.SelectedIndex] is the table the chosen type is stored in.
        /// </summary>
        public System.Collections.Generic.List<string> lstDocumentType = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<string> lstInOut = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Binder NAME values parallel to the items of cbBinder. cbShelf_SelectedIndexChanged fills
        /// it with only the binders the user may write to.
        /// </summary>
        public System.Collections.Generic.List<string> lstBinder = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<string> lstFolder = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Shelf NAME values parallel to cbShelf. When any shelf exists, the first entry is the
        /// sentinel "All", which makes the binder list unfiltered.
        /// </summary>
        public System.Collections.Generic.List<string> lstShelf = new System.Collections.Generic.List<string>();
        /// <summary>
        /// One list per per-type combo, holding the stored code of each option in the same order as
        /// the displayed items.
        /// </summary>
        private System.Collections.Generic.List<string>[] lstComboAdd;

        /// <summary>
        /// Field name for each grid position used by ShowDocFields, indexed by ctrlLoop. Positions
        /// taken by rows of type "e" hold "EMPTY".
        /// </summary>
        private String[] stControls = new String[100];

        /// <summary>
        /// Passed on to FolderMngr, and read for its contacts by FindContact.
        /// </summary>
        private frmMainForm2 fMainForm;

        /// <summary>
        /// Value of PARAMS.ADDDOCLASTID read during an add. The new document gets ID_FIXED iIDFixed
        /// + 1, which lets the caller find it after a save.
        /// </summary>
        public int iIDFixed = 0;
        /// <summary>
        /// Set only after a successful save: the type table name, the binder NAME and the two
        /// folder table names, with "" for an unselected folder.
        /// </summary>
        public string stringType;
        public string stringFolder1;
        public string stringFolder2;
        public string stringBinder;
        /// <summary>
        /// A user-visible type name. FillTypesCmb preselects the type whose USERNAME matches it,
        /// and with typeGrid "FOLDERS" AddToFolderCombo preselects the folder whose USERNAME
        /// matches it.
        /// </summary>
        public string documentType;
        /// <summary>
        /// Binder NAME of the document being edited, read from its row so the shelf and binder
        /// combos can be preselected.
        /// </summary>
        public string sBinderEdit;
        /// <summary>
        /// "TYPES" makes Load prefill from the most recent document and generate a fresh ID;
        /// "FOLDERS" is checked by AddToFolderCombo.
        /// </summary>
        public string typeGrid;
        /// <summary>
        /// Contact ID written to CONTRAHENTID. It becomes "-1" when the combo text matches no item,
        /// and a single space at save time when it is empty or null.
        /// </summary>
        private string sAddDocContrahentID;

        /// <summary>
        /// Table name of the chosen type. It is set by cbDocumentTypeSelectedIndexChanged and again
        /// by ShowDocFields, and the save handler uses it as the table to insert into or update.
        /// </summary>
        private string sDBName;

        /// <summary>
        /// Attention flags for fields still to be filled. Handlers clear them when the user commits
        /// a choice, and validation in the save handler sets bBlinkType and bBlinkBinder again.
        /// bBlinkType starts true because no type is chosen yet.
        /// </summary>
        private bool bBlinkInOut = false;
        private bool bBlinkBinder = false;
        private bool bBlinkFolder = false;
        private bool bBlinkContrahent = false;
        private bool bBlinkType = true;
        /// <summary>
        /// Contact to preselect in add mode; -1 means none.
        /// </summary>
        private int iContactId = -1;


        /// <summary>
        /// BlinkExclamation creates this timer anew and disposes the previous one first, so only
        /// one timer runs. The save handler stops it once validation passes.
        /// </summary>
        private Timer tBlinkTimer;
        #endregion

        /// <summary>
        /// Guard that makes ShowAttachmentsFields build its section once. A type change resets it
        /// so the section is rebuilt under the new type fields.
        /// </summary>
        private bool bShowAttachments = false;

        /// <summary>
        /// Read from the config database in AddDoc before InitializeComponent, and applied to the
        /// outer layout and the button bar.
        /// </summary>
        private System.Drawing.Font fontFormFont;

        /// <summary>
        /// Selects edit mode. It is set by the caller, or temporarily by LoadRecentDocumentField.
        /// </summary>
        public bool boolEdit = false;

        /// <summary>
        /// Type table name that LoadRecentDocumentField reads the latest row from.
        /// </summary>
        public string stringDocType;
        /// <summary>
        /// ID_FIXED of the edited document. Attachment queries match it together with sRandDocID,
        /// so stored and pending attachments are treated as one set.
        /// </summary>
        public string sDocId;
        /// <summary>
        /// Type table of the edited document. FillTypesCmb selects the type whose NAME equals it,
        /// and the edit query reads from it.
        /// </summary>
        public string sDocType;
        /// <summary>
        /// Language code used as a column name of the LANG table when looking up translated type
        /// and option names.
        /// </summary>
        private string sLang;
        /// <summary>
        /// Random.Next(-1000, -10) excludes its upper bound, so this temporary ID lies between
        /// -1000 and -11. Pending attachments are stored under it until save or cancel.
        /// </summary>
        private string sRandDocID;
        /// <summary>
        /// ID text loaded in edit mode. The save handler checks uniqueness only when tbID no longer
        /// equals it.
        /// </summary>
        private string sDocIDUserVisible;

        /// <summary>
        /// Only the designer container is disposed explicitly here; the base Form disposes the
        /// controls it holds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads the extension icon strip from resources and fixes the form at 800 by 626 by making
        /// the minimum and maximum sizes equal. Only the image list is built here; all field
        /// controls are created later, when Load calls ShowDefaultDocFields.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddDocument));
            this.ilMimeTypes = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // ilMimeTypes
            // 
            this.ilMimeTypes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilMimeTypes.ImageStream")));
            this.ilMimeTypes.Tag = "";
            this.ilMimeTypes.TransparentColor = System.Drawing.Color.Transparent;
            this.ilMimeTypes.Images.SetKeyName(0, "!scan");
            this.ilMimeTypes.Images.SetKeyName(1, "!UNKNOWN");
            this.ilMimeTypes.Images.SetKeyName(2, ".AIF");
            this.ilMimeTypes.Images.SetKeyName(3, ".BMP");
            this.ilMimeTypes.Images.SetKeyName(4, ".CDR");
            this.ilMimeTypes.Images.SetKeyName(5, ".DLL");
            this.ilMimeTypes.Images.SetKeyName(6, ".DOC");
            this.ilMimeTypes.Images.SetKeyName(7, ".EPS");
            this.ilMimeTypes.Images.SetKeyName(8, ".GIF");
            this.ilMimeTypes.Images.SetKeyName(9, ".HTML");
            this.ilMimeTypes.Images.SetKeyName(10, ".INI");
            this.ilMimeTypes.Images.SetKeyName(11, ".JPG");
            this.ilMimeTypes.Images.SetKeyName(12, ".JSP");
            this.ilMimeTypes.Images.SetKeyName(13, ".MIDI");
            this.ilMimeTypes.Images.SetKeyName(14, ".MOV");
            this.ilMimeTypes.Images.SetKeyName(15, ".MP3");
            this.ilMimeTypes.Images.SetKeyName(16, ".MPG");
            this.ilMimeTypes.Images.SetKeyName(17, ".PDF");
            this.ilMimeTypes.Images.SetKeyName(18, ".PFM");
            this.ilMimeTypes.Images.SetKeyName(19, ".PHP");
            this.ilMimeTypes.Images.SetKeyName(20, ".PNG");
            this.ilMimeTypes.Images.SetKeyName(21, ".PPT");
            this.ilMimeTypes.Images.SetKeyName(22, ".RAR");
            this.ilMimeTypes.Images.SetKeyName(23, ".TIF");
            this.ilMimeTypes.Images.SetKeyName(24, ".TXT");
            this.ilMimeTypes.Images.SetKeyName(25, ".WAV");
            this.ilMimeTypes.Images.SetKeyName(26, ".XLS");
            this.ilMimeTypes.Images.SetKeyName(27, ".XML");
            this.ilMimeTypes.Images.SetKeyName(28, ".ZIP");
            this.ilMimeTypes.Images.SetKeyName(29, ".JPEG");
            this.ilMimeTypes.Images.SetKeyName(30, ".TIFF");
            this.ilMimeTypes.Images.SetKeyName(31, ".PPS");
            this.ilMimeTypes.Images.SetKeyName(32, ".PPT");
            // 
            // AddDocument
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.ClientSize = new System.Drawing.Size(794, 602);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 626);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 626);
            this.Name = "AddDocument";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add document";
            this.Load += new System.EventHandler(this.AddDocument_Load);
            this.ResumeLayout(false);
        }

        #region Standard constructors
        /// <summary>
        /// iCID preselects a contact for the new document. -1 means none. The main window is found
        /// among the open forms.
        /// </summary>
        public AddDocument(int iCID)
        {
            // Application.OpenForms returns null for a name that is not open, so fMainForm is null
            // when no main window of that name exists.
            fMainForm = (frmMainForm2)Application.OpenForms["frmMainForm2"];
            AddDoc(iCID);
        }

        /// <summary>
        /// Used when the caller already holds the main window; no contact is preselected.
        /// </summary>
        public AddDocument(frmMainForm2 fMainForm)
        {
            this.fMainForm = fMainForm;
            AddDoc(-1);
        }

        /// <summary>
        /// Chains to the contact constructor with -1, so this constructor also locates the main
        /// window by name.
        /// </summary>
        public AddDocument() : this(-1)
        {
        }

        /// <summary>
        /// Shared constructor body. It only reads settings and creates the image list; the visible
        /// fields are built in Load, so code that touches them before the form loads sees the
        /// placeholder instances from the field initializers.
        /// </summary>
        public void AddDoc(int iCID)
        {
            // Read before InitializeComponent. GetFont has no exception handling, so a missing or
            // malformed config row makes the constructor throw.
            fontFormFont = GetFont();

            InitializeComponent();
            iContactId = iCID;
            // Language column used by the LANG lookups and passed on to the folder and scan
            // dialogs.
            sLang = Language.GetLanguage();
        }
        #endregion
        /// <summary>
        /// Prefills the form from the latest row of stringDocType when the config option
        /// RECENTDOCFIELD is "True". It does this by switching into edit mode on that row, which
        /// ShowDefaultDocFields then reads. Returns false on any exception, including an empty
        /// PARAMS table; Load ignores the result.
        /// </summary>
        private bool LoadRecentDocumentField()
        {
            // Settings live in the config database and documents in the database at
            // DBName.sDBPath, so two connections are opened and both are released on either path.
            DataBase confDB = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
            DataBase dbDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            try
            {
                confDB.SelectRows("RECENTDOCFIELD", "PARAMS");
                // The stored option is compared as text, so only the exact string "True" enables
                // prefilling.
                if (confDB.dtTable.Rows[0].ItemArray[0].ToString() == "True")
                {
                    // stringDocType is inserted into the SQL as a table name. A null or unknown
                    // name makes the query throw, which lands in the catch.
                    int rowCount = dbDocument.ExecIntQuery("SELECT COUNT(ID) FROM " + stringDocType);
                    if (rowCount > 0)
                    {
                        // Firebird's ROWS n TO n returns the n-th row, so with 42 rows this
                        // fetches position 42 in the order the server returns them. The result is
                        // taken from dtTable, not from the returned integer.
                        dbDocument.ExecIntQuery("SELECT ID FROM " + stringDocType + " ROWS " + rowCount.ToString() + " TO " + rowCount.ToString());
                        sDocId = dbDocument.dtTable.Rows[0].ItemArray[0].ToString();
                        // Edit mode is switched on here only so ShowDefaultDocFields loads this
                        // row's values; Load restores the previous value right after.
                        boolEdit = true;
                        sDocType = stringDocType;

                    }
                }
                dbDocument.Dispose();
                dbDocument = null;
                confDB.Dispose();
                confDB = null;
                return true;
            }
            catch
            {
                dbDocument.Dispose();
                dbDocument = null;
                confDB.Dispose();
                confDB = null;
                return false;
            }
        }


        /// <summary>
        /// Runs when the form first shows. It creates the staging ID, builds the fields as an add,
        /// an edit or a prefilled add, and then sets the admin-only icons. Those label controls
        /// exist only once ShowDefaultDocFields has run.
        /// </summary>
        private void AddDocument_Load(object sender, EventArgs e)
        {
            //set background color

            this.BackColor = Color.FromArgb(235, 234, 234);

            // Draws the staging ID under which attachments are kept until the document is saved or
            // the dialog is cancelled.
            Random generator = new Random();
            Int32 r = generator.Next(-1000, -10);
            sRandDocID = r.ToString();
            // boolEdit is copied because LoadRecentDocumentField may set it; the copy is written
            // back after the fields are built.
            Cursor.Current = Cursors.WaitCursor; bool copyBoolEdit = boolEdit;
            // With "TYPES" the form is a prefilled add. The latest document's values seed the
            // fields, then its ID, the edit flag and the attachment list are replaced so that
            // saving creates a new document.
            if (typeGrid == "TYPES")
            {
                LoadRecentDocumentField();
                ShowDefaultDocFields();
                // Replaces whatever ID ShowDefaultDocFields showed, which is the latest document's
                // ID when prefilling, with the next counter value.
                tbID.Text = CreateCurrentID();
                // Restores the caller's mode, so the save handler takes the add path although the
                // fields came from an existing row.
                boolEdit = copyBoolEdit;
                // ListView.Clear removes columns as well as items. Here it drops the latest
                // document's attachments, which the edit path had listed.
                lvAttachments.Clear();
                this.Text = DataLang.SelectLang("AddDocument", "AddDocument_add");//"Dodaj nowy dokument";
            }
            else
            {
                ShowDefaultDocFields();
            }

            // The type manager icon shows for the "admin" login or for any local database.
            if (UserData.sUserLogin == "admin" || DB.sDatabaseLocalization == "Local")
            {
                lblTypeMngr.Visible = true;
            }
            else
            {
                lblTypeMngr.Visible = false;
            }

            // Folder add buttons are shown only to "admin" on a full remote install, or on a local
            // install that is not Home.
            if ((UserData.sUserLogin == "admin" && DB.sDatabaseLocalization == "Remote" && Program.CheckIfProgramIsFull()) || (DB.sDatabaseLocalization == "Local" && Program.ProgramVersion != Program.ProgramVer.Home))
            {
                bwsAddFolder1.Visible = true;
                bwsAddFolder2.Visible = true;
            }
            else
            {
                bwsAddFolder1.Visible = false;
                bwsAddFolder2.Visible = false;
            }

            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// Builds the form font from the config row's FONTNAME, FONTSIZE and FONTSTYLE. The style
        /// text is searched for each style name and the matching flags are combined, so "Bold,
        /// Italic" gives Bold | Italic. The size goes through Convert.ToInt32, so a fractional
        /// value such as "8.25" throws.
        /// </summary>
        private Font GetFont()
        {
            DataBase confDB = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
            confDB.SelectRows("FONTNAME, FONTSIZE, FONTSTYLE", "PARAMS");
            FontStyle fontStyle = FontStyle.Regular;

            if (confDB.dtTable.Rows[0].ItemArray[2].ToString().Contains("Regular"))
            {
                // FontStyle.Regular is zero, so this OR has no effect. Regular results whenever no
                // other style name is found.
                fontStyle |= FontStyle.Regular;
            }

            if (confDB.dtTable.Rows[0].ItemArray[2].ToString().Contains("Bold"))
            {
                fontStyle |= FontStyle.Bold;
            }

            if (confDB.dtTable.Rows[0].ItemArray[2].ToString().Contains("Italic"))
            {
                fontStyle |= FontStyle.Italic;
            }

            if (confDB.dtTable.Rows[0].ItemArray[2].ToString().Contains("Strikeout"))
            {
                fontStyle |= FontStyle.Strikeout;
            }

            if (confDB.dtTable.Rows[0].ItemArray[2].ToString().Contains("Underline"))
            {
                fontStyle |= FontStyle.Underline;
            }

            // Columns are read by position in the order of the SELECT list: 0 name, 1 size, 2
            // style.
            String FontName = confDB.dtTable.Rows[0].ItemArray[0].ToString();
            Int32 FontSize = Convert.ToInt32(confDB.dtTable.Rows[0].ItemArray[1].ToString());

            confDB.Dispose();
            confDB = null;

            Font font = new Font(FontName, FontSize, fontStyle);

            return font;
        }
        /// <summary>
        /// Proposes the next user-visible ID as PARAMS.ADDDOCLASTID plus one, padded to five
        /// digits: a stored 41 gives "00042". On any failure it shows an error and returns "". The
        /// save handler reads the same counter again inside its transaction to assign ID_FIXED, so
        /// this text is only a proposal the user may edit.
        /// </summary>
        private string CreateCurrentID()
        {
            String sCurID = "";

            // Despite its name, this connection opens the document database, where the counter is
            // kept.
            DataBase ConfigDB = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            try
            {
                ConfigDB.SelectRows("ADDDOCLASTID", "PARAMS");
                sCurID += AddLeadingZeros(Convert.ToString(Convert.ToInt32(ConfigDB.dtTable.Rows[0].ItemArray[0].ToString()) + 1), 5);
            }
            catch (Exception e)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTREADDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(e);
            }


            ConfigDB.Dispose();
            ConfigDB = null;

            return (sCurID);
        }

        /// <summary>
        /// Left-pads sNumber with zeros to iZeros characters: "7" with 5 gives "00007". A value
        /// already as long or longer, such as "123456", is returned unchanged because the loop
        /// count is then zero or negative.
        /// </summary>
        private String AddLeadingZeros(String sNumber, int iZeros)
        {
            String sResult = "";

            for (int i = 0; i < (iZeros - sNumber.Length); i++)
            {
                sResult += "0";
            }

            sResult += sNumber;
            return (sResult);
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal: it's becomes
        /// it''s. Null stays null, and concatenating null into a query adds nothing.
        /// </summary>
        private static String EscapeQuotes(String sValue)
        {
            return (sValue == null) ? null : sValue.Replace("'", "''");
        }
        /// <summary>
        /// Selects a shelf and then a binder by their NAME values. The order matters: setting the
        /// shelf raises cbShelf_SelectedIndexChanged, which refills lstBinder for that shelf, and
        /// only then can the binder be found. An absent name gives FindIndex -1, which clears the
        /// selection. The sShelfID parameter hides the field of the same name.
        /// </summary>
        public void SetBinder(string sShelfID, string sBinder)
        {
            cbShelf.SelectedIndex = lstShelf.FindIndex(r => r == sShelfID);
            cbBinder.SelectedIndex = lstBinder.FindIndex(r => r == sBinder);
        }
        /// <summary>
        /// Adds one folder under node and then, depth first, all its children read by PARENTID.
        /// poziom is the position the new node takes among node's children; this holds because the
        /// caller counts from 0 while adding children to a node that had none. Each level opens its
        /// own connection, and a PARENTID chain that loops back on itself would recurse without
        /// end.
        /// </summary>
        private void AddToFolderComboTreeNode(String name, String username, int poziom,
                                                              TreeNode node)
        {
            // Nodes.Add(key, text) uses the folder NAME as key, which later serves for Find and as
            // the folder table name, and shows the USERNAME as text.
            node.Nodes.Add(name, username);
            DataBase ConfigDB = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // Children are sorted case-insensitively by their shown name.
            ConfigDB.SelectRows("NAME, USERNAME", "FOLDERS", "PARENTID='" + EscapeQuotes(name) + "' ORDER BY UPPER(USERNAME)");
            int i = 0;
            foreach (DataRow MyRow in ConfigDB.dtTable.Rows)
            {
                AddToFolderComboTreeNode(MyRow[0].ToString(), MyRow[1].ToString(), i++, node.Nodes[poziom]);
            }

            ConfigDB.Dispose();
            ConfigDB = null;
        }

        /// <summary>
        /// Same as AddToFolderComboTreeNode for a top-level folder, adding it to the tree combo's
        /// root collection instead of under a node.
        /// </summary>
        private void AddToFolderComboTreeView(String name,
                                          String username, int poziom, TreeViewCombo tvc)
        {
            tvc.Nodes.Add(name, username);
            DataBase ConfigDB = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            ConfigDB.SelectRows("NAME, USERNAME", "FOLDERS", "PARENTID='" + EscapeQuotes(name) + "' ORDER BY UPPER(USERNAME)");
            int i = 0;
            foreach (DataRow MyRow in ConfigDB.dtTable.Rows)
            {
                AddToFolderComboTreeNode(MyRow[0].ToString(), MyRow[1].ToString(), i++, tvc.Nodes[poziom]);
            }

            ConfigDB.Dispose();
            ConfigDB = null;
        }
        /// <summary>
        /// Rebuilds a tree combo from the FOLDERS table, taking rows with PARENTID '0' as roots. If
        /// the root query fails, the text shows "ERROR" and the loop runs over whatever the
        /// connection's table then holds. Clearing the nodes drops the current selection, which the
        /// folder button handlers save and restore around this call.
        /// </summary>
        private void FillFoldersCmbTreeView(TreeViewCombo tvc)
        {
            DataBase ConfigDB = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            try
            {
                ConfigDB.SelectRows("NAME, USERNAME", "FOLDERS", "PARENTID='0' ORDER BY UPPER(USERNAME)");
            }
            catch (Exception e)
            {
                tvc.Text = "ERROR";
                LogManager.Write(e);
            }

            // lstAddDocFolders is shared with the flat combo fill and is cleared here, even though
            // the tree fill does not add to it.
            lstAddDocFolders.Clear();
            tvc.Nodes.Clear();

            int i = 0;

            foreach (DataRow MyRow in ConfigDB.dtTable.Rows)
            {
                AddToFolderComboTreeView(MyRow[0].ToString(), MyRow[1].ToString(), i++, tvc);
            }

            ConfigDB.Dispose();
            ConfigDB = null;

        }
        /// <summary>
        /// Running position of the next item AddToFolderCombo adds, counted across its recursive
        /// calls.
        /// </summary>
        int iIndex = 0;
        /// <summary>
        /// Adds a folder and, depth first, its descendants to a flat combo, indenting each level by
        /// two more spaces: a root "A" with child "B" and grandchild "C" shows as "A", "  B", "
        /// C". lstAddDocFolders receives each NAME at the same position as its item.
        /// </summary>
        private void AddToFolderCombo(String name, String username, String poziom, ComboBox cb)
        {
            cb.Items.Add(poziom + username);
            // With typeGrid "FOLDERS", the folder whose shown name equals documentType becomes
            // selected.
            if ((typeGrid == "FOLDERS" && username == documentType))
            {
                cb.SelectedIndex = cb.SelectedIndex = iIndex;
            }

            iIndex++;
            lstAddDocFolders.Add(name);
            DataBase ConfigDB = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            ConfigDB.SelectRows("NAME, USERNAME", "FOLDERS", "PARENTID='" + EscapeQuotes(name) + "' ORDER BY UPPER(USERNAME)");
            foreach (DataRow MyRow in ConfigDB.dtTable.Rows)
            {
                AddToFolderCombo(MyRow[0].ToString(), MyRow[1].ToString(), poziom + "  ", cb);
            }

            ConfigDB.Dispose();
            ConfigDB = null;
        }

        /// <summary>
        /// Flat-list counterpart of FillFoldersCmbTreeView, starting from the PARENTID '0' roots
        /// with no indent.
        /// </summary>
        private void FillFoldersCmb(ComboBox cb)
        {
            DataBase ConfigDB = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            try
            {
                ConfigDB.SelectRows("NAME, USERNAME", "FOLDERS", "PARENTID='0' ORDER BY UPPER(USERNAME)");
            }
            catch (Exception e)
            {
                cb.Text = "ERROR";
                LogManager.Write(e);
            }

            lstAddDocFolders.Clear();
            cb.Items.Clear();

            foreach (DataRow MyRow in ConfigDB.dtTable.Rows)
            {
                AddToFolderCombo(MyRow[0].ToString(), MyRow[1].ToString(), "", cb);
            }

            ConfigDB.Dispose();
            ConfigDB = null;
        }

        /// <summary>
        /// Fills cbContrahent with every contact and selects the one whose ID equals sID; ""
        /// selects none. Each label joins name, surname and company, skipping parts that are empty
        /// or a single space. Name "A", surname "B", company "C" gives "A B - C"; a company alone
        /// gives "C"; nothing gives the ID padded to five digits, such as "00007".
        /// </summary>
        private void FillContrahentsCmb(String sID)
        {
            DataBase dbDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            try
            {
                dbDocument.SelectRows("ID, NAME, SURNAME, COMPANY", "CONTRAHENTS");
            }
            catch (Exception e)
            {
                cbContrahent.Text = "ERROR";
                LogManager.Write(e);
            }

            cbContrahent.Items.Clear();
            lstContrahent.Clear();
            // The loop index is a local that hides the field iIndex, so the field used by
            // AddToFolderCombo is not touched.
            for (Int32 iIndex = 0; iIndex < dbDocument.dtTable.Rows.Count; iIndex++)
            {
                try
                {
                    // The ID is added before the label is built, so a row that fails later still
                    // gets an "ERROR" item at the matching position.
                    lstContrahent.Add(dbDocument.dtTable.Rows[iIndex].ItemArray[0].ToString());
                    String sContrahent = "";
                    if (dbDocument.dtTable.Rows[iIndex].ItemArray[1].ToString() != " " && dbDocument.dtTable.Rows[iIndex].ItemArray[1].ToString() != "")
                    {
                        sContrahent += dbDocument.dtTable.Rows[iIndex].ItemArray[1].ToString() + " ";
                    }
                    if (dbDocument.dtTable.Rows[iIndex].ItemArray[2].ToString() != " " && dbDocument.dtTable.Rows[iIndex].ItemArray[2].ToString() != "")
                    {
                        sContrahent += dbDocument.dtTable.Rows[iIndex].ItemArray[2].ToString() + " ";
                    }
                    // The dash separates a person from a company and appears only when a name or
                    // surname was added.
                    if (sContrahent != "")
                    {
                        sContrahent += "- ";
                    }
                    if (dbDocument.dtTable.Rows[iIndex].ItemArray[3].ToString() != " " && dbDocument.dtTable.Rows[iIndex].ItemArray[3].ToString() != "")
                    {
                        sContrahent += dbDocument.dtTable.Rows[iIndex].ItemArray[3].ToString();
                    }
                    if (sContrahent == "")
                    {
                        sContrahent = AddLeadingZeros(dbDocument.dtTable.Rows[iIndex].ItemArray[0].ToString(), 5);
                    }

                    cbContrahent.Items.Add(sContrahent);
                    // Setting SelectedIndex raises SelectedIndexChanged. During the first fill in
                    // ShowDefaultDocFields that handler is not yet attached, so the caller sets
                    // sAddDocContrahentID itself.
                    if (dbDocument.dtTable.Rows[iIndex].ItemArray[0].ToString() == sID)
                    {
                        cbContrahent.SelectedIndex = iIndex;
                    }
                }
                catch (Exception e)
                {
                    cbContrahent.Items.Add("ERROR");
                    LogManager.Write(e);
                }
            }

            dbDocument.Dispose();
            dbDocument = null;
        }
        /// <summary>
        /// Builds the common part of the form. It clears the outer grid and builds the document
        /// section (ID, type, receive date, shelf, binder), the description section (two folders,
        /// contact, description) and the button bar. In edit mode it loads the document row by
        /// ID_FIXED, fills every field from it, lists its attachments and builds the type fields;
        /// in add mode it only adds the attachment section. It must run before Load touches
        /// lblTypeMngr or the folder add labels, which are created here.
        /// </summary>
        private void ShowDefaultDocFields()
        {
            // Widths and heights in pixels shared by the fixed fields.
            Int32 iSmallLabelWidth = 150;
            Int32 iRowHeight = 22;
            Int32 iTextBoxOrComboSmallWidth = 160;

            // Both connections open the document database. confDB reads the shelves, and both are
            // released near the end.
            DataBase confDB = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase langDB = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);



            if (boolEdit == false)
            {
                this.Text = DataLang.SelectLang("AddDocument", "AddDocument_add");//"Dodaj nowy dokument";
            }
            else
            {
                this.Text = DataLang.SelectLang("AddDocument", "AddDocument_edit");//"Edytuj dokument";
            }

            tlpAddDocument.Font = fontFormFont;
            // The outer grid has four rows: document section 0, description 1, type fields 2
            // (added by ShowDocFields) and attachments 3.
            tlpAddDocument.Controls.Clear();
            tlpAddDocument.Location = new Point(12, 12);
            tlpAddDocument.ColumnCount = 1;
            tlpAddDocument.RowCount = 3;
            // The form is locked at 800 by 626, so this grid is 770 by 538.
            tlpAddDocument.Size = new Size(Size.Width - 30, Size.Height - 88);
            tlpAddDocument.AutoSize = false;
            tlpAddDocument.Padding = new Padding(0, 0, 0, 0);
            tlpAddDocument.ColumnStyles.Clear();
            tlpAddDocument.RowStyles.Clear();
            tlpAddDocument.Font = fontFormFont;

            //Start assigning first form layout
            #region First Layout
            tlpDocument = new TableLayoutPanel();
            tlpDocument.Visible = false;
            tlpDocument.ColumnStyles.Clear();
            tlpDocument.RowStyles.Clear();
            tlpDocument.Size = new System.Drawing.Size(0, 108);
            tlpDocument.Margin = new Padding(0, 0, 0, 0);
            // Two mirrored groups of six columns, 374 pixels each, so the labels and inputs of
            // both halves line up. tlpDescription repeats the same widths.
            tlpDocument.ColumnCount = 12;
            tlpDocument.RowCount = 4;
            tlpDocument.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 12F));
            tlpDocument.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 124F));
            tlpDocument.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            tlpDocument.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            tlpDocument.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tlpDocument.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            tlpDocument.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 12F));
            tlpDocument.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 124F));
            tlpDocument.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            tlpDocument.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            tlpDocument.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tlpDocument.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            tlpDocument.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tlpDocument.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tlpDocument.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tlpDocument.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tlpDocument.RowStyles.Add(new RowStyle(SizeType.Absolute, 0F));
            tlpDocument.Dock = DockStyle.Fill;
            tlpDocument.Padding = new Padding(0, 0, 0, 0);
            tlpDocument.BorderStyle = BorderStyle.Fixed3D;
            tlpDocument.AutoScroll = false;

            //title bar Document
            tbarDocument.Location = new Point(0, 0);
            // Twice the form width, so the tiled title image covers the full row; the grid clips
            // the rest.
            tbarDocument.Size = new Size(Size.Width * 2, 20);
            tbarDocument.Margin = new Padding(0, 0, 0, 0);
            tbarDocument.BackgroundImage = Personal_Archive.Properties.Resources.panelSysBar;
            tbarDocument.BackgroundImageLayout = ImageLayout.Tile;

            Label lbl = new Label();
            lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbl.Padding = new Padding(10, 0, 0, 0);
            lbl.Font = new System.Drawing.Font("Tahoma", 9, FontStyle.Bold);
            lbl.ForeColor = System.Drawing.Color.White;
            lbl.BackColor = Color.Transparent;
            lbl.Dock = DockStyle.Left;
            tbarDocument.Controls.Add(lbl);

            try
            {
                lbl.Text = DataLang.SelectLang("DefaultFields", "TITLE");
            }
            catch (Exception e)
            {
                lbl.Text = "ERROR";
                LogManager.Write(e);
            }

            // The title bar spans all twelve columns of row 0.
            tlpDocument.Controls.Add(tbarDocument, 0, 0);
            tlpDocument.SetColumnSpan(tbarDocument, 12);

            //label ID

            lblID = new Label();
            lblID.Location = new Point(0, 0);
            lblID.Size = new System.Drawing.Size(iSmallLabelWidth, iRowHeight);
            lblID.Margin = new Padding(3, 6, 0, 0);
            lblID.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            lblID.Font = new System.Drawing.Font("Tahoma", 9, FontStyle.Bold);
            try
            {
                lblID.Text = DataLang.SelectLang("DefaultFields", "ID");
            }
            catch (Exception e)
            {
                lblID.Text = "ERROR";
                LogManager.Write(e);
            }

            tlpDocument.Controls.Add(lblID, 1, 1);

            //textbox ID
            tbID = new TextBox();
            tbID.Location = new Point(0, 0);
            tbID.Size = new System.Drawing.Size(584, iRowHeight);
            tbID.TextChanged += new System.EventHandler(tbID_TextChanged);
            tbID.MaxLength = 500;
            tbID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // In add mode the ID starts as the proposed counter value. Setting Text raises
            // tbID_TextChanged, which sets bIDOK when the value is not empty.
            if (boolEdit == false)
            {
                tbID.Text = CreateCurrentID();
            }

            tbID.Enabled = true;
            // Spans columns 3 to 11, the whole width to the right of the label and icon columns.
            tlpDocument.SetColumnSpan(tbID, 9);
            tlpDocument.Controls.Add(tbID, 3, 1);

            //AddDate label
            lblAddDate = new Label();
            lblAddDate.Location = new Point(0, 0);
            lblAddDate.Size = new System.Drawing.Size(iSmallLabelWidth, iRowHeight);
            lblAddDate.Margin = new Padding(3, 6, 0, 0);
            lblAddDate.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            lblAddDate.Font = new System.Drawing.Font("Tahoma", 9, FontStyle.Bold);
            try
            {
                lblAddDate.Text = DataLang.SelectLang("DefaultFields", "DATEADD");
            }
            catch (Exception e)
            {
                lblAddDate.Text = "ERROR";
                LogManager.Write(e);
            }

            // Opened in both modes. In edit mode its dtTable keeps the document row, and later
            // steps read it by position: 0 DATEADD, 1 DATEIN, 2 BINDER, 3 CONTRAHENTID, 4
            // DESCRIPTION, 5 ID.
            DataBase dbEditedDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            if (boolEdit == true)
            {
                // The row is found by ID_FIXED, the fixed key, while ID is the editable number
                // shown to the user.
                int rowCount = dbEditedDocument.SelectRows("DATEADD, DATEIN, BINDER, CONTRAHENTID, DESCRIPTION, ID", sDocType, "ID_FIXED = '" + EscapeQuotes(sDocId) + "'");
                // With no matching row the form warns and closes, leaving the rest of the layout
                // unbuilt.
                if (rowCount == 0)
                {
                    AIMsg.Show(AIMsg.AIMsgIcons.Warning, "Dokument nie istnieje", AIMsg.AIMsgButtons.Ok);
                    this.Close();
                    return;

                }
                try
                {
                    // Setting the ID text raises tbID_TextChanged, which sets bIDOK.
                    tbID.Text = dbEditedDocument.dtTable.Rows[0].ItemArray[5].ToString();
                    sDocIDUserVisible = dbEditedDocument.dtTable.Rows[0].ItemArray[5].ToString();
                    sBinderEdit = dbEditedDocument.dtTable.Rows[0].ItemArray[2].ToString();
                }
                catch (Exception e)
                {
                    tbID.Text = "Error";
                    LogManager.Write(e);
                }
            }


            dtpAddDate = new DateTimePicker();
            dtpAddDate.Location = new Point(0, 0);
            dtpAddDate.Size = new System.Drawing.Size(iTextBoxOrComboSmallWidth + 26, iRowHeight);
            dtpAddDate.Format = DateTimePickerFormat.Short;

            if (boolEdit == true)
            {
                dtpAddDate.Text = DateTime.Parse(dbEditedDocument.dtTable.Rows[0].ItemArray[0].ToString()).ToShortDateString();
            }

            //Document Type Label
            lblDocumentType = new Label();
            lblDocumentType.Location = new Point(0, 0);
            lblDocumentType.Size = new System.Drawing.Size(iSmallLabelWidth, iRowHeight);
            lblDocumentType.Margin = new Padding(3, 6, 0, 0);
            lblDocumentType.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            lblDocumentType.Font = new System.Drawing.Font("Tahoma", 9, FontStyle.Bold);
            try
            {
                lblDocumentType.Text = DataLang.SelectLang("DefaultFields", "DOCTYPE");
            }
            catch (Exception e)
            {
                lblDocumentType.Text = "ERROR";
                LogManager.Write(e);
            }

            tlpDocument.Controls.Add(lblDocumentType, 1, 2);

            //Document Type Combo
            cbDocumentType = new ComboBox();
            cbDocumentType.Location = new Point(0, 0);
            cbDocumentType.Size = new System.Drawing.Size(iTextBoxOrComboSmallWidth + 52, iRowHeight);
            cbDocumentType.DropDownStyle = ComboBoxStyle.DropDownList;
            // SelectionChangeCommitted fires only on user action and is attached before the list
            // is filled. SelectedIndexChanged is attached after, so selections made by
            // FillTypesCmb do not build the type fields; edit mode calls ShowDocFields itself at
            // the end.
            cbDocumentType.SelectionChangeCommitted += new System.EventHandler(cbDocumentType_SelectionChangeCommitted);

            FillTypesCmb();

            cbDocumentType.SelectedIndexChanged += new System.EventHandler(cbDocumentTypeSelectedIndexChanged);
            // The type of an existing document cannot change here. bTypeOK then never gets set,
            // which is why the ID and binder handlers accept a locked type in edit mode instead.
            if ((boolEdit == true))
            {
                cbDocumentType.Enabled = false;
                bBlinkType = false;
            }
            tlpDocument.Controls.Add(cbDocumentType, 3, 2);
            tlpDocument.SetColumnSpan(cbDocumentType, 3);

            // Created here, so lblTypeMngr is null until this method runs; Load sets its
            // visibility afterwards.
            lblTypeMngr = new Label();
            lblTypeMngr.Image = Personal_Archive.Properties.Resources.ico_addDoc;
            lblTypeMngr.Size = new System.Drawing.Size(iRowHeight, iRowHeight);
            lblTypeMngr.BackColor = Color.Transparent;
            lblTypeMngr.Margin = new Padding(0, 0, 0, 0);
            lblTypeMngr.Padding = new Padding(0, 0, 0, 0);
            lblTypeMngr.Click += new System.EventHandler(lblTypeMngr_Click);
            tlpDocument.Controls.Add(lblTypeMngr, 2, 2);

            //Date Received Label
            lblReceiveDate = new Label();
            lblReceiveDate.Location = new Point(0, 0);
            lblReceiveDate.Size = new System.Drawing.Size(iSmallLabelWidth, iRowHeight);
            lblReceiveDate.Margin = new Padding(3, 6, 0, 0);
            lblReceiveDate.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            lblReceiveDate.Font = new System.Drawing.Font("Tahoma", 9, FontStyle.Bold);
            try
            {
                lblReceiveDate.Text = DataLang.SelectLang("DefaultFields", "DATEIN");
            }
            catch (Exception e)
            {
                lblReceiveDate.Text = "ERROR";
                LogManager.Write(e);
            }

            tlpDocument.Controls.Add(lblReceiveDate, 7, 2);

            // Program.bPersianCalendar switches every date in the form between the Persian picker
            // and the standard one.
            if (Program.bPersianCalendar == true)
            {
                faReceiveDate = new FarsiLibrary.Win.Controls.FADatePicker();
                faReceiveDate.Location = new Point(30, 0);
                faReceiveDate.Size = new System.Drawing.Size(iTextBoxOrComboSmallWidth + 52, 20);
                faReceiveDate.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.DatePickerText;

                if (boolEdit == true)
                {
                    // The stored Gregorian date is converted to a Persian date and cut to its
                    // first ten characters, the date part of the text.
                    faReceiveDate.Text = FarsiLibrary.Utils.PersianDateConverter.ToPersianDate(dbEditedDocument.dtTable.Rows[0].ItemArray[1].ToString()).ToString().Substring(0, 10);
                }
                else
                {
                    // In add mode the Persian picker starts at today. The standard picker needs no
                    // such line because a new DateTimePicker starts at the current date.
                    faReceiveDate.Text = FarsiLibrary.Utils.PersianDate.Now.ToString().Substring(0, 10);
                }

                tlpDocument.SetColumnSpan(faReceiveDate, 3);
                tlpDocument.Controls.Add(faReceiveDate, 8, 2);
            }
            else
            {
                dtpReceiveDate = new DateTimePicker();
                dtpReceiveDate.Location = new Point(0, 0);
                dtpReceiveDate.Size = new System.Drawing.Size(iTextBoxOrComboSmallWidth + 52, 20);
                dtpReceiveDate.Format = DateTimePickerFormat.Short;

                if (boolEdit == true)
                {
                    dtpReceiveDate.Text = DateTime.Parse(dbEditedDocument.dtTable.Rows[0].ItemArray[1].ToString()).ToShortDateString();
                }

                tlpDocument.SetColumnSpan(dtpReceiveDate, 3);
                tlpDocument.Controls.Add(dtpReceiveDate, 9, 2);
            }

            //Shelf Label
            lblShelf = new Label();
            lblShelf.Location = new Point(0, 0);
            lblShelf.Size = new System.Drawing.Size(iSmallLabelWidth, iRowHeight);
            lblShelf.Margin = new Padding(3, 6, 0, 0);
            lblShelf.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            lblShelf.Font = new System.Drawing.Font("Tahoma", 9, FontStyle.Bold);
            lblShelf.Text = DataLang.SelectLang("Shelf", "Shelf");

            cbShelf = new ComboBox();
            cbShelf.DropDownStyle = ComboBoxStyle.DropDownList;
            cbShelf.Location = new Point(0, 0);
            cbShelf.Size = new Size(iTextBoxOrComboSmallWidth + 52, iRowHeight);
            cbShelf.SelectedIndexChanged += new System.EventHandler(cbShelf_SelectedIndexChanged);
            cbShelf.SelectionChangeCommitted += new System.EventHandler(cbShelf_SelectionChangeCommitted);

            tlpDocument.Controls.Add(lblShelf, 1, 3);
            tlpDocument.Controls.Add(cbShelf, 3, 3);
            tlpDocument.SetColumnSpan(cbShelf, 3);

            // Shelves are sorted by shown name; the ORDER BY is passed as part of the table
            // string.
            int shelfmCount = confDB.SelectRows("NAME, USERNAME", "SHELF_TABLE ORDER BY UPPER(USERNAME)");
            // The sentinel "All" goes first, paired with a localized label, only when shelves
            // exist. Nothing is selected here, so cbBinder stays empty until a shelf is chosen.
            if (shelfmCount > 0)
            {
                lstShelf.Add("All");
                cbShelf.Items.Add(DataLang.SelectLang("ALL", "ALL"));
            }
            foreach (DataRow MyRow in confDB.dtTable.Rows)
            {
                lstShelf.Add(MyRow[0].ToString());
                cbShelf.Items.Add(MyRow[1].ToString());
            }
            //ComboBox Binder Label
            lblBinder = new Label();
            lblBinder.Location = new Point(0, 0);
            lblBinder.Size = new System.Drawing.Size(iSmallLabelWidth, iRowHeight);
            lblBinder.Margin = new Padding(3, 6, 0, 0);
            lblBinder.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            lblBinder.Font = new System.Drawing.Font("Tahoma", 9, FontStyle.Bold);
            try
            {
                lblBinder.Text = DataLang.SelectLang("DefaultFields", "BINDER");
            }
            catch (Exception e)
            {
                lblBinder.Text = "ERROR";
                LogManager.Write(e);
            }

            Panel pListBinder = new Panel(); pListBinder.Size = new System.Drawing.Size(21, 21);
            tlpDocument.Controls.Add(lblBinder, 7, 3);

            //BinderBase Binder Combo
            cbBinder = new ComboBox();
            cbBinder.DropDownStyle = ComboBoxStyle.DropDownList;
            cbBinder.Location = new Point(0, 0);
            cbBinder.Size = new Size(iTextBoxOrComboSmallWidth + 52, iRowHeight);
            cbBinder.SelectionChangeCommitted += new System.EventHandler(cbBinder_SelectionChangeCommitted);
            cbBinder.SelectedIndexChanged += new System.EventHandler(cbBinder_SelectedIndexChanged);
            // Preselects the edited document's binder by first reading which shelf holds it. The
            // lookup reads Rows[0] without a check, so a binder NAME missing from BINDERS throws
            // out of the load.
            if ((boolEdit == true))
            {
                DataBase dbDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                dbDocument.SelectRows("SHELF_ID", "BINDERS", "NAME='" + EscapeQuotes(sBinderEdit) + "'");
                String sShelfId = dbDocument.dtTable.Rows[0].ItemArray[0].ToString();
                // Shelf before binder: selecting the shelf refills lstBinder, and only then can
                // the binder be found in it.
                cbShelf.SelectedIndex = lstShelf.FindIndex(r => r == sShelfId);
                cbBinder.SelectedIndex = lstBinder.FindIndex(r => r == sBinderEdit);
                // A preselected binder counts as chosen for the save-button check.
                bBinderOK = true;
                bBlinkBinder = false;
                dbDocument.Dispose();
                dbDocument = null;
            }
            else
            {
                // Add mode opened from a binder uses the same two-step preselection, with
                // sBinderName.
                if (bSetBinder == true)
                {
                    DataBase dbDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                    dbDocument.SelectRows("SHELF_ID", "BINDERS", "NAME='" + EscapeQuotes(sBinderName) + "'");
                    String sShelfId = dbDocument.dtTable.Rows[0].ItemArray[0].ToString();
                    cbShelf.SelectedIndex = lstShelf.FindIndex(r => r == sShelfId);
                    cbBinder.SelectedIndex = lstBinder.FindIndex(r => r == sBinderName);
                    bBinderOK = true;
                    bBlinkBinder = false;
                    dbDocument.Dispose();
                    dbDocument = null;
                }
            }
            // These run after the binder block in both modes, so in add mode bBlinkBinder ends
            // true even when a binder was preselected. In edit mode all four flags end false.
            bBlinkInOut = !boolEdit;
            bBlinkBinder = !boolEdit;
            bBlinkFolder = !boolEdit;
            bBlinkContrahent = !boolEdit;

            // Starts the half-second blink timer only when adding.
            if (boolEdit == false)
            {
                BlinkExclamation();
            }

            tlpDocument.Controls.Add(cbBinder, 9, 3);
            tlpDocument.SetColumnSpan(cbBinder, 3);
            #endregion

            //Start assigning second form layout
            #region Second Layout
            DataBase langDB2 = new DataBase(Program.AppDir + "\\LANGDB.DAT", DataBase.DataBaseType.LangDB);
            langDB2.Dispose();
            langDB2 = null;

            //Begin Description Section

            tlpDescription = new TableLayoutPanel();
            tlpDescription.Visible = false;
            tlpDescription.ColumnStyles.Clear();
            tlpDescription.RowStyles.Clear();
            tlpDescription.Size = new System.Drawing.Size(0, 153);
            tlpDescription.Margin = new Padding(0, 4, 0, 0);
            // Same twelve column widths as the document section. Three rows are styled; the
            // contact and description rows use the default.
            tlpDescription.ColumnCount = 12;
            tlpDescription.RowCount = 30;
            tlpDescription.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 12F));
            tlpDescription.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 124F));
            tlpDescription.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            tlpDescription.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            tlpDescription.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tlpDescription.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            tlpDescription.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 12F));
            tlpDescription.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 124F));
            tlpDescription.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            tlpDescription.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            tlpDescription.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tlpDescription.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            tlpDescription.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tlpDescription.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tlpDescription.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tlpDescription.Dock = DockStyle.Fill;
            tlpDescription.Padding = new Padding(0, 0, 0, 0);
            tlpDescription.BorderStyle = BorderStyle.Fixed3D;

            //Title Description
            tbarDescription = new Panel();
            tbarDescription.Location = new Point(0, 1);
            tbarDescription.Margin = new Padding(0, 0, 0, 0);
            tbarDescription.Size = new Size(Size.Width, 20);
            tbarDescription.BackgroundImage = Personal_Archive.Properties.Resources.panelSysBar;
            tbarDescription.BackgroundImageLayout = ImageLayout.Tile;


            Label lbl2 = new Label();
            lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbl2.Padding = new Padding(10, 0, 0, 0);
            lbl2.Font = new System.Drawing.Font("Tahoma", 9, FontStyle.Bold);
            lbl2.ForeColor = System.Drawing.Color.White;
            lbl2.BackColor = Color.Transparent;
            lbl2.Dock = DockStyle.Left;
            tbarDescription.Controls.Add(lbl2);

            try
            {
                lbl2.Text = DataLang.SelectLang("DefaultFields", "DESCRIPTION");
            }
            catch (Exception e)
            {
                lbl2.Text = "ERROR";
                LogManager.Write(e);
            }

            tlpDescription.Controls.Add(tbarDescription, 0, 0);
            tlpDescription.SetColumnSpan(tbarDescription, 12);

            //Folder 1 Label
            lblFolder1 = new Label();
            lblFolder1.Location = new Point(0, 3);
            lblFolder1.Size = new System.Drawing.Size(iTextBoxOrComboSmallWidth, iRowHeight);
            lblFolder1.Margin = new Padding(3, 5, 3, 3);
            lblFolder1.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            lblFolder1.Font = new System.Drawing.Font("Tahoma", 9, FontStyle.Bold);
            try
            {
                lblFolder1.Text = DataLang.SelectLang("DefaultFields", "FOLDER");
            }
            catch (Exception e)
            {
                lblFolder1.Text = "ERROR";
                LogManager.Write(e);
            }

            tlpDescription.Controls.Add(lblFolder1, 1, 1);

            //Folder 2 Label
            lblFolder2 = new Label();
            lblFolder2.Location = new Point(0, 3);
            lblFolder2.Size = new System.Drawing.Size(iTextBoxOrComboSmallWidth, iRowHeight);
            lblFolder2.Margin = new Padding(3, 5, 3, 3);
            lblFolder2.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            lblFolder2.Font = new System.Drawing.Font("Tahoma", 9, FontStyle.Bold);
            try
            {
                lblFolder2.Text = DataLang.SelectLang("DefaultFields", "FOLDER");
            }
            catch (Exception e)
            {
                lblFolder2.Text = "ERROR";
                LogManager.Write(e);
            }

            tlpDescription.Controls.Add(lblFolder2, 7, 1);

            //ComboBox folder 1

            tlpDescription.Controls.Add(extFolder1, 3, 1);
            // The EXTCombo is placed first and the tree combo added into it. LoadChildControl at
            // the end of this method finishes the hosting once both trees are filled.
            tlpDescription.SetColumnSpan(extFolder1, 3);
            extFolder1.AddControl(tvcFolder1);
            extFolder1.Location = new Point(0, 0);
            extFolder1.Size = new System.Drawing.Size(iTextBoxOrComboSmallWidth + 52, iRowHeight);
            // Each tree combo gets its own copy of the folder tree, so the two selections are
            // independent.
            FillFoldersCmbTreeView(tvcFolder1);

            //ComboBox folder 2

            tlpDescription.Controls.Add(extFolder2, 9, 1);
            tlpDescription.SetColumnSpan(extFolder2, 3);
            extFolder2.AddControl(tvcFolder2);
            extFolder2.Location = new Point(0, 0);
            extFolder2.Size = new System.Drawing.Size(iTextBoxOrComboSmallWidth + 52, iRowHeight);
            FillFoldersCmbTreeView(tvcFolder2);

            //Button add Folder 1
            bwsAddFolder1 = new Label();
            bwsAddFolder1.Location = new Point(0, 0);
            bwsAddFolder1.Size = new System.Drawing.Size(iRowHeight, iRowHeight);
            bwsAddFolder1.Image = Personal_Archive.Properties.Resources.ico_addFile;
            bwsAddFolder1.Click += new System.EventHandler(bwsAddFolder1_Click);
            bwsAddFolder1.BackColor = Color.Transparent;
            tlpDescription.Controls.Add(bwsAddFolder1, 2, 1);

            //Button Add Folder 2
            bwsAddFolder2 = new Label();
            bwsAddFolder2.Location = new Point(0, 0);
            bwsAddFolder2.Size = new System.Drawing.Size(iRowHeight, iRowHeight);
            bwsAddFolder2.Image = Personal_Archive.Properties.Resources.ico_addFile;
            bwsAddFolder2.Click += new System.EventHandler(bwsAddFolder2_Click);
            bwsAddFolder2.BackColor = Color.Transparent;
            tlpDescription.Controls.Add(bwsAddFolder2, 8, 1);

            // The Home program version hides both folder pickers and their add buttons.
            if (Program.ProgramVersion == Program.ProgramVer.Home)
            {
                lblFolder1.Visible = false;
                lblFolder2.Visible = false;
                cbFolder1.Visible = false;
                cbFolder2.Visible = false;
                tvcFolder1.Visible = false;
                tvcFolder2.Visible = false;
                bwsAddFolder1.Visible = false;
                bwsAddFolder2.Visible = false;
            }
            //ContrahentID Label
            lblContrahent = new Label();
            lblContrahent.Location = new Point(0, 0);
            lblContrahent.Size = new System.Drawing.Size(iSmallLabelWidth, iRowHeight);
            lblContrahent.Margin = new Padding(3, 6, 0, 0);
            lblContrahent.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            lblContrahent.Font = new System.Drawing.Font("Tahoma", 9, FontStyle.Bold);
            try
            {
                lblContrahent.Text = DataLang.SelectLang("DefaultFields", "CONTRAHENTID");
            }
            catch (Exception e)
            {
                lblContrahent.Text = "ERROR";
                LogManager.Write(e);
            }

            tlpDescription.Controls.Add(lblContrahent, 1, 2);

            //COntrahentID ComboBox
            cbContrahent = new ComboBox();
            // An editable drop-down that suggests from its own items, so the user can type to
            // search. Text matching no item leaves SelectedIndex at -1.
            cbContrahent.DropDownStyle = ComboBoxStyle.DropDown;
            cbContrahent.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbContrahent.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbContrahent.Location = new Point(0, 0);
            cbContrahent.Size = new System.Drawing.Size(584, iRowHeight);
            cbContrahent.SelectionChangeCommitted += new System.EventHandler(cbContrahent_SelectionChangeCommitted);
            cbContrahent.SelectedValueChanged += new System.EventHandler(cbContrahent_SelectedValueChanged);
            // Preselects the stored contact in edit mode, the constructor's contact in add mode,
            // or none.
            if (boolEdit == true)
            {
                FillContrahentsCmb(dbEditedDocument.dtTable.Rows[0].ItemArray[3].ToString());
            }
            else
            {
                if (iContactId != -1)
                {
                    FillContrahentsCmb(iContactId.ToString());
                    // Set directly because cbContrahent_SelectedIndexChanged is attached only
                    // after the fill, so the preselection above does not update it.
                    sAddDocContrahentID = iContactId.ToString();
                }
                else
                {
                    FillContrahentsCmb("");
                }
            }
            // Attached after the initial fill; later fills from the contact search do raise it.
            cbContrahent.SelectedIndexChanged += new System.EventHandler(cbContrahent_SelectedIndexChanged);

            tlpDescription.Controls.Add(cbContrahent, 3, 2);
            tlpDescription.SetColumnSpan(cbContrahent, 9);

            bwsFindContrahent = new PimpedButton();
            bwsFindContrahent.Location = new Point(0, 0);
            bwsFindContrahent.Size = new System.Drawing.Size(iRowHeight, iRowHeight);
            bwsFindContrahent.Image = Personal_Archive.Properties.Resources.ico_addContact;
            bwsFindContrahent.BackColor = Color.FromArgb(235, 234, 234);
            bwsFindContrahent.Style = VisualStyle.Office2007;
            bwsFindContrahent.Click += new System.EventHandler(bwsFindContrahent_Click);
            bwsFindContrahent.AlwaysDrawBorder = true;
            tlpDescription.Controls.Add(bwsFindContrahent, 2, 2);



            //Description Label
            lblDescription = new Label();
            lblDescription.Location = new Point(0, 0);
            lblDescription.Size = new System.Drawing.Size(iSmallLabelWidth, iRowHeight);
            lblDescription.Margin = new Padding(3, 6, 0, 0);
            lblDescription.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            lblDescription.Font = new System.Drawing.Font("Tahoma", 9, FontStyle.Bold);
            try
            {
                lblDescription.Text = DataLang.SelectLang("DefaultFields", "DESCRIPTION");
            }
            catch (Exception e)
            {
                lblDescription.Text = "ERROR";
                LogManager.Write(e);
            }

            tlpDescription.Controls.Add(lblDescription, 1, 3);

            //Description Textbox
            tbDescription = new TextBox();
            tbDescription.Location = new Point(0, 0);
            // Three rows tall, spanning two grid rows. MaxLength 512 caps what is saved to
            // DESCRIPTION.
            tbDescription.Size = new System.Drawing.Size(582, iRowHeight * 3);
            tbDescription.Multiline = true;
            tbDescription.BorderStyle = BorderStyle.FixedSingle;
            tbDescription.MaxLength = 512;
            if (boolEdit == true)
            {
                tbDescription.Text = dbEditedDocument.dtTable.Rows[0].ItemArray[4].ToString();
            }

            tlpDescription.Controls.Add(tbDescription, 3, 3);
            tlpDescription.SetColumnSpan(tbDescription, 9);
            tlpDescription.SetRowSpan(tbDescription, 2);


            #endregion
            //End description section

            #region ButtonBar

            tlpAddDocButtonBar = new TableLayoutPanel();
            // Placed below the outer grid: the grid ends at 12 + 538 = 550 pixels and the bar
            // starts at 626 - 70 = 556.
            tlpAddDocButtonBar.Font = fontFormFont;
            tlpAddDocButtonBar.ColumnStyles.Clear();
            tlpAddDocButtonBar.Size = new Size(Size.Width - 30, 38);
            tlpAddDocButtonBar.Location = new Point(12, this.Height - 70);
            tlpAddDocButtonBar.Margin = new Padding(0, 0, 0, 0);
            // Five equal columns take the five buttons; the sixth column has no style.
            tlpAddDocButtonBar.ColumnCount = 6;
            tlpAddDocButtonBar.RowCount = 1;
            tlpAddDocButtonBar.BorderStyle = BorderStyle.Fixed3D;
            tlpAddDocButtonBar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpAddDocButtonBar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpAddDocButtonBar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpAddDocButtonBar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpAddDocButtonBar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));


            bwsScanDocument = new Button();
            bwsAddAttachment = new Button();
            bwsRemoveAttachment = new Button();
            bwsSaveDocument = new Button();
            bwsCancelAddDocument = new Button();

            bwsScanDocument.Location = new Point(0, 0);
            bwsScanDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            bwsScanDocument.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;

            bwsScanDocument.Margin = new Padding(0, 0, 0, 0);
            bwsScanDocument.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            bwsScanDocument.Image = Personal_Archive.Properties.Resources.scanIco;
            bwsScanDocument.ImageAlign = ContentAlignment.MiddleCenter;
            bwsScanDocument.TextAlign = ContentAlignment.MiddleCenter;
            bwsScanDocument.TextImageRelation = TextImageRelation.ImageBeforeText;
            bwsScanDocument.Font = new Font("Tahoma", 8, FontStyle.Regular);
            bwsScanDocument.ForeColor = Color.White;
            try
            {
                bwsScanDocument.Text = "  " + DataLang.SelectLang("AddDocTab", "bwsScanDocument");
            }
            catch (Exception e)
            {
                bwsScanDocument.Text = "ERROR";
                LogManager.Write(e);
            }
            bwsScanDocument.Click += new System.EventHandler(bwsScanDocument_Click);
            // Scan, add, remove and save start disabled. The end of this method enables scan and
            // add, plus save in edit mode, while remove follows the list selection.
            bwsScanDocument.Enabled = false;
            tlpAddDocButtonBar.Controls.Add(bwsScanDocument, 0, 0);

            bwsAddAttachment.Location = new Point(0, 0);
            bwsAddAttachment.Size = new System.Drawing.Size(iTextBoxOrComboSmallWidth - 20, 28);
            bwsAddAttachment.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            bwsAddAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            bwsAddAttachment.Margin = new Padding(0, 0, 0, 0);
            bwsAddAttachment.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            bwsAddAttachment.Image = Personal_Archive.Properties.Resources.icoAttAddBind;
            bwsAddAttachment.ImageAlign = ContentAlignment.MiddleCenter;
            bwsAddAttachment.TextAlign = ContentAlignment.MiddleCenter;
            bwsAddAttachment.TextImageRelation = TextImageRelation.ImageBeforeText;
            bwsAddAttachment.Font = new Font("Tahoma", 8, FontStyle.Regular);
            bwsAddAttachment.ForeColor = Color.White;
            try
            {
                bwsAddAttachment.Text = "  " + DataLang.SelectLang("AddDocTab", "bwsAddAttachment");
            }
            catch (Exception e)
            {
                bwsAddAttachment.Text = "ERROR";
                LogManager.Write(e);
            }
            // Drag and drop goes to the same staging store as the add button.
            lvAttachments.DragDrop += new DragEventHandler(lvAttachments_DragDrop);
            lvAttachments.DragEnter += new DragEventHandler(lvAttachments_DragEnter);
            bwsAddAttachment.Click += new System.EventHandler(bwsAddAttachment_Click);
            bwsAddAttachment.Enabled = false;
            tlpAddDocButtonBar.Controls.Add(bwsAddAttachment, 1, 0);

            bwsRemoveAttachment.Location = new Point(0, 0);
            bwsRemoveAttachment.Size = new System.Drawing.Size(iTextBoxOrComboSmallWidth - 20, 28);
            bwsRemoveAttachment.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            bwsRemoveAttachment.Margin = new Padding(0, 0, 0, 0);
            bwsRemoveAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            bwsRemoveAttachment.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            bwsRemoveAttachment.Image = Personal_Archive.Properties.Resources.icoAttDelBind;
            bwsRemoveAttachment.ImageAlign = ContentAlignment.MiddleCenter;
            bwsRemoveAttachment.TextAlign = ContentAlignment.MiddleCenter;
            bwsRemoveAttachment.TextImageRelation = TextImageRelation.ImageBeforeText;
            bwsRemoveAttachment.Font = new Font("Tahoma", 8, FontStyle.Regular);
            bwsRemoveAttachment.ForeColor = Color.White;
            try
            {
                bwsRemoveAttachment.Text = "  " + DataLang.SelectLang("AddDocTab", "bwsRemoveAttachment");
            }
            catch (Exception e)
            {
                bwsRemoveAttachment.Text = "ERROR";
                LogManager.Write(e);
            }
            bwsRemoveAttachment.Click += new System.EventHandler(bwsRemoveAttachment_Click);
            bwsRemoveAttachment.Enabled = false;
            tlpAddDocButtonBar.Controls.Add(bwsRemoveAttachment, 2, 0);

            bwsSaveDocument.Location = new Point(0, 0);
            bwsSaveDocument.Size = new System.Drawing.Size((iTextBoxOrComboSmallWidth - 20), 28);
            bwsSaveDocument.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            bwsSaveDocument.Margin = new Padding(0, 0, 0, 0);
            bwsSaveDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            bwsSaveDocument.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            bwsSaveDocument.Font = new Font("Tahoma", 8, FontStyle.Regular);
            bwsSaveDocument.ForeColor = Color.White;
            bwsSaveDocument.TextImageRelation = TextImageRelation.ImageBeforeText;
            try
            {
                bwsSaveDocument.Text = "   " + DataLang.SelectLang("AddDocTab", "bwsSaveDocument");
            }
            catch (Exception e)
            {
                bwsSaveDocument.Text = "ERROR";
                LogManager.Write(e);
            }

            bwsSaveDocument.Image = Personal_Archive.Properties.Resources.btn_save;
            bwsSaveDocument.ImageAlign = ContentAlignment.MiddleCenter;
            bwsSaveDocument.TextAlign = ContentAlignment.MiddleCenter;

            bwsSaveDocument.Click += new System.EventHandler(bwsSaveDocument_Click);
            bwsSaveDocument.Enabled = false;
            tlpAddDocButtonBar.Controls.Add(bwsSaveDocument, 3, 0);

            bwsCancelAddDocument.Location = new Point(0, 0);
            bwsCancelAddDocument.Size = new System.Drawing.Size(iTextBoxOrComboSmallWidth - 20, 28);
            bwsCancelAddDocument.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            bwsCancelAddDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            bwsCancelAddDocument.Margin = new Padding(0, 0, 0, 0);
            bwsCancelAddDocument.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            bwsCancelAddDocument.Font = new Font("Tahoma", 8, FontStyle.Regular);
            bwsCancelAddDocument.ForeColor = Color.White;
            // CancelButton maps Esc to this button, so pressing Esc also deletes staged
            // attachments in add mode.
            CancelButton = this.bwsCancelAddDocument;
            try
            {
                bwsCancelAddDocument.Text = "   " + DataLang.SelectLang("AddDocTab", "bwsCancelAddDocument");
            }
            catch (Exception e)
            {
                bwsCancelAddDocument.Text = "ERROR";
                LogManager.Write(e);
            }

            bwsCancelAddDocument.Image = Personal_Archive.Properties.Resources.btn_cancel;
            bwsCancelAddDocument.ImageAlign = ContentAlignment.MiddleCenter;
            bwsCancelAddDocument.TextImageRelation = TextImageRelation.ImageBeforeText;
            bwsCancelAddDocument.TextAlign = ContentAlignment.MiddleCenter;

            bwsCancelAddDocument.Click += new System.EventHandler(bwsCancelAddDocument_Click);
            tlpAddDocButtonBar.Controls.Add(bwsCancelAddDocument, 4, 0);



            #endregion

            //assign panels at the end
            tlpDocument.Visible = true;
            // The two sections are built hidden and shown only now that all their children are in
            // place, then docked into rows 0 and 1.
            tlpDescription.Visible = true;
            tlpAddDocument.Controls.Add(tlpDocument, 0, 0);
            tlpAddDocument.BorderStyle = BorderStyle.Fixed3D;
            tlpAddDocument.Controls.Add(tlpDescription, 0, 1);
            this.Controls.Add(tlpAddDocument);
            this.Controls.Add(tlpAddDocButtonBar);

            confDB.Dispose();
            confDB = null;

            langDB.Dispose();
            langDB = null;

            //EDIT part
            if (boolEdit == true)
            {
                // Lists the stored attachments plus any already staged under the random ID.
                ReadInAttachments(sDocId, lvAttachments);
                // Type fields start at grid row 10 of their own panel, and the returned row count
                // tells ShowAttachmentsFields which row of its grid takes the title. Indexing
                // lstDocumentType needs FillTypesCmb to have found sDocType, since index -1
                // throws.
                Int32 iRowNr = ShowDocFields(lstDocumentType[cbDocumentType.SelectedIndex], 10);
                ShowAttachmentsFields(iRowNr);
                // Edit mode enables save directly, because the ID, type and binder are already
                // filled and the type handler never runs for a locked type.
                bwsScanDocument.Enabled = true;
                bwsAddAttachment.Enabled = true;
                bwsSaveDocument.Enabled = true;

                if (cbContrahent.Text != "")
                {
                    // The contact ID is taken from the combo because its change handler was not
                    // attached when the contact was preselected.
                    sAddDocContrahentID = lstContrahent[cbContrahent.SelectedIndex];
                }
            }
            else //Add part
            {
                // Add mode shows only the attachment section; the type fields appear when the user
                // picks a type.
                ShowAttachmentsFields(6);
                bwsScanDocument.Enabled = true;
                bwsAddAttachment.Enabled = true;
            }
            // Finishes hosting the tree combos now that their nodes exist.
            extFolder1.LoadChildControl();
            extFolder2.LoadChildControl();
            if (dbEditedDocument != null)
            {
                dbEditedDocument.Dispose();
                dbEditedDocument = null;
            }
        }

        /// <summary>
        /// Changing the shelf by hand invalidates the binder, so save stays off until a binder is
        /// picked again.
        /// </summary>
        private void cbShelf_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bBinderOK = false;
            bwsSaveDocument.Enabled = false;
        }

        //bIDOK - przy kazdej operacji sprawdzane sa wszystkie 3 warunki (id, typ dokumentu, binder) zanim guzik save bedzie widoczny
        private void tbID_TextChanged(object sender, System.EventArgs e)
        {
            // A non-empty ID enables save when the type and binder are also ready. The second
            // clause covers edit mode, where the type combo is locked and bTypeOK is never set.
            if (tbID.Text.Length > 0)
            {
                if ((bTypeOK == true && bBinderOK == true) || (boolEdit == true && cbDocumentType.Enabled == false && bBinderOK == true))
                {
                    bwsSaveDocument.Enabled = true;
                }
                else
                {
                    bwsSaveDocument.Enabled = false;
                }
                bIDOK = true;
            }
            else
            {
                bwsSaveDocument.Enabled = false;
                bIDOK = false;
            }
        }

        /// <summary>
        /// Opens the type manager modally and refills the type list only if types changed.
        /// SelectedIndexChanged is attached by now, so a type selected by the refill rebuilds the
        /// type fields.
        /// </summary>
        private void lblTypeMngr_Click(object sender, EventArgs e)
        {
            TypeManager tyMngr = new TypeManager();
            tyMngr.ShowDialog();

            if (tyMngr.bTypesModified == true)
            {
                FillTypesCmb();
            }
        }

        /// <summary>
        /// Refills cbDocumentType and lstDocumentType from TYPY. User-defined types, whose NAME
        /// contains "TUSER", show their USERNAME; built-in types show a translation looked up by
        /// NAME. In edit mode the type whose NAME equals sDocType is selected, and a type whose
        /// USERNAME equals documentType is also selected; when both match, the later row wins.
        /// </summary>
        private void FillTypesCmb()
        {
            DataBase dbDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            dbDocument.SelectRows("NAME, USERNAME", "TYPY");
            cbDocumentType.Items.Clear();
            lstDocumentType.Clear();

            int iTypeIndex = 0;
            foreach (DataRow MyRow in dbDocument.dtTable.Rows)
            {
                if (MyRow[0].ToString().Contains("TUSER"))
                {
                    cbDocumentType.Items.Add(MyRow[1].ToString());
                    lstDocumentType.Add(MyRow[0].ToString());

                    if (boolEdit == true)
                    {
                        if (sDocType == MyRow[0].ToString())
                        {
                            cbDocumentType.SelectedIndex = iTypeIndex;
                        }
                    }

                    if (documentType == MyRow[1].ToString())
                    {
                        cbDocumentType.SelectedIndex = iTypeIndex;
                    }
                }
                else
                {
                    // Built-in types keep their NAME in lstDocumentType and show its translation
                    // from the "Typ" group.
                    cbDocumentType.Items.Add(DataLang.SelectLang("Typ", MyRow[0].ToString()));
                    lstDocumentType.Add(MyRow[0].ToString());

                    if (boolEdit == true)
                    {
                        if (sDocType == MyRow[0].ToString())
                        {
                            cbDocumentType.SelectedIndex = iTypeIndex;
                        }
                    }

                    if (documentType == MyRow[1].ToString())
                    {
                        cbDocumentType.SelectedIndex = iTypeIndex;
                    }
                }

                // Counts every row, so iTypeIndex equals the position of the item just added.
                iTypeIndex++;
            }

            dbDocument.Dispose();
            dbDocument = null;
        }

        /// <summary>
        /// User choice of a type: stops the type blink and updates bTypeOK, enabling save when the
        /// ID and binder are already ready.
        /// </summary>
        private void cbDocumentType_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            bBlinkType = false;
            if (cbDocumentType.Text.Length > 0)
            {
                if (bIDOK == true && bBinderOK == true)
                {
                    bwsSaveDocument.Enabled = true;
                }
                else
                {
                    bwsSaveDocument.Enabled = false;
                }
                bTypeOK = true;
            }
            else
            {
                bwsSaveDocument.Enabled = false;
                bTypeOK = false;
            }
        }

        /// <summary>
        /// Rebuilds the binder list for the selected shelf, listing only binders for which
        /// UserData.CheckBinderWrite returns true. It also runs on programmatic selections, as in
        /// SetBinder and the edit preselection. Clearing the items drops the binder selection, so
        /// bBlinkBinder is set again.
        /// </summary>
        private void cbShelf_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 occurs when the selection is cleared, for example when SetBinder cannot
            // find a shelf.
            if (cbShelf.SelectedIndex < 0)
            {
                return;
            }
            DataBase dbDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            String sShelfId;
            try
            {            
                sShelfId = lstShelf[cbShelf.SelectedIndex];            
                // The sentinel lists all binders; any other entry filters by SHELF_ID.
                if (sShelfId == "All")
                {
                    dbDocument.ExecIntQuery("SELECT NAME, USERNAME FROM BINDERS ORDER BY UPPER(USERNAME) ");
                }
                else
                {
                    dbDocument.ExecIntQuery("SELECT NAME, USERNAME FROM BINDERS WHERE SHELF_ID='" + EscapeQuotes(sShelfId) + "' ORDER BY UPPER(USERNAME) ");
                }
            }
            catch (Exception ex)
            {
                cbBinder.Text = "ERROR";
                LogManager.Write(ex);
            }

            int iBinderIndex = 0;
            cbBinder.Items.Clear();
            lstBinder.Clear();
            foreach (DataRow MyRow in dbDocument.dtTable.Rows)
            {
                // Only writable binders enter both lists, which keeps them aligned.
                if (UserData.CheckBinderWrite(MyRow[0].ToString()))
                {
                    cbBinder.Items.Add(MyRow[1].ToString());
                    lstBinder.Add(MyRow[0].ToString());
                    iBinderIndex += 1;
                }
            }

            dbDocument.Dispose();
            dbDocument = null;
            bBlinkBinder = true;
        }

        /// <summary>
        /// Any change of contact, typed or picked, stops the contact blink.
        /// </summary>
        private void cbContrahent_SelectedValueChanged(object sender, EventArgs e)
        {
            bBlinkContrahent = false;
        }

        private void cbContrahent_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bBlinkContrahent = false;
        }

        private void cbFolder_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bBlinkFolder = false;
        }
        private void cbFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            bBlinkFolder = false;

        }

        /// <summary>
        /// Mirror of the ID handler for the binder. A non-empty binder enables save when the ID and
        /// type are ready, or, in edit mode with the type locked, when only the ID is ready.
        /// </summary>
        private void cbBinder_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            bBlinkBinder = false;
            if (cbBinder.Text.Length > 0)
            {
                if ((bTypeOK == true && bIDOK == true) || (boolEdit == true && cbDocumentType.Enabled == false && bIDOK == true))
                {
                    bwsSaveDocument.Enabled = true;
                }
                else
                {
                    bwsSaveDocument.Enabled = false;
                }
                bBinderOK = true;
            }
            else
            {
                bwsSaveDocument.Enabled = false;
                bBinderOK = false;
            }
        }

        private void cbBinder_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cbInOut_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bBlinkInOut = false;
        }

        private void cbInOut_SelectedIndexChanged(object sender, EventArgs e)
        {
            bBlinkInOut = false;
        }

        /// <summary>
        /// Keeps sAddDocContrahentID in step with the selected contact. When typed text matches no
        /// item, SelectedIndex is -1, the list index throws and the ID becomes "-1", which the save
        /// handler then writes.
        /// </summary>
        private void cbContrahent_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                sAddDocContrahentID = lstContrahent[cbContrahent.SelectedIndex];
            }
            catch (Exception ex)
            {
                sAddDocContrahentID = "-1";
                LogManager.Write(ex);
            }
        }

        private void bwsAddBinder_Click(object sender, EventArgs e)
        {
            DataBase langDB = new DataBase(Program.AppDir + "\\LANGDB.DAT", DataBase.DataBaseType.LangDB);

            DataBase dbDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            DataBase dbDocument2 = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            FolderMngr binderMngr = new FolderMngr(fMainForm);

            binderMngr.sLang = sLang;
            binderMngr.ELEMENTS_TYPE = binderMngr.BINDERS;
            binderMngr.ICONS_PATH = binderMngr.BINDER_ICONS_PATH;

            DialogResult returnValue = binderMngr.ShowDialog();

            try
            {
                dbDocument.SelectRows("NAME, USERNAME", "BINDERS");
            }
            catch (Exception ex)
            {
                cbBinder.Text = "ERROR";
                LogManager.Write(ex);
                return;
            }

            cbBinder.Items.Clear();
            lstBinder.Clear();
            foreach (DataRow MyRow in dbDocument.dtTable.Rows)
            {
                cbBinder.Items.Add(MyRow[1].ToString());
                lstBinder.Add(MyRow[0].ToString());
            }


            if (returnValue == DialogResult.OK)
            {
                cbBinder.Text = binderMngr.sChosenFolder;
            }

            binderMngr.Dispose();
            binderMngr = null;
            dbDocument.Dispose();
            dbDocument = null;
            langDB.Dispose();
            langDB = null;
            dbDocument2.Dispose();
            dbDocument2 = null;
        }

        /// <summary>
        /// Opens the folder manager and reloads both tree combos, since folders may have been added
        /// or renamed. The previous selections are found again by node key with a recursive search.
        /// Find returns an empty array for a missing key, and a null node throws; both end the
        /// shared try, so a lost first selection also skips restoring the second. On OK, the folder
        /// chosen in the manager is selected in the first tree.
        /// </summary>
        private void bwsAddFolder1_Click(object sender, EventArgs e)
        {
            FolderMngr folderMngr = new FolderMngr(fMainForm);

            folderMngr.sLang = sLang;
            folderMngr.ELEMENTS_TYPE = folderMngr.FOLDERS;
            folderMngr.ICONS_PATH = folderMngr.FOLDER_ICONS_PATH;

            DialogResult returnValue = folderMngr.ShowDialog();

            // Taken before refilling, since clearing the nodes discards the current selections.
            TreeNode tnChosen1 = tvcFolder1.SelectedNode;
            TreeNode tnChosen2 = tvcFolder2.SelectedNode;

            FillFoldersCmbTreeView(tvcFolder1);
            FillFoldersCmbTreeView(tvcFolder2);
            try
            {
                tvcFolder1.SelectedNode = tvcFolder1.Nodes.Find(tnChosen1.Name, true)[0];
                tvcFolder2.SelectedNode = tvcFolder2.Nodes.Find(tnChosen2.Name, true)[0];
            }
            catch
            {

            }

            if (returnValue == DialogResult.OK)
            {
                cbFolder1.SelectedIndex = lstAddDocFolders.FindIndex(r => r == folderMngr.sChosenFolderName);
                cbFolder1.Text = folderMngr.sChosenFolder;
                try
                {
                    // sChosenFolder is searched as a node key, and LoadChildControl refreshes the
                    // host after the selection changes.
                    tvcFolder1.SelectedNode = tvcFolder1.Nodes.Find(folderMngr.sChosenFolder, true)[0];
                    extFolder1.LoadChildControl();
                }
                catch
                {

                }
            }

            folderMngr.Dispose();
            folderMngr = null;
        }

        /// <summary>
        /// Same as bwsAddFolder1_Click, except that the manager's choice is selected in the second
        /// tree.
        /// </summary>
        private void bwsAddFolder2_Click(object sender, EventArgs e)
        {
            FolderMngr folderMngr = new FolderMngr(fMainForm);

            folderMngr.sLang = sLang;
            folderMngr.ELEMENTS_TYPE = folderMngr.FOLDERS;
            folderMngr.ICONS_PATH = folderMngr.FOLDER_ICONS_PATH;

            DialogResult returnValue = folderMngr.ShowDialog();

            TreeNode tnChosen1 = tvcFolder1.SelectedNode;
            TreeNode tnChosen2 = tvcFolder2.SelectedNode;

            FillFoldersCmbTreeView(tvcFolder1);
            FillFoldersCmbTreeView(tvcFolder2);
            try
            {
                tvcFolder1.SelectedNode = tvcFolder1.Nodes.Find(tnChosen1.Name, true)[0];
                tvcFolder2.SelectedNode = tvcFolder2.Nodes.Find(tnChosen2.Name, true)[0];
            }
            catch
            {

            }

            if (returnValue == DialogResult.OK)
            {
                cbFolder2.SelectedIndex = lstAddDocFolders.FindIndex(r => r == folderMngr.sChosenFolderName);
                cbFolder2.Text = folderMngr.sChosenFolder;
                try
                {
                    tvcFolder2.SelectedNode = tvcFolder2.Nodes.Find(folderMngr.sChosenFolder, true)[0];
                    extFolder2.LoadChildControl();
                }
                catch
                {

                }
            }

            folderMngr.Dispose();
            folderMngr = null;
        }


        /// <summary>
        /// Lists in lvList the BIN rows with SIDE '1' that belong to sID or to the staging ID, so
        /// stored and pending attachments appear together. Each row's EXT is compared
        /// case-insensitively with the image keys, and its stored spelling becomes the image key,
        /// with "!UNKNOWN" as fallback. A row whose EXT equals "!scan" is shown under a localized
        /// label, while its item Name stays the stored NAME.
        /// </summary>
        private void ReadInAttachments(String sID, ListView lvList)
        {
            DataBase dbDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            try
            {
                lvList.Items.Clear();
                dbDocument.SelectRows("NAME, EXT", "BIN", "SIDE = '1' AND (ID = '" + EscapeQuotes(sID) + "' OR ID='" + sRandDocID + "')");
            }
            catch (Exception e)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTREADATTACHMENT"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(e);
            }

            foreach (DataRow MyRow in dbDocument.dtTable.Rows)
            {
                try
                {
                    lvList.View = View.List;
                    lvList.LargeImageList = this.ilMimeTypes;
                    lvList.SmallImageList = this.ilMimeTypes;

                    String ext = "!UNKNOWN";
                    for (Int32 iICounter = 0; iICounter < ilMimeTypes.Images.Count; iICounter++)
                    {
                        // ".pdf" matches the key ".PDF", and ext then keeps ".pdf" as written.
                        if (MyRow[1].ToString().ToUpper() == ilMimeTypes.Images.Keys[iICounter].ToString().ToUpper())
                        {
                            ext = MyRow[1].ToString();
                        }
                    }

                    if (ext == "!scan")
                    {
                        String ItemName = DataLang.SelectLang("Application", "ScannedDocument");
                        lvList.Items.Add(MyRow[0].ToString(), ItemName, ext);
                    }
                    else
                    {
                        String ItemName = MyRow[0].ToString();
                        lvList.Items.Add(ItemName, ItemName, ext);
                    }
                }
                catch (Exception e)
                {
                    AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTREADATTACHMENT"), AIMsg.AIMsgButtons.Ok);
                    LogManager.Write(e);
                }
            }

            dbDocument.Dispose();
            dbDocument = null;
        }


        /// <summary>
        /// Accepts any drag as a move. For data that is not a file list, GetData returns null, and
        /// the drop handler's loop throws into its catch, which shows the add error.
        /// </summary>
        private void lvAttachments_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Stores each dropped file in BIN under the staging ID and lists it, reading each file
        /// whole into memory. A file over 60,000,000 bytes stops the batch: files after it are
        /// skipped, while those before it stay added. A name already used by this document or by
        /// staged files is refused with a warning. After storing, the source file may be deleted,
        /// depending on Program.iDelAttachment.
        /// </summary>
        private void lvAttachments_DragDrop(object sender, DragEventArgs e)
        {
            String[] FileList = (String[])e.Data.GetData(DataFormats.FileDrop);

            FileStream fsStreamReader;
            DirectoryInfo drInfo;
            byte[] byteContent; String FileExt; String FileIcon; String FileName;
            try
            {
                DataBase conf = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
                conf.SelectRows("DEFAULTATTACHMENTFOLDER, LASTATTACHMENTFOLDER", "PARAMS");
                foreach (string file in FileList)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    fsStreamReader = new FileStream(file, FileMode.Open, FileAccess.Read);
                    // DirectoryInfo is built on the file path only to get its Name, Extension and
                    // Parent.
                    drInfo = new DirectoryInfo(file);

                    if (fsStreamReader.Length > 60000000)
                    {
                        AIMsg.Show(AIMsg.AIMsgIcons.Error, "File too large!", AIMsg.AIMsgButtons.Ok);
                        drInfo = null;
                        conf.Dispose();
                        conf = null;
                        Cursor.Current = Cursors.Arrow;
                        return;
                    }

                    byteContent = new Byte[fsStreamReader.Length];
                    // The size check above keeps the length within Int32, so the conversion does
                    // not overflow.
                    fsStreamReader.Read(byteContent, 0, Convert.ToInt32(fsStreamReader.Length));
                    fsStreamReader.Dispose();
                    fsStreamReader.Close();
                    fsStreamReader = null;

                    // A file without an extension is stored with EXT "!UNKNOWN", matching the icon
                    // key used for unknown types.
                    if (drInfo.Extension == "")
                    {
                        FileExt = "!UNKNOWN";
                    }
                    else
                    {
                        FileExt = drInfo.Extension;
                    }

                    FileName = drInfo.Name;

                    // The icon is looked up separately: an extension with no image, such as ".7z",
                    // shows the "!UNKNOWN" icon while EXT keeps the real extension.
                    if (ilMimeTypes.Images.IndexOfKey(drInfo.Extension) >= 0)
                    {
                        FileIcon = drInfo.Extension;
                    }
                    else
                    {
                        FileIcon = "!UNKNOWN";
                    }

                    DataBase dbDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                    // Duplicate check by file name within this document's stored and staged
                    // attachments; the file is added only when no row matches.
                    if (dbDocument.SelectRows("NAME", "BIN", "NAME='" + FileName.Replace("'", "''") + "' AND (ID='" + EscapeQuotes(sDocId) + "' OR ID='" + sRandDocID + "')") == 0)
                    {
                        if (dbDocument.AddAttachmentB(sRandDocID, 1, byteContent, FileExt, FileName) == true)
                        {
                            lvAttachments.View = View.List;
                            lvAttachments.LargeImageList = ilMimeTypes;
                            lvAttachments.SmallImageList = ilMimeTypes;
                            lvAttachments.Items.Add(drInfo.Name, drInfo.Name, FileIcon);
                            // With the LAST_FOLDER setting, the file's folder is remembered in
                            // LASTATTACHMENTFOLDER.
                            if (conf.dtTable.Rows[0].ItemArray[0].ToString() == "LAST_FOLDER")
                            {
                                conf.UpdateTable("PARAMS", "LASTATTACHMENTFOLDER", drInfo.Parent.FullName);
                            }
                            Boolean bDelFile = false;
                            // Program.iDelAttachment 1 asks before deleting the source file, 0
                            // deletes it without asking, and any other value keeps it. A failed
                            // delete is ignored.
                            if ((Program.iDelAttachment == 1) && (AIMsg.Show(AIMsg.AIMsgIcons.Question, DataLang.SelectLang("addAttachment","question"), AIMsg.AIMsgButtons.YesNo) == DialogResult.Yes))
                            {
                                bDelFile = true;
                            }
                            if ((Program.iDelAttachment == 0) || bDelFile)
                            {
                                try
                                {
                                    File.Delete(file);
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                    }
                    else
                    {
                        String sMSGTemp = DataLang.SelectLang("ERROR", "ATTACHEXIST1");
                        sMSGTemp = sMSGTemp + " " + FileName + " ";
                        sMSGTemp += DataLang.SelectLang("ERROR", "ATTACHEXIST2");
                        AIMsg.Show(AIMsg.AIMsgIcons.Warning, sMSGTemp, AIMsg.AIMsgButtons.Ok);
                    }
                    dbDocument.Dispose();
                    dbDocument = null;
                    Cursor.Current = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                FileName = "";
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTADDATTACHMENT"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }
        }

        /// <summary>
        /// Same staging steps as the drop handler, for files picked in a multi-select dialog.
        /// </summary>
        private void bwsAddAttachment_Click(object sender, EventArgs e)
        {

            OpenFileDialog OpenFileDialog2 = new OpenFileDialog();
            OpenFileDialog2.Multiselect = true;
            FileStream fsStreamReader;
            DirectoryInfo drInfo;
            byte[] byteContent; String FileExt; String FileIcon; String FileName;

            try
            {
                DataBase conf = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
                conf.SelectRows("DEFAULTATTACHMENTFOLDER, LASTATTACHMENTFOLDER", "PARAMS");
                // The LAST_FOLDER setting opens the dialog at the application's startup path; any
                // other setting opens it at the stored LASTATTACHMENTFOLDER.
                if (conf.dtTable.Rows[0].ItemArray[0].ToString() == "LAST_FOLDER")
                {
                    OpenFileDialog2.InitialDirectory = System.Windows.Forms.Application.StartupPath;
                }
                else
                {
                    OpenFileDialog2.InitialDirectory = conf.dtTable.Rows[0].ItemArray[1].ToString();
                }
                if (OpenFileDialog2.ShowDialog() == DialogResult.OK)
                {
                    foreach (string file in OpenFileDialog2.FileNames)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        fsStreamReader = new FileStream(file, FileMode.Open, FileAccess.Read);
                        drInfo = new DirectoryInfo(file);

                        // The size limit ends the whole batch and releases the dialog and the
                        // config connection before returning.
                        if (fsStreamReader.Length > 60000000)
                        {
                            AIMsg.Show(AIMsg.AIMsgIcons.Error, "File too large!", AIMsg.AIMsgButtons.Ok);
                            drInfo = null;
                            OpenFileDialog2.Dispose();
                            OpenFileDialog2 = null;
                            conf.Dispose();
                            conf = null;
                            Cursor.Current = Cursors.Arrow;
                            return;
                        }

                        byteContent = new Byte[fsStreamReader.Length];
                        fsStreamReader.Read(byteContent, 0, Convert.ToInt32(fsStreamReader.Length));
                        fsStreamReader.Dispose();
                        fsStreamReader.Close();
                        fsStreamReader = null;

                        if (drInfo.Extension == "")
                        {
                            FileExt = "!UNKNOWN";
                        }
                        else
                        {
                            FileExt = drInfo.Extension;
                        }

                        FileName = drInfo.Name;

                        if (ilMimeTypes.Images.IndexOfKey(drInfo.Extension) >= 0)
                        {
                            FileIcon = drInfo.Extension;
                        }
                        else
                        {
                            FileIcon = "!UNKNOWN";
                        }

                        DataBase dbDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                        if (dbDocument.SelectRows("NAME", "BIN", "NAME='" + FileName.Replace("'", "''") + "' AND (ID='" + EscapeQuotes(sDocId) + "' OR ID='" + sRandDocID + "')") == 0)
                        {
                            if (dbDocument.AddAttachmentB(sRandDocID, 1, byteContent, FileExt, FileName) == true)
                            {
                                lvAttachments.View = View.List;
                                lvAttachments.LargeImageList = ilMimeTypes;
                                lvAttachments.SmallImageList = ilMimeTypes;
                                lvAttachments.Items.Add(drInfo.Name, drInfo.Name, FileIcon);
                                if (conf.dtTable.Rows[0].ItemArray[0].ToString() == "LAST_FOLDER")
                                {
                                    conf.UpdateTable("PARAMS", "LASTATTACHMENTFOLDER", drInfo.Parent.FullName);
                                }
                                Boolean bDelFile = false;
                                if ((Program.iDelAttachment == 1) && (AIMsg.Show(AIMsg.AIMsgIcons.Question, DataLang.SelectLang("addAttachment", "question"), AIMsg.AIMsgButtons.YesNo) == DialogResult.Yes))
                                {
                                    bDelFile = true;
                                }
                                if ((Program.iDelAttachment == 0) || bDelFile)
                                {
                                    try
                                    {
                                        File.Delete(file);
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                            }
                        }
                        else
                        {
                            String sMSGTemp = DataLang.SelectLang("ERROR", "ATTACHEXIST1");

                            sMSGTemp = sMSGTemp + " " + FileName + " ";
                            sMSGTemp += DataLang.SelectLang("ERROR", "ATTACHEXIST2");
                            AIMsg.Show(AIMsg.AIMsgIcons.Warning, sMSGTemp, AIMsg.AIMsgButtons.Ok);
                        }
                        dbDocument.Dispose();
                        dbDocument = null;
                        Cursor.Current = Cursors.Arrow;
                    }
                }
                drInfo = null;
                OpenFileDialog2.Dispose();
                OpenFileDialog2 = null;
                conf.Dispose();
                conf = null;
            }
            catch (Exception ex)
            {
                FileName = "";
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTADDATTACHMENT"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }
        }

        /// <summary>
        /// Removes the selected attachments after confirmation. The WHERE text matches the document
        /// or staging ID and any of the selected names: with "a.pdf" and "b.txt" it reads (ID='42'
        /// OR ID='-345') AND (NAME='a.pdf' OR NAME='b.txt'). Rows are deleted from both BIN and
        /// BIN_SMALL. The button is enabled only while something is selected, so the name list is
        /// not empty.
        /// </summary>
        private void bwsRemoveAttachment_Click(object sender, EventArgs e)
        {
            if (AIMsg.Show(AIMsg.AIMsgIcons.Question, DataLang.SelectLang("Question", "DelAttachment"), AIMsg.AIMsgButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            String remQuery = "(ID='" + EscapeQuotes(sDocId) + "' OR ID='" + sRandDocID + "') AND (";
            // The selection is copied into an array first, because removing an item from the list
            // changes SelectedItems while it is being walked.
            ListViewItem[] selectedItems = new ListViewItem[lvAttachments.SelectedItems.Count];
            lvAttachments.SelectedItems.CopyTo(selectedItems, 0);
            for (Int32 iICounter = 0; iICounter < selectedItems.Length; iICounter++)
            {
                if (iICounter > 0)
                {
                    remQuery += " OR ";
                }
                remQuery += "NAME='" + selectedItems[iICounter].Name.Replace("'", "''") + "'";
                selectedItems[iICounter].Remove();
            }
            remQuery += ")";

            DataBase dbDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            try
            {
                dbDocument.DeleteRows("BIN", remQuery);
                dbDocument.DeleteRows("BIN_SMALL", remQuery);
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTREMOVEATTACHMENT"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }

            dbDocument.Dispose();
            dbDocument = null;
        }

        /// <summary>
        /// Opens the scanner dialog with the staging and document IDs, so scans join the pending
        /// attachments. Nothing opens when GetDevices reports fewer than one device, and the list
        /// is reloaded after OK.
        /// </summary>
        private void bwsScanDocument_Click(object sender, EventArgs e)
        {
                ScanForm scForm = new ScanForm();
                scForm.sRandDocID = this.sRandDocID;
                scForm.sWindows = "AddDocument";
                scForm.sId = sDocId;
                scForm.sLang = sLang;
                if (scForm.GetDevices() < 1)
                {
                    return;
                }
                if (scForm.ShowDialog() == DialogResult.OK)
                {
                    ReadInAttachments(sDocId, lvAttachments);
                }
                scForm.Dispose();
                scForm = null;
        }

        /// <summary>
        /// Handles a new type selection. It finds the table name for the shown text, first as a
        /// USERNAME in TYPY (user types), otherwise through the LANG table, where the sLang column
        /// equals the text under CONTROL 'Typ'. It then discards the old type and attachment panels
        /// and rebuilds both, starting the type fields at row 10.
        /// </summary>
        private void cbDocumentTypeSelectedIndexChanged(object sender, System.EventArgs e)
        {
            int rowCount = 10;

            DataBase dbDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase LangDB = new DataBase(Program.AppDir + "\\LANGDB.DAT", DataBase.DataBaseType.LangDB);
            try
            {
                if (dbDocument.SelectRows("NAME", "TYPY", "USERNAME = '" + cbDocumentType.Text.Replace("'", "''") + "'") > 0)
                {
                    sDBName = dbDocument.dtTable.Rows[0].ItemArray[0].ToString();
                }
                else if (LangDB.SelectRows("NAME", "LANG", sLang + " = '" + cbDocumentType.Text.Replace("'", "''") + "' AND CONTROL = 'Typ'") > 0)
                {
                    sDBName = LangDB.dtTable.Rows[0].ItemArray[0].ToString();
                }
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTCHANGEDOCUMENT"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }

            // Controls.Clear detaches lvAttachments and tbarAttachment before the panel is
            // disposed, so those reused controls survive and staged attachments stay listed.
            tlpAttachments.Controls.Clear();
            tlpAttachments.Dispose();
            //truncate fields controls
            tlpType.Controls.Clear();
            tlpType.Dispose();

            // Passes the table name stored for the selected item; ShowDocFields resolves sDBName
            // again from it.
            rowCount = ShowDocFields(lstDocumentType[cbDocumentType.SelectedIndex], rowCount);

            // Reset so that ShowAttachmentsFields builds the attachment section again below the
            // new fields.
            bShowAttachments = false;
            ShowAttachmentsFields(rowCount);
            bwsScanDocument.Enabled = true;
            bwsAddAttachment.Enabled = true;
            dbDocument.Dispose();
            dbDocument = null;
            LangDB.Dispose();
            LangDB = null;
        }

        /// <summary>
        /// Builds the panel for one type's fields in row 2 of the outer grid and returns how many
        /// grid rows they use, at least 1. It reads the field list of the type's table from
        /// TYPE_FIELD locally or TYPE_FIELD_PATTERN remotely, skipping rows with WAR '0' or
        /// SPECIALOWNER 'DEFAULT'. Three count queries size the text, date and combo arrays, then a
        /// fourth query returns all fields, which are placed two per row, left then right. In edit
        /// mode each field is filled from the document row found by ID_FIXED.
        /// </summary>
        private Int32 ShowDocFields(String sDocType, Int32 iRow)
        {
            // Removes the previous type panel so the new one can take row 2.
            tlpAddDocument.Controls.Remove(pPanel);

            DataBase dbDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // Despite its name, this connection opens the document database and reads TYPY and the
            // field tables; langDB2 opens the language file.
            DataBase langDB = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase langDB2 = new DataBase(Program.AppDir + "\\LANGDB.DAT", DataBase.DataBaseType.LangDB);

            Int32 iRowHeight = 20;
            Int32 iTextBoxOrComboSmallWidth = 186;
            Int32 i = 0;
            Int32 j = 0;
            Int32 k = 0;

            pPanel = new Panel();
            pPanel.BorderStyle = BorderStyle.FixedSingle;
            pPanel.Padding = new Padding(0, 0, 0, 0);
            pPanel.Margin = new Padding(0, 4, 0, 0);
            pPanel.Dock = DockStyle.Fill;
            pPanel.AutoScroll = true;
            pPanel.Controls.Clear();

            tbarData = new Panel();
            tbarData.Size = new Size((this.Width - 30), iRowHeight);
            tbarData.BackgroundImage = Personal_Archive.Properties.Resources.panelSysBar;
            tbarData.BackgroundImageLayout = ImageLayout.Tile;
            tbarData.BorderStyle = BorderStyle.FixedSingle;
            tbarData.Margin = new Padding(0, 0, 0, 0);

            Label lbl = new Label();
            lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbl.Padding = new Padding(10, 0, 0, 0);
            lbl.Font = new System.Drawing.Font("Tahoma", 9, FontStyle.Bold);
            lbl.ForeColor = System.Drawing.Color.White;
            lbl.BackColor = Color.Transparent;
            lbl.Dock = DockStyle.Left;
            tbarData.Controls.Add(lbl);

            // User type names show their USERNAME from TYPY; others show a translation.
            if (sDocType.Contains("USER"))
            {
                langDB.SelectRows("USERNAME", "TYPY", "NAME ='" + EscapeQuotes(sDocType) + "'");
                lbl.Text = langDB.dtTable.Rows[0].ItemArray[0].ToString();
            }
            else
            {
                lbl.Text = DataLang.SelectLang("Typ", sDocType);
            }

            tbarData.Dock = DockStyle.Top;
            tbarData.Visible = true;

            //Begin assigning table
            pPanel.Controls.Add(tbarData);

            tlpType = new TableLayoutPanel();
            tlpType.Visible = false;
            tlpType.ColumnStyles.Clear();
            tlpType.RowStyles.Clear();
            tlpType.Location = new Point(0, 22);
            tlpType.ColumnCount = 8;
            tlpType.RowCount = 0;
            tlpType.Padding = new Padding(0, 0, 0, 0);
            tlpType.BorderStyle = BorderStyle.None;
            tlpType.RowStyles.Clear();
            tlpType.RowStyles.Add(new RowStyle(SizeType.AutoSize, iRowHeight));
            tlpType.RowStyles.Add(new RowStyle(SizeType.AutoSize, iRowHeight));
            tlpType.RowStyles.Add(new RowStyle(SizeType.AutoSize, iRowHeight));
            tlpType.RowStyles.Add(new RowStyle(SizeType.AutoSize, iRowHeight));
            tlpType.RowStyles.Add(new RowStyle(SizeType.AutoSize, iRowHeight));
            tlpType.RowStyles.Add(new RowStyle(SizeType.AutoSize, iRowHeight));
            tlpType.RowStyles.Add(new RowStyle(SizeType.AutoSize, iRowHeight));
            tlpType.RowStyles.Add(new RowStyle(SizeType.AutoSize, iRowHeight));
            tlpType.RowStyles.Add(new RowStyle(SizeType.AutoSize, iRowHeight));
            tlpType.RowStyles.Add(new RowStyle(SizeType.AutoSize, iRowHeight));
            tlpType.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 12F));
            tlpType.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            tlpType.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            tlpType.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, iTextBoxOrComboSmallWidth));
            tlpType.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0F));
            tlpType.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 12F));
            tlpType.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            tlpType.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            tlpType.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, iTextBoxOrComboSmallWidth));

            // sDocType is used as the table name when TYPY has it as a NAME; otherwise it is
            // treated as a translated name and looked up in LANG.
            if (langDB.SelectRows("NAME", "TYPY", "NAME = '" + EscapeQuotes(sDocType) + "'") > 0)
            {
                sDBName = langDB.dtTable.Rows[0].ItemArray[0].ToString();
            }
            else if (langDB2.SelectRows("NAME", "LANG", sLang + " = '" + EscapeQuotes(sDocType) + "' AND CONTROL = 'Typ'") > 0)
            {
                sDBName = langDB2.dtTable.Rows[0].ItemArray[0].ToString();
            }

            // Fields are placed from row iRow + 1, so a call with 10 puts the first pair on row
            // 11.
            iRow += 1;

            //End table Assignment

            pPanel.Controls.Add(tlpType);

            //Begin retrieving fields

            String sTableToUse;

            // Local databases read the per-database field list; remote ones read the pattern
            // table.
            if (DB.sDatabaseLocalization == "Local")
            {
                sTableToUse = "TYPE_FIELD";
            }
            else
            {
                sTableToUse = "TYPE_FIELD_PATTERN";
            }

            try //textbox
            {
                dbDocument.SelectRows("FIELD, FIELDTYPE", sTableToUse, "WAR <> '0' AND NAME ='" + EscapeQuotes(sDBName) + "' AND (FIELDTYPE='s' OR FIELDTYPE='n') AND SPECIALOWNER <> 'DEFAULT'");
                // Text fields of types 's' and 'n' share one array.
                tbTextBoxAdd = new TextBox[dbDocument.dtTable.Rows.Count];
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTLOADDOCUMENTFILEDS"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }
            try //calendar
            {
                // Only the date array for the active calendar is allocated; the other keeps its
                // earlier value.
                dbDocument.SelectRows("FIELD, FIELDTYPE", sTableToUse, "NAME ='" + EscapeQuotes(sDBName) + "' AND (WAR <> '0') AND (FIELDTYPE='d') AND (SPECIALOWNER <> 'DEFAULT')");
                if (Program.bPersianCalendar == true)
                {
                    faDateAdd = new FarsiLibrary.Win.Controls.FADatePicker[dbDocument.dtTable.Rows.Count];
                }
                else
                {
                    dtpDateAdd = new DateTimePicker[dbDocument.dtTable.Rows.Count];
                }
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTLOADDOCUMENTFILEDS"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }
            try //combo
            {
                dbDocument.SelectRows("FIELD, FIELDTYPE", sTableToUse, "NAME ='" + EscapeQuotes(sDBName) + "' AND (WAR <>'0') AND (FIELDTYPE='c') AND (SPECIALOWNER <> 'DEFAULT')");
                cbComboAdd = new ComboBox[dbDocument.dtTable.Rows.Count];
                lstComboAdd = new List<string>[dbDocument.dtTable.Rows.Count];
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTLOADDOCUMENTFILEDS"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }
            try // all fields again
            {
                // This list also holds rows of type 'e' and any other type. Its text, date and
                // combo rows must match the three counts above, or the indexes j, k and i below
                // run past their arrays.
                dbDocument.SelectRows("FIELD, FIELDTYPE, DEFAULTFIELD, USERNAME", sTableToUse, "NAME ='" + EscapeQuotes(sDBName) + "' AND (WAR <>'0') AND (SPECIALOWNER <> 'DEFAULT')");
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTLOADDOCUMENTFILEDS"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }

            // Grid position counter: even values go to the left half and odd values to the right,
            // on row ctrlLoop / 2 past iRow.
            int ctrlLoop = 0;



            // A second connection for per-field value reads in edit mode, so the field list in
            // dbDocument is not overwritten while it is being looped over.
            DataBase dbDocument2 = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            foreach (DataRow MyRow in dbDocument.dtTable.Rows)
            {
                // Rows of type 'e' are skipped, except for the table TFACTURE, where they take a
                // grid position and stay blank.
                if ((MyRow[1].ToString() != "e") || (sDBName == "TFACTURE"))
                {
                    // Grows the grid as pairs are added: positions 0 and 1 give 1 row, position 2
                    // gives 2.
                    tlpType.RowCount = (ctrlLoop / 2) + 1;

                    lblLabelAdd = new Label();
                    lblLabelAdd.Visible = false;
                    lblLabelAdd.Dock = DockStyle.Fill;
                    lblLabelAdd.Location = new Point(0, 0);
                    lblLabelAdd.Margin = new Padding(3, 6, 0, 0);
                    lblLabelAdd.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
                    lblLabelAdd.Font = new System.Drawing.Font("Tahoma", 9, FontStyle.Bold);
                    stControls[ctrlLoop] = MyRow[0].ToString();


                    switch (MyRow[1].ToString())
                    {
                        default: //Error
                            break;
                        case "n": //TextBox
                        case "s":
                            {
                                try
                                {
                                    // Names containing "USER" are custom fields, labelled by their
                                    // USERNAME (column 3); other fields use a translation from
                                    // "FieldsDB".
                                    if (MyRow[0].ToString().Contains("USER"))
                                    {
                                        lblLabelAdd.Text = MyRow[3].ToString();
                                    }
                                    else
                                    {
                                        lblLabelAdd.Text = DataLang.SelectLang("FieldsDB", MyRow[0].ToString());
                                    }
                                }
                                catch (Exception ex)
                                {
                                    lblLabelAdd.Text = "ERROR";
                                    LogManager.Write(ex);
                                }
                                tbTextBoxAdd[j] = new TextBox();
                                tbTextBoxAdd[j].Visible = true;
                                tbTextBoxAdd[j].Name = MyRow[0].ToString();
                                tbTextBoxAdd[j].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                tbTextBoxAdd[j].Dock = DockStyle.Fill;
                                tbTextBoxAdd[j].MaxLength = 128;
                                // Left fields go in columns 1 and 2, the input spanning columns 2
                                // and 3; right fields go in columns 6 and 8.
                                if (ctrlLoop % 2 == 0)
                                {
                                    tbTextBoxAdd[j].Location = new Point(0, 0);
                                    tlpType.Controls.Add(lblLabelAdd, 1, iRow + (ctrlLoop / 2));
                                    tlpType.Controls.Add(tbTextBoxAdd[j], 2, iRow + (ctrlLoop / 2));
                                    tlpType.SetColumnSpan(tbTextBoxAdd[j], 2);
                                }
                                else
                                {
                                    tbTextBoxAdd[j].Location = new Point(0, 0);
                                    tlpType.Controls.Add(lblLabelAdd, 6, iRow + (ctrlLoop / 2));
                                    tlpType.Controls.Add(tbTextBoxAdd[j], 8, iRow + (ctrlLoop / 2));
                                }
                                // Left inputs are 212 pixels wide, right ones 186.
                                if (ctrlLoop % 2 == 0)
                                {
                                    tbTextBoxAdd[j].Size = new System.Drawing.Size(iTextBoxOrComboSmallWidth + 26, iRowHeight);
                                }
                                else
                                {
                                    tbTextBoxAdd[j].Size = new System.Drawing.Size(iTextBoxOrComboSmallWidth, iRowHeight);
                                }
                                if (boolEdit == true)
                                {
                                    // One query per field reads just that column of the document
                                    // row. Rows[0] is read without a check, so a missing row
                                    // throws out of this method.
                                    dbDocument2.SelectRows((MyRow[0].ToString()), sDBName, "ID_FIXED= '" + EscapeQuotes(sDocId) + "'");
                                    tbTextBoxAdd[j].Text = dbDocument2.dtTable.Rows[0].ItemArray[0].ToString();
                                }
                                else
                                {
                                    tbTextBoxAdd[j].Text = "";
                                }
                                tbTextBoxAdd[j].Visible = true;
                                j++;
                                break;
                            }
                        case "d": //DateTime
                            {
                                try
                                {
                                    if (MyRow[0].ToString().Contains("USER"))
                                    {
                                        lblLabelAdd.Text = MyRow[3].ToString();
                                    }
                                    else
                                    {
                                        lblLabelAdd.Text = DataLang.SelectLang("FieldsDB", MyRow[0].ToString());
                                    }
                                }
                                catch (Exception ex)
                                {
                                    lblLabelAdd.Text = "ERROR";
                                    LogManager.Write(ex);
                                }

                                // Stored Gregorian values are converted for the Persian picker; an
                                // empty stored value leaves the picker blank.
                                if (Program.bPersianCalendar == true)
                                {
                                    faDateAdd[k] = new FarsiLibrary.Win.Controls.FADatePicker();
                                    faDateAdd[k].FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.DatePickerText;
                                    faDateAdd[k].Visible = false;
                                    faDateAdd[k].Dock = DockStyle.Fill;
                                    faDateAdd[k].Name = MyRow[0].ToString();
                                    if (ctrlLoop % 2 == 0)
                                    {
                                        faDateAdd[k].Location = new Point(0, 0);
                                        tlpType.Controls.Add(lblLabelAdd, 1, iRow + (ctrlLoop / 2));
                                        tlpType.Controls.Add(faDateAdd[k], 2, iRow + (ctrlLoop / 2));
                                        tlpType.SetColumnSpan(faDateAdd[k], 2);
                                    }
                                    else
                                    {
                                        faDateAdd[k].Location = new Point(0, 0);
                                        tlpType.Controls.Add(lblLabelAdd, 6, iRow + (ctrlLoop / 2));
                                        tlpType.Controls.Add(faDateAdd[k], 8, iRow + (ctrlLoop / 2));
                                    }
                                    if (ctrlLoop % 2 == 0)
                                    {
                                        faDateAdd[k].Size = new System.Drawing.Size(iTextBoxOrComboSmallWidth + 26, iRowHeight);
                                    }
                                    else
                                    {
                                        faDateAdd[k].Size = new System.Drawing.Size(iTextBoxOrComboSmallWidth, iRowHeight);
                                    }
                                    if (boolEdit == true)
                                    {
                                        dbDocument2.SelectRows(MyRow[0].ToString(), sDBName, "ID_FIXED = '" + EscapeQuotes(sDocId) + "'");
                                        if (dbDocument2.dtTable.Rows[0].ItemArray[0].ToString() != "")
                                        {
                                            faDateAdd[k].Text = FarsiLibrary.Utils.PersianDateConverter.ToPersianDate(dbDocument2.dtTable.Rows[0].ItemArray[0].ToString()).ToString();
                                        }
                                        else
                                        {
                                            faDateAdd[k].Text = "";
                                        }
                                    }
                                    else
                                    {
                                        faDateAdd[k].Text = "";
                                    }
                                    faDateAdd[k].Visible = true;
                                }
                                else
                                {
                                    dtpDateAdd[k] = new DateTimePicker();

                                    dtpDateAdd[k].Format = DateTimePickerFormat.Short;

                                    dtpDateAdd[k].Visible = false;
                                    dtpDateAdd[k].Dock = DockStyle.Fill;
                                    dtpDateAdd[k].Name = MyRow[0].ToString();
                                    if (ctrlLoop % 2 == 0)
                                    {
                                        dtpDateAdd[k].Location = new Point(0, 0);
                                        tlpType.Controls.Add(lblLabelAdd, 1, iRow + (ctrlLoop / 2));
                                        tlpType.Controls.Add(dtpDateAdd[k], 2, iRow + (ctrlLoop / 2));
                                        tlpType.SetColumnSpan(dtpDateAdd[k], 2);
                                    }
                                    else
                                    {
                                        dtpDateAdd[k].Location = new Point(0, 0);
                                        tlpType.Controls.Add(lblLabelAdd, 6, iRow + (ctrlLoop / 2));
                                        tlpType.Controls.Add(dtpDateAdd[k], 8, iRow + (ctrlLoop / 2));
                                    }
                                    if (ctrlLoop % 2 == 0)
                                    {
                                        dtpDateAdd[k].Size = new System.Drawing.Size(iTextBoxOrComboSmallWidth + 26, iRowHeight);
                                    }
                                    else
                                    {
                                        dtpDateAdd[k].Size = new System.Drawing.Size(iTextBoxOrComboSmallWidth, iRowHeight);
                                    }
                                    if (boolEdit == true)
                                    {
                                        dbDocument2.SelectRows(MyRow[0].ToString(), sDBName, "ID_FIXED = '" + EscapeQuotes(sDocId) + "'");
                                        if (dbDocument2.dtTable.Rows[0].ItemArray[0].ToString() != "")
                                        {
                                            dtpDateAdd[k].Text = DateTime.Parse(dbDocument2.dtTable.Rows[0].ItemArray[0].ToString()).ToShortDateString();
                                        }
                                        else
                                        {
                                            dtpDateAdd[k].Text = "";
                                        }
                                    }
                                    else
                                    {
                                        dtpDateAdd[k].Text = "";
                                    }
                                    dtpDateAdd[k].Visible = true;
                                }
                                k++;
                                break;
                            }
                        case "c": //ComboBox
                            {
                                try
                                {
                                    if (MyRow[0].ToString().Contains("USER"))
                                    {
                                        lblLabelAdd.Text = MyRow[3].ToString();
                                    }
                                    else
                                    {
                                        lblLabelAdd.Text = DataLang.SelectLang("FieldsDB", MyRow[0].ToString());
                                    }
                                }
                                catch (Exception ex)
                                {
                                    lblLabelAdd.Text = "ERROR";
                                    LogManager.Write(ex);
                                }
                                // Combos store codes and show text. The options are rows whose
                                // code starts with the field name followed by at least one more
                                // character: in SQL LIKE, "_" matches any single character and "%"
                                // any rest, so "X_%" matches "X_A".
                                cbComboAdd[i] = new ComboBox();
                                cbComboAdd[i].DropDownStyle = ComboBoxStyle.DropDownList;
                                cbComboAdd[i].Visible = false;
                                cbComboAdd[i].Dock = DockStyle.Fill;
                                cbComboAdd[i].Name = MyRow[0].ToString();
                                lstComboAdd[i] = new List<string>();
                                cbComboAdd[i].Items.Clear();
                                lstComboAdd[i].Clear();
                                if (MyRow[0].ToString().Contains("USER"))
                                {
                                    // Custom combos read their options from the field table:
                                    // column 0 is the code, 1 the shown text and 2 the
                                    // DEFAULTFIELD flag.
                                    langDB.SelectRows("FIELD, USERNAME, DEFAULTFIELD", sTableToUse, "FIELD LIKE '" + EscapeQuotes(MyRow[0].ToString()) + "_%' ");
                                    int selVal = 0;
                                    foreach (DataRow MyItem in langDB.dtTable.Rows)
                                    {
                                        cbComboAdd[i].Items.Add(MyItem[1].ToString());
                                        lstComboAdd[i].Add(MyItem[0].ToString());
                                        // In edit mode the option whose code equals the stored
                                        // value is selected; the stored value is read again once
                                        // per option.
                                        if (boolEdit == true)
                                        {
                                            dbDocument2.SelectRows(MyRow[0].ToString(), sDBName, "ID_FIXED = '" + EscapeQuotes(sDocId) + "'");
                                            if (MyItem[0].ToString() == dbDocument2.dtTable.Rows[0].ItemArray[0].ToString())
                                            {
                                                cbComboAdd[i].SelectedIndex = selVal;
                                            }
                                        }
                                        // An option flagged "1" is selected as the default. This
                                        // check runs after the edit match, so the default also
                                        // replaces a stored value.
                                        if (MyItem[2].ToString() == "1")
                                        {
                                            cbComboAdd[i].SelectedIndex = selVal;
                                        }

                                        selVal++;
                                    }
                                }
                                else
                                {
                                    // Built-in combos take their options from the language file,
                                    // sorted by code, with text from the sLang column.
                                    langDB2.SelectRows("NAME, " + sLang, "LANG", "CONTROL = 'FieldsDB' AND NAME LIKE '" + EscapeQuotes(MyRow[0].ToString()) + "_%' ORDER BY NAME");
                                    int selVal = 0;
                                    foreach (DataRow MyItem in langDB2.dtTable.Rows)
                                    {
                                        cbComboAdd[i].Items.Add(MyItem[1].ToString());
                                        lstComboAdd[i].Add(MyItem[0].ToString());
                                        if (boolEdit == true)
                                        {
                                            dbDocument2.SelectRows(MyRow[0].ToString(), sDBName, "ID_FIXED = '" + EscapeQuotes(sDocId) + "'");
                                            if (MyItem[0].ToString() == dbDocument2.dtTable.Rows[0].ItemArray[0].ToString())
                                            {
                                                cbComboAdd[i].SelectedIndex = selVal;
                                            }
                                        }
                                        selVal++;
                                    }
                                }
                                if (ctrlLoop % 2 == 0)
                                {
                                    cbComboAdd[i].Location = new Point(0, 0);
                                    tlpType.Controls.Add(lblLabelAdd, 1, iRow + (ctrlLoop / 2));
                                    tlpType.Controls.Add(cbComboAdd[i], 2, iRow + (ctrlLoop / 2));
                                    tlpType.SetColumnSpan(cbComboAdd[i], 2);
                                }
                                else
                                {
                                    cbComboAdd[i].Location = new Point(0, 0);
                                    tlpType.Controls.Add(lblLabelAdd, 6, iRow + (ctrlLoop / 2));
                                    tlpType.Controls.Add(cbComboAdd[i], 8, iRow + (ctrlLoop / 2));
                                }
                                if (ctrlLoop % 2 == 0)
                                {
                                    cbComboAdd[i].Size = new System.Drawing.Size(iTextBoxOrComboSmallWidth + 26, iRowHeight);
                                }
                                else
                                {
                                    cbComboAdd[i].Size = new System.Drawing.Size(iTextBoxOrComboSmallWidth, iRowHeight);
                                }
                                cbComboAdd[i].Text = "";
                                cbComboAdd[i].Visible = true;
                                i++;
                                break;
                            }

                        // A blank position; the label created above stays empty.
                        case "e":
                            {
                                stControls[ctrlLoop] = "EMPTY";
                                break;

                            }
                    }
                    // Every handled row takes one position, so the left and right pairing follows
                    // table order.
                    ctrlLoop += 1;
                    lblLabelAdd.Visible = true;
                }
            }
            dbDocument.Dispose();
            dbDocument = null;
            langDB.Dispose();
            langDB = null;
            langDB2.Dispose();
            langDB2 = null;
            dbDocument2.Dispose();
            dbDocument2 = null;
            // Rows used, rounding up: 5 fields give 2 + 1 = 3 rows, and no fields give 1.
            iRow = (ctrlLoop / 2) + ((ctrlLoop % 2 > 0) ? 1 : 0);
            if (iRow == 0)
            {
                iRow = 1;
            }
            // 26 pixels per row plus 4 between rows, so 3 rows give 78 + 8 = 86 pixels; the width
            // is 800 - 56 = 744.
            tlpType.Size = new Size((this.Width - 56), ((26 * iRow) + (((iRow - 1)) * 4)));
            // The grid is added after filling and shown afterwards, so it appears complete.
            tlpAddDocument.Controls.Add(pPanel, 0, 2);
            tlpType.Visible = true;
            // iRow is already at least 1 here, so the result equals iRow.
            return ((iRow == 0) ? 1 : iRow);
        }

        /// <summary>
        /// In add mode this drops every staged attachment, which are those under the random ID.
        /// Edit mode leaves stored attachments alone.
        /// </summary>
        private void bwsCancelAddDocument_Click(object sender, System.EventArgs e)
        {
            DataBase dbDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            if (boolEdit == false)
            {
                try
                {
                    // Staged rows are deleted from both BIN and BIN_SMALL. A failure shows an
                    // error, but the form still closes.
                    dbDocument.DeleteRows("BIN", "ID='" + this.sRandDocID + "'");
                    dbDocument.DeleteRows("BIN_SMALL", "ID='" + this.sRandDocID + "'");
                }
                catch (Exception ex)
                {
                    AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTCANCEL"), AIMsg.AIMsgButtons.Ok);
                    LogManager.Write(ex);
                }
            }
            // On a form shown with ShowDialog, setting DialogResult already ends the dialog; Close
            // also covers a modeless Show.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
            dbDocument.Dispose();
            dbDocument = null;
        }

        /// <summary>
        /// Replaces the blink timer with a new one that ticks every 500 ms.
        /// </summary>
        private void BlinkExclamation()
        {
            if (tBlinkTimer != null)
            {
                tBlinkTimer.Dispose();
            }
            tBlinkTimer = new Timer();
            tBlinkTimer.Interval = 500;
            tBlinkTimer.Start();
            tBlinkTimer.Tick += new System.EventHandler(tBlinkTimer_Tick);
        }

        private void tBlinkTimer_Tick(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Returns false when the user-visible ID already exists in any type table listed in TYPY,
        /// true otherwise. It runs one query per type and stops at the first hit; both connections
        /// are released on either path.
        /// </summary>
        private bool CheckDocumentID(string ID)
        {

            DataBase dbDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase dbDocument2 = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            dbDocument.SelectRows("NAME", "TYPY");

            int iFound;

            foreach (DataRow MyRow in dbDocument.dtTable.Rows)
            {
                // Each TYPY NAME is used as a table name, and quotes in the ID are doubled.
                iFound = dbDocument2.SelectRows("ID", MyRow[0].ToString(), "ID='" + ID.Replace("'", "''") + "'");
                if (iFound > 0)
                {
                    dbDocument.Dispose();
                    dbDocument = null;
                    dbDocument2.Dispose();
                    dbDocument2 = null;
                    return false;
                }
            }

            dbDocument.Dispose();
            dbDocument = null;
            dbDocument2.Dispose();
            dbDocument2 = null;
            return true;
        }

        /// <summary>
        /// Validates, then writes the document. Failed checks start the blink timer and return with
        /// the form still open. Values go into two parallel arrays: six fixed columns, then text,
        /// date and combo fields in that order, then UTIME, plus ID_FIXED at the end when adding.
        /// All writes bound to one Firebird transaction commit together; on an exception they roll
        /// back, an error shows and the form stays open. On success the result fields are set,
        /// attachments are signed if requested, and DialogResult OK ends the dialog.
        /// </summary>
        private void bwsSaveDocument_Click(object sender, EventArgs e)
        {
            int iICounter;
            // True means a check failed and the save stops.
            Boolean bUnique = false;

            DataBase dbDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            if (tbID.Text == "")
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ScanForm", "MSG_ADDDOC_NULL_ID"), AIMsg.AIMsgButtons.Ok);
                bUnique = true;
            }

            // When adding with an ID already used elsewhere, the user is asked; answering Yes
            // saves the duplicate.
            if (boolEdit == false)
            {
                if (CheckDocumentID(tbID.Text) == false)
                {
                    if (AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ScanForm", "MSG_ADDDOC_NOTUNIQUE_ID"), AIMsg.AIMsgButtons.YesNo) == DialogResult.No)
                    {
                        bUnique = true;
                    }
                }
            }
            else
            {
                // When editing, a changed ID that is already taken blocks the save; the answer to
                // the prompt is not read.
                if ((sDocIDUserVisible != tbID.Text) && (CheckDocumentID(tbID.Text) == false))
                {
                    AIMsg.Show(AIMsg.AIMsgIcons.Question, DataLang.SelectLang("ScanForm", "MSG_ADDDOC_NOTUNIQUE_ID"), AIMsg.AIMsgButtons.YesNo);
                    bUnique = true;
                }
            }

            // An empty type or binder blocks the save and flags the field for attention.
            if (cbDocumentType.Text == "")
            {
                bBlinkType = true;
                bUnique = true;
            }
            else
            {
                bBlinkType = false;
            }
            if (cbBinder.Text == "")
            {
                bBlinkBinder = true;
                bUnique = true;
            }
            else
            {
                bBlinkBinder = false;
            }

            bBlinkFolder = false;

            if (bUnique == true)
            {
                BlinkExclamation();
                return;
            }

            // Validation passed, so the attention timer stops.
            if (tBlinkTimer != null)
            {
                tBlinkTimer.Stop();
            }

            String[] values;
            String[] names;

            // Size example: with 2 text fields, 1 date and 1 combo, an edit uses 7 + 4 = 11 slots
            // with UTIME at 10, and an add uses 12 slots with UTIME at 10 and ID_FIXED at 11.
            if (boolEdit == true)
            {
                values = new String[7 + tbTextBoxAdd.Length + (Program.bPersianCalendar ? faDateAdd.Length : dtpDateAdd.Length) + cbComboAdd.Length];
                names = new String[7 + tbTextBoxAdd.Length + (Program.bPersianCalendar ? faDateAdd.Length : dtpDateAdd.Length) + cbComboAdd.Length];
                names[names.Length - 1] = "UTIME";
                values[values.Length - 1] = dbDocument.GetTime().ToString();
            }
            else
            {
                values = new String[8 + tbTextBoxAdd.Length + (Program.bPersianCalendar ? faDateAdd.Length : dtpDateAdd.Length) + cbComboAdd.Length];
                names = new String[8 + tbTextBoxAdd.Length + (Program.bPersianCalendar ? faDateAdd.Length : dtpDateAdd.Length) + cbComboAdd.Length];
                names[names.Length - 2] = "UTIME";
                values[values.Length - 2] = dbDocument.GetTime().ToString();
            }

            names[0] = "ID";
            values[0] = tbID.Text;
            
            DateTime dtReceived;

            // The receive date is read from whichever picker ShowDefaultDocFields placed.
            if (Program.bPersianCalendar == true)
            {
                dtReceived = FarsiLibrary.Utils.PersianDateConverter.ToGregorianDateTime(faReceiveDate.Text);
            }
            else
            {
                dtReceived = DateTime.Parse(dtpReceiveDate.Text);
            }

            names[1] = "DATEIN";
            // Dates are written as year-month-day without zero padding, so day 7 of month 3 gives
            // year-3-7.
            values[1] = dtReceived.Year.ToString() + "-" + dtReceived.Month.ToString() + "-" + dtReceived.Day.ToString();

            names[2] = "DATEADD";
            // DATEADD is set to today's date in both modes, so an edit rewrites it.
            values[2] = DateTime.Today.Year.ToString() + "-" + DateTime.Today.Month.ToString() + "-" + DateTime.Today.Day.ToString();

            names[3] = "BINDER";
            // The binder's NAME is stored, not its shown text.
            values[3] = lstBinder[cbBinder.SelectedIndex];

            names[4] = "CONTRAHENTID";
            // An empty contact is stored as one space.
            if ((sAddDocContrahentID == null) || (sAddDocContrahentID == ""))
            {
                sAddDocContrahentID = " ";
            }
            values[4] = sAddDocContrahentID;

            names[5] = "DESCRIPTION";
            values[5] = tbDescription.Text;

            // Text fields start at slot 6, dates follow them and combos follow the dates; each
            // block advances iOffset by its array length.
            int iOffset = 6;
            for (iICounter = 0; iICounter < tbTextBoxAdd.Length; iICounter++)
            {
                names[iOffset + iICounter] = tbTextBoxAdd[iICounter].Name;
                values[iOffset + iICounter] = tbTextBoxAdd[iICounter].Text;
            }
            iOffset += tbTextBoxAdd.Length;
            if (Program.bPersianCalendar == true)
            {
                for (iICounter = 0; iICounter < faDateAdd.Length; iICounter++)
                {
                    names[iOffset + iICounter] = faDateAdd[iICounter].Name;
                    // The Persian text is converted to a Gregorian date string and parsed with the
                    // invariant culture, then written in the same year-month-day form.
                    DateTime dtTemp = DateTime.Parse(FarsiLibrary.Utils.PersianDateConverter.ToGregorianDate(new FarsiLibrary.Utils.PersianDate(faDateAdd[iICounter].Text)), System.Globalization.CultureInfo.InvariantCulture);
                    String sDateTemp = dtTemp.Year.ToString() + "-" + dtTemp.Month.ToString() + "-" + dtTemp.Day.ToString();
                    values[iOffset + iICounter] = sDateTemp;
                }
                iOffset += faDateAdd.Length;
            }
            else
            {
                for (iICounter = 0; iICounter < dtpDateAdd.Length; iICounter++)
                {
                    names[iOffset + iICounter] = dtpDateAdd[iICounter].Name;
                    DateTime dtTemp = DateTime.Parse(dtpDateAdd[iICounter].Text);
                    String sDateTemp = dtTemp.Year.ToString() + "-" + dtTemp.Month.ToString() + "-" + dtTemp.Day.ToString();
                    values[iOffset + iICounter] = sDateTemp;
                }
                iOffset += dtpDateAdd.Length;
            }

            for (iICounter = 0; iICounter < cbComboAdd.Length; iICounter++)
            {
                names[iOffset + iICounter] = cbComboAdd[iICounter].Name;
                // A combo stores its option code from lstComboAdd, or "" when nothing is selected.
                if (cbComboAdd[iICounter].SelectedIndex != -1)
                {
                    values[iOffset + iICounter] = lstComboAdd[iICounter][cbComboAdd[iICounter].SelectedIndex];
                }
                else
                {
                    values[iOffset + iICounter] = "";
                }
            }
            DataBase dbDocument2 = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // The transaction is opened on dbDocument2's connection. Commands given ft below run
            // inside it and are committed or rolled back together.
            FbTransaction ft = dbDocument2.fbConnection.BeginTransaction();
            try
            {
                if (boolEdit == true)
                {
                    dbDocument2.fbCommand.Transaction = ft;
                    // With Program.bSign, the scanned page, stored under a fixed placeholder name,
                    // is renamed to the ID text, "_", a sequence number and ".pdf". The number is
                    // one past the highest used by this document's PDFs named after the same ID.
                    if (Program.bSign)
                    {
                        // Counts this document's existing PDFs whose names start with the ID text;
                        // with none, the sequence starts at 1.
                        int curDoc = dbDocument2.SelectRowsInTransaction("NAME", "BIN", "ID ='" + EscapeQuotes(sDocId) + "' AND NAME LIKE '" + tbID.Text.Replace("'", "''") + "%' AND NAME LIKE '%.pdf'", ft);
                        if (curDoc == 0)
                        {
                            curDoc++;
                        }
                        else
                        {
                            foreach (DataRow attRow in dbDocument2.dtTable.Rows)
                            {
                                string numStr = attRow[0].ToString();
                                // Splitting on '_' and '.' turns "00012_3.pdf" into
                                // {"00012","3","pdf"}, so the element before the last is the number
                                // and the next one is 4, also when the ID text contains '_' or '.'.
                                string[] numArr = numStr.Split(new char[] { '_', '.' });
                                int iNumber;
                                if (Int32.TryParse(numArr[numArr.Length - 2], out iNumber) && iNumber >= curDoc)
                                {
                                    curDoc = iNumber + 1;
                                }
                            }
                        }
                        // Renames the placeholder scan, then moves every staged row to the
                        // document's ID_FIXED.
                        dbDocument2.UpdateTable("BIN", "NAME", tbID.Text + '_' + curDoc.ToString() + ".pdf", "ID='" + sRandDocID + "' AND NAME = 'zeskanowany dokument'");
                        dbDocument2.UpdateTable("BIN", "ID", sDocId, "ID='" + sRandDocID + "'");
                        foreach (ListViewItem MyRow in lvAttachments.Items)
                        {
                            if (MyRow.Name.Contains("zeskanowany dokument"))
                            {
                                // The list item is renamed to the same ID_n form, without the
                                // extension.
                                MyRow.Name = tbID.Text + '_' + curDoc.ToString();
                                lvAttachments.Refresh();
                            }
                        }
                    }
                    else
                    {
                        // Without signing, staged rows in BIN and BIN_SMALL move to the document's
                        // ID_FIXED.
                        dbDocument2.UpdateTable("BIN", "ID", sDocId, "ID='" + sRandDocID + "'");
                        dbDocument2.UpdateTable("BIN_SMALL", "ID", sDocId, "ID='" + sRandDocID + "'");
                    }
                    dbDocument.fbCommand.Transaction = ft;
                    // Updates the document row by ID_FIXED with every name and value, UTIME
                    // included.
                    dbDocument.UpdateTableP(sDBName, names, values, "ID_FIXED = '" + EscapeQuotes(sDocId) + "'", null);
                    // History entry with the binder from slot 3 and the UTIME value from the last
                    // slot of the edit layout.
                    OperationHistory.AddToHistoryTable(sDocId, values[3], "EDITDOC", values[values.Length - 1], sDBName, ft);
                    // A folder link is a row (ID, TNAME) in the table named by the node key. It is
                    // inserted only when the document is not yet in that folder; links to folders
                    // no longer selected stay.
                    if (tvcFolder1.SelectedNode != null)
                    {
                        if (dbDocument.SelectRowsInTransaction("*", tvcFolder1.SelectedNode.Name, "TNAME = '" + EscapeQuotes(sDBName) + "' AND ID='" + EscapeQuotes(sDocId) + "'", ft) <= 0)
                        {
                            dbDocument.InsertRow(tvcFolder1.SelectedNode.Name, new String[] { "ID", "TNAME" }, new String[] { sDocId, sDBName });
                            OperationHistory.AddToHistoryTable(sDocId, tvcFolder1.SelectedNode.Name, "ADDDOCTOFOLDER", values[values.Length - 1], ft);
                            UserData.AddDocToFolder(sDocId, tvcFolder1.SelectedNode.Name);
                        }
                    }
                    if (tvcFolder2.SelectedNode != null)
                    {
                        if (dbDocument.SelectRowsInTransaction("*", tvcFolder2.SelectedNode.Name, "TNAME = '" + EscapeQuotes(sDBName) + "' AND ID='" + EscapeQuotes(sDocId) + "'", ft) <= 0)
                        {
                            dbDocument.InsertRow(tvcFolder2.SelectedNode.Name, new String[] { "ID", "TNAME" }, new String[] { sDocId, sDBName });
                            OperationHistory.AddToHistoryTable(sDocId, tvcFolder2.SelectedNode.Name, "ADDDOCTOFOLDER", values[values.Length - 1], ft);
                            UserData.AddDocToFolder(sDocId, tvcFolder2.SelectedNode.Name);
                        }
                    }
                }
                else //Add
                {
                    // Reads the counter inside the transaction and writes the incremented value
                    // back, so the new document gets ID_FIXED = counter + 1: a stored 41 gives 42,
                    // and PARAMS becomes 42.
                    dbDocument.SelectRowsInTransaction("ADDDOCLASTID", "PARAMS", ft);
                    dbDocument.fbCommand.Transaction = ft;
                    iIDFixed = Int32.Parse(dbDocument.dtTable.Rows[0].ItemArray[0].ToString());
                    dbDocument.UpdateTable("PARAMS", "ADDDOCLASTID", (iIDFixed + 1).ToString());
                    // ID_FIXED takes the last slot, after UTIME.
                    names[names.Length - 1] = "ID_FIXED";
                    values[names.Length - 1] = (iIDFixed + 1).ToString();
                    dbDocument.UpdateTable("PARAMS", "ADDDOCDATE", DateTime.Today.Year.ToString() + "-" + DateTime.Today.Month.ToString() + "-" + DateTime.Today.Day.ToString());
                    dbDocument.UpdateTable("BIN", "SAVED", "true", "ID='" + (iIDFixed + 1).ToString() + "'");
                    // Inserts the new row into the type table.
                    dbDocument.InsertRow(sDBName, names, values);
                    // In the add layout UTIME is the second-last slot.
                    OperationHistory.AddToHistoryTable((iIDFixed + 1).ToString(), values[3], "ADDDOC", values[values.Length - 2], sDBName, ft);
                    if (Program.bSign)
                    {
                        // In add mode the staged names are split only on "_", and the last piece
                        // is parsed: "00042_3" gives 3, so the next number is 4.
                        int curDoc = dbDocument.SelectRows("NAME", "BIN", "ID ='" + sRandDocID + "' AND NAME LIKE '" + tbID.Text.Replace("'", "''") + "%'");
                        if (curDoc == 0)
                        {
                            curDoc++;
                        }
                        else
                        {
                            foreach (DataRow attRow in dbDocument.dtTable.Rows)
                            {
                                string numStr = attRow[0].ToString();
                                string[] numArr = numStr.Split(new char[] { '_' });
                                if (Int32.Parse(numArr[numArr.Length - 1]) >= curDoc)
                                {
                                    curDoc = Int32.Parse(numArr[numArr.Length - 1]) + 1;
                                }
                            }
                        }
                        dbDocument.UpdateTable("BIN", "NAME", tbID.Text + '_' + curDoc.ToString() + ".pdf", "ID='" + sRandDocID + "' AND NAME = 'zeskanowany dokument'");
                        dbDocument.UpdateTable("BIN", "ID", (iIDFixed + 1).ToString(), "ID='" + sRandDocID + "'");
                        foreach (ListViewItem MyRow in lvAttachments.Items)
                        {
                            if (MyRow.Name.Contains("zeskanowany dokument"))
                            {
                                MyRow.Name = tbID.Text + '_' + curDoc.ToString();
                                lvAttachments.Refresh();
                            }
                        }
                    }
                    else
                    {
                        // Without signing, staged rows in both tables move to the new ID_FIXED.
                        dbDocument.UpdateTable("BIN", "ID", (iIDFixed + 1).ToString(), "ID='" + sRandDocID + "'");
                        dbDocument.UpdateTable("BIN_SMALL", "ID", (iIDFixed + 1).ToString(), "ID='" + sRandDocID + "'");
                    }
                    // Registers the new document, its binder and its type table with UserData.
                    UserData.AddDoc((iIDFixed + 1).ToString(), lstBinder[cbBinder.SelectedIndex], sDBName);
                    // The document is linked to the first folder, and to the second when that is a
                    // different folder. Choosing the same folder twice adds one link, and a second
                    // folder chosen alone is linked by itself.
                    if (tvcFolder1.SelectedNode != null)
                    {
                        dbDocument.InsertRow(tvcFolder1.SelectedNode.Name, new String[] { "ID", "TNAME" }, new String[] { (iIDFixed + 1).ToString(), sDBName });
                        OperationHistory.AddToHistoryTable((iIDFixed + 1).ToString(), tvcFolder1.SelectedNode.Name, "ADDDOCTOFOLDER", values[values.Length - 2], ft);
                        UserData.AddDocToFolder((iIDFixed + 1).ToString(), tvcFolder1.SelectedNode.Name);
                        if ((tvcFolder2.SelectedNode != null) && (tvcFolder1.SelectedNode.Name != tvcFolder2.SelectedNode.Name))
                        {
                            dbDocument.InsertRow(tvcFolder2.SelectedNode.Name, new String[] { "ID", "TNAME" }, new String[] { (iIDFixed + 1).ToString(), sDBName });
                            OperationHistory.AddToHistoryTable((iIDFixed + 1).ToString(), tvcFolder2.SelectedNode.Name, "ADDDOCTOFOLDER", values[values.Length - 2], ft);
                            UserData.AddDocToFolder((iIDFixed + 1).ToString(), tvcFolder2.SelectedNode.Name);
                        }
                    }
                    else
                    {
                        if (tvcFolder2.SelectedNode != null)
                        {
                            dbDocument.InsertRow(tvcFolder2.SelectedNode.Name, new String[] { "ID", "TNAME" }, new String[] { (iIDFixed + 1).ToString(), sDBName });
                            OperationHistory.AddToHistoryTable((iIDFixed + 1).ToString(), tvcFolder2.SelectedNode.Name, "ADDDOCTOFOLDER", values[values.Length - 2], ft);
                            UserData.AddDocToFolder((iIDFixed + 1).ToString(), tvcFolder2.SelectedNode.Name);
                        }
                    }
                }
                // Commits only after every step has succeeded.
                ft.Commit();
            }
            catch (Exception ex)
            {
                // Rollback undoes the statements bound to ft; the form stays open so the user can
                // try again.
                ft.Rollback();
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTSAVE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
                dbDocument.Dispose();
                dbDocument = null;
                return;
            }
            // Result fields for the caller, read from the same selections that were saved.
            stringType = lstDocumentType[cbDocumentType.SelectedIndex];
            stringBinder = lstBinder[cbBinder.SelectedIndex];
            if (tvcFolder1.SelectedNode == null)
            {
                stringFolder1 = "";
            }
            else
            {
                stringFolder1 = tvcFolder1.SelectedNode.Name;
            }

            if (tvcFolder2.SelectedNode == null)
            {
                stringFolder2 = "";
            }
            else
            {
                stringFolder2 = tvcFolder2.SelectedNode.Name;
            }

            dbDocument.Dispose();
            dbDocument = null;
            // Signing runs after the commit, with the document's ID_FIXED and ID text.
            if (checkSign.Checked)
            {
                if (boolEdit)
                {
                    Sign.SignAttachments(lvAttachments, sDocId, tbID.Text);
                }
                else
                {
                    Sign.SignAttachments(lvAttachments, (iIDFixed + 1).ToString(), tbID.Text);
                }
            }
            // Setting DialogResult ends the modal dialog and tells the caller the save succeeded.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Builds the attachment section in row 3 of the outer grid: a title bar at row iRow of its
        /// own grid, the attachment list below it, and the sign check box below that when
        /// Program.bSign is set. It returns at once while bShowAttachments is true. lvAttachments
        /// and tbarAttachment are reused, so the items already listed are kept.
        /// </summary>
        void ShowAttachmentsFields(int iRow)
        {
            if (bShowAttachments == true)
            {
                return;
            }
            int iRowHeight = 20;
            tlpAttachments = new TableLayoutPanel();
            tlpAttachments.ColumnStyles.Clear();
            tlpAttachments.RowStyles.Clear();
            // Seven percentage columns that add up to 100.
            tlpAttachments.Size = new Size((this.Width - 100), 100);
            tlpAttachments.Dock = DockStyle.Fill;
            tlpAttachments.Margin = new Padding(0, 4, 0, 0);
            tlpAttachments.ColumnCount = 7;
            tlpAttachments.RowCount = 30;
            tlpAttachments.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23F));
            tlpAttachments.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpAttachments.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            tlpAttachments.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 4F));
            tlpAttachments.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23F));
            tlpAttachments.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpAttachments.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            tlpAttachments.Dock = DockStyle.Fill;
            tlpAttachments.Padding = new Padding(0, 0, 0, 0);
            tlpAttachments.BorderStyle = BorderStyle.FixedSingle;

            tbarAttachment.Location = new Point(0, 0);
            tbarAttachment.Size = new Size(this.Width - 28, iRowHeight);
            tbarAttachment.Margin = new Padding(0, 0, 0, 0);
            tbarAttachment.BackgroundImage = Personal_Archive.Properties.Resources.panelSysBar;
            tbarAttachment.BackgroundImageLayout = ImageLayout.Tile;
            // The reused title bar is emptied before its new label goes in, so repeated builds do
            // not stack labels.
            tbarAttachment.Controls.Clear();
            
            lblBarAttachment = new Label();
            
            lblBarAttachment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblBarAttachment.Padding = new Padding(10, 0, 0, 0);
            lblBarAttachment.Font = new System.Drawing.Font("Tahoma", 9, FontStyle.Bold);
            lblBarAttachment.ForeColor = System.Drawing.Color.White;
            lblBarAttachment.BackColor = Color.Transparent;
            lblBarAttachment.Dock = DockStyle.Left;
            tbarAttachment.Controls.Add(lblBarAttachment);

            try
            {
                lblBarAttachment.Text = DataLang.SelectLang("DefaultFields", "ATTACHMENTS");
            }
            catch (Exception e)
            {
                lblBarAttachment.Text = "ERROR";
                LogManager.Write(e);
            }

            tlpAttachments.Controls.Add(tbarAttachment, 0, iRow);
            tlpAttachments.SetColumnSpan(tbarAttachment, 7);

            // The list goes one row below the title.
            iRow += 1;
            lvAttachments.Size = new Size((this.Width - 28), 112);
            lvAttachments.Dock = DockStyle.Fill;
            lvAttachments.BorderStyle = BorderStyle.FixedSingle;
            lvAttachments.AllowDrop = true;
            // With signing enabled, each item gets a check box.
            if (Program.bSign)
            {
                lvAttachments.CheckBoxes = true;
            }

            tlpAttachments.SetColumnSpan(lvAttachments, 7);
            tlpAttachments.Controls.Add(lvAttachments, 0, iRow);
            checkSign.Text = DataLang.SelectLang("AddDocument", "checkSign");
            checkSign.Location = new Point(0, 0);
            checkSign.Size = new Size(530, 20);
            if (Program.bSign)
            {
                tlpAttachments.Controls.Add(checkSign, 0, iRow + 1);
            }
            // Each rebuild attaches this handler again to the reused list. The handler only sets
            // Enabled from the selection, so repeated calls give the same result.
            lvAttachments.SelectedIndexChanged += new EventHandler(lvAttachments_SelectedIndexChanged);
            tlpAddDocument.Controls.Add(tlpAttachments, 0, 3);
            tlpAttachments.Visible = true;
            bShowAttachments = true;
        }

        /// <summary>
        /// Remove is enabled only while at least one attachment is selected.
        /// </summary>
        void lvAttachments_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvAttachments.SelectedItems.Count > 0)
            {
                bwsRemoveAttachment.Enabled = true;
            }
            else
            {
                bwsRemoveAttachment.Enabled = false;
            }
        }

        /// <summary>
        /// Opens contact search over the main window's contacts. On OK the chosen ID is stored and
        /// the contact list is refilled with that contact selected; the fill raises
        /// SelectedIndexChanged, which writes the same ID again from lstContrahent.
        /// </summary>
        private void bwsFindContrahent_Click(object sender, EventArgs e)
        {
            FindContact finCnt = new FindContact(fMainForm.contacts);
            if (finCnt.ShowDialog() == DialogResult.OK)
            {
                sAddDocContrahentID = finCnt.sID;
                FillContrahentsCmb(sAddDocContrahentID);
            }
            finCnt.Dispose();
            finCnt = null;
        }
    }
}
