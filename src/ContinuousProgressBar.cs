using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace renlevik
{
    /// <summary>
    /// Small window with a running progress bar, shown while a long export runs. The exporter shows
    /// it from its own thread, which has no message loop, and calls Refresh every 150 ms; each
    /// Refresh moves the bar one step. The window lives on a thread of its own with a message
    /// loop, so it keeps painting while the exporter's main window is busy. The exporter ends its
    /// thread with Abort; the window then closes.
    /// </summary>
    public class ContinuousProgressBar : Form
    {
        private const int STEP = 5;

        private const int WATCH_INTERVAL = 200;

        private Label lblText;
        private ProgressBar pbProgress;
        private Thread thOwner;
        private System.Threading.Timer tmWatchOwner;

        public ContinuousProgressBar()
        {
            InitializeComponent();
            this.Text = DataLang.SelectLang("ExportBinder", "ExportBinder");
            this.lblText.Text = this.Text;

            thOwner = Thread.CurrentThread;
            tmWatchOwner = new System.Threading.Timer(WatchOwner, null, WATCH_INTERVAL, WATCH_INTERVAL);
        }

        /// <summary>
        /// Shows the window on a thread of its own with a message loop. A window made on the
        /// exporter's thread would stay on the screen after that thread ends under Mono, where
        /// nothing but its own thread can take it away.
        /// </summary>
        public new void Show()
        {
            Thread thWindow = new Thread(delegate () { Application.Run(this); });
            thWindow.IsBackground = true;
            thWindow.Start();
        }

        /// <summary>
        /// Closes the window once the thread that made it has ended.
        /// </summary>
        private void WatchOwner(object oState)
        {
            if (thOwner.IsAlive || !IsHandleCreated)
                return;

            tmWatchOwner.Dispose();
            try
            {
                BeginInvoke((MethodInvoker)Close);
            }
            catch (Exception ex)
            {
                LogManager.Write(ex);
            }
        }

        /// <summary>
        /// Moves the bar one step, back to the start after the end, and repaints at once.
        /// </summary>
        public override void Refresh()
        {
            if (!IsHandleCreated)
                return;
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)Refresh);
                return;
            }
            if (pbProgress.Value + STEP <= pbProgress.Maximum)
                pbProgress.Value = pbProgress.Value + STEP;
            else
                pbProgress.Value = pbProgress.Minimum;

            base.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && tmWatchOwner != null)
                tmWatchOwner.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.RightToLeft = Program.rightLeft;
            this.lblText = new Label();
            this.pbProgress = new ProgressBar();
            this.SuspendLayout();
            this.lblText.AutoSize = false;
            this.lblText.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.lblText.ForeColor = Color.FromArgb(46, 61, 92);
            this.lblText.Location = new Point(12, 10);
            this.lblText.Name = "lblText";
            this.lblText.Size = new Size(296, 18);
            this.lblText.TextAlign = ContentAlignment.MiddleLeft;
            this.pbProgress.Location = new Point(12, 34);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new Size(296, 20);
            this.pbProgress.Minimum = 0;
            this.pbProgress.Maximum = 100;
            this.pbProgress.Style = ProgressBarStyle.Continuous;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(235, 234, 234);
            this.ClientSize = new Size(320, 66);
            this.ControlBox = false;
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.pbProgress);
            this.Font = new Font("Tahoma", 8.25f);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContinuousProgressBar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
