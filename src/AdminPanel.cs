/*
 * An administration dialog that lets the user decide whether signed documents may be deleted,
 * stored as ALLOW_SIGN_DELETE in the PARAMS table. The Load handler translates the texts, opens
 * the document database and sets the checkbox from the stored flag. Saving writes 0 or 1 back,
 * updates Program.bCanDeleteSignedDocs, releases the database and closes the form. A separate
 * button opens the signature history window.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;
using System.Data.OleDb;
using System.Data.SqlClient;
using renlevik;
using System.Collections.Generic;

namespace renlevik
{
    public class AdminPanel : Form
    {
        private IContainer components;
        private ToolTip tooltipUserLogin;

        private SplitContainer scTypeManager;
        private Crownwood.DotNetMagic.Controls.TabControl tcButtons;
        private Crownwood.DotNetMagic.Controls.TabPage tpTypes;
        private Button bwsAccept;
        private Button bwsCancel;
        private Crownwood.DotNetMagic.Controls.TabPage tpUserFields;
        private PimpedButton bwsUserCancel;
        private Crownwood.DotNetMagic.Controls.TabPage tpAssignFields;
        private PimpedButton bwsAssignSave;
        private Crownwood.DotNetMagic.Controls.TabControl tmTabControl;
        private Crownwood.DotNetMagic.Controls.TabPage tmSignPage;
        private Panel panelUsersBar;
        private Panel panelTitlebarCode;
        private Label lblUsersBar;
        private Crownwood.DotNetMagic.Controls.TabPage tmBackup;
        private Panel tmUserPanel;
        private Panel panelGroupAccess;
        private Label lblGroupAccess;
        private CheckBox cbAllowDeleteSign;
        private Button btSignHistory;
        private NumericUpDown numericUpDown1;
        private Label lblDays;
        private Label lblReminder;
        /// <summary>
        /// Opened by the Load handler, then disposed and set to null by the save and cancel
        /// handlers, so saving only works after Load has run.
        /// </summary>
        DataBase dbDataBase;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tooltipUserLogin = new System.Windows.Forms.ToolTip(this.components);
            this.tpUserFields = new Crownwood.DotNetMagic.Controls.TabPage();
            this.bwsUserCancel = new PimpedButton();
            this.tpAssignFields = new Crownwood.DotNetMagic.Controls.TabPage();
            this.bwsAssignSave = new PimpedButton();
            this.tmSignPage = new Crownwood.DotNetMagic.Controls.TabPage();
            this.panelUsersBar = new System.Windows.Forms.Panel();
            this.btSignHistory = new System.Windows.Forms.Button();
            this.cbAllowDeleteSign = new System.Windows.Forms.CheckBox();
            this.panelTitlebarCode = new System.Windows.Forms.Panel();
            this.lblUsersBar = new System.Windows.Forms.Label();
            this.tmBackup = new Crownwood.DotNetMagic.Controls.TabPage();
            this.tmUserPanel = new System.Windows.Forms.Panel();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.lblDays = new System.Windows.Forms.Label();
            this.lblReminder = new System.Windows.Forms.Label();
            this.panelGroupAccess = new System.Windows.Forms.Panel();
            this.lblGroupAccess = new System.Windows.Forms.Label();
            this.tpTypes = new Crownwood.DotNetMagic.Controls.TabPage();
            this.bwsAccept = new System.Windows.Forms.Button();
            this.bwsCancel = new System.Windows.Forms.Button();
            this.scTypeManager = new System.Windows.Forms.SplitContainer();
            this.tmTabControl = new Crownwood.DotNetMagic.Controls.TabControl();
            this.tcButtons = new Crownwood.DotNetMagic.Controls.TabControl();
            this.tpUserFields.SuspendLayout();
            this.tpAssignFields.SuspendLayout();
            this.tmSignPage.SuspendLayout();
            this.panelUsersBar.SuspendLayout();
            this.panelTitlebarCode.SuspendLayout();
            this.tmBackup.SuspendLayout();
            this.tmUserPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.panelGroupAccess.SuspendLayout();
            this.tpTypes.SuspendLayout();
            this.scTypeManager.Panel1.SuspendLayout();
            this.scTypeManager.Panel2.SuspendLayout();
            this.scTypeManager.SuspendLayout();
            this.tmTabControl.SuspendLayout();
            this.tcButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tooltipUserLogin
            // 
            this.tooltipUserLogin.IsBalloon = true;
            // 
            // tpUserFields
            // 
            this.tpUserFields.Controls.Add(this.bwsUserCancel);
            this.tpUserFields.InactiveBackColor = System.Drawing.Color.Empty;
            this.tpUserFields.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tpUserFields.InactiveTextColor = System.Drawing.Color.Empty;
            this.tpUserFields.Location = new System.Drawing.Point(1, 1);
            this.tpUserFields.Name = "tpUserFields";
            this.tpUserFields.SelectBackColor = System.Drawing.Color.Empty;
            this.tpUserFields.Selected = false;
            this.tpUserFields.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tpUserFields.SelectTextColor = System.Drawing.Color.Empty;
            this.tpUserFields.Size = new System.Drawing.Size(805, 35);
            this.tpUserFields.TabIndex = 5;
            this.tpUserFields.Title = "UserFields";
            this.tpUserFields.ToolTip = "Page";
            this.tooltipUserLogin.SetToolTip(this.tpUserFields, "Page");
            // 
            // bwsUserCancel
            // 
            this.bwsUserCancel.AlwaysDrawBorder = true;
            this.bwsUserCancel.Image = Personal_Archive.Properties.Resources._24x24cancel;
            this.bwsUserCancel.Location = new System.Drawing.Point(664, 4);
            this.bwsUserCancel.Name = "bwsUserCancel";
            this.bwsUserCancel.Size = new System.Drawing.Size(100, 28);
            this.bwsUserCancel.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsUserCancel.TabIndex = 0;
            this.bwsUserCancel.Text = "Cancel";
            this.bwsUserCancel.TextColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.bwsUserCancel.ToolTip = "";
            // 
            // tpAssignFields
            // 
            this.tpAssignFields.Controls.Add(this.bwsAssignSave);
            this.tpAssignFields.InactiveBackColor = System.Drawing.Color.Empty;
            this.tpAssignFields.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tpAssignFields.InactiveTextColor = System.Drawing.Color.Empty;
            this.tpAssignFields.Location = new System.Drawing.Point(1, 1);
            this.tpAssignFields.Name = "tpAssignFields";
            this.tpAssignFields.SelectBackColor = System.Drawing.Color.Empty;
            this.tpAssignFields.Selected = false;
            this.tpAssignFields.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tpAssignFields.SelectTextColor = System.Drawing.Color.Empty;
            this.tpAssignFields.Size = new System.Drawing.Size(805, 35);
            this.tpAssignFields.TabIndex = 6;
            this.tpAssignFields.Title = "AssignFields";
            this.tpAssignFields.ToolTip = "Page";
            this.tooltipUserLogin.SetToolTip(this.tpAssignFields, "Page");
            // 
            // bwsAssignSave
            // 
            this.bwsAssignSave.AlwaysDrawBorder = true;
            this.bwsAssignSave.Image = Personal_Archive.Properties.Resources._24x24save_changes;
            this.bwsAssignSave.Location = new System.Drawing.Point(12, 4);
            this.bwsAssignSave.Name = "bwsAssignSave";
            this.bwsAssignSave.Size = new System.Drawing.Size(100, 28);
            this.bwsAssignSave.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsAssignSave.TabIndex = 1;
            this.bwsAssignSave.Text = "Save";
            this.bwsAssignSave.TextColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.bwsAssignSave.ToolTip = "";
            this.bwsAssignSave.Visible = false;
            // 
            // tmSignPage
            // 
            this.tmSignPage.Controls.Add(this.panelUsersBar);
            this.tmSignPage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tmSignPage.Image = Personal_Archive.Properties.Resources.icoSignature;
            this.tmSignPage.InactiveBackColor = System.Drawing.Color.Empty;
            this.tmSignPage.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tmSignPage.InactiveTextColor = System.Drawing.Color.Empty;
            this.tmSignPage.Location = new System.Drawing.Point(1, 24);
            this.tmSignPage.Margin = new System.Windows.Forms.Padding(0);
            this.tmSignPage.Name = "tmSignPage";
            this.tmSignPage.SelectBackColor = System.Drawing.Color.Empty;
            this.tmSignPage.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tmSignPage.SelectTextColor = System.Drawing.Color.Empty;
            this.tmSignPage.Size = new System.Drawing.Size(421, 290);
            this.tmSignPage.TabIndex = 4;
            this.tmSignPage.Title = "Podpis elektroniczny";
            this.tmSignPage.ToolTip = "Page";
            this.tooltipUserLogin.SetToolTip(this.tmSignPage, "Page");
            // 
            // panelUsersBar
            // 
            this.panelUsersBar.AutoScroll = true;
            this.panelUsersBar.BackColor = System.Drawing.Color.Transparent;
            this.panelUsersBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelUsersBar.Controls.Add(this.btSignHistory);
            this.panelUsersBar.Controls.Add(this.cbAllowDeleteSign);
            this.panelUsersBar.Controls.Add(this.panelTitlebarCode);
            this.panelUsersBar.Location = new System.Drawing.Point(5, 5);
            this.panelUsersBar.Name = "panelUsersBar";
            this.panelUsersBar.Size = new System.Drawing.Size(413, 282);
            this.panelUsersBar.TabIndex = 2;
            // 
            // btSignHistory
            // 
            this.btSignHistory.Location = new System.Drawing.Point(9, 75);
            this.btSignHistory.Name = "btSignHistory";
            this.btSignHistory.Size = new System.Drawing.Size(137, 23);
            this.btSignHistory.TabIndex = 20;
            this.btSignHistory.Text = "Pokaż historię podpisów";
            this.btSignHistory.UseVisualStyleBackColor = true;
            this.btSignHistory.Click += new System.EventHandler(this.btSignHistory_Click);
            // 
            // cbAllowDeleteSign
            // 
            this.cbAllowDeleteSign.AutoSize = true;
            this.cbAllowDeleteSign.Location = new System.Drawing.Point(9, 39);
            this.cbAllowDeleteSign.Name = "cbAllowDeleteSign";
            this.cbAllowDeleteSign.Size = new System.Drawing.Size(59, 17);
            this.cbAllowDeleteSign.TabIndex = 19;
            this.cbAllowDeleteSign.Text = "Zezwól";
            this.cbAllowDeleteSign.UseVisualStyleBackColor = true;
            // 
            // panelTitlebarCode
            // 
            this.panelTitlebarCode.BackgroundImage = Personal_Archive.Properties.Resources.panelSysBar;
            this.panelTitlebarCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelTitlebarCode.Controls.Add(this.lblUsersBar);
            this.panelTitlebarCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitlebarCode.Location = new System.Drawing.Point(0, 0);
            this.panelTitlebarCode.Name = "panelTitlebarCode";
            this.panelTitlebarCode.Size = new System.Drawing.Size(411, 22);
            this.panelTitlebarCode.TabIndex = 18;
            // 
            // lblUsersBar
            // 
            this.lblUsersBar.BackColor = System.Drawing.Color.Transparent;
            this.lblUsersBar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblUsersBar.ForeColor = System.Drawing.Color.White;
            this.lblUsersBar.Location = new System.Drawing.Point(6, 4);
            this.lblUsersBar.Name = "lblUsersBar";
            this.lblUsersBar.Size = new System.Drawing.Size(343, 13);
            this.lblUsersBar.TabIndex = 0;
            this.lblUsersBar.Text = "Podpis elektroniczny";
            // 
            // tmBackup
            // 
            this.tmBackup.Controls.Add(this.tmUserPanel);
            this.tmBackup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tmBackup.Image = Personal_Archive.Properties.Resources.tab_groups;
            this.tmBackup.InactiveBackColor = System.Drawing.Color.Empty;
            this.tmBackup.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tmBackup.InactiveTextColor = System.Drawing.Color.Empty;
            this.tmBackup.Location = new System.Drawing.Point(1, 24);
            this.tmBackup.Name = "tmBackup";
            this.tmBackup.SelectBackColor = System.Drawing.Color.Empty;
            this.tmBackup.Selected = false;
            this.tmBackup.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tmBackup.SelectTextColor = System.Drawing.Color.Empty;
            this.tmBackup.Size = new System.Drawing.Size(421, 290);
            this.tmBackup.TabIndex = 5;
            this.tmBackup.Title = "Backup";
            this.tooltipUserLogin.SetToolTip(this.tmBackup, "Page");
            this.tmBackup.ToolTip = "Page";
            // 
            // tmUserPanel
            // 
            this.tmUserPanel.AutoScroll = true;
            this.tmUserPanel.BackColor = System.Drawing.Color.Transparent;
            this.tmUserPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tmUserPanel.Controls.Add(this.numericUpDown1);
            this.tmUserPanel.Controls.Add(this.lblDays);
            this.tmUserPanel.Controls.Add(this.lblReminder);
            this.tmUserPanel.Controls.Add(this.panelGroupAccess);
            this.tmUserPanel.Location = new System.Drawing.Point(5, 5);
            this.tmUserPanel.Name = "tmUserPanel";
            this.tmUserPanel.Size = new System.Drawing.Size(412, 282);
            this.tmUserPanel.TabIndex = 1;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numericUpDown1.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.numericUpDown1.Location = new System.Drawing.Point(180, 29);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            14,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(36, 22);
            this.numericUpDown1.TabIndex = 19;
            this.numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblDays
            // 
            this.lblDays.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblDays.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lblDays.Location = new System.Drawing.Point(222, 36);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(44, 15);
            this.lblDays.TabIndex = 18;
            this.lblDays.Text = "dni.";
            // 
            // lblReminder
            // 
            this.lblReminder.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblReminder.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lblReminder.Location = new System.Drawing.Point(6, 36);
            this.lblReminder.Name = "lblReminder";
            this.lblReminder.Size = new System.Drawing.Size(186, 15);
            this.lblReminder.TabIndex = 17;
            this.lblReminder.Text = "Pokaż przypomnienie co";
            // 
            // panelGroupAccess
            // 
            this.panelGroupAccess.BackgroundImage = Personal_Archive.Properties.Resources.panelSysBar;
            this.panelGroupAccess.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelGroupAccess.Controls.Add(this.lblGroupAccess);
            this.panelGroupAccess.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGroupAccess.Location = new System.Drawing.Point(0, 0);
            this.panelGroupAccess.Name = "panelGroupAccess";
            this.panelGroupAccess.Size = new System.Drawing.Size(410, 22);
            this.panelGroupAccess.TabIndex = 16;
            // 
            // lblGroupAccess
            // 
            this.lblGroupAccess.BackColor = System.Drawing.Color.Transparent;
            this.lblGroupAccess.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblGroupAccess.ForeColor = System.Drawing.Color.White;
            this.lblGroupAccess.Location = new System.Drawing.Point(6, 4);
            this.lblGroupAccess.Name = "lblGroupAccess";
            this.lblGroupAccess.Size = new System.Drawing.Size(343, 13);
            this.lblGroupAccess.TabIndex = 0;
            this.lblGroupAccess.Text = "Backup";
            // 
            // tpTypes
            // 
            this.tpTypes.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.tpTypes.Controls.Add(this.bwsAccept);
            this.tpTypes.Controls.Add(this.bwsCancel);
            this.tpTypes.InactiveBackColor = System.Drawing.Color.Empty;
            this.tpTypes.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tpTypes.InactiveTextColor = System.Drawing.Color.Empty;
            this.tpTypes.Location = new System.Drawing.Point(1, 1);
            this.tpTypes.Name = "tpTypes";
            this.tpTypes.SelectBackColor = System.Drawing.Color.Empty;
            this.tpTypes.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tpTypes.SelectTextColor = System.Drawing.Color.Empty;
            this.tpTypes.Size = new System.Drawing.Size(805, 35);
            this.tpTypes.TabIndex = 4;
            this.tpTypes.Title = "Types";
            this.tpTypes.ToolTip = "Page";
            this.tooltipUserLogin.SetToolTip(this.tpTypes, "Page");
            // 
            // bwsAccept
            // 
            this.bwsAccept.BackColor = System.Drawing.Color.FromArgb(210, 213, 218);
            this.bwsAccept.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsAccept.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsAccept.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsAccept.ForeColor = System.Drawing.Color.White;
            this.bwsAccept.Image = Personal_Archive.Properties.Resources._16x16save_changes;
            this.bwsAccept.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsAccept.Location = new System.Drawing.Point(-1, -1);
            this.bwsAccept.Name = "bwsAccept";
            this.bwsAccept.Size = new System.Drawing.Size(152, 34);
            this.bwsAccept.TabIndex = 19;
            this.bwsAccept.Text = "   Zapisz";
            this.bwsAccept.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsAccept.UseVisualStyleBackColor = false;
            this.bwsAccept.Click += new System.EventHandler(this.bwsAccept_Click);
            // 
            // bwsCancel
            // 
            this.bwsCancel.BackColor = System.Drawing.Color.FromArgb(210, 213, 218);
            this.bwsCancel.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsCancel.ForeColor = System.Drawing.Color.White;
            this.bwsCancel.Image = Personal_Archive.Properties.Resources.btn_cancel;
            this.bwsCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsCancel.Location = new System.Drawing.Point(264, -1);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new System.Drawing.Size(152, 34);
            this.bwsCancel.TabIndex = 18;
            this.bwsCancel.Text = "   Cancel";
            this.bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsCancel.UseVisualStyleBackColor = false;
            // 
            // scTypeManager
            // 
            this.scTypeManager.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scTypeManager.IsSplitterFixed = true;
            this.scTypeManager.Location = new System.Drawing.Point(8, 8);
            this.scTypeManager.Name = "scTypeManager";
            this.scTypeManager.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.scTypeManager.Panel1.Controls.Add(this.tmTabControl);
            this.scTypeManager.Panel2.Controls.Add(this.tcButtons);
            this.scTypeManager.Size = new System.Drawing.Size(423, 373);
            this.scTypeManager.SplitterDistance = 315;
            this.scTypeManager.TabIndex = 12;
            this.scTypeManager.TabStop = false;
            // 
            // tmTabControl
            // 
            this.tmTabControl.Appearance = Crownwood.DotNetMagic.Controls.VisualAppearance.MultiDocument;
            this.tmTabControl.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.tmTabControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tmTabControl.IDE2005ExtraTabInset = 1;
            this.tmTabControl.IDE2005Style = Crownwood.DotNetMagic.Controls.IDE2005Style.Enhanced;
            this.tmTabControl.IDE2005TabJoined = false;
            this.tmTabControl.IDEPixelBorder = true;
            this.tmTabControl.Location = new System.Drawing.Point(0, 0);
            this.tmTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.tmTabControl.Name = "tmTabControl";
            this.tmTabControl.OfficeDockSides = false;
            this.tmTabControl.SelectedIndex = 0;
            this.tmTabControl.ShowArrows = false;
            this.tmTabControl.ShowClose = false;
            this.tmTabControl.ShowDropSelect = false;
            this.tmTabControl.Size = new System.Drawing.Size(423, 315);
            this.tmTabControl.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.tmTabControl.TabIndex = 9;
            this.tmTabControl.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.tmSignPage});
            this.tmTabControl.TextTips = true;
            this.tmTabControl.ToolTips = true;
            // 
            // tcButtons
            // 
            this.tcButtons.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.tcButtons.HideTabsMode = Crownwood.DotNetMagic.Controls.HideTabsModes.HideAlways;
            this.tcButtons.Location = new System.Drawing.Point(1, 6);
            this.tcButtons.Name = "tcButtons";
            this.tcButtons.OfficeDockSides = false;
            this.tcButtons.SelectedIndex = 0;
            this.tcButtons.ShowDropSelect = false;
            this.tcButtons.Size = new System.Drawing.Size(807, 37);
            this.tcButtons.TabIndex = 10;
            this.tcButtons.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.tpTypes,
            this.tpUserFields,
            this.tpAssignFields});
            this.tcButtons.TextTips = true;
            // 
            // AdminPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(441, 381);
            this.Controls.Add(this.scTypeManager);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdminPanel";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Panel administracyjny";
            this.Load += new System.EventHandler(this.ChangeAdminPassword_Load);
            this.tpUserFields.ResumeLayout(false);
            this.tpAssignFields.ResumeLayout(false);
            this.tmSignPage.ResumeLayout(false);
            this.panelUsersBar.ResumeLayout(false);
            this.panelUsersBar.PerformLayout();
            this.panelTitlebarCode.ResumeLayout(false);
            this.tmBackup.ResumeLayout(false);
            this.tmUserPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.panelGroupAccess.ResumeLayout(false);
            this.tpTypes.ResumeLayout(false);
            this.scTypeManager.Panel1.ResumeLayout(false);
            this.scTypeManager.Panel2.ResumeLayout(false);
            this.scTypeManager.ResumeLayout(false);
            this.tmTabControl.ResumeLayout(false);
            this.tcButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public AdminPanel()
        {
            InitializeComponent();

            bool bRightToLeft = Program.rightLeft == RightToLeft.Yes;
        }

        private void ChangeAdminPassword_Load(object sender, EventArgs e)
        {
            LoadLang();

            dbDataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            dbDataBase.SelectRows("ALLOW_SIGN_DELETE", "PARAMS");

            // Only the exact text "0" clears the box; any other stored value, such as "1" or "2",
            // checks it. Reading Rows[0] requires PARAMS to hold at least one row.
            if (dbDataBase.dtTable.Rows[0].ItemArray[0].ToString() == "0")
            {
                cbAllowDeleteSign.Checked = false;
            }
            else
            {
                cbAllowDeleteSign.Checked = true;
            }
        }

        /// <summary>
        /// Replaces the Polish designer texts with translations looked up by section and key. Load
        /// calls it before the database is opened.
        /// </summary>
        private void LoadLang()
        {

            tmSignPage.Title = DataLang.SelectLang("adminPanel", "signFile");
            lblUsersBar.Text = DataLang.SelectLang("adminPanel", "signFile");

            btSignHistory.Text = DataLang.SelectLang("adminPanel", "histShow");

            this.Text = DataLang.SelectLang("MainMenu", "tsmiAdminPanel");
            bwsCancel.Text = DataLang.SelectLang("adminPanel", "cancel");
            bwsAccept.Text = DataLang.SelectLang("adminPanel", "save");
            cbAllowDeleteSign.Text = DataLang.SelectLang("adminPanel", "allow");
        }
 


        /// <summary>
        /// On a modally shown form, setting DialogResult closes it after the connection has been
        /// released.
        /// </summary>
        private void bwsCancel_Click(object sender, EventArgs e)
        {
            dbDataBase.Dispose();
            dbDataBase = null;
            this.DialogResult = DialogResult.Cancel;
        }

        private void bwsAccept_Click(object sender, EventArgs e)
        {
            int iAllowEdit;

            // The flag is also copied to Program.bCanDeleteSignedDocs, so the running program uses
            // the new setting without reading the table again.
            if(cbAllowDeleteSign.Checked)
            {
                iAllowEdit = 1;
                Program.bCanDeleteSignedDocs = true;
            }
            else
            {
                iAllowEdit = 0;
                Program.bCanDeleteSignedDocs = false;
            }


            // With no WHERE clause, every PARAMS row gets the value. Because it is an int, only 0
            // or 1 ever enters the SQL text.
            dbDataBase.UpdateQuery("UPDATE PARAMS SET " +
                                   "ALLOW_SIGN_DELETE=" + iAllowEdit.ToString());

            dbDataBase.Dispose();
            dbDataBase = null;
            this.Close();
        }

        /// <summary>
        /// Each click opens a new, modeless history window.
        /// </summary>
        private void btSignHistory_Click(object sender, EventArgs e)
        {
            SignHistory shHistory = new SignHistory();
            shHistory.Show();
        }
    }
}
