using System;
using System.IO;

namespace renlevik
{
    /// <summary>
    /// Appends to and reads log.txt in the application folder.
    /// </summary>
    public static class LogManager
    {
        public static void Write(Exception ex)
        {
            //writes exception message in the log file for future staff
            string str = DateTime.Today.ToShortDateString() + " " + ex.Message + " " + ex.Source + "\n\n";
            // Entries carry only the date, not the time. A blank line separates entries.
            File.AppendAllText(Program.AppDir + @"\log.txt", str);
        }

        public static void Write(string message)
        {
            //writes any message in the log file for future staff
            string str = DateTime.Today.ToShortDateString() + " " + message + "\n\n";
            File.AppendAllText(Program.AppDir + @"\log.txt", str);
        }

        /// <summary>
        /// Returns null when no log exists yet, so callers must check for it.
        /// </summary>
        public static string[] Read()
        {
            if (File.Exists(Program.AppDir + @"\log.txt"))
                return File.ReadAllLines(Program.AppDir + @"\log.txt");
            else return null;
        }
    }
}
