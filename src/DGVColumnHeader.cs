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
        /// <summary>
        /// Grid whose MouseDown this cell listens to.
        /// </summary>
        DataGridView dgvHooked;

        protected override void Paint(System.Drawing.Graphics graphics,
        System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds,
        int rowIndex, DataGridViewElementStates dataGridViewElementState,
        object value, object formattedValue, string errorText,
        DataGridViewCellStyle cellStyle,
        DataGridViewAdvancedBorderStyle advancedBorderStyle,
        DataGridViewPaintParts paintParts)
        {
            // The box is clicked through the grid's MouseDown, hooked once the cell is painted
            if (dgvHooked != this.DataGridView && this.DataGridView != null)
            {
                if (dgvHooked != null)
                {
                    dgvHooked.MouseDown -= new MouseEventHandler(DataGridView_MouseDown);
                }
                dgvHooked = this.DataGridView;
                dgvHooked.MouseDown += new MouseEventHandler(DataGridView_MouseDown);
            }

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
        /// A press on the box flips the state. The grid's MouseDown is used because Mono passes no
        /// mouse events to header cells; it comes before the grid's ColumnHeaderMouseClick, whose
        /// handlers then read the new state.
        /// </summary>
        private void DataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (e.Button != MouseButtons.Left || dgv != this.DataGridView)
            {
                return;
            }

            // CheckBoxRegion is in the grid's coordinates, as the event's location is
            DataGridView.HitTestInfo hit = dgv.HitTest(e.X, e.Y);
            if (hit.Type != DataGridViewHitTestType.ColumnHeader || hit.ColumnIndex != this.ColumnIndex || !CheckBoxRegion.Contains(e.Location))
            {
                return;
            }

            checkAll = !checkAll;
            dgv.InvalidateCell(this);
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
