/*
 * Builds the attachment preview area of the grid tab and handles paging through an attachment's
 * small scan images. CreatePreviewPanel lays out three thumbnails with page-number labels, a strip
 * with the navigation buttons around the big preview, and the attachment list. The four navigation
 * handlers share a five-slot sliding window of images read from the BIN_SMALL table by document
 * id, page number (SIDE) and attachment name. They also share a per-attachment page counter, a
 * page-count map and iCurrentPreviewPage. The highlighted thumbnail is recognised only by its
 * panel's back colour, so every handler must repaint all three panels consistently.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace renlevik
{
    public partial class GridViewTab
    {
        /// <summary>
        /// Opens the document view at page 1 of the first selected list item, passing the item's
        /// Name as the attachment name; with nothing selected the click does nothing.
        /// </summary>
        private void tsmiAttListPreview_Click(object sender, EventArgs e)
        {
            if (lvAttList.SelectedItems.Count > 0)
            {
                ShowDocumentView(1, lvAttList.SelectedItems[0].Name);
            }
        }


        /// <summary>
        /// The toolbar handlers below only forward to the shared add and delete routines; this one
        /// passes an empty string as its argument.
        /// </summary>
        private void bwsAddDocument_Click(object sender, EventArgs e)
        {
            AddDocument("");
        }

        private void bwsDeleteDocument_Click(object sender, EventArgs e)
        {
            DelDocument();
        }

        private void bwsAddNewAttachment_Click(object sender, EventArgs e)
        {
            AddAttachment();
        }

        private void bwsDeleteAttachment_Click(object sender, EventArgs e)
        {
            DelAttachment();
        }

        private void bwsAddScan_Click(object sender, EventArgs e)
        {
            AddScan();
        }

        /// <summary>
        /// Places the preview controls into their containers and sets their layout, tooltips and
        /// event wiring. The closing EndInit and ResumeLayout calls come after every child and
        /// style is added, so layout is recalculated once with the final structure.
        /// </summary>
        public void CreatePreviewPanel()
        {
            this.pAttachmentsPreview.Controls.Add(this.tlpAttachment);

            // -- pAttachmentsPreview
            this.pAttachmentsPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pAttachmentsPreview.Name = "pAttachmentsPreview";
            this.pAttachmentsPreview.TabIndex = 15;

            // Dock Fill inside its table cell overrides the Location and Size set next.
            this.lvAttList.Dock     = System.Windows.Forms.DockStyle.Fill;
            this.lvAttList.Location = new System.Drawing.Point(3, 360);
            this.lvAttList.Size     = new System.Drawing.Size(311, 114);
            this.lvAttList.TabIndex = 4;
            this.lvAttList.UseCompatibleStateImageBehavior = false;
            // AllowDrop is required for the DragEnter and DragDrop handlers wired below to receive
            // drops.
            this.lvAttList.AllowDrop = true;
            this.lvAttList.ShowItemToolTips = true;
            this.lvAttList.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lvAttList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // The items of this context menu are enabled or disabled by lvAttList_MouseDown before
            // it opens.
            this.lvAttList.ContextMenuStrip = this.cmsAttList;
            this.lvAttList.Click                 += new System.EventHandler(this.lvAttList_Click);
            this.lvAttList.KeyUp                 += new System.Windows.Forms.KeyEventHandler(this.lvAttList_KeyUp);
            this.lvAttList.MouseDown             += new System.Windows.Forms.MouseEventHandler(this.lvAttList_MouseDown);
            this.lvAttList.DoubleClick           += new System.EventHandler(this.lvAttList_DoubleClick);
            this.lvAttList.DragDrop              += new System.Windows.Forms.DragEventHandler(this.lvAttList_DragDrop);
            this.lvAttList.DragEnter             += new System.Windows.Forms.DragEventHandler(this.lvAttList_DragEnter);
            this.lvAttList.SelectedIndexChanged  += new System.EventHandler(this.lvAttList_SelectedIndexChanged);
            // The list view's own Name comes from this tab's sName field rather than a fixed
            // string.
            this.lvAttList.Name = this.sName;

            // Label_One 
            this.lblLabelOne = new System.Windows.Forms.Label();
            // Each label starts at "0" until a navigation handler writes a page number into it.
            // Its Location is superseded once it is placed in a table cell below.
            this.lblLabelOne.AutoSize = true;
            this.lblLabelOne.Location = new System.Drawing.Point(3, 107);
            this.lblLabelOne.Name = "lblLabelOne";
            this.lblLabelOne.Size = new System.Drawing.Size(10, 11);
            this.lblLabelOne.TabIndex = 5;
            this.lblLabelOne.Text = "0";

            // Label_Two
            this.lblLabelTwo = new System.Windows.Forms.Label();
            this.lblLabelTwo.AutoSize = true;
            this.lblLabelTwo.Location = new System.Drawing.Point(3, 225);
            this.lblLabelTwo.Name = "lblLabelTwo";
            this.lblLabelTwo.Size = new System.Drawing.Size(10, 11);
            this.lblLabelTwo.TabIndex = 6;
            this.lblLabelTwo.Text = "0";
            // 
            // lblLabelThree
            // 
            this.lblLabelThree = new System.Windows.Forms.Label();
            this.lblLabelThree.AutoSize = true;
            this.lblLabelThree.Location = new System.Drawing.Point(3, 107);
            this.lblLabelThree.Name = "lblLabelThree";
            this.lblLabelThree.Size = new System.Drawing.Size(10, 11);
            this.lblLabelThree.TabIndex = 7;
            this.lblLabelThree.Text = "0";

            // Tooltip texts are localised lookups from the "PreviewPanel" section, one key per
            // navigation button.
            this.ttGrid.SetToolTip(this.bwsLeftButton, DataLang.SelectLang("PreviewPanel", "bwsLeftButton_tooltip"));
            this.ttGrid.SetToolTip(this.bwsLeftEndButton, DataLang.SelectLang("PreviewPanel", "bwsLeftEndButton_tooltip"));
            this.ttGrid.SetToolTip(this.bwsRightButton, DataLang.SelectLang("PreviewPanel", "bwsRightButton_tooltip"));
            this.ttGrid.SetToolTip(this.bwsRightEndButton, DataLang.SelectLang("PreviewPanel", "bwsRightEndButton_tooltip"));
           
            // -- tlpAttachment

            this.tlpAttachment.ColumnCount = 7;
            // Seven columns: three thumbnail columns of 30.66, 30.66 and 30.68 percent, with 2
            // percent gutters between and around them. That gives 4 x 2 + 92 = 100 percent.
            this.tlpAttachment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.0F));
            this.tlpAttachment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.66F));
            this.tlpAttachment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.0F));
            this.tlpAttachment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.66F));
            this.tlpAttachment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.0F));
            this.tlpAttachment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.68F));
            this.tlpAttachment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.0F));
            // Rows are thumbnails, labels, navigation strip and list. The absolute 22 px label row
            // is taken first and the percent rows share the rest; at the 477 px height set below,
            // 455 px remain, giving about 118, 223 and 114 px.
            this.tlpAttachment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tlpAttachment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpAttachment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49F));
            this.tlpAttachment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpAttachment.RowCount = 4;
  
            // The attachment list fills the bottom row across all seven columns, gutters included.
            this.tlpAttachment.Controls.Add(this.lvAttList, 0, 3);
            this.tlpAttachment.SetColumnSpan(this.lvAttList, 7);

            // Thumbnail panels go into the odd columns 1, 3 and 5, leaving the even gutter columns
            // empty. Each panel's back colour later marks which thumbnail is selected.
            this.tlpAttachment.Controls.Add(this.panelOne, 1, 0);
            this.panelOne.Controls.Add(this.pbPictureOne);

            this.tlpAttachment.Controls.Add(this.panelTwo, 3, 0);
            this.panelTwo.Controls.Add(this.pbPictureTwo);

            this.tlpAttachment.Controls.Add(this.panelThree, 5, 0);
            this.panelThree.Controls.Add(this.pbPictureThree);

            // Labels sit in the 22 px row directly under their thumbnails, in the same odd
            // columns.
            this.tlpAttachment.Controls.Add(this.lblLabelOne, 1, 1);
            this.tlpAttachment.Controls.Add(this.lblLabelTwo, 3, 1);
            this.tlpAttachment.Controls.Add(this.lblLabelThree, 5, 1);
            
            this.tlpAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAttachment.Location = new System.Drawing.Point(0, 0);
            this.tlpAttachment.Margin = new System.Windows.Forms.Padding(0);
            this.tlpAttachment.Name = "tlpAttachment";
            this.tlpAttachment.Size = new System.Drawing.Size(317, 477);
            this.tlpAttachment.TabIndex = 0;

            // Resuming layout only after all controls and styles are added avoids intermediate
            // layout passes.
            this.pAttachmentsPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPictureTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBigPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPictureOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPictureThree)).EndInit();
            this.tlpAttachment.ResumeLayout(false);

            this.panelRight.ResumeLayout();
            this.panelLeft.ResumeLayout();

            this.panelLeft.Visible = true;
            // The left panel gets a fixed light grey background.
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);

            this.panelRight.Visible = true;

            // The navigation strip is a local table, reachable afterwards only through
            // tlpAttachment's child controls. Its five columns are 9, 9, 64, 9 and 9 percent
            // (summing to 100): first-page and previous buttons, the big preview, then next and
            // last-page buttons.
            TableLayoutPanel tlpScanButtons = new TableLayoutPanel();
            tlpScanButtons.RowCount = 1;
            tlpScanButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpScanButtons.ColumnCount = 5;
            tlpScanButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            tlpScanButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            tlpScanButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64F));
            tlpScanButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            tlpScanButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            tlpScanButtons.Dock = DockStyle.Fill;
            tlpScanButtons.Controls.Add(this.bwsLeftEndButton, 0, 0);
            tlpScanButtons.Controls.Add(this.bwsLeftButton, 1, 0);
            tlpScanButtons.Controls.Add(this.pbxBigPreview, 2, 0);
            tlpScanButtons.Controls.Add(this.bwsRightButton, 3, 0);
            tlpScanButtons.Controls.Add(this.bwsRightEndButton, 4, 0);
            // The strip takes row 2, the 49 percent row, spanning all seven columns.
            this.tlpAttachment.Controls.Add(tlpScanButtons, 0, 2);
            this.tlpAttachment.SetColumnSpan(tlpScanButtons, 7);
        }

        /// <summary>
        /// Adjusts the list's context menu only when the click leaves nothing selected. If an item
        /// is selected, the menu items keep whatever state they had.
        /// </summary>
        private void lvAttList_MouseDown(object sender, MouseEventArgs e)
        {
                // -- Выбор файла
                if (lvAttList.SelectedItems.Count == 0)
                {
                    // Item-specific actions make no sense without a selection, so they are
                    // switched off.
                    tsmiAttListPreview.Enabled = false;
                    tsmiAttListDel.Enabled = false;
                    // -- Недоступно, если пустой список
                    tsmiAttListSave.Enabled = false;
                    tsmiAttListSign.Enabled = false;
                    tsmiAttListVerify.Enabled = false;

                    // -- Полный доступ
                    if (UserData.GetDocRight(this.sDocId) == "2")
                    {
                        // Scanning and adding stay available on an empty selection, but only when
                        // UserData reports the right "2" for this document.
                        this.tsmiAttListScan.Enabled = true;
                        this.tsmiAttListAdd.Enabled = true;
                    }
                    else
                    {
                        this.tsmiAttListScan.Enabled = false;
                        this.tsmiAttListAdd.Enabled = false;
                    }
                }
        }       

        /// <summary>
        /// Keeps the delete controls and picture context menus in step with the list selection. A
        /// selection enables the delete buttons and the big preview's menu; an empty selection
        /// disables those and all three thumbnail menus as well.
        /// </summary>
        private void lvAttList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvAttList.SelectedItems.Count > 0)
            {
                this.bwsDeleteAttachment.Enabled = true;
                this.tsbDocumentDeleteAttachment.Enabled = true;
                this.cmsPBoxBig.Enabled = true;
            }
            else
            {
                this.cmsPBoxBig.Enabled = false;
                this.cmsPBoxOne.Enabled = false;
                this.cmsPBoxTwo.Enabled = false;
                this.cmsPBoxThree.Enabled = false;
                this.bwsDeleteAttachment.Enabled = false;
                this.tsbDocumentDeleteAttachment.Enabled = false;
            }
        }

        /// <summary>
        /// Creates a tab page named sName with title sTitle and the given unique name, adds it to
        /// dnmTabControl and selects it. The selection looks the page up by its title, then the
        /// title and name are passed to the parent's AddTabLabel. Returns the new page to the
        /// caller.
        /// </summary>
        private Crownwood.DotNetMagic.Controls.TabPage AddTabPage(string sName, string sTitle, string sUniqueName)
        {
            Crownwood.DotNetMagic.Controls.TabPage tpTabPage;
            tpTabPage = new Crownwood.DotNetMagic.Controls.TabPage(sTitle);
            tpTabPage.Dock = DockStyle.Fill;
            tpTabPage.AutoScroll = true;
            tpTabPage.AutoSize = true;
            tpTabPage.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right);
            tpTabPage.Name = sName;

            tpTabPage.Title = sTitle;
            tpTabPage.UniqueName = sUniqueName;
            this.dnmTabControl.TabPages.Add(tpTabPage);
            // The page is found by its title string, so the title passed in is also the lookup
            // key.
            this.dnmTabControl.TabPages[sTitle].Selected = true;

            this.Parent.AddTabLabel(sTitle, sName);

            return tpTabPage;

        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, for example
        /// a'b becomes a''b; null becomes an empty string. Every query filter in this file passes
        /// sDocId and the attachment name through here.
        /// </summary>
        private static string EscapeSqlLiteral(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Steps the selection one page back. If the left thumbnail is highlighted, the whole
        /// window shifts one page left and the highlight stays put; otherwise only the highlight
        /// moves one thumbnail left.
        /// </summary>
        private void bwsLeftButton_Click(object sender, EventArgs e)
        {
            // The strip is a sliding window: imgScannedImage[k] holds page
            // dSmallCurrentScan[sCurrentName] - 3 + k, so slots 1 to 3 are the three visible
            // thumbnails and slots 0 and 4 hold the pages just outside them. For example, with the
            // counter at 6, slots 0 to 4 hold pages 3 to 7 and the thumbnails show 4, 5 and 6.
            string sCurrentName = sSmallNames[this.iSmallScanAttach];

            // Left thumbnail selected: there is nothing visible further left, so the window must
            // shift.
            if (panelOne.BackColor == Color.FromArgb(50, 79, 138))
            {
                // Moving the counter down and shifting slots right keeps the rule slot k = counter
                // - 3 + k. For example, counter 6 becomes 5, the thumbnails show 3, 4 and 5, and
                // slot 0 must now hold page 2.
                dSmallCurrentScan[sCurrentName]--;
                imgScannedImage[4] = imgScannedImage[3];
                imgScannedImage[3] = imgScannedImage[2];
                imgScannedImage[2] = imgScannedImage[1];
                imgScannedImage[1] = imgScannedImage[0];
                // At counter 3 the thumbnails show pages 1 to 3, so slot 0 would be page 0; it is
                // cleared and backward navigation is disabled.
                if (dSmallCurrentScan[sCurrentName] == 3)
                {
                    imgScannedImage[0] = null;
                    this.bwsLeftButton.Enabled = false;
                    this.bwsLeftEndButton.Enabled = false;
                }
                else
                    imgScannedImage[0] = dbDataBase.DBToImageMemStream("BIN_SMALL", "DATA", "ID = '" + EscapeSqlLiteral(sDocId) + "' AND SIDE = '" + (dSmallCurrentScan[sCurrentName] - 3).ToString() + "' AND NAME = '" + EscapeSqlLiteral(sCurrentName) + "'");
                    
                // Shifting left always leaves at least one page to the right, so forward
                // navigation is re-enabled.
                bwsRightButton.Enabled = true;
                bwsRightEndButton.Enabled = true;
                this.pbPictureOne.Image = imgScannedImage[1];
                this.pbPictureTwo.Image = imgScannedImage[2];
                this.pbPictureThree.Image = imgScannedImage[3];
                // Labels follow the same rule as the slots: the three thumbnails show pages
                // counter - 2, counter - 1 and counter.
                this.lblLabelOne.Text = (dSmallCurrentScan[sCurrentName] - 2).ToString();
                this.lblLabelTwo.Text = (dSmallCurrentScan[sCurrentName] - 1).ToString();
                this.lblLabelThree.Text = (dSmallCurrentScan[sCurrentName]).ToString();
                iCurrentPreviewPage--;
                this.LoadBigPreview(pbPictureOne, iCurrentPreviewPage);
                this.panelOne.BackColor = Color.FromArgb(50, 79, 138);
                this.panelTwo.BackColor = Color.Transparent;
                this.panelThree.BackColor = Color.Transparent;
            }
            else if (panelThree.BackColor == Color.FromArgb(50, 79, 138))
            {
                // Right thumbnail highlighted: the highlight moves to the middle without reloading
                // any thumbnails, and there is now a page to the right again.
                iCurrentPreviewPage--;
                this.LoadBigPreview(pbPictureTwo, iCurrentPreviewPage);
                this.panelOne.BackColor = Color.Transparent;
                this.panelTwo.BackColor = Color.FromArgb(50, 79, 138);
                this.panelThree.BackColor = Color.Transparent;
                this.bwsRightButton.Enabled = true;
                this.bwsRightEndButton.Enabled = true;
            }
            else if (panelTwo.BackColor == Color.FromArgb(50, 79, 138))
            {
                // Middle thumbnail highlighted: the highlight moves to the left one. Reaching page
                // 1 disables backward navigation.
                iCurrentPreviewPage--;
                this.LoadBigPreview(pbPictureOne, iCurrentPreviewPage);
                this.panelOne.BackColor = Color.FromArgb(50, 79, 138);
                this.panelTwo.BackColor = Color.Transparent;
                this.panelThree.BackColor = Color.Transparent;
                if (iCurrentPreviewPage == 1)
                {
                    this.bwsLeftEndButton.Enabled = false;
                    this.bwsLeftButton.Enabled = false;
                }
                // Forward navigation comes back only when the attachment has more than one page.
                if (dSmallCountScan[sCurrentName] > 1)
                {
                    this.bwsRightButton.Enabled = true;
                    this.bwsRightEndButton.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Jumps to the first page: slots 1 to 4 are reloaded with pages 1 to 4, the counter is
        /// reset to 3 and the left thumbnail is highlighted.
        /// </summary>
        private void bwsLeftEndButton_Click(object sender, EventArgs e)
        {
            string sCurrentName = sSmallNames[this.iSmallScanAttach];
            // Slot 0 would be page 0, which does not exist, so it is emptied.
            imgScannedImage[0] = null;
            imgScannedImage[1] = dbDataBase.DBToImageMemStream("BIN_SMALL", "DATA", "ID = '" + EscapeSqlLiteral(sDocId) + "' AND SIDE = '1' AND NAME = '" + EscapeSqlLiteral(sCurrentName) + "'");
            imgScannedImage[2] = dbDataBase.DBToImageMemStream("BIN_SMALL", "DATA", "ID = '" + EscapeSqlLiteral(sDocId) + "' AND SIDE = '2' AND NAME = '" + EscapeSqlLiteral(sCurrentName) + "'");
            imgScannedImage[3] = dbDataBase.DBToImageMemStream("BIN_SMALL", "DATA", "ID = '" + EscapeSqlLiteral(sDocId) + "' AND SIDE = '3' AND NAME = '" + EscapeSqlLiteral(sCurrentName) + "'");
            imgScannedImage[4] = dbDataBase.DBToImageMemStream("BIN_SMALL", "DATA", "ID = '" + EscapeSqlLiteral(sDocId) + "' AND SIDE = '4' AND NAME = '" + EscapeSqlLiteral(sCurrentName) + "'");
            bwsRightButton.Enabled = true;
            bwsRightEndButton.Enabled = true;
            bwsLeftButton.Enabled = false;
            bwsLeftEndButton.Enabled = false;
            this.pbPictureOne.Image = imgScannedImage[1];
            this.pbPictureTwo.Image = imgScannedImage[2];
            this.pbPictureThree.Image = imgScannedImage[3];
            // Counter 3 is the value for which counter - 2 = 1, matching the left thumbnail
            // showing page 1.
            dSmallCurrentScan[sCurrentName] = 3;
            this.lblLabelOne.Text = "1";
            this.lblLabelTwo.Text = "2";
            // With fewer than three pages the third thumbnail is empty, so its label is blanked
            // instead of showing 3.
            if (this.pbPictureThree.Image != null)
                this.lblLabelThree.Text = "3";
            else
                this.lblLabelThree.Text = "";

            this.panelOne.BackColor = Color.FromArgb(50, 79, 138);
            this.panelTwo.BackColor = Color.Transparent;
            this.panelThree.BackColor = Color.Transparent;
            // The big preview and iCurrentPreviewPage both reset to page 1 to match the
            // highlighted left thumbnail.
            LoadBigPreview(pbPictureOne, 1);
            iCurrentPreviewPage = 1;
        }

        /// <summary>
        /// Steps the selection one page forward. If the right thumbnail is highlighted, the window
        /// shifts one page right; otherwise the highlight moves one thumbnail right. Backward
        /// buttons are then set from the resulting preview page.
        /// </summary>
        private void bwsRightButton_Click(object sender, EventArgs e)
        {
            string sCurrentName = sSmallNames[this.iSmallScanAttach];

            if (panelThree.BackColor == Color.FromArgb(50, 79, 138))
            {
                if (iSmallScanAttach < 0)
                    iSmallScanAttach = 0;
                // The counter goes up and slots shift left, keeping slot k = counter - 3 + k. Slot
                // 4 is refilled with page counter + 1 while that page exists.
                dSmallCurrentScan[sCurrentName]++;
                imgScannedImage[0] = imgScannedImage[1];
                imgScannedImage[1] = imgScannedImage[2];
                imgScannedImage[2] = imgScannedImage[3];
                imgScannedImage[3] = imgScannedImage[4];
                
                // For example, with 8 pages and the counter moving from 6 to 7, page 8 is loaded
                // into slot 4. On the next shift the counter is 8, which is not below 8, so slot 4
                // is cleared and forward navigation stops.
                if (dSmallCurrentScan[sCurrentName] < dSmallCountScan[sCurrentName])
                    imgScannedImage[4] = dbDataBase.DBToImageMemStream("BIN_SMALL", "DATA", "ID = '" + EscapeSqlLiteral(sDocId) + "' AND SIDE = '" + (dSmallCurrentScan[sCurrentName] + 1).ToString() + "' AND NAME = '" + EscapeSqlLiteral(sCurrentName) + "'");
                else
                {
                    imgScannedImage[4] = null;
                    this.bwsRightButton.Enabled = false;
                    this.bwsRightEndButton.Enabled = false;
                }
                bwsLeftButton.Enabled = true;
                bwsLeftEndButton.Enabled = true;
                this.pbPictureOne.Image = imgScannedImage[1];
                this.pbPictureTwo.Image = imgScannedImage[2];
                this.pbPictureThree.Image = imgScannedImage[3];
                this.lblLabelOne.Text = (dSmallCurrentScan[sCurrentName] - 2).ToString();
                this.lblLabelTwo.Text = (dSmallCurrentScan[sCurrentName] - 1).ToString();
                this.lblLabelThree.Text = (dSmallCurrentScan[sCurrentName]).ToString();
                // The big preview is loaded with the next page number before iCurrentPreviewPage
                // is incremented below.
                this.LoadBigPreview(pbPictureThree, iCurrentPreviewPage + 1);
                this.panelOne.BackColor = Color.Transparent;
                this.panelTwo.BackColor = Color.Transparent;
                this.panelThree.BackColor = Color.FromArgb(50, 79, 138);
                iCurrentPreviewPage++;
            }
            else if (panelOne.BackColor == Color.FromArgb(50, 79, 138))
            {
                // Left thumbnail highlighted: the highlight moves to the middle without a reload.
                this.panelOne.BackColor = Color.Transparent;
                this.panelTwo.BackColor = Color.FromArgb(50, 79, 138);
                this.panelThree.BackColor = Color.Transparent;
                this.LoadBigPreview(pbPictureOne, iCurrentPreviewPage + 1);
                iCurrentPreviewPage++;
                // Once the preview page reaches the attachment's page count, forward navigation is
                // disabled.
                if (iCurrentPreviewPage >= dSmallCountScan[sCurrentName])
                {
                    this.bwsRightButton.Enabled = false;
                    this.bwsRightEndButton.Enabled = false;
                }
            }
            else if (panelTwo.BackColor == Color.FromArgb(50, 79, 138))
            {
                // Middle thumbnail highlighted: the highlight moves to the right thumbnail;
                // reaching the last page disables forward navigation.
                this.panelOne.BackColor = Color.Transparent;
                this.panelTwo.BackColor = Color.Transparent;
                this.panelThree.BackColor = Color.FromArgb(50, 79, 138);
                this.LoadBigPreview(pbPictureTwo, iCurrentPreviewPage + 1);
                iCurrentPreviewPage++;
                if (iCurrentPreviewPage == dSmallCountScan[sCurrentName])
                {
                    this.bwsRightEndButton.Enabled = false;
                    this.bwsRightButton.Enabled = false;
                }
            }

            // Whichever branch ran, backward navigation is available exactly when the preview page
            // is beyond page 1.
            if (iCurrentPreviewPage > 1)
            {
                this.bwsLeftButton.Enabled = true;
                this.bwsLeftEndButton.Enabled = true;
            }
            else
            {
                this.bwsLeftButton.Enabled = false;
                this.bwsLeftEndButton.Enabled = false;
            }
        }

        /// <summary>
        /// Jumps to the last page. The counter is set to the page count, slots 3 down to 0 are
        /// loaded with pages count down to count - 3, and slot 4 is cleared because nothing follows
        /// the last page.
        /// </summary>
        private void bwsRightEndButton_Click(object sender, EventArgs e)
        {
            string sCurrentName = sSmallNames[this.iSmallScanAttach];
            dSmallCurrentScan[sCurrentName] = dSmallCountScan[sCurrentName];
            int iCurrentScanSmall = dSmallCountScan[sCurrentName];
            imgScannedImage[4] = null;
            imgScannedImage[3] = dbDataBase.DBToImageMemStream("BIN_SMALL", "DATA", "ID = '" + EscapeSqlLiteral(sDocId) + "' AND SIDE = '" + iCurrentScanSmall.ToString() + "' AND NAME = '" + EscapeSqlLiteral(sCurrentName) + "'");
            imgScannedImage[2] = dbDataBase.DBToImageMemStream("BIN_SMALL", "DATA", "ID = '" + EscapeSqlLiteral(sDocId) + "' AND SIDE = '" + (iCurrentScanSmall - 1).ToString() + "' AND NAME = '" + EscapeSqlLiteral(sCurrentName) + "'");
            imgScannedImage[1] = dbDataBase.DBToImageMemStream("BIN_SMALL", "DATA", "ID = '" + EscapeSqlLiteral(sDocId) + "' AND SIDE = '" + (iCurrentScanSmall - 2).ToString() + "' AND NAME = '" + EscapeSqlLiteral(sCurrentName) + "'");
            imgScannedImage[0] = dbDataBase.DBToImageMemStream("BIN_SMALL", "DATA", "ID = '" + EscapeSqlLiteral(sDocId) + "' AND SIDE = '" + (iCurrentScanSmall - 3).ToString() + "' AND NAME = '" + EscapeSqlLiteral(sCurrentName) + "'");
            bwsRightButton.Enabled = false;
            bwsRightEndButton.Enabled = false;
            bwsLeftButton.Enabled = true;
            bwsLeftEndButton.Enabled = true;

            // A null slot 1 is handled as an attachment with fewer than three pages. For a count
            // of 2, slots 2 and 3 hold pages 1 and 2 and go into the first two thumbnails. The
            // counter is raised to 3 so the labels read 1 and 2, and the middle thumbnail, page 2,
            // is highlighted.
            if (imgScannedImage[1] == null)
            {
                this.pbPictureOne.Image = imgScannedImage[2];
                this.pbPictureTwo.Image = imgScannedImage[3];
                dSmallCurrentScan[sCurrentName]++;
                this.lblLabelOne.Text = (dSmallCurrentScan[sCurrentName] - 2).ToString();
                this.lblLabelTwo.Text = (dSmallCurrentScan[sCurrentName] - 1).ToString();
                this.lblLabelThree.Text = "";
                this.panelOne.BackColor = Color.Transparent;
                this.panelTwo.BackColor = Color.FromArgb(50, 79, 138);
                this.panelThree.BackColor = Color.Transparent;
            }
            else
            {
                // With slot 1 present, the thumbnails show the last three pages and the right one,
                // the last page, is highlighted.
                this.pbPictureOne.Image = imgScannedImage[1];
                this.pbPictureTwo.Image = imgScannedImage[2];
                this.pbPictureThree.Image = imgScannedImage[3];
                this.lblLabelOne.Text = (dSmallCurrentScan[sCurrentName] - 2).ToString();
                this.lblLabelTwo.Text = (dSmallCurrentScan[sCurrentName] - 1).ToString();
                this.lblLabelThree.Text = (dSmallCurrentScan[sCurrentName]).ToString();
                this.panelOne.BackColor = Color.Transparent;
                this.panelTwo.BackColor = Color.Transparent;
                this.panelThree.BackColor = Color.FromArgb(50, 79, 138);
            }

            // The big preview and iCurrentPreviewPage are set to the last page number.
            this.LoadBigPreview(pbPictureThree, iCurrentScanSmall);
            iCurrentPreviewPage = iCurrentScanSmall;
        }

        /// <summary>
        /// Opens the document view at the left thumbnail's page, counter - 2. bDocumentViewActive
        /// is raised only for the duration of the call, and an empty thumbnail opens nothing.
        /// </summary>
        private void pbPictureOne_DoubleClick(object sender, EventArgs e)
        {
            bDocumentViewActive = true;
            if (pbPictureOne.Image != null)
            {
                string sCurrentName = sSmallNames[this.iSmallScanAttach];
                ShowDocumentView(dSmallCurrentScan[sCurrentName] - 2, sCurrentName);
            }
            bDocumentViewActive = false;
        }

        /// <summary>
        /// Same as the left thumbnail, but the middle one maps to page counter - 1.
        /// </summary>
        private void pbPictureTwo_DoubleClick(object sender, EventArgs e)
        {
            bDocumentViewActive = true;
            if (pbPictureTwo.Image != null)
            {
                string sCurrentName = sSmallNames[this.iSmallScanAttach];
                ShowDocumentView(dSmallCurrentScan[sCurrentName]-1, sCurrentName);
            }
            bDocumentViewActive = false;
        }

        /// <summary>
        /// Same again, with the right thumbnail mapping to page counter itself.
        /// </summary>
        private void pbPictureThree_DoubleClick(object sender, EventArgs e)
        {
            bDocumentViewActive = true;
            if (pbPictureThree.Image != null)
            {
                string sCurrentName = sSmallNames[this.iSmallScanAttach];
                ShowDocumentView(dSmallCurrentScan[sCurrentName], sCurrentName);
            }
            bDocumentViewActive = false;
        }

        /// <summary>
        /// Delete removes the selected attachment only with the right "2" for this document. Every
        /// key, Delete or not, is then also passed to lvAttList_Click.
        /// </summary>
        private void lvAttList_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Delete) && (UserData.GetDocRight(this.sDocId) == "2"))
                DelAttachment();
            lvAttList_Click(sender, e);
        }
    }
}
