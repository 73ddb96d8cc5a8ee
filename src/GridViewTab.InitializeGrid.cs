/*
 * Builds the document tab of the view. It first loads translated captions for a fixed set of
 * controls from LANGDB.DAT into dctLang. It then configures and nests the split containers, the
 * document toolstrip, the grid, the grid, picture-box and attachment-list context menus, the
 * button bar, the details panel, the preview picture boxes and the file-type icon list. Layout of
 * most containers is suspended while properties change and resumed at the end, and a wait cursor
 * shows meanwhile. Menu and toolstrip items are partly reached by position, so AddRange order
 * matters. Program.bSign and Program.rightLeft select menu contents, background images and arrow
 * icons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Windows.Forms;

using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;

using renlevik;
using ZaldarelDataBase;
using Personal_Archive.Properties;


namespace renlevik
{
     public partial class GridViewTab : IDisposable
     {
         /// <summary>
         /// Configures controls held in fields of this class; only a few panels and labels are
         /// created here. Before calling, panelLeft must already have its final size, because its
         /// height and width drive the splitter distances and the details panel width. lblText and
         /// lblTitle must each hold at least 100 slots. Several steps prepare for repeated calls:
         /// dctLang, the button-bar controls and the details table styles are cleared before
         /// refilling. The bFirstInitialize flag separates the first call from later ones.
         /// </summary>
         public void InitializeGrid()
         {
             // Opens the language database in Program.AppDir, joining folder and file name with a
             // backslash, and selects the LangDB type. The handle lives only long enough to copy
             // the query result into dctLang and is disposed straight after.
             DataBase dbLhandle = new DataBase(Program.AppDir + "\\LANGDB.DAT", DataBase.DataBaseType.LangDB);

             // Selects three columns from LANG: the control group, the item name, and the column
             // named by Language.GetLanguage(), which holds the text in the current language. Only
             // eight CONTROL groups pass the filter. Every dctLang lookup below must therefore use
             // a key from one of these groups. Captions fetched through DataLang.SelectLang, such
             // as the export entry and the button-bar tooltips, do not use this cache.
             dbLhandle.SelectRows("CONTROL,NAME," + Language.GetLanguage(), "LANG", "CONTROL='FieldsDB' OR CONTROL='DefaultFields' OR CONTROL='ToolStripDocument' OR CONTROL='cmsGrid' OR CONTROL='cmsPBox' OR CONTROL='cmsAttList' OR CONTROL='PreviewDocTab' OR CONTROL='cmsGridHeaderMenu'");
             // Clearing first lets a repeated call rebuild the cache instead of adding on top of
             // the previous load.
             dctLang.Clear();
             int iI;
             // Each key is CONTROL and NAME joined with no separator, and each value is the
             // translated text. ItemArray positions 0, 1 and 2 follow the column order passed to
             // SelectRows. Example: a row ('cmsGrid', 'tsmiGridAddDoc', text) gives the key
             // "cmsGridtsmiGridAddDoc", which is read below as the add-document menu caption. Two
             // rows whose joined strings coincide would map to the same key.
             for (iI = 0; iI < dbLhandle.dtTable.Rows.Count; iI++)
                 dctLang.Add(dbLhandle.dtTable.Rows[iI].ItemArray[0].ToString() + dbLhandle.dtTable.Rows[iI].ItemArray[1].ToString(), dbLhandle.dtTable.Rows[iI].ItemArray[2].ToString());
             // From here on all dctLang text is already held in memory, so the database object is
             // no longer needed and is released before any control work starts.
             dbLhandle.Dispose();
             dbLhandle = null;
             // The wait cursor stays until the Arrow cursor is set as the last steps run. If any
             // step in between throws, for example a dctLang lookup whose key the query did not
             // return, the reset is not reached.
             Cursor.Current = Cursors.WaitCursor;

             // Each call stores new instances in these seven fields, replacing whatever they
             // referred to before. Nothing in this method adds them to a parent control.
             tlpAttachment = new TableLayoutPanel();
             tlpAttCenter = new TableLayoutPanel();
             tlpAttLeftTop = new TableLayoutPanel();
             tlpAttLeftCenter = new TableLayoutPanel();
             tlpAttTop = new TableLayoutPanel();
             panelAttCenterBottom = new Panel();
             panelAttCenterTop = new Panel();

             // Suspending layout lets the many property changes below happen without a layout pass
             // after each one. The matching ResumeLayout calls are grouped near the end of the
             // method. An early return placed between the two groups would leave these controls
             // suspended.
             this.dnmTabPage.SuspendLayout();
             this.dgvGrid.SuspendLayout();
             this.cmsAttList.SuspendLayout();
             this.cmsContactsGridMenu.SuspendLayout();
             this.cmsGrid.SuspendLayout();
             this.cmsGridHeaderMenu.SuspendLayout();
             this.cmsPBoxOne.SuspendLayout();
             this.cmsPBoxThree.SuspendLayout();
             this.cmsPBoxTwo.SuspendLayout();
             this.scGridContainer.SuspendLayout();
             this.scTabContainer.SuspendLayout();
             this.scButtonBarAndGrid.SuspendLayout();

             // Captures the left panel's size once; both splitter distances and the details panel
             // cap are derived from these two values. The resource manager bound to frmMainForm2
             // is kept in a field and later supplies the image stream for the file-type icon list.
             iTabHeight = panelLeft.Height;
             iTabWidth = panelLeft.Width;
             resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainForm2));



             // This container stacks the grid (Panel1) above the details panel (Panel2). It is
             // sized to panelLeft explicitly instead of docking. Size is assigned before
             // SplitterDistance so that the distance falls inside the new height. Example:
             // iTabHeight 600 gives a distance of 556, which leaves 44 px below the fixed
             // splitter. The distance is recomputed further down from the details panel height.
             scButtonBarAndGrid.Orientation = Orientation.Horizontal;
             scButtonBarAndGrid.Size = new System.Drawing.Size(iTabWidth, iTabHeight);
             scButtonBarAndGrid.Dock = DockStyle.None;
             scButtonBarAndGrid.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
             scButtonBarAndGrid.Panel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
             scButtonBarAndGrid.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
             scButtonBarAndGrid.Panel2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
             scButtonBarAndGrid.Visible = true;
             scButtonBarAndGrid.SplitterDistance = iTabHeight - 44;
             scButtonBarAndGrid.IsSplitterFixed = true;
             scButtonBarAndGrid.AutoScaleMode = AutoScaleMode.Inherit;
             panelLeft.Controls.Add(scButtonBarAndGrid);

             // The right-hand panel shows the attachment preview, docked to fill the whole panel.
             panelRight.Controls.Add(pAttachmentsPreview);
             pAttachmentsPreview.Dock = DockStyle.Fill;

             // The outer container stays hidden while its content is built and becomes visible
             // again after the first-row selection step.
             scTabContainer.Orientation = Orientation.Horizontal;           

             scTabContainer.Dock = DockStyle.Fill;
             scTabContainer.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
             scTabContainer.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
             scTabContainer.Visible = false;

             // The grid fills the upper pane of the fixed splitter, and the details panel goes
             // into the lower pane.
             scButtonBarAndGrid.Panel1.Controls.Add(dgvGrid);
             scButtonBarAndGrid.BackColor = System.Drawing.Color.White;

             scButtonBarAndGrid.Panel2.Controls.Add(pDetailsPreview);


             // Panel1 is held at 27 px and holds the document toolstrip. With FixedPanel set to
             // Panel1, that strip keeps its height when the container resizes, and Panel2 absorbs
             // any change in height. The whole container sits in the top pane of scTabContainer.
             scGridContainer.Orientation = Orientation.Horizontal;
             scGridContainer.Dock = DockStyle.Fill;
             scGridContainer.SplitterDistance = 27;
             scGridContainer.IsSplitterFixed = true;
             scGridContainer.Name = "scGridContainer";
             scGridContainer.FixedPanel = FixedPanel.Panel1;
             scTabContainer.Panel1.Controls.Add(scGridContainer);
            
            
             // AutoSize is off and the minimum, maximum and current heights are all 26 px, so the
             // strip cannot grow to fit its 24x24 images plus padding. A width of 0 in the minimum
             // and maximum sizes leaves the width unconstrained, so docking decides it.
             tsDocument.AutoSize = false;
             tsDocument.Dock = DockStyle.Fill;
             tsDocument.MaximumSize = new System.Drawing.Size(0, 26);
             tsDocument.MinimumSize = new System.Drawing.Size(0, 26);
             tsDocument.Size = new System.Drawing.Size(0, 26);
             tsDocument.ImageScalingSize = new System.Drawing.Size(24, 24);
             tsDocument.AllowItemReorder = false;
             tsDocument.GripStyle = ToolStripGripStyle.Hidden;
             scGridContainer.Panel1.Controls.Add(tsDocument);

           
             
             // Each document button follows the same pattern. It shows only its image, treats
             // magenta pixels in the bitmap as transparent, has no padding and keeps a fixed 24x24
             // size with AutoSize off. Its tooltip comes from dctLang under "ToolStripDocument"
             // plus the button name plus "_tooltip". Among the buttons configured here, only
             // tsbDocumentAdd is not switched off.
             this.tsbDocumentPrev.DisplayStyle = ToolStripItemDisplayStyle.Image;
             this.tsbDocumentPrev.Image = global::Personal_Archive.Properties.Resources._24x24up;
             this.tsbDocumentPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
             this.tsbDocumentPrev.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
             this.tsbDocumentPrev.Size = new System.Drawing.Size(24, 24);
             this.tsbDocumentPrev.AutoSize = false;
             this.tsbDocumentPrev.ToolTipText = dctLang["ToolStripDocumenttsbDocumentPrev_tooltip"];
             this.tsbDocumentPrev.Enabled = false;

             this.tsbDocumentNext.DisplayStyle = ToolStripItemDisplayStyle.Image;
             this.tsbDocumentNext.Image = global::Personal_Archive.Properties.Resources._24x24down;
             this.tsbDocumentNext.ImageTransparentColor = System.Drawing.Color.Magenta;
             this.tsbDocumentNext.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
             this.tsbDocumentNext.Size = new System.Drawing.Size(24, 24);
             this.tsbDocumentNext.AutoSize = false;
             this.tsbDocumentNext.ToolTipText = dctLang["ToolStripDocumenttsbDocumentNext_tooltip"];
             this.tsbDocumentNext.Enabled = false;
           
             this.tsbDocumentAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
             this.tsbDocumentAdd.Image = global::Personal_Archive.Properties.Resources._24x24add_document;
             this.tsbDocumentAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
             this.tsbDocumentAdd.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
             this.tsbDocumentAdd.Size = new System.Drawing.Size(24, 24);
             this.tsbDocumentAdd.AutoSize = false;
             this.tsbDocumentAdd.ToolTipText = dctLang["ToolStripDocumenttsbDocumentAdd_tooltip"];

             this.tsbDocumentEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
             this.tsbDocumentEdit.Image = global::Personal_Archive.Properties.Resources._24x24edit_document;
             this.tsbDocumentEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
             this.tsbDocumentEdit.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
             this.tsbDocumentEdit.Size = new System.Drawing.Size(24, 24);
             this.tsbDocumentEdit.AutoSize = false;
             this.tsbDocumentEdit.ToolTipText = dctLang["ToolStripDocumenttsbDocumentEdit_tooltip"];
             this.tsbDocumentEdit.Enabled = false;

             this.tsbDocumentDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
             this.tsbDocumentDelete.Image = global::Personal_Archive.Properties.Resources._24x24delete_document;
             this.tsbDocumentDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
             this.tsbDocumentDelete.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
             this.tsbDocumentDelete.Size = new System.Drawing.Size(24, 24);
             this.tsbDocumentDelete.AutoSize = false;
             this.tsbDocumentDelete.ToolTipText = dctLang["ToolStripDocumenttsbDocumentDelete_tooltip"];
             this.tsbDocumentDelete.Enabled = false;

             // The second separator gets an explicit 6x25 size; the first separator receives no
             // settings in this method.
             this.tsbDocumentSeparatorTwo.Size = new System.Drawing.Size(6, 25);

             this.tsbDocumentAddAttachment.DisplayStyle = ToolStripItemDisplayStyle.Image;
             this.tsbDocumentAddAttachment.Image = global::Personal_Archive.Properties.Resources._24x24add_attachment;
             this.tsbDocumentAddAttachment.ImageTransparentColor = System.Drawing.Color.Magenta;
             this.tsbDocumentAddAttachment.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
             this.tsbDocumentAddAttachment.Size = new System.Drawing.Size(24, 24);
             this.tsbDocumentAddAttachment.AutoSize = false;
             this.tsbDocumentAddAttachment.ToolTipText = dctLang["ToolStripDocumenttsbDocumentAddAttachment_tooltip"];
             this.tsbDocumentAddAttachment.Enabled = false;

             this.tsbDocumentDeleteAttachment.DisplayStyle = ToolStripItemDisplayStyle.Image;
             this.tsbDocumentDeleteAttachment.Image = global::Personal_Archive.Properties.Resources._24x24delete_attachment;
             this.tsbDocumentDeleteAttachment.ImageTransparentColor = System.Drawing.Color.Magenta;
             this.tsbDocumentDeleteAttachment.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
             this.tsbDocumentDeleteAttachment.Size = new System.Drawing.Size(24, 24);
             this.tsbDocumentDeleteAttachment.AutoSize = false;
             this.tsbDocumentDeleteAttachment.ToolTipText = dctLang["ToolStripDocumenttsbDocumentDeleteAttachment_tooltip"];
             this.tsbDocumentDeleteAttachment.Enabled = false;

             this.tsbDocumentScan.DisplayStyle = ToolStripItemDisplayStyle.Image;
             this.tsbDocumentScan.Image = global::Personal_Archive.Properties.Resources._24x24scan;
             this.tsbDocumentScan.ImageTransparentColor = System.Drawing.Color.Magenta;
             this.tsbDocumentScan.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
             this.tsbDocumentScan.Size = new System.Drawing.Size(24, 24);
             this.tsbDocumentScan.AutoSize = false;
             this.tsbDocumentScan.ToolTipText = dctLang["ToolStripDocumenttsbDocumentScan_tooltip"];
             this.tsbDocumentScan.Enabled = false;

             // The AddRange order fixes each item's index in tsDocument.Items: 0 Prev, 1 Next, 2
             // SeparatorOne, 3 Add, 4 Edit, 5 Delete, 6 SeparatorTwo, 7 AddAttachment, 8
             // DeleteAttachment, 9 Scan. The positional assignments that follow depend on this
             // order.
             this.tsDocument.Items.AddRange(new ToolStripItem[] {
            this.tsbDocumentPrev,
            this.tsbDocumentNext,
            this.tsbDocumentSeparatorOne,
            this.tsbDocumentAdd,
            this.tsbDocumentEdit,
            this.tsbDocumentDelete,            
            this.tsbDocumentSeparatorTwo,
            this.tsbDocumentAddAttachment,
            this.tsbDocumentDeleteAttachment,
            this.tsbDocumentScan});
             // With the order above, these five lines switch off Next, the first separator, Edit,
             // Delete and the second separator. Inserting or moving an item in the list changes
             // which items these indexes reach.
             tsDocument.Items[1].Enabled = false;
             tsDocument.Items[2].Enabled = false;
             tsDocument.Items[4].Enabled = false;
             tsDocument.Items[5].Enabled = false;
             tsDocument.Items[6].Enabled = false;

             // The grid is display-only. It is read-only and users cannot add or delete rows.
             // Selection covers whole rows and only one row at a time. Users may reorder and
             // resize columns but not rows. The grid's name comes from sName, which several other
             // controls below reuse.
             this.dgvGrid.Dock = DockStyle.Fill;
             this.dgvGrid.ShowCellToolTips = false;
             this.dgvGrid.ShowEditingIcon = true;
             this.dgvGrid.ShowCellErrors = false;
             this.dgvGrid.ShowRowErrors = false;
             this.dgvGrid.RowHeadersVisible = false;
             
             this.dgvGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
             this.dgvGrid.BackgroundColor = Color.White;
             this.dgvGrid.AllowUserToAddRows = false;
             this.dgvGrid.AllowUserToOrderColumns = true;
             this.dgvGrid.AllowUserToResizeColumns = true;
             this.dgvGrid.AllowUserToResizeRows = false;
             this.dgvGrid.AllowUserToDeleteRows = false;
             this.dgvGrid.ReadOnly = true;
             this.dgvGrid.MultiSelect = false;
             this.dgvGrid.ContextMenuStrip = this.cmsGrid;
             this.dgvGrid.Name = sName;
             this.dgvGrid.BorderStyle = BorderStyle.None;
             // Headers get a dark blue-grey background with white Tahoma 9 pt text. The selection
             // colours are set to the same values, so a selected header cell looks unchanged.
             // EnableHeadersVisualStyles must be false right after this, because while visual
             // styles are on, the theme draws the headers and these colours are ignored.
             this.dgvGrid.ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle()
             {
                 BackColor = Color.FromArgb(46, 61, 92),
                 Font = new Font("Tahoma", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238))),
                 ForeColor = Color.White,
                 SelectionBackColor = Color.FromArgb(46, 61, 92),
                 SelectionForeColor = Color.White
             };
             dgvGrid.EnableHeadersVisualStyles = false;
             // Selected rows use the same dark colour as the headers in both the normal template
             // and the alternating style. A selected row therefore looks the same whether or not
             // it falls on a light-blue alternating line.
             this.dgvGrid.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(46, 61, 92);          
             
             this.dgvGrid.AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle()
             {
                 BackColor = Color.FromArgb(205, 224, 241),               
                 SelectionBackColor = Color.FromArgb(46, 61, 92)
             };
             // Only vertical cell borders are drawn; rows are told apart by the alternating
             // background instead of horizontal lines.
             this.dgvGrid.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
             
             
              // The progress/status bar starts hidden.
              pbStatus.Visible = false;

            


             // The two lists differ only in that the bSign list adds Sign, Verify and a fifth
             // separator before Preview. The first fourteen entries are the same in both lists, so
             // index-based code below reaches the same items either way. Preview ends up at index
             // 17 with signing and at index 14 without.
             if(Program.bSign)
                 this.cmsGrid.Items.AddRange(new ToolStripItem[] {                        
                        this.tsmiGridAddDoc,
                        this.tsmiGridEditDoc,
                        this.tsmiGridDelDoc,                        
                        this.tsmiGridSeparatorOne,
                        this.tsmiGridAddAtt,
                        this.tsmiGridScanDoc,                        
                        this.tsmiGridSeparatorTwo,
                        this.tsmiGridAddToFolder,
                        this.tsmiGridDelFromFolder,
                        this.tsmiGridMoveToBinder,
                        this.tsmiGridSeparatorThree,
                        this.tsmiGridPrintPreview,
                        this.tsmiGridPrint,
                        this.tsmiGridSeparatorFour,                                                
                        this.tsmiGridSign,
                        this.tsmiGridVerify,
                        this.tsmiGridSeparatorFive,
                        this.tsmiGridPreview});
            else
                 this.cmsGrid.Items.AddRange(new ToolStripItem[] {                        
                        this.tsmiGridAddDoc,
                        this.tsmiGridEditDoc,
                        this.tsmiGridDelDoc,                        
                        this.tsmiGridSeparatorOne,
                        this.tsmiGridAddAtt,
                        this.tsmiGridScanDoc,                        
                        this.tsmiGridSeparatorTwo,
                        this.tsmiGridAddToFolder,
                        this.tsmiGridDelFromFolder,
                        this.tsmiGridMoveToBinder,
                        this.tsmiGridSeparatorThree,
                        this.tsmiGridPrintPreview,
                        this.tsmiGridPrint,
                        this.tsmiGridSeparatorFour,                                                
                        this.tsmiGridPreview});
            

            
            this.cmsGrid.Name = "cmsGrid";
            // Right-to-left mode follows Program.rightLeft. The menu uses table layout, the system
            // renderer and a tiled background image. When the layout is mirrored, the RTL variant
            // of the image is picked.
            this.cmsGrid.RightToLeft = Program.rightLeft;
            cmsGrid.LayoutStyle = ToolStripLayoutStyle.Table;
            cmsGrid.RenderMode = ToolStripRenderMode.System;
            if (Program.rightLeft == RightToLeft.Yes)
                cmsGrid.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLongerRTLGrid;
            else
                cmsGrid.BackgroundImage = Personal_Archive.Properties.Resources.contextMenu;
            cmsGrid.BackgroundImageLayout = ImageLayout.Tile;
            this.cmsGrid.Size = new System.Drawing.Size(173, 270);
            // Initial grid-menu state: adding a document is enabled, and editing, deleting,
            // attaching, scanning, printing, signing and verifying are switched off.
            this.tsmiGridAddDoc.Enabled = true;
            this.tsmiGridEditDoc.Enabled = false;
            this.tsmiGridDelDoc.Enabled = false;
            this.tsmiGridAddAtt.Enabled = false;
            this.tsmiGridScanDoc.Enabled = false;

           this.tsmiGridPrintPreview.Enabled = false;
            this.tsmiGridPrint.Enabled = false;
            this.tsmiGridSign.Enabled = false;
            this.tsmiGridVerify.Enabled = false;
            // In both menu lists, index 8 is tsmiGridDelFromFolder and index 9 is
            // tsmiGridMoveToBinder. The cast to ToolStripMenuItem throws if an item of another
            // type, such as a separator, comes to sit at that index. Clearing DropDownItems
            // removes any submenu entries these items hold from an earlier call, and the items
            // start disabled.
            toolstripmenuItem = (ToolStripMenuItem)cmsGrid.Items[8];
            toolstripmenuItem.DropDownItems.Clear();
            toolstripmenuItem.Enabled = false;
            toolstripmenuItem = (ToolStripMenuItem)cmsGrid.Items[9];
            toolstripmenuItem.DropDownItems.Clear();
            toolstripmenuItem.Enabled = false;
            toolstripmenuItem = (ToolStripMenuItem)cmsGrid.Items[9];
            toolstripmenuItem.DropDownItems.Clear();
            toolstripmenuItem.Enabled = false;
            // Each grid menu item gets a name, a 172x22 size and its text from dctLang under
            // "cmsGrid" plus its name. After the text is set, SetForeColor is applied. Separators
            // use 169x6.
            this.tsmiGridAddDoc.Image = global::Personal_Archive.Properties.Resources.icoDocAdd1;
            this.tsmiGridAddDoc.Name = "tsmiGridAddDoc";
            this.tsmiGridAddDoc.Size = new System.Drawing.Size(172, 22);
            this.tsmiGridAddDoc.Text = dctLang["cmsGridtsmiGridAddDoc"];
            SetForeColor(tsmiGridAddDoc);
            //
            //tsmiGridEditDoc
            //
            this.tsmiGridEditDoc.Image = global::Personal_Archive.Properties.Resources.icoDocEdit;
            this.tsmiGridEditDoc.Name = "tsmiGridEditDoc";
            this.tsmiGridEditDoc.Size = new System.Drawing.Size(172, 22);
            this.tsmiGridEditDoc.Text = dctLang["cmsGridtsmiGridEditDoc"];
            SetForeColor(tsmiGridEditDoc);
            //
            //tsmiGridDelDoc
            //
            this.tsmiGridDelDoc.Image = global::Personal_Archive.Properties.Resources.icoDocDel;
            this.tsmiGridDelDoc.Name = "tsmiGridDelDoc";
            this.tsmiGridDelDoc.Size = new System.Drawing.Size(172, 22);
            this.tsmiGridDelDoc.Text = dctLang["cmsGridtsmiGridDelDoc"];
            SetForeColor(tsmiGridDelDoc);
            //
            //tsmiGridSeparatorOne
            //
            this.tsmiGridSeparatorOne.Name = "tsmiGridSeparatorOne";
            this.tsmiGridSeparatorOne.Size = new System.Drawing.Size(169, 6);
            //
            //tsmiGridAddAtt
            //
            this.tsmiGridAddAtt.Image = global::Personal_Archive.Properties.Resources.icoAttAddBind;
            this.tsmiGridAddAtt.Name = "tsmiGridAddAtt";
            this.tsmiGridAddAtt.Size = new System.Drawing.Size(172, 22);
            this.tsmiGridAddAtt.Text = dctLang["cmsGridtsmiGridAddAtt"];
            SetForeColor(tsmiGridAddAtt);
            //
            //tsmiGridScanDoc
            //
            this.tsmiGridScanDoc.Image = global::Personal_Archive.Properties.Resources.scanIco;
            this.tsmiGridScanDoc.Name = "tsmiGridScanDoc";
            this.tsmiGridScanDoc.Size = new System.Drawing.Size(172, 22);
            this.tsmiGridScanDoc.Text = dctLang["cmsGridtsmiGridScanDoc"];
            SetForeColor(tsmiGridScanDoc);
            //
            //tsmiGridSeparatorTwo
            //
            this.tsmiGridSeparatorTwo.Name = "tsmiGridSeparatorTwo";
            this.tsmiGridSeparatorTwo.Size = new System.Drawing.Size(169, 6);
            //
            //tsmiGridAddToFolder
            //
            this.tsmiGridAddToFolder.Name = "tsmiGridAddToFolder";
            this.tsmiGridAddToFolder.Size = new System.Drawing.Size(172, 22);
            this.tsmiGridAddToFolder.Text = dctLang["cmsGridtsmiGridAddToFolder"];
            SetForeColor(tsmiGridAddToFolder);
            //
            //tsmiGridDelFromFolder
            //
            this.tsmiGridDelFromFolder.Name = "tsmiGridDelFromFolder";
            this.tsmiGridDelFromFolder.Size = new System.Drawing.Size(172, 22);
            this.tsmiGridDelFromFolder.Text = dctLang["cmsGridtsmiGridDelFromFolder"];
            SetForeColor(tsmiGridDelFromFolder);
            //
            //tsmiGridMoveToBinder
            //
            this.tsmiGridMoveToBinder.Name = "tsmiGridMoveToBinder";
            this.tsmiGridMoveToBinder.Size = new System.Drawing.Size(172, 22);
            this.tsmiGridMoveToBinder.Text = dctLang["cmsGridtsmiGridMoveToBinder"];
            SetForeColor(tsmiGridMoveToBinder);
            //
            //tsmiGridSeparatorThree
            //
            this.tsmiGridSeparatorThree.Name = "tsmiGridSeparatorThree";
            this.tsmiGridSeparatorThree.Size = new System.Drawing.Size(169, 6);
            //
            //tsmiGridPrintPreview
            //
            this.tsmiGridPrintPreview.Image = global::Personal_Archive.Properties.Resources.menu_printPreview;
            this.tsmiGridPrintPreview.Name = "tsmiGridPrintPreview";
            this.tsmiGridPrintPreview.Size = new System.Drawing.Size(172, 22);
            this.tsmiGridPrintPreview.Text = dctLang["cmsGridtsmiGridPrintPreview"];
            SetForeColor(tsmiGridPrintPreview);
            // 
            // tsmiGridExportDocs
            // 
            this.tsmiGridExportDocs.Name = "tsmiGridExportDocs";
            this.tsmiGridExportDocs.Size = new System.Drawing.Size(172, 22);
            // This entry's text comes through DataLang.SelectLang rather than dctLang; the
            // language query at the top loads no ExportBinder group.
            this.tsmiGridExportDocs.Text = DataLang.SelectLang("ExportBinder", "ExportBinder");
            SetForeColor(tsmiGridExportDocs);

            //
            //tsmiGridPrint
            //
            this.tsmiGridPrint.Image = global::Personal_Archive.Properties.Resources.menu_print;
            this.tsmiGridPrint.Name = "tsmiGridPrint";
            this.tsmiGridPrint.Size = new System.Drawing.Size(172, 22);
            this.tsmiGridPrint.Text = dctLang["cmsGridtsmiGridPrint"];
            SetForeColor(tsmiGridPrint);
            //
            //tsmiGridSeparatorFour
            //
            this.tsmiGridSeparatorFour.Name = "tsmiGridSeparatorFour";
            this.tsmiGridSeparatorFour.Size = new System.Drawing.Size(169, 6);
            //
            //tsmiGridSign
            //
            this.tsmiGridSign.Image = global::Personal_Archive.Properties.Resources.icoSignature;
            this.tsmiGridSign.Enabled = false;
            this.tsmiGridSign.Name = "tsmiGridSign";
            this.tsmiGridSign.Size = new System.Drawing.Size(172, 22);
            this.tsmiGridSign.Text = dctLang["cmsGridtsmiGridSign"];
            SetForeColor(tsmiGridSign);
            //
            //tsmiGridVerify
            //
            this.tsmiGridVerify.Image = global::Personal_Archive.Properties.Resources.icoSignatureVerify;
            this.tsmiGridVerify.Enabled = false;
            this.tsmiGridVerify.Name = "tsmiGridVerify";
            this.tsmiGridVerify.Size = new System.Drawing.Size(172, 22);
            // The grid's verify entry reuses the attachment list's verify caption key from the
            // cmsAttList group, so both verify entries show the same translated text.
            this.tsmiGridVerify.Text = dctLang["cmsAttListtsmiAttListVerify"];
            SetForeColor(tsmiGridVerify);
            //
            //tsmiGridSeparatorFive
            //
            this.tsmiGridSeparatorFive.Name = "tsmiGridSeparatorFour";
            
            //
            //tsmiGridPreview
            //
            
            tsmiGridPreview.Enabled = false;
            this.tsmiGridPreview.Name = "tsmiGridPreview";
            this.tsmiGridPreview.Size = new System.Drawing.Size(172, 22);
            this.tsmiGridPreview.Text = dctLang["cmsGridtsmiGridPreview"];
            SetForeColor(tsmiGridPreview);
            //
            // pDetailsPreview
            //
            
            if (!bDescriptionExpand)
                pDetailsPreview.MaximumSize = new System.Drawing.Size(iTabWidth, 92);
            else
                pDetailsPreview.MaximumSize = new System.Drawing.Size(iTabWidth, pDetailsPreview.Size.Height);
            scTabContainer.IsSplitterFixed = true;
            // Puts the splitter so the details panel fits below the grid. Example: iTabHeight 600
            // with a panel height of 92 gives a distance of 508. The panel's height is read at
            // this moment; its size is assigned again in the details region further down, so this
            // distance reflects the height it had before that assignment.
            scButtonBarAndGrid.SplitterDistance = iTabHeight - pDetailsPreview.Height;
          

            // The large preview menu and the three thumbnail menus are built the same way: rotate
            // left, rotate right, delete, separator, print preview, print, separator, preview
            // scan. Their captions share the cmsPBox keys, so one translation serves all four
            // menus. Each menu is 150x148, with items at 149x22 and separators at 146x6, and each
            // menu is disabled as soon as it is built.
            this.cmsPBoxBig.Items.AddRange(new ToolStripItem[] {
            this.tsmiPBoxBigRotLeft,
            this.tsmiPBoxBigRotRight,
            this.tsmiPBoxBigDelPicture,
            this.tsmiPBoxBigSepOne,
            this.tsmiPBoxBigPrintPreviewImage,
            this.tsmiPBoxBigPrintImage,
            this.tsmiPBoxBigSepTwo,
            this.tsmiPBoxBigPreviewScan});
            this.cmsPBoxBig.Name = "cmsPictureBoxMenu";
            
            this.cmsPBoxBig.RightToLeft = Program.rightLeft;
            this.cmsPBoxBig.Enabled = false;
            this.cmsPBoxBig.Size = new System.Drawing.Size(150, 148);
            this.cmsPBoxBig.BackColor = System.Drawing.Color.FromArgb(46, 61, 92);
            cmsPBoxBig.LayoutStyle = ToolStripLayoutStyle.Table;
            cmsPBoxBig.RenderMode = ToolStripRenderMode.System;

            if (Program.rightLeft == RightToLeft.Yes)
                this.cmsPBoxBig.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLongerRTLPbox;
            else
                this.cmsPBoxBig.BackgroundImage = Personal_Archive.Properties.Resources.contextMenu;
            this.cmsPBoxBig.BackgroundImageLayout = ImageLayout.Tile;
            // 
            // tsmiPBoxBigRotLeft
            // 
            this.tsmiPBoxBigRotLeft.Name = "tsmiPBoxBigRotLeft";
            this.tsmiPBoxBigRotLeft.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxBigRotLeft.Text = dctLang["cmsPBoxtsmiPBoxRotLeft"];
            this.tsmiPBoxBigRotLeft.Image = global::Personal_Archive.Properties.Resources.menu_rotateL;
            this.SetForeColor(this.tsmiPBoxBigRotLeft);
            // 
            // tsmiPBoxBigRotRight
            // 
            this.tsmiPBoxBigRotRight.Name = "tsmiPBoxBigRotRight";
            this.tsmiPBoxBigRotRight.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxBigRotRight.Image = global::Personal_Archive.Properties.Resources.menu_rotateR;
            this.tsmiPBoxBigRotRight.Text = dctLang["cmsPBoxtsmiPBoxRotRight"];
            this.SetForeColor(this.tsmiPBoxBigRotRight);
            // 
            // tsmiPBoxBigDelPicture
            // 
            this.tsmiPBoxBigDelPicture.Name = "tsmiPBoxBigDelPicture";
            this.tsmiPBoxBigDelPicture.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxBigDelPicture.Image = global::Personal_Archive.Properties.Resources.menu_scanDel;
            this.tsmiPBoxBigDelPicture.Text = dctLang["cmsPBoxtsmiPBoxDelPicture"];
            this.SetForeColor(this.tsmiPBoxBigDelPicture);
            // 
            // tsmiPBoxBigSepOne
            // 
            this.tsmiPBoxBigSepOne.Name = "tsmiPBoxBigSepOne";
            this.tsmiPBoxBigSepOne.Size = new System.Drawing.Size(146, 6);
            // 
            // tsmiPBoxBigPrintPreviewImage
            // 
            this.tsmiPBoxBigPrintPreviewImage.Name = "tsmiPBoxBigPrintPreviewImage";
            this.tsmiPBoxBigPrintPreviewImage.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxBigPrintPreviewImage.Image = global::Personal_Archive.Properties.Resources.menu_printPreview;
            this.tsmiPBoxBigPrintPreviewImage.Text = dctLang["cmsPBoxtsmiPBoxPrintPreviewImage"];
            this.SetForeColor(this.tsmiPBoxBigPrintPreviewImage);
            // 
            // tsmiPBoxBigPrintImage
            // 
            this.tsmiPBoxBigPrintImage.Name = "tsmiPBoxBigPrintImage";
            this.tsmiPBoxBigPrintImage.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxBigPrintImage.Text = dctLang["cmsPBoxtsmiPBoxPrintImage"];
            this.tsmiPBoxBigPrintImage.Image = global::Personal_Archive.Properties.Resources.menu_print;
            this.SetForeColor(this.tsmiPBoxBigPrintImage);
            // 
            // tsmiPBoxBigPreviewScan
            // 
            this.tsmiPBoxBigPreviewScan.Name = "tsmiPBoxOnePreviewScan";
            this.tsmiPBoxBigPreviewScan.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxBigPreviewScan.Text = dctLang["cmsPBoxtsmiPBoxPreviewScan"];
            this.tsmiPBoxBigPreviewScan.Image = global::Personal_Archive.Properties.Resources.menu_scanPreview;
            this.SetForeColor(this.tsmiPBoxBigPreviewScan);
            //
            // cmsPBoxOne
            //
            this.cmsPBoxOne.Items.AddRange(new ToolStripItem[] {
            this.tsmiPBoxOneRotLeft,
            this.tsmiPBoxOneRotRight,
            this.tsmiPBoxOneDelPicture,
            this.tsmiPBoxOneSepOne,
            this.tsmiPBoxOnePrintPreviewImage,
            this.tsmiPBoxOnePrintImage,
            this.tsmiPBoxOneSepTwo,
            this.tsmiPBoxOnePreviewScan});
            this.cmsPBoxOne.Name = "cmsPictureBoxMenu";
            // SetOfficeExtender is applied to this first thumbnail menu only; the other
            // picture-box menus here skip it.
            this.SetOfficeExtender(this.cmsPBoxOne);
            this.cmsPBoxOne.Enabled = false;
            this.cmsPBoxOne.RightToLeft = Program.rightLeft;
            this.cmsPBoxOne.Size = new System.Drawing.Size(150, 148);
            this.cmsPBoxOne.BackColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.cmsPBoxOne.LayoutStyle = ToolStripLayoutStyle.Table;
            cmsPBoxOne.RenderMode = ToolStripRenderMode.System;

            if (Program.rightLeft == RightToLeft.Yes)
                this.cmsPBoxOne.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLongerRTLPbox;
            else
                this.cmsPBoxOne.BackgroundImage = Personal_Archive.Properties.Resources.contextMenu;
            this.cmsPBoxOne.BackgroundImageLayout = ImageLayout.Tile;
            // 
            // tsmiPBoxOneRotLeft
            // 
            this.tsmiPBoxOneRotLeft.Name = "tsmiPBoxOneRotLeft";
            this.tsmiPBoxOneRotLeft.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxOneRotLeft.Text = dctLang["cmsPBoxtsmiPBoxRotLeft"];
            this.tsmiPBoxOneRotLeft.Image = global::Personal_Archive.Properties.Resources.menu_rotateL;
            this.SetForeColor(this.tsmiPBoxOneRotLeft);
            // 
            // tsmiPBoxOneRotRight
            // 
            this.tsmiPBoxOneRotRight.Name = "tsmiPBoxOneRotRight";
            this.tsmiPBoxOneRotRight.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxOneRotRight.Image = global::Personal_Archive.Properties.Resources.menu_rotateR;
            this.tsmiPBoxOneRotRight.Text = dctLang["cmsPBoxtsmiPBoxRotRight"];
            this.SetForeColor(this.tsmiPBoxOneRotRight);
            // 
            // tsmiPBoxOneDelPicture
            // 
            this.tsmiPBoxOneDelPicture.Name = "tsmiPBoxOneDelPicture";
            this.tsmiPBoxOneDelPicture.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxOneDelPicture.Image = global::Personal_Archive.Properties.Resources.menu_scanDel;
            this.tsmiPBoxOneDelPicture.Text = dctLang["cmsPBoxtsmiPBoxDelPicture"];
            this.SetForeColor(this.tsmiPBoxOneDelPicture);
            // 
            // tsmiPBoxOneSepOne
            // 
            this.tsmiPBoxOneSepOne.Name = "tsmiPBoxOneSepOne";
            this.tsmiPBoxOneSepOne.Size = new System.Drawing.Size(146, 6);
            // 
            // tsmiPBoxOnePrintPreviewImage
            // 
            this.tsmiPBoxOnePrintPreviewImage.Name = "tsmiPBoxOnePrintPreviewImage";
            this.tsmiPBoxOnePrintPreviewImage.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxOnePrintPreviewImage.Image = global::Personal_Archive.Properties.Resources.menu_printPreview;
            this.tsmiPBoxOnePrintPreviewImage.Text = dctLang["cmsPBoxtsmiPBoxPrintPreviewImage"];
            this.SetForeColor(this.tsmiPBoxOnePrintPreviewImage);
            // 
            // tsmiPBoxOnePrintImage
            // 
            this.tsmiPBoxOnePrintImage.Name = "tsmiPBoxOnePrintImage";
            this.tsmiPBoxOnePrintImage.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxOnePrintImage.Text = dctLang["cmsPBoxtsmiPBoxPrintImage"];
            this.tsmiPBoxOnePrintImage.Image = global::Personal_Archive.Properties.Resources.menu_print;
            this.SetForeColor(this.tsmiPBoxOnePrintImage);
            // 
            // tsmiPBoxOnePreviewScan
            // 
            this.tsmiPBoxOnePreviewScan.Name = "tsmiPBoxOnePreviewScan";
            this.tsmiPBoxOnePreviewScan.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxOnePreviewScan.Text = dctLang["cmsPBoxtsmiPBoxPreviewScan"];
            this.tsmiPBoxOnePreviewScan.Image = global::Personal_Archive.Properties.Resources.menu_scanPreview;
            this.SetForeColor(this.tsmiPBoxOnePreviewScan);
            //
            //cmsPBoxTwo
            //
            this.cmsPBoxTwo.Items.AddRange(new ToolStripItem[] {
            this.tsmiPBoxTwoRotLeft,
            this.tsmiPBoxTwoRotRight,
            this.tsmiPBoxTwoDelImage,
            this.tsmiPBoxTwoSepOne,
            this.tsmiPBoxTwoPrintPreview,
            this.tsmiPBoxTwoPrint,
            this.tsmiPBoxTwoSepTwo,
            this.tsmiPBoxTwoPreview});
            this.cmsPBoxTwo.Name = "cmsPictureBoxMenu";
            this.cmsPBoxTwo.Enabled = false;
            this.cmsPBoxTwo.RightToLeft = Program.rightLeft;
            this.cmsPBoxTwo.Size = new System.Drawing.Size(150, 148);
            this.cmsPBoxTwo.BackColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.cmsPBoxTwo.LayoutStyle = ToolStripLayoutStyle.Table;

            cmsPBoxTwo.RenderMode = ToolStripRenderMode.System;

            if (Program.rightLeft == RightToLeft.Yes)
                this.cmsPBoxTwo.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLongerRTLPbox;
            else
                this.cmsPBoxTwo.BackgroundImage = Personal_Archive.Properties.Resources.contextMenu;
            this.cmsPBoxTwo.BackgroundImageLayout = ImageLayout.Tile;
            // 
            // tsmiPBoxTwoRotLeft
            // 
            this.tsmiPBoxTwoRotLeft.Name = "tsmiPBoxTwoRotLeft";
            this.tsmiPBoxTwoRotLeft.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxTwoRotLeft.Text = dctLang["cmsPBoxtsmiPBoxRotLeft"];
            this.tsmiPBoxTwoRotLeft.Image = global::Personal_Archive.Properties.Resources.menu_rotateL;
            this.SetForeColor(this.tsmiPBoxTwoRotLeft);
            // 
            // tsmiPBoxTwoRotRight
            // 
            this.tsmiPBoxTwoRotRight.Name = "tsmiPBoxTwoRotRight";
            this.tsmiPBoxTwoRotRight.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxTwoRotRight.Text = dctLang["cmsPBoxtsmiPBoxRotRight"];
            this.tsmiPBoxTwoRotRight.Image = global::Personal_Archive.Properties.Resources.menu_rotateR;
            this.SetForeColor(this.tsmiPBoxTwoRotRight);
            // 
            // tsmiPBoxTwoDelImage
            // 
            this.tsmiPBoxTwoDelImage.Name = "tsmiPBoxTwoDelImage";
            this.tsmiPBoxTwoDelImage.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxTwoDelImage.Text = dctLang["cmsPBoxtsmiPBoxDelPicture"];
            this.tsmiPBoxTwoDelImage.Image = global::Personal_Archive.Properties.Resources.menu_scanDel;
            this.SetForeColor(this.tsmiPBoxTwoDelImage);
            // 
            // tsmiPBoxTwoSepOne
            // 
            this.tsmiPBoxTwoSepOne.Name = "tsmiPBoxTwoSepOne";
            this.tsmiPBoxTwoSepOne.Size = new System.Drawing.Size(146, 6);
            // 
            // tsmiPBoxTwoPrintPreview
            // 
            this.tsmiPBoxTwoPrintPreview.Name = "tsmiPBoxTwoPrintPreview";
            this.tsmiPBoxTwoPrintPreview.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxTwoPrintPreview.Text = dctLang["cmsPBoxtsmiPBoxPrintPreviewImage"];
            this.tsmiPBoxTwoPrintPreview.Image = global::Personal_Archive.Properties.Resources.menu_printPreview;
            this.SetForeColor(this.tsmiPBoxTwoPrintPreview);
            // 
            // tsmiPBoxTwoPrint
            // 
            this.tsmiPBoxTwoPrint.Name = "tsmiPBoxTwoPrint";
            this.tsmiPBoxTwoPrint.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxTwoPrint.Text = dctLang["cmsPBoxtsmiPBoxPrintImage"];
            this.tsmiPBoxTwoPrint.Image = global::Personal_Archive.Properties.Resources.menu_print;
            this.SetForeColor(this.tsmiPBoxTwoPrint);
            // 
            // tsmiPBoxTwoSepTwo
            // 
            this.tsmiPBoxTwoSepTwo.Name = "tsmiPBoxTwoSepTwo";
            this.tsmiPBoxTwoSepTwo.Size = new System.Drawing.Size(146, 6);
            // 
            // tsmiPBoxTwoPreview
            // 
            this.tsmiPBoxTwoPreview.Name = "tsmiPBoxTwoPreview";
            this.tsmiPBoxTwoPreview.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxTwoPreview.Text = dctLang["cmsPBoxtsmiPBoxPreviewScan"];
            this.tsmiPBoxTwoPreview.Image = global::Personal_Archive.Properties.Resources.menu_scanPreview;
            this.SetForeColor(this.tsmiPBoxTwoPreview);
            //
            // cmsPBoxThree
            //
            this.cmsPBoxThree.Items.AddRange(new ToolStripItem[] {
            this.tsmiPBoxThreeRotLeft,
            this.tsmiPBoxThreeRotRight,
            this.tsmiPBoxThreeDelImage,
            this.tsmiPBoxThreeSepOne,
            this.tsmiPBoxThreePrintPreview,
            this.tsmiPBoxThreePrint,
            this.tsmiPBoxThreeTwo,
            this.tsmiPBoxThreePreview});
            this.cmsPBoxThree.Name = "cmsPictureBoxMenu";
            this.cmsPBoxThree.RightToLeft = Program.rightLeft;
            this.cmsPBoxThree.BackColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.cmsPBoxThree.LayoutStyle = ToolStripLayoutStyle.Table;
            cmsPBoxThree.RenderMode = ToolStripRenderMode.System;

            if (Program.rightLeft == RightToLeft.Yes)
                this.cmsPBoxThree.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLongerRTLPbox;
            else
                this.cmsPBoxThree.BackgroundImage = Personal_Archive.Properties.Resources.contextMenu;
            this.cmsPBoxThree.BackgroundImageLayout = ImageLayout.Tile;
            this.cmsPBoxThree.Enabled = false;
            this.cmsPBoxThree.Size = new System.Drawing.Size(150, 148);
            // 
            // tsmiPBoxThreeRotLeft
            // 
            this.tsmiPBoxThreeRotLeft.Name = "tsmiPBoxThreeRotLeft";
            this.tsmiPBoxThreeRotLeft.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxThreeRotLeft.Text = dctLang["cmsPBoxtsmiPBoxRotLeft"];
            this.tsmiPBoxThreeRotLeft.Image = global::Personal_Archive.Properties.Resources.menu_rotateL;
            this.SetForeColor(this.tsmiPBoxThreeRotLeft);
            // 
            // tsmiPBoxThreeRotRight
            // 
            this.tsmiPBoxThreeRotRight.Name = "tsmiPBoxThreeRotRight";
            this.tsmiPBoxThreeRotRight.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxThreeRotRight.Text = dctLang["cmsPBoxtsmiPBoxRotRight"];
            this.tsmiPBoxThreeRotRight.Image = global::Personal_Archive.Properties.Resources.menu_rotateR;
            this.SetForeColor(this.tsmiPBoxThreeRotRight);
            // 
            // tsmiPBoxThreeDelImage
            // 
            this.tsmiPBoxThreeDelImage.Name = "tsmiPBoxThreeDelImage";
            this.tsmiPBoxThreeDelImage.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxThreeDelImage.Text = dctLang["cmsPBoxtsmiPBoxDelPicture"];
            this.tsmiPBoxThreeDelImage.Image = global::Personal_Archive.Properties.Resources.menu_scanDel;
            this.SetForeColor(this.tsmiPBoxThreeDelImage);
            // 
            // tsmiPBoxThreeSepOne
            // 
            this.tsmiPBoxThreeSepOne.Name = "tsmiPBoxThreeSepOne";
            this.tsmiPBoxThreeSepOne.Size = new System.Drawing.Size(146, 6);
            // 
            // tsmiPBoxThreePrintPreview
            // 
            this.tsmiPBoxThreePrintPreview.Name = "tsmiPBoxThreePrintPreview";
            this.tsmiPBoxThreePrintPreview.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxThreePrintPreview.Text = dctLang["cmsPBoxtsmiPBoxPrintPreviewImage"];
            this.tsmiPBoxThreePrintPreview.Image = global::Personal_Archive.Properties.Resources.menu_printPreview;
            this.SetForeColor(this.tsmiPBoxThreePrintPreview);
            // 
            // tsmiPBoxThreePrint
            // 
            this.tsmiPBoxThreePrint.Name = "tsmiPBoxThreePrint";
            this.tsmiPBoxThreePrint.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxThreePrint.Text = dctLang["cmsPBoxtsmiPBoxPrintImage"];
            this.tsmiPBoxThreePrint.Image = global::Personal_Archive.Properties.Resources.menu_print;
            this.SetForeColor(this.tsmiPBoxThreePrint);
            // 
            // tsmiPBoxThreeTwo
            // 
            this.tsmiPBoxThreeTwo.Name = "tsmiPBoxThreeTwo";
            this.tsmiPBoxThreeTwo.Size = new System.Drawing.Size(146, 6);
            // 
            // tsmiPBoxThreePreview
            // 
            this.tsmiPBoxThreePreview.Name = "tsmiPBoxThreePreview";
            this.tsmiPBoxThreePreview.Size = new System.Drawing.Size(149, 22);
            this.tsmiPBoxThreePreview.Text = dctLang["cmsPBoxtsmiPBoxPreviewScan"];
            this.tsmiPBoxThreePreview.Image = global::Personal_Archive.Properties.Resources.menu_scanPreview;
            this.SetForeColor(this.tsmiPBoxThreePreview);
            //
            // cmsAttList
            //
            if (Program.bSign)
                this.cmsAttList.Items.AddRange(new ToolStripItem[] {
                    this.tsmiAttListAdd,
                    this.tsmiAttListDel,
                    this.tsmiAttListSave,
                    this.tsmiAttListScan,
                    this.tsmiAttListSign,
                    this.tsmiAttListVerify,
                    this.tsmiAttListSeparatorOne,
                    this.tsmiAttListPreview});
            else
                this.cmsAttList.Items.AddRange(new ToolStripItem[] {
                    this.tsmiAttListAdd,
                    this.tsmiAttListDel,
                    this.tsmiAttListSave,
                    this.tsmiAttListScan,
                    this.tsmiAttListSeparatorOne,
                    this.tsmiAttListPreview});
            this.cmsAttList.Name = "cmsAttList";

            this.cmsAttList.Size = new System.Drawing.Size(175, 98);
            this.cmsAttList.RightToLeft = Program.rightLeft;
            this.cmsAttList.BackColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.cmsAttList.LayoutStyle = ToolStripLayoutStyle.Table;
            cmsAttList.RenderMode = ToolStripRenderMode.System;

            if (Program.rightLeft == RightToLeft.Yes)
                this.cmsAttList.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLongerRTLAtt;
            else
                this.cmsAttList.BackgroundImage = Personal_Archive.Properties.Resources.contextMenu;
            this.cmsAttList.BackgroundImageLayout = ImageLayout.Tile;
            // 
            // tsmiAttListAdd
            // 
            this.tsmiAttListAdd.Name = "tsmiAttListAdd";
            // Attachment-list captions come from dctLang under "cmsAttList" plus the item name.
            // Items are 174x22, and the separator is 171x6.
            this.tsmiAttListAdd.Size = new System.Drawing.Size(174, 22);
            this.tsmiAttListAdd.Text = dctLang["cmsAttListtsmiAttListAdd"];
            this.tsmiAttListAdd.Image = global::Personal_Archive.Properties.Resources.icoAttAddBind;
            this.SetForeColor(this.tsmiAttListAdd);
            // 
            // tsmiAttListDel
            // 
            this.tsmiAttListDel.Name = "tsmiAttListDel";
            this.tsmiAttListDel.Size = new System.Drawing.Size(174, 22);
            this.tsmiAttListDel.Text = dctLang["cmsAttListtsmiAttListDel"];
            this.tsmiAttListDel.Image = global::Personal_Archive.Properties.Resources.icoAttDelBind;
            this.SetForeColor(this.tsmiAttListDel);
            // 
            // tsmiAttListSave
            // 
            this.tsmiAttListSave.Name = "tsmiAttListSave";
            this.tsmiAttListSave.Size = new System.Drawing.Size(174, 22);
            this.tsmiAttListSave.Text = dctLang["cmsAttListtsmiAttListSave"];
            this.tsmiAttListSave.Image = global::Personal_Archive.Properties.Resources.btn_save23x23;
            this.SetForeColor(this.tsmiAttListSave);
            // 
            // tsmiAttListSign
            // 
            this.tsmiAttListSign.Name = "tsmiAttListSign";
            this.tsmiAttListSign.Size = new System.Drawing.Size(174, 22);
            this.tsmiAttListSign.Text = dctLang["cmsAttListtsmiAttListSign"];
            this.tsmiAttListSign.Image = global::Personal_Archive.Properties.Resources.icoSignature;
            this.SetForeColor(this.tsmiAttListSign);
            // 
            // tsmiAttListVerify
            // 
            this.tsmiAttListVerify.Name = "tsmiAttListVerify";
            this.tsmiAttListVerify.Size = new System.Drawing.Size(174, 22);
            this.tsmiAttListVerify.Text = dctLang["cmsAttListtsmiAttListVerify"];
            this.tsmiAttListVerify.Image = global::Personal_Archive.Properties.Resources.icoSignatureVerify;
            this.SetForeColor(this.tsmiAttListVerify);
            // 
            // tsmiAttListScan
            // 
            this.tsmiAttListScan.Name = "tsmiAttListScan";
            this.tsmiAttListScan.Size = new System.Drawing.Size(174, 22);
            this.tsmiAttListScan.Image = global::Personal_Archive.Properties.Resources.scanIco;
            this.SetForeColor(this.tsmiAttListScan);
            this.tsmiAttListScan.Text = dctLang["cmsAttListtsmiAttListScan"];
            // 
            // tsmiAttListSeparatorOne
            // 
            this.tsmiAttListSeparatorOne.Name = "tsmiAttListSeparatorOne";
            this.tsmiAttListSeparatorOne.Size = new System.Drawing.Size(171, 6);
            // 
            // tsmiAttListPreview
            // 
            this.tsmiAttListPreview.Enabled = false;
            this.tsmiAttListPreview.Name = "tsmiAttListPreview";
            this.tsmiAttListPreview.Size = new System.Drawing.Size(174, 22);
            this.tsmiAttListPreview.Text = dctLang["cmsAttListtsmiAttListPreview"];
            this.tsmiAttListPreview.Image = global::Personal_Archive.Properties.Resources.menu_attachPreview;
            this.SetForeColor(this.tsmiAttListPreview);
            // The whole attachment menu starts disabled, and its preview item is also disabled.
            cmsAttList.Enabled = false;
            // When the grid already holds rows, the first row is selected and the cell-click
            // handler runs for column 0, row 0, as if the user had clicked there. This happens
            // before the tab container is shown and before the button bar is rebuilt, so the
            // handler sees the controls as configured up to this point. An empty grid skips the
            // step and everything stays in its disabled state.
            if(dgvGrid.Rows.Count >0 )
            {
                dgvGrid.Rows[0].Selected = true;
                dgvGrid_CellClick(dgvGrid, new DataGridViewCellEventArgs(0, 0));
            }
              // Setting Frozen on the column at index 2 keeps it and the columns displayed to its
              // left in place during horizontal scrolling. The count check ensures a third column
              // exists before it is indexed.
              if(dgvGrid.Columns.Count > 2)
                    dgvGrid.Columns[2].Frozen = true;





            scTabContainer.Visible = true;
            
            // Clearing removes the buttons added by a previous call. Controls.Add with a column
            // and a row would otherwise place them a second time.
            tlpButtonBar.Controls.Clear();
            //
            //tlpButtonBar
            //

            tlpButtonBar.Size = new System.Drawing.Size(754, 36);
            tlpButtonBar.Dock = DockStyle.Fill;
            tlpButtonBar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tlpButtonBar.Location = new System.Drawing.Point(4, 4);
            tlpButtonBar.RowCount = 1;
            tlpButtonBar.ColumnCount = 5;
            tlpButtonBar.Name = sName;
            tlpButtonBar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            tlpButtonBar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            tlpButtonBar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            tlpButtonBar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            tlpButtonBar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            tlpButtonBar.Name = dnmTabPage.Name;
            pButtonBar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 4);
            pButtonBar.BorderStyle = BorderStyle.FixedSingle;
            pButtonBar.Controls.Add(tlpButtonBar);
            // The bar stays hidden while its buttons are added and is shown again in the final
            // steps.
            tlpButtonBar.Visible = false;
            //
            // bwsAddDocument
            //
            this.bwsAddDocument.Size = new System.Drawing.Size(140, 28);
            this.bwsAddDocument.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
            this.bwsAddDocument.AlwaysDrawBorder = true;
            this.bwsAddDocument.Image = global::Personal_Archive.Properties.Resources._24x24add_document;
            this.bwsAddDocument.Name = sName;
            this.bwsAddDocument.Text = dctLang["PreviewDocTabbwsAddDocument"];
            tlpButtonBar.Controls.Add(this.bwsAddDocument, 0, 0);
            ttGrid.SetToolTip(this.bwsAddDocument, DataLang.SelectLang("PreviewDocTab", "bwsAddDocument_tooltip"));
            //
            //bwsDeleteDocument
            //
            this.bwsDeleteDocument.Size = new System.Drawing.Size(140, 28);
            this.bwsDeleteDocument.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
            this.bwsDeleteDocument.AlwaysDrawBorder = true;
            this.bwsDeleteDocument.Image = global::Personal_Archive.Properties.Resources._24x24delete_document;
            this.bwsDeleteDocument.Name = sName;
            this.bwsDeleteDocument.Text = dctLang["PreviewDocTabbwsDeleteDocument"];
            this.bwsDeleteDocument.Enabled = false;
            tlpButtonBar.Controls.Add(this.bwsDeleteDocument, 1, 0);
            ttGrid.SetToolTip(this.bwsDeleteDocument, DataLang.SelectLang("PreviewDocTab", "bwsDeleteDocument_tooltip"));
            //
            //bwsAddNewAttachment
            //
            this.bwsAddNewAttachment.Size = new System.Drawing.Size(140, 28);
            this.bwsAddNewAttachment.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
            this.bwsAddNewAttachment.AlwaysDrawBorder = true;
            this.bwsAddNewAttachment.Image = global::Personal_Archive.Properties.Resources._24x24add_attachment;
            this.bwsAddNewAttachment.Name = sName;
            this.bwsAddNewAttachment.Text = dctLang["PreviewDocTabbwsAddNewAttachment"];
            this.bwsAddNewAttachment.Enabled = false;
            tlpButtonBar.Controls.Add(this.bwsAddNewAttachment, 2, 0);
            ttGrid.SetToolTip(this.bwsAddNewAttachment, DataLang.SelectLang("PreviewDocTab", "bwsAddNewAttachment_tooltip"));
            //
            //bwsDeleteAttachment
            //
            this.bwsDeleteAttachment.Size = new System.Drawing.Size(140, 28);
            this.bwsDeleteAttachment.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
            this.bwsDeleteAttachment.AlwaysDrawBorder = true;
            this.bwsDeleteAttachment.Image = global::Personal_Archive.Properties.Resources._24x24delete_attachment;
            this.bwsDeleteAttachment.Name = sName;
            this.bwsDeleteAttachment.Text = dctLang["PreviewDocTabbwsDeleteAttachment"];
            this.bwsDeleteAttachment.Enabled = false;
            tlpButtonBar.Controls.Add(this.bwsDeleteAttachment, 3, 0);
            ttGrid.SetToolTip(this.bwsDeleteAttachment, DataLang.SelectLang("PreviewDocTab", "bwsDeleteAttachment_tooltip"));
            //
            //bwsAddScan
            //
            this.bwsAddScan.Size = new System.Drawing.Size(140, 28);
            this.bwsAddScan.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
            this.bwsAddScan.AlwaysDrawBorder = true;
            this.bwsAddScan.Image = global::Personal_Archive.Properties.Resources._24x24scan;
            this.bwsAddScan.Name = sName;
            this.bwsAddScan.Text = dctLang["PreviewDocTabbwsAddScan"];
            this.bwsAddScan.Enabled = false;
            tlpButtonBar.Controls.Add(this.bwsAddScan, 4, 0);
            ttGrid.SetToolTip(this.bwsAddScan, DataLang.SelectLang("PreviewDocTab", "bwsAddScan_tooltip"));

            
            
            
            #region expandButton
            // The four navigation buttons are 26x26 with absolute locations and a light grey
            // background, and all start disabled. The two left buttons sit at x 1 and the two
            // right buttons at x 0, each stacked at a different height.
            bwsLeftButton.Location = new System.Drawing.Point(1, 39);
            bwsLeftButton.Size = new System.Drawing.Size(26, 26);
            bwsLeftButton.Image = Personal_Archive.Properties.Resources.icoBig_left;
            bwsLeftButton.Enabled = false;
            bwsLeftButton.Name = sName;
            bwsLeftButton.BackColor = Color.FromArgb(235, 234, 234); 
            bwsLeftEndButton.Location = new System.Drawing.Point(1, 3);
            bwsLeftEndButton.Size = new System.Drawing.Size(26, 26);
            bwsLeftEndButton.Image = Personal_Archive.Properties.Resources.icoBig_leftFull;
            bwsLeftEndButton.Enabled = false;
            bwsLeftEndButton.Name = sName;
            bwsLeftEndButton.BackColor = Color.FromArgb(235, 234, 234);
            bwsRightButton.Location = new System.Drawing.Point(0, 49);
            bwsRightButton.Size = new System.Drawing.Size(26, 26);
            bwsRightButton.Image = Personal_Archive.Properties.Resources.icoBig_right;
            bwsRightButton.Enabled = false;
            bwsRightButton.Name = sName;
            bwsRightButton.BackColor = Color.FromArgb(235, 234, 234);
            bwsRightEndButton.Location = new System.Drawing.Point(0, 82);
            bwsRightEndButton.Size = new System.Drawing.Size(26, 26);
            bwsRightEndButton.Image = Personal_Archive.Properties.Resources.icoBig_rightFull;
            bwsRightEndButton.Enabled = false;
            bwsRightEndButton.Name = sName;
            bwsRightEndButton.BackColor = Color.FromArgb(235, 234, 234);

            // In right-to-left layout the left and right images are exchanged, so each button's
            // arrow points the mirrored way.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                bwsLeftButton.Image = Personal_Archive.Properties.Resources.icoBig_right;
                bwsLeftEndButton.Image = Personal_Archive.Properties.Resources.icoBig_rightFull;
                bwsRightButton.Image = Personal_Archive.Properties.Resources.icoBig_left;
                bwsRightEndButton.Image = Personal_Archive.Properties.Resources.icoBig_leftFull;
            }
            #endregion

            #region detailsPanel
            //
            // pDetailsPreview
            //
            pDetailsPreview.AutoScroll = false;
            pDetailsPreview.BorderStyle = BorderStyle.None;
            pDetailsPreview.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            pDetailsPreview.Margin = new System.Windows.Forms.Padding(0);
            pDetailsPreview.BackColor = Color.FromArgb(235, 234, 234);
            // Height follows the same rule as the size cap above: 92 px when collapsed, current
            // height when expanded. Width comes from the lower splitter pane, so the panel spans
            // that pane.
            if (!bDescriptionExpand)
                pDetailsPreview.Size = new System.Drawing.Size(scButtonBarAndGrid.Panel2.Width, 92);
            else
                pDetailsPreview.Size = new System.Drawing.Size(scButtonBarAndGrid.Panel2.Width, pDetailsPreview.Size.Height);
            
            pDetailsPreview.Location = new System.Drawing.Point(0, 0);
            // The first call gives the inner table a 92 px height; later calls keep the height it
            // already has. The width is always the panel width minus 10, for example 800 gives
            // 790. The flag is cleared right away, so only the first call resets the height.
            if (bFirstInitialize == true)
                tlpDetailsPreview.Size = new System.Drawing.Size(pDetailsPreview.Size.Width - 10, 92);
            else
                tlpDetailsPreview.Size = new System.Drawing.Size(pDetailsPreview.Size.Width - 10, tlpDetailsPreview.Size.Height);
            bFirstInitialize = false;
            tlpDetailsPreview.Location = new System.Drawing.Point(0, 3);
            tlpDetailsPreview.Margin = new System.Windows.Forms.Padding(0);
            // The table has four equal 25% columns and four rows of 20 px each. Styles are cleared
            // before adding, so repeated calls do not pile them up. The rows total 80 px, which
            // together with the 3 px top offset fits inside the 92 px collapsed panel.
            tlpDetailsPreview.ColumnCount = 4;
            tlpDetailsPreview.RowCount = 4;
            tlpDetailsPreview.ColumnStyles.Clear();
            tlpDetailsPreview.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpDetailsPreview.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpDetailsPreview.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpDetailsPreview.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpDetailsPreview.RowStyles.Clear();
            tlpDetailsPreview.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpDetailsPreview.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpDetailsPreview.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpDetailsPreview.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpDetailsPreview.Name = sName;
            pDetailsPreview.Controls.Add(tlpDetailsPreview);

            //
            // bwsExpandButton
            //
            bwsExpandButton.Size = new System.Drawing.Size(10, 10);
            bwsExpandButton.Margin = new System.Windows.Forms.Padding(0);
            bwsExpandButton.Padding = new System.Windows.Forms.Padding(0);
            bwsExpandButton.FlatStyle = FlatStyle.Popup;
            bwsExpandButton.BackColor = Color.FromArgb(46, 61, 92);
            bwsExpandButton.ForeColor = Color.White;
            bwsExpandButton.Font = new Font("Tahoma", 10, FontStyle.Bold);
            bwsExpandButton.Dock = DockStyle.Right;
            bwsExpandButton.TextAlign = ContentAlignment.MiddleCenter;
            bwsExpandButton.Image = Personal_Archive.Properties.Resources.expand;
            bwsExpandButton.ImageAlign = ContentAlignment.MiddleCenter;
            bwsExpandButton.Padding = new System.Windows.Forms.Padding(0);
            bwsExpandButton.Margin = new System.Windows.Forms.Padding(0);
            pDetailsPreview.Controls.Add(bwsExpandButton);

            #endregion
            // This white background is the panel's final colour; it replaces the grey assigned at
            // the start of the details region.
            pDetailsPreview.BackColor = System.Drawing.Color.White;
            
            // The font is fetched once and shared by every text label created in the loop below.
            Font font = ClassAssistant.Fonts.GetFont();
            
            // Creates 100 new caption and value label pairs on every call; lblText and lblTitle
            // need at least 100 slots each. Value labels first get Tahoma 8, which the shared font
            // then replaces, so the shared font is what shows. Title labels use bold Tahoma 8. All
            // labels auto-size and dock to fill so they can occupy table cells.
            for (int iI1 = 0; iI1 < 100; iI1++)
            {
                
                this.lblText[iI1] = new System.Windows.Forms.Label();
                this.lblText[iI1].ForeColor = Color.FromArgb(46, 61, 92);
                this.lblText[iI1].Font = new Font("Tahoma", 8, FontStyle.Regular);
                this.lblText[iI1].AutoSize = true;
                this.lblText[iI1].TextAlign = ContentAlignment.MiddleLeft;
           
                this.lblText[iI1].Font = font;
                this.lblText[iI1].Dock = DockStyle.Fill;

                this.lblTitle[iI1] = new System.Windows.Forms.Label();
                this.lblTitle[iI1].Dock = DockStyle.Fill;
                this.lblTitle[iI1].AutoSize = true;
                this.lblTitle[iI1].TextAlign = ContentAlignment.MiddleLeft;
                this.lblTitle[iI1].Font = new Font("Tahoma", 8, FontStyle.Bold);
                this.lblTitle[iI1].ForeColor = Color.FromArgb(46, 61, 92);
            }
            // The description box is a fixed 450x50 multiline field with a single border. It
            // starts disabled, so its text cannot be edited here.
            tbDescriptionBox.Size = new System.Drawing.Size(450, 50);
            tbDescriptionBox.BorderStyle = BorderStyle.FixedSingle;
            tbDescriptionBox.TextAlign = HorizontalAlignment.Left;
            tbDescriptionBox.Multiline = true;
            tbDescriptionBox.Enabled = false;
            //
            // pbxBigPreview
            //
            this.pbxBigPreview.BackColor = System.Drawing.Color.White;
            this.pbxBigPreview.Dock = DockStyle.Fill;
            this.pbxBigPreview.Location = new System.Drawing.Point(117, 3);
            this.pbxBigPreview.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.pbxBigPreview.Name = "pbxBigPreview";
            this.pbxBigPreview.Size = new System.Drawing.Size(195, 232);
            this.pbxBigPreview.TabIndex = 2;
            this.pbxBigPreview.TabStop = false;
            this.pbxBigPreview.BorderStyle = BorderStyle.None;
            this.pbxBigPreview.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbxBigPreview.ContextMenuStrip = this.cmsPBoxBig;
            this.pbxBigPreview.Resize += new System.EventHandler(this.pbPictureOne_Resize);
            this.pbxBigPreview.DoubleClick += new System.EventHandler(pbxBigPreview_DoubleClick);
            // 
            // pbPictureOne
            // 
            this.pbPictureOne.BackColor = System.Drawing.Color.White;
            this.pbPictureOne.Dock = DockStyle.Fill;
            this.pbPictureOne.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.pbPictureOne.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.pbPictureOne.Location = new System.Drawing.Point(3, 3);
            this.pbPictureOne.Name = "pbPictureOne";
            this.pbPictureOne.Size = new System.Drawing.Size(81, 101);
            this.pbPictureOne.TabIndex = 3;
            this.pbPictureOne.TabStop = false;
            this.pbPictureOne.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPictureOne.Resize += new System.EventHandler(this.pbPictureOne_Resize);
            this.pbPictureOne.ContextMenuStrip = this.cmsPBoxOne;

            this.pbPictureOne.BorderStyle = BorderStyle.None;
            //
            //panelOne
            //
            panelOne = new Panel();
            panelOne.BackColor = System.Drawing.Color.Transparent;
            panelOne.Padding = new System.Windows.Forms.Padding(3);
            panelOne.Dock = DockStyle.Fill;
            // 
            // pbPictureTwo
            // 
            this.pbPictureTwo.BackColor = System.Drawing.Color.White;
            this.pbPictureTwo.Dock = DockStyle.Fill;
            this.pbPictureTwo.Location = new System.Drawing.Point(3, 121);
            this.pbPictureTwo.Name = "pbPictureTwo";
            this.pbPictureTwo.Size = new System.Drawing.Size(81, 101);
            this.pbPictureTwo.TabIndex = 1;
            this.pbPictureTwo.TabStop = false;
            this.pbPictureTwo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPictureTwo.Resize += new System.EventHandler(this.pbPictureOne_Resize);
            this.pbPictureTwo.ContextMenuStrip = this.cmsPBoxTwo;
            this.pbPictureTwo.BorderStyle = BorderStyle.None;
            //
            //panelTwo
            //
            panelTwo = new Panel();
            panelTwo.BackColor = System.Drawing.Color.Transparent;
            panelTwo.Padding = new System.Windows.Forms.Padding(3);
            panelTwo.Dock = DockStyle.Fill;
            // 
            // pbPictureThree
            // 
            this.pbPictureThree.BackColor = System.Drawing.Color.White;
            this.pbPictureThree.Dock = DockStyle.Fill;
            this.pbPictureThree.Location = new System.Drawing.Point(3, 3);
            this.pbPictureThree.Name = "pbPictureThree";
            this.pbPictureThree.Size = new System.Drawing.Size(81, 101);
            this.pbPictureThree.TabIndex = 8;
            this.pbPictureThree.TabStop = false;
            this.pbPictureThree.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPictureThree.Resize += new System.EventHandler(this.pbPictureOne_Resize);
            this.pbPictureThree.ContextMenuStrip = this.cmsPBoxThree;
            this.pbPictureThree.BorderStyle = BorderStyle.None;
            //
            //panelThree
            //
            panelThree = new Panel();
            panelThree.BackColor = System.Drawing.Color.Transparent;
            panelThree.Padding = new System.Windows.Forms.Padding(3);
            panelThree.Dock = DockStyle.Fill;
            // The icon list loads its image stream from frmMainForm2's resources and then appends
            // the XMLDSIG bitmap. The appended image's index therefore equals the number of images
            // the stream holds.
            this.ilMimeTypes.ImageStream = ((ImageListStreamer)(this.resources.GetObject("ilMimeTypes.ImageStream")));
            Bitmap bmp = Personal_Archive.Properties.Resources.extentionXMLDSIG32_32;
            this.ilMimeTypes.Images.Add(bmp);
            this.ilMimeTypes.Tag = "";
            this.ilMimeTypes.TransparentColor = System.Drawing.Color.Transparent;
            // SetKeyName names images purely by index, so the names are only right if the stream's
            // images are stored in this order. An index at or beyond Images.Count makes SetKeyName
            // throw ArgumentOutOfRangeException. The check above only rules out an empty list, so
            // the list must hold at least 38 images. Keyed lookups such as ".PDF" then resolve to
            // index 17.
            if (this.ilMimeTypes.Images.Count > 0)
            {
                this.ilMimeTypes.Images.SetKeyName(0, "!scan");
                this.ilMimeTypes.Images.SetKeyName(1, "!UNKNOWN");
                this.ilMimeTypes.Images.SetKeyName(2, ".AIF");
                this.ilMimeTypes.Images.SetKeyName(3, ".BMP");
                this.ilMimeTypes.Images.SetKeyName(4, ".CDR");
                this.ilMimeTypes.Images.SetKeyName(5, ".DLL");
                this.ilMimeTypes.Images.SetKeyName(6, ".DOC");
                this.ilMimeTypes.Images.SetKeyName(7, ".EPS");
                this.ilMimeTypes.Images.SetKeyName(8, ".GIF");
                this.ilMimeTypes.Images.SetKeyName(9, ".HTML");
                this.ilMimeTypes.Images.SetKeyName(10, ".INI");
                this.ilMimeTypes.Images.SetKeyName(11, ".JPG");
                this.ilMimeTypes.Images.SetKeyName(12, ".JSP");
                this.ilMimeTypes.Images.SetKeyName(13, ".MIDI");
                this.ilMimeTypes.Images.SetKeyName(14, ".MOV");
                this.ilMimeTypes.Images.SetKeyName(15, ".MP3");
                this.ilMimeTypes.Images.SetKeyName(16, ".MPG");
                this.ilMimeTypes.Images.SetKeyName(17, ".PDF");
                this.ilMimeTypes.Images.SetKeyName(18, ".PFM");
                this.ilMimeTypes.Images.SetKeyName(19, ".PHP");
                this.ilMimeTypes.Images.SetKeyName(20, ".PNG");
                this.ilMimeTypes.Images.SetKeyName(21, ".PPT");
                this.ilMimeTypes.Images.SetKeyName(22, ".RAR");
                this.ilMimeTypes.Images.SetKeyName(23, ".TIF");
                this.ilMimeTypes.Images.SetKeyName(24, ".TXT");
                this.ilMimeTypes.Images.SetKeyName(25, ".WAV");
                this.ilMimeTypes.Images.SetKeyName(26, ".XLS");
                this.ilMimeTypes.Images.SetKeyName(27, ".XML");
                this.ilMimeTypes.Images.SetKeyName(28, ".ZIP");
                this.ilMimeTypes.Images.SetKeyName(29, ".JPEG");
                this.ilMimeTypes.Images.SetKeyName(30, ".TIFF");
                this.ilMimeTypes.Images.SetKeyName(31, ".PPS");
                this.ilMimeTypes.Images.SetKeyName(32, ".PPT");
                this.ilMimeTypes.Images.SetKeyName(33, ".DOCX");
                this.ilMimeTypes.Images.SetKeyName(34, ".XLSX");
                this.ilMimeTypes.Images.SetKeyName(35, ".PPTX");
                this.ilMimeTypes.Images.SetKeyName(36, ".PPSX");
                this.ilMimeTypes.Images.SetKeyName(37, ".xades");
            }

            // Resumes layout on the containers and menus suspended at the start, now that their
            // properties and children are in place.
            this.dnmTabPage.ResumeLayout();
           
            this.dgvGrid.ResumeLayout();
            this.cmsAttList.ResumeLayout();
            this.cmsContactsGridMenu.ResumeLayout();
            this.cmsGrid.ResumeLayout();
            this.cmsGridHeaderMenu.ResumeLayout();
            this.cmsPBoxOne.ResumeLayout();
            this.cmsPBoxThree.ResumeLayout();
            this.cmsPBoxTwo.ResumeLayout();
            this.scGridContainer.ResumeLayout();
            this.scTabContainer.ResumeLayout();
            // Tooltips use the system info colours and a rectangular, non-balloon style.
            ttGrid.BackColor = SystemColors.Info;
            ttGrid.ForeColor = SystemColors.ControlText;
            ttGrid.IsBalloon = false;

            // Final visible state: the button bar and grid are shown and the cursor returns to the
            // arrow after the wait cursor set at the start.
            tlpButtonBar.Visible = true;
            Cursor.Current = Cursors.Arrow;
            dgvGrid.Visible = true;
         }

     }
}
