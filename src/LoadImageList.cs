using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace renlevik
{
    /// <summary>
    /// Builds image lists from the image files of a folder.
    /// </summary>
    public class LoadImageList
    {
        private static readonly string[] IMAGE_EXTENSIONS = new string[] { ".png", ".ico", ".bmp", ".gif", ".jpg", ".jpeg" };

        /// <summary>
        /// Returns a 24x24, 32-bit ImageList with one image per image file of sDir, in file name
        /// order. Each image is keyed by its file name, which IconSelect compares with the chosen
        /// icon. Files that cannot be read as images are skipped; a missing folder gives an empty
        /// list.
        /// </summary>
        public ImageList ImageListFromDir24x24(string sDir)
        {
            ImageList ilImages = new ImageList();
            ilImages.ColorDepth = ColorDepth.Depth32Bit;
            ilImages.ImageSize = new Size(24, 24);

            if (String.IsNullOrEmpty(sDir) || !Directory.Exists(sDir))
                return ilImages;

            string[] sFiles = Directory.GetFiles(sDir);
            Array.Sort(sFiles, StringComparer.OrdinalIgnoreCase);

            foreach (string sFile in sFiles)
            {
                string sExt = Path.GetExtension(sFile).ToLowerInvariant();
                if (Array.IndexOf(IMAGE_EXTENSIONS, sExt) < 0)
                    continue;

                try
                {
                    // The file is read into memory so it is not left locked while the list lives.
                    using (MemoryStream msFile = new MemoryStream(File.ReadAllBytes(sFile)))
                    using (Image imgFile = LoadImage(msFile, sExt))
                    {
                        ilImages.Images.Add(FileName(sFile), new Bitmap(imgFile, 24, 24));
                    }
                }
                catch (Exception ex)
                {
                    LogManager.Write(ex);
                }
            }

            return ilImages;
        }

        /// <summary>
        /// File name without the folder; the folder may be written with '\' or '/'.
        /// </summary>
        private static string FileName(string sFile)
        {
            return sFile.Substring(sFile.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
        }

        private static Image LoadImage(Stream stFile, string sExt)
        {
            if (sExt == ".ico")
            {
                using (Icon icoFile = new Icon(stFile, 24, 24))
                {
                    return icoFile.ToBitmap();
                }
            }
            return Image.FromStream(stFile);
        }
    }
}
