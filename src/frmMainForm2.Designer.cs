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
using VSGSignRoutines;
using FarsiLibrary.Utils;
using Excel=Microsoft.Office.Interop.Excel;
using TWAINScant = VintaSoft.Twain.TWAINScanner;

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

    }
}
