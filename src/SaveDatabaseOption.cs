/*
 * A modal dialog that collects the settings for a new database: local or remote server, server
 * name, database name, and either a local password or the remote admin password. The constructor
 * reads the form font from the config database, builds the controls and mirrors their layout for
 * right-to-left languages. It then fills the server choice list, and that selection triggers the
 * handler that switches the form between Local and Remote mode. The name, password and radio
 * handlers share sServerLocalization, bDatabaseNameOK and bPasswordEquals to decide whether Create
 * is enabled. Results reach the caller through the public string fields once DialogResult is OK.
 */
#region --- using ---

using Crownwood.DotNetMagic.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

#endregion using -------------------------------

namespace renlevik
{
    /// <summary>
    /// Summary description for SaveDatabaseOption
    /// </summary>
    public class SaveDatabaseOption : System.Windows.Forms.Form
    {
        #region ------------- Variables -------------

        private System.Windows.Forms.TextBox tbDatabaseName;

        private System.Windows.Forms.Label lblDatabaseName;

        private System.Windows.Forms.Panel panelIconPanel;

        private System.Windows.Forms.Label lblChooseIcon;

        private System.Windows.Forms.PictureBox pbIconSelect;

        private System.Windows.Forms.Panel panelButtonsNameAndIcons;

        private Crownwood.DotNetMagic.Controls.TabControl tcSaveOptions;

        private Crownwood.DotNetMagic.Controls.TabPage tabPageNameAndIcon;

        private System.Windows.Forms.Label lblServerName;

        private System.Windows.Forms.Label lblServer;

        private System.Windows.Forms.ComboBox cbxServerName;

        private System.Windows.Forms.ComboBox cbxServerChoice;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label lblLoginPasswordIncorrect;
        private GroupBox gbxPassword;
        private RadioButton rbtPassword;
        private Label lblConfirmPassword;
        private TextBox tbxPassword;
        private Label lblPassword;
        private RadioButton rbtWithoutPassword;
        private TextBox tbxConfirmPassword;
        private PimpedButton bwsSelectIcon;
        private System.Windows.Forms.Button bwsCreate;
        /// <summary>
        /// Icon folder under the startup path, with a trailing backslash so a file name can be
        /// appended to it directly.
        /// </summary>
        private string ICONS_PATH;
        /// <summary>
        /// Set only when the icon dialog returns OK; it stays null otherwise.
        /// </summary>
        public string sIconPath;
        /// <summary>
        /// Holds the textbox text when the current checks pass and is reset to "" when they fail.
        /// </summary>
        public string sDatabaseName;
        /// <summary>
        /// In Local mode this holds the confirmed password when both boxes match, and null when
        /// Without password is chosen. The Remote admin check uses a local variable of the same
        /// name and leaves this field alone.
        /// </summary>
        public string sPassword;
        /// <summary>
        /// Either "Remote" or "Local", set by cbxServerChoice_SelectedIndexChanged; every other
        /// handler branches on it.
        /// </summary>
        public string sServerLocalization;
        /// <summary>
        /// Assigned only when Create is clicked in Remote mode.
        /// </summary>
        public string sServerName;
        private System.Drawing.Font fontForm;        // Default font for form
        private string sLang;                       // Current language


        /// <summary>
        /// Result of the last comparison of the two password boxes, updated only in Local mode.
        /// </summary>
        private bool bPasswordEquals;
        /// <summary>
        /// True while the database name has at least 3 characters.
        /// </summary>
        private bool bDatabaseNameOK;
        private Panel panel1;
        private Button bwsCancelName;
        private Label lblTitle;
        /// <summary>
        /// Right-to-left only: gap kept between the error label's right edge and its parent's right
        /// edge, computed once in the constructor.
        /// </summary>
        private int _rightMargin=0;

        #endregion

        #region ------------- Constructor/Destructor -------------

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbDatabaseName = new System.Windows.Forms.TextBox();
            this.lblDatabaseName = new System.Windows.Forms.Label();
            this.panelIconPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblLoginPasswordIncorrect = new System.Windows.Forms.Label();
            this.gbxPassword = new System.Windows.Forms.GroupBox();
            this.rbtPassword = new System.Windows.Forms.RadioButton();
            this.lblConfirmPassword = new System.Windows.Forms.Label();
            this.tbxPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.rbtWithoutPassword = new System.Windows.Forms.RadioButton();
            this.tbxConfirmPassword = new System.Windows.Forms.TextBox();
            this.lblServerName = new System.Windows.Forms.Label();
            this.lblServer = new System.Windows.Forms.Label();
            this.cbxServerName = new System.Windows.Forms.ComboBox();
            this.cbxServerChoice = new System.Windows.Forms.ComboBox();
            this.pbIconSelect = new System.Windows.Forms.PictureBox();
            this.bwsSelectIcon = new PimpedButton();
            this.lblChooseIcon = new System.Windows.Forms.Label();
            this.tcSaveOptions = new Crownwood.DotNetMagic.Controls.TabControl();
            this.tabPageNameAndIcon = new Crownwood.DotNetMagic.Controls.TabPage();
            this.panelButtonsNameAndIcons = new System.Windows.Forms.Panel();
            this.bwsCancelName = new System.Windows.Forms.Button();
            this.bwsCreate = new System.Windows.Forms.Button();
            this.panelIconPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbxPassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconSelect)).BeginInit();
            this.tcSaveOptions.SuspendLayout();
            this.tabPageNameAndIcon.SuspendLayout();
            this.panelButtonsNameAndIcons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbDatabaseName
            // 
            this.tbDatabaseName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDatabaseName.Location = new System.Drawing.Point(11, 101);
            this.tbDatabaseName.MaxLength = 32;
            this.tbDatabaseName.Name = "tbDatabaseName";
            this.tbDatabaseName.Size = new System.Drawing.Size(160, 21);
            this.tbDatabaseName.TabIndex = 3;
            this.tbDatabaseName.TextChanged += new System.EventHandler(this.tbDatabaseName_TextChanged);
            // 
            // lblDatabaseName
            // 
            this.lblDatabaseName.AutoSize = true;
            this.lblDatabaseName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDatabaseName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblDatabaseName.Location = new System.Drawing.Point(11, 85);
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.lblDatabaseName.Size = new System.Drawing.Size(154, 14);
            this.lblDatabaseName.TabIndex = 3;
            this.lblDatabaseName.Text = "Type name of database:";
            // 
            // panelIconPanel
            // 
            this.panelIconPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelIconPanel.Controls.Add(this.panel1);
            this.panelIconPanel.Controls.Add(this.lblLoginPasswordIncorrect);
            this.panelIconPanel.Controls.Add(this.gbxPassword);
            this.panelIconPanel.Controls.Add(this.lblServerName);
            this.panelIconPanel.Controls.Add(this.lblServer);
            this.panelIconPanel.Controls.Add(this.cbxServerName);
            this.panelIconPanel.Controls.Add(this.cbxServerChoice);
            this.panelIconPanel.Controls.Add(this.lblDatabaseName);
            this.panelIconPanel.Controls.Add(this.tbDatabaseName);
            this.panelIconPanel.Controls.Add(this.pbIconSelect);
            this.panelIconPanel.Controls.Add(this.bwsSelectIcon);
            this.panelIconPanel.Controls.Add(this.lblChooseIcon);
            this.panelIconPanel.Location = new System.Drawing.Point(0, 0);
            this.panelIconPanel.Name = "panelIconPanel";
            this.panelIconPanel.Size = new System.Drawing.Size(314, 285);
            this.panelIconPanel.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::Personal_Archive.Properties.Resources.panelSysBar;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(312, 22);
            this.panel1.TabIndex = 33;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTitle.ForeColor = System.Drawing.Color.Transparent;
            this.lblTitle.Location = new System.Drawing.Point(5, 2);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(4, 10, 3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(94, 14);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "New Database";
            // 
            // lblLoginPasswordIncorrect
            // 
            this.lblLoginPasswordIncorrect.AutoSize = true;
            this.lblLoginPasswordIncorrect.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblLoginPasswordIncorrect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblLoginPasswordIncorrect.Location = new System.Drawing.Point(8, 137);
            this.lblLoginPasswordIncorrect.Name = "lblLoginPasswordIncorrect";
            this.lblLoginPasswordIncorrect.Size = new System.Drawing.Size(189, 14);
            this.lblLoginPasswordIncorrect.TabIndex = 32;
            this.lblLoginPasswordIncorrect.Text = "Login and password incorrect";
            this.lblLoginPasswordIncorrect.SizeChanged += new System.EventHandler(this.lblLoginPasswordIncorrect_SizeChanged);
            // 
            // gbxPassword
            // 
            this.gbxPassword.Controls.Add(this.rbtPassword);
            this.gbxPassword.Controls.Add(this.lblConfirmPassword);
            this.gbxPassword.Controls.Add(this.tbxPassword);
            this.gbxPassword.Controls.Add(this.lblPassword);
            this.gbxPassword.Controls.Add(this.rbtWithoutPassword);
            this.gbxPassword.Controls.Add(this.tbxConfirmPassword);
            this.gbxPassword.Location = new System.Drawing.Point(7, 153);
            this.gbxPassword.Name = "gbxPassword";
            this.gbxPassword.Size = new System.Drawing.Size(291, 117);
            this.gbxPassword.TabIndex = 32;
            this.gbxPassword.TabStop = false;
            // 
            // rbtPassword
            // 
            this.rbtPassword.AutoSize = true;
            this.rbtPassword.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbtPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.rbtPassword.Location = new System.Drawing.Point(4, 12);
            this.rbtPassword.Name = "rbtPassword";
            this.rbtPassword.Size = new System.Drawing.Size(117, 18);
            this.rbtPassword.TabIndex = 26;
            this.rbtPassword.TabStop = true;
            this.rbtPassword.Text = "With password";
            this.rbtPassword.UseVisualStyleBackColor = true;
            this.rbtPassword.CheckedChanged += new System.EventHandler(this.rbtPassword_CheckedChanged);
            // 
            // lblConfirmPassword
            // 
            this.lblConfirmPassword.AutoSize = true;
            this.lblConfirmPassword.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblConfirmPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblConfirmPassword.Location = new System.Drawing.Point(11, 65);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Size = new System.Drawing.Size(97, 13);
            this.lblConfirmPassword.TabIndex = 31;
            this.lblConfirmPassword.Text = "Confirm password:";
            // 
            // tbxPassword
            // 
            this.tbxPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxPassword.Location = new System.Drawing.Point(140, 30);
            this.tbxPassword.MaxLength = 32;
            this.tbxPassword.Name = "tbxPassword";
            this.tbxPassword.Size = new System.Drawing.Size(140, 21);
            this.tbxPassword.TabIndex = 4;
            this.tbxPassword.TextChanged += new System.EventHandler(this.tbxConfirmPassword_TextChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblPassword.Location = new System.Drawing.Point(11, 32);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(57, 13);
            this.lblPassword.TabIndex = 30;
            this.lblPassword.Text = "Password:";
            // 
            // rbtWithoutPassword
            // 
            this.rbtWithoutPassword.AutoSize = true;
            this.rbtWithoutPassword.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbtWithoutPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.rbtWithoutPassword.Location = new System.Drawing.Point(4, 90);
            this.rbtWithoutPassword.Name = "rbtWithoutPassword";
            this.rbtWithoutPassword.Size = new System.Drawing.Size(139, 18);
            this.rbtWithoutPassword.TabIndex = 27;
            this.rbtWithoutPassword.TabStop = true;
            this.rbtWithoutPassword.Text = "Without password";
            this.rbtWithoutPassword.UseVisualStyleBackColor = true;
            this.rbtWithoutPassword.CheckedChanged += new System.EventHandler(this.rbtWithoutPassword_CheckedChanged);
            // 
            // tbxConfirmPassword
            // 
            this.tbxConfirmPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxConfirmPassword.Location = new System.Drawing.Point(140, 63);
            this.tbxConfirmPassword.MaxLength = 32;
            this.tbxConfirmPassword.Name = "tbxConfirmPassword";
            this.tbxConfirmPassword.PasswordChar = '*';
            this.tbxConfirmPassword.Size = new System.Drawing.Size(140, 21);
            this.tbxConfirmPassword.TabIndex = 5;
            this.tbxConfirmPassword.UseSystemPasswordChar = true;
            this.tbxConfirmPassword.TextChanged += new System.EventHandler(this.tbxConfirmPassword_TextChanged);
            // 
            // lblServerName
            // 
            this.lblServerName.AutoSize = true;
            this.lblServerName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblServerName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblServerName.Location = new System.Drawing.Point(151, 34);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(83, 14);
            this.lblServerName.TabIndex = 25;
            this.lblServerName.Text = "Server Name";
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblServer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblServer.Location = new System.Drawing.Point(11, 34);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(46, 14);
            this.lblServer.TabIndex = 24;
            this.lblServer.Text = "Server";
            // 
            // cbxServerName
            // 
            this.cbxServerName.FormattingEnabled = true;
            this.cbxServerName.Location = new System.Drawing.Point(151, 53);
            this.cbxServerName.Name = "cbxServerName";
            this.cbxServerName.Size = new System.Drawing.Size(121, 21);
            this.cbxServerName.TabIndex = 2;
            // 
            // cbxServerChoice
            // 
            this.cbxServerChoice.FormattingEnabled = true;
            this.cbxServerChoice.Location = new System.Drawing.Point(11, 53);
            this.cbxServerChoice.Name = "cbxServerChoice";
            this.cbxServerChoice.Size = new System.Drawing.Size(121, 21);
            this.cbxServerChoice.TabIndex = 1;
            this.cbxServerChoice.SelectedIndexChanged += new System.EventHandler(this.cbxServerChoice_SelectedIndexChanged);
            // 
            // pbIconSelect
            // 
            this.pbIconSelect.Location = new System.Drawing.Point(248, 276);
            this.pbIconSelect.Name = "pbIconSelect";
            this.pbIconSelect.Size = new System.Drawing.Size(50, 50);
            this.pbIconSelect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbIconSelect.TabIndex = 3;
            this.pbIconSelect.TabStop = false;
            this.pbIconSelect.Visible = false;
            // 
            // bwsSelectIcon
            // 
            this.bwsSelectIcon.AlwaysDrawBorder = true;
            this.bwsSelectIcon.BackgroundImage = global::Personal_Archive.Properties.Resources._24x24browse;
            this.bwsSelectIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bwsSelectIcon.Image = global::Personal_Archive.Properties.Resources._24x24browse;
            this.bwsSelectIcon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bwsSelectIcon.Location = new System.Drawing.Point(193, 288);
            this.bwsSelectIcon.Margin = new System.Windows.Forms.Padding(0);
            this.bwsSelectIcon.Name = "bwsSelectIcon";
            this.bwsSelectIcon.Size = new System.Drawing.Size(38, 24);
            this.bwsSelectIcon.Style = Crownwood.DotNetMagic.Common.VisualStyle.Office2007;
            this.bwsSelectIcon.TabIndex = 6;
            this.bwsSelectIcon.Text = "Select";
            this.bwsSelectIcon.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.bwsSelectIcon.ToolTip = "";
            this.bwsSelectIcon.Visible = false;
            this.bwsSelectIcon.Click += new System.EventHandler(this.bwsSelectIcon_Click);
            // 
            // lblChooseIcon
            // 
            this.lblChooseIcon.AutoSize = true;
            this.lblChooseIcon.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblChooseIcon.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblChooseIcon.Location = new System.Drawing.Point(18, 288);
            this.lblChooseIcon.Name = "lblChooseIcon";
            this.lblChooseIcon.Size = new System.Drawing.Size(163, 14);
            this.lblChooseIcon.TabIndex = 0;
            this.lblChooseIcon.Text = "Choose icon for database";
            this.lblChooseIcon.Visible = false;
            // 
            // tcSaveOptions
            // 
            this.tcSaveOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.tcSaveOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcSaveOptions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tcSaveOptions.HideTabsMode = Crownwood.DotNetMagic.Controls.HideTabsModes.HideAlways;
            this.tcSaveOptions.IDE2005PixelBorder = false;
            this.tcSaveOptions.IDE2005TabJoined = false;
            this.tcSaveOptions.IDEPixelArea = false;
            this.tcSaveOptions.Location = new System.Drawing.Point(8, 8);
            this.tcSaveOptions.Name = "tcSaveOptions";
            this.tcSaveOptions.OfficeDockSides = false;
            this.tcSaveOptions.SelectedIndex = 0;
            this.tcSaveOptions.ShowDropSelect = false;
            this.tcSaveOptions.Size = new System.Drawing.Size(316, 321);
            this.tcSaveOptions.Style = Crownwood.DotNetMagic.Common.VisualStyle.Office2007;
            this.tcSaveOptions.TabIndex = 4;
            this.tcSaveOptions.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.tabPageNameAndIcon});
            this.tcSaveOptions.TextTips = true;
            // 
            // tabPageNameAndIcon
            // 
            this.tabPageNameAndIcon.Controls.Add(this.panelIconPanel);
            this.tabPageNameAndIcon.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabPageNameAndIcon.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabPageNameAndIcon.InactiveTextColor = System.Drawing.Color.Empty;
            this.tabPageNameAndIcon.Location = new System.Drawing.Point(0, 0);
            this.tabPageNameAndIcon.Name = "tabPageNameAndIcon";
            this.tabPageNameAndIcon.SelectBackColor = System.Drawing.Color.Empty;
            this.tabPageNameAndIcon.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tabPageNameAndIcon.SelectTextColor = System.Drawing.Color.Empty;
            this.tabPageNameAndIcon.Size = new System.Drawing.Size(316, 321);
            this.tabPageNameAndIcon.TabIndex = 4;
            this.tabPageNameAndIcon.Title = "Name And Icon";
            this.tabPageNameAndIcon.ToolTip = "Page";
            // 
            // panelButtonsNameAndIcons
            // 
            this.panelButtonsNameAndIcons.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.panelButtonsNameAndIcons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButtonsNameAndIcons.Controls.Add(this.bwsCancelName);
            this.panelButtonsNameAndIcons.Controls.Add(this.bwsCreate);
            this.panelButtonsNameAndIcons.Location = new System.Drawing.Point(8, 297);
            this.panelButtonsNameAndIcons.Margin = new System.Windows.Forms.Padding(0);
            this.panelButtonsNameAndIcons.Name = "panelButtonsNameAndIcons";
            this.panelButtonsNameAndIcons.Size = new System.Drawing.Size(314, 35);
            this.panelButtonsNameAndIcons.TabIndex = 4;
            // 
            // bwsCancelName
            // 
            this.bwsCancelName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.bwsCancelName.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsCancelName.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancelName.FlatAppearance.BorderSize = 0;
            this.bwsCancelName.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsCancelName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsCancelName.ForeColor = System.Drawing.Color.White;
            this.bwsCancelName.Image = global::Personal_Archive.Properties.Resources.btn_cancel;
            this.bwsCancelName.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsCancelName.Location = new System.Drawing.Point(156, 0);
            this.bwsCancelName.Margin = new System.Windows.Forms.Padding(0);
            this.bwsCancelName.Name = "bwsCancelName";
            this.bwsCancelName.Size = new System.Drawing.Size(155, 33);
            this.bwsCancelName.TabIndex = 7;
            this.bwsCancelName.Text = "  Cancel";
            this.bwsCancelName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsCancelName.UseVisualStyleBackColor = false;
            this.bwsCancelName.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // bwsCreate
            // 
            this.bwsCreate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.bwsCreate.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsCreate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsCreate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsCreate.ForeColor = System.Drawing.Color.White;
            this.bwsCreate.Image = global::Personal_Archive.Properties.Resources.btn_open;
            this.bwsCreate.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsCreate.Location = new System.Drawing.Point(1, 0);
            this.bwsCreate.Margin = new System.Windows.Forms.Padding(0);
            this.bwsCreate.Name = "bwsCreate";
            this.bwsCreate.Size = new System.Drawing.Size(155, 33);
            this.bwsCreate.TabIndex = 6;
            this.bwsCreate.Text = "  Create";
            this.bwsCreate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsCreate.UseVisualStyleBackColor = false;
            this.bwsCreate.Click += new System.EventHandler(this.bwsCreate_Click);
            // 
            // SaveDatabaseOption
            // 
            this.AcceptButton = this.bwsCreate;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.CancelButton = this.bwsCancelName;
            this.ClientSize = new System.Drawing.Size(332, 337);
            this.Controls.Add(this.panelButtonsNameAndIcons);
            this.Controls.Add(this.tcSaveOptions);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveDatabaseOption";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save option";
            this.Load += new System.EventHandler(this.SaveDatabaseOption_Load);
            this.panelIconPanel.ResumeLayout(false);
            this.panelIconPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbxPassword.ResumeLayout(false);
            this.gbxPassword.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconSelect)).EndInit();
            this.tcSaveOptions.ResumeLayout(false);
            this.tabPageNameAndIcon.ResumeLayout(false);
            this.panelButtonsNameAndIcons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region ------------- Methods -------------

        /// <summary>
        /// Creating form type SaveDatabaseOption
        /// </summary>
        public SaveDatabaseOption(string sDatabasePath)
        {
            ICONS_PATH = Application.StartupPath + @"\Icons\Database\";
            // Runs before InitializeComponent and reads the config database, so a missing or empty
            // config fails before any control exists.
            fontForm = GetFont();

            InitializeComponent();
            // The hard-coded points mirror the designer coordinates across the 314-pixel panel.
            // For example, lblServer moves from x=11 to x=250, and the Create and Cancel buttons
            // swap places.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                RightToLeftLayout = true;
                lblServerName.Location = new Point(70,34);
                cbxServerName.Location = new Point(11,53);
                lblServer.Location = new Point(250, 34);
                cbxServerChoice.Location = new Point(166, 53);
                
                lblDatabaseName.Location = new Point(205, 85);
                tbDatabaseName.Location = new Point(130, 101);
                lblLoginPasswordIncorrect.Location = new Point(135, 137);

                rbtPassword.Location=new Point(170,12);
                rbtWithoutPassword.Location=new Point(148,90);
                
                bwsCancelName.Location=new Point(1,0);
                bwsCreate.Location=new Point(156,0);

                tbxPassword.Location=new Point(11,30);
                tbxConfirmPassword.Location=new Point(11,63);
                lblPassword.Location=new Point(200,32);
                lblConfirmPassword.Location = new Point(180, 65);
                
                // Measured after the label has moved. With the designer width of 189 at x=135,
                // Right is 324, so the margin is 314 - 324 + 20 = 10.
                _rightMargin = lblLoginPasswordIncorrect.Parent.Width - lblLoginPasswordIncorrect.Right + 20;

            }
            // Create stays disabled until the name and password handlers validate the input.
            bwsCreate.Enabled = false;
            tcSaveOptions.SelectedIndex = 0;
           
            // Index 0 is Remote and index 1 is Local; the selection handler relies on this order
            // through SelectedIndex == 0.
            cbxServerChoice.Items.Add(DataLang.SelectLang("OpenDatabaseForm", "Remote"));
            cbxServerChoice.Items.Add(DataLang.SelectLang("OpenDatabaseForm", "Local"));
            // The handler is already wired, so this raises cbxServerChoice_SelectedIndexChanged,
            // which sets sServerLocalization and configures the controls.
            cbxServerChoice.SelectedIndex = 0;
            // When this check returns false, the dialog is forced to Local and the choice is
            // locked.
            if (!Program.CheckIfProgramIsFull())
            {
                cbxServerChoice.SelectedIndex = 1;
                cbxServerChoice.Enabled = false;  
            }
            // This raises rbtPassword_CheckedChanged, which enables the password boxes when the
            // mode is Local.
            rbtPassword.Checked = true;
        }
        #endregion

        #region ---- private void GetFont() ----
        /// <summary>
        /// Get font from config database and return it font
        /// </summary>
        private System.Drawing.Font GetFont()
        {
            // Variables
            DataBase dbConfig;      // Config database

            // Only the first row of PARAMS is used; if the table has no rows, Rows[0] throws.
            dbConfig = new DataBase(Program.AppDir + @"\config", DataBase.DataBaseType.config);
            dbConfig.SelectRows("FONTNAME, FONTSIZE, FONTSTYLE", "PARAMS");


            // Set font style
            System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;
            // Styles are matched by substring and OR-ed together, so "Bold, Italic" gives Bold |
            // Italic. Regular is zero and adds nothing.
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Regular"))
                fontStyle = System.Drawing.FontStyle.Regular;
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Bold"))
                fontStyle = fontStyle | System.Drawing.FontStyle.Bold;
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Italic"))
                fontStyle = fontStyle | System.Drawing.FontStyle.Italic;
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Strikeout"))
                fontStyle = fontStyle | System.Drawing.FontStyle.Strikeout;
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Underline"))
                fontStyle = fontStyle | System.Drawing.FontStyle.Underline;


            // Get font name and size
            string sFontName = dbConfig.dtTable.Rows[0].ItemArray[0].ToString();
            // The size is parsed as an integer, so a stored value such as "8.25" makes
            // Convert.ToInt32 throw FormatException.
            int iFontSize = Convert.ToInt32(dbConfig.dtTable.Rows[0].ItemArray[1].ToString());

            // The values are already copied into locals, so the database can be released before
            // the Font is built.
            dbConfig.Dispose();
            dbConfig = null;

            // Return font
            return new System.Drawing.Font(sFontName, iFontSize, fontStyle);
        }
        #endregion


        private void bwsSaveName_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The Cancel button also has DialogResult Cancel and is the form's CancelButton, so
        /// pressing Esc closes the dialog the same way.
        /// </summary>
        private void bwsCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region --------------- Name And Icon ---------------

        /// <summary>
        /// The button is hidden by the designer. When the icon dialog returns OK, the path is
        /// ICONS_PATH plus the chosen name, and the preview is cleared if that file does not exist.
        /// </summary>
        private void bwsSelectIcon_Click(object sender, EventArgs e)
        {
            IconSelect iconSelect = new IconSelect(DBName.sDBPath);
            // Select icon
            PimpedButton bwsSelectIcon = (PimpedButton)sender;
            Panel oneDatabaseTab = (Panel)bwsSelectIcon.Parent;
            iconSelect.bNoNameBox = true;
            iconSelect.ICONS_PATH = ICONS_PATH;
            if (iconSelect.ShowDialog() == DialogResult.OK)
            {
                this.sIconPath = this.ICONS_PATH + iconSelect.sIconName;

                // Set the selected icon
                if (File.Exists(sIconPath))
                    pbIconSelect.Image = Image.FromFile(sIconPath);
                else
                    pbIconSelect.Image = null;
            }
        }

        /// <summary>
        /// Create is enabled only for a name of 3 or more characters plus one of: Remote, Local
        /// without password, or Local with matching passwords. For example, "ab" always disables
        /// it, and "abc" in Local mode with boxes "x" and "y" also disables it.
        /// </summary>
        private void tbDatabaseName_TextChanged(object sender, System.EventArgs e)
        {
            if (tbDatabaseName.Text.Length >= 3)
            {
                bDatabaseNameOK = true;
                if ((sServerLocalization == "Local" && rbtWithoutPassword.Checked == true) ||
                (sServerLocalization == "Local" && rbtPassword.Checked == true && bPasswordEquals == true) ||
                    sServerLocalization == "Remote")
                {
                    bwsCreate.Enabled = true;
                    sDatabaseName = tbDatabaseName.Text;
                }
                else
                {
                    bwsCreate.Enabled = false;
                    sDatabaseName = "";
                }

            }
            else
            {
                bDatabaseNameOK = false;
                bwsCreate.Enabled = false;
                sDatabaseName = "";
            }
        }

        #endregion

        private void SaveDatabaseOption_Load(object sender, System.EventArgs e)
        {
            cbxServerChoice.Focus();
            // Replaces the designer texts with localized ones. It runs at Load, after the
            // constructor has already configured the mode.
            LoadLang();
        }

        #region ---- private void LoadLang() ----
        /// <summary>
        /// Load language
        /// </summary>
        private void LoadLang()
        {
            // Form
            this.Text                    = DataLang.SelectLang("SaveDatabaseOptions", "SaveDatabaseOptions");

            // Titlebars
            lblTitle.Text                = DataLang.SelectLang("SaveDatabaseOption", "titlebarNameAndIcon");

            // Labels
            lblDatabaseName.Text         = DataLang.SelectLang("SaveDatabaseOption", "lblDatabaseName");
            lblChooseIcon.Text           = DataLang.SelectLang("SaveDatabaseOption", "lblChooseIcon");
            lblPassword.Text             = DataLang.SelectLang("SaveDatabaseOption", "lblPassword");
            lblConfirmPassword.Text      = DataLang.SelectLang("SaveDatabaseOption", "lblConfirmPassword");

            // RadioButtons
            rbtPassword.Text             = DataLang.SelectLang("SaveDatabaseOption", "radioWithPassword");
            rbtWithoutPassword.Text      = DataLang.SelectLang("SaveDatabaseOption", "radioWithoutPassword");
            
            //Buttons
            bwsCancelName.Text           = "  " + DataLang.SelectLang("SaveDatabaseOption", "bwsCancelName");
            // The two leading spaces match the designer texts and keep a gap between the image and
            // the text.
            bwsCreate.Text              = "  " + DataLang.SelectLang("SaveDatabaseOption", "bwsCreate");
            bwsSelectIcon.Text           = DataLang.SelectLang("SaveDatabaseOption", "bwsSelectIcon");

            // Other
            lblServer.Text = DataLang.SelectLang("OpenDatabaseForm", "lblServer");
            lblServerName.Text = DataLang.SelectLang("OpenDatabaseForm", "lblServerName");
        } 
        #endregion


        /// <summary>
        /// The password boxes are cleared before sServerLocalization changes, so any TextChanged
        /// they raise is judged under the previous mode.
        /// </summary>
        private void cbxServerChoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbxServerName.Items.Clear();
            // In Remote mode tbxPassword is hidden and tbxConfirmPassword, relabelled, takes the
            // admin password that bwsCreate_Click checks.
            if (cbxServerChoice.SelectedIndex == 0)
            {
                tbxPassword.Text = "";
                tbxConfirmPassword.Text = "";
                sServerLocalization = "Remote";
                lblServerName.Visible = true;
                cbxServerName.Visible = true;
                rbtPassword.Visible = false;
                rbtWithoutPassword.Visible = false;
                lblPassword.Visible = false;
                lblLoginPasswordIncorrect.Text = DataLang.SelectLang("SaveDatabaseOption", "lblLoginPasswordIncorrect");
                lblPassword.Text = DataLang.SelectLang("UserLogin", "lblLogin");
                lblConfirmPassword.Visible = true;
                lblConfirmPassword.Text = DataLang.SelectLang("UserLogin", "lblPassword");

                tbxPassword.Visible = false;
                // The Remote password field stays masked because tbxConfirmPassword has
                // UseSystemPasswordChar set in the designer.
                tbxPassword.UseSystemPasswordChar = false;
                tbxConfirmPassword.Visible = true;
                gbxPassword.Visible = true;

                // Load remote servers from recent databases.
                DataBase dbRecentDatabases = new DataBase(Program.AppDir + @"\RECENT.DAT", DataBase.DataBaseType.Recent);
                // Fills the dropdown with the distinct remote server names from the
                // recent-databases file. The combo box also accepts typed names.
                dbRecentDatabases.SelectRows("DISTINCT SERVER_NAME", "RECENT_DATABASES", "SERVER_TYPE='Remote'");
                foreach (DataRow dr in dbRecentDatabases.dtTable.Rows)
                {
                    cbxServerName.Items.Add(dr[0].ToString());
                }
                dbRecentDatabases.Dispose();
                dbRecentDatabases = null;

            }
            else
            {
                // Local mode shows both password boxes and the radio buttons, with both boxes
                // masked.
                tbxPassword.Text = "";
                tbxConfirmPassword.Text = "";
                sServerLocalization = "Local";
                lblServerName.Visible = false;
                cbxServerName.Visible = false;
                rbtPassword.Visible = true;
                rbtWithoutPassword.Visible = true;
                lblPassword.Visible = true;
                lblConfirmPassword.Visible = true;
                lblPassword.Text = DataLang.SelectLang("SaveDatabaseOption", "lblPassword");
                lblConfirmPassword.Text = DataLang.SelectLang("SaveDatabaseOption", "lblConfirmPassword");
                

                tbxPassword.Visible = true;
                tbxPassword.UseSystemPasswordChar = true;
                tbxConfirmPassword.Visible = true;
                gbxPassword.Visible = true;
            }
        }

        /// <summary>
        /// In Local mode it only copies the name and closes with OK. In Remote mode an empty server
        /// name shows a message and keeps the dialog open. Otherwise it creates USERGROUP on the
        /// server before testing the connection, then creates DATABASES. It then compares the MD5
        /// hash of the entered text with the stored admin USERPASSWORD.
        /// </summary>
        private void bwsCreate_Click(object sender, EventArgs e)
        {
            if (sServerLocalization == "Local")
            {
                sDatabaseName = tbDatabaseName.Text;
                this.DialogResult = DialogResult.OK;
            }
            if (sServerLocalization == "Remote")
            {
                sServerName = cbxServerName.Text;
                if (sServerName == "")
                {
                    lblLoginPasswordIncorrect.Text = DataLang.SelectLang("SaveDatabaseOption", "lblNotServerName");
                }
                else
                {
                    CreateRemoteDataBase.CreateUserDataBase(sServerName); // Creating new USERGROUP database
                    // The connection string is the server name, a colon, then DB.sDirectory
                    // followed by USERGROUP.
                    if (DB.TryConnectToDatabase(sServerName + ":" + DB.sDirectory + @"USERGROUP", DataBase.DataBaseType.UserGroup))
                    {
                        CreateRemoteDataBase.CreateDatabasesDB(sServerName); // Creating DATABASES database
                        string sTextBoxPassword = HashPassword.getMd5Hash(tbxConfirmPassword.Text);
                        DataBase dbUserGroup = new DataBase(sServerName + ":" + DB.sDirectory + @"USERGROUP", DataBase.DataBaseType.UserGroup);
                        dbUserGroup.SelectRows("USERPASSWORD", "USERTABLE", "LOGIN='admin'");
                        // Rows[0] throws if USERTABLE has no row with LOGIN 'admin'.
                        string sPassword = dbUserGroup.dtTable.Rows[0].ItemArray[0].ToString();
                        if (sTextBoxPassword == sPassword)
                        {
                            sDatabaseName = tbDatabaseName.Text;
                            this.DialogResult = DialogResult.OK;

                            // Defaults the session login to admin only when no login is set yet.
                            if ((UserData.sUserLogin == null) || (UserData.sUserLogin == ""))
                            {
                                UserData.sUserLogin = "admin";
                            }
                        }
                        else
                        {
                            lblLoginPasswordIncorrect.Text = DataLang.SelectLang("SaveDatabaseOption", "lblLoginIncorrect");
                        }
                        // Reset after every successful connection, whether or not the password
                        // matched.
                        Shelfs.lblShelfSelected = null;
                    }
                    else
                    {
                        AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("SaveDatabaseOption", "CantConnectP1") + " " + sServerName + ". " + DataLang.SelectLang("SaveDatabaseOption", "CantConnectP2"), AIMsg.AIMsgButtons.Ok);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on both checking and unchecking. In Local mode it enables both boxes without
        /// recomputing whether Create is enabled.
        /// </summary>
        private void rbtPassword_CheckedChanged(object sender, EventArgs e)
        {
            if (sServerLocalization == "Local")
            {
                tbxPassword.Enabled = true;
                tbxConfirmPassword.Enabled = true;
            }
        }

        /// <summary>
        /// Checking Without password disables the boxes, clears sPassword and enables Create if the
        /// name is valid. Unchecking reruns the password comparison so Create again follows the
        /// boxes.
        /// </summary>
        private void rbtWithoutPassword_CheckedChanged(object sender, EventArgs e)
        {
            if (sServerLocalization == "Local")
            {
                if (rbtWithoutPassword.Checked)
                {
                    tbxPassword.Enabled = false;
                    tbxConfirmPassword.Enabled = false;
                    sPassword = null;
                    if (bDatabaseNameOK == true)
                        bwsCreate.Enabled = true;
                }
                else
                    tbxConfirmPassword_TextChanged(sender, e);
            }
        }

        /// <summary>
        /// Both password boxes raise this handler. Two empty boxes count as equal, so Create is
        /// enabled with sPassword set to "".
        /// </summary>
        private void tbxConfirmPassword_TextChanged(object sender, EventArgs e)
        {
            if (sServerLocalization == "Local")
            {
                bPasswordEquals = (tbxConfirmPassword.Text == tbxPassword.Text);
                if (bPasswordEquals)
                    sPassword = tbxConfirmPassword.Text;
                // For example, "abc" in both boxes with a valid name enables Create and stores the
                // name; "abc" and "abd" disable it.
                if ((tbxConfirmPassword.Text == tbxPassword.Text) && (bDatabaseNameOK == true))
                {
                    bwsCreate.Enabled = true;
                    sDatabaseName = tbDatabaseName.Text;
                }
                else
                {
                    bwsCreate.Enabled = false;
                }
            }
        }

        /// <summary>
        /// In right-to-left layout it keeps the label's right edge fixed while localized text
        /// resizes it. With a parent width of 314, a margin of 10 and a label width of 200, x
        /// becomes 104.
        /// </summary>
        private void lblLoginPasswordIncorrect_SizeChanged(object sender, EventArgs e)
        {
            if (Program.rightLeft == RightToLeft.Yes)
            {
                lblLoginPasswordIncorrect.Location = new Point(lblLoginPasswordIncorrect.Parent.Width - _rightMargin - lblLoginPasswordIncorrect.Width,
                    lblLoginPasswordIncorrect.Top);
            }
        }

    }

}
