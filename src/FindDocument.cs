/*
 * Shows a small dialog that turns a typed text and a chosen search field into a SQL-style filter
 * string for documents, left in the public sFilter. The constructor fills the field list from
 * TYPE_FIELD rows named QUICKFIND, labelling each with its translation from the language database
 * or else its USERNAME, and adds a contact entry last. The combo labels and the field names in
 * lstSearchInValues are kept in step by index. When Find is clicked, CreateFilter reads the
 * selected index, queries the document database and builds the filter, while Load only sets
 * captions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Forms;
using System.Windows.Forms;

namespace renlevik
{
    public class FindDocument : Crownwood.DotNetMagic.Forms.DotNetMagicForm
    {
        private string sLANGBASE;
        /// <summary>
        /// Field names matched by index to cmbSearchIn entries; both are appended together, so
        /// SelectedIndex i picks lstSearchInValues[i].
        /// </summary>
        public List<string> lstSearchInValues;
        /// <summary>
        /// Holds the filter passed to the constructor, and after CreateFilter runs, the new filter,
        /// which is empty when nothing matched.
        /// </summary>
        public string sFilter;
        private string sLang;

        private System.ComponentModel.IContainer components;
        private OfficeExtender officeExtender1;

        private Panel panelButtonPanel;
        public PimpedButton bwsFind;
        private Panel panel1;
        private TextBox txtWhat;
        private Label lblFind;
        private ComboBox cmbSearchIn;
        private Label lblName;
        public PimpedButton bwsCancel;
        private SplitContainer scFindDocument;

        public FindDocument(string sF)
        {
            sFilter = sF;
            sLANGBASE = Program.AppDir + "\\LANGDB.DAT";
            sLang = Language.GetLanguage();

            InitializeComponent();

            DataBase data = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase data2 = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase dataLang = new DataBase(sLANGBASE, DataBase.DataBaseType.LangDB);

            lstSearchInValues = new List<string>();
            lstSearchInValues.Clear();

            // Drops the designer's fixed entries so combo indexes start at zero in step with
            // lstSearchInValues.
            cmbSearchIn.Items.Clear();

            data.SelectRows("FIELD, USERNAME", "TYPE_FIELD", "NAME='QUICKFIND'");

            for (int i = 0; i < data.dtTable.Rows.Count; i++)
            {
                // Looks for a translation of the field name in the column named by the current
                // language; when found, the first row's value becomes the label.
                if (dataLang.SelectRows(sLang, "LANG", "NAME='" + data.dtTable.Rows[i].ItemArray[0].ToString() + "' AND (CONTROL='DefaultFields' OR CONTROL='FieldsDB')") > 0)
                {
                    cmbSearchIn.Items.Add(dataLang.dtTable.Rows[0].ItemArray[0].ToString());
                    lstSearchInValues.Add(data.dtTable.Rows[i].ItemArray[0].ToString());
                }
                else
                    if (data.dtTable.Rows[i].ItemArray[1].ToString() != "")
                    {
                        // Without a translation the USERNAME column is the label; a field with
                        // neither is left out of both lists.
                        cmbSearchIn.Items.Add(data.dtTable.Rows[i].ItemArray[1].ToString());
                        lstSearchInValues.Add(data.dtTable.Rows[i].ItemArray[0].ToString());
                    }

            }

            // Always added last, so its index equals the number of QUICKFIND entries shown; for
            // example three listed fields put it at index 3.
            cmbSearchIn.Items.Add(DataLang.SelectLang("DefaultFields", "CONTRAHENTID"));
            lstSearchInValues.Add("CONTRAHENTID");

            data.Dispose(); data = null;
            data2.Dispose(); data2 = null;
            dataLang.Dispose(); dataLang = null;
        }

        private void FillComboBox()
        {

        }

        /// <summary>
        /// Returns false only when no field is selected; otherwise true, even if the filter is left
        /// empty.
        /// </summary>
        private bool CreateFilter()
        {
            if (cmbSearchIn.SelectedIndex >= 0)
            {
                string sWhat;
                string sField;

                // Doubles single quotes so the text stays inside the quoted SQL literals, e.g.
                // O'Neil becomes O''Neil.
                sWhat = txtWhat.Text.Replace("'", "''");
                sField = lstSearchInValues[cmbSearchIn.SelectedIndex];
                sFilter = "";

                if (sField == "CONTRAHENTID")
                {
                    DataBase data = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                    // Matches the text anywhere in any contact column, or in name and surname
                    // joined by a space in either order.
                    data.SelectRows("ID", "CONTRAHENTS",
                        "ID LIKE '%" + sWhat + "%' OR NAME LIKE '%" + sWhat + "%' OR SURNAME LIKE '%" + sWhat + "%' OR COMPANY LIKE '%" + sWhat + "%' OR ADDRESS LIKE '%" + sWhat + "%' OR CITY LIKE '%" + sWhat + "%' OR POSTALCODE LIKE '%" + sWhat + "%' "
                        + "OR TAXID LIKE '%" + sWhat + "%' OR EMAIL LIKE '%" + sWhat + "%' OR TEL1 LIKE '%" + sWhat + "%' OR TEL2 LIKE '%" + sWhat + "%' OR FAX LIKE '%" + sWhat + "%' OR MOBILE LIKE '%" + sWhat + "%' "
                        + "OR (NAME||' '||SURNAME) LIKE '%" + sWhat + "%' OR (SURNAME||' '||NAME) LIKE '%" + sWhat + "%'");

                    for (int i = 0; i < data.dtTable.Rows.Count; i++)
                    {
                        if (sFilter != "") sFilter += " OR ";
                        // Each matching contact ID adds one OR term, e.g. IDs 4 and 9 give
                        // CONTRAHENTID='4' OR CONTRAHENTID='9'.
                        sFilter += "CONTRAHENTID='" + data.dtTable.Rows[i].ItemArray[0].ToString() + "'";
                    }
                    data.Dispose(); data = null;
                }
                else
                {
                    DataBase data = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                    DataBase dataLang = new DataBase(Program.AppDir + "\\LANGDB.DAT", DataBase.DataBaseType.LangDB);
                    int i = 0;
                    // Reads the field's type; a field with no TYPE_FIELD row leaves sFilter empty.
                    if (data.SelectRows("FIELDTYPE", "TYPE_FIELD", "FIELD='" + sField + "'") > 0)
                    {
                        if (data.dtTable.Rows[0].ItemArray[0].ToString() == "c")
                        {
                            // For type c, option rows share the field name as prefix; those whose
                            // USERNAME contains the text become allowed values, and the language
                            // table is searched only when none match.
                            if (data.SelectRows("FIELD", "TYPE_FIELD", " FIELD LIKE '" + sField + "%' AND USERNAME LIKE '%" + sWhat + "%'") > 0)
                            {
                                for (i = 0; i < data.dtTable.Rows.Count; i++)
                                {
                                    if (sFilter != "") sFilter += " OR ";
                                    sFilter += sField + "='" + data.dtTable.Rows[i].ItemArray[0].ToString() + "'";
                                }
                            }
                            else
                                if (dataLang.SelectRows("NAME", "LANG", "CONTROL='FieldsDB' AND NAME LIKE '" + sField + "%' AND " + sLang + " LIKE '%" + sWhat + "%'") > 0)
                                {
                                    for (i = 0; i < dataLang.dtTable.Rows.Count; i++)
                                    {
                                        if (sFilter != "") sFilter += " OR ";
                                        sFilter += sField + "='" + dataLang.dtTable.Rows[i].ItemArray[0].ToString() + "'";
                                    }
                                }
                        }
                        else sFilter = sField + " LIKE '%" + sWhat + "%'";
                    }
                    data.Dispose(); data = null;
                    dataLang.Dispose(); dataLang = null;
                }
            }
            else return false;
            return true;
        }

        private void bwsFind_Click(object sender, EventArgs e)
        {
            if (CreateFilter())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void bwsCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FindDocument_Load(object sender, EventArgs e)
        {
            LoadLang();
        }

        /// <summary>
        /// Replaces designer captions with texts from the language table; runs on Load, after the
        /// constructor has filled the combo.
        /// </summary>
        private void LoadLang()
        {
            Text = DataLang.SelectLang("FindDocument", "FindDocument");
            lblFind.Text = DataLang.SelectLang("FindDocument", "lblFind");
            lblName.Text = DataLang.SelectLang("FindDocument", "lblName");
            bwsCancel.Text = DataLang.SelectLang("FindDocument", "bwsCancel");
            bwsFind.Text = DataLang.SelectLang("FindDocument", "bwsFind");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.officeExtender1 = new Crownwood.DotNetMagic.Controls.OfficeExtender(this.components);
            this.panelButtonPanel = new System.Windows.Forms.Panel();
            this.bwsCancel = new PimpedButton();
            this.bwsFind = new PimpedButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtWhat = new System.Windows.Forms.TextBox();
            this.lblFind = new System.Windows.Forms.Label();
            this.cmbSearchIn = new System.Windows.Forms.ComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.scFindDocument = new System.Windows.Forms.SplitContainer();
            this.panelButtonPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.scFindDocument.Panel1.SuspendLayout();
            this.scFindDocument.Panel2.SuspendLayout();
            this.scFindDocument.SuspendLayout();
            this.SuspendLayout();
            // 
            // officeExtender1
            // 
            this.officeExtender1.Office2007Variant = Crownwood.DotNetMagic.Controls.Office2007Variant.Blue;
            // 
            // panelButtonPanel
            // 
            this.panelButtonPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButtonPanel.Controls.Add(this.bwsCancel);
            this.panelButtonPanel.Controls.Add(this.bwsFind);
            this.panelButtonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtonPanel.Location = new System.Drawing.Point(0, 0);
            this.panelButtonPanel.Name = "panelButtonPanel";
            this.officeExtender1.SetOffice2003BackColor(this.panelButtonPanel, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            this.officeExtender1.SetOffice2007BackColor(this.panelButtonPanel, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            this.panelButtonPanel.Size = new System.Drawing.Size(338, 38);
            this.panelButtonPanel.TabIndex = 33;
            // 
            // bwsCancel
            // 
            this.bwsCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.bwsCancel.AlwaysDrawBorder = true;
            this.bwsCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancel.Image = global::Personal_Archive.Properties.Resources._24x24cancel;
            this.bwsCancel.Location = new System.Drawing.Point(120, 4);
            this.bwsCancel.Margin = new System.Windows.Forms.Padding(0);
            this.bwsCancel.Name = "bwsCancel";
            this.officeExtender1.SetOffice2003BackColor(this.bwsCancel, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            this.officeExtender1.SetOffice2007BackColor(this.bwsCancel, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            this.bwsCancel.Size = new System.Drawing.Size(100, 28);
            this.bwsCancel.Style = Crownwood.DotNetMagic.Common.VisualStyle.Office2007;
            this.bwsCancel.TabIndex = 27;
            this.bwsCancel.Text = "Cancel";
            this.bwsCancel.ToolTip = "";
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // bwsFind
            // 
            this.bwsFind.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.bwsFind.AlwaysDrawBorder = true;
            this.bwsFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bwsFind.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bwsFind.Image = global::Personal_Archive.Properties.Resources._24x24browse;
            this.bwsFind.Location = new System.Drawing.Point(230, 4);
            this.bwsFind.Margin = new System.Windows.Forms.Padding(0);
            this.bwsFind.Name = "bwsFind";
            this.officeExtender1.SetOffice2003BackColor(this.bwsFind, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            this.officeExtender1.SetOffice2007BackColor(this.bwsFind, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            this.bwsFind.Size = new System.Drawing.Size(100, 28);
            this.bwsFind.Style = Crownwood.DotNetMagic.Common.VisualStyle.Office2007;
            this.bwsFind.TabIndex = 26;
            this.bwsFind.Text = "Find";
            this.bwsFind.ToolTip = "";
            this.bwsFind.Click += new System.EventHandler(this.bwsFind_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtWhat);
            this.panel1.Controls.Add(this.lblFind);
            this.panel1.Controls.Add(this.cmbSearchIn);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.officeExtender1.SetOffice2003BackColor(this.panel1, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            this.officeExtender1.SetOffice2007BackColor(this.panel1, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            this.panel1.Size = new System.Drawing.Size(338, 80);
            this.panel1.TabIndex = 34;
            // 
            // txtWhat
            // 
            this.txtWhat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWhat.Location = new System.Drawing.Point(162, 8);
            this.txtWhat.MaxLength = 512;
            this.txtWhat.Name = "txtWhat";
            this.officeExtender1.SetOffice2003BackColor(this.txtWhat, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            this.officeExtender1.SetOffice2007BackColor(this.txtWhat, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            this.txtWhat.Size = new System.Drawing.Size(168, 20);
            this.txtWhat.TabIndex = 35;
            // 
            // lblFind
            // 
            this.lblFind.AutoSize = true;
            this.lblFind.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblFind.Location = new System.Drawing.Point(6, 10);
            this.lblFind.Name = "lblFind";
            this.officeExtender1.SetOffice2003BackColor(this.lblFind, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            this.officeExtender1.SetOffice2007BackColor(this.lblFind, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            this.lblFind.Size = new System.Drawing.Size(66, 13);
            this.lblFind.TabIndex = 34;
            this.lblFind.Text = "Find what:";
            // 
            // cmbSearchIn
            // 
            this.cmbSearchIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchIn.FormattingEnabled = true;
            this.cmbSearchIn.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cmbSearchIn.Items.AddRange(new object[] {
            "Whole document",
            "Document ID",
            "Document date",
            "Registration date",
            "Contact",
            "Description"});
            this.cmbSearchIn.Location = new System.Drawing.Point(162, 41);
            this.cmbSearchIn.Name = "cmbSearchIn";
            this.officeExtender1.SetOffice2003BackColor(this.cmbSearchIn, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            this.officeExtender1.SetOffice2007BackColor(this.cmbSearchIn, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            this.cmbSearchIn.Size = new System.Drawing.Size(168, 21);
            this.cmbSearchIn.TabIndex = 33;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblName.Location = new System.Drawing.Point(6, 44);
            this.lblName.Name = "lblName";
            this.officeExtender1.SetOffice2003BackColor(this.lblName, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            this.officeExtender1.SetOffice2007BackColor(this.lblName, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            this.lblName.Size = new System.Drawing.Size(70, 13);
            this.lblName.TabIndex = 32;
            this.lblName.Text = "Search by:";
            // 
            // scFindDocument
            // 
            this.scFindDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scFindDocument.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scFindDocument.IsSplitterFixed = true;
            this.scFindDocument.Location = new System.Drawing.Point(8, 8);
            this.scFindDocument.Name = "scFindDocument";
            this.scFindDocument.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scFindDocument.Panel1
            // 
            this.scFindDocument.Panel1.Controls.Add(this.panel1);
            this.officeExtender1.SetOffice2003BackColor(this.scFindDocument.Panel1, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            this.officeExtender1.SetOffice2007BackColor(this.scFindDocument.Panel1, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            // 
            // scFindDocument.Panel2
            // 
            this.scFindDocument.Panel2.Controls.Add(this.panelButtonPanel);
            this.officeExtender1.SetOffice2003BackColor(this.scFindDocument.Panel2, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            this.officeExtender1.SetOffice2007BackColor(this.scFindDocument.Panel2, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            this.officeExtender1.SetOffice2003BackColor(this.scFindDocument, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            this.officeExtender1.SetOffice2007BackColor(this.scFindDocument, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            this.scFindDocument.Size = new System.Drawing.Size(338, 122);
            this.scFindDocument.SplitterDistance = 80;
            this.scFindDocument.TabIndex = 0;
            // 
            // FindDocument
            // 
            this.AcceptButton = this.bwsFind;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(354, 138);
            this.Controls.Add(this.scFindDocument);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FindDocument";
            this.officeExtender1.SetOffice2003BackColor(this, Crownwood.DotNetMagic.Controls.OfficeColor.Control);
            this.officeExtender1.SetOffice2007BackColor(this, Crownwood.DotNetMagic.Controls.OfficeColor.Control);
            this.Padding = new System.Windows.Forms.Padding(8);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FindDocument";
            this.Load += new System.EventHandler(this.FindDocument_Load);
            this.panelButtonPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.scFindDocument.Panel1.ResumeLayout(false);
            this.scFindDocument.Panel2.ResumeLayout(false);
            this.scFindDocument.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
