/*
 * A modal dialog for creating or editing a binder: the user types a name and picks one of twelve
 * colored segment panels as its icon, and the choice is written to a Firebird document database.
 * The constructors read the form font from the config database and, for right-to-left mode, move
 * the controls into mirrored positions. On Load, each panel's background image is tagged with an
 * icon name, and in edit mode the panel matching sIconName is preselected. Clicking a panel
 * enlarges it and restores the previous selection. Accept saves inside one transaction: an update
 * of the existing row when bEdit is set, otherwise an insert at iBinderPosition plus default
 * column definitions.
 */
using Personal_Archive.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace renlevik
{
    /// <summary>
    /// Callers set bEdit, sName, sUserName and sIconName before showing the dialog. After Accept,
    /// sUserName and sIconName hold what was written, and for a new binder sName holds the
    /// generated name.
    /// </summary>
    public class AddBinder : Form
    {
        private IContainer components;
        private Label lName;
        private TextBox tbName;
        public ImageList ilFolderIcons;
        private Panel panelIcon;
        private SplitContainer scIconSelect;
        private Panel panel1;
        private Label lblChooseIcon;
        private Button bwsAccept;
        private Button bwsCancel;
        private FlowLayoutPanel flpBinderIcon;
        private Panel label2;
        private Panel label1;
        private Panel label3;
        private Panel label4;
        private Panel label5;
        private Panel label6;
        private Panel label7;
        private Panel label8;
        private Panel label9;
        private Panel label10;
        private Panel label11;
        private Panel label12;
        /// <summary>
        /// Directory prefix for bwsBrowse_Click; it is concatenated directly with a file name, so
        /// it must end with a path separator.
        /// </summary>
        public string ICONS_PATH;
        public string sUserName;
        public string sName;
        /// <summary>
        /// In edit mode this is the stored icon used to preselect a panel; SaveBinder overwrites it
        /// with the selected panel's tag.
        /// </summary>
        public string sIconName;
        public int iImageIndex;
        /// <summary>
        /// Created anew on each Load; bwsBrowse_Click appends the destination of each icon file the
        /// user picks.
        /// </summary>
        public List<FileInfo> filNewIcons;
        /// <summary>
        /// When set before Load, the name label and text box are hidden.
        /// </summary>
        public bool bNoNameBox;
        /// <summary>
        /// Supplies the shelf ID for a new binder; only the second constructor sets it, and the
        /// insert branch of SaveBinder reads it.
        /// </summary>
        private VerticalLabel vlBinderSelected;
        /// <summary>
        /// POSITION_S slot the new binder takes on its shelf; items at or after it are pushed one
        /// place along.
        /// </summary>
        private int iBinderPosition;
        public bool bEdit;
        private Font fontForm;
        /// <summary>
        /// Panel currently shown enlarged; null until the first selection, in which case SaveBinder
        /// falls back to segRed.
        /// </summary>
        private Panel panelSegSelected;

        /// <summary>
        /// Releases the designer-owned components, such as the ImageList, along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. All twelve segment panels share label11_Click, and their order in
        /// flpBinderIcon is both the on-screen order and the order Load searches when preselecting.
        /// Enter triggers Save through AcceptButton, and Esc triggers Cancel through CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AddBinder));
            lName = new Label();
            tbName = new TextBox();
            ilFolderIcons = new ImageList(components);
            panelIcon = new Panel();
            flpBinderIcon = new FlowLayoutPanel();
            label2 = new Panel();
            label1 = new Panel();
            label3 = new Panel();
            label12 = new Panel();
            label4 = new Panel();
            label5 = new Panel();
            label6 = new Panel();
            label7 = new Panel();
            label8 = new Panel();
            label9 = new Panel();
            label10 = new Panel();
            label11 = new Panel();
            panel1 = new Panel();
            lblChooseIcon = new Label();
            scIconSelect = new SplitContainer();
            bwsCancel = new Button();
            bwsAccept = new Button();
            panelIcon.SuspendLayout();
            flpBinderIcon.SuspendLayout();
            panel1.SuspendLayout();
            scIconSelect.Panel1.SuspendLayout();
            scIconSelect.Panel2.SuspendLayout();
            scIconSelect.SuspendLayout();
            SuspendLayout();
            // 
            // lName
            // 
            lName.AutoSize = true;
            lName.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lName.ForeColor = Color.FromArgb(46, 61, 92);
            lName.Location = new Point(8, 8);
            lName.Name = "lName";
            lName.Size = new Size(46, 14);
            lName.TabIndex = 1;
            lName.Text = "Nazwa";
            // 
            // tbName
            // 
            tbName.BorderStyle = BorderStyle.FixedSingle;
            tbName.Location = new Point(98, 6);
            tbName.MaxLength = 32;
            tbName.Name = "tbName";
            tbName.Size = new Size(150, 20);
            tbName.TabIndex = 2;
            // 
            // ilFolderIcons
            // 
            ilFolderIcons.ImageStream = (ImageListStreamer)resources.GetObject("ilFolderIcons.ImageStream");
            ilFolderIcons.TransparentColor = Color.Empty;
            ilFolderIcons.Images.SetKeyName(0, "segBla.png");
            ilFolderIcons.Images.SetKeyName(1, "segBlu.png");
            ilFolderIcons.Images.SetKeyName(2, "segGray.png");
            ilFolderIcons.Images.SetKeyName(3, "segGre.png");
            ilFolderIcons.Images.SetKeyName(4, "segNav.png");
            ilFolderIcons.Images.SetKeyName(5, "segOra.png");
            ilFolderIcons.Images.SetKeyName(6, "segPin.png");
            ilFolderIcons.Images.SetKeyName(7, "segRed.png");
            ilFolderIcons.Images.SetKeyName(8, "segVio.png");
            ilFolderIcons.Images.SetKeyName(9, "segWhi.png");
            ilFolderIcons.Images.SetKeyName(10, "segYel.png");
            // 
            // panelIcon
            // 
            panelIcon.BorderStyle = BorderStyle.FixedSingle;
            panelIcon.Controls.Add(flpBinderIcon);
            panelIcon.Controls.Add(panel1);
            panelIcon.Location = new Point(2, 32);
            panelIcon.Name = "panelIcon";
            panelIcon.Size = new Size(681, 200);
            panelIcon.TabIndex = 13;
            // 
            // flpBinderIcon
            // 
            flpBinderIcon.BackColor = Color.White;
            flpBinderIcon.Controls.Add(label2);
            flpBinderIcon.Controls.Add(label1);
            flpBinderIcon.Controls.Add(label3);
            flpBinderIcon.Controls.Add(label12);
            flpBinderIcon.Controls.Add(label4);
            flpBinderIcon.Controls.Add(label5);
            flpBinderIcon.Controls.Add(label6);
            flpBinderIcon.Controls.Add(label7);
            flpBinderIcon.Controls.Add(label8);
            flpBinderIcon.Controls.Add(label9);
            flpBinderIcon.Controls.Add(label10);
            flpBinderIcon.Controls.Add(label11);
            flpBinderIcon.Dock = DockStyle.Fill;
            flpBinderIcon.Location = new Point(0, 23);
            flpBinderIcon.Margin = new Padding(10);
            flpBinderIcon.Name = "flpBinderIcon";
            flpBinderIcon.Padding = new Padding(10);
            flpBinderIcon.Size = new Size(679, 175);
            flpBinderIcon.TabIndex = 14;
            // 
            // label2
            // 
            label2.BackgroundImage = Resources.segBla;
            label2.BackgroundImageLayout = ImageLayout.Stretch;
            label2.Location = new Point(14, 20);
            label2.Margin = new Padding(4, 10, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(46, 138);
            label2.TabIndex = 1;
            label2.Click += new EventHandler(label11_Click);
            // 
            // label1
            // 
            label1.BackgroundImage = Resources.segNav;
            label1.BackgroundImageLayout = ImageLayout.Stretch;
            label1.Location = new Point(68, 20);
            label1.Margin = new Padding(4, 10, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(46, 138);
            label1.TabIndex = 2;
            label1.Click += new EventHandler(label11_Click);
            // 
            // label3
            // 
            label3.BackgroundImage = Resources.segGrey;
            label3.BackgroundImageLayout = ImageLayout.Stretch;
            label3.Location = new Point(122, 20);
            label3.Margin = new Padding(4, 10, 4, 0);
            label3.Name = "label3";
            label3.Size = new Size(46, 138);
            label3.TabIndex = 3;
            label3.Click += new EventHandler(label11_Click);
            // 
            // label12
            // 
            label12.BackgroundImage = Resources.segLgr;
            label12.BackgroundImageLayout = ImageLayout.Stretch;
            label12.Location = new Point(176, 20);
            label12.Margin = new Padding(4, 10, 4, 0);
            label12.Name = "label12";
            label12.Size = new Size(46, 138);
            label12.TabIndex = 12;
            label12.Click += new EventHandler(label11_Click);
            // 
            // label4
            // 
            label4.BackgroundImage = Resources.segGre;
            label4.BackgroundImageLayout = ImageLayout.Stretch;
            label4.Location = new Point(230, 20);
            label4.Margin = new Padding(4, 10, 4, 0);
            label4.Name = "label4";
            label4.Size = new Size(46, 138);
            label4.TabIndex = 4;
            label4.Click += new EventHandler(label11_Click);
            // 
            // label5
            // 
            label5.BackgroundImage = Resources.segBlu;
            label5.BackgroundImageLayout = ImageLayout.Stretch;
            label5.Location = new Point(284, 20);
            label5.Margin = new Padding(4, 10, 4, 0);
            label5.Name = "label5";
            label5.Size = new Size(46, 138);
            label5.TabIndex = 5;
            label5.Click += new EventHandler(label11_Click);
            // 
            // label6
            // 
            label6.BackgroundImage = Resources.segVio;
            label6.BackgroundImageLayout = ImageLayout.Stretch;
            label6.Location = new Point(338, 20);
            label6.Margin = new Padding(4, 10, 4, 0);
            label6.Name = "label6";
            label6.Size = new Size(46, 138);
            label6.TabIndex = 6;
            label6.Click += new EventHandler(label11_Click);
            // 
            // label7
            // 
            label7.BackgroundImage = Resources.segPin;
            label7.BackgroundImageLayout = ImageLayout.Stretch;
            label7.Location = new Point(392, 20);
            label7.Margin = new Padding(4, 10, 4, 0);
            label7.Name = "label7";
            label7.Size = new Size(46, 138);
            label7.TabIndex = 7;
            label7.Click += new EventHandler(label11_Click);
            // 
            // label8
            // 
            label8.BackgroundImage = Resources.segRed;
            label8.BackgroundImageLayout = ImageLayout.Stretch;
            label8.Location = new Point(446, 20);
            label8.Margin = new Padding(4, 10, 4, 0);
            label8.Name = "label8";
            label8.Size = new Size(46, 138);
            label8.TabIndex = 8;
            label8.Click += new EventHandler(label11_Click);
            // 
            // label9
            // 
            label9.BackgroundImage = Resources.segOra;
            label9.BackgroundImageLayout = ImageLayout.Stretch;
            label9.Location = new Point(500, 20);
            label9.Margin = new Padding(4, 10, 4, 0);
            label9.Name = "label9";
            label9.Size = new Size(46, 138);
            label9.TabIndex = 9;
            label9.Click += new EventHandler(label11_Click);
            // 
            // label10
            // 
            label10.BackgroundImage = Resources.segYel;
            label10.BackgroundImageLayout = ImageLayout.Stretch;
            label10.Location = new Point(554, 20);
            label10.Margin = new Padding(4, 10, 4, 0);
            label10.Name = "label10";
            label10.Size = new Size(46, 138);
            label10.TabIndex = 10;
            label10.Click += new EventHandler(label11_Click);
            // 
            // label11
            // 
            label11.BackgroundImage = Resources.segWhi;
            label11.BackgroundImageLayout = ImageLayout.Stretch;
            label11.Location = new Point(608, 20);
            label11.Margin = new Padding(4, 10, 4, 0);
            label11.Name = "label11";
            label11.Size = new Size(46, 138);
            label11.TabIndex = 11;
            label11.Click += new EventHandler(label11_Click);
            // 
            // panel1
            // 
            panel1.BackgroundImage = Resources.panelSysBar;
            panel1.BackgroundImageLayout = ImageLayout.Stretch;
            panel1.Controls.Add(lblChooseIcon);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(679, 23);
            panel1.TabIndex = 12;
            // 
            // lblChooseIcon
            // 
            lblChooseIcon.AutoSize = true;
            lblChooseIcon.BackColor = Color.Transparent;
            lblChooseIcon.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lblChooseIcon.ForeColor = Color.White;
            lblChooseIcon.Location = new Point(6, 4);
            lblChooseIcon.Name = "lblChooseIcon";
            lblChooseIcon.Size = new Size(92, 14);
            lblChooseIcon.TabIndex = 0;
            lblChooseIcon.Text = "Wybierz ikonę";
            // 
            // scIconSelect
            // 
            scIconSelect.BorderStyle = BorderStyle.FixedSingle;
            scIconSelect.Dock = DockStyle.Fill;
            scIconSelect.FixedPanel = FixedPanel.Panel1;
            scIconSelect.IsSplitterFixed = true;
            scIconSelect.Location = new Point(8, 8);
            scIconSelect.Name = "scIconSelect";
            scIconSelect.Orientation = Orientation.Horizontal;
            // 
            // scIconSelect.Panel1
            // 
            scIconSelect.Panel1.Controls.Add(tbName);
            scIconSelect.Panel1.Controls.Add(lName);
            scIconSelect.Panel1.Controls.Add(panelIcon);
            scIconSelect.Panel1.RightToLeft = RightToLeft.No;
            // 
            // scIconSelect.Panel2
            // 
            scIconSelect.Panel2.BackgroundImage = Resources.gorny_panel;
            scIconSelect.Panel2.Controls.Add(bwsCancel);
            scIconSelect.Panel2.Controls.Add(bwsAccept);
            scIconSelect.Panel2.RightToLeft = RightToLeft.No;
            scIconSelect.Size = new Size(690, 277);
            scIconSelect.SplitterDistance = 237;
            scIconSelect.TabIndex = 14;
            // 
            // bwsCancel
            // 
            bwsCancel.BackgroundImage = Resources.gorny_panel;
            bwsCancel.DialogResult = DialogResult.Cancel;
            bwsCancel.FlatStyle = FlatStyle.Popup;
            bwsCancel.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 238);
            bwsCancel.ForeColor = Color.White;
            bwsCancel.Image = Resources.btn_cancel;
            bwsCancel.Location = new Point(537, 1);
            bwsCancel.Name = "bwsCancel";
            bwsCancel.Size = new Size(152, 34);
            bwsCancel.TabIndex = 1;
            bwsCancel.Text = "    Anuluj";
            bwsCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            bwsCancel.UseVisualStyleBackColor = true;
            bwsCancel.Click += new EventHandler(bwsCancel_Click);
            // 
            // bwsAccept
            // 
            bwsAccept.BackgroundImage = Resources.gorny_panel;
            bwsAccept.FlatStyle = FlatStyle.Popup;
            bwsAccept.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 238);
            bwsAccept.ForeColor = Color.White;
            bwsAccept.Image = Resources.btn_save23x23;
            bwsAccept.Location = new Point(385, 1);
            bwsAccept.Name = "bwsAccept";
            bwsAccept.Size = new Size(152, 34);
            bwsAccept.TabIndex = 0;
            bwsAccept.Text = "    Zapisz";
            bwsAccept.TextImageRelation = TextImageRelation.ImageBeforeText;
            bwsAccept.UseVisualStyleBackColor = true;
            bwsAccept.Click += new EventHandler(bwsAccept_Click);
            // 
            // AddBinder
            // 
            AcceptButton = bwsAccept;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(235, 234, 234);
            CancelButton = bwsCancel;
            ClientSize = new Size(706, 293);
            Controls.Add(scIconSelect);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AddBinder";
            Padding = new Padding(8);
            RightToLeft = RightToLeft.No;
            RightToLeftLayout = true;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "AddBinder";
            Load += new EventHandler(IconSelect_Load);
            panelIcon.ResumeLayout(false);
            flpBinderIcon.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            scIconSelect.Panel1.ResumeLayout(false);
            scIconSelect.Panel1.PerformLayout();
            scIconSelect.Panel2.ResumeLayout(false);
            scIconSelect.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Reads the first PARAMS row of the config database as name, size and style. It needs at
        /// least one row, otherwise indexing Rows[0] throws.
        /// </summary>
        private Font GetFont()
        {
            DataBase dataBase = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
            dataBase.SelectRows("FONTNAME,FONTSIZE,FONTSTYLE", "PARAMS");
            FontStyle fontStyle = FontStyle.Regular;
            // The style text is scanned for substrings and each match ORs in its flag, so "Bold,
            // Italic" yields Bold|Italic. Regular is zero, so OR-ing it changes nothing.
            if (dataBase.dtTable.Rows[0].ItemArray[2].ToString().Contains("Regular"))
                fontStyle |= FontStyle.Regular;
            if (dataBase.dtTable.Rows[0].ItemArray[2].ToString().Contains("Bold"))
                fontStyle |= FontStyle.Bold;
            if (dataBase.dtTable.Rows[0].ItemArray[2].ToString().Contains("Italic"))
                fontStyle |= FontStyle.Italic;
            if (dataBase.dtTable.Rows[0].ItemArray[2].ToString().Contains("Strikeout"))
                fontStyle |= FontStyle.Strikeout;
            if (dataBase.dtTable.Rows[0].ItemArray[2].ToString().Contains("Underline"))
                fontStyle |= FontStyle.Underline;
            string name = dataBase.dtTable.Rows[0].ItemArray[0].ToString();
            // The size goes through Convert.ToInt32, so text such as "9.5" throws FormatException
            // instead of being rounded.
            int size = Convert.ToInt32(dataBase.dtTable.Rows[0].ItemArray[1].ToString());
            dataBase.Dispose();
            dataBase = null;
            return new Font(name, size, fontStyle);
        }

        /// <summary>
        /// Replaces the designer's texts with translated strings; most keys sit under the
        /// IconSelect section, and the header label's key sits under AddBinder.
        /// </summary>
        private void LoadLang()
        {
            Text = DataLang.SelectLang("IconSelect", "FORM");
            lName.Text = DataLang.SelectLang("IconSelect", "NAME_LABEL");
            lblChooseIcon.Text = DataLang.SelectLang("AddBinder", "lblChooseIcon");
            // The leading spaces keep the caption apart from the button image, which sits before
            // the text.
            bwsAccept.Text = "  " + DataLang.SelectLang("IconSelect", "OK_BUTTON");
            bwsCancel.Text = "  " + DataLang.SelectLang("IconSelect", "CANCEL_BUTTON");
        }


        /// <summary>
        /// Leaves vlBinderSelected null and iBinderPosition at zero, so this form only has the data
        /// the edit branch of SaveBinder needs.
        /// </summary>
        public AddBinder(string sFilePath)
        {
            fontForm = GetFont();
            InitializeComponent();
            // Runs after InitializeComponent because it moves controls that only exist once that
            // has built them.
            if (Program.rightLeft == RightToLeft.Yes)
                ChangeToRightToLeft();
        }

        /// <summary>
        /// Used when adding a binder: the label gives the shelf and iBinderPosition the slot on it.
        /// </summary>
        public AddBinder(VerticalLabel vlBinder, int iBinderPosition)
        {
            fontForm = GetFont();
            InitializeComponent();
            if (Program.rightLeft == RightToLeft.Yes)
                ChangeToRightToLeft();
            lblChooseIcon.BackColor = Color.FromArgb(46, 61, 92);
            vlBinderSelected = vlBinder;
            this.iBinderPosition = iBinderPosition;
        }

        /// <summary>
        /// Mirrors the form with hard-coded coordinates. The name label and box move to the right,
        /// and the two 152-pixel buttons start at x=0 with Cancel first and Accept at 152, instead
        /// of Accept at 385 and Cancel at 537.
        /// </summary>
        private void ChangeToRightToLeft()
        {
            RightToLeftLayout = true;
            RightToLeft = RightToLeft.Yes;
            lName.Location = new Point(600, 8);
            tbName.Location = new Point(440, 6);
            lblChooseIcon.Location = new Point(536, 4);
            bwsCancel.Location = new Point(0, 0);
            bwsAccept.Location = new Point(152, 0);
            lName.RightToLeft = RightToLeft.Yes;
        }

        /// <summary>
        /// The text is copied into sUserName before SaveBinder, because SaveBinder writes that
        /// field to the database. Save errors are handled inside SaveBinder, so the dialog then
        /// closes with OK.
        /// </summary>
        private void bwsAccept_Click(object sender, EventArgs e)
        {
            sUserName = tbName.Text;
            SaveBinder();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Opens the document database, takes the icon name from the selected panel's tag, and does
        /// all of its writes under one transaction. Any exception rolls everything back and is not
        /// rethrown, and the connection is disposed in every case.
        /// </summary>
        private void SaveBinder()
        {
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // Tags are assigned in Load; with no selection or no tag, the stored icon is segRed.
            if (panelSegSelected != null && panelSegSelected.BackgroundImage.Tag != null)
                sIconName = panelSegSelected.BackgroundImage.Tag.ToString();
            else
                sIconName = "segRed";
            // Assigning the transaction to db's command makes commands issued through that command
            // run inside it.
            FbTransaction trans = db.fbConnection.BeginTransaction();
            db.fbCommand.Transaction = trans;
            try
            {
                if (bEdit)
                {
                    // Single quotes in sName are doubled so the literal in the WHERE clause stays
                    // well formed.
                    db.UpdateTable("BINDERS", new string[2]
                    {
            "USERNAME",
            "ICONFILE"
                    }, new string[2] { sUserName, sIconName }, "NAME='" + (sName ?? "").Replace("'", "''") + "'");
                    OperationHistory.AddToHistoryTable(sName, "EDITBINDER", db.GetTime().ToString());
                    trans.Commit();
                }
                else
                {
                    string sMaxId = "";
                    // The full select serves only as a row count. An empty table, or a MAX query
                    // returning nothing, uses "1" as the base.
                    if (db.SelectRowsInTransaction("*", "BINDERS", trans) > 0)
                        sMaxId = db.SelectRowsInTransaction("MAX(ID)", "BINDERS", trans) <= 0 ? "1" : db.dtTable.Rows[0].ItemArray[0].ToString();
                    else
                        sMaxId = "1";
                    // New ID is MAX(ID)+1; e.g. MAX(ID)=7 gives ID 8 and name BINDERS_ITEM8. An
                    // empty table gives 2.
                    int iNewId = Convert.ToInt32(sMaxId) + 1;
                    string sNewId = iNewId.ToString();
                    sName = "BINDERS_ITEM" + sNewId;
                    // Quotes are doubled only for the two UPDATE literals; InsertRow receives the
                    // raw shelf ID.
                    string shelfId = (vlBinderSelected.sShelfID ?? "").Replace("'", "''");
                    // "> position-1" means ">= position"; with iBinderPosition=3, items at 3,4,5
                    // on the same shelf become 4,5,6, freeing slot 3. The separator table is
                    // shifted identically so both share one ordering.
                    db.ExecQuery("UPDATE BINDERS SET POSITION_S = POSITION_S + 1 WHERE POSITION_S > " + (iBinderPosition - 1) + " AND SHELF_ID = '" + shelfId + "'");
                    db.ExecQuery("UPDATE PRZEKLADKI SET POSITION_S = POSITION_S + 1 WHERE POSITION_S > " + (iBinderPosition - 1) + " AND SHELF_ID = '" + shelfId + "'");
                    db.InsertRow("BINDERS", new string[7]
                    {
            "ID",
            "NAME",
            "ICONFILE",
            "USERNAME",
            "SHELF_ID",
            "POSITION_S",
            "ELEM_TYPE"
                    }, new string[7]
                    {
            sNewId,
            sName,
            sIconName,
            sUserName,
            vlBinderSelected.sShelfID,
            iBinderPosition.ToString(),
            "B"
                    });
                    OperationHistory.AddToHistoryTable("BINDERS_ITEM" + sNewId, "ADDBINDER", db.GetTime().ToString());
                    // The transaction is passed on, so the default field rows commit or roll back
                    // together with the binder row.
                    InsertToTypeField(sName, trans);
                    trans.Commit();
                }
            }
            catch
            {
                // Undoes the position shifts, the insert or update, and any field rows written
                // under this transaction.
                trans.Rollback();
            }
            finally
            {
                // Runs after commit or rollback, so the connection is released on both paths.
                db.Dispose();
                db = null;
            }
        }

        /// <summary>
        /// Writes six default column definitions for an element: ID, DATEIN, DATEADD, BINDER,
        /// CONTRAHENTID and DESCRIPTION, with WAR values 1, 2, 3, 5, 6 and 7. For a remote database
        /// it also writes the same six per user login. With three logins that is 6 pattern rows
        /// plus 18 TYPE_FIELD rows.
        /// </summary>
        public static void InsertToTypeField(string sElement, FbTransaction fbTransaction)
        {
            // The object initializer sets the caller's transaction on this instance's command, so
            // its inserts join that transaction.
            DataBase dataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document)
            {
                fbCommand = { Transaction = fbTransaction }
            };
            string table = "";
            // Local writes straight to TYPE_FIELD; Remote writes to TYPE_FIELD_PATTERN and then to
            // TYPE_FIELD for each user below.
            switch (DB.sDatabaseLocalization)
            {
                case "Local":
                    table = "TYPE_FIELD";
                    break;
                case "Remote":
                    table = "TYPE_FIELD_PATTERN";
                    break;
            }
            // USERNAME holds the translated caption for each field; FIELDTYPE is s, d or c per
            // field.
            dataBase.InsertRow(table, new string[9]
            {
        "FIELDTYPE",
        "NAME",
        "FIELD",
        "VIS",
        "WIDTH",
        "SPECIALOWNER",
        "DEFAULTFIELD",
        "WAR",
        "USERNAME"
            }, new string[9]
            {
        "s",
        sElement,
        "ID",
        "True",
        "100",
        "DEFAULT",
        "0",
        "1",
        DataLang.SelectLang("DefaultFields", "ID")
            });
            dataBase.InsertRow(table, new string[9]
            {
        "FIELDTYPE",
        "NAME",
        "FIELD",
        "VIS",
        "WIDTH",
        "SPECIALOWNER",
        "DEFAULTFIELD",
        "WAR",
        "USERNAME"
            }, new string[9]
            {
        "d",
        sElement,
        "DATEIN",
        "True",
        "100",
        "DEFAULT",
        "0",
        "2",
        DataLang.SelectLang("DefaultFields", "DATEIN")
            });
            dataBase.InsertRow(table, new string[9]
            {
        "FIELDTYPE",
        "NAME",
        "FIELD",
        "VIS",
        "WIDTH",
        "SPECIALOWNER",
        "DEFAULTFIELD",
        "WAR",
        "USERNAME"
            }, new string[9]
            {
        "d",
        sElement,
        "DATEADD",
        "True",
        "100",
        "DEFAULT",
        "0",
        "3",
        DataLang.SelectLang("DefaultFields", "DATEADD")
            });
            dataBase.InsertRow(table, new string[9]
            {
        "FIELDTYPE",
        "NAME",
        "FIELD",
        "VIS",
        "WIDTH",
        "SPECIALOWNER",
        "DEFAULTFIELD",
        "WAR",
        "USERNAME"
            }, new string[9]
            {
        "c",
        sElement,
        "BINDER",
        "True",
        "100",
        "DEFAULT",
        "0",
        "5",
        DataLang.SelectLang("DefaultFields", "BINDER")
            });
            dataBase.InsertRow(table, new string[9]
            {
        "FIELDTYPE",
        "NAME",
        "FIELD",
        "VIS",
        "WIDTH",
        "SPECIALOWNER",
        "DEFAULTFIELD",
        "WAR",
        "USERNAME"
            }, new string[9]
            {
        "c",
        sElement,
        "CONTRAHENTID",
        "True",
        "100",
        "DEFAULT",
        "0",
        "6",
        DataLang.SelectLang("DefaultFields", "CONTRAHENTID")
            });
            dataBase.InsertRow(table, new string[9]
            {
        "FIELDTYPE",
        "NAME",
        "FIELD",
        "VIS",
        "WIDTH",
        "SPECIALOWNER",
        "DEFAULTFIELD",
        "WAR",
        "USERNAME"
            }, new string[9]
            {
        "s",
        sElement,
        "DESCRIPTION",
        "True",
        "100",
        "DEFAULT",
        "0",
        "7",
        DataLang.SelectLang("DefaultFields", "DESCRIPTION")
            });
            // Only the remote setup keeps per-login copies, marked by the extra LOGIN column.
            if (DB.sDatabaseLocalization == "Remote")
            {
                // The path is server name, colon, then directory plus USERGROUP, so sDirectory
                // must end with a separator. This read uses its own connection, outside the
                // caller's transaction.
                DataBase db = new DataBase(DB.sServerName + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);
                db.SelectRows("LOGIN", "USERTABLE");
                // Each login row gets its own copy of all six definitions; an empty user table
                // adds none.
                foreach (DataRow dataRow in db.dtTable.Rows)
                {
                    dataBase.InsertRow("TYPE_FIELD", new string[10]
                    {
            "FIELDTYPE",
            "NAME",
            "FIELD",
            "VIS",
            "WIDTH",
            "SPECIALOWNER",
            "DEFAULTFIELD",
            "WAR",
            "USERNAME",
            "LOGIN"
                    }, new string[10]
                    {
            "s",
            sElement,
            "ID",
            "True",
            "100",
            "DEFAULT",
            "0",
            "1",
            DataLang.SelectLang("DefaultFields", "ID"),
            dataRow[0].ToString()
                    });
                    dataBase.InsertRow("TYPE_FIELD", new string[10]
                    {
            "FIELDTYPE",
            "NAME",
            "FIELD",
            "VIS",
            "WIDTH",
            "SPECIALOWNER",
            "DEFAULTFIELD",
            "WAR",
            "USERNAME",
            "LOGIN"
                    }, new string[10]
                    {
            "d",
            sElement,
            "DATEIN",
            "True",
            "100",
            "DEFAULT",
            "0",
            "2",
            DataLang.SelectLang("DefaultFields", "DATEIN"),
            dataRow[0].ToString()
                    });
                    dataBase.InsertRow("TYPE_FIELD", new string[10]
                    {
            "FIELDTYPE",
            "NAME",
            "FIELD",
            "VIS",
            "WIDTH",
            "SPECIALOWNER",
            "DEFAULTFIELD",
            "WAR",
            "USERNAME",
            "LOGIN"
                    }, new string[10]
                    {
            "d",
            sElement,
            "DATEADD",
            "True",
            "100",
            "DEFAULT",
            "0",
            "3",
            DataLang.SelectLang("DefaultFields", "DATEADD"),
            dataRow[0].ToString()
                    });
                    dataBase.InsertRow("TYPE_FIELD", new string[10]
                    {
            "FIELDTYPE",
            "NAME",
            "FIELD",
            "VIS",
            "WIDTH",
            "SPECIALOWNER",
            "DEFAULTFIELD",
            "WAR",
            "USERNAME",
            "LOGIN"
                    }, new string[10]
                    {
            "c",
            sElement,
            "BINDER",
            "True",
            "100",
            "DEFAULT",
            "0",
            "5",
            DataLang.SelectLang("DefaultFields", "BINDER"),
            dataRow[0].ToString()
                    });
                    dataBase.InsertRow("TYPE_FIELD", new string[10]
                    {
            "FIELDTYPE",
            "NAME",
            "FIELD",
            "VIS",
            "WIDTH",
            "SPECIALOWNER",
            "DEFAULTFIELD",
            "WAR",
            "USERNAME",
            "LOGIN"
                    }, new string[10]
                    {
            "c",
            sElement,
            "CONTRAHENTID",
            "True",
            "100",
            "DEFAULT",
            "0",
            "6",
            DataLang.SelectLang("DefaultFields", "CONTRAHENTID"),
            dataRow[0].ToString()
                    });
                    dataBase.InsertRow("TYPE_FIELD", new string[10]
                    {
            "FIELDTYPE",
            "NAME",
            "FIELD",
            "VIS",
            "WIDTH",
            "SPECIALOWNER",
            "DEFAULTFIELD",
            "WAR",
            "USERNAME",
            "LOGIN"
                    }, new string[10]
                    {
            "s",
            sElement,
            "DESCRIPTION",
            "True",
            "100",
            "DEFAULT",
            "0",
            "7",
            DataLang.SelectLang("DefaultFields", "DESCRIPTION"),
            dataRow[0].ToString()
                    });
                }
                // Releases the user-group connection once all per-login rows are written.
                db.Dispose();
                db = null;
            }
            // Disposed without committing; the caller owns the transaction and commits it.
            dataBase.Dispose();
            dataBase = null;
        }

        /// <summary>
        /// The button already carries DialogResult.Cancel; setting it again and closing gives the
        /// same result when the handler runs directly.
        /// </summary>
        private void bwsCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Tags are set here because the images come from Resources at run time. These tags are
        /// what SaveBinder stores as ICONFILE and what the edit lookup compares against.
        /// </summary>
        private void IconSelect_Load(object sender, EventArgs e)
        {
            label2.BackgroundImage.Tag = "segBla";
            label1.BackgroundImage.Tag = "segNav";
            label3.BackgroundImage.Tag = "segGray";
            label4.BackgroundImage.Tag = "segGre";
            label5.BackgroundImage.Tag = "segBlu";
            label6.BackgroundImage.Tag = "segVio";
            label7.BackgroundImage.Tag = "segPin";
            label8.BackgroundImage.Tag = "segRed";
            label9.BackgroundImage.Tag = "segOra";
            label10.BackgroundImage.Tag = "segYel";
            label11.BackgroundImage.Tag = "segWhi";
            label12.BackgroundImage.Tag = "segLgr";
            LoadLang();
            // Shows the preset name; an unset sUserName leaves the box empty.
            tbName.Text = sUserName;
            if (bEdit)
            {
                string sIconTag = "";
                // A name containing Glow has its first seven characters replaced by seg, e.g.
                // segGlowRed becomes segRed, so it matches a panel tag.
                sIconTag = !sIconName.Contains("Glow") ? sIconName : "seg" + sIconName.Substring(7);
                // The first panel whose tag matches is selected; if none matches, nothing is
                // selected and saving uses segRed.
                for (int index = 0; index < flpBinderIcon.Controls.Count; ++index)
                {
                    if ((flpBinderIcon.Controls[index] as Panel).BackgroundImage.Tag.ToString() == sIconTag)
                    {
                        SelectBinder((Panel)flpBinderIcon.Controls[index]);
                        break;
                    }
                }
            }
            // Reset on every Load, so files picked in an earlier showing are not carried over.
            filNewIcons = new List<FileInfo>();
            if (bNoNameBox)
            {
                lName.Visible = false;
                tbName.Visible = false;
            }
            // The colors are reapplied after layout so the form and icon area keep their fixed
            // scheme.
            BackColor = Color.FromArgb(235, 234, 234);
            panelIcon.BackColor = Color.White;
        }

        /// <summary>
        /// Lets the user pick a file, copies it into ICONS_PATH unless a file with that name is
        /// already there, and records the destination in filNewIcons.
        /// </summary>
        private void bwsBrowse_Click(object sender, EventArgs e)
        {
            FileDialog fileDialog = new OpenFileDialog();
            fileDialog.InitialDirectory = ICONS_PATH;
            if (fileDialog.ShowDialog() != DialogResult.OK)
                return;
            FileInfo fileInfo1 = new FileInfo(fileDialog.FileName);
            // Only the file name is kept, so a pick from another folder lands directly in
            // ICONS_PATH.
            FileInfo fileInfo2 = new FileInfo(ICONS_PATH + fileInfo1.Name);
            if (!fileInfo2.Exists)
                fileInfo1.CopyTo(ICONS_PATH + fileInfo2.Name, true);
            // Added even when the file already existed, so picking the same file twice lists it
            // twice.
            filNewIcons.Add(fileInfo2);
            fileDialog.Dispose();
            fileDialog = null;
        }

        private void lvIconSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by all twelve segment panels; sender is the clicked panel.
        /// </summary>
        private void label11_Click(object sender, EventArgs e)
        {
            Panel panelSeg = sender as Panel;
            SelectBinder(panelSeg);
        }
        /// <summary>
        /// Clicking the current selection does nothing. A new panel grows from 46x138 to 50x145 and
        /// its top margin drops from 10 to 5, so it spans 5 to 150 instead of 10 to 148. The
        /// previous panel gets the designer size and margin back.
        /// </summary>
        private void SelectBinder(Panel panelSeg)
        {
            if (panelSeg == this.panelSegSelected)
                return;
            if (this.panelSegSelected == null)
            {
                panelSeg.Size = new Size(50, 145);
                panelSeg.Margin = new Padding(4, 5, 4, 0);
                this.panelSegSelected = panelSeg;
            }
            else
            {
                panelSeg.Size = new Size(50, 145);
                panelSeg.Margin = new Padding(4, 5, 4, 0);
                this.panelSegSelected.Size = new Size(46, 138);
                this.panelSegSelected.Margin = new Padding(4, 10, 4, 0);
                this.panelSegSelected = panelSeg;
            }
        }
    }
}
