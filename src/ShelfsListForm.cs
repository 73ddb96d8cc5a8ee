using System;
using System.Drawing;
using System.Windows.Forms;

namespace renlevik
{
    /// <summary>
    /// Asks which shelf of another database to import. The caller fills cbxShelfName with the
    /// shelf names (SHELF_TABLE.USERNAME) and reads SelectedItem after OK.
    /// </summary>
    public class ShelfsListForm : Form
    {
        public ComboBox cbxShelfName;
        private Label lblShelfName;
        private Panel panelButtons;
        private Button bwsAccept;
        private Button bwsCancel;

        public ShelfsListForm()
        {
            InitializeComponent();
            // ChangeToRightToLeft must run after InitializeComponent, since it moves controls
            // created there.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                ChangeToRightToLeft();
            }
            // Replaces the designer's placeholder texts, so the title and labels come from the
            // language table.
            LoadLang();
        }

        private void InitializeComponent()
        {
            lblShelfName = new Label();
            cbxShelfName = new ComboBox();
            panelButtons = new Panel();
            bwsAccept = new Button();
            bwsCancel = new Button();
            panelButtons.SuspendLayout();
            SuspendLayout();
            // 
            // lblShelfName
            // 
            lblShelfName.AutoSize = true;
            lblShelfName.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            lblShelfName.ForeColor = Color.FromArgb(46, 61, 92);
            lblShelfName.Location = new Point(10, 17);
            lblShelfName.Name = "lblShelfName";
            lblShelfName.Text = "Shelf";
            // 
            // cbxShelfName
            // 
            cbxShelfName.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxShelfName.Location = new Point(110, 14);
            cbxShelfName.Name = "cbxShelfName";
            cbxShelfName.Size = new Size(190, 21);
            cbxShelfName.TabIndex = 0;
            // 
            // bwsAccept
            // 
            bwsAccept.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            bwsAccept.FlatStyle = FlatStyle.Popup;
            bwsAccept.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            bwsAccept.ForeColor = Color.White;
            bwsAccept.Image = Personal_Archive.Properties.Resources.btn_save23x23;
            bwsAccept.Location = new Point(8, 1);
            bwsAccept.Name = "bwsAccept";
            bwsAccept.Size = new Size(152, 34);
            bwsAccept.TabIndex = 1;
            bwsAccept.TextImageRelation = TextImageRelation.ImageBeforeText;
            bwsAccept.DialogResult = DialogResult.OK;
            // 
            // bwsCancel
            // 
            bwsCancel.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            bwsCancel.FlatStyle = FlatStyle.Popup;
            bwsCancel.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            bwsCancel.ForeColor = Color.White;
            bwsCancel.Image = Personal_Archive.Properties.Resources.btn_cancel;
            bwsCancel.Location = new Point(160, 1);
            bwsCancel.Name = "bwsCancel";
            bwsCancel.Size = new Size(152, 34);
            bwsCancel.TabIndex = 2;
            bwsCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            bwsCancel.DialogResult = DialogResult.Cancel;
            // 
            // panelButtons
            // 
            panelButtons.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            panelButtons.Controls.Add(bwsAccept);
            panelButtons.Controls.Add(bwsCancel);
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Name = "panelButtons";
            panelButtons.Size = new Size(320, 36);
            // 
            // ShelfsListForm
            // 
            AcceptButton = bwsAccept;
            CancelButton = bwsCancel;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(235, 234, 234);
            ClientSize = new Size(320, 88);
            Controls.Add(lblShelfName);
            Controls.Add(cbxShelfName);
            Controls.Add(panelButtons);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ShelfsListForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            panelButtons.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Mirrors the layout by hand for right-to-left languages, like the other small dialogs.
        /// </summary>
        private void ChangeToRightToLeft()
        {
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            lblShelfName.Location = new Point(250, 17);
            // The combo at 20 plus its width of 190 ends at 210, which leaves room for the label
            // at 250 in the 320-wide client.
            cbxShelfName.Location = new Point(20, 14);
            bwsCancel.Location = new Point(8, 1);
            bwsAccept.Location = new Point(160, 1);
        }

        private void LoadLang()
        {
            Text = DataLang.SelectLang("ShelfsRP", "lblShelfImportText");
            lblShelfName.Text = DataLang.SelectLang("Shelf", "Shelf");
            // The leading spaces keep the text clear of the button image.
            bwsAccept.Text = "  " + DataLang.SelectLang("IconSelect", "OK_BUTTON");
            bwsCancel.Text = "  " + DataLang.SelectLang("IconSelect", "CANCEL_BUTTON");
        }
    }
}
