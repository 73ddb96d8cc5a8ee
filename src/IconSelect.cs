/*
 * Provides a modal dialog for picking an icon from a folder, with an optional name for it. The
 * caller sets ICONS_PATH, sName and bNoNameBox before showing the form. On Load it applies a font
 * read from the config database, sets the localized captions, fills the list view from the icon
 * folder and puts sName into the name box. Browse copies a picked file into that folder, records
 * it in filNewIcons and reloads the list with that file selected. Accept writes the name, image
 * index and image key back into public fields and closes with OK, or closes with Cancel when the
 * list is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Forms;

namespace renlevik
{
    public class IconSelect : DotNetMagicForm
    {
        /// <summary>
        /// Joined directly to file names in bwsBrowse_Click, so it must end with a directory
        /// separator.
        /// </summary>
        public string ICONS_PATH = null;

        public string sName = null;
        public string sIconName = null;
        public int iImageIndex = 0;
        /// <summary>
        /// Created in IconSelect_Load, so it is null until the form loads; Browse appends to it
        /// even when no copy was needed.
        /// </summary>
        public List<FileInfo> filNewIcons = null;
        public bool bNoNameBox = false;

        private Font fontForm = null;

        /// <summary>
        /// Reads the first PARAMS row: name, size and a style string matched by substring, e.g.
        /// "Bold Italic" gives Bold|Italic. Regular is zero, so it adds nothing. A size that is not
        /// an integer throws in Convert.ToInt32.
        /// </summary>
        private Font GetFont()
        {
            DataBase dbConfig = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
            dbConfig.SelectRows("FONTNAME,FONTSIZE,FONTSTYLE", "PARAMS");

            FontStyle FONT_STYLE = FontStyle.Regular;
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Regular"))
                FONT_STYLE = FontStyle.Regular;
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Bold"))
                FONT_STYLE = FontStyle.Bold | FONT_STYLE;
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Italic"))
                FONT_STYLE = FontStyle.Italic | FONT_STYLE;
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Strikeout"))
                FONT_STYLE = FontStyle.Strikeout | FONT_STYLE;
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Underline"))
                FONT_STYLE = FontStyle.Underline | FONT_STYLE;

            string FONT = dbConfig.dtTable.Rows[0].ItemArray[0].ToString();
            int FONT_SIZE = Convert.ToInt32(dbConfig.dtTable.Rows[0].ItemArray[1].ToString());

            dbConfig.Dispose();
            dbConfig = null;

            return new Font(FONT, FONT_SIZE, FONT_STYLE);
        }

        private void LoadLang()
        {
            this.Text = DataLang.SelectLang("IconSelect", "FORM");
            this.lName.Text = DataLang.SelectLang("IconSelect", "NAME_LABEL");
            this.tbarChooseIcon.Text = DataLang.SelectLang("IconSelect", "TBAR_CHOOSEICON");
            this.bwsAccept.Text = DataLang.SelectLang("IconSelect", "OK_BUTTON");
            this.bwsCancel.Text = DataLang.SelectLang("IconSelect", "CANCEL_BUTTON");
        }

        public IconSelect(string sFilePath)
        {      
            // The font is read once here and applied to the controls only in IconSelect_Load.
            fontForm = GetFont();
            InitializeComponent();
            this.Style = VisualStyle.Office2007Blue;
        }

        #region Buttons

        /// <summary>
        /// Takes the selected item first and falls back to the first item. An empty list closes
        /// with Cancel, so sIconName and iImageIndex keep their old values.
        /// </summary>
        private void bwsAccept_Click(object sender, EventArgs e)
        {
            sName = tbName.Text;

            if (lvIconSelect.SelectedItems.Count > 0)
            {
                iImageIndex = lvIconSelect.SelectedItems[0].ImageIndex;
            }
            else if (lvIconSelect.Items.Count > 0)
            {
                iImageIndex = lvIconSelect.Items[0].ImageIndex;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            // LoadIcons gives each item the image index equal to its position, so this key is the
            // name of the image that item shows.
            sIconName = lvIconSelect.LargeImageList.Images.Keys[iImageIndex];

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void bwsCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        private void IconSelect_Load(object sender, EventArgs e)
        {
            this.Font = fontForm;
            this.lName.Font = fontForm;
            this.tbName.Font = fontForm;
            this.tbarChooseIcon.Font = fontForm;
            this.bwsAccept.Font = fontForm;
            this.bwsCancel.Font = fontForm;
            LoadLang();

            // An empty string means no item is preselected.
            LoadIcons("");

            // Runs after LoadLang and LoadIcons, so sName must be set by the caller before the
            // dialog is shown.
            tbName.Text = sName;

            // Recreated on every load, so it only holds files added during this showing.
            filNewIcons = new List<FileInfo>();

            if (bNoNameBox)
            {
                lName.Visible = false;
                tbName.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds the image list from ICONS_PATH and adds one item per image. It selects the item
        /// whose key equals sFileName. If the returned list is null, the existing items are left in
        /// place.
        /// </summary>
        private void LoadIcons(string sFileName)
        {
            LoadImageList lm = new LoadImageList();
            ilFolderIcons.Images.Clear();

            // This replaces the designer-loaded list, so its images are never shown once the form
            // loads; anyone holding the old ilFolderIcons reference sees the cleared list.
            ilFolderIcons = lm.ImageListFromDir24x24(ICONS_PATH);
            lvIconSelect.LargeImageList = ilFolderIcons;

            if (ilFolderIcons != null)
            {
                lvIconSelect.Items.Clear();

                for (int iCount = 0; iCount < ilFolderIcons.Images.Count; iCount++)
                {
                    lvIconSelect.Items.Add("", iCount);

                    if (sFileName != "")
                        if (lvIconSelect.LargeImageList.Images.Keys[iCount].ToString() == sFileName)
                            lvIconSelect.Items[iCount].Selected = true;
                }
            }
        }

        private void bwsBrowse_Click(object sender, EventArgs e)
        {
            FileDialog ofdIcon = new OpenFileDialog();
            ofdIcon.InitialDirectory = ICONS_PATH;

            if (ofdIcon.ShowDialog() == DialogResult.OK)
            {
                FileInfo filNew = new FileInfo(ofdIcon.FileName);
                FileInfo filICON = new FileInfo(ICONS_PATH + filNew.Name);

                // A file whose name already exists in the folder, including one picked from the
                // folder itself, is not copied, but it is still recorded and selected.
                if (!filICON.Exists) filNew.CopyTo(ICONS_PATH + filICON.Name, true);

                filNewIcons.Add(filICON);

                ofdIcon.Dispose();
                ofdIcon = null;

                // Reloading with the new name selects it, so pressing Accept next returns this
                // icon.
                LoadIcons(filICON.Name);
            }
        }

        #region Windows Form Designer generated code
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IconSelect));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("ListViewItem1", 1);
            this.lName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.ilFolderIcons = new System.Windows.Forms.ImageList(this.components);
            this.lvIconSelect = new System.Windows.Forms.ListView();
            this.bwsBrowse = new renlevik.PimpedButton();
            this.bwsAccept = new renlevik.PimpedButton();
            this.bwsCancel = new renlevik.PimpedButton();
            this.dnmIconSelectExtender = new Crownwood.DotNetMagic.Controls.OfficeExtender(this.components);
            this.tbarChooseIcon = new Crownwood.DotNetMagic.Controls.TitleBar();
            this.panelIcon = new System.Windows.Forms.Panel();
            this.scIconSelect = new System.Windows.Forms.SplitContainer();
            this.panelIcon.SuspendLayout();
            this.scIconSelect.Panel1.SuspendLayout();
            this.scIconSelect.Panel2.SuspendLayout();
            this.scIconSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // lName
            // 
            this.lName.AutoSize = true;
            this.lName.Location = new System.Drawing.Point(8, 8);
            this.lName.Name = "lName";
            this.dnmIconSelectExtender.SetOffice2003BackColor(this.lName, Crownwood.DotNetMagic.Controls.OfficeColor.InheritColor);
            this.dnmIconSelectExtender.SetOffice2007BackColor(this.lName, Crownwood.DotNetMagic.Controls.OfficeColor.InheritColor);
            this.lName.Size = new System.Drawing.Size(40, 13);
            this.lName.TabIndex = 1;
            this.lName.Text = "Nazwa";
            // 
            // tbName
            // 
            this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbName.Location = new System.Drawing.Point(98, 6);
            this.tbName.MaxLength = 32;
            this.tbName.Name = "tbName";
            this.dnmIconSelectExtender.SetOffice2003BackColor(this.tbName, Crownwood.DotNetMagic.Controls.OfficeColor.InheritColor);
            this.dnmIconSelectExtender.SetOffice2007BackColor(this.tbName, Crownwood.DotNetMagic.Controls.OfficeColor.InheritColor);
            this.tbName.Size = new System.Drawing.Size(150, 20);
            this.tbName.TabIndex = 2;
            // 
            // ilFolderIcons
            // 
            this.ilFolderIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFolderIcons.ImageStream")));
            this.ilFolderIcons.TransparentColor = System.Drawing.Color.Empty;
            this.ilFolderIcons.Images.SetKeyName(0, "folder-013-36x36.png");
            this.ilFolderIcons.Images.SetKeyName(1, "folder-001-36x36.png");
            this.ilFolderIcons.Images.SetKeyName(2, "folder-002-36x36.png");
            this.ilFolderIcons.Images.SetKeyName(3, "folder-003-36x36.png");
            this.ilFolderIcons.Images.SetKeyName(4, "folder-004-36x36.png");
            this.ilFolderIcons.Images.SetKeyName(5, "folder-005-36x36.png");
            this.ilFolderIcons.Images.SetKeyName(6, "folder-006-36x36.png");
            this.ilFolderIcons.Images.SetKeyName(7, "folder-007-36x36.png");
            this.ilFolderIcons.Images.SetKeyName(8, "folder-008-36x36.png");
            this.ilFolderIcons.Images.SetKeyName(9, "folder-009-36x36.png");
            this.ilFolderIcons.Images.SetKeyName(10, "folder-010-36x36.png");
            this.ilFolderIcons.Images.SetKeyName(11, "folder-011-36x36.png");
            this.ilFolderIcons.Images.SetKeyName(12, "folder-012-36x36.png");
            // 
            // lvIconSelect
            // 
            this.lvIconSelect.AllowDrop = true;
            this.lvIconSelect.AutoArrange = false;
            this.lvIconSelect.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvIconSelect.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lvIconSelect.GridLines = true;
            this.lvIconSelect.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvIconSelect.HideSelection = false;
            this.lvIconSelect.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.lvIconSelect.LabelWrap = false;
            this.lvIconSelect.LargeImageList = this.ilFolderIcons;
            this.lvIconSelect.Location = new System.Drawing.Point(0, 25);
            this.lvIconSelect.MultiSelect = false;
            this.lvIconSelect.Name = "lvIconSelect";
            this.dnmIconSelectExtender.SetOffice2003BackColor(this.lvIconSelect, Crownwood.DotNetMagic.Controls.OfficeColor.InheritColor);
            this.dnmIconSelectExtender.SetOffice2007BackColor(this.lvIconSelect, Crownwood.DotNetMagic.Controls.OfficeColor.InheritColor);
            this.lvIconSelect.Size = new System.Drawing.Size(238, 143);
            this.lvIconSelect.TabIndex = 11;
            this.lvIconSelect.TileSize = new System.Drawing.Size(36, 36);
            this.lvIconSelect.UseCompatibleStateImageBehavior = false;
            this.lvIconSelect.View = System.Windows.Forms.View.Tile;
            // 
            // bwsBrowse
            // 
            this.bwsBrowse.AlwaysDrawBorder = true;
            this.bwsBrowse.Image = global::Personal_Archive.Properties.Resources._24x24browse;
            this.bwsBrowse.Location = new System.Drawing.Point(220, 206);
            this.bwsBrowse.Name = "bwsBrowse";
            this.dnmIconSelectExtender.SetOffice2003BackColor(this.bwsBrowse, Crownwood.DotNetMagic.Controls.OfficeColor.InheritColor);
            this.dnmIconSelectExtender.SetOffice2007BackColor(this.bwsBrowse, Crownwood.DotNetMagic.Controls.OfficeColor.InheritColor);
            this.bwsBrowse.Size = new System.Drawing.Size(28, 28);
            this.bwsBrowse.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsBrowse.TabIndex = 10;
            this.bwsBrowse.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.bwsBrowse.ToolTip = "";
            this.bwsBrowse.Click += new System.EventHandler(this.bwsBrowse_Click);
            // 
            // bwsAccept
            // 
            this.bwsAccept.AlwaysDrawBorder = true;
            this.bwsAccept.Image = global::Personal_Archive.Properties.Resources._24x24ok;
            this.bwsAccept.Location = new System.Drawing.Point(8, 4);
            this.bwsAccept.Name = "bwsAccept";
            this.dnmIconSelectExtender.SetOffice2003BackColor(this.bwsAccept, Crownwood.DotNetMagic.Controls.OfficeColor.InheritColor);
            this.dnmIconSelectExtender.SetOffice2007BackColor(this.bwsAccept, Crownwood.DotNetMagic.Controls.OfficeColor.InheritColor);
            this.bwsAccept.Size = new System.Drawing.Size(100, 28);
            this.bwsAccept.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsAccept.TabIndex = 9;
            this.bwsAccept.Text = "OK";
            this.bwsAccept.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.bwsAccept.ToolTip = "";
            this.bwsAccept.Click += new System.EventHandler(this.bwsAccept_Click);
            // 
            // bwsCancel
            // 
            this.bwsCancel.AlwaysDrawBorder = true;
            this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancel.Image = global::Personal_Archive.Properties.Resources._24x24cancel;
            this.bwsCancel.Location = new System.Drawing.Point(148, 4);
            this.bwsCancel.Name = "bwsCancel";
            this.dnmIconSelectExtender.SetOffice2003BackColor(this.bwsCancel, Crownwood.DotNetMagic.Controls.OfficeColor.InheritColor);
            this.dnmIconSelectExtender.SetOffice2007BackColor(this.bwsCancel, Crownwood.DotNetMagic.Controls.OfficeColor.InheritColor);
            this.bwsCancel.Size = new System.Drawing.Size(100, 28);
            this.bwsCancel.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsCancel.TabIndex = 8;
            this.bwsCancel.Text = "Anuluj";
            this.bwsCancel.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.bwsCancel.ToolTip = "";
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // dnmIconSelectExtender
            // 
            this.dnmIconSelectExtender.Office2007Variant = Crownwood.DotNetMagic.Controls.Office2007Variant.Blue;
            // 
            // tbarChooseIcon
            // 
            this.tbarChooseIcon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.tbarChooseIcon.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbarChooseIcon.GradientColoring = Crownwood.DotNetMagic.Controls.GradientColoring.ActiveCaption;
            this.tbarChooseIcon.GradientInactiveColor = System.Drawing.Color.Silver;
            this.tbarChooseIcon.Location = new System.Drawing.Point(0, 0);
            this.tbarChooseIcon.MouseOverColor = System.Drawing.Color.Empty;
            this.tbarChooseIcon.Name = "tbarChooseIcon";
            this.dnmIconSelectExtender.SetOffice2003BackColor(this.tbarChooseIcon, Crownwood.DotNetMagic.Controls.OfficeColor.InheritColor);
            this.dnmIconSelectExtender.SetOffice2007BackColor(this.tbarChooseIcon, Crownwood.DotNetMagic.Controls.OfficeColor.Blue);
            this.tbarChooseIcon.Size = new System.Drawing.Size(238, 22);
            this.tbarChooseIcon.TabIndex = 12;
            this.tbarChooseIcon.Text = "Wybierz ikonę";
            // 
            // panelIcon
            // 
            this.panelIcon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelIcon.Controls.Add(this.lvIconSelect);
            this.panelIcon.Controls.Add(this.tbarChooseIcon);
            this.panelIcon.Location = new System.Drawing.Point(8, 32);
            this.panelIcon.Name = "panelIcon";
            this.dnmIconSelectExtender.SetOffice2003BackColor(this.panelIcon, Crownwood.DotNetMagic.Controls.OfficeColor.InheritColor);
            this.dnmIconSelectExtender.SetOffice2007BackColor(this.panelIcon, Crownwood.DotNetMagic.Controls.OfficeColor.InheritColor);
            this.panelIcon.Size = new System.Drawing.Size(240, 170);
            this.panelIcon.TabIndex = 13;
            // 
            // scIconSelect
            // 
            this.scIconSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scIconSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scIconSelect.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scIconSelect.IsSplitterFixed = true;
            this.scIconSelect.Location = new System.Drawing.Point(8, 8);
            this.scIconSelect.Name = "scIconSelect";
            this.dnmIconSelectExtender.SetOffice2003BackColor(this.scIconSelect, Crownwood.DotNetMagic.Controls.OfficeColor.InheritColor);
            this.dnmIconSelectExtender.SetOffice2007BackColor(this.scIconSelect, Crownwood.DotNetMagic.Controls.OfficeColor.InheritColor);
            this.scIconSelect.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scIconSelect.Panel1
            // 
            this.dnmIconSelectExtender.SetOffice2003BackColor(this.scIconSelect.Panel1, Crownwood.DotNetMagic.Controls.OfficeColor.InheritColor);
            this.dnmIconSelectExtender.SetOffice2007BackColor(this.scIconSelect.Panel1, Crownwood.DotNetMagic.Controls.OfficeColor.InheritColor);
            this.scIconSelect.Panel1.Controls.Add(this.tbName);
            this.scIconSelect.Panel1.Controls.Add(this.bwsBrowse);
            this.scIconSelect.Panel1.Controls.Add(this.lName);
            this.scIconSelect.Panel1.Controls.Add(this.panelIcon);
            // 
            // scIconSelect.Panel2
            // 
            this.dnmIconSelectExtender.SetOffice2003BackColor(this.scIconSelect.Panel2, Crownwood.DotNetMagic.Controls.OfficeColor.InheritColor);
            this.dnmIconSelectExtender.SetOffice2007BackColor(this.scIconSelect.Panel2, Crownwood.DotNetMagic.Controls.OfficeColor.InheritColor);
            this.scIconSelect.Panel2.Controls.Add(this.bwsCancel);
            this.scIconSelect.Panel2.Controls.Add(this.bwsAccept);
            this.scIconSelect.Size = new System.Drawing.Size(258, 289);
            this.scIconSelect.SplitterDistance = 242;
            this.scIconSelect.TabIndex = 14;
            // 
            // IconSelect
            // 
            this.AcceptButton = this.bwsAccept;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(274, 305);
            this.Controls.Add(this.scIconSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "IconSelect";
            this.dnmIconSelectExtender.SetOffice2003BackColor(this, Crownwood.DotNetMagic.Controls.OfficeColor.InheritColor);
            this.dnmIconSelectExtender.SetOffice2007BackColor(this, Crownwood.DotNetMagic.Controls.OfficeColor.Blue);
            this.Padding = new System.Windows.Forms.Padding(8);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IconSelect";
            this.Load += new System.EventHandler(this.IconSelect_Load);
            this.panelIcon.ResumeLayout(false);
            this.scIconSelect.Panel1.ResumeLayout(false);
            this.scIconSelect.Panel1.PerformLayout();
            this.scIconSelect.Panel2.ResumeLayout(false);
            this.scIconSelect.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label lName;
        private System.Windows.Forms.TextBox tbName;
        private PimpedButton bwsCancel;
        private PimpedButton bwsAccept;
        private PimpedButton bwsBrowse;
        /// <summary>
        /// Public and reassigned by LoadIcons; read it only after the form has loaded.
        /// </summary>
        public System.Windows.Forms.ImageList ilFolderIcons;
        private System.Windows.Forms.ListView lvIconSelect;
        private Crownwood.DotNetMagic.Controls.OfficeExtender dnmIconSelectExtender;
        private Crownwood.DotNetMagic.Controls.TitleBar tbarChooseIcon;
        private System.Windows.Forms.Panel panelIcon;
        private System.Windows.Forms.SplitContainer scIconSelect;
    }
}
