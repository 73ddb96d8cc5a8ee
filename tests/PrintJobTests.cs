using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using renlevik;
using Xunit;

namespace Personal_Archive.Tests
{
    /// <summary>
    /// Print previews and prints of a binder tab's list, scans and pictures, through the tab's menu
    /// handlers, on the PDF printer (CUPS-PDF, README "Printing"): the preview dialogs are looked
    /// at by the dialog closer, the printed PDFs with poppler's pdftotext and pdfimages.
    /// </summary>
    [Collection("program")]
    public class PrintJobTests
    {
        private readonly ArchiveWindowFixture fixture;

        /// <summary>CUPS-PDF writes into ~/PDF of the printing user (of its passwd entry).</summary>
        private static readonly string sPdfDir = Path.Combine(File.ReadAllLines("/etc/passwd").Select(sLine => sLine.Split(':')).First(asUser => asUser[0] == Environment.UserName)[5], "PDF");

        public PrintJobTests(ArchiveWindowFixture fixture)
        {
            this.fixture = fixture;
            fixture.ResetDialogs();
        }

        private static string Tool(string sFile, string sArgs)
        {
            ProcessStartInfo psi = new ProcessStartInfo(sFile, sArgs) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(psi))
            {
                string sOut = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return sOut;
            }
        }

        /// <summary>Runs the job on the UI thread, waits for the print queue to empty and returns the new PDFs.</summary>
        private string[] Printed(Action job)
        {
            string[] asBefore = Directory.Exists(sPdfDir) ? Directory.GetFiles(sPdfDir) : new string[0];
            fixture.Run(job);
            for (int i = 0; i < 600 && Tool("lpstat", "-o").Trim() != ""; i++)
                Thread.Sleep(100);
            return Directory.Exists(sPdfDir) ? Directory.GetFiles(sPdfDir).Except(asBefore).ToArray() : new string[0];
        }

        /// <summary>"page:width@x-ppi" of each image of the job's single PDF.</summary>
        private string[] PrintedImages(Action job)
        {
            string sPdf = Printed(job).Single();
            return Tool("pdfimages", "-list \"" + sPdf + "\"").Split('\n').Skip(2).Where(sLine => sLine.Trim() != "")
                .Select(sLine => sLine.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Select(asColumn => asColumn[0] + ":" + asColumn[3] + "@" + asColumn[12]).ToArray();
        }

        /// <summary>Presses the next print dialog's OK button (which hands its settings to the document).</summary>
        private void QueuePrintOk()
        {
            fixture.Handle(form => ((Button)form.AcceptButton).PerformClick());
        }

        /// <summary>Runs a preview handler and returns the pages its dialog shows (0: an empty preview).</summary>
        private int PreviewPages(Action job)
        {
            int iPages = -1;
            fixture.Handle(form =>
            {
                PrintPreviewControl ppcPreview = ((PrintPreviewDialog)form).PrintPreviewControl;
                using (Bitmap bmpShown = new Bitmap(ppcPreview.Width, ppcPreview.Height))
                {
                    ppcPreview.DrawToBitmap(bmpShown, new Rectangle(Point.Empty, bmpShown.Size));
                    // A page is drawn across the middle of the control; an empty preview is background
                    bool bPage = Enumerable.Range(0, bmpShown.Height).Any(y => bmpShown.GetPixel(bmpShown.Width / 2, y).ToArgb() != ppcPreview.BackColor.ToArgb());
                    // StartPage is kept below the number of pages
                    ppcPreview.StartPage = 1000;
                    iPages = bPage ? ppcPreview.StartPage + 1 : 0;
                }
                form.DialogResult = DialogResult.Cancel;
            });
            fixture.Run(job);
            return iPages;
        }

        /// <summary>Adds an invoice and opens its binder's grid with its row selected.</summary>
        private GridViewTab AddDocument(string sNumber, string sDescription, string sAttachment)
        {
            fixture.AddDocument(0, sNumber, sDescription, sAttachment, null);
            string sBinder = fixture.Query("BINDER", "TFACTURE", "ID='" + sNumber + "'").Rows[0][0].ToString();
            return fixture.OpenBinderGrid(sBinder, fixture.DocumentKey(sNumber));
        }

        private void Click(GridViewTab grid, string sHandler)
        {
            ArchiveWindowFixture.Call(grid, sHandler, grid, EventArgs.Empty);
        }

        [Fact]
        public void ListIsPreviewedTwiceAndPrintedWithWholeCells()
        {
            GridViewTab grid = AddDocument("PRN-2024-001", "Toner and paper", null);

            // Column-header menu: two previews in the tab each show the list, then a print.
            for (int i = 0; i < 2; i++)
            {
                QueuePrintOk();
                Assert.True(PreviewPages(() => Click(grid, "tsmiGridHeaderPrintPreview_Click")) > 0, "preview " + i);
            }
            QueuePrintOk();
            string sText = Tool("pdftotext", "-layout \"" + Printed(() => Click(grid, "tsmiGridHeaderPrint_Click")).Single() + "\" -");
            Assert.Contains("PRN-2024-001", sText);
            Assert.Contains("Toner and paper", sText);
        }

        [Fact]
        public void ScansAndPicturesArePreviewedAndPrintedInAnyOrder()
        {
            string sPicture = Path.Combine(fixture.sAppDir, "photo-" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap bmpPicture = new Bitmap(300, 200))
            {
                using (Graphics g = Graphics.FromImage(bmpPicture))
                    g.Clear(Color.SteelBlue);
                bmpPicture.Save(sPicture, System.Drawing.Imaging.ImageFormat.Png);
            }
            GridViewTab grid = AddDocument("PRN-2024-002", "Scanned delivery note", sPicture);
            // Three scanned pages at 100, 150 and 200 dpi: A4 827, 1240 and 1654 pixels wide.
            fixture.Handle(form =>
            {
                ComboBox cbResolution = ArchiveWindowFixture.Field<ComboBox>(form, "cbResolution");
                for (int i = 0; i < 3; i++)
                {
                    cbResolution.SelectedIndex = i;
                    ArchiveWindowFixture.Call(form, "bwsScan_Click", form, EventArgs.Empty);
                }
                ArchiveWindowFixture.Call(form, "bwsSave_Click", form, EventArgs.Empty);
            });
            fixture.Run(() =>
            {
                ArchiveWindowFixture.Call(grid, "AddScan");
                grid.ShowDocumentDetails();
            });
            ListView lvAttList = ArchiveWindowFixture.Field<ListView>(grid, "lvAttList");
            string sPictureName = Path.GetFileName(sPicture);
            Action<string> select = sName => fixture.Run(() =>
            {
                foreach (ListViewItem item in lvAttList.Items)
                    item.Selected = item.Name == sName || item.ImageKey == sName;
            });

            // Grid menu: a cancelled print prints nothing; prints and previews of the scan in any
            // order each give its three pages, printed whole on the paper (ppi = the scan's dpi).
            select("!scan");
            Assert.Empty(Printed(() => Click(grid, "tsmiGridPrint_Click")));
            string[] asScan = { "1:827@100", "2:1240@150", "3:1654@200" };
            QueuePrintOk();
            Assert.Equal(asScan, PrintedImages(() => Click(grid, "tsmiGridPrint_Click")));
            Assert.Equal(3, PreviewPages(() => Click(grid, "tsmiGridPrintPreview_Click")));
            Assert.Equal(3, PreviewPages(() => Click(grid, "tsmiGridPrintPreview_Click")));
            QueuePrintOk();
            Assert.Equal(asScan, PrintedImages(() => Click(grid, "tsmiGridPrint_Click")));

            // Picture menus (big preview with the picture, thumbnails with the scan's pages): each
            // print gives its own picture (the landscape picture turned upright), each preview
            // shows one page, in any order.
            (string sHandler, string sItem, string sPrinted)[] steps =
            {
                ("tsmiPBoxBigPrintImage_Click", sPictureName, "1:200@96"),
                ("tsmiPBoxOnePrintPreviewImage_Click", "!scan", null),
                ("tsmiPBoxTwoPrint_Click", "!scan", "1:1240@150"),
                ("tsmiPBoxThreePrintPreview_Click", "!scan", null),
                ("tsmiPBoxOnePrintImage_Click", "!scan", "1:827@100"),
                ("tsmiPBoxBigPrintPreviewImage_Click", sPictureName, null),
                ("tsmiPBoxThreePrint_Click", "!scan", "1:1654@200"),
                ("tsmiPBoxTwoPrintPreview_Click", "!scan", null),
                ("tsmiPBoxBigPrintImage_Click", sPictureName, "1:200@96"),
            };
            foreach (var step in steps)
            {
                select(step.sItem);
                if (step.sPrinted == null)
                {
                    Assert.True(PreviewPages(() => Click(grid, step.sHandler)) == 1, step.sHandler);
                    continue;
                }
                QueuePrintOk();
                Assert.Equal(new[] { step.sPrinted }, PrintedImages(() => Click(grid, step.sHandler)));
            }
        }
    }
}
