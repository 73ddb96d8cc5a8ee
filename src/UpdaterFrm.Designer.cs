using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace renlevik
{
    partial class UpdaterFrm
    {
        /// <summary>
        /// Zmiennna kontenera komponentów
        /// </summary>
        private IContainer components;
        
        private WebClient webClient = new WebClient();
        
        #region Kontrolki na ekranie
        private ToolTip tooltipUserLogin;

        private SplitContainer scTypePassword;

        private Label lblInfo;

        private Button bwsCancel;

        private System.Windows.Forms.ProgressBar progressBar;

        #endregion

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">Prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows
        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.RightToLeft = Program.rightLeft; //ustawiam odpowiedni kierunek pisania
            this.components = new System.ComponentModel.Container();
            this.tooltipUserLogin = new System.Windows.Forms.ToolTip(this.components);
            this.scTypePassword = new System.Windows.Forms.SplitContainer();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblInfo = new System.Windows.Forms.Label();
            this.bwsCancel = new System.Windows.Forms.Button();
            this.scTypePassword.Panel1.SuspendLayout();
            this.scTypePassword.Panel2.SuspendLayout();
            this.scTypePassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // tooltipUserLogin
            // 
            this.tooltipUserLogin.IsBalloon = true;
            // 
            // scTypePassword
            // 
            this.scTypePassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scTypePassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scTypePassword.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scTypePassword.IsSplitterFixed = true;
            this.scTypePassword.Location = new System.Drawing.Point(8, 8);
            this.scTypePassword.Name = "scTypePassword";
            this.scTypePassword.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scTypePassword.Panel1
            // 
            this.scTypePassword.Panel1.Controls.Add(this.progressBar);
            this.scTypePassword.Panel1.Controls.Add(this.lblInfo);
            this.scTypePassword.Panel1MinSize = 50;
            // 
            // scTypePassword.Panel2
            // 
            this.scTypePassword.Panel2.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.scTypePassword.Panel2.Controls.Add(this.bwsCancel);
            this.scTypePassword.Size = new System.Drawing.Size(404, 159);
            this.scTypePassword.SplitterDistance = 118;
            this.scTypePassword.TabIndex = 7;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(21, 49);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(358, 23);
            this.progressBar.TabIndex = 20;
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            this.lblInfo.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (46)))), ((int) (((byte) (61)))), ((int) (((byte) (92)))));
            this.lblInfo.Location = new System.Drawing.Point(9, 8);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(264, 19);
            this.lblInfo.TabIndex = 19;
            this.lblInfo.Text = "Trwa pobieranie aktualizacji";
            // 
            // bwsCancel
            // 
            this.bwsCancel.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancel.FlatAppearance.BorderSize = 0;
            this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsCancel.Font = new Font("Tahoma", 9F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            this.bwsCancel.ForeColor = System.Drawing.Color.White;
            this.bwsCancel.Image = Personal_Archive.Properties.Resources.btn_cancel;
            this.bwsCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsCancel.Location = new System.Drawing.Point(133, 1);
            this.bwsCancel.Margin = new System.Windows.Forms.Padding(0);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new System.Drawing.Size(147, 34);
            this.bwsCancel.TabIndex = 5;
            this.bwsCancel.Text = "  Cancel";
            this.bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsCancel.UseVisualStyleBackColor = false;
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // UpdaterFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (235)))), ((int) (((byte) (234)))), ((int) (((byte) (234)))));
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(420, 175);
            this.Controls.Add(this.scTypePassword);
            this.DoubleBuffered = true;
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdaterFrm";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update ArchiveIt";
            this.Load += new System.EventHandler(this.UpdaterFrm_Load);
            this.Shown += new System.EventHandler(this.UpdaterFrm_Shown);
            this.scTypePassword.Panel1.ResumeLayout(false);
            this.scTypePassword.Panel2.ResumeLayout(false);
            this.scTypePassword.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
