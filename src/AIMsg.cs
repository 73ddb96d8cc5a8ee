/*
 * Builds and shows a modal message dialog in code, with its own icons, localized button captions,
 * and a font and layout read from the application's config database. Every Show overload calls
 * LoadForm, which creates a new Form and stores it and its controls in static fields, then returns
 * the result of ShowDialog. LoadForm reads the font through GetFont, lays out a message table
 * holding the icon and text, then a button table, and calls the Load* helpers in column order for
 * the chosen button set. Each button's click handler sets that form's DialogResult and closes it,
 * which ends ShowDialog and becomes its return value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;
namespace renlevik
{
    public static class AIMsg
    {
        /// <summary>
        /// The dialog built by the latest LoadForm call. It is replaced, not reused, on each Show,
        /// and the key and button handlers close whatever form this field holds when they run.
        /// </summary>
        private static Form fMessage;
        private static OfficeExtender ofMessage;

        /// <summary>
        /// Fills the form inside its 8-pixel padding. It holds the message table at the top and the
        /// button table at y 75.
        /// </summary>
        private static Panel pMessagePanel;
        private static RichTextBox rtbMessageText;
        private static TableLayoutPanel tlpMTLPButtons;

        /// <summary>
        /// These hold the buttons made by the latest Load* calls. A button that is not in the
        /// chosen set keeps the instance from an earlier call, and that instance is not on the form
        /// now shown.
        /// </summary>
        private static Button bwsABORT;
        private static Button bwsCANCEL;
        private static Button bwsIGNORE;
        private static Button bwsNO;
        private static Button bwsOK;
        private static Button bwsRETRY;
        private static Button bwsYES;

        /// <summary>
        /// Set by GetFont from the LANGUAGE column of PARAMS, as a side effect of building each
        /// dialog.
        /// </summary>
        private static string sLang = "";

        /// <summary>
        /// The button sets LoadForm knows. Each maps to one fixed arrangement of buttons in the
        /// middle three columns of the button table.
        /// </summary>
        public enum AIMsgButtons
        { AbortRetryIgnore, Ok, OkCancel, RetryCancel, YesNo, YesNoCancel };
        /// <summary>
        /// None leaves out the picture box and lets the text span two columns. Stop shows the same
        /// image as Exclamination.
        /// </summary>
        public enum AIMsgIcons
        { Error, Exclamination, Information, None, Question, Stop, Warning};


        /// <summary>
        /// All overloads share this shape: LoadForm rebuilds the dialog, then ShowDialog blocks
        /// until a handler sets DialogResult and closes the form. Closing from the title bar gives
        /// Cancel. Missing arguments default to no icon, an empty caption and the Ok button set.
        /// </summary>
        public static DialogResult Show(string text)
        {
            LoadForm(AIMsgIcons.None, text, "", AIMsgButtons.Ok);
            return fMessage.ShowDialog();
        }
        public static DialogResult Show(string text, string caption)
        {
            LoadForm(AIMsgIcons.None, text, caption, AIMsgButtons.Ok);
            return fMessage.ShowDialog();
        }
        public static DialogResult Show(AIMsgIcons icon, string text)
        {
            LoadForm(icon, text, "", AIMsgButtons.Ok);
            return fMessage.ShowDialog();
        }
        public static DialogResult Show(AIMsgIcons icon, string text, string caption)
        {
            LoadForm(icon, text, caption, AIMsgButtons.Ok);
            return fMessage.ShowDialog();
        }
        /// <summary>
        /// Passes an empty caption, so the title bar shows no text.
        /// </summary>
        public static DialogResult Show(AIMsgIcons icon, string text, AIMsgButtons buttons)
        {
            LoadForm(icon, text, "", buttons);
            return fMessage.ShowDialog();
        }
        public static DialogResult Show(AIMsgIcons icon, string text, string caption, AIMsgButtons buttons)
        {
            LoadForm(icon, text, caption, buttons);
            return fMessage.ShowDialog();
        }

        /// <summary>
        /// Opens the config database under Program.AppDir and reads the first row of PARAMS.
        /// dtTable holds the rows of the latest SelectRows, so the font columns must be read before
        /// the second query replaces them. Column 2 is matched by substring: a style such as "Bold,
        /// Italic" yields Bold | Italic, and text naming none of the five styles yields Regular.
        /// </summary>
        private static System.Drawing.Font GetFont()
        {
            DataBase db = new DataBase(Program.AppDir + @"\config", DataBase.DataBaseType.config);
            db.SelectRows("FONTNAME, FONTSIZE, FONTSTYLE", "PARAMS");

            System.Drawing.FontStyle myfontstyle = System.Drawing.FontStyle.Regular;
            // Regular is 0, so this test only keeps the starting value. Each later match ORs in
            // its own flag.
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Regular")) myfontstyle = System.Drawing.FontStyle.Regular;
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Bold")) myfontstyle = myfontstyle | System.Drawing.FontStyle.Bold;
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Italic")) myfontstyle = myfontstyle | System.Drawing.FontStyle.Italic;
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Strikeout")) myfontstyle = myfontstyle | System.Drawing.FontStyle.Strikeout;
            if (db.dtTable.Rows[0].ItemArray[2].ToString().Contains("Underline")) myfontstyle = myfontstyle | System.Drawing.FontStyle.Underline;
            string myFontName = db.dtTable.Rows[0].ItemArray[0].ToString();
            // FONTSIZE must parse as an integer string such as "10". A value like "9.75" makes
            // Convert.ToInt32 throw FormatException, which leaves LoadForm before ShowDialog is
            // reached.
            int myFontSize = System.Convert.ToInt32(db.dtTable.Rows[0].ItemArray[1].ToString());

            // This second query runs on the same database object, and the language setting is
            // copied into sLang before the database is disposed.
            db.SelectRows("LANGUAGE", "PARAMS");
            if (db.dtTable.Rows[0] != null) sLang = db.dtTable.Rows[0].ItemArray[0].ToString();
            db.Dispose();
            db = null;

            // The integer size is taken as points, the default unit of this Font constructor.
            return new System.Drawing.Font(myFontName, myFontSize, myfontstyle);

        }

        private static void LoadForm(AIMsgIcons icon, string text, string caption, AIMsgButtons buttons)
        {
            fMessage = new Form();
            // Mirrors the whole form, including its layout, when the program runs right-to-left.
            // The text box separately copies Program.rightLeft.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                fMessage.RightToLeft = RightToLeft.Yes;
                fMessage.RightToLeftLayout = true;
            }
            fMessage.AutoScaleMode = AutoScaleMode.Font;
            // GetFont runs once per dialog, so changes to the config take effect on the next Show.
            fMessage.Font = GetFont();
            fMessage.FormBorderStyle = FormBorderStyle.FixedToolWindow;

            fMessage.Name = "AIMsg";
            fMessage.Size = new Size(390, 150);
            fMessage.StartPosition = FormStartPosition.CenterScreen;
            fMessage.Text = caption;

            // AutoSize lets the form grow beyond the initial 390 x 150 to fit its content. TopMost
            // keeps it above other windows.
            fMessage.AutoSize = true;
            fMessage.TopMost = true;
            fMessage.Padding = new Padding(8, 8, 8, 8);
            fMessage.BackColor = Color.FromArgb(235, 234, 234);
            // Enter and Escape close the dialog as OK and Cancel through dnmfMessage_KeyDown,
            // whatever button set is shown.
            fMessage.KeyDown += new KeyEventHandler(dnmfMessage_KeyDown);
            fMessage.ShowInTaskbar = false;

            pMessagePanel = new Panel();
            pMessagePanel.Bounds = fMessage.DisplayRectangle; // Mono does not dock it in an AutoSize form before it shows
            pMessagePanel.Dock = DockStyle.Fill;
            pMessagePanel.BorderStyle = BorderStyle.FixedSingle;
            fMessage.Controls.Add(pMessagePanel);

            // The text box is read-only, borderless and painted in the form's background colour,
            // so the message reads as a label while still wrapping long text. Its Click goes to
            // rtbMessageText_Click.
            rtbMessageText = new RichTextBox();
            rtbMessageText.RightToLeft = Program.rightLeft;
            rtbMessageText.AcceptsTab = false;
            rtbMessageText.AutoWordSelection = false;
            rtbMessageText.BackColor = fMessage.BackColor;
            rtbMessageText.BorderStyle = BorderStyle.None;
            rtbMessageText.Cursor = Cursors.Arrow;
            rtbMessageText.Name = "rtbMessageText";
            rtbMessageText.Multiline = true;
            rtbMessageText.TabStop = false;
            rtbMessageText.TabIndex = 0;
            rtbMessageText.Text = text;
            rtbMessageText.ReadOnly = true;
            rtbMessageText.WordWrap = true;
            rtbMessageText.Click += new System.EventHandler(rtbMessageText_Click);
            // The message row's columns are an 8-pixel margin, a 50-pixel icon column, a column
            // taking the remaining width, and another 8-pixel margin, all inside 4 pixels of
            // padding.
            TableLayoutPanel tlpMTL = new TableLayoutPanel();
            tlpMTL.ColumnCount = 4;
            tlpMTL.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 8F));
            tlpMTL.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tlpMTL.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMTL.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 8F));
            tlpMTL.Location = new Point(0, 0);
            tlpMTL.RowCount = 1;
            tlpMTL.Size = new Size(pMessagePanel.Width, 64);
            tlpMTL.Padding = new Padding(4,4,4,4);
            pMessagePanel.Controls.Add(tlpMTL);

            // Without an icon, the text starts in column 1 and spans columns 1 and 2, taking the
            // space the picture box would use.
            if (icon == AIMsgIcons.None)
            {
                rtbMessageText.Size = new Size(pMessagePanel.Width - 24, 64);
                rtbMessageText.Location = new Point(12, 12);
                tlpMTL.SetColumnSpan(rtbMessageText, 2);
                tlpMTL.Controls.Add(rtbMessageText, 1, 0);
            }
            else
            {
                // The 48 x 48 picture box fits in the 50-pixel icon column, and StretchImage
                // scales the chosen resource image to that box.
                PictureBox pbMessage = new PictureBox();
                pbMessage.Location = new Point(12, 12);
                pbMessage.Name = "pbMessage";
                pbMessage.Margin = new System.Windows.Forms.Padding(0);
                pbMessage.Padding = new System.Windows.Forms.Padding(0);
                pbMessage.Size = new Size(48, 48);
                // Only the Error image goes through ResizedImage.FixedSize with 48, 48 before
                // display. The others are assigned as loaded.
                if (icon == AIMsgIcons.Error) pbMessage.Image = ResizedImage.FixedSize(Personal_Archive.Properties.Resources._48x48error1, 48, 48);
                if (icon == AIMsgIcons.Exclamination) pbMessage.Image = Personal_Archive.Properties.Resources._48x48exclamination;
                if (icon == AIMsgIcons.Information) pbMessage.Image = Personal_Archive.Properties.Resources._48x48information;
                if (icon == AIMsgIcons.Question) pbMessage.Image = Personal_Archive.Properties.Resources._48x48question;
                if (icon == AIMsgIcons.Stop) pbMessage.Image = Personal_Archive.Properties.Resources._48x48exclamination;
                if (icon == AIMsgIcons.Warning) pbMessage.Image = Personal_Archive.Properties.Resources._48x48warning;
                pbMessage.Size = new Size(48, 48);
                pbMessage.SizeMode = PictureBoxSizeMode.StretchImage;
                tlpMTL.Controls.Add(pbMessage, 1, 0);

                rtbMessageText.Location = new Point(pbMessage.Width + 20, 12);
                rtbMessageText.Size = new Size(pMessagePanel.Width - 56, 64);
                tlpMTL.Controls.Add(rtbMessageText, 2, 0);
            }

            // Centers the three 100-pixel button columns by splitting the width left after 300
            // pixels between the two outer columns. For example, a 360-pixel panel gives 30 on
            // each side.
            float fSideColumnWidth = (pMessagePanel.Width - 300) / 2f;
            tlpMTLPButtons = new System.Windows.Forms.TableLayoutPanel();
            tlpMTLPButtons.ColumnCount = 5;
            tlpMTLPButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, fSideColumnWidth));
            tlpMTLPButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tlpMTLPButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tlpMTLPButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tlpMTLPButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, fSideColumnWidth));
            // Placed at y 75, under the 64-pixel message row, and 33 pixels tall to hold the
            // 28-pixel buttons.
            tlpMTLPButtons.Location = new Point(0, 75);
            tlpMTLPButtons.RowCount = 1;
            tlpMTLPButtons.Size = new Size(pMessagePanel.Width, 33);
            tlpMTLPButtons.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            pMessagePanel.Controls.Add(tlpMTLPButtons);

            // Column 1 is left, 2 is middle and 3 is right. A single Ok goes in the middle, and
            // two-button sets use the outer columns with the middle left empty. Each branch
            // returns, so only one set is loaded.
            if (buttons == AIMsgButtons.AbortRetryIgnore)
            {
                LoadAbort(1); LoadRetry(2); LoadIgnore(3);
                return;
            }
            if (buttons == AIMsgButtons.Ok)
            {
                LoadOk(2);
                return;
            }
            if (buttons == AIMsgButtons.OkCancel)
            {
                LoadOk(1); LoadCancel(3);
                return;
            }
            if (buttons == AIMsgButtons.RetryCancel)
            {
                LoadRetry(1); LoadCancel(3);
                return;
            }
            if (buttons == AIMsgButtons.YesNo)
            {
                LoadYes(1); LoadNo(3);
                return;
            }
            if (buttons == AIMsgButtons.YesNoCancel)
            {
                LoadYes(1); LoadNo(2); LoadCancel(3);
                return;
            }
        }

        /// <summary>
        /// Passes to Process.Start the part of the message from the first "www" to its end, so the
        /// link must be the last thing in the text. Clicks on messages without "www" do nothing.
        /// </summary>
        private static void rtbMessageText_Click(object sender, EventArgs e)
        {
            if (rtbMessageText.Text.Contains("www"))
            {
                System.Diagnostics.Process.Start(rtbMessageText.Text.Substring(rtbMessageText.Text.IndexOf("www")));
            }
        }

        /// <summary>
        /// Compares key names as strings: Return gives OK and Escape gives Cancel. DialogResult is
        /// set before Close so that ShowDialog returns that value.
        /// </summary>
        private static void dnmfMessage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "Return")
            {
                fMessage.DialogResult = DialogResult.OK;
                fMessage.Close();
                return;
            }
            if (e.KeyCode.ToString() == "Escape")
            {
                fMessage.DialogResult = DialogResult.Cancel;
                fMessage.Close();
            }
        }

        /// <summary>
        /// Every Load* helper builds one 100 x 28 button on the panel background image, with white
        /// text, an image before the text and a caption from DataLang.SelectLang under
        /// "ArchiveItMessage". It then places the button in the given column of row 0 of the button
        /// table, so tlpMTLPButtons must already exist.
        /// </summary>
        private static void LoadAbort(int column)
        {
            bwsABORT = new Button();
            bwsABORT.Click += new EventHandler(bwsABORT_Click);
            bwsABORT.Name = "bwsABORT";
            bwsABORT.Size = new Size(100, 28);

            bwsABORT.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            bwsABORT.FlatStyle = FlatStyle.Popup;
            bwsABORT.ForeColor = System.Drawing.Color.White;
            // The two leading spaces widen the gap between the image and the caption.
            bwsABORT.Text = "  " + DataLang.SelectLang("ArchiveItMessage", "MessageABORT");
            // Abort reuses the cancel image.
            bwsABORT.Image = Personal_Archive.Properties.Resources.btn_cancel;
            bwsABORT.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            bwsABORT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            bwsABORT.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;

            tlpMTLPButtons.Controls.Add(bwsABORT, column, 0);
        }
        /// <summary>
        /// Like every button handler, this sets the form's DialogResult before closing, so the
        /// value ShowDialog returns matches the button pressed.
        /// </summary>
        private static void bwsABORT_Click(object sender, EventArgs e)
        {
            fMessage.DialogResult = DialogResult.Abort;
            fMessage.Close();
        }

        private static void LoadCancel(int column)
        {
            bwsCANCEL = new Button();
            bwsCANCEL.Click += new EventHandler(bwsCANCEL_Click);
            bwsCANCEL.Name = "bwsCANCEL";
            bwsCANCEL.Size = new Size(100, 28);

            bwsCANCEL.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            bwsCANCEL.FlatStyle = FlatStyle.Popup;
            bwsCANCEL.ForeColor = System.Drawing.Color.White;
            bwsCANCEL.Text = "  " + DataLang.SelectLang("ArchiveItMessage", "MessageCANCEL");
            bwsCANCEL.Image = Personal_Archive.Properties.Resources.btn_cancel;
            bwsCANCEL.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            bwsCANCEL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            bwsCANCEL.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;

            tlpMTLPButtons.Controls.Add(bwsCANCEL, column, 0);
        }
        private static void bwsCANCEL_Click(object sender, EventArgs e)
        {
            fMessage.DialogResult = DialogResult.Cancel;
            fMessage.Close();
        }

        private static void LoadIgnore(int column)
        {
            bwsIGNORE = new Button();
            bwsIGNORE.Click += new EventHandler(bwsIGNORE_Click);
            bwsIGNORE.Name = "bwsIGNORE";
            bwsIGNORE.Size = new Size(100, 28);

            bwsIGNORE.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            bwsIGNORE.FlatStyle = FlatStyle.Popup;
            bwsIGNORE.ForeColor = System.Drawing.Color.White;
            bwsIGNORE.Text = "  " + DataLang.SelectLang("ArchiveItMessage", "MessageIGNORE");
            // Ignore also uses the cancel image.
            bwsIGNORE.Image = Personal_Archive.Properties.Resources.btn_cancel;
            bwsIGNORE.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            bwsIGNORE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            bwsIGNORE.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;

            tlpMTLPButtons.Controls.Add(bwsIGNORE, column, 0);
        }
        private static void bwsIGNORE_Click(object sender, EventArgs e)
        {
            fMessage.DialogResult = DialogResult.Ignore;
            fMessage.Close();
        }

        private static void LoadNo(int column)
        {
            bwsNO = new Button();
            bwsNO.Click += new EventHandler(bwsNO_Click);
            bwsNO.Name = "bwsNO";
            bwsNO.Size = new Size(100, 28);

            bwsNO.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            bwsNO.FlatStyle = FlatStyle.Popup;
            bwsNO.ForeColor = System.Drawing.Color.White;
            bwsNO.Text = "  " + DataLang.SelectLang("ArchiveItMessage", "MessageNO"); 
            bwsNO.Image = Personal_Archive.Properties.Resources.btn_no;
            bwsNO.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            bwsNO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            bwsNO.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;

            tlpMTLPButtons.Controls.Add(bwsNO, column, 0);
        }
        private static void bwsNO_Click(object sender, EventArgs e)
        {
            fMessage.DialogResult = DialogResult.No;
            fMessage.Close();
        }

        private static void LoadOk(int column)
        {
            bwsOK = new Button();
            bwsOK.Focus();
            bwsOK.Click += new EventHandler(bwsOK_Click);
            bwsOK.Name = "bwsOK";
            bwsOK.Size = new Size(100, 28);

            bwsOK.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            bwsOK.FlatStyle = FlatStyle.Popup;
            bwsOK.ForeColor = System.Drawing.Color.White;
            // Unlike the other helpers, the caption here is the fixed text OK, not a DataLang
            // lookup.
            bwsOK.Text = "  OK";
            bwsOK.Image = Personal_Archive.Properties.Resources.btn_yes;
            bwsOK.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            bwsOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            bwsOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;

            tlpMTLPButtons.Controls.Add(bwsOK, column, 0);
        }
        private static void bwsOK_Click(object sender, EventArgs e)
        {
            fMessage.DialogResult = DialogResult.OK;
            fMessage.Close();
        }

        private static void LoadRetry(int column)
        {
            bwsRETRY = new Button();
            bwsRETRY.Click += new EventHandler(bwsRETRY_Click);
            bwsRETRY.Name = "bwsRETRY";
            bwsRETRY.Size = new Size(100, 28);

            bwsRETRY.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            bwsRETRY.FlatStyle = FlatStyle.Popup;
            bwsRETRY.ForeColor = System.Drawing.Color.White;
            bwsRETRY.Text = "  " + DataLang.SelectLang("ArchiveItMessage", "MessageRETRY");
            // Retry uses the same image as Yes and OK.
            bwsRETRY.Image = Personal_Archive.Properties.Resources.btn_yes;
            bwsRETRY.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            bwsRETRY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            bwsRETRY.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;

            tlpMTLPButtons.Controls.Add(bwsRETRY, column, 0);
        }
        private static void bwsRETRY_Click(object sender, EventArgs e)
        {
            fMessage.DialogResult = DialogResult.Retry;
            fMessage.Close();
        }

        private static void LoadYes(int column)
        {
            bwsYES = new Button();
            bwsYES.Click += new EventHandler(bwsYES_Click);
            bwsYES.Name = "bwsYES";
            bwsYES.Size = new Size(100, 28);

            bwsYES.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            bwsYES.FlatStyle = FlatStyle.Popup;
            bwsYES.ForeColor = System.Drawing.Color.White;
            bwsYES.Text = "  " + DataLang.SelectLang("ArchiveItMessage", "MessageYES");
            bwsYES.Image = Personal_Archive.Properties.Resources.btn_yes;
            bwsYES.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            bwsYES.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            bwsYES.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;

            tlpMTLPButtons.Controls.Add(bwsYES, column, 0);
        }
        private static void bwsYES_Click(object sender, EventArgs e)
        {
            fMessage.DialogResult = DialogResult.Yes;
            fMessage.Close();
        }
    }
}
