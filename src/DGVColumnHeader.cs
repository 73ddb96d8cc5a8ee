using System;
using System.Drawing;
using System.Windows.Forms;
namespace renlevik
{
    /// <summary>
    /// Column header cell that shows only a "check all" box. A click on the box flips CheckAll;
    /// the grid's ColumnHeaderMouseClick handler then copies CheckAll into the column's cells.
    /// </summary>
    class DGVColumnHeader : DataGridViewColumnHeaderCell
    {
        /// <summary>
        /// Recomputed on every paint and used by the click test.
        /// </summary>
        Rectangle CheckBoxRegion;
        bool checkAll;

        protected override void Paint(System.Drawing.Graphics graphics,
        System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds,
        int rowIndex, DataGridViewElementStates dataGridViewElementState,
        object value, object formattedValue, string errorText,
        DataGridViewCellStyle cellStyle,
        DataGridViewAdvancedBorderStyle advancedBorderStyle,
        DataGridViewPaintParts paintParts)
        {
            // Paint the base content without the header text; the box takes its place
            base.Paint(graphics, clipBounds, cellBounds, rowIndex,
            dataGridViewElementState, "", "", errorText, cellStyle,
            advancedBorderStyle, paintParts);

            // The box is 15 px wide and centred in the cell
            int iBoxSize = Math.Min(15, cellBounds.Size.Height - 4);
            CheckBoxRegion = new Rectangle(
            cellBounds.Location.X + (cellBounds.Size.Width - iBoxSize) / 2,
            cellBounds.Location.Y + (cellBounds.Size.Height - iBoxSize) / 2,
            iBoxSize,
            iBoxSize);

            // Draw the Header checkbox
            if (checkAll)
            {
                ControlPaint.DrawCheckBox(graphics,
                CheckBoxRegion, ButtonState.Checked);
            }
            else
            {
                ControlPaint.DrawCheckBox(graphics,
                CheckBoxRegion, ButtonState.Normal);
            }
        }

        /// <summary>
        /// The event's coordinates are relative to the cell, so the box is moved to the cell origin
        /// before the test.
        /// </summary>
        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // The box is centred the same way as in Paint, measured from the cell origin
            int iCellWidth = this.OwningColumn.Width;
            int iCellHeight = this.DataGridView.ColumnHeadersHeight;
            Rectangle boxInCell = new Rectangle(
                (iCellWidth - CheckBoxRegion.Width) / 2,
                (iCellHeight - CheckBoxRegion.Height) / 2,
                CheckBoxRegion.Width,
                CheckBoxRegion.Height);

            // A click beside the box leaves the state alone
            if (!boxInCell.Contains(e.Location))
            {
                base.OnMouseClick(e);
                return;
            }

            checkAll = !checkAll;
            this.DataGridView.InvalidateCell(this);
            base.OnMouseClick(e);
        }

        /// <summary>
        /// Setting this does not redraw, so the caller must invalidate the grid to show the new
        /// state.
        /// </summary>
        public bool CheckAll
        {
            get
            {
                return checkAll;
            }
            set
            {
                checkAll = value;
            }
        }
    }
}
