/*
 * Modal dialog that edits one name: the caller sets sName before showing it, Load localizes the
 * captions and copies sName into the text box, Ok copies the text back into sName and returns OK,
 * and Cancel returns Cancel with sName unchanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace renlevik
{
    public partial class AddFolder : Form
    {
        public string ICONS_PATH;
        public string sIconName;
        public int iImageIndex;
        public List<FileInfo> filNewIcons;
        public bool bNoNameBox;
        private Font fontForm;

        /// <summary>
        /// Serves as both input and result; the empty default gives an empty box when the caller
        /// sets nothing.
        /// </summary>
        public string sName = "";

        public AddFolder()
        {
            InitializeComponent();
        }

        private void bwsAccept_Click(object sender, EventArgs e)
        {
            // Copied before Close so the caller can read it after ShowDialog returns.
            sName = tbName.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void bwsCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void IconSelect_Load(object sender, EventArgs e)
        {
            LoadLang();

            tbName.Text = sName;
        }

        void LoadLang()
        {
            Text =                                  DataLang.SelectLang("IconSelect","FORM");
            lName.Text =                            DataLang.SelectLang("IconSelect","NAME_LABEL");
            // The leading spaces keep the caption apart from the image drawn before the text.
            bwsAccept.Text =                        "  " + DataLang.SelectLang("IconSelect","OK_BUTTON");
            bwsCancel.Text =                        "  " + DataLang.SelectLang("IconSelect","CANCEL_BUTTON");
        }
    }
}
