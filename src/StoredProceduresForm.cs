using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace renlevik
{
    /// <summary>
    /// Lists the stored procedures of the open document database (RDB$PROCEDURES), with their
    /// descriptions. Procedures of the database system itself are left out.
    /// </summary>
    public class StoredProceduresForm : Form
    {
        private ListView lvProcedures;
        private ColumnHeader chName;
        private ColumnHeader chDescription;
        private Button bwsOK;

        public StoredProceduresForm()
        {
            InitializeComponent();
            if (Program.rightLeft == RightToLeft.Yes)
                this.RightToLeftLayout = true;
        }

        private void StoredProceduresForm_Load(object sender, EventArgs e)
        {
            LoadLang();
            LoadProcedures();
        }

        private void LoadLang()
        {
            this.Text = DataLang.SelectLang("StoredProceduresForm", "StoredProceduresForm");
            this.chName.Text = DataLang.SelectLang("StoredProceduresForm", "chName");
            this.chDescription.Text = DataLang.SelectLang("StoredProceduresForm", "chDescription");
            this.bwsOK.Text = DataLang.SelectLang("FolderMngr", "OK_BUTTON");
        }

        private void LoadProcedures()
        {
            // Cleared before the early return, so an empty database path never leaves old rows on
            // screen.
            lvProcedures.Items.Clear();

            // Without an open document database there is nothing to list.
            if (String.IsNullOrEmpty(DBName.sDBPath))
                return;

            DataBase dbDoc = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            try
            {
                dbDoc.SelectRows("RDB$PROCEDURE_NAME, RDB$DESCRIPTION, RDB$SYSTEM_FLAG", "RDB$PROCEDURES");
                if (dbDoc.dtTable == null)
                    return;

                List<ListViewItem> lstItems = new List<ListViewItem>();
                foreach (DataRow dr in dbDoc.dtTable.Rows)
                {
                    // A system flag other than 0 marks the database system's own procedures.
                    if (dr[2] != DBNull.Value && Convert.ToInt32(dr[2]) != 0)
                        continue;

                    // Firebird pads CHAR name columns with spaces, and trimming keeps them out of
                    // both sorting and display.
                    ListViewItem lviProcedure = new ListViewItem(dr[0].ToString().Trim());
                    // A null description shows as an empty cell, and rows with a null system flag
                    // were already kept as user procedures.
                    lviProcedure.SubItems.Add(dr[1] == DBNull.Value ? "" : dr[1].ToString());
                    lstItems.Add(lviProcedure);
                }
                // Items are sorted by ordinal comparison and added in one call, so an exception
                // while reading rows leaves the list empty rather than partly filled.
                lstItems.Sort(delegate(ListViewItem a, ListViewItem b) { return String.CompareOrdinal(a.Text, b.Text); });
                lvProcedures.Items.AddRange(lstItems.ToArray());
            }
            catch (Exception ex)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTREADDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(ex);
            }
            finally
            {
                // This also runs on the early return for a null table.
                dbDoc.Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.RightToLeft = Program.rightLeft;
            this.lvProcedures = new ListView();
            this.chName = new ColumnHeader();
            this.chDescription = new ColumnHeader();
            this.bwsOK = new Button();
            this.SuspendLayout();
            this.chName.Width = 200;
            this.chDescription.Width = 260;
            this.lvProcedures.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvProcedures.Columns.AddRange(new ColumnHeader[] { this.chName, this.chDescription });
            this.lvProcedures.FullRowSelect = true;
            this.lvProcedures.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvProcedures.Location = new Point(8, 8);
            this.lvProcedures.MultiSelect = false;
            this.lvProcedures.Name = "lvProcedures";
            this.lvProcedures.Size = new Size(484, 280);
            this.lvProcedures.TabIndex = 0;
            this.lvProcedures.View = View.Details;
            this.bwsOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bwsOK.BackColor = Color.FromArgb(46, 61, 92);
            this.bwsOK.DialogResult = DialogResult.OK;
            this.bwsOK.FlatStyle = FlatStyle.Popup;
            this.bwsOK.Font = new Font("Tahoma", 9f);
            this.bwsOK.ForeColor = Color.White;
            this.bwsOK.Location = new Point(396, 296);
            this.bwsOK.Name = "bwsOK";
            this.bwsOK.Size = new Size(96, 28);
            this.bwsOK.TabIndex = 1;
            this.bwsOK.UseVisualStyleBackColor = false;
            this.AcceptButton = this.bwsOK;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(235, 234, 234);
            this.CancelButton = this.bwsOK;
            this.ClientSize = new Size(500, 332);
            this.Controls.Add(this.lvProcedures);
            this.Controls.Add(this.bwsOK);
            this.Font = new Font("Tahoma", 8.25f);
            this.MinimizeBox = false;
            this.Name = "StoredProceduresForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.StoredProceduresForm_Load);
            this.ResumeLayout(false);
        }
    }
}
