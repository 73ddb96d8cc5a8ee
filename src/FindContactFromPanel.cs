/*
 * A dialog form that searches the CONTRAHENTS table of the document database and lets the user
 * pick one contact, whose ID is left in sContactID with DialogResult.OK. The constructor builds
 * ten grid columns and runs a first search. Typing restarts a one-second timer, so SearchContact
 * reruns once after the user pauses, and Enter searches at once. Each search clears the grid and
 * refills it by position from the query, so the column order in LoadGridColumn must match the
 * SELECT list. Entering a row passes its ID to the Contacts object given to the constructor, and
 * the Find button or a double-click closes the dialog with that row's ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;


namespace renlevik
{
    /// <summary>
    /// If sUserName is set before the form loads, it becomes the initial search text; after the
    /// form closes with OK, the caller reads sContactID.
    /// </summary>
    public class FindContactFromPanel : Form
    {
        public string ICONS_PATH;
        public string sUserName;
        public string sName;
        public string sIconName;
        public int iImageIndex;
        private Contacts contacts;
        public List<FileInfo> filNewIcons;
        public bool bNoNameBox;
        private Dictionary<string, string> dctShelf;
        private System.ComponentModel.IContainer components;
        public ImageList ilFolderIcons;
        /// <summary>
        /// ID of the chosen contact, read from hidden column 0; it stays empty unless a row was
        /// accepted.
        /// </summary>
        public string sContactID = "";
        private OfficeExtender dnmIconSelectExtender;
        private Panel panel;
        private SplitContainer scIconSelect;
        private Panel panel1;
        private Label lblSearchContact;
        private Button bwsSearch;
        private Button bwsCancel;
        private Label lblContactName;
        private TextBox tbName;
        private DataGridView dgvSearchContact;
        private PimpedButton bwsBrowse;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        /// <summary>
        /// Debounce timer with a 1000 ms interval: each text change restarts it, and its tick runs
        /// one search and then stops it.
        /// </summary>
        private Timer timer;

        /// <summary>
        /// In right-to-left mode the controls are moved to mirrored coordinates by hand, e.g.
        /// lblContactName from x 6 to 536 on the same row. The columns must exist before
        /// SearchContact, which adds ten-value rows, and the search box is still empty during this
        /// first search.
        /// </summary>
        public FindContactFromPanel(Contacts contacts)
        {
            this.dctShelf = new Dictionary<string, string>();
            this.InitializeComponent();
            if (Program.rightLeft == RightToLeft.Yes)
            {
                this.RightToLeftLayout = true;
                this.dgvSearchContact.RightToLeft = RightToLeft.Yes;
                this.lblContactName.Location = new Point(536, 47);
                this.tbName.Location = new Point(369, 42);
                this.lblSearchContact.Location = new Point(521, 4);
                this.bwsCancel.Location = new Point(1, 0);
                this.bwsSearch.Location = new Point(152, 0);
            }
            this.LoadGridColumn();
            this.SearchContact();
            this.contacts = contacts;
            this.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.panel.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
        }

        /// <summary>
        /// Builds the font from the first PARAMS row of the config database: column 0 is the name,
        /// column 1 an integer size and column 2 a style string matched by substring, so "Bold,
        /// Italic" gives Bold|Italic, while Regular is zero and adds nothing. A size such as "9.5"
        /// makes Convert.ToInt32 throw, and an empty table fails on Rows[0].
        /// </summary>
        private System.Drawing.Font GetFont()
        {
            DataBase dataBase = new DataBase(Program.AppDir + @"\config", DataBase.DataBaseType.config);
            dataBase.SelectRows("FONTNAME,FONTSIZE,FONTSTYLE", "PARAMS");
            FontStyle newStyle = FontStyle.Regular;
            if (dataBase.dtTable.Rows[0].ItemArray[2].ToString().Contains("Regular"))
                newStyle = newStyle | FontStyle.Regular;
            if (dataBase.dtTable.Rows[0].ItemArray[2].ToString().Contains("Bold"))
                newStyle = newStyle | FontStyle.Bold;
            if (dataBase.dtTable.Rows[0].ItemArray[2].ToString().Contains("Italic"))
                newStyle = newStyle | FontStyle.Italic;
            if (dataBase.dtTable.Rows[0].ItemArray[2].ToString().Contains("Strikeout"))
                newStyle = newStyle | FontStyle.Strikeout;
            if (dataBase.dtTable.Rows[0].ItemArray[2].ToString().Contains("Underline"))
                newStyle = newStyle | FontStyle.Underline;

            string NameT = dataBase.dtTable.Rows[0].ItemArray[0].ToString();
            int SizeT = Convert.ToInt32(dataBase.dtTable.Rows[0].ItemArray[1].ToString());
            dataBase.Dispose();
            dataBase = null;
            return new Font(NameT, SizeT, newStyle);
        }

        private void LoadLang()
        {
            this.Text = DataLang.SelectLang("FindContactFromPanel", "FindContactFromPanel");
            lblSearchContact.Text = DataLang.SelectLang("FindContactFromPanel", "FindContactFromPanel");
            lblContactName.Text = DataLang.SelectLang("FindDocument", "lblFind");
            // The two leading spaces set the text apart from the image drawn before it.
            bwsSearch.Text = "  " + DataLang.SelectLang("Find", "Find");
            bwsCancel.Text = "  " + DataLang.SelectLang("IconSelect", "CANCEL_BUTTON");
        }

        private void LoadGridColumn()
        {
            // The names follow the SELECT order in SearchContact because rows are added by
            // position; ID stays first because it is hidden on load and read from Cells[0].
            string[] sColumnNames = { "ID", "NAME", "SURNAME", "COMPANY", "ADDRESS", "POSTALCODE", "CITY", "EMAIL", "TEL1", "TEL2" };
            for (int i = 0; i < sColumnNames.Length; i++)
            {
                DataGridViewTextBoxColumn textBoxCol = new DataGridViewTextBoxColumn();
                textBoxCol.DefaultHeaderCellType = typeof(DataGridViewImageColumnHeaderCell);
                textBoxCol.HeaderText = DataLang.SelectLang("ContactFields", sColumnNames[i]);
                textBoxCol.Name = sColumnNames[i];
                this.dgvSearchContact.Columns.Add(textBoxCol);
            }
        }

        /// <summary>
        /// Handler of the Find button: with no row selected it does nothing and the dialog stays
        /// open.
        /// </summary>
        private void bwsAccept_Click(object sender, EventArgs e)
        {
            if (dgvSearchContact.SelectedRows.Count > 0)
            {
                sContactID = dgvSearchContact.SelectedRows[0].Cells[0].Value.ToString();
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void bwsCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Setting tbName.Text fires TextChanged when the value differs, so the timer reruns the
        /// search one second later with the preset name.
        /// </summary>
        private void IconSelect_Load(object sender, EventArgs e)
        {
            this.dgvSearchContact.Columns[0].Visible = false;
            LoadLang();
            this.tbName.Text = this.sUserName;
            this.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.panel.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.lblSearchContact.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Resets ilFolderIcons to exactly two images, at indices 0 and 1.
        /// </summary>
        private void LoadIcons(string sFileName)
        {
            this.ilFolderIcons.Images.Clear();
            this.ilFolderIcons.Images.Add(Personal_Archive.Properties.Resources.segRed);
            this.ilFolderIcons.Images.Add(Personal_Archive.Properties.Resources.segBla);
        }

        private void SearchContact()
        {
            dgvSearchContact.Rows.Clear();
            // Quotes are doubled because the text is pasted into SQL literals, e.g. O'Brien
            // becomes O''Brien. Text fields are compared in lower case and match anywhere, postal
            // code and tax ID match only as prefixes, and the phone fields use the text unchanged.
            // An empty box gives patterns '%%' and '%', which match any non-null value.
            string sText = tbName.Text.Replace("'", "''");
            string sTextLower = sText.ToLower();
            DataBase dataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            dataBase.ExecIntQuery(@"SELECT ID, NAME, SURNAME, COMPANY,ADDRESS, POSTALCODE, CITY, EMAIL, TEL1, TEL2 FROM CONTRAHENTS WHERE (LOWER(NAME) LIKE '%" + sTextLower + "%' " +
"OR LOWER(SURNAME) LIKE '%" + sTextLower + "%' " +
"OR LOWER(COMPANY) LIKE '%" + sTextLower + "%' " +
"OR LOWER(ADDRESS) LIKE '%" + sTextLower + "%' " +
" OR POSTALCODE LIKE '" + sText + "%' " +
" OR LOWER(CITY) LIKE '%" + sTextLower + "%' " +
" OR LOWER(EMAIL) LIKE '%" + sTextLower + "%' " +
" OR TEL1 LIKE '%" + sText + "%' " +
" OR TEL2 LIKE '%" + sText + "%' " +
" OR MOBILE LIKE '%" + sText + "%' " +
" OR TAXID LIKE '" + sText + "%' " +
" OR FAX LIKE '%" + sText + "%')");
            // Copies the ten selected columns in order; DBNull values become empty strings through
            // ToString.
            foreach (DataRow dtRow in dataBase.dtTable.Rows)
                this.dgvSearchContact.Rows.Add(new object[] { dtRow[0].ToString(), dtRow[1].ToString(), dtRow[2].ToString(), dtRow[3].ToString(),
                    dtRow[4].ToString(), dtRow[5].ToString(), dtRow[6].ToString(), dtRow[7].ToString(), dtRow[8].ToString(), dtRow[9].ToString()});
            dataBase.Dispose();
            dataBase = null;
        }

        private void bwsBrowse_Click(object sender, EventArgs e)
        {
            SearchContact();
        }

        private void dgvSearchContact_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A row is entered while Rows.Add still fills it (under Mono), before it has a value.
            if (e.RowIndex >= 0 && dgvSearchContact.Rows[e.RowIndex].Cells[0].Value != null)
            {
                string sSelectedId = dgvSearchContact.Rows[e.RowIndex].Cells[0].Value.ToString();
                // Passes the ID to the Contacts object from the constructor on every row change,
                // before anything is accepted.
                contacts.SelectContact(sSelectedId);
            }
        }

        private void tbName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter searches immediately, but a timer still running from typing fires later and
            // searches again.
            if (e.KeyValue == (int)Keys.Enter)
                SearchContact();
        }

        /// <summary>
        /// Accepts like the Find button; the check returns when nothing is selected, e.g. on an
        /// empty grid.
        /// </summary>
        private void dgvSearchContact_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvSearchContact.SelectedRows.Count == 0)
                return;
            sContactID = dgvSearchContact.SelectedRows[0].Cells[0].Value.ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();

        }

        private void timer_Tick(object sender, EventArgs e)
        {
            SearchContact();
            timer.Enabled = false;
        }

        private void tbName_TextChanged(object sender, EventArgs e)
        {
            // Disabling and then enabling restarts the interval, so steady typing leads to one
            // search a second after the last keystroke.
            timer.Enabled = false;
            timer.Enabled = true;
        }

        /// <summary>
        /// Paints the cell background itself: the header row (index -1) gets a dark gradient, even
        /// rows white to light blue, odd rows plain white, and selected cells a dark gradient with
        /// white text; e.g. row 0 gets the gradient and row 1 white. Only the border and content
        /// are drawn over the fill, and Handled stops the default painting from covering it.
        /// </summary>
        private void dgvSearchContact_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            Brush brush;
            if ((e.State & DataGridViewElementStates.Selected) != DataGridViewElementStates.Selected)
            {
                if (e.RowIndex == -1)
                    brush = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, System.Drawing.Color.FromArgb(80, 98, 134),
                        System.Drawing.Color.FromArgb(25, 37, 59), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                else
                    if (e.RowIndex % 2 == 0)
                        brush = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, System.Drawing.Color.FromArgb(255, 255, 255),
                            System.Drawing.Color.FromArgb(205, 224, 241), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                    else
                        brush = System.Drawing.Brushes.White;

            }
            else
            {
                brush = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, System.Drawing.Color.FromArgb(80, 98, 134),
                        System.Drawing.Color.FromArgb(75, 87, 109), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                e.CellStyle.SelectionForeColor = System.Drawing.Color.White;
            }
            e.Graphics.FillRectangle(brush, e.CellBounds);
            e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
            e.Handled = true;
        }

        /// <summary>
        /// Disposes the container holding ilFolderIcons, the extender and the timer before the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// bwsSearch's Click goes to bwsAccept_Click, which accepts the selected row. The
        /// AcceptButton is the hidden bwsBrowse, and bwsCancel also carries DialogResult.Cancel.
        /// tbName limits the search text to 32 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.RightToLeft = Program.rightLeft;
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.ilFolderIcons = new System.Windows.Forms.ImageList(this.components);
            this.dnmIconSelectExtender = new Crownwood.DotNetMagic.Controls.OfficeExtender(this.components);
            this.panel = new System.Windows.Forms.Panel();
            this.bwsBrowse = new PimpedButton();
            this.dgvSearchContact = new System.Windows.Forms.DataGridView();
            this.lblContactName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSearchContact = new System.Windows.Forms.Label();
            this.scIconSelect = new System.Windows.Forms.SplitContainer();
            this.bwsCancel = new System.Windows.Forms.Button();
            this.bwsSearch = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchContact)).BeginInit();
            this.panel1.SuspendLayout();
            this.scIconSelect.Panel1.SuspendLayout();
            this.scIconSelect.Panel2.SuspendLayout();
            this.scIconSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // ilFolderIcons
            // 
            this.ilFolderIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ilFolderIcons.ImageSize = new System.Drawing.Size(16, 16);
            this.ilFolderIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // dnmIconSelectExtender
            // 
            this.dnmIconSelectExtender.Office2007Variant = Crownwood.DotNetMagic.Controls.Office2007Variant.Blue;
            // 
            // panel
            // 
            this.panel.Controls.Add(this.bwsBrowse);
            this.panel.Controls.Add(this.dgvSearchContact);
            this.panel.Controls.Add(this.lblContactName);
            this.panel.Controls.Add(this.tbName);
            this.panel.Controls.Add(this.panel1);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.dnmIconSelectExtender.SetOffice2003BackColor(this.panel, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.dnmIconSelectExtender.SetOffice2007BackColor(this.panel, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.panel.Size = new System.Drawing.Size(627, 369);
            this.panel.TabIndex = 13;
            // 
            // bwsBrowse
            // 
            this.bwsBrowse.AlwaysDrawBorder = true;
            this.bwsBrowse.Image = global::Personal_Archive.Properties.Resources.ico_search;
            this.bwsBrowse.Location = new System.Drawing.Point(254, 42);
            this.bwsBrowse.Margin = new System.Windows.Forms.Padding(0);
            this.bwsBrowse.Name = "bwsBrowse";
            this.dnmIconSelectExtender.SetOffice2003BackColor(this.bwsBrowse, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.dnmIconSelectExtender.SetOffice2007BackColor(this.bwsBrowse, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.bwsBrowse.Size = new System.Drawing.Size(21, 21);
            this.bwsBrowse.Style = Crownwood.DotNetMagic.Common.VisualStyle.Office2003;
            this.bwsBrowse.TabIndex = 16;
            this.bwsBrowse.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.bwsBrowse.ToolTip = "";
            this.bwsBrowse.Visible = false;
            this.bwsBrowse.Click += new System.EventHandler(this.bwsBrowse_Click);
            // 
            // dgvSearchContact
            // 
            this.dgvSearchContact.AllowUserToAddRows = false;
            this.dgvSearchContact.AllowUserToDeleteRows = false;
            this.dgvSearchContact.AllowUserToResizeColumns = false;
            this.dgvSearchContact.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(224)))), ((int)(((byte)(241)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.dgvSearchContact.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSearchContact.BackgroundColor = System.Drawing.Color.White;
            this.dgvSearchContact.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSearchContact.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSearchContact.ColumnHeadersHeight = 40;
            this.dgvSearchContact.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSearchContact.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvSearchContact.EnableHeadersVisualStyles = false;
            this.dgvSearchContact.GridColor = System.Drawing.Color.White;
            this.dgvSearchContact.Location = new System.Drawing.Point(6, 105);
            this.dgvSearchContact.MultiSelect = false;
            this.dgvSearchContact.Name = "dgvSearchContact";
            this.dnmIconSelectExtender.SetOffice2003BackColor(this.dgvSearchContact, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.dnmIconSelectExtender.SetOffice2007BackColor(this.dgvSearchContact, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.dgvSearchContact.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dgvSearchContact.RowHeadersVisible = false;
            this.dgvSearchContact.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvSearchContact.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgvSearchContact.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.dgvSearchContact.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSearchContact.Size = new System.Drawing.Size(618, 261);
            this.dgvSearchContact.TabIndex = 3;
            this.dgvSearchContact.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSearchContact_RowEnter);
            this.dgvSearchContact.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSearchContact_CellDoubleClick);
            this.dgvSearchContact.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvSearchContact_CellPainting);
            // 
            // lblContactName
            // 
            this.lblContactName.AutoSize = true;
            this.lblContactName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblContactName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblContactName.Location = new System.Drawing.Point(6, 47);
            this.lblContactName.Name = "lblContactName";
            this.dnmIconSelectExtender.SetOffice2003BackColor(this.lblContactName, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.dnmIconSelectExtender.SetOffice2007BackColor(this.lblContactName, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.lblContactName.Size = new System.Drawing.Size(46, 14);
            this.lblContactName.TabIndex = 13;
            this.lblContactName.Text = "Nazwa";
            // 
            // tbName
            // 
            this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbName.Location = new System.Drawing.Point(89, 42);
            this.tbName.MaxLength = 32;
            this.tbName.Name = "tbName";
            this.dnmIconSelectExtender.SetOffice2003BackColor(this.tbName, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.dnmIconSelectExtender.SetOffice2007BackColor(this.tbName, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.tbName.Size = new System.Drawing.Size(150, 20);
            this.tbName.TabIndex = 2;
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            this.tbName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbName_KeyDown);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::Personal_Archive.Properties.Resources.panelSysBar;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.lblSearchContact);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.dnmIconSelectExtender.SetOffice2003BackColor(this.panel1, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.dnmIconSelectExtender.SetOffice2007BackColor(this.panel1, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.panel1.Size = new System.Drawing.Size(627, 23);
            this.panel1.TabIndex = 12;
            // 
            // lblSearchContact
            // 
            this.lblSearchContact.AutoSize = true;
            this.lblSearchContact.BackColor = System.Drawing.Color.Transparent;
            this.lblSearchContact.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSearchContact.ForeColor = System.Drawing.Color.Transparent;
            this.lblSearchContact.Location = new System.Drawing.Point(6, 4);
            this.lblSearchContact.Name = "lblSearchContact";
            this.dnmIconSelectExtender.SetOffice2003BackColor(this.lblSearchContact, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.dnmIconSelectExtender.SetOffice2007BackColor(this.lblSearchContact, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.lblSearchContact.Size = new System.Drawing.Size(100, 14);
            this.lblSearchContact.TabIndex = 0;
            this.lblSearchContact.Text = "Znajdź kontakt";
            // 
            // scIconSelect
            // 
            this.scIconSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scIconSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scIconSelect.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scIconSelect.IsSplitterFixed = true;
            this.scIconSelect.Location = new System.Drawing.Point(8, 8);
            this.scIconSelect.Name = "scIconSelect";
            this.dnmIconSelectExtender.SetOffice2003BackColor(this.scIconSelect, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.dnmIconSelectExtender.SetOffice2007BackColor(this.scIconSelect, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.scIconSelect.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scIconSelect.Panel1
            // 
            this.scIconSelect.Panel1.Controls.Add(this.panel);
            this.dnmIconSelectExtender.SetOffice2003BackColor(this.scIconSelect.Panel1, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.dnmIconSelectExtender.SetOffice2007BackColor(this.scIconSelect.Panel1, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            // 
            // scIconSelect.Panel2
            // 
            this.scIconSelect.Panel2.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.scIconSelect.Panel2.Controls.Add(this.bwsCancel);
            this.scIconSelect.Panel2.Controls.Add(this.bwsSearch);
            this.dnmIconSelectExtender.SetOffice2003BackColor(this.scIconSelect.Panel2, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.dnmIconSelectExtender.SetOffice2007BackColor(this.scIconSelect.Panel2, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.scIconSelect.Size = new System.Drawing.Size(629, 410);
            this.scIconSelect.SplitterDistance = 371;
            this.scIconSelect.TabIndex = 14;
            // 
            // bwsCancel
            // 
            this.bwsCancel.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsCancel.ForeColor = System.Drawing.Color.White;
            this.bwsCancel.Image = global::Personal_Archive.Properties.Resources.btn_cancel;
            this.bwsCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsCancel.Location = new System.Drawing.Point(475, 0);
            this.bwsCancel.Name = "bwsCancel";
            this.dnmIconSelectExtender.SetOffice2003BackColor(this.bwsCancel, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.dnmIconSelectExtender.SetOffice2007BackColor(this.bwsCancel, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.bwsCancel.Size = new System.Drawing.Size(152, 33);
            this.bwsCancel.TabIndex = 5;
            this.bwsCancel.Text = "  Anuluj";
            this.bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsCancel.UseVisualStyleBackColor = true;
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // bwsSearch
            // 
            this.bwsSearch.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsSearch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsSearch.ForeColor = System.Drawing.Color.White;
            this.bwsSearch.Image = global::Personal_Archive.Properties.Resources.btn_search;
            this.bwsSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsSearch.Location = new System.Drawing.Point(323, 0);
            this.bwsSearch.Name = "bwsSearch";
            this.dnmIconSelectExtender.SetOffice2003BackColor(this.bwsSearch, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.dnmIconSelectExtender.SetOffice2007BackColor(this.bwsSearch, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.bwsSearch.Size = new System.Drawing.Size(152, 33);
            this.bwsSearch.TabIndex = 4;
            this.bwsSearch.Text = "  Znajdź";
            this.bwsSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsSearch.UseVisualStyleBackColor = true;
            this.bwsSearch.Click += new System.EventHandler(this.bwsAccept_Click);
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Nazwa Segregatora";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 210;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Nazwa półki";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 210;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Nazwa półki";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 210;
            // 
            // FindContactFromPanel
            // 
            this.AcceptButton = this.bwsBrowse;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(645, 426);
            this.Controls.Add(this.scIconSelect);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindContactFromPanel";
            this.dnmIconSelectExtender.SetOffice2003BackColor(this, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.dnmIconSelectExtender.SetOffice2007BackColor(this, default(Crownwood.DotNetMagic.Controls.OfficeColor));
            this.Padding = new System.Windows.Forms.Padding(8);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Znajdź kontakt";
            this.Load += new System.EventHandler(this.IconSelect_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchContact)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.scIconSelect.Panel1.ResumeLayout(false);
            this.scIconSelect.Panel2.ResumeLayout(false);
            this.scIconSelect.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
