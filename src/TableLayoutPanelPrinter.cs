/*
 * Prints the text of a TableLayoutPanel's child controls as a grid of outlined cells, four per row
 * across the printable width of the document's default page. DrawTableLayoutPanel is meant to be
 * called once per page with that page's Graphics. DrawRows starts from the control index kept in
 * mCurrentControl, stops when the page is full and returns true, and the next call resumes from
 * there. When the last control is drawn, or an error occurs, the index goes back to 0, so a new
 * print starts from the first control. Text wider than one cell spreads over three cell widths and
 * ends its row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace renlevik
{
    class TableLayoutPanelPrinter
    {
        TableLayoutPanel tlpPanel;
        PrintDocument pdPrintDocument;

        bool IsCenterOnPage;

        bool IsWithTitle;
        string TheTitleText;
        Font TheTitleFont;
        Color TheTitleColor;

        bool IsWithPaging;

            /// <summary>
            /// Page size in hundredths of an inch, swapped for landscape so PageWidth always holds
            /// the horizontal extent.
            /// </summary>
            int PageWidth;
            int PageHeight;
                

            int LeftMargin;
            int TopMargin;

            int RightMargin;
            int BottomMargin;

            float CurrentY;

            /// <summary>
            /// Index of the first control for the next DrawRows call; it carries over from one page
            /// to the next.
            /// </summary>
            int mCurrentControl;

            List<float> RowsHeight;
            List<float> ColumnsWidth;

            List<int[]> mColumnPoints;
            List<float> mColumnPointsWidth;

        /// <summary>
        /// Reads page size and margins from the document's default page settings once, so later
        /// changes to those settings are not seen by DrawRows.
        /// </summary>
        public TableLayoutPanelPrinter(TableLayoutPanel tlpSendPanel, 
            PrintDocument aPrintDocument, 
            bool CenterOnPage, 
            bool WithTitle, string aTitleText, Font aTitleFont, Color aTitleColor, 
            bool WithPaging
            , bool IsContacts
            )
        {

            tlpPanel = tlpSendPanel;
            pdPrintDocument = aPrintDocument;
            IsCenterOnPage = CenterOnPage;

            IsWithTitle = WithTitle;
            TheTitleText = aTitleText;
            TheTitleFont = aTitleFont;
            TheTitleColor = aTitleColor;

            IsWithPaging = WithPaging;

            RowsHeight = new List<float>();
            ColumnsWidth = new List<float>();

            mColumnPoints = new List<int[]>();
            mColumnPointsWidth = new List<float>();
            

            if (!pdPrintDocument.DefaultPageSettings.Landscape)
            {
                PageWidth = pdPrintDocument.DefaultPageSettings.PaperSize.Width;
                PageHeight = pdPrintDocument.DefaultPageSettings.PaperSize.Height;
            }
            else
            {
                PageHeight = pdPrintDocument.DefaultPageSettings.PaperSize.Width;
                PageWidth = pdPrintDocument.DefaultPageSettings.PaperSize.Height;
            }
            
            LeftMargin = pdPrintDocument.DefaultPageSettings.Margins.Left;
            TopMargin = pdPrintDocument.DefaultPageSettings.Margins.Top;

            RightMargin = pdPrintDocument.DefaultPageSettings.Margins.Right;
            BottomMargin = pdPrintDocument.DefaultPageSettings.Margins.Bottom;
        }

        private bool DrawRows(Graphics g)
        {
            Pen pen = new Pen(Color.Black, 1);
            Font tlpControlFont;
            Color tlpControlForeColor;
            SolidBrush tlpControlSolidBrush;

            Color tlpControlBackColor;
            SolidBrush tlpControlBackSolidBrush;

            StringFormat tlpStringFormat = new StringFormat();
            tlpStringFormat.Trimming = StringTrimming.Word;
            // NoWrap keeps each line unbroken, and LineLimit draws only lines that fit entirely in
            // the rectangle, so overflowing text is cut off.
            tlpStringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit;

            RectangleF tlpRectangle;


            float CurrentX = LeftMargin;
            CurrentY = TopMargin;

            // Integer arithmetic before the float conversion: a width of 850 with margins of 100
            // each gives 650 / 4 = 162, not 162.5.
            float tlpWidth = (PageWidth - (LeftMargin + RightMargin)) / 4;

            float tlpFillHeight, tlpMultilineWidth, tlpMultilineHeight;
            SizeF measuredSize = new SizeF();
            string tlpText;
            bool bResult = false;

            for (int i = mCurrentControl; i < tlpPanel.Controls.Count; i++)
            {
                // Font and colors come from the panel itself, not from each child control, so
                // every cell is drawn alike.
                tlpControlFont= tlpPanel.Font;
                tlpControlForeColor = tlpPanel.ForeColor;
                tlpControlSolidBrush = new SolidBrush(tlpControlForeColor);

                tlpControlBackColor = tlpPanel.BackColor;
                tlpControlBackSolidBrush = new SolidBrush(tlpControlBackColor);

                tlpText = tlpPanel.Controls[i].Text;
                measuredSize = g.MeasureString(tlpText, tlpControlFont);
                tlpFillHeight = measuredSize.Height;

                tlpRectangle = new RectangleF(CurrentX, CurrentY, tlpWidth, tlpFillHeight);

                // if even rows
                if (i % 2 == 0)
                {
                    // Shading goes by even control index, not by row, so with four cells a row the
                    // shaded cells alternate within each row.
                    g.FillRectangle(tlpControlBackSolidBrush, tlpRectangle);
                }
                // Wider than one cell. A newline goes in every 100 characters because NoWrap stops
                // DrawString from wrapping on its own; for 250 characters, breaks go in at indices
                // 100 and 200 of the growing string.
                if (measuredSize.Width > tlpWidth)
                {
                    for (int j = 1; j <= (tlpText.Length / 100); j++)
                    {
                        tlpText = tlpText.Insert(j * 100, "\n");
                    }
                    // The wide cell spans three cell widths, and its height scales with how far
                    // the one-line width overflows that span: measured 972 over a 486 span gives
                    // twice the line height.
                    tlpMultilineWidth = tlpWidth * 3;

                    if (measuredSize.Width > tlpMultilineWidth)
                    {
                        tlpMultilineHeight = (measuredSize.Width / tlpMultilineWidth) * tlpFillHeight;
                    }
                    else
                    {
                        tlpMultilineHeight = tlpFillHeight;
                    }

                    RectangleF tlpRectangle2 = new RectangleF(CurrentX, CurrentY, tlpMultilineWidth, tlpMultilineHeight);
                    g.DrawString(tlpText, tlpControlFont, tlpControlSolidBrush, tlpRectangle2, tlpStringFormat);
                    g.DrawRectangle(pen, CurrentX, CurrentY, tlpMultilineWidth, tlpMultilineHeight);
                    // A box of the same height is drawn around the cell to the left so it matches
                    // the taller cell beside it. The row then ends, and the next control starts at
                    // the left margin.
                    g.DrawRectangle(pen, CurrentX - tlpWidth, CurrentY, tlpWidth, tlpMultilineHeight);

                    CurrentX = LeftMargin;

                    CurrentY += tlpMultilineHeight;
                }
                else
                {
                    RectangleF tlpRectangle2 = new RectangleF(CurrentX, CurrentY, tlpWidth, tlpFillHeight);
                    g.DrawString(tlpText, tlpControlFont, tlpControlSolidBrush, tlpRectangle2, tlpStringFormat);
                    g.DrawRectangle(pen, CurrentX, CurrentY, tlpWidth, tlpFillHeight);
                    CurrentX += tlpWidth;
                }

                // Once the X cursor reaches four cell widths, the next control starts a new row
                // one cell height lower.
                if (CurrentX >= 4 * tlpWidth)
                {
                    CurrentX = LeftMargin;
                    CurrentY += tlpFillHeight;
                }

                // Page full and controls left: remember where to resume and return true. On the
                // last control no break is taken, even if it overflows.
                if (CurrentY > PageHeight - (TopMargin + BottomMargin) && i + 1 < tlpPanel.Controls.Count)
                {
                    mCurrentControl = i + 1;
                    bResult = true;
                    return bResult;
                }
            }
            // Everything is drawn: reset so a later print starts from the first control, and
            // return false.
            mCurrentControl = 0;
            return bResult;
        }

        /// <summary>
        /// Wraps DrawRows so that a drawing error shows a localized message, is logged, resets the
        /// resume index and returns false, the same value as when nothing is left to draw.
        /// </summary>
        public bool DrawTableLayoutPanel(Graphics g)
        {
            try
            {
                bool bResult = DrawRows(g);

                return bResult;
            }
            catch (Exception e)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(e);
                mCurrentControl = 0;
                return false;
            }
        }


    }
}
