/*
 * Declares a parameterless close callback, static database path and name fields shared across the
 * process, and a combo contract exposing that callback, user-interface setup and read-only display
 * text.
 */
namespace renlevik
{
    #region CloseComboHandler
    public delegate void CloseComboHandler();
    #endregion

    #region DbName
    public static class DBName
    {
        public static string sDBPath;
        public static string sDBName;

    }
    #endregion
    
    #region IEXTCombo
    public interface IEXTCombo
        {

            CloseComboHandler CloseComboDelegate { get; set; }
            void SetUserInterface();

            string DisplayText { get; }
        
        }
    #endregion


}
