/*
 * Shapes a form, button or label to the non-background part of a bitmap. CreateControlRegion sizes
 * the control to the bitmap, shows the bitmap on it, and sets its Region from a path that
 * CalculateControlGraphicsPath builds out of one-pixel-high rectangles, one for each horizontal
 * run of non-background pixels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace renlevik
{
	/// <summary>
	/// Summary description for BitmapRegion.
	/// </summary>
	public class BitmapRegion
	{
		public BitmapRegion()
		{
		}

		/// <summary>
		/// Generate bitmap transparency area
		/// </summary>
		/// <param name="control"></param>
		/// <param name="bitmap"></param>
		/// 
		public static void CreateControlRegion(Control control, Bitmap bitmap)
		{
			// With either argument null, the control is left unchanged.
			if (control == null || bitmap == null) return;

			control.Width = bitmap.Width;
			control.Height = bitmap.Height;

			if (control is System.Windows.Forms.Form)
			{
				System.Windows.Forms.Form tmp = (System.Windows.Forms.Form)control;
                // The form ends up 15 wider and 35 taller than the bitmap. Its Region still covers
                // only the bitmap's shape, measured from the form's top-left corner.
                tmp.Width += 15;
                tmp.Height += 35;
                tmp.FormBorderStyle = FormBorderStyle.None;

				tmp.BackgroundImage = bitmap;

				System.Drawing.Drawing2D.GraphicsPath path = CalculateControlGraphicsPath(bitmap);
				tmp.Region = new System.Drawing.Region(path);
			
			}
			else if (control is System.Windows.Forms.Button)
			{
				// Other control types get only the size change above, with no image and no region.
				System.Windows.Forms.Button tmp = (System.Windows.Forms.Button)control;

                tmp.Text = "";
                tmp.Cursor = Cursors.Hand;
				tmp.BackgroundImage = bitmap;
				
				System.Drawing.Drawing2D.GraphicsPath path = CalculateControlGraphicsPath(bitmap);
				tmp.Region = new System.Drawing.Region(path);
			
			}
			else if (control is System.Windows.Forms.Label)
			{
				System.Windows.Forms.Label tmp = (System.Windows.Forms.Label)control;

                tmp.Text = "";
                tmp.Cursor = Cursors.Hand;
				tmp.Image = bitmap;

				System.Drawing.Drawing2D.GraphicsPath path = CalculateControlGraphicsPath(bitmap);
				tmp.Region = new System.Drawing.Region(path);
			
			}
		}

		/// <summary>
		/// calculate bitmap graphics path
		/// </summary>
		/// <param name="bitmap"></param>
		/// <returns></returns>
		private static System.Drawing.Drawing2D.GraphicsPath CalculateControlGraphicsPath(Bitmap bitmap)
		{
			System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
			// The top-left pixel defines the background colour. Every pixel exactly equal to it,
			// in any row, is left out of the region.
			Color transparencyColor = bitmap.GetPixel(0, 0);
			int startX = 0;

			for (Int32 h = 0; h < bitmap.Height; h++)
			{
				startX = 0;

				for (int w = 0; w < bitmap.Width; w++)
				{
					// On a non-background pixel, offset moves right to the next background pixel
					// or the row end, and that run becomes a rectangle. For example, the row B B X
					// X B gives a rectangle at x 2 with width 2.
					if (bitmap.GetPixel(w, h) != transparencyColor)
					{
						startX = w;
						int offset = w;

						offset = startX;
						while (offset < bitmap.Width)
						{
							if (bitmap.GetPixel(offset, h) == transparencyColor) break;
							offset++;
						}
						graphicsPath.AddRectangle(new Rectangle(startX, h, offset - startX, 1));
						// Jumping to offset skips nothing, because that pixel is either background
						// or past the edge before the loop's w++ runs.
						w = offset;
					}
				}
			}
			return graphicsPath;
		}
	}
}
