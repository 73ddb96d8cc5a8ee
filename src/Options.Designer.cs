namespace renlevik
{
    partial class Options
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tcOptions = new Crownwood.DotNetMagic.Controls.TabControl();
            this.tpViews = new Crownwood.DotNetMagic.Controls.TabPage();
            this.gbFont = new System.Windows.Forms.GroupBox();
            this.tbFontExample = new System.Windows.Forms.TextBox();
            this.lFontStyle = new System.Windows.Forms.Label();
            this.lblFontStyle = new System.Windows.Forms.Label();
            this.bwsSelectFont = new PimpedButton();
            this.lFontSize = new System.Windows.Forms.Label();
            this.lFontName = new System.Windows.Forms.Label();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.lblFontName = new System.Windows.Forms.Label();
            this.gbInitialView = new System.Windows.Forms.GroupBox();
            this.lblSelectView = new System.Windows.Forms.Label();
            this.cbDefaultView = new System.Windows.Forms.ComboBox();
            this.tpTabs = new Crownwood.DotNetMagic.Controls.TabPage();
            this.gbOpenTabs = new System.Windows.Forms.GroupBox();
            this.checkboxOpenTab = new System.Windows.Forms.CheckBox();
            this.tpDocument = new Crownwood.DotNetMagic.Controls.TabPage();
            this.gbDocumentField = new System.Windows.Forms.GroupBox();
            this.chboxDocumentField = new System.Windows.Forms.CheckBox();
            this.gbFitToScreen = new System.Windows.Forms.GroupBox();
            this.chboxFitToScreen = new System.Windows.Forms.CheckBox();
            this.gbAttachments = new System.Windows.Forms.GroupBox();
            this.rbLastAttFolder = new System.Windows.Forms.RadioButton();
            this.rbDefaultAttFolder = new System.Windows.Forms.RadioButton();
            this.tbAttFolder = new System.Windows.Forms.TextBox();
            this.bwsBrowseAttFolder = new PimpedButton();
            this.tpDatabase = new Crownwood.DotNetMagic.Controls.TabPage();
            this.gbDatabaseName = new System.Windows.Forms.GroupBox();
            this.bwsRemovePassword = new PimpedButton();
            this.bwsChangePassword = new PimpedButton();
            this.lblChangePassword = new System.Windows.Forms.Label();
            this.tbDatabaseName = new System.Windows.Forms.TextBox();
            this.lblDatabaseName = new System.Windows.Forms.Label();
            this.gbLastDatabase = new System.Windows.Forms.GroupBox();
            this.checkboxLastDatabase = new System.Windows.Forms.CheckBox();
            this.tpScanProfiles = new Crownwood.DotNetMagic.Controls.TabPage();
            this.gbScanProfiles = new System.Windows.Forms.GroupBox();
            this.rbLastProfile = new System.Windows.Forms.RadioButton();
            this.rbSelectedProfile = new System.Windows.Forms.RadioButton();
            this.cbDefaultProfile = new System.Windows.Forms.ComboBox();
            this.tpBackup = new Crownwood.DotNetMagic.Controls.TabPage();
            this.gbAutomaticBackup = new System.Windows.Forms.GroupBox();
            this.bwsBackupBrowse = new PimpedButton();
            this.tbBackupFolder = new System.Windows.Forms.TextBox();
            this.rbBackupCustomFolder = new System.Windows.Forms.RadioButton();
            this.rbBackupCurDB = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblBackupDays = new System.Windows.Forms.Label();
            this.nudDaysCount = new System.Windows.Forms.NumericUpDown();
            this.cbEnableBackup = new System.Windows.Forms.CheckBox();
            this.tmButtonType = new System.Windows.Forms.Panel();
            this.bwsSave = new PimpedButton();
            this.bwsCancel = new PimpedButton();
            this.dnmOptionsExtender = new Crownwood.DotNetMagic.Controls.OfficeExtender(this.components);
            this.fbdSelectFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.tooltipOptions = new System.Windows.Forms.ToolTip(this.components);
            this.tcOptions.SuspendLayout();
            this.tpViews.SuspendLayout();
            this.gbFont.SuspendLayout();
            this.gbInitialView.SuspendLayout();
            this.tpTabs.SuspendLayout();
            this.gbOpenTabs.SuspendLayout();
            this.tpDocument.SuspendLayout();
            this.gbDocumentField.SuspendLayout();
            this.gbFitToScreen.SuspendLayout();
            this.gbAttachments.SuspendLayout();
            this.tpDatabase.SuspendLayout();
            this.gbDatabaseName.SuspendLayout();
            this.gbLastDatabase.SuspendLayout();
            this.tpScanProfiles.SuspendLayout();
            this.gbScanProfiles.SuspendLayout();
            this.tpBackup.SuspendLayout();
            this.gbAutomaticBackup.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDaysCount)).BeginInit();
            this.tmButtonType.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcOptions
            // 
            this.tcOptions.Appearance = ((Crownwood.DotNetMagic.Controls.VisualAppearance)(0));
            this.tcOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.tcOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcOptions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tcOptions.IDE2005ExtraTabInset = 1;
            this.tcOptions.IDE2005HeaderBorder = true;
            this.tcOptions.IDE2005Style = ((Crownwood.DotNetMagic.Controls.IDE2005Style)(2));
            this.tcOptions.IDE2005TabJoined = false;
            this.tcOptions.Location = new System.Drawing.Point(8, 8);
            this.tcOptions.Margin = new System.Windows.Forms.Padding(0);
            this.tcOptions.Name = "tcOptions";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.tcOptions, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.tcOptions, ((Crownwood.DotNetMagic.Controls.OfficeColor)(2)));
            this.tcOptions.OfficeDockSides = false;
            this.tcOptions.SelectedIndex = 0;
            this.tcOptions.ShowClose = false;
            this.tcOptions.ShowDropSelect = false;
            this.tcOptions.Size = new System.Drawing.Size(502, 324);
            this.tcOptions.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
            this.tcOptions.TabIndex = 13;
            this.tcOptions.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.tpViews,
            this.tpTabs,
            this.tpDocument,
            this.tpDatabase,
            this.tpScanProfiles,
            this.tpBackup});
            this.tcOptions.TextTips = true;
            // 
            // tpViews
            // 
            this.tpViews.AutoSize = true;
            this.tpViews.Controls.Add(this.gbFont);
            this.tpViews.Controls.Add(this.gbInitialView);
            this.tpViews.Image = Personal_Archive.Properties.Resources._16x16quick_start;
            this.tpViews.InactiveBackColor = System.Drawing.Color.Empty;
            this.tpViews.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tpViews.InactiveTextColor = System.Drawing.Color.Empty;
            this.tpViews.Location = new System.Drawing.Point(1, 24);
            this.tpViews.Name = "tpViews";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.tpViews, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.tpViews, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.tpViews.SelectBackColor = System.Drawing.Color.Empty;
            this.tpViews.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tpViews.SelectTextColor = System.Drawing.Color.Empty;
            this.tpViews.Size = new System.Drawing.Size(500, 299);
            this.tpViews.TabIndex = 4;
            this.tpViews.Title = "Views";
            this.tpViews.ToolTip = "Page";
            this.tooltipOptions.SetToolTip(this.tpViews, "Page");
            // 
            // gbFont
            // 
            this.gbFont.Controls.Add(this.tbFontExample);
            this.gbFont.Controls.Add(this.lFontStyle);
            this.gbFont.Controls.Add(this.lblFontStyle);
            this.gbFont.Controls.Add(this.bwsSelectFont);
            this.gbFont.Controls.Add(this.lFontSize);
            this.gbFont.Controls.Add(this.lFontName);
            this.gbFont.Controls.Add(this.lblFontSize);
            this.gbFont.Controls.Add(this.lblFontName);
            this.gbFont.Location = new System.Drawing.Point(12, 106);
            this.gbFont.Name = "gbFont";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.gbFont, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.gbFont, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.gbFont.Size = new System.Drawing.Size(476, 127);
            this.gbFont.TabIndex = 24;
            this.gbFont.TabStop = false;
            this.gbFont.Text = "Font";
            // 
            // tbFontExample
            // 
            this.tbFontExample.Location = new System.Drawing.Point(32, 82);
            this.tbFontExample.MaxLength = 128;
            this.tbFontExample.Name = "tbFontExample";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.tbFontExample, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.tbFontExample, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.tbFontExample.Size = new System.Drawing.Size(160, 21);
            this.tbFontExample.TabIndex = 31;
            this.tbFontExample.Text = "AaBbYyZz";
            // 
            // lFontStyle
            // 
            this.lFontStyle.AutoSize = true;
            this.lFontStyle.Location = new System.Drawing.Point(140, 57);
            this.lFontStyle.Name = "lFontStyle";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.lFontStyle, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.lFontStyle, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.lFontStyle.Size = new System.Drawing.Size(44, 13);
            this.lFontStyle.TabIndex = 30;
            this.lFontStyle.Text = "Regular";
            // 
            // lblFontStyle
            // 
            this.lblFontStyle.AutoSize = true;
            this.lblFontStyle.Location = new System.Drawing.Point(32, 57);
            this.lblFontStyle.Name = "lblFontStyle";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.lblFontStyle, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.lblFontStyle, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.lblFontStyle.Size = new System.Drawing.Size(55, 13);
            this.lblFontStyle.TabIndex = 29;
            this.lblFontStyle.Text = "Font style";
            // 
            // bwsSelectFont
            // 
            this.bwsSelectFont.AlwaysDrawBorder = true;
            this.bwsSelectFont.Image = Personal_Archive.Properties.Resources._24x24browse;
            this.bwsSelectFont.Location = new System.Drawing.Point(198, 82);
            this.bwsSelectFont.Name = "bwsSelectFont";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.bwsSelectFont, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.bwsSelectFont, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.bwsSelectFont.Size = new System.Drawing.Size(21, 21);
            this.bwsSelectFont.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsSelectFont.TabIndex = 28;
            this.bwsSelectFont.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.bwsSelectFont.ToolTip = "";
            this.bwsSelectFont.Click += new System.EventHandler(this.bwsSelectFont_Click);
            // 
            // lFontSize
            // 
            this.lFontSize.AutoSize = true;
            this.lFontSize.Location = new System.Drawing.Point(415, 32);
            this.lFontSize.Name = "lFontSize";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.lFontSize, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.lFontSize, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.lFontSize.Size = new System.Drawing.Size(13, 13);
            this.lFontSize.TabIndex = 27;
            this.lFontSize.Text = "8";
            // 
            // lFontName
            // 
            this.lFontName.AutoSize = true;
            this.lFontName.Location = new System.Drawing.Point(140, 32);
            this.lFontName.Name = "lFontName";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.lFontName, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.lFontName, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.lFontName.Size = new System.Drawing.Size(45, 13);
            this.lFontName.TabIndex = 26;
            this.lFontName.Text = "Tahoma";
            // 
            // lblFontSize
            // 
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.Location = new System.Drawing.Point(323, 32);
            this.lblFontSize.Name = "lblFontSize";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.lblFontSize, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.lblFontSize, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.lblFontSize.Size = new System.Drawing.Size(26, 13);
            this.lblFontSize.TabIndex = 24;
            this.lblFontSize.Text = "Size";
            // 
            // lblFontName
            // 
            this.lblFontName.AutoSize = true;
            this.lblFontName.Location = new System.Drawing.Point(32, 32);
            this.lblFontName.Name = "lblFontName";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.lblFontName, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.lblFontName, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.lblFontName.Size = new System.Drawing.Size(58, 13);
            this.lblFontName.TabIndex = 22;
            this.lblFontName.Text = "Font name";
            // 
            // gbInitialView
            // 
            this.gbInitialView.Controls.Add(this.lblSelectView);
            this.gbInitialView.Controls.Add(this.cbDefaultView);
            this.gbInitialView.Location = new System.Drawing.Point(12, 12);
            this.gbInitialView.Name = "gbInitialView";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.gbInitialView, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.gbInitialView, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.gbInitialView.Size = new System.Drawing.Size(476, 82);
            this.gbInitialView.TabIndex = 20;
            this.gbInitialView.TabStop = false;
            this.gbInitialView.Text = "Initial view";
            // 
            // lblSelectView
            // 
            this.lblSelectView.AutoSize = true;
            this.lblSelectView.Location = new System.Drawing.Point(32, 35);
            this.lblSelectView.Name = "lblSelectView";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.lblSelectView, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.lblSelectView, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.lblSelectView.Size = new System.Drawing.Size(102, 13);
            this.lblSelectView.TabIndex = 23;
            this.lblSelectView.Text = "Select view from list";
            // 
            // cbDefaultView
            // 
            this.cbDefaultView.FormattingEnabled = true;
            this.cbDefaultView.Items.AddRange(new object[] {
            "Welcome screen",
            "Invoice",
            "Contract"});
            this.cbDefaultView.Location = new System.Drawing.Point(188, 32);
            this.cbDefaultView.MaxLength = 64;
            this.cbDefaultView.Name = "cbDefaultView";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.cbDefaultView, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.cbDefaultView, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.cbDefaultView.Size = new System.Drawing.Size(183, 21);
            this.cbDefaultView.TabIndex = 21;
            this.cbDefaultView.SelectedIndexChanged += new System.EventHandler(this.cbDefaultView_SelectedIndexChanged);
            // 
            // tpTabs
            // 
            this.tpTabs.Controls.Add(this.gbOpenTabs);
            this.tpTabs.InactiveBackColor = System.Drawing.Color.Empty;
            this.tpTabs.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tpTabs.InactiveTextColor = System.Drawing.Color.Empty;
            this.tpTabs.Location = new System.Drawing.Point(1, 24);
            this.tpTabs.Name = "tpTabs";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.tpTabs, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.tpTabs, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.tpTabs.SelectBackColor = System.Drawing.Color.Empty;
            this.tpTabs.Selected = false;
            this.tpTabs.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tpTabs.SelectTextColor = System.Drawing.Color.Empty;
            this.tpTabs.Size = new System.Drawing.Size(500, 299);
            this.tpTabs.TabIndex = 12;
            this.tpTabs.Title = "Tabs";
            this.tpTabs.ToolTip = "Page";
            this.tooltipOptions.SetToolTip(this.tpTabs, "Page");
            // 
            // gbOpenTabs
            // 
            this.gbOpenTabs.Controls.Add(this.checkboxOpenTab);
            this.gbOpenTabs.Location = new System.Drawing.Point(12, 12);
            this.gbOpenTabs.Name = "gbOpenTabs";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.gbOpenTabs, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.gbOpenTabs, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.gbOpenTabs.Size = new System.Drawing.Size(476, 76);
            this.gbOpenTabs.TabIndex = 21;
            this.gbOpenTabs.TabStop = false;
            this.gbOpenTabs.Text = "Open";
            // 
            // checkboxOpenTab
            // 
            this.checkboxOpenTab.AutoSize = true;
            this.checkboxOpenTab.Location = new System.Drawing.Point(32, 32);
            this.checkboxOpenTab.Name = "checkboxOpenTab";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.checkboxOpenTab, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.checkboxOpenTab, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.checkboxOpenTab.Size = new System.Drawing.Size(273, 17);
            this.checkboxOpenTab.TabIndex = 0;
            this.checkboxOpenTab.Text = "Open document, folder, report or binder in new tab";
            this.checkboxOpenTab.UseVisualStyleBackColor = true;
            // 
            // tpDocument
            // 
            this.tpDocument.Controls.Add(this.gbDocumentField);
            this.tpDocument.Controls.Add(this.gbFitToScreen);
            this.tpDocument.Controls.Add(this.gbAttachments);
            this.tpDocument.Image = Personal_Archive.Properties.Resources._16x16documents;
            this.tpDocument.InactiveBackColor = System.Drawing.Color.Empty;
            this.tpDocument.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tpDocument.InactiveTextColor = System.Drawing.Color.Empty;
            this.tpDocument.Location = new System.Drawing.Point(1, 24);
            this.tpDocument.Name = "tpDocument";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.tpDocument, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.tpDocument, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.tpDocument.SelectBackColor = System.Drawing.Color.Empty;
            this.tpDocument.Selected = false;
            this.tpDocument.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tpDocument.SelectTextColor = System.Drawing.Color.Empty;
            this.tpDocument.Size = new System.Drawing.Size(500, 299);
            this.tpDocument.TabIndex = 8;
            this.tpDocument.Title = "Document";
            this.tpDocument.ToolTip = "Page";
            this.tooltipOptions.SetToolTip(this.tpDocument, "Page");
            // 
            // gbDocumentField
            // 
            this.gbDocumentField.Controls.Add(this.chboxDocumentField);
            this.gbDocumentField.Location = new System.Drawing.Point(12, 70);
            this.gbDocumentField.Name = "gbDocumentField";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.gbDocumentField, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.gbDocumentField, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.gbDocumentField.Size = new System.Drawing.Size(476, 52);
            this.gbDocumentField.TabIndex = 21;
            this.gbDocumentField.TabStop = false;
            this.gbDocumentField.Text = "Document field";
            // 
            // chboxDocumentField
            // 
            this.chboxDocumentField.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chboxDocumentField.AutoSize = true;
            this.chboxDocumentField.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chboxDocumentField.Location = new System.Drawing.Point(32, 20);
            this.chboxDocumentField.Name = "chboxDocumentField";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.chboxDocumentField, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.chboxDocumentField, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.chboxDocumentField.Size = new System.Drawing.Size(186, 17);
            this.chboxDocumentField.TabIndex = 0;
            this.chboxDocumentField.Text = "Fill document field previous values\r\n";
            this.chboxDocumentField.UseVisualStyleBackColor = true;
            // 
            // gbFitToScreen
            // 
            this.gbFitToScreen.Controls.Add(this.chboxFitToScreen);
            this.gbFitToScreen.Location = new System.Drawing.Point(12, 12);
            this.gbFitToScreen.Name = "gbFitToScreen";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.gbFitToScreen, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.gbFitToScreen, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.gbFitToScreen.Size = new System.Drawing.Size(476, 52);
            this.gbFitToScreen.TabIndex = 20;
            this.gbFitToScreen.TabStop = false;
            this.gbFitToScreen.Text = "Fit to screen";
            // 
            // chboxFitToScreen
            // 
            this.chboxFitToScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chboxFitToScreen.AutoSize = true;
            this.chboxFitToScreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chboxFitToScreen.Location = new System.Drawing.Point(32, 20);
            this.chboxFitToScreen.Name = "chboxFitToScreen";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.chboxFitToScreen, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.chboxFitToScreen, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.chboxFitToScreen.Size = new System.Drawing.Size(311, 17);
            this.chboxFitToScreen.TabIndex = 0;
            this.chboxFitToScreen.Text = "Use current state of \"Fit to screen\" button for all documents";
            this.chboxFitToScreen.UseVisualStyleBackColor = true;
            // 
            // gbAttachments
            // 
            this.gbAttachments.Controls.Add(this.rbLastAttFolder);
            this.gbAttachments.Controls.Add(this.rbDefaultAttFolder);
            this.gbAttachments.Controls.Add(this.tbAttFolder);
            this.gbAttachments.Controls.Add(this.bwsBrowseAttFolder);
            this.gbAttachments.Location = new System.Drawing.Point(12, 128);
            this.gbAttachments.Name = "gbAttachments";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.gbAttachments, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.gbAttachments, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.gbAttachments.Size = new System.Drawing.Size(476, 128);
            this.gbAttachments.TabIndex = 19;
            this.gbAttachments.TabStop = false;
            this.gbAttachments.Text = "Default attachments location";
            // 
            // rbLastAttFolder
            // 
            this.rbLastAttFolder.AutoSize = true;
            this.rbLastAttFolder.Location = new System.Drawing.Point(32, 36);
            this.rbLastAttFolder.Name = "rbLastAttFolder";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.rbLastAttFolder, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.rbLastAttFolder, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.rbLastAttFolder.Size = new System.Drawing.Size(133, 17);
            this.rbLastAttFolder.TabIndex = 22;
            this.rbLastAttFolder.TabStop = true;
            this.rbLastAttFolder.Text = "Use last opened folder";
            this.rbLastAttFolder.UseVisualStyleBackColor = true;
            // 
            // rbDefaultAttFolder
            // 
            this.rbDefaultAttFolder.AutoSize = true;
            this.rbDefaultAttFolder.Location = new System.Drawing.Point(32, 59);
            this.rbDefaultAttFolder.Name = "rbDefaultAttFolder";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.rbDefaultAttFolder, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.rbDefaultAttFolder, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.rbDefaultAttFolder.Size = new System.Drawing.Size(78, 17);
            this.rbDefaultAttFolder.TabIndex = 21;
            this.rbDefaultAttFolder.TabStop = true;
            this.rbDefaultAttFolder.Text = "Use folder:";
            this.rbDefaultAttFolder.UseVisualStyleBackColor = true;
            // 
            // tbAttFolder
            // 
            this.tbAttFolder.Location = new System.Drawing.Point(32, 82);
            this.tbAttFolder.MaxLength = 1024;
            this.tbAttFolder.Name = "tbAttFolder";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.tbAttFolder, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.tbAttFolder, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.tbAttFolder.Size = new System.Drawing.Size(323, 21);
            this.tbAttFolder.TabIndex = 20;
            // 
            // bwsBrowseAttFolder
            // 
            this.bwsBrowseAttFolder.AlwaysDrawBorder = true;
            this.bwsBrowseAttFolder.Image = Personal_Archive.Properties.Resources._24x24browse;
            this.bwsBrowseAttFolder.Location = new System.Drawing.Point(361, 82);
            this.bwsBrowseAttFolder.Name = "bwsBrowseAttFolder";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.bwsBrowseAttFolder, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.bwsBrowseAttFolder, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.bwsBrowseAttFolder.Size = new System.Drawing.Size(21, 21);
            this.bwsBrowseAttFolder.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsBrowseAttFolder.TabIndex = 19;
            this.bwsBrowseAttFolder.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.bwsBrowseAttFolder.ToolTip = "";
            this.bwsBrowseAttFolder.Click += new System.EventHandler(this.bwsBrowseAttFolder_Click);
            // 
            // tpDatabase
            // 
            this.tpDatabase.Controls.Add(this.gbDatabaseName);
            this.tpDatabase.Controls.Add(this.gbLastDatabase);
            this.tpDatabase.Image = Personal_Archive.Properties.Resources._16x16open_database;
            this.tpDatabase.InactiveBackColor = System.Drawing.Color.Empty;
            this.tpDatabase.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tpDatabase.InactiveTextColor = System.Drawing.Color.Empty;
            this.tpDatabase.Location = new System.Drawing.Point(1, 24);
            this.tpDatabase.Name = "tpDatabase";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.tpDatabase, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.tpDatabase, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.tpDatabase.SelectBackColor = System.Drawing.Color.Empty;
            this.tpDatabase.Selected = false;
            this.tpDatabase.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tpDatabase.SelectTextColor = System.Drawing.Color.Empty;
            this.tpDatabase.Size = new System.Drawing.Size(500, 299);
            this.tpDatabase.TabIndex = 11;
            this.tpDatabase.Title = "Database";
            this.tpDatabase.ToolTip = "Page";
            this.tooltipOptions.SetToolTip(this.tpDatabase, "Page");
            // 
            // gbDatabaseName
            // 
            this.gbDatabaseName.Controls.Add(this.bwsRemovePassword);
            this.gbDatabaseName.Controls.Add(this.bwsChangePassword);
            this.gbDatabaseName.Controls.Add(this.lblChangePassword);
            this.gbDatabaseName.Controls.Add(this.tbDatabaseName);
            this.gbDatabaseName.Controls.Add(this.lblDatabaseName);
            this.gbDatabaseName.Location = new System.Drawing.Point(12, 104);
            this.gbDatabaseName.Name = "gbDatabaseName";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.gbDatabaseName, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.gbDatabaseName, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.gbDatabaseName.Size = new System.Drawing.Size(476, 122);
            this.gbDatabaseName.TabIndex = 25;
            this.gbDatabaseName.TabStop = false;
            this.gbDatabaseName.Text = "Name";
            // 
            // bwsRemovePassword
            // 
            this.bwsRemovePassword.AlwaysDrawBorder = true;
            this.bwsRemovePassword.Image = Personal_Archive.Properties.Resources._24x24remove_password;
            this.bwsRemovePassword.Location = new System.Drawing.Point(282, 70);
            this.bwsRemovePassword.Name = "bwsRemovePassword";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.bwsRemovePassword, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.bwsRemovePassword, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.bwsRemovePassword.Size = new System.Drawing.Size(100, 28);
            this.bwsRemovePassword.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsRemovePassword.TabIndex = 5;
            this.bwsRemovePassword.Text = "Remove";
            this.bwsRemovePassword.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.bwsRemovePassword.ToolTip = "";
            this.bwsRemovePassword.Click += new System.EventHandler(this.bwsRemovePassword_Click);
            // 
            // bwsChangePassword
            // 
            this.bwsChangePassword.AlwaysDrawBorder = true;
            this.bwsChangePassword.Image = Personal_Archive.Properties.Resources._24x24change_password;
            this.bwsChangePassword.Location = new System.Drawing.Point(172, 70);
            this.bwsChangePassword.Name = "bwsChangePassword";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.bwsChangePassword, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.bwsChangePassword, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.bwsChangePassword.Size = new System.Drawing.Size(100, 28);
            this.bwsChangePassword.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsChangePassword.TabIndex = 4;
            this.bwsChangePassword.Text = "Change";
            this.bwsChangePassword.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.bwsChangePassword.ToolTip = "";
            this.bwsChangePassword.Click += new System.EventHandler(this.bwsChangePassword_Click);
            // 
            // lblChangePassword
            // 
            this.lblChangePassword.AutoSize = true;
            this.lblChangePassword.Location = new System.Drawing.Point(28, 78);
            this.lblChangePassword.Name = "lblChangePassword";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.lblChangePassword, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.lblChangePassword, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.lblChangePassword.Size = new System.Drawing.Size(53, 13);
            this.lblChangePassword.TabIndex = 3;
            this.lblChangePassword.Text = "Password";
            // 
            // tbDatabaseName
            // 
            this.tbDatabaseName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDatabaseName.Location = new System.Drawing.Point(172, 32);
            this.tbDatabaseName.MaxLength = 32;
            this.tbDatabaseName.Name = "tbDatabaseName";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.tbDatabaseName, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.tbDatabaseName, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.tbDatabaseName.Size = new System.Drawing.Size(210, 21);
            this.tbDatabaseName.TabIndex = 2;
            // 
            // lblDatabaseName
            // 
            this.lblDatabaseName.AutoSize = true;
            this.lblDatabaseName.Location = new System.Drawing.Point(28, 36);
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.lblDatabaseName, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.lblDatabaseName, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.lblDatabaseName.Size = new System.Drawing.Size(95, 13);
            this.lblDatabaseName.TabIndex = 0;
            this.lblDatabaseName.Text = "Name of database";
            // 
            // gbLastDatabase
            // 
            this.gbLastDatabase.Controls.Add(this.checkboxLastDatabase);
            this.gbLastDatabase.Location = new System.Drawing.Point(12, 12);
            this.gbLastDatabase.Name = "gbLastDatabase";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.gbLastDatabase, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.gbLastDatabase, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.gbLastDatabase.Size = new System.Drawing.Size(476, 80);
            this.gbLastDatabase.TabIndex = 24;
            this.gbLastDatabase.TabStop = false;
            this.gbLastDatabase.Text = "Database";
            // 
            // checkboxLastDatabase
            // 
            this.checkboxLastDatabase.AutoSize = true;
            this.checkboxLastDatabase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkboxLastDatabase.Location = new System.Drawing.Point(32, 32);
            this.checkboxLastDatabase.Name = "checkboxLastDatabase";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.checkboxLastDatabase, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.checkboxLastDatabase, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.checkboxLastDatabase.Size = new System.Drawing.Size(168, 17);
            this.checkboxLastDatabase.TabIndex = 0;
            this.checkboxLastDatabase.Text = "Open last database at startup";
            this.checkboxLastDatabase.UseVisualStyleBackColor = true;
            // 
            // tpScanProfiles
            // 
            this.tpScanProfiles.Controls.Add(this.gbScanProfiles);
            this.tpScanProfiles.Image = Personal_Archive.Properties.Resources._16x16scan;
            this.tpScanProfiles.InactiveBackColor = System.Drawing.Color.Empty;
            this.tpScanProfiles.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tpScanProfiles.InactiveTextColor = System.Drawing.Color.Empty;
            this.tpScanProfiles.Location = new System.Drawing.Point(1, 24);
            this.tpScanProfiles.Name = "tpScanProfiles";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.tpScanProfiles, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.tpScanProfiles, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.tpScanProfiles.SelectBackColor = System.Drawing.Color.Empty;
            this.tpScanProfiles.Selected = false;
            this.tpScanProfiles.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tpScanProfiles.SelectTextColor = System.Drawing.Color.Empty;
            this.tpScanProfiles.Size = new System.Drawing.Size(500, 299);
            this.tpScanProfiles.TabIndex = 5;
            this.tpScanProfiles.Title = "Scan profiles";
            this.tpScanProfiles.ToolTip = "Page";
            this.tooltipOptions.SetToolTip(this.tpScanProfiles, "Page");
            // 
            // gbScanProfiles
            // 
            this.gbScanProfiles.Controls.Add(this.rbLastProfile);
            this.gbScanProfiles.Controls.Add(this.rbSelectedProfile);
            this.gbScanProfiles.Controls.Add(this.cbDefaultProfile);
            this.gbScanProfiles.Location = new System.Drawing.Point(12, 12);
            this.gbScanProfiles.Name = "gbScanProfiles";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.gbScanProfiles, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.gbScanProfiles, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.gbScanProfiles.Size = new System.Drawing.Size(476, 110);
            this.gbScanProfiles.TabIndex = 23;
            this.gbScanProfiles.TabStop = false;
            this.gbScanProfiles.Text = "Default scan profile";
            // 
            // rbLastProfile
            // 
            this.rbLastProfile.AutoSize = true;
            this.rbLastProfile.Location = new System.Drawing.Point(32, 32);
            this.rbLastProfile.Name = "rbLastProfile";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.rbLastProfile, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.rbLastProfile, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.rbLastProfile.Size = new System.Drawing.Size(96, 17);
            this.rbLastProfile.TabIndex = 25;
            this.rbLastProfile.TabStop = true;
            this.rbLastProfile.Text = "Use last profile";
            this.rbLastProfile.UseVisualStyleBackColor = true;
            this.rbLastProfile.CheckedChanged += new System.EventHandler(this.rbLastProfile_CheckedChanged);
            // 
            // rbSelectedProfile
            // 
            this.rbSelectedProfile.AutoSize = true;
            this.rbSelectedProfile.Location = new System.Drawing.Point(32, 61);
            this.rbSelectedProfile.Name = "rbSelectedProfile";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.rbSelectedProfile, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.rbSelectedProfile, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.rbSelectedProfile.Size = new System.Drawing.Size(128, 17);
            this.rbSelectedProfile.TabIndex = 24;
            this.rbSelectedProfile.TabStop = true;
            this.rbSelectedProfile.Text = "Select profile from list";
            this.rbSelectedProfile.UseVisualStyleBackColor = true;
            this.rbSelectedProfile.CheckedChanged += new System.EventHandler(this.rbSelectedProfile_CheckedChanged);
            // 
            // cbDefaultProfile
            // 
            this.cbDefaultProfile.FormattingEnabled = true;
            this.cbDefaultProfile.Location = new System.Drawing.Point(200, 60);
            this.cbDefaultProfile.MaxLength = 32;
            this.cbDefaultProfile.Name = "cbDefaultProfile";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.cbDefaultProfile, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.cbDefaultProfile, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.cbDefaultProfile.Size = new System.Drawing.Size(183, 21);
            this.cbDefaultProfile.TabIndex = 23;
            // 
            // tpBackup
            // 
            this.tpBackup.Controls.Add(this.gbAutomaticBackup);
            this.tpBackup.Controls.Add(this.groupBox1);
            this.tpBackup.Image = Personal_Archive.Properties.Resources._24x24backup;
            this.tpBackup.InactiveBackColor = System.Drawing.Color.Empty;
            this.tpBackup.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tpBackup.InactiveTextColor = System.Drawing.Color.Empty;
            this.tpBackup.Location = new System.Drawing.Point(1, 24);
            this.tpBackup.Name = "tpBackup";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.tpBackup, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.tpBackup, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.tpBackup.SelectBackColor = System.Drawing.Color.Empty;
            this.tpBackup.Selected = false;
            this.tpBackup.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tpBackup.SelectTextColor = System.Drawing.Color.Empty;
            this.tpBackup.Size = new System.Drawing.Size(500, 299);
            this.tpBackup.TabIndex = 13;
            this.tpBackup.Title = "Ba&ckup";
            this.tpBackup.ToolTip = "";
            // 
            // gbAutomaticBackup
            // 
            this.gbAutomaticBackup.Controls.Add(this.bwsBackupBrowse);
            this.gbAutomaticBackup.Controls.Add(this.tbBackupFolder);
            this.gbAutomaticBackup.Controls.Add(this.rbBackupCustomFolder);
            this.gbAutomaticBackup.Controls.Add(this.rbBackupCurDB);
            this.gbAutomaticBackup.Location = new System.Drawing.Point(12, 104);
            this.gbAutomaticBackup.Name = "gbAutomaticBackup";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.gbAutomaticBackup, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.gbAutomaticBackup, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.gbAutomaticBackup.Size = new System.Drawing.Size(476, 122);
            this.gbAutomaticBackup.TabIndex = 26;
            this.gbAutomaticBackup.TabStop = false;
            this.gbAutomaticBackup.Text = "Folder";
            // 
            // bwsBackupBrowse
            // 
            this.bwsBackupBrowse.AlwaysDrawBorder = true;
            this.bwsBackupBrowse.Image = Personal_Archive.Properties.Resources._24x24browse;
            this.bwsBackupBrowse.Location = new System.Drawing.Point(361, 90);
            this.bwsBackupBrowse.Name = "bwsBackupBrowse";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.bwsBackupBrowse, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.bwsBackupBrowse, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.bwsBackupBrowse.Size = new System.Drawing.Size(21, 21);
            this.bwsBackupBrowse.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsBackupBrowse.TabIndex = 26;
            this.bwsBackupBrowse.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.bwsBackupBrowse.ToolTip = "";
            this.bwsBackupBrowse.Click += new System.EventHandler(this.bwsBackupBrowse_Click);
            // 
            // tbBackupFolder
            // 
            this.tbBackupFolder.Location = new System.Drawing.Point(32, 90);
            this.tbBackupFolder.MaxLength = 1024;
            this.tbBackupFolder.Name = "tbBackupFolder";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.tbBackupFolder, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.tbBackupFolder, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.tbBackupFolder.Size = new System.Drawing.Size(323, 21);
            this.tbBackupFolder.TabIndex = 25;
            // 
            // rbBackupCustomFolder
            // 
            this.rbBackupCustomFolder.AutoSize = true;
            this.rbBackupCustomFolder.Location = new System.Drawing.Point(32, 61);
            this.rbBackupCustomFolder.Name = "rbBackupCustomFolder";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.rbBackupCustomFolder, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.rbBackupCustomFolder, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.rbBackupCustomFolder.Size = new System.Drawing.Size(78, 17);
            this.rbBackupCustomFolder.TabIndex = 24;
            this.rbBackupCustomFolder.TabStop = true;
            this.rbBackupCustomFolder.Text = "Use folder:";
            this.rbBackupCustomFolder.UseVisualStyleBackColor = true;
            this.rbBackupCustomFolder.CheckedChanged += new System.EventHandler(this.rbBackupCustomFolder_CheckedChanged);
            // 
            // rbBackupCurDB
            // 
            this.rbBackupCurDB.AutoSize = true;
            this.rbBackupCurDB.Location = new System.Drawing.Point(32, 32);
            this.rbBackupCurDB.Name = "rbBackupCurDB";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.rbBackupCurDB, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.rbBackupCurDB, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.rbBackupCurDB.Size = new System.Drawing.Size(169, 17);
            this.rbBackupCurDB.TabIndex = 23;
            this.rbBackupCurDB.TabStop = true;
            this.rbBackupCurDB.Text = "Use current database location";
            this.rbBackupCurDB.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblBackupDays);
            this.groupBox1.Controls.Add(this.nudDaysCount);
            this.groupBox1.Controls.Add(this.cbEnableBackup);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.groupBox1, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.groupBox1, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.groupBox1.Size = new System.Drawing.Size(476, 80);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Backup";
            // 
            // lblBackupDays
            // 
            this.lblBackupDays.AutoSize = true;
            this.lblBackupDays.Location = new System.Drawing.Point(421, 36);
            this.lblBackupDays.Name = "lblBackupDays";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.lblBackupDays, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.lblBackupDays, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.lblBackupDays.Size = new System.Drawing.Size(30, 13);
            this.lblBackupDays.TabIndex = 4;
            this.lblBackupDays.Text = "days";
            // 
            // nudDaysCount
            // 
            this.nudDaysCount.Location = new System.Drawing.Point(372, 32);
            this.nudDaysCount.Name = "nudDaysCount";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.nudDaysCount, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.nudDaysCount, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.nudDaysCount.Size = new System.Drawing.Size(43, 21);
            this.nudDaysCount.TabIndex = 1;
            this.nudDaysCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cbEnableBackup
            // 
            this.cbEnableBackup.AutoSize = true;
            this.cbEnableBackup.Checked = true;
            this.cbEnableBackup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbEnableBackup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbEnableBackup.Location = new System.Drawing.Point(32, 32);
            this.cbEnableBackup.Name = "cbEnableBackup";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.cbEnableBackup, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.cbEnableBackup, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.cbEnableBackup.Size = new System.Drawing.Size(173, 17);
            this.cbEnableBackup.TabIndex = 0;
            this.cbEnableBackup.Text = "Enable automatic backup every";
            this.cbEnableBackup.UseVisualStyleBackColor = true;
            this.cbEnableBackup.CheckedChanged += new System.EventHandler(this.cbEnableBackup_CheckedChanged);
            // 
            // tmButtonType
            // 
            this.tmButtonType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.tmButtonType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tmButtonType.Controls.Add(this.bwsSave);
            this.tmButtonType.Controls.Add(this.bwsCancel);
            this.tmButtonType.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tmButtonType.Location = new System.Drawing.Point(8, 294);
            this.tmButtonType.Name = "tmButtonType";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.tmButtonType, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.tmButtonType, ((Crownwood.DotNetMagic.Controls.OfficeColor)(2)));
            this.tmButtonType.Size = new System.Drawing.Size(502, 38);
            this.tmButtonType.TabIndex = 15;
            // 
            // bwsSave
            // 
            this.bwsSave.AlwaysDrawBorder = true;
            this.bwsSave.Image = Personal_Archive.Properties.Resources._24x24save_changes;
            this.bwsSave.Location = new System.Drawing.Point(272, 4);
            this.bwsSave.Name = "bwsSave";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.bwsSave, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.bwsSave, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.bwsSave.Size = new System.Drawing.Size(100, 28);
            this.bwsSave.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsSave.TabIndex = 15;
            this.bwsSave.Text = "Save";
            this.bwsSave.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.bwsSave.ToolTip = "";
            this.bwsSave.Click += new System.EventHandler(this.bwsSave_Click);
            // 
            // bwsCancel
            // 
            this.bwsCancel.AlwaysDrawBorder = true;
            this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancel.Image = Personal_Archive.Properties.Resources._24x24cancel;
            this.bwsCancel.Location = new System.Drawing.Point(384, 4);
            this.bwsCancel.Name = "bwsCancel";
            this.dnmOptionsExtender.SetOffice2003BackColor(this.bwsCancel, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this.bwsCancel, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.bwsCancel.Size = new System.Drawing.Size(100, 28);
            this.bwsCancel.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsCancel.TabIndex = 14;
            this.bwsCancel.Text = "Cancel";
            this.bwsCancel.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.bwsCancel.ToolTip = "";
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // dnmOptionsExtender
            // 
            this.dnmOptionsExtender.Office2007Variant = ((Crownwood.DotNetMagic.Controls.Office2007Variant)(0));
            // 
            // Options
            // 
            this.AcceptButton = this.bwsSave;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(518, 340);
            this.Controls.Add(this.tmButtonType);
            this.Controls.Add(this.tcOptions);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(524, 366);
            this.MinimumSize = new System.Drawing.Size(524, 362);
            this.Name = "Options";
            this.dnmOptionsExtender.SetOffice2003BackColor(this, ((Crownwood.DotNetMagic.Controls.OfficeColor)(0)));
            this.dnmOptionsExtender.SetOffice2007BackColor(this, ((Crownwood.DotNetMagic.Controls.OfficeColor)(2)));
            this.Padding = new System.Windows.Forms.Padding(8);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.Options_Load);
            this.tcOptions.ResumeLayout(false);
            this.tcOptions.PerformLayout();
            this.tpViews.ResumeLayout(false);
            this.gbFont.ResumeLayout(false);
            this.gbFont.PerformLayout();
            this.gbInitialView.ResumeLayout(false);
            this.gbInitialView.PerformLayout();
            this.tpTabs.ResumeLayout(false);
            this.gbOpenTabs.ResumeLayout(false);
            this.gbOpenTabs.PerformLayout();
            this.tpDocument.ResumeLayout(false);
            this.gbDocumentField.ResumeLayout(false);
            this.gbDocumentField.PerformLayout();
            this.gbFitToScreen.ResumeLayout(false);
            this.gbFitToScreen.PerformLayout();
            this.gbAttachments.ResumeLayout(false);
            this.gbAttachments.PerformLayout();
            this.tpDatabase.ResumeLayout(false);
            this.gbDatabaseName.ResumeLayout(false);
            this.gbDatabaseName.PerformLayout();
            this.gbLastDatabase.ResumeLayout(false);
            this.gbLastDatabase.PerformLayout();
            this.tpScanProfiles.ResumeLayout(false);
            this.gbScanProfiles.ResumeLayout(false);
            this.gbScanProfiles.PerformLayout();
            this.tpBackup.ResumeLayout(false);
            this.gbAutomaticBackup.ResumeLayout(false);
            this.gbAutomaticBackup.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDaysCount)).EndInit();
            this.tmButtonType.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Crownwood.DotNetMagic.Controls.TabControl tcOptions;
        private System.Windows.Forms.Panel tmButtonType;
        private PimpedButton bwsSave;
        private PimpedButton bwsCancel;
        private Crownwood.DotNetMagic.Controls.TabPage tpViews;
        private Crownwood.DotNetMagic.Controls.TabPage tpScanProfiles;
        private Crownwood.DotNetMagic.Controls.TabPage tpDocument;
        private Crownwood.DotNetMagic.Controls.OfficeExtender dnmOptionsExtender;
        private System.Windows.Forms.FolderBrowserDialog fbdSelectFolder;
        private System.Windows.Forms.GroupBox gbInitialView;
        private System.Windows.Forms.ComboBox cbDefaultView;
        private System.Windows.Forms.GroupBox gbAttachments;
        private System.Windows.Forms.RadioButton rbLastAttFolder;
        private System.Windows.Forms.RadioButton rbDefaultAttFolder;
        private System.Windows.Forms.TextBox tbAttFolder;
        private PimpedButton bwsBrowseAttFolder;
        private System.Windows.Forms.GroupBox gbScanProfiles;
        private System.Windows.Forms.RadioButton rbLastProfile;
        private System.Windows.Forms.RadioButton rbSelectedProfile;
        private System.Windows.Forms.ComboBox cbDefaultProfile;
        private System.Windows.Forms.GroupBox gbFont;
        private PimpedButton bwsSelectFont;
        private System.Windows.Forms.Label lFontSize;
        private System.Windows.Forms.Label lFontName;
        private System.Windows.Forms.Label lblFontSize;
        private System.Windows.Forms.Label lblFontName;
        private System.Windows.Forms.Label lFontStyle;
        private System.Windows.Forms.Label lblFontStyle;
        private System.Windows.Forms.TextBox tbFontExample;
        private Crownwood.DotNetMagic.Controls.TabPage tpDatabase;
        private System.Windows.Forms.GroupBox gbLastDatabase;
        private System.Windows.Forms.CheckBox checkboxLastDatabase;
        private System.Windows.Forms.GroupBox gbDatabaseName;
        private System.Windows.Forms.TextBox tbDatabaseName;
        private System.Windows.Forms.Label lblDatabaseName;
        private PimpedButton bwsChangePassword;
        private System.Windows.Forms.Label lblChangePassword;
        private System.Windows.Forms.ToolTip tooltipOptions;
        private System.Windows.Forms.GroupBox gbFitToScreen;
        private System.Windows.Forms.CheckBox chboxFitToScreen;
        private PimpedButton bwsRemovePassword;
        private Crownwood.DotNetMagic.Controls.TabPage tpTabs;
        private System.Windows.Forms.GroupBox gbOpenTabs;
        private System.Windows.Forms.CheckBox checkboxOpenTab;
        private System.Windows.Forms.Label lblSelectView;
        private Crownwood.DotNetMagic.Controls.TabPage tpBackup;
        private System.Windows.Forms.GroupBox gbAutomaticBackup;
        private System.Windows.Forms.RadioButton rbBackupCurDB;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbEnableBackup;
        private System.Windows.Forms.RadioButton rbBackupCustomFolder;
        private System.Windows.Forms.Label lblBackupDays;
        private System.Windows.Forms.NumericUpDown nudDaysCount;
        private PimpedButton bwsBackupBrowse;
        private System.Windows.Forms.TextBox tbBackupFolder;
        private System.Windows.Forms.GroupBox gbDocumentField;
        private System.Windows.Forms.CheckBox chboxDocumentField;
    }
}
