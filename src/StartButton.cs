/*
 * Provides an owner-drawn, double-buffered button control that draws an optional image and text
 * over a transparent background, with a translucent blue highlight for hover and press. The mouse
 * overrides move the state field between Normal, MouseOver and Pushed and then invalidate, and
 * OnPaint picks the fill from that state. GetPoints places the image and text and reruns when the
 * image, text, size or parent changes. The control implements IButtonControl, so a form can use it
 * as its accept or cancel button, and a DialogResult other than None is copied to the owning form
 * on click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace renlevik
{
    public class StartButton : System.Windows.Forms.UserControl, System.Windows.Forms.IButtonControl
    {
        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        public enum States
        {
            Normal = 0,
            MouseOver = 1,
            Pushed = 2
        }
        /// <summary>
        /// Drives OnPaint. It is protected so subclasses can read or set it.
        /// </summary>
        protected StartButton.States state;

        private System.Drawing.Image image;
        private bool isdefault;
        private System.Windows.Forms.DialogResult dialogresult;
        private System.Drawing.Point imagepoint;
        private System.Drawing.Point textpoint;
        private System.Drawing.Rectangle bounds;
        private System.Drawing.StringFormat stringformat;
        private System.Windows.Forms.ToolTip tooltip;

        private System.Drawing.Color textcolor = SystemColors.ControlText;
        private System.Drawing.SolidBrush textbrush = new SolidBrush(System.Drawing.Color.Black);
        /// <summary>
        /// Blue at alpha 25 of 255 is the MouseOver fill; Pushed paints alpha 50.
        /// </summary>
        private System.Drawing.SolidBrush backgroundbrush = new SolidBrush(Color.FromArgb(25, 0, 0, 255));

        /// <summary>
        /// UserPaint with AllPaintingInWmPaint and DoubleBuffer makes OnPaint draw everything in
        /// one buffered pass. StandardDoubleClick is off, so DoubleClick is not raised.
        /// </summary>
        public StartButton()
        {
            // Initialize
            SetStyle(ControlStyles.DoubleBuffer |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint |
                ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.StandardDoubleClick, false);
            SetStyle(ControlStyles.Selectable, true);
            // Setting Size here raises OnSizeChanged, which fills bounds before any mouse event
            // reads it.
            Size = new Size(10, 10);
            ResizeRedraw = true;

            // Create tooltip
            tooltip = new ToolTip();
            InitializeComponent();
        }

        [RefreshProperties(RefreshProperties.Repaint), DefaultValue(null)]
        public Image Image
        {
            get
            {
                return image;
            }
            // Recomputes placement for the new image size before repainting.
            set
            {
                image = value;
                GetPoints();
                Invalidate();
            }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                Invalidate();
            }
        }

        [RefreshProperties(RefreshProperties.Repaint), DefaultValue(typeof(Color), "ControlText")]
        public Color TextColor
        {
            get
            {
                return textcolor;
            }
            // Disposes the previous brush before replacing it, so each colour change leaves only
            // one live brush.
            set
            {
                textcolor = value;
                if (textbrush != null)
                {
                    textbrush.Dispose();
                }
                textbrush = new SolidBrush(textcolor);
                Invalidate();
            }
        }       

        public string ToolTip
        {
            get
            {
                return tooltip.GetToolTip(this);
            }
            // This ToolTip instance serves only this control, so RemoveAll just clears the old
            // text before the new text is set.
            set
            {
                tooltip.RemoveAll();
                tooltip.SetToolTip(this, value);
            }
        }

        /// <summary>
        /// With no image, nothing is recomputed and textpoint keeps its last value, which starts at
        /// (0, 0). With an image, the text starts 4 pixels to its right and is centred vertically.
        /// For example, with a 100 x 40 control, a 32 x 32 image and a 15-pixel font, empty text
        /// puts the image at (34, 4); otherwise the image is at (4, 4) and the text at (40, 12).
        /// </summary>
        private void GetPoints()
        {
            int width = base.Width;
            int height = base.Height;
            if (Image != null)
            {
                if (Text.Length == 0)
                {
                    imagepoint = new System.Drawing.Point((width - Image.Width) / 2, (height - Image.Height) / 2);
                }
                else
                {
                    imagepoint = new Point(4, (height - Image.Height) / 2);
                }
                textpoint = new System.Drawing.Point((4 + Image.Width) + 4, (height - Font.Height) / 2);
            }
        }

        #region Mouse Callbacks
        /// <summary>
        /// Any move inside the bounds sets MouseOver, so the Pushed fill shows only until the mouse
        /// moves while the button is held.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!bounds.Contains(e.X, e.Y))
            {
                state = States.Normal;
            }
            else
            {
                state = States.MouseOver;
            }
            Invalidate(bounds);
            base.OnMouseMove(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            state = StartButton.States.MouseOver;
            Invalidate(bounds);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            state = States.Normal;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Right and middle presses return before the base handler, so MouseDown is not raised
            // for them.
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return;
            }
            if (bounds.Contains(e.X, e.Y))
            {
                state = States.Pushed;
                Focus();
            }
            else
            {
                state = States.Normal;
            }
            Invalidate(bounds);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                state = States.Normal;
            }
            Invalidate(bounds);
            base.OnMouseUp(e);
        }
        #endregion

        #region More Callbacks
        protected override void OnEnter(EventArgs e)
        {
            Invalidate(bounds);
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            Invalidate(bounds);
            base.OnLeave(e);
        }

        /// <summary>
        /// Setting the owning form's DialogResult closes that form when it is shown modally.
        /// FindForm looks up the form that contains the control.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (state == StartButton.States.Pushed)
            {
                state = States.Normal;
                Invalidate(bounds);
            }

            // Process this click as IButtonControl
            if (DialogResult != DialogResult.None)
            {
                Form f = FindForm();
                f.DialogResult = DialogResult;
            }
            base.OnClick(e);
        }
        /// <summary>
        /// Reuses OnParentChanged to rerun GetPoints for the new size. While the control has a
        /// parent, this also raises ParentChanged to any subscribers on each resize.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            bounds = new Rectangle(0, 0, Width, Height);
            OnParentChanged(e);
            base.OnSizeChanged(e);
        }

        #endregion

        protected override void OnParentChanged(EventArgs e)
        {
            // Without a parent, it returns before base, so neither GetPoints nor the ParentChanged
            // event runs.
            if (Parent == null)
            {
                return;
            }
            GetPoints();
            base.OnParentChanged(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (stringformat != null)
            {
                stringformat.Dispose();
            }

            stringformat = new StringFormat();
            // Show makes an ampersand underline the next character instead of being drawn.
            stringformat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
            GetPoints();
            base.OnTextChanged(e);
        }

        /// <summary>
        /// The state fill is drawn first so the image and text are painted on top of it. Normal
        /// leaves the background unfilled.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            switch (state)
            {
                case States.MouseOver:
                    e.Graphics.FillRectangle(backgroundbrush, new Rectangle(0, 0, this.Width, this.Height));
                    e.Graphics.DrawRectangle(new Pen( Color.Black), new Rectangle(0, 0, this.Width - 1, this.Height - 1));
                    break;

                case States.Pushed:
                    e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(50, 0, 0, 255)), new Rectangle(0, 0, Width, Height));
                    break;

                case States.Normal:
                    break;
            }
            if (image != null)
            {
                if (Enabled)
                {
                    e.Graphics.DrawImage(image, new Rectangle(imagepoint.X, imagepoint.Y, image.Width, image.Height));
                }
                else
                {
                    // A disabled control draws a greyed copy of the image, blended with BackColor.
                    ControlPaint.DrawImageDisabled(e.Graphics, image, imagepoint.X, imagepoint.Y, BackColor);
                }
            }
            e.Graphics.DrawString(Text, Font, textbrush, textpoint, stringformat);
        }

        // Button Support
        public void PerformClick()
        {
            // CanSelect is false when the control or a parent is hidden or disabled, and in that
            // case nothing happens.
            if (CanSelect)
            {
                OnClick(EventArgs.Empty);
            }
        }

        public void NotifyDefault(bool value)
        {
            // Notify default visibility has changed
            isdefault = value;
            Invalidate();
        }

        public System.Windows.Forms.DialogResult DialogResult
        {
            get
            {
                return dialogresult;
            }
            set
            {
                dialogresult = value;
            }
        }
        
    }
}
