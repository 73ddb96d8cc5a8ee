using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Threading;

namespace renlevik
{
    public class Updater
    {
        Thread t;
        // Main form
        private frmMainForm2 frmMain;
        // Browser for reading the version
        private System.Windows.Forms.WebBrowser wbUpdate;

        public Updater()
        {
        }

        private void wbUpdate_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
        {
            // Pobierz aktualny html
            WebBrowser web = sender as WebBrowser;
            // Pobierz numer wersji
            string wersja = web.Document.Body.InnerText;
            // Bierzemy aktualna wersje
            int currVers;
            if (!Int32.TryParse(wersja, out currVers))
                return;

            // Sprawdz czy aktualna wersja jest mniejsza niz
            // aktualnie pobrana
            if (currVers > Program.iAppVer)
            {
                // Jezeli jest mniejsza to pobierz nowa wersje zainstalowana
                Download("C:\\Program Files\\PrileTix", "crashtest.zip");
            }
        }

        public bool Download(string filePath, string fileName)
        {
            WebClient Client = new WebClient();

            try
            {
                // Open connection
                Stream str = Client.OpenRead("https://updates.example/register/update_download.php");
                // Open file to save
                FileStream writeFile = new FileStream(filePath + "\\" + fileName, FileMode.Create);  // Open the file to save                
                int BufferSize = 2048;

                // Read data							
                // Count of bytes
                byte[] byteBuffer = new byte[BufferSize];

                // Count of bytes to download
                float count = 4329139;
                float countRead = 0;
                float maxcount = 100;

                int byteSize = str.Read(byteBuffer, 0, BufferSize);
                while (byteSize > 0)
                {
                    writeFile.Write(byteBuffer, 0, byteSize);
                    byteSize = str.Read(byteBuffer, 0, BufferSize);
                    countRead += byteSize;
                    if (frmMain != null)
                        frmMain.SetTitles(((int)(maxcount - (countRead / count * 100))).ToString());
                }

                str.Close();
                writeFile.Close();
                return true;
            }
            catch (Exception Ex)
            {
                Console.Write(Ex.ToString());
            }

            return false;
        }


    }
}
