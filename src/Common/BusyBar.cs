/*
 * Draws a busy indicator. OnPaint fills the background, shrinks the area by one pixel when a
 * border is drawn, clips to it and lets the attached IPainter draw the moving part, then draws the
 * border on top. The Value, PainterObject and BorderStyle setters request a repaint, except
 * between BeginInit and EndInit; EndInit then repaints once. Attaching a painter links it back to
 * the bar and resets it.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace Common
{
    //===========================================================
    // Class        : BusyBar
    // Inherits     : Control, ISupportInitialize
    // Purpose      : A bar that shows work going on. The bar
    //              : fills its background and hands the drawing
    //              : of the moving part to its IPainter.
    //===========================================================
    public class BusyBar : Control, ISupportInitialize
    {
        private IPainter painter;
        private int iValue;
        private BorderStyle borderStyle = BorderStyle.FixedSingle;
        private bool bInitializing;

        public BusyBar()
        {
            // OnPaint draws everything in one double-buffered pass, and ResizeRedraw repaints on
            // every resize because painters scale their drawing to the client area.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Position of the moving part, 0 to 100; values outside are clamped. The owner advances
        /// it and calls Refresh.
        /// </summary>
        public int Value
        {
            get { return iValue; }
            set
            {
                // Setting 150 stores 100 and setting -5 stores 0, so painters can treat Value as a
                // percentage.
                iValue = Math.Max(0, Math.Min(100, value));
                if (!bInitializing)
                    Invalidate();
            }
        }

        /// <summary>
        /// The painter that draws the moving part. The bar sets itself as the painter's BusyBar.
        /// </summary>
        public IPainter PainterObject
        {
            get { return painter; }
            set
            {
                // The old painter is unlinked only if it still points at this bar, so a painter
                // that has since been given to another bar keeps that link.
                if (painter != null && painter.BusyBar == this)
                    painter.BusyBar = null;
                painter = value;
                if (painter != null)
                {
                    painter.BusyBar = this;
                    painter.Reset();
                }
                if (!bInitializing)
                    Invalidate();
            }
        }

        public BorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                if (!bInitializing)
                    Invalidate();
            }
        }

        public void BeginInit()
        {
            bInitializing = true;
        }

        public void EndInit()
        {
            bInitializing = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rcInner = ClientRectangle;

            using (SolidBrush brBack = new SolidBrush(BackColor))
            {
                e.Graphics.FillRectangle(brBack, rcInner);
            }

            // A 100x20 client area gives the painter 98x18, which keeps it off the one-pixel edge.
            if (borderStyle != BorderStyle.None)
                rcInner.Inflate(-1, -1);

            // With a border, a bar 2 pixels or less in width or height leaves an empty rectangle,
            // so the painter is skipped.
            if (painter != null && rcInner.Width > 0 && rcInner.Height > 0)
            {
                using (Region rgPaint = new Region(rcInner))
                {
                    // Replace keeps the painter's drawing inside rcInner; ResetClip lets the
                    // border then cover the full client rectangle.
                    e.Graphics.SetClip(rgPaint, System.Drawing.Drawing2D.CombineMode.Replace);
                    painter.Paint(e.Graphics, rgPaint);
                    e.Graphics.ResetClip();
                }
            }

            if (borderStyle == BorderStyle.FixedSingle)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            else if (borderStyle == BorderStyle.Fixed3D)
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);

            // Raises the Paint event after the bar is drawn, so handlers draw over it.
            base.OnPaint(e);
        }
    }
}
