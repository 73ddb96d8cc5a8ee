using System;
using System.Drawing;
using renlevik;

namespace ZaldarelDataBase
{
    /// <summary>
    /// Shared helpers for the program's forms.
    /// </summary>
    public static class ClassAssistant
    {
        public static class Fonts
        {
            /// <summary>
            /// The program's font from the first PARAMS row of the config database, read as AIMsg
            /// reads it: FONTSTYLE is matched by substring, so "Bold, Italic" sets both flags, and
            /// FONTSIZE must be a whole number. It throws if PARAMS has no rows.
            /// </summary>
            public static Font GetFont()
            {
                DataBase db = new DataBase(Program.AppDir + @"\config", DataBase.DataBaseType.config);
                db.SelectRows("FONTNAME, FONTSIZE, FONTSTYLE", "PARAMS");

                string sStyle = db.dtTable.Rows[0].ItemArray[2].ToString();
                FontStyle myfontstyle = FontStyle.Regular;
                if (sStyle.Contains("Bold")) myfontstyle = myfontstyle | FontStyle.Bold;
                if (sStyle.Contains("Italic")) myfontstyle = myfontstyle | FontStyle.Italic;
                if (sStyle.Contains("Strikeout")) myfontstyle = myfontstyle | FontStyle.Strikeout;
                if (sStyle.Contains("Underline")) myfontstyle = myfontstyle | FontStyle.Underline;
                string myFontName = db.dtTable.Rows[0].ItemArray[0].ToString();
                int myFontSize = Convert.ToInt32(db.dtTable.Rows[0].ItemArray[1].ToString());

                db.Dispose();
                db = null;

                return new Font(myFontName, myFontSize, myfontstyle);
            }
        }
    }
}
