/*
 * Handles the side controls and export actions of one grid tab. Mouse hover and leave handlers
 * swap button images. They choose an image family by sParent ("BINDERS", "FOLDERS" or anything
 * else) and a mirrored direction by Program.rightLeft. The resize handlers and pbxRightPanel_Click
 * lay out a narrow vertical strip of panels and share the bRightPanelActive flag, which records
 * whether panelRightWys is opened. Export runs from lblExportBinder_Click into
 * ExportBinderWithExcel, which first calls ExportBinder to write each document's attachments into
 * folders and then builds a workbook whose rows link to those folders; ExportBinder returns one
 * entry per document followed by the export directory, which ExportBinderWithExcel reads by grid
 * row index and at position dgvGrid.Rows.Count. While ExportBinder runs, a second thread keeps a
 * progress window repainting until the export's finally block aborts it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;
using System.IO;

using System.Drawing;
using System.Threading;
using System.Data;
using Excel = Microsoft.Office.Interop.Excel;

namespace renlevik
{
    public partial class GridViewTab : IDisposable
    {
		#region Independent Methods

		#region RightMenu

        /// <summary>
        /// Restores the plain arrow when the pointer leaves. BINDERS tabs use the arrowD* images,
        /// FOLDERS the arrowFolderD* ones and every other sParent value the arrowAutoFilterD* ones,
        /// with the L suffix in right-to-left layout and R otherwise. The matching MouseHover
        /// handler picks the same image with _glow appended, so the two handlers must change
        /// together.
        /// </summary>
        private void lblLeftExpand2_MouseLeave(object sender, EventArgs e)
        {
            if (Program.rightLeft == RightToLeft.Yes)
            {
                if (sParent == "BINDERS") this.lblLeftExpand2.Image = global::Personal_Archive.Properties.Resources.arrowDL;
                else if (sParent == "FOLDERS") this.lblLeftExpand2.Image = global::Personal_Archive.Properties.Resources.arrowFolderDL;
                else this.lblLeftExpand2.Image = global::Personal_Archive.Properties.Resources.arrowAutoFilterDL;
            }
            else
            {
                if (sParent == "BINDERS") this.lblLeftExpand2.Image = global::Personal_Archive.Properties.Resources.arrowDR;
                else if (sParent == "FOLDERS") this.lblLeftExpand2.Image = global::Personal_Archive.Properties.Resources.arrowFolderDR;
                else this.lblLeftExpand2.Image = global::Personal_Archive.Properties.Resources.arrowAutoFilterDR;
            }
        }

        /// <summary>
        /// Glow counterpart of lblLeftExpand2_MouseLeave: the same sParent and layout choice, with
        /// _glow appended to the image name.
        /// </summary>
        private void lblLeftExpand2_MouseHover(object sender, EventArgs e)
        {
            if (Program.rightLeft == RightToLeft.Yes)
            {
                if (sParent == "BINDERS") this.lblLeftExpand2.Image = global::Personal_Archive.Properties.Resources.arrowDL_glow;
                else if (sParent == "FOLDERS") this.lblLeftExpand2.Image = global::Personal_Archive.Properties.Resources.arrowFolderDL_glow;
                else this.lblLeftExpand2.Image = global::Personal_Archive.Properties.Resources.arrowAutoFilterDL_glow;
            }
            else
            {
                if (sParent == "BINDERS") this.lblLeftExpand2.Image = global::Personal_Archive.Properties.Resources.arrowDR_glow;
                else if (sParent == "FOLDERS") this.lblLeftExpand2.Image = global::Personal_Archive.Properties.Resources.arrowFolderDR_glow;
                else this.lblLeftExpand2.Image = global::Personal_Archive.Properties.Resources.arrowAutoFilterDR_glow;
            }
        }

        /// <summary>
        /// Mirror of lblLeftExpand2: in right-to-left layout this label gets the R arrow and the
        /// left label the L arrow, and the other way round otherwise, so the two Expand2 labels
        /// point in opposite directions.
        /// </summary>
        private void lblRightExpand2_MouseLeave(object sender, EventArgs e)
        {
            if (Program.rightLeft == RightToLeft.Yes)
            {
                if (sParent == "BINDERS") this.lblRightExpand2.Image = global::Personal_Archive.Properties.Resources.arrowDR;
                else if (sParent == "FOLDERS") this.lblRightExpand2.Image = global::Personal_Archive.Properties.Resources.arrowFolderDR;
                else this.lblRightExpand2.Image = global::Personal_Archive.Properties.Resources.arrowAutoFilterDR;
            }
            else 
            {
                if (sParent == "BINDERS") this.lblRightExpand2.Image = global::Personal_Archive.Properties.Resources.arrowDL;
                else if (sParent == "FOLDERS") this.lblRightExpand2.Image = global::Personal_Archive.Properties.Resources.arrowFolderDL;
                else this.lblRightExpand2.Image = global::Personal_Archive.Properties.Resources.arrowAutoFilterDL;
            }
        }

        private void lblRightExpand2_MouseHover(object sender, EventArgs e)
        {
            if (Program.rightLeft == RightToLeft.Yes)
            {
                if (sParent == "BINDERS") this.lblRightExpand2.Image = global::Personal_Archive.Properties.Resources.arrowDR_glow;
                else if (sParent == "FOLDERS") this.lblRightExpand2.Image = global::Personal_Archive.Properties.Resources.arrowFolderDR_glow;
                else this.lblRightExpand2.Image = global::Personal_Archive.Properties.Resources.arrowAutoFilterDR_glow;
            }
            else
            {
                if (sParent == "BINDERS") this.lblRightExpand2.Image = global::Personal_Archive.Properties.Resources.arrowDL_glow;
                else if (sParent == "FOLDERS") this.lblRightExpand2.Image = global::Personal_Archive.Properties.Resources.arrowFolderDL_glow;
                else this.lblRightExpand2.Image = global::Personal_Archive.Properties.Resources.arrowAutoFilterDL_glow;
            }
        }
        
        /// <summary>
        /// The Expand1 labels follow the same scheme as the Expand2 ones, but with the U arrow
        /// images instead of D.
        /// </summary>
        private void lblLeftExpand1_MouseLeave(object sender, EventArgs e)
        {
            if (Program.rightLeft == RightToLeft.Yes)
            {
                if (sParent == "BINDERS") this.lblLeftExpand1.Image = global::Personal_Archive.Properties.Resources.arrowUL;
                else if (sParent == "FOLDERS") this.lblLeftExpand1.Image = global::Personal_Archive.Properties.Resources.arrowFolderUL;
                else this.lblLeftExpand1.Image = global::Personal_Archive.Properties.Resources.arrowAutoFilterUL;
            }
            else
            {
                if (sParent == "BINDERS") this.lblLeftExpand1.Image = global::Personal_Archive.Properties.Resources.arrowUR;
                else if (sParent == "FOLDERS") this.lblLeftExpand1.Image = global::Personal_Archive.Properties.Resources.arrowFolderUR;
                else this.lblLeftExpand1.Image = global::Personal_Archive.Properties.Resources.arrowAutoFilterUR;
            }
        }

        private void lblRightExpand1_MouseLeave(object sender, EventArgs e)
        {
            if (Program.rightLeft == RightToLeft.Yes)
            {
                if (sParent == "BINDERS") this.lblRightExpand1.Image = global::Personal_Archive.Properties.Resources.arrowUR;
                else if (sParent == "FOLDERS") this.lblRightExpand1.Image = global::Personal_Archive.Properties.Resources.arrowFolderUR;
                else this.lblRightExpand1.Image = global::Personal_Archive.Properties.Resources.arrowAutoFilterUR;
            }
            else
            {
                if (sParent == "BINDERS") this.lblRightExpand1.Image = global::Personal_Archive.Properties.Resources.arrowUL;
                else if (sParent == "FOLDERS") this.lblRightExpand1.Image = global::Personal_Archive.Properties.Resources.arrowFolderUL;
                else this.lblRightExpand1.Image = global::Personal_Archive.Properties.Resources.arrowAutoFilterUL;
            }
        }

        private void lblLeftExpand1_MouseHover(object sender, EventArgs e)
        {
            if (Program.rightLeft == RightToLeft.Yes)
            {
                if (sParent == "BINDERS") this.lblLeftExpand1.Image = global::Personal_Archive.Properties.Resources.arrowUL_glow;
                else if (sParent == "FOLDERS") this.lblLeftExpand1.Image = global::Personal_Archive.Properties.Resources.arrowFolderUL_glow;
                else this.lblLeftExpand1.Image = global::Personal_Archive.Properties.Resources.arrowAutoFilterUL_glow;
            }
            else
            {
                if (sParent == "BINDERS") this.lblLeftExpand1.Image = global::Personal_Archive.Properties.Resources.arrowUR_glow;
                else if (sParent == "FOLDERS") this.lblLeftExpand1.Image = global::Personal_Archive.Properties.Resources.arrowFolderUR_glow;
                else this.lblLeftExpand1.Image = global::Personal_Archive.Properties.Resources.arrowAutoFilterUR_glow;
            }
        }

        private void lblRightExpand1_MouseHover(object sender, EventArgs e)
        {
            if (Program.rightLeft == RightToLeft.Yes)
            {
                if (sParent == "BINDERS") this.lblRightExpand1.Image = global::Personal_Archive.Properties.Resources.arrowUR_glow;
                else if (sParent == "FOLDERS") this.lblRightExpand1.Image = global::Personal_Archive.Properties.Resources.arrowFolderUR_glow;
                else this.lblRightExpand1.Image = global::Personal_Archive.Properties.Resources.arrowAutoFilterUR_glow;
            }
            else
            {
                if (sParent == "BINDERS") this.lblRightExpand1.Image = global::Personal_Archive.Properties.Resources.arrowUL_glow;
                else if (sParent == "FOLDERS") this.lblRightExpand1.Image = global::Personal_Archive.Properties.Resources.arrowFolderUL_glow;
                else this.lblRightExpand1.Image = global::Personal_Archive.Properties.Resources.arrowAutoFilterUL_glow;
            }
        }

        /// <summary>
        /// Same action as lblScan_Click; both start the scan flow through AddScan.
        /// </summary>
        private void lblScanDoc_Click(object sender, EventArgs e)
        {
            AddScan();
        }

        /// <summary>
        /// The page is sized to the whole tab control first, because ResizeRightPanel reads
        /// dnmTabPage.Size for every position and height it computes.
        /// </summary>
        private void dnmTabControl_Resize(object sender, EventArgs e)
        {
            dnmTabPage.Size = new System.Drawing.Size(dnmTabControl.Size.Width, dnmTabControl.Size.Height);
            ResizeRightPanel();
        }

        private void tlpMain_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows panelRight by giving column 3 of tlpMain back its width. lblRightExpand1_Click
        /// hides the panel and sets that same column to 0, so the two handlers must use the same
        /// column index.
        /// </summary>
        private void lblLeftExpand1_Click(object sender, EventArgs e)
        {
            tlpMain.ColumnStyles[3].Width = 41.666668f;
            panelRight.Visible = true;
            
        }

        private void lblRightExpand1_Click(object sender, EventArgs e)
        {
            panelRight.Visible = false;
            tlpMain.ColumnStyles[3].Width =0;
            
        }

        /// <summary>
        /// Fits scButtonBarAndGrid to panelLeft and splits its height between the grid and the
        /// details preview; nothing is done while scButtonBarAndGrid is null.
        /// </summary>
        private void panelLeft_Resize(object sender, EventArgs e)
        {
            if (scButtonBarAndGrid != null)
            {
                scButtonBarAndGrid.Size = new System.Drawing.Size(panelLeft.Size.Width, panelLeft.Size.Height);
                scButtonBarAndGrid.PerformLayout();
                // ResizePreviewDetails runs before the next two lines because both read
                // pDetailsPreview.Size.Height. For example, a 600-pixel panelLeft with a 150-pixel
                // preview leaves 450 pixels for the grid's parent.
                ResizePreviewDetails();
                dgvGrid.Parent.Size = new System.Drawing.Size(panelLeft.Size.Width, panelLeft.Size.Height - pDetailsPreview.Size.Height);
                pDetailsPreview.Parent.Size = new System.Drawing.Size(panelLeft.Size.Width, pDetailsPreview.Size.Height);
            }
        }

        private void lblOpenParent_Click(object sender, EventArgs e)
        {
            Parent.OpenParent();
        }

        /// <summary>
        /// Uses the same sParent choice as the arrow handlers; the MouseHover handler below swaps
        /// in the glow images of the same family.
        /// </summary>
        private void lblOpenParent_MouseLeave(object sender, EventArgs e)
        {
            if (sParent == "BINDERS") this.lblOpenParent.Image = global::Personal_Archive.Properties.Resources._binder;
            else if (sParent == "FOLDERS") this.lblOpenParent.Image = global::Personal_Archive.Properties.Resources._folder;
            else this.lblOpenParent.Image = global::Personal_Archive.Properties.Resources._autofiltr;
        }

        private void lblOpenParent_MouseHover(object sender, EventArgs e)
        {
            if (sParent == "BINDERS") this.lblOpenParent.Image = global::Personal_Archive.Properties.Resources._Glow;
            else if (sParent == "FOLDERS") this.lblOpenParent.Image = global::Personal_Archive.Properties.Resources._folderGlow;
            else this.lblOpenParent.Image = global::Personal_Archive.Properties.Resources._autofiltrGlow;
        }

        private void lblCloseTab_MouseLeave(object sender, EventArgs e)
        {
            if (sParent == "BINDERS") this.lblCloseTab.Image = global::Personal_Archive.Properties.Resources.x;
            else if (sParent == "FOLDERS") this.lblCloseTab.Image = global::Personal_Archive.Properties.Resources.xfolder;
            else this.lblCloseTab.Image = global::Personal_Archive.Properties.Resources.xautofiltr;
        }

        private void lblCloseTab_MouseHover(object sender, EventArgs e)
        {
            if (sParent == "BINDERS") this.lblCloseTab.Image = global::Personal_Archive.Properties.Resources.xGlow;
            else if (sParent == "FOLDERS") this.lblCloseTab.Image = global::Personal_Archive.Properties.Resources.xfolderGlow;
            else this.lblCloseTab.Image = global::Personal_Archive.Properties.Resources.xautofiltrGlow;
        }

        /// <summary>
        /// Closing is passed to Parent by the page's Name, not its Title.
        /// </summary>
        private void lblCloseTab_Click(object sender, EventArgs e)
        {
            Parent.CloseTabFlow(dnmTabPage.Name);
        }

        /// <summary>
        /// Stacks panelUp, panelMid1, panelRightWys and tlpMid3 in a strip 24 pixels wide, at x 0
        /// in right-to-left layout and at the page's right edge otherwise. heightMid is the page
        /// height less panelUp, a further 40 pixels and panelRightWys, and is shared between
        /// panelMid1 and tlpMid3. For example, a 500-pixel page with a 100-pixel panelUp and a
        /// 60-pixel panelRightWys gives heightMid 300, so panelMid1 is 150 tall and tlpMid3 190,
        /// and the four pieces add up to 500.
        /// </summary>
        public void ResizeRightPanel()
        {
            // These are raised both before the layout and again at its end, so panelRightWys and
            // pbxRightPanel finish on top of the strip's other panels.
            panelUp.BringToFront();
            panelRightWys.BringToFront();
            pbxRightPanel.BringToFront();
            int widthText = 24;
            int heightMid = this.dnmTabPage.Size.Height - (panelUp.Size.Height + 40);
            heightMid -= panelRightWys.Height;
            if (Program.rightLeft == RightToLeft.Yes)
            {
                this.panelRightWys.Size = new System.Drawing.Size(widthText,panelRightWys.Size.Height);
                this.pbxRightPanel.Location = new System.Drawing.Point(0, 0);
                this.panelUp.Location = new System.Drawing.Point(0, 0);
                this.panelMid1.Location = new System.Drawing.Point(0, this.panelUp.Size.Height);
                this.tlpMid3.Location = new System.Drawing.Point(0, this.panelRightWys.Location.Y + this.panelRightWys.Size.Height);
            }
            else
            {
                this.panelUp.Location = new System.Drawing.Point(dnmTabPage.Size.Width - widthText, 0);
                this.panelMid1.Location = new System.Drawing.Point(dnmTabPage.Size.Width - widthText, this.panelUp.Size.Height);
                this.tlpMid3.Location = new System.Drawing.Point(dnmTabPage.Size.Width - widthText, this.panelRightWys.Location.Y + this.panelRightWys.Size.Height);
            }
            // With an odd heightMid the extra pixel goes to panelMid1: 301 gives panelMid1 151 and
            // tlpMid3 150 + 40 = 190.
            if(heightMid%2==0)
                this.panelMid1.Size = new System.Drawing.Size(widthText , heightMid/2);
            else
                this.panelMid1.Size = new System.Drawing.Size(widthText , heightMid/2+1 );
            this.tlpMid3.Size = new System.Drawing.Size(widthText, heightMid / 2+40);

            // A closed panelRightWys sits in the strip directly under panelMid1. An opened one is
            // placed at x 196 in right-to-left layout, or 196 pixels in from the right edge
            // otherwise, so the state set by pbxRightPanel_Click carries across resizes.
            if (bRightPanelActive == false)
            {
                if (Program.rightLeft == RightToLeft.Yes)
                    this.panelRightWys.Location = new System.Drawing.Point(0, this.panelMid1.Location.Y + this.panelMid1.Size.Height);
                else
                    this.panelRightWys.Location = new System.Drawing.Point(dnmTabPage.Size.Width - widthText, this.panelMid1.Location.Y + this.panelMid1.Size.Height);
                
            }
            else  //widocznosc full
            {
                if (Program.rightLeft == RightToLeft.Yes)
                {
                    this.panelRightWys.Location = new System.Drawing.Point(196, this.panelMid1.Location.Y + this.panelMid1.Size.Height);
                }
                else
                {
                    this.panelRightWys.Location = new System.Drawing.Point(dnmTabPage.Size.Width - 196, this.panelMid1.Location.Y + this.panelMid1.Size.Height);
                }
            }
            tlpMid3.Refresh();
            panelRightWys.BringToFront();
            pbxRightPanel.BringToFront();
        }

        /// <summary>
        /// Toggles panelRightWys between 196 and 24 pixels wide and flips bRightPanelActive, which
        /// ResizeRightPanel reads on later resizes. In left-to-right layout the panel moves left by
        /// 166 (196 - 30) when it opens and right by the same amount when it closes, so the two
        /// steps cancel: on an 800-pixel page a panel at x 776 opens at 610 and closes back to 776.
        /// In right-to-left layout it stays at x 0 and only its width changes. The background image
        /// switches between the open and closed variants, with RTL suffixes in that layout.
        /// </summary>
        private void pbxRightPanel_Click(object sender, EventArgs e) // Click for manu
        {
            pbxRightPanel.BringToFront();
            panelRightWys.BringToFront();
            if (bRightPanelActive == false)
            {
                if (Program.rightLeft == RightToLeft.Yes)
                {
                    this.panelRightWys.Size = new System.Drawing.Size(196, panelRightWys.Size.Height);
                    this.panelRightWys.Location = new System.Drawing.Point(0, this.panelRightWys.Location.Y);
                    pbxRightPanel.BackgroundImage = global::Personal_Archive.Properties.Resources.panel297Mid2OpenRTL;
                }
                else
                {
                    this.panelRightWys.Size = new System.Drawing.Size(196, panelRightWys.Size.Height);
                    this.panelRightWys.Location = new System.Drawing.Point(this.panelRightWys.Location.X - 196 + 30, this.panelRightWys.Location.Y);
                    pbxRightPanel.BackgroundImage = global::Personal_Archive.Properties.Resources.panel297Mid2Open;
                }
                bRightPanelActive = true;
                panelRightWys.Refresh();
            }
            else   //widocznosc off
            {
                if (Program.rightLeft == RightToLeft.Yes)
                {
                    this.panelRightWys.Size = new System.Drawing.Size(24, panelRightWys.Size.Height);
                    this.panelRightWys.Location = new System.Drawing.Point(0, this.panelRightWys.Location.Y);
                    pbxRightPanel.BackgroundImage = global::Personal_Archive.Properties.Resources.panel297Mid2RTL;
                }
                else
                {
                    this.panelRightWys.Size = new System.Drawing.Size(24, panelRightWys.Size.Height);
                    this.panelRightWys.Location = new System.Drawing.Point(this.panelRightWys.Location.X + 196 - 30, this.panelRightWys.Location.Y);
                    pbxRightPanel.BackgroundImage = global::Personal_Archive.Properties.Resources.panel297Mid2;
                }
                bRightPanelActive = false;
                panelRightWys.Refresh();
            }
        }
        #endregion RightMenu
        /// <summary>
        /// Opening window "AddScan"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblScan_Click(object sender, EventArgs e)
        {
            AddScan();
        }

        /// <summary>
        /// The export runs only when the dialog returns OK, and it uses the directory the dialog
        /// collected.
        /// </summary>
        private void lblExportBinder_Click(object sender, EventArgs e)
        {
            ExportBinderToFolders fExp = new ExportBinderToFolders();
            if (fExp.ShowDialog() == DialogResult.OK)
            {
                ExportBinderWithExcel(fExp.sDirectoryName);
            }
        }

        /// <summary>
        /// Writes the exported binder's grid to a new workbook saved next to the exported folders.
        /// If any step of the workbook part throws, the same visible columns are copied to the
        /// clipboard as tab-separated text instead, and an error message is shown.
        /// </summary>
        public void ExportBinderWithExcel(String sPath)
        {
            // ExportBinder is called outside the try below, so an exception it throws, for example
            // on a duplicate ID_FIXED value, leaves this method before any workbook is created.
            List<string> ListOfPaths = ExportBinder(sPath);
            int iFirstExportColumn;
            // The first iFirstExportColumn grid columns are never exported. There are 7 when Program.bSign is
            // set, otherwise 6.
            if (Program.bSign) iFirstExportColumn = 7;
            else iFirstExportColumn = 6;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Excel.ApplicationClass app = new Excel.ApplicationClass();
                Excel.Workbook workbook = app.Workbooks.Add(System.Reflection.Missing.Value);
                string workSheetName = string.Empty;
                // Only the name of the first worksheet is needed; ws1 is then fetched by that name
                // and receives the hyperlinks.
                foreach (Excel.Worksheet ws in workbook.Worksheets)
                {
                    workSheetName = ws.Name; break;
                }
                Excel.Worksheet ws1 = (Excel.Worksheet)workbook.Sheets[workSheetName];
                // i is the 1-based workbook column and advances only for visible grid columns, so
                // hidden columns leave no gaps. For example, with bSign unset and grid columns 6,
                // 7 and 9 visible, their headers land in workbook columns 1 to 3 and "Link" in
                // column 4.
                int i = 1;
                for (int j = iFirstExportColumn; j < dgvGrid.Columns.Count; j++)
                {
                    if (dgvGrid.Columns[j].Visible)
                    {
                        string sHeader;
                        // A result of "Error" from DataLang.SelectLang makes the header fall back
                        // to the column's HeaderText; any other result is used as the header
                        // itself.
                        if (DataLang.SelectLang("DefaultFields", dgvGrid.Columns[j].Name) == "Error")
                            sHeader = dgvGrid.Columns[j].HeaderText;
                        else
                            sHeader = DataLang.SelectLang("DefaultFields", dgvGrid.Columns[j].Name);
                        app.Cells[1, i] = sHeader;
                        i++;
                    }
                }
                // After the header loop, i points one past the last visible column, so "Link"
                // heads the column that receives each row's hyperlink.
                app.Cells[1, i] = "Link";
                for (int j = 0; j < dgvGrid.Rows.Count; j++)
                {
                    // Grid row j is written to workbook row j + 2, below the header row.
                    i = 1;
                    for (int k = iFirstExportColumn; k < dgvGrid.Columns.Count; k++)
                    {

                        if (dgvGrid.Columns[k].Visible)
                        {
                            app.Cells[j + 2, i] = dgvGrid.Rows[j].Cells[k].Value;
                            i++;
                        }
                    }
                    // ListOfPaths[j] is " " when ExportBinder found no stored rows in BIN for the
                    // j-th document, and such rows get no hyperlink. Otherwise the link cell shows
                    // "Link" and targets the folder's file URI.
                    if(ListOfPaths[j]!=" ")
                    ws1.Hyperlinks.Add(app.Cells[j + 2, i], ListOfPaths[j], Type.Missing, Type.Missing, "Link");
                }
                // The element after the per-document entries is the export directory, so the
                // workbook is saved there under the tab title with .xlsx; for a 3-row grid that
                // element is ListOfPaths[3].
                workbook.SaveCopyAs(ListOfPaths[dgvGrid.Rows.Count]+Path.DirectorySeparatorChar+ dnmTabPage.Title + ".xlsx");

                // Workbooks are numbered from 1 and are closed without saving, because SaveCopyAs
                // has already written the file.
                for (int j = 1; j <= app.Workbooks.Count; j++)
                {
                    app.Workbooks[j].Close(false, Type.Missing, Type.Missing);
                }
                app.Quit();
                // The COM references (where they are COM objects) are released and collected
                // after Quit. Otherwise the Excel process can stay alive after the export.
                if (System.Runtime.InteropServices.Marshal.IsComObject(app))
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(ws1);
                    GC.Collect();
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(workbook);
                    GC.Collect();
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(app);
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                Cursor.Current = Cursors.Arrow;
            }
            catch { 
                Cursor.Current = Cursors.WaitCursor;
                // The clipboard text uses the same columns and header fallback as the workbook,
                // but it has no Link column. The header line ends with "\n" and each row starts
                // with "\n", so a blank line separates the header from the first row, and every
                // line ends with a tab.
                string sText = "";
                for (int j = iFirstExportColumn; j < dgvGrid.Columns.Count; j++)
                {
                    if (dgvGrid.Columns[j].Visible)
                    {
                        string sHeader;
                        if (DataLang.SelectLang("DefaultFields", dgvGrid.Columns[j].Name) == "Error")
                            sHeader = dgvGrid.Columns[j].HeaderText;
                        else
                            sHeader = DataLang.SelectLang("DefaultFields", dgvGrid.Columns[j].Name);
                        sText += sHeader + "\t";
                    }
                }
                sText+="\n";
                for (int j = 0; j < dgvGrid.Rows.Count; j++)
                {
                    sText += "\n";
                    for (int k = iFirstExportColumn; k < dgvGrid.Columns.Count; k++)
                    {

                        if (dgvGrid.Columns[k].Visible)
                        {
                            sText +=  dgvGrid.Rows[j].Cells[k].Value+"\t";
                        }
                    }
                }
                Clipboard.Clear();
                Clipboard.SetText(sText);
                Cursor.Current = Cursors.Arrow;
                AIMsg.Show(DataLang.SelectLang("EXCEL", "ExportError"));
            }
            // Runs after either path, so the arrow cursor is restored after the fallback as well.
            Cursor.Current = Cursors.Arrow;
        }
        /// <summary>
        /// Deleting attachment
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDelAtt_Click(object sender, EventArgs e)
        {
            DelAttachment();
        }

        /// <summary>
        /// "Add Attachment"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAddAtt_Click(object sender, EventArgs e)
        {
            AddAttachment();
        }

        /// <summary>
        /// Editing document
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblEditDoc_Click(object sender, EventArgs e)
        {
            EditDocument();
        }

        /// <summary>
        /// Adding document
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAddDoc_Click(object sender, EventArgs e)
        {
            AddDocument(sName);
        }

        /// <summary>
        /// Deleting document
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDelDoc_Click(object sender, EventArgs e)
        {
            DelDocument();
        }
        /// <summary>
        /// Adding signature
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSign_Click(object sender, EventArgs e)
        {
            // Needs at least one selected grid row, since SelectedRows[0] throws otherwise, and a
            // non-null value in that row's cell 7. After an OK result, RefreshIconAndTsmi runs for
            // sDocId and ReadInAttachments runs again.
            Sign fSign = new Sign(lvAttList, sDocId, dgvGrid.SelectedRows[0].Cells[7].Value.ToString());
            if (fSign.ShowDialog() == DialogResult.OK)
            {
                RefreshIconAndTsmi(sDocId);
                ReadInAttachments();
            }
        }
        /// <summary>
        /// Verifying signature
        /// </summary>
        /// <param name="sender"></param> 
        /// <param name="e"></param>
        private void lblVerify_Click(object sender, EventArgs e)
        {
            // Verify is shown modeless, so nothing here is refreshed when it closes.
            Verify dVer = new Verify(lvAttList, sDocId);
            dVer.Refresh();
            dVer.Show();
        }

        /// <summary>
        /// For a BINDERS tab the search form first receives this binder through SetBinder. Its
        /// SHELF_ID is read from BINDERS by matching NAME to the page's Name, with single quotes
        /// doubled for the SQL literal, and the lookup expects at least one matching row.
        /// </summary>
        private void lblSearchDoc_Click(object sender, EventArgs e)
        {
            FrmFindDoc fFind = new FrmFindDoc();
            if (sParent == "BINDERS")
            {
                DataBase dbShelf = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                dbShelf.SelectRows("SHELF_ID", "BINDERS", "NAME='" + this.dnmTabPage.Name.Replace("'", "''") + "'");
                string sShelfId = dbShelf.dtTable.Rows[0].ItemArray[0].ToString();
                fFind.SetBinder(sShelfId, this.dnmTabPage.Name);
                dbShelf.Dispose();
                dbShelf = null;
            }
            if (fFind.ShowDialog() == DialogResult.OK)
            {
                // An empty sDocID means a condition search, shown in the quick-find grid.
                // Otherwise the found document's binder tab is loaded and LoadGrid is given that
                // document's id.
                if (fFind.sDocID == "")
                {
                    Parent.ShowQuickFindGrid(fFind.sCondition, fFind.sTypeCondition, "");
                }
                else
                {
                    Parent.LoadTabPage(fFind.sBinderName, fFind.sBinderUsername, fFind.sBinderName, true, "BINDER");
                    Parent.LoadGrid(fFind.sBinderName, "BINDERS", fFind.sDocID);
                }
            }
        }

		#endregion Independent Methods
		#region destrukcja zmiennych tymczasowych
		/// <summary>
		/// The finalizer only drops the references held in dbDataBase, dbDataContact and
		/// dbDataType.
		/// </summary>
		~GridViewTab()
		{
			dbDataBase = null;
			dbDataContact = null;
			dbDataType = null;
		}
		#endregion

        #region Cpb

        //Refresher method
        public void cpbRefreshJob(object _parent)
        {
            // Runs on refresherThread, started by ExportBinder. The progress window is created on
            // this thread, so it is repainted here every 150 ms while the UI thread is busy
            // exporting. The loop has no exit of its own; it ends when ExportBinder's finally
            // block aborts the thread.
            ContinuousProgressBar fContinuous = new ContinuousProgressBar();
            fContinuous.Show();
            while (true)
            {
                fContinuous.Refresh();
                Thread.Sleep(150);
            }
        }
        #endregion
        /// <summary>
        /// Writes each document of this binder into its own folder under sPath, in a directory
        /// named after the tab title. It returns one entry per document, either a file URI of its
        /// folder or " " if the document has no rows in BIN, followed by the export directory
        /// itself. Documents are found by listing the table names in TYPY and selecting ID_FIXED
        /// and ID from each table where BINDER equals this.Name; ID_FIXED keys the BIN lookups and
        /// ID names the folder.
        /// </summary>
        public List<String> ExportBinder(String sPath)
        {
            // The progress thread starts before anything else and is aborted in the finally block,
            // whether the export completes or throws.
            refresherThread = new Thread(cpbRefreshJob);
            refresherThread.Start(this);
            // A null sPath exports to the desktop; lblExportBinder_Click passes the directory
            // chosen in its dialog.
            if (sPath == null)             
                sPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            String sDir = sPath+Path.DirectorySeparatorChar + this.dnmTabPage.Title;
            List<String> ListToReturn = new List<string>();
            DataBase dbDoc = null;
            try
            {

            if (Directory.Exists(sDir) == false)               
                Directory.CreateDirectory(sDir);            

            dbDoc = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            Dictionary<String, String> dcIdBinder = new Dictionary<String, String>();
            Cursor.Current = Cursors.WaitCursor;
            List<String> lstHelper = new List<String>();
            dbDoc.SelectRows("NAME", "TYPY");
            foreach (DataRow dr in dbDoc.dtTable.Rows)
            {
                lstHelper.Add(dr[0].ToString());
            }
            foreach (String container in lstHelper)
            {
                // dcIdBinder.Add throws on an ID_FIXED already added from another table, which
                // ends the whole export through the finally block.
                dbDoc.SelectRows("ID_FIXED, ID", container, "BINDER='"+(this.Name ?? "").Replace("'", "''")+"'");
                foreach (DataRow dr in dbDoc.dtTable.Rows)
                {
                    dcIdBinder.Add(dr[0].ToString(), dr[1].ToString());
                }
            }
            // i numbers the temporary page images across the whole export and is not reset per
            // document, so each scan page gets its own file in the cache folder.
            int i = 1;
            foreach (KeyValuePair<String, String> kvp in dcIdBinder)
            {                
                // Up to 64 attachments per document are kept. An assignment past the end throws
                // and is swallowed by the catch below, so any further rows are skipped without
                // notice.
                AttachmentInfo[] tab = new AttachmentInfo[64];
                int j = 0;
                dbDoc.SelectRows("EXT, NAME, SIDE", "BIN", "ID='" + kvp.Key + "'");
                if (dbDoc.dtTable.Rows.Count > 0)
                {
                    Directory.CreateDirectory(sDir + Path.DirectorySeparatorChar + kvp.Value);
                    // AbsoluteUri gives the file URI form of the folder path, which
                    // ExportBinderWithExcel uses as a hyperlink target. The " " entry in the else
                    // branch keeps exactly one list entry per document.
                    ListToReturn.Add(new Uri(sDir + Path.DirectorySeparatorChar + kvp.Value).AbsoluteUri);
                }
                else
                {
                    ListToReturn.Add(" ");
                }
                // Rows are copied into tab before any file is written, because the scan branch
                // below runs new queries on dbDoc, and each query replaces dbDoc.dtTable.
                foreach (DataRow dr in dbDoc.dtTable.Rows)
                {
                    try
                    {
                        tab[j++] = new AttachmentInfo(dr[0].ToString(), dr[1].ToString(), dr[2].ToString());
                    }
                    catch { }
                }
                
                foreach (AttachmentInfo atr in tab)
                {
                    // Slots are filled in order from index 0, so the first null slot ends the
                    // loop.
                    if (atr == null) break;
                    // Non-scan attachments are written from BIN's DATA column to a file named
                    // after the attachment inside the document's folder.
                    if (!atr.Ext.ToString().Equals("!scan"))
                    {
                        dbDoc.DBToFile("BIN", "DATA", "ID = '" + kvp.Key + "' AND EXT = '" + atr.Ext + "' AND NAME='" + atr.Name.Replace("'", "''") + "'", sDir + Path.DirectorySeparatorChar + kvp.Value + "//" + atr.Name);
                    }
                    else if (atr.Ext.ToString().Equals("!scan") && atr.Side.ToString().Equals("1"))
                    {                      

						// Each scan is handled once, at its SIDE "1" row, and rows with other SIDE
						// values are skipped here. The query below collects every row with the
						// same NAME and ID and turns them into one PDF, one page per side. For
						// example, a scan with three sides gives n = 3 and pages for SIDE 1, 2 and
						// 3, saved as NAME.pdf.
						PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument();
						dbDoc.SelectRows("NAME, EXT", "BIN", "NAME = '" + atr.Name.Replace("'", "''") + "' AND ID = '" + kvp.Key + "'");
						int n = dbDoc.dtTable.Rows.Count;
						int j2 = 1;							
							for (int i2 = 0; i2 < n; i2++)
							{	
								// Each side is written to a numbered .jpg in the cache folder
								// under Program.AppDir and read back as that page's image.
								dbDoc.DBToFile("BIN", "DATA", "ID = '" + kvp.Key + "' AND EXT = '!scan' AND SIDE = '" + j2 + "' AND NAME='" + atr.Name.Replace("'", "''") + "'", Program.AppDir + "\\cache\\" + i.ToString() + ".jpg");
								PdfSharp.Pdf.PdfPage page = document.AddPage();
								PdfSharp.Drawing.XGraphics gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(page);
								PdfSharp.Drawing.XImage img = PdfSharp.Drawing.XImage.FromFile(Program.AppDir + "\\cache\\" + i.ToString() + ".jpg");
								// The image is stretched to fill the page inside a 10-unit margin
								// on each side, since both width and height are reduced by 20.
								gfx.DrawImage(img, 10, 10,page.Width - 20,page.Height - 20);
								// Disposing the image and the graphics before the next page
								// releases the cache file and the page's drawing context.
								img.Dispose();
								gfx.Dispose();
								j2++;
								i++;
							}
							document.Save(sDir + Path.DirectorySeparatorChar + kvp.Value + "\\" + atr.Name + ".pdf");
						}
				}
            }
            Cursor.Current = Cursors.Arrow;
            // The done message is shown from inside ExportBinder, before ExportBinderWithExcel
            // starts building the workbook.
            AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("ExportBinder", "ExportDone"), AIMsg.AIMsgButtons.Ok);
            // The directory is added last, and ExportBinderWithExcel reads it at index
            // dgvGrid.Rows.Count to place the workbook.
            ListToReturn.Add(sDir);
            }
            finally
            {
            refresherThread.Abort();
            // dbDoc is still null here when the failure happened before it was created, for
            // example in Directory.CreateDirectory.
            if (dbDoc != null)
            dbDoc.Dispose();          
            dbDoc = null;
            }
            return ListToReturn;
        }

        private void SetForeColor(ToolStripMenuItem tsmi)
        {
            tsmi.ForeColor = Color.White;
        }
    }
}
