/*
 * Builds and runs a contacts tab: a toolbar and a data grid placed on the currently selected tab
 * page. The grid is filled from the CONTRAHENTS table, with the columns, order, widths and
 * visibility stored in CONTACT_PARAMS. The constructor lays out the controls. LoadGrid must run
 * before the other methods, because it sets intCount and the column list in sbRows that Refresh
 * reuses. Toolbar buttons, two context menus and double-click all lead into a few shared methods
 * for adding, editing, deleting, showing documents and printing. SaveGridOptions writes the column
 * layout back to CONTACT_PARAMS, and the header menu offers Excel or text export and per-column
 * visibility.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Crownwood.DotNetMagic.Controls;
using Excel = Microsoft.Office.Interop.Excel;

namespace renlevik
{
    public class ContactsGridViewTab
    {
        static string sDATABASE = Program.AppDir + @"\stdbase.dat";

        /// <summary>
        /// Shared by every instance because it is static. LoadGrid and Refresh add the ID value of
        /// each loaded contact row to it, and Refresh empties it before refilling.
        /// </summary>
        static List<int> lstContrahentIndex = new List<int>();

        private string sLang;

        /// <summary>
        /// Comma-separated list of the column names LoadGrid read from CONTACT_PARAMS, used as the
        /// select list for CONTRAHENTS in both LoadGrid and Refresh. It stays null until LoadGrid
        /// has run.
        /// </summary>
        private StringBuilder sbRows;

        /// <summary>
        /// All three open on DBName.sDBPath and are released together by DisposeDatabases.
        /// dbDataBase keeps the CONTACT_PARAMS and CONTRAHENTS results in its dtTable between steps
        /// of LoadGrid.
        /// </summary>
        private DataBase dbDataBase;
        private DataBase dbDataType;
        private DataBase dbDataContact;

        /// <summary>
        /// Number of data columns LoadGrid configured. Row arrays are intCount + 1 long because
        /// slot 0 belongs to the icon column.
        /// </summary>
        private int intCount;

        private Crownwood.DotNetMagic.Controls.TabControl dnmTabControl;
        private Crownwood.DotNetMagic.Controls.TabPage dnmTabPage;
        private Crownwood.DotNetMagic.Controls.TabControl dnmButtonBar;
        private SplitContainer scGridContainer;
        private DataGridView dgvGrid;

        private ProgressBar pbStatus;

        private ContextMenuStrip cmsContactsGridMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddContact;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditContact;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelContact;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowDocs;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddDoc;
        private ToolStrip tsContacts;
        private System.Windows.Forms.ToolStripButton tsbContactAdd;
        private System.Windows.Forms.ToolStripButton tsbContactEdit;
        private System.Windows.Forms.ToolStripButton tsbContactDel;
        private System.Windows.Forms.ToolStripSeparator tssSeparatorOne;
        private System.Windows.Forms.ToolStripButton tsbContactPrintPreview;
        private System.Windows.Forms.ToolStripButton tsbContactPrint;

        private ContextMenuStrip cmsContactsHeader;
        private System.Windows.Forms.ToolStripMenuItem tsmiContactsHeaderExport;
        private System.Windows.Forms.ToolStripMenuItem tsmiContactsHeaderExportToExcel;
        private System.Windows.Forms.ToolStripMenuItem tsmiContactsHeaderExportToText;
        private System.Windows.Forms.ToolStripMenuItem tsmiContactsHeaderVisible;
        private System.Windows.Forms.ToolStripSeparator tssContactsHeaderSeparatorOne;
        private System.Windows.Forms.ToolStripMenuItem tsmiContactsHeaderPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem tsmiContactsHeaderPrint;

        private System.Drawing.Printing.PrintDocument pdGrid;
        /// <summary>
        /// Recreated by each GridMakePrintPage call, so every print or preview gets a new printer
        /// object bound to the grid as it is at that moment.
        /// </summary>
        private DataGridViewPrinter dgvpGridPrinter;

        /// <summary>
        /// Signatures used with Control.Invoke so that Refresh can clear and fill the grid when
        /// called from a thread other than the one that owns dgvGrid.
        /// </summary>
        delegate void AddRow(string[] sRows, System.Drawing.Image image);
        delegate void RowsClear();

        private OfficeExtender dnmOfficeExtender;

        /// <summary>
        /// The tab page used is whichever page dnmTC has selected right now, so the caller must
        /// select the target page before constructing. Every control is created here before
        /// InitializeContactsGrid configures and wires them. The grid holds no columns or rows
        /// until LoadGrid runs.
        /// </summary>
        public ContactsGridViewTab(Crownwood.DotNetMagic.Controls.TabControl dnmTC, Crownwood.DotNetMagic.Controls.TabControl dnmBB, ProgressBar pbS, string sL)
        {
            dnmTabControl = dnmTC;
            dnmTabPage = dnmTabControl.SelectedTab;
            dnmButtonBar = dnmBB;
            pbStatus = pbS;

            sLang = sL;

            scGridContainer = new System.Windows.Forms.SplitContainer();
            cmsContactsGridMenu = new System.Windows.Forms.ContextMenuStrip();
            tsmiAddContact = new System.Windows.Forms.ToolStripMenuItem();
            tsmiEditContact = new System.Windows.Forms.ToolStripMenuItem();
            tsmiDelContact = new System.Windows.Forms.ToolStripMenuItem();
            tsmiShowDocs = new System.Windows.Forms.ToolStripMenuItem();
            tsmiAddDoc = new System.Windows.Forms.ToolStripMenuItem();
            cmsContactsHeader = new System.Windows.Forms.ContextMenuStrip();
            tsmiContactsHeaderExport = new System.Windows.Forms.ToolStripMenuItem();
            tsmiContactsHeaderExportToExcel = new System.Windows.Forms.ToolStripMenuItem();
            tsmiContactsHeaderExportToText = new System.Windows.Forms.ToolStripMenuItem();
            tsmiContactsHeaderVisible = new System.Windows.Forms.ToolStripMenuItem();
            tssContactsHeaderSeparatorOne = new System.Windows.Forms.ToolStripSeparator();
            tsmiContactsHeaderPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            tsmiContactsHeaderPrint = new System.Windows.Forms.ToolStripMenuItem();
            tsContacts = new System.Windows.Forms.ToolStrip();
            tsbContactAdd = new System.Windows.Forms.ToolStripButton();
            tsbContactEdit = new System.Windows.Forms.ToolStripButton();
            tsbContactDel = new System.Windows.Forms.ToolStripButton();
            tssSeparatorOne = new System.Windows.Forms.ToolStripSeparator();
            tsbContactPrintPreview = new System.Windows.Forms.ToolStripButton();
            tsbContactPrint = new System.Windows.Forms.ToolStripButton();
            dgvGrid = new DataGridView();

            dbDataBase = new DataBase(DBName.sDBPath,DataBase.DataBaseType.Document);
            dbDataType = new DataBase(DBName.sDBPath,DataBase.DataBaseType.Document);
            dbDataContact = new DataBase(DBName.sDBPath,DataBase.DataBaseType.Document);

            pdGrid = new System.Drawing.Printing.PrintDocument();
            dnmOfficeExtender = new OfficeExtender();

            InitializeContactsGrid();
        }

        /// <summary>
        /// Runs only if Dispose was not called, because Dispose suppresses finalization. It
        /// releases the three database objects.
        /// </summary>
        ~ContactsGridViewTab()
        {
            DisposeDatabases();
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Each field is set to null after disposal, so a second call finds null fields and
        /// disposes nothing twice.
        /// </summary>
        public void DisposeDatabases()
        {
            if(dbDataBase != null)
            {
                dbDataBase.Dispose();
            }
            dbDataBase = null;

            if(dbDataContact != null)
            {
                dbDataContact.Dispose();
            }
            dbDataContact = null;

            if(dbDataType != null)
            {
                dbDataType.Dispose();
            }
            dbDataType = null;
        }

        /// <summary>
        /// Releases the databases first and then suppresses the finalizer, so the cleanup happens
        /// only once.
        /// </summary>
        public void Dispose()
        {
            DisposeDatabases();
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Lays out a horizontal split. Panel1 has a fixed height and holds the toolbar; Panel2
        /// receives the grid later, in LoadGrid. Tooltips and menu texts come from DataLang, keyed
        /// by the strip name and the item name.
        /// </summary>
        private void InitializeContactsGrid()
        {
            this.scGridContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.scGridContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            // 27 pixels fits the 26-pixel toolbar, and FixedPanel keeps this height when the tab
            // is resized.
            this.scGridContainer.SplitterDistance = 27;
            this.scGridContainer.Name = "scGridContainer";
            this.scGridContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scGridContainer.Margin = new System.Windows.Forms.Padding(4);

            this.dnmTabPage.Controls.Add(this.scGridContainer);

            // 
            // tsContacts
            // 
            this.tsContacts.AutoSize = false;
            // Minimum, maximum and size are all fixed at height 26 with AutoSize off, so the
            // toolbar cannot grow past the fixed panel.
            this.tsContacts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsContacts.MaximumSize = new System.Drawing.Size(0, 26);
            this.tsContacts.MinimumSize = new System.Drawing.Size(0, 26);
            this.tsContacts.Size = new System.Drawing.Size(0, 26);
            this.tsContacts.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tsContacts.AllowItemReorder = false;
            this.tsContacts.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsContacts.Stretch = true;

            this.scGridContainer.Panel1.Controls.Add(this.tsContacts);

            //
            // tsbContactAdd
            // 
            this.tsbContactAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbContactAdd.Image = Personal_Archive.Properties.Resources._24x24add_contact;
            // Magenta pixels in the bitmaps are drawn transparent; the same setting is used on
            // every toolbar button.
            this.tsbContactAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbContactAdd.Name = "tsbContactAdd";
            this.tsbContactAdd.Size = new System.Drawing.Size(24, 24);
            this.tsbContactAdd.AutoSize = false;
            this.tsbContactAdd.ToolTipText = DataLang.SelectLang("tsContacts", "tsbContactAdd");
            this.tsbContactAdd.Click += new System.EventHandler(this.tsbContactAdd_Click);
            //
            // tsbContactEdit
            // 
            this.tsbContactEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbContactEdit.Image = Personal_Archive.Properties.Resources._24x24edit_contact;
            this.tsbContactEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbContactEdit.Name = "tsbContactEdit";
            this.tsbContactEdit.Size = new System.Drawing.Size(24, 24);
            this.tsbContactEdit.AutoSize = false;
            this.tsbContactEdit.ToolTipText = DataLang.SelectLang("tsContacts", "tsbContactEdit");
            this.tsbContactEdit.Click += new System.EventHandler(this.tsbContactEdit_Click);
            //
            // tsbContactDel
            // 
            this.tsbContactDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbContactDel.Image = Personal_Archive.Properties.Resources._24x24delete_contact;
            this.tsbContactDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbContactDel.Name = "tsbContactDel";
            this.tsbContactDel.Size = new System.Drawing.Size(24, 24);
            this.tsbContactDel.AutoSize = false;
            this.tsbContactDel.ToolTipText = DataLang.SelectLang("tsContacts", "tsbContactDel");
            this.tsbContactDel.Click += new System.EventHandler(this.tsbContactDel_Click);
            //
            // tssSeparatorOne
            // 
            this.tssSeparatorOne.Name = "tssSeparatorOne";
            this.tssSeparatorOne.Size = new System.Drawing.Size(6, 25);
            //
            // tsbContactPrintPreview
            // 
            this.tsbContactPrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbContactPrintPreview.Image = Personal_Archive.Properties.Resources._24x24print_preview;
            this.tsbContactPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbContactPrintPreview.Name = "tsbContactPrintPreview";
            this.tsbContactPrintPreview.Size = new System.Drawing.Size(24, 24);
            this.tsbContactPrintPreview.AutoSize = false;
            this.tsbContactPrintPreview.ToolTipText = DataLang.SelectLang("tsContacts", "tsbContactPrintPreview");
            this.tsbContactPrintPreview.Click += new System.EventHandler(this.tsbContactPrintPreview_Click);
            //
            // tsbContactPrint
            // 
            this.tsbContactPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbContactPrint.Image = Personal_Archive.Properties.Resources._24x24print;
            this.tsbContactPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbContactPrint.Name = "tsbContactPrint";
            this.tsbContactPrint.Size = new System.Drawing.Size(24, 24);
            this.tsbContactPrint.AutoSize = false;
            this.tsbContactPrint.ToolTipText = DataLang.SelectLang("tsContacts", "tsbContactPrint");
            this.tsbContactPrint.Click += new System.EventHandler(this.tsbContactPrint_Click);

            // The order here is the on-screen order: the three editing buttons, a separator, then
            // the two print buttons.
            this.tsContacts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsbContactAdd,
                this.tsbContactEdit,
                this.tsbContactDel,
                this.tssSeparatorOne,
                this.tsbContactPrintPreview,
                this.tsbContactPrint});

            // 
            // tsmiAddContact
            // 
            this.tsmiAddContact.Image = Personal_Archive.Properties.Resources._16x16add_contact;
            this.tsmiAddContact.Name = "tsmiAddContact";
            this.tsmiAddContact.Size = new System.Drawing.Size(155, 22);
            this.tsmiAddContact.Text = DataLang.SelectLang("cmsContactsGridMenu", "tsmiAddContact");
            this.tsmiAddContact.Click += new System.EventHandler(this.tsmiAddContact_Click);
            //
            // tsmiEditContact
            // 
            this.tsmiEditContact.Image = Personal_Archive.Properties.Resources._16x16edit_contact;
            this.tsmiEditContact.Name = "tsmiEditContact";
            this.tsmiEditContact.Size = new System.Drawing.Size(155, 22);
            this.tsmiEditContact.Text = DataLang.SelectLang("cmsContactsGridMenu", "tsmiEditContact");
            this.tsmiEditContact.Click += new System.EventHandler(this.tsmiEditContact_Click);
            //
            // tsmiDelContact
            // 
            this.tsmiDelContact.Image = Personal_Archive.Properties.Resources._16x16delete_contact;
            this.tsmiDelContact.Name = "tsmiDelContact";
            this.tsmiDelContact.Size = new System.Drawing.Size(155, 22);
            this.tsmiDelContact.Text = DataLang.SelectLang("cmsContactsGridMenu", "tsmiDelContact");
            this.tsmiDelContact.Click += new System.EventHandler(this.tsmiDelContact_Click);
            //
            // tsmiShowDocs
            // 
            this.tsmiShowDocs.Image = Personal_Archive.Properties.Resources._16x16document_preview;
            this.tsmiShowDocs.Name = "tsmiShowDocs";
            this.tsmiShowDocs.Size = new System.Drawing.Size(155, 22);
            this.tsmiShowDocs.Text = DataLang.SelectLang("cmsContactsGridMenu", "tsmiShowDocs");
            this.tsmiShowDocs.Click += new System.EventHandler(this.tsmiShowDocs_Click);
            //
            // tsmiAddDoc
            // 
            this.tsmiAddDoc.Image = Personal_Archive.Properties.Resources._16x16add_document;
            this.tsmiAddDoc.Name = "tsmiAddDoc";
            this.tsmiAddDoc.Size = new System.Drawing.Size(155, 22);
            this.tsmiAddDoc.Text = DataLang.SelectLang("cmsContactsGridMenu", "tsmiAddDoc");
            this.tsmiAddDoc.Click += new System.EventHandler(this.tsmiAddDoc_Click);

            this.cmsContactsGridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddContact,
            this.tsmiEditContact,
            this.tsmiDelContact,
            this.tsmiShowDocs,
            this.tsmiAddDoc});

            // 
            // tsmiContactsHeaderExport
            // 
            this.tsmiContactsHeaderExport.Name = "tsmiContactsHeaderExport";
            this.tsmiContactsHeaderExport.Size = new System.Drawing.Size(155, 22);
            // The export item has no click handler of its own; it only opens the Excel and text
            // sub-items.
            this.tsmiContactsHeaderExport.Text = DataLang.SelectLang("cmsContactsGridMenu", "tsmiContactsHeaderExport");
            //
            // tsmiContactsHeaderExportToExcel
            // 
            this.tsmiContactsHeaderExportToExcel.Name = "tsmiContactsHeaderExportToExcel";
            this.tsmiContactsHeaderExportToExcel.Size = new System.Drawing.Size(152, 22);
            // This caption is a fixed string, unlike the other items, whose text comes from
            // DataLang.
            this.tsmiContactsHeaderExportToExcel.Text = "Excel";
            this.tsmiContactsHeaderExportToExcel.Click += new EventHandler(tsmiContactsHeaderExportToExcel_Click);
            this.tsmiContactsHeaderExport.DropDownItems.Add(this.tsmiContactsHeaderExportToExcel);
            //
            // tsmiContactsHeaderExportToText
            // 
            this.tsmiContactsHeaderExportToText.Name = "tsmiContactsHeaderExportToText";
            this.tsmiContactsHeaderExportToText.Size = new System.Drawing.Size(152, 22);
            this.tsmiContactsHeaderExportToText.Text = DataLang.SelectLang("cmsContactsGridMenu", "tsmiContactsHeaderExportToText");
            this.tsmiContactsHeaderExportToText.Click += new System.EventHandler(this.tsmiContactsHeaderExportToText_Click);
            this.tsmiContactsHeaderExport.DropDownItems.Add(this.tsmiContactsHeaderExportToText);
            //
            // tsmiContactsHeaderVisible
            // 
            this.tsmiContactsHeaderVisible.Name = "tsmiContactsHeaderVisible";
            this.tsmiContactsHeaderVisible.Size = new System.Drawing.Size(155, 22);
            // Its drop-down is filled with one item per column by MakeHeaderContextMenu.
            this.tsmiContactsHeaderVisible.Text = DataLang.SelectLang("cmsContactsGridMenu", "tsmiContactsHeaderVisible");
            //
            // tssContactsHeaderSeparatorOne
            // 
            this.tssContactsHeaderSeparatorOne.Name = "tssContactsHeaderSeparatorOne";
            this.tssContactsHeaderSeparatorOne.Size = new System.Drawing.Size(152, 6);
            //
            // tsmiContactsHeaderPrintPreview
            // 
            this.tsmiContactsHeaderPrintPreview.Image = Personal_Archive.Properties.Resources._16x16print_preview;
            this.tsmiContactsHeaderPrintPreview.Name = "tsmiContactsHeaderPrintPreview";
            this.tsmiContactsHeaderPrintPreview.Size = new System.Drawing.Size(155, 22);
            this.tsmiContactsHeaderPrintPreview.Text = DataLang.SelectLang("cmsContactsGridMenu", "tsmiContactsHeaderPrintPreview");
            this.tsmiContactsHeaderPrintPreview.Click += new System.EventHandler(this.tsmiContactsHeaderPrintPreview_Click);
            //
            // tsmiContactsHeaderPrint
            // 
            this.tsmiContactsHeaderPrint.Image = Personal_Archive.Properties.Resources._16x16print;
            this.tsmiContactsHeaderPrint.Name = "tsmiContactsHeaderPrint";
            this.tsmiContactsHeaderPrint.Size = new System.Drawing.Size(155, 22);
            this.tsmiContactsHeaderPrint.Text = DataLang.SelectLang("cmsContactsGridMenu", "tsmiContactsHeaderPrint");
            this.tsmiContactsHeaderPrint.Click += new System.EventHandler(this.tsmiContactsHeaderPrint_Click);

            // This header menu is not attached to the grid here. dgvGrid_CellMouseEnter swaps it
            // in when the pointer enters a header cell.
            this.cmsContactsHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiContactsHeaderExport,
            this.tsmiContactsHeaderVisible,
            this.tssContactsHeaderSeparatorOne,
            this.tsmiContactsHeaderPrintPreview,
            this.tsmiContactsHeaderPrint});
            this.dnmOfficeExtender.SetOffice2003BackColor(this.cmsContactsGridMenu, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            this.dnmOfficeExtender.SetOffice2007BackColor(this.cmsContactsGridMenu, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            this.cmsContactsGridMenu.Size = new System.Drawing.Size(156, 120);
            // 
            // dgvGrid
            // 
            this.dgvGrid.Location = new System.Drawing.Point(0, 0);
            this.dgvGrid.Margin = new System.Windows.Forms.Padding(4);
            this.dgvGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvGrid.ShowCellToolTips = false;
            this.dgvGrid.ShowEditingIcon = false;
            this.dgvGrid.ShowCellErrors = false;
            this.dgvGrid.ShowRowErrors = false;
            this.dgvGrid.RowHeadersVisible = false;
            this.dgvGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGrid.BackgroundColor = System.Drawing.Color.White;
            this.dgvGrid.AllowUserToAddRows = false;
            this.dgvGrid.AllowUserToOrderColumns = true;
            this.dgvGrid.AllowUserToDeleteRows = false;
            // Read-only grid with single full-row selection: the edit, delete and document
            // commands all act on SelectedRows[0].
            this.dgvGrid.ReadOnly = true;
            this.dgvGrid.MultiSelect = false;
            // The row menu is the default until the pointer first enters a header cell.
            this.dgvGrid.ContextMenuStrip = this.cmsContactsGridMenu;

            this.dgvGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGrid_CellDoubleClick);
            this.dgvGrid.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGrid_CellMouseEnter);

            this.dgvGrid.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle()
            {
                BackColor = System.Drawing.Color.FromArgb(227, 239, 255),
                Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
            };

            // The columns are cleared so that LoadGrid always starts from an empty column set.
            this.dgvGrid.Columns.Clear();
            LoadLang();
        }

        /// <summary>
        /// Must be called after LoadGrid, because it builds one checkable item per current grid
        /// column, the icon column included. Old items are cleared first, so repeated calls do not
        /// duplicate them. Each item's Name is set to the column name, which the click handler uses
        /// to find the column again.
        /// </summary>
        public void MakeHeaderContextMenu()
        {
            this.tsmiContactsHeaderVisible.DropDownItems.Clear();
            for (int i = 0; i < this.dgvGrid.Columns.Count; i++)
            {
                System.Windows.Forms.ToolStripMenuItem tsmiVisibleItem = new System.Windows.Forms.ToolStripMenuItem();
                tsmiVisibleItem.Name = this.dgvGrid.Columns[i].Name;
                tsmiVisibleItem.Size = new System.Drawing.Size(152, 22);
                tsmiVisibleItem.Text = DataLang.SelectLang("ContactFields", this.dgvGrid.Columns[i].Name);
                tsmiVisibleItem.Click += new System.EventHandler(this.tsmiContactsHeaderVisibleItem_Click);
                tsmiVisibleItem.Checked = this.dgvGrid.Columns[i].Visible;
                // CheckOnClick flips the check mark by itself, while the click handler flips the
                // column's Visible flag, so the two stay in step.
                tsmiVisibleItem.CheckOnClick = true;
                tsmiContactsHeaderVisible.DropDownItems.Add(tsmiVisibleItem);
            }
        }

        /// <summary>
        /// Writes the width, position and visibility of every grid column back to CONTACT_PARAMS,
        /// matching rows by the upper-cased column name. For example, a column shown third
        /// (DisplayIndex 2) is stored with ORDERLIST 3. LoadGrid reads only rows with ORDERLIST
        /// &gt; 0, in ascending order, so it rebuilds that column in that place.
        /// </summary>
        public void SaveGridOptions()
        {
            {
                string sOrderList;
                int i;
                for (i = 0; i < this.dgvGrid.Columns.Count; i++)
                {
                    int k = dgvGrid.Columns[i].DisplayIndex + 1;
                    sOrderList = k.ToString();

                    this.dbDataBase.UpdateTable("CONTACT_PARAMS", "WIDTH", this.dgvGrid.Columns[i].Width.ToString(), "NAME = '" + this.dgvGrid.Columns[i].Name.ToUpper() + "'");
                    this.dbDataBase.UpdateTable("CONTACT_PARAMS", "ORDERLIST", sOrderList, "NAME = '" + this.dgvGrid.Columns[i].Name.ToUpper() + "'");
                    // Visible is stored as the text "True" or "False", which LoadGrid reads back
                    // with Convert.ToBoolean.
                    this.dbDataBase.UpdateTable("CONTACT_PARAMS", "VISIBLE", this.dgvGrid.Columns[i].Visible.ToString(), "NAME = '" + this.dgvGrid.Columns[i].Name.ToUpper() + "'");

                }
            }
        }

        /// <summary>
        /// Invoke target for Refresh. Column 0 is a text box column, so the new row's first cell is
        /// replaced with an image cell before the icon is assigned. The row just added is always
        /// the last one.
        /// </summary>
        private void AddRowsMethod(string[] sRows, System.Drawing.Image image)
        {
            dgvGrid.Rows.Add(sRows);
            GridViewTab.ReplaceCell(dgvGrid.Rows[dgvGrid.Rows.Count - 1], 0, new DataGridViewImageCell());
            dgvGrid.Rows[dgvGrid.Rows.Count - 1].Cells[0].Value = image;
        }

        private void RowsClearMethod()
        {
            this.dgvGrid.Rows.Clear();
        }

        /// <summary>
        /// Reloads the contact rows using the column list and count that LoadGrid left in sbRows
        /// and intCount, so LoadGrid must have run first; the columns are not rebuilt. It can be
        /// called from a worker thread, because both the clearing and each row add go through
        /// Invoke when required.
        /// </summary>
        public void Refresh()
        {
            if (dgvGrid.InvokeRequired)
            { 
                dgvGrid.Invoke(new RowsClear(RowsClearMethod));
            }
            else
            {
                dgvGrid.Rows.Clear();
            }

            // Emptied before refilling, so it holds only the IDs of the rows loaded by this call.
            lstContrahentIndex.Clear();

            System.Drawing.Image image = Personal_Archive.Properties.Resources._16x16contact;
            // A local connection that hides the dbDataBase field, so this reload leaves the
            // field's dtTable untouched.
            DataBase dbDataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            dbDataBase.SelectRows(this.sbRows.ToString(), "CONTRAHENTS");
            int rowIndex = 0;

            foreach (DataRow dtRow in dbDataBase.dtTable.Rows)
            {
                // Slot 0 stays empty for the icon column and data field i goes to slot i + 1. For
                // example, with intCount 3 the array has 4 entries.
                string[] sRow = new string[intCount + 1];
                sRow[0] = "";
                for (int i = 0; i < intCount; ++i)
                {
                    sRow[i + 1] = dtRow[i].ToString();

                    // An ID is recorded only when ID is one of the selected columns.
                    if (dbDataBase.dtTable.Columns[i].ColumnName == "ID")
                    {
                        lstContrahentIndex.Add((short) Convert.ToInt16(dtRow[i]));
                    }
                }

                ++rowIndex;
                if (dgvGrid.InvokeRequired)
                {
                    dgvGrid.Invoke(new AddRow(AddRowsMethod), new object[] { sRow, image });  
                }
                else
                {
                    // The grid was cleared above, so rowIndex - 1 is the index of the row just
                    // added.
                    dgvGrid.Rows.Add(sRow);
                    GridViewTab.ReplaceCell(dgvGrid.Rows[rowIndex - 1], 0, new DataGridViewImageCell());
                    dgvGrid.Rows[rowIndex - 1].Cells[0].Value = image;
                }
            }
            dbDataBase.Dispose();
            dbDataBase = null;
        }

        /// <summary>
        /// Rebuilds the columns and rows from scratch and drives pbStatus. The bar starts at 5,
        /// about 10 points are spread over the columns and about 85 over the rows, and it ends at
        /// 100 before being hidden. It touches the controls directly, so it must run on the UI
        /// thread.
        /// </summary>
        public void LoadGrid()
        {            
            dgvGrid.Rows.Clear();
            this.dgvGrid.Columns.Clear();

            pbStatus.Visible = true;
            pbStatus.Value = 5;

            // The returned count is used as the number of parameter rows. The column loop below
            // reads NAME, VISIBLE and WIDTH of those rows from dbDataBase.dtTable, so this query's
            // result must still be there when that loop runs.
            intCount = this.dbDataBase.ExecIntQuery("SELECT NAME, VISIBLE, WIDTH FROM CONTACT_PARAMS WHERE ORDERLIST > 0 ORDER BY ORDERLIST");
            this.sbRows = new System.Text.StringBuilder(intCount);
            int iStep = 0;
            if (intCount > 0)
            {
                // This is integer division. With 4 columns each step is 2 points; with more than
                // 10 columns it is 0, and the bar stays at 5 until the row phase.
                iStep = 10 / intCount;
            }

            System.Drawing.Image image = Personal_Archive.Properties.Resources._16x16contacts;
            System.Drawing.Image imageCell = Personal_Archive.Properties.Resources._16x16contact;

            // Column 0 shows the contact icon: a text box column with an image header cell, 20
            // pixels wide.
            DataGridViewTextBoxColumn imgCol = new DataGridViewTextBoxColumn();
            imgCol.DefaultHeaderCellType = typeof(DataGridViewImageColumnHeaderCell);
            // Mono creates the header cell with the column and ignores DefaultHeaderCellType,
            // so the image header cell is set directly.
            imgCol.HeaderCell = new DataGridViewImageColumnHeaderCell();
            imgCol.HeaderText = "";
            DataGridViewImageColumnHeaderCell cell = imgCol.HeaderCell as DataGridViewImageColumnHeaderCell;
            cell.Image = image;
            this.dgvGrid.Columns.Add(imgCol);
            dgvGrid.Columns[0].Width = 20;

            // Grid column i maps to parameter row i - 1, shifted by one for the icon column. The
            // column's Name is the raw field name, which SaveGridOptions, the visibility menu and
            // the Cells["ID"] lookups rely on. The header text is its DataLang translation.
            for (int i = 1; i < intCount + 1; ++i)
            {
                dgvGrid.Columns.Add(dbDataBase.dtTable.Rows[i-1].ItemArray[0].ToString(), DataLang.SelectLang("ContactFields", dbDataBase.dtTable.Rows[i - 1].ItemArray[0].ToString()));
                dgvGrid.Columns[i].Visible = Convert.ToBoolean(dbDataBase.dtTable.Rows[i - 1].ItemArray[1]);
                // WIDTH is converted through Int16, so the stored value must fit in a 16-bit
                // signed number.
                dgvGrid.Columns[i].Width = (short) Convert.ToInt16(dbDataBase.dtTable.Rows[i - 1].ItemArray[2]);
                // Builds the select list. For example, the fields ID and NAME give "ID, NAME, "
                // before the trailing separator is cut below.
                this.sbRows.Append(dbDataBase.dtTable.Rows[i - 1].ItemArray[0].ToString()+ ", ");

                if (pbStatus.Value + iStep <= 100)
                {
                    pbStatus.Value += iStep;
                }
                else
                {
                    pbStatus.Value = 100;
                }
            }

            // Removes the final ", ", leaving "ID, NAME". This requires intCount to be at least 1,
            // because an empty builder has no two characters to remove.
            this.sbRows.Remove(sbRows.Length-2,2);

            // Read before SelectRows below, so this counts the rows dtTable holds at this point.
            // 85 divided by that count gives the per-row step; for example, 5 rows give 17.
            int iRowsCount = this.dbDataBase.dtTable.Rows.Count;
            if (iRowsCount != 0)
            {
                iStep = 85 / iRowsCount;
            }

            int rowIndex = 0;
            // Replaces dtTable with the contact rows, with the fields in sbRows order, so field i
            // lines up with grid column i + 1.
            this.dbDataBase.SelectRows(this.sbRows.ToString(), "CONTRAHENTS");
            foreach (DataRow dtRow in this.dbDataBase.dtTable.Rows)
            {
                string[] sRow = new string[intCount + 1];
                sRow[0] = "";
                for (int i = 0; i < intCount; ++i)
                {
                    sRow[i + 1] = dtRow[i].ToString();

                    if (dbDataBase.dtTable.Columns[i].ColumnName == "ID")
                    {
                        lstContrahentIndex.Add((short)Convert.ToInt16(dtRow[i]));
                    }
                }

                ++rowIndex;
                // Capped at 100 so the bar value never goes past that limit.
                if (pbStatus.Value + iStep <= 100)
                {
                    pbStatus.Value += iStep;
                }
                else
                {
                    pbStatus.Value = 100;
                }

                dgvGrid.Rows.Add(sRow);
                GridViewTab.ReplaceCell(dgvGrid.Rows[rowIndex-1], 0, new DataGridViewImageCell());
                dgvGrid.Rows[rowIndex-1].Cells[0].Value = imageCell;
            }

            pbStatus.Value = 100;
            // The grid is attached to Panel2 only now, after it has its columns and rows.
            this.scGridContainer.Panel2.Padding = new System.Windows.Forms.Padding(4, 0, 4, 4);
            this.scGridContainer.Panel2.Controls.Add(this.dgvGrid);
            pbStatus.Visible = false;
        }

        private void LoadLang()
        {
        }

        /// <summary>
        /// Opens the contact dialog in add mode. When the user confirms and bRefreshGrid is set, it
        /// rebuilds the whole grid through LoadGrid so the new contact appears.
        /// </summary>
        public void AddContact(bool bRefreshGrid)
        {
            DataBase dbDataBase = new DataBase(DBName.sDBPath,DataBase.DataBaseType.Document);
            renlevik.AddContact fAddContact = new renlevik.AddContact();
            fAddContact.bEditExisting = false;
            if (fAddContact.ShowDialog() == DialogResult.OK)
            {
                if (bRefreshGrid)
                {
                    LoadGrid();
                }
            }
            fAddContact.Dispose();
            fAddContact = null;

            dbDataBase.Dispose();
            dbDataBase = null;
        }

        /// <summary>
        /// Both print paths first run GridMakePrintPage, which shows the printer dialog. Cancelling
        /// there stops before any preview or print.
        /// </summary>
        public void GridPrintPreview()
        {
            if (GridMakePrintPage())
            {
                PrintPreviewDialog objPPdialog = new PrintPreviewDialog();
                objPPdialog.Document = pdGrid;
                objPPdialog.ShowDialog();
            }
        }

        public void GridPrint()
        {
            if (GridMakePrintPage())
            {
                this.pdGrid.Print();
            }
        }

        /// <summary>
        /// Works on the first selected row and its ID cell, so an ID column must be loaded. Users
        /// other than admin may delete only contacts whose OWNER equals their login; a null login
        /// skips that check. The contact is then refused if any table listed in TYPY references it.
        /// Otherwise it is removed from CONTRAHENTS, logged in the history and taken out of the
        /// grid.
        /// </summary>
        private void DelContact()
        {
            if (dgvGrid.Rows.Count > 0)
            {
                // Rows are added as strings, so the ID cell holds text and is parsed here.
                int iID = Convert.ToInt32(dgvGrid.SelectedRows[0].Cells["ID"].Value);
                // The row index is kept so that the same row can be removed from the grid after
                // the database delete.
                int iSelectedRow = dgvGrid.SelectedRows[0].Index;
                DataBase dbData = new DataBase(DBName.sDBPath,DataBase.DataBaseType.Document);

                //===== check for right =====
                if ((UserData.sUserLogin != null) && (UserData.sUserLogin != "admin"))
                {
                    // The owner check reads the first field of the first result row as the
                    // contact's OWNER, so it expects the contact row to exist.
                    dbData.SelectRows("OWNER", "CONTRAHENTS", "ID='" + iID.ToString() + "'");
                    if (UserData.sUserLogin != dbData.dtTable.Rows[0].ItemArray[0].ToString())
                    {
                        AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("cmsContactsGridMenu", "msgCannotDeleteContact"), AIMsg.AIMsgButtons.Ok);

                        dbData.Dispose();
                        dbData = null;
                        return;
                    }
                }

                DataBase dbDataContactType = new DataBase(DBName.sDBPath,DataBase.DataBaseType.Document);
                // Each NAME from TYPY is used as a table name in the loop below.
                dbData.SelectRows("NAME", "TYPY");

                bool bCanContactBeDeleted = false;
                foreach (DataRow dr in dbData.dtTable.Rows)
                {
                    // Looks in table dr[0] for rows whose CONTRAHENTID is this contact's ID. A
                    // single hit in any table sets the flag, and when it is set the delete is
                    // refused with msgDeleteContact.
                    if (dbDataContactType.SelectRows("CONTRAHENTID", dr[0].ToString(), "CONTRAHENTID = '" + iID.ToString() + "'") > 0)
                    {
                        bCanContactBeDeleted = true;
                    }
                }
                if (bCanContactBeDeleted)
                {
                    AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("cmsContactsGridMenu", "msgDeleteContact"), AIMsg.AIMsgButtons.Ok);
                }
                else
                {
                    dbData.DeleteRows("CONTRAHENTS", "ID = '" + iID.ToString() + "'");

                    // Records the deletion with the contact ID and the time reported by the
                    // database.
                    OperationHistory.AddToHistoryTable(iID.ToString(), "DELCONTRAHENT", dbData.GetTime().ToString());
                    dgvGrid.Rows.RemoveAt(iSelectedRow);
                }

                dbData.Dispose();
                dbData = null;
                dbDataContactType.Dispose();
                dbDataContactType = null;
            }
        }

        /// <summary>
        /// Applies the same owner check as DelContact, then opens the contact dialog in edit mode
        /// for the selected ID. After OK it reloads only that one record with all its fields and
        /// writes them into the selected row; the rest of the grid is not reloaded.
        /// </summary>
        private void EditContact()
        {
            if (dgvGrid.Rows.Count > 0)
            {
                int iID = Convert.ToInt32(dgvGrid.SelectedRows[0].Cells["ID"].Value);
                int iSelectedRow = dgvGrid.SelectedRows[0].Index;
                DataBase dbData = new DataBase(DBName.sDBPath,DataBase.DataBaseType.Document);

                //===== check for right =====
                if ((UserData.sUserLogin != null) && (UserData.sUserLogin != "admin"))
                {
                    dbData.SelectRows("OWNER", "CONTRAHENTS", "ID='" + iID.ToString() + "'");
                    if (UserData.sUserLogin != dbData.dtTable.Rows[0].ItemArray[0].ToString())
                    {
                        AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("cmsContactsGridMenu", "msgCannotEditContact"), AIMsg.AIMsgButtons.Ok);

                        dbData.Dispose();
                        dbData = null;
                        return;
                    }
                }

                AddContact fAddContact = new AddContact();
                fAddContact.sID = iID.ToString();
                fAddContact.bEditExisting = true;
                if (fAddContact.ShowDialog() == DialogResult.OK)
                {
                    dbData.SelectRows("*", "CONTRAHENTS", "ID = '" + iID.ToString() + "'");
                    int iCount = dbData.dtTable.Columns.Count;

                    for (int i = 0; i < iCount; ++i)
                    {
                        // Fields are matched to grid columns by name, not by position, because
                        // SELECT * returns fields in table order, which need not match the grid's
                        // column list. Fields with no matching grid column are skipped.
                        for (int j = 0; j < dgvGrid.Columns.Count; ++j)
                        {
                            if (dbData.dtTable.Columns[i].ColumnName == dgvGrid.Columns[j].Name)
                            {
                                dgvGrid.Rows[iSelectedRow].Cells[j].Value = dbData.dtTable.Rows[0].ItemArray[i].ToString();
                            }
                        }
                    }
                    dbData.Dispose();
                    dbData = null;
                }
                fAddContact.Dispose();
                fAddContact = null;
            }
        }

        /// <summary>
        /// Asks the active main form to show its quick-find grid filtered to documents whose
        /// CONTRAHENTID is the selected contact. The cast requires Form.ActiveForm to be a
        /// frmMainForm2 at that moment.
        /// </summary>
        private void ShowDocs()
        {
            if (dgvGrid.SelectedRows.Count > 0)
            {
                // Reads the contact ID from the column named ID, like the lookups by name
                // elsewhere.
                string sID = dgvGrid.SelectedRows[0].Cells["ID"].Value.ToString();
                frmMainForm2 frmparent = (frmMainForm2) Form.ActiveForm;
                frmparent.ShowQuickFindGrid("CONTRAHENTID='" + sID + "'", "", "");
            }
        }

        /// <summary>
        /// Opens the document dialog bound to the selected contact's ID. On OK it refreshes every
        /// grid of the main form through the static RefreshAllGrids.
        /// </summary>
        private void AddDocForContact()
        {
            if (dgvGrid.SelectedRows.Count > 0)
            {
                string sID = dgvGrid.SelectedRows[0].Cells["ID"].Value.ToString();

                renlevik.AddDocument fAddDocument = new renlevik.AddDocument(Convert.ToInt32(sID));
                fAddDocument.boolEdit = false;
                if (fAddDocument.ShowDialog() == DialogResult.OK)
                {
                    frmMainForm2.RefreshAllGrids();
                }
                fAddDocument.Dispose();
                fAddDocument = null;
            }
        }

        /// <summary>
        /// Returns false if the user cancels the printer dialog. Otherwise it copies the chosen
        /// printer and its default page settings into pdGrid, sets margins of 40 hundredths of an
        /// inch, and builds a new DataGridViewPrinter over the current grid. Every print and
        /// preview path relies on this order: dialog, settings, printer object, then Print or
        /// preview.
        /// </summary>
        private bool GridMakePrintPage()
        {
            PrintDialog pdPrint = new PrintDialog();
            pdPrint.AllowCurrentPage = false;
            pdPrint.AllowPrintToFile = false;
            pdPrint.AllowSelection = false;
            pdPrint.AllowSomePages = false;
            pdPrint.PrintToFile = false;
            pdPrint.ShowHelp = false;
            pdPrint.ShowNetwork = false;

            if (pdPrint.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            pdGrid.DocumentName = "Contacts";
            pdGrid.PrinterSettings = pdPrint.PrinterSettings;
            pdGrid.DefaultPageSettings = pdPrint.PrinterSettings.DefaultPageSettings;
            pdGrid.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);
            // Removing the handler before adding it keeps exactly one PrintPage handler, however
            // many times printing is started.
            pdGrid.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(this.pdGrid_PrintPage);
            pdGrid.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pdGrid_PrintPage);

            dgvpGridPrinter = new DataGridViewPrinter(this.dgvGrid, pdGrid, false, false, "", new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point), System.Drawing.Color.Black, true, false);

            pdPrint.Dispose();
            pdPrint = null;

            return true;
        }

        /// <summary>
        /// RowIndex is -1 for header cells. Hovering a header therefore makes right-click open the
        /// export and visibility menu, and hovering a data row restores the contact menu.
        /// </summary>
        private void dgvGrid_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                this.dgvGrid.ContextMenuStrip = cmsContactsGridMenu;
            }
            else
            {
                this.dgvGrid.ContextMenuStrip = cmsContactsHeader;
            }
        }

        /// <summary>
        /// A double-click on any cell, header cells included, goes straight to editing the selected
        /// row.
        /// </summary>
        private void dgvGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            EditContact();
        }

        private void tsmiContactsHeaderAddContact_Click(object sender, EventArgs e)
        {
            AddContact(true);
        }

        private void tsmiContactsHeaderEditContact_Click(object sender, EventArgs e)
        {
            EditContact();
        }

        private void tsmiContactsHeaderDelContact_Click(object sender, EventArgs e)
        {
            DelContact();
        }

        private void tsmiShowDocs_Click(object sender, EventArgs e)
        {
            ShowDocs();
        }

        private void tsmiAddDoc_Click(object sender, EventArgs e)
        {
            AddDocForContact();
        }

        /// <summary>
        /// Same steps as GridPrintPreview, reached from the header menu.
        /// </summary>
        private void tsmiContactsHeaderPrintPreview_Click(object sender, EventArgs e)
        {
            if (GridMakePrintPage())
            {
                PrintPreviewDialog objPPdialog = new PrintPreviewDialog();
                objPPdialog.Document = pdGrid;
                objPPdialog.ShowDialog();
            }
        }

        private void tsmiContactsHeaderPrint_Click(object sender, EventArgs e)
        {
            if (GridMakePrintPage())
            {
                this.pdGrid.Print();
            }
        }

        private void tsmiAddContact_Click(object sender, EventArgs e)
        {
            AddContact(true);
        }

        private void tsmiEditContact_Click(object sender, EventArgs e)
        {
            EditContact();
        }

        private void tsmiDelContact_Click(object sender, EventArgs e)
        {
            DelContact();
        }

        private void tsbContactAdd_Click(object sender, EventArgs e)
        {
            AddContact(true);
        }

        private void tsbContactEdit_Click(object sender, EventArgs e)
        {
            EditContact();
        }

        private void tsbContactDel_Click(object sender, EventArgs e)
        {
            DelContact();
        }

        private void tsbContactPrintPreview_Click(object sender, EventArgs e)
        {
            GridPrintPreview();
        }

        private void tsbContactPrint_Click(object sender, EventArgs e)
        {
            GridPrint();
        }

        /// <summary>
        /// Called by pdGrid for each page. dgvpGridPrinter always exists by then, because
        /// GridMakePrintPage creates it before any print or preview starts.
        /// </summary>
        private void pdGrid_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Print the content of the DataGridView control.
            if (dgvpGridPrinter.DrawDataGridView(e.Graphics))
            {
                // If the print operation is not complete, it has more pages.
                e.HasMorePages = true;
            }
        }

        /// <summary>
        /// Starts Excel through COM and writes the headers in row 1 and the grid values from row 2
        /// on. It begins at grid column 3, so the icon column and the first two data columns are
        /// left out. Grid column 3 becomes Excel column 1, and grid row i becomes Excel row i + 2.
        /// Excel is made visible only after all cells are filled.
        /// </summary>
        private void tsmiContactsHeaderExportToExcel_Click(object sender, EventArgs e)
        {
            try
            {
                Excel.ApplicationClass excelApplication = new Excel.ApplicationClass();
                excelApplication.Application.Workbooks.Add(true);
                int i;
                for (i = 3; i < dgvGrid.Columns.Count; ++i)
                {
                    excelApplication.Cells[1, i - 2] = dgvGrid.Columns[i].HeaderText;
                }

                int j;
                for (i = 0; i < this.dgvGrid.Rows.Count; ++i)
                {
                    for (j = 3; j < dgvGrid.Columns.Count; ++j)
                    {
                        excelApplication.Cells[i + 2, j - 2] = this.dgvGrid.Rows[i].Cells[j].Value;
                    }
                }
                excelApplication.Visible = true;

                Excel.Worksheet excelWorksheet = (Excel.Worksheet) excelApplication.ActiveSheet;
                excelWorksheet.Activate();
            }
            catch
            {
                // Any exception in the Excel path falls back to copying the same columns to the
                // clipboard as tab-separated text, then shows the export error message.
                Cursor.Current = Cursors.WaitCursor;

                StringBuilder sbFileContent = new StringBuilder();

                //Columns       
                for (int i = 3; i < this.dgvGrid.Columns.Count; i++)
                    sbFileContent.Append(DataLang.SelectLang("ContactFields", this.dgvGrid.Columns[i].Name) + '\t');
                // The header line ends with a newline and each row also starts with one, so the
                // clipboard text has an empty line between the header and the first row. Every
                // field, the last one included, is followed by a tab.
                sbFileContent.Append('\n');

                //Rows
                for (int i = 0; i < this.dgvGrid.Rows.Count; i++)
                {
                    sbFileContent.Append('\n');
                    for (int k = 3; k < this.dgvGrid.Columns.Count; k++)
                        sbFileContent.Append(this.dgvGrid.Rows[i].Cells[k].Value + "\t");
                }


                Clipboard.Clear();
                Clipboard.SetText(sbFileContent.ToString());

                Cursor.Current = Cursors.Arrow;

                AIMsg.Show(DataLang.SelectLang("EXCEL","ExportError"));
            }
            // Reached after both paths, so the cursor is reset whether or not Excel worked.
            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// Finds the column by the item's Name, which MakeHeaderContextMenu set to the column name,
        /// and flips its visibility. The change is stored only if SaveGridOptions runs later.
        /// </summary>
        private void tsmiContactsHeaderVisibleItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmiVisibleItem = (ToolStripMenuItem) sender;
            string sItemName = tsmiVisibleItem.Name;
            if (!this.dgvGrid.Columns[sItemName].Visible)
            {
                this.dgvGrid.Columns[sItemName].Visible = true;
            }
            else
            {
                this.dgvGrid.Columns[sItemName].Visible = false;
            }
        }

        /// <summary>
        /// Collects the rows first, from grid column 3 on like the Excel export, with each value
        /// followed by " | ". It then writes one line per grid row to the chosen file. No header
        /// line is written, and nothing is written if the dialog is cancelled.
        /// </summary>
        private void tsmiContactsHeaderExportToText_Click(object sender, EventArgs e)
        {
            //Readind data from DGV to a list
            List<String> sDGVContent = new List<string>();
            for (int i = 0; i < dgvGrid.Rows.Count; ++i)
            {
                String line = "";
                for (int j = 3; j < dgvGrid.Columns.Count ; ++j)
                    line = line + dgvGrid.Rows[i].Cells[j].Value + " | ";
                sDGVContent.Add(line);
            }

            //Writing list to text file
            System.Windows.Forms.SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.DefaultExt = ".txt";
            saveFileDialog.Filter = "Text files (*.txt)|*.txt";
            saveFileDialog.InitialDirectory = Application.StartupPath;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                using (System.IO.StreamWriter outputFile = new System.IO.StreamWriter(saveFileDialog.FileName))
                {
                    foreach (string line in sDGVContent)
                    {
                        outputFile.WriteLine(line);
                    }
                }
            
        }
    }
}
