/*
 * Shows one document's attachments on a tab page. LoadAttachmentsData reads the names, extensions
 * and page counts from the BIN table into three parallel lists. ShowAttachment reads one page's
 * bytes and shows them as a picture; other files, and pictures that cannot be decoded, get a panel
 * with a save button instead. The constructor opens the database connection,
 * InitializeDocumentView builds the controls, and ShowPreviewButtons reveals the button bar. The
 * combo box and the arrow labels lead back into ShowAttachment, while a fit-to-screen click goes
 * to the parent grid tab when one is set. A layout refresh asked for while the page is hidden
 * waits in a flag until the page is shown or resized.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace renlevik
{
    /// <summary>
    /// Shows the attachments of one document inside a tab page of the main tab control. Pictures
    /// and scanned pages (BIN rows with EXT "!scan", one row per page in SIDE) are shown in a
    /// picture box; any other file is offered for saving to disk.
    /// </summary>
    public class DocumentViewTab : IDisposable
    {
        #region VARIABLE
        /// <summary>
        /// Holds the document ID; GridViewTab finds an open view by it.
        /// </summary>
        public string Name;
        /// <summary>
        /// When null, a fit-to-screen click is applied only to this view through FitToScreen
        /// instead of being forwarded.
        /// </summary>
        public GridViewTab Parent;
        public frmMainForm2 Form;
        /// <summary>
        /// The tab page the view is built on. GridViewTab closes the view by this page's Name.
        /// </summary>
        public Crownwood.DotNetMagic.Controls.TabPage dnmTabPage;

        private string sName;
        private string sDocId;
        private string sLang;

        /// <summary>
        /// Starts true, but InitializeDocumentView overwrites it with the stored option before any
        /// control reads it.
        /// </summary>
        private bool bFitToScreen = true;
        /// <summary>
        /// Set by RefreshNextTime and cleared by DoRefresh. It lets a layout request made while the
        /// page is hidden run later from the Resize or VisibleChanged handler.
        /// </summary>
        private bool bRefresh;
        /// <summary>
        /// Makes a second Dispose call return at once, so nothing is disposed twice.
        /// </summary>
        private bool bDisposed;

        /// <summary>
        /// Attachment names (BIN.NAME) in the order the attachment list of the grid shows them,
        /// with their extension and number of pages.
        /// </summary>
        private List<string> lstAttNames = new List<string>();
        /// <summary>
        /// Same index as lstAttNames. An extension of "!scan" marks a scanned document, and other
        /// values are compared with the picture extensions, including the leading dot.
        /// </summary>
        private List<string> lstAttExt = new List<string>();
        /// <summary>
        /// Page count per attachment, at least 1, taken from the number of BIN rows sharing the
        /// name.
        /// </summary>
        private List<int> lstAttPages = new List<int>();

        /// <summary>
        /// Index into the three attachment lists, or -1 while nothing is selected. UpdateButtons
        /// and the click handlers test it before indexing.
        /// </summary>
        private int iCurrentAttachment = -1;
        /// <summary>
        /// Page number starting at 1, used as the SIDE value when the page's data is read.
        /// </summary>
        private int iCurrentSide = 1;

        /// <summary>
        /// Every query of this view runs on this object's connection. It is opened in the
        /// constructor and released in Dispose.
        /// </summary>
        private DataBase dbDataBase;
        /// <summary>
        /// The bitmap shown in the picture box. It is owned by this view and disposed when another
        /// page is shown or the view is disposed.
        /// </summary>
        private Image imgCurrent;

        private TableLayoutPanel tlpMain;
        private FlowLayoutPanel flpButtonBar;
        private ComboBox cbAttachments;
        private Label bwsLeftEndButton;
        private Label bwsLeftButton;
        private Label lblPage;
        private Label bwsRightButton;
        private Label bwsRightEndButton;
        private CheckBox chbxFitToScreen;
        private Button bwsSave;
        private Panel panelView;
        private PictureBox pbxView;
        private Panel panelFile;
        private Label lblFileName;
        private Button bwsSaveFile;
        private ToolTip ttView;
        /// <summary>
        /// True while code changes the combo box itself. The SelectedIndexChanged handler then
        /// returns, so a reload or a programmatic selection does not start another ShowAttachment.
        /// </summary>
        private bool bLoadingCombo;
        /// <summary>
        /// True while a picture (not the save panel) is shown. Kept apart from Control.Visible,
        /// which reads false while the tab page is hidden.
        /// </summary>
        private bool bShowingPicture;
        #endregion

        /// <summary>
        /// The view is built on tpTabPage (the page GridViewTab has just added and selected).
        /// </summary>
        /// <param name="tpTabPage">tab page to fill</param>
        /// <param name="sN">name of the grid tab the document comes from</param>
        /// <param name="sDocumentId">document ID (BIN.ID)</param>
        /// <param name="sL">language</param>
        public DocumentViewTab(Crownwood.DotNetMagic.Controls.TabPage tpTabPage, string sN, string sDocumentId, string sL)
        {
            dnmTabPage = tpTabPage;
            sName = sN;
            sDocId = sDocumentId;
            sLang = sL;
            Name = sDocumentId;

            // The connection is opened here, before any control exists, so LoadAttachmentsData can
            // be called before InitializeDocumentView.
            dbDataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
        }

        #region Build
        /// <summary>
        /// Builds the button bar and the viewing area on the tab page. The fit-to-screen state
        /// starts from the FITTOSCREEN option.
        /// </summary>
        public void InitializeDocumentView()
        {
            // Read first so that the checkbox state and the initial picture box mode both start
            // from the stored option.
            bFitToScreen = ReadFitToScreenOption();

            ttView = new ToolTip();

            tlpMain = new TableLayoutPanel();
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Margin = new Padding(0);
            tlpMain.Padding = new Padding(0);
            tlpMain.ColumnCount = 1;
            tlpMain.RowCount = 2;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // Row 0 is a fixed 34-pixel strip for the button bar, and row 1 takes all the
            // remaining height for the viewing area.
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 34));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            tlpMain.BackColor = Color.FromArgb(235, 234, 234);
            tlpMain.RightToLeft = Program.rightLeft;

            // Button bar
            flpButtonBar = new FlowLayoutPanel();
            flpButtonBar.Dock = DockStyle.Fill;
            flpButtonBar.Margin = new Padding(0);
            flpButtonBar.Padding = new Padding(2, 2, 2, 0);
            flpButtonBar.WrapContents = false;
            flpButtonBar.BackgroundImage = Personal_Archive.Properties.Resources.panelSysBar;
            flpButtonBar.BackgroundImageLayout = ImageLayout.Tile;
            // The bar colour shows where the background image does not cover it
            flpButtonBar.BackColor = Color.FromArgb(46, 61, 92);
            // The bar stays hidden until ShowPreviewButtons is called.
            flpButtonBar.Visible = false;

            cbAttachments = new ComboBox();
            cbAttachments.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAttachments.Size = new Size(220, 21);
            cbAttachments.Margin = new Padding(3, 4, 6, 0);
            cbAttachments.SelectedIndexChanged += new EventHandler(cbAttachments_SelectedIndexChanged);

            bwsLeftEndButton = MakeArrowButton(Personal_Archive.Properties.Resources.icoBig_leftFull, "bwsLeftEndButton_tooltip");
            bwsLeftButton = MakeArrowButton(Personal_Archive.Properties.Resources.icoBig_left, "bwsLeftButton_tooltip");
            bwsRightButton = MakeArrowButton(Personal_Archive.Properties.Resources.icoBig_right, "bwsRightButton_tooltip");
            bwsRightEndButton = MakeArrowButton(Personal_Archive.Properties.Resources.icoBig_rightFull, "bwsRightEndButton_tooltip");
            // In right-to-left layouts the arrow images are mirrored, as in the grid's preview panel
            if (Program.rightLeft == RightToLeft.Yes)
            {
                bwsLeftEndButton.Image = Personal_Archive.Properties.Resources.icoBig_rightFull;
                bwsLeftButton.Image = Personal_Archive.Properties.Resources.icoBig_right;
                bwsRightButton.Image = Personal_Archive.Properties.Resources.icoBig_left;
                bwsRightEndButton.Image = Personal_Archive.Properties.Resources.icoBig_leftFull;
            }
            bwsLeftEndButton.Click += new EventHandler(bwsLeftEndButton_Click);
            bwsLeftButton.Click += new EventHandler(bwsLeftButton_Click);
            bwsRightButton.Click += new EventHandler(bwsRightButton_Click);
            bwsRightEndButton.Click += new EventHandler(bwsRightEndButton_Click);

            lblPage = new Label();
            lblPage.AutoSize = false;
            lblPage.Size = new Size(60, 26);
            lblPage.Margin = new Padding(2, 2, 2, 0);
            lblPage.TextAlign = ContentAlignment.MiddleCenter;
            lblPage.BackColor = Color.Transparent;
            lblPage.ForeColor = Color.White;
            lblPage.Font = new Font("Tahoma", 9F, FontStyle.Bold);

            chbxFitToScreen = new CheckBox();
            chbxFitToScreen.AutoSize = true;
            chbxFitToScreen.Margin = new Padding(12, 6, 6, 0);
            chbxFitToScreen.BackColor = Color.Transparent;
            chbxFitToScreen.ForeColor = Color.White;
            chbxFitToScreen.Text = DataLang.SelectLang("Options", "chboxFitToScreen");
            chbxFitToScreen.Checked = bFitToScreen;
            // Click is used rather than CheckedChanged. Setting Checked from FitToScreen therefore
            // does not forward the change again, and the handler sees the state after the user's
            // click has toggled it.
            chbxFitToScreen.Click += new EventHandler(chbxFitToScreen_Click);

            bwsSave = new Button();
            bwsSave.FlatStyle = FlatStyle.Popup;
            bwsSave.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            bwsSave.BackColor = Color.FromArgb(46, 61, 92);
            bwsSave.ForeColor = Color.White;
            bwsSave.Font = new Font("Tahoma", 9F);
            bwsSave.Image = Personal_Archive.Properties.Resources.btn_save23x23;
            bwsSave.ImageAlign = ContentAlignment.MiddleLeft;
            bwsSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            bwsSave.Text = DataLang.SelectLang("cmsAttList", "tsmiAttListSave");
            bwsSave.AutoSize = true;
            bwsSave.Height = 28;
            bwsSave.Margin = new Padding(6, 0, 0, 0);
            bwsSave.UseVisualStyleBackColor = false;
            bwsSave.Click += new EventHandler(bwsSave_Click);

            flpButtonBar.Controls.Add(cbAttachments);
            flpButtonBar.Controls.Add(bwsLeftEndButton);
            flpButtonBar.Controls.Add(bwsLeftButton);
            flpButtonBar.Controls.Add(lblPage);
            flpButtonBar.Controls.Add(bwsRightButton);
            flpButtonBar.Controls.Add(bwsRightEndButton);
            flpButtonBar.Controls.Add(chbxFitToScreen);
            flpButtonBar.Controls.Add(bwsSave);

            // Picture area
            panelView = new Panel();
            panelView.Dock = DockStyle.Fill;
            panelView.Margin = new Padding(0);
            panelView.BackColor = Color.FromArgb(128, 128, 128);
            panelView.BorderStyle = BorderStyle.FixedSingle;

            pbxView = new PictureBox();
            pbxView.BackColor = Color.Transparent;
            pbxView.Location = new Point(0, 0);
            panelView.Controls.Add(pbxView);

            // Area for files that cannot be shown
            panelFile = new Panel();
            panelFile.Dock = DockStyle.Fill;
            panelFile.BackColor = Color.FromArgb(235, 234, 234);
            panelFile.Visible = false;

            lblFileName = new Label();
            lblFileName.AutoSize = false;
            lblFileName.Dock = DockStyle.Top;
            lblFileName.Height = 60;
            lblFileName.TextAlign = ContentAlignment.BottomCenter;
            lblFileName.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            lblFileName.ForeColor = Color.FromArgb(46, 61, 92);

            bwsSaveFile = new Button();
            bwsSaveFile.FlatStyle = FlatStyle.Popup;
            bwsSaveFile.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            bwsSaveFile.BackColor = Color.FromArgb(46, 61, 92);
            bwsSaveFile.ForeColor = Color.White;
            bwsSaveFile.Font = new Font("Tahoma", 9F);
            bwsSaveFile.Image = Personal_Archive.Properties.Resources.btn_save23x23;
            bwsSaveFile.TextImageRelation = TextImageRelation.ImageBeforeText;
            bwsSaveFile.Text = DataLang.SelectLang("cmsAttList", "tsmiAttListSave");
            bwsSaveFile.Size = new Size(160, 34);
            bwsSaveFile.UseVisualStyleBackColor = false;
            // Both save buttons share one handler, which saves the attachment selected in the
            // combo box.
            bwsSaveFile.Click += new EventHandler(bwsSave_Click);

            panelFile.Controls.Add(bwsSaveFile);
            panelFile.Controls.Add(lblFileName);
            // Keeps the save button centred under the file name whenever the panel changes size.
            panelFile.Resize += new EventHandler(panelFile_Resize);

            Panel panelArea = new Panel();
            panelArea.Dock = DockStyle.Fill;
            panelArea.Margin = new Padding(0);
            panelArea.Controls.Add(panelView);
            // Both panels fill the same area. ShowAttachment and ShowFilePanel keep just one of
            // them visible at a time.
            panelArea.Controls.Add(panelFile);

            tlpMain.Controls.Add(flpButtonBar, 0, 0);
            tlpMain.Controls.Add(panelArea, 0, 1);

            dnmTabPage.Controls.Add(tlpMain);
            dnmTabPage.Resize += new EventHandler(dnmTabPage_Resize);
            // Both handlers run a pending refresh once the page is visible again.
            dnmTabPage.VisibleChanged += new EventHandler(dnmTabPage_VisibleChanged);

            // Puts the picture box into the zoom or scroll mode that the option selected, before
            // any picture is loaded.
            ApplyFitToScreen();
        }

        /// <summary>
        /// Labels serve as arrow buttons, with a hand cursor and a tooltip looked up in the
        /// language table's PreviewPanel section.
        /// </summary>
        private Label MakeArrowButton(Image img, string sTooltipKey)
        {
            Label lblButton = new Label();
            lblButton.Size = new Size(26, 26);
            lblButton.Margin = new Padding(2, 2, 2, 0);
            lblButton.Image = img;
            lblButton.BackColor = Color.FromArgb(235, 234, 234);
            lblButton.Cursor = Cursors.Hand;
            ttView.SetToolTip(lblButton, DataLang.SelectLang("PreviewPanel", sTooltipKey));
            return lblButton;
        }

        /// <summary>
        /// Returns true when the option has no row or the read fails. Stored text that is not a
        /// boolean reads as false, because TryParse sets its out value to false when it fails.
        /// </summary>
        private bool ReadFitToScreenOption()
        {
            bool bResult = true;
            DataBase dbConfig = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
            try
            {
                if (dbConfig.SelectRows("FITTOSCREEN", "PARAMS") > 0)
                {
                    bool.TryParse(dbConfig.dtTable.Rows[0].ItemArray[0].ToString(), out bResult);
                }
            }
            catch (Exception e)
            {
                LogManager.Write(e);
                bResult = true;
            }
            dbConfig.Dispose();
            dbConfig = null;
            return bResult;
        }
        #endregion

        #region Data
        /// <summary>
        /// Reads the document's attachment list from BIN: names and extensions from the SIDE 1
        /// rows (as the grid's attachment list does) and the number of pages of each name.
        /// </summary>
        public void LoadAttachmentsData()
        {
            // The selected attachment is remembered by name, so the selection survives the reload
            // even if the list order changes. If the name is gone, the index becomes -1.
            string sCurrentName = (iCurrentAttachment >= 0 && iCurrentAttachment < lstAttNames.Count) ? lstAttNames[iCurrentAttachment] : null;

            lstAttNames.Clear();
            lstAttExt.Clear();
            lstAttPages.Clear();

            try
            {
                // Each SIDE 1 row makes one attachment. Its page count starts at 1 and is
                // corrected by the next query.
                using (FbCommand fbCmd = new FbCommand("SELECT NAME, EXT FROM BIN WHERE ID = @Id AND SIDE = 1", dbDataBase.fbConnection))
                {
                    fbCmd.Parameters.Add("@Id", FbDbType.VarChar).Value = sDocId;
                    using (FbDataReader fbReader = fbCmd.ExecuteReader())
                    {
                        while (fbReader.Read())
                        {
                            lstAttNames.Add(fbReader[0].ToString());
                            lstAttExt.Add(fbReader[1].ToString());
                            lstAttPages.Add(1);
                        }
                    }
                }

                // Counts all rows per name across every side. For example, a scan stored as SIDE 1
                // to 4 gets 4 pages. Names with no SIDE 1 row are not in the list and are skipped.
                using (FbCommand fbCmd = new FbCommand("SELECT NAME, COUNT(*) FROM BIN WHERE ID = @Id GROUP BY NAME", dbDataBase.fbConnection))
                {
                    fbCmd.Parameters.Add("@Id", FbDbType.VarChar).Value = sDocId;
                    using (FbDataReader fbReader = fbCmd.ExecuteReader())
                    {
                        while (fbReader.Read())
                        {
                            int iIndex = lstAttNames.IndexOf(fbReader[0].ToString());
                            if (iIndex >= 0)
                            {
                                lstAttPages[iIndex] = Convert.ToInt32(fbReader[1]);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // After a failure the lists hold whatever was read before it, and the combo box is
                // still rebuilt from them.
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTREADATTACHMENT"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(e);
            }

            iCurrentAttachment = (sCurrentName == null) ? -1 : lstAttNames.IndexOf(sCurrentName);

            if (cbAttachments != null)
            {
                // Clearing and refilling the items would otherwise raise SelectedIndexChanged and
                // show an attachment in the middle of the reload.
                bLoadingCombo = true;
                cbAttachments.Items.Clear();
                for (int i = 0; i < lstAttNames.Count; i++)
                {
                    cbAttachments.Items.Add(IsScan(i) ? DataLang.SelectLang("Application", "ScannedDocument") + " (" + lstAttNames[i] + ")" : lstAttNames[i]);
                }
                if (iCurrentAttachment >= 0)
                {
                    cbAttachments.SelectedIndex = iCurrentAttachment;
                }
                bLoadingCombo = false;
            }
        }

        /// <summary>
        /// Reads the stored file of one attachment page, or null.
        /// </summary>
        private byte[] ReadAttachmentData(string sAttName, int iSide)
        {
            // Returns null when no row matches, because ExecuteScalar then gives null. It also
            // returns null when DATA is not a byte array, such as a database null, since the as
            // cast yields null.
            try
            {
                using (FbCommand fbCmd = new FbCommand("SELECT DATA FROM BIN WHERE ID = @Id AND NAME = @Name AND SIDE = @Side", dbDataBase.fbConnection))
                {
                    fbCmd.Parameters.Add("@Id", FbDbType.VarChar).Value = sDocId;
                    fbCmd.Parameters.Add("@Name", FbDbType.VarChar).Value = sAttName;
                    fbCmd.Parameters.Add("@Side", FbDbType.Integer).Value = iSide;
                    object oData = fbCmd.ExecuteScalar();
                    return oData as byte[];
                }
            }
            catch (Exception e)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTREADATTACHMENT"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(e);
                return null;
            }
        }

        private bool IsScan(int iIndex)
        {
            // Exact, case-sensitive comparison with the marker stored in EXT.
            return lstAttExt[iIndex] == "!scan";
        }

        /// <summary>
        /// The picture extensions the grid preview treats as graphic files.
        /// </summary>
        private static bool IsGraphFile(string sExt)
        {
            // Case-insensitive, so ".JPG" and ".jpg" both count as pictures.
            string sLower = sExt.ToLower();
            return sLower == ".jpg" || sLower == ".jpeg" || sLower == ".bmp" || sLower == ".gif" ||
                sLower == ".tif" || sLower == ".tiff" || sLower == ".png";
        }
        #endregion

        #region Show
        /// <summary>
        /// Shows page iSide of the attachment named sAttachmentName (pictures have one page).
        /// A page number outside the attachment is moved to its first or last page; an unknown
        /// name shows the first attachment.
        /// </summary>
        public void ShowAttachment(int iSide, string sAttachmentName)
        {
            // With no attachments the view is emptied and UpdateButtons hides the page controls,
            // because the index is -1.
            if (lstAttNames.Count == 0)
            {
                ClearView();
                UpdateButtons();
                return;
            }

            // An unknown or null name falls back to the first attachment rather than failing.
            int iIndex = lstAttNames.IndexOf(sAttachmentName);
            if (iIndex < 0)
            {
                iIndex = 0;
            }
            iCurrentAttachment = iIndex;

            // Clamps the page into 1..page count. For example, with 3 pages a request for 0 shows
            // page 1 and a request for 5 shows page 3.
            if (iSide < 1)
            {
                iSide = 1;
            }
            if (iSide > lstAttPages[iIndex])
            {
                iSide = lstAttPages[iIndex];
            }
            iCurrentSide = iSide;

            // The combo box is moved only when it differs, and under bLoadingCombo, so its handler
            // does not call ShowAttachment again.
            if (cbAttachments != null && cbAttachments.SelectedIndex != iIndex && iIndex < cbAttachments.Items.Count)
            {
                bLoadingCombo = true;
                cbAttachments.SelectedIndex = iIndex;
                bLoadingCombo = false;
            }

            Cursor.Current = Cursors.WaitCursor;
            // The previous picture is released before the new page is read, so only one decoded
            // image is held.
            ClearView();

            // Scanned pages and known picture types are decoded. Any other file goes straight to
            // the save panel.
            if (IsScan(iIndex) || IsGraphFile(lstAttExt[iIndex]))
            {
                byte[] bData = ReadAttachmentData(lstAttNames[iIndex], iSide);
                Image img = null;
                // Missing or empty data leaves img null, which leads to the save panel below.
                if (bData != null && bData.Length > 0)
                {
                    try
                    {
                        using (MemoryStream ms = new MemoryStream(bData))
                        using (Image imgStream = Image.FromStream(ms))
                        {
                            // A copy is kept so the stream can be closed
                            img = new Bitmap(imgStream);
                        }
                    }
                    catch (Exception e)
                    {
                        AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTREADFILE"), AIMsg.AIMsgButtons.Ok);
                        LogManager.Write(e);
                    }
                }

                if (img != null)
                {
                    imgCurrent = img;
                    pbxView.Image = imgCurrent;
                    panelFile.Visible = false;
                    panelView.Visible = true;
                    bShowingPicture = true;
                    ApplyFitToScreen();
                }
                else
                {
                    // A picture that cannot be read or decoded is still offered for saving.
                    ShowFilePanel(iIndex);
                }
            }
            else
            {
                ShowFilePanel(iIndex);
            }

            // Runs after the picture or panel is chosen, because the fit checkbox depends on
            // bShowingPicture and imgCurrent.
            UpdateButtons();
            Cursor.Current = Cursors.Default;
        }

        private void ShowFilePanel(int iIndex)
        {
            lblFileName.Text = lstAttNames[iIndex];
            bShowingPicture = false;
            panelView.Visible = false;
            panelFile.Visible = true;
            // Called directly so the button is placed even when the panel's size does not change
            // as it becomes visible.
            panelFile_Resize(null, null);
        }

        private void ClearView()
        {
            bShowingPicture = false;
            // The picture box lets go of the image before it is disposed, so it never paints a
            // disposed bitmap.
            if (pbxView != null)
            {
                pbxView.Image = null;
            }
            if (imgCurrent != null)
            {
                imgCurrent.Dispose();
                imgCurrent = null;
            }
        }

        /// <summary>
        /// Shows the button bar and sets which page buttons can be used.
        /// </summary>
        public void ShowPreviewButtons()
        {
            flpButtonBar.Visible = true;
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            // Returns quietly when the controls are not built yet, since ShowAttachment can call
            // this before InitializeDocumentView.
            if (flpButtonBar == null)
            {
                return;
            }

            // Pages of the selected attachment, or 0 with none. For example, page 1 of 3 hides
            // nothing, disables both left arrows, enables both right arrows and shows "1 / 3".
            int iPages = (iCurrentAttachment >= 0 && iCurrentAttachment < lstAttPages.Count) ? lstAttPages[iCurrentAttachment] : 0;
            bool bPaged = iPages > 1;

            bwsLeftEndButton.Visible = bPaged;
            bwsLeftButton.Visible = bPaged;
            lblPage.Visible = bPaged;
            bwsRightButton.Visible = bPaged;
            bwsRightEndButton.Visible = bPaged;

            bwsLeftEndButton.Enabled = bPaged && iCurrentSide > 1;
            bwsLeftButton.Enabled = bPaged && iCurrentSide > 1;
            bwsRightButton.Enabled = bPaged && iCurrentSide < iPages;
            bwsRightEndButton.Enabled = bPaged && iCurrentSide < iPages;
            lblPage.Text = iCurrentSide.ToString() + " / " + iPages.ToString();

            // The fit option only matters while a decoded picture is shown, so the checkbox is
            // hidden for the file panel.
            chbxFitToScreen.Visible = bShowingPicture && imgCurrent != null;
            bwsSave.Enabled = iCurrentAttachment >= 0;
        }

        /// <summary>
        /// Fit on: the picture is scaled into the visible area. Fit off: the picture keeps its size
        /// and the area scrolls.
        /// </summary>
        public void FitToScreen(bool bFTS)
        {
            // Setting Checked here raises CheckedChanged, not Click, so this call does not send
            // the change up again.
            bFitToScreen = bFTS;
            if (chbxFitToScreen != null)
            {
                chbxFitToScreen.Checked = bFTS;
            }
            ApplyFitToScreen();
        }

        /// <summary>
        /// Marks the view to be laid out again; it is done at once when the page is visible,
        /// otherwise when the page is shown or resized.
        /// </summary>
        public void RefreshNextTime()
        {
            // When the page is hidden, the flag stays set and the refresh happens in the Resize or
            // VisibleChanged handler.
            bRefresh = true;
            if (dnmTabPage != null && dnmTabPage.Visible)
            {
                DoRefresh();
            }
        }

        private void DoRefresh()
        {
            bRefresh = false;
            ApplyFitToScreen();
            if (pbxView != null)
            {
                pbxView.Invalidate();
            }
        }

        private void ApplyFitToScreen()
        {
            // Returns until InitializeDocumentView has created the picture box.
            if (pbxView == null)
            {
                return;
            }

            if (bFitToScreen)
            {
                // With zoom and fill docking, the picture box keeps the panel's size and scales
                // the image inside it with its aspect ratio kept, so scrolling is turned off.
                panelView.AutoScroll = false;
                pbxView.SizeMode = PictureBoxSizeMode.Zoom;
                pbxView.Dock = DockStyle.Fill;
            }
            else
            {
                // With docking removed and AutoSize on, the picture box takes the image's own
                // size. It starts at the top-left, and the panel scrolls when the image is larger.
                pbxView.Dock = DockStyle.None;
                pbxView.SizeMode = PictureBoxSizeMode.AutoSize;
                pbxView.Location = new Point(0, 0);
                panelView.AutoScroll = true;
            }
        }
        #endregion

        #region Events
        private void cbAttachments_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores changes made by this class under bLoadingCombo, and a cleared selection of
            // -1.
            if (bLoadingCombo || cbAttachments.SelectedIndex < 0)
            {
                return;
            }
            // Choosing another attachment always opens its first page.
            ShowAttachment(1, lstAttNames[cbAttachments.SelectedIndex]);
        }

        private void bwsLeftEndButton_Click(object sender, EventArgs e)
        {
            // These checks mirror the Enabled states set in UpdateButtons. For example, on page 3
            // of 3 the right arrows do nothing.
            if (iCurrentAttachment >= 0 && iCurrentSide > 1)
            {
                ShowAttachment(1, lstAttNames[iCurrentAttachment]);
            }
        }

        private void bwsLeftButton_Click(object sender, EventArgs e)
        {
            if (iCurrentAttachment >= 0 && iCurrentSide > 1)
            {
                ShowAttachment(iCurrentSide - 1, lstAttNames[iCurrentAttachment]);
            }
        }

        private void bwsRightButton_Click(object sender, EventArgs e)
        {
            if (iCurrentAttachment >= 0 && iCurrentSide < lstAttPages[iCurrentAttachment])
            {
                ShowAttachment(iCurrentSide + 1, lstAttNames[iCurrentAttachment]);
            }
        }

        private void bwsRightEndButton_Click(object sender, EventArgs e)
        {
            if (iCurrentAttachment >= 0 && iCurrentSide < lstAttPages[iCurrentAttachment])
            {
                ShowAttachment(lstAttPages[iCurrentAttachment], lstAttNames[iCurrentAttachment]);
            }
        }

        /// <summary>
        /// The fit setting is shared by all open document views: the change goes up to the main
        /// window, which passes it to every grid and so back to this view.
        /// </summary>
        private void chbxFitToScreen_Click(object sender, EventArgs e)
        {
            // Already holds the new state, because the click toggles the box before this handler
            // runs.
            bool bFTS = chbxFitToScreen.Checked;
            if (Parent != null)
            {
                Parent.ForwardFitAllToScreen(bFTS);
            }
            else
            {
                FitToScreen(bFTS);
            }
        }

        /// <summary>
        /// Saves the attachment shown to a file. A scanned page is saved as the picture it is
        /// stored as (JPEG); other files keep their name and extension.
        /// </summary>
        private void bwsSave_Click(object sender, EventArgs e)
        {
            // Nothing to save while no attachment is selected.
            if (iCurrentAttachment < 0)
            {
                return;
            }

            string sAttName = lstAttNames[iCurrentAttachment];
            string sExt = lstAttExt[iCurrentAttachment];

            SaveFileDialog sfdSave = new SaveFileDialog();
            if (IsScan(iCurrentAttachment))
            {
                sfdSave.DefaultExt = ".jpg";
                sfdSave.Filter = "Pictures (*.jpg)|*.jpg";
                // A scanned page is offered as name, page and .jpg; page 2 of "invoice" becomes
                // "invoice_2.jpg".
                sfdSave.FileName = sAttName + "_" + iCurrentSide.ToString() + ".jpg";
            }
            else if (sExt == "!UNKNOWN" || sExt == "")
            {
                // With no usable extension, any file type is allowed and the name is used as it
                // is.
                sfdSave.Filter = "Files (*.*)|*.*";
                sfdSave.FileName = sAttName;
            }
            else
            {
                sfdSave.DefaultExt = sExt;
                sfdSave.Filter = "Files (*" + sExt + ")|*" + sExt;
                sfdSave.FileName = sAttName;
            }

            if (sfdSave.ShowDialog() == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                // A scan saves the page now shown, while any other file saves its only stored row,
                // SIDE 1.
                byte[] bData = ReadAttachmentData(sAttName, IsScan(iCurrentAttachment) ? iCurrentSide : 1);
                // Null means the read failed, and ReadAttachmentData has already shown the error,
                // so nothing is written.
                if (bData != null)
                {
                    try
                    {
                        File.WriteAllBytes(sfdSave.FileName, bData);
                    }
                    catch (Exception ex)
                    {
                        AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTWRITEFILE"), AIMsg.AIMsgButtons.Ok);
                        LogManager.Write(ex);
                    }
                }
                Cursor.Current = Cursors.Default;
            }
            sfdSave.Dispose();
            sfdSave = null;
        }

        private void panelFile_Resize(object sender, EventArgs e)
        {
            // Centres the button horizontally, 20 pixels below the file name label.
            bwsSaveFile.Location = new Point((panelFile.Width - bwsSaveFile.Width) / 2, lblFileName.Bottom + 20);
        }

        private void dnmTabPage_Resize(object sender, EventArgs e)
        {
            // A resize while visible completes a refresh that was put off by RefreshNextTime.
            if (bRefresh && dnmTabPage.Visible)
            {
                DoRefresh();
            }
        }

        private void dnmTabPage_VisibleChanged(object sender, EventArgs e)
        {
            if (bRefresh && dnmTabPage.Visible)
            {
                DoRefresh();
            }
        }
        #endregion

        #region Dispose
        protected virtual void Dispose(bool bDisposing)
        {
            // Makes repeated calls harmless.
            if (bDisposed)
            {
                return;
            }
            bDisposed = true;

            if (bDisposing)
            {
                if (dnmTabPage != null)
                {
                    // A new delegate for the same method and instance equals the one added, so
                    // these lines detach the handlers.
                    dnmTabPage.Resize -= new EventHandler(dnmTabPage_Resize);
                    dnmTabPage.VisibleChanged -= new EventHandler(dnmTabPage_VisibleChanged);
                    // The layout is taken off the page only while the page still exists, before it
                    // is disposed.
                    if (tlpMain != null && !dnmTabPage.IsDisposed)
                    {
                        dnmTabPage.Controls.Remove(tlpMain);
                    }
                }

                // Detached before the image is disposed, so the picture box never holds a disposed
                // bitmap.
                if (pbxView != null)
                {
                    pbxView.Image = null;
                }
                if (imgCurrent != null)
                {
                    imgCurrent.Dispose();
                    imgCurrent = null;
                }
                if (tlpMain != null)
                {
                    tlpMain.Dispose();
                    tlpMain = null;
                }
                if (ttView != null)
                {
                    ttView.Dispose();
                    ttView = null;
                }
                // Closes the connection opened in the constructor. The view cannot read
                // attachments after this.
                if (dbDataBase != null)
                {
                    dbDataBase.Dispose();
                    dbDataBase = null;
                }
            }
        }

        public void Dispose()
        {
            // Does all cleanup through Dispose(true), and tells the garbage collector that no
            // finalizer needs to run.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
