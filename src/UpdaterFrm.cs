/*
 * Shows progress while an update archive downloads. After the form is shown, Download starts an
 * asynchronous WebClient transfer to update.zip in the program folder. Progress events move the
 * bar. On completion, an error gives Cancel, and a transfer not cancelled gives OK plus a message.
 * The Cancel button sets Cancel, aborts the transfer and raises bCanceled, so Completed won't
 * report success.
 */
using System;
using System.Windows.Forms;
using System.Net;

namespace renlevik
{
    public partial class UpdaterFrm : Form
    {
        int iFileSize;

        /// <summary>
        /// Set by the Cancel button; Completed checks it along with e.Cancelled.
        /// </summary>
        bool bCanceled;

        public UpdaterFrm(int iFileSize)
        {
            InitializeComponent();

            this.iFileSize = iFileSize;

            this.LoadLang();
            this.Refresh();
            this.bwsCancel.Refresh();
            this.bwsCancel.BringToFront();
        }

        /// <summary>
        /// Tlumaczy formatke na wybrany jezyk
        /// </summary>
        private void LoadLang()
        {
            lblInfo.Text = DataLang.SelectLang("UpdateFrm", "lblInfo");
            this.Text = DataLang.SelectLang("UpdateFrm", "UpdateFrm");
        }

        #region MOJE

        /// <summary>
        /// Anuluj
        /// </summary>
        private void bwsCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            // CancelAsync ends the transfer; Completed then runs with Cancelled true and leaves
            // the Cancel result in place.
            webClient.CancelAsync();

            bCanceled = true;
        }

        /// <summary>
        /// Pobranie pliku
        /// </summary>
        public bool Download(string filePath, string fileName)
        {
            // Each call subscribes the handlers again. Shown calls Download once.
            webClient.DownloadProgressChanged += ProgressChanged;
            webClient.DownloadFileCompleted += Completed;

            // The archive name comes from the executable path plus the program version string. If
            // neither name matches, nothing starts and no Completed event follows, so only Cancel
            // closes the dialog.
            if (Application.ExecutablePath.Contains("Archive"))
            {
                webClient.DownloadFileAsync(new Uri("http://updates.example/dwn/update/update_ArchiveIT_" + Program.ProgramVerToString() + ".zip"), filePath + "\\" + fileName);
            }
            else if (Application.ExecutablePath.Contains("FindYourFiles"))
            {
                webClient.DownloadFileAsync(new Uri("http://updates.example/dwn/update/update_FindYourFiles_" + Program.ProgramVerToString() + ".zip"), filePath + "\\" + fileName);
            }

            // Returns true as soon as the transfer starts, not when it succeeds.
            return true; 
        }

        private void Completed(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            //ustawienie wyniku
            if (e.Error != null)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            else if (!this.bCanceled && !e.Cancelled)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("Update", "UpdateDone"), AIMsg.AIMsgButtons.Ok);
            }            
        }

        /// <summary>
        /// Obsluga postepu pobierania
        /// </summary>
        private void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // ProgressPercentage runs from 0 to 100, matching the bar's default range.
            progressBar.Value = e.ProgressPercentage;
        }
        #endregion

        private void UpdaterFrm_Load(object sender, EventArgs e)
        {

        }

        private void UpdaterFrm_Shown(object sender, EventArgs e)
        {
            // Repaints the now-visible form before the transfer starts.
            this.Refresh();

            Download(Program.AppDir, "update.zip");
        }


    }
}
