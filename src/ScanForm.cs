/*
 * Collects pages from a TWAIN scanner and stores them in the document database as one scan
 * attachment. On Load, GetDevices finds the sources and LoadProfiles picks a profile, which may
 * lock the resolution. Each Scan click appends one bitmap to lstPages, with a thumbnail and a list
 * item at the same index. Save writes the collected pages either as JPEG rows with thumbnails
 * under the next free scan number or, when signing, as a single PDF. The dialog returns OK only
 * when that write succeeds, and the caller then reads sLastScanName and iScanedPages; closing the
 * form disposes the page bitmaps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using VintaSoft.Twain;

namespace renlevik
{
    /// <summary>
    /// Scanning dialog. Lists the TWAIN sources, takes pages from the chosen one and, on save,
    /// stores them as one scanned attachment of the document: each page a BIN row (EXT "!scan",
    /// NAME "scan&lt;n&gt;", SIDE = page number, JPEG data) with a 60x80 thumbnail in BIN_SMALL.
    /// In AddDocument the rows go under the staged random ID, elsewhere under sId. With signing
    /// (Program.bSign) the pages are stored as one PDF attachment named "zeskanowany dokument",
    /// which the callers rename when they save.
    /// </summary>
    public class ScanForm : Form
    {
        #region Fields
        /// <summary>
        /// Document ID (ID_FIXED) the scan belongs to.
        /// </summary>
        public string sId = "";
        /// <summary>
        /// Staged ID AddDocument uses for attachments of a document not saved yet.
        /// </summary>
        public string sRandDocID = "";
        public string sLang = "";
        /// <summary>
        /// Calling window: "AddDocument" or "GridViewTab".
        /// </summary>
        public string sWindows = "";
        /// <summary>
        /// NAME of the attachment stored by the last save, e.g. "scan3".
        /// </summary>
        public string sLastScanName = "";
        /// <summary>
        /// Number of pages stored by the last save.
        /// </summary>
        public int iScanedPages = 0;

        /// <summary>
        /// Profile used last in this session; used when DEFAULTPROFILE is "LAST_PROFILE".
        /// </summary>
        private static string sLastProfile = "";

        /// <summary>
        /// NAME given to the PDF attachment in signing mode; SaveAsPdf also copies it into
        /// sLastScanName.
        /// </summary>
        private const string sSignedScanName = "zeskanowany dokument";

        /// <summary>
        /// Created lazily by GetDevices and null until then; scanning and the device chooser both
        /// check it before use.
        /// </summary>
        private VSTwain vsTwain;
        /// <summary>
        /// Stays -1 until GetDevices sees at least one source, so bwsScan_Click does nothing on a
        /// machine without scanners.
        /// </summary>
        private int iSourceIndex = -1;

        /// <summary>
        /// Owns the acquired bitmaps. Pages are only ever appended, so index i here matches lvPages
        /// item i and ilPages image i. The bitmaps are disposed in ScanForm_FormClosed.
        /// </summary>
        private List<Bitmap> lstPages = new List<Bitmap>();
        /// <summary>
        /// Parallel to cbProfile.Items: the same index gives the stored PROFILE_NAME here and the
        /// shown text in the combo. Both lists are cleared and filled together to keep them
        /// aligned.
        /// </summary>
        private List<string> lstProfiles = new List<string>();
        /// <summary>
        /// cbResolution lists these values in the same order, so a combo index maps straight to a
        /// dpi value; 200 dpi is index 2.
        /// </summary>
        private int[] arrResolutions = { 100, 150, 200, 300, 600 };

        private TableLayoutPanel tlpMain;
        private Label lblScanner;
        private TextBox tbScanner;
        private Button bwsSelectScanner;
        private Label lblProfile;
        private ComboBox cbProfile;
        private Label lblResolution;
        private ComboBox cbResolution;
        private Button bwsScan;
        private Label lblPages;
        private ListView lvPages;
        private ImageList ilPages;
        private PictureBox pbxPreview;
        private Button bwsSave;
        private Button bwsCancel;
        #endregion

        /// <summary>
        /// Builds the controls only; sources, texts and profiles are loaded in ScanForm_Load.
        /// </summary>
        public ScanForm()
        {
            InitializeComponent();
        }

        #region Build
        /// <summary>
        /// Grid of three columns (110 px, 220 px, rest) and seven rows. The preview takes column 2
        /// over rows 0 to 5, and the button strip spans all columns in row 6. Control texts stay
        /// empty here until LoadLang fills them.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            tlpMain = new TableLayoutPanel();
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Padding = new Padding(8);
            tlpMain.ColumnCount = 3;
            tlpMain.RowCount = 7;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 24));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 44));

            lblScanner = MakeLabel();
            lblProfile = MakeLabel();
            lblResolution = MakeLabel();

            Panel panelScanner = new Panel();
            panelScanner.Dock = DockStyle.Fill;
            panelScanner.Margin = new Padding(0);
            tbScanner = new TextBox();
            tbScanner.ReadOnly = true;
            tbScanner.Location = new Point(3, 4);
            tbScanner.Width = 180;
            bwsSelectScanner = new Button();
            bwsSelectScanner.Text = "...";
            bwsSelectScanner.Location = new Point(186, 3);
            bwsSelectScanner.Size = new Size(30, 22);
            bwsSelectScanner.Click += new EventHandler(bwsSelectScanner_Click);
            panelScanner.Controls.Add(tbScanner);
            panelScanner.Controls.Add(bwsSelectScanner);

            cbProfile = new ComboBox();
            cbProfile.DropDownStyle = ComboBoxStyle.DropDownList;
            cbProfile.Dock = DockStyle.Fill;
            cbProfile.SelectedIndexChanged += new EventHandler(cbProfile_SelectedIndexChanged);

            cbResolution = new ComboBox();
            cbResolution.DropDownStyle = ComboBoxStyle.DropDownList;
            cbResolution.Dock = DockStyle.Fill;
            foreach (int iRes in arrResolutions)
            {
                cbResolution.Items.Add(iRes.ToString() + " dpi");
            }
            cbResolution.SelectedIndex = Array.IndexOf(arrResolutions, 200);

            bwsScan = MakeButton(Personal_Archive.Properties.Resources._24x24scan);
            bwsScan.Click += new EventHandler(bwsScan_Click);

            lblPages = MakeLabel();

            ilPages = new ImageList();
            ilPages.ColorDepth = ColorDepth.Depth24Bit;
            ilPages.ImageSize = new Size(60, 80);

            lvPages = new ListView();
            lvPages.Dock = DockStyle.Fill;
            lvPages.View = View.LargeIcon;
            lvPages.LargeImageList = ilPages;
            lvPages.MultiSelect = false;
            lvPages.HideSelection = false;
            // A grey background keeps the white page thumbnails visible
            lvPages.BackColor = Color.FromArgb(128, 128, 128);
            lvPages.ForeColor = Color.White;
            lvPages.SelectedIndexChanged += new EventHandler(lvPages_SelectedIndexChanged);

            pbxPreview = new PictureBox();
            pbxPreview.Dock = DockStyle.Fill;
            pbxPreview.SizeMode = PictureBoxSizeMode.Zoom;
            pbxPreview.BackColor = Color.FromArgb(128, 128, 128);
            pbxPreview.BorderStyle = BorderStyle.FixedSingle;

            FlowLayoutPanel flpButtons = new FlowLayoutPanel();
            flpButtons.Dock = DockStyle.Fill;
            flpButtons.FlowDirection = FlowDirection.RightToLeft;
            flpButtons.Margin = new Padding(0);

            bwsCancel = MakeButton(Personal_Archive.Properties.Resources.btn_cancel);
            bwsCancel.DialogResult = DialogResult.Cancel;
            bwsCancel.Click += new EventHandler(bwsCancel_Click);

            bwsSave = MakeButton(Personal_Archive.Properties.Resources.btn_save);
            bwsSave.Enabled = false;
            bwsSave.Click += new EventHandler(bwsSave_Click);

            flpButtons.Controls.Add(bwsCancel);
            flpButtons.Controls.Add(bwsSave);

            tlpMain.Controls.Add(lblScanner, 0, 0);
            tlpMain.Controls.Add(panelScanner, 1, 0);
            tlpMain.Controls.Add(lblProfile, 0, 1);
            tlpMain.Controls.Add(cbProfile, 1, 1);
            tlpMain.Controls.Add(lblResolution, 0, 2);
            tlpMain.Controls.Add(cbResolution, 1, 2);
            tlpMain.Controls.Add(bwsScan, 1, 3);
            tlpMain.Controls.Add(lblPages, 0, 4);
            tlpMain.SetColumnSpan(lblPages, 2);
            tlpMain.Controls.Add(lvPages, 0, 5);
            tlpMain.SetColumnSpan(lvPages, 2);
            tlpMain.Controls.Add(pbxPreview, 2, 0);
            tlpMain.SetRowSpan(pbxPreview, 6);
            tlpMain.Controls.Add(flpButtons, 0, 6);
            tlpMain.SetColumnSpan(flpButtons, 3);

            this.Controls.Add(tlpMain);
            this.AcceptButton = bwsSave;
            this.CancelButton = bwsCancel;
            this.BackColor = Color.FromArgb(235, 234, 234);
            this.ClientSize = new Size(720, 520);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "ScanForm";
            this.RightToLeft = Program.rightLeft;
            this.Load += new EventHandler(ScanForm_Load);
            this.FormClosed += new FormClosedEventHandler(ScanForm_FormClosed);

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shared look of the field labels; their texts are set in LoadLang.
        /// </summary>
        private Label MakeLabel()
        {
            Label lbl = new Label();
            lbl.AutoSize = false;
            lbl.Dock = DockStyle.Fill;
            lbl.TextAlign = ContentAlignment.MiddleLeft;
            lbl.ForeColor = Color.FromArgb(46, 61, 92);
            return lbl;
        }

        /// <summary>
        /// Common look of the Scan, Save and Cancel buttons; each call creates its own Font.
        /// </summary>
        private Button MakeButton(Image img)
        {
            Button bws = new Button();
            bws.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            bws.BackColor = Color.FromArgb(46, 61, 92);
            bws.FlatStyle = FlatStyle.Popup;
            bws.Font = new Font("Tahoma", 9F);
            bws.ForeColor = Color.White;
            bws.Image = img;
            bws.ImageAlign = ContentAlignment.MiddleRight;
            bws.TextImageRelation = TextImageRelation.ImageBeforeText;
            bws.Size = new Size(154, 34);
            bws.UseVisualStyleBackColor = false;
            return bws;
        }

        /// <summary>
        /// Called from Load; it ends with ShowPageCount, so the page label shows 0 before the first
        /// scan.
        /// </summary>
        private void LoadLang()
        {
            this.Text = DataLang.SelectLang("ScanForm", "ScanForm");
            lblScanner.Text = DataLang.SelectLang("ScanForm", "lblScanner");
            lblProfile.Text = DataLang.SelectLang("ScanForm", "lblProfile");
            lblResolution.Text = DataLang.SelectLang("ScanForm", "lblResolution");
            bwsScan.Text = DataLang.SelectLang("ScanForm", "bwsScan");
            bwsSave.Text = DataLang.SelectLang("ScanForm", "bwsSave");
            bwsCancel.Text = DataLang.SelectLang("ScanForm", "bwsCancel");
            ShowPageCount();
        }

        /// <summary>
        /// Re-run after every acquired page, e.g. the label text followed by " 3" after three
        /// pages.
        /// </summary>
        private void ShowPageCount()
        {
            lblPages.Text = DataLang.SelectLang("ScanForm", "lblPages") + " " + lstPages.Count.ToString();
        }
        #endregion

        #region Devices and profiles
        /// <summary>
        /// Looks up the TWAIN sources and returns their number. The source named in the config
        /// value SCANNERNAME is preselected, otherwise the first one.
        /// </summary>
        public int GetDevices()
        {
            // Failing to create the TWAIN object or to read the count is logged and reported as 0
            // sources.
            int iCount = 0;
            try
            {
                if (vsTwain == null)
                {
                    vsTwain = new VSTwain();
                }
                iCount = vsTwain.sourcesCount;
            }
            catch (Exception e)
            {
                LogManager.Write(e);
                return 0;
            }

            // With no sources the index and the scanner box are left untouched, so scanning stays
            // unavailable.
            if (iCount < 1)
            {
                return iCount;
            }

            string sScannerName = "";
            // A missing SCANNERNAME row or a read error leaves the name empty, and the loop below
            // then falls back to the first source.
            DataBase dbConfig = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
            try
            {
                if (dbConfig.SelectRows("SCANNERNAME", "PARAMS") > 0)
                {
                    sScannerName = dbConfig.dtTable.Rows[0].ItemArray[0].ToString();
                }
            }
            catch (Exception e)
            {
                LogManager.Write(e);
            }
            dbConfig.Dispose();
            dbConfig = null;

            // Match is on the exact product name that bwsSelectScanner_Click saved; when nothing
            // matches, source 0 is kept.
            iSourceIndex = 0;
            for (int i = 0; i < iCount; i++)
            {
                if (vsTwain.GetSourceProductName(i) == sScannerName)
                {
                    iSourceIndex = i;
                    break;
                }
            }
            tbScanner.Text = vsTwain.GetSourceProductName(iSourceIndex);

            return iCount;
        }

        /// <summary>
        /// Fills the profile list from SCANDB.DAT (built-in profiles by their translated name,
        /// others by USERNAME) and selects DEFAULTPROFILE, or the last used one for
        /// "LAST_PROFILE".
        /// </summary>
        private void LoadProfiles()
        {
            // Items.Clear sets SelectedIndex to -1, which is why cbProfile_SelectedIndexChanged
            // guards against a negative index.
            cbProfile.Items.Clear();
            lstProfiles.Clear();

            DataBase dbScan = new DataBase(Program.AppDir + "\\SCANDB.DAT", DataBase.DataBaseType.ScanDB);
            try
            {
                // Rows come in the order of the table; the count that SelectRows returns is not
                // needed because the loop walks dtTable.
                dbScan.SelectRows("PROFILE_NAME, USERNAME", "PROFIL");
                for (int i = 0; i < dbScan.dtTable.Rows.Count; i++)
                {
                    string sProfile = dbScan.dtTable.Rows[i].ItemArray[0].ToString();
                    // The three built-in profiles show a translated text from the ScanForm
                    // language section, while all other profiles show their USERNAME column.
                    if (sProfile == "profile_color_image" || sProfile == "profile_text_document" || sProfile == "profile_another_options")
                    {
                        cbProfile.Items.Add(DataLang.SelectLang("ScanForm", sProfile));
                    }
                    else
                    {
                        cbProfile.Items.Add(dbScan.dtTable.Rows[i].ItemArray[1].ToString());
                    }
                    // The stored key is always PROFILE_NAME, whatever text the combo shows.
                    lstProfiles.Add(sProfile);
                }
            }
            catch (Exception e)
            {
                LogManager.Write(e);
            }
            dbScan.Dispose();
            dbScan = null;

            string sDefault = "";
            DataBase dbConfig = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
            try
            {
                if (dbConfig.SelectRows("DEFAULTPROFILE", "PARAMS") > 0)
                {
                    sDefault = dbConfig.dtTable.Rows[0].ItemArray[0].ToString();
                }
            }
            catch (Exception e)
            {
                LogManager.Write(e);
            }
            dbConfig.Dispose();
            dbConfig = null;

            // sLastProfile is static and only set after a page is acquired, so before the first
            // scan in the process the lookup below finds nothing.
            if (sDefault == "LAST_PROFILE")
            {
                sDefault = sLastProfile;
            }

            // Fallback example: a default that is not in a list of three profiles selects index 0.
            // An empty list selects nothing and leaves the resolution combo enabled at 200 dpi.
            int iIndex = lstProfiles.IndexOf(sDefault);
            if (iIndex < 0 && lstProfiles.Count > 0)
            {
                iIndex = 0;
            }
            if (iIndex >= 0)
            {
                // Changing the index raises cbProfile_SelectedIndexChanged, which may fix and lock
                // the resolution.
                cbProfile.SelectedIndex = iIndex;
            }
        }

        /// <summary>
        /// The built-in profiles fix the resolution (text documents 300 dpi, colour images
        /// 200 dpi); "another options" and user profiles leave it to the user.
        /// </summary>
        private void cbProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards the -1 index raised by clearing the items in LoadProfiles.
            if (cbProfile.SelectedIndex < 0)
            {
                return;
            }
            string sProfile = lstProfiles[cbProfile.SelectedIndex];
            if (sProfile == "profile_text_document")
            {
                // Array.IndexOf gives index 3 for 300 dpi.
                cbResolution.SelectedIndex = Array.IndexOf(arrResolutions, 300);
                cbResolution.Enabled = false;
            }
            else if (sProfile == "profile_color_image")
            {
                cbResolution.SelectedIndex = Array.IndexOf(arrResolutions, 200);
                cbResolution.Enabled = false;
            }
            else
            {
                // The combo is unlocked but keeps its current value, e.g. the 300 dpi set by the
                // text profile stays until the user changes it.
                cbResolution.Enabled = true;
            }
        }

        /// <summary>
        /// Opens the device chooser under the button; the chosen source is kept in SCANNERNAME.
        /// </summary>
        private void bwsSelectScanner_Click(object sender, EventArgs e)
        {
            // Short-circuit: the lookup only runs while no TWAIN object exists. Once it exists,
            // the chooser opens even with zero sources.
            if (vsTwain == null && GetDevices() < 1)
            {
                return;
            }

            // The chooser shares this TWAIN object, and its list index is used directly as the
            // source index, so the list must keep source order.
            ScanForm_Device sfdDevice = new ScanForm_Device(Program.AppDir + "\\SCANDB.DAT");
            sfdDevice.vsTwain = vsTwain;
            // Aligns the chooser's right edge with the button's right edge, just below it. For
            // example, a 30 px button and a 200 px dialog give an offset of -170 px from the
            // button's left edge.
            sfdDevice.Location = bwsSelectScanner.PointToScreen(new Point(bwsSelectScanner.Width - sfdDevice.Width, bwsSelectScanner.Height));
            if (sfdDevice.ShowDialog(this) == DialogResult.OK && sfdDevice.listboxScanBox.SelectedIndex >= 0)
            {
                iSourceIndex = sfdDevice.listboxScanBox.SelectedIndex;
                tbScanner.Text = vsTwain.GetSourceProductName(iSourceIndex);

                DataBase dbConfig = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
                // Stores the product name that GetDevices matches on the next opening.
                dbConfig.UpdateTable("PARAMS", "SCANNERNAME", tbScanner.Text);
                dbConfig.Dispose();
                dbConfig = null;
            }
            sfdDevice.Dispose();
            sfdDevice = null;
        }
        #endregion

        #region Scanning
        /// <summary>
        /// GetDevices is public and may already have run before the form is shown; the null check
        /// avoids a second source lookup.
        /// </summary>
        private void ScanForm_Load(object sender, EventArgs e)
        {
            if (vsTwain == null)
            {
                GetDevices();
            }
            LoadLang();
            LoadProfiles();
        }

        /// <summary>
        /// Maps the combo index into arrResolutions, e.g. index 4 gives 600. With nothing selected
        /// it falls back to 200.
        /// </summary>
        private int SelectedResolution()
        {
            if (cbResolution.SelectedIndex < 0)
            {
                return 200;
            }
            return arrResolutions[cbResolution.SelectedIndex];
        }

        /// <summary>
        /// Takes one page from the chosen source and adds it to the page list.
        /// </summary>
        private void bwsScan_Click(object sender, EventArgs e)
        {
            // Nothing happens without a TWAIN object or a chosen source.
            if (vsTwain == null || iSourceIndex < 0)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            Bitmap bmpPage = null;
            try
            {
                // A failed acquisition shows an error and adds no page; a null result is also
                // skipped below.
                bmpPage = vsTwain.AcquireImage(SelectedResolution());
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }

            if (bmpPage != null)
            {
                lstPages.Add(bmpPage);
                ilPages.Images.Add(MakeThumbnail(bmpPage, 60, 80));
                // The item text is the 1-based page number, and its image is the thumbnail just
                // added, so list, image and page indexes stay equal.
                ListViewItem lviPage = new ListViewItem(lstPages.Count.ToString(), ilPages.Images.Count - 1);
                lvPages.Items.Add(lviPage);
                lviPage.Selected = true;
                lviPage.EnsureVisible();
                // The preview shows the page bitmap itself; the FormClosed handler clears the
                // preview before disposing the bitmaps.
                pbxPreview.Image = bmpPage;
                // Save stays disabled until the first page arrives; bwsSave_Click still checks for
                // an empty list itself.
                bwsSave.Enabled = true;
                ShowPageCount();

                if (cbProfile.SelectedIndex >= 0)
                {
                    // The profile is remembered for later dialogs only when it actually produced a
                    // page.
                    sLastProfile = lstProfiles[cbProfile.SelectedIndex];
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Deselecting (count 0) leaves the current preview in place.
        /// </summary>
        private void lvPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvPages.SelectedIndices.Count == 1)
            {
                pbxPreview.Image = lstPages[lvPages.SelectedIndices[0]];
            }
        }

        /// <summary>
        /// Fits the page into an iWidth x iHeight white bitmap, keeping its proportions (the same
        /// thumbnail size the grid's preview strip reads from BIN_SMALL).
        /// </summary>
        private static Bitmap MakeThumbnail(Image imgSource, int iWidth, int iHeight)
        {
            Bitmap bmpThumb = new Bitmap(iWidth, iHeight, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(bmpThumb))
            {
                g.Clear(Color.White);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // The smaller ratio keeps the whole page inside the box. A 1600x1200 page scales
                // by 0.0375 to about 60x45, leaving about 17 px of white above and below.
                float fScale = Math.Min((float)iWidth / imgSource.Width, (float)iHeight / imgSource.Height);
                int iDestWidth = (int)(imgSource.Width * fScale);
                int iDestHeight = (int)(imgSource.Height * fScale);
                // Centred; the uncovered border stays the white set by Clear.
                g.DrawImage(imgSource, new Rectangle((iWidth - iDestWidth) / 2, (iHeight - iDestHeight) / 2, iDestWidth, iDestHeight));
            }
            return bmpThumb;
        }

        /// <summary>
        /// JPEG bytes of the image, carrying its resolution. Mono's encoder writes the JFIF header
        /// with density units 0 (aspect ratio only), which reads back as 0 dpi, so the units and
        /// densities are set to the image's dots per inch.
        /// </summary>
        internal static byte[] ToJpeg(Image img)
        {
            byte[] bJpeg;
            using (MemoryStream ms = new MemoryStream())
            {
                img.Save(ms, ImageFormat.Jpeg);
                bJpeg = ms.ToArray();
            }

            // FF D8, then the APP0 segment FF E0 with "JFIF": units at 13, X density at 14, Y at 16
            int iDpiX = (int)Math.Round(img.HorizontalResolution);
            // Each density is two bytes, big-endian, hence the 1 to 65535 limit. For example, 300
            // dpi becomes 0x01 0x2C.
            int iDpiY = (int)Math.Round(img.VerticalResolution);
            // Patches only an APP0 JFIF segment right after the start marker whose units are still
            // 0; any other output is returned unchanged.
            if (bJpeg.Length > 18 && bJpeg[2] == 0xFF && bJpeg[3] == 0xE0 && bJpeg[6] == 'J' && bJpeg[7] == 'F' &&
                bJpeg[8] == 'I' && bJpeg[9] == 'F' && bJpeg[13] == 0 &&
                iDpiX > 0 && iDpiX <= 0xFFFF && iDpiY > 0 && iDpiY <= 0xFFFF)
            {
                // Unit 1 means dots per inch.
                bJpeg[13] = 1;
                bJpeg[14] = (byte)(iDpiX >> 8);
                bJpeg[15] = (byte)(iDpiX & 0xFF);
                bJpeg[16] = (byte)(iDpiY >> 8);
                bJpeg[17] = (byte)(iDpiY & 0xFF);
            }
            return bJpeg;
        }
        #endregion

        #region Saving
        /// <summary>
        /// The next free scan number of the document: one more than the highest n of its
        /// "scan&lt;n&gt;" attachments.
        /// </summary>
        private int NextScanNumber(DataBase dbDocument, string sTargetId)
        {
            // DISTINCT because every page of a scan is its own row with the same NAME. For names
            // scan1, scan3 and scanX the maximum is 3 and the result is 4; a document without
            // scans gets 1.
            int iMax = 0;
            using (FbCommand fbCmd = new FbCommand("SELECT DISTINCT NAME FROM BIN WHERE ID = @Id AND EXT = @Ext", dbDocument.fbConnection))
            {
                fbCmd.Parameters.Add("@Id", FbDbType.VarChar).Value = sTargetId;
                fbCmd.Parameters.Add("@Ext", FbDbType.VarChar).Value = "!scan";
                using (FbDataReader fbReader = fbCmd.ExecuteReader())
                {
                    while (fbReader.Read())
                    {
                        string sScanName = fbReader[0].ToString();
                        int iNumber;
                        // Names that do not start with "scan" or have no numeric suffix are
                        // ignored.
                        if (sScanName.StartsWith("scan") && int.TryParse(sScanName.Substring(4), out iNumber) && iNumber > iMax)
                        {
                            iMax = iNumber;
                        }
                    }
                }
            }
            return iMax + 1;
        }

        /// <summary>
        /// Writes all collected pages in one go. The dialog only closes with OK on success, so
        /// after an error the user can try Save again.
        /// </summary>
        private void bwsSave_Click(object sender, EventArgs e)
        {
            if (lstPages.Count == 0)
            {
                return;
            }

            string sTargetId = (sWindows == "AddDocument") ? sRandDocID : sId;
            // The dpi recorded for every page is the combo value at save time.
            string sDPI = SelectedResolution().ToString();

            Cursor.Current = Cursors.WaitCursor;
            DataBase dbDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            bool bSaved = false;
            try
            {
                if (Program.bSign)
                {
                    SaveAsPdf(dbDocument, sTargetId);
                }
                else
                {
                    // Computed once before the loop so all pages share one scan number, while SIDE
                    // tells them apart.
                    int iScanNumber = NextScanNumber(dbDocument, sTargetId);
                    for (int i = 0; i < lstPages.Count; i++)
                    {
                        int iSide = i + 1;
                        dbDocument.InsertScan("BIN", sTargetId, iSide, iScanNumber.ToString(), sDPI, ToJpeg(lstPages[i]));

                        // BIN_SMALL.NAME must be filled, which only the transaction variant does
                        using (Bitmap bmpThumb = MakeThumbnail(lstPages[i], 60, 80))
                        {
                            // Each thumbnail row is committed on its own. If a later page throws,
                            // rows already committed for earlier pages remain.
                            FbTransaction fbTransaction = dbDocument.fbConnection.BeginTransaction();
                            dbDocument.InsertSmallScanInTransaction(sTargetId, iSide, ToJpeg(bmpThumb), sDPI, iScanNumber.ToString(), fbTransaction);
                            fbTransaction.Commit();
                            fbTransaction.Dispose();
                        }
                    }
                    // Set only in this branch; SaveAsPdf sets the name in signing mode.
                    sLastScanName = "scan" + iScanNumber.ToString();
                }
                // Counts pages in both modes, although the PDF is stored as a single attachment.
                iScanedPages = lstPages.Count;
                bSaved = true;
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTQUERYDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }
            // Reached after both success and a caught error, because the catch does not rethrow.
            dbDocument.Dispose();
            dbDocument = null;
            Cursor.Current = Cursors.Default;

            if (bSaved)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Signing editions keep a scan as one PDF attachment (a page per scanned page).
        /// </summary>
        private void SaveAsPdf(DataBase dbDocument, string sTargetId)
        {
            // Each page gets the document's default page size, and the image is stretched to fill
            // it.
            byte[] bPdf;
            using (PdfSharp.Pdf.PdfDocument pdfDocument = new PdfSharp.Pdf.PdfDocument())
            {
                List<MemoryStream> lstStreams = new List<MemoryStream>();
                foreach (Bitmap bmpPage in lstPages)
                {
                    // The page streams are collected and disposed only after the PDF has been
                    // saved.
                    MemoryStream msPage = new MemoryStream(ToJpeg(bmpPage));
                    lstStreams.Add(msPage);
                    PdfSharp.Pdf.PdfPage pdfPage = pdfDocument.AddPage();
                    using (PdfSharp.Drawing.XGraphics xGraphics = PdfSharp.Drawing.XGraphics.FromPdfPage(pdfPage))
                    using (PdfSharp.Drawing.XImage xImage = PdfSharp.Drawing.XImage.FromStream(msPage))
                    {
                        xGraphics.DrawImage(xImage, 0, 0, pdfPage.Width.Point, pdfPage.Height.Point);
                    }
                }
                using (MemoryStream msPdf = new MemoryStream())
                {
                    // false keeps msPdf open so ToArray can read it.
                    pdfDocument.Save(msPdf, false);
                    bPdf = msPdf.ToArray();
                }
                foreach (MemoryStream ms in lstStreams)
                {
                    ms.Dispose();
                }
            }
            // Stored as side 1 with extension .pdf under the fixed name.
            dbDocument.AddAttachment(sTargetId, 1, bPdf, ".pdf", sSignedScanName);
            sLastScanName = sSignedScanName;
        }
        #endregion

        #region Closing
        /// <summary>
        /// Also triggered by Escape through CancelButton.
        /// </summary>
        private void bwsCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The preview is cleared first so it never points at a disposed bitmap. sLastScanName and
        /// iScanedPages remain readable by the caller after closing.
        /// </summary>
        private void ScanForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            pbxPreview.Image = null;
            foreach (Bitmap bmpPage in lstPages)
            {
                bmpPage.Dispose();
            }
            lstPages.Clear();
        }
        #endregion
    }
}
