/*
 * Shows a modal dialog that searches the document database for folders by display name and returns
 * the internal name of the folder the user picks. On load it applies translated texts, puts
 * sUserName into the name box and runs a first search. Each later edit of the box enables a timer
 * whose tick runs the search again and then turns itself off. SearchFolder fills a three-column
 * grid with the hidden internal name, the display name and a path, and CreatePath builds that path
 * by following PARENTID links up to the root "0". Confirming with the search button or a
 * double-click stores the hidden value in sFolderName and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace renlevik {
	/// <summary>
	/// Wyszukiwarka teczki
	/// </summary>
	public partial class FindFolder : Form {
		public string ICONS_PATH;	// ścieżka do pliku z ikonami
		public string sUserName; // nazwa wyświetlana teczki
		public string sName;	// nazwa systemowa wybranej teczki
		public string sIconName;	// nazwa wybranego folderu (plik)
        public int iImageIndex;	// numer ikony w ImageListIcons
        public List<FileInfo> filNewIcons; // lista ikon zaimportowanych z pliku
        public bool bNoNameBox; // true jeżeli wyszukuje folder, nie wyświetla pola Nazwa


        /// <summary>
        /// Set only by the Folders constructor; the other constructors leave it null, and RowEnter
        /// checks for that before using it.
        /// </summary>
        private Folders folders;
        /// <summary>
        /// Read by the caller after the dialog returns OK; it holds the NAME column of the chosen
        /// row and stays empty on cancel.
        /// </summary>
        public string sFolderName = "";
        public string sParentName = "";
        private Dictionary<string, string> dctShelf;
        /// <summary>
        /// Built from the config settings by the second and third constructors; the first
        /// constructor leaves it null.
        /// </summary>
        private Font fontForm;
        /// <summary>
        /// Konstruktor używany w okienku moving
        /// </summary>
        /// <param name="folders"></param>
        public FindFolder(Folders folders)
        {
            this.folders = folders;
            dctShelf = new Dictionary<string, string>();
            InitializeComponent();

            // In right-to-left mode the form is mirrored and the label, name box and buttons move
            // to fixed positions on the other side. The grid needs its own RightToLeft because
            // InitializeComponent sets it to No.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                this.RightToLeftLayout = true;
                this.dgvSearchFolder.RightToLeft = RightToLeft.Yes;

                this.lblFolderName.Location = new System.Drawing.Point(386, 46);
                this.tbName.Location = new System.Drawing.Point(189, 41);
                this.lblSearchBinder.Location = new System.Drawing.Point(326, 4);         
                this.bwsCancel.Location = new System.Drawing.Point(0, 0);
                this.bwsSearch.Location = new System.Drawing.Point(152, 0);            
            }
            this.BackColor = Color.FromArgb(235, 234, 234);
            panel.BackColor = Color.FromArgb(235, 234, 234);
        }

		public FindFolder(string sFilePath) {
            fontForm = GetFont();
			InitializeComponent();
			if (Program.rightLeft == RightToLeft.Yes) {
                this.RightToLeftLayout = true;
                this.dgvSearchFolder.RightToLeft = RightToLeft.Yes;

                this.lblFolderName.Location = new System.Drawing.Point(386, 46);
                this.tbName.Location = new System.Drawing.Point(189, 41);
                this.lblSearchBinder.Location = new System.Drawing.Point(336, 4);

                this.bwsCancel.Location = new System.Drawing.Point(0, 0);
                this.bwsSearch.Location = new System.Drawing.Point(152, 0);
                
			}
        }

        public FindFolder(VerticalLabel vlBinder, int iBinderPosition) {
            fontForm = GetFont();
			InitializeComponent();
			if (Program.rightLeft == RightToLeft.Yes) {
                this.RightToLeftLayout = true;
                this.dgvSearchFolder.RightToLeft = RightToLeft.Yes;

                this.lblFolderName.Location = new System.Drawing.Point(386, 46);
                this.tbName.Location = new System.Drawing.Point(189, 41);
                this.lblSearchBinder.Location = new System.Drawing.Point(336, 4);
                
                this.bwsCancel.Location = new System.Drawing.Point(0, 0);
                this.bwsSearch.Location = new System.Drawing.Point(152, 0);
                
			}
            // This dark label background lasts only until IconSelect_Load, which sets it back to
            // Transparent.
            lblSearchBinder.BackColor = Color.FromArgb(46, 61, 92);
        }
		
		/// <summary>
		/// Ustalenie czcionki pobranej z ustawień
		/// </summary>
		/// <returns></returns>
		private Font GetFont() {
			// Reads the first row of PARAMS in the config database, with columns in the order
			// name, size and style.
			DataBase db = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
			db.SelectRows("FONTNAME,FONTSIZE,FONTSTYLE", "PARAMS");
			FontStyle fontForm = FontStyle.Regular;

			// Style flags are found by substring and OR-ed together, so a stored "Bold, Italic"
			// gives Bold|Italic; Regular is zero and adds nothing.
			if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Regular"))
				fontForm = FontStyle.Regular;

			if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Bold"))
				fontForm = fontForm | FontStyle.Bold;

			if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Italic"))
				fontForm = fontForm | FontStyle.Italic;

			if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Strikeout"))
				fontForm = fontForm | FontStyle.Strikeout;

			if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Underline"))
				fontForm = fontForm | FontStyle.Underline;

			string strFontName = db.dtTable.Rows[0].ItemArray[0].ToString();
			// The size must be an integer string, because Convert.ToInt32 throws on a value such
			// as "8.25".
			int iFontSize = Convert.ToInt32(db.dtTable.Rows[0].ItemArray[1].ToString());

			db.Dispose();
			db = null;

			return new Font(strFontName, iFontSize, fontForm);
		}
		
		private void LoadLang() {
			this.Text = DataLang.SelectLang("FindFolder", "FindFolder");
			lblSearchBinder.Text = DataLang.SelectLang("FindFolder", "FindFolder");
			lblFolderName.Text = DataLang.SelectLang("Folder", "Folder");
			// The two leading spaces match the designer texts and keep a gap between each button's
			// image and its text.
			bwsSearch.Text = "  " + DataLang.SelectLang("Find", "Find");
			bwsCancel.Text = "  " + DataLang.SelectLang("IconSelect", "CANCEL_BUTTON");
			// Only columns 1 and 2 get headers, because column 0 is hidden in IconSelect_Load.
			dgvSearchFolder.Columns[1].HeaderText = DataLang.SelectLang("Folder", "Folder");
			dgvSearchFolder.Columns[2].HeaderText = DataLang.SelectLang("Path", "Path");
		}

		#region Eventy zwiazane z wyborem zwyklych ikon
		/// <summary>
		/// With no selected row nothing happens and the dialog stays open. Cell 0 holds the
		/// folder's internal NAME, not the text shown.
		/// </summary>
		void bwsAccept_Click(object sender, EventArgs e) {
            if (dgvSearchFolder.SelectedRows.Count > 0)
            {
                sFolderName = dgvSearchFolder.SelectedRows[0].Cells[0].Value.ToString();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
		}
		
		void bwsCancel_Click(object sender, EventArgs e) {
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Załadowanie języka i wyszukanie teczek wg podanej nazwy
		/// </summary>
		void IconSelect_Load(object sender, EventArgs e) {
            // The internal name stays in the grid so the accept handlers can read it, but the user
            // never sees it.
            dgvSearchFolder.Columns[0].Visible = false;
			LoadLang(); // załadowanie języka
            // When sUserName is not empty, this assignment raises TextChanged, which enables the
            // timer, so one more identical search runs after the immediate one.
            tbName.Text = sUserName;
            SearchFolder();

            this.BackColor = Color.FromArgb(235, 234, 234);
            panel.BackColor = Color.FromArgb(235, 234, 234);
            lblSearchBinder.BackColor = Color.Transparent;
		}

        /// <summary>
        /// Stworzenie nowego image list z ikon zasobów
        /// </summary>
        private void LoadIcons(string sFileName) {
            // Replaces the whole list with two resource images, so red is index 0 and black is
            // index 1.
            ilFolderIcons.Images.Clear();
            ilFolderIcons.Images.Add(Personal_Archive.Properties.Resources.segRed);
            ilFolderIcons.Images.Add(Personal_Archive.Properties.Resources.segBla);
        }

		#endregion

        #region Przycisk Zaladuj Ikone

        void bwsBrowse_Click(object sender, EventArgs e) {
            SearchFolder();
        }

        /// <summary>
        /// Wyszukuje teczki wg nazwy
        /// </summary>
        private void SearchFolder()
        {
            dgvSearchFolder.Rows.Clear();
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // Finds every folder whose display name contains the typed text, ignoring case. Empty
            // text gives '%%', which matches all folders. Single quotes are doubled, so O'Neil
            // becomes 'O''Neil' inside the literal.
            db.ExecIntQuery("SELECT USERNAME, NAME, PARENTID FROM FOLDERS WHERE LOWER(USERNAME) LIKE '%" + tbName.Text.ToLower().Replace("'", "''") + "%'");
            foreach (DataRow dr in db.dtTable.Rows)
            {
                // The path is the parent's path plus the folder's own name. For a folder "Bills"
                // whose parent "Home" sits at the root, the path is "ALL > Home > Bills". A folder
                // directly under the root gives "ALL " + " > Bills", with two spaces.
                dgvSearchFolder.Rows.Add(dr[1].ToString(), dr[0].ToString(), CreatePath(dr[2].ToString()) + " > " + dr[0].ToString());
            }
            db.Dispose();
            db = null;
        }
        /// <summary>
        /// Tworzy bibliograficzna ścieżkę do teczki
        /// </summary>
        private string CreatePath(string sFolder)
        {
            // PARENTID "0" marks the root, so the recursion stops here.
            if (sFolder == "0")
            {
                return DataLang.SelectLang("ALL", "ALL") + " ";
            }
            else
            {
                DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                // This expects a FOLDERS row with the given NAME. If there is none, Rows[0]
                // throws.
                db.SelectRows("NAME, USERNAME, PARENTID", "FOLDERS", "NAME='" + sFolder.Replace("'", "''") + "'");
                string sPar = db.dtTable.Rows[0].ItemArray[2].ToString();
                string sUsNm = db.dtTable.Rows[0].ItemArray[1].ToString();
                // The connection is disposed before the recursive call, so each level releases its
                // database before asking for its parent. The recursion goes as deep as the folder
                // is nested.
                db.Dispose();
                db = null;
                if (sPar == "0")
                {
                    sUsNm = DataLang.SelectLang("ALL", "ALL") + " > " + sUsNm;
                    return sUsNm;
                }
                else
                {
                    sUsNm = " > " + sUsNm;
                    return CreatePath(sPar) + sUsNm;
                }
            }
        }

        private void tbName_TextChanged(object sender, EventArgs e)
        {
            // The search does not run on every keystroke but on the timer's next tick.
            timer.Enabled = true;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            SearchFolder();
            // Turning the timer off after the search means each batch of edits triggers a single
            // search.
            timer.Enabled = false;
        }

        private void dgvSearchFolder_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Moving through the results highlights the folder in the tree view. This happens only
            // when the form was built with a Folders instance, because the other constructors
            // leave folders null.
            // A row is entered while Rows.Add still fills it (under Mono), before it has a value.
            if (e.RowIndex >= 0 && dgvSearchFolder.Rows[e.RowIndex].Cells[0].Value != null && folders != null)
            {
                string sFolderName = dgvSearchFolder.Rows[e.RowIndex].Cells[0].Value.ToString();
                folders.SelectFolder(sFolderName);
            }
        }

        /// <summary>
        /// Works the same way as the search button, so a double-click confirms the selected row.
        /// </summary>
        private void dgvSearchFolder_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvSearchFolder.SelectedRows.Count > 0)
            {
                sFolderName = dgvSearchFolder.SelectedRows[0].Cells[0].Value.ToString();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void dgvSearchFolder_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            Brush backColorBrush;
            // Header cells (RowIndex -1) get a dark vertical gradient, even data rows a
            // white-to-blue gradient and odd rows plain white. Selected cells get their own
            // gradient with white text.
            if ((e.State & DataGridViewElementStates.Selected) != DataGridViewElementStates.Selected)
            {              
                if (e.RowIndex == -1)
                {
                    backColorBrush = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, Color.FromArgb(80, 98, 134), Color.FromArgb(25, 37, 59), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                }
                else if (e.RowIndex % 2 == 0)
                {
                    backColorBrush = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, Color.FromArgb(255, 255, 255), Color.FromArgb(205, 224, 241), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                }
                else
                {
                    backColorBrush = Brushes.White;
                }
            }
            else
            {
                backColorBrush = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, Color.FromArgb(80, 98, 134), Color.FromArgb(75, 87, 109), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                e.CellStyle.SelectionForeColor = Color.White;
            }

            e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
            // Only the border and the content are painted over the custom fill, and Handled stops
            // the grid from drawing its default background over it.
            e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
            
            e.Handled = true;
        }

        #endregion
	}
}
