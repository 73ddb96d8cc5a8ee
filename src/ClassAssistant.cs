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
            /// The program's font from the first PARAMS row of the config database.
            /// </summary>
            public static Font GetFont()
            {
                return renlevik.Fonts.GetFont();
            }
        }
    }
}
