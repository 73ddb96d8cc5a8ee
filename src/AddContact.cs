/*
 * A Windows Forms dialog that creates or edits one contact row in the CONTRAHENTS table of the
 * Firebird document database, including an optional logo image. The caller sets bEditExisting and
 * sID before showing it. On load the dialog takes its captions from DataLang and, in edit mode,
 * fills the text boxes and logo preview from the stored row. Browsing for a logo keeps the file's
 * raw bytes in bFileData. Saving inserts or updates the row and writes a history entry in one
 * transaction, then copies the entered values into the public string fields and closes with
 * DialogResult.OK.
 */
namespace renlevik
{
    using Crownwood.DotNetMagic.Controls;
    using Crownwood.DotNetMagic.Common;
    using FirebirdSql.Data.FirebirdClient;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Callers read sName, sSurname and the other public strings only after ShowDialog returns OK;
    /// on Cancel or a failed save they keep whatever values they had before.
    /// </summary>
    public class AddContact : Form
    {
        private IContainer components;
        private Crownwood.DotNetMagic.Controls.TabControl tcAddContact;
        private Crownwood.DotNetMagic.Controls.TabPage tpName;
        private Crownwood.DotNetMagic.Controls.TabPage tpAddress;
        private TextBox tbCompany;
        private Label lCompany;
        private TextBox tbSurname;
        private TextBox tbName;
        private Label lSurname;
        private Label lName;
        private TextBox tbPostalcode;
        private Label lPostalCode;
        private TextBox tbCity;
        private Label lCity;
        private TextBox tbAddress;
        private Label lAddress;
        private Crownwood.DotNetMagic.Controls.TabPage tpContact;
        private TextBox tbTel2;
        private Label lTel2;
        private TextBox tbTel1;
        private Label lTel1;
        private TextBox tbEmail;
        private Label lEmail;
        private Panel panelButtonPanel;
        private SplitContainer scAddContact;
        private Button bwsSave;
        private Button bwsCancel;
        private PictureBox pbxLogo;
        private Label lblLogo;
        private Button bwsBrowse;
        /// <summary>
        /// Static, so every instance of the dialog shares it. After each browse it becomes the
        /// folder of the chosen file, and the next Open dialog starts there.
        /// </summary>
        public static string sImagePath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
        /// <summary>
        /// Read in AddContact_Load, LoadLang and bwsSave_Click, so it must be set before the form
        /// is shown. It chooses between loading and updating an existing row and inserting a new
        /// one.
        /// </summary>
        public bool bEditExisting = false;
        /// <summary>
        /// In edit mode this is the ID of the row to load and update. In add mode bwsSave_Click
        /// overwrites it with the newly allocated ID, so after OK the caller can read the new row's
        /// key here.
        /// </summary>
        public string sID;
        /// <summary>
        /// This field and the eight below it are filled from the text boxes only after a successful
        /// save.
        /// </summary>
        public string sName;
        public string sSurname;
        public string sCompany;
        public string sAddress;
        public string sPostalCode;
        public string sCity;
        public string sEmail;
        public string sTel1;
        public string sTel2;
        /// <summary>
        /// Full-size image loaded by bwsBrowse_Click. It is set to null if reading the chosen file
        /// throws.
        /// </summary>
        public Image imageLogo;
        /// <summary>
        /// Holds the LANGUAGE value from the config PARAMS table, set in LoadLang.
        /// </summary>
        private string sLang;
        /// <summary>
        /// Raw bytes of the logo file chosen in this session, and null until a browse succeeds. An
        /// insert passes it as given. An update writes LOGO only when it is non-null, so an
        /// existing logo stays unless a new file was picked.
        /// </summary>
        private byte[] bFileData;

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer selects the third tab (SelectedIndex 2), but AddContact_Load switches back
        /// to the first. AcceptButton and CancelButton let Enter run the save handler and Esc
        /// cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.tcAddContact = new Crownwood.DotNetMagic.Controls.TabControl();
            this.tpName = new Crownwood.DotNetMagic.Controls.TabPage();
            this.bwsBrowse = new System.Windows.Forms.Button();
            this.pbxLogo = new System.Windows.Forms.PictureBox();
            this.lblLogo = new System.Windows.Forms.Label();
            this.tbCompany = new System.Windows.Forms.TextBox();
            this.lCompany = new System.Windows.Forms.Label();
            this.tbSurname = new System.Windows.Forms.TextBox();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lSurname = new System.Windows.Forms.Label();
            this.lName = new System.Windows.Forms.Label();
            this.tpAddress = new Crownwood.DotNetMagic.Controls.TabPage();
            this.tbPostalcode = new System.Windows.Forms.TextBox();
            this.lPostalCode = new System.Windows.Forms.Label();
            this.tbCity = new System.Windows.Forms.TextBox();
            this.lCity = new System.Windows.Forms.Label();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.lAddress = new System.Windows.Forms.Label();
            this.tpContact = new Crownwood.DotNetMagic.Controls.TabPage();
            this.tbTel2 = new System.Windows.Forms.TextBox();
            this.lTel2 = new System.Windows.Forms.Label();
            this.tbTel1 = new System.Windows.Forms.TextBox();
            this.lTel1 = new System.Windows.Forms.Label();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.lEmail = new System.Windows.Forms.Label();
            this.panelButtonPanel = new System.Windows.Forms.Panel();
            this.bwsCancel = new System.Windows.Forms.Button();
            this.bwsSave = new System.Windows.Forms.Button();
            this.scAddContact = new SplitContainer();
            this.tcAddContact.SuspendLayout();
            this.tpName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).BeginInit();
            this.tpAddress.SuspendLayout();
            this.tpContact.SuspendLayout();
            this.scAddContact.Panel1.SuspendLayout();
            this.scAddContact.Panel2.SuspendLayout();
            this.scAddContact.SuspendLayout();
            this.panelButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcAddContact
            // 
            this.tcAddContact.Appearance = Crownwood.DotNetMagic.Controls.VisualAppearance.Flat;
            this.tcAddContact.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.tcAddContact.ButtonActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.tcAddContact.ButtonInactiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.tcAddContact.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tcAddContact.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.tcAddContact.IDE2005Style = Crownwood.DotNetMagic.Controls.IDE2005Style.Blue;
            this.tcAddContact.Location = new System.Drawing.Point(0, 0);
            this.tcAddContact.Name = "tcAddContact";
            this.tcAddContact.OfficeDockSides = false;
            this.tcAddContact.OfficeStyle = Crownwood.DotNetMagic.Controls.OfficeStyle.Office2003;
            this.tcAddContact.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tcAddContact.SelectedIndex = 2;
            this.tcAddContact.ShowArrows = false;
            this.tcAddContact.ShowClose = false;
            this.tcAddContact.ShowDropSelect = false;
            this.tcAddContact.Size = new System.Drawing.Size(338, 190);
            this.tcAddContact.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE;
            this.tcAddContact.TabIndex = 27;
            this.tcAddContact.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.tpName,
            this.tpAddress,
            this.tpContact});
            this.tcAddContact.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.tcAddContact.TextTips = true;
            // 
            // tpName
            // 
            this.tpName.Controls.Add(this.bwsBrowse);
            this.tpName.Controls.Add(this.pbxLogo);
            this.tpName.Controls.Add(this.lblLogo);
            this.tpName.Controls.Add(this.tbCompany);
            this.tpName.Controls.Add(this.lCompany);
            this.tpName.Controls.Add(this.tbSurname);
            this.tpName.Controls.Add(this.tbName);
            this.tpName.Controls.Add(this.lSurname);
            this.tpName.Controls.Add(this.lName);
            this.tpName.InactiveBackColor = System.Drawing.Color.Empty;
            this.tpName.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tpName.InactiveTextColor = System.Drawing.Color.Empty;
            this.tpName.Location = new System.Drawing.Point(1, 24);
            this.tpName.Name = "tpName";
            this.tpName.SelectBackColor = System.Drawing.Color.Empty;
            this.tpName.Selected = false;
            this.tpName.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tpName.SelectTextColor = System.Drawing.Color.Empty;
            this.tpName.Size = new System.Drawing.Size(336, 165);
            this.tpName.TabIndex = 4;
            this.tpName.Title = "Name";
            this.tpName.ToolTip = "Name";
            // 
            // bwsBrowse
            // 
            this.bwsBrowse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.bwsBrowse.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsBrowse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bwsBrowse.FlatAppearance.BorderSize = 0;
            this.bwsBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsBrowse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsBrowse.ForeColor = System.Drawing.Color.White;
            this.bwsBrowse.Image = global::Personal_Archive.Properties.Resources.btn_search;
            this.bwsBrowse.Location = new System.Drawing.Point(224, 109);
            this.bwsBrowse.Margin = new System.Windows.Forms.Padding(0);
            this.bwsBrowse.Name = "bwsBrowse";
            this.bwsBrowse.Size = new System.Drawing.Size(103, 29);
            this.bwsBrowse.TabIndex = 3;
            this.bwsBrowse.Text = " Dodaj logo";
            this.bwsBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsBrowse.UseVisualStyleBackColor = false;
            this.bwsBrowse.Click += new System.EventHandler(this.bwsBrowse_Click);
            // 
            // pbxLogo
            // 
            this.pbxLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbxLogo.Image = global::Personal_Archive.Properties.Resources.fileit;
            this.pbxLogo.Location = new System.Drawing.Point(128, 109);
            this.pbxLogo.Name = "pbxLogo";
            this.pbxLogo.Size = new System.Drawing.Size(93, 29);
            this.pbxLogo.TabIndex = 22;
            this.pbxLogo.TabStop = false;
            // 
            // lblLogo
            // 
            this.lblLogo.AutoSize = true;
            this.lblLogo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblLogo.Location = new System.Drawing.Point(12, 109);
            this.lblLogo.Name = "lblLogo";
            this.lblLogo.Size = new System.Drawing.Size(57, 13);
            this.lblLogo.TabIndex = 20;
            this.lblLogo.Text = "Logo firmy";
            // 
            // tbCompany
            // 
            this.tbCompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCompany.Location = new System.Drawing.Point(128, 71);
            this.tbCompany.MaxLength = 100;
            this.tbCompany.Name = "tbCompany";
            this.tbCompany.Size = new System.Drawing.Size(196, 21);
            this.tbCompany.TabIndex = 2;
            // 
            // lCompany
            // 
            this.lCompany.AutoSize = true;
            this.lCompany.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lCompany.Location = new System.Drawing.Point(12, 73);
            this.lCompany.Name = "lCompany";
            this.lCompany.Size = new System.Drawing.Size(52, 13);
            this.lCompany.TabIndex = 11;
            this.lCompany.Text = "Company";
            // 
            // tbSurname
            // 
            this.tbSurname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbSurname.Location = new System.Drawing.Point(128, 42);
            this.tbSurname.MaxLength = 50;
            this.tbSurname.Name = "tbSurname";
            this.tbSurname.Size = new System.Drawing.Size(196, 21);
            this.tbSurname.TabIndex = 1;
            // 
            // tbName
            // 
            this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbName.Location = new System.Drawing.Point(128, 12);
            this.tbName.MaxLength = 50;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(196, 21);
            this.tbName.TabIndex = 0;
            // 
            // lSurname
            // 
            this.lSurname.AutoSize = true;
            this.lSurname.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lSurname.Location = new System.Drawing.Point(12, 44);
            this.lSurname.Name = "lSurname";
            this.lSurname.Size = new System.Drawing.Size(49, 13);
            this.lSurname.TabIndex = 8;
            this.lSurname.Text = "Surname";
            // 
            // lName
            // 
            this.lName.AutoSize = true;
            this.lName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lName.Location = new System.Drawing.Point(12, 15);
            this.lName.Name = "lName";
            this.lName.Size = new System.Drawing.Size(34, 13);
            this.lName.TabIndex = 7;
            this.lName.Text = "Name";
            // 
            // tpAddress
            // 
            this.tpAddress.Controls.Add(this.tbPostalcode);
            this.tpAddress.Controls.Add(this.lPostalCode);
            this.tpAddress.Controls.Add(this.tbCity);
            this.tpAddress.Controls.Add(this.lCity);
            this.tpAddress.Controls.Add(this.tbAddress);
            this.tpAddress.Controls.Add(this.lAddress);
            this.tpAddress.InactiveBackColor = System.Drawing.Color.Empty;
            this.tpAddress.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tpAddress.InactiveTextColor = System.Drawing.Color.Empty;
            this.tpAddress.Location = new System.Drawing.Point(1, 24);
            this.tpAddress.Name = "tpAddress";
            this.tpAddress.SelectBackColor = System.Drawing.Color.Empty;
            this.tpAddress.Selected = false;
            this.tpAddress.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tpAddress.SelectTextColor = System.Drawing.Color.Empty;
            this.tpAddress.Size = new System.Drawing.Size(336, 165);
            this.tpAddress.TabIndex = 5;
            this.tpAddress.Title = "Address";
            this.tpAddress.ToolTip = "Address";
            // 
            // tbPostalcode
            // 
            this.tbPostalcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPostalcode.Location = new System.Drawing.Point(128, 42);
            this.tbPostalcode.MaxLength = 10;
            this.tbPostalcode.Name = "tbPostalcode";
            this.tbPostalcode.Size = new System.Drawing.Size(196, 21);
            this.tbPostalcode.TabIndex = 2;
            // 
            // lPostalCode
            // 
            this.lPostalCode.AutoSize = true;
            this.lPostalCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lPostalCode.Location = new System.Drawing.Point(12, 44);
            this.lPostalCode.Name = "lPostalCode";
            this.lPostalCode.Size = new System.Drawing.Size(62, 13);
            this.lPostalCode.TabIndex = 17;
            this.lPostalCode.Text = "Postal code";
            // 
            // tbCity
            // 
            this.tbCity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCity.Location = new System.Drawing.Point(128, 72);
            this.tbCity.MaxLength = 50;
            this.tbCity.Name = "tbCity";
            this.tbCity.Size = new System.Drawing.Size(196, 21);
            this.tbCity.TabIndex = 3;
            // 
            // lCity
            // 
            this.lCity.AutoSize = true;
            this.lCity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lCity.Location = new System.Drawing.Point(12, 74);
            this.lCity.Name = "lCity";
            this.lCity.Size = new System.Drawing.Size(26, 13);
            this.lCity.TabIndex = 15;
            this.lCity.Text = "City";
            // 
            // tbAddress
            // 
            this.tbAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbAddress.Location = new System.Drawing.Point(128, 12);
            this.tbAddress.MaxLength = 100;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(196, 21);
            this.tbAddress.TabIndex = 1;
            // 
            // lAddress
            // 
            this.lAddress.AutoSize = true;
            this.lAddress.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lAddress.Location = new System.Drawing.Point(12, 15);
            this.lAddress.Name = "lAddress";
            this.lAddress.Size = new System.Drawing.Size(46, 13);
            this.lAddress.TabIndex = 13;
            this.lAddress.Text = "Address";
            // 
            // tpContact
            // 
            this.tpContact.Controls.Add(this.tbTel2);
            this.tpContact.Controls.Add(this.lTel2);
            this.tpContact.Controls.Add(this.tbTel1);
            this.tpContact.Controls.Add(this.lTel1);
            this.tpContact.Controls.Add(this.tbEmail);
            this.tpContact.Controls.Add(this.lEmail);
            this.tpContact.InactiveBackColor = System.Drawing.Color.Empty;
            this.tpContact.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tpContact.InactiveTextColor = System.Drawing.Color.Empty;
            this.tpContact.Location = new System.Drawing.Point(1, 24);
            this.tpContact.Name = "tpContact";
            this.tpContact.SelectBackColor = System.Drawing.Color.Empty;
            this.tpContact.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tpContact.SelectTextColor = System.Drawing.Color.Empty;
            this.tpContact.Size = new System.Drawing.Size(336, 165);
            this.tpContact.TabIndex = 6;
            this.tpContact.Title = "Contact";
            this.tpContact.ToolTip = "Contact";
            // 
            // tbTel2
            // 
            this.tbTel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbTel2.Location = new System.Drawing.Point(128, 71);
            this.tbTel2.MaxLength = 20;
            this.tbTel2.Name = "tbTel2";
            this.tbTel2.Size = new System.Drawing.Size(196, 21);
            this.tbTel2.TabIndex = 3;
            // 
            // lTel2
            // 
            this.lTel2.AutoSize = true;
            this.lTel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lTel2.Location = new System.Drawing.Point(12, 73);
            this.lTel2.Name = "lTel2";
            this.lTel2.Size = new System.Drawing.Size(30, 13);
            this.lTel2.TabIndex = 29;
            this.lTel2.Text = "Tel 2";
            // 
            // tbTel1
            // 
            this.tbTel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbTel1.Location = new System.Drawing.Point(128, 42);
            this.tbTel1.MaxLength = 20;
            this.tbTel1.Name = "tbTel1";
            this.tbTel1.Size = new System.Drawing.Size(196, 21);
            this.tbTel1.TabIndex = 2;
            // 
            // lTel1
            // 
            this.lTel1.AutoSize = true;
            this.lTel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lTel1.Location = new System.Drawing.Point(12, 44);
            this.lTel1.Name = "lTel1";
            this.lTel1.Size = new System.Drawing.Size(30, 13);
            this.lTel1.TabIndex = 27;
            this.lTel1.Text = "Tel 1";
            // 
            // tbEmail
            // 
            this.tbEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbEmail.Location = new System.Drawing.Point(128, 12);
            this.tbEmail.MaxLength = 50;
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(196, 21);
            this.tbEmail.TabIndex = 1;
            // 
            // lEmail
            // 
            this.lEmail.AutoSize = true;
            this.lEmail.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lEmail.Location = new System.Drawing.Point(12, 15);
            this.lEmail.Name = "lEmail";
            this.lEmail.Size = new System.Drawing.Size(35, 13);
            this.lEmail.TabIndex = 25;
            this.lEmail.Text = "E-mail";
            // 
            // scAddContact
            // 
            this.scAddContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scAddContact.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scAddContact.IsSplitterFixed = true;
            this.scAddContact.Location = new System.Drawing.Point(8, 8);
            this.scAddContact.Margin = new System.Windows.Forms.Padding(0);
            this.scAddContact.Name = "scAddContact";
            this.scAddContact.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scAddContact.Panel1
            // 
            this.scAddContact.Panel1.Controls.Add(this.tcAddContact);
            this.scAddContact.Panel1MinSize = 190;
            // 
            // scAddContact.Panel2
            // 
            this.scAddContact.Panel2.Controls.Add(this.panelButtonPanel);
            this.scAddContact.Panel2MinSize = 38;
            this.scAddContact.Size = new System.Drawing.Size(338, 232);
            this.scAddContact.SplitterDistance = 190;
            this.scAddContact.TabIndex = 0;
            // 
            // panelButtonPanel
            // 
            this.panelButtonPanel.BackColor = System.Drawing.Color.Transparent;
            this.panelButtonPanel.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.panelButtonPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButtonPanel.Controls.Add(this.bwsCancel);
            this.panelButtonPanel.Controls.Add(this.bwsSave);
            this.panelButtonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtonPanel.Location = new System.Drawing.Point(0, 0);
            this.panelButtonPanel.Name = "panelButtonPanel";
            this.panelButtonPanel.Size = new System.Drawing.Size(338, 38);
            this.panelButtonPanel.TabIndex = 28;
            // 
            // bwsCancel
            // 
            this.bwsCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.bwsCancel.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.bwsCancel.FlatAppearance.BorderSize = 0;
            this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsCancel.ForeColor = System.Drawing.Color.White;
            this.bwsCancel.Image = global::Personal_Archive.Properties.Resources.btn_cancel;
            this.bwsCancel.Location = new System.Drawing.Point(167, 0);
            this.bwsCancel.Margin = new System.Windows.Forms.Padding(0);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new System.Drawing.Size(169, 36);
            this.bwsCancel.TabIndex = 5;
            this.bwsCancel.Text = "    Anuluj";
            this.bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsCancel.UseVisualStyleBackColor = false;
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // bwsSave
            // 
            this.bwsSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.bwsSave.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bwsSave.Dock = System.Windows.Forms.DockStyle.Left;
            this.bwsSave.FlatAppearance.BorderSize = 0;
            this.bwsSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsSave.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsSave.ForeColor = System.Drawing.Color.White;
            this.bwsSave.Image = global::Personal_Archive.Properties.Resources.btn_save23x23;
            this.bwsSave.Location = new System.Drawing.Point(0, 0);
            this.bwsSave.Name = "bwsSave";
            this.bwsSave.Size = new System.Drawing.Size(169, 36);
            this.bwsSave.TabIndex = 4;
            this.bwsSave.Text = "     Zapisz";
            this.bwsSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsSave.UseVisualStyleBackColor = false;
            this.bwsSave.Click += new System.EventHandler(this.bwsSave_Click);
            // 
            // AddContact
            // 
            this.AcceptButton = this.bwsSave;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(354, 248);
            this.Controls.Add(this.scAddContact);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddContact";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Contact";
            this.Load += new System.EventHandler(this.AddContact_Load);
            this.tcAddContact.ResumeLayout(false);
            this.tpName.ResumeLayout(false);
            this.tpName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).EndInit();
            this.tpAddress.ResumeLayout(false);
            this.tpAddress.PerformLayout();
            this.tpContact.ResumeLayout(false);
            this.tpContact.PerformLayout();
            this.scAddContact.Panel1.ResumeLayout(false);
            this.scAddContact.Panel2.ResumeLayout(false);
            this.scAddContact.ResumeLayout(false);
            this.panelButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public AddContact()
        {
            // The right-to-left layout change must follow InitializeComponent, because it moves
            // and re-docks the controls created there.
            this.InitializeComponent();
            if ((Program.rightLeft == RightToLeft.Yes))
            {
                this.ChangeToRightToLeft();
            }
            this.tcAddContact.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
        }

        private Font GetFont()
        {
            // Reads only the first PARAMS row of the config database, so that table must hold at
            // least one row.
            DataBase db = new DataBase((Program.AppDir + "\\config"), DataBase.DataBaseType.config);
            db.SelectRows("FONTNAME,FONTSIZE,FONTSTYLE", "PARAMS");
            // Regular is the zero flag, so it works as the starting value. Each style word found
            // anywhere in the stored text ORs in its flag, e.g. "Bold, Italic" gives Bold |
            // Italic.
            FontStyle myFontStyle = FontStyle.Regular;
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Regular"))
            {
                myFontStyle = FontStyle.Regular;
            }
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Bold"))
            {
                myFontStyle = (myFontStyle | FontStyle.Bold);
            }
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Italic"))
            {
                myFontStyle = (myFontStyle | FontStyle.Italic);
            }
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Strikeout"))
            {
                myFontStyle = (myFontStyle | FontStyle.Strikeout);
            }
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Underline"))
            {
                myFontStyle = (myFontStyle | FontStyle.Underline);
            }
            string myFontName = db.dtTable.Rows[0].ItemArray[0].ToString();
            // The size must be stored as a whole-number string. Convert.ToInt32 throws on text
            // such as "8.25".
            int myFontSize = Convert.ToInt32(db.dtTable.Rows[0].ItemArray[1].ToString());
            db.Dispose();
            db = null;
            return new Font(myFontName, myFontSize, myFontStyle);
        }

        private void bwsCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult explicitly makes ShowDialog report Cancel however the click was
            // raised.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void AddContact_Load(object sender, EventArgs e)
        {
            // Runs first because the window title it chooses depends on bEditExisting.
            this.LoadLang();
            int iID;
            // The row is loaded only when sID parses as an integer. Otherwise the form opens empty
            // while still titled and saved as an edit.
            if (this.bEditExisting && int.TryParse(this.sID, out iID))
            {
                DataBase dataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                // SelectRows is treated as returning a row count. With no match the boxes stay
                // empty.
                if((dataBase.SelectRows("ID,NAME,SURNAME,COMPANY,ADDRESS,CITY,POSTALCODE,TAXID,EMAIL,TEL1,TEL2,FAX,MOBILE", "CONTRAHENTS", ("ID=" +  iID.ToString())) > 0))
                {
                    // Indices follow the 13-column select list. TAXID (7), FAX (11) and MOBILE
                    // (12) are fetched but not shown.
                    this.tbName.Text = dataBase.dtTable.Rows[0].ItemArray[1].ToString();
                    this.tbSurname.Text = dataBase.dtTable.Rows[0].ItemArray[2].ToString();
                    this.tbCompany.Text = dataBase.dtTable.Rows[0].ItemArray[3].ToString();
                    this.tbAddress.Text = dataBase.dtTable.Rows[0].ItemArray[4].ToString();
                    this.tbCity.Text = dataBase.dtTable.Rows[0].ItemArray[5].ToString();
                    this.tbPostalcode.Text = dataBase.dtTable.Rows[0].ItemArray[6].ToString();
                    this.tbEmail.Text = dataBase.dtTable.Rows[0].ItemArray[8].ToString();
                    this.tbTel1.Text = dataBase.dtTable.Rows[0].ItemArray[9].ToString();
                    this.tbTel2.Text = dataBase.dtTable.Rows[0].ItemArray[10].ToString();
                    DataBase dbBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                    // The logo is read through a second DataBase instance and scaled to 96×29 for
                    // the preview box. The WHERE clause quotes the ID here, unlike the unquoted
                    // form used for the row query.
                    this.pbxLogo.Image = ResizedImage.FixedSize(dbBase.DBToImageMemStream("CONTRAHENTS", "LOGO", ("ID='" + iID.ToString() + "'")), 96, 29);
                    if(this.pbxLogo.Image == null)
                    {
                        // Falls back to the bundled placeholder image when the row has no readable
                        // logo.
                        this.pbxLogo.Image = Personal_Archive.Properties.Resources.fileit;
                    }
                    dbBase.Dispose();
                    dbBase = null;
                }
                dataBase.Dispose();
                dataBase = null;
            }
            // Always opens on the first tab, overriding the designer's selection.
            this.tcAddContact.SelectedIndex = 0;
        }

        private void LoadLang()
        {
            DataBase dataBase = new DataBase((Program.AppDir + "\\config"), DataBase.DataBaseType.config);
            dataBase.SelectRows("LANGUAGE", "PARAMS");
            sLang = dataBase.dtTable.Rows[0].ItemArray[0].ToString();
            dataBase.Dispose();
            dataBase = null;

            // The generic title is replaced just below by the add or edit variant.
            this.Text = DataLang.SelectLang("AddContact", "AddContact");
            tcAddContact.TabPages[0].Title = DataLang.SelectLang("AddContact", "tpName");
            tcAddContact.TabPages[1].Title = DataLang.SelectLang("AddContact", "tpAddress");
            tcAddContact.TabPages[2].Title = DataLang.SelectLang("AddContact", "tpContact");

            if (this.bEditExisting)
            {
                this.Text = DataLang.SelectLang("AddContact", "AddContact_edit");
            }
            else
            {
                this.Text = DataLang.SelectLang("AddContact", "AddContact_add");
            }

            this.lName.Text = DataLang.SelectLang("AddContact", "lName");
            this.lSurname.Text = DataLang.SelectLang("AddContact", "lSurname");
            this.lCompany.Text = DataLang.SelectLang("AddContact", "lCompany");
            this.lAddress.Text = DataLang.SelectLang("AddContact", "lAddress");
            this.lCity.Text = DataLang.SelectLang("AddContact", "lCity");
            this.lPostalCode.Text = DataLang.SelectLang("AddContact", "lPostalCode");
            this.lEmail.Text = DataLang.SelectLang("AddContact", "lEmail");
            this.lTel1.Text = DataLang.SelectLang("AddContact", "lTel1");
            this.lTel2.Text = DataLang.SelectLang("AddContact", "lTel2");
            this.lblLogo.Text = DataLang.SelectLang("AddContact", "lblLogo");
            this.bwsBrowse.Text = DataLang.SelectLang("AddContact", "bwsBrowse");
            // The two leading spaces keep the caption from touching the button image drawn before
            // the text.
            this.bwsCancel.Text = "  " + DataLang.SelectLang("AddContact", "bwsCancel");
            this.bwsSave.Text = "  " + DataLang.SelectLang("AddContact", "bwsSave");
        }

        private void bwsSave_Click(object sender, EventArgs e)
        {
            // Both branches use this single connection and transaction, so the row write and the
            // history entry commit or roll back together.
            DataBase dataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            FbTransaction fbTransaction = dataBase.fbConnection.BeginTransaction();
            int iId = 0;
            bool bError = false;

            if (this.bEditExisting == false)
            {
                try
                {
                    dataBase.fbCommand.Transaction = fbTransaction;
                    // An empty table takes ID "1". Otherwise the next ID is MAX(ID)+1, e.g. a
                    // maximum of 41 gives sID "42".
                    if ((dataBase.SelectRowsInTransaction("*", "CONTRAHENTS", fbTransaction) > 0))
                    {
                        if ((dataBase.SelectRowsInTransaction("MAX(ID)", "CONTRAHENTS", fbTransaction) > 0))
                        {
                            this.sID = dataBase.dtTable.Rows[0].ItemArray[0].ToString();
                            iId = Convert.ToInt32(this.sID);
                            iId++;
                            this.sID = iId.ToString();
                        }
                        else
                        {
                            this.sID = "1";
                        }
                    }
                    else
                    {
                        this.sID = "1";
                    }
                    // Twelve column names are paired with eleven string values. LOGO has no string
                    // value; the byte array bFileData is passed alongside, and OWNER gets the
                    // current user's login.
                    dataBase.InsertRow("CONTRAHENTS", new string[] {"ID","NAME", "SURNAME","COMPANY","ADDRESS","CITY","POSTALCODE","EMAIL","TEL1","TEL2","OWNER","LOGO"},
                        new string[] { this.sID, this.tbName.Text, this.tbSurname.Text, this.tbCompany.Text, this.tbAddress.Text, this.tbCity.Text, this.tbPostalcode.Text, this.tbEmail.Text, this.tbTel1.Text, this.tbTel2.Text, UserData.sUserLogin }, this.bFileData);
                    OperationHistory.AddToHistoryTable(this.sID, "ADDCONTRAHENT", dataBase.GetTime().ToString(), fbTransaction);
                    fbTransaction.Commit();
                }
                catch
                {
                    // On any exception the transaction is rolled back and a warning is shown.
                    // bError then keeps the dialog open so the user can retry or cancel.
                    fbTransaction.Rollback();
                    AIMsg.Show(AIMsg.AIMsgIcons.Warning, "Nie udało się zapisać kontaktu", AIMsg.AIMsgButtons.Ok);
                    bError = true;
                }
            }
            else
            {
                try
                {
                    dataBase.fbCommand.Transaction = fbTransaction;
                    // int.Parse throws when sID is not numeric. That exception is caught below and
                    // treated like any other failed save.
                    string sWhere = "ID=" + int.Parse(this.sID).ToString();
                    // ID is written back with its own value, so only the descriptive columns
                    // change.
                    dataBase.UpdateTable("CONTRAHENTS", new string[] { "ID","NAME", "SURNAME","COMPANY","ADDRESS","CITY","POSTALCODE","EMAIL","TEL1","TEL2" },
                        new string[] { this.sID, this.tbName.Text, this.tbSurname.Text, this.tbCompany.Text, this.tbAddress.Text, this.tbCity.Text, this.tbPostalcode.Text, this.tbEmail.Text, this.tbTel1.Text, this.tbTel2.Text }, sWhere);
                    if(this.bFileData != null)
                    {
                        dataBase.UpdateTable("CONTRAHENTS", "LOGO", bFileData, sWhere );
                    }
                    // The history entry uses the database's clock and the same transaction, so a
                    // failure here also undoes the update.
                    OperationHistory.AddToHistoryTable(this.sID, "EDITCONTRAHENT", dataBase.GetTime().ToString(), fbTransaction);
                    fbTransaction.Commit();
                }
                catch
                {
                    fbTransaction.Rollback();
                    AIMsg.Show(AIMsg.AIMsgIcons.Warning, "Nie udało się zapisać kontaktu", AIMsg.AIMsgButtons.Ok);
                    bError = true;
                }
            }
            // The connection is released in both outcomes, before the result is published.
            dataBase.Dispose();
            dataBase = null;
            // The public fields and DialogResult.OK are set only when the commit succeeded. On
            // failure the form stays open with the user's input intact.
            if (bError == false)
            {
                this.sName = this.tbName.Text;
                this.sSurname = this.tbSurname.Text;
                this.sCompany = this.tbCompany.Text;
                this.sAddress = this.tbAddress.Text;
                this.sPostalCode = this.tbPostalcode.Text;
                this.sCity = this.tbCity.Text;
                this.sEmail = this.tbEmail.Text;
                this.sTel1 = this.tbTel1.Text;
                this.sTel2 = this.tbTel2.Text;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void bwsBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog OpenFileDialog = new OpenFileDialog(); 
            // The first filter entry, selected by FilterIndex 1, lists common image types; "All
            // Files" lets any file be chosen, and Image.FromFile then decides whether it can be
            // read.
            OpenFileDialog.Filter = "Image Files|*.jpg;*.gif;*.bmp;*.png;*.jpeg|All Files|*.*";
            OpenFileDialog.InitialDirectory = sImagePath;
            OpenFileDialog.FilterIndex = 1;
            OpenFileDialog.Title = "Szukaj logo";
            OpenFileDialog.RestoreDirectory = true;
            FileStream FileStream = null;

            if (OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    FileStream = new FileStream(OpenFileDialog.FileName, FileMode.Open, FileAccess.Read);
                    // The image is decoded from the path for the preview, while the stream
                    // supplies the raw bytes that are stored. The database keeps the original file
                    // content, not the resized preview.
                    imageLogo = Image.FromFile(OpenFileDialog.FileName);
                    this.pbxLogo.Image = ResizedImage.FixedSize(imageLogo, 96,29);
                    bFileData = new byte[FileStream.Length];
                    FileStream.Read(bFileData, 0, Convert.ToInt32(FileStream.Length));
                    FileStream.Dispose();
                    FileStream.Close();
                    FileStream = null;
                }
                catch (Exception)
                {
                    // On failure the preview and bFileData may still hold values from an earlier
                    // successful browse.
                    imageLogo = null;
                }
                finally
                {
                    // Runs whether or not loading succeeded. It rebuilds the chosen file's folder
                    // with a trailing backslash, e.g. "C:\Pics\logo.png" splits into three parts
                    // and gives "C:\Pics\".
                    sImagePath = "";
                    string[] temp1 = OpenFileDialog.FileName.Split('\\');
                    for (int i = 0; i < (temp1.Length - 1); i++)
                    {
                        sImagePath = sImagePath + temp1[i] + "\\";
                    }
                    // Closes the stream only if the try block threw before releasing it.
                    if (FileStream != null)
                    {
                        FileStream.Dispose();
                        FileStream.Close();
                        FileStream = null;
                    }
                }
            }
        }

        private void ChangeToRightToLeft()
        {
            // The mirrored layout is placed by hand. Text boxes move to x=12 and labels to the
            // right side, with each label's x picked so its right edge lines up near the form's
            // edge.
            this.RightToLeftLayout = true;
            this.RightToLeft = RightToLeft.Yes;
            this.tcAddContact.RightToLeft = RightToLeft.Yes;
            this.tpAddress.RightToLeft = RightToLeft.Yes;
            this.tpContact.RightToLeft = RightToLeft.Yes;
            this.tcAddContact.Dock = DockStyle.Right;
            this.tpName.RightToLeft = RightToLeft.Yes;
            this.bwsBrowse.Location = new Point(12,109);
            this.pbxLogo.Location = new Point(112,109);
            this.lblLogo.Location = new Point(238,109);
            this.bwsCancel.Location = new Point(0, 0);
            this.bwsSave.Location = new Point(167, 0);
            // Save and Cancel swap docked sides, so Save ends up on the right in right-to-left
            // mode.
            this.bwsSave.Dock = DockStyle.Right;
            this.bwsCancel.Dock = DockStyle.Left;
            this.tbName.Location = new Point(12,12);
            this.lName.Location = new Point(274,15);
            this.tbSurname.Location = new Point(12,42);
            this.lSurname.Location = new Point(228,44);
            this.tbCompany.Location = new Point(12,71);
            this.lCompany.Location = new Point(258,73);
            this.tbAddress.Location = new Point(12,12);
            this.lAddress.Location = new Point(260,15);
            this.tbPostalcode.Location = new Point(12,42);
            this.lPostalCode.Location = new Point(243,44);
            this.tbCity.Location = new Point(12,71);
            this.lCity.Location = new Point(263,74);
            this.tbEmail.Location = new Point(12,12);
            this.lEmail.Location = new Point(264,15);
            this.tbTel1.Location = new Point(12,42);
            this.lTel1.Location = new Point(258,44);
            this.tbTel2.Location = new Point(12,71);
            this.lTel2.Location = new Point(258,73);
        }
    }
}
