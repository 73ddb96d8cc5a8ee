/*
 * Options dialog that reads user settings from two stores, fills the controls, and writes every
 * value back when Save is pressed. The stores are the application config database under
 * Program.AppDir and the open document database at DBName.sDBPath, with scan profiles read from
 * SCANDB.DAT. The constructor reads the stored font, and Options_Load applies it, removes the
 * admin-only pages, sets the localized texts and loads the current values. The view and profile
 * combo boxes are each paired with a list of keys, so a combo index maps to the key that is
 * stored. Cancel writes nothing, but password removal writes to the database at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Forms;

namespace renlevik
{
    /// <summary>
    /// Form for settings options
    /// Option:
    /// Tab "Views" - Initial view, font
    /// Tab "Tabs" - open tab
    /// Tab "Document" - fit to screen, document field, attachment
    /// Tab "Database" - open last database, name
    /// Tab "Scan profiles" - default scan profile
    /// </summary>
    public partial class Options : DotNetMagicForm
    {
        /// <summary>
        /// Language value read from the config PARAMS row at the start of Options_Load.
        /// </summary>
        private string sLang;
        /// <summary>
        /// Filled by cbDefaultView_SelectedIndexChanged with a key from lstViews. bwsSave_Click
        /// writes it unchanged as DEFAULTVIEW in the document database.
        /// </summary>
        private string sSelectedView; // short name of selected view

        /// <summary>
        /// Built once in the constructor by GetFont. It is applied to the form and its pages only
        /// in Options_Load, after the page set is final.
        /// </summary>
        private Font fontForm;

        /// <summary>
        /// Parallel to cbDefaultView.Items: entry i is the stored key for combo item i. Examples
        /// are "VIEW_WELCOMESCREEN", "TYPE.&lt;name&gt;", "FOLDER.&lt;name&gt;" and
        /// "BINDER.&lt;name&gt;". Both lists must gain items together in the same order, or the
        /// index lookups in the load, change and save paths drift apart.
        /// </summary>
        private List<String> lstViews = new List<String>();
        /// <summary>
        /// Parallel to cbDefaultProfile.Items. It holds the raw PROFILE_NAME values, while the
        /// combo shows translated or user names.
        /// </summary>
        private List<String> lstProfiles = new List<string>();
        private List<String> lstLanguage = new List<string>();
        /// <summary>
        /// Konstructor of form
        /// </summary>
        public Options()
        {
            // Controls must exist before Style, the font lookup and the tab visibility below touch
            // them.
            InitializeComponent();
            Style = Crownwood.DotNetMagic.Common.VisualStyle.Office2007Blue;
            // Reads the config database once here. Options_Load later assigns the result to every
            // page.
            fontForm = GetFont();

            // Only the "admin" login keeps the Backup and Database pages. Options_Load also
            // removes these pages from the tab control.
            if (UserData.sUserLogin != "admin")
            {
                tpBackup.Visible = false;
                tpDatabase.Visible = false;
            }
        }

        /// <summary>
        /// Get font from configuration
        /// </summary>
        /// <returns>Font instance</returns>
        private Font GetFont()
        {
            // Opens the config database that also holds the language, tab, profile and folder
            // settings written by bwsSave_Click.
            DataBase dbConfig = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
            // Reads only row 0 of PARAMS. Columns are selected in this order, so ItemArray[0..2]
            // are name, size and style.
            dbConfig.SelectRows("FONTNAME, FONTSIZE, FONTSTYLE", "PARAMS");

            // The style text is the output of FontStyle.ToString() as saved by
            // bwsSelectFont_Click, for example "Bold, Italic". Each Contains test below ORs in one
            // flag, so "Bold, Italic" becomes Bold | Italic.
            FontStyle fontStyle = FontStyle.Regular;

            // Regular is the zero flag, so this match only keeps the starting value.
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Regular"))
                fontStyle = FontStyle.Regular;
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Bold"))
                fontStyle = fontStyle | FontStyle.Bold;
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Italic"))
                fontStyle = fontStyle | FontStyle.Italic;
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Strikeout"))
                fontStyle = fontStyle | FontStyle.Strikeout;
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Underline"))
                fontStyle = fontStyle | FontStyle.Underline;

            string fontName = dbConfig.dtTable.Rows[0].ItemArray[0].ToString();
            // The size is stored as a whole number. bwsSelectFont_Click rounds it with
            // Convert.ToInt32 before it is saved, so "8" gives 8 here.
            int fontSize = Convert.ToInt32(dbConfig.dtTable.Rows[0].ItemArray[1].ToString());

            dbConfig.Dispose();
            dbConfig = null;

            // The integer size is passed to the float parameter of the Font constructor.
            return new System.Drawing.Font(fontName, fontSize, fontStyle);
        }

        /// <summary>
        /// Load children views names and store it in list
        /// </summary>
        /// Load scan profiles
        /// Load Database name
        /// Load last database settings
        /// Load open new tab settings
        private void Options_Load(object sender, EventArgs e)
        {
            // Removing the pages from TabPages takes them out of the tab strip, which Visible
            // alone set in the constructor does not do here.
            if (UserData.sUserLogin != "admin")
            {
                tpBackup.Visible = false;
                tpDatabase.Visible = false;
                tcOptions.TabPages.Remove(tpDatabase);
                tcOptions.TabPages.Remove(tpBackup);
            }
            // Assigning the font here, rather than in the constructor, also covers pages that were
            // just removed, since they are still referenced.
            this.Font = fontForm;
            tpViews.Font = fontForm;
            tpScanProfiles.Font = fontForm;
            tpDocument.Font = fontForm;
            tpDatabase.Font = fontForm;
            tcOptions.Font = fontForm;
            tpBackup.Font = fontForm;

            DataBase dbView = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase dbConfig = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
            // Opened together with the other two stores and disposed at the end of the
            // local-database branch.
            DataBase dbActualBD = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            dbConfig.SelectRows("LANGUAGE", "PARAMS");
            sLang = dbConfig.dtTable.Rows[0].ItemArray[0].ToString();
            // Replaces the designer texts with localized ones before the lists below are filled.
            LoadLang();

            // Clears the three designer-time items so the combo and lstViews start empty and stay
            // index-aligned.
            cbDefaultView.Items.Clear();
            lstViews.Clear();

            // Views
            cbDefaultView.Items.Add(DataLang.SelectLang("OptionsForm","VIEW_WELCOMESCREEN"));
            // Index 0 is always the welcome screen, added before any database rows.
            lstViews.Add("VIEW_WELCOMESCREEN");
            
            dbView.SelectRows("NAME, USERNAME", "TYPY");
                foreach (DataRow row in dbView.dtTable.Rows)
                {

                    // Type names containing "TUSER" are user-defined and shown by their USERNAME
                    // column. Other types are translated through the "Typ" section. Both kinds are
                    // stored by NAME with the "TYPE." prefix.
                    if (row[0].ToString().Contains("TUSER"))
                    {
                        cbDefaultView.Items.Add(row[1].ToString());
                        lstViews.Add("TYPE." + row[0].ToString());
                    }
                    else
                    {
                        cbDefaultView.Items.Add(DataLang.SelectLang("Typ",row[0].ToString()));
                        lstViews.Add("TYPE." + row[0].ToString());
                    }
                }

            dbView.SelectRows("NAME, USERNAME", "FOLDERS", true);

                for (int i = 0; i < dbView.dtTable.Rows.Count; i++)
                {
                    // Folders and binders show their USERNAME, column 1, and store their NAME,
                    // column 0, with a prefix that tells the kinds apart.
                    cbDefaultView.Items.Add(dbView.dtTable.Rows[i].ItemArray[1].ToString());
                    lstViews.Add("FOLDER." + dbView.dtTable.Rows[i].ItemArray[0].ToString());
                }

            dbView.SelectRows("NAME, USERNAME", "BINDERS");

                for (int i = 0; i < dbView.dtTable.Rows.Count; i++)
                {
                    cbDefaultView.Items.Add(dbView.dtTable.Rows[i].ItemArray[1].ToString());
                    lstViews.Add("BINDER." + dbView.dtTable.Rows[i].ItemArray[0].ToString());
                }

            // set selected view in combobox
            dbView.SelectRows("DEFAULTVIEW", "PARAMS");
            // IndexOf returns -1 when the stored DEFAULTVIEW key is not in the list, which leaves
            // the combo blank. A found index fires cbDefaultView_SelectedIndexChanged, which seeds
            // sSelectedView so Save writes the same key back even if the user changes nothing.
            cbDefaultView.SelectedIndex = lstViews.IndexOf(dbView.dtTable.Rows[0].ItemArray[0].ToString());

            // Tabs
            dbConfig.SelectRows("OPENINNEWTAB", "PARAMS");
            // An empty stored value leaves the checkbox at its designer state. Otherwise the text
            // "True" or "False", as written by Save, is parsed.
            if (dbConfig.dtTable.Rows[0].ItemArray[0].ToString() != "")
                checkboxOpenTab.Checked = Convert.ToBoolean(dbConfig.dtTable.Rows[0].ItemArray[0]);
            
            // Database
            dbConfig.SelectRows("OPENLASTDATABASE", "PARAMS");
            // Unlike the tab setting, an empty value here defaults the checkbox to checked.
            if (dbConfig.dtTable.Rows[0].ItemArray[0].ToString() != "")
                checkboxLastDatabase.Checked = Convert.ToBoolean(dbConfig.dtTable.Rows[0].ItemArray[0]);
            else
                checkboxLastDatabase.Checked = true;

            dbView.SelectRows("NAME", "DBPARAMS");
            // The database name lives in DBPARAMS of the document database, not in the config
            // store.
            tbDatabaseName.Text = dbView.dtTable.Rows[0].ItemArray[0].ToString();

            // Scan profiles
            cbDefaultProfile.Items.Clear();
            lstProfiles.Clear();

            dbView.Dispose();
            // dbView is reused for the scan profile database once the document queries are done.
            dbView = new DataBase(Program.AppDir + "\\SCANDB.DAT", DataBase.DataBaseType.ScanDB);

            DataBase dbProfile = new DataBase(Program.AppDir + "\\STDBASE.DAT", DataBase.DataBaseType.Other);
            dbView.SelectRows("PROFILE_NAME, USERNAME", "PROFIL");
            for (int i = 0; i < dbView.dtTable.Rows.Count; i++)
            {

                // The three built-in profile names are translated through the "ScanForm" section.
                // Any other profile shows its USERNAME column. In both cases lstProfiles gets the
                // raw PROFILE_NAME at the same index.
                if (dbView.dtTable.Rows[i].ItemArray[0].ToString() == "profile_color_image" || dbView.dtTable.Rows[i].ItemArray[0].ToString() == "profile_text_document" || dbView.dtTable.Rows[i].ItemArray[0].ToString() == "profile_another_options")
                {
                    cbDefaultProfile.Items.Add(DataLang.SelectLang("ScanForm", dbView.dtTable.Rows[i].ItemArray[0].ToString()));
                }
                else
                {
                    cbDefaultProfile.Items.Add(dbView.dtTable.Rows[i].ItemArray[1].ToString());
                }
                lstProfiles.Add(dbView.dtTable.Rows[i].ItemArray[0].ToString());

            }

            dbProfile.Dispose();
            dbProfile = null;

            // zistenie, ktory profil pouzit
            dbConfig.SelectRows("DEFAULTPROFILE", "PARAMS");
            // "LAST_PROFILE" is a marker value, not a profile name. It selects the first radio
            // button and disables the list.
            if (dbConfig.dtTable.Rows[0].ItemArray[0].ToString() == "LAST_PROFILE")
            {
                rbLastProfile.Checked = true;
                cbDefaultProfile.Enabled = false;
            }
            else
            {
                rbSelectedProfile.Checked = true;
                cbDefaultProfile.Enabled = true;
                // A stored profile that is not in lstProfiles gives -1 and a blank combo.
                // bwsSave_Click then falls back to lstProfiles[0].
                cbDefaultProfile.SelectedIndex = lstProfiles.IndexOf(dbConfig.dtTable.Rows[0].ItemArray[0].ToString());
            }

            // fit to screen option
            dbConfig.SelectRows("FITTOSCREEN", "PARAMS");
            // Parsed directly with no empty check, so this value must be "True" or "False".
            chboxFitToScreen.Checked = Convert.ToBoolean(dbConfig.dtTable.Rows[0].ItemArray[0]);

            // default attachment folder
            dbConfig.SelectRows("DEFAULTATTACHMENTFOLDER", "PARAMS");
            // "LAST_FOLDER" is a marker value. Any other value is treated as the folder path
            // itself.
            if (dbConfig.dtTable.Rows[0].ItemArray[0].ToString() == "LAST_FOLDER")
            {
                rbLastAttFolder.Checked = true;
            }
            else
            {
                rbDefaultAttFolder.Checked = true;
                tbAttFolder.Text = dbConfig.dtTable.Rows[0].ItemArray[0].ToString();
            }

            // Fill document field with previous values
            dbConfig.SelectRows("RECENTDOCFIELD", "PARAMS");

            // Compared with the exact text "True", which is what bool.ToString() writes in
            // bwsSave_Click. Any other value, including empty, unchecks the box.
            if (dbConfig.dtTable.Rows[0].ItemArray[0].ToString() == "True")
            {
                chboxDocumentField.Checked = true;
            }
            else
            {
                chboxDocumentField.Checked = false;
            }

            // font name, size, style
            dbConfig.SelectRows("FONTNAME,FONTSIZE,FONTSTYLE", "PARAMS");
            // The three labels hold the pending font settings as text. bwsSelectFont_Click updates
            // them and bwsSave_Click stores them verbatim.
            lFontName.Text = dbConfig.dtTable.Rows[0].ItemArray[0].ToString();
            lFontSize.Text = dbConfig.dtTable.Rows[0].ItemArray[1].ToString();
            lFontStyle.Text = dbConfig.dtTable.Rows[0].ItemArray[2].ToString();

            //
            // EnableBackup
            //
            if (!frmMainForm2.bDbIsLocal)
            {
                // pokial je databaza na remote, nemozme vykonavat backup
                cbEnableBackup.Checked = false;
                // With a remote database all backup inputs are unchecked and disabled. Because
                // both location radios end unchecked, Save then writes BACKUPDAYS "0" and
                // BACKUPDIR from tbBackupFolder.
                cbEnableBackup.Enabled = false;
                rbBackupCurDB.Checked = false;
                rbBackupCurDB.Enabled = false;
                rbBackupCustomFolder.Checked = false;
                rbBackupCustomFolder.Enabled = false;
                nudDaysCount.Enabled = false;
                tbBackupFolder.Enabled = false;
                bwsBackupBrowse.Enabled = false;
            }
            else
            {
                // tento pripad pokial jezdime s localnou DB
                cbEnableBackup.Enabled = true;
                rbBackupCurDB.Enabled = true;
                rbBackupCustomFolder.Enabled = true;
                nudDaysCount.Enabled = true;
                tbBackupFolder.Enabled = true;
                bwsBackupBrowse.Enabled = true;

                dbView.Dispose();
                // Backup settings are read from the document database's PARAMS table, not from the
                // config store.
                dbView = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                dbView.SelectRows("BACKUPDAYS, BACKUPDIR", "PARAMS");

                string sDays = dbView.dtTable.Rows[0].ItemArray[0].ToString();
                // An empty day count is treated as "0", which means backup is off.
                if (sDays == "")
                    sDays = "0";

                if (sDays == "0")
                {
                    cbEnableBackup.Checked = false;
                }
                else // sDays > 0
                {
                    cbEnableBackup.Checked = true;
                    // Assigning NumericUpDown.Value outside its Minimum..Maximum range throws. The
                    // designer leaves these at the control defaults.
                    nudDaysCount.Value = Convert.ToInt32(dbView.dtTable.Rows[0].ItemArray[0].ToString());
                }

                string sDirectory = dbView.dtTable.Rows[0].ItemArray[1].ToString();
                // "1" is a marker for the current database location. Any other text, including
                // empty, is taken as a custom backup folder path.
                if (sDirectory == "1")
                {
                    rbBackupCurDB.Checked = true;
                }
                else
                {
                    rbBackupCurDB.Checked = false;
                    rbBackupCustomFolder.Checked = true;
                    tbBackupFolder.Text = sDirectory;
                }


                dbView.Dispose();
                dbView = null;

                dbConfig.Dispose();
                dbConfig = null;

                dbActualBD.Dispose();
                dbActualBD = null;

                // vyber karty "Views"
                tcOptions.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Load labels and access texts
        /// </summary>
        private void LoadLang()
        {

            // formular
            this.Text = DataLang.SelectLang("Options", "Options");

            // page Views
            tpViews.Title = DataLang.SelectLang("Options", "tpViews_title");
            // Every text comes from the "Options" section of DataLang by a fixed key. Some
            // controls reuse keys named after older controls, such as "rbSelectedView" for
            // lblSelectView.
            gbInitialView.Text = DataLang.SelectLang("Options", "gbInitialView");
            lblSelectView.Text = DataLang.SelectLang("Options", "rbSelectedView");
            tooltipOptions.SetToolTip(cbDefaultView, DataLang.SelectLang("Options", "cbDefaultView_tooltip"));

            //grupa Font
            gbFont.Text = DataLang.SelectLang("Options", "gbFont");
            lblFontName.Text = DataLang.SelectLang("Options", "lblFontName");
            lblFontSize.Text = DataLang.SelectLang("Options", "lblFontSize");
            lblFontStyle.Text = DataLang.SelectLang("Options", "lblFontStyle");
            tooltipOptions.SetToolTip(bwsSelectFont, DataLang.SelectLang("Options", "bwsSelectFont_tooltip"));

            // page Tabs
            tpTabs.Title = DataLang.SelectLang("Options", "tpTabs_title");
            // Tab pages take their hover text through their own ToolTip property rather than
            // through tooltipOptions.
            tpTabs.ToolTip = DataLang.SelectLang("Options", "tpTabs_tooltip");
            gbOpenTabs.Text = DataLang.SelectLang("Options", "gbOpenTabs");
            checkboxOpenTab.Text = DataLang.SelectLang("Options", "checkboxOpenTab");
            tooltipOptions.SetToolTip(checkboxOpenTab, DataLang.SelectLang("Options", "checkboxOpenTab_tooltip"));

            // page Database
            tpDatabase.Title = DataLang.SelectLang("Options", "tpDatabase_title");
            tpDatabase.ToolTip = DataLang.SelectLang("Options", "tpDatabase_tooltip");
            gbLastDatabase.Text = DataLang.SelectLang("Options", "gbLastDatabase");
            checkboxLastDatabase.Text = DataLang.SelectLang("Options", "checkboxLastDatabase");
            tooltipOptions.SetToolTip(checkboxLastDatabase, DataLang.SelectLang("Options", "checkboxLastDatabase_tooltip"));
            gbDatabaseName.Text = DataLang.SelectLang("Options", "gbDatabaseName");
            lblDatabaseName.Text = DataLang.SelectLang("Options", "lblDatabaseName");
            // password change
            lblChangePassword.Text = DataLang.SelectLang("Options", "lblChangePassword");
            bwsChangePassword.Text = DataLang.SelectLang("Options", "bwsChangePassword");
            bwsRemovePassword.Text = DataLang.SelectLang("Options", "bwsRemovePassword");
            tooltipOptions.SetToolTip(bwsChangePassword, DataLang.SelectLang("Options", "bwsChangePassword_tooltip"));

            // page ScanProfiles
            tpScanProfiles.Title = DataLang.SelectLang("Options", "tpScanProfiles_title");
            tpScanProfiles.ToolTip = DataLang.SelectLang("Options", "tpScanProfiles_tooltip");
            gbScanProfiles.Text = DataLang.SelectLang("Options", "gbScanProfiles");
            rbLastProfile.Text = DataLang.SelectLang("Options", "rbLastProfile");
            tooltipOptions.SetToolTip(rbLastProfile, DataLang.SelectLang("Options", "rbLastProfile_tooltip"));
            rbSelectedProfile.Text = DataLang.SelectLang("Options", "rbSelectedProfile");
            tooltipOptions.SetToolTip(rbSelectedProfile, DataLang.SelectLang("Options", "rbSelectedProfile_tooltip"));
            tooltipOptions.SetToolTip(cbDefaultProfile, DataLang.SelectLang("Options", "cbDefaultProfile_tooltip"));

            // page Document
            tpDocument.Title = DataLang.SelectLang("Options", "tpDocument_title");
            tpDocument.ToolTip = DataLang.SelectLang("Options", "tpDocument_tooltip");
            gbFitToScreen.Text = DataLang.SelectLang("Options", "gbFitToScreen");
            chboxFitToScreen.Text = DataLang.SelectLang("Options", "chboxFitToScreen");
            gbAttachments.Text = DataLang.SelectLang("Options", "gbAttachments");
            rbLastAttFolder.Text = DataLang.SelectLang("Options", "rbLastAttFolder");
            tooltipOptions.SetToolTip(rbLastAttFolder, DataLang.SelectLang("Options", "rbLastAttFolder_tooltip"));
            rbDefaultAttFolder.Text = DataLang.SelectLang("Options", "rbDefaultAttFolder");
            tooltipOptions.SetToolTip(rbDefaultAttFolder, DataLang.SelectLang("Options", "rbDefaultAttFolder_tooltip"));
            tooltipOptions.SetToolTip(bwsBrowseAttFolder, DataLang.SelectLang("Options", "bwsBrowseAttFolder_tooltip"));

            // Document field
            gbDocumentField.Text = DataLang.SelectLang("Options", "gbDocumentField");
            chboxDocumentField.Text = DataLang.SelectLang("Options", "chboxDocumentField");

            // tlacitka save a cancel
            bwsSave.Text = DataLang.SelectLang("Options", "bwsSave");
            tooltipOptions.SetToolTip(bwsSave, DataLang.SelectLang("Options", "bwsSave_tooltip"));
            bwsCancel.Text = DataLang.SelectLang("Options", "bwsCancel");
            tooltipOptions.SetToolTip(bwsCancel, DataLang.SelectLang("Options", "bwsCancel_tooltip"));

            cbEnableBackup.Text = DataLang.SelectLang("Options", "cbEnableBackup");
            tooltipOptions.SetToolTip(cbEnableBackup, DataLang.SelectLang("Options", "cbEnableBackup_tooltip"));
            lblBackupDays.Text = DataLang.SelectLang("Options", "lblBackupDays");
            rbBackupCurDB.Text = DataLang.SelectLang("Options", "rbBackupCurDB");
            rbBackupCustomFolder.Text = DataLang.SelectLang("Options", "rbBackupCustomFolder");
            // PimpedButton has its own ToolTip property, set here instead of through
            // tooltipOptions.
            bwsBackupBrowse.ToolTip = DataLang.SelectLang("Options", "cbEnableBackup");

        }

        /// <summary>
        /// Check new selected default view
        /// </summary>
        private void cbDefaultView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is used directly as an index into lstViews, which relies on the two
            // staying parallel.
            int iIndex = cbDefaultView.SelectedIndex;

            // Each branch stores the full key at that index. For example, index 0 gives
            // "VIEW_WELCOMESCREEN" and a folder row gives "FOLDER.<name>".
            if (lstViews[iIndex].Contains("TYPE"))
            {
                sSelectedView = lstViews[iIndex];
            }
            else if (lstViews[iIndex].Contains("FOLDER"))
            {
                sSelectedView = lstViews[iIndex];
            }
            else if (lstViews[iIndex].Contains("BINDER"))
            {
                sSelectedView = lstViews[iIndex];
            }
            else
            {
                sSelectedView = lstViews[iIndex];
            }
        }

        /// <summary>
        /// Save all selected settings
        /// </summary>
        private void bwsSave_Click(object sender, EventArgs e)
        {
            // Config-store settings and document-database settings are written through separate
            // handles, matching where Options_Load read them.
            DataBase dbConfig = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
            // DEFAULTVIEW, the database name and the backup values go to the document database.
            // Everything else goes to the config store.
            DataBase dbView = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            // save new view
            dbView.UpdateTable("PARAMS", "DEFAULTVIEW", sSelectedView);

            // save new tab session
            dbConfig.UpdateTable("PARAMS", "OPENINNEWTAB", checkboxOpenTab.Checked.ToString());

            // save new last database session
            dbConfig.UpdateTable("PARAMS", "OPENLASTDATABASE", checkboxLastDatabase.Checked.ToString());

            // save new database name
            dbView.UpdateTable("DBPARAMS", "NAME", tbDatabaseName.Text);

            // save new selected profile
            if (rbLastProfile.Checked)
            {
                // Stores the marker value instead of a profile name. Options_Load recognises this
                // marker on the next open.
                dbConfig.UpdateTable("PARAMS", "DEFAULTPROFILE", "LAST_PROFILE");
            }
            else if (cbDefaultProfile.SelectedIndex >= 0)
            {
                // Maps the combo index back to the raw PROFILE_NAME, not the displayed text.
                dbConfig.UpdateTable("PARAMS", "DEFAULTPROFILE", lstProfiles[cbDefaultProfile.SelectedIndex]);
            }
            else
            {
                // Used when the list radio is chosen but nothing is selected, for example after a
                // stored profile was not found on load.
                dbConfig.UpdateTable("PARAMS", "DEFAULTPROFILE", lstProfiles[0]);
            }

            // save new fit to screen option
            dbConfig.UpdateTable("PARAMS", "FITTOSCREEN", chboxFitToScreen.Checked.ToString());

            // save new document fill option
            dbConfig.UpdateTable("PARAMS", "RECENTDOCFIELD", chboxDocumentField.Checked.ToString());

            // save new attachment folder
            if (rbLastAttFolder.Checked)
            {
                // Marker value. Otherwise the text box content is saved as the folder path.
                dbConfig.UpdateTable("PARAMS", "DEFAULTATTACHMENTFOLDER", "LAST_FOLDER");
            }
            else
            {
                dbConfig.UpdateTable("PARAMS", "DEFAULTATTACHMENTFOLDER", tbAttFolder.Text);
            }

            // save new font name
            dbConfig.UpdateTable("PARAMS", "FONTNAME", lFontName.Text);
            // lFontSize already holds a whole number, so GetFont can parse it with
            // Convert.ToInt32.
            dbConfig.UpdateTable("PARAMS", "FONTSIZE", lFontSize.Text);
            dbConfig.UpdateTable("PARAMS", "FONTSTYLE", lFontStyle.Text);

            // nastavenie backup
            if (cbEnableBackup.Checked)
            {
                // The decimal value prints without a fraction for whole numbers, so 7 is saved as
                // "7", which Options_Load parses back.
                dbView.UpdateTable("PARAMS", "BACKUPDAYS", nudDaysCount.Value.ToString());
            }
            else
            {
                // "0" disables backup, the same value Options_Load assumes for an empty field.
                dbView.UpdateTable("PARAMS", "BACKUPDAYS", "0");
            }

            if (rbBackupCurDB.Checked)
            {
                // "1" marks the current database location, matching the check in Options_Load.
                dbView.UpdateTable("PARAMS", "BACKUPDIR", "1");
            }
            else
            {
                dbView.UpdateTable("PARAMS", "BACKUPDIR", tbBackupFolder.Text);
            }
            // koniec nastavenie backup

            dbView.Dispose();
            dbView = null;

            dbConfig.Dispose();
            dbConfig = null;

            // Setting DialogResult tells the caller that settings were saved. Close follows so the
            // form closes in any display mode.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Close window
        /// </summary>
        private void bwsCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written here, so all edits except a removed password are dropped.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// The two profile radios share gbScanProfiles, so this fires on both checking and
        /// unchecking. The list is usable only when the last-profile option is off.
        /// </summary>
        private void rbLastProfile_CheckedChanged(object sender, EventArgs e)
        {
            if (rbLastProfile.Checked)
                cbDefaultProfile.Enabled = false;
            else
                cbDefaultProfile.Enabled = true;
        }

        /// <summary>
        /// Disables the folder text box and browse button on every call, whatever the radio's
        /// checked state.
        /// </summary>
        private void rbLastAttFolder_CheckedChanged(object sender, EventArgs e)
        {
            tbAttFolder.Enabled = false;
            bwsBrowseAttFolder.Enabled = false;
        }

        /// <summary>
        /// Re-enables the custom folder inputs on every call.
        /// </summary>
        private void rbDefaultAttFolder_CheckedChanged(object sender, EventArgs e)
        {
            tbAttFolder.Enabled = true;
            bwsBrowseAttFolder.Enabled = true;
        }

        /// <summary>
        /// Show form for traveling thru the folders
        /// </summary>
        private void bwsBrowseAttFolder_Click(object sender, EventArgs e)
        {
            // The same FolderBrowserDialog serves both the attachment and backup browse buttons.
            // Cancelling leaves the current text as it was.
            if (fbdSelectFolder.ShowDialog() == DialogResult.OK)
            {
                tbAttFolder.Text = fbdSelectFolder.SelectedPath;
            }
        }

        /// <summary>
        /// Opens a font dialog seeded from the pending label values. On OK the labels and the
        /// preview box are updated, and Save persists the labels.
        /// </summary>
        private void bwsSelectFont_Click(object sender, EventArgs e)
        {
            FontDialog fdChangeFont = new FontDialog();

            FontStyle fontStyle = FontStyle.Regular;

            // Same substring parsing as GetFont. "Bold, Italic" sets both flags, and "Regular"
            // leaves the zero style.
            if (lFontStyle.Text.Contains("Regular"))
                fontStyle = FontStyle.Regular;
            if (lFontStyle.Text.Contains("Bold"))
                fontStyle = fontStyle | FontStyle.Bold;
            if (lFontStyle.Text.Contains("Italic"))
                fontStyle = fontStyle | FontStyle.Italic;
            if (lFontStyle.Text.Contains("Strikeout"))
                fontStyle = fontStyle | FontStyle.Strikeout;
            if (lFontStyle.Text.Contains("Underline"))
                fontStyle = fontStyle | FontStyle.Underline;

            System.Drawing.Font defaultFont = new System.Drawing.Font(lFontName.Text, Convert.ToInt32(lFontSize.Text), fontStyle);
            fdChangeFont.Font = defaultFont;
            // Caps the sizes the dialog offers at 16 points.
            fdChangeFont.MaxSize = 16;

            if (fdChangeFont.ShowDialog() == DialogResult.OK)
            {
                lFontName.Text = fdChangeFont.Font.Name;
                // Sizes are rounded to whole points before storage. Convert.ToInt32 rounds to
                // nearest with ties to even, so 9.75 becomes "10".
                lFontSize.Text = Convert.ToInt32(fdChangeFont.Font.Size).ToString();
                // Enum text of the style flags, for example "Bold, Italic", or "Regular" when no
                // flag is set.
                lFontStyle.Text = fdChangeFont.Font.Style.ToString();

                // Only the preview box gets the new font. The form itself keeps fontForm until it
                // is reopened.
                tbFontExample.Font = fdChangeFont.Font;
            }
        }

        /// <summary>
        /// Disables the view combo whenever called.
        /// </summary>
        private void rbLastView_CheckedChanged_1(object sender, EventArgs e)
        {
            cbDefaultView.Enabled = false;
        }

        /// <summary>
        /// Re-enables the view combo whenever called.
        /// </summary>
        private void rbSelectedView_CheckedChanged(object sender, EventArgs e)
        {
            cbDefaultView.Enabled = true;
        }

        /// <summary>
        /// Show window for change password
        /// </summary>
        private void bwsChangePassword_Click(object sender, EventArgs e)
        {
            // Opens the password dialog modally. Its result is not read, so any change is left to
            // that form.
            TypePassword typepass = new TypePassword();
            typepass.ShowDialog();
        }

        /// <summary>
        /// Remove password for database
        /// </summary>
        private void bwsRemovePassword_Click(object sender, EventArgs e)
        {
            // Clears PASS in DBPARAMS right away rather than on Save, so pressing Cancel
            // afterwards does not restore the password.
            DataBase dbView = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            dbView.UpdateTable("DBPARAMS", "PASS", "");

            dbView.Dispose();
            dbView = null;
        }

        private void rbSelectedProfile_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Display number of days, after that is realized backup
        /// </summary>
        private void cbEnableBackup_CheckedChanged(object sender, EventArgs e)
        {
            // The day spinner is editable only while automatic backup is checked. Save writes "0"
            // days when it is unchecked.
            nudDaysCount.Enabled = cbEnableBackup.Checked;
        }

        private void rbBackupCustomFolder_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Show form for selecting backup folder
        /// </summary>
        private void bwsBackupBrowse_Click(object sender, EventArgs e)
        {
            // Shares fbdSelectFolder with the attachment browse button, so the dialog may open at
            // the path picked there.
            if (fbdSelectFolder.ShowDialog() == DialogResult.OK)
            {
                tbBackupFolder.Text = fbdSelectFolder.SelectedPath;
            }
        }
    }
}
