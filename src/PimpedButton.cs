using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using Crownwood.DotNetMagic.Common;
using renlevik;
using Crownwood.DotNetMagic.Controls;

namespace renlevik
{
    /// <summary>
    /// Custom button style.
    /// </summary>
    public class PimpedButton :Crownwood.DotNetMagic.Controls.ButtonWithStyle
    {
        /// <summary>
        /// States.
        /// </summary>
        public enum States
        {
            /// <summary>
            /// Button is normal.
            /// </summary>
            Normal,
            /// <summary>
            /// Mouse is over the button.
            /// </summary>
            MouseOver,
            /// <summary>
            /// Button is pushed.
            /// </summary>
            Pushed
        }
        private System.ComponentModel.IContainer components;

        protected PimpedButton.States state;

        private Image image;
        private DialogResult dialogresult;

        private Color textcolor = Color.FromArgb(46, 61, 92);

        private Point imagepoint, textpoint;

        private Rectangle bounds;

        private StringFormat stringformat;

        private SolidBrush textbrush = new SolidBrush(Color.FromArgb(46, 61, 92));



        

        

        private ToolTip tooltip;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PimpedButton"/> class.
        /// </summary>
        public PimpedButton()
		{
			// Transparent BackColor is accepted only because SupportsTransparentBackColor and
			// UserPaint are both on. UserPaint also hands all drawing to OnPaint.
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, false);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.StandardDoubleClick, false);
			SetStyle(ControlStyles.Selectable, true);
			
			this.Size = new Size(10, 10);
			// Any resize repaints the whole control, since both image and text positions depend on
			// the size.
			this.ResizeRedraw = true;

			tooltip = new ToolTip();

            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the image displayed on the button.
        /// </summary>
        /// <value>The image.</value>
		[DefaultValue(null), RefreshProperties(RefreshProperties.Repaint)]
		public Image Image 
		{ 
			get 
			{ 
				return image; 
			} 
			set 
			{ 
				image = value;
				// The layout depends on the image size, so the positions are recomputed before
				// repainting.
				GetPoints();
				Invalidate();
			} 
		}

        /// <summary>
        /// Gets or sets the text displayed on the button.
        /// </summary>
        /// <value>The text.</value>
		public override string Text 
		{ 
			get
			{ 
				return base.Text; 
			} 
			set
			{ 
				// Setting base.Text raises OnTextChanged when the value differs, and that is where
				// the positions are recomputed.
				base.Text = value; 
				Invalidate();
			}
		}

        /// <summary>
        /// Gets or sets the color of the text displayed on the button.
        /// </summary>
        /// <value>The color of the text.</value>
		[DefaultValue(typeof(Color),"ControlText"), RefreshProperties(RefreshProperties.Repaint)]
		public Color TextColor
		{
			get { return textcolor; }
			set 
			{ 
				textcolor = value;
				if (textbrush != null) 
				{
					// The old brush is disposed so each colour change does not leak a GDI brush.
					textbrush.Dispose();
				}
				textbrush = new SolidBrush(textcolor);
				Invalidate();
			}
		}        

		private void GetPoints()
		{
			// With an image and no text, the image is centred and the text point shares its spot.
			// With both, the image sits 8 px from the left and the text 6 px after it. For
			// example, a 24x24 image in a 100x28 button goes at (8,2) and the text at x=38.
			int iW = Width, iH = Height;

			if (Image != null)
			{
				if (Text.Length == 0)
				{
					imagepoint = new Point((iW - Image.Width) / 2, (iH - Image.Height) / 2);
					textpoint = imagepoint;
				}
				else
				{
					imagepoint = new Point(8, ((iH - Image.Height) / 2));
					textpoint = new Point(8 + Image.Width + 6,(iH - this.Font.Height) / 2);
				}
			}
			else
			{
				// Text width is estimated at 9 px per character. For example, "Cancel" in a 100 px
				// button starts at (100-54-2)/2 = 22.
				textpoint = new Point(((iW - (Text.Length * 9)) -2)/ 2, (iH - this.Font.Height) / 2);
			}
		}

        
    	/// <summary>
    	/// On mouse move.
    	/// </summary>
    	/// <param name="e">event's arguments</param>
    	protected override void OnMouseMove(MouseEventArgs e)
		{
			if (bounds.Contains(e.X, e.Y))
			{
				state = States.MouseOver;
			}
			else
 			{
				state = States.Normal;
			}
			Invalidate(bounds);

			base.OnMouseMove(e);
		}

    	/// <summary>
    	/// On mouse enter
    	/// </summary>
    	/// <param name="e">event's arguments</param>
    	protected override void OnMouseEnter(EventArgs e)
		{
			state = States.MouseOver;
			Invalidate(bounds);

			base.OnMouseEnter(e);
		}

    	/// <summary>
    	/// On mouse leave.
    	/// </summary>
    	/// <param name="e">event's arguments</param>
    	protected override void OnMouseLeave(EventArgs e)
		{
			state = States.Normal;
			Invalidate();

			base.OnMouseLeave(e);
		}

    	/// <summary>
    	/// On mouse down.
    	/// </summary>
    	/// <param name="e">event's argumnets</param>
    	protected override void OnMouseDown(MouseEventArgs e)
		{
			// Other buttons return before base.OnMouseDown, so MouseDown handlers never see them.
			if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
			{
				return;
			}
			if (bounds.Contains(e.X, e.Y))
			{
				state = States.Pushed;
				// Taking focus triggers OnEnter, which repaints.
				Focus();
			}
			else
			{
				state = States.Normal;
			}
			Invalidate(bounds);
			
			base.OnMouseDown(e);
		}
    	/// <summary>
    	/// On mouse up.
    	/// </summary>
    	/// <param name="e">event's arguments</param>
    	protected override void OnMouseUp(MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				state = States.Normal;
			}
			Invalidate(bounds);

			base.OnMouseUp(e);
		}

    	/// <summary>
    	/// On enter.
    	/// </summary>
    	/// <param name="e">event's arguments</param>
    	protected override void OnEnter(EventArgs e)
		{
			Invalidate(bounds);

			base.OnEnter(e);
		}

    	/// <summary>
    	/// On leave.
    	/// </summary>
    	/// <param name="e">event's arguments</param>
    	protected override void OnLeave(EventArgs e)
		{
			Invalidate(bounds);

			base.OnLeave(e);
		}

    	/// <summary>
    	/// On click.
    	/// </summary>
    	/// <param name="e">event's arguments</param>
    	protected override void OnClick(EventArgs e)
		{
			if (state == States.Pushed)
			{
				state = States.Normal;
				Invalidate(bounds);
			}

			if (dialogresult != DialogResult.None)
			{
				Form form = FindForm();
				form.DialogResult = this.DialogResult;
			}
			base.OnClick(e);
		}
    	/// <summary>
    	/// On size changed.
    	/// </summary>
    	/// <param name="e">event's arguments</param>
    	protected override void OnSizeChanged(EventArgs e)
		{
			// Calling OnParentChanged recomputes the layout, and it also raises ParentChanged on
			// every resize while the button has a parent.
			bounds = new Rectangle(0, 0, this.Width, this.Height);
			OnParentChanged(e);

			base.OnSizeChanged(e);
		}
    	/// <summary>
    	/// On parent changed.
    	/// </summary>
    	/// <param name="e">event's arguments</param>
    	protected override void OnParentChanged(EventArgs e)
		{
			// With no parent the layout is skipped. It is recomputed once a parent is set.
			if (Parent == null)
			{
				return;
			}			

			GetPoints();

			base.OnParentChanged(e);
		}
    	/// <summary>
    	/// On text changed.
    	/// </summary>
    	/// <param name="e">event's arguments</param>
    	protected override void OnTextChanged(EventArgs e)
		{
			if (stringformat != null)
			{
				stringformat.Dispose();
			}
			stringformat = new StringFormat();
			// An ampersand in Text underlines the following character and is not drawn itself.
			stringformat.HotkeyPrefix = HotkeyPrefix.Show;

			GetPoints();
			
			base.OnTextChanged(e);
		}
    	/// <summary>
    	/// On paint.
    	/// </summary>
    	/// <param name="e">event's arguments</param>
    	protected override void OnPaint(PaintEventArgs e)
		{
			switch (state)
			{
				case States.Normal :
                    break;
				case States.MouseOver :
                    break;
				case States.Pushed :
					break;
			}

			// Visualize image
			if (image != null)
			{
				if (Enabled)
				{
					// The image is drawn at its natural size, not scaled to the button.
					e.Graphics.DrawImage(image, new Rectangle(imagepoint.X, imagepoint.Y, image.Width, image.Height)); 
				}
				else
				{
					ControlPaint.DrawImageDisabled(e.Graphics, image, imagepoint.X, imagepoint.Y, BackColor);
				}
			}

			// Visualize text
			e.Graphics.DrawString(Text, Font, textbrush,textpoint,stringformat);	
		}

        /// <summary>
        /// Tooltip
        /// </summary>
        public string ToolTip
        {
            // RemoveAll clears every tip on this ToolTip component, which serves only this button.
            set { tooltip.RemoveAll(); tooltip.SetToolTip(this, value); }
            get { return tooltip.GetToolTip(this); }
        }
        
    }
}
