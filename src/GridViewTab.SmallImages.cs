/*
 * Loads the first thumbnails of a document from the BIN_SMALL table into a row of picture boxes.
 * It then sets the paging buttons, page labels, context menus and edit rights to match the page
 * count. ShowSmallImages takes the count from dSmallCountScan and fills imgScannedImage and the
 * boxes. It writes the position into dSmallCurrentScan and opens page 1 through LoadBigPreview.
 * Label changes go through two helpers that marshal to the UI thread when needed. The collapse
 * handler flips the shared bPreviewCollapse flag on each click and recomputes the splitter
 * distance from the new panel height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Forms;
using Crownwood.DotNetMagic.Common;



namespace renlevik
{
    public partial class GridViewTab : IDisposable
    {
        #region scansommetod

        /// <summary>
        /// Fills up to three thumbnail boxes with the first pages of a document, sets the paging
        /// buttons, the page labels and the context menus to match the page count, opens page 1 in
        /// the big preview, and enables the editing menus only when the user's right on the
        /// document is "2". imgScannedImage is used from index 1, so it needs at least five slots
        /// when a document has more than three pages.
        /// </summary>
        private void ShowSmallImages(PictureBox[] pbPictureArray, String sDocId, String sSmallFileName)
        {

            // Every slot is cleared first, so a document with fewer pages keeps no image from the
            // previous document in any slot.
            for (Int32 i = 0; i < imgScannedImage.Length; i++)
            {
                imgScannedImage[i] = null;
            }

            // With a count of zero or below none of the branches below runs, so the boxes stay
            // blank and the paging buttons, labels and thumbnail menus keep whatever state they
            // had before.
            for (Int32 i = 0; i < pbPictureArray.Length; i++)
            {
                pbPictureArray[i].Image = null;
            }

            // Both values are quoted once here and reused in every query below.
            String sDocIdSql = SqlQuote(sDocId);
            String sSmallFileNameSql = SqlQuote(sSmallFileName);

            // Pages are BIN_SMALL rows matched by ID, NAME and a SIDE value equal to the slot
            // number, so slot n of imgScannedImage holds SIDE n and slot 0 is never filled here.
            if (dSmallCountScan[sSmallFileName] == 1)
            {
                imgScannedImage[1] = dbDataBase.DBToImage("BIN_SMALL", "DATA", "ID = '" + sDocIdSql + "' AND SIDE = '1' AND NAME = '" + sSmallFileNameSql + "'");
                pbPictureArray[0].Image = imgScannedImage[1];

                // With one page there is nothing to page to, so all four paging buttons are off.
                SetLabelEnabledThreadSafe(bwsLeftEndButton, false);
                SetLabelEnabledThreadSafe(bwsLeftButton, false);
                SetLabelEnabledThreadSafe(bwsRightButton, false);
                SetLabelEnabledThreadSafe(bwsRightEndButton, false);

                SetLabelTextThreadSafe(lblLabelOne, "1");
                // Labels two and three are blanked and disabled so that the empty boxes show no
                // page number.
                SetLabelTextThreadSafe(lblLabelTwo, "");
                SetLabelTextThreadSafe(lblLabelThree, "");


                SetLabelEnabledThreadSafe(lblLabelOne, true);
                SetLabelEnabledThreadSafe(lblLabelTwo, false);
                SetLabelEnabledThreadSafe(lblLabelThree, false);

                // Only a box that holds an image gets its context menu.
                cmsPBoxOne.Enabled = true;
                cmsPBoxTwo.Enabled = false;
                cmsPBoxThree.Enabled = false;
            }
            else if (dSmallCountScan[sSmallFileName] == 2)
            {
                imgScannedImage[1] = dbDataBase.DBToImage("BIN_SMALL", "DATA", "ID = '" + sDocIdSql + "' AND SIDE = '1' AND NAME = '" + sSmallFileNameSql + "'");
                imgScannedImage[2] = dbDataBase.DBToImage("BIN_SMALL", "DATA", "ID = '" + sDocIdSql + "' AND SIDE = '2' AND NAME = '" + sSmallFileNameSql + "'");
                pbPictureArray[0].Image = imgScannedImage[1];
                pbPictureArray[1].Image = imgScannedImage[2];


                // On the first page the left buttons are off and the right ones are on; the
                // branches for three and more pages use the same pattern.
                SetLabelEnabledThreadSafe(bwsLeftButton, false);
                // Same effect as SetLabelEnabledThreadSafe, written out inline.
                if (bwsLeftEndButton.InvokeRequired)
                {
                    bwsLeftEndButton.Invoke(new SetLabelEnabled(SetLabelEnabledMethod), new object[] { bwsLeftEndButton, false });
                }
                else
                {
                    bwsLeftEndButton.Enabled = false;
                }
                SetLabelEnabledThreadSafe(bwsRightButton, true);
                SetLabelEnabledThreadSafe(bwsRightEndButton, true);

                SetLabelTextThreadSafe(lblLabelOne, "1");
                SetLabelTextThreadSafe(lblLabelTwo, "2");
                SetLabelTextThreadSafe(lblLabelThree, "");


                SetLabelEnabledThreadSafe(lblLabelOne, true);
                SetLabelEnabledThreadSafe(lblLabelTwo, true);
                SetLabelEnabledThreadSafe(lblLabelThree, false);

                cmsPBoxOne.Enabled = true;
                cmsPBoxTwo.Enabled = true;
                cmsPBoxThree.Enabled = false;
            }
            else if (dSmallCountScan[sSmallFileName] == 3)
            {
                imgScannedImage[1] = dbDataBase.DBToImage("BIN_SMALL", "DATA", "ID = '" + sDocIdSql + "' AND SIDE = '1' AND NAME = '" + sSmallFileNameSql + "'");
                imgScannedImage[2] = dbDataBase.DBToImage("BIN_SMALL", "DATA", "ID = '" + sDocIdSql + "' AND SIDE = '2' AND NAME = '" + sSmallFileNameSql + "'");
                imgScannedImage[3] = dbDataBase.DBToImage("BIN_SMALL", "DATA", "ID = '" + sDocIdSql + "' AND SIDE = '3' AND NAME = '" + sSmallFileNameSql + "'");
                pbPictureArray[0].Image = imgScannedImage[1];
                pbPictureArray[1].Image = imgScannedImage[2];
                pbPictureArray[2].Image = imgScannedImage[3];

                SetLabelEnabledThreadSafe(bwsLeftButton, false);
                SetLabelEnabledThreadSafe(bwsLeftEndButton, false);
                SetLabelEnabledThreadSafe(bwsRightButton, true);
                SetLabelEnabledThreadSafe(bwsRightEndButton, true);

                SetLabelTextThreadSafe(lblLabelOne, "1");
                SetLabelTextThreadSafe(lblLabelTwo, "2");
                SetLabelTextThreadSafe(lblLabelThree, "3");

                SetLabelEnabledThreadSafe(lblLabelOne, true);
                SetLabelEnabledThreadSafe(lblLabelTwo, true);
                SetLabelEnabledThreadSafe(lblLabelThree, true);


                cmsPBoxOne.Enabled = true;
                cmsPBoxTwo.Enabled = true;
                cmsPBoxThree.Enabled = true;
            }
            else if (dSmallCountScan[sSmallFileName] > 3)
            {
                // The fourth page is fetched into slot 4 although only three boxes are filled; for
                // a count of 10, the slots hold pages 1 to 4 and the boxes show pages 1 to 3.
                imgScannedImage[1] = dbDataBase.DBToImage("BIN_SMALL", "DATA", "ID = '" + sDocIdSql + "' AND SIDE = '1' AND NAME = '" + sSmallFileNameSql + "'");
                imgScannedImage[2] = dbDataBase.DBToImage("BIN_SMALL", "DATA", "ID = '" + sDocIdSql + "' AND SIDE = '2' AND NAME = '" + sSmallFileNameSql + "'");
                imgScannedImage[3] = dbDataBase.DBToImage("BIN_SMALL", "DATA", "ID = '" + sDocIdSql + "' AND SIDE = '3' AND NAME = '" + sSmallFileNameSql + "'");
                imgScannedImage[4] = dbDataBase.DBToImage("BIN_SMALL", "DATA", "ID = '" + sDocIdSql + "' AND SIDE = '4' AND NAME = '" + sSmallFileNameSql + "'");
                pbPictureArray[0].Image = imgScannedImage[1];
                pbPictureArray[1].Image = imgScannedImage[2];
                pbPictureArray[2].Image = imgScannedImage[3];

                SetLabelEnabledThreadSafe(bwsLeftButton, false);
                SetLabelEnabledThreadSafe(bwsLeftEndButton, false);
                SetLabelEnabledThreadSafe(bwsRightButton, true);
                SetLabelEnabledThreadSafe(bwsRightEndButton, true);

                SetLabelTextThreadSafe(lblLabelOne, "1");
                SetLabelTextThreadSafe(lblLabelTwo, "2");
                SetLabelTextThreadSafe(lblLabelThree, "3");

                SetLabelEnabledThreadSafe(lblLabelOne, true);
                SetLabelEnabledThreadSafe(lblLabelTwo, true);
                SetLabelEnabledThreadSafe(lblLabelThree, true);


                cmsPBoxOne.Enabled = true;
                cmsPBoxTwo.Enabled = true;
                cmsPBoxThree.Enabled = true;
            }

            // The value 3 is stored for every count, including 1, 2 and zero.
            dSmallCurrentScan[sSmallFileName] = 3;

            if ((dSmallCountScan[sSmallFileName]) > 0)
            {
                // Box one gets the highlight colour and the other two are set transparent, which
                // clears any highlight left from an earlier selection.
                panelOne.BackColor = Color.FromArgb(50, 79, 138);
                panelTwo.BackColor = Color.Transparent;
                panelThree.BackColor = Color.Transparent;
                LoadBigPreview(pbPictureOne, 1);
                iCurrentPreviewPage = 1;

                
            }
            else
            {
                // With no pages, the big box's menu is switched off and no preview is loaded.
                cmsPBoxBig.Enabled = false;
            }

            // Enabled whatever the page count.
            tsmiPBoxBigPreviewScan.Enabled = true;

            Boolean bRight = false;
            // bRight is true only for the exact string "2"; any other result, null included, gives
            // false, because string == does not throw on null.
            if (UserData.GetDocRight(sDocId) == "2")
            {
                bRight = true;
            }
            else
            {
                bRight = false;
            }

            // The right is applied to every rotate and delete item, even for boxes that show no
            // image; for those boxes the whole menu is already off above.
            tsmiPBoxBigRotLeft.Enabled = bRight;
            tsmiPBoxBigRotRight.Enabled = bRight;
            tsmiPBoxBigDelPicture.Enabled = bRight;

            tsmiPBoxOneRotLeft.Enabled = bRight;
            tsmiPBoxOneRotRight.Enabled = bRight;
            tsmiPBoxOneDelPicture.Enabled = bRight;

            tsmiPBoxTwoDelImage.Enabled = bRight;
            tsmiPBoxTwoRotLeft.Enabled = bRight;
            tsmiPBoxTwoRotRight.Enabled = bRight;

            tsmiPBoxThreeRotRight.Enabled = bRight;
            tsmiPBoxThreeRotLeft.Enabled = bRight;
            tsmiPBoxThreeDelImage.Enabled = bRight;

            tsmiAttListScan.Enabled = bRight;
            tsmiAttListDel.Enabled = bRight;
            tsmiAttListSave.Enabled = bRight;
            tsmiAttListSign.Enabled = bRight;
            tsmiAttListAdd.Enabled = bRight;
        }

        /// <summary>
        /// InvokeRequired is true when called off the thread that created the label; Invoke then
        /// runs SetLabelEnabledMethod on that thread and blocks until it returns.
        /// </summary>
        private void SetLabelEnabledThreadSafe(Label lLabel, Boolean bEnabled)
        {
            if (lLabel.InvokeRequired)
            {
                lLabel.Invoke(new SetLabelEnabled(SetLabelEnabledMethod), new object[] { lLabel, bEnabled });
            }
            else
            {
                lLabel.Enabled = bEnabled;
            }
        }

        /// <summary>
        /// Same marshalling as SetLabelEnabledThreadSafe, for the label text.
        /// </summary>
        private void SetLabelTextThreadSafe(Label lLabel, String sText)
        {
            if (lLabel.InvokeRequired)
            {
                lLabel.Invoke(new SetLabelText(SetLabelTextMethod), new object[] { lLabel, sText });
            }
            else
            {
                lLabel.Text = sText;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside '...' in the queries: O'Neil
        /// becomes O''Neil, and null becomes an empty string.
        /// </summary>
        private static String SqlQuote(String sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        #endregion scansommetod

        #region Crownwood

        /// <summary>
        /// Relies on a fixed control tree: the button's parent is a Panel whose grandparent is a
        /// SplitContainer, and Panel2's first child is a Panel; any other layout makes these casts
        /// throw InvalidCastException.
        /// </summary>
        private void bwsPreviewCollapse_Click(object sender, EventArgs e)
        {
            PimpedButton pbButton = (PimpedButton)sender;
            Panel pPanel = (Panel)pbButton.Parent;
            SplitContainer scSplitter = (SplitContainer)pPanel.Parent.Parent;
            Panel pPanel2 = (Panel)scSplitter.Panel2.Controls[0];

            Int32 iHeight = scSplitter.Parent.Height;
            Int32 iWidth = scSplitter.Parent.Width;

            sName = dnmTabControl.SelectedTab.Name;

            // bPreviewCollapse true means the strip is folded and this click opens it to 131
            // pixels; false folds it to 16. Either way the width is 8 less than the container's
            // parent.
            if (bPreviewCollapse == true)
            {
                pPanel.MaximumSize = new Size(iWidth - 8, 131);
                pPanel.Size = new Size(iWidth - 8, 131);
            }
            else
            {
                pPanel.MaximumSize = new Size(iWidth - 8, 16);
                pPanel.Size = new Size(iWidth - 8, 16);
            }

            // The loop stops before the last child, so that control stays visible in both states
            // while the rest follow the flag.
            for (Int32 i = 0; i < pPanel.Controls.Count - 1; i++)
            {
                pPanel.Controls[i].Visible = bPreviewCollapse;
            }

            // The flag is flipped only after it has been used for both the size and the
            // visibility.
            bPreviewCollapse = !bPreviewCollapse;

            // Worked example: with a parent height of 600 and a Panel2 child of 300, opening to
            // 131 gives 600 - (300 + 131 + 8) = 161, and folding to 16 gives 276.
            Int32 iPanel2Height = (iHeight - (pPanel2.Size.Height + pPanel.Size.Height + 8));

            scSplitter.SplitterDistance = iPanel2Height;
        }

        #region Methods

        private void SetSizeMethod(System.Windows.Forms.Control c, Int32 iWidth, Int32 iHeight)
        {
            c.Size = new Size(iWidth, iHeight);
        }

        private void SetMaximumSizeMethod(System.Windows.Forms.Control c, Int32 iWidth, Int32 iHeight)
        {
            c.MaximumSize = new Size(iWidth, iHeight);
        }

        private void SetSplitterDistanceMethod(SplitContainer sc, Int32 iSplit)
        {
            sc.SplitterDistance = iSplit;
        }

        /// <summary>
        /// Both detail views are refreshed whichever panel is passed.
        /// </summary>
        private void SetAutoScrollMethod(Panel p, Boolean b)
        {
            p.AutoScroll = b;
            pDetailsPreview.Refresh();
            tlpDetailsPreview.Refresh();
        }

        #endregion Methods

        #endregion Crownwood

    }
}
