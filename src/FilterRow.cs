using System.Collections.Generic;
using System.Windows.Forms;
using FarsiLibrary.Win.Controls;

namespace renlevik
{
    /// <summary>
    /// One row of the search filter: a field choice, a From and a To condition, an and/or link used
    /// from the second row on, and a remove button.
    /// </summary>
    class FilterRow
    {
        /// <summary>
        /// user control
        /// contain controls of searching in form search
        /// push button is a data control
        /// </summary>
        public TableLayoutPanel tlpFilterRow;
        /// <summary>
        /// combo box value displayed name of field
        /// </summary>
        public ComboBox cbFieldName;
        /// <summary>
        /// value of field when combo box cbFieldName.SelectedIndex = 0 maeking field equal to another field
        /// </summary>
        public List<string> lstFieldNameValues;
        /// <summary>
        /// combo box for state value
        /// </summary>
        public ComboBox cbFromState;
        /// <summary>
        /// state value
        /// = equal
        /// </> greater or lesser than value
        /// contain concat items
        /// </summary>
        public List<string> lstFromStateValues;
        /// <summary>
        /// for text , dates
        /// when cbFieldName.SelectedIndex = 0; (egual to another field) its visible = false
        /// </summary>
        public TextBox tbFromValue;
        /// <summary>
        /// contain items of combo box 
        /// depending on cbFieldName.SelectedIndex;
        /// </summary>
        public ComboBox cbFromValue;
        /// <summary>
        /// value of cbFromState
        /// depending on cbFieldName.SelectedIndex;
        /// </summary>
        public List<string> lstFromValueValues;
        /// <summary>
        /// calendar date time with name date and time
        /// cbFromValue.Text = dtpFromValue.Value.ToString()
        /// </summary>
        public DateTimePicker dtpFromValue;
        /// <summary>
        /// calendar depending on dtpFromValue but persian date
        /// </summary>
        public FADatePicker faFromValue;
        /// <summary>
        /// state value between two state values
        /// and/or
        /// using for forst combobox in creatiog second row and upper
        /// </summary>
        public ComboBox cbAndOr;
        /// <summary>
        /// same as cbFromState
        /// </summary>
        public ComboBox cbToState;
        /// <summary>
        /// same as lstFromStateValues
        /// </summary>
        public List<string> lstToStateValues;
        /// <summary>
        /// same as tbFromValue
        /// </summary>
        public TextBox tbToValue;
        /// <summary>
        /// same as cbFromValue
        /// </summary>
        public ComboBox cbToValue;
        /// <summary>
        /// same as lstFromValueValues
        /// </summary>
        public List<string> lstToValueValues;
        /// <summary>
        /// same as dtpFromValue
        /// </summary>
        public DateTimePicker dtpToValue;
        /// <summary>
        /// same as faFromValue
        /// </summary>
        public FADatePicker faToValue;
        /// <summary>
        /// data control deleting every row in tlpFilterRow
        /// </summary>
        public PimpedButton bwsMinus;

        /// <summary>
        /// creating every field in class
        /// </summary>
        public FilterRow(string sFilePath)
        {
            // Every field is created here, so none is null after construction. The controls are
            // still empty and unplaced, though: nothing is added to tlpFilterRow, and each combo
            // box and value list starts with no items.
            tlpFilterRow = new System.Windows.Forms.TableLayoutPanel();
            cbFieldName = new System.Windows.Forms.ComboBox();
            lstFieldNameValues = new List<string>();
            cbFromState = new System.Windows.Forms.ComboBox();
            lstFromStateValues = new List<string>();
            tbFromValue = new System.Windows.Forms.TextBox();
            cbFromValue = new System.Windows.Forms.ComboBox();
            lstFromValueValues = new List<string>();
            // A DateTimePicker and an FADatePicker are both built for each side. Per the field
            // notes, the second shows the Persian date.
            dtpFromValue = new System.Windows.Forms.DateTimePicker();
            faFromValue = new FarsiLibrary.Win.Controls.FADatePicker();
            cbAndOr = new System.Windows.Forms.ComboBox();
            // The To side repeats the From side control for control, so one row can hold a range.
            cbToState = new System.Windows.Forms.ComboBox();
            lstToStateValues = new List<string>();
            tbToValue = new System.Windows.Forms.TextBox();
            cbToValue = new System.Windows.Forms.ComboBox();
            lstToValueValues = new List<string>();
            dtpToValue = new System.Windows.Forms.DateTimePicker();
            faToValue = new FarsiLibrary.Win.Controls.FADatePicker();
            // No click handler is attached here, so the button does nothing until one is wired.
            bwsMinus = new PimpedButton();
        }
    }
}
