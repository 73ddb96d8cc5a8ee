// Stand-in for Microsoft.Office.Interop.Excel (the Excel COM interop assembly; Excel itself is a
// host program): Application, ApplicationClass and Workbooks, only the members the program's
// exports call. It starts no Excel: workbooks live in memory, keep the cell values written to
// them, and Workbook.SaveCopyAs writes them to a real .xlsx file (see Workbook.cs). Showing the
// application (Visible = true) writes the active workbook to ~/Excel/BookN.xlsx.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The Excel application as the interop interface; the exports reach it through
    /// ApplicationClass.Application.
    /// </summary>
    public interface Application
    {
        Workbooks Workbooks { get; }
    }

    /// <summary>
    /// The creatable Excel application: its open workbooks and the cells of the active sheet.
    /// </summary>
    public class ApplicationClass : Application
    {
        private readonly Workbooks wbsWorkbooks;
        private bool bVisible;

        public ApplicationClass()
        {
            wbsWorkbooks = new Workbooks(this);
        }

        /// <summary>
        /// The application itself.
        /// </summary>
        public Application Application
        {
            get { return this; }
        }

        public Workbooks Workbooks
        {
            get { return wbsWorkbooks; }
        }

        /// <summary>
        /// The workbook added last, or null when none is open.
        /// </summary>
        internal Workbook ActiveWorkbook
        {
            get { return wbsWorkbooks.Count == 0 ? null : wbsWorkbooks[wbsWorkbooks.Count]; }
        }

        /// <summary>
        /// The active worksheet of the active workbook (a Worksheet), or null when no workbook is open.
        /// </summary>
        public object ActiveSheet
        {
            get { return ActiveWorkbook == null ? null : ActiveWorkbook.ActiveWorksheet; }
        }

        /// <summary>
        /// All cells of the active sheet; Cells[row, column] (1-based) gets a cell or sets its value.
        /// </summary>
        public Range Cells
        {
            get
            {
                if (ActiveWorkbook == null)
                {
                    throw new InvalidOperationException("No workbook is open.");
                }
                return ActiveWorkbook.ActiveWorksheet.Cells;
            }
        }

        /// <summary>
        /// No Excel window exists to show: when Visible becomes true, the active workbook is written
        /// instead to a new file ~/Excel/BookN.xlsx (the first N not taken) that the user can open.
        /// </summary>
        public bool Visible
        {
            get { return bVisible; }
            set
            {
                if (value && !bVisible && ActiveWorkbook != null)
                {
                    string sFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Excel");
                    Directory.CreateDirectory(sFolder);
                    int iBook = 1;
                    while (File.Exists(Path.Combine(sFolder, "Book" + iBook + ".xlsx")))
                    {
                        iBook++;
                    }
                    ActiveWorkbook.SaveCopyAs(Path.Combine(sFolder, "Book" + iBook + ".xlsx"));
                }
                bVisible = value;
            }
        }

        /// <summary>
        /// Closes every workbook without saving.
        /// </summary>
        public void Quit()
        {
            wbsWorkbooks.RemoveAll();
        }
    }

    /// <summary>
    /// The open workbooks of an Application, indexed from 1.
    /// </summary>
    public class Workbooks
    {
        private readonly ApplicationClass appApplication;
        private readonly List<Workbook> lstWorkbooks = new List<Workbook>();

        internal Workbooks(ApplicationClass appApplication)
        {
            this.appApplication = appApplication;
        }

        /// <summary>
        /// Opens a new empty workbook with one worksheet, "Sheet1". The template argument
        /// (true, Missing.Value) is not used.
        /// </summary>
        public Workbook Add(object Template)
        {
            Workbook wbWorkbook = new Workbook(appApplication);
            lstWorkbooks.Add(wbWorkbook);
            return wbWorkbook;
        }

        public int Count
        {
            get { return lstWorkbooks.Count; }
        }

        /// <summary>
        /// The workbook at a 1-based position.
        /// </summary>
        public Workbook this[object Index]
        {
            get { return lstWorkbooks[Convert.ToInt32(Index) - 1]; }
        }

        internal void Remove(Workbook wbWorkbook)
        {
            lstWorkbooks.Remove(wbWorkbook);
        }

        internal void RemoveAll()
        {
            lstWorkbooks.Clear();
        }
    }
}
