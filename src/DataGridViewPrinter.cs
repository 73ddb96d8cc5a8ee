using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace renlevik
{
    /// <summary>
    /// Prints the visible columns and rows of a DataGridView, one page per call of
    /// DrawDataGridView from a PrintPage handler. Columns keep their on-screen widths and are
    /// scaled down together when they are wider than the page.
    /// </summary>
    class DataGridViewPrinter
    {
        DataGridView dgvGrid;
        PrintDocument pdPrintDocument;

        bool IsCenterOnPage;

        bool IsWithTitle;
        string TheTitleText;
        Font TheTitleFont;
        Color TheTitleColor;

        bool IsWithPaging;
        /// <summary>
        /// Kept as the callers pass it (both pass false); the printout does not depend on it.
        /// </summary>
        bool IsContacts;

        /// <summary>
        /// Printed pages are drawn in points, previews in the page's own unit (hundredths of an
        /// inch): page sizes, margins and column widths (hundredths, widths in pixels taken as
        /// such) are multiplied by this. Set on the first page of a run.
        /// </summary>
        float fToPoints = 1f;

        int PageWidth;
        int PageHeight;

        int LeftMargin;
        int TopMargin;

        int RightMargin;
        int BottomMargin;

        float CurrentY;

        /// <summary>
        /// Index into lstRows of the first row not yet printed. It goes back to 0 when the last
        /// page is done, so the same printer can run again (print after a preview).
        /// </summary>
        int iCurrentRow;
        int iPageNumber;

        List<DataGridViewColumn> lstColumns;
        List<float> ColumnsWidth;
        List<DataGridViewRow> lstRows;
        /// <summary>
        /// The grid's header and cell fonts, scaled as the columns are (set in Calculate)
        /// </summary>
        Font fontHeader;
        Font fontCell;
        float fHeaderHeight;
        float fRowHeight;
        float fGridWidth;

        public DataGridViewPrinter(DataGridView aDataGridView,
            PrintDocument aPrintDocument,
            bool CenterOnPage,
            bool WithTitle, string aTitleText, Font aTitleFont, Color aTitleColor,
            bool WithPaging
            , bool IsContacts
            )
        {
            dgvGrid = aDataGridView;
            pdPrintDocument = aPrintDocument;
            IsCenterOnPage = CenterOnPage;

            IsWithTitle = WithTitle;
            TheTitleText = aTitleText;
            TheTitleFont = aTitleFont;
            TheTitleColor = aTitleColor;

            IsWithPaging = WithPaging;
            this.IsContacts = IsContacts;

            iCurrentRow = 0;
            iPageNumber = 0;

            // Page sizes are in hundredths of an inch
            PageWidth = 827;
            PageHeight = 1169;
            LeftMargin = TopMargin = RightMargin = BottomMargin = 40;
            try
            {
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
            catch (InvalidPrinterException e)
            {
                // Without an installed printer the page settings cannot be read; an A4 portrait
                // page with the callers' 40 margins is assumed (enough for a print preview).
                LogManager.Write(e);
            }
        }

        /// <summary>
        /// Collects the visible columns in display order and the visible rows, and works out the
        /// column widths and the header and row heights for this page's Graphics.
        /// </summary>
        private void Calculate(Graphics g)
        {
            lstColumns = new List<DataGridViewColumn>();
            ColumnsWidth = new List<float>();
            lstRows = new List<DataGridViewRow>();

            foreach (DataGridViewColumn dgvcColumn in dgvGrid.Columns)
            {
                if (dgvcColumn.Visible)
                {
                    lstColumns.Add(dgvcColumn);
                }
            }
            lstColumns.Sort(delegate(DataGridViewColumn c1, DataGridViewColumn c2) { return c1.DisplayIndex.CompareTo(c2.DisplayIndex); });

            foreach (DataGridViewRow dgvrRow in dgvGrid.Rows)
            {
                if (dgvrRow.Visible && !dgvrRow.IsNewRow)
                {
                    lstRows.Add(dgvrRow);
                }
            }

            fHeaderHeight = 0;
            fGridWidth = 0;
            foreach (DataGridViewColumn dgvc in lstColumns)
            {
                float fWidth = Math.Max(dgvc.Width, 10) * fToPoints;
                ColumnsWidth.Add(fWidth);
                fGridWidth += fWidth;
            }

            // Columns wider than the printable width are shrunk in proportion
            float fScale = 1f;
            float fPrintableWidth = (PageWidth - LeftMargin - RightMargin) * fToPoints;
            if (fGridWidth > fPrintableWidth && fGridWidth > 0)
            {
                fScale = fPrintableWidth / fGridWidth;
                for (int i = 0; i < ColumnsWidth.Count; i++)
                {
                    ColumnsWidth[i] = ColumnsWidth[i] * fScale;
                }
                fGridWidth = fPrintableWidth;
            }

            // The fonts are scaled as the columns are, so a cell holds what it holds on screen
            Font font = dgvGrid.ColumnHeadersDefaultCellStyle.Font ?? dgvGrid.Font;
            fontHeader = new Font(font.FontFamily, font.Size * fToPoints * fScale, font.Style, font.Unit);
            font = dgvGrid.DefaultCellStyle.Font ?? dgvGrid.Font;
            fontCell = new Font(font.FontFamily, font.Size * fToPoints * fScale, font.Style, font.Unit);
            foreach (DataGridViewColumn dgvc in lstColumns)
            {
                fHeaderHeight = Math.Max(fHeaderHeight, g.MeasureString(dgvc.HeaderText, fontHeader).Height + 4);
            }
            fRowHeight = g.MeasureString("Ag", fontCell).Height + 4;
        }

        private void DrawHeader(Graphics g, float fStartX)
        {
            Pen pen = new Pen(dgvGrid.GridColor, 1);
            Color colorHeaderBack = dgvGrid.ColumnHeadersDefaultCellStyle.BackColor;
            if (colorHeaderBack.IsEmpty || colorHeaderBack == Color.Transparent)
            {
                colorHeaderBack = SystemColors.Control;
            }
            // The header text keeps the grid's header colours, so it stays readable on its fill
            Color colorHeaderFore = dgvGrid.ColumnHeadersDefaultCellStyle.ForeColor;
            if (colorHeaderFore.IsEmpty || colorHeaderFore == colorHeaderBack)
            {
                colorHeaderFore = Color.Black;
            }
            SolidBrush brushBack = new SolidBrush(colorHeaderBack);
            SolidBrush brushFore = new SolidBrush(colorHeaderFore);

            StringFormat sfHeader = new StringFormat();
            sfHeader.Trimming = StringTrimming.EllipsisCharacter;
            sfHeader.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit;
            sfHeader.LineAlignment = StringAlignment.Center;

            float CurrentX = fStartX;
            for (int i = 0; i < lstColumns.Count; i++)
            {
                RectangleF rectCell = new RectangleF(CurrentX, CurrentY, ColumnsWidth[i], fHeaderHeight);
                g.FillRectangle(brushBack, rectCell);
                g.DrawString(lstColumns[i].HeaderText, fontHeader, brushFore, rectCell, sfHeader);
                g.DrawRectangle(pen, CurrentX, CurrentY, ColumnsWidth[i], fHeaderHeight);
                CurrentX += ColumnsWidth[i];
            }
            CurrentY += fHeaderHeight;

            pen.Dispose();
            brushBack.Dispose();
            brushFore.Dispose();
            sfHeader.Dispose();
        }

        /// <summary>
        /// Draws rows from iCurrentRow until the page is full. Returns true when rows are left.
        /// </summary>
        private bool DrawRows(Graphics g, float fStartX)
        {
            Pen pen = new Pen(dgvGrid.GridColor, 1);
            SolidBrush brushFore = new SolidBrush(Color.Black);

            StringFormat sfCell = new StringFormat();
            sfCell.Trimming = StringTrimming.EllipsisCharacter;
            sfCell.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit;
            sfCell.LineAlignment = StringAlignment.Center;

            float fBottom = (PageHeight - BottomMargin) * fToPoints;
            if (IsWithPaging)
            {
                fBottom -= fRowHeight;
            }

            bool bResult = false;
            int iRowsOnPage = 0;
            while (iCurrentRow < lstRows.Count)
            {
                // At least one row goes on every page, so a tiny page cannot loop forever
                if (CurrentY + fRowHeight > fBottom && iRowsOnPage > 0)
                {
                    bResult = true;
                    break;
                }

                DataGridViewRow dgvrRow = lstRows[iCurrentRow];
                float CurrentX = fStartX;
                for (int i = 0; i < lstColumns.Count; i++)
                {
                    RectangleF rectCell = new RectangleF(CurrentX, CurrentY, ColumnsWidth[i], fRowHeight);
                    DataGridViewCell dgvCell = dgvrRow.Cells[lstColumns[i].Index];
                    object oValue = dgvCell.FormattedValue;

                    if (oValue is Image)
                    {
                        Image img = (Image)oValue;
                        float fScale = Math.Min((rectCell.Width - 2) / img.Width, (rectCell.Height - 2) / img.Height);
                        if (fScale > 1)
                        {
                            fScale = 1;
                        }
                        if (fScale > 0)
                        {
                            float fW = img.Width * fScale;
                            float fH = img.Height * fScale;
                            g.DrawImage(img, rectCell.X + (rectCell.Width - fW) / 2, rectCell.Y + (rectCell.Height - fH) / 2, fW, fH);
                        }
                    }
                    else if (oValue != null)
                    {
                        g.DrawString(oValue.ToString(), fontCell, brushFore, rectCell, sfCell);
                    }

                    g.DrawRectangle(pen, CurrentX, CurrentY, ColumnsWidth[i], fRowHeight);
                    CurrentX += ColumnsWidth[i];
                }

                CurrentY += fRowHeight;
                iCurrentRow++;
                iRowsOnPage++;
            }

            pen.Dispose();
            brushFore.Dispose();
            sfCell.Dispose();
            return bResult;
        }

        /// <summary>
        /// What a length in the page unit (hundredths of an inch) is multiplied by to be drawn on
        /// the document's graphics: Mono's printer (PostScript) graphics place text and images in
        /// points whatever the page unit; its preview graphics keep to the page unit.
        /// </summary>
        internal static float ToPoints(PrintDocument pdDocument)
        {
            return pdDocument.PrintController.IsPreview ? 1f : 72f / 100f;
        }

        /// <summary>
        /// Draws one page (title, column headers, as many rows as fit, page number) and returns
        /// true when more pages follow.
        /// </summary>
        public bool DrawDataGridView(Graphics g)
        {
            try
            {
                if (iCurrentRow == 0 && iPageNumber == 0)
                {
                    // A printed page is drawn in points, for text and lines to meet
                    fToPoints = ToPoints(pdPrintDocument);
                }
                if (fToPoints != 1f)
                {
                    g.PageUnit = GraphicsUnit.Point;
                }

                if (iCurrentRow == 0 && iPageNumber == 0)
                {
                    Calculate(g);
                }
                iPageNumber++;

                float fStartX = LeftMargin * fToPoints;
                if (IsCenterOnPage)
                {
                    fStartX = (PageWidth * fToPoints - fGridWidth) / 2;
                }

                CurrentY = TopMargin * fToPoints;

                if (IsWithTitle && !string.IsNullOrEmpty(TheTitleText))
                {
                    StringFormat sfTitle = new StringFormat();
                    sfTitle.Trimming = StringTrimming.Word;
                    sfTitle.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                    sfTitle.Alignment = IsCenterOnPage ? StringAlignment.Center : StringAlignment.Near;

                    SizeF sizeTitle = g.MeasureString(TheTitleText, TheTitleFont);
                    RectangleF rectTitle = new RectangleF(LeftMargin * fToPoints, CurrentY, (PageWidth - LeftMargin - RightMargin) * fToPoints, sizeTitle.Height);
                    SolidBrush brushTitle = new SolidBrush(TheTitleColor);
                    g.DrawString(TheTitleText, TheTitleFont, brushTitle, rectTitle, sfTitle);
                    brushTitle.Dispose();
                    sfTitle.Dispose();

                    CurrentY += sizeTitle.Height + 5;
                }

                DrawHeader(g, fStartX);
                bool bResult = DrawRows(g, fStartX);

                if (IsWithPaging)
                {
                    StringFormat sfPage = new StringFormat();
                    sfPage.Alignment = StringAlignment.Center;
                    RectangleF rectPage = new RectangleF(LeftMargin * fToPoints, (PageHeight - BottomMargin) * fToPoints - fRowHeight, (PageWidth - LeftMargin - RightMargin) * fToPoints, fRowHeight);
                    g.DrawString(iPageNumber.ToString(), fontCell, Brushes.Black, rectPage, sfPage);
                    sfPage.Dispose();
                }

                if (!bResult)
                {
                    // Last page done: the next print run starts again from the first row
                    iCurrentRow = 0;
                    iPageNumber = 0;
                }

                return bResult;
            }
            catch (Exception e)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(e);
                iCurrentRow = 0;
                iPageNumber = 0;
                return false;
            }
        }
    }
}
