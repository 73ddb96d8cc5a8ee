using System;
using System.Collections.Generic;
using renlevik;
using Xunit;

namespace Personal_Archive.Tests
{
    /// <summary>
    /// Tools › Language on an open local archive, through the main window's menu handlers.
    /// </summary>
    public partial class DatabaseJobTests
    {
        [Fact]
        public void LanguageMenuSwitchesTextsAndTypeNamesOfTheOpenArchive()
        {
            string sPath = fixture.CopyArchive("lang.aitdb");
            fixture.WithOwnWindow("", form =>
            {
                form.OpenDatabase(sPath, "", "");
                string sOldLanguage = Language.GetLanguage();
                List<string> lstMenuTexts = new List<string>();
                try
                {
                    foreach (string sLanguage in new[] { "GERMAN", "ITALIAN", "ENGLISH" })
                    {
                        Call(form, sLanguage.ToLower() + "ToolStripMenuItem_Click", form, EventArgs.Empty);

                        Assert.Equal(sLanguage, Language.GetLanguage());
                        string sMenuText = MenuItem(form, "tsmiOpenDB").Text;
                        Assert.Equal(DataLang.SelectLang("MainMenu", "openToolStripMenuItem"), sMenuText);
                        lstMenuTexts.Add(sMenuText);
                        // The built-in types of the open archive are renamed into the new language.
                        DataBase db = new DataBase(sPath, DataBase.DataBaseType.Document);
                        db.SelectRows("USERNAME", "TYPY", "NAME='TFACTURE'");
                        Assert.Equal(DataLang.SelectLang("Typ", "TFACTURE"), db.dtTable.Rows[0][0].ToString());
                        db.Dispose();
                    }
                    Assert.Equal(3, new HashSet<string>(lstMenuTexts).Count);
                    Assert.DoesNotContain("Error", lstMenuTexts);
                    // A key the language database does not hold gives the fixed fallback text.
                    Assert.Equal("Error", DataLang.SelectLang("MainMenu", "noSuchMenuItem"));
                }
                finally
                {
                    Language.SetLanguage(sOldLanguage);
                }
            });
            Assert.Empty(fixture.lstDialogTexts);
        }
    }
}
