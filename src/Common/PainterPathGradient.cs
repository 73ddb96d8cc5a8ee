#region Using Directives
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
#endregion

namespace Common
{
    //===========================================================
    // Class        : PainterPathGradient
    // Implements   : IPainter
    // Purpose      : Paints the moving part of a BusyBar as a
    //              : band of blocks lit by a path gradient: the
    //              : centre colour in the middle, the corner
    //              : colour in the corners and the horizontal and
    //              : vertical colours at the middles of the sides.
    //===========================================================
    public class PainterPathGradient : IPainter
    {
        private BusyBar busyBar;

        private Color colorCentre = Color.White;
        private Color colorCorner = Color.Gray;
        private Color colorHorizontal = Color.LightGray;
        private Color colorVertical = Color.DarkGray;
        private Color blockLineColor = Color.Black;

        /// <summary>
        /// Colour in the middle of the band.
        /// </summary>
        public Color ColorCentre
        {
            get { return colorCentre; }
            set { colorCentre = value; Invalidate(); }
        }

        /// <summary>
        /// Colour in the four corners of the band.
        /// </summary>
        public Color ColorCorner
        {
            get { return colorCorner; }
            set { colorCorner = value; Invalidate(); }
        }

        /// <summary>
        /// Colour at the middles of the left and right sides of the band.
        /// </summary>
        public Color ColorHorizontal
        {
            get { return colorHorizontal; }
            set { colorHorizontal = value; Invalidate(); }
        }

        /// <summary>
        /// Colour at the middles of the top and bottom sides of the band.
        /// </summary>
        public Color ColorVertical
        {
            get { return colorVertical; }
            set { colorVertical = value; Invalidate(); }
        }

        /// <summary>
        /// Colour of the lines that split the band into blocks.
        /// </summary>
        public Color BlockLineColor
        {
            get { return blockLineColor; }
            set { blockLineColor = value; Invalidate(); }
        }

        public BusyBar BusyBar
        {
            get { return busyBar; }
            set { busyBar = value; }
        }

        public IPainter CreateCopy()
        {
            PainterPathGradient pCopy = (PainterPathGradient)MemberwiseClone();
            pCopy.busyBar = null;
            return pCopy;
        }

        public object Clone()
        {
            return CreateCopy();
        }

        /// <summary>
        /// The band is drawn from the bar's Value alone, so nothing is kept between paints.
        /// </summary>
        public void Reset()
        {
        }

        /// <summary>
        /// The band is a quarter of the bar wide and runs from the left edge (Value 0) to the right
        /// edge (Value 100). Blocks are as wide as the bar is high.
        /// </summary>
        public void Paint(Graphics g, Region r)
        {
            if (busyBar == null)
                return;

            RectangleF rcArea = r.GetBounds(g);
            if (rcArea.Width < 2 || rcArea.Height < 2)
                return;

            float fBlock = Math.Max(4f, rcArea.Height);
            float fBand = Math.Max(fBlock, (float)Math.Round(rcArea.Width / 4f / fBlock) * fBlock);
            float fLeft = rcArea.Left + (rcArea.Width - fBand) * busyBar.Value / 100f;
            RectangleF rcBand = new RectangleF(fLeft, rcArea.Top, fBand, rcArea.Height);

            float fMidX = rcBand.Left + rcBand.Width / 2f;
            float fMidY = rcBand.Top + rcBand.Height / 2f;
            PointF[] ptOutline = new PointF[]
            {
                new PointF(rcBand.Left, rcBand.Top), new PointF(fMidX, rcBand.Top),
                new PointF(rcBand.Right, rcBand.Top), new PointF(rcBand.Right, fMidY),
                new PointF(rcBand.Right, rcBand.Bottom), new PointF(fMidX, rcBand.Bottom),
                new PointF(rcBand.Left, rcBand.Bottom), new PointF(rcBand.Left, fMidY)
            };

            using (GraphicsPath gpBand = new GraphicsPath())
            {
                gpBand.AddLines(ptOutline);
                gpBand.CloseFigure();
                using (PathGradientBrush pgbBand = new PathGradientBrush(gpBand))
                {
                    pgbBand.CenterPoint = new PointF(fMidX, fMidY);
                    pgbBand.CenterColor = colorCentre;
                    pgbBand.SurroundColors = new Color[]
                    {
                        colorCorner, colorVertical, colorCorner, colorHorizontal,
                        colorCorner, colorVertical, colorCorner, colorHorizontal
                    };
                    g.FillRectangle(pgbBand, rcBand);
                }
            }

            using (Pen penBlock = new Pen(blockLineColor))
            {
                for (float fX = rcBand.Left; fX <= rcBand.Right; fX += fBlock)
                {
                    g.DrawLine(penBlock, fX, rcBand.Top, fX, rcBand.Bottom);
                }
                g.DrawLine(penBlock, rcBand.Right - 1, rcBand.Top, rcBand.Right - 1, rcBand.Bottom);
            }
        }

        private void Invalidate()
        {
            if (busyBar != null)
                busyBar.Invalidate();
        }
    }
}
