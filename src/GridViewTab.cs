/*
 * Declares the fields of the partial GridViewTab class and its constructor. The constructor stores
 * the given name in both the public Name and the private sName, and creates a new DataGridView for
 * dgvGrid. The collection fields start as empty dictionaries and lists, the id strings start as
 * empty strings, and the scanned-image array starts as five null slots. Every other reference,
 * including every control except the grid, stays null until it is assigned. One static counter is
 * shared by all instances, while iInstNo belongs to each instance.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;
namespace renlevik
{
	/// <summary>
	/// Класс для корешков
	/// </summary>
	
	public partial class GridViewTab: IDisposable
	{
	#region VARIABLE
		/// <summary>
		/// Has no initializer, so it holds default(DateTime) until assigned; a duration taken from
		/// it before then measures from that minimum value.
		/// </summary>
		DateTime dtStart;
		public string Name;
		public string sLoadTime;
		private string sName;
		public string sParent;
		private string sLang;
		private bool bRefresh;
		private int intPage;
		private int intAttach;
		private int iTabHeight;
		private int iTabWidth;
		private bool bDocumentViewActive;
		/// <summary>
		/// Static, so every GridViewTab reads and writes the same value, starting at 0; the
		/// per-instance iInstNo below is a separate field and is not set from it here.
		/// </summary>
		public static int iInstanceNo = 0;

		public string sNameToSaveGridOptions;
		public int iInstNo;
		public bool bRowActivate;
		
		/// <summary>
		/// Unlike the dictionaries below, this one has no initializer, so it is null until assigned
		/// and any lookup before then throws NullReferenceException.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, string> dctLang;

		/// <summary>
		/// Created empty with each instance, so Add and lookups work without a null check; reading
		/// the indexer with a missing key throws KeyNotFoundException, and Add with an existing key
		/// throws ArgumentException.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, bool> dctBin = new System.Collections.Generic.Dictionary<string, bool>();
		private System.Collections.Generic.Dictionary<string, string> dctContrahents = new System.Collections.Generic.Dictionary<string, string>();
		private System.Collections.Generic.Dictionary<string, string> dctCombo = new System.Collections.Generic.Dictionary<string, string>();
		private System.Collections.Generic.Dictionary<string, bool> dctSign = new System.Collections.Generic.Dictionary<string, bool>();

		/// <summary>
		/// Null until a thread object is assigned; calls on it before then throw
		/// NullReferenceException.
		/// </summary>
		private System.Threading.Thread refresherThread;
		/// <summary>
		/// Parent and fMainForm are two separate fields of the same type; assigning one leaves the
		/// other unchanged.
		/// </summary>
		public frmMainForm2 Parent;
		/// <summary>
		/// Starts as an empty string rather than null, so string methods can be called on it before
		/// anything is assigned.
		/// </summary>
		public string sTypeCondition = "";
		DataGridViewPrinter dgvpGridPrinter;

		private PictureBox pbPictureOne;
		private PictureBox pbPictureTwo;
		private PictureBox pbPictureThree;
		private PictureBox pbxBigPreview;
		/// <summary>
		/// Starts at -1 instead of the int default of 0, so an unset value cannot be mistaken for a
		/// zero-based page index.
		/// </summary>
		private int iCurrentPreviewPage = -1;
		private int iProgressTmp;
		/// <summary>
		/// These id strings start empty, not null, so Length, Equals or concatenation on them works
		/// before any document is loaded; for example sPrevDocId.Equals(sDocId) returns true at
		/// construction.
		/// </summary>
		private string sPrevDocId = "";
		private string sDocId = "";
		private string sDocType = "";
		private string SNewDocId = "";
		private string sDocBinder = "";
		/// <summary>
		/// The only boolean with an explicit initializer: it starts true while every other bool
		/// field starts false.
		/// </summary>
		private bool bFirstInitialize = true;

		private Label lblCloseTab;
		private Label lblOpenParent;
		private Label lblRightExpand1;		
		private Label lblRightExpand2;
		private Label lblLeftExpand1;
		private Label lblLeftExpand2;
		private Panel panelOne;
		private Panel panelTwo;
		private Panel panelThree;
		private Label lblLabelOne;
		private Label lblLabelTwo;
		private Label lblLabelThree;
		private Panel panelDesc;
		private PimpedButton bwsPreviewCollapse;
		private Label bwsExpandButton;

		private bool bDescriptionExpand;
		private bool bPreviewCollapse;
		private bool bRightMouseClick;
		/// <summary>
		/// Created empty per instance; items are kept in insertion order and the same tab object
		/// can appear more than once, because List does not reject duplicates.
		/// </summary>
		private System.Collections.Generic.List<DocumentViewTab> dvtOpenDocArray = 
			new System.Collections.Generic.List<DocumentViewTab>();
		/// <summary>
		/// Five fixed slots, all null at construction; indexes 0 to 4 are valid and any other index
		/// throws IndexOutOfRangeException.
		/// </summary>
		private Image[] imgScannedImage = new Image[5];
		/// <summary>
		/// Both dictionaries map a string key to an int and start empty; a missing key read through
		/// the indexer throws, so TryGetValue or ContainsKey is needed where a key may be absent.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, int> dSmallCurrentScan = new System.Collections.Generic.Dictionary<string, int>();
		private System.Collections.Generic.Dictionary<string, int> dSmallCountScan = new System.Collections.Generic.Dictionary<string, int>();
		/// <summary>
		/// A plain list of names, empty at start; unlike the dictionaries above it accepts
		/// duplicate entries.
		/// </summary>
		private System.Collections.Generic.List<string> sSmallNames = new System.Collections.Generic.List<string>();
		
		/// <summary>
		/// Public, so code outside the class can read or replace it; it and the two private handles
		/// below are null until assigned.
		/// </summary>
		public DataBase dbDataBase; 
		private DataBase dbDataType;
		private DataBase dbDataContact;
		System.ComponentModel.ComponentResourceManager resources;
		private ImageList ilMimeTypes;
		private ListView lvAttList;
		private Label lblDocNumber;
		private Label lblRegDate;
		private Label lblDocDate;
		private Label lblBinder;
		private Label lblInOut;
		private Label lblContact;
		private Label lblDesc;
		private RichTextBox rtbxDesc;
		/// <summary>
		/// Array references with no initializer, so both are null; they must be allocated with a
		/// size before any element is read or written.
		/// </summary>
		private Label[] lblTitle;
		private Label[] lblText;
		private Crownwood.DotNetMagic.Controls.TabPage dnmTabPage;
		public Crownwood.DotNetMagic.Controls.TabControl dnmTabControl;
		private ProgressBar pbStatus;
		private TextBox tbDescriptionBox;
		private TableLayoutPanel tlpBinderOpen;
		private frmMainForm2 fMainForm;
		private TableLayoutPanel tlpMain;
		private Panel panelLeft;
		private Panel panelRight;

		private SplitContainer scButtonBarAndGrid;
		private SplitContainer scTabContainer;
		private SplitContainer scGridContainer;
		private DataGridView dgvGrid;
		private ToolStrip tsContact;
		private ToolStrip tsDocument;
		private Panel pDetailsPreview;
		private TableLayoutPanel tlpDetailsPreview;
		private Panel pAttachmentsPreview;
		private Panel pButtonBar;
		private TableLayoutPanel tlpButtonBar;
		private TableLayoutPanel tlpAttachment;
		private TableLayoutPanel tlpAttTop;
		private TableLayoutPanel tlpAttLeftTop;
		private Panel panelAttCenterTop;
		private TableLayoutPanel tlpAttCenter;
		private Panel panelAttCenterBottom;
		private TableLayoutPanel tlpAttLeftCenter;
		private PimpedButton bwsAddDocument;
		private PimpedButton bwsDeleteDocument;
		private PimpedButton bwsAddNewAttachment;
		private PimpedButton bwsDeleteAttachment;
		private PimpedButton bwsAddScan;
		private ToolStripButton tsbDocumentPrev;
		private ToolStripButton tsbDocumentNext;
		private ToolStripSeparator tsbDocumentSeparatorOne;
		private ToolStripButton tsbDocumentAdd;
		private ToolStripButton tsbDocumentEdit;
		private ToolStripButton tsbDocumentDelete;
		private ToolStripSeparator tsbDocumentSeparatorTwo;
		private ToolStripButton tsbDocumentAddAttachment;
		private ToolStripButton tsbDocumentDeleteAttachment;
		private ToolStripButton tsbDocumentScan;
		private ContextMenuStrip cmsGrid;
		private ToolStripMenuItem toolstripmenuItem;
		private ToolStripMenuItem tsmiGridAddDoc;
		private ToolStripMenuItem tsmiGridEditDoc;
		private ToolStripMenuItem tsmiGridDelDoc;
		private ToolStripSeparator tsmiGridSeparatorOne;
		private ToolStripMenuItem tsmiGridAddAtt;
		private ToolStripMenuItem tsmiGridScanDoc;
		private ToolStripSeparator tsmiGridSeparatorTwo;
		private ToolStripMenuItem tsmiGridAddToFolder;
		private ToolStripMenuItem tsmiGridDelFromFolder;
		private ToolStripSeparator tsmiGridSeparatorThree;
		private ToolStripMenuItem tsmiGridPrintPreview;
		private ToolStripMenuItem tsmiGridPrint;
		private ToolStripSeparator tsmiGridSeparatorFour;
		private ToolStripMenuItem tsmiGridSign;
		private ToolStripMenuItem tsmiGridVerify;
		private ToolStripSeparator tsmiGridSeparatorFive;
		private ToolStripMenuItem tsmiGridPreview;
		private ToolStripMenuItem tsmiGridExportDocs;
		private ContextMenuStrip cmsContactsGridMenu;
		private Label bwsLeftButton;
		private Label bwsLeftEndButton;
		private Label bwsRightButton;
		private Label bwsRightEndButton;
		private PrintDocument pdGrid;
		private PrintDocument pdScannedAttachment;
		private bool bRightPanelActive;
		private Panel panelRightWys;
		private Panel panelUp;
		private Panel panelMid1;
		private PictureBox pbxRightPanel;
		private Panel panelDown;
		private Panel panelMid3;
		private TableLayoutPanel tlpMid3;
		private ContextMenuStrip cmsPBoxBig;
		private ContextMenuStrip cmsPBoxOne;
		private ContextMenuStrip cmsPBoxTwo;
		private ToolStripMenuItem tsmiPBoxTwoRotLeft;
		private ToolStripMenuItem tsmiPBoxTwoRotRight;
		private ToolStripMenuItem tsmiPBoxTwoDelImage;
		private ToolStripSeparator tsmiPBoxTwoSepOne;
		private ToolStripMenuItem tsmiPBoxTwoPrintPreview;
		private ToolStripMenuItem tsmiPBoxTwoPrint;
		private ToolStripSeparator tsmiPBoxTwoSepTwo;
		private ToolStripMenuItem tsmiPBoxTwoPreview;
		private ContextMenuStrip cmsPBoxThree;
		private ToolStripMenuItem tsmiPBoxThreeRotLeft;
		private ToolStripMenuItem tsmiPBoxThreeRotRight;
		private ToolStripMenuItem tsmiPBoxThreeDelImage;
		private ToolStripSeparator tsmiPBoxThreeSepOne;
		private ToolStripMenuItem tsmiPBoxThreePrintPreview;
		private ToolStripMenuItem tsmiPBoxThreePrint;
		private ToolStripSeparator tsmiPBoxThreeTwo;
		private ToolStripMenuItem tsmiPBoxThreePreview;
		private ToolStripMenuItem tsmiPBoxBigDelPicture;
		private ToolStripMenuItem tsmiPBoxBigPreviewScan;
		private ToolStripMenuItem tsmiPBoxBigRotLeft;
		private ToolStripMenuItem tsmiPBoxBigRotRight;
		private ToolStripSeparator tsmiPBoxBigSepOne;
		private ToolStripMenuItem tsmiPBoxBigPrintPreviewImage;
		private ToolStripMenuItem tsmiPBoxBigPrintImage;
		private ToolStripSeparator tsmiPBoxBigSepTwo;
		private ToolStripMenuItem tsmiPBoxOneDelPicture;
		private ToolStripMenuItem tsmiPBoxOnePreviewScan;
		private ToolStripMenuItem tsmiPBoxOneRotLeft;
		private ToolStripMenuItem tsmiPBoxOneRotRight;
		private ToolStripSeparator tsmiPBoxOneSepOne;
		private ToolStripMenuItem tsmiPBoxOnePrintPreviewImage;
		private ToolStripMenuItem tsmiPBoxOnePrintImage;
		private ToolStripSeparator tsmiPBoxOneSepTwo;
		private ToolStripMenuItem tsmiGridMoveToBinder;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem toolStripContactPrintPreview;
		private ToolStripMenuItem toolStripMenuContactPrint;
		private Label lblAddDoc;
		private Label lblAddDocText;
		private Label lblDelDoc;
		private Label lblDelDocText;
		private Label lblEditDoc;
		private Label lblEditDocText;
		private Label lblSearchDoc;
		private Label lblSearchDocText;
		private Label lblAddAtt;
		private Label lblAddAttText;
		private Label lblDelAtt;
		private Label lblExportBinder;
		private Label lblExportBinderText;
		private Label lblSign;
		private Label lblSignText;
		private Label lblVerify;
		private Label lblVerifyText;
		private Label lblDelAttText;
		private PrintDocument pdScan;
		private PrintDocument pdSmallScan;
		private int intPrintSide;
		private int iSmallScanAttach;
		private Label lblScanDoc;
		private Label lblScanDocText;
		private ContextMenuStrip cmsGridHeaderMenu;
		private ContextMenuStrip cmsAttList;
		private ToolStripMenuItem tsmiAttListAdd;
		private ToolStripMenuItem tsmiAttListDel;
		private ToolStripMenuItem tsmiAttListScan;
		private ToolStripMenuItem tsmiAttListSave;
		private ToolStripMenuItem tsmiAttListSign;
		private ToolStripMenuItem tsmiAttListVerify;
		private ToolStripSeparator tsmiAttListSeparatorOne;
		private ToolStripMenuItem tsmiAttListPreview;
		private ToolStripMenuItem tsmiGridHeaderExport;
		private ToolStripMenuItem tsmiGridHeaderExportToText;
		private ToolStripMenuItem tsmiGridHeaderExportToExcel;
		private ToolStripMenuItem tsmiGridHeaderViewColumns;
		private System.Windows.Forms.ToolTip ttGrid;
		private ToolStripSeparator tsmiGridHeaderSeparator;
		private ToolStripMenuItem tsmiGridHeaderPrintPreview;
		private ToolStripMenuItem tsmiGridHeaderPrint;
		private Crownwood.DotNetMagic.Controls.OfficeExtender dnmOfficeExtender;


		#endregion VARIABLE

		#region CONSTRUCTOR
		/// <summary>
		/// Sets only three fields; every field without an initializer keeps its default value, such
		/// as null, 0 or false.
		/// </summary>
		public GridViewTab(string sN)
		{
			// Name is public and can be reassigned later, so it can drift from sName, which keeps
			// the constructor value unless the class changes it.
			Name = sN;
			sName = sN;
			// The grid is the only control built here, so it exists from construction on; every
			// other control field is still null and throws NullReferenceException if used before
			// it is created.
			dgvGrid = new DataGridView();
		}
		#endregion CONSTRUCTOR
	}
}
