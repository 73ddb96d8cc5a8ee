/*
 * A dialog for building a list of string values and marking at most one as the default, shown by
 * appending " (default)" to that item's text. On Load it reads the language and font settings from
 * the config database. It then fills the ListBox either from database rows matching sName (when
 * bEdit is set and no values were passed) or from the caller's sListValues, using iDefaultIndex to
 * mark the default. The Add, Delete and Default buttons edit the ListBox in place, keeping
 * bDefault and iDefaultIndex in step with the suffixed item. Save and Cancel close the form by
 * setting DialogResult.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Excel = Microsoft.Office.Interop.Excel;



namespace renlevik
{
    /// <summary>
    /// Add new values to document type "list"
    /// </summary>
    public partial class AddListValues : Form
    {
        /// <summary>
        /// Set when the ListBox reports a real selection and cleared after every Delete or Default
        /// click, so each of those actions needs a fresh selection change first.
        /// </summary>
        bool bSelected;
        /// <summary>
        /// True while one item carries the " (default)" suffix; iDefaultIndex holds that item's
        /// position, or -1 after the default item is deleted.
        /// </summary>
        public bool bDefault;
        public bool bEdit;
        public string sName;
        public string sLang;
        public int iDefaultIndex;
        /// <summary>
        /// Values supplied by the caller; when non-null they replace the database lookup on Load.
        /// </summary>
        public string[] sListValues;

        Font fontFormFont;



        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sPath">Archive path</param>
        public AddListValues(string sPath)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fonts
        /// </summary>
        /// <returns>font</returns>
        private Font GetFont()
        {
            // Reads the first PARAMS row of the config database: column 0 is the family, column 1
            // the size and column 2 the style text.
            DataBase dbSettings = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
            dbSettings.SelectRows("FONTNAME,FONTSIZE,FONTSTYLE", "PARAMS");

            FontStyle newStyle = FontStyle.Regular;

            // Styles are matched by substring and ORed together, so "Bold, Italic" yields
            // Bold|Italic; Regular is zero and adds nothing.
            if (dbSettings.dtTable.Rows[0].ItemArray[2].ToString().Contains("Regular"))
                newStyle = newStyle | FontStyle.Regular;

            if (dbSettings.dtTable.Rows[0].ItemArray[2].ToString().Contains("Bold"))
                newStyle = newStyle | FontStyle.Bold;

            if (dbSettings.dtTable.Rows[0].ItemArray[2].ToString().Contains("Italic"))
                newStyle = newStyle | FontStyle.Italic;

            if (dbSettings.dtTable.Rows[0].ItemArray[2].ToString().Contains("Strikeout"))
                newStyle = newStyle | FontStyle.Strikeout;

            if (dbSettings.dtTable.Rows[0].ItemArray[2].ToString().Contains("Underline"))
                newStyle = newStyle | FontStyle.Underline;


            string newFont = dbSettings.dtTable.Rows[0].ItemArray[0].ToString();
            // The size must parse as a whole number; text such as "8.25" makes Convert.ToInt32
            // throw.
            int newSize = Convert.ToInt32(dbSettings.dtTable.Rows[0].ItemArray[1].ToString());
            dbSettings.Dispose();
            dbSettings = null;

            return new Font(newFont, newSize, newStyle);
        }



        /// <summary>
        /// Adds new value to Listbox
        /// </summary>
        private void bwsAddListAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty text is ignored, but duplicates are not checked, so the same value can be
                // added twice; the designer caps entries at 32 characters.
                if (tbAddList.Text != "")
                    listAddList.Items.Add(tbAddList.Text);

                tbAddList.Text = "";
            }
            catch (Exception caughtEx) { AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTADD"), AIMsg.AIMsgButtons.Ok); LogManager.Write(caughtEx); }

            // Focus returns to the text box so the next value can be typed straight away.
            tbAddList.Focus();
        }

        /// <summary>
        /// Closes form
        /// </summary>
        private void bwsAddListDone_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Deletes selected value in Listbox
        /// </summary>
        private void bwsAddListDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (bSelected)
                {
                    // Deleting the item that carries the suffix leaves the list with no default.
                    if (listAddList.Items[listAddList.SelectedIndex].ToString().Contains("(default)"))
                    {
                        bDefault = false;
                        iDefaultIndex = -1;
                    }

                    // Items after the removed one shift up, so a default at 3 becomes 2 when item
                    // 1 is deleted.
                    if (iDefaultIndex > listAddList.SelectedIndex)
                        iDefaultIndex--;

                    listAddList.Items.RemoveAt(listAddList.SelectedIndex);
                }
            }
            catch (Exception caughtEx) { AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTDELETE"), AIMsg.AIMsgButtons.Ok); LogManager.Write(caughtEx); }

            bSelected = false;
        }

        /// <summary>
        /// Checks to see if any value is selected
        /// </summary>
        private void listAddList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listAddList.SelectedIndex != -1)
                bSelected = true;
        }

        /// <summary>
        /// Sets default In Listbox
        /// </summary>
        private void bwsAddListDefault_Click(object sender, EventArgs e)
        {
            // First branch: no default exists yet, so the selected item becomes the default.
            if (bSelected && !bDefault)
            {
                try
                {
                    // The suffixed copy is inserted at the selected index n; the selection follows
                    // the original item to n+1, so iDefaultIndex becomes n and RemoveAt drops the
                    // original.
                    listAddList.Items.Insert(listAddList.SelectedIndex, listAddList.Items[listAddList.SelectedIndex] + " (default)");
                    iDefaultIndex = listAddList.SelectedIndex - 1;
                    listAddList.Items.RemoveAt(listAddList.SelectedIndex);
                }
                catch (Exception caughtEx) { AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok); LogManager.Write(caughtEx); }
                bDefault = true;
            }
            else if (bSelected && bDefault && iDefaultIndex != listAddList.SelectedIndex)
            {
                try
                {
                    // For "Red (default)", '(' is at 4, indexBrace is 3, and Remove(3) leaves
                    // "Red", dropping the space and the suffix.
                    int indexBrace = listAddList.Items[iDefaultIndex].ToString().LastIndexOf('(') - 1;
                    listAddList.Items.Insert(iDefaultIndex, listAddList.Items[iDefaultIndex].ToString().Remove(indexBrace));
                    // The suffixed copy was pushed to iDefaultIndex + 1 by the insert, so it is
                    // removed from there.
                    listAddList.Items.RemoveAt(iDefaultIndex + 1);

                    listAddList.Items.Insert(listAddList.SelectedIndex, listAddList.Items[listAddList.SelectedIndex] + " (default)");
                    iDefaultIndex = listAddList.SelectedIndex - 1;
                    listAddList.Items.RemoveAt(listAddList.SelectedIndex);
                }
                catch (Exception caughtEx) { AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok); LogManager.Write(caughtEx); }
            }

            bSelected = false;
        }

        /// <summary>
        /// Cancel close form
        /// </summary>
        private void bwsAddListCancel_Click(object sender, EventArgs e)
        {
            // The designer also makes this the form's CancelButton, so Esc closes the dialog the
            // same way.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Fills GUI with language
        /// </summary>
        private void LoadLang()
        {
            DataBase dbSettings = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);
            dbSettings.SelectRows("LANGUAGE", "PARAMS");
            // The configured language is kept in the public sLang field; captions come from
            // DataLang, keyed by the form and control names.
            sLang = dbSettings.dtTable.Rows[0].ItemArray[0].ToString();

            this.Text = DataLang.SelectLang("AddListValues", "AddListValues");

            bwsAddListAdd.Text = DataLang.SelectLang("AddListValues", "bwsAddListAdd");
            bwsAddListDelete.Text = DataLang.SelectLang("AddListValues", "bwsAddListDelete");
            bwsAddListDefault.Text = DataLang.SelectLang("AddListValues", "bwsAddListDefault");
            bwsAddListCancel.Text = DataLang.SelectLang("AddListValues", "bwsAddListCancel");
            bwsAddListDone.Text = DataLang.SelectLang("AddListValues", "bwsAddListDone");

            dbSettings.Dispose();
            dbSettings = null;
        }

        /// <summary>
        /// Loads fonts to GUI
        /// </summary>
        private void LoadFonts()
        {
            // Only the buttons take the configured font; the text box and ListBox keep the
            // designer font.
            fontFormFont = GetFont() ;
            
            bwsAddListAdd.Font = fontFormFont;
            bwsAddListDelete.Font = fontFormFont;
            bwsAddListDefault.Font = fontFormFont;
            bwsAddListCancel.Font = fontFormFont;
            bwsAddListDone.Font = fontFormFont;
        }



        /// <summary>
        /// Loads
        /// Lang and fonts
        /// And pre-defined values for passed field name
        /// </summary>
        private void AddListValues_Load(object sender, EventArgs e)
        {
            // Captions and fonts are set before the list is filled.
            LoadLang();
            LoadFonts();

            if (bEdit && sListValues == null)
            {
                // Single quotes are doubled so a name containing an apostrophe stays inside the
                // SQL string literal.
                string sSafeName = (sName ?? "").Replace("'", "''");

                DataBase dbNumberOfLists = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                // The query returns every FIELD beginning with the name plus "_COMBO", in FIELD
                // order; the table read depends on whether the database is local.
                if (DB.sDatabaseLocalization == "Local")
                    dbNumberOfLists.SelectRows("USERNAME, DEFAULTFIELD", "TYPE_FIELD", "FIELD LIKE '" + sSafeName + "_COMBO%'" + " ORDER BY FIELD");
                else
                    dbNumberOfLists.SelectRows("USERNAME, DEFAULTFIELD", "TYPE_FIELD_PATTERN", "FIELD LIKE '" + sSafeName + "_COMBO%'" + " ORDER BY FIELD");

                DataBase dbDB = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                dbDB.SelectRows("USERNAME, DEFAULTFIELD", "TYPE_FIELD", "FIELD LIKE '" + sSafeName + "_COMBO%'" + " ORDER BY FIELD");



                // Load
                try
                {
                    listAddList.Items.Clear();
                    foreach (DataRow row in dbNumberOfLists.dtTable.Rows)
                    {
                        // A DEFAULTFIELD of "1" marks the default; if several rows have it, each
                        // gets the suffix and iDefaultIndex ends on the last one.
                        if (row[1].ToString() == "1")
                        {
                            listAddList.Items.Add(row[0].ToString() + " (default)");
                            bDefault = true;
                            iDefaultIndex = listAddList.Items.Count - 1;
                        }
                        else
                            listAddList.Items.Add(row[0].ToString());
                    }
                }
                catch (Exception caughtEx) { AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok); LogManager.Write(caughtEx); }

                dbNumberOfLists.Dispose();
                dbNumberOfLists = null;
                dbDB.Dispose();
                dbDB = null;
            }
            else
            {
                // When neither source applies, the list stays as the designer left it, empty.
                if (sListValues != null)
                {
                    try
                    {
                        listAddList.Items.Clear();

                        int ctr = 0;
                        foreach (string tmpString in sListValues)
                        {
                            // iDefaultIndex is 0 unless the caller sets it, so the first value is
                            // marked as default; -1 marks none.
                            if (ctr == iDefaultIndex)
                            {
                                listAddList.Items.Add(tmpString + " (default)");
                                bDefault = true;
                            }
                            else
                                listAddList.Items.Add(tmpString);

                            ctr++;
                        }
                    }
                    catch (Exception caughtEx) { AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTMAKEOPERATION"), AIMsg.AIMsgButtons.Ok); LogManager.Write(caughtEx); }
                }
            }
        }
    }
}
