/*
 * Draws a grid column header cell with a checkbox at its left edge, followed by the text in sText,
 * and flips a checked flag when the header is clicked near that box. Paint reads the flag to pick
 * the checkbox state and stores the box rectangle. OnMouseClick reuses that rectangle's size,
 * flips the flag and repaints the grid. CheckAll lets other code read or set the flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace renlevik
{
    class DGVColumnHeaderText : DataGridViewColumnHeaderCell
    {
        /// <summary>
        /// Recomputed on each Paint, so it stays an empty 0x0 rectangle until the first paint.
        /// </summary>
        Rectangle CheckBoxRegion;
        bool checkAll;
        public string sText;
        /// <summary>
        /// Pixels added to the text's top edge, moving the label down, or up when negative.
        /// </summary>
        public int iDistance;
        protected override void Paint(System.Drawing.Graphics graphics,
        System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds,
        int rowIndex, DataGridViewElementStates dataGridViewElementState,
        object value, object formattedValue, string errorText,
        DataGridViewCellStyle cellStyle,
        DataGridViewAdvancedBorderStyle advancedBorderStyle,
        DataGridViewPaintParts paintParts)
        {
            // Paint the base content
            base.Paint(graphics, clipBounds, cellBounds, rowIndex,
            dataGridViewElementState, "", formattedValue, errorText, cellStyle,
            advancedBorderStyle, paintParts);

            // Calculate the area in which to draw the Header of "Check All".
            CheckBoxRegion = new Rectangle(
            cellBounds.Location.X + 4,
            cellBounds.Location.Y + 3,
            15,     // fixed Width for this type of "check box"
            cellBounds.Size.Height - 4);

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

            // The text starts 22 px right of the cell edge, past the 15 px box drawn at +4. For
            // example, a cell at X=100 with width 120 has its box at 104–118 and its text from 122
            // with width 102.
            Rectangle newRect = new Rectangle(cellBounds.Location.X + 5 + 17,
                cellBounds.Location.Y + 2 + iDistance, cellBounds.Size.Width - 18,
                cellBounds.Size.Height - 2);

            Rectangle newRect2 = new Rectangle(cellBounds.Location.X + 1 + 17,
                cellBounds.Location.Y + 2, cellBounds.Size.Width - 19,
                cellBounds.Size.Height - 6);

            graphics.FillRectangle(new SolidBrush(Color.Transparent), newRect2);
            graphics.DrawString(sText,
                      cellStyle.Font,
                      new SolidBrush(cellStyle.ForeColor),
                      newRect);

        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // Check if the click is within the checkbox area

            if (e.X < 4 || e.X > 15)
                //if clicked outside Checkbox area but in the same cell...
                return;


            // Moves the box to a cell-relative origin of (0,0) so it matches the coordinates in
            // e.Location.
            Rectangle boxId =
            new Rectangle(new Point(0, 0), CheckBoxRegion.Size);
            // The flag flips on every click that passes the X test, but the grid repaints only
            // when the click also falls inside boxId.
            checkAll = !checkAll;
            if (boxId.Contains(e.Location))
                this.DataGridView.Invalidate();
            base.OnMouseClick(e);
        }

        public bool CheckAll
        {
            get
            {
                return checkAll;
            }
            // Setting the flag does not invalidate the grid, so the checkbox shows the new state
            // only on the next repaint.
            set
            {
                checkAll = value;
            }

        }
    }
}
