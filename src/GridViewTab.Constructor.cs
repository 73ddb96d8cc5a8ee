/*
 * Builds one tab's interface around a tab page that already exists in the DotNetMagic tab control,
 * finding it by name and reading its named child panels from the page's first table. The parent
 * type sPN chooses where the four expand arrows go and which images they and the open-parent and
 * close labels use. A dark action panel of command rows is built next; Program.bSign decides
 * whether the sign and verify rows appear and how tall the panel is. Four panels are then stacked
 * on the page's right edge so that their heights add up to the page height. Finally the arguments
 * are stored, the grid, toolbar, menu, preview and print objects are created, the signed-delete
 * setting is read when signing is on, and ResizeRightPanel runs last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Win32;

namespace renlevik
{
public partial class GridViewTab : IDisposable
{
    /// <summary>
    /// The arguments are copied to fields only near the end, so everything above that point reads
    /// the locals sN and sPN and not sName or sParent. tlp is kept as tlpBinderOpen and pbS as
    /// pbStatus; sN is used both as the control's Name and as the key for the tab page and for the
    /// user's rights.
    /// </summary>
    public GridViewTab(Crownwood.DotNetMagic.Controls.TabControl dnmTC, TableLayoutPanel tlp, ProgressBar pbS, String sN, String sPN, String sL)
    {
        //GRID ELEMENTS DECLARATION
        dnmTabControl = dnmTC;
        dnmTabControl.Resize += dnmTabControl_Resize;
        // The first four tab pages are never searched. The loop takes the first page from index 4
        // on whose Name equals sN and stops there. Such a page must exist, because the next line
        // reads dnmTabPage.Controls[0] and casts it to TableLayoutPanel.
        for (int i = 4; i < dnmTabControl.TabPages.Count; i++)
        {
            if (dnmTabControl.TabPages[i].Name == sN)
            {
                dnmTabPage = dnmTabControl.TabPages[i];
                break;
            }
        }
        // tlpMain and tlpMasterPanel refer to the same table, the page's first child. Its named
        // panels (panelRight, panelRightTop, panelCenterTop and so on) are looked up by key; a key
        // that is not there yields null, and the code that follows would then throw.
        tlpMain = (TableLayoutPanel)dnmTabPage.Controls[0];
        TableLayoutPanel tlpMasterPanel = (TableLayoutPanel)dnmTabPage.Controls[0];
        Panel panelRightPanel = (Panel)tlpMasterPanel.Controls["panelRight"];
            // expandedPanel is the right-top panel. It later receives panelXLabel, the strip that
            // holds the open-parent and close labels.
            Panel expandedPanel = (Panel)tlpMasterPanel.Controls["panelRightTop"];
            // All four arrow labels are created for every parent type; only their panel, position,
            // docking and image depend on sPN. The transparent background lets the panel behind
            // show around the 17 by 12 image.
            lblRightExpand1 = new Label();
            lblRightExpand1.BackColor = Color.Transparent;
            lblRightExpand2 = new Label();
            lblRightExpand2.BackColor = Color.Transparent;
            lblLeftExpand1 = new Label();
            lblLeftExpand1.BackColor = Color.Transparent;
            lblLeftExpand2 = new Label();
            lblLeftExpand2.BackColor = Color.Transparent;
            // BINDERS puts all four arrows in the two centre panels at fixed points without
            // docking. The left labels sit at x 8 and the right ones at x 80; the top pair is at y
            // 16 and the bottom pair at y 10.
            if (sPN == "BINDERS")
            {
                Panel panelExpandCenterTop = (Panel)tlpMasterPanel.Controls["panelCenterTop"];
                Panel panelExpandCenterBottom = (Panel)tlpMasterPanel.Controls["panelCenterBottom"];
                // The right-side labels get the left-pointing images (UL, DL) and the left-side
                // labels the right-pointing ones (UR, DR).
                lblRightExpand1.Image = Personal_Archive.Properties.Resources.arrowUL;
                lblRightExpand1.Size = new Size(17, 12);
                lblRightExpand1.Location = new Point(80, 16);
                lblLeftExpand1.Image = Personal_Archive.Properties.Resources.arrowUR;
                lblLeftExpand1.Size = new Size(17, 12);
                lblLeftExpand1.Location = new Point(8, 16);
                lblRightExpand2.Image = Personal_Archive.Properties.Resources.arrowDL;
                lblRightExpand2.Size = new Size(17, 12);
                lblRightExpand2.Location = new Point(80, 10);
                lblLeftExpand2.Image = Personal_Archive.Properties.Resources.arrowDR;
                lblLeftExpand2.Size = new Size(17, 12);
                lblLeftExpand2.Location = new Point(8, 10);
                panelExpandCenterTop.Controls.Add(lblRightExpand1);
                panelExpandCenterTop.Controls.Add(lblLeftExpand1);
                panelExpandCenterBottom.Controls.Add(lblRightExpand2);
                panelExpandCenterBottom.Controls.Add(lblLeftExpand2);
            }
            else
            {
                // Every other parent type gives each arrow its own corner panel and docks it
                // toward the outer edge. Right arrows dock left with 5 pixels of left padding on
                // their panel, and left arrows dock right with 5 pixels of right padding. Because
                // they are docked, the layout replaces the Location values set here.
                Panel panelRExpand1 = (Panel)tlpMasterPanel.Controls["panelRightTop"];
                Panel panelLExpand1 = (Panel)tlpMasterPanel.Controls["panelLeftTop"];
                Panel panelRExpand2 = (Panel)tlpMasterPanel.Controls["panelRightBottom"];
                Panel panelLExpand2 = (Panel)tlpMasterPanel.Controls["panelLeftBottom"];
                lblRightExpand1.Size = new Size(17, 12);
                lblRightExpand1.Location = new Point(10, 10);
                lblRightExpand1.Dock = DockStyle.Left;
                panelRExpand1.Controls.Add(lblRightExpand1);
                panelRExpand1.Padding = new Padding(5, 0, 0, 0);
                lblLeftExpand1.Size = new Size(17, 12);
                lblLeftExpand1.Location = new Point(panelLExpand1.Size.Width - 27, 10);
                lblLeftExpand1.Dock = DockStyle.Right;
                lblLeftExpand1.Margin = new Padding(0, 0, 10, 0);
                panelLExpand1.Controls.Add(lblLeftExpand1);
                panelLExpand1.Padding = new Padding(0, 0, 5, 0);
                lblRightExpand2.Size = new Size(17, 12);
                lblRightExpand2.Location = new Point(10, 10);
                lblRightExpand2.Dock = DockStyle.Left;
                panelRExpand2.Controls.Add(lblRightExpand2);
                panelRExpand2.Padding = new Padding(5,0,0,0);
                lblLeftExpand2.Size = new Size(17, 12);
                lblLeftExpand2.Location = new Point(panelLExpand1.Size.Width - 27, 10);
                lblLeftExpand2.Dock = DockStyle.Right;
                lblLeftExpand2.Margin = new Padding(0,0,10,0);
                panelLExpand2.Controls.Add(lblLeftExpand2);
                panelLExpand2.Padding = new Padding(0, 0, 5, 0);
                // FOLDERS gets the folder arrow set. Any other value reaching this branch, such as
                // FILTERS, CONTACTS or QUICKFIND, gets the auto-filter set.
                if (sPN == "FOLDERS")
                {
                    lblRightExpand1.Image = Personal_Archive.Properties.Resources.arrowFolderUL;
                    lblLeftExpand1.Image = Personal_Archive.Properties.Resources.arrowFolderUR;
                    lblRightExpand2.Image = Personal_Archive.Properties.Resources.arrowFolderDL;
                    lblLeftExpand2.Image = Personal_Archive.Properties.Resources.arrowFolderDR;
                }
                else
                {
                    lblRightExpand1.Image = Personal_Archive.Properties.Resources.arrowAutoFilterUL;
                    lblLeftExpand1.Image = Personal_Archive.Properties.Resources.arrowAutoFilterUR;
                    lblRightExpand2.Image = Personal_Archive.Properties.Resources.arrowAutoFilterDL;
                    lblLeftExpand2.Image = Personal_Archive.Properties.Resources.arrowAutoFilterDR;
                }
            }
            lblRightExpand1.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblLeftExpand1.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // The two arrows on each side share one click handler: both right arrows run
            // lblRightExpand1_Click and both left arrows run lblLeftExpand1_Click, so the top and
            // bottom arrow on a side do the same thing. Hover and leave handlers stay separate for
            // each label.
            lblRightExpand1.Click += new EventHandler(lblRightExpand1_Click);
            lblRightExpand1.MouseHover += new EventHandler(lblRightExpand1_MouseHover);
            lblRightExpand1.MouseLeave += new EventHandler(lblRightExpand1_MouseLeave);
            lblLeftExpand1.Click += new EventHandler(lblLeftExpand1_Click);
            lblLeftExpand1.MouseHover += new EventHandler(lblLeftExpand1_MouseHover);
            lblLeftExpand1.MouseLeave += new EventHandler(lblLeftExpand1_MouseLeave);
            lblRightExpand2.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblLeftExpand2.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblRightExpand2.Click += new EventHandler(lblRightExpand1_Click);
            lblRightExpand2.MouseHover += new EventHandler(lblRightExpand2_MouseHover);
            lblRightExpand2.MouseLeave += new EventHandler(lblRightExpand2_MouseLeave);
            lblLeftExpand2.Click += new EventHandler(lblLeftExpand1_Click);
            lblLeftExpand2.MouseHover += new EventHandler(lblLeftExpand2_MouseHover);
            lblLeftExpand2.MouseLeave += new EventHandler(lblLeftExpand2_MouseLeave);

            // This 32-pixel strip holds the two 16-pixel labels lblOpenParent and lblCloseTab side by side and is
            // docked to the right of the top panel.
            Panel panelXLabel = new Panel();
            panelXLabel.BackColor = Color.Transparent;
            panelXLabel.Dock = DockStyle.Right;
            panelXLabel.Size = new Size(32, 14);
            panelXLabel.Margin = new Padding(5);
            panelXLabel.Padding = new Padding(0, 5, 0, 0);
            expandedPanel.Controls.Add(panelXLabel);
            // The 16 by 30 size and the point (16, 5) are set before the label joins the strip.
            // Once it has been added, its location is reset to the origin.
            lblOpenParent = new Label();
            lblOpenParent.Size = new Size(16, 30);
            lblOpenParent.Location = new Point(16, 5);
            lblOpenParent.Margin = new Padding(0, 5, 0, 5);
            lblOpenParent.Padding = new Padding(0, 5, 0, 5);
            lblOpenParent.BackColor = Color.Transparent;
            // lblOpenParent and lblCloseTab choose their images with the same three-way test on sPN as the arrows.
            if (sPN == "BINDERS")
            {
                lblOpenParent.Image = Personal_Archive.Properties.Resources._binder;
            }
            else if(sPN == "FOLDERS")
            {
                lblOpenParent.Image = Personal_Archive.Properties.Resources._folder;
            }
            else
            {
                lblOpenParent.Image = Personal_Archive.Properties.Resources._autofiltr;
            }
            lblOpenParent.MouseHover += new EventHandler(lblOpenParent_MouseHover);
            lblOpenParent.MouseLeave += new EventHandler(lblOpenParent_MouseLeave);
            lblOpenParent.Click += new EventHandler(lblOpenParent_Click);
            panelXLabel.Controls.Add(lblOpenParent);
            // This runs after the label is added, so lblOpenParent sits at the strip's left edge and lblCloseTab sits
            // beside it at x = 16.
            lblOpenParent.Location = new Point(0, 0);
            // lblCloseTab is 16 pixels wide like lblOpenParent, so together they fill the 32-pixel
            // strip. Its click handler is attached only after it has been added to the strip.
            lblCloseTab = new Label();
            lblCloseTab.Size = new Size(16, 23);
            lblCloseTab.Location = new Point(16, 0);
            lblCloseTab.Margin = new Padding(0, 5, 0, 5);
            lblCloseTab.Padding = new Padding(0, 5, 0, 5);
            lblCloseTab.BackColor = Color.Transparent;
            if (sPN == "BINDERS")
            {
                lblCloseTab.Image = Personal_Archive.Properties.Resources.x;
            }
            else if (sPN == "FOLDERS")
            {
                lblCloseTab.Image = Personal_Archive.Properties.Resources.xfolder;
            }
            else
            {
                lblCloseTab.Image = Personal_Archive.Properties.Resources.xautofiltr;
            }
            lblCloseTab.MouseHover += new EventHandler(lblCloseTab_MouseHover);
            lblCloseTab.MouseLeave += new EventHandler(lblCloseTab_MouseLeave);
            // Left to right, lblOpenParent is added first and lblCloseTab second. That puts
            // open-parent on the left half of the strip and close on the right half.
            panelXLabel.Controls.Add(lblCloseTab);
            lblCloseTab.Click += new EventHandler(lblCloseTab_Click);

            // Right-to-left mirrors the strip and the arrows. The strip docks left, lblCloseTab and lblOpenParent swap
            // sides, and the left and right arrows swap their docks and images.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                panelXLabel.Dock = DockStyle.Left;
                // In the mirrored layout lblCloseTab takes x 0 and lblOpenParent x 15, one pixel
                // less than the 16 used left to right.
                lblCloseTab.Location = new Point(0, 0);
                lblOpenParent.Location = new Point(15, 0);
                panelXLabel.Controls.Add(lblCloseTab);
                panelXLabel.Controls.Add(lblOpenParent);
                lblRightExpand1.Dock = DockStyle.Right;
                lblLeftExpand1.Dock = DockStyle.Left;
                lblRightExpand2.Dock = DockStyle.Right;
                lblLeftExpand2.Dock = DockStyle.Left;
                // Each arrow takes the image its mirror partner had left to right. For example,
                // lblRightExpand1 shows the UR image instead of UL, which matches its new dock on
                // the right.
                if (sPN == "FOLDERS")
                {
                    lblRightExpand1.Image = Personal_Archive.Properties.Resources.arrowFolderUR;
                    lblLeftExpand1.Image = Personal_Archive.Properties.Resources.arrowFolderUL;
                    lblRightExpand2.Image = Personal_Archive.Properties.Resources.arrowFolderDR;
                    lblLeftExpand2.Image = Personal_Archive.Properties.Resources.arrowFolderDL;
                }
                else
                {
                    lblRightExpand1.Image = Personal_Archive.Properties.Resources.arrowAutoFilterUR;
                    lblLeftExpand1.Image = Personal_Archive.Properties.Resources.arrowAutoFilterUL;
                    lblRightExpand2.Image = Personal_Archive.Properties.Resources.arrowAutoFilterDR;
                    lblLeftExpand2.Image = Personal_Archive.Properties.Resources.arrowAutoFilterDL;
                }
            }

            // For these four parent types the tab title is written into the vertical label. That
            // label must be the first child of the first child of panelRight, or a cast throws.
            // BINDERS tabs leave the label as it is.
            if (sPN == "FOLDERS" || sPN == "FILTERS")
            {
                Panel vLabelPanel = (Panel)panelRightPanel.Controls[0];
                VerticalLabel vLabelText = (VerticalLabel)vLabelPanel.Controls[0];
                vLabelText.Text = dnmTabPage.Title;
            }

            if (sPN == "CONTACTS" || sPN == "QUICKFIND")
            {
                Panel vLabelPanel = (Panel)panelRightPanel.Controls[0];
                VerticalLabel vLabelText = (VerticalLabel)vLabelPanel.Controls[0];
                vLabelText.Text = dnmTabPage.Title;
            }

            // panelRightWys holds the document command rows. It is added directly to the tab page,
            // not to tlpMain, and is positioned with absolute coordinates further down.
            panelRightWys = new Panel();
            dnmTabPage.Controls.Add(panelRightWys);
            panelRightWys.BackColor = Color.FromArgb(46, 61, 92);
            panelRightWys.Margin = new Padding(0);
            // The height depends on bSign. 331 fits the eight rows ending with export binder at
            // y = 295. 400 puts the sign and verify rows at y = 295 and 330, and export at 365.
            if (Program.bSign)
            {
                panelRightWys.Size = new Size(162, 400);
            }
            else
            {
                panelRightWys.Size = new Size(162, 331);
            }
            panelRightWys.TabIndex = 0;
            panelRightWys.BringToFront();

            // panelUp, panelMid1, panelRightWys and tlpMid3 form a 24-pixel column on the page's
            // right edge. panelUp has a fixed height of 41; the column is positioned only once the
            // page size is known.
            panelUp = new Panel();
            panelUp.BackColor = Color.Transparent;
            panelUp.BackgroundImage = Personal_Archive.Properties.Resources.panelDark_up;
            panelUp.BackgroundImageLayout = ImageLayout.Stretch;
            panelUp.Margin = new Padding(0);
            panelUp.Size = new Size(24, 41);
            panelUp.TabIndex = 2;
            panelUp.BringToFront();
            dnmTabPage.Controls.Add(panelUp);

            // The 128-pixel height is provisional. panelMid1's height is recomputed below from the
            // page height.
            panelMid1 = new Panel();
            panelMid1.BackColor = Color.Transparent;
            panelMid1.BackgroundImage = Personal_Archive.Properties.Resources.panel297Mid1;
            panelMid1.BackgroundImageLayout = ImageLayout.Stretch;
            panelMid1.Margin = new Padding(0);
            panelMid1.Size = new Size(24, 128);
            panelMid1.TabIndex = 2;
            panelMid1.BringToFront();
            dnmTabPage.Controls.Add(panelMid1);

            // This 25-pixel strip is docked inside the action panel and is its clickable edge. The
            // rows start at x 26 or more, so they sit to its right.
            pbxRightPanel = new PictureBox();
            pbxRightPanel.BackgroundImage = Personal_Archive.Properties.Resources.panel297Mid2;
            pbxRightPanel.BackgroundImageLayout = ImageLayout.Stretch;
            pbxRightPanel.BackColor = Color.FromArgb(46, 61, 92);
            pbxRightPanel.Size = new Size(25, 298);
            pbxRightPanel.Dock = DockStyle.Left;
            pbxRightPanel.Click += new EventHandler(pbxRightPanel_Click);
            panelRightWys.Controls.Add(pbxRightPanel);
            pbxRightPanel.BringToFront();

            Label lblRightPanelTitle = new Label();
            // The text comes from DataLang by section and key, so it follows the selected
            // language. The 70 by 25 label sits at (26, 18), next to the picture title at x 80.
            lblRightPanelTitle.Text = DataLang.SelectLang("DefaultFields", "TITLE");
            lblRightPanelTitle.Font = new Font("Tahoma", 8, FontStyle.Bold);
            lblRightPanelTitle.ForeColor = Color.White;
            lblRightPanelTitle.Size = new Size(70, 25);
            panelRightWys.Controls.Add(lblRightPanelTitle);
            lblRightPanelTitle.Location = new Point(26, 18);

            Panel panelTreeTitle = new Panel();
            panelTreeTitle.BackgroundImage = Personal_Archive.Properties.Resources.teczkiTitle;
            panelTreeTitle.BackgroundImageLayout = ImageLayout.Center;
            panelRightWys.Controls.Add(panelTreeTitle);
            panelTreeTitle.Location = new Point(80, 13);
            panelTreeTitle.Size = new Size(85, 25);

            // Every command row follows one pattern. A 151 by 22 panel sits at x 32, with a 22 by
            // 22 icon label at x 4 and a text label at x 33. Both labels get the same click
            // handler, so either one starts the command. Rows are 36 pixels apart, from y 43 for
            // search down to y 295.
            Panel panelFindDoc = new Panel();
            panelFindDoc.Size = new Size(151, 22);
            panelRightWys.Controls.Add(panelFindDoc);
            panelFindDoc.Location = new Point(32, 43);

            lblSearchDoc = new Label();
            lblSearchDoc.Image = Personal_Archive.Properties.Resources.icoDocSearch;
            lblSearchDoc.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblSearchDoc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            lblSearchDoc.Size = new System.Drawing.Size(22, 22);
            lblSearchDoc.Location = new System.Drawing.Point(4, 0);
            lblSearchDoc.BackColor = Color.Transparent;
            lblSearchDoc.Click += new EventHandler(lblSearchDoc_Click);
            panelFindDoc.Controls.Add(lblSearchDoc);

            lblSearchDocText = new Label();
            lblSearchDocText.Text = DataLang.SelectLang("BindersRP", "lblSegFindDocText");
            lblSearchDocText.Size = new Size(151, 22);
            lblSearchDocText.Font = new Font("Tahoma", 8, FontStyle.Regular);
            lblSearchDocText.ForeColor = Color.White;
            lblSearchDocText.Click += new EventHandler(lblSearchDoc_Click);
            panelFindDoc.Controls.Add(lblSearchDocText);
            lblSearchDocText.Location = new Point(33, 0);
            lblSearchDocText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            Panel panelAddDoc = new Panel();
            panelAddDoc.Size = new Size(151, 22);
            panelRightWys.Controls.Add(panelAddDoc);
            panelAddDoc.Location = new Point(32, 79);

            lblAddDoc = new Label();
            lblAddDoc.Image = Personal_Archive.Properties.Resources.icoDocAdd1;
            lblAddDoc.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblAddDoc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            lblAddDoc.Size = new System.Drawing.Size(22, 22);
            lblAddDoc.Location = new System.Drawing.Point(4, 0);
            // Search and add are the only rows enabled when they are built. Edit, delete, add and
            // delete attachment, scan, export, sign and verify all start disabled.
            lblAddDoc.Enabled = true;
            lblAddDoc.BackColor = Color.Transparent;
            lblAddDoc.Click += new EventHandler(lblAddDoc_Click);
            panelAddDoc.Controls.Add(lblAddDoc);

            lblAddDocText = new Label();
            lblAddDocText.Text = DataLang.SelectLang("GridRP", "AddDoc");
            lblAddDocText.Size = new Size(151, 22);
            lblAddDocText.Font = new Font("Tahoma", 8, FontStyle.Regular);
            lblAddDocText.Enabled = true;
            lblAddDocText.ForeColor = Color.White;
            lblAddDocText.Click += new EventHandler(lblAddDoc_Click);
            panelAddDoc.Controls.Add(lblAddDocText);
            lblAddDocText.Location = new Point(33, 0);
            lblAddDocText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            Panel panelEditDoc = new Panel();
            panelEditDoc.Size = new Size(151, 22);
            panelRightWys.Controls.Add(panelEditDoc);
            panelEditDoc.Location = new Point(32, 115);

            lblEditDoc = new Label();
            lblEditDoc.Image = Personal_Archive.Properties.Resources.icoDocEdit;
            lblEditDoc.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblEditDoc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            lblEditDoc.Size = new System.Drawing.Size(22, 22);
            lblEditDoc.Location = new System.Drawing.Point(4, 0);
            lblEditDoc.BackColor = Color.Transparent;
            // Enabled is set on the icon and on the text separately, so a row is fully enabled
            // only when both labels are enabled.
            lblEditDoc.Enabled = false;
            lblEditDoc.Click += new EventHandler(lblEditDoc_Click);
            panelEditDoc.Controls.Add(lblEditDoc);

            lblEditDocText = new Label();
            lblEditDocText.Text = DataLang.SelectLang("GridRP", "EditDoc");
            lblEditDocText.Size = new Size(151, 22);
            lblEditDocText.Font = new Font("Tahoma", 8, FontStyle.Regular);
            lblEditDocText.ForeColor = Color.White;
            lblEditDocText.Enabled = false;
            lblEditDocText.Click += new EventHandler(lblEditDoc_Click);
            panelEditDoc.Controls.Add(lblEditDocText);
            lblEditDocText.Location = new Point(33, 0);
            lblEditDocText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            Panel panelDelDoc = new Panel();
            panelDelDoc.Size = new Size(151, 22);
            panelRightWys.Controls.Add(panelDelDoc);
            panelDelDoc.Location = new Point(32, 151);

            lblDelDoc = new Label();
            lblDelDoc.Image = Personal_Archive.Properties.Resources.icoDocDel;
            lblDelDoc.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblDelDoc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            lblDelDoc.Size = new System.Drawing.Size(22, 22);
            lblDelDoc.Location = new System.Drawing.Point(4, 0);
            lblDelDoc.BackColor = Color.Transparent;
            lblDelDoc.Enabled = false;
            lblDelDoc.Click += new EventHandler(lblDelDoc_Click);
            panelDelDoc.Controls.Add(lblDelDoc);

            lblDelDocText = new Label();
            lblDelDocText.Text = DataLang.SelectLang("GridRP", "DelDoc");
            lblDelDocText.Size = new Size(151, 22);
            lblDelDocText.Font = new Font("Tahoma", 8, FontStyle.Regular);
            lblDelDocText.ForeColor = Color.White;
            lblDelDocText.Enabled = false;
            lblDelDocText.Click += new EventHandler(lblDelDoc_Click);
            panelDelDoc.Controls.Add(lblDelDocText);
            lblDelDocText.Location = new Point(33, 0);
            lblDelDocText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // The attachment and scan rows continue the 36-pixel spacing at y 187, 223 and 259.
            Panel panelAddAtt = new Panel();
            panelAddAtt.Size = new Size(151, 22);
            panelRightWys.Controls.Add(panelAddAtt);
            panelAddAtt.Location = new Point(32, 187);

            lblAddAtt = new Label();
            lblAddAtt.Image = Personal_Archive.Properties.Resources.icoAttAddBind;
            lblAddAtt.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblAddAtt.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            lblAddAtt.Size = new System.Drawing.Size(22, 22);
            lblAddAtt.Location = new System.Drawing.Point(4, 0);
            lblAddAtt.BackColor = Color.Transparent;
            lblAddAtt.Enabled = false;
            lblAddAtt.Click += new EventHandler(lblAddAtt_Click);
            panelAddAtt.Controls.Add(lblAddAtt);

            lblAddAttText = new Label();
            lblAddAttText.Text = DataLang.SelectLang("GridRP", "AddAtt");
            lblAddAttText.Size = new Size(151, 22);
            lblAddAttText.Font = new Font("Tahoma", 8, FontStyle.Regular);
            lblAddAttText.ForeColor = Color.White;
            panelAddAtt.Controls.Add(lblAddAttText);
            lblAddAttText.Location = new Point(33, 0);
            lblAddAttText.Enabled = false;
            lblAddAttText.Click += new EventHandler(lblAddAtt_Click);
            lblAddAttText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            Panel panelScanDoc = new Panel();
            panelScanDoc.Size = new Size(151, 22);
            panelRightWys.Controls.Add(panelScanDoc);
            panelScanDoc.Location = new Point(32, 223);

            lblScanDoc = new Label();
            lblScanDoc.Image = Personal_Archive.Properties.Resources.scanIco;
            lblScanDoc.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblScanDoc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            lblScanDoc.Size = new System.Drawing.Size(22, 22);
            lblScanDoc.Location = new System.Drawing.Point(4, 0);
            lblScanDoc.BackColor = Color.Transparent;
            lblScanDoc.Enabled = false;
            lblScanDoc.Click += new EventHandler(lblScanDoc_Click);
            panelScanDoc.Controls.Add(lblScanDoc);

            lblScanDocText = new Label();
            lblScanDocText.Text = DataLang.SelectLang("GridRP", "Scan");
            lblScanDocText.Size = new Size(151, 22);
            lblScanDocText.Font = new Font("Tahoma", 8, FontStyle.Regular);
            lblScanDocText.ForeColor = Color.White;
            panelScanDoc.Controls.Add(lblScanDocText);
            lblScanDocText.Location = new Point(33, 0);
            lblScanDocText.Enabled = false;
            lblScanDocText.Click += new EventHandler(lblScanDoc_Click);
            lblScanDocText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            Panel panelDelAtt = new Panel();
            panelDelAtt.Size = new Size(151, 22);
            panelRightWys.Controls.Add(panelDelAtt);
            panelDelAtt.Location = new Point(32, 259);

            lblDelAtt = new Label();
            lblDelAtt.Image = Personal_Archive.Properties.Resources.icoAttDelBind;
            lblDelAtt.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblDelAtt.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            lblDelAtt.Size = new System.Drawing.Size(22, 22);
            lblDelAtt.Location = new System.Drawing.Point(4, 0);
            lblDelAtt.BackColor = Color.Transparent;
            lblDelAtt.Enabled = false;
            lblDelAtt.Click += new EventHandler(lblDelAtt_Click);
            panelDelAtt.Controls.Add(lblDelAtt);

            lblDelAttText = new Label();
            lblDelAttText.Text = DataLang.SelectLang("GridRP", "DelAtt");
            lblDelAttText.Size = new Size(151, 22);
            lblDelAttText.Font = new Font("Tahoma", 8, FontStyle.Regular);
            lblDelAttText.ForeColor = Color.White;
            panelDelAtt.Controls.Add(lblDelAttText);
            lblDelAttText.Location = new Point(33, 0);
            lblDelAttText.Enabled = false;
            lblDelAttText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblDelAttText.Click += new EventHandler(lblDelAtt_Click);

            Panel panelExport = new Panel();
            panelExport.Size = new Size(151, 22);
            panelRightWys.Controls.Add(panelExport);
            panelExport.Location = new Point(32, Program.bSign ? 365 : 295);
            lblExportBinder = new Label();
            lblExportBinder.Image = Personal_Archive.Properties.Resources.icoSegExport;
            lblExportBinder.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblExportBinder.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            lblExportBinder.Size = new System.Drawing.Size(22, 22);
            lblExportBinder.Location = new System.Drawing.Point(4, 0);
            lblExportBinder.BackColor = Color.Transparent;
            lblExportBinder.Enabled = false;
            lblExportBinder.Click += new EventHandler(lblExportBinder_Click);
            panelExport.Controls.Add(lblExportBinder);

            lblExportBinderText = new Label();
            lblExportBinderText.Text = DataLang.SelectLang("ExportBinder", "ExportBinder");
            lblExportBinderText.Size = new Size(151, 22);
            lblExportBinderText.Font = new Font("Tahoma", 8, FontStyle.Regular);
            lblExportBinderText.ForeColor = Color.White;
            panelExport.Controls.Add(lblExportBinderText);
            lblExportBinderText.Location = new Point(33, 0);
            lblExportBinderText.Enabled = false;
            lblExportBinderText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblExportBinderText.Click += new EventHandler(lblExportBinder_Click);

            // panelSign and panelVerify are built whether or not signing is on, but they are added
            // to the action panel only when it is. So lblSign, lblSignText, lblVerify and
            // lblVerifyText are never null after the constructor, even when they are not shown.
            Panel panelSign = new Panel();
            panelSign.Size = new Size(151, 22);
            if (Program.bSign)
            {
                panelRightWys.Controls.Add(panelSign);
            }
            panelSign.Location = new Point(32, 295);
            lblSign = new Label();
            lblSign.Image = Personal_Archive.Properties.Resources.icoSignature;
            lblSign.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblSign.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            lblSign.Size = new System.Drawing.Size(22, 22);
            lblSign.Location = new System.Drawing.Point(4, 0);
            lblSign.BackColor = Color.Transparent;
            lblSign.Enabled = false;
            lblSign.Click += new EventHandler(lblSign_Click);
            panelSign.Controls.Add(lblSign);

            lblSignText = new Label();
            lblSignText.Text = DataLang.SelectLang("Signature", "lblSignText");
            lblSignText.Size = new Size(151, 22);
            lblSignText.Font = new Font("Tahoma", 8, FontStyle.Regular);
            lblSignText.ForeColor = Color.White;
            panelSign.Controls.Add(lblSignText);
            lblSignText.Location = new Point(33, 0);
            lblSignText.Enabled = false;
            lblSignText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblSignText.Click += new EventHandler(lblSign_Click);

            Panel panelVerify = new Panel();
            panelVerify.Size = new Size(151, 22);
            if (Program.bSign)
            {
                panelRightWys.Controls.Add(panelVerify);
            }
            // Verify sits 35 pixels below sign, one less than the 36-pixel spacing of the other
            // rows.
            panelVerify.Location = new Point(32, 330);
            lblVerify = new Label();
            lblVerify.Image = Personal_Archive.Properties.Resources.icoSignatureVerify;
            lblVerify.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblVerify.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            lblVerify.Size = new System.Drawing.Size(22, 22);
            lblVerify.Location = new System.Drawing.Point(4, 0);
            lblVerify.BackColor = Color.Transparent;
            lblVerify.Enabled = false;
            lblVerify.Click += new EventHandler(lblVerify_Click);
            panelVerify.Controls.Add(lblVerify);

            lblVerifyText = new Label();
            lblVerifyText.Text = DataLang.SelectLang("Verify", "lblVerifyText");
            lblVerifyText.Size = new Size(151, 22);
            lblVerifyText.Font = new Font("Tahoma", 8, FontStyle.Regular);
            lblVerifyText.ForeColor = Color.White;
            panelVerify.Controls.Add(lblVerifyText);
            lblVerifyText.Location = new Point(33, 0);
            lblVerifyText.Enabled = false;
            lblVerifyText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblVerifyText.Click += new EventHandler(lblVerify_Click);
            
            // Only remote BINDERS tabs check the user's rights for this tab name. A stored right
            // of "2" enables the add row, "1" disables it, and any other stored value also
            // disables it because bActivate starts false. With no entry for sN, the add row keeps
            // the enabled state set above.
            if (sPN == "BINDERS" && DB.sDatabaseLocalization == "Remote")
            {
                bool bActivate = false;
                if (UserData.dctUserRight.ContainsKey(sN))
                {
                    if (UserData.dctUserRight[sN] == "1")
                    {
                        bActivate = false;
                    }
                    else if (UserData.dctUserRight[sN] == "2")
                    {
                        bActivate = true;
                    }
                    lblAddDoc.Enabled = bActivate;
                    lblAddDocText.Enabled = bActivate;
                }
            }
                        
            // panelDown and panelMid3 make up tlpMid3, the bottom part of the right-edge column.
            panelDown = new Panel();
            panelDown.BackgroundImage = Personal_Archive.Properties.Resources.panelDark_down;
            panelDown.BackgroundImageLayout = ImageLayout.Stretch;
            panelDown.Dock = DockStyle.Left;
            // Docked left, panelDown fills its 40-pixel row in height and keeps its 24-pixel
            // width. The Location set here is replaced by the table layout.
            panelDown.Location = new Point(0, 26);
            panelDown.Margin = new Padding(0);
            panelDown.Size = new Size(24, 25);
            panelDown.TabIndex = 6;

            panelMid3 = new Panel();
            panelMid3.BackColor = Color.Transparent;
            panelMid3.BackgroundImage = Personal_Archive.Properties.Resources.panel297Mid3;
            panelMid3.BackgroundImageLayout = ImageLayout.Stretch;
            // panelMid3 fills the stretching row, so its height follows whatever height tlpMid3 is
            // given.
            panelMid3.Dock = DockStyle.Fill;
            panelMid3.Location = new Point(0, 0);
            panelMid3.Margin = new Padding(0);
            panelMid3.Size = new Size(24, 26);
            panelMid3.TabIndex = 1;
           
            tlpMid3 = new TableLayoutPanel();
            tlpMid3.ColumnCount = 1;
            tlpMid3.ColumnStyles.Add((new ColumnStyle(SizeType.Percent, 100)));
            // Both panels are placed in explicit cells, so the order in which they are added does
            // not decide their rows.
            tlpMid3.Controls.Add(panelDown, 0, 1);
            tlpMid3.Controls.Add(panelMid3, 0, 0);
            tlpMid3.Margin = new Padding(0);
            tlpMid3.RowCount = 2;
            tlpMid3.RowStyles.Add((new RowStyle(SizeType.Percent, 100)));
            // The fixed 40-pixel row matches the 40 subtracted when panelUpHeight is computed. As
            // a result, the stretching row of tlpMid3 gets exactly half of the remaining height.
            tlpMid3.RowStyles.Add((new RowStyle(SizeType.Absolute, 40)));
            tlpMid3.Size = new Size(24, 51);
            tlpMid3.BringToFront();
            dnmTabPage.Controls.Add(tlpMid3);

            // The page is given the full size of the tab control here, so the column computation
            // below uses this size.
            dnmTabPage.Size = new Size(dnmTabControl.Size.Width, dnmTabControl.Size.Height);

            int smallPanelWidth = 24;
            Size tabPageSize = dnmTabPage.Size;
            // panelUpHeight is the space left after panelUp (41), tlpMid3's fixed row (40) and the
            // action panel. With signing on, a 600-pixel page leaves 600 - 81 - 400 = 119.
            // panelMid1 then gets 60 and tlpMid3 gets 59 + 40 = 99, and 41 + 60 + 400 + 99 = 600.
            int panelUpHeight = tabPageSize.Height;
            panelUpHeight -= panelUp.Size.Height + 40;
            panelUpHeight -= panelRightWys.Height;
            panelUp.Location = new Point(dnmTabPage.Size.Width - smallPanelWidth, 0);
            // panelMid1 starts right under panelUp, at y 41.
            panelMid1.Location = new Point(dnmTabPage.Size.Width - smallPanelWidth, panelUp.Size.Height);
            // An odd remainder gives the extra pixel to panelMid1, so the stack ends exactly at
            // the page bottom. For example, a 600-pixel page without signing leaves 600 - 81 - 331
            // = 188. panelMid1 then gets 94 and tlpMid3 gets 94 + 40 = 134, and 41 + 94 + 331 +
            // 134 = 600.
            if ((panelUpHeight % 2) == 0)
            {
                panelMid1.Size = new Size(24, panelUpHeight / 2);
            }
            else
            {
                panelMid1.Size = new Size(24, (panelUpHeight / 2) + 1);
            }
            tlpMid3.Size = new Size(24, panelUpHeight / 2 + 40);
            // Each part of the column sits at x = page width - 24, and each y is the previous
            // part's y plus its height. The order from top to bottom is panelUp, panelMid1,
            // panelRightWys, tlpMid3. panelRightWys is 162 wide, so only its first 24 pixels fall
            // inside the page.
            panelRightWys.Location = new Point(dnmTabPage.Size.Width - smallPanelWidth, panelMid1.Location.Y + panelMid1.Size.Height);
            tlpMid3.Location = new Point(dnmTabPage.Size.Width - smallPanelWidth, panelRightWys.Location.Y + panelRightWys.Size.Height);

            tlpMain.Resize += new EventHandler(tlpMain_Resize);
            Panel panelExpandedRight = (Panel)tlpMasterPanel.Controls["panelRightTop"];
            Panel panelExpandedLeft = (Panel)tlpMasterPanel.Controls["panelLeftTop"];
            // panelLeft goes into column 1, row 1 of tlpMain and panelRight into column 3, row 1;
            // both fill their cells. Both are still hidden and have layout suspended when the
            // constructor ends.
            panelLeft = new Panel();
            tlpMain.Controls.Add(panelLeft, 1, 1);
            panelLeft.Dock = DockStyle.Fill;
            panelLeft.Location = new Point(38, 37);
            panelLeft.Name = "panelLeft";
            panelLeft.Size = new Size(447, 497);
            panelLeft.BackColor = Color.White;
            panelLeft.Dock = DockStyle.Fill;
            panelLeft.Resize += new EventHandler(panelLeft_Resize);
            panelLeft.Margin = new Padding(0);
            panelLeft.Padding = new Padding(0);
            panelLeft.SuspendLayout();
            panelLeft.Visible = false;

            panelRight = new Panel();
            tlpMain.Controls.Add(panelRight, 3, 1);
            panelRight.Dock = DockStyle.Fill;
            panelRight.SuspendLayout();
            panelRight.Visible = false;
            // The arguments are stored in fields only here. bRefresh starts true, intPage starts
            // at 1, intAttach at 0 and bRowActivate false, and dctLang starts empty.
            pbStatus = pbS;
            Name = sN;
            sName = sN;
            sParent = sPN;
            sLang = sL;
            bRefresh = true;
            intPage = 1;
            intAttach = 0;
            bRowActivate = false;
            dctLang = new Dictionary<string, string>();
            tlpBinderOpen = tlp;
            // The objects below are only created here; this constructor sets none of their
            // properties, items or handlers.
            pButtonBar = new Panel();
            scButtonBarAndGrid = new SplitContainer();
            scTabContainer = new SplitContainer();
            scGridContainer = new SplitContainer();
            dgvGrid = new DataGridView();
            tsContact = new ToolStrip();
            tsDocument = new ToolStrip();
            pDetailsPreview = new Panel();
            tlpDetailsPreview = new TableLayoutPanel();
            pAttachmentsPreview = new Panel();
            tsbDocumentPrev = new System.Windows.Forms.ToolStripButton();
            tsbDocumentNext = new System.Windows.Forms.ToolStripButton();
            tsbDocumentSeparatorOne = new System.Windows.Forms.ToolStripSeparator();
            tsbDocumentAdd = new System.Windows.Forms.ToolStripButton();
            tsbDocumentEdit = new System.Windows.Forms.ToolStripButton();
            tsbDocumentDelete = new System.Windows.Forms.ToolStripButton();
            tsbDocumentSeparatorTwo = new System.Windows.Forms.ToolStripSeparator();
            tsbDocumentAddAttachment = new System.Windows.Forms.ToolStripButton();
            tsbDocumentDeleteAttachment = new System.Windows.Forms.ToolStripButton();
            tsbDocumentScan = new System.Windows.Forms.ToolStripButton();
            tlpButtonBar = new TableLayoutPanel();
            bwsAddDocument = new PimpedButton();
            bwsDeleteDocument = new PimpedButton();
            bwsAddNewAttachment = new PimpedButton();
            bwsDeleteAttachment = new PimpedButton();
            bwsAddScan = new PimpedButton();
            bwsExpandButton = new Label();
            bwsLeftButton = new Label();
            bwsLeftEndButton = new Label();
            bwsRightButton = new Label();
            bwsRightEndButton = new Label();
            cmsGrid = new ContextMenuStrip();
            toolstripmenuItem = new ToolStripMenuItem();
            tsmiGridAddDoc = new System.Windows.Forms.ToolStripMenuItem();
            tsmiGridEditDoc = new System.Windows.Forms.ToolStripMenuItem();
            tsmiGridDelDoc = new System.Windows.Forms.ToolStripMenuItem();
            tsmiGridSeparatorOne = new System.Windows.Forms.ToolStripSeparator();
            tsmiGridAddAtt = new System.Windows.Forms.ToolStripMenuItem();
            tsmiGridScanDoc = new System.Windows.Forms.ToolStripMenuItem();
            tsmiGridSeparatorTwo = new System.Windows.Forms.ToolStripSeparator();
            tsmiGridAddToFolder = new System.Windows.Forms.ToolStripMenuItem();
            tsmiGridDelFromFolder = new System.Windows.Forms.ToolStripMenuItem();
            tsmiGridMoveToBinder = new System.Windows.Forms.ToolStripMenuItem();
            tsmiGridSeparatorThree = new System.Windows.Forms.ToolStripSeparator();
            tsmiGridPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            tsmiGridPrint = new System.Windows.Forms.ToolStripMenuItem();
            tsmiGridSeparatorFour = new System.Windows.Forms.ToolStripSeparator();
            tsmiGridSign = new System.Windows.Forms.ToolStripMenuItem();
            tsmiGridVerify = new System.Windows.Forms.ToolStripMenuItem();
            tsmiGridSeparatorFive = new System.Windows.Forms.ToolStripSeparator();
            tsmiGridPreview = new System.Windows.Forms.ToolStripMenuItem();
            tsmiGridExportDocs = new System.Windows.Forms.ToolStripMenuItem();
            cmsContactsGridMenu = new ContextMenuStrip();
            toolStripSeparator3 = new ToolStripSeparator();
            toolStripContactPrintPreview = new ToolStripMenuItem();
            toolStripMenuContactPrint = new ToolStripMenuItem();
            cmsAttList = new ContextMenuStrip();
            tsmiAttListAdd = new System.Windows.Forms.ToolStripMenuItem();
            tsmiAttListDel = new System.Windows.Forms.ToolStripMenuItem();
            tsmiAttListScan = new System.Windows.Forms.ToolStripMenuItem();
            tsmiAttListSave = new System.Windows.Forms.ToolStripMenuItem();
            tsmiAttListSign = new System.Windows.Forms.ToolStripMenuItem();
            tsmiAttListVerify = new System.Windows.Forms.ToolStripMenuItem();
            tsmiAttListSeparatorOne = new System.Windows.Forms.ToolStripSeparator();
            tsmiAttListPreview = new System.Windows.Forms.ToolStripMenuItem();
            cmsPBoxBig = new ContextMenuStrip();
            tsmiPBoxBigRotLeft = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPBoxBigRotRight = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPBoxBigDelPicture = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPBoxBigSepOne = new System.Windows.Forms.ToolStripSeparator();
            tsmiPBoxBigPrintPreviewImage = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPBoxBigPrintImage = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPBoxBigSepTwo = new System.Windows.Forms.ToolStripSeparator();
            tsmiPBoxBigPreviewScan = new System.Windows.Forms.ToolStripMenuItem();
            cmsPBoxOne = new ContextMenuStrip();
            tsmiPBoxOneRotLeft = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPBoxOneRotRight = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPBoxOneDelPicture = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPBoxOneSepOne = new System.Windows.Forms.ToolStripSeparator();
            tsmiPBoxOnePrintPreviewImage = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPBoxOnePrintImage = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPBoxOneSepTwo = new System.Windows.Forms.ToolStripSeparator();
            tsmiPBoxOnePreviewScan = new System.Windows.Forms.ToolStripMenuItem();
            cmsPBoxTwo = new ContextMenuStrip();
            tsmiPBoxTwoRotLeft = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPBoxTwoRotRight = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPBoxTwoDelImage = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPBoxTwoSepOne = new System.Windows.Forms.ToolStripSeparator();
            tsmiPBoxTwoPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPBoxTwoPrint = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPBoxTwoSepTwo = new System.Windows.Forms.ToolStripSeparator();
            tsmiPBoxTwoPreview = new System.Windows.Forms.ToolStripMenuItem();
            cmsPBoxThree = new ContextMenuStrip();
            tsmiPBoxThreeRotLeft = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPBoxThreeRotRight = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPBoxThreeDelImage = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPBoxThreeSepOne = new System.Windows.Forms.ToolStripSeparator();
            tsmiPBoxThreePrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPBoxThreePrint = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPBoxThreeTwo = new System.Windows.Forms.ToolStripSeparator();
            tsmiPBoxThreePreview = new System.Windows.Forms.ToolStripMenuItem();
            cmsGridHeaderMenu = new ContextMenuStrip();
            tsmiGridHeaderExport = new ToolStripMenuItem();
            tsmiGridHeaderExportToText = new System.Windows.Forms.ToolStripMenuItem();
            tsmiGridHeaderExportToExcel = new System.Windows.Forms.ToolStripMenuItem();
            tsmiGridHeaderViewColumns = new System.Windows.Forms.ToolStripMenuItem();
            tsmiGridHeaderSeparator = new System.Windows.Forms.ToolStripSeparator();
            tsmiGridHeaderPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            tsmiGridHeaderPrint = new System.Windows.Forms.ToolStripMenuItem();
            ttGrid = new ToolTip();
            // Three separate DataBase objects open the same path with the Document type.
            // dbDataBase is also the one used for the signing parameter query below.
            dbDataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            dbDataType = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            dbDataContact = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // lvAttList takes the program-wide direction. RightToLeftLayout is on only for
            // RightToLeft.Yes, so both No and Inherit give a left-to-right layout.
            lvAttList = new ListView();
            lvAttList.RightToLeft = Program.rightLeft;
            lvAttList.RightToLeftLayout = (Program.rightLeft == RightToLeft.Yes) ? true : false;
            // These are fixed arrays of 128 slots. No Label is created in them here, so every slot
            // is null until it is filled.
            lblTitle = new Label[128];
            lblText = new Label[128];
            lblDocNumber = new Label();
            lblRegDate = new Label();
            lblDocDate = new Label();
            lblBinder = new Label();
            lblInOut = new Label();
            lblContact = new Label();
            lblDesc = new Label();
            rtbxDesc = new RichTextBox();
            tbDescriptionBox = new TextBox();
            pbPictureOne = new PictureBox();
            pbPictureTwo = new PictureBox();
            pbPictureThree = new PictureBox();
            pbxBigPreview = new PictureBox();
            pdGrid = new PrintDocument();
            pdScannedAttachment = new PrintDocument();
            pdScan = new PrintDocument();
            pdSmallScan = new PrintDocument();
            ilMimeTypes = new ImageList();
            dnmOfficeExtender = new OfficeExtender();
            // The counter is incremented before it is copied. If it starts at 0, the first tab
            // built gets iInstNo 1.
            iInstanceNo++;
            iInstNo = iInstanceNo;
            // Right to left mirrors the action panel. The edge strip docks right, the three edge
            // images switch to their RTL versions, and the text labels right-align at their own x
            // offsets. panelRightWys is also moved to x 0 here, replacing the position computed
            // from the page width.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                panelRightWys.RightToLeft = RightToLeft.Yes;
                pbxRightPanel.Dock = DockStyle.Right;
                pbxRightPanel.BackgroundImage = Personal_Archive.Properties.Resources.panel297Mid2RTL;
                panelUp.BackgroundImage = Personal_Archive.Properties.Resources.panelDark_upRTL;
                panelDown.BackgroundImage = Personal_Archive.Properties.Resources.panelDark_downRTL;
                pbxRightPanel.Location = new Point(0, pbxRightPanel.Location.Y);
                panelRightWys.Location = new Point(0, panelRightWys.Location.Y);
                lblRightPanelTitle.Location = new Point(16, 18);
                lblSearchDocText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                lblSearchDoc.Location = new Point(4, 0);
                lblAddDocText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                lblAddDocText.Location = new Point(45, 0);
                lblEditDocText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                lblEditDocText.Location = new Point(43, 0);
                lblDelDocText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                lblDelDocText.Location = new Point(49, 0);
                lblAddAttText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                lblAddAttText.Location = new Point(33, 0);
                lblScanDocText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                lblScanDocText.Location = new Point(45, 0);
                lblDelAttText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                lblDelAttText.Location = new Point(49, 0);
                lblExportBinderText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                lblExportBinderText.Location = new Point(49, 0);
            }
            // With signing on, the first column of the first row returned for ALLOW_SIGN_DELETE
            // from PARAMS decides whether signed documents may be deleted. A value of "0" forbids
            // it and any other value allows it. When signing is off, Program.bCanDeleteSignedDocs
            // is not touched here.
            if (Program.bSign)
            {
                DataBase dbSignParams = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                try
                {
                    dbDataBase.SelectRows("ALLOW_SIGN_DELETE", "PARAMS");
                    if (dbDataBase.dtTable.Rows[0].ItemArray[0].ToString() == "0")
                    {
                        Program.bCanDeleteSignedDocs = false;
                    }
                    else
                    {
                        Program.bCanDeleteSignedDocs = true;
                    }
                }
                catch (Exception)
                {
                    // Any exception also allows deletion, for example when the result has no rows
                    // and Rows[0] throws.
                    Program.bCanDeleteSignedDocs = true;
                }
                finally
                {
                    dbSignParams.Dispose();
                    dbSignParams = null;
                }
            }
            // Called last, after the column, the action panel and the mirrored positions are all
            // final.
            ResizeRightPanel();
    }
}
}
