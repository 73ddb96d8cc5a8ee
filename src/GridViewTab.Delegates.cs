/*
 * Sizes the details preview panel and the grid splitter, and refreshes one grid row's attachment
 * and signature icons along with the sign and verify commands. ResizePreviewDetails reads the
 * bDescriptionExpand flag, which bwsExpandButton_Click flips before each resize. Each UI change
 * checks InvokeRequired: it either marshals the change through Control.Invoke using one of the
 * delegates declared here, or sets the property directly. RefreshIconAndTsmi queries the BIN table
 * for one document and updates the dctSign and dctBin dictionaries that other members also read.
 * It then redraws that row's image cells from those dictionaries, with a column layout that
 * depends on Program.bSign.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing;
using FirebirdSql.Data.FirebirdClient;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceProcess;
using System.Xml.XPath;
using PdfSharp.Pdf.IO;
using System.Web;
using System.Net.Mail;

namespace renlevik
{
    public partial class GridViewTab : IDisposable
    {
        #region Variables
        /// <summary>
        /// Static, so one value is shared by every GridViewTab instance.
        /// </summary>
        public static int iScanPosition = 0;
        #endregion

        #region Delegates
        /// <summary>
        /// Delegate signatures passed to Control.Invoke, so a call made off the UI thread can
        /// forward its arguments to a matching helper on the control's thread, as
        /// ResizePreviewDetails does with SetMaximumSizeInvoke, SetSizeInvoke,
        /// SetSplitterDistanceInvoke and SetAutoScrollInvoke.
        /// </summary>
        private delegate void AddColumn(string sColumnName, string sHeaderText, bool bVisible, int iWidth);
        private delegate void AddLabel(Label label, int iTableColumnTmp, int iTableRowTmp);
        private delegate void AddListItem(string sName1, string sName2, string sExt);
        private delegate void AddRow();
        private delegate void AddRowInvoke();
        private delegate void AddTextBoxColumn(DataGridViewTextBoxColumn dgvtbxc);
        private delegate void AttListAttribute();
        private delegate void DelRow(int iRow);
        private delegate void ListClear();
        private delegate void RemoveControls();
        private delegate void RowCountPP();
        private delegate void SetAutoScrollInvoke(Panel p, bool b);
        private delegate void SetBorderStyleInvoke(Label l, BorderStyle b);
        private delegate void SetBorderStyleRichTextboxInvoke(RichTextBox r, BorderStyle b);
        private delegate void SetControlEnabled(ToolStripButton tsb, bool b);
        private delegate void SetControlVisible(Control c, bool bVisible);
        private delegate void SetEnabled(bool b);
        private delegate void SetEnabledPreview(int index, bool b);
        private delegate void SetLabelEnabled(Label l, bool b);
        private delegate void SetLabelText(Control lbl, string text);
        private delegate void SetMaximumSizeInvoke(Control c, int iWidth, int iHeight);
        private delegate void SetPreviewText(int index, string text);
        private delegate void SetRowInvoke(TableLayoutPanel tlp, Control c, int i);
        private delegate void SetSize(int iWidth, int iHeight);
        private delegate void SetSizeInvoke(Control c, int iWidth, int iHeight);
        private delegate void SetSplitterDistanceInvoke(SplitContainer sc, int iSplit);
        private delegate void SetToolStripMenuItemEnabled(ToolStripMenuItem l, bool b);
        #endregion

        #region Methods
        /// <summary>
        /// Fits pDetailsPreview to the width of panelLeft, with a height derived from
        /// tlpDetailsPreview: collapsed with 4 rows it is the table height minus 58, collapsed with
        /// any other row count minus 75, and expanded plus 12. For a table 300 high these give 242,
        /// 225 or 312. The splitter is then moved so the panel fits below it.
        /// </summary>
        void ResizePreviewDetails()
        {
            if (bDescriptionExpand == false)
            {
                if (tlpDetailsPreview.RowCount == 4)
                {
                    if (pDetailsPreview.InvokeRequired)
                    {
                        // MaximumSize is set before Size because a control clamps Size to its
                        // current MaximumSize; reversing the order could leave the panel stuck at
                        // an older, smaller limit.
                        pDetailsPreview.Invoke(new SetMaximumSizeInvoke(SetMaximumSizeMethod), pDetailsPreview, panelLeft.Size.Width, tlpDetailsPreview.Size.Height - 58);
                        pDetailsPreview.Invoke(new SetSizeInvoke(SetSizeMethod), pDetailsPreview, panelLeft.Size.Width, tlpDetailsPreview.Size.Height - 58);
                    }
                    else
                    {
                        pDetailsPreview.MaximumSize = new Size(panelLeft.Size.Width, tlpDetailsPreview.Size.Height - 58);
                        pDetailsPreview.Size = new Size(panelLeft.Size.Width, tlpDetailsPreview.Size.Height - 58);
                    }
                }
                else
                {
                    if (pDetailsPreview.InvokeRequired)
                    {
                        pDetailsPreview.Invoke(new SetMaximumSizeInvoke(SetMaximumSizeMethod), pDetailsPreview, panelLeft.Size.Width, tlpDetailsPreview.Size.Height - 75);
                        pDetailsPreview.Invoke(new SetSizeInvoke(SetSizeMethod), pDetailsPreview, panelLeft.Size.Width, tlpDetailsPreview.Size.Height - 75);
                    }
                    else
                    {
                        pDetailsPreview.MaximumSize = new Size(panelLeft.Size.Width, tlpDetailsPreview.Size.Height - 75);
                        pDetailsPreview.Size = new Size(panelLeft.Size.Width, tlpDetailsPreview.Size.Height - 75);
                    }
                }
            }
            else
            {
                if (pDetailsPreview.InvokeRequired)
                {
                    pDetailsPreview.Invoke(new SetMaximumSizeInvoke(SetMaximumSizeMethod), pDetailsPreview, panelLeft.Size.Width, tlpDetailsPreview.Size.Height + 12);
                    pDetailsPreview.Invoke(new SetSizeInvoke(SetSizeMethod), pDetailsPreview, panelLeft.Size.Width, tlpDetailsPreview.Size.Height + 12);
                }
                else
                {
                    pDetailsPreview.MaximumSize = new Size(panelLeft.Size.Width, tlpDetailsPreview.Size.Height + 12);
                    pDetailsPreview.Size = new Size(panelLeft.Size.Width, tlpDetailsPreview.Size.Height + 12);
                }
            }

            if (tlpDetailsPreview.InvokeRequired)
            {
                // Reads the panel width that was just assigned above, so this step must follow the
                // panel resize; the table is kept 10 pixels narrower than its panel, and its
                // height is left unchanged.
                tlpDetailsPreview.Invoke(new SetSizeInvoke(SetSizeMethod), tlpDetailsPreview, pDetailsPreview.Size.Width - 10, tlpDetailsPreview.Size.Height);
            }
            else
            {
                tlpDetailsPreview.Size = new Size(pDetailsPreview.Size.Width - 10, tlpDetailsPreview.Size.Height);
            }

            // Lays out the table's rows at its new size before the splitter position is computed.
            tlpDetailsPreview.PerformLayout();

            // Places the splitter so that the space below it matches the preview height, e.g.
            // panelLeft 600 high with a 242 panel gives 358.
            int iSplitDistance = panelLeft.Size.Height - pDetailsPreview.Size.Height;

            if (scButtonBarAndGrid.InvokeRequired)
            {
                scButtonBarAndGrid.Invoke(new SetSplitterDistanceInvoke(SetSplitterDistanceMethod), scButtonBarAndGrid, iSplitDistance);
            }
            else
            {
                scButtonBarAndGrid.SplitterDistance = iSplitDistance;
            }

            // On the UI thread, the panel and table are also repainted immediately after scrolling
            // is turned off.
            if (pDetailsPreview.InvokeRequired)
            {
                pDetailsPreview.Invoke(new SetAutoScrollInvoke(SetAutoScrollMethod), pDetailsPreview, false);
            }
            else
            {
                pDetailsPreview.AutoScroll = false;
                pDetailsPreview.Refresh();
                tlpDetailsPreview.Refresh();
            }
        }

        /// <summary>
        /// Flips between collapsed and expanded before recomputing, so each click toggles the
        /// preview height between the collapsed and expanded formulas.
        /// </summary>
        private void bwsExpandButton_Click(object sender, EventArgs e)
        {
            bDescriptionExpand = !bDescriptionExpand;

            ResizePreviewDetails();
        }

        void ExportDocuments()
        {
        }

        /// <summary>
        /// Reloads the signed and attachment state of the document sDocId from the BIN table,
        /// caches it in dctSign and dctBin, and redraws that document's grid row. With signing on,
        /// column 6 shows the attachment icon and column 5 the signature icon, and the sign and
        /// verify labels and menu items are enabled or disabled. With signing off, only column 5 is
        /// used, for the attachment icon.
        /// </summary>
        void RefreshIconAndTsmi(string sDocId)
        {
            #region With Global signature
            if (Program.bSign == true)
            {
                Image icoAttach = Personal_Archive.Properties.Resources.ico_attach;
                Image icoSignature = Personal_Archive.Properties.Resources.icoSignature;
                Image gridEmpty = Personal_Archive.Properties.Resources.gridEmpty;

                bool bVerify = false;

                // The loop does not stop at the first match, so if several rows share the id the
                // last one is used. If none matches, iRow stays -1 and the Rows[iRow] accesses
                // below throw, so the caller must pass an id that is present in the grid.
                int iRow = -1;
                for (int i = 0; i < dgvGrid.Rows.Count; i++)
                {
                    if (dgvGrid.Rows[i].Cells["DOC_ID"].Value.ToString() == sDocId)
                    {
                        iRow = i;
                    }
                }

                DataBase dbSign = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                // A BIN row with SIGNED above zero marks the document as signed; the dictionary is
                // added to or removed from so it mirrors the database after each refresh.
                dbSign.ExecIntQuery("SELECT * FROM BIN WHERE SIGNED > 0 AND ID='" + EscapeSqlLiteral(sDocId) + "'");
                if (dbSign.dtTable.Rows.Count > 0)
                {
                    if (!dctSign.ContainsKey(sDocId)) dctSign.Add(sDocId, true);
                }
                else
                {
                    if (dctSign.ContainsKey(sDocId)) dctSign.Remove(sDocId);
                }

                // Any BIN row at all, signed or not, counts as an attachment for the document.
                dbSign.ExecIntQuery("SELECT * FROM BIN WHERE ID='" + EscapeSqlLiteral(sDocId) + "'");
                if (dbSign.dtTable.Rows.Count > 0)
                {
                    if (!dctBin.ContainsKey(sDocId)) dctBin.Add(sDocId, true);
                }
                else
                {
                    if (dctBin.ContainsKey(sDocId)) dctBin.Remove(sDocId);
                }

                // Only a RIGHT value of "2" grants verify and sign rights; "1" and any other value
                // leave bVerify false.
                if (dgvGrid.Rows[iRow].Cells["RIGHT"].Value.ToString() == "1")
                {
                    bVerify = false;
                }
                else if (dgvGrid.Rows[iRow].Cells["RIGHT"].Value.ToString() == "2")
                {
                    bVerify = true;
                }

                if (dctBin.ContainsKey(dgvGrid.Rows[iRow].Cells["DOC_ID"].Value.ToString()))
                {
                    // The cell is replaced with a new DataGridViewImageCell before the image is
                    // assigned, so an Image value can be shown in this column.
                    ReplaceCell(dgvGrid.Rows[iRow], 6, new DataGridViewImageCell());
                    dgvGrid.Rows[iRow].Cells[6].Value = icoAttach;
                }
                else
                {
                    ReplaceCell(dgvGrid.Rows[iRow], 6, new DataGridViewImageCell());
                    dgvGrid.Rows[iRow].Cells[6].Value = gridEmpty;
                }

                if (dctSign.ContainsKey(dgvGrid.Rows[iRow].Cells["DOC_ID"].Value.ToString()))
                {
                    ReplaceCell(dgvGrid.Rows[iRow], 5, new DataGridViewImageCell());
                    dgvGrid.Rows[iRow].Cells[5].Value = icoSignature;
                }
                else
                {
                    ReplaceCell(dgvGrid.Rows[iRow], 5, new DataGridViewImageCell());
                    dgvGrid.Rows[iRow].Cells[5].Value = gridEmpty;
                }

                // Verify is offered only when the document is signed and the row has RIGHT "2".
                if (dctSign.ContainsKey(dgvGrid.Rows[iRow].Cells["DOC_ID"].Value.ToString()) && bVerify != false)
                {
                    lblVerify.Enabled = true;
                    lblVerifyText.Enabled = true;
                    tsmiGridVerify.Enabled = true;
                }
                else
                {
                    lblVerify.Enabled = false;
                    lblVerifyText.Enabled = false;
                    tsmiGridVerify.Enabled = false;
                }

                // Sign is offered only when the document has a BIN entry and the row has RIGHT
                // "2"; this check does not look at whether the document is already signed.
                if (dctBin.ContainsKey(dgvGrid.Rows[iRow].Cells["DOC_ID"].Value.ToString()) && bVerify == true)
                {
                    lblSign.Enabled = true;
                    lblSignText.Enabled = true;
                    tsmiGridSign.Enabled = true;
                }
                else
                {
                    lblSign.Enabled = false;
                    lblSignText.Enabled = false;
                    tsmiGridSign.Enabled = false;
                }
            }
            else
            {
                // Without signing, only dctBin is refreshed and only column 5 is redrawn; the sign
                // and verify labels and menu items are left unchanged.
                Image icoAttach = Personal_Archive.Properties.Resources.ico_attach;
                Image gridEmpty = Personal_Archive.Properties.Resources.gridEmpty;

                int iRow = -1;
                for (int i = 0; i < dgvGrid.Rows.Count; i++)
                {
                    if (dgvGrid.Rows[i].Cells["DOC_ID"].Value.ToString() == sDocId)
                    {
                        iRow = i;
                    }
                }

                DataBase dbSrc = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                dbSrc.ExecIntQuery("SELECT * FROM BIN WHERE ID='" + EscapeSqlLiteral(sDocId) + "'");
                if (dbSrc.dtTable.Rows.Count > 0)
                {
                    if (!dctBin.ContainsKey(sDocId)) dctBin.Add(sDocId, true);
                }
                else
                {
                    if (dctBin.ContainsKey(sDocId)) dctBin.Remove(sDocId);
                }

                if (dctBin.ContainsKey(dgvGrid.Rows[iRow].Cells["DOC_ID"].Value.ToString()))
                {
                    ReplaceCell(dgvGrid.Rows[iRow], 5, new DataGridViewImageCell());
                    dgvGrid.Rows[iRow].Cells[5].Value = icoAttach;
                }
                else
                {
                    ReplaceCell(dgvGrid.Rows[iRow], 5, new DataGridViewImageCell());
                    dgvGrid.Rows[iRow].Cells[5].Value = gridEmpty;
                }
            }
            #endregion
        }

        #endregion
    }

    /// <summary>
    /// Holds the extension, name and side of one attachment as three public strings; the
    /// parameterless constructor leaves all three null.
    /// </summary>
    public class AttachmentInfo
    {
        public string Ext;
        public string Name;
        public string Side;

        public AttachmentInfo()
        {
        }

        public AttachmentInfo(string ext, string name, string side)
        {
            Ext = ext;
            Name = name;
            Side = side;
        }
    }
}
