/*
 * Shows a dialog for picking one contact from the CONTRAHENTS table, with add, edit and delete
 * passed to the Contacts object given to the constructor. The constructor reads a font from the
 * config store and mirrors the layout for right-to-left mode. On load the form reads the language
 * setting, sets localized captions and fills the grid through SearchContact. Typing in the name
 * box starts the timer, and its first tick runs SearchContact again. Save, Enter or a double-click
 * puts the chosen row's hidden ID into sID and closes with DialogResult.OK, so a caller reads sID
 * only after that result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Microsoft.Win32;

namespace renlevik
{
	public partial class FindContact : Form, IDisposable
	{
		/// <summary>
		/// The form's own database handle: GetFont opens it on the config store, and LoadGrid
		/// disposes that one and reopens it on the document store; Dispose releases whichever is
		/// open.
		/// </summary>
		public DataBase dbDataBase = null;
		/// <summary>
		/// Selected contact ID as text; it stays "" until a row is chosen, and the caller reads it
		/// after the dialog closes.
		/// </summary>
		public string sID = "";
        public DataTable dtTable = new DataTable();
        private string sLang = "";

        private System.Drawing.Font formFont = null;

        Contacts contacts = null;

        /// <summary>
        /// GetFont runs before InitializeComponent, so it must not touch any control.
        /// </summary>
        public FindContact(Contacts contacts)
        {
            //
            // Required for Windows Form Designer support
            //
            formFont = GetFont();
            InitializeComponent();

            // In right-to-left mode the fixed designer positions are replaced by mirrored ones,
            // and the button row is reversed so Add takes the rightmost slot (534) and Cancel the
            // leftmost (1).
            if (Program.rightLeft == RightToLeft.Yes)
            {
                this.RightToLeftLayout = true;
                this.dgvContrahents.RightToLeft = RightToLeft.Yes;
                lblContactName.Location = new Point(576, 47);
                tbName.Location = new Point(404, 42);
                lblContactTitleBar.Location = new Point(321, 4);
                bwsAddContact.Location = new Point(534, 1);
                bwsEditContact.Location = new Point(403, 1);
                bwsDeleteContact.Location = new Point(273, 1);
                bwsOK.Location = new Point(131, 1);
                bwsCancel.Location = new Point(1, 1);
            }
            this.contacts = contacts;
        }

        /// <summary>
        /// Releases the designer components and the shared database handle only when disposing is
        /// true; the finalizer path goes straight to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing && dbDataBase != null)
            {
                dbDataBase.Dispose();
                dbDataBase = null;
            }
            base.Dispose(disposing);
        }

        public new void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        ~FindContact()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Rebuilds the grid from scratch; calling SearchContact at the end fills it with rows
        /// matching whatever is already in tbName.
        /// </summary>
        private void LoadGrid()
        {
            dgvContrahents.Rows.Clear();
            if (dbDataBase != null)
            {
                dbDataBase.Dispose();
            }
            dbDataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            string[] DGVColName = { "ID", "NAME", "SURNAME", "COMPANY", "ADDRESS", "POSTALCODE", "CITY", "EMAIL", "TEL1", "TEL2" };
            DataGridViewCellStyle newCellStyle = new DataGridViewCellStyle();
            newCellStyle.ForeColor = Color.White;

            for (int i = 0; i < DGVColName.Length; i++)
            {
                // Header captions are set by column index, so this array must keep the same order
                // as the grid's designer columns.
                dgvContrahents.Columns[i].HeaderText = DataLang.SelectLang("ContactFields", DGVColName[i]);
            }
            SearchContact();
        }

        private void FindContact_Load(object sender, EventArgs e)
        {
            // A separate config connection, opened and disposed within this handler, so the shared
            // dbDataBase handle is left untouched.
            DataBase dbData = new DataBase(Program.AppDir + @"\config", DataBase.DataBaseType.config);
            dbData.SelectRows("LANGUAGE", "PARAMS");
            // Takes the first column of the first PARAMS row; with no row in PARAMS, Rows[0]
            // throws.
            sLang = dbData.dtTable.Rows[0].ItemArray[0].ToString();

            LoadGrid();

            // Edit and Delete are enabled only when the first search returned at least one
            // contact.
            if (dgvContrahents.Rows.Count > 0)
            {
                bwsEditContact.Enabled = true;
                bwsDeleteContact.Enabled = true;
            }
            else
            {
                bwsEditContact.Enabled = false;
                bwsDeleteContact.Enabled = false;
            }

            LoadLang();
            LoadFonts();
            dbData.Dispose();
            dbData = null;

            this.dgvContrahents.EnableHeadersVisualStyles = false;
        }

        /// <summary>
        /// Builds the font from the first PARAMS row, whose columns are name, size and style in
        /// that order, as the query lists them.
        /// </summary>
        Font GetFont()
        {
            if (dbDataBase != null)
            {
                dbDataBase.Dispose();
            }

            dbDataBase = new DataBase(Program.AppDir + @"\config", DataBase.DataBaseType.config);
            dbDataBase.SelectRows("FONTNAME, FONTSIZE, FONTSTYLE", "PARAMS");
            FontStyle fSt = FontStyle.Regular;
            // Style is matched by substring, so a stored text such as "Bold, Italic" gives Bold |
            // Italic; Regular is zero, so OR-ing it changes nothing.
            if (dbDataBase.dtTable.Rows[0].ItemArray[2].ToString().Contains("Regular"))
                fSt |= FontStyle.Regular;
            if (dbDataBase.dtTable.Rows[0].ItemArray[2].ToString().Contains("Bold"))
                fSt |= FontStyle.Bold;
            if (dbDataBase.dtTable.Rows[0].ItemArray[2].ToString().Contains("Italic"))
                fSt |= FontStyle.Italic;
            if (dbDataBase.dtTable.Rows[0].ItemArray[2].ToString().Contains("Strikeout"))
                fSt |= FontStyle.Strikeout;
            if (dbDataBase.dtTable.Rows[0].ItemArray[2].ToString().Contains("Underline"))
                fSt |= FontStyle.Underline;
            string fName = dbDataBase.dtTable.Rows[0].ItemArray[0].ToString();
            // Size goes through Convert.ToInt32, so a stored value such as "8.25" throws
            // FormatException rather than rounding.
            int fSize = Convert.ToInt32(dbDataBase.dtTable.Rows[0].ItemArray[1].ToString());
            System.Drawing.Font fnt1;
            fnt1 = new System.Drawing.Font(fName, fSize, fSt);
            return fnt1;
        }

        private void LoadLang()
        {
            // Captions come from DataLang by section and key; each button caption gets two leading
            // spaces to keep a gap after its image.
            this.Text = DataLang.SelectLang("FindContact", "FindContact");
            this.lblContactTitleBar.Text = DataLang.SelectLang("FindContact", "FindContact");
            this.bwsAddContact.Text = "  " + DataLang.SelectLang("FindContact", "bwsAddContact");
            this.bwsDeleteContact.Text = "  " + DataLang.SelectLang("FindContact", "bwsDeleteContact");
            this.bwsEditContact.Text = "  " + DataLang.SelectLang("FindContact", "bwsEditContact");
            this.bwsCancel.Text = "  " + DataLang.SelectLang("FindContact", "bwsCancel");
            this.bwsOK.Text = "  " + DataLang.SelectLang("FindContact", "bwsOK");
            lblContactName.Text = DataLang.SelectLang("FindDocument", "lblFind");
        }

        private void LoadFonts()
        {
        }

        /// <summary>
        /// Bound to the Save button, which is also the AcceptButton. The dialog closes with OK even
        /// when no row is selected, and sID then keeps its earlier value.
        /// </summary>
        private void bwsInsertContact_Click(object sender, EventArgs e)
        {
            if (dgvContrahents.SelectedRows.Count == 1)
                this.sID = dgvContrahents.SelectedRows[0].Cells[0].Value.ToString();
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void bwsCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void bwsAddContact_Click(object sender, EventArgs e)
        {
            // AddCon returns the new contact's ID, or "" when nothing was added.
            string newContact = contacts.AddCon();
            if (newContact != "")
            {
                bwsEditContact.Enabled = true;
                bwsDeleteContact.Enabled = true;

                DataBase dbConValues = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                // Reads back only the new contact. Its columns come in the grid's column order, so
                // the values can be added positionally.
                dbConValues.SelectRows("ID, NAME, SURNAME, COMPANY, ADDRESS, POSTALCODE, CITY, EMAIL, TEL1, TEL2", "CONTRAHENTS", "ID = '" + newContact + "'");
                int colCount = dbConValues.dtTable.Columns.Count;
                string[] newRow = new string[colCount];
                for (int i = 0; i < colCount; i++)
                {
                    newRow[i] = dbConValues.dtTable.Rows[0].ItemArray[i].ToString();
                }
                // The new row is appended and selected even if it would not match the current
                // search text.
                dgvContrahents.Rows.Add(newRow);
                dgvContrahents.Rows[dgvContrahents.Rows.Count - 1].Selected = true;
                dgvContrahents.Focus();
                dbConValues.Dispose();
                dbConValues = null;
            } 
        }

        private void bwsEditContact_Click(object sender, EventArgs e)
        {
            // CurrentCellAddress.Y is -1 when the grid has no current cell.
            if (dgvContrahents.CurrentCellAddress.Y < 0)
                return;
            string dgvID = dgvContrahents.Rows[dgvContrahents.CurrentCellAddress.Y].Cells[0].Value.ToString();
            if (contacts.EditContact(dgvID))
            {
                // The edited ID comes from the current cell's row, but the refresh writes into the
                // selected row; with full-row single selection both normally point to the same
                // row.
                int dgvSelRow = dgvContrahents.SelectedRows[0].Index;
                int selectID = Convert.ToInt32(dgvContrahents.SelectedRows[0].Cells[0].Value);

                DataBase dbConValues = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                dbConValues.SelectRows("ID, NAME, SURNAME, COMPANY, ADDRESS, POSTALCODE, CITY, EMAIL, TEL1, TEL2", "CONTRAHENTS", "ID = '" + selectID + "'");
                int colCount = dbConValues.dtTable.Columns.Count;
                for (int i = 0; i < colCount; i++)
                {
                    // A cell is copied only where the grid column name equals the query column
                    // name, so a column-order mismatch leaves that cell unchanged instead of
                    // writing into the wrong field.
                    if (dgvContrahents.Columns[i].Name == dbConValues.dtTable.Columns[i].ColumnName)
                    {
                        dgvContrahents.Rows[dgvSelRow].Cells[i].Value = dbConValues.dtTable.Rows[0].ItemArray[i].ToString();
                    }
                }
                dbConValues.Dispose();
                dbConValues = null;
            }
        }

        private void bwsDeleteContact_Click(object sender, EventArgs e)
        {
            if (dgvContrahents.SelectedRows.Count < 1)
                return;
            // DelContact takes the numeric ID, so a non-numeric ID cell makes int.Parse throw.
            string dgvID = dgvContrahents.Rows[dgvContrahents.CurrentCellAddress.Y].Cells[0].Value.ToString();
            int dgvSelRow = dgvContrahents.SelectedRows[0].Index;
            bool Confirm = contacts.DelContact(int.Parse(dgvID));
            // The grid row is removed only when DelContact reports the deletion went through.
            if (Confirm)
            {
                dgvContrahents.Rows.RemoveAt(dgvSelRow);
            }
            // Button state is checked again so Edit and Delete turn off once the last row is gone.
            if (dgvContrahents.Rows.Count > 0)
            {
                bwsEditContact.Enabled = true;
                bwsDeleteContact.Enabled = true;
            }
            else
            {
                bwsEditContact.Enabled = false;
                bwsDeleteContact.Enabled = false;
            }
        }

        /// <summary>
        /// Double-click confirms the same way as Save, but does nothing when no row is selected.
        /// </summary>
        private void dgvContrahents_DoubleClick(object sender, EventArgs e)
        {
            if (dgvContrahents.SelectedRows.Count < 1)
                return;
            sID = dgvContrahents.Rows[dgvContrahents.CurrentCellAddress.Y].Cells[0].Value.ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Paints every cell itself. Unselected header cells (RowIndex -1) get a dark vertical
        /// gradient. Even data rows get a white to light-blue gradient and odd rows plain white, so
        /// rows 0 and 2 are shaded and row 1 is not. Selected cells get a dark gradient with white
        /// text.
        /// </summary>
        private void dgvContrahents_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            Brush gridBrush;
            if ((e.State & DataGridViewElementStates.Selected) !=
                DataGridViewElementStates.Selected)
            {
                if (e.RowIndex == -1)
                {
                    gridBrush = new LinearGradientBrush(
                        e.CellBounds,
                        Color.FromArgb(80, 98, 134),
                        Color.FromArgb(25, 37, 59),
                        LinearGradientMode.Vertical);

                }
                else if (e.RowIndex % 2 == 0)
                {
                    gridBrush = new LinearGradientBrush(
                        e.CellBounds,
                        Color.FromArgb(255, 255, 255),
                        Color.FromArgb(205, 224, 241),
                        LinearGradientMode.Vertical);
                }
                else
                {
                    gridBrush = Brushes.White;
                }
            }
            else
            {
                gridBrush = new LinearGradientBrush(
                        e.CellBounds,
                        Color.FromArgb(80, 98, 134),
                        Color.FromArgb(75, 87, 109),
                        LinearGradientMode.Vertical);
                e.CellStyle.SelectionForeColor = Color.White;
            }


            // Paint the background of the cell
            e.Graphics.FillRectangle(gridBrush, e.CellBounds);

            // Paint the contents of the cell
            e.Paint(e.CellBounds, DataGridViewPaintParts.Border |
                DataGridViewPaintParts.ContentForeground);

            // This isn't going to paint the background,
            // because that's what we just did, so tell the control
            // not to bother.
            e.Handled = true;
        }

        private void dgvContrahents_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Runs the search once and turns itself off, so keystrokes that arrive before a tick lead
        /// to a single query; Interval is left at the Timer default.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            SearchContact();
            timer.Enabled = false;
        }

        private void tbName_TextChanged(object sender, EventArgs e)
        {
            timer.Enabled = true;
        }

        /// <summary>
        /// Filters contacts by the text in tbName, matching any of several columns.
        /// </summary>
        private void SearchContact()
        {
            this.dgvContrahents.Rows.Clear();

            // Single quotes are doubled so the typed text stays inside the SQL string literals
            // built below.
            string sFind = tbName.Text.Replace("'", "''");
            DataBase dbData = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // Name, surname, company, address, city and email are compared in lower case as
            // substrings; postal code and tax ID must start with the text; phone, mobile and fax
            // are raw substrings. For example, "ab" matches NAME "Abbott" through LOWER and
            // POSTALCODE only if it starts with "ab". Empty text gives '%%' or '%' patterns, which
            // match every row with at least one of these fields non-null.
            dbData.ExecIntQuery("SELECT ID, NAME, SURNAME, COMPANY, " +
                                      "ADDRESS, POSTALCODE, CITY, EMAIL, " +
                                      "TEL1, TEL2, MOBILE, FAX, TAXID " +
                                "FROM CONTRAHENTS " +
                                "WHERE (LOWER(NAME) LIKE '%" + sFind.ToLower() + "%' " +
                                "OR LOWER(SURNAME) LIKE '%" + sFind.ToLower() + "%' " +
                                "OR LOWER(COMPANY) LIKE '%" + sFind.ToLower() + "%' " +
                                "OR LOWER(ADDRESS) LIKE '%" + sFind.ToLower() + "%' " +
                                "OR POSTALCODE LIKE '" + sFind + "%' " +
                                "OR LOWER(CITY) LIKE '%" + sFind.ToLower() + "%' " +
                                "OR LOWER(EMAIL) LIKE '%" + sFind.ToLower() + "%' " +
                                "OR TEL1 LIKE '%" + sFind + "%' " +
                                "OR TEL2 LIKE '%" + sFind + "%' " +
                                "OR MOBILE LIKE '%" + sFind + "%' " +
                                "OR TAXID LIKE '" + sFind + "%' " +
                                "OR FAX LIKE '%" + sFind + "%')");
            // The grid has ten columns: MOBILE, FAX and TAXID only serve the match.
            foreach (DataRow dr1 in dbData.dtTable.Rows)
            {
                this.dgvContrahents.Rows.Add(dr1[0].ToString(),
                                             dr1[1].ToString(),
                                             dr1[2].ToString(),
                                             dr1[3].ToString(),
                                             dr1[4].ToString(),
                                             dr1[5].ToString(),
                                             dr1[6].ToString(),
                                             dr1[7].ToString(),
                                             dr1[8].ToString(),
                                             dr1[9].ToString());
            }
            dbData.Dispose();
            dbData = null;
        }

        private void bwsBrowse_Click(object sender, EventArgs e)
        {
        }

        private void dgvContrahents_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter closes the dialog the same way as Save: sID is set only for a single selected
            // row, and the result is OK either way.
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvContrahents.SelectedRows.Count == 1)
                    this.sID = dgvContrahents.SelectedRows[0].Cells[0].Value.ToString();
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
