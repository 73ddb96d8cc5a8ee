// Stand-in for Microsoft.Office.Interop.Excel (the Excel COM interop assembly; Excel itself is a
// host program): Workbook, Sheets, Worksheet, Range and Hyperlinks, only the members the program's
// exports call. Cell values and hyperlinks are kept in memory; Workbook.SaveCopyAs writes them as
// an .xlsx file through DocumentFormat.OpenXml.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Ox = DocumentFormat.OpenXml.Spreadsheet;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// A workbook: its worksheets, of which one is active.
    /// </summary>
    public class Workbook
    {
        private readonly ApplicationClass appApplication;
        private readonly Sheets shSheets;
        private Worksheet wsActive;

        internal Workbook(ApplicationClass appApplication)
        {
            this.appApplication = appApplication;
            shSheets = new Sheets();
            wsActive = new Worksheet(this, "Sheet1");
            shSheets.Add(wsActive);
        }

        internal Worksheet ActiveWorksheet
        {
            get { return wsActive; }
            set { wsActive = value; }
        }

        /// <summary>
        /// The worksheets, by 1-based position or by name.
        /// </summary>
        public Sheets Worksheets
        {
            get { return shSheets; }
        }

        /// <summary>
        /// The same collection as Worksheets.
        /// </summary>
        public Sheets Sheets
        {
            get { return shSheets; }
        }

        /// <summary>
        /// Writes the workbook to an .xlsx file (replacing one that exists); the workbook stays open.
        /// </summary>
        public void SaveCopyAs(object Filename)
        {
            using (SpreadsheetDocument sdDocument = SpreadsheetDocument.Create(Filename.ToString(), SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart wbpPart = sdDocument.AddWorkbookPart();
                wbpPart.Workbook = new Ox.Workbook();
                Ox.Sheets oxSheets = wbpPart.Workbook.AppendChild(new Ox.Sheets());
                uint iSheetId = 1;
                foreach (Worksheet wsSheet in shSheets)
                {
                    WorksheetPart wspPart = wbpPart.AddNewPart<WorksheetPart>();
                    wspPart.Worksheet = wsSheet.ToOpenXml(wspPart);
                    oxSheets.Append(new Ox.Sheet()
                    {
                        Id = wbpPart.GetIdOfPart(wspPart),
                        SheetId = iSheetId,
                        Name = wsSheet.Name
                    });
                    iSheetId++;
                }
                wbpPart.Workbook.Save();
            }
        }

        /// <summary>
        /// Closes the workbook. Changes are not saved (the arguments are not used).
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            appApplication.Workbooks.Remove(this);
        }
    }

    /// <summary>
    /// The worksheets of a workbook.
    /// </summary>
    public class Sheets : IEnumerable
    {
        private readonly List<Worksheet> lstSheets = new List<Worksheet>();

        internal void Add(Worksheet wsSheet)
        {
            lstSheets.Add(wsSheet);
        }

        /// <summary>
        /// A Worksheet by its name or 1-based position.
        /// </summary>
        public object this[object Index]
        {
            get
            {
                string sName = Index as string;
                if (sName == null)
                {
                    return lstSheets[Convert.ToInt32(Index) - 1];
                }
                foreach (Worksheet wsSheet in lstSheets)
                {
                    if (string.Equals(wsSheet.Name, sName, StringComparison.OrdinalIgnoreCase))
                    {
                        return wsSheet;
                    }
                }
                throw new ArgumentException("No worksheet named " + sName);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return lstSheets.GetEnumerator();
        }
    }

    /// <summary>
    /// A worksheet: cell values and hyperlinks, both keyed by 1-based (row, column).
    /// </summary>
    public class Worksheet
    {
        private readonly Workbook wbWorkbook;
        private readonly string sName;
        private readonly Range rgCells;
        private readonly Hyperlinks hlHyperlinks;
        internal readonly SortedDictionary<int, SortedDictionary<int, object>> dctValues = new SortedDictionary<int, SortedDictionary<int, object>>();
        internal readonly SortedDictionary<string, string> dctLinks = new SortedDictionary<string, string>();

        internal Worksheet(Workbook wbWorkbook, string sName)
        {
            this.wbWorkbook = wbWorkbook;
            this.sName = sName;
            rgCells = new Range(this, 0, 0);
            hlHyperlinks = new Hyperlinks(this);
        }

        public string Name
        {
            get { return sName; }
        }

        internal Range Cells
        {
            get { return rgCells; }
        }

        public Hyperlinks Hyperlinks
        {
            get { return hlHyperlinks; }
        }

        /// <summary>
        /// Makes this the active sheet of its workbook.
        /// </summary>
        public void Activate()
        {
            wbWorkbook.ActiveWorksheet = this;
        }

        internal void SetValue(int iRow, int iColumn, object oValue)
        {
            if (iRow < 1 || iColumn < 1)
            {
                throw new ArgumentOutOfRangeException("iRow", "Cell indexes start at 1.");
            }
            SortedDictionary<int, object> dctRow;
            if (!dctValues.TryGetValue(iRow, out dctRow))
            {
                dctRow = new SortedDictionary<int, object>();
                dctValues.Add(iRow, dctRow);
            }
            dctRow[iColumn] = oValue;
        }

        /// <summary>
        /// "A1"-style reference of a 1-based cell, e.g. (2, 28) gives "AB2".
        /// </summary>
        internal static string CellReference(int iRow, int iColumn)
        {
            string sColumn = "";
            int iRest = iColumn;
            while (iRest > 0)
            {
                int iDigit = (iRest - 1) % 26;
                sColumn = (char)('A' + iDigit) + sColumn;
                iRest = (iRest - 1) / 26;
            }
            return sColumn + iRow.ToString(CultureInfo.InvariantCulture);
        }

        internal Ox.Worksheet ToOpenXml(WorksheetPart wspPart)
        {
            Ox.SheetData oxData = new Ox.SheetData();
            foreach (KeyValuePair<int, SortedDictionary<int, object>> kvpRow in dctValues)
            {
                Ox.Row oxRow = new Ox.Row() { RowIndex = (uint)kvpRow.Key };
                foreach (KeyValuePair<int, object> kvpCell in kvpRow.Value)
                {
                    if (kvpCell.Value == null || kvpCell.Value is DBNull)
                    {
                        continue;
                    }
                    oxRow.Append(CreateCell(CellReference(kvpRow.Key, kvpCell.Key), kvpCell.Value));
                }
                oxData.Append(oxRow);
            }
            Ox.Worksheet oxSheet = new Ox.Worksheet(oxData);

            if (dctLinks.Count > 0)
            {
                Ox.Hyperlinks oxLinks = new Ox.Hyperlinks();
                foreach (KeyValuePair<string, string> kvpLink in dctLinks)
                {
                    Uri uriTarget;
                    if (!Uri.TryCreate(kvpLink.Value, UriKind.RelativeOrAbsolute, out uriTarget))
                    {
                        continue;
                    }
                    HyperlinkRelationship hrRelation = wspPart.AddHyperlinkRelationship(uriTarget, true);
                    oxLinks.Append(new Ox.Hyperlink() { Reference = kvpLink.Key, Id = hrRelation.Id });
                }
                if (oxLinks.HasChildren)
                {
                    oxSheet.Append(oxLinks);
                }
            }
            return oxSheet;
        }

        private static Ox.Cell CreateCell(string sReference, object oValue)
        {
            Ox.Cell oxCell = new Ox.Cell() { CellReference = sReference };
            if (oValue is bool)
            {
                oxCell.DataType = Ox.CellValues.Boolean;
                oxCell.CellValue = new Ox.CellValue((bool)oValue ? "1" : "0");
            }
            else if (oValue is sbyte || oValue is byte || oValue is short || oValue is ushort || oValue is int || oValue is uint
                || oValue is long || oValue is ulong || oValue is float || oValue is double || oValue is decimal)
            {
                oxCell.DataType = Ox.CellValues.Number;
                oxCell.CellValue = new Ox.CellValue(Convert.ToString(oValue, CultureInfo.InvariantCulture));
            }
            else
            {
                oxCell.DataType = Ox.CellValues.InlineString;
                oxCell.InlineString = new Ox.InlineString(new Ox.Text(oValue.ToString()) { Space = SpaceProcessingModeValues.Preserve });
            }
            return oxCell;
        }
    }

    /// <summary>
    /// A range of cells. A worksheet's Cells is the range of all its cells; Cells[row, column]
    /// (1-based) gives the single-cell range, and setting Cells[row, column] sets that cell's value.
    /// </summary>
    public class Range
    {
        private readonly Worksheet wsSheet;
        private readonly int iRow;
        private readonly int iColumn;

        internal Range(Worksheet wsSheet, int iRow, int iColumn)
        {
            this.wsSheet = wsSheet;
            this.iRow = iRow;
            this.iColumn = iColumn;
        }

        internal Worksheet Worksheet
        {
            get { return wsSheet; }
        }

        internal int RowIndex
        {
            get { return iRow; }
        }

        internal int ColumnIndex
        {
            get { return iColumn; }
        }

        public object this[int RowIndex, int ColumnIndex]
        {
            get { return new Range(wsSheet, iRow + RowIndex - (iRow > 0 ? 1 : 0), iColumn + ColumnIndex - (iColumn > 0 ? 1 : 0)); }
            set { wsSheet.SetValue(iRow + RowIndex - (iRow > 0 ? 1 : 0), iColumn + ColumnIndex - (iColumn > 0 ? 1 : 0), value); }
        }
    }

    /// <summary>
    /// The hyperlinks of a worksheet.
    /// </summary>
    public class Hyperlinks
    {
        private readonly Worksheet wsSheet;

        internal Hyperlinks(Worksheet wsSheet)
        {
            this.wsSheet = wsSheet;
        }

        /// <summary>
        /// Links the single-cell range Anchor to Address. The cell shows TextToDisplay when it is
        /// given as a string, otherwise the address. SubAddress and ScreenTip are not used.
        /// </summary>
        public object Add(object Anchor, string Address, object SubAddress, object ScreenTip, object TextToDisplay)
        {
            Range rgAnchor = Anchor as Range;
            if (rgAnchor == null || rgAnchor.RowIndex < 1 || rgAnchor.ColumnIndex < 1)
            {
                throw new ArgumentException("The anchor must be a single cell.", "Anchor");
            }
            string sText = TextToDisplay as string;
            rgAnchor.Worksheet.SetValue(rgAnchor.RowIndex, rgAnchor.ColumnIndex, sText ?? Address);
            wsSheet.dctLinks[Worksheet.CellReference(rgAnchor.RowIndex, rgAnchor.ColumnIndex)] = Address;
            return rgAnchor;
        }
    }
}
