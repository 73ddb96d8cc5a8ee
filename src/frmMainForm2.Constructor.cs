/*
 * Builds the main window after login: it checks an optional database path, reads language, window
 * geometry, tutorial and calendar settings from the config database into fields, updates the
 * splash screen, turns on double-buffered painting, then creates the docking manager and the
 * context menus. The constructor's order matters: settings are read and the config database
 * disposed before InitializeComponent runs, and the docking manager, menus and splitter are set up
 * only after it. InitializeContextMenuStrip builds a help/about menu and a tools menu whose items
 * are wired to click handlers, several of which just open a modal dialog. Fields at the end hold
 * shelf, binder, selection and control-array state for the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Principal;
using System.ServiceProcess;
using System.Collections.Generic;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Docking;
using System.Security.Cryptography;
using Crownwood.DotNetMagic.Controls;


namespace renlevik
{
    /// <summary>
    /// The startup form. It appears after the user successfully logs into the application. 
    /// </summary>
    public partial class frmMainForm2 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Used in Binders explorer only to handle display the backup (or recover saved data) settings when needed
        /// </summary>
        public bool bShowBackup = true;

        /// <summary>
        /// Constructor. Reads params stored in config file and inits gui
        /// </summary>
        public frmMainForm2(SplashScreen splashscreenParent, string sDatabase )
        {
            // The form stays hidden while settings are loaded and controls are built.
            this.Visible = false;
            // sDatabase must not be null, because its Length is read directly. An empty string
            // leaves bIsPath false and skips the database test entirely.
            bIsPath = sDatabase.Length > 0;
            if (bIsPath)
            {
                // The path is stored in DBName.sDBPath before the test and stays stored even when
                // the test fails; only bIsPath is cleared.
                DBName.sDBPath = sDatabase;

                // test database.
                DataBase DBtest = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                // When CheckSTDBaseTables returns false, bIsPath becomes false, so the constructor
                // finishes with bIsPath true only for a non-empty path that passed this check.
                if (!CheckSTDBaseTables(DBtest))
                {
                    bIsPath = false;
                }
                // The test connection is used only for the check and is disposed right after it.
                DBtest.Dispose();
                DBtest = null;
            }

            #region ODCZYT PARAMS z pliku CONFIG

            // The config database lives in the config file under Program.AppDir, opened with the
            // config database type.
            DataBase DBconfig = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
            // CheckConfigTables runs before the select below, which reads from the PARAMS table.
            CheckConfigTables(DBconfig);
            
            // Only DocShelf builds select the eighth column PERSIANCALENDAR. Other builds select
            // seven columns, so reading index 7 below throws and the catch sets
            // Program.bPersianCalendar to false.
            if(Program.bDocShelf)
                DBconfig.SelectRows("LANGUAGE,WINDOWLEFT,WINDOWTOP,WINDOWWIDTH,WINDOWHEIGHT,WINDOWSTATE,SHOWTUTORIAL,PERSIANCALENDAR", "PARAMS");
            else
                DBconfig.SelectRows("LANGUAGE,WINDOWLEFT,WINDOWTOP,WINDOWWIDTH,WINDOWHEIGHT,WINDOWSTATE,SHOWTUTORIAL", "PARAMS");

            // Each setting is read in its own try, so a missing row, missing column or unparsable
            // value falls back to a default for that setting alone and leaves the others intact.
            try
            {
                // Column 0 holds the language; if it can't be read, Language.GetLanguage()
                // supplies it.
                sLang = DBconfig.dtTable.Rows[0].ItemArray[0].ToString();
            }
            catch
            {
                sLang = Language.GetLanguage();
            }

            // Position falls back to -9999 and size and state to -1. For example, a stored value
            // of "abc" makes Convert.ToInt32 throw a FormatException, which leaves iWindowLeft at
            // -9999.
            try { iWindowLeft = Convert.ToInt32(DBconfig.dtTable.Rows[0].ItemArray[1].ToString()); }
            catch { iWindowLeft = -9999; }

            try { iWindowTop = Convert.ToInt32(DBconfig.dtTable.Rows[0].ItemArray[2].ToString()); }
            catch { iWindowTop = -9999; }

            try { iWindowWidth = Convert.ToInt32(DBconfig.dtTable.Rows[0].ItemArray[3].ToString()); }
            catch { iWindowWidth = -1; }

            try { iWindowHeight = Convert.ToInt32(DBconfig.dtTable.Rows[0].ItemArray[4].ToString()); }
            catch { iWindowHeight = -1; }

            try { iWindowState = Convert.ToInt32(DBconfig.dtTable.Rows[0].ItemArray[5].ToString()); }
            catch { iWindowState = -1; }

            // The tutorial flag falls back to 0 when it can't be read.
            try { iShowTutorial = Convert.ToInt32(DBconfig.dtTable.Rows[0].ItemArray[6].ToString()); }
            catch { iShowTutorial = 0; }

            try
            {
                // Only the exact value 1 turns the Persian calendar on; 0, 2 or any other number
                // turns it off, as does an unreadable value.
                if (Convert.ToInt32(DBconfig.dtTable.Rows[0].ItemArray[7].ToString()) == 1)
                {
                    // Persian calendar selected
                    Program.bPersianCalendar = true;
                }
                else
                    Program.bPersianCalendar = false;
            }
            catch { Program.bPersianCalendar = false; }

            // All values are already copied into fields, so the config database can be disposed
            // here.
            DBconfig.Dispose();
            DBconfig = null;
            #endregion


            #region Initializacja panela Wait

            // The splash message language comes from Language.GetLanguage(), not from the sLang
            // read above. Only "POLISH" gives the Polish text; every other value gives the English
            // one.
            splashscreenRef = splashscreenParent;
            if (Language.GetLanguage() == "POLISH") splashscreenRef.lblMessageLabel.Text = "Ładowanie komponentów";
            else splashscreenRef.lblMessageLabel.Text = "Loading components";
            // The progress bar is reset to 0, and Refresh repaints the splash right away, so the
            // new text and value show while the constructor keeps working.
            splashscreenRef.pbSplashProgress.Value = 0;
            splashscreenRef.Refresh();
                
            #endregion

            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer together give
            // double-buffered painting, and they are set before InitializeComponent builds the
            // controls.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.DoubleBuffered = true;

            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // This follows InitializeComponent, so dnmTabControl is used after the designer code
            // has run. The same control is both the docking manager's host and its InnerControl,
            // with the IDE2005 visual style.
            dockingManager = new Crownwood.DotNetMagic.Docking.DockingManager(dnmTabControl, VisualStyle.IDE2005);
            dockingManager.InnerControl = dnmTabControl;
          
            // The menus are built after InitializeComponent because the tools menu is attached to
            // btTools at the end of InitializeContextMenuStrip.
            InitializeContextMenuStrip();
            // The splitter is placed at a fixed distance of 655 pixels.
            splitContainer2.SplitterDistance = 655;

            // The right-to-left switch comes last, after the menus and the splitter are set up.
            if (Program.rightLeft == RightToLeft.Yes)
                ChangeToRightToLeft();
        }

        private void timerLogin_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the help/about context menu and the tools context menu
        /// </summary>
        private void InitializeContextMenuStrip()
        {
            #region menu cmsHelpAboutMenu
            // The help/about menu uses a dark blue background, Flow layout, the System renderer
            // and a tiled background image that differs in right-to-left mode.
            cmsHelpAboutMenu = new ContextMenuStrip();
            cmsHelpAboutMenu.BackColor = Color.FromArgb(46, 61, 92);
            cmsHelpAboutMenu.LayoutStyle = ToolStripLayoutStyle.Flow;
            cmsHelpAboutMenu.RenderMode = ToolStripRenderMode.System;
            if(Program.rightLeft == RightToLeft.No)
                cmsHelpAboutMenu.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLonger;
            else
                cmsHelpAboutMenu.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLongerRTLAbout;
            cmsHelpAboutMenu.BackgroundImageLayout = ImageLayout.Tile;
            // Size and layout are set before any items are added.
            cmsHelpAboutMenu.Size = new Size(100, 300);
            cmsHelpAboutMenu.PerformLayout();

            // No Text is set on the items here; each item shows its image at natural size
            // (ImageScaling None), and SetForeColor is applied to every item.
            tsmiHelp = new ToolStripMenuItem();
            tsmiHelp.Image = Personal_Archive.Properties.Resources.menu_help;
            tsmiHelp.ImageScaling = ToolStripItemImageScaling.None;
            tsmiHelp.Available = true;
            tsmiHelp.Click += new EventHandler(tsbMTSHelp_Click);
            this.SetForeColor(tsmiHelp);

            tsmiAbout = new ToolStripMenuItem();
            tsmiAbout.Image = Personal_Archive.Properties.Resources.menu_about;
            tsmiAbout.ImageScaling = ToolStripItemImageScaling.None;
            tsmiAbout.Click += new EventHandler(tsbMTSAbout_Click);
            this.SetForeColor(tsmiAbout);

            // Add menu panels to context menu strip
            cmsHelpAboutMenu.Items.AddRange(
                new ToolStripItem[]
                {
                    tsmiHelp,
                    tsmiAbout
                });
            #endregion
            #region menu cmsMenu
            // The tools menu uses the same colour and renderer as the help menu, but with Table
            // layout and contextMenuLongerRTL rather than contextMenuLongerRTLAbout in
            // right-to-left mode.
            cmsMenu = new ContextMenuStrip();
            //Set the background Color
            cmsMenu.BackColor = Color.FromArgb(46, 61, 92);
            cmsMenu.LayoutStyle = ToolStripLayoutStyle.Table;
            cmsMenu.RenderMode = ToolStripRenderMode.System;
            if (Program.rightLeft == RightToLeft.No)
                cmsMenu.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLonger;
            else
                cmsMenu.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLongerRTL;
            cmsMenu.BackgroundImageLayout = ImageLayout.Tile;
            cmsMenu.Size = new Size(100, 300);
            cmsMenu.PerformLayout(); 


            // Each tools item follows the same pattern: create it, set an image at natural size,
            // wire its Click handler, then apply SetForeColor.
            tsmiNewDB = new ToolStripMenuItem();
            tsmiNewDB.Image = Personal_Archive.Properties.Resources.menu_baseNew;
            tsmiNewDB.ImageScaling = ToolStripItemImageScaling.None;
            tsmiNewDB.Click += new EventHandler(tsmiNewDB_Click);
            this.SetForeColor(tsmiNewDB);

            tsmiOpenDB = new ToolStripMenuItem();
            tsmiOpenDB.Image = Personal_Archive.Properties.Resources.menu_baseOpen1;
            tsmiOpenDB.Click += new EventHandler(tsmiOpenDB_Click);
            tsmiOpenDB.ImageScaling = ToolStripItemImageScaling.None;
            this.SetForeColor(tsmiOpenDB);

            // Closing the database goes through tsmiMMenuCloseDatabase_Click, whose name differs
            // from the item's.
            tsmiCloseDB = new ToolStripMenuItem();
            tsmiCloseDB.Image = Personal_Archive.Properties.Resources.menu_baseClose;
            tsmiCloseDB.ImageScaling = ToolStripItemImageScaling.None;
            tsmiCloseDB.Click += new EventHandler(tsmiMMenuCloseDatabase_Click);
            this.SetForeColor(tsmiCloseDB);

            tsmiRecentOpen = new ToolStripMenuItem();
            tsmiRecentOpen.Image = Personal_Archive.Properties.Resources.menu_baseRecent;
            tsmiRecentOpen.ImageScaling = ToolStripItemImageScaling.None;
            tsmiRecentOpen.Click += new EventHandler(tsmiRecentOpen_Click);
            this.SetForeColor(tsmiRecentOpen);

            tsmiTypeMngr = new ToolStripMenuItem();
            tsmiTypeMngr.Image = Personal_Archive.Properties.Resources.menu_doc;
            tsmiTypeMngr.ImageScaling = ToolStripItemImageScaling.None;
            tsmiTypeMngr.Click += new EventHandler(tsmiTypeMngr_Click);
            this.SetForeColor(tsmiTypeMngr);

            tsmiUserMngr = new ToolStripMenuItem();
            tsmiUserMngr.Image = Personal_Archive.Properties.Resources.menu_users;
            tsmiUserMngr.ImageScaling = ToolStripItemImageScaling.None;
            tsmiUserMngr.Click += new EventHandler(tsmiUserMngr_Click);
            this.SetForeColor(tsmiUserMngr);

            tsmiDelRemoteDB = new ToolStripMenuItem();
            tsmiDelRemoteDB.Image = Personal_Archive.Properties.Resources.menu_restore_copy;
            tsmiDelRemoteDB.ImageScaling = ToolStripItemImageScaling.None;
            tsmiDelRemoteDB.Click += new EventHandler(tsmiDelRemoteDB_Click);
            this.SetForeColor(tsmiDelRemoteDB);

            // This separator is kept in a field, while the other two separators in the menu are
            // created inline when items are added.
            tsmiSeparator = new ToolStripSeparator();

            tsmiImportLocalDB = new ToolStripMenuItem();
            tsmiImportLocalDB.Image = Personal_Archive.Properties.Resources.menu_import;
            tsmiImportLocalDB.ImageScaling = ToolStripItemImageScaling.None;
            tsmiImportLocalDB.Click += new EventHandler(tsmiImportLocalDB_Click);
            this.SetForeColor(tsmiImportLocalDB);

            tsmiChangeAdminPass = new ToolStripMenuItem();
            tsmiChangeAdminPass.Image = Personal_Archive.Properties.Resources.menu_pass;
            tsmiChangeAdminPass.ImageScaling = ToolStripItemImageScaling.None;
            tsmiChangeAdminPass.Click += new EventHandler(tsmiChangeAdminPass_Click);
            this.SetForeColor(tsmiChangeAdminPass);

            // The second password item reuses the menu_pass image of the admin password item.
            tsmiChangeFbPass = new ToolStripMenuItem();
            tsmiChangeFbPass.Image = Personal_Archive.Properties.Resources.menu_pass;
            tsmiChangeFbPass.ImageScaling = ToolStripItemImageScaling.None;
            tsmiChangeFbPass.Click += new EventHandler(tsmiFbAdminPass_Click);
            this.SetForeColor(tsmiChangeFbPass);

            // The admin panel item gets no image.
            tsmiAdminPanel = new ToolStripMenuItem();
            tsmiAdminPanel.ImageScaling = ToolStripItemImageScaling.None;
            tsmiAdminPanel.Click += new EventHandler(tsmiAdminPanel_Click);
            this.SetForeColor(tsmiAdminPanel);
      
            tsmiCreateBackup = new ToolStripMenuItem();
            tsmiCreateBackup.Image = Personal_Archive.Properties.Resources.menu_backup;
            tsmiCreateBackup.ImageScaling = ToolStripItemImageScaling.None;
            tsmiCreateBackup.Click += new EventHandler(backUpToolStripMenuItem_Click);
            this.SetForeColor(tsmiCreateBackup);

            tsmiRestoreBackupCopy = new ToolStripMenuItem();
            tsmiRestoreBackupCopy.Image = Personal_Archive.Properties.Resources.menu_restore;
            tsmiRestoreBackupCopy.ImageScaling = ToolStripItemImageScaling.None;
            tsmiRestoreBackupCopy.Click += new EventHandler(restoreToolStripMenuItem_Click);
            this.SetForeColor(tsmiRestoreBackupCopy);


            // The language item sets RightToLeft explicitly; its sub-items below each get a
            // contextMenuLonger background, or contextMenuLongerRTLAbout in right-to-left mode.
            tsmiLanguage = new ToolStripMenuItem();
            tsmiLanguage.Image = Personal_Archive.Properties.Resources.menu_lang;
            tsmiLanguage.ImageScaling = ToolStripItemImageScaling.None;
            tsmiLanguage.Click += new EventHandler(languageToolStripMenuItem_Click);
            tsmiLanguage.RightToLeft = Program.rightLeft;
            this.SetForeColor(tsmiLanguage);

            tsmiPolish = new ToolStripMenuItem();
            tsmiPolish.Image = Personal_Archive.Properties.Resources.menu_pl;
            tsmiPolish.ImageScaling = ToolStripItemImageScaling.None;
            if (Program.rightLeft == RightToLeft.No)
                tsmiPolish.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLonger;
            else
                tsmiPolish.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLongerRTLAbout;
            tsmiPolish.Click += new EventHandler(polishToolStripMenuItem_Click);
            this.SetForeColor(tsmiPolish);
            tsmiEnglish = new ToolStripMenuItem();
            tsmiEnglish.Image = Personal_Archive.Properties.Resources.menu_eng;
            tsmiEnglish.ImageScaling = ToolStripItemImageScaling.None;
            if (Program.rightLeft == RightToLeft.No)
                tsmiEnglish.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLonger;
            else
                tsmiEnglish.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLongerRTLAbout;
            tsmiEnglish.Click += new EventHandler(englishToolStripMenuItem_Click);
            this.SetForeColor(tsmiEnglish);
            tsmiItalian = new ToolStripMenuItem();
            tsmiItalian.Image = Personal_Archive.Properties.Resources.menu_it;
            tsmiItalian.ImageScaling = ToolStripItemImageScaling.None;
            if (Program.rightLeft == RightToLeft.No)
                tsmiItalian.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLonger;
            else
                tsmiItalian.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLongerRTLAbout;
            tsmiItalian.Click += new EventHandler(italianToolStripMenuItem_Click);
            this.SetForeColor(tsmiItalian);
            tsmiGerman = new ToolStripMenuItem();
            tsmiGerman.Image = Personal_Archive.Properties.Resources.menu_de;
            tsmiGerman.ImageScaling = ToolStripItemImageScaling.None;
            if (Program.rightLeft == RightToLeft.No)
                tsmiGerman.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLonger;
            else
                tsmiGerman.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLongerRTLAbout;
            tsmiGerman.Click += new EventHandler(germanToolStripMenuItem_Click);
            this.SetForeColor(tsmiGerman);
            tsmiPersian = new ToolStripMenuItem();
            tsmiPersian.Image = Personal_Archive.Properties.Resources.menu_ir;
            tsmiPersian.ImageScaling = ToolStripItemImageScaling.None;
            if (Program.rightLeft == RightToLeft.No)
                tsmiPersian.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLonger;
            else
                tsmiPersian.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLongerRTLAbout;
            tsmiPersian.Click += new EventHandler(persianToolStripMenuItem_Click);
            this.SetForeColor(tsmiPersian);
            
            // The calendar item has no image, scales with SizeToFit and sets its background layout
            // to None.
            tsmiCalendar = new ToolStripMenuItem();
            tsmiCalendar.ImageScaling = ToolStripItemImageScaling.SizeToFit;
            tsmiCalendar.Click += new EventHandler(calendarToolStripMenuItem_Click);
            tsmiCalendar.RightToLeft = Program.rightLeft;
            tsmiCalendar.BackgroundImageLayout = ImageLayout.None;
            this.SetForeColor(tsmiCalendar);

            // The calendar sub-items use contextMenuLongerRTLCalendar as their right-to-left
            // background, unlike the language sub-items.
            tsmiCalGeorgian = new ToolStripMenuItem();
            tsmiCalGeorgian.ImageScaling = ToolStripItemImageScaling.None;
            if (Program.rightLeft == RightToLeft.No)
                tsmiCalGeorgian.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLonger;
            else
                tsmiCalGeorgian.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLongerRTLCalendar;
            tsmiCalGeorgian.Click += new EventHandler(calGeorgianToolStripMenuItem_Click);
            this.SetForeColor(tsmiCalGeorgian);
            tsmiCalPersian = new ToolStripMenuItem();
            tsmiCalPersian.ImageScaling = ToolStripItemImageScaling.None;
            if (Program.rightLeft == RightToLeft.No)
                tsmiCalPersian.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLonger;
            else
                tsmiCalPersian.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLongerRTLCalendar;
            tsmiCalPersian.Click += new EventHandler(calPersianToolStripMenuItem_Click);
            this.SetForeColor(tsmiCalPersian);

            // Add menu panels to context menu strip
            tsmiCalendar.DropDownItems.Add(tsmiCalGeorgian);
            tsmiCalendar.DropDownItems.Add(tsmiCalPersian);

            // Polish is listed only when Program.bArchiveit is set, and Persian only when
            // Program.bDocShelf is set. English, Italian and German are always listed, and if both
            // flags are true both extra languages appear.
            if (Program.bArchiveit)
                tsmiLanguage.DropDownItems.Add(tsmiPolish);
            tsmiLanguage.DropDownItems.Add(tsmiEnglish);
            tsmiLanguage.DropDownItems.Add(tsmiItalian);
            tsmiLanguage.DropDownItems.Add(tsmiGerman);
            if (Program.bDocShelf)
                tsmiLanguage.DropDownItems.Add(tsmiPersian);

            // The register item reuses the menu_users image of the user manager item.
            tsmiRegister = new ToolStripMenuItem();
            tsmiRegister.Image = Personal_Archive.Properties.Resources.menu_users;
            tsmiRegister.ImageScaling = ToolStripItemImageScaling.None;
            tsmiRegister.Click += new EventHandler(registerToolStripMenuItem_Click);
            this.SetForeColor(tsmiRegister);

            // The exit item gets no image.
            tsmiExit = new ToolStripMenuItem();
            tsmiExit.Click += new EventHandler(exitToolStripMenuItem_Click);
            this.SetForeColor(tsmiExit);

            // Add menu panels to context menu strip
            cmsMenu.RightToLeft = Program.rightLeft;
            // The order of this array is the menu's order, in four groups divided by three
            // separators: database items, managers, import/backup/admin items, then language,
            // register, calendar and exit.
            cmsMenu.Items.AddRange(
                new ToolStripItem[]
                {
                    tsmiNewDB,
                    tsmiOpenDB,
                    tsmiCloseDB,
                    tsmiRecentOpen,
                    tsmiSeparator,

                    tsmiTypeMngr,
                    tsmiUserMngr,
                    new ToolStripSeparator(),
                    
                    tsmiImportLocalDB,
                    tsmiCreateBackup,
                    tsmiRestoreBackupCopy,
                    tsmiDelRemoteDB,

                    tsmiAdminPanel,
                    tsmiChangeAdminPass,
                    tsmiChangeFbPass,
                    new ToolStripSeparator(),

                    tsmiLanguage,
                    
                    tsmiRegister,
                    tsmiCalendar,
                    tsmiExit
                });
            #endregion

            // Assigning ContextMenuStrip makes WinForms show cmsMenu when btTools is
            // right-clicked. cmsHelpAboutMenu is not attached to any control here.
            btTools.ContextMenuStrip = cmsMenu;
        }

        /// <summary>
        /// This handler and the ones below each open a fresh dialog with ShowDialog, which blocks
        /// until the user closes it.
        /// </summary>
        private void tsmiImportLocalDB_Click(object sender, EventArgs e)
        {
            ImportLocalDB fm = new ImportLocalDB();
            fm.ShowDialog();
        }

        private void tsmiDelRemoteDB_Click(object sender, EventArgs e)
        {
            DatabasesMngr fm = new DatabasesMngr();
            fm.ShowDialog();
        }

        private void tsmiChangeAdminPass_Click(object sender, EventArgs e)
        {
            ChangeAdminPassword fm = new ChangeAdminPassword();
            fm.ShowDialog();
        }

        private void tsmiFbAdminPass_Click(object sender, EventArgs e)
        {
            ChangeFbPassword fm = new ChangeFbPassword();
            fm.ShowDialog();
        }

        private void tsmiAdminPanel_Click(object sender, EventArgs e)
        {
            AdminPanel fm = new AdminPanel();
            fm.ShowDialog();
        }

        private void tsmiUserMngr_Click(object sender, EventArgs e)
        {
            UserMngr fm = new UserMngr();
            fm.ShowDialog();
        }

        /// <summary>
        /// Language and a reference to this form are handed to TypeManager before ShowDialog,
        /// because the dialog runs to completion inside that call.
        /// </summary>
        private void tsmiTypeMngr_Click(object sender, EventArgs e)
        {
            TypeManager fm = new TypeManager();
            fm.sLang = sLang; // sends current language for type manager form
            fm.fMainForm = this;
            fm.ShowDialog();
        }

        /// <summary>
        /// Clicking the recent item itself only reapplies cmsMenu's RightToLeft setting; it opens
        /// no dialog.
        /// </summary>
        private void tsmiRecentOpen_Click(object sender, EventArgs e)
        {
            cmsMenu.RightToLeft = Program.rightLeft;
        }

        /// <summary>
        /// Enables or disables every open form except this one, including dialogs and any other
        /// top-level window in Application.OpenForms.
        /// </summary>
        private void EnableForms(bool enable)
        {
            foreach (Form childForm in Application.OpenForms)
                if (childForm != this)
                    childForm.Enabled = enable;
        }

        /// <summary>
        /// Delegates to NewDatabase; the Open handler below delegates to OpenDatabase in the same
        /// way.
        /// </summary>
        private void tsmiNewDB_Click(object sender, EventArgs e)
        {
            NewDatabase();
        }

        private void tsmiOpenDB_Click(object sender, EventArgs e)
        {
            OpenDatabase();
        }

        /// <summary>
        /// Maps shelf labels to an int per label; lstBottomTab holds labels and dctBindersFlp maps
        /// each binder flow panel to its BinderFlowState.
        /// </summary>
        private Dictionary<Label, int> lstShelfes = new Dictionary<Label, int>();
        private List<Label> lstBottomTab = new List<Label>();
        private Dictionary<FlowLayoutPanel, BinderFlowState> dctBindersFlp = new Dictionary<FlowLayoutPanel, BinderFlowState>();
        
        /// <summary>
        /// The public folder and shelf selection strings both start empty.
        /// </summary>
        public string sFolderSelected = "";
        public string sShelfSelected = "";

        /// <summary>
        /// Starts with the binders tab counted as active.
        /// </summary>
        private bool bBindersTabActive = true;

        private string sPreviousUser = "";

        /// <summary>
        /// sOldSelected starts empty, and bOpenInNewTab starts true.
        /// </summary>
        private string sOldSelected = "";
        private bool bOpenInNewTab = true;

        /// <summary>
        /// The initializer runs before the constructor body, which always overwrites this value
        /// from the length of sDatabase and the database test.
        /// </summary>
        private bool bIsPath = true;

        /// <summary>
        /// Fixed-size arrays of four and two controls whose slots stay null until assigned.
        /// </summary>
        private Control[] cControlsAdd = new Control[4];

        private Control[] cControlsAddType = new Control[2];

        Control[] cControlsEditType = new Control[2];

    }
}
