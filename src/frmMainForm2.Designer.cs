using System;
using System.Threading;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using FirebirdSql.Data.FirebirdClient;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Excel=Microsoft.Office.Interop.Excel;

namespace renlevik
{
	public partial class frmMainForm2 : System.Windows.Forms.Form
	{
        #region Properties
        SplashScreen splashscreenRef;
        public BusyProgressBar progressBar;
        private Shelfs shelfs;
        public Folders folders;
        public Contacts contacts;
        private Filters filters;
        private AutoFilters autoFilters;
        public Crownwood.DotNetMagic.Controls.TabControl dnmButtonBar;
        public Label lblShelfSelected;
        private RefreshThread refreshThread;
        private TableLayoutPanel tlpShelfs;
        private System.ComponentModel.IContainer components;
        public static bool bDbIsLocal;
        private int iWindowLeft, iWindowTop, iWindowWidth, iWindowHeight, iWindowState;
        private ArrayList _treeControls;
        private string sSelected;
        private string sName;
        public static string sLoadTreeTime;
        private bool quickStartNodeVisited = false;
        private bool QuickStartDone;
        private string[] sArrayTypes;
        private static string[] sArrayFolders;
        private static string[] sArrayBinders;
        private int count;
        private int iShowTutorial;
        private int iTabRightClick;
        private int iTabClickCount;
        private int iTabSelectedIndex;
        private int iShelfVisibleCount;
        private int iShelfMostUp;

        #region Right panels
        private bool bRightBindersPanelActive, bRightFoldersPanelActive, bRightContactsPanelActive, bRightFiltersPanelActive;        
        private bool bFoldersTabActive = false, bFiltersTabActive = false, bContactsTabActive = false;
       
        #endregion

        #region Treenodes
        private Node nodeWS, nodeType, nodeBinder, nodeFolder, nodeContacts, nodeFilters, nodeAddDocument, nodeFindDocument;
        private Node nodeNewDatabase, nodeOpenDatabase, nodeAddReport, nodeReports, nodeAddContact, nodeShowContacts;
        private Node nodeAddFolder, nodeAddBinder, nodeBackup, nodeRestore;
        #endregion
        
        #region MenuStrip
        private static ContextMenuStrip cmsMenu;
        private static ContextMenuStrip cmsHelpAboutMenu;
        private static ToolStripMenuItem tsmiNewDB, tsmiOpenDB, tsmiCloseDB, tsmiRecentOpen, tsmiTypeMngr, tsmiUserMngr, tsmiDelRemoteDB,
                                         tsmiImportLocalDB, tsmiChangeAdminPass, tsmiChangeFbPass, tsmiAdminPanel, tsmiCreateBackup, tsmiRestoreBackupCopy,
                                         tsmiLanguage, tsmiPolish, tsmiEnglish, tsmiItalian, tsmiGerman, tsmiPersian, 
                                         tsmiCalendar, tsmiCalGeorgian, tsmiCalPersian, tsmiRegister, tsmiExit,
                                         tsmiHelp, tsmiAbout, tsmiEdit;
        private static ToolStripSeparator tsmiSeparator;

        private static ToolStripMenuItem tsmiDel;
        #endregion
        #region Welcome Screen LinkButtons

        private StartButton sbWSAddDocument;
        private StartButton sbWSFindDocument;
        private StartButton sbWSOpenDatabase;
        private StartButton sbWSNewDatabase;
        private StartButton sbWSAddReport;
        private StartButton sbWSShowReport;

        private StartButton sbWSAddContact;
        private StartButton sbWSShowContact;

        private StartButton sbWSAddFolder;
        private StartButton sbWSAddBinder;

        private StartButton sbWSBackup;
        private StartButton sbWSRestore;

        #endregion

        private TableLayoutPanel tlpWelcomeScreen;

        public FlowLayoutPanel flpFolders;
        #endregion

        #region Headers & constants
        public const int MOUSEEVENTF_LEFTDOWN = 0x0002;
        public const int MOUSEEVENTF_LEFTUP = 0x0004;
        public const int MOUSEEVENTF_RIGHTDOWN = 0x0008;
        public const int MOUSEEVENTF_RIGHTUP = 0x0010;
        [DllImport("user32.dll")]
        public static extern void mouse_event(int dwFlags, int dx, int dy, int cButtons, int dwExtraInfo);
        #endregion

        #region Printing stuff
        private System.Drawing.Printing.PrintDocument pgdPrintGridDoc;
        private System.Drawing.Printing.PrintDocument pdgPrintDetails;
        private DataGridViewPrinter dgvpGridPrinter;
        private TableLayoutPanelPrinter tlppPanelPrinter;

        private bool SetupThePrintingTable()
        {
            PrintDialog MyPrintDialog = new PrintDialog();
            MyPrintDialog.AllowCurrentPage = false;
            MyPrintDialog.AllowPrintToFile = false;
            MyPrintDialog.AllowSelection = false;
            MyPrintDialog.AllowSomePages = false;
            MyPrintDialog.PrintToFile = false;
            MyPrintDialog.ShowHelp = false;
            MyPrintDialog.ShowNetwork = false;

            if (MyPrintDialog.ShowDialog() != DialogResult.OK)
                return false;

            pdgPrintDetails.DocumentName = "Grid Report";
            pdgPrintDetails.PrinterSettings = MyPrintDialog.PrinterSettings;
            pdgPrintDetails.DefaultPageSettings = MyPrintDialog.PrinterSettings.DefaultPageSettings;
            pdgPrintDetails.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);

            SplitContainer splContainer = ((SplitContainer)dnmTabControl.SelectedTab.Controls[0]);
            TableLayoutPanel tlpGeneral = ((TableLayoutPanel)splContainer.Panel2.Controls[0].Controls[0]);

            MyPrintDialog.Dispose();
            MyPrintDialog = null;

            return true;
        }



        private void pgdPrintGridDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            bool bMorePagesToPrint = dgvpGridPrinter.DrawDataGridView(e.Graphics);
            if (bMorePagesToPrint == true)
                e.HasMorePages = true;
        }

        private void pdgPrintDetails_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            bool bMorePagesToPrint = tlppPanelPrinter.DrawTableLayoutPanel(e.Graphics);
            if (bMorePagesToPrint == true)
                e.HasMorePages = true;
        }
        #endregion

        #region Context menus

        private ContextMenuStrip cmsTreeMenu;
        private ToolStripMenuItem toolStripMenuAddDocument;
        private ToolStripSeparator toolStripSeparatorFirst;
        private ToolStripMenuItem toolStripMenuAddFolder; 
        private ToolStripMenuItem toolStripMenuAddBinder;
        private ToolStripMenuItem toolStripMenuAddContact;
        private ToolStripMenuItem toolStripMenuAddReport;
        private ToolStripSeparator toolStripSeparatorSecond;
        private ToolStripMenuItem toolStripMenuTypeManager;       
        #endregion

        public ContactsGridViewTab cgvtContacts;
        private ToolStripMenuItem toolStripMenuItemDeleteReport;

        #region Controls
        private ToolStripMenuItem englishToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        public ImageList ilTreeImages;
        public ImageList ilMimeTypes;
        private TableLayoutPanel tableLayoutPanel2;
        private ToolTip tooltipMainForm;
        private SaveFileDialog sfdSaveDatabase;
        public OpenFileDialog ofdOpenDatabase;
        public ProgressBar pbStatus;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private ProgressBar pbStatus1;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        public Crownwood.DotNetMagic.Controls.TabControl dnmTabControl;
        private Button btAddDocument;
        private Button btTools;
        private Button btFindDocument;
        private Button btFindBinder;
        private Button btFindFolder;
        private FlowLayoutPanel flpBottomPanel;
        private Label lblContactsTop;
        private Label lblFiltersTop;
        private Crownwood.DotNetMagic.Controls.TabPage tabFolders;
        private Crownwood.DotNetMagic.Controls.TabPage tabContacts;
        private ToolTip toolTip1;
        private TableLayoutPanel tableLayoutPanel3;
        private Button btQuestion;
        private TableLayoutPanel tlpBinderOpen;
        private PictureBox pbxLeftTopCorner;
        private PictureBox pbxLeft;
        private PictureBox pbxLeftBottomCorner;
        private PictureBox pbxLeftBottom;
        private PictureBox pbxCenterBottom;
        private PictureBox pbxCenter;
        private PictureBox pbxCenterTop;
        private PictureBox pbxRightTop;
        private PictureBox pbxRightBottom;
        private PictureBox pbxRightBottomCorner;
        private PictureBox pbxRight;
        private PictureBox pbxRightTopCorner;
        private Crownwood.DotNetMagic.Controls.TabPage tabBinders;
        private ToolStripContainer toolStripContainer1;
        private ToolStrip toolStrip2;
        private ToolStripButton toolStripButton3;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panelFoldersTop;
        private Panel panelContactsTop;
        private Panel panelFiltersTop;
        private Panel panel3;
        private ToolStripPanel BottomToolStripPanel;
        private ToolStripPanel TopToolStripPanel;
        private ToolStripPanel RightToolStripPanel;
        private ToolStripPanel LeftToolStripPanel;
        private ToolStripContentPanel ContentPanel;
        private PictureBox pictureBox1;
        private Panel panelRightBinders;
        private TableLayoutPanel tableLayoutPanel7;
        private Panel panelBindersTop;
        private Label lblBindersTop;
        private Label lblFoldersTop;
        private Panel panelLeftTop;
        private Label lblAddDocument;
        private Label label4;
        private Label label3;
        private Label label2;
        private Panel panelLeft;
        private Panel panelShelfIco;
        private Panel panelBinderIco;
        private Label lblSegAddLeftText;
        private Label lblSegAddLeft;
        private Panel panel23;
        private Panel panel29;
        private Label lblSegDel;
        private Label lblSegDelText;
        private Panel panel28;
        private Label lblSegFindDoc;
        private Label lblSegFindDocText;
        private Panel panel27;
        private Label lblSegFind;
        private Label lblSegFindText;
        private Panel panel26;
        private Label lblSegMoveRight;
        private Label lblSegMoveRightText;
        private Panel panel25;
        private Label lblSegMoveLeft;
        private Label lblSegMoveLeftText;
        private Panel panel24;
        private Label lblSegAddRight;
        private Label lblSegAddRightText;
        private Panel panel30;
        private Label lblShelfDel;
        private Label lblShelfDelText;
        private Panel panel31;
        private Label lblShelfFindDoc;
        private Label lblShelfFindDocText;
        private Panel panel32;
        private Label lblShelfFind;
        private Label lblShelfFindText;
        private Panel panel33;
        private Label lblShelfMoveDown;
        private Label lblShelfMoveDownText;
        private Panel panel34;
        private Label lblShelfMoveUp;
        private Label lblShelfMoveUpText;
        private Panel panel35;
        private Label lblShelfAddDown;
        private Label lblShelfAddDownText;
        private Panel panel36;
        private Label lblShelfAddUp;
        private Label lblShelfAddUpText;
        private Panel panelBindersMid3;
        private Label lblBinderTitle;
        private Label lblShelfTitle;
        private TableLayoutPanel tlpBindersMid3;
        private Panel panelBindersDown;
        private Panel panelBindersUp;
        private Panel panelRightFolders;
        private Label lblFolderText;
        private Panel panelFolSearch;
        private Label lblFolSearch;
        private Label lblFolSearchText;
        private Panel panelFolDel;
        private Label lblFolDel;
        private Label lblFolDelText;
        private Panel panelFolEdit;
        private Label lblFolEdit;
        private Label lblFolEditText;
        private Panel panelFolAdd;
        private Label lblFolAdd;
        private Label lblFolAddText;
        private Panel panelFolExport;
        private Label lblFolExport;
        private Label lblFolExportText;
        private Panel panelFoldersIco;
        private PictureBox pbxFoldersPanel;
        private TableLayoutPanel tlpFoldersMid3;
        private Panel panelFoldersDown;
        private Panel panelFoldersMid3;
        private Panel panelFoldersMid1;
        private Panel panel4;
        private Label lblShelfRename;
        private Label lblShelfRenameText;
        private Panel panel6;
        private Label lblTabAdd;
        private Label lblTabAddText;
        private Panel panel5;
        private Label lblSegEdit;
        private Label lblSegEditText;
        private Panel panelRightContacts;
        private Label lblContactText;
        private Panel panel7;
        private Label lblFindContactIco;
        private Label lblFindContactTxt;
        private Panel panel9;
        private Label lblEditContactIco;
        private Label lblEditContactTxt;
        private Panel panel10;
        private Label lblAddContactIco;
        private Label lblAddContactTxt;
        private Panel panel11;
        private Label lblContactDocsIco;
        private Label lblContactDocsTxt;
        private Panel panel12;
        private Panel panelImport;
        private Label lblImportContactIco;
        private Label lblImportContactTxt;
        private Panel panelExport;
        private Label lblExportContactIco;
        private Label lblExportContactTxt;
        private Label lblDelContactIco;
        private Label lblDelContactTxt;
        private Panel panelContactsIco;
        private PictureBox pbxContactsPanel;
        private TableLayoutPanel tlpContactsMid3;
        private Panel panelContactsDown;
        private Panel panelContactsMid3;
        private Panel panelContactsMid1;
        private TableLayoutPanel tableLayoutPanel4;
        private Panel panelMoveRightTab;
        private Panel panelMoveLeftTab;
        private TableLayoutPanel tlpContacts;
        private Panel panelContactDetails;
        private Label lblAddressTxt;
        private Label lblTelTxt;
        private Label lblEmailTxt;
        private Label lblSurnameTxt;
        private Label lblNameTxt;
        private Label lblCompanyTxt;
        private Label lblCompany;
        private Label lblStreet;
        private Label lblTel1;
        private Label lblEmail;
        private Label lblSurname;
        private Label lblName;
        private FlowLayoutPanel flpContacts;
        private Crownwood.DotNetMagic.Controls.TabPage tabFilters;
        private Panel panelRightAutoFilters;
        private Label lblAutoFiltersTitle;
        private Panel panel8;
        private Label lblFindFiltrIco;
        private Label lblFindFilter;
        private Panel panel13;
        private Label lblDelFilterIco;
        private Label lblDelFilter;
        private Panel panelAutoFiltersIco;
        private Panel panel15;
        private Label lblAddFilterIco;
        private Label lblAddFilter;
        private Panel panel16;
        private Label lblRenameFilterIco;
        private Label lblRenameFilter;
        private PictureBox pbxRightAutoFilters;
        private TableLayoutPanel tlpAutoFiltersMid3;
        private Panel panelAutoFiltersDown;
        private Panel panelAutoFiltersMid3;
        private Panel panelAutoFiltersMid1;
        private FlowLayoutPanel flpAutoFilters;
        private Panel panelLogo;
        private Label lblLogo;
        private TableLayoutPanel tableLayoutPanel6;
        private Label lblTel2;
        private Label lblCity;
        private System.Windows.Forms.Timer timer1;
        private Panel panelFoldersUp;
        private Panel panelFiltersUp;
        private Panel panelContactsUp;
        public System.Windows.Forms.Timer timerProgressBar;
        private System.Windows.Forms.Timer timer;
        private Crownwood.DotNetMagic.Controls.TabPage tabTutorial;
        private TableLayoutPanel tableLayoutPanel8;
        private TableLayoutPanel tableLayoutPanel5;
        private Panel panel20;
        private CheckBox cbxShowTutorial;
        private Button btnCloseTutorial;
        private Panel panelTutorial;
        private Panel panel18;
        private Panel panel17;
        private Panel panel14;
        private Panel panel2;
        private Panel panel19;
        private Label lblTutorialWelcome;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private Label lblStep5Head;
        private Label lblCreateBindersMore;
        private Label lblStep5;
        private Label lblStep5Body;
        private Label lblStep4Head;
        private Label lblCreateShelfMore;
        private Label lblStep4;
        private Label lblStep4Body;
        private Label lblStep3Head;
        private Label lblCreateDocumentMore;
        private Label lblStep3;
        private Label lblStep3Body;
        private Label lblStep2Parenthesis;
        private Label lblStep2Head;
        private Label lblCreateUserGroupMore;
        private Label lblStep2;
        private Label lblStep2Body;
        private Label lblCreateArchiveMore;
        private Label lblStep1Head;
        private Label lblStep1;
        private Label lblStep1Body;
        private Label lblTutorial0;
        private PictureBox pbxBindersPanel;
        private Panel panelBindersMid1;
        #endregion

        public bool AddTableField(DataBase dbScanDb, string sTable, string sField, string sDefault, string sFieldType)
        {
            dbScanDb.SelectRows("*", sTable);
            if (dbScanDb.dtTable.Columns.IndexOf(sField) < 0)
            {
                dbScanDb.ExecQuery("ALTER TABLE " + sTable + " ADD " + sField + " " + sFieldType);
                if (sDefault != "")
                    dbScanDb.UpdateTable(sTable, sField, sDefault);
                return false;
            }
            return true;
        }

        public bool DropTableField(DataBase dbScanDb, string sTable, string sField)
        {
            dbScanDb.SelectRows("*", sTable);
            if (dbScanDb.dtTable.Columns.IndexOf(sField) >= 0)
            {
                dbScanDb.ExecQuery("ALTER TABLE " + sTable + " DROP " + sField);
                return true;
            }
            return false;
        }

        public bool AddTableField(DataBase dbScanDb, string sTable, string sField)
        {
            return (AddTableField(dbScanDb, sTable, sField, "", " VARCHAR(256)"));
        }

        void DelTableField(DataBase dbScanDb, string sTable, string sField)
        {
            dbScanDb.SelectRows("*", sTable);

            if (dbScanDb.dtTable.Columns.IndexOf(sField) >= 0)
            {
                dbScanDb.ExecQuery("ALTER TABLE " + sTable + " DROP " + sField);
            }
        }


        private DockingManager dockingManager;

        private int CheckShelfTableExist(DataBase dbDataBase)
        {
            try
            {
                dbDataBase.dsData.Reset();
                dbDataBase.fdaData.SelectCommand = new FbCommand("SELECT * FROM SHELF_TABLE", dbDataBase.fbConnection);
                dbDataBase.fdaData.Fill(dbDataBase.dsData);
                dbDataBase.dtTable = dbDataBase.dsData.Tables[0];
            }
            catch
            {
                return 0;
            }
            finally
            {
                if (dbDataBase.fdaData != null)
                {
                    dbDataBase.fdaData.SelectCommand.Connection = null;
                    dbDataBase.fdaData.SelectCommand.Dispose();
                    dbDataBase.fdaData.SelectCommand = null;
                }
            }
            if (dbDataBase.dtTable != null)
            {
                return dbDataBase.dtTable.Rows.Count;
            }
            return 0;
        }


        private int CheckTypeFieldTableExist(DataBase dbDataBase)
        {
            try
            {
                dbDataBase.dsData.Reset();
                dbDataBase.fdaData.SelectCommand = new FbCommand("SELECT * FROM TYPE_FIELD", dbDataBase.fbConnection);
                dbDataBase.fdaData.Fill(dbDataBase.dsData);
                dbDataBase.dtTable = dbDataBase.dsData.Tables[0];
            }
            catch
            {
                return 0;
            }
            finally
            {
                if (dbDataBase.fdaData != null)
                {
                    dbDataBase.fdaData.SelectCommand.Connection = null;
                    dbDataBase.fdaData.SelectCommand.Dispose();
                    dbDataBase.fdaData.SelectCommand = null;
                }
            }
            if (dbDataBase.dtTable != null)
            {
                return dbDataBase.dtTable.Rows.Count;
            }
            return 0;
        }

            #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btAddDocument = new System.Windows.Forms.Button();
            this.btFindDocument = new System.Windows.Forms.Button();
            this.btFindBinder = new System.Windows.Forms.Button();
            this.btFindFolder = new System.Windows.Forms.Button();
            this.btTools = new System.Windows.Forms.Button();
            this.btQuestion = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelBindersTop = new System.Windows.Forms.Panel();
            this.lblBindersTop = new System.Windows.Forms.Label();
            this.panelFoldersTop = new System.Windows.Forms.Panel();
            this.lblFoldersTop = new System.Windows.Forms.Label();
            this.panelContactsTop = new System.Windows.Forms.Panel();
            this.lblContactsTop = new System.Windows.Forms.Label();
            this.panelFiltersTop = new System.Windows.Forms.Panel();
            this.lblFiltersTop = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dnmTabControl = new Crownwood.DotNetMagic.Controls.TabControl();
            this.tabBinders = new Crownwood.DotNetMagic.Controls.TabPage();
            this.tabFolders = new Crownwood.DotNetMagic.Controls.TabPage();
            this.tabContacts = new Crownwood.DotNetMagic.Controls.TabPage();
            this.tabFilters = new Crownwood.DotNetMagic.Controls.TabPage();
            this.tabTutorial = new Crownwood.DotNetMagic.Controls.TabPage();
            this.flpBottomPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panelMoveLeftTab = new System.Windows.Forms.Panel();
            this.panelMoveRightTab = new System.Windows.Forms.Panel();
            this.pbStatus1 = new System.Windows.Forms.ProgressBar();
            this.panelBindersUp = new System.Windows.Forms.Panel();
            this.panelBindersMid1 = new System.Windows.Forms.Panel();
            this.panelRightBinders = new System.Windows.Forms.Panel();
            this.panelBindersMid3 = new System.Windows.Forms.Panel();
            this.panelBindersDown = new System.Windows.Forms.Panel();
            this.pbxBindersPanel = new System.Windows.Forms.PictureBox();
            this.tlpBindersMid3 = new System.Windows.Forms.TableLayoutPanel();
            this.panelShelfIco = new System.Windows.Forms.Panel();
            this.lblShelfTitle = new System.Windows.Forms.Label();
            this.panel36 = new System.Windows.Forms.Panel();
            this.lblShelfAddUp = new System.Windows.Forms.Label();
            this.lblShelfAddUpText = new System.Windows.Forms.Label();
            this.panel35 = new System.Windows.Forms.Panel();
            this.lblShelfAddDown = new System.Windows.Forms.Label();
            this.lblShelfAddDownText = new System.Windows.Forms.Label();
            this.panel34 = new System.Windows.Forms.Panel();
            this.lblShelfMoveUp = new System.Windows.Forms.Label();
            this.lblShelfMoveUpText = new System.Windows.Forms.Label();
            this.panel33 = new System.Windows.Forms.Panel();
            this.lblShelfMoveDown = new System.Windows.Forms.Label();
            this.lblShelfMoveDownText = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblShelfRename = new System.Windows.Forms.Label();
            this.lblShelfRenameText = new System.Windows.Forms.Label();
            this.panel30 = new System.Windows.Forms.Panel();
            this.lblShelfDel = new System.Windows.Forms.Label();
            this.lblShelfDelText = new System.Windows.Forms.Label();
            this.panel32 = new System.Windows.Forms.Panel();
            this.lblShelfFind = new System.Windows.Forms.Label();
            this.lblShelfFindText = new System.Windows.Forms.Label();
            this.panel31 = new System.Windows.Forms.Panel();
            this.lblShelfFindDoc = new System.Windows.Forms.Label();
            this.lblShelfFindDocText = new System.Windows.Forms.Label();
            this.panelBinderIco = new System.Windows.Forms.Panel();
            this.lblBinderTitle = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblTabAdd = new System.Windows.Forms.Label();
            this.lblTabAddText = new System.Windows.Forms.Label();
            this.panel23 = new System.Windows.Forms.Panel();
            this.lblSegAddLeft = new System.Windows.Forms.Label();
            this.lblSegAddLeftText = new System.Windows.Forms.Label();
            this.panel24 = new System.Windows.Forms.Panel();
            this.lblSegAddRight = new System.Windows.Forms.Label();
            this.lblSegAddRightText = new System.Windows.Forms.Label();
            this.panel25 = new System.Windows.Forms.Panel();
            this.lblSegMoveLeft = new System.Windows.Forms.Label();
            this.lblSegMoveLeftText = new System.Windows.Forms.Label();
            this.panel26 = new System.Windows.Forms.Panel();
            this.lblSegMoveRight = new System.Windows.Forms.Label();
            this.lblSegMoveRightText = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblSegEdit = new System.Windows.Forms.Label();
            this.lblSegEditText = new System.Windows.Forms.Label();
            this.panel29 = new System.Windows.Forms.Panel();
            this.lblSegDel = new System.Windows.Forms.Label();
            this.lblSegDelText = new System.Windows.Forms.Label();
            this.panel27 = new System.Windows.Forms.Panel();
            this.lblSegFind = new System.Windows.Forms.Label();
            this.lblSegFindText = new System.Windows.Forms.Label();
            this.panel28 = new System.Windows.Forms.Panel();
            this.lblSegFindDoc = new System.Windows.Forms.Label();
            this.lblSegFindDocText = new System.Windows.Forms.Label();
            this.panelFoldersUp = new System.Windows.Forms.Panel();
            this.panelFoldersMid1 = new System.Windows.Forms.Panel();
            this.panelRightFolders = new System.Windows.Forms.Panel();
            this.panelFoldersMid3 = new System.Windows.Forms.Panel();
            this.panelFoldersDown = new System.Windows.Forms.Panel();
            this.pbxFoldersPanel = new System.Windows.Forms.PictureBox();
            this.tlpFoldersMid3 = new System.Windows.Forms.TableLayoutPanel();
            this.panelFoldersIco = new System.Windows.Forms.Panel();
            this.lblFolderText = new System.Windows.Forms.Label();
            this.panelFolAdd = new System.Windows.Forms.Panel();
            this.lblFolAdd = new System.Windows.Forms.Label();
            this.lblFolAddText = new System.Windows.Forms.Label();
            this.panelFolEdit = new System.Windows.Forms.Panel();
            this.lblFolEdit = new System.Windows.Forms.Label();
            this.lblFolEditText = new System.Windows.Forms.Label();
            this.panelFolDel = new System.Windows.Forms.Panel();
            this.lblFolDel = new System.Windows.Forms.Label();
            this.lblFolDelText = new System.Windows.Forms.Label();
            this.panelFolSearch = new System.Windows.Forms.Panel();
            this.lblFolSearch = new System.Windows.Forms.Label();
            this.lblFolSearchText = new System.Windows.Forms.Label();
            this.panelFolExport = new System.Windows.Forms.Panel();
            this.lblFolExportText = new System.Windows.Forms.Label();
            this.panelContactsUp = new System.Windows.Forms.Panel();
            this.panelContactsMid1 = new System.Windows.Forms.Panel();
            this.panelRightContacts = new System.Windows.Forms.Panel();
            this.panelContactsMid3 = new System.Windows.Forms.Panel();
            this.panelContactsDown = new System.Windows.Forms.Panel();
            this.pbxContactsPanel = new System.Windows.Forms.PictureBox();
            this.tlpContactsMid3 = new System.Windows.Forms.TableLayoutPanel();
            this.panelContactsIco = new System.Windows.Forms.Panel();
            this.lblContactText = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.lblAddContactIco = new System.Windows.Forms.Label();
            this.lblAddContactTxt = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.lblEditContactIco = new System.Windows.Forms.Label();
            this.lblEditContactTxt = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.lblDelContactIco = new System.Windows.Forms.Label();
            this.lblDelContactTxt = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblFindContactIco = new System.Windows.Forms.Label();
            this.lblFindContactTxt = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.lblContactDocsIco = new System.Windows.Forms.Label();
            this.lblContactDocsTxt = new System.Windows.Forms.Label();
            this.panelImport = new System.Windows.Forms.Panel();
            this.lblImportContactIco = new System.Windows.Forms.Label();
            this.lblImportContactTxt = new System.Windows.Forms.Label();
            this.panelExport = new System.Windows.Forms.Panel();
            this.lblExportContactIco = new System.Windows.Forms.Label();
            this.lblExportContactTxt = new System.Windows.Forms.Label();
            this.panelFiltersUp = new System.Windows.Forms.Panel();
            this.panelAutoFiltersMid1 = new System.Windows.Forms.Panel();
            this.panelRightAutoFilters = new System.Windows.Forms.Panel();
            this.panelAutoFiltersMid3 = new System.Windows.Forms.Panel();
            this.panelAutoFiltersDown = new System.Windows.Forms.Panel();
            this.pbxRightAutoFilters = new System.Windows.Forms.PictureBox();
            this.tlpAutoFiltersMid3 = new System.Windows.Forms.TableLayoutPanel();
            this.panelAutoFiltersIco = new System.Windows.Forms.Panel();
            this.lblAutoFiltersTitle = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.lblAddFilterIco = new System.Windows.Forms.Label();
            this.lblAddFilter = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.lblRenameFilterIco = new System.Windows.Forms.Label();
            this.lblRenameFilter = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.lblDelFilterIco = new System.Windows.Forms.Label();
            this.lblDelFilter = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblFindFiltrIco = new System.Windows.Forms.Label();
            this.lblFindFilter = new System.Windows.Forms.Label();
            this.flpContacts = new System.Windows.Forms.FlowLayoutPanel();
            this.flpAutoFilters = new System.Windows.Forms.FlowLayoutPanel();
            this.panelContactDetails = new System.Windows.Forms.Panel();
            this.panelLogo = new System.Windows.Forms.Panel();
            this.lblLogo = new System.Windows.Forms.Label();
            this.lblCompanyTxt = new System.Windows.Forms.Label();
            this.lblNameTxt = new System.Windows.Forms.Label();
            this.lblSurnameTxt = new System.Windows.Forms.Label();
            this.lblEmailTxt = new System.Windows.Forms.Label();
            this.lblTelTxt = new System.Windows.Forms.Label();
            this.lblAddressTxt = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblSurname = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblTel1 = new System.Windows.Forms.Label();
            this.lblTel2 = new System.Windows.Forms.Label();
            this.lblStreet = new System.Windows.Forms.Label();
            this.lblCity = new System.Windows.Forms.Label();
            this.panelTutorial = new System.Windows.Forms.Panel();
            this.lblTutorial0 = new System.Windows.Forms.Label();
            this.lblTutorialWelcome = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblStep1Head = new System.Windows.Forms.Label();
            this.lblStep1Body = new System.Windows.Forms.Label();
            this.lblCreateArchiveMore = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep2Head = new System.Windows.Forms.Label();
            this.lblStep2Body = new System.Windows.Forms.Label();
            this.lblCreateUserGroupMore = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblStep3Head = new System.Windows.Forms.Label();
            this.lblStep3Body = new System.Windows.Forms.Label();
            this.lblCreateDocumentMore = new System.Windows.Forms.Label();
            this.lblStep4 = new System.Windows.Forms.Label();
            this.lblStep4Head = new System.Windows.Forms.Label();
            this.lblStep4Body = new System.Windows.Forms.Label();
            this.lblCreateShelfMore = new System.Windows.Forms.Label();
            this.lblStep5 = new System.Windows.Forms.Label();
            this.lblStep5Head = new System.Windows.Forms.Label();
            this.lblStep5Body = new System.Windows.Forms.Label();
            this.lblCreateBindersMore = new System.Windows.Forms.Label();
            this.lblStep2Parenthesis = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.cbxShowTutorial = new System.Windows.Forms.CheckBox();
            this.btnCloseTutorial = new System.Windows.Forms.Button();
            this.ilTreeImages = new System.Windows.Forms.ImageList(this.components);
            this.tooltipMainForm = new System.Windows.Forms.ToolTip(this.components);
            this.sfdSaveDatabase = new System.Windows.Forms.SaveFileDialog();
            this.ofdOpenDatabase = new System.Windows.Forms.OpenFileDialog();
            this.pdgPrintDetails = new System.Drawing.Printing.PrintDocument();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timerProgressBar = new System.Windows.Forms.Timer(this.components);
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.cmsTreeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuAddDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorFirst = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuAddFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuAddBinder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuAddContact = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuAddReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeleteReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorSecond = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuTypeManager = new System.Windows.Forms.ToolStripMenuItem();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.dnmTabControl.SuspendLayout();
            this.tabBinders.SuspendLayout();
            this.tabFolders.SuspendLayout();
            this.tabContacts.SuspendLayout();
            this.tabFilters.SuspendLayout();
            this.tabTutorial.SuspendLayout();
            this.panelRightBinders.SuspendLayout();
            this.tlpBindersMid3.SuspendLayout();
            this.panelRightFolders.SuspendLayout();
            this.tlpFoldersMid3.SuspendLayout();
            this.panelRightContacts.SuspendLayout();
            this.tlpContactsMid3.SuspendLayout();
            this.panelRightAutoFilters.SuspendLayout();
            this.tlpAutoFiltersMid3.SuspendLayout();
            this.panelContactDetails.SuspendLayout();
            this.panelTutorial.SuspendLayout();
            this.cmsTreeMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.panel3.Controls.Add(this.btAddDocument);
            this.panel3.Controls.Add(this.btFindDocument);
            this.panel3.Controls.Add(this.btFindBinder);
            this.panel3.Controls.Add(this.btFindFolder);
            this.panel3.Controls.Add(this.btTools);
            this.panel3.Controls.Add(this.btQuestion);
            this.panel3.Controls.Add(this.tableLayoutPanel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1016, 40);
            this.panel3.TabIndex = 0;
            // 
            // btAddDocument
            // 
            this.btAddDocument.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.btAddDocument.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAddDocument.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btAddDocument.ForeColor = System.Drawing.Color.White;
            this.btAddDocument.Location = new System.Drawing.Point(5, 5);
            this.btAddDocument.Name = "btAddDocument";
            this.btAddDocument.Size = new System.Drawing.Size(178, 30);
            this.btAddDocument.TabIndex = 0;
            this.btAddDocument.UseVisualStyleBackColor = false;
            this.btAddDocument.Click += new System.EventHandler(this.btAddDocument_Click);
            this.btAddDocument.MouseHover += new System.EventHandler(this.btAddDocument_MouseHover);
            this.btAddDocument.MouseLeave += new System.EventHandler(this.btAddDocument_MouseLeave);
            // 
            // btFindDocument
            // 
            this.btFindDocument.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.btFindDocument.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFindDocument.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btFindDocument.ForeColor = System.Drawing.Color.White;
            this.btFindDocument.Location = new System.Drawing.Point(188, 5);
            this.btFindDocument.Name = "btFindDocument";
            this.btFindDocument.Size = new System.Drawing.Size(150, 30);
            this.btFindDocument.TabIndex = 1;
            this.btFindDocument.UseVisualStyleBackColor = false;
            this.btFindDocument.Click += new System.EventHandler(this.btFindDocument_Click);
            this.btFindDocument.MouseHover += new System.EventHandler(this.btFindDocument_MouseHover);
            this.btFindDocument.MouseLeave += new System.EventHandler(this.btFindDocument_MouseLeave);
            // 
            // btFindBinder
            // 
            this.btFindBinder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.btFindBinder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFindBinder.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btFindBinder.ForeColor = System.Drawing.Color.White;
            this.btFindBinder.Location = new System.Drawing.Point(343, 5);
            this.btFindBinder.Name = "btFindBinder";
            this.btFindBinder.Size = new System.Drawing.Size(162, 30);
            this.btFindBinder.TabIndex = 2;
            this.btFindBinder.UseVisualStyleBackColor = false;
            this.btFindBinder.Click += new System.EventHandler(this.btFindBinder_Click);
            this.btFindBinder.MouseHover += new System.EventHandler(this.btFindBinder_MouseHover);
            this.btFindBinder.MouseLeave += new System.EventHandler(this.btFindBinder_MouseLeave);
            // 
            // btFindFolder
            // 
            this.btFindFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.btFindFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFindFolder.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btFindFolder.ForeColor = System.Drawing.Color.White;
            this.btFindFolder.Location = new System.Drawing.Point(510, 5);
            this.btFindFolder.Name = "btFindFolder";
            this.btFindFolder.Size = new System.Drawing.Size(126, 30);
            this.btFindFolder.TabIndex = 3;
            this.btFindFolder.UseVisualStyleBackColor = false;
            this.btFindFolder.Click += new System.EventHandler(this.btFindFolder_Click);
            this.btFindFolder.MouseHover += new System.EventHandler(this.btFindFolder_MouseHover);
            this.btFindFolder.MouseLeave += new System.EventHandler(this.btFindFolder_MouseLeave);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tableLayoutPanel1.Controls.Add(this.panelBindersTop, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelFoldersTop, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelContactsTop, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelFiltersTop, 3, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(641, 5);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(300, 30);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // panelBindersTop
            // 
            this.panelBindersTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(78)))), ((int)(((byte)(117)))));
            this.panelBindersTop.Controls.Add(this.lblBindersTop);
            this.panelBindersTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBindersTop.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.panelBindersTop.Name = "panelBindersTop";
            // 
            // lblBindersTop
            // 
            this.lblBindersTop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBindersTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBindersTop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblBindersTop.ForeColor = System.Drawing.Color.White;
            this.lblBindersTop.Name = "lblBindersTop";
            this.lblBindersTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBindersTop.Click += new System.EventHandler(this.lblBindersTop_Click);
            // 
            // panelFoldersTop
            // 
            this.panelFoldersTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(78)))), ((int)(((byte)(117)))));
            this.panelFoldersTop.Controls.Add(this.lblFoldersTop);
            this.panelFoldersTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFoldersTop.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.panelFoldersTop.Name = "panelFoldersTop";
            // 
            // lblFoldersTop
            // 
            this.lblFoldersTop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFoldersTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFoldersTop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblFoldersTop.ForeColor = System.Drawing.Color.White;
            this.lblFoldersTop.Name = "lblFoldersTop";
            this.lblFoldersTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFoldersTop.Click += new System.EventHandler(this.lblFoldersTop_Click);
            // 
            // panelContactsTop
            // 
            this.panelContactsTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(78)))), ((int)(((byte)(117)))));
            this.panelContactsTop.Controls.Add(this.lblContactsTop);
            this.panelContactsTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContactsTop.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.panelContactsTop.Name = "panelContactsTop";
            // 
            // lblContactsTop
            // 
            this.lblContactsTop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblContactsTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContactsTop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblContactsTop.ForeColor = System.Drawing.Color.White;
            this.lblContactsTop.Name = "lblContactsTop";
            this.lblContactsTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblContactsTop.Click += new System.EventHandler(this.lblContactsTop_Click);
            // 
            // panelFiltersTop
            // 
            this.panelFiltersTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(78)))), ((int)(((byte)(117)))));
            this.panelFiltersTop.Controls.Add(this.lblFiltersTop);
            this.panelFiltersTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFiltersTop.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.panelFiltersTop.Name = "panelFiltersTop";
            // 
            // lblFiltersTop
            // 
            this.lblFiltersTop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFiltersTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFiltersTop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblFiltersTop.ForeColor = System.Drawing.Color.White;
            this.lblFiltersTop.Name = "lblFiltersTop";
            this.lblFiltersTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFiltersTop.Click += new System.EventHandler(this.lblAutoFiltersTop_Click);
            // 
            // btTools
            // 
            this.btTools.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btTools.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.btTools.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btTools.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btTools.ForeColor = System.Drawing.Color.White;
            this.btTools.Location = new System.Drawing.Point(946, 5);
            this.btTools.Name = "btTools";
            this.btTools.Size = new System.Drawing.Size(30, 30);
            this.btTools.TabIndex = 5;
            this.btTools.UseVisualStyleBackColor = false;
            this.btTools.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btTools_MouseClick);
            this.btTools.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btTools_KeyDown);
            // 
            // btQuestion
            // 
            this.btQuestion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btQuestion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.btQuestion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btQuestion.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btQuestion.ForeColor = System.Drawing.Color.White;
            this.btQuestion.Location = new System.Drawing.Point(981, 5);
            this.btQuestion.Name = "btQuestion";
            this.btQuestion.Size = new System.Drawing.Size(30, 30);
            this.btQuestion.TabIndex = 6;
            this.btQuestion.UseVisualStyleBackColor = false;
            this.btQuestion.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btQuestion_MouseClick);
            this.btQuestion.Text = "?";
            this.btTools.Text = "\u2261";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 40);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.dnmTabControl);
            this.splitContainer2.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.splitContainer2.Panel2.Controls.Add(this.flpBottomPanel);
            this.splitContainer2.Panel2.Controls.Add(this.tableLayoutPanel4);
            this.splitContainer2.Panel2.Controls.Add(this.pbStatus1);
            this.splitContainer2.Panel2MinSize = 20;
            this.splitContainer2.Size = new System.Drawing.Size(1016, 700);
            this.splitContainer2.SplitterDistance = 665;
            this.splitContainer2.SplitterWidth = 2;
            this.splitContainer2.TabIndex = 1;
            // 
            // dnmTabControl
            // 
            this.dnmTabControl.Appearance = Crownwood.DotNetMagic.Controls.VisualAppearance.MultiDocument;
            this.dnmTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dnmTabControl.Location = new System.Drawing.Point(0, 0);
            this.dnmTabControl.Name = "dnmTabControl";
            this.dnmTabControl.ShowClose = true;
            this.dnmTabControl.Size = new System.Drawing.Size(1016, 665);
            this.dnmTabControl.TabIndex = 0;
            this.dnmTabControl.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.tabBinders,
            this.tabFolders,
            this.tabContacts,
            this.tabFilters,
            this.tabTutorial});
            this.dnmTabControl.Click += new System.EventHandler(this.dnmTabControl_Click);
            this.dnmTabControl.ClosePressed += new System.EventHandler(this.dnmTabControl_ClosePressed);
            this.dnmTabControl.DoubleClickTab += new Crownwood.DotNetMagic.Controls.DoubleClickTabHandler(this.dnmTabControl_DoubleClickTab);
            this.dnmTabControl.Resize += new System.EventHandler(this.dnmTabControl_Resize);
            // 
            // tabBinders
            // 
            this.tabBinders.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.tabBinders.Controls.Add(this.panelBindersUp);
            this.tabBinders.Controls.Add(this.panelBindersMid1);
            this.tabBinders.Controls.Add(this.panelRightBinders);
            this.tabBinders.Controls.Add(this.tlpBindersMid3);
            this.tabBinders.Location = new System.Drawing.Point(1, 24);
            this.tabBinders.Name = "tabBinders";
            this.tabBinders.Size = new System.Drawing.Size(1014, 640);
            this.tabBinders.TabIndex = 0;
            this.tabBinders.Title = "Binders";
            this.tabBinders.Click += new System.EventHandler(this.tabBinders_Click);
            this.tabBinders.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.tabBinders_MouseWheel);
            // 
            // tabFolders
            // 
            this.tabFolders.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.tabFolders.Controls.Add(this.panelFoldersUp);
            this.tabFolders.Controls.Add(this.panelFoldersMid1);
            this.tabFolders.Controls.Add(this.panelRightFolders);
            this.tabFolders.Controls.Add(this.tlpFoldersMid3);
            this.tabFolders.Location = new System.Drawing.Point(1, 24);
            this.tabFolders.Name = "tabFolders";
            this.tabFolders.Size = new System.Drawing.Size(1014, 640);
            this.tabFolders.TabIndex = 1;
            this.tabFolders.Title = "Folders";
            // 
            // tabContacts
            // 
            this.tabContacts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.tabContacts.Controls.Add(this.panelContactsUp);
            this.tabContacts.Controls.Add(this.panelContactsMid1);
            this.tabContacts.Controls.Add(this.panelRightContacts);
            this.tabContacts.Controls.Add(this.tlpContactsMid3);
            this.tabContacts.Controls.Add(this.flpContacts);
            this.tabContacts.Controls.Add(this.panelContactDetails);
            this.tabContacts.Location = new System.Drawing.Point(1, 24);
            this.tabContacts.Name = "tabContacts";
            this.tabContacts.Size = new System.Drawing.Size(1014, 640);
            this.tabContacts.TabIndex = 2;
            this.tabContacts.Title = "Contacts";
            // 
            // tabFilters
            // 
            this.tabFilters.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.tabFilters.Controls.Add(this.panelFiltersUp);
            this.tabFilters.Controls.Add(this.panelAutoFiltersMid1);
            this.tabFilters.Controls.Add(this.panelRightAutoFilters);
            this.tabFilters.Controls.Add(this.tlpAutoFiltersMid3);
            this.tabFilters.Controls.Add(this.flpAutoFilters);
            this.tabFilters.Location = new System.Drawing.Point(1, 24);
            this.tabFilters.Name = "tabFilters";
            this.tabFilters.Size = new System.Drawing.Size(1014, 640);
            this.tabFilters.TabIndex = 3;
            this.tabFilters.Title = "Filters";
            // 
            // tabTutorial
            // 
            this.tabTutorial.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.tabTutorial.Controls.Add(this.panelTutorial);
            this.tabTutorial.Location = new System.Drawing.Point(1, 24);
            this.tabTutorial.Name = "tabTutorial";
            this.tabTutorial.Size = new System.Drawing.Size(1014, 640);
            this.tabTutorial.TabIndex = 4;
            this.tabTutorial.Title = "Tutorial";
            this.tabTutorial.Paint += new System.Windows.Forms.PaintEventHandler(this.tabTutorial_Paint);
            // 
            // panelBindersUp
            // 
            this.panelBindersUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBindersUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.panelBindersUp.BackgroundImage = global::Personal_Archive.Properties.Resources.panelDark_up;
            this.panelBindersUp.Location = new System.Drawing.Point(990, 0);
            this.panelBindersUp.Name = "panelBindersUp";
            this.panelBindersUp.Size = new System.Drawing.Size(24, 24);
            this.panelBindersUp.Click += new System.EventHandler(this.panelUp_Click);
            // 
            // panelBindersMid1
            // 
            this.panelBindersMid1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.panelBindersMid1.Location = new System.Drawing.Point(990, 24);
            this.panelBindersMid1.Name = "panelBindersMid1";
            this.panelBindersMid1.Size = new System.Drawing.Size(24, 100);
            this.panelBindersMid1.Click += new System.EventHandler(this.panelBindersMid1_Click);
            // 
            // panelRightBinders
            // 
            this.panelRightBinders.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.panelRightBinders.Controls.Add(this.pbxBindersPanel);
            this.panelRightBinders.Controls.Add(this.panelShelfIco);
            this.panelRightBinders.Controls.Add(this.lblShelfTitle);
            this.panelRightBinders.Controls.Add(this.panel36);
            this.panelRightBinders.Controls.Add(this.panel35);
            this.panelRightBinders.Controls.Add(this.panel34);
            this.panelRightBinders.Controls.Add(this.panel33);
            this.panelRightBinders.Controls.Add(this.panel4);
            this.panelRightBinders.Controls.Add(this.panel30);
            this.panelRightBinders.Controls.Add(this.panel32);
            this.panelRightBinders.Controls.Add(this.panel31);
            this.panelRightBinders.Controls.Add(this.panelBinderIco);
            this.panelRightBinders.Controls.Add(this.lblBinderTitle);
            this.panelRightBinders.Controls.Add(this.panel6);
            this.panelRightBinders.Controls.Add(this.panel23);
            this.panelRightBinders.Controls.Add(this.panel24);
            this.panelRightBinders.Controls.Add(this.panel25);
            this.panelRightBinders.Controls.Add(this.panel26);
            this.panelRightBinders.Controls.Add(this.panel5);
            this.panelRightBinders.Controls.Add(this.panel29);
            this.panelRightBinders.Controls.Add(this.panel27);
            this.panelRightBinders.Controls.Add(this.panel28);
            this.panelRightBinders.Location = new System.Drawing.Point(990, 124);
            this.panelRightBinders.Name = "panelRightBinders";
            this.panelRightBinders.Size = new System.Drawing.Size(24, 520);
            this.panelRightBinders.Click += new System.EventHandler(this.panelRightBinders_Click);
            this.panelRightBinders.Paint += new System.Windows.Forms.PaintEventHandler(this.panelRightBinders_Paint);
            // 
            // pbxBindersPanel
            // 
            this.pbxBindersPanel.BackgroundImage = global::Personal_Archive.Properties.Resources.panelMid2;
            this.pbxBindersPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxBindersPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbxBindersPanel.Name = "pbxBindersPanel";
            this.pbxBindersPanel.Size = new System.Drawing.Size(24, 520);
            this.pbxBindersPanel.TabStop = false;
            this.pbxBindersPanel.Click += new System.EventHandler(this.pbxBindersPanel_Click);
            // 
            // panelShelfIco
            // 
            this.panelShelfIco.Location = new System.Drawing.Point(30, 6);
            this.panelShelfIco.Name = "panelShelfIco";
            this.panelShelfIco.Size = new System.Drawing.Size(24, 24);
            this.panelShelfIco.Click += new System.EventHandler(this.panelShelfIco_Click);
            // 
            // lblShelfTitle
            // 
            this.lblShelfTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblShelfTitle.ForeColor = System.Drawing.Color.White;
            this.lblShelfTitle.Location = new System.Drawing.Point(58, 6);
            this.lblShelfTitle.Name = "lblShelfTitle";
            this.lblShelfTitle.Size = new System.Drawing.Size(130, 24);
            this.lblShelfTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShelfTitle.Click += new System.EventHandler(this.lblShelfTitle_Click);
            // 
            // panel36
            // 
            this.panel36.Controls.Add(this.lblShelfAddUpText);
            this.panel36.Controls.Add(this.lblShelfAddUp);
            this.panel36.Location = new System.Drawing.Point(30, 34);
            this.panel36.Name = "panel36";
            this.panel36.Size = new System.Drawing.Size(160, 22);
            // 
            // lblShelfAddUp
            // 
            this.lblShelfAddUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShelfAddUp.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblShelfAddUp.Name = "lblShelfAddUp";
            this.lblShelfAddUp.Size = new System.Drawing.Size(22, 22);
            this.lblShelfAddUp.Click += new System.EventHandler(this.lblShelfAddUpText_Click);
            this.lblShelfAddUp.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblShelfAddUp.MouseLeave += new System.EventHandler(this.lblShelfAddUp_MouseLeave);
            // 
            // lblShelfAddUpText
            // 
            this.lblShelfAddUpText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShelfAddUpText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShelfAddUpText.ForeColor = System.Drawing.Color.White;
            this.lblShelfAddUpText.Name = "lblShelfAddUpText";
            this.lblShelfAddUpText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShelfAddUpText.Click += new System.EventHandler(this.lblShelfAddUpText_Click);
            // 
            // panel35
            // 
            this.panel35.Controls.Add(this.lblShelfAddDownText);
            this.panel35.Controls.Add(this.lblShelfAddDown);
            this.panel35.Location = new System.Drawing.Point(30, 58);
            this.panel35.Name = "panel35";
            this.panel35.Size = new System.Drawing.Size(160, 22);
            // 
            // lblShelfAddDown
            // 
            this.lblShelfAddDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShelfAddDown.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblShelfAddDown.Name = "lblShelfAddDown";
            this.lblShelfAddDown.Size = new System.Drawing.Size(22, 22);
            this.lblShelfAddDown.Click += new System.EventHandler(this.lblShelfAddDownText_Click);
            this.lblShelfAddDown.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblShelfAddDown.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblShelfAddDownText
            // 
            this.lblShelfAddDownText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShelfAddDownText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShelfAddDownText.ForeColor = System.Drawing.Color.White;
            this.lblShelfAddDownText.Name = "lblShelfAddDownText";
            this.lblShelfAddDownText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShelfAddDownText.Click += new System.EventHandler(this.lblShelfAddDownText_Click);
            // 
            // panel34
            // 
            this.panel34.Controls.Add(this.lblShelfMoveUpText);
            this.panel34.Controls.Add(this.lblShelfMoveUp);
            this.panel34.Location = new System.Drawing.Point(30, 82);
            this.panel34.Name = "panel34";
            this.panel34.Size = new System.Drawing.Size(160, 22);
            // 
            // lblShelfMoveUp
            // 
            this.lblShelfMoveUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShelfMoveUp.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblShelfMoveUp.Name = "lblShelfMoveUp";
            this.lblShelfMoveUp.Size = new System.Drawing.Size(22, 22);
            this.lblShelfMoveUp.Click += new System.EventHandler(this.lblShelfMoveUpText_Click);
            this.lblShelfMoveUp.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblShelfMoveUp.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblShelfMoveUpText
            // 
            this.lblShelfMoveUpText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShelfMoveUpText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShelfMoveUpText.ForeColor = System.Drawing.Color.White;
            this.lblShelfMoveUpText.Name = "lblShelfMoveUpText";
            this.lblShelfMoveUpText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShelfMoveUpText.Click += new System.EventHandler(this.lblShelfMoveUpText_Click);
            // 
            // panel33
            // 
            this.panel33.Controls.Add(this.lblShelfMoveDownText);
            this.panel33.Controls.Add(this.lblShelfMoveDown);
            this.panel33.Location = new System.Drawing.Point(30, 106);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(160, 22);
            // 
            // lblShelfMoveDown
            // 
            this.lblShelfMoveDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShelfMoveDown.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblShelfMoveDown.Name = "lblShelfMoveDown";
            this.lblShelfMoveDown.Size = new System.Drawing.Size(22, 22);
            this.lblShelfMoveDown.Click += new System.EventHandler(this.lblShelfMoveDownText_Click);
            this.lblShelfMoveDown.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblShelfMoveDown.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblShelfMoveDownText
            // 
            this.lblShelfMoveDownText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShelfMoveDownText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShelfMoveDownText.ForeColor = System.Drawing.Color.White;
            this.lblShelfMoveDownText.Name = "lblShelfMoveDownText";
            this.lblShelfMoveDownText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShelfMoveDownText.Click += new System.EventHandler(this.lblShelfMoveDownText_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblShelfRenameText);
            this.panel4.Controls.Add(this.lblShelfRename);
            this.panel4.Location = new System.Drawing.Point(30, 130);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(160, 22);
            // 
            // lblShelfRename
            // 
            this.lblShelfRename.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShelfRename.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblShelfRename.Name = "lblShelfRename";
            this.lblShelfRename.Size = new System.Drawing.Size(22, 22);
            this.lblShelfRename.Click += new System.EventHandler(this.lblShelfRenameText_Click);
            this.lblShelfRename.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblShelfRename.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblShelfRenameText
            // 
            this.lblShelfRenameText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShelfRenameText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShelfRenameText.ForeColor = System.Drawing.Color.White;
            this.lblShelfRenameText.Name = "lblShelfRenameText";
            this.lblShelfRenameText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShelfRenameText.Click += new System.EventHandler(this.lblShelfRenameText_Click);
            // 
            // panel30
            // 
            this.panel30.Controls.Add(this.lblShelfDelText);
            this.panel30.Controls.Add(this.lblShelfDel);
            this.panel30.Location = new System.Drawing.Point(30, 154);
            this.panel30.Name = "panel30";
            this.panel30.Size = new System.Drawing.Size(160, 22);
            // 
            // lblShelfDel
            // 
            this.lblShelfDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShelfDel.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblShelfDel.Name = "lblShelfDel";
            this.lblShelfDel.Size = new System.Drawing.Size(22, 22);
            this.lblShelfDel.Click += new System.EventHandler(this.lblShelfDel_Click);
            this.lblShelfDel.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblShelfDel.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblShelfDelText
            // 
            this.lblShelfDelText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShelfDelText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShelfDelText.ForeColor = System.Drawing.Color.White;
            this.lblShelfDelText.Name = "lblShelfDelText";
            this.lblShelfDelText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShelfDelText.Click += new System.EventHandler(this.lblShelfDel_Click);
            // 
            // panel32
            // 
            this.panel32.Controls.Add(this.lblShelfFindText);
            this.panel32.Controls.Add(this.lblShelfFind);
            this.panel32.Location = new System.Drawing.Point(30, 178);
            this.panel32.Name = "panel32";
            this.panel32.Size = new System.Drawing.Size(160, 22);
            // 
            // lblShelfFind
            // 
            this.lblShelfFind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShelfFind.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblShelfFind.Name = "lblShelfFind";
            this.lblShelfFind.Size = new System.Drawing.Size(22, 22);
            this.lblShelfFind.Click += new System.EventHandler(this.lblShelfFindText_Click);
            this.lblShelfFind.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblShelfFind.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblShelfFindText
            // 
            this.lblShelfFindText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShelfFindText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShelfFindText.ForeColor = System.Drawing.Color.White;
            this.lblShelfFindText.Name = "lblShelfFindText";
            this.lblShelfFindText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShelfFindText.Click += new System.EventHandler(this.lblShelfFindText_Click);
            // 
            // panel31
            // 
            this.panel31.Controls.Add(this.lblShelfFindDocText);
            this.panel31.Controls.Add(this.lblShelfFindDoc);
            this.panel31.Location = new System.Drawing.Point(30, 202);
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(160, 22);
            // 
            // lblShelfFindDoc
            // 
            this.lblShelfFindDoc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShelfFindDoc.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblShelfFindDoc.Name = "lblShelfFindDoc";
            this.lblShelfFindDoc.Size = new System.Drawing.Size(22, 22);
            this.lblShelfFindDoc.Click += new System.EventHandler(this.lblShelfFindDocText_Click);
            this.lblShelfFindDoc.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblShelfFindDoc.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblShelfFindDocText
            // 
            this.lblShelfFindDocText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShelfFindDocText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShelfFindDocText.ForeColor = System.Drawing.Color.White;
            this.lblShelfFindDocText.Name = "lblShelfFindDocText";
            this.lblShelfFindDocText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShelfFindDocText.Click += new System.EventHandler(this.lblShelfFindDocText_Click);
            // 
            // panelBinderIco
            // 
            this.panelBinderIco.Location = new System.Drawing.Point(30, 234);
            this.panelBinderIco.Name = "panelBinderIco";
            this.panelBinderIco.Size = new System.Drawing.Size(24, 24);
            this.panelBinderIco.Click += new System.EventHandler(this.panelBinderIco_Click);
            // 
            // lblBinderTitle
            // 
            this.lblBinderTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblBinderTitle.ForeColor = System.Drawing.Color.White;
            this.lblBinderTitle.Location = new System.Drawing.Point(58, 234);
            this.lblBinderTitle.Name = "lblBinderTitle";
            this.lblBinderTitle.Size = new System.Drawing.Size(130, 24);
            this.lblBinderTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBinderTitle.Click += new System.EventHandler(this.lblBinderTitle_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblTabAddText);
            this.panel6.Controls.Add(this.lblTabAdd);
            this.panel6.Location = new System.Drawing.Point(30, 262);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(160, 22);
            // 
            // lblTabAdd
            // 
            this.lblTabAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTabAdd.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTabAdd.Name = "lblTabAdd";
            this.lblTabAdd.Size = new System.Drawing.Size(22, 22);
            this.lblTabAdd.Click += new System.EventHandler(this.lblTabAddText_Click);
            this.lblTabAdd.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblTabAdd.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblTabAddText
            // 
            this.lblTabAddText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTabAddText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTabAddText.ForeColor = System.Drawing.Color.White;
            this.lblTabAddText.Name = "lblTabAddText";
            this.lblTabAddText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTabAddText.Click += new System.EventHandler(this.lblTabAddText_Click);
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.lblSegAddLeftText);
            this.panel23.Controls.Add(this.lblSegAddLeft);
            this.panel23.Location = new System.Drawing.Point(30, 286);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(160, 22);
            // 
            // lblSegAddLeft
            // 
            this.lblSegAddLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSegAddLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSegAddLeft.Name = "lblSegAddLeft";
            this.lblSegAddLeft.Size = new System.Drawing.Size(22, 22);
            this.lblSegAddLeft.Click += new System.EventHandler(this.lblSegAddLeftText_Click);
            this.lblSegAddLeft.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblSegAddLeft.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblSegAddLeftText
            // 
            this.lblSegAddLeftText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSegAddLeftText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSegAddLeftText.ForeColor = System.Drawing.Color.White;
            this.lblSegAddLeftText.Name = "lblSegAddLeftText";
            this.lblSegAddLeftText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSegAddLeftText.Click += new System.EventHandler(this.lblSegAddLeftText_Click);
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.lblSegAddRightText);
            this.panel24.Controls.Add(this.lblSegAddRight);
            this.panel24.Location = new System.Drawing.Point(30, 310);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(160, 22);
            // 
            // lblSegAddRight
            // 
            this.lblSegAddRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSegAddRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSegAddRight.Name = "lblSegAddRight";
            this.lblSegAddRight.Size = new System.Drawing.Size(22, 22);
            this.lblSegAddRight.Click += new System.EventHandler(this.lblSegAddRightText_Click);
            this.lblSegAddRight.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblSegAddRight.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblSegAddRightText
            // 
            this.lblSegAddRightText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSegAddRightText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSegAddRightText.ForeColor = System.Drawing.Color.White;
            this.lblSegAddRightText.Name = "lblSegAddRightText";
            this.lblSegAddRightText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSegAddRightText.Click += new System.EventHandler(this.lblSegAddRightText_Click);
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.lblSegMoveLeftText);
            this.panel25.Controls.Add(this.lblSegMoveLeft);
            this.panel25.Location = new System.Drawing.Point(30, 334);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(160, 22);
            // 
            // lblSegMoveLeft
            // 
            this.lblSegMoveLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSegMoveLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSegMoveLeft.Name = "lblSegMoveLeft";
            this.lblSegMoveLeft.Size = new System.Drawing.Size(22, 22);
            this.lblSegMoveLeft.Click += new System.EventHandler(this.lblSegMoveLeftText_Click);
            this.lblSegMoveLeft.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblSegMoveLeft.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblSegMoveLeftText
            // 
            this.lblSegMoveLeftText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSegMoveLeftText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSegMoveLeftText.ForeColor = System.Drawing.Color.White;
            this.lblSegMoveLeftText.Name = "lblSegMoveLeftText";
            this.lblSegMoveLeftText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSegMoveLeftText.Click += new System.EventHandler(this.lblSegMoveLeftText_Click);
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.lblSegMoveRightText);
            this.panel26.Controls.Add(this.lblSegMoveRight);
            this.panel26.Location = new System.Drawing.Point(30, 358);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(160, 22);
            // 
            // lblSegMoveRight
            // 
            this.lblSegMoveRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSegMoveRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSegMoveRight.Name = "lblSegMoveRight";
            this.lblSegMoveRight.Size = new System.Drawing.Size(22, 22);
            this.lblSegMoveRight.Click += new System.EventHandler(this.lblSegMoveRightText_Click);
            this.lblSegMoveRight.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblSegMoveRight.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblSegMoveRightText
            // 
            this.lblSegMoveRightText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSegMoveRightText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSegMoveRightText.ForeColor = System.Drawing.Color.White;
            this.lblSegMoveRightText.Name = "lblSegMoveRightText";
            this.lblSegMoveRightText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSegMoveRightText.Click += new System.EventHandler(this.lblSegMoveRightText_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblSegEditText);
            this.panel5.Controls.Add(this.lblSegEdit);
            this.panel5.Location = new System.Drawing.Point(30, 382);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(160, 22);
            // 
            // lblSegEdit
            // 
            this.lblSegEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSegEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSegEdit.Name = "lblSegEdit";
            this.lblSegEdit.Size = new System.Drawing.Size(22, 22);
            this.lblSegEdit.Click += new System.EventHandler(this.lblSegEditText_Click);
            this.lblSegEdit.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblSegEdit.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblSegEditText
            // 
            this.lblSegEditText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSegEditText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSegEditText.ForeColor = System.Drawing.Color.White;
            this.lblSegEditText.Name = "lblSegEditText";
            this.lblSegEditText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSegEditText.Click += new System.EventHandler(this.lblSegEditText_Click);
            // 
            // panel29
            // 
            this.panel29.Controls.Add(this.lblSegDelText);
            this.panel29.Controls.Add(this.lblSegDel);
            this.panel29.Location = new System.Drawing.Point(30, 406);
            this.panel29.Name = "panel29";
            this.panel29.Size = new System.Drawing.Size(160, 22);
            // 
            // lblSegDel
            // 
            this.lblSegDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSegDel.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSegDel.Name = "lblSegDel";
            this.lblSegDel.Size = new System.Drawing.Size(22, 22);
            this.lblSegDel.Click += new System.EventHandler(this.lblSegDelText_Click);
            this.lblSegDel.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblSegDel.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblSegDelText
            // 
            this.lblSegDelText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSegDelText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSegDelText.ForeColor = System.Drawing.Color.White;
            this.lblSegDelText.Name = "lblSegDelText";
            this.lblSegDelText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSegDelText.Click += new System.EventHandler(this.lblSegDelText_Click);
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.lblSegFindText);
            this.panel27.Controls.Add(this.lblSegFind);
            this.panel27.Location = new System.Drawing.Point(30, 430);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(160, 22);
            // 
            // lblSegFind
            // 
            this.lblSegFind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSegFind.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSegFind.Name = "lblSegFind";
            this.lblSegFind.Size = new System.Drawing.Size(22, 22);
            this.lblSegFind.Click += new System.EventHandler(this.lblSegFindText_Click);
            this.lblSegFind.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblSegFind.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblSegFindText
            // 
            this.lblSegFindText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSegFindText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSegFindText.ForeColor = System.Drawing.Color.White;
            this.lblSegFindText.Name = "lblSegFindText";
            this.lblSegFindText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSegFindText.Click += new System.EventHandler(this.lblSegFindText_Click);
            // 
            // panel28
            // 
            this.panel28.Controls.Add(this.lblSegFindDocText);
            this.panel28.Controls.Add(this.lblSegFindDoc);
            this.panel28.Location = new System.Drawing.Point(30, 454);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(160, 22);
            // 
            // lblSegFindDoc
            // 
            this.lblSegFindDoc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSegFindDoc.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSegFindDoc.Name = "lblSegFindDoc";
            this.lblSegFindDoc.Size = new System.Drawing.Size(22, 22);
            this.lblSegFindDoc.Click += new System.EventHandler(this.lblSegFindDocText_Click);
            this.lblSegFindDoc.MouseHover += new System.EventHandler(this.lblSegFindDoc_MouseHover);
            this.lblSegFindDoc.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblSegFindDocText
            // 
            this.lblSegFindDocText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSegFindDocText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSegFindDocText.ForeColor = System.Drawing.Color.White;
            this.lblSegFindDocText.Name = "lblSegFindDocText";
            this.lblSegFindDocText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSegFindDocText.Click += new System.EventHandler(this.lblSegFindDocText_Click);
            // 
            // tlpBindersMid3
            // 
            this.tlpBindersMid3.ColumnCount = 1;
            this.tlpBindersMid3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBindersMid3.Controls.Add(this.panelBindersMid3, 0, 0);
            this.tlpBindersMid3.Controls.Add(this.panelBindersDown, 0, 1);
            this.tlpBindersMid3.Location = new System.Drawing.Point(990, 644);
            this.tlpBindersMid3.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBindersMid3.Name = "tlpBindersMid3";
            this.tlpBindersMid3.RowCount = 2;
            this.tlpBindersMid3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBindersMid3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpBindersMid3.Size = new System.Drawing.Size(24, 100);
            // 
            // panelBindersMid3
            // 
            this.panelBindersMid3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.panelBindersMid3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBindersMid3.Margin = new System.Windows.Forms.Padding(0);
            this.panelBindersMid3.Name = "panelBindersMid3";
            this.panelBindersMid3.Click += new System.EventHandler(this.panelBindersMid3_Click);
            // 
            // panelBindersDown
            // 
            this.panelBindersDown.BackgroundImage = global::Personal_Archive.Properties.Resources.panelDark_down;
            this.panelBindersDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBindersDown.Margin = new System.Windows.Forms.Padding(0);
            this.panelBindersDown.Name = "panelBindersDown";
            this.panelBindersDown.Click += new System.EventHandler(this.panelBindersDown_Click);
            // 
            // panelFoldersUp
            // 
            this.panelFoldersUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFoldersUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.panelFoldersUp.BackgroundImage = global::Personal_Archive.Properties.Resources.panelDark_up;
            this.panelFoldersUp.Location = new System.Drawing.Point(990, 0);
            this.panelFoldersUp.Name = "panelFoldersUp";
            this.panelFoldersUp.Size = new System.Drawing.Size(24, 24);
            this.panelFoldersUp.Click += new System.EventHandler(this.panelFoldersUp_Click);
            // 
            // panelFoldersMid1
            // 
            this.panelFoldersMid1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.panelFoldersMid1.Location = new System.Drawing.Point(990, 24);
            this.panelFoldersMid1.Name = "panelFoldersMid1";
            this.panelFoldersMid1.Size = new System.Drawing.Size(24, 100);
            this.panelFoldersMid1.Click += new System.EventHandler(this.panelFoldersMid1_Click);
            // 
            // panelRightFolders
            // 
            this.panelRightFolders.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.panelRightFolders.Controls.Add(this.pbxFoldersPanel);
            this.panelRightFolders.Controls.Add(this.panelFoldersIco);
            this.panelRightFolders.Controls.Add(this.lblFolderText);
            this.panelRightFolders.Controls.Add(this.panelFolAdd);
            this.panelRightFolders.Controls.Add(this.panelFolEdit);
            this.panelRightFolders.Controls.Add(this.panelFolDel);
            this.panelRightFolders.Controls.Add(this.panelFolSearch);
            this.panelRightFolders.Controls.Add(this.panelFolExport);
            this.panelRightFolders.Location = new System.Drawing.Point(990, 124);
            this.panelRightFolders.Name = "panelRightFolders";
            this.panelRightFolders.Size = new System.Drawing.Size(24, 232);
            this.panelRightFolders.Click += new System.EventHandler(this.panelRightFolders_Click);
            this.panelRightFolders.Paint += new System.Windows.Forms.PaintEventHandler(this.panelRightFolders_Paint);
            // 
            // pbxFoldersPanel
            // 
            this.pbxFoldersPanel.BackgroundImage = global::Personal_Archive.Properties.Resources.panel232Mid2;
            this.pbxFoldersPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxFoldersPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbxFoldersPanel.Name = "pbxFoldersPanel";
            this.pbxFoldersPanel.Size = new System.Drawing.Size(24, 232);
            this.pbxFoldersPanel.TabStop = false;
            this.pbxFoldersPanel.Click += new System.EventHandler(this.pbxFoldersPanel_Click);
            // 
            // panelFoldersIco
            // 
            this.panelFoldersIco.Location = new System.Drawing.Point(30, 6);
            this.panelFoldersIco.Name = "panelFoldersIco";
            this.panelFoldersIco.Size = new System.Drawing.Size(24, 24);
            this.panelFoldersIco.Click += new System.EventHandler(this.panelFoldersIco_Click);
            // 
            // lblFolderText
            // 
            this.lblFolderText.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblFolderText.ForeColor = System.Drawing.Color.White;
            this.lblFolderText.Location = new System.Drawing.Point(58, 6);
            this.lblFolderText.Name = "lblFolderText";
            this.lblFolderText.Size = new System.Drawing.Size(130, 24);
            this.lblFolderText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFolderText.Click += new System.EventHandler(this.lblFolderText_Click);
            // 
            // panelFolAdd
            // 
            this.panelFolAdd.Controls.Add(this.lblFolAddText);
            this.panelFolAdd.Controls.Add(this.lblFolAdd);
            this.panelFolAdd.Location = new System.Drawing.Point(30, 34);
            this.panelFolAdd.Name = "panelFolAdd";
            this.panelFolAdd.Size = new System.Drawing.Size(160, 22);
            // 
            // lblFolAdd
            // 
            this.lblFolAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFolAdd.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFolAdd.Name = "lblFolAdd";
            this.lblFolAdd.Size = new System.Drawing.Size(22, 22);
            this.lblFolAdd.Click += new System.EventHandler(this.lblFolAddText_Click);
            this.lblFolAdd.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblFolAdd.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblFolAddText
            // 
            this.lblFolAddText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFolAddText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFolAddText.ForeColor = System.Drawing.Color.White;
            this.lblFolAddText.Name = "lblFolAddText";
            this.lblFolAddText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFolAddText.Click += new System.EventHandler(this.lblFolAddText_Click);
            // 
            // panelFolEdit
            // 
            this.panelFolEdit.Controls.Add(this.lblFolEditText);
            this.panelFolEdit.Controls.Add(this.lblFolEdit);
            this.panelFolEdit.Location = new System.Drawing.Point(30, 58);
            this.panelFolEdit.Name = "panelFolEdit";
            this.panelFolEdit.Size = new System.Drawing.Size(160, 22);
            // 
            // lblFolEdit
            // 
            this.lblFolEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFolEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFolEdit.Name = "lblFolEdit";
            this.lblFolEdit.Size = new System.Drawing.Size(22, 22);
            this.lblFolEdit.Click += new System.EventHandler(this.lblFolEditText_Click);
            this.lblFolEdit.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblFolEdit.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblFolEditText
            // 
            this.lblFolEditText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFolEditText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFolEditText.ForeColor = System.Drawing.Color.White;
            this.lblFolEditText.Name = "lblFolEditText";
            this.lblFolEditText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFolEditText.Click += new System.EventHandler(this.lblFolEditText_Click);
            // 
            // panelFolDel
            // 
            this.panelFolDel.Controls.Add(this.lblFolDelText);
            this.panelFolDel.Controls.Add(this.lblFolDel);
            this.panelFolDel.Location = new System.Drawing.Point(30, 82);
            this.panelFolDel.Name = "panelFolDel";
            this.panelFolDel.Size = new System.Drawing.Size(160, 22);
            // 
            // lblFolDel
            // 
            this.lblFolDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFolDel.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFolDel.Name = "lblFolDel";
            this.lblFolDel.Size = new System.Drawing.Size(22, 22);
            this.lblFolDel.Click += new System.EventHandler(this.lblFolDelText_Click);
            this.lblFolDel.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblFolDel.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblFolDelText
            // 
            this.lblFolDelText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFolDelText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFolDelText.ForeColor = System.Drawing.Color.White;
            this.lblFolDelText.Name = "lblFolDelText";
            this.lblFolDelText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFolDelText.Click += new System.EventHandler(this.lblFolDelText_Click);
            // 
            // panelFolSearch
            // 
            this.panelFolSearch.Controls.Add(this.lblFolSearchText);
            this.panelFolSearch.Controls.Add(this.lblFolSearch);
            this.panelFolSearch.Location = new System.Drawing.Point(30, 106);
            this.panelFolSearch.Name = "panelFolSearch";
            this.panelFolSearch.Size = new System.Drawing.Size(160, 22);
            // 
            // lblFolSearch
            // 
            this.lblFolSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFolSearch.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFolSearch.Name = "lblFolSearch";
            this.lblFolSearch.Size = new System.Drawing.Size(22, 22);
            this.lblFolSearch.Click += new System.EventHandler(this.lblFolSearchText_Click);
            this.lblFolSearch.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblFolSearch.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblFolSearchText
            // 
            this.lblFolSearchText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFolSearchText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFolSearchText.ForeColor = System.Drawing.Color.White;
            this.lblFolSearchText.Name = "lblFolSearchText";
            this.lblFolSearchText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFolSearchText.Click += new System.EventHandler(this.lblFolSearchText_Click);
            // 
            // panelFolExport
            // 
            this.panelFolExport.Controls.Add(this.lblFolExportText);
            this.panelFolExport.Location = new System.Drawing.Point(30, 130);
            this.panelFolExport.Name = "panelFolExport";
            this.panelFolExport.Size = new System.Drawing.Size(160, 22);
            // 
            // lblFolExportText
            // 
            this.lblFolExportText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFolExportText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFolExportText.ForeColor = System.Drawing.Color.White;
            this.lblFolExportText.Name = "lblFolExportText";
            this.lblFolExportText.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.lblFolExportText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFolExportText.Click += new System.EventHandler(this.lblFolExportText_Click);
            // 
            // tlpFoldersMid3
            // 
            this.tlpFoldersMid3.ColumnCount = 1;
            this.tlpFoldersMid3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFoldersMid3.Controls.Add(this.panelFoldersMid3, 0, 0);
            this.tlpFoldersMid3.Controls.Add(this.panelFoldersDown, 0, 1);
            this.tlpFoldersMid3.Location = new System.Drawing.Point(990, 356);
            this.tlpFoldersMid3.Margin = new System.Windows.Forms.Padding(0);
            this.tlpFoldersMid3.Name = "tlpFoldersMid3";
            this.tlpFoldersMid3.RowCount = 2;
            this.tlpFoldersMid3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFoldersMid3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpFoldersMid3.Size = new System.Drawing.Size(24, 100);
            // 
            // panelFoldersMid3
            // 
            this.panelFoldersMid3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.panelFoldersMid3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFoldersMid3.Margin = new System.Windows.Forms.Padding(0);
            this.panelFoldersMid3.Name = "panelFoldersMid3";
            this.panelFoldersMid3.Click += new System.EventHandler(this.panelFoldersMid3_Click);
            // 
            // panelFoldersDown
            // 
            this.panelFoldersDown.BackgroundImage = global::Personal_Archive.Properties.Resources.panelDark_down;
            this.panelFoldersDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFoldersDown.Margin = new System.Windows.Forms.Padding(0);
            this.panelFoldersDown.Name = "panelFoldersDown";
            this.panelFoldersDown.Click += new System.EventHandler(this.panelFoldersDown_Click);
            // 
            // panelContactsUp
            // 
            this.panelContactsUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelContactsUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.panelContactsUp.BackgroundImage = global::Personal_Archive.Properties.Resources.panelDark_up;
            this.panelContactsUp.Location = new System.Drawing.Point(990, 0);
            this.panelContactsUp.Name = "panelContactsUp";
            this.panelContactsUp.Size = new System.Drawing.Size(24, 24);
            this.panelContactsUp.Click += new System.EventHandler(this.panelContactsUp_Click);
            // 
            // panelContactsMid1
            // 
            this.panelContactsMid1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.panelContactsMid1.Location = new System.Drawing.Point(990, 24);
            this.panelContactsMid1.Name = "panelContactsMid1";
            this.panelContactsMid1.Size = new System.Drawing.Size(24, 100);
            // 
            // panelRightContacts
            // 
            this.panelRightContacts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.panelRightContacts.Controls.Add(this.pbxContactsPanel);
            this.panelRightContacts.Controls.Add(this.panelContactsIco);
            this.panelRightContacts.Controls.Add(this.lblContactText);
            this.panelRightContacts.Controls.Add(this.panel10);
            this.panelRightContacts.Controls.Add(this.panel9);
            this.panelRightContacts.Controls.Add(this.panel12);
            this.panelRightContacts.Controls.Add(this.panel7);
            this.panelRightContacts.Controls.Add(this.panel11);
            this.panelRightContacts.Controls.Add(this.panelImport);
            this.panelRightContacts.Controls.Add(this.panelExport);
            this.panelRightContacts.Location = new System.Drawing.Point(990, 124);
            this.panelRightContacts.Name = "panelRightContacts";
            this.panelRightContacts.Size = new System.Drawing.Size(24, 264);
            // 
            // pbxContactsPanel
            // 
            this.pbxContactsPanel.BackgroundImage = global::Personal_Archive.Properties.Resources.panel264Mid2;
            this.pbxContactsPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxContactsPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbxContactsPanel.Name = "pbxContactsPanel";
            this.pbxContactsPanel.Size = new System.Drawing.Size(24, 264);
            this.pbxContactsPanel.TabStop = false;
            this.pbxContactsPanel.Click += new System.EventHandler(this.pbxContactsPanel_Click);
            // 
            // panelContactsIco
            // 
            this.panelContactsIco.Location = new System.Drawing.Point(30, 6);
            this.panelContactsIco.Name = "panelContactsIco";
            this.panelContactsIco.Size = new System.Drawing.Size(24, 24);
            // 
            // lblContactText
            // 
            this.lblContactText.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblContactText.ForeColor = System.Drawing.Color.White;
            this.lblContactText.Location = new System.Drawing.Point(58, 6);
            this.lblContactText.Name = "lblContactText";
            this.lblContactText.Size = new System.Drawing.Size(130, 24);
            this.lblContactText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.lblAddContactTxt);
            this.panel10.Controls.Add(this.lblAddContactIco);
            this.panel10.Location = new System.Drawing.Point(30, 34);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(160, 22);
            // 
            // lblAddContactIco
            // 
            this.lblAddContactIco.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddContactIco.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAddContactIco.Name = "lblAddContactIco";
            this.lblAddContactIco.Size = new System.Drawing.Size(22, 22);
            this.lblAddContactIco.Click += new System.EventHandler(this.lblAddContactTxt_Click);
            this.lblAddContactIco.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblAddContactIco.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblAddContactTxt
            // 
            this.lblAddContactTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddContactTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAddContactTxt.ForeColor = System.Drawing.Color.White;
            this.lblAddContactTxt.Name = "lblAddContactTxt";
            this.lblAddContactTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddContactTxt.Click += new System.EventHandler(this.lblAddContactTxt_Click);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.lblEditContactTxt);
            this.panel9.Controls.Add(this.lblEditContactIco);
            this.panel9.Location = new System.Drawing.Point(30, 58);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(160, 22);
            // 
            // lblEditContactIco
            // 
            this.lblEditContactIco.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEditContactIco.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblEditContactIco.Name = "lblEditContactIco";
            this.lblEditContactIco.Size = new System.Drawing.Size(22, 22);
            this.lblEditContactIco.Click += new System.EventHandler(this.lblEditContactTxt_Click);
            this.lblEditContactIco.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblEditContactIco.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblEditContactTxt
            // 
            this.lblEditContactTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEditContactTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEditContactTxt.ForeColor = System.Drawing.Color.White;
            this.lblEditContactTxt.Name = "lblEditContactTxt";
            this.lblEditContactTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEditContactTxt.Click += new System.EventHandler(this.lblEditContactTxt_Click);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.lblDelContactTxt);
            this.panel12.Controls.Add(this.lblDelContactIco);
            this.panel12.Location = new System.Drawing.Point(30, 82);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(160, 22);
            // 
            // lblDelContactIco
            // 
            this.lblDelContactIco.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelContactIco.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDelContactIco.Name = "lblDelContactIco";
            this.lblDelContactIco.Size = new System.Drawing.Size(22, 22);
            this.lblDelContactIco.Click += new System.EventHandler(this.lblDelContactTxt_Click);
            this.lblDelContactIco.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblDelContactIco.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblDelContactTxt
            // 
            this.lblDelContactTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelContactTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDelContactTxt.ForeColor = System.Drawing.Color.White;
            this.lblDelContactTxt.Name = "lblDelContactTxt";
            this.lblDelContactTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDelContactTxt.Click += new System.EventHandler(this.lblDelContactTxt_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lblFindContactTxt);
            this.panel7.Controls.Add(this.lblFindContactIco);
            this.panel7.Location = new System.Drawing.Point(30, 106);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(160, 22);
            // 
            // lblFindContactIco
            // 
            this.lblFindContactIco.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFindContactIco.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFindContactIco.Name = "lblFindContactIco";
            this.lblFindContactIco.Size = new System.Drawing.Size(22, 22);
            this.lblFindContactIco.Click += new System.EventHandler(this.lblFindContactTxt_Click);
            this.lblFindContactIco.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblFindContactIco.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblFindContactTxt
            // 
            this.lblFindContactTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFindContactTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFindContactTxt.ForeColor = System.Drawing.Color.White;
            this.lblFindContactTxt.Name = "lblFindContactTxt";
            this.lblFindContactTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFindContactTxt.Click += new System.EventHandler(this.lblFindContactTxt_Click);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.lblContactDocsTxt);
            this.panel11.Controls.Add(this.lblContactDocsIco);
            this.panel11.Location = new System.Drawing.Point(30, 130);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(160, 22);
            // 
            // lblContactDocsIco
            // 
            this.lblContactDocsIco.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblContactDocsIco.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblContactDocsIco.Name = "lblContactDocsIco";
            this.lblContactDocsIco.Size = new System.Drawing.Size(22, 22);
            this.lblContactDocsIco.Click += new System.EventHandler(this.lblContactDocsTxt_Click);
            this.lblContactDocsIco.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblContactDocsIco.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblContactDocsTxt
            // 
            this.lblContactDocsTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblContactDocsTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContactDocsTxt.ForeColor = System.Drawing.Color.White;
            this.lblContactDocsTxt.Name = "lblContactDocsTxt";
            this.lblContactDocsTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblContactDocsTxt.Click += new System.EventHandler(this.lblContactDocsTxt_Click);
            // 
            // panelImport
            // 
            this.panelImport.Controls.Add(this.lblImportContactTxt);
            this.panelImport.Controls.Add(this.lblImportContactIco);
            this.panelImport.Location = new System.Drawing.Point(30, 154);
            this.panelImport.Name = "panelImport";
            this.panelImport.Size = new System.Drawing.Size(160, 22);
            // 
            // lblImportContactIco
            // 
            this.lblImportContactIco.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportContactIco.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblImportContactIco.Name = "lblImportContactIco";
            this.lblImportContactIco.Size = new System.Drawing.Size(22, 22);
            this.lblImportContactIco.Click += new System.EventHandler(this.lblImportContactTxt_Click);
            this.lblImportContactIco.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblImportContactIco.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblImportContactTxt
            // 
            this.lblImportContactTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportContactTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblImportContactTxt.ForeColor = System.Drawing.Color.White;
            this.lblImportContactTxt.Name = "lblImportContactTxt";
            this.lblImportContactTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImportContactTxt.Click += new System.EventHandler(this.lblImportContactTxt_Click);
            // 
            // panelExport
            // 
            this.panelExport.Controls.Add(this.lblExportContactTxt);
            this.panelExport.Controls.Add(this.lblExportContactIco);
            this.panelExport.Location = new System.Drawing.Point(30, 178);
            this.panelExport.Name = "panelExport";
            this.panelExport.Size = new System.Drawing.Size(160, 22);
            // 
            // lblExportContactIco
            // 
            this.lblExportContactIco.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExportContactIco.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblExportContactIco.Name = "lblExportContactIco";
            this.lblExportContactIco.Size = new System.Drawing.Size(22, 22);
            this.lblExportContactIco.Click += new System.EventHandler(this.lblExportContactTxt_Click);
            this.lblExportContactIco.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblExportContactIco.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblExportContactTxt
            // 
            this.lblExportContactTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExportContactTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExportContactTxt.ForeColor = System.Drawing.Color.White;
            this.lblExportContactTxt.Name = "lblExportContactTxt";
            this.lblExportContactTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExportContactTxt.Click += new System.EventHandler(this.lblExportContactTxt_Click);
            // 
            // tlpContactsMid3
            // 
            this.tlpContactsMid3.ColumnCount = 1;
            this.tlpContactsMid3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpContactsMid3.Controls.Add(this.panelContactsMid3, 0, 0);
            this.tlpContactsMid3.Controls.Add(this.panelContactsDown, 0, 1);
            this.tlpContactsMid3.Location = new System.Drawing.Point(990, 388);
            this.tlpContactsMid3.Margin = new System.Windows.Forms.Padding(0);
            this.tlpContactsMid3.Name = "tlpContactsMid3";
            this.tlpContactsMid3.RowCount = 2;
            this.tlpContactsMid3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpContactsMid3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpContactsMid3.Size = new System.Drawing.Size(24, 100);
            // 
            // panelContactsMid3
            // 
            this.panelContactsMid3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.panelContactsMid3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContactsMid3.Margin = new System.Windows.Forms.Padding(0);
            this.panelContactsMid3.Name = "panelContactsMid3";
            // 
            // panelContactsDown
            // 
            this.panelContactsDown.BackgroundImage = global::Personal_Archive.Properties.Resources.panelDark_down;
            this.panelContactsDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContactsDown.Margin = new System.Windows.Forms.Padding(0);
            this.panelContactsDown.Name = "panelContactsDown";
            this.panelContactsDown.Click += new System.EventHandler(this.panelContactsDown_Click);
            // 
            // panelFiltersUp
            // 
            this.panelFiltersUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFiltersUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.panelFiltersUp.BackgroundImage = global::Personal_Archive.Properties.Resources.panelDark_up;
            this.panelFiltersUp.Location = new System.Drawing.Point(990, 0);
            this.panelFiltersUp.Name = "panelFiltersUp";
            this.panelFiltersUp.Size = new System.Drawing.Size(24, 24);
            this.panelFiltersUp.Click += new System.EventHandler(this.panelFiltersUp_Click);
            // 
            // panelAutoFiltersMid1
            // 
            this.panelAutoFiltersMid1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.panelAutoFiltersMid1.Location = new System.Drawing.Point(990, 24);
            this.panelAutoFiltersMid1.Name = "panelAutoFiltersMid1";
            this.panelAutoFiltersMid1.Size = new System.Drawing.Size(24, 100);
            this.panelAutoFiltersMid1.Click += new System.EventHandler(this.panelAutoFiltersMid1_Click);
            // 
            // panelRightAutoFilters
            // 
            this.panelRightAutoFilters.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.panelRightAutoFilters.Controls.Add(this.pbxRightAutoFilters);
            this.panelRightAutoFilters.Controls.Add(this.panelAutoFiltersIco);
            this.panelRightAutoFilters.Controls.Add(this.lblAutoFiltersTitle);
            this.panelRightAutoFilters.Controls.Add(this.panel15);
            this.panelRightAutoFilters.Controls.Add(this.panel16);
            this.panelRightAutoFilters.Controls.Add(this.panel13);
            this.panelRightAutoFilters.Controls.Add(this.panel8);
            this.panelRightAutoFilters.Location = new System.Drawing.Point(990, 124);
            this.panelRightAutoFilters.Name = "panelRightAutoFilters";
            this.panelRightAutoFilters.Size = new System.Drawing.Size(24, 232);
            this.panelRightAutoFilters.Click += new System.EventHandler(this.panelRightAutoFilters_Click);
            // 
            // pbxRightAutoFilters
            // 
            this.pbxRightAutoFilters.BackgroundImage = global::Personal_Archive.Properties.Resources.panel232Mid2;
            this.pbxRightAutoFilters.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxRightAutoFilters.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbxRightAutoFilters.Name = "pbxRightAutoFilters";
            this.pbxRightAutoFilters.Size = new System.Drawing.Size(24, 232);
            this.pbxRightAutoFilters.TabStop = false;
            this.pbxRightAutoFilters.Click += new System.EventHandler(this.pbxRightAutoFilters_Click);
            // 
            // panelAutoFiltersIco
            // 
            this.panelAutoFiltersIco.Location = new System.Drawing.Point(30, 6);
            this.panelAutoFiltersIco.Name = "panelAutoFiltersIco";
            this.panelAutoFiltersIco.Size = new System.Drawing.Size(24, 24);
            this.panelAutoFiltersIco.Click += new System.EventHandler(this.panelAutoFiltersIco_Click);
            // 
            // lblAutoFiltersTitle
            // 
            this.lblAutoFiltersTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblAutoFiltersTitle.ForeColor = System.Drawing.Color.White;
            this.lblAutoFiltersTitle.Location = new System.Drawing.Point(58, 6);
            this.lblAutoFiltersTitle.Name = "lblAutoFiltersTitle";
            this.lblAutoFiltersTitle.Size = new System.Drawing.Size(130, 24);
            this.lblAutoFiltersTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAutoFiltersTitle.Click += new System.EventHandler(this.lblAutoFiltersTitle_Click);
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.lblAddFilter);
            this.panel15.Controls.Add(this.lblAddFilterIco);
            this.panel15.Location = new System.Drawing.Point(30, 34);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(160, 22);
            // 
            // lblAddFilterIco
            // 
            this.lblAddFilterIco.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddFilterIco.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAddFilterIco.Name = "lblAddFilterIco";
            this.lblAddFilterIco.Size = new System.Drawing.Size(22, 22);
            this.lblAddFilterIco.Click += new System.EventHandler(this.lblAddFilter_Click);
            this.lblAddFilterIco.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblAddFilterIco.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblAddFilter
            // 
            this.lblAddFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAddFilter.ForeColor = System.Drawing.Color.White;
            this.lblAddFilter.Name = "lblAddFilter";
            this.lblAddFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddFilter.Click += new System.EventHandler(this.lblAddFilter_Click);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.lblRenameFilter);
            this.panel16.Controls.Add(this.lblRenameFilterIco);
            this.panel16.Location = new System.Drawing.Point(30, 58);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(160, 22);
            // 
            // lblRenameFilterIco
            // 
            this.lblRenameFilterIco.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRenameFilterIco.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblRenameFilterIco.Name = "lblRenameFilterIco";
            this.lblRenameFilterIco.Size = new System.Drawing.Size(22, 22);
            this.lblRenameFilterIco.Click += new System.EventHandler(this.lblRenameFilter_Click);
            this.lblRenameFilterIco.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblRenameFilterIco.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblRenameFilter
            // 
            this.lblRenameFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRenameFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRenameFilter.ForeColor = System.Drawing.Color.White;
            this.lblRenameFilter.Name = "lblRenameFilter";
            this.lblRenameFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRenameFilter.Click += new System.EventHandler(this.lblRenameFilter_Click);
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.lblDelFilter);
            this.panel13.Controls.Add(this.lblDelFilterIco);
            this.panel13.Location = new System.Drawing.Point(30, 82);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(160, 22);
            // 
            // lblDelFilterIco
            // 
            this.lblDelFilterIco.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelFilterIco.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDelFilterIco.Name = "lblDelFilterIco";
            this.lblDelFilterIco.Size = new System.Drawing.Size(22, 22);
            this.lblDelFilterIco.Click += new System.EventHandler(this.lblDelFilter_Click);
            this.lblDelFilterIco.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblDelFilterIco.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblDelFilter
            // 
            this.lblDelFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDelFilter.ForeColor = System.Drawing.Color.White;
            this.lblDelFilter.Name = "lblDelFilter";
            this.lblDelFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDelFilter.Click += new System.EventHandler(this.lblDelFilter_Click);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.lblFindFilter);
            this.panel8.Controls.Add(this.lblFindFiltrIco);
            this.panel8.Location = new System.Drawing.Point(30, 106);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(160, 22);
            // 
            // lblFindFiltrIco
            // 
            this.lblFindFiltrIco.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFindFiltrIco.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFindFiltrIco.Name = "lblFindFiltrIco";
            this.lblFindFiltrIco.Size = new System.Drawing.Size(22, 22);
            this.lblFindFiltrIco.Click += new System.EventHandler(this.lblFindFiltr_Click);
            this.lblFindFiltrIco.MouseHover += new System.EventHandler(this.lblPanelRight_MouseHover);
            this.lblFindFiltrIco.MouseLeave += new System.EventHandler(this.lblPanelRight_MouseLeave);
            // 
            // lblFindFilter
            // 
            this.lblFindFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFindFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFindFilter.ForeColor = System.Drawing.Color.White;
            this.lblFindFilter.Name = "lblFindFilter";
            this.lblFindFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFindFilter.Click += new System.EventHandler(this.lblFindFiltr_Click);
            // 
            // tlpAutoFiltersMid3
            // 
            this.tlpAutoFiltersMid3.ColumnCount = 1;
            this.tlpAutoFiltersMid3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAutoFiltersMid3.Controls.Add(this.panelAutoFiltersMid3, 0, 0);
            this.tlpAutoFiltersMid3.Controls.Add(this.panelAutoFiltersDown, 0, 1);
            this.tlpAutoFiltersMid3.Location = new System.Drawing.Point(990, 356);
            this.tlpAutoFiltersMid3.Margin = new System.Windows.Forms.Padding(0);
            this.tlpAutoFiltersMid3.Name = "tlpAutoFiltersMid3";
            this.tlpAutoFiltersMid3.RowCount = 2;
            this.tlpAutoFiltersMid3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAutoFiltersMid3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpAutoFiltersMid3.Size = new System.Drawing.Size(24, 100);
            // 
            // panelAutoFiltersMid3
            // 
            this.panelAutoFiltersMid3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.panelAutoFiltersMid3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAutoFiltersMid3.Margin = new System.Windows.Forms.Padding(0);
            this.panelAutoFiltersMid3.Name = "panelAutoFiltersMid3";
            this.panelAutoFiltersMid3.Click += new System.EventHandler(this.panelAutoFiltersMid3_Click);
            // 
            // panelAutoFiltersDown
            // 
            this.panelAutoFiltersDown.BackgroundImage = global::Personal_Archive.Properties.Resources.panelDark_down;
            this.panelAutoFiltersDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAutoFiltersDown.Margin = new System.Windows.Forms.Padding(0);
            this.panelAutoFiltersDown.Name = "panelAutoFiltersDown";
            this.panelAutoFiltersDown.Click += new System.EventHandler(this.panelAutoFiltersDown_Click);
            // 
            // flpContacts
            // 
            this.flpContacts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.flpContacts.AutoScroll = true;
            this.flpContacts.Location = new System.Drawing.Point(0, 0);
            this.flpContacts.Name = "flpContacts";
            this.flpContacts.Size = new System.Drawing.Size(740, 640);
            // 
            // flpAutoFilters
            // 
            this.flpAutoFilters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.flpAutoFilters.AutoScroll = true;
            this.flpAutoFilters.Location = new System.Drawing.Point(0, 0);
            this.flpAutoFilters.Name = "flpAutoFilters";
            this.flpAutoFilters.Size = new System.Drawing.Size(985, 640);
            // 
            // panelContactDetails
            // 
            this.panelContactDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelContactDetails.BackColor = System.Drawing.Color.White;
            this.panelContactDetails.Controls.Add(this.panelLogo);
            this.panelContactDetails.Controls.Add(this.lblCompanyTxt);
            this.panelContactDetails.Controls.Add(this.lblNameTxt);
            this.panelContactDetails.Controls.Add(this.lblSurnameTxt);
            this.panelContactDetails.Controls.Add(this.lblEmailTxt);
            this.panelContactDetails.Controls.Add(this.lblTelTxt);
            this.panelContactDetails.Controls.Add(this.lblAddressTxt);
            this.panelContactDetails.Controls.Add(this.lblCompany);
            this.panelContactDetails.Controls.Add(this.lblName);
            this.panelContactDetails.Controls.Add(this.lblSurname);
            this.panelContactDetails.Controls.Add(this.lblEmail);
            this.panelContactDetails.Controls.Add(this.lblTel1);
            this.panelContactDetails.Controls.Add(this.lblTel2);
            this.panelContactDetails.Controls.Add(this.lblStreet);
            this.panelContactDetails.Controls.Add(this.lblCity);
            this.panelContactDetails.Location = new System.Drawing.Point(745, 0);
            this.panelContactDetails.Name = "panelContactDetails";
            this.panelContactDetails.Size = new System.Drawing.Size(240, 640);
            // 
            // panelLogo
            // 
            this.panelLogo.Controls.Add(this.lblLogo);
            this.panelLogo.Location = new System.Drawing.Point(21, 20);
            this.panelLogo.Name = "panelLogo";
            this.panelLogo.Size = new System.Drawing.Size(200, 110);
            // 
            // lblLogo
            // 
            this.lblLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLogo.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.lblLogo.ForeColor = System.Drawing.Color.Gray;
            this.lblLogo.Name = "lblLogo";
            this.lblLogo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCompanyTxt
            // 
            this.lblCompanyTxt.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblCompanyTxt.ForeColor = System.Drawing.Color.Gray;
            this.lblCompanyTxt.Location = new System.Drawing.Point(21, 144);
            this.lblCompanyTxt.Name = "lblCompanyTxt";
            this.lblCompanyTxt.Size = new System.Drawing.Size(200, 20);
            // 
            // lblNameTxt
            // 
            this.lblNameTxt.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblNameTxt.ForeColor = System.Drawing.Color.Gray;
            this.lblNameTxt.Location = new System.Drawing.Point(21, 204);
            this.lblNameTxt.Name = "lblNameTxt";
            this.lblNameTxt.Size = new System.Drawing.Size(200, 20);
            // 
            // lblSurnameTxt
            // 
            this.lblSurnameTxt.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblSurnameTxt.ForeColor = System.Drawing.Color.Gray;
            this.lblSurnameTxt.Location = new System.Drawing.Point(21, 264);
            this.lblSurnameTxt.Name = "lblSurnameTxt";
            this.lblSurnameTxt.Size = new System.Drawing.Size(200, 20);
            // 
            // lblEmailTxt
            // 
            this.lblEmailTxt.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblEmailTxt.ForeColor = System.Drawing.Color.Gray;
            this.lblEmailTxt.Location = new System.Drawing.Point(21, 324);
            this.lblEmailTxt.Name = "lblEmailTxt";
            this.lblEmailTxt.Size = new System.Drawing.Size(200, 20);
            // 
            // lblTelTxt
            // 
            this.lblTelTxt.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblTelTxt.ForeColor = System.Drawing.Color.Gray;
            this.lblTelTxt.Location = new System.Drawing.Point(21, 385);
            this.lblTelTxt.Name = "lblTelTxt";
            this.lblTelTxt.Size = new System.Drawing.Size(200, 20);
            // 
            // lblAddressTxt
            // 
            this.lblAddressTxt.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblAddressTxt.ForeColor = System.Drawing.Color.Gray;
            this.lblAddressTxt.Location = new System.Drawing.Point(21, 517);
            this.lblAddressTxt.Name = "lblAddressTxt";
            this.lblAddressTxt.Size = new System.Drawing.Size(200, 20);
            // 
            // lblCompany
            // 
            this.lblCompany.Location = new System.Drawing.Point(21, 164);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(200, 20);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(21, 224);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(200, 20);
            // 
            // lblSurname
            // 
            this.lblSurname.Location = new System.Drawing.Point(21, 284);
            this.lblSurname.Name = "lblSurname";
            this.lblSurname.Size = new System.Drawing.Size(200, 20);
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(21, 344);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(200, 20);
            // 
            // lblTel1
            // 
            this.lblTel1.Location = new System.Drawing.Point(21, 405);
            this.lblTel1.Name = "lblTel1";
            this.lblTel1.Size = new System.Drawing.Size(200, 20);
            // 
            // lblTel2
            // 
            this.lblTel2.Location = new System.Drawing.Point(21, 425);
            this.lblTel2.Name = "lblTel2";
            this.lblTel2.Size = new System.Drawing.Size(200, 20);
            // 
            // lblStreet
            // 
            this.lblStreet.Location = new System.Drawing.Point(21, 537);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Size = new System.Drawing.Size(200, 20);
            // 
            // lblCity
            // 
            this.lblCity.Location = new System.Drawing.Point(21, 557);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(200, 20);
            // 
            // panelTutorial
            // 
            this.panelTutorial.AutoScroll = true;
            this.panelTutorial.BackColor = System.Drawing.Color.White;
            this.panelTutorial.Controls.Add(this.lblTutorial0);
            this.panelTutorial.Controls.Add(this.lblTutorialWelcome);
            this.panelTutorial.Controls.Add(this.pictureBox2);
            this.panelTutorial.Controls.Add(this.lblStep1);
            this.panelTutorial.Controls.Add(this.lblStep1Head);
            this.panelTutorial.Controls.Add(this.lblStep1Body);
            this.panelTutorial.Controls.Add(this.lblCreateArchiveMore);
            this.panelTutorial.Controls.Add(this.lblStep2);
            this.panelTutorial.Controls.Add(this.lblStep2Head);
            this.panelTutorial.Controls.Add(this.lblStep2Body);
            this.panelTutorial.Controls.Add(this.lblCreateUserGroupMore);
            this.panelTutorial.Controls.Add(this.lblStep3);
            this.panelTutorial.Controls.Add(this.lblStep3Head);
            this.panelTutorial.Controls.Add(this.lblStep3Body);
            this.panelTutorial.Controls.Add(this.lblCreateDocumentMore);
            this.panelTutorial.Controls.Add(this.lblStep4);
            this.panelTutorial.Controls.Add(this.lblStep4Head);
            this.panelTutorial.Controls.Add(this.lblStep4Body);
            this.panelTutorial.Controls.Add(this.lblCreateShelfMore);
            this.panelTutorial.Controls.Add(this.lblStep5);
            this.panelTutorial.Controls.Add(this.lblStep5Head);
            this.panelTutorial.Controls.Add(this.lblStep5Body);
            this.panelTutorial.Controls.Add(this.lblCreateBindersMore);
            this.panelTutorial.Controls.Add(this.lblStep2Parenthesis);
            this.panelTutorial.Controls.Add(this.cbxShowTutorial);
            this.panelTutorial.Controls.Add(this.btnCloseTutorial);
            this.panelTutorial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTutorial.Name = "panelTutorial";
            this.panelTutorial.Paint += new System.Windows.Forms.PaintEventHandler(this.panelTutorial_Paint);
            // 
            // lblTutorial0
            // 
            this.lblTutorial0.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lblTutorial0.Location = new System.Drawing.Point(20, 15);
            this.lblTutorial0.Name = "lblTutorial0";
            this.lblTutorial0.Size = new System.Drawing.Size(700, 30);
            // 
            // lblTutorialWelcome
            // 
            this.lblTutorialWelcome.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblTutorialWelcome.Location = new System.Drawing.Point(20, 50);
            this.lblTutorialWelcome.Name = "lblTutorialWelcome";
            this.lblTutorialWelcome.Size = new System.Drawing.Size(700, 40);
            this.lblTutorialWelcome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTutorialWelcome.Click += new System.EventHandler(this.lblTutorialWelcome_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(740, 15);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(48, 48);
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // lblStep1
            // 
            this.lblStep1.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.lblStep1.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblStep1.Location = new System.Drawing.Point(20, 100);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(40, 40);
            // 
            // lblStep1Head
            // 
            this.lblStep1Head.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblStep1Head.Location = new System.Drawing.Point(70, 100);
            this.lblStep1Head.Name = "lblStep1Head";
            this.lblStep1Head.Size = new System.Drawing.Size(500, 20);
            // 
            // lblStep1Body
            // 
            this.lblStep1Body.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblStep1Body.Location = new System.Drawing.Point(70, 122);
            this.lblStep1Body.Name = "lblStep1Body";
            this.lblStep1Body.Size = new System.Drawing.Size(650, 40);
            // 
            // lblCreateArchiveMore
            // 
            this.lblCreateArchiveMore.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblCreateArchiveMore.ForeColor = System.Drawing.Color.Blue;
            this.lblCreateArchiveMore.Location = new System.Drawing.Point(70, 164);
            this.lblCreateArchiveMore.Name = "lblCreateArchiveMore";
            this.lblCreateArchiveMore.Size = new System.Drawing.Size(150, 18);
            this.lblCreateArchiveMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCreateArchiveMore.Click += new System.EventHandler(this.lblCreateArchiveMore_Click);
            // 
            // lblStep2
            // 
            this.lblStep2.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.lblStep2.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblStep2.Location = new System.Drawing.Point(20, 195);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(40, 40);
            // 
            // lblStep2Head
            // 
            this.lblStep2Head.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblStep2Head.Location = new System.Drawing.Point(70, 195);
            this.lblStep2Head.Name = "lblStep2Head";
            this.lblStep2Head.Size = new System.Drawing.Size(500, 20);
            // 
            // lblStep2Body
            // 
            this.lblStep2Body.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblStep2Body.Location = new System.Drawing.Point(70, 217);
            this.lblStep2Body.Name = "lblStep2Body";
            this.lblStep2Body.Size = new System.Drawing.Size(650, 40);
            // 
            // lblCreateUserGroupMore
            // 
            this.lblCreateUserGroupMore.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblCreateUserGroupMore.ForeColor = System.Drawing.Color.Blue;
            this.lblCreateUserGroupMore.Location = new System.Drawing.Point(70, 259);
            this.lblCreateUserGroupMore.Name = "lblCreateUserGroupMore";
            this.lblCreateUserGroupMore.Size = new System.Drawing.Size(150, 18);
            this.lblCreateUserGroupMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCreateUserGroupMore.Click += new System.EventHandler(this.lblCreateUserGroupMore_Click);
            // 
            // lblStep3
            // 
            this.lblStep3.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.lblStep3.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblStep3.Location = new System.Drawing.Point(20, 290);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(40, 40);
            // 
            // lblStep3Head
            // 
            this.lblStep3Head.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblStep3Head.Location = new System.Drawing.Point(70, 290);
            this.lblStep3Head.Name = "lblStep3Head";
            this.lblStep3Head.Size = new System.Drawing.Size(500, 20);
            // 
            // lblStep3Body
            // 
            this.lblStep3Body.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblStep3Body.Location = new System.Drawing.Point(70, 312);
            this.lblStep3Body.Name = "lblStep3Body";
            this.lblStep3Body.Size = new System.Drawing.Size(650, 40);
            // 
            // lblCreateDocumentMore
            // 
            this.lblCreateDocumentMore.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblCreateDocumentMore.ForeColor = System.Drawing.Color.Blue;
            this.lblCreateDocumentMore.Location = new System.Drawing.Point(70, 354);
            this.lblCreateDocumentMore.Name = "lblCreateDocumentMore";
            this.lblCreateDocumentMore.Size = new System.Drawing.Size(150, 18);
            this.lblCreateDocumentMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCreateDocumentMore.Click += new System.EventHandler(this.lblCreateDocumentMore_Click);
            // 
            // lblStep4
            // 
            this.lblStep4.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.lblStep4.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblStep4.Location = new System.Drawing.Point(20, 385);
            this.lblStep4.Name = "lblStep4";
            this.lblStep4.Size = new System.Drawing.Size(40, 40);
            // 
            // lblStep4Head
            // 
            this.lblStep4Head.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblStep4Head.Location = new System.Drawing.Point(70, 385);
            this.lblStep4Head.Name = "lblStep4Head";
            this.lblStep4Head.Size = new System.Drawing.Size(500, 20);
            // 
            // lblStep4Body
            // 
            this.lblStep4Body.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblStep4Body.Location = new System.Drawing.Point(70, 407);
            this.lblStep4Body.Name = "lblStep4Body";
            this.lblStep4Body.Size = new System.Drawing.Size(650, 40);
            // 
            // lblCreateShelfMore
            // 
            this.lblCreateShelfMore.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblCreateShelfMore.ForeColor = System.Drawing.Color.Blue;
            this.lblCreateShelfMore.Location = new System.Drawing.Point(70, 449);
            this.lblCreateShelfMore.Name = "lblCreateShelfMore";
            this.lblCreateShelfMore.Size = new System.Drawing.Size(150, 18);
            this.lblCreateShelfMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCreateShelfMore.Click += new System.EventHandler(this.lblCreateShelfMore_Click);
            // 
            // lblStep5
            // 
            this.lblStep5.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.lblStep5.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblStep5.Location = new System.Drawing.Point(20, 480);
            this.lblStep5.Name = "lblStep5";
            this.lblStep5.Size = new System.Drawing.Size(40, 40);
            // 
            // lblStep5Head
            // 
            this.lblStep5Head.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblStep5Head.Location = new System.Drawing.Point(70, 480);
            this.lblStep5Head.Name = "lblStep5Head";
            this.lblStep5Head.Size = new System.Drawing.Size(500, 20);
            // 
            // lblStep5Body
            // 
            this.lblStep5Body.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblStep5Body.Location = new System.Drawing.Point(70, 502);
            this.lblStep5Body.Name = "lblStep5Body";
            this.lblStep5Body.Size = new System.Drawing.Size(650, 40);
            // 
            // lblCreateBindersMore
            // 
            this.lblCreateBindersMore.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblCreateBindersMore.ForeColor = System.Drawing.Color.Blue;
            this.lblCreateBindersMore.Location = new System.Drawing.Point(70, 544);
            this.lblCreateBindersMore.Name = "lblCreateBindersMore";
            this.lblCreateBindersMore.Size = new System.Drawing.Size(150, 18);
            this.lblCreateBindersMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCreateBindersMore.Click += new System.EventHandler(this.lblCreateBindersMore_Click);
            // 
            // lblStep2Parenthesis
            // 
            this.lblStep2Parenthesis.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblStep2Parenthesis.ForeColor = System.Drawing.Color.Gray;
            this.lblStep2Parenthesis.Location = new System.Drawing.Point(575, 195);
            this.lblStep2Parenthesis.Name = "lblStep2Parenthesis";
            this.lblStep2Parenthesis.Size = new System.Drawing.Size(200, 20);
            // 
            // cbxShowTutorial
            // 
            this.cbxShowTutorial.Location = new System.Drawing.Point(20, 580);
            this.cbxShowTutorial.Name = "cbxShowTutorial";
            this.cbxShowTutorial.Size = new System.Drawing.Size(400, 24);
            // 
            // btnCloseTutorial
            // 
            this.btnCloseTutorial.Location = new System.Drawing.Point(560, 578);
            this.btnCloseTutorial.Name = "btnCloseTutorial";
            this.btnCloseTutorial.Size = new System.Drawing.Size(160, 28);
            this.btnCloseTutorial.Click += new System.EventHandler(this.btnCloseTutorial_Click);
            // 
            // flpBottomPanel
            // 
            this.flpBottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpBottomPanel.Name = "flpBottomPanel";
            this.flpBottomPanel.WrapContents = false;
            this.flpBottomPanel.Click += new System.EventHandler(this.flpBottomPanel_Click);
            this.flpBottomPanel.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.flpBottomPanel_ControlAdded);
            this.flpBottomPanel.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.flpBottomPanel_ControlRemoved);
            this.flpBottomPanel.Resize += new System.EventHandler(this.flpBottomPanel_Resize);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.Controls.Add(this.panelMoveLeftTab, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.panelMoveRightTab, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(52, 33);
            this.tableLayoutPanel4.Click += new System.EventHandler(this.tableLayoutPanel4_Click);
            // 
            // panelMoveLeftTab
            // 
            this.panelMoveLeftTab.BackgroundImage = global::Personal_Archive.Properties.Resources.btm_back_off;
            this.panelMoveLeftTab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelMoveLeftTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMoveLeftTab.Margin = new System.Windows.Forms.Padding(0);
            this.panelMoveLeftTab.Name = "panelMoveLeftTab";
            this.panelMoveLeftTab.Click += new System.EventHandler(this.panelMoveLeftTab_Click);
            this.panelMoveLeftTab.MouseHover += new System.EventHandler(this.panelMoveLeftTab_MouseHover);
            this.panelMoveLeftTab.MouseLeave += new System.EventHandler(this.panelMoveLeftTab_MouseLeave);
            // 
            // panelMoveRightTab
            // 
            this.panelMoveRightTab.BackgroundImage = global::Personal_Archive.Properties.Resources.btm_next_off;
            this.panelMoveRightTab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelMoveRightTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMoveRightTab.Margin = new System.Windows.Forms.Padding(0);
            this.panelMoveRightTab.Name = "panelMoveRightTab";
            this.panelMoveRightTab.Click += new System.EventHandler(this.panelMoveRightTab_Click);
            this.panelMoveRightTab.MouseHover += new System.EventHandler(this.panelMoveRightTab_MouseHover);
            this.panelMoveRightTab.MouseLeave += new System.EventHandler(this.panelMoveRightTab_MouseLeave);
            // 
            // pbStatus1
            // 
            this.pbStatus1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbStatus1.Name = "pbStatus1";
            this.pbStatus1.Size = new System.Drawing.Size(120, 33);
            this.pbStatus1.Visible = false;
            // 
            // ilTreeImages
            // 
            this.ilTreeImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilTreeImages.ImageSize = new System.Drawing.Size(24, 24);
            this.ilTreeImages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tooltipMainForm
            // 
            this.tooltipMainForm.Popup += new System.Windows.Forms.PopupEventHandler(this.tooltipMainForm_Popup);
            // 
            // pdgPrintDetails
            // 
            this.pdgPrintDetails.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pdgPrintDetails_PrintPage);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timerProgressBar
            // 
            this.timerProgressBar.Interval = 50;
            this.timerProgressBar.Tick += new System.EventHandler(this.timerProgressBar_Tick);
            // 
            // timer
            // 
            this.timer.Interval = 50;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // cmsTreeMenu
            // 
            this.cmsTreeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuAddDocument,
            this.toolStripSeparatorFirst,
            this.toolStripMenuAddFolder,
            this.toolStripMenuAddBinder,
            this.toolStripMenuAddContact,
            this.toolStripMenuAddReport,
            this.toolStripMenuItemDeleteReport,
            this.toolStripSeparatorSecond,
            this.toolStripMenuTypeManager});
            this.cmsTreeMenu.Name = "cmsTreeMenu";
            this.cmsTreeMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cmsTreeMenu_Opening);
            // 
            // toolStripMenuAddDocument
            // 
            this.toolStripMenuAddDocument.Name = "toolStripMenuAddDocument";
            this.toolStripMenuAddDocument.Click += new System.EventHandler(this.toolStripMenuAddDocument_Click);
            // 
            // toolStripSeparatorFirst
            // 
            this.toolStripSeparatorFirst.Name = "toolStripSeparatorFirst";
            // 
            // toolStripMenuAddFolder
            // 
            this.toolStripMenuAddFolder.Name = "toolStripMenuAddFolder";
            this.toolStripMenuAddFolder.Click += new System.EventHandler(this.toolStripMenuAddFolder_Click);
            // 
            // toolStripMenuAddBinder
            // 
            this.toolStripMenuAddBinder.Name = "toolStripMenuAddBinder";
            this.toolStripMenuAddBinder.Click += new System.EventHandler(this.toolStripMenuAddBinder_Click);
            // 
            // toolStripMenuAddContact
            // 
            this.toolStripMenuAddContact.Name = "toolStripMenuAddContact";
            this.toolStripMenuAddContact.Click += new System.EventHandler(this.toolStripMenuAddContact_Click);
            // 
            // toolStripMenuAddReport
            // 
            this.toolStripMenuAddReport.Name = "toolStripMenuAddReport";
            this.toolStripMenuAddReport.Click += new System.EventHandler(this.toolStripMenuAddReport_Click);
            // 
            // toolStripMenuItemDeleteReport
            // 
            this.toolStripMenuItemDeleteReport.Name = "toolStripMenuItemDeleteReport";
            this.toolStripMenuItemDeleteReport.Click += new System.EventHandler(this.toolStripMenuItemDeleteReport_Click);
            // 
            // toolStripSeparatorSecond
            // 
            this.toolStripSeparatorSecond.Name = "toolStripSeparatorSecond";
            // 
            // toolStripMenuTypeManager
            // 
            this.toolStripMenuTypeManager.Name = "toolStripMenuTypeManager";
            // 
            // frmMainForm2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(1016, 740);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.panel3);
            this.Name = "frmMainForm2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmMainForm2_Load);
            this.Shown += new System.EventHandler(this.frmMainForm2_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMainForm2_FormClosing);
            this.Resize += new System.EventHandler(this.frmMainForm2_Resize);
            this.SizeChanged += new System.EventHandler(this.frmMainForm2_SizeChanged);
            this.ResizeEnd += new System.EventHandler(this.frmMainForm2_ResizeEnd);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.frmMainForm2_PreviewKeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmMainForm2_KeyPress);
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.dnmTabControl.ResumeLayout(false);
            this.tabBinders.ResumeLayout(false);
            this.tabFolders.ResumeLayout(false);
            this.tabContacts.ResumeLayout(false);
            this.tabFilters.ResumeLayout(false);
            this.tabTutorial.ResumeLayout(false);
            this.panelRightBinders.ResumeLayout(false);
            this.tlpBindersMid3.ResumeLayout(false);
            this.panelRightFolders.ResumeLayout(false);
            this.tlpFoldersMid3.ResumeLayout(false);
            this.panelRightContacts.ResumeLayout(false);
            this.tlpContactsMid3.ResumeLayout(false);
            this.panelRightAutoFilters.ResumeLayout(false);
            this.tlpAutoFiltersMid3.ResumeLayout(false);
            this.panelContactDetails.ResumeLayout(false);
            this.panelTutorial.ResumeLayout(false);
            this.cmsTreeMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
