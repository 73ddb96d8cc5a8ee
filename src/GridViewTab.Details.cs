/*
 * Fills a grid tab's detail pane for the document in sDocId and edits that document's scanned
 * pages. ShowDocumentDetails resets the thumbnail slots, the big preview and the navigation
 * buttons. It then reads page names and counts from BIN_SMALL into sSmallNames, dSmallCurrentScan
 * and dSmallCountScan, and previews the first attachment when it is a picture. DeleteSmallImage
 * and RotateImage change the full-size rows in BIN and the thumbnail rows in BIN_SMALL together,
 * and ImagePosition makes the 60x80 thumbnails. CreateConstantDetails lays out the first four
 * controls of tlpDetailsPreview, ShowConstantDetails fills them from the document row, and
 * RemoveControlsTlpDetails trims the table back to those four.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using System.Data;
using System.IO;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace renlevik
{
    public partial class GridViewTab : IDisposable
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal built by
        /// concatenation; for example O'Neil becomes O''Neil. Null comes back as null, and
        /// concatenation then adds nothing.
        /// </summary>
        private static string QuoteSqlValue(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Does nothing to the pane unless the grid has rows. The five menu items are enabled
        /// through Invoke only when the call comes from another thread; on the UI thread these five
        /// statements change nothing.
        /// </summary>
        public void ShowDocumentDetails()
        {
            if (dgvGrid.Rows.Count > 0)
            {
                if (cmsGrid.InvokeRequired)
                    cmsGrid.Invoke(new SetToolStripMenuItemEnabled(SetToolStripMenuItemEnabledMethod), new object[] { tsmiGridAddToFolder, true });
                if (cmsGrid.InvokeRequired)
                    cmsGrid.Invoke(new SetToolStripMenuItemEnabled(SetToolStripMenuItemEnabledMethod), new object[] { tsmiGridEditDoc, true });
                if (cmsGrid.InvokeRequired)
                    cmsGrid.Invoke(new SetToolStripMenuItemEnabled(SetToolStripMenuItemEnabledMethod), new object[] { tsmiGridDelDoc, true });
                if (cmsGrid.InvokeRequired)
                    cmsGrid.Invoke(new SetToolStripMenuItemEnabled(SetToolStripMenuItemEnabledMethod), new object[] { tsmiGridAddAtt, true });
                if (cmsGrid.InvokeRequired)
                    cmsGrid.Invoke(new SetToolStripMenuItemEnabled(SetToolStripMenuItemEnabledMethod), new object[] { tsmiGridScanDoc, true });
                ShowDescriptionFields();
                // Clears the three page labels, marshalling to the UI thread through
                // SetLabelTextMethod when needed.
                if (lblLabelOne.InvokeRequired)
                    lblLabelOne.Invoke(new SetLabelText(SetLabelTextMethod), new object[] { lblLabelOne, "" });
                else
                    lblLabelOne.Text = "";
                if (lblLabelTwo.InvokeRequired)
                    lblLabelTwo.Invoke(new SetLabelText(SetLabelTextMethod), new object[] { lblLabelTwo, "" });
                else
                    lblLabelTwo.Text = "";
                if (lblLabelThree.InvokeRequired)
                    lblLabelThree.Invoke(new SetLabelText(SetLabelTextMethod), new object[] { lblLabelThree, "" });
                else
                    lblLabelThree.Text = "";
                // Disables all four page navigation buttons; the right pair is turned back on
                // below when the first name has more than three pages.
                if (bwsLeftEndButton.InvokeRequired)
                    bwsLeftEndButton.Invoke(new SetLabelEnabled(SetLabelEnabledMethod), new object[] { bwsLeftEndButton, false });
                else
                    bwsLeftEndButton.Enabled = false;
                if (bwsLeftButton.InvokeRequired)
                    bwsLeftButton.Invoke(new SetLabelEnabled(SetLabelEnabledMethod), new object[] { bwsLeftButton, false });
                else
                    bwsLeftButton.Enabled = false;
                if (bwsRightButton.InvokeRequired)
                    bwsRightButton.Invoke(new SetLabelEnabled(SetLabelEnabledMethod), new object[] { bwsRightButton, false });
                else
                    bwsRightButton.Enabled = false;
                if (bwsRightEndButton.InvokeRequired)
                    bwsRightButton.Invoke(new SetLabelEnabled(SetLabelEnabledMethod), new object[] { bwsRightEndButton, false });
                else
                    bwsRightEndButton.Enabled = false;
                // The big preview's background is cleared here because the attachment block
                // further down loads a picture only while it is still null.
                pbPictureOne.Image = null;
                pbPictureTwo.Image = null;
                pbPictureThree.Image = null;
                pbxBigPreview.BackgroundImage = null;
                // The picture context menus stay off until an image is actually shown in a box.
                cmsPBoxBig.Enabled = false;
                cmsPBoxOne.Enabled = false;
                cmsPBoxTwo.Enabled = false;
                cmsPBoxThree.Enabled = false;
                panelOne.BackColor = Color.Transparent;
                panelTwo.BackColor = Color.Transparent;
                panelThree.BackColor = Color.Transparent;
                // A second connection does the per-name page counts, because SelectRows refills
                // dtTable and would replace the rows the loop below is walking over.
                DataBase dbScanedPages = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                // Rebuilt on every call so that index iSmallScanAttach lines up with the rows of
                // the current document.
                sSmallNames.Clear();
                // SelectRows returns the row count, so a document with no thumbnails goes to the
                // else branch and printing is disabled.
                if (dbDataBase.SelectRows("NAME", "BIN_SMALL", "ID = '" + QuoteSqlValue(sDocId) + "'") > 0)
                {
                    string sNameTmp = "";
                    foreach (DataRow dr in dbDataBase.dtTable.Rows)
                    {
                        sNameTmp = dr[0].ToString();
                        sSmallNames.Add(sNameTmp);
                        // dSmallCurrentScan holds the page number in the rightmost of the three
                        // slots, so it starts at 3 to show pages 1 to 3. The dictionaries are
                        // keyed by name, so a repeated name just overwrites its entries.
                        dSmallCurrentScan[sNameTmp] = 3;
                        // The number of BIN_SMALL rows for this document and name is taken as its
                        // page count.
                        dSmallCountScan[sNameTmp] = dbScanedPages.SelectRows("ID", "BIN_SMALL", "ID = '" + QuoteSqlValue(sDocId) + "' AND NAME = '" + QuoteSqlValue(sNameTmp) + "'");
                    }
                    // The first returned name is shown, which matches sSmallNames[0] and
                    // iSmallScanAttach = 0.
                    sNameTmp = dbDataBase.dtTable.Rows[0].ItemArray[0].ToString();
                    iSmallScanAttach = 0;
                    PictureBox[] arrPictureBox = { pbPictureOne, pbPictureTwo, pbPictureThree };
                    ShowSmallImages(arrPictureBox, sDocId, sNameTmp);
                    // For example, with 5 pages the slots show 1 to 3 and the right buttons let
                    // the user page on; with 3 or fewer pages everything fits and they stay off.
                    if (dSmallCountScan[sNameTmp] > 3)
                    {
                        bwsRightButton.Enabled = true;
                        bwsRightEndButton.Enabled = true;
                    }
                    // Print actions are offered only when the document has at least one thumbnail
                    // row.
                    tsmiGridPrintPreview.Enabled = true;
                    tsmiGridPrint.Enabled = true;
                }
                else
                {
                    tsmiGridPrintPreview.Enabled = false;
                    tsmiGridPrint.Enabled = false;
                }
                // Only toolbar items at positions 1, 2, 4 and 6 are enabled; the other positions
                // are left as they are.
                if (tsDocument.InvokeRequired)
                    tsDocument.Invoke(new SetEnabled(SetEnabledControl), new object[] { true });
                else
                {
                    tsDocument.Items[1].Enabled = true;
                    tsDocument.Items[2].Enabled = true;
                    tsDocument.Items[4].Enabled = true;
                    tsDocument.Items[6].Enabled = true;
                }
                dbScanedPages.Dispose();
                dbScanedPages = null;
                // The block below reads lvAttList.Items[0], so the attachment list is refreshed
                // first.
                ReadInAttachments();
                // An empty attachment list makes Items[0] throw. The empty catch swallows that and
                // any load failure, leaving the big preview blank.
                try
                {
                    // Loads a preview only if nothing has filled the big preview yet and the first
                    // attachment's ImageKey passes isGraphFile.
                    if (pbxBigPreview.BackgroundImage == null && isGraphFile(lvAttList.Items[0].ImageKey))
                    {
                        DataBase dbBigImage = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                        // Fetches the first attachment's full-size DATA from BIN by document id
                        // and item name, and scales it to the preview box.
                        Image imgbBigImage = ResizedImage.FixedSize(dbBigImage.DBToImage("BIN", "DATA", "ID='" + QuoteSqlValue(sDocId) + "' AND NAME='" + QuoteSqlValue(lvAttList.Items[0].Name) + "'"), pbxBigPreview.Width, pbxBigPreview.Height);
                        dbBigImage.Dispose();
                        pbxBigPreview.BackgroundImage = imgbBigImage;
                        lvAttList.Items[0].Selected = true;
                        cmsPBoxBig.Enabled = true;
                        // Deleting a page and scan preview are off for an attachment preview.
                        // Rotation is offered only when GetDocRight returns "2" for the document.
                        tsmiPBoxBigDelPicture.Enabled = false;
                        tsmiPBoxBigPreviewScan.Enabled = false;
                        if (UserData.GetDocRight(sDocId) == "2")
                        {
                            tsmiPBoxBigRotLeft.Enabled = true;
                            tsmiPBoxBigRotRight.Enabled = true;
                        }
                        else
                        {
                            tsmiPBoxBigRotLeft.Enabled = false;
                            tsmiPBoxBigRotRight.Enabled = false;
                        }
                    }
                }
                catch (Exception)
                {
                }
                EnableAttPrintMMenus(false);
                UpdateNextPrevButtons();
            }
            // The attachment list menu follows whether the grid has rows, even when the block
            // above was skipped.
            if (dgvGrid.Rows.Count > 0)
                cmsAttList.Enabled = true;
            else
                cmsAttList.Enabled = false;
            // The tab is selected only when this runs on the UI thread; from another thread the
            // selection is skipped.
            if (!dnmTabPage.InvokeRequired)
                dnmTabPage.Selected = true;
        }

        /// <summary>
        /// Smaže stránku z obrázku skenu.
        /// </summary>
        private void DeleteSmallImage(int intImageFromRight)
        {
            // All deletes and renumbering run in one transaction on the command, so a failure
            // rolls back BIN and BIN_SMALL together. intImageFromRight counts slots from the
            // right: 0 is the rightmost slot. For example, with dSmallCurrentScan 3, a count of 5
            // and intImageFromRight 1, page 2 is deleted, pages 3 to 5 become 2 to 4, and the
            // count drops to 4.
            FirebirdSql.Data.FirebirdClient.FbTransaction ftFBTransactionForDeleteScanedPage = dbDataBase.fbConnection.BeginTransaction();
            bool bDeleteSuccessful = false;
            string sSmallName = sSmallNames[iSmallScanAttach];
            try
            {
                dbDataBase.fbCommand.Transaction = ftFBTransactionForDeleteScanedPage;
                int iScalPage = 0;
                iScalPage = dSmallCurrentScan[sSmallName] - intImageFromRight;
                dbDataBase.DeleteRows("BIN", "ID = '" + QuoteSqlValue(sDocId) + "' AND NAME = '" + QuoteSqlValue(sSmallName) + "' AND SIDE = '" + iScalPage.ToString() + "'");
                // Renumbers in ascending order. Each page moves down into the side number just
                // freed, so two rows never share a SIDE during the updates.
                for (int i = iScalPage + 1; i <= dSmallCountScan[sSmallName]; i++)
                {
                    dbDataBase.UpdateTable("BIN", "SIDE", (i - 1).ToString(), "ID = '" + QuoteSqlValue(sDocId) + "' AND NAME = '" + QuoteSqlValue(sSmallName) + "' AND SIDE = '" + i.ToString() + "'");
                }
                // Thumbnail rows are deleted and renumbered the same way, so both tables keep
                // matching SIDE numbers.
                dbDataBase.DeleteRows("BIN_SMALL", "ID = '" + QuoteSqlValue(sDocId) + "' AND NAME = '" + QuoteSqlValue(sSmallName) + "' AND SIDE = '" + iScalPage.ToString() + "'");
                for (int i = iScalPage + 1; i <= dSmallCountScan[sSmallName]; i++)
                {
                    dbDataBase.UpdateTable("BIN_SMALL", "SIDE", (i - 1).ToString(), "ID = '" + QuoteSqlValue(sDocId) + "' AND NAME = '" + QuoteSqlValue(sSmallName) + "' AND SIDE = '" + i.ToString() + "'");
                }
                // The in-memory count stays in step with the rows. dSmallCurrentScan is unchanged,
                // so the window keeps its position.
                dSmallCountScan[sSmallName] = dSmallCountScan[sSmallName] - 1;
                ftFBTransactionForDeleteScanedPage.Commit();
            }
            catch
            {
                // Rolls back so neither table is left half renumbered, then warns the user.
                ftFBTransactionForDeleteScanedPage.Rollback();
                AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("DelScanPageError", "DelScanPageError"), AIMsg.AIMsgButtons.Ok);
                bDeleteSuccessful = true;
            }
            // Thumbnails are redrawn only when the try block ran to its end without an exception.
            if (!bDeleteSuccessful)
            {
                PictureBox[] arrPictureBox = { pbPictureOne, pbPictureTwo, pbPictureThree };
                ShowSmallImages(arrPictureBox, sDocId, sSmallName);
            }
        }

        /// <summary>
        /// Nastaví pozici obrázku
        /// </summary>
        public Bitmap ImagePosition(Image sourceImage, int iWidth, int iHeight)
        {
            // Fits the source inside the box while keeping its aspect ratio, and centres it on the
            // other axis. Images with width at least 0.7 of height are fitted to the box width,
            // narrower ones to the height. For a 60x80 box, a 1200x800 image gets scale 0.05 and
            // is drawn 60x40 at y 20; a 600x1000 image gets scale 0.08 and is drawn 48x80 at x 6.
            float fScale = 0.0f;
            float boxWidth = iWidth, boxHeight = iHeight;
            float destX = 0, destY = 0;
            float destWidth = 0, destHeight = 0;
            // The returned bitmap belongs to the caller. Areas not covered by the drawn image stay
            // as the new bitmap was created.
            Bitmap bitmap = new Bitmap(iWidth, iHeight);
            Graphics g = Graphics.FromImage(bitmap);
            ImageAttributes attributes = new ImageAttributes();
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            // Mirrored tiling gives bicubic sampling real pixels at the edges instead of blending
            // in the background, which avoids faint borders.
            attributes.SetWrapMode(WrapMode.TileFlipXY);
            if (sourceImage.Width >= (0.7 * sourceImage.Height))
            {
                fScale = boxWidth / sourceImage.Width;
                destWidth = boxWidth;
                destHeight = sourceImage.Height * fScale;
                destY = (iHeight - destHeight) / 2;
            }
            else if (sourceImage.Width < (0.7 * sourceImage.Height))
            {
                fScale = boxHeight / sourceImage.Height;
                destHeight = boxHeight;
                destWidth = sourceImage.Width * fScale;
                destX = (iWidth - destWidth) / 2;
            }
            g.DrawImage(sourceImage, new Rectangle((int)destX, (int)destY, (int)destWidth, (int)destHeight), 0, 0, sourceImage.Width, sourceImage.Height, GraphicsUnit.Pixel, attributes);
            attributes.Dispose();
            g.Dispose();
            return bitmap;
        }

        /// <summary>
        /// Otočí obrázek podle parametru rftRotateType
        /// </summary>
        /// <param name="sDocId">Aktuální doc id</param>
        /// <param name="sSide">pozice obrázku v docu</param>
        /// <param name="sName">Název obrázku</param>
        /// <param name="rftRotateType">Formát otočení</param>
        private void RotateImage(string sDocId, string sSide, string sName, RotateFlipType rftRotateType)
        {
            // Shows a wait cursor while the image is decoded, re-encoded and written twice.
            Cursor.Current = Cursors.WaitCursor;
            Image imageRot = dbDataBase.DBToImage("BIN", "DATA", "ID = '" + QuoteSqlValue(sDocId) + "' AND SIDE = '" + QuoteSqlValue(sSide) + "' AND NAME='" + QuoteSqlValue(sName) + "'");
            if (imageRot == null)
                return;
            // Rotates the decoded image in memory; the same rotated object is used for the
            // full-size and thumbnail rows below.
            imageRot.RotateFlip(rftRotateType);
            try
            {
                // The rotated image is saved to a cache file to get its encoded bytes for the
                // database; a JPEG page through ScanForm.ToJpeg, which keeps its dpi.
                if (imageRot.RawFormat.Equals(ImageFormat.Jpeg))
                    File.WriteAllBytes(DB.LocalPath(Program.AppDir + @"\cache\rsimg"), ScanForm.ToJpeg(imageRot));
                else
                    imageRot.Save(DB.LocalPath(Program.AppDir + @"\cache\rsimg"));
            }
            catch (Exception er)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTSAVEFILE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(er);
                Cursor.Current = Cursors.Arrow;
                return;
            }
            // Reads the whole cache file back so its encoded bytes can be written to the DATA
            // column.
            FileStream fstr = new FileStream(Program.AppDir + @"\cache\rsimg", FileMode.Open, FileAccess.Read);
            byte[] b = new byte[0];
            try
            {
                b = new byte[fstr.Length];
                fstr.Read(b, 0, Convert.ToInt32(fstr.Length));
            }
            catch (Exception err)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTREADFILE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(err);
            }
            finally
            {
                fstr.Close();
                fstr.Dispose();
                fstr = null;
            }
            // Replaces only the full-size row matching this document, side and name.
            dbDataBase.UpdateTable("BIN", "DATA", b, "ID = '" + QuoteSqlValue(sDocId) + "' AND SIDE = '" + QuoteSqlValue(sSide) + "' AND NAME='" + QuoteSqlValue(sName) + "'");
            // Builds a new 60x80 thumbnail from the rotated image so BIN_SMALL shows the same
            // orientation.
            Bitmap imageSmallRot = ImagePosition(imageRot, 60, 80);
            try
            {
                // The same cache file is reused, overwriting the full-size bytes already stored
                // above.
                imageSmallRot.Save(DB.LocalPath(Program.AppDir + @"\cache\rsimg"));
            }
            catch (Exception err)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTSAVEFILE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(err);
                Cursor.Current = Cursors.Arrow;
                return;
            }
            fstr = new FileStream(Program.AppDir + @"\cache\rsimg", FileMode.Open, FileAccess.Read);
            try
            {
                b = new byte[fstr.Length];
                fstr.Read(b, 0, Convert.ToInt32(fstr.Length));
            }
            catch (Exception err)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTREADFILE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(err);
            }
            finally
            {
                fstr.Close();
                fstr.Dispose();
                fstr = null;
            }
            // Writes the thumbnail under the same id, side and name keys as the full-size row.
            dbDataBase.UpdateTable("BIN_SMALL", "DATA", b, "ID = '" + QuoteSqlValue(sDocId) + "' AND SIDE = '" + QuoteSqlValue(sSide) + "' AND NAME='" + QuoteSqlValue(sName) + "'");
            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// Tvorba popisku
        /// </summary>
        public void CreateConstantDetails()
        {
            // Rebuilds the fixed part of the table from empty. Row 0 has the contact caption and
            // lblContact spanning columns 1 to 3. Row 1 has the description caption and rtbxDesc
            // spanning columns 1 to 3 and rows 1 to 3. These four controls end up at indices 0 to
            // 3, which RemoveControlsTlpDetails relies on.
            tlpDetailsPreview.Controls.Clear();
            Label lblContactIdName = new Label();
            lblContactIdName.Font = new Font(lblContactIdName.Font.Name, lblContactIdName.Font.Size, FontStyle.Bold);
            lblContactIdName.Dock = DockStyle.Fill;
            lblContactIdName.Text = DataLang.SelectLang("DefaultFields", "CONTRAHENTID");
            lblContactIdName.Font = new Font("Tahoma", 8, FontStyle.Bold);
            lblContactIdName.ForeColor = Color.FromArgb(46, 61, 92);
            lblContactIdName.TextAlign = ContentAlignment.MiddleLeft;
            tlpDetailsPreview.Controls.Add(lblContactIdName, 0, 0);
            lblContact.Dock = DockStyle.Fill;
            lblContact.Font = new Font("Tahoma", 8, FontStyle.Bold);
            lblContact.ForeColor = Color.FromArgb(46, 61, 92);
            tlpDetailsPreview.Controls.Add(lblContact, 1, 0);
            tlpDetailsPreview.SetColumnSpan(lblContact, 3);
            Label lblDescName = new Label();
            lblDescName.Font = new Font(lblDescName.Font.Name, lblDescName.Font.Size, FontStyle.Bold);
            lblDescName.Text = DataLang.SelectLang("DefaultFields", "DESCRIPTION");
            lblDescName.Font = new Font("Tahoma", 8, FontStyle.Bold);
            lblDescName.ForeColor = Color.FromArgb(46, 61, 92);
            lblDescName.Dock = DockStyle.Fill;
            lblDescName.TextAlign = ContentAlignment.MiddleLeft;
            lblDesc.BorderStyle = BorderStyle.FixedSingle;
            lblDesc.BackColor = Color.White;
            lblDesc.Dock = DockStyle.Fill;
            lblDesc.Margin = new Padding(0, 0, 0, 10);
            lblDesc.Font = new Font("Tahoma", 8, FontStyle.Bold);
            lblDesc.ForeColor = Color.FromArgb(46, 61, 92);
            rtbxDesc.Dock = DockStyle.Fill;
            rtbxDesc.Margin = new Padding(0, 0, 5, 5);
            rtbxDesc.Font = new Font("Tahoma", 8, FontStyle.Bold);
            rtbxDesc.ForeColor = Color.FromArgb(46, 61, 92);
            rtbxDesc.BorderStyle = BorderStyle.FixedSingle;
            rtbxDesc.BackColor = Color.White;
            // The description is display only; ShowConstantDetails sets its text in code.
            rtbxDesc.ReadOnly = true;
            tlpDetailsPreview.Controls.Add(lblDescName, 0, 1);
            tlpDetailsPreview.Controls.Add(rtbxDesc, 1, 1);
            tlpDetailsPreview.SetColumnSpan(rtbxDesc, 3);
            tlpDetailsPreview.SetRowSpan(rtbxDesc, 3);
            // Keeps the current width and fixes the height at 80 pixels for the fixed rows.
            tlpDetailsPreview.Size = new Size(tlpDetailsPreview.Size.Width, 80);
        }
        /// <summary>
        /// Invoke target shared by labels and the rich text box, since it takes any Control.
        /// </summary>
        private void SetLabelTextMethod(Control lbl, string text) { lbl.Text = text; }
        
        private void ShowConstantDetails()
        {
            // The table name comes from sDocType, and the row is matched on ID_FIXED. Columns are
            // read by position: 0 ID, 1 DATEADD, 2 BINDER, 3 DATEIN, 4 CONTRAHENTID, 5
            // DESCRIPTION. With no matching row the labels keep their previous text.
            dbDataBase.SelectRows("ID,DATEADD,BINDER,DATEIN,CONTRAHENTID,DESCRIPTION", sDocType, "ID_FIXED = '" + QuoteSqlValue(sDocId) + "'");
            if (dbDataBase.dtTable.Rows.Count == 0)
                return;
            if (lblDocNumber.InvokeRequired)
                lblDocNumber.Invoke(new SetLabelText(SetLabelTextMethod), new object[] { lblDocNumber, dbDataBase.dtTable.Rows[0].ItemArray[0].ToString() });
            else
                lblDocNumber.Text = dbDataBase.dtTable.Rows[0].ItemArray[0].ToString();
            // Dates go through their string form and are parsed with the current culture before
            // being shown as short dates.
            if (lblDocDate.InvokeRequired)
                lblDocDate.Invoke(new SetLabelText(SetLabelTextMethod), new object[] { lblDocDate, DateTime.Parse(dbDataBase.dtTable.Rows[0].ItemArray[3].ToString()).ToShortDateString() });
            else
                lblDocDate.Text = DateTime.Parse(dbDataBase.dtTable.Rows[0].ItemArray[3].ToString()).ToShortDateString();
            if (lblRegDate.InvokeRequired)
                lblRegDate.Invoke(new SetLabelText(SetLabelTextMethod), new object[] { lblRegDate, DateTime.Parse(dbDataBase.dtTable.Rows[0].ItemArray[1].ToString()).ToShortDateString() });
            else
                lblRegDate.Text = DateTime.Parse(dbDataBase.dtTable.Rows[0].ItemArray[1].ToString()).ToShortDateString();
            // The stored binder value is turned into a display name through the BINDERS lookup.
            if (lblBinder.InvokeRequired)
                lblBinder.Invoke(new SetLabelText(SetLabelTextMethod), new object[] { lblBinder, dbDataType.SelectUserName("BINDERS", dbDataBase.dtTable.Rows[0].ItemArray[2].ToString()) });
            else
                lblBinder.Text = dbDataType.SelectUserName("BINDERS", dbDataBase.dtTable.Rows[0].ItemArray[2].ToString());
            string sName = "";
            // The contact name is built as name, surname, then " - " and company, each skipped
            // when it is empty or a single space. Name A, surname B and company C give "A B - C";
            // only company C gives "C".
            if (dbDataBase.dtTable.Rows[0].ItemArray[4].ToString() != "")
            {
                dbDataContact.SelectRows("NAME,SURNAME, COMPANY", "CONTRAHENTS", "ID='" + QuoteSqlValue(dbDataBase.dtTable.Rows[0].ItemArray[4].ToString()) + "'");
                if (dbDataContact.dtTable != null && dbDataContact.dtTable.Rows.Count > 0)
                {
                    if (dbDataContact.dtTable.Rows[0].ItemArray[0].ToString() != "" && dbDataContact.dtTable.Rows[0].ItemArray[0].ToString() != " ")
                        sName = dbDataContact.dtTable.Rows[0].ItemArray[0].ToString();
                    if (sName != "")
                        sName += " ";
                    if (dbDataContact.dtTable.Rows[0].ItemArray[1].ToString() != "" && dbDataContact.dtTable.Rows[0].ItemArray[1].ToString() != " ")
                        sName += dbDataContact.dtTable.Rows[0].ItemArray[1].ToString();
                    if (dbDataContact.dtTable.Rows[0].ItemArray[2].ToString() != "" && dbDataContact.dtTable.Rows[0].ItemArray[2].ToString() != " ")
                    {
                        if (sName != "")
                            sName += " - ";
                        sName += dbDataContact.dtTable.Rows[0].ItemArray[2].ToString();
                    }
                }
            }
            // On the UI thread the text is set only when dbDataContact holds rows; the Invoke path
            // writes sName as it is.
            if (lblContact.InvokeRequired)
                lblContact.Invoke(new SetLabelText(SetLabelTextMethod), new object[] { lblContact, sName });
            else
                if (dbDataContact.dtTable != null && dbDataContact.dtTable.Rows.Count > 0) lblContact.Text = sName; else lblContact.Text = "";
            if (rtbxDesc.InvokeRequired)
                rtbxDesc.Invoke(new SetLabelText(SetLabelTextMethod), new object[] { rtbxDesc, dbDataBase.dtTable.Rows[0].ItemArray[5].ToString() });
            else
                rtbxDesc.Text = dbDataBase.dtTable.Rows[0].ItemArray[5].ToString();
        }
        private void RemoveControlsTlpDetails()
        {
            // The count is taken once before the loop, and removing at index 4 over and over
            // deletes everything after the four fixed controls. With 10 controls, 6 are removed.
            for (int i = tlpDetailsPreview.Controls.Count, j = 4; j < i; j++)
                tlpDetailsPreview.Controls.RemoveAt(4);
            // Puts the four fixed controls back into rows 0 and 1 in the order
            // CreateConstantDetails added them.
            tlpDetailsPreview.RowCount = 4;
            tlpDetailsPreview.SetRow(tlpDetailsPreview.Controls[0], 0);
            tlpDetailsPreview.SetRow(tlpDetailsPreview.Controls[1], 0);
            tlpDetailsPreview.SetRow(tlpDetailsPreview.Controls[2], 1);
            tlpDetailsPreview.SetRow(tlpDetailsPreview.Controls[3], 1);
            // Drops row styles past the first four, the same way the extra controls were removed.
            for (int i = tlpDetailsPreview.RowStyles.Count, j = 4; j < i; j++)
            {
                tlpDetailsPreview.RowStyles.RemoveAt(4);
            }
        }
        /// <summary>
        /// Small setters for tlpDetailsPreview and its controls, in the form SetLabelTextMethod
        /// uses as an Invoke target.
        /// </summary>
        private void AddLabelToTlpDetails(Label label, int iTableColumnTmp, int iTableRowTmp) { tlpDetailsPreview.Controls.Add(label, iTableColumnTmp, iTableRowTmp); }
        private void SetSizeControl(int iWidth, int iHeight) { tlpDetailsPreview.Size = new System.Drawing.Size(iWidth, iHeight); }
        private void SetBorderStyleMethod(Label l, BorderStyle b) { l.BorderStyle = b; }
        private void SetBorderStyleRichTextboxMethod(RichTextBox r, BorderStyle b) { r.BorderStyle = b; }
        private void SetRowMethod(TableLayoutPanel tlp, Control c, int i) { tlp.SetRow(c, i); }
        /// <summary>
        /// Each added row is a fixed 20 pixels high.
        /// </summary>
        private void AddRowMethod() { tlpDetailsPreview.RowStyles.Add(new RowStyle(SizeType.Absolute, 20)); }
        /// <summary>
        /// Grows the row count by one; row styles are added separately through AddRowMethod.
        /// </summary>
        private void RowCountPPMethod() { tlpDetailsPreview.RowCount++; }
        private void SetControlVisibleMethod(Control c, bool bVisible) { c.Visible = bVisible; }
    }
}
