/*
 * Groups three independent static helpers: the interface language is kept as a string value under
 * a per-user registry key, the display font is rebuilt from the first row of the config database's
 * PARAMS table, and images are scaled into a fixed box without distortion. They share no state and
 * can be called in any order; only the font helper keeps its last result, in a static field.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;
using System.Drawing.Drawing2D;

namespace renlevik
{
    public class Language
	{
        /// <summary>
        /// If the settings key is absent, OpenSubKey returns null and SetValue throws, so the catch
        /// creates the key and writes the value there instead.
        /// </summary>
        public static void SetLanguage(string sLanguage)
        {
            try
            {
                Registry
                    .CurrentUser
                    .OpenSubKey("SOFTWARE\\Archive It\\Settings", true)
                    .SetValue("Language", sLanguage, RegistryValueKind.String);
            }
            catch
            {
                Registry
                    .CurrentUser
                    .CreateSubKey("SOFTWARE\\Archive It\\Settings")
                    .SetValue("Language", sLanguage, RegistryValueKind.String);
            }
        }

        public static string GetLanguage()
        {
            string sLanguage;
            try
            {
                sLanguage = Registry
                .CurrentUser
                .OpenSubKey("SOFTWARE\\Archive It\\Settings", true)
                .GetValue("Language")
                .ToString();
            }
            catch
            {
                // Any failure, whether the key or the value is missing, falls back to ENGLISH and
                // stores it so later calls find a value.
                sLanguage = "ENGLISH";
                Registry
                    .CurrentUser
                    .CreateSubKey("SOFTWARE\\Archive It\\Settings")
                    .SetValue("Language", sLanguage, RegistryValueKind.String);
            }

            return sLanguage;
        }
    }

    public class Fonts
    {
        //Globals:
        static Font fResultFont;
        /// <summary>
        /// Each call reopens the config database and replaces the static font.
        /// </summary>
        public static Font GetFont()
        {
            DataBase clsDataBase = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
            clsDataBase.SelectRows("FONTNAME,FONTSIZE,FONTSTYLE", "PARAMS");

            FontStyle fontStyle = FontStyle.Regular;

            // Style is matched by substring, so text such as "Bold, Italic" yields Bold | Italic,
            // and text naming none of the four keeps Regular.
            if (clsDataBase.dtTable.Rows[0].ItemArray[2].ToString().Contains("Bold"))
                fontStyle = fontStyle | FontStyle.Bold;
            if (clsDataBase.dtTable.Rows[0].ItemArray[2].ToString().Contains("Italic"))
                fontStyle = fontStyle | FontStyle.Italic;
            if (clsDataBase.dtTable.Rows[0].ItemArray[2].ToString().Contains("Strikeout"))
                fontStyle = fontStyle | FontStyle.Strikeout;
            if (clsDataBase.dtTable.Rows[0].ItemArray[2].ToString().Contains("Underline"))
                fontStyle = fontStyle | FontStyle.Underline;

            // Items 0, 1 and 2 follow the column order passed to SelectRows; the size must be
            // integer text for Convert.ToInt32, and an empty PARAMS table throws at Rows[0].
            fResultFont = new Font
                (clsDataBase.dtTable.Rows[0].ItemArray[0].ToString(),
                 Convert.ToInt32(clsDataBase.dtTable.Rows[0].ItemArray[1].ToString()),
                 fontStyle);

            clsDataBase.Dispose();
            clsDataBase = null;

            return fResultFont;
        }
    }

    public class ResizedImage
    {
        /// <summary>
        /// Scales by the smaller of the width and height ratios and centres the result on the other
        /// axis; e.g. 400x200 into 100x100 gives ratios 0.25 and 0.5, so scale 0.25 and a 100x50
        /// draw at destY = (100 - 50) / 2 = 25.
        /// </summary>
        public static Image FixedSize(Image imgPhoto, int Width, int Height)
        {
            if (imgPhoto == null)
                return null;

            int sourceWidth = imgPhoto.Width;
            int sourceHeight = imgPhoto.Height;
            int sourceX = 0;
            int sourceY = 0;
            int destX = 0;
            int destY = 0;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)Width / (float)sourceWidth);
            nPercentH = ((float)Height / (float)sourceHeight);
            if (nPercentH < nPercentW)
            {
                nPercent = nPercentH;
                destX = System.Convert.ToInt16((Width - (sourceWidth * nPercent)) / 2);
            }
            else
            {
                nPercent = nPercentW;
                destY = System.Convert.ToInt16((Height - (sourceHeight * nPercent)) / 2);
            }

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            // Premultiplied ARGB with a transparent clear keeps the padding bands see-through; the
            // caller owns and must dispose the returned bitmap.
            Bitmap bmPhoto = new Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            bmPhoto.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);

            Graphics grPhoto = Graphics.FromImage(bmPhoto);
            grPhoto.Clear(Color.Transparent);
            grPhoto.InterpolationMode = InterpolationMode.HighQualityBicubic;

            grPhoto.DrawImage(imgPhoto,
                new Rectangle(destX, destY, destWidth, destHeight),
                new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight),
                GraphicsUnit.Pixel);

            grPhoto.Dispose();
            return bmPhoto;
        }
    }
}
