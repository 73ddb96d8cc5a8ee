/*
 * Lets the user search binders by name, optionally limited to one shelf, and returns the chosen
 * binder's NAME and its shelf's NAME in sBinderName and sShelfName with DialogResult.OK. The
 * Shelfs constructor fills the combo box and dctShelf, which maps each shelf's display name to its
 * NAME. That map both filters the query and turns SHELF_ID values back into display names.
 * SearchBinder refills the grid when the shelf choice changes, when the search icon button is
 * pressed, and when the timer fires after typing. While the dialog stays open, entering a clicked
 * row or row 0 asks shelfs to locate that binder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Personal_Archive;
using System.Data.OleDb;

namespace renlevik
{
    public partial class FindBinder : Form
    {
        #region Properties

        /// <summary>
        /// sUserName is copied into the search box on Load, so it seeds the first search.
        /// </summary>
        public String ICONS_PATH, sUserName, sName, sIconName;
        public int iImageIndex;
        public List<FileInfo> filNewIcons;
        public Boolean bNoNameBox;
        /// <summary>
        /// Maps a shelf display name (SHELF_TABLE.USERNAME) to that shelf's NAME; the localized ALL
        /// entry maps to "*". Keys must be unique, because Dictionary.Add throws on a repeated
        /// display name.
        /// </summary>
        private Dictionary<string, string> dctShelf;
        /// <summary>
        /// sShelfId is the NAME used as the shelf filter: "" before any choice and "*" for ALL both
        /// mean no filter. sBinderClick holds the hidden binder NAME of the row last pressed with
        /// the mouse.
        /// </summary>
        private string sShelfId = "", sBinderClick = "";
        /// <summary>
        /// These are the results the caller reads after OK: the binder NAME from hidden grid column
        /// 0, and the shelf NAME looked up in dctShelf rather than the shelf's display name.
        /// </summary>
        public string sBinderName = "";
        public string sShelfName = "";
        private System.Drawing.Font fontForm;
        private Shelfs shelfs;

        #endregion

        #region Constructor/Destructor

        public FindBinder(String sFilePath)
        {
            fontForm = GetFont();
            this.InitializeComponent();

            // Mirrors the layout for right-to-left languages: labels move to the right edge,
            // inputs sit to their left, and Cancel and Find swap places so that Cancel is at x 0.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                RightToLeftLayout = true;
                lblShelfName.Location = new System.Drawing.Point(381, 39);
                cbxShelfName.Location = new System.Drawing.Point(189, 39);
                lblBinderName.Location = new System.Drawing.Point(381, 96);
                tbName.Location = new System.Drawing.Point(189, 91);

                lblSearchBinder.Location = new System.Drawing.Point(321, 4);

                bwsCancel.Location = new System.Drawing.Point(0, 0);
                bwsSearch.Location = new System.Drawing.Point(152, 0);

                // The designer fixes the grid to RightToLeft.No, so it has to be switched here
                // explicitly.
                dgvSearchBinder.RightToLeft = RightToLeft.Yes;
            }
        }

        public FindBinder(VerticalLabel vlBinder, int iBinderPosition)
        {
            fontForm = GetFont();
            this.InitializeComponent();

            if (Program.rightLeft == RightToLeft.Yes)
            {
                RightToLeftLayout = true;
                lblShelfName.Location = new System.Drawing.Point(376, 39);
                cbxShelfName.Location = new System.Drawing.Point(189, 39);
                lblBinderName.Location = new System.Drawing.Point(376, 96);
                tbName.Location = new System.Drawing.Point(189, 91);

                lblSearchBinder.Location = new System.Drawing.Point(321, 4);

                bwsCancel.Location = new System.Drawing.Point(0, 0);
                bwsSearch.Location = new System.Drawing.Point(152, 0);

                dgvSearchBinder.RightToLeft = RightToLeft.Yes;
            }

            lblSearchBinder.BackColor = Color.FromArgb(46,61,92);
        }

        /// <summary>
        /// Only this constructor creates dctShelf and stores shelfs, and SearchBinder, both accept
        /// paths and RowEnter all use them.
        /// </summary>
        public FindBinder(Shelfs shelfs)
        {
            this.shelfs = shelfs;

            dctShelf = new Dictionary<string, string>();
            this.InitializeComponent();
            if (Program.rightLeft == RightToLeft.Yes)
            {
                RightToLeftLayout = true;
                lblShelfName.Location = new System.Drawing.Point(376, 39);
                cbxShelfName.Location = new System.Drawing.Point(189, 39);
                lblBinderName.Location = new System.Drawing.Point(376, 96);
                tbName.Location = new System.Drawing.Point(189, 91);

                lblSearchBinder.Location = new System.Drawing.Point(321, 4);

                bwsCancel.Location = new System.Drawing.Point(0, 0);
                bwsSearch.Location = new System.Drawing.Point(152, 0);

                dgvSearchBinder.RightToLeft = RightToLeft.Yes;
            }

            // Must come after InitializeComponent, which creates cbxShelfName and wires its
            // SelectedIndexChanged handler.
            LoadShelfName();

            this.BackColor = Color.FromArgb(235, 234, 234);
            panel.BackColor = Color.FromArgb(235, 234, 234);

            // Column 0 holds the binder NAME, used only as the key for results and for
            // shelfs.FindBinder, so it is hidden and shrunk to its minimum width.
            dgvSearchBinder.Columns[0].Visible = false;
            dgvSearchBinder.Columns[0].Width = dgvSearchBinder.Columns[0].MinimumWidth;

        }
        #endregion

        #region Controls Methods

        /// <summary>
        /// Builds a font from the first PARAMS row of the config database: column 0 is the name,
        /// column 1 the size, and column 2 a style text whose words are OR-ed together as flags.
        /// For example, "Bold, Italic" with size "10" gives a 10 pt bold italic font, and a style
        /// text with no known word stays Regular. The size must parse as an Int32, so "9.5" makes
        /// Convert.ToInt32 throw, and an empty PARAMS table fails at Rows[0].
        /// </summary>
        private System.Drawing.Font GetFont()
        {
            DataBase db = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
            db.SelectRows("FONTNAME,FONTSIZE,FONTSTYLE", "PARAMS");

            System.Drawing.FontStyle fnStyle = System.Drawing.FontStyle.Regular;
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Regular"))
                fnStyle = System.Drawing.FontStyle.Regular;
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Bold"))
                fnStyle |= System.Drawing.FontStyle.Bold;
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Italic"))
                fnStyle |= System.Drawing.FontStyle.Italic;
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Strikeout"))
                fnStyle |= System.Drawing.FontStyle.Strikeout;
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Underline"))
                fnStyle |= System.Drawing.FontStyle.Underline;

            String sName = db.dtTable.Rows[0].ItemArray[0].ToString();
            Int32 iSize = Convert.ToInt32(db.dtTable.Rows[0].ItemArray[1].ToString());
            db.Dispose();
            db = null;
            return new System.Drawing.Font(sName, iSize,fnStyle);
        }

        /// <summary>
        /// Replaces the designer's Polish texts with strings from DataLang; column 0 keeps its
        /// designer header because it is hidden.
        /// </summary>
        private void LoadLang()
        {
            this.bwsSearch.Text = "  " + DataLang.SelectLang("Find","Find");
            this.bwsCancel.Text = "  " + DataLang.SelectLang("IconSelect","CANCEL_BUTTON");

            this.Text = DataLang.SelectLang("FindBinder", "FindBinder");
            this.lblSearchBinder.Text = DataLang.SelectLang("FindBinder", "FindBinder");
            this.lblShelfName.Text = DataLang.SelectLang("Shelf", "Shelf");
            this.lblBinderName.Text = DataLang.SelectLang("Binder", "Binder");

            this.dgvSearchBinder.Columns[1].HeaderText = DataLang.SelectLang("Binder", "Binder");
            this.dgvSearchBinder.Columns[2].HeaderText = DataLang.SelectLang("Shelf", "Shelf");
        }

        private void LoadShelfName()
        {
            string sFileName = DBName.sDBPath;
            DataBase db = new DataBase(sFileName, DataBase.DataBaseType.Document);
            // Shelves come back ordered by POSITION_S, so the combo box lists them in shelf order
            // after ALL.
            db.ExecIntQuery("SELECT USERNAME, NAME, POSITION_S FROM SHELF_TABLE ORDER BY POSITION_S");

            cbxShelfName.Items.Add(DataLang.SelectLang("ALL", "ALL"));
            // Setting the index raises SelectedIndexChanged, but the ALL key only enters dctShelf
            // on the next line. The handler's ContainsKey check therefore fails and no search runs
            // from the constructor; the first search comes from the Load handler.
            cbxShelfName.SelectedIndex = 0;

            dctShelf.Add(DataLang.SelectLang("ALL", "ALL"), "*");

            foreach (DataRow row in db.dtTable.Rows)
            {
                cbxShelfName.Items.Add(row[0].ToString());
                dctShelf.Add(row[0].ToString(), row[1].ToString());
            }

            db.Dispose();
            db = null;
        }

        /// <summary>
        /// Accepts the selected row; with no selection the click does nothing and the dialog stays
        /// open. The shelf cell holds a display name, so dctShelf turns it back into the shelf
        /// NAME, which requires that name to be a key in dctShelf.
        /// </summary>
        private void bwsAccept_Click(object sender, EventArgs e)
        {
            if (dgvSearchBinder.SelectedRows.Count > 0)
            {
                sBinderName = dgvSearchBinder.SelectedRows[0].Cells[0].Value.ToString();
                sShelfName = dctShelf[dgvSearchBinder.SelectedRows[0].Cells[2].Value.ToString()];
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void bwsCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void IconSelect_Load(object sender, EventArgs e)
        {
            LoadLang();
            // Setting tbName.Text raises TextChanged when the text actually changes, which starts
            // the timer, so a second search follows the immediate one below.
            tbName.Text = sUserName;
            SearchBinder();

            this.BackColor = Color.FromArgb(235, 234, 234);
            panel.BackColor = Color.FromArgb(235, 234, 234);
            // Lets panel1's background image show behind the header text, overriding the colour
            // set in the VerticalLabel constructor.
            lblSearchBinder.BackColor = Color.Transparent;
        }

        private void LoadIcons(String sFileName)
        {
            ilFolderIcons.Images.Clear();
            ilFolderIcons.Images.Add(Personal_Archive.Properties.Resources.segRed);
            ilFolderIcons.Images.Add(Personal_Archive.Properties.Resources.segBla);
        }

        #endregion

        private void bwsBrowse_Click(object sender, EventArgs e)
        {
            SearchBinder();
        }

        private void SearchBinder()
        {
            dgvSearchBinder.Rows.Clear();
            // This local shadows the sShelfName field, so a search never changes the dialog's
            // result.
            string sShelfName = "";
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // Lowercased to match LOWER(USERNAME), with single quotes doubled for the SQL literal,
            // so "it's" becomes "it''s". An empty box gives LIKE '%%', which matches every
            // non-null USERNAME.
            string sSearchText = tbName.Text.ToLower().Replace("'", "''");
            if (sShelfId == "*" || sShelfId == "")
            {
                db.ExecIntQuery("SELECT USERNAME, NAME, SHELF_ID FROM BINDERS WHERE LOWER(USERNAME) LIKE '%" + sSearchText + "%'");
            }
            else
                db.ExecIntQuery("SELECT USERNAME, NAME, SHELF_ID FROM BINDERS WHERE LOWER(USERNAME) LIKE '%" + sSearchText + "%' AND SHELF_ID='" + sShelfId.Replace("'", "''") + "'");

            foreach (DataRow row in db.dtTable.Rows)
            {
                // Binders that UserData reports as not enabled are left out of the results.
                if (UserData.IsBinderEnabled(row[1].ToString()))
                {
                    sShelfName = "";
                    // Reverse lookup from SHELF_ID to display name by scanning every entry. The
                    // last match wins, and a binder whose SHELF_ID matches no shelf gets an empty
                    // shelf cell.
                    foreach (KeyValuePair<string, string> keyValuePair in dctShelf)
                    {
                        if (keyValuePair.Value == row[2].ToString())
                        {
                            sShelfName = keyValuePair.Key;
                        }
                    }

                    // The value order must match the grid columns: hidden NAME, USERNAME, shelf
                    // display name. Adding the first row can make it current, which raises
                    // RowEnter for row 0.
                    dgvSearchBinder.Rows.Add(row[1].ToString(), row[0].ToString(), sShelfName);
                }
            }

            db.Dispose();
            db = null;
        }

        private void lvIconSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void cbxShelfName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards against the selection event raised in LoadShelfName before the dictionary
            // holds the entry.
            if(dctShelf.ContainsKey(cbxShelfName.Text))
            {
                sShelfId = dctShelf[cbxShelfName.Text];
                SearchBinder();
            }
        }

        /// <summary>
        /// Debounces typing: each TextChanged enables the timer, and this tick runs one search and
        /// then stops the timer until the next change. Several quick keystrokes before a tick
        /// therefore cost a single query. The designer leaves Interval at its default of 100 ms.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            SearchBinder();
            timer.Enabled = false;
        }

        private void tbName_TextChanged(object sender, EventArgs e)
        {
            timer.Enabled = true;
        }

        /// <summary>
        /// Moves the shelf view to a binder while the dialog stays open. It does so only for a row
        /// entered by a mouse press, where CellMouseDown runs first and stores sBinderClick, or for
        /// row 0, which is entered when results load. Other rows reached by keyboard update
        /// sBinderName without calling shelfs.
        /// </summary>
        private void dgvSearchBinder_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A row is entered while Rows.Add still fills it (under Mono), before it has a value.
            if (e.RowIndex >= 0 && dgvSearchBinder.Rows[e.RowIndex].Cells[0].Value != null)
            {
                sBinderName = dgvSearchBinder.Rows[e.RowIndex].Cells[0].Value.ToString();
                if (sBinderName == sBinderClick)
                {
                    sShelfName = dctShelf[dgvSearchBinder.Rows[e.RowIndex].Cells[2].Value.ToString()];
                    shelfs.FindBinder(sShelfName, sBinderName);
                }
                else if (e.RowIndex == 0)
                {
                    sShelfName = dctShelf[dgvSearchBinder.Rows[e.RowIndex].Cells[2].Value.ToString()];
                    shelfs.FindBinder(sShelfName, sBinderName);
                }
            }
        }

        private void dgvSearchBinder_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header presses have RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
                sBinderClick = dgvSearchBinder.Rows[e.RowIndex].Cells[0].Value.ToString();
        }

        /// <summary>
        /// Gives the same result as the Find button: a double-click accepts the selected row and
        /// closes with OK.
        /// </summary>
        private void dgvSearchBinder_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvSearchBinder.SelectedRows.Count > 0)
            {
                sBinderName = dgvSearchBinder.SelectedRows[0].Cells[0].Value.ToString();
                sShelfName = dctShelf[dgvSearchBinder.SelectedRows[0].Cells[2].Value.ToString()];
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Draws cell backgrounds itself. Unselected headers (RowIndex -1) and selected cells get
        /// dark vertical gradients. Even data rows get a white-to-light-blue gradient and odd rows
        /// plain white, so rows 0 and 2 are shaded and row 1 is not. The grid then paints only
        /// content and border, and setting Handled keeps the default background from covering the
        /// fill.
        /// </summary>
        private void dgvSearchBinder_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            System.Drawing.Brush back;

            if ((e.State & DataGridViewElementStates.Selected) != DataGridViewElementStates.Selected)
            {
                if (e.RowIndex == -1)
                {
                    back = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds,Color.FromArgb(80,98,134), Color.FromArgb(25,37,59),
                        System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                }
                else
                {
                    if (e.RowIndex % 2 == 0)
                        back = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, Color.FromArgb(255, 255, 255), Color.FromArgb(205, 224, 241),
                                    System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                    else
                        back = Brushes.White;
                }
            }
            else
            {
                back = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, Color.FromArgb(80, 98, 134), Color.FromArgb(75, 87, 109),
                    System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                // Set before e.Paint so the selected cell's text is drawn in white on the dark
                // fill.
                e.CellStyle.SelectionForeColor = Color.White;
            }
            e.Graphics.FillRectangle(back, e.CellBounds);

            e.Paint(e.CellBounds, DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.Border);
            e.Handled = true;
        }
    }
}
