#region Using Directives
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
#endregion

namespace Common
{
    //===========================================================
    // Class        : PainterSillyscope
    // Implements   : IPainter
    // Purpose      : Paints the moving part of a BusyBar like an
    //              : oscilloscope: a grid and a trace through
    //              : Points that scrolls with the bar's Value.
    //===========================================================
    public class PainterSillyscope : IPainter
    {
        private const int GRID_STEP = 8;

        private BusyBar busyBar;

        private Color gridLineColor = Color.DarkGreen;
        private Color lineColor = Color.Lime;
        private PointF[] points = new PointF[0];

        public Color GridLineColor
        {
            get { return gridLineColor; }
            set { gridLineColor = value; Invalidate(); }
        }

        /// <summary>
        /// Colour of the trace; Color.Empty draws it in the bar's ForeColor.
        /// </summary>
        public Color LineColor
        {
            get { return lineColor; }
            set { lineColor = value; Invalidate(); }
        }

        /// <summary>
        /// One period of the trace: X from 0 to 1 across the bar, Y from 0 (top) to 1 (bottom).
        /// </summary>
        public PointF[] Points
        {
            get { return points; }
            set { points = value ?? new PointF[0]; Invalidate(); }
        }

        public BusyBar BusyBar
        {
            get { return busyBar; }
            set { busyBar = value; }
        }

        public IPainter CreateCopy()
        {
            PainterSillyscope pCopy = (PainterSillyscope)MemberwiseClone();
            pCopy.busyBar = null;
            pCopy.points = (PointF[])points.Clone();
            return pCopy;
        }

        public object Clone()
        {
            return CreateCopy();
        }

        /// <summary>
        /// The trace is drawn from the bar's Value alone, so nothing is kept between paints.
        /// </summary>
        public void Reset()
        {
        }

        public void Paint(Graphics g, Region r)
        {
            if (busyBar == null)
                return;

            RectangleF rcArea = r.GetBounds(g);
            if (rcArea.Width < 2 || rcArea.Height < 2)
                return;

            using (Pen penGrid = new Pen(gridLineColor))
            {
                for (float fX = rcArea.Left; fX < rcArea.Right; fX += GRID_STEP)
                    g.DrawLine(penGrid, fX, rcArea.Top, fX, rcArea.Bottom);
                for (float fY = rcArea.Top; fY < rcArea.Bottom; fY += GRID_STEP)
                    g.DrawLine(penGrid, rcArea.Left, fY, rcArea.Right, fY);
            }

            if (points.Length < 2)
                return;

            // The period is repeated across the bar and shifted left as Value grows, so the trace
            // scrolls by one period from Value 0 to Value 100.
            float fShift = rcArea.Width * busyBar.Value / 100f;
            PointF[] ptTrace = new PointF[points.Length * 3];
            for (int iPeriod = 0; iPeriod < 3; iPeriod++)
            {
                for (int iCount = 0; iCount < points.Length; iCount++)
                {
                    ptTrace[iPeriod * points.Length + iCount] = new PointF(
                        rcArea.Left + (points[iCount].X + iPeriod - 1) * rcArea.Width - fShift,
                        rcArea.Top + points[iCount].Y * (rcArea.Height - 1));
                }
            }

            Color colTrace = lineColor.IsEmpty ? busyBar.ForeColor : lineColor;
            using (Pen penTrace = new Pen(colTrace))
            {
                SmoothingMode smOld = g.SmoothingMode;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.DrawLines(penTrace, ptTrace);
                g.SmoothingMode = smOld;
            }
        }

        private void Invalidate()
        {
            if (busyBar != null)
                busyBar.Invalidate();
        }
    }
}
