/*
 * Builds and drives the right side of the main form: a framed auto-filter tab made from image
 * panels in a table grid, three side panels that slide open and shut, scroll and shelf or binder
 * buttons, and a strip of bottom tabs. Most click handlers first move focus and then pass the real
 * work to the shared folders, shelfs and contacts objects, or to LoadTabPage and LoadGrid. The
 * auto-filter builder and the three slide toggles read Program.rightLeft to choose mirrored
 * padding, images and positions. ControlAdded sets two counters, iTabRightClick and
 * iTabClickCount, and ControlRemoved reads them, so that bottom tabs hidden on overflow can be
 * shown again as tabs are removed.
 */
using System;
using System.Security.Permissions;
using System.Security.Policy;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using Microsoft.Win32;

using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;


using System.ComponentModel.Design;
using PdfSharp;
using PdfSharp.Pdf;
using System.Drawing.Imaging;
using PdfSharp.Pdf.Advanced;
using renlevik;

namespace renlevik
{
    public partial class frmMainForm2 : System.Windows.Forms.Form
    {
        #region Metody odpowiedzialne za dokumenty wyszukane

        /// <summary>
        /// Fills the given tab page with a 3-row by 5-column TableLayoutPanel. Each border cell
        /// holds a panel that stretches one image slice, so together they draw a resizable frame.
        /// The corner and divider cells have fixed pixel sizes, and the two wide columns and the
        /// middle row take whatever space is left. Nothing is returned; the table becomes a child
        /// of the page, and the page fills its own parent.
        /// </summary>
        private void CreateOpenAutoFilter(Crownwood.DotNetMagic.Controls.TabPage tabAutoFilterOpen)
        {
            tabAutoFilterOpen.BackColor = Color.FromArgb(235, 234, 234);
            tabAutoFilterOpen.InactiveBackColor = Color.Empty;
            tabAutoFilterOpen.InactiveTextBackColor = Color.Empty;
            tabAutoFilterOpen.InactiveTextColor = Color.Empty;
            tabAutoFilterOpen.Location = new Point(0, 0);
            tabAutoFilterOpen.Margin = new Padding(10);
            // The 40-pixel padding goes on the left in right-to-left mode and on the right
            // otherwise, so the wider gap mirrors with the reading direction while the narrow side
            // stays at 20.
            if (Program.rightLeft == RightToLeft.Yes)
                tabAutoFilterOpen.Padding = new Padding(40, 10, 20, 10);
            else
                tabAutoFilterOpen.Padding = new Padding(20, 10, 40, 10);
            tabAutoFilterOpen.SelectBackColor = Color.Empty;
            tabAutoFilterOpen.SelectTextBackColor = Color.Empty;
            tabAutoFilterOpen.SelectTextColor = Color.Empty;
            tabAutoFilterOpen.Size = new Size(1020, 590);
            tabAutoFilterOpen.TabIndex = 9;
            tabAutoFilterOpen.ToolTip = "Page";
            tabAutoFilterOpen.AutoScroll = false;
            tabAutoFilterOpen.Dock = System.Windows.Forms.DockStyle.Fill;

            // The table is added to the page before its panels are built, so every panel set up
            // below appears inside the page as soon as it is placed in a cell.
            TableLayoutPanel tlpAutoFilterOpen = new TableLayoutPanel();
            tabAutoFilterOpen.Controls.Add(tlpAutoFilterOpen);

            // Every frame panel uses Dock Fill inside its table cell, so its Location and Size
            // below are only starting values; the cell size set by the column and row styles
            // decides its final bounds.
            Panel panelAutoFilterLeftTopCorner = new Panel();
            panelAutoFilterLeftTopCorner.BackgroundImage = global::Personal_Archive.Properties.Resources.autoFilterLeftTopCorner;
            panelAutoFilterLeftTopCorner.BackgroundImageLayout = ImageLayout.Stretch;
            panelAutoFilterLeftTopCorner.Dock = System.Windows.Forms.DockStyle.Fill;
            panelAutoFilterLeftTopCorner.Location = new System.Drawing.Point(0, 0);
            panelAutoFilterLeftTopCorner.Margin = new System.Windows.Forms.Padding(0);
            panelAutoFilterLeftTopCorner.Name = "panelAutoFilterLeftTopCorner";
            panelAutoFilterLeftTopCorner.Size = new System.Drawing.Size(27, 29);
            panelAutoFilterLeftTopCorner.TabIndex = 0;

            Panel panelLeftTop = new Panel();
            panelLeftTop.BackgroundImage = global::Personal_Archive.Properties.Resources.autoFilterLeftTop;
            panelLeftTop.BackgroundImageLayout = ImageLayout.Stretch;
            panelLeftTop.Dock = System.Windows.Forms.DockStyle.Fill;
            panelLeftTop.Location = new System.Drawing.Point(27, 0);
            panelLeftTop.Margin = new System.Windows.Forms.Padding(0);
            panelLeftTop.Name = "panelLeftTop";
            panelLeftTop.Size = new System.Drawing.Size(419, 29);
            panelLeftTop.TabIndex = 1;

            Panel panelAutoFilterCenter = new Panel();
            panelAutoFilterCenter.BackgroundImage = global::Personal_Archive.Properties.Resources.autoFilterCenter;
            panelAutoFilterCenter.BackgroundImageLayout = ImageLayout.Stretch;
            panelAutoFilterCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            panelAutoFilterCenter.Location = new System.Drawing.Point(446, 29);
            panelAutoFilterCenter.Margin = new System.Windows.Forms.Padding(0);
            panelAutoFilterCenter.Name = "panelAutoFilterCenter";
            panelAutoFilterCenter.Size = new System.Drawing.Size(10, 513);
            panelAutoFilterCenter.TabIndex = 2;

            Panel panelAutoFilterLeftBottomCorner = new Panel();
            panelAutoFilterLeftBottomCorner.BackgroundImage = global::Personal_Archive.Properties.Resources.autoFilterLeftBottomCorner;
            panelAutoFilterLeftBottomCorner.BackgroundImageLayout = ImageLayout.Stretch;
            panelAutoFilterLeftBottomCorner.Dock = System.Windows.Forms.DockStyle.Fill;
            panelAutoFilterLeftBottomCorner.Location = new System.Drawing.Point(0, 542);
            panelAutoFilterLeftBottomCorner.Margin = new System.Windows.Forms.Padding(0);
            panelAutoFilterLeftBottomCorner.Name = "panelAutoFilterLeftBottomCorner";
            panelAutoFilterLeftBottomCorner.Size = new System.Drawing.Size(27, 28);
            panelAutoFilterLeftBottomCorner.TabIndex = 3;

            Panel panelAutoFilterLeft = new Panel();
            panelAutoFilterLeft.BackgroundImage = global::Personal_Archive.Properties.Resources.autoFilterLeft;
            panelAutoFilterLeft.BackgroundImageLayout = ImageLayout.Stretch;
            panelAutoFilterLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            panelAutoFilterLeft.Location = new System.Drawing.Point(0, 29);
            panelAutoFilterLeft.Margin = new System.Windows.Forms.Padding(0);
            panelAutoFilterLeft.Name = "panelAutoFilterLeft";
            panelAutoFilterLeft.Size = new System.Drawing.Size(27, 513);
            panelAutoFilterLeft.TabIndex = 4;

            Panel panelAutoFilterCenterTop = new Panel();
            panelAutoFilterCenterTop.BackgroundImage = global::Personal_Archive.Properties.Resources.autoFilterCenterTop;
            panelAutoFilterCenterTop.BackgroundImageLayout = ImageLayout.Stretch;
            panelAutoFilterCenterTop.Dock = System.Windows.Forms.DockStyle.Fill;
            panelAutoFilterCenterTop.Location = new System.Drawing.Point(446, 0);
            panelAutoFilterCenterTop.Margin = new System.Windows.Forms.Padding(0);
            panelAutoFilterCenterTop.Name = "panelAutoFilterCenterTop";
            panelAutoFilterCenterTop.Size = new System.Drawing.Size(10, 29);
            panelAutoFilterCenterTop.TabIndex = 5;

            Panel panelRightTop = new Panel();           
            panelRightTop.BackgroundImage = global::Personal_Archive.Properties.Resources.autoFilterRightTop;
            panelRightTop.BackgroundImageLayout = ImageLayout.Stretch;
            panelRightTop.Dock = System.Windows.Forms.DockStyle.Fill;
            panelRightTop.Location = new System.Drawing.Point(456, 0);
            panelRightTop.Margin = new System.Windows.Forms.Padding(0);
            panelRightTop.Name = "panelRightTop";
            panelRightTop.Size = new System.Drawing.Size(419, 29);
            panelRightTop.TabIndex = 10;

            // Only this right border, its top corner and the page padding have right-to-left
            // variants here; the other slices use the same image in both directions.
            Panel panelRight = new Panel();
            if (Program.rightLeft == RightToLeft.Yes)
                panelRight.BackgroundImage = global::Personal_Archive.Properties.Resources.autoFilterRightRTL;
            else
                panelRight.BackgroundImage = global::Personal_Archive.Properties.Resources.autoFilterRight;
            panelRight.BackgroundImageLayout = ImageLayout.Stretch;
            panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            panelRight.Location = new System.Drawing.Point(875, 29);
            panelRight.Margin = new System.Windows.Forms.Padding(0);
            panelRight.Name = "panelRight";
            panelRight.Size = new System.Drawing.Size(75, 513);
            panelRight.TabIndex = 11;

            // Transparent holder for the vertical label. It is docked to the bottom of the right
            // border panel, so the label sits at the lower end of that strip with a 3-pixel gap
            // below it.
            Panel panelAutoSearch = new Panel();
            panelAutoSearch.BackColor = Color.Transparent;
            panelAutoSearch.Size = new System.Drawing.Size(36, 153);
                panelAutoSearch.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            VerticalLabel lblSearch = new VerticalLabel();
            lblSearch.Font = new System.Drawing.Font("Tahoma", 13F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(238)));
            lblSearch.ForeColor = Color.Black;            
            lblSearch.BackColor = Color.Transparent;
            lblSearch.Location = new System.Drawing.Point(25, 0);
            lblSearch.Name = "verticalLabel1";
            lblSearch.Size = new System.Drawing.Size(36, 153);
            lblSearch.TabIndex = 9;
            lblSearch.Text = "kdkd";
            // The holder is added to panelRight before it is docked. Setting Dock afterwards is
            // what pins it to the bottom edge of its new parent.
            panelRight.Controls.Add(panelAutoSearch);
                panelAutoSearch.Dock = DockStyle.Bottom;
                panelAutoSearch.Controls.Add(lblSearch);

            Panel panelAutoFilterRightTopCorner = new Panel();
            if (Program.rightLeft == RightToLeft.Yes)
                panelAutoFilterRightTopCorner.BackgroundImage = global::Personal_Archive.Properties.Resources.autoFilterRightTopCornerRTL;
            else
                panelAutoFilterRightTopCorner.BackgroundImage = global::Personal_Archive.Properties.Resources.autoFilterRightTopCorner;
            panelAutoFilterRightTopCorner.BackgroundImageLayout = ImageLayout.Stretch;
            panelAutoFilterRightTopCorner.Dock = System.Windows.Forms.DockStyle.Fill;
            panelAutoFilterRightTopCorner.Location = new System.Drawing.Point(875, 0);
            panelAutoFilterRightTopCorner.Margin = new System.Windows.Forms.Padding(0);
            panelAutoFilterRightTopCorner.Name = "panelAutoFilterRightTopCorner";
            panelAutoFilterRightTopCorner.Size = new System.Drawing.Size(75, 29);
            panelAutoFilterRightTopCorner.TabIndex = 12;

            Panel panelRightBottom = new Panel();
            panelRightBottom.BackgroundImage = global::Personal_Archive.Properties.Resources.autoFilterRightBottom;
            panelRightBottom.BackgroundImageLayout = ImageLayout.Stretch;
            panelRightBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            panelRightBottom.Location = new System.Drawing.Point(456, 542);
            panelRightBottom.Margin = new System.Windows.Forms.Padding(0);
            panelRightBottom.Name = "panelRightBottom";
            panelRightBottom.Size = new System.Drawing.Size(419, 28);
            panelRightBottom.TabIndex = 9;

            Panel panelLeftBottom = new Panel();
            panelLeftBottom.BackgroundImage = global::Personal_Archive.Properties.Resources.autoFilterLeftBottom;
            panelLeftBottom.BackgroundImageLayout = ImageLayout.Stretch;
            panelLeftBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            panelLeftBottom.Location = new System.Drawing.Point(27, 542);
            panelLeftBottom.Margin = new System.Windows.Forms.Padding(0);
            panelLeftBottom.Name = "panelLeftBottom";
            panelLeftBottom.Size = new System.Drawing.Size(419, 28);
            panelLeftBottom.TabIndex = 9;

            Panel panelCenterBottom = new Panel();
            panelCenterBottom.BackgroundImage = global::Personal_Archive.Properties.Resources.autoFilterCenterBottom;
            panelCenterBottom.BackgroundImageLayout = ImageLayout.Stretch;
            panelCenterBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            panelCenterBottom.Location = new System.Drawing.Point(446, 542);
            panelCenterBottom.Margin = new System.Windows.Forms.Padding(0);
            panelCenterBottom.Name = "panelCenterBottom";
            panelCenterBottom.Size = new System.Drawing.Size(10, 28);
            panelCenterBottom.TabIndex = 9;

            Panel panelRightBottomCorner = new Panel();
            panelRightBottomCorner.BackgroundImage = global::Personal_Archive.Properties.Resources.autoFilterRightBottomCorner;
            panelRightBottomCorner.BackgroundImageLayout = ImageLayout.Stretch;
            panelRightBottomCorner.Dock = System.Windows.Forms.DockStyle.Fill;
            panelRightBottomCorner.Location = new System.Drawing.Point(875, 542);
            panelRightBottomCorner.Margin = new System.Windows.Forms.Padding(0);
            panelRightBottomCorner.Name = "panelRightBottomCorner";
            panelRightBottomCorner.Size = new System.Drawing.Size(75, 28);
            panelRightBottomCorner.TabIndex = 13;

            // Column widths: 27, then 58.33% of the remainder, then 10, then 41.67%, then 74. For
            // example, if 1000 pixels are free, the fixed columns take 27+10+74=111 and the 889
            // left over splits into about 518.6 and 370.4 pixels, a 7:5 ratio.
            tlpAutoFilterOpen.ColumnCount = 5;
            tlpAutoFilterOpen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpAutoFilterOpen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 58.33339F));
            tlpAutoFilterOpen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            tlpAutoFilterOpen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.66661F));
            tlpAutoFilterOpen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            // Controls.Add(control, column, row) places each panel in an explicit cell. Columns 1
            // and 3 of the middle row get no panel here, so those cells are left open inside the
            // frame.
            tlpAutoFilterOpen.Controls.Add(panelRightBottomCorner, 4, 2);
            tlpAutoFilterOpen.Controls.Add(panelAutoFilterRightTopCorner, 4, 0);
            tlpAutoFilterOpen.Controls.Add(panelRight, 4, 1);
            tlpAutoFilterOpen.Controls.Add(panelRightBottom, 3, 2);
            tlpAutoFilterOpen.Controls.Add(panelLeftBottom, 1, 2);
            tlpAutoFilterOpen.Controls.Add(panelCenterBottom, 2, 2);
            tlpAutoFilterOpen.Controls.Add(panelAutoFilterLeftTopCorner, 0, 0);
            tlpAutoFilterOpen.Controls.Add(panelLeftTop, 1, 0);
            tlpAutoFilterOpen.Controls.Add(panelAutoFilterCenter, 2, 1);
            tlpAutoFilterOpen.Controls.Add(panelAutoFilterLeftBottomCorner, 0, 2);
            tlpAutoFilterOpen.Controls.Add(panelAutoFilterLeft, 0, 1);
            tlpAutoFilterOpen.Controls.Add(panelAutoFilterCenterTop, 2, 0);
            tlpAutoFilterOpen.Controls.Add(panelRightTop, 3, 0);
            tlpAutoFilterOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpAutoFilterOpen.Location = new System.Drawing.Point(30, 10);
            tlpAutoFilterOpen.Margin = new System.Windows.Forms.Padding(30, 10, 30, 10);
            tlpAutoFilterOpen.Name = "tlpAutoFilterOpen";
            // The row heights of 29 and 28 match the heights of the top and bottom slices, and the
            // middle row takes 100% of the rest. The frame therefore grows only in its middle band
            // as the page is resized vertically.
            tlpAutoFilterOpen.RowCount = 3;
            tlpAutoFilterOpen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            tlpAutoFilterOpen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpAutoFilterOpen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            tlpAutoFilterOpen.TabIndex = 0;
        }
        #endregion

        /// <summary>
        /// Opens the FOLDER_ITEM2 tab page first and then fills the grid for the same key from the
        /// FOLDERS source with an empty third argument.
        /// </summary>
        private void pictureBox6_Click(object sender, EventArgs e)
        {
            LoadTabPage("FOLDER_ITEM2", "FOLDER_ITEM2", "FOLDER_ITEM2", true, "FOLDER");
            LoadGrid("FOLDER_ITEM2", "FOLDERS", "");
        }

        #region Wspólne dla przycisków na prawym panelu

        /// <summary>
        /// Called from the MouseHover handlers below with the control whose text colour should
        /// change.
        /// </summary>
        private void ChangeFontColorLight(System.Windows.Forms.Control c)        
        {
            c.ForeColor = Color.White;
        }

        /// <summary>
        /// Called from the MouseLeave handlers below. It sets the same colour as the hover helper,
        /// so text stays white after the pointer leaves.
        /// </summary>
        private void ChangeFontColorDark(System.Windows.Forms.Control c)        
        {
            c.ForeColor = Color.White;
        }

        private void btAddDocument_MouseHover(object sender, EventArgs e)
        {
            // The cast uses 'as', so a sender that is not a Button gives null, and the helper then
            // throws a NullReferenceException when it sets ForeColor. Hook these handlers only to
            // Buttons.
            System.Windows.Forms.Button b = sender as System.Windows.Forms.Button;            
            ChangeFontColorLight(b);
        }

        private void btFindDocument_MouseHover(object sender, EventArgs e)
        {
            System.Windows.Forms.Button b = sender as System.Windows.Forms.Button;            
            ChangeFontColorLight(b);
        }

        private void btFindBinder_MouseHover(object sender, EventArgs e)
        {
            System.Windows.Forms.Button b = sender as System.Windows.Forms.Button;            
            ChangeFontColorLight(b);
        }

        private void btFindFolder_MouseHover(object sender, EventArgs e)
        {
            System.Windows.Forms.Button b = sender as System.Windows.Forms.Button;            
            ChangeFontColorLight(b);
        }

        private void btAddDocument_MouseLeave(object sender, EventArgs e)
        {
            System.Windows.Forms.Button b = sender as System.Windows.Forms.Button;            
            ChangeFontColorDark(b);
        }

        private void btFindDocument_MouseLeave(object sender, EventArgs e)
        {
            System.Windows.Forms.Button b = sender as System.Windows.Forms.Button;            
            ChangeFontColorDark(b);
        }

        private void btFindBinder_MouseLeave(object sender, EventArgs e)
        {
            System.Windows.Forms.Button b = sender as System.Windows.Forms.Button;            
            ChangeFontColorDark(b);
        }

        private void btFindFolder_MouseLeave(object sender, EventArgs e)
        {
            System.Windows.Forms.Button b = sender as System.Windows.Forms.Button;            
            ChangeFontColorDark(b);
        }

        private void lblSegFindDoc_MouseHover(object sender, EventArgs e)
        {
            // Same pattern for labels: the sender must be a Label, or the helper receives null.
            Label b = sender as Label;            
            ChangeFontColorLight(b);
        }

        private void lblShelfAddUp_MouseLeave(object sender, EventArgs e)
        {
            Label b = sender as Label;            
            ChangeFontColorDark(b);
        }

        #endregion

        private void panelRightBinders_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelRightFolders_Paint(object sender, PaintEventArgs e)
        {

        }

        #region Wysuwanie prawych paneli

        /// <summary>
        /// Toggles the folders side panel between a 24-pixel collapsed strip and an open width,
        /// based on bRightFoldersPanelActive. Left-to-right mode opens to 196 pixels and moves the
        /// panel 166 pixels left so it grows toward the form's interior; collapsing moves it back
        /// by the same 166, so repeated clicks return it to its starting X. Right-to-left mode
        /// opens to 211 pixels, keeps X at 0 and grows rightwards.
        /// </summary>
        private void pbxFoldersPanel_Click(object sender, EventArgs e)
        {
            // Focus moves to the folder flow panel before the size changes, in both directions of
            // the toggle.
            flpFolders.Focus();
            if (bRightFoldersPanelActive == false)
            {
                if (Program.rightLeft == RightToLeft.Yes)
                {
                    panelRightFolders.Size = new Size(211, panelRightFolders.Size.Height);
                    panelRightFolders.Location = new Point(0, panelRightFolders.Location.Y);
                    this.pbxFoldersPanel.BackgroundImage = global::Personal_Archive.Properties.Resources.panel232Mid2OpenRTL;
                }
                else
                {
                    this.panelRightFolders.Size = new System.Drawing.Size(196, this.panelRightFolders.Size.Height);
                    // Worked example: a collapsed panel at X=900 moves to X=734 with width 196;
                    // collapsing returns it to X=900 with width 24.
                    this.panelRightFolders.Location = new System.Drawing.Point(panelRightFolders.Location.X - 166, panelRightFolders.Location.Y);
                    this.pbxFoldersPanel.BackgroundImage = global::Personal_Archive.Properties.Resources.panel232Mid2Open;
                }
                // The flag is flipped only after the new size, position and handle image are set,
                // so the next click takes the other branch.
                bRightFoldersPanelActive = true;
                // Refresh forces an immediate repaint so the new size and handle image appear at
                // once.
                panelRightFolders.Refresh();
            }
            else
            {
                if (Program.rightLeft == RightToLeft.Yes)
                {
                    this.panelRightFolders.Size = new System.Drawing.Size(24, this.panelRightFolders.Size.Height);
                    this.panelRightFolders.Location = new System.Drawing.Point(0, this.panelRightFolders.Location.Y);
                    this.pbxFoldersPanel.BackgroundImage = global::Personal_Archive.Properties.Resources.panel232Mid2RTL;
                }
                else
                {
                    this.panelRightFolders.Size = new System.Drawing.Size(24, this.panelRightFolders.Size.Height);
                    this.panelRightFolders.Location = new System.Drawing.Point(this.panelRightFolders.Location.X + 166, this.panelRightFolders.Location.Y);
                    this.pbxFoldersPanel.BackgroundImage = global::Personal_Archive.Properties.Resources.panel232Mid2;
                }
                bRightFoldersPanelActive = false;
                panelRightFolders.Refresh();
            }
        }

        /// <summary>
        /// Same slide-open toggle as the folders panel, applied to the contacts panel with its own
        /// flag and the panel264 handle images. Unlike the other two toggles, it does not move
        /// focus first.
        /// </summary>
        private void pbxContactsPanel_Click(object sender, EventArgs e)
        {
            if (bRightContactsPanelActive == false)
            {
                if (Program.rightLeft == RightToLeft.Yes)
                {
                    panelRightContacts.Size = new Size(211, panelRightContacts.Size.Height);
                    panelRightContacts.Location = new Point(0, panelRightContacts.Location.Y);
                    this.pbxContactsPanel.BackgroundImage = global::Personal_Archive.Properties.Resources.panel264Mid2OpenRTL;
                }
                else
                {
                    this.panelRightContacts.Size = new System.Drawing.Size(196, this.panelRightContacts.Size.Height);
                    this.panelRightContacts.Location = new System.Drawing.Point(this.panelRightContacts.Location.X - 166, this.panelRightContacts.Location.Y);
                    this.pbxContactsPanel.BackgroundImage = global::Personal_Archive.Properties.Resources.panel264Mid2Open;
                }
                bRightContactsPanelActive = true;
                panelRightContacts.Refresh();
            }
            else
            {
                if (Program.rightLeft == RightToLeft.Yes)
                {
                    this.panelRightContacts.Size = new System.Drawing.Size(24, this.panelRightContacts.Size.Height);
                    this.panelRightContacts.Location = new System.Drawing.Point(0, this.panelRightContacts.Location.Y);
                    this.pbxContactsPanel.BackgroundImage = global::Personal_Archive.Properties.Resources.panel264Mid2RTL;
                }
                else
                {
                    this.panelRightContacts.Size = new System.Drawing.Size(24, this.panelRightContacts.Size.Height);
                    this.panelRightContacts.Location = new System.Drawing.Point(this.panelRightContacts.Location.X + 166, this.panelRightContacts.Location.Y);
                    this.pbxContactsPanel.BackgroundImage = global::Personal_Archive.Properties.Resources.panel264Mid2;
                }
                bRightContactsPanelActive = false;
                panelRightContacts.Refresh();
            }
        }

        /// <summary>
        /// Same slide-open toggle applied to the auto-filters panel and bRightFiltersPanelActive.
        /// It uses the same panel232 handle images as the folders toggle and moves focus to
        /// flpAutoFilters first.
        /// </summary>
        private void pbxRightAutoFilters_Click(object sender, EventArgs e)
        {
            flpAutoFilters.Focus();
            if (bRightFiltersPanelActive == false)
            {
                if (Program.rightLeft == RightToLeft.Yes)
                {
                    panelRightAutoFilters.Size = new Size(211, panelRightAutoFilters.Size.Height);
                    panelRightAutoFilters.Location = new Point(0, panelRightAutoFilters.Location.Y);
                    this.pbxRightAutoFilters.BackgroundImage = global::Personal_Archive.Properties.Resources.panel232Mid2OpenRTL;
                }
                else
                {
                    this.panelRightAutoFilters.Size = new System.Drawing.Size(196, this.panelRightAutoFilters.Size.Height);
                    this.panelRightAutoFilters.Location = new System.Drawing.Point(this.panelRightAutoFilters.Location.X - 166, this.panelRightAutoFilters.Location.Y);
                    this.pbxRightAutoFilters.BackgroundImage = global::Personal_Archive.Properties.Resources.panel232Mid2Open;
                }
                bRightFiltersPanelActive = true;
                panelRightAutoFilters.Refresh();
            }
            else
            {
                if (Program.rightLeft == RightToLeft.Yes)
                {
                    this.panelRightAutoFilters.Size = new System.Drawing.Size(24, this.panelRightAutoFilters.Size.Height);
                    this.panelRightAutoFilters.Location = new System.Drawing.Point(0, this.panelRightAutoFilters.Location.Y);
                    this.pbxRightAutoFilters.BackgroundImage = global::Personal_Archive.Properties.Resources.panel232Mid2RTL;
                }
                else
                {
                    this.panelRightAutoFilters.Size = new System.Drawing.Size(24, this.panelRightAutoFilters.Size.Height);
                    this.panelRightAutoFilters.Location = new System.Drawing.Point(this.panelRightAutoFilters.Location.X + 166, this.panelRightAutoFilters.Location.Y);
                    this.pbxRightAutoFilters.BackgroundImage = global::Personal_Archive.Properties.Resources.panel232Mid2;
                }
                bRightFiltersPanelActive = false;
                panelRightAutoFilters.Refresh();
            }
        }

        #endregion

        private void frmMainForm2_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        #region Scrollbar z lewej na teczkach

        /// <summary>
        /// Scrolls the folder list down by exactly one folder height per click, after giving the
        /// flow panel focus.
        /// </summary>
        private void panelFoldersDown_Click(object sender, EventArgs e)
        {
            flpFolders.Focus();
            folders.ScrollDown(folders.iFolderHeight);
        }

        private void MoveFoldersUp()
        {
        }

        /// <summary>
        /// One shared "up" button whose effect depends on which of the Folders, Binders or Contacts
        /// pages is selected in dnmTabControl. Folders and contacts scroll up by one item height,
        /// and binders call shelfs.ViewUp. If none of these three pages is selected, the click only
        /// moves focus.
        /// </summary>
        private void panelUp_Click(object sender, EventArgs e)
        {
            panelBindersUp.Focus();
            if (this.dnmTabControl.TabPages["Folders"].Selected == true)
            {
                folders.ScrollUp(folders.iFolderHeight);
            }
            else if (this.dnmTabControl.TabPages["Binders"].Selected == true)
            {
                shelfs.ViewUp();
            }
            else if (this.dnmTabControl.TabPages["Contacts"].Selected == true)
            {
                contacts.ScrollUp(contacts.iContactPanelHeight);
            }
        }

        #endregion

        #region Przesuwanie teczek w lewo i prawo

        /// <summary>
        /// Moves the selected binder one place earlier among the children of its parent. In a
        /// FlowLayoutPanel, child index decides display order, so this shifts it one slot toward
        /// the start. vlBinderSelected must be set and must sit directly in a FlowLayoutPanel, or
        /// the cast throws InvalidCastException.
        /// </summary>
        public void MoveLeftBinder()
        {
            FlowLayoutPanel fp = (FlowLayoutPanel)vlBinderSelected.Parent;
            int i = fp.Controls.GetChildIndex(vlBinderSelected);
            // Index 0 is already first, so the method returns without change instead of asking for
            // index -1.
            if (i == 0)
            {
                return;
            }

            Control b = fp.Controls[i - 1];
            // SetChildIndex shifts the neighbour up by one, so the two controls swap places.
            fp.Controls.SetChildIndex(vlBinderSelected, i - 1);
        }

        /// <summary>
        /// The label click handlers below all follow one pattern: move focus to the clicked label,
        /// then let the shelfs object make the change to shelves or binders.
        /// </summary>
        private void lblSegMoveLeftText_Click(object sender, EventArgs e)
        {
            lblSegMoveLeftText.Focus();
            shelfs.MoveLeftBinder();
        }

        /// <summary>
        /// Mirror of MoveLeftBinder: moves the selected binder one slot later, and does nothing
        /// when it is already the last child.
        /// </summary>
        public void MoveRightBinder()
        {
            FlowLayoutPanel fp = (FlowLayoutPanel)vlBinderSelected.Parent;
            int i = fp.Controls.GetChildIndex(vlBinderSelected);
            if (i == fp.Controls.Count - 1)
            {
                return;
            }

            Control b = fp.Controls[i + 1];
            fp.Controls.SetChildIndex(vlBinderSelected, i + 1);
        }

        private void lblSegMoveRightText_Click(object sender, EventArgs e)
        {
            lblSegMoveRightText.Focus();
            shelfs.MoveRightBinder();
        }
        #endregion

        private void lblSegDelText_Click(object sender, EventArgs e)
        {
            lblSegDelText.Focus();
            shelfs.DelBinder();
        }

        private void lblTabAddText_Click(object sender, EventArgs e)
        {
            lblTabAddText.Focus();
            shelfs.AddTab();
        }

        private void lblSegAddLeftText_Click(object sender, EventArgs e)
        {
            lblSegAddLeftText.Focus();
            shelfs.AddLeftBinder();
        }

        /// <summary>
        /// Passes straight to shelfs.AddRightBinder without moving focus first.
        /// </summary>
        private void lblSegAddRightText_Click(object sender, EventArgs e)
        {
            shelfs.AddRightBinder();
        }

        private void lblSegEditText_Click(object sender, EventArgs e)
        {
            lblSegEditText.Focus();
            shelfs.EditBinder();
        }

        private void panelBindersDown_Click(object sender, EventArgs e)
        {
            panelBindersDown.Focus();
            shelfs.ViewDown();
        }

        private void lblShelfMoveUpText_Click(object sender, EventArgs e)
        {
            lblShelfMoveUpText.Focus();
            shelfs.MoveUp();
        }

        private void lblShelfMoveDownText_Click(object sender, EventArgs e)
        {
            lblShelfMoveDownText.Focus();
            shelfs.MoveDown();
        }

        private void lblShelfDel_Click(object sender, EventArgs e)
        {
            lblShelfDel.Focus();
            shelfs.DelShelf();
        }

        /// <summary>
        /// Builds and returns a new shelf header label without adding it to any parent; the caller
        /// must place it. Its width is taken from the form's current width and its height is 23. It
        /// carries two small image labels as children at fixed X positions 720 and 740, which do
        /// not move if the label is later resized.
        /// </summary>
        private Label CreateShelfLabel()
        {
            Label lblSelected = new Label();
            lblSelected.Size = new System.Drawing.Size(this.Size.Width, 23);
            lblSelected.Image = global::Personal_Archive.Properties.Resources.shelf_fat46_61_92;
            lblSelected.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblSelected.Margin = new System.Windows.Forms.Padding(0);
            lblSelected.Padding = new System.Windows.Forms.Padding(0);
            // Dock Fill means the parent's layout will override the width and height set above
            // once the label is added.
            lblSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            // The leading spaces in the text push the caption away from the left edge, because the
            // text is left-aligned.
            lblSelected.Text = "   nowa półka";
            lblSelected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblSelected.Font = new Font("Tahoma", 9, FontStyle.Bold); //Tahoma
            lblSelected.ForeColor = Color.White;

            Label lb = new Label();
            lb.Image = global::Personal_Archive.Properties.Resources.shelfBtnRight;
            lb.ImageAlign = ContentAlignment.MiddleCenter;
            lb.BackColor = Color.Transparent;
            lb.Margin = new Padding(0);
            lb.Size = new Size(21, 15);
            lblSelected.Controls.Add(lb);
            // Location is set after the child is added; both buttons sit 4 pixels from the top,
            // vertically centring a 15-pixel image in the 23-pixel bar.
            lb.Location = new Point(740, 4);

            Label lb1 = new Label();
            lb1.Image = global::Personal_Archive.Properties.Resources.shelfBtnLeft;
            lb1.ImageAlign = ContentAlignment.MiddleCenter;
            lb1.BackColor = Color.Transparent;
            lb1.Margin = new Padding(0);
            lb1.Size = new Size(21, 15);
            lblSelected.Controls.Add(lb1);        
            lb1.Location = new Point(720, 4);

            return lblSelected;
        }

        private void lblShelfAddUpText_Click(object sender, EventArgs e)
        {
            lblShelfAddUpText.Focus();
            shelfs.AddUp();
        }

        private void lblShelfAddDownText_Click(object sender, EventArgs e)
        {
            lblShelfAddDownText.Focus();
            shelfs.AddDown();
        }

        /// <summary>
        /// Recolours the parent's second child (Controls[1]), not the hovered label itself, so a
        /// small icon label can light up the text next to it. The sender must be a Label whose
        /// parent has at least two children, otherwise a null or out-of-range exception is thrown.
        /// </summary>
        private void lblPanelRight_MouseHover(object sender, EventArgs e)
        {
            Label lb = sender as Label;         
            ChangeFontColorLight(lb.Parent.Controls[1]);
        }

        /// <summary>
        /// Leave counterpart of the hover handler; it addresses the same sibling at index 1.
        /// </summary>
        private void lblPanelRight_MouseLeave(object sender, EventArgs e)
        {
            Label lb = sender as Label;            
            ChangeFontColorDark(lb.Parent.Controls[1]);
        }

        private void btAddDocument_Click(object sender, EventArgs e)
        {
            this.AddDocument();
        }

        /// <summary>
        /// Runs each time a tab is added to the bottom strip. It records the new tab's index, makes
        /// every tab visible, then adds up each tab's width plus its left and right margins until
        /// the sum passes the strip width. If it overflows, the number of tabs that fit is iCount,
        /// and the first Count - iCount tabs are hidden so the newest ones at the end stay in view.
        /// Both counters end up equal to the number of hidden tabs.
        /// </summary>
        private void flpBottomPanel_ControlAdded(object sender, ControlEventArgs e)
        {
            iTabSelectedIndex = this.flpBottomPanel.Controls.GetChildIndex(e.Control);

            int iSize = 0;
            // Both counters are reset here on every add, so any earlier scrolling state is
            // discarded and rebuilt from scratch.
            iTabRightClick = 0;
            iTabClickCount = 0;
            int iCount = 0;

            bool bTabs = false;

            for (int i = 0; i < this.flpBottomPanel.Controls.Count; i++)
            {
                this.flpBottomPanel.Controls[i].Visible = true;
            }

            // Example: five tabs, each 100 wide with margins of 3 and 3, in a 300-wide strip. The
            // totals go 106, 212, 318; 318 > 300 at i=2, so iCount=2. Then 5-2=3 tabs (indexes 0
            // to 2) are hidden and both counters become 3.
            for (int i = 0; i < this.flpBottomPanel.Controls.Count; i++)
            {                
                iSize += this.flpBottomPanel.Controls[i].Size.Width + this.flpBottomPanel.Controls[i].Margin.Left + this.flpBottomPanel.Controls[i].Margin.Right;
                if (iSize > this.flpBottomPanel.Size.Width)
                {
                    bTabs = true;
                    iCount = i;
                    break;
                }
            }
            if (bTabs == true)
            {
                // If no tab overflows, bTabs stays false and nothing is hidden, so the counters
                // stay at zero.
                for (int i = 0; i < this.flpBottomPanel.Controls.Count - iCount; i++)
                {                    
                    this.flpBottomPanel.Controls[i].Visible = false;
                    iTabRightClick++;
                    iTabClickCount++;
                }
            }
        }

        /// <summary>
        /// When a tab is removed and some tabs are hidden, this shows the hidden tab at index
        /// iTabRightClick-1, the last one in the hidden run, and decrements only iTabRightClick.
        /// iTabClickCount is left as it is. Indexes are read after the removal has already shifted
        /// later tabs down by one.
        /// </summary>
        private void flpBottomPanel_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (iTabClickCount > 0 && iTabRightClick>0)
            {                
                this.flpBottomPanel.Controls[iTabRightClick-1].Visible = true;
                iTabRightClick--;
            }
        }

        private void flpBottomPanel_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// These four handlers swap the arrow images between their on and off versions as the
        /// pointer enters and leaves the tab scroll buttons.
        /// </summary>
        private void panelMoveRightTab_MouseHover(object sender, EventArgs e)
        {
            this.panelMoveRightTab.BackgroundImage = global::Personal_Archive.Properties.Resources.btm_next_on;
        }

        private void panelMoveRightTab_MouseLeave(object sender, EventArgs e)
        {
            this.panelMoveRightTab.BackgroundImage = global::Personal_Archive.Properties.Resources.btm_next_off;
        }

        private void panelMoveLeftTab_MouseHover(object sender, EventArgs e)
        {
            this.panelMoveLeftTab.BackgroundImage = global::Personal_Archive.Properties.Resources.btm_back_on;
        }

        private void panelMoveLeftTab_MouseLeave(object sender, EventArgs e)
        {
            this.panelMoveLeftTab.BackgroundImage = global::Personal_Archive.Properties.Resources.btm_back_off;
        }
    }
}
