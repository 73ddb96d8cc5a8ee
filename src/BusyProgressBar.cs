/*
 * A borderless, topmost window that shows an endlessly cycling busy bar while the main form does
 * work. The bar does not own a timer. It borrows the main form's timerProgressBar: the constructor
 * disables that timer and hooks its Tick to advance the bar. Start resets the bar and asks the
 * main form to enable the timer, and Stop disables it again. Each time the window is activated it
 * re-centres itself over the main form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace renlevik
{
    public class BusyProgressBar : System.Windows.Forms.Form
    {

        /// <summary>
        /// Main form that owns the timer driving the animation; it is also the reference rectangle
        /// for centring.
        /// </summary>
        frmMainForm2 frmMain;

        public BusyProgressBar(frmMainForm2 frmMain)
        {
            InitializeComponent();

            // frmMain must be assigned before its timer is touched, and disabling the timer here
            // keeps the bar still until Start is called.
            this.frmMain = frmMain;
            // Stop progressBar
            this.frmMain.timerProgressBar.Enabled = false;
            // Attach tick handler
            this.frmMain.timerProgressBar.Tick += new System.EventHandler(this.timer1_Tick);
        }

        /// <summary>
        /// Set value in progressBar from system status bar
        /// </summary>
        /// <param name="iValue">Value</param>
        public void SetValue(int iValue)
        {
            this.busyBar1.Value = iValue;
            this.busyBar1.Refresh();
        }

        /// <summary>
        /// Get value from progressBar
        /// </summary>
        /// <returns>Value</returns>
        public int GetValue()
        {
            return this.busyBar1.Value;
        }

        /// <summary>
        /// Refresh
        /// </summary>
        public new void Refresh()
        {
            this.busyBar1.Refresh();
        }

        /// <summary>
        /// Start progressBar
        /// </summary>
        public void Start()
        {
            this.busyBar1.Value = 0;
            this.busyBar1.Refresh();
            this.frmMain.SetTimerEnabled();
        }

        /// <summary>
        /// Stop progressBar
        /// </summary>
        public void Stop()
        {
            this.frmMain.timerProgressBar.Enabled = false;
        }

        private void BusyProgressBar_Activated(object sender, System.EventArgs e)
        {
            // Centres over the main form's outer bounds, e.g. main X=100, width 800, own width
            // 358: 100 + 400 - 179 = 321.
            this.Location = new System.Drawing.Point(frmMain.Location.X + frmMain.Size.Width / 2 - this.Size.Width / 2,
                                                     frmMain.Location.Y + frmMain.Size.Height / 2 - this.Size.Height / 2);
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Sprawdz aktualna wartosc i ustaw ja
            if ((busyBar1.Value + 5) <= 100)
            {
                busyBar1.Value = busyBar1.Value + 5;
            }
            else
            {
                busyBar1.Value = 0;
            }

            // Odswiez progressBar
            busyBar1.Refresh();
        }

        private System.ComponentModel.IContainer components;
        private Common.BusyBar busyBar1;
        private Common.PainterPathGradient painterPathGradient1;
        private Common.PainterSillyscope painterSillyscope1;

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets Form release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BusyProgressBar));
            this.busyBar1 = new Common.BusyBar();
            this.painterPathGradient1 = new Common.PainterPathGradient();
            this.painterSillyscope1 = new Common.PainterSillyscope();
            ((System.ComponentModel.ISupportInitialize)(this.busyBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // busyBar1
            // 
            this.busyBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.busyBar1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.busyBar1.Location = new System.Drawing.Point(55, 33);
            this.busyBar1.Name = "busyBar1";
            this.busyBar1.PainterObject = this.painterPathGradient1;
            this.busyBar1.Size = new System.Drawing.Size(254, 23);
            this.busyBar1.TabIndex = 0;
            this.busyBar1.Text = "busyBar1";
            this.busyBar1.Value = 25;
            // 
            // painterPathGradient1
            // 
            this.painterPathGradient1.BlockLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.painterPathGradient1.ColorCentre = System.Drawing.Color.Silver;
            this.painterPathGradient1.ColorCorner = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.painterPathGradient1.ColorHorizontal = System.Drawing.Color.WhiteSmoke;
            this.painterPathGradient1.ColorVertical = System.Drawing.Color.Black;
            // 
            // painterSillyscope1
            // 
            this.painterSillyscope1.GridLineColor = System.Drawing.Color.Silver;
            this.painterSillyscope1.LineColor = System.Drawing.Color.Empty;
            this.painterSillyscope1.Points = new System.Drawing.PointF[] {
                ((System.Drawing.PointF)(resources.GetObject("painterSillyscope1.Points"))),
                ((System.Drawing.PointF)(resources.GetObject("painterSillyscope1.Points1"))),
                ((System.Drawing.PointF)(resources.GetObject("painterSillyscope1.Points2"))),
                ((System.Drawing.PointF)(resources.GetObject("painterSillyscope1.Points3")))};
            // 
            // BusyProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.ClientSize = new System.Drawing.Size(358, 92);
            this.ControlBox = false;
            this.Controls.Add(this.busyBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BusyProgressBar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ProgressBar";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.BusyProgressBar_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.busyBar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
