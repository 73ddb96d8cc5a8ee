// Stand-in for FarsiLibrary.Win.Controls.FAContainerComboBox and FADatePicker (FarsiLibrary.Win.dll
// of the FarsiLibrary controls): a Persian-calendar date picker, only the members the program uses.
// The text box shows the picked date as a Persian "yyyy/MM/dd"; the drop-down button opens a
// month calendar, and the day picked there is converted with System.Globalization.PersianCalendar.
// It does not depend on the current culture, so it can be created in every edition.
using System;
using System.Drawing;
using System.Windows.Forms;
using FarsiLibrary.Utils;
using FarsiLibrary.Win.Enums;

namespace FarsiLibrary.Win.Controls
{
    /// <summary>
    /// A combo-box-like control: an editable text box with a drop-down button beside it.
    /// </summary>
    public class FAContainerComboBox : Control
    {
        // Field initializers run before the Control constructor, which may already read Text.
        protected TextBox tbEdit = new TextBox();
        protected Button btnDropDown = new Button();

        public FAContainerComboBox()
        {
            btnDropDown.Text = "\u25BC";
            btnDropDown.Font = new Font(FontFamily.GenericSansSerif, 6F);
            btnDropDown.Width = 18;
            btnDropDown.Dock = DockStyle.Right;
            btnDropDown.TabStop = false;
            btnDropDown.Click += new EventHandler(btnDropDown_Click);

            tbEdit.Dock = DockStyle.Fill;

            Controls.Add(tbEdit);
            Controls.Add(btnDropDown);
            Size = new Size(120, tbEdit.PreferredHeight);
        }

        public override string Text
        {
            get { return tbEdit.Text; }
            set
            {
                tbEdit.Text = value;
                base.Text = value;
            }
        }

        private void btnDropDown_Click(object sender, EventArgs e)
        {
            OnDropDown();
        }

        /// <summary>
        /// Called when the drop-down button is pressed.
        /// </summary>
        protected virtual void OnDropDown()
        {
        }
    }

    /// <summary>
    /// Date picker whose Text is a Persian date "yyyy/MM/dd". It always holds a date: a new
    /// picker, or one whose Text is set to "", shows today.
    /// </summary>
    public class FADatePicker : FAContainerComboBox
    {
        private DateTime dtSelected = DateTime.Today;
        private FormatInfoTypes fiFormatInfo = FormatInfoTypes.Date;
        private MonthCalendar mcCalendar;
        private ToolStripDropDown tsdCalendar;

        public FADatePicker()
        {
            tbEdit.Text = FormatDate(dtSelected);
            tbEdit.Leave += new EventHandler(tbEdit_Leave);
            tbEdit.KeyDown += new KeyEventHandler(tbEdit_KeyDown);
        }

        /// <summary>
        /// How the date is shown. Both formats show "yyyy/MM/dd".
        /// </summary>
        public FormatInfoTypes FormatInfo
        {
            get { return fiFormatInfo; }
            set { fiFormatInfo = value; }
        }

        /// <summary>
        /// The picked date as Persian "yyyy/MM/dd". Setting accepts "yyyy/MM/dd" with or without
        /// a time after a space; "" sets today, and text that is not a Persian date leaves the
        /// date as it was.
        /// </summary>
        public override string Text
        {
            get { return FormatDate(dtSelected); }
            set
            {
                SetFromText(value);
                base.Text = FormatDate(dtSelected);
            }
        }

        private static string FormatDate(DateTime dtDate)
        {
            return PersianDateConverter.ToPersianDate(dtDate).ToString().Substring(0, 10);
        }

        private void SetFromText(string sText)
        {
            if (sText == null || sText.Trim() == "")
            {
                dtSelected = DateTime.Today;
                return;
            }
            try
            {
                dtSelected = PersianDateConverter.ToGregorianDateTime(sText).Date;
            }
            catch (FormatException)
            {
            }
        }

        private void tbEdit_Leave(object sender, EventArgs e)
        {
            Text = tbEdit.Text;
        }

        private void tbEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Text = tbEdit.Text;
            }
        }

        protected override void OnDropDown()
        {
            if (tsdCalendar == null)
            {
                mcCalendar = new MonthCalendar();
                mcCalendar.MaxSelectionCount = 1;
                mcCalendar.DateSelected += new DateRangeEventHandler(mcCalendar_DateSelected);
                ToolStripControlHost tschCalendar = new ToolStripControlHost(mcCalendar);
                tschCalendar.Margin = Padding.Empty;
                tschCalendar.Padding = Padding.Empty;
                tsdCalendar = new ToolStripDropDown();
                tsdCalendar.Padding = Padding.Empty;
                tsdCalendar.Items.Add(tschCalendar);
            }
            mcCalendar.SetDate(dtSelected);
            tsdCalendar.Show(this, new Point(0, Height));
        }

        private void mcCalendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            dtSelected = e.Start.Date;
            base.Text = FormatDate(dtSelected);
            tsdCalendar.Close();
            tbEdit.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && tsdCalendar != null)
            {
                tsdCalendar.Dispose();
                tsdCalendar = null;
            }
            base.Dispose(disposing);
        }
    }
}
