// Stand-in for FarsiLibrary.Win.Enums.FormatInfoTypes (FarsiLibrary.Win.dll of the FarsiLibrary
// controls): the display formats of FADatePicker, only the values the program uses.
namespace FarsiLibrary.Win.Enums
{
    public enum FormatInfoTypes
    {
        /// <summary>Date only, "yyyy/MM/dd".</summary>
        Date,
        /// <summary>The picker's own text; shown as "yyyy/MM/dd" like Date.</summary>
        DatePickerText
    }
}
