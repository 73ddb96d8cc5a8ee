/*
 * Builds the details preview panel for the current document and drives printing of the grid, of
 * scanned pages and of attachments. ShowDescriptionFields reads field definitions and stored
 * values from the database and places them as label pairs in tlpDetailsPreview. When it runs off
 * the UI thread, each UI change goes through Invoke. The public print methods set up pdGrid,
 * pdScan or pdScannedAttachment and show a dialog. The PrintPage handlers then draw one image or
 * grid page per call and keep their place in the shared fields intPage and intAttach.
 * GridMakePrintPage has to succeed before pdGrid prints, because pdGrid_PrintPage draws through
 * the dgvpGridPrinter it creates. SaveGridOptions writes the grid's column layout back to
 * TYPE_FIELD, and the toolbar handlers at the end only dispatch to these methods.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;

using System.Data.OleDb;
using FirebirdSql.Data.FirebirdClient;

namespace renlevik
{
    public partial class GridViewTab: IDisposable
    {
        /// <summary>
        /// Rebuilds tlpDetailsPreview for the document in sDocId. It first removes what an earlier
        /// call added, then lets ShowConstantDetails fill the fixed part. After that it adds one
        /// title label, and usually one value label, for each definition read from TYPE_FIELD or
        /// TYPE_FIELD_PATTERN. Columns 0 to 3 hold two title/value pairs per line. lblTitle and
        /// lblText share the index iLblTitleLblText, so each definition uses the pair at the same
        /// position in both arrays.
        /// </summary>
        private void ShowDescriptionFields()
        {
            

                // The panel stays hidden and the description box borderless while controls are
                // removed and moved; both are restored at the end of the method. Each step uses
                // Invoke with a delegate when called from another thread, and sets the property
                // directly otherwise.
                if (tlpDetailsPreview.InvokeRequired)
                {                    
                    tlpDetailsPreview.Invoke(new SetControlVisible(SetControlVisibleMethod), tlpDetailsPreview, false);
                }
                else
                {
                    tlpDetailsPreview.Visible = false;
                }
                if (rtbxDesc.InvokeRequired)
                {                    
                    rtbxDesc.Invoke(new SetBorderStyleRichTextboxInvoke(SetBorderStyleRichTextboxMethod), rtbxDesc, BorderStyle.None);
                }
                else
                {
                    rtbxDesc.BorderStyle = BorderStyle.None;
                }

      
        

            // iLabelControlRowsInTlp counts rows and starts at the four default rows. iNewRow is
            // the next column index, from 0 to 3. iLblTitleLblText indexes the label arrays.
            // iNewHeightTbDesc is extra height, set to 40 once a description box is placed.
            int iLabelControlRowsInTlp = 4;
            int iNewRow = 0;
            int iLblTitleLblText = 0;
            int iNewHeightTbDesc = 0;

            if (tlpDetailsPreview.InvokeRequired)
            {                
                tlpDetailsPreview.Invoke(new RemoveControls(RemoveControlsTlpDetails));
            }
            else
            {
                //odstraneni controlu pokud nejake zustaly z minula
                int iCountTlpCont = tlpDetailsPreview.Controls.Count;
                // RemoveAt(4) is called once per control beyond the first four. Each removal
                // shifts the later controls down, so index 4 always holds the next one to drop.
                // With 10 controls, six calls leave the first four.
                for (int rtlp = 4; rtlp < iCountTlpCont; rtlp++)
                {
                    tlpDetailsPreview.Controls.RemoveAt(4);
                }
                //set rows to default
                tlpDetailsPreview.RowCount = 4;
                // Earlier runs moved these four controls down, so they are put back into rows 0
                // and 1, two per row; their columns are not touched.
                tlpDetailsPreview.SetRow(tlpDetailsPreview.Controls[0], 0);
                tlpDetailsPreview.SetRow(tlpDetailsPreview.Controls[1], 0);
                tlpDetailsPreview.SetRow(tlpDetailsPreview.Controls[2], 1);
                tlpDetailsPreview.SetRow(tlpDetailsPreview.Controls[3], 1);

                int iCountRS = tlpDetailsPreview.RowStyles.Count;
                // Row styles beyond the first four are dropped the same way, so each run adds its
                // 20-pixel rows to the four default styles only.
                for (int rRS = 4; rRS < iCountRS; rRS++)
                {
                    tlpDetailsPreview.RowStyles.RemoveAt(4);
                }                
            }

   
            //build default 
            ShowConstantDetails();

            //build rows            
            int g = 0;    
            // A Local database reads definitions from TYPE_FIELD; any other localization reads
            // them from TYPE_FIELD_PATTERN. Single quotes in sDocType are doubled so the value
            // stays one SQL string literal. Columns come back as FIELD, FIELDTYPE, SPECIALOWNER
            // and USERNAME, which dr[0] to dr[3] below read by position.
            if (DB.sDatabaseLocalization == "Local")
            {
                dbDataBase.SelectRows("FIELD, FIELDTYPE, SPECIALOWNER, USERNAME ", "TYPE_FIELD", "NAME='" + sDocType.ToUpper().Replace("'", "''") + "' AND (SPECIALOWNER ='" + sDocType.ToUpper().Replace("'", "''") + "' OR SPECIALOWNER = 'USER')");
            }
            else
            {
                dbDataBase.SelectRows("FIELD, FIELDTYPE, SPECIALOWNER, USERNAME ", "TYPE_FIELD_PATTERN", "NAME='" + sDocType.ToUpper().Replace("'", "''") + "' AND (SPECIALOWNER ='" + sDocType.ToUpper().Replace("'", "''") + "' OR SPECIALOWNER = 'USER')");
            }
            
            // g counts the definitions handled so far. A placed field normally advances iNewRow by
            // two, one column for its title and one for its value.
            foreach (DataRow dr in dbDataBase.dtTable.Rows)
            {

                // Before the first field is placed, every control already in the panel, including
                // the constant details, moves one row down to free row 0 for the field labels.
                if (g == 0)
                {
                    for (int rl = 0; rl < tlpDetailsPreview.Controls.Count; rl++)
                    {
                        int currentRow = tlpDetailsPreview.GetRow(tlpDetailsPreview.Controls[rl]);
                        if (tlpDetailsPreview.InvokeRequired)
                        {
                            tlpDetailsPreview.Invoke(new SetRowInvoke(SetRowMethod), tlpDetailsPreview, tlpDetailsPreview.Controls[rl], (currentRow + 1));
                        }
                        else
                        {
                            tlpDetailsPreview.SetRow(tlpDetailsPreview.Controls[rl], (currentRow + 1));
                        }
                    }
                }

                // All four columns are taken, so a new line starts. A 20-pixel absolute row is
                // added and every control is pushed one row down again, because field labels
                // always go into row 0. Example: the second field leaves iNewRow at 4, so the
                // third field resets it to 0 and raises iLabelControlRowsInTlp from 4 to 5.
                if (iNewRow == 4)
                {
                    iNewRow = 0;
                    iLabelControlRowsInTlp++;
                    tlpDetailsPreview.RowCount = iLabelControlRowsInTlp;
                    if (tlpDetailsPreview.InvokeRequired)
                    {                       
                        tlpDetailsPreview.Invoke(new AddRowInvoke(AddRowMethod));
                    }
                    else
                    {
                        tlpDetailsPreview.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
                    }

                    
                    for (int rl = 0; rl < tlpDetailsPreview.Controls.Count; rl++)
                    {
                        int currentRow = tlpDetailsPreview.GetRow(tlpDetailsPreview.Controls[rl]);
                        if (tlpDetailsPreview.InvokeRequired)
                        {                            
                            tlpDetailsPreview.Invoke(new SetRowInvoke(SetRowMethod), tlpDetailsPreview, tlpDetailsPreview.Controls[rl], (currentRow + 1));
                        }
                        else
                        {
                            tlpDetailsPreview.SetRow(tlpDetailsPreview.Controls[rl], (currentRow + 1));
                        }
                    }
                    tlpDetailsPreview.RowCount = iLabelControlRowsInTlp;
                }

                //develop from user
                if (dr[0].ToString().Contains("USER"))
                {
                    lblTitle[iLblTitleLblText].Text = dr[3].ToString();
                }
                //develop from pattern
                else if (dr[2].ToString() == "DEFAULT")
                {
                    lblTitle[iLblTitleLblText].Text = DataLang.SelectLang("DefaultFields", dr[0].ToString());
                }
                //develop from column db
                else
                {
                    lblTitle[iLblTitleLblText].Text = DataLang.SelectLang("FieldsDB", dr[0].ToString());
                }

                // The title goes into column iNewRow of row 0; the value label, when there is one,
                // takes the next column.
                if (tlpDetailsPreview.InvokeRequired)
                {                    
                    tlpDetailsPreview.Invoke(new AddLabel(AddLabelToTlpDetails), lblTitle[iLblTitleLblText], iNewRow, 0);
                }
                else
                {
                    tlpDetailsPreview.Controls.Add(lblTitle[iLblTitleLblText], iNewRow, 0);
                }
                iNewRow++;


                // DESCRIPTION is read from the table named by sDocType and shown in
                // tbDescriptionBox. The box spans three columns and sits in row
                // iLabelControlRowsInTlp, not row 0. Setting iNewRow to 3 makes the increment at
                // the end of the loop reach 4, so the next field starts a new line. Rows[0] is
                // read directly, so this branch expects a document row with this ID_FIXED.
                if (dr[0].ToString() == "DESCRIPTION")
                {
                    dbDataType.SelectRows(dr[0].ToString(), sDocType, "ID_FIXED = '" + sDocId.Replace("'", "''") + "'");

                    tbDescriptionBox.Text = dbDataType.dtTable.Rows[0].ItemArray[0].ToString();
                    tlpDetailsPreview.Controls.Add(tbDescriptionBox, iNewRow, iLabelControlRowsInTlp);
                    tlpDetailsPreview.SetColumnSpan(tbDescriptionBox, 3);
                    iNewRow = 3;
                    iNewHeightTbDesc = 40;
                }
                else
                {
                    //check if something return from db column and this user or default column we can see 
                    int iRows = dbDataType.SelectRows(dr[0].ToString(), sDocType, "ID_FIXED = '" + sDocId.Replace("'", "''") + "'");

                    // No document row: the title stays, the value column is left empty, and the
                    // loop continues before its closing increments, so this branch does them
                    // itself. The height is 20 per counted row plus iNewHeightTbDesc. Example:
                    // five rows with a description box give 140.
                    if (iRows == 0)
                    {
                        iNewRow++;
                        iLblTitleLblText++;
                        if (tlpDetailsPreview.InvokeRequired)
                        {
                            tlpDetailsPreview.Invoke(new SetSize(SetSizeControl), tlpDetailsPreview.Size.Width, 20 * iLabelControlRowsInTlp + iNewHeightTbDesc);
                        }
                        else
                        {
                            tlpDetailsPreview.Size = new Size(tlpDetailsPreview.Size.Width, 20 * iLabelControlRowsInTlp + iNewHeightTbDesc);
                            
                        }
                        g++;
                        continue;
                    }
                    else
                    {
                                              



                        // FIELDTYPE picks the formatting: s shows the stored text, n shows it or
                        // an empty string, d shows a short date, and c resolves a reference to a
                        // name.
                        if (dr[1].ToString() == "s")
                        {

                            if (lblText[iLblTitleLblText].InvokeRequired)
                            {                               
                                lblText[iLblTitleLblText].Invoke(new SetLabelText(SetLabelTextMethod), lblText[iLblTitleLblText], dbDataType.dtTable.Rows[0].ItemArray[0].ToString());
                            }
                            else
                            {
                                lblText[iLblTitleLblText].Text = dbDataType.dtTable.Rows[0].ItemArray[0].ToString();
                            }
                        }
                        else if (dr[1].ToString() == "n")
                        {
                            //no data to show
                            if (dbDataType.dtTable.Rows[0].ItemArray[0].ToString() != "")
                            {
                                if (lblText[iLblTitleLblText].InvokeRequired)
                                {                                    
                                    lblText[iLblTitleLblText].Invoke(new SetLabelText(SetLabelTextMethod), lblText[iLblTitleLblText], dbDataType.dtTable.Rows[0].ItemArray[0].ToString());
                                }
                                else
                                {
                                    lblText[iLblTitleLblText].Text = dbDataType.dtTable.Rows[0].ItemArray[0].ToString();
                                }
                            }
                            else
                            {
                                if (lblText[iLblTitleLblText].InvokeRequired)
                                {                                   
                                    lblText[iLblTitleLblText].Invoke(new SetLabelText(SetLabelTextMethod), lblText[iLblTitleLblText], "");
                                }
                                else
                                {
                                    lblText[iLblTitleLblText].Text = "";
                                }
                            }
                        }
                        else if (dr[1].ToString() == "d")
                        {
                            // A non-empty value is parsed with DateTime.Parse under the current
                            // culture and shown with ToShortDateString. On the direct path with
                            // Program.bPersianCalendar set, it goes through PersianDateConverter
                            // and is cut to its first 10 characters.
                            if (dbDataType.dtTable.Rows[0].ItemArray[0].ToString() != "")
                            {
                                if (lblText[iLblTitleLblText].InvokeRequired)
                                {                                    
                                    lblText[iLblTitleLblText].Invoke(new SetLabelText(SetLabelTextMethod), lblText[iLblTitleLblText], DateTime.Parse(dbDataType.dtTable.Rows[0].ItemArray[0].ToString()).ToShortDateString());
                                }
                                else
                                {
                                    if (Program.bPersianCalendar) lblText[iLblTitleLblText].Text = FarsiLibrary.Utils.PersianDateConverter.ToPersianDate((DateTime.Parse(dbDataType.dtTable.Rows[0].ItemArray[0].ToString()).ToShortDateString())).ToString().Substring(0, 10);
                                    else lblText[iLblTitleLblText].Text = DateTime.Parse(dbDataType.dtTable.Rows[0].ItemArray[0].ToString()).ToShortDateString();
                                }
                            }
                            else
                            {
                                if (lblText[iLblTitleLblText].InvokeRequired)
                                {                                      
                                    lblText[iLblTitleLblText].Invoke(new SetLabelText(SetLabelTextMethod), lblText[iLblTitleLblText], "");
                                }
                                else
                                {
                                    lblText[iLblTitleLblText].Text = "";
                                }
                            }
                        }
                        else if (dr[1].ToString() == "c")
                        {
                            string DataFromDbColumn = dbDataType.dtTable.Rows[0].ItemArray[0].ToString();

                            if (DataFromDbColumn != "")
                            {
                                // CONTRAHENTID values are looked up by ID in CONTRAHENTS through
                                // dbDataContact, reading NAME, SURNAME and COMPANY.
                                if (dr[0].ToString() == "CONTRAHENTID")
                                {
                                    int iRowContact = dbDataContact.SelectRows("NAME, SURNAME, COMPANY", "CONTRAHENTS", "ID = " + "'" + DataFromDbColumn.Replace("'", "''") + "'");
                                    if (iRowContact > 0)
                                    {
                                        // NAME and SURNAME are joined with a space. If both are
                                        // empty, the result is exactly one space and only the
                                        // company is shown; otherwise the company is appended.
                                        // Example: A, B and C give "A B - C", while an empty NAME
                                        // and SURNAME give "C".
                                        string sName = "";
                                        sName = dbDataContact.dtTable.Rows[0].ItemArray[0].ToString() + " " + dbDataContact.dtTable.Rows[0].ItemArray[1].ToString();
                                        if (sName == " ")
                                        {
                                            sName = dbDataContact.dtTable.Rows[0].ItemArray[2].ToString();
                                        }
                                        else
                                        {
                                            sName = sName + " - " + dbDataContact.dtTable.Rows[0].ItemArray[2].ToString();
                                        }

                                        if (lblText[iLblTitleLblText].InvokeRequired)
                                        {                                           
                                            lblText[iLblTitleLblText].Invoke(new SetLabelText(SetLabelTextMethod), lblText[iLblTitleLblText], sName);
                                        }
                                        else
                                        {
                                            lblText[iLblTitleLblText].Text = sName;
                                        }
                                    }
                                }
                                else if (dr[0].ToString() == "BINDER")
                                {
                                    // BINDER shows USERNAME from the definition row, not the value
                                    // stored for the document.
                                    if (lblText[iLblTitleLblText].InvokeRequired)
                                    {                                       
                                        lblText[iLblTitleLblText].Invoke(new SetLabelText(SetLabelTextMethod), lblText[iLblTitleLblText], dr[3].ToString());
                                    }
                                    else
                                    {
                                        lblText[iLblTitleLblText].Text = dr[3].ToString();
                                    }
                                }
                                else
                                {
                                    // Other c fields open a separate Document database to find the
                                    // definition whose FIELD equals the stored value. They search
                                    // the same table that was chosen at the top of the method.
                                    DataBase dbTypeFields = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                                    string typeFieldTable = null;
                                    if (DB.sDatabaseLocalization == "Local")
                                    {
                                        typeFieldTable = "TYPE_FIELD";
                                    }
                                    else
                                    {
                                        typeFieldTable = "TYPE_FIELD_PATTERN";
                                    }
                                    dbTypeFields.SelectRows("USERNAME", typeFieldTable, "FIELD='" + DataFromDbColumn.Replace("'", "''") + "'");
                                    // No matching definition: the connection is disposed and the
                                    // field is handled like the no-row case. Its title stays and
                                    // no value label is added.
                                    if (dbTypeFields.dtTable.Rows.Count == 0)
                                    {
                                        //local database return nothing
                                        dbTypeFields.Dispose();
                                        iNewRow++;
                                        iLblTitleLblText++;
                                        g++;
                                        continue;
                                    }
                                    string sName = dbTypeFields.dtTable.Rows[0].ItemArray[0].ToString();
                                    dbTypeFields.Dispose();
                                    dbTypeFields = null;

                                    // For field names without USER, the USERNAME caption is
                                    // replaced by the FieldsDB translation of the stored value.
                                    if (!dr[0].ToString().Contains("USER"))
                                    {
                                        sName = DataLang.SelectLang("FieldsDB", DataFromDbColumn);
                                    }
                                    if (lblText[iLblTitleLblText].InvokeRequired)
                                    {                                        
                                        lblText[iLblTitleLblText].Invoke(new SetLabelText(SetLabelTextMethod), lblText[iLblTitleLblText], sName);
                                    }
                                    else
                                    {
                                        lblText[iLblTitleLblText].Text = sName;
                                    }
                                }
                            }
                            else
                            {
                                if (lblText[iLblTitleLblText].InvokeRequired)
                                {                                    
                                    lblText[iLblTitleLblText].Invoke(new SetLabelText(SetLabelTextMethod), lblText[iLblTitleLblText], "");
                                }
                                else
                                {
                                    lblText[iLblTitleLblText].Text = "";
                                }
                            }
                        }

                        // The value label goes into column iNewRow of row 0, next to its title.
                        // For a FIELDTYPE outside s, n, d and c, the label keeps whatever text it
                        // already had.
                        if (tlpDetailsPreview.InvokeRequired)
                        {                            
                            tlpDetailsPreview.Invoke(new AddLabel(AddLabelToTlpDetails), lblText[iLblTitleLblText], iNewRow, 0);
                        }
                        else
                        {
                            tlpDetailsPreview.Controls.Add(lblText[iLblTitleLblText], iNewRow, 0);
                        }
                    }
                }
                // One column for the value, the next label pair, and one more definition handled.
                iNewRow++;
                iLblTitleLblText++;
                g++;
            }

            //If some is transderred to upper row add Row in tablepanel
            if (iNewRow > 1)
            {
                // An iNewRow above 1 means the line in progress holds at least one title, so one
                // more row is counted before the height is set.
                if (tlpDetailsPreview.InvokeRequired)
                {                    
                    tlpDetailsPreview.Invoke(new RowCountPP(RowCountPPMethod));
                }
                else
                {
                    tlpDetailsPreview.RowCount += 1;
                }
            }

            iNewHeightTbDesc = 20;

            // The final height is 20 pixels per row of RowCount. Example: 6 rows give 120.
            if (tlpDetailsPreview.InvokeRequired)
            {                
                tlpDetailsPreview.Invoke(new SetSize(SetSizeControl), tlpDetailsPreview.Size.Width, 20 * tlpDetailsPreview.RowCount);
            }
            else
            {
                tlpDetailsPreview.Size = new Size(tlpDetailsPreview.Size.Width, tlpDetailsPreview.RowCount * 20);
            }

            ResizePreviewDetails();

            // The border and the visibility removed at the start are restored now that the layout
            // is finished.
            if (rtbxDesc.InvokeRequired)
            {
                rtbxDesc.Invoke(new SetBorderStyleRichTextboxInvoke(SetBorderStyleRichTextboxMethod), rtbxDesc, BorderStyle.FixedSingle);
            }
            else
            {
                rtbxDesc.BorderStyle = BorderStyle.FixedSingle;
            }

            if (tlpDetailsPreview.InvokeRequired)
            {
                tlpDetailsPreview.Invoke(new SetControlVisible(SetControlVisibleMethod), tlpDetailsPreview, true);
                
            }
            else
            {
                tlpDetailsPreview.Visible = true;            
            }
        }

        #region Printing

        /// <summary>
        /// Met le bon titre à la feuille, créer le dataGridVieuwPrinter si tout est OK
        /// </summary>
        /// <returns>true si tout est bon sinon false</returns>
        private bool GridMakePrintPage()
        {
            // pdGrid is configured only after the user confirms the dialog. A cancel returns false
            // and leaves pdGrid and dgvpGridPrinter as they were. The Allow and Show flags turn
            // off page ranges, selection, current page, print to file, help and network in the
            // dialog.
            PrintDialog dlgSettings = new PrintDialog();

            //Sprawdza czy na dole dialog window nie ma checkboxow
            dlgSettings.AllowCurrentPage = false;
            dlgSettings.AllowPrintToFile = false;
            dlgSettings.AllowSelection = false;
            dlgSettings.AllowSomePages = false;
            dlgSettings.PrintToFile = false;
            dlgSettings.ShowHelp = false;
            dlgSettings.ShowNetwork = false;

            if (dlgSettings.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return false;
            }

            pdGrid.DocumentName = "Grid Report";
            // DefaultPageSettings is taken from the chosen printer, and its margins are then
            // replaced with 40 hundredths of an inch on each side.
            pdGrid.PrinterSettings = dlgSettings.PrinterSettings;
            pdGrid.DefaultPageSettings = dlgSettings.PrinterSettings.DefaultPageSettings;
            pdGrid.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);
            // Each confirmed call creates a new DataGridViewPrinter over dgvGrid and pdGrid, with
            // a bold 12-point Arial font and black color passed in.
            dgvpGridPrinter = new DataGridViewPrinter(dgvGrid, pdGrid, false, false, "", new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Point), Color.Black, true, false);
            dlgSettings.Dispose();
            dlgSettings = null;
            return true;
        }

        /// <summary>
        /// Ukazuje head
        /// </summary>
        public void GridPrintPreview()
        {

            // The preview opens only when GridMakePrintPage succeeded, because pdGrid_PrintPage
            // draws through the dgvpGridPrinter created there.
            if (GridMakePrintPage())
            {
                PrintPreviewDialog pre = new PrintPreviewDialog();
                pre.Document = FreshPrint(pdGrid);
                pre.ShowDialog();
            }
        }

        /// <summary>
        /// Print head
        /// </summary>
        public void GridPrint()
        {
            if (GridMakePrintPage())
            {
                // The job goes straight to the printer chosen in GridMakePrintPage, with no second
                // dialog.
                FreshPrint(pdGrid).Print();
            }
        }

        /// <summary>
        /// Gives the document a new print controller: Mono's preview and print dialogs leave their
        /// own on it, which the next preview or print of the document would use again.
        /// </summary>
        private PrintDocument FreshPrint(PrintDocument pdDocument)
        {
            pdDocument.PrintController = new StandardPrintController();
            return pdDocument;
        }

        /// <summary>
        /// Draws the whole image into rectHundredths, given in hundredths of an inch, on a page of
        /// the document (in points where its printer graphics take them so).
        /// </summary>
        private static void DrawPrintedImage(Graphics g, PrintDocument pdDocument, Image img, Rectangle rectHundredths)
        {
            // Every coordinate is multiplied by the same factor. For example, if ToPoints returns
            // 0.72, a rectangle at X 25 with width 100 is drawn at X 18 with width 72. The source
            // rectangle is the whole image in pixels, so the image is scaled into the target
            // rather than cropped.
            float fToPoints = DataGridViewPrinter.ToPoints(pdDocument);
            g.DrawImage(img, new RectangleF(rectHundredths.X * fToPoints, rectHundredths.Y * fToPoints, rectHundredths.Width * fToPoints, rectHundredths.Height * fToPoints),
                new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Print preview attachments
        /// </summary>
        public void AttachmentsPrintPreview()
        {
            // The preview pages come from pdScannedAttachment_PrintPage, which keeps its place in
            // intAttach and intPage.
            PrintPreviewDialog dlgSettings = new PrintPreviewDialog();
            dlgSettings.Document = pdScannedAttachment;
            dlgSettings.ShowDialog();
        }

        /// <summary>
        /// Print attachments
        /// </summary>
        public void AttachmentsPrint()
        {
            PrintDialog dlgSettings = new PrintDialog();
            dlgSettings.Document = pdScannedAttachment;
            // Printing starts only when the dialog returns OK, using the printer chosen there.
            if (dlgSettings.ShowDialog() == DialogResult.OK)
            {
                pdScannedAttachment.Print();
            }
        }

        /// <summary>
        /// Ukazuka
        /// </summary>
        public void ScanPrintPreview()
        {
            PrintPreviewDialog dlgSettings = new PrintPreviewDialog();
            dlgSettings.Document = FreshPrint(pdScan);
            dlgSettings.ShowDialog();
        }

        /// <summary>
        /// Печатака
        /// </summary>
        public void ScanPrint()
        {
            // FreshPrint runs before the dialog is shown, so the document that the dialog
            // configures and that is then printed carries a StandardPrintController.
            PrintDialog dlgSettings = new PrintDialog();
            dlgSettings.Document = FreshPrint(pdScan);
            if (dlgSettings.ShowDialog() == DialogResult.OK)
            {
                pdScan.Print();
            }
        }

        /// <summary>
        /// Saves width, visibility and position for every grid column from index 4 on, one UPDATE
        /// per column, into the TYPE_FIELD rows for sNameToSaveGridOptions. Columns 0 to 3 are not
        /// saved. Visible is written as True or False by bool.ToString.
        /// </summary>
        public void SaveGridOptions(string sUser)
        {
            Cursor.Current = Cursors.WaitCursor;
            //build default grid, prepare options for DB
            string[] sSQL = new string[3];
            sSQL[0] = "WIDTH";
            sSQL[1] = "VIS";
            sSQL[2] = "WAR";
            string[] sSetting = new string[3];

            //define fields we show
            for (int iCellFieldToShow = 4; iCellFieldToShow < dgvGrid.Columns.Count; iCellFieldToShow++)
            {
                sSetting[0] = dgvGrid.Columns[iCellFieldToShow].Width.ToString();
                sSetting[1] = dgvGrid.Columns[iCellFieldToShow].Visible.ToString();
                // WAR is the display position relative to the first saved column. Example: a
                // column at DisplayIndex 6 is stored as 2.
                sSetting[2] = (dgvGrid.Columns[iCellFieldToShow].DisplayIndex - 4).ToString(); //We set 4 by default befocause of try to restore name DB in future
                string user;
                // Local rows are matched on NAME and FIELD only. Remote rows also match LOGIN,
                // using sUser when it is not empty and UserData.sUserLogin otherwise. Any other
                // localization value writes nothing.
                if (DB.sDatabaseLocalization == "Local")
                {
                    dbDataBase.UpdateTable("TYPE_FIELD", sSQL, sSetting, "NAME = '" + sNameToSaveGridOptions.Replace("'", "''") + "' AND FIELD = '" + dgvGrid.Columns[iCellFieldToShow].Name.Replace("'", "''") + "'");
                }
                else if (DB.sDatabaseLocalization == "Remote")
                {
                    if (sUser != "")
                    {
                        user = sUser;
                    }
                    else
                    {
                        user = UserData.sUserLogin;
                    }

                    dbDataBase.UpdateTable("TYPE_FIELD", sSQL, sSetting, "NAME = '" + sNameToSaveGridOptions.Replace("'", "''") + "' AND FIELD = '" + dgvGrid.Columns[iCellFieldToShow].Name.Replace("'", "''") + "' AND LOGIN='" + (user ?? "").Replace("'", "''") + "'");
                }
            }
            Cursor.Current = Cursors.Arrow;
        }

                /// <summary>
                /// Switches dnmOfficeExtender to the Light Office 2007 variant, then gives control
                /// c the default Office 2003 and Office 2007 background colors.
                /// </summary>
                private void SetOfficeExtender(Control c)
        {
            dnmOfficeExtender.Office2007Variant = Crownwood.DotNetMagic.Controls.Office2007Variant.Light;
            dnmOfficeExtender.SetOffice2003BackColor(c, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
            dnmOfficeExtender.SetOffice2007BackColor(c, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
        }

        private void EnableAttPrintMMenus(bool bEnable)
        {

        }

        /// <summary>
        /// This is the target of the SetControlEnabled delegate that UpdateNextPrevButtons passes
        /// to Invoke.
        /// </summary>
        private void SetToolStripButtonEnabledMethod(ToolStripButton tsb, bool b)
        {

            tsb.Enabled = b;

        }

        //Metoda, která nastavuje stav tlačítek pro přepnutí dalšího a předešlého dokumentu
        private void UpdateNextPrevButtons()
        {

            // Only the first selected row counts. Next is disabled on the last row and Previous on
            // row 0, so a one-row grid disables both, and no selection disables both too. Calls go
            // through tsDocument because tool strip buttons are not controls and have no Invoke of
            // their own.
            if (dgvGrid.SelectedRows.Count > 0)
            {
                // Bouton "->"
                if (dgvGrid.SelectedRows[0].Index == dgvGrid.Rows.Count - 1)
                {
                    if (tsDocument.InvokeRequired)
                    {
                        tsDocument.Invoke(new SetControlEnabled(SetToolStripButtonEnabledMethod), tsbDocumentNext, false);
                    }
                    else
                    {
                        tsbDocumentNext.Enabled = false;
                    }
                }
                else
                {

                    if (tsDocument.InvokeRequired)
                    {
                        tsDocument.Invoke(new SetControlEnabled(SetToolStripButtonEnabledMethod), tsbDocumentNext, true);
                    }
                    else
                    {
                        tsbDocumentNext.Enabled = true;
                    }
                }

                //Bouton "<-"
                if (dgvGrid.SelectedRows[0].Index == 0)
                {
                    if (tsDocument.InvokeRequired)
                    {
                        tsDocument.Invoke(new SetControlEnabled(SetToolStripButtonEnabledMethod), tsbDocumentPrev, false);
                    }
                    else
                    {
                        tsbDocumentPrev.Enabled = false;
                    }
                }
                else
                {
                    if (tsDocument.InvokeRequired)
                    {
                        tsDocument.Invoke(new SetControlEnabled(SetToolStripButtonEnabledMethod), tsbDocumentPrev, true);
                    }
                    else
                    {
                        tsbDocumentPrev.Enabled = true;
                    }
                }
            }
            else
            {
                if (tsDocument.InvokeRequired)
                {
                    tsDocument.Invoke(new SetControlEnabled(SetToolStripButtonEnabledMethod), tsbDocumentNext, false);
                    tsDocument.Invoke(new SetControlEnabled(SetToolStripButtonEnabledMethod), tsbDocumentPrev, false);
                }
                else
                {
                    tsbDocumentNext.Enabled = false;
                    tsbDocumentPrev.Enabled = false;
                }

            }
        }

        /// <summary>
        /// impression contenu grid
        /// </summary>
        private void pdGrid_PrintPage(object sender, PrintPageEventArgs e)
        {
            //if by default enable column sign is set then hide it 
            dgvGrid.Columns[4].Visible = false;
            // For each page, column 4 is hidden, plus column 6 when Program.bSign is set or column
            // 5 otherwise. All of them are shown again after drawing, so the grid on screen is
            // unchanged between pages.
            if (Program.bSign)
            {
                dgvGrid.Columns[6].Visible = false;
            }
            else
            {
                dgvGrid.Columns[5].Visible = false;
            }

            // HasMorePages is set only when DrawDataGridView returns true; otherwise it keeps its
            // default of false and the job ends after this page.
            if (dgvpGridPrinter.DrawDataGridView(e.Graphics))
            {
                //More pages ? Yes presumably
                e.HasMorePages = true;
            }
            dgvGrid.Columns[4].Visible = true;
            if (Program.bSign)
            {
                dgvGrid.Columns[6].Visible = true;
            }
            else
            {
                dgvGrid.Columns[5].Visible = true;
            }
        }

        /// <summary>
        /// Impression de toutes les images de l'attachement
        /// </summary>
        private void pdScannedAttachment_PrintPage(object sender, PrintPageEventArgs e)
        {
            // count is the last index in sSmallNames. intAttach picks the attachment and intPage
            // its side; both are fields, so they persist between pages and between jobs.
            int count = sSmallNames.Count - 1;
            string smallName = sSmallNames[intAttach];
            int countscan = dSmallCountScan[smallName];
            Image img;

            img = dbDataBase.DBToImage("BIN", "DATA", "ID = '" + sDocId.Replace("'", "''") + "' AND NAME = '" + smallName.Replace("'", "''") + "' AND SIDE = '" + intPage.ToString() + "'");
            // A missing image returns with HasMorePages still false. The job then ends on this
            // page, with intAttach and intPage left where they were.
            if (img == null) return; 

            // A landscape image is turned 90 degrees, so its width never exceeds its height when
            // printed.
            if (img.Width > img.Height)
            {
                img.RotateFlip(RotateFlipType.Rotate90FlipNone);
            }

            //Get res
            int dpi = (int)img.VerticalResolution;

            //Get width
            int iImgWidth = Convert.ToInt32((img.Width * 100) / dpi);

            //Get height
            int iImgHeight = Convert.ToInt32((img.Height * 100) / dpi);

            // Sizes are pixels times 100 divided by the vertical dpi, in integer math: 2480 px at
            // 300 dpi gives 826 hundredths of an inch. The image is placed at the rounded hard
            // margins, and its target size on each axis is capped at the page size minus both
            // margins. It is not centered here.
            int iX = (int)(Math.Round(e.PageSettings.HardMarginX));
            int iY = (int)(Math.Round(e.PageSettings.HardMarginY));
            iImgWidth = Math.Min(iImgWidth, e.PageBounds.Width - iX * 2);
            iImgHeight = Math.Min(iImgHeight, e.PageBounds.Height - iY * 2);
            DrawPrintedImage(e.Graphics, pdScannedAttachment, img, new Rectangle(iX, iY, iImgWidth, iImgHeight));

            // Each page moves on to the next attachment name, while intPage rises up to the
            // current attachment's countscan and then wraps to 1. After the last name, both
            // counters return to their start values, so the next job begins at the first
            // attachment. Example: three names print three pages.
            if (intAttach < count)
            {
                if (intPage < countscan)
                {
                    intPage += 1;
                }
                else
                {
                    intPage = 1;
                }
                e.HasMorePages = true;
                intAttach += 1;
            }
            else
            {
                e.HasMorePages = false;
                intAttach = 0;
                intPage = 1;
            }
        }

        /// <summary>
        /// Impression de toutes les images du scan
        /// </summary>
        private void pdScan_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Prints sides 1 to countscan of the attachment at iSmallScanAttach, one side per
            // page, with intPage as the running side number.
            string smallName = sSmallNames[iSmallScanAttach];
            int countscan = dSmallCountScan[smallName];
            Image img;

            img = dbDataBase.DBToImage("BIN", "DATA", "ID = '" + sDocId.Replace("'", "''") + "' AND NAME = '" + smallName.Replace("'", "''") + "' AND SIDE = '" + intPage.ToString() + "'");
            
            // A missing side ends the job on this page, with intPage unchanged.
            if (img == null) return;

            if (img.Width > img.Height)
            {
                img.RotateFlip(RotateFlipType.Rotate90FlipNone);
            }

            //Get res
            int dpi = (int)img.VerticalResolution;

            int iX = 0;
            int iY = 0;

            //Get width
            int iImgWidth = Convert.ToInt32((img.Width * 100) / dpi);

            //Get height
            int iImgHeight = Convert.ToInt32((img.Height * 100) / dpi);

            #region X
            //if it's a image else X = partie imprimable de la page
            if (iImgWidth < (int)((e.PageBounds.Width - ((Math.Round(e.PageSettings.HardMarginX)) * 2))))
            {
                // An image narrower than the printable width is centered in it. The printable
                // width is the page width minus both rounded hard margins. Example: page width 850
                // and hard margin 25 give 800, so a 600-wide image gets iX = (800 − 600) / 2 =
                // 100. An image as wide or wider starts at the hard margin and takes the whole
                // printable width.
                iX = ((int)(e.PageBounds.Width - ((Math.Round(e.PageSettings.HardMarginX)) * 2)) - iImgWidth) / 2;
            }
            else
            {
                iX = (int)(Math.Round(e.PageSettings.HardMarginX));
                iImgWidth = (int)(e.PageBounds.Width - ((Math.Round(e.PageSettings.HardMarginX)) * 2));
            }
            #endregion

            #region Y
            //if it's a image else Y = partie imprimable de la page
            if (iImgHeight < (int)(e.PageBounds.Height - ((Math.Round(e.PageSettings.HardMarginY)) * 2)))
            {
                // Height follows the same rule, independently of width. An image capped on one
                // axis keeps its computed size on the other, so its proportions can change.
                iY = ((int)(e.PageBounds.Height - ((Math.Round(e.PageSettings.HardMarginY)) * 2)) - iImgHeight) / 2;
            }
            else
            {
                iY = (int)(Math.Round(e.PageSettings.HardMarginY));
                iImgHeight = (int)(e.PageBounds.Height - ((Math.Round(e.PageSettings.HardMarginY)) * 2));
            }
            #endregion

            //Draw
            DrawPrintedImage(e.Graphics, pdScan, img, new Rectangle(iX, iY, iImgWidth, iImgHeight));
            // intPage advances until it reaches countscan. The last side resets it to 1, so the
            // next job starts from the first side.
            if (intPage < countscan)
            {
                intPage += 1;
                e.HasMorePages = true;

            }
            else
            {
                e.HasMorePages = false;
                intPage = 1;
            }
        }



        /// <summary>
        /// Impression de toutes les images du scan
        /// </summary>
        private void pdSmallScan_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Prints a single page, since HasMorePages is never set, for the item selected in
            // lvAttList on side intPrintSide. An item with image key !scan uses the name at
            // iSmallScanAttach; any other item uses its own Name. An item must be selected,
            // because SelectedItems[0] is read directly.
            string smallName; //za to, aby se začal tisknot obrázek přes který máš highlight

            if (lvAttList.SelectedItems[0].ImageKey == "!scan")
            {
                smallName = sSmallNames[iSmallScanAttach];
            }
            else
            {
                smallName = lvAttList.SelectedItems[0].Name;
            }

            string sWhere = "ID = '" + sDocId.Replace("'", "''") + "' AND NAME = '" + smallName.Replace("'", "''") + "' AND SIDE = '" + intPrintSide.ToString() + "'";

            Image img;
            img = dbDataBase.DBToImage("BIN", "DATA", sWhere);
            if (img == null) return;

            // Landscape images are turned upright here too, before their size is worked out.
            if (img.Width > img.Height)
            {
                img.RotateFlip(RotateFlipType.Rotate90FlipNone);
            }

            //Get DPI
            dbDataBase.SelectRows("DPI", "BIN", sWhere);
            int dpi = (int)img.VerticalResolution;

            int iX = 0;
            int iY = 0;

            //Get width
            int iImgWidth = Convert.ToInt32((img.Width * 100) / dpi);

            //Get height
            int iImgHeight = Convert.ToInt32((img.Height * 100) / dpi);

            #region X
            //if it's a image else X = imprimable part of page
            if (iImgWidth < (int)((e.PageBounds.Width - ((Math.Round(e.PageSettings.HardMarginX)) * 2))))
            {
                // Placement follows the same centering and capping rules as pdScan_PrintPage,
                // applied to width and height separately.
                iX = ((int)(e.PageBounds.Width - ((Math.Round(e.PageSettings.HardMarginX)) * 2)) - iImgWidth) / 2;
            }
            else
            {
                iX = (int)(Math.Round(e.PageSettings.HardMarginX));
                iImgWidth = (int)(e.PageBounds.Width - ((Math.Round(e.PageSettings.HardMarginX)) * 2));
            }
            #endregion

            #region Y
            //if it's a image else Y = imprimable part of page
            if (iImgHeight < (int)(e.PageBounds.Height - ((Math.Round(e.PageSettings.HardMarginY)) * 2)))
            {
                iY = ((int)(e.PageBounds.Height - ((Math.Round(e.PageSettings.HardMarginY)) * 2)) - iImgHeight) / 2;
            }
            else
            {
                iY = (int)(Math.Round(e.PageSettings.HardMarginY));
                iImgHeight = (int)(e.PageBounds.Height - ((Math.Round(e.PageSettings.HardMarginY)) * 2));
            }
            #endregion

            // The rectangle is in hundredths of an inch; DrawPrintedImage scales it to
            // pdSmallScan's page units.
            DrawPrintedImage(e.Graphics, pdSmallScan, img, new Rectangle(iX, iY, iImgWidth, iImgHeight));
        }

        //#######Print
        private void tsmiGridPrint_Click(object sender, EventArgs e)
        {
            // Despite the menu item's name, this prints the scan document pdScan; the header items
            // below print the grid.
            ScanPrint();
        }

        private void tsmiGridPrintPreview_Click(object sender, EventArgs e)
        {
            // This previews pdScan, matching the print item above.
            ScanPrintPreview();
        }

        private void tsmiGridExportDocs_Click(object sender, EventArgs e)
        {
            ExportDocuments();
        }

        private void tsmiGridHeaderPrint_Click(object sender, EventArgs e)
        {
            // Grid printing goes through GridMakePrintPage first, so the user picks a printer
            // before pdGrid prints.
            GridPrint();
        }

        private void tsmiGridHeaderPrintPreview_Click(object sender, EventArgs e)
        {
            GridPrintPreview();
        }

        private void toolstripGridAddDocument_Click(object sender, EventArgs e)
        {
            AddDocument("");
        }



        #endregion

    }
}
