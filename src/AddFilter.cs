using System;
using System.Drawing;
using System.Windows.Forms;

namespace renlevik
{
    /// <summary>
    /// Dialog that defines a new saved search (filter). Its contents are built by the Filters
    /// class (new Filters(addFilter)), which also saves the filter into FILTERS and then reports
    /// the new filter back through sReportName, sReportUserName and AddFilterPanel.
    /// </summary>
    public class AddFilter : Form
    {
        /// <summary>
        /// FILTERS.NAME of the saved filter (REPORT_n); empty until a filter is saved.
        /// </summary>
        public string sReportName = "";

        /// <summary>
        /// FILTERS.USERNAME, the name the user gave the filter.
        /// </summary>
        public string sReportUserName = "";

        /// <summary>
        /// True once a filter was saved, so the caller adds its panel to the filters view.
        /// </summary>
        public bool bWrited = false;

        private AutoFilters autoFilters;

        public AddFilter(AutoFilters autoFilters)
        {
            this.autoFilters = autoFilters;

            // Filters lays its panels out against this size when it is built, so the size is set
            // here, before the caller creates Filters.
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(235, 234, 234);
            Size = new Size(760, 480);
            MinimumSize = new Size(600, 360);
            FormBorderStyle = FormBorderStyle.Sizable;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "AddFilter";
            RightToLeft = Program.rightLeft;
            RightToLeftLayout = Program.rightLeft == RightToLeft.Yes;

            LoadLang();
        }

        private void LoadLang()
        {
            Text = DataLang.SelectLang("AutoFiltersRP", "lblAddFilter");
        }

        /// <summary>
        /// Called by Filters after the filter was committed. The caller (AutoFilters.AddFilter)
        /// adds the filter's panel once the dialog is closed; the current user is recorded as the
        /// owner, as LoadAutoFilters does from FILTERS.OWNER.
        /// </summary>
        public void AddFilterPanel()
        {
            bWrited = true;
            DialogResult = DialogResult.OK;
            autoFilters.AddFilterToOwnerDict(sReportName, UserData.sUserLogin);
        }
    }
}
