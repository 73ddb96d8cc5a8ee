using System;
using System.Drawing;
using System.Windows.Forms;
namespace renlevik
{
    /// <summary>
    /// Column header cell that draws its Image. With no header text the image is centred in the
    /// cell; with text the image sits at the left and the text follows it. Without an image the
    /// cell paints like a plain header cell.
    /// </summary>
    public class DataGridViewImageColumnHeaderCell : DataGridViewColumnHeaderCell
    {
        private Image imgImage;

        public DataGridViewImageColumnHeaderCell()
        {
        }

        /// <summary>
        /// Setting the image redraws the header if the cell already belongs to a grid.
        /// </summary>
        public Image Image
        {
            get
            {
                return imgImage;
            }
            set
            {
                imgImage = value;
                if (this.DataGridView != null && this.ColumnIndex >= 0)
                {
                    this.DataGridView.InvalidateCell(this);
                }
            }
        }

        /// <summary>
        /// DataGridViewColumn.HeaderCell clones the cell in some cases, so the image has to travel
        /// with the copy.
        /// </summary>
        public override object Clone()
        {
            DataGridViewImageColumnHeaderCell dgvichCell = (DataGridViewImageColumnHeaderCell)base.Clone();
            dgvichCell.imgImage = this.imgImage;
            return dgvichCell;
        }

        protected override void Paint(System.Drawing.Graphics graphics,
        System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds,
        int rowIndex, DataGridViewElementStates dataGridViewElementState,
        object value, object formattedValue, string errorText,
        DataGridViewCellStyle cellStyle,
        DataGridViewAdvancedBorderStyle advancedBorderStyle,
        DataGridViewPaintParts paintParts)
        {
            if (imgImage == null)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex,
                dataGridViewElementState, value, formattedValue, errorText, cellStyle,
                advancedBorderStyle, paintParts);
                return;
            }

            string sText = (formattedValue == null) ? "" : formattedValue.ToString();

            // The background and border are painted by the base cell, the text and image here
            base.Paint(graphics, clipBounds, cellBounds, rowIndex,
            dataGridViewElementState, "", "", errorText, cellStyle,
            advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);

            // The image keeps its size unless the cell is smaller, then it is scaled down
            int iImgHeight = Math.Min(imgImage.Height, cellBounds.Height - 4);
            int iImgWidth = Math.Min(imgImage.Width, cellBounds.Width - 4);
            if (iImgHeight <= 0 || iImgWidth <= 0)
            {
                return;
            }
            float fScale = Math.Min((float)iImgWidth / imgImage.Width, (float)iImgHeight / imgImage.Height);
            iImgWidth = (int)(imgImage.Width * fScale);
            iImgHeight = (int)(imgImage.Height * fScale);

            int iImgX;
            if (sText == "")
            {
                iImgX = cellBounds.X + (cellBounds.Width - iImgWidth) / 2;
            }
            else
            {
                iImgX = cellBounds.X + 2;
            }
            int iImgY = cellBounds.Y + (cellBounds.Height - iImgHeight) / 2;

            if ((paintParts & DataGridViewPaintParts.ContentForeground) != 0)
            {
                graphics.DrawImage(imgImage, new Rectangle(iImgX, iImgY, iImgWidth, iImgHeight));

                if (sText != "")
                {
                    Rectangle rectText = new Rectangle(iImgX + iImgWidth + 2, cellBounds.Y,
                        cellBounds.Right - (iImgX + iImgWidth + 2), cellBounds.Height);
                    TextRenderer.DrawText(graphics, sText, cellStyle.Font, rectText, cellStyle.ForeColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                }
            }
        }
    }
}
