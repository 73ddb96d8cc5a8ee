/*
 * Draws a label's text turned a quarter turn by painting it itself instead of letting Label draw
 * it. Setting Text or TextAlign stores the value and repaints, and resizing also repaints. OnPaint
 * rotates the drawing surface about the control's center before drawing the stored text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace renlevik
{
	public class VerticalLabel : System.Windows.Forms.Label
	{

		#region Constructor

		public VerticalLabel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion
		#region Members
		public string labelText;
		public string sIcon;
		public int iShelfPosition;
		public string sFullText;
		public string sShelfID;
		public int iPositionOnShelf;
		#endregion
		#region Methods

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			// 
			// VerticalLabel
			// 
			this.Size = new System.Drawing.Size(24, 100);

		}
		#endregion

		#region Overrides

		/// <summary>
		/// Invalidating on resize makes OnPaint run again, since the rotation center depends on the
		/// current width and height.
		/// </summary>
		protected override void OnResize(System.EventArgs e)
		{
			this.Invalidate();
			base.OnResize(e);
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			// The border is drawn in the background color, so it blends with the control.
			Color backColor = this.BackColor;

			Pen borderPen=new Pen(backColor,0);
			SolidBrush backBrush=new SolidBrush(backColor);

			SolidBrush textBrush=new SolidBrush(this.ForeColor);

			e.Graphics.DrawRectangle(borderPen,0,0,this.Size.Width,this.Size.Height);

			// Width/2 and Height/2 are integer divisions, so a width of 25 gives a center x of 12.
			float x= this.Width/2;
			float y= this.Height/2;
			// After translating to the center and rotating by 90 degrees, drawing coordinates are
			// measured from the center along the rotated axes.
			e.Graphics.TranslateTransform(x,y);
			e.Graphics.RotateTransform(90);

			if (labelTextAlign == ContentAlignment .BottomCenter || labelTextAlign== ContentAlignment.MiddleCenter ||	labelTextAlign == ContentAlignment.TopCenter )
			{
				SizeF size=e.Graphics.MeasureString(labelText,this.Font);
				float stringstart=(Size.Height- size.Width)/2;
			
			}

			if (labelTextAlign== ContentAlignment .BottomRight || labelTextAlign== ContentAlignment.MiddleRight ||  labelTextAlign== ContentAlignment.TopRight )
			{
				SizeF size=e.Graphics.MeasureString(labelText,this.Font);
				float xx=Size .Height - size.Width;

			}	

			e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			// The text is drawn at a fixed offset from the center in the rotated coordinates.
			e.Graphics.DrawString(labelText, this.Font,textBrush,-58,-10);

		}
		#endregion
		#endregion
		#region Properties

		private System.Drawing.ContentAlignment labelTextAlign;

		[ Category("Verticallabel"),
		Description("Text is displayed vertiaclly in container")]	
		public override string Text 
		{
			get
			{
				return labelText;
			}

			set
			{
				// The text is kept in labelText instead of being passed to the base Label, so only
				// OnPaint draws it; invalidating makes a change show at once.
				labelText=value;
				this.Invalidate();
			}
		}


		[
			Category("Verticallabel"),
		Description("Text Alignment"),

		]	
			public System.Drawing.ContentAlignment TextAlign
		{
			get
			{
				return labelTextAlign;
			}

			set
			{
				labelTextAlign=value;
				this.Invalidate();
			}
		}
		#endregion

		#region Protected members

		

		private System.ComponentModel.Container components = null;
		#endregion
	}
}
