// Stand-in for VintaSoft.Twain.VSTwain (the VintaSoft TWAIN scanning component). A scanner is a
// device, so this offers one source, which "scans" a blank white A4 page.
using System;
using System.Drawing;

namespace VintaSoft.Twain
{
    /// <summary>
    /// TWAIN access with a single source that delivers blank white pages.
    /// </summary>
    public class VSTwain
    {
        private const string sSourceName = "Blank Page Scanner";

        /// <summary>
        /// Registration of the component. Nothing to register here.
        /// </summary>
        public void Register(string sUserName, string sUserEmail, string sRegistrationKey)
        {
        }

        /// <summary>
        /// Number of TWAIN sources: always 1.
        /// </summary>
        public int sourcesCount
        {
            get { return 1; }
        }

        /// <summary>
        /// Product name of source iIndex (0-based).
        /// </summary>
        public string GetSourceProductName(int iIndex)
        {
            if (iIndex != 0)
            {
                throw new ArgumentOutOfRangeException("iIndex");
            }
            return sSourceName;
        }

        /// <summary>
        /// Acquires one page from the source: a white A4 page (210 x 297 mm) at iResolution dpi,
        /// with the resolution stored in the bitmap. The caller disposes it.
        /// </summary>
        public Bitmap AcquireImage(int iResolution)
        {
            if (iResolution <= 0)
            {
                throw new ArgumentOutOfRangeException("iResolution");
            }
            int iWidth = (int)Math.Round(210.0 / 25.4 * iResolution);
            int iHeight = (int)Math.Round(297.0 / 25.4 * iResolution);
            Bitmap bmpPage = new Bitmap(iWidth, iHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            bmpPage.SetResolution(iResolution, iResolution);
            using (Graphics gPage = Graphics.FromImage(bmpPage))
            {
                gPage.Clear(Color.White);
            }
            return bmpPage;
        }
    }
}
