// Stand-in for FarsiLibrary.Utils (FarsiLibrary.Utils.dll of the FarsiLibrary controls):
// PersianDate and PersianDateConverter, only the members the program calls. The conversion
// itself is done by System.Globalization.PersianCalendar.
using System;
using System.Globalization;

namespace FarsiLibrary.Utils
{
    /// <summary>
    /// A date and time in the Persian (Solar Hijri) calendar. ToString gives
    /// "yyyy/MM/dd HH:mm:ss", so the first 10 characters, or the part before the first space,
    /// are the date.
    /// </summary>
    public class PersianDate
    {
        internal static readonly PersianCalendar pcCalendar = new PersianCalendar();

        private readonly int iYear;
        private readonly int iMonth;
        private readonly int iDay;
        private readonly int iHour;
        private readonly int iMinute;
        private readonly int iSecond;

        internal PersianDate(int iYear, int iMonth, int iDay, int iHour, int iMinute, int iSecond)
        {
            // PersianCalendar rejects a day or month that does not exist, e.g. 1403/12/31.
            pcCalendar.ToDateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond, 0);
            this.iYear = iYear;
            this.iMonth = iMonth;
            this.iDay = iDay;
            this.iHour = iHour;
            this.iMinute = iMinute;
            this.iSecond = iSecond;
        }

        /// <summary>
        /// Reads "yyyy/MM/dd", optionally followed by a time "HH:mm" or "HH:mm:ss" after a space.
        /// '-' is accepted as a date separator too. Anything else throws FormatException.
        /// </summary>
        public PersianDate(string sDate)
        {
            if (sDate == null)
            {
                throw new ArgumentNullException("sDate");
            }
            string[] sParts = sDate.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (sParts.Length == 0)
            {
                throw new FormatException("Empty Persian date.");
            }
            string[] sDateParts = sParts[0].Split('/', '-');
            if (sDateParts.Length != 3)
            {
                throw new FormatException("Persian date not in yyyy/MM/dd form: " + sDate);
            }
            iYear = ParsePart(sDateParts[0], sDate);
            iMonth = ParsePart(sDateParts[1], sDate);
            iDay = ParsePart(sDateParts[2], sDate);
            if (sParts.Length > 1)
            {
                string[] sTimeParts = sParts[1].Split(':');
                if (sTimeParts.Length < 2 || sTimeParts.Length > 3)
                {
                    throw new FormatException("Persian time not in HH:mm:ss form: " + sDate);
                }
                iHour = ParsePart(sTimeParts[0], sDate);
                iMinute = ParsePart(sTimeParts[1], sDate);
                if (sTimeParts.Length == 3)
                {
                    iSecond = ParsePart(sTimeParts[2], sDate);
                }
            }
            try
            {
                pcCalendar.ToDateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond, 0);
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new FormatException("Not a valid Persian date: " + sDate);
            }
        }

        private static int ParsePart(string sPart, string sWhole)
        {
            int iValue;
            if (!int.TryParse(sPart, NumberStyles.None, CultureInfo.InvariantCulture, out iValue))
            {
                throw new FormatException("Not a valid Persian date: " + sWhole);
            }
            return iValue;
        }

        /// <summary>
        /// The current local date and time in the Persian calendar.
        /// </summary>
        public static PersianDate Now
        {
            get { return PersianDateConverter.ToPersianDate(DateTime.Now); }
        }

        internal DateTime ToDateTime()
        {
            return pcCalendar.ToDateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond, 0);
        }

        /// <summary>
        /// "yyyy/MM/dd HH:mm:ss", zero padded, with Latin digits, e.g. "1403/01/05 14:30:00".
        /// </summary>
        public override string ToString()
        {
            return iYear.ToString("0000", CultureInfo.InvariantCulture) + "/"
                + iMonth.ToString("00", CultureInfo.InvariantCulture) + "/"
                + iDay.ToString("00", CultureInfo.InvariantCulture) + " "
                + iHour.ToString("00", CultureInfo.InvariantCulture) + ":"
                + iMinute.ToString("00", CultureInfo.InvariantCulture) + ":"
                + iSecond.ToString("00", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Conversion between Gregorian dates and PersianDate.
    /// </summary>
    public static class PersianDateConverter
    {
        public static PersianDate ToPersianDate(DateTime dtDate)
        {
            PersianCalendar pcCalendar = PersianDate.pcCalendar;
            return new PersianDate(pcCalendar.GetYear(dtDate), pcCalendar.GetMonth(dtDate), pcCalendar.GetDayOfMonth(dtDate),
                pcCalendar.GetHour(dtDate), pcCalendar.GetMinute(dtDate), pcCalendar.GetSecond(dtDate));
        }

        /// <summary>
        /// Converts a Gregorian date given as text, e.g. a database value's ToString() in the
        /// current culture or "2024-3-7 9:7:2".
        /// </summary>
        public static PersianDate ToPersianDate(string sDate)
        {
            DateTime dtDate;
            if (!DateTime.TryParse(sDate, CultureInfo.CurrentCulture, DateTimeStyles.None, out dtDate))
            {
                dtDate = DateTime.Parse(sDate, CultureInfo.InvariantCulture);
            }
            return ToPersianDate(dtDate);
        }

        /// <summary>
        /// The Gregorian date as "M/d/yyyy h:mm:ss tt" (month first, no zero padding,
        /// invariant culture), e.g. "3/21/2020 12:00:00 AM".
        /// </summary>
        public static string ToGregorianDate(PersianDate pdDate)
        {
            return pdDate.ToDateTime().ToString("M/d/yyyy h:mm:ss tt", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads a Persian date text ("yyyy/MM/dd[ HH:mm:ss]") and gives the Gregorian DateTime.
        /// </summary>
        public static DateTime ToGregorianDateTime(string sPersianDate)
        {
            return new PersianDate(sPersianDate).ToDateTime();
        }
    }
}
