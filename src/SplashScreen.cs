/*
 * Shows a borderless 700×400 start-up window. Once the window is visible it decides whether the
 * program runs as a trial, as a registered copy or not at all, and then either opens the main
 * window or offers register and quit buttons. CheckIfTrial reads encrypted values from a
 * per-version registry subkey, a marker value under SOFTWARE\Classes and a hidden prog.dat file in
 * the user's Personal folder, and returns 0 (ended), 1 (trial) or 2 (registered). Show stores that
 * code in Program.State, acts on it, then rewrites the same values, marker and file record, so
 * each start's check reads what the previous start wrote. The fields Rname, Rid, Rcode, NumRun,
 * FirstRun, FirstInstallation and stringUnCode carry results from CheckIfTrial to Show, so
 * CheckIfTrial must run before Show uses them.
 */
#region

using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Personal_Archive.Properties;

#endregion

namespace renlevik
{
    /// <summary>
    /// The main window receives this form in its constructor and reaches it through the public
    /// labels, progress bar, flags and text setters. Because closing the main window closes this
    /// form, the splash stays alive, hidden, for the whole session.
    /// </summary>
    public class SplashScreen : Form
    {
        /// <summary>
        /// Days left in the trial, as text for the trial banner. CheckIfTrial sets it to "30" on a
        /// first installation, otherwise to 30 minus the days since the first run.
        /// </summary>
        private string stringUnCode = "";
        /// <summary>
        /// Read by SplashScreen_Shown. A caller that sets it false before the form appears stops
        /// the licence check and the main-window launch from running.
        /// </summary>
        public bool bShow = true;
        /// <summary>
        /// Panels dressed as buttons: a background image, an icon label and a text label. Both
        /// start hidden and are made visible by Show only when the trial has ended or a registered
        /// copy needs an update.
        /// </summary>
        private Panel bwsQuit;
        private Panel bwsRegister;
        private Label label1;
        private Label lblRegisterButton;
        private Label label4;
        private Label lblQuitButton;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// First-run date handed from CheckIfTrial to Show. Show writes it back on every trial
        /// start as bin1 (short date text) and bin4 (ticks), so the original date survives each
        /// rewrite.
        /// </summary>
        private DateTime FirstRun;
        /// <summary>
        /// True only when CheckIfTrial found no marker, no prog.dat record and no stored bin1. Show
        /// then sends its one-time installation request.
        /// </summary>
        private bool FirstInstallation;
        /// <summary>
        /// The main window. Show or bwsRegister_Click creates it with this splash and sPATH, and
        /// each instance gets the FormClosed handler that closes the splash.
        /// </summary>
        private frmMainForm2 frmMainForm2;
        public Label lblAppVer;
        public bool bGoto;
        private Label lblLoginToDatabase;
        /// <summary>
        /// Public so the main window can post status text. Show hides it whenever the register/quit
        /// buttons take over the screen.
        /// </summary>
        public Label lblMessageLabel;
        public Label lblRegister;
        /// <summary>
        /// Path received by the constructor and passed unchanged to every frmMainForm2 created
        /// here.
        /// </summary>
        private string sPATH;
        /// <summary>
        /// Public progress bar that other code can advance during start-up. The constructor mirrors
        /// it in right-to-left layouts.
        /// </summary>
        public ProgressBar pbSplashProgress;
        /// <summary>
        /// Builds the controls, then applies right-to-left placement and the background image. Both
        /// steps run after InitializeComponent, so they override the positions and image set there.
        /// </summary>
        public SplashScreen(string sFilePath)
        {
            sPATH = sFilePath;
            InitializeComponent();
            // In right-to-left mode the message and register labels move toward the right edge and
            // the version label to the left. The two button panels swap places: register goes to x
            // 356 and quit to x 242, instead of 242 and 356.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                lblMessageLabel.Location = new Point(544, 362);
                lblMessageLabel.RightToLeft = RightToLeft.Yes;
                lblMessageLabel.TextAlign = ContentAlignment.TopRight;
                lblRegister.Location = new Point(524, 9);
                lblAppVer.Location = new Point(12, 9);
                bwsRegister.Location = new Point(356, 275);
                bwsQuit.Location = new Point(242, 275);
                pbSplashProgress.RightToLeftLayout = true;
            }
            // The first matching program flag picks the splash image. Under the second flag, a
            // Polish language setting gets one image and any other language another.
            if (Program.bDocShelf)
            {
                BackgroundImage = Resources.docShelf_splash;
            }
            else if (Program.bArchiveit)
            {
                if (Language.GetLanguage() == "POLISH")
                    BackgroundImage = Resources.splashClear;
                else
                    BackgroundImage = Resources.splashClearEngAI;
            }
            else
            {
                BackgroundImage = Resources.splashClearEng;
            }
            // Replaces the placeholder "Ver.:" text with the running version taken from
            // Program.AppVer.
            lblAppVer.Text = "Ver.: " + Program.AppVer;
        }

        /// <summary>
        /// Set to true by tbxPassword_KeyDown when Enter is pressed. Nothing in this form sets it
        /// back to false.
        /// </summary>
        public bool bPasswordOK;

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base form
        /// release its own handles.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed pixel layout: status label and progress bar along the bottom, register
        /// and version labels at the top, a hidden information line in the middle and two hidden
        /// button panels. Every child label of a panel routes its Click to the panel's handler, so
        /// clicking the icon, the text or the panel acts the same. AutoScaleMode.None keeps the
        /// absolute positions the constructor later overrides, and layout is suspended until all
        /// controls are configured.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen));
            this.RightToLeft = Program.rightLeft; 

            lblMessageLabel = new System.Windows.Forms.Label();
            pbSplashProgress = new System.Windows.Forms.ProgressBar();
            lblRegister = new System.Windows.Forms.Label();
            lblAppVer = new System.Windows.Forms.Label();
            lblLoginToDatabase = new System.Windows.Forms.Label();
            bwsRegister = new System.Windows.Forms.Panel();
            this.lblRegisterButton = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            bwsQuit = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.lblQuitButton = new System.Windows.Forms.Label();
            bwsRegister.SuspendLayout();
            bwsQuit.SuspendLayout();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            lblMessageLabel.AutoSize = true;
            lblMessageLabel.BackColor = System.Drawing.Color.Transparent;
            lblMessageLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            lblMessageLabel.ForeColor = System.Drawing.Color.White;
            lblMessageLabel.RightToLeft = Program.rightLeft; 
            lblMessageLabel.Location = new System.Drawing.Point(17, 362);
            lblMessageLabel.Name = "lblMessageLabel";
            lblMessageLabel.Size = new System.Drawing.Size(48, 11);
            lblMessageLabel.TabIndex = 1;
            lblMessageLabel.Text = "Message";
            // 
            // pbSplashProgress
            // 
            this.pbSplashProgress.BackColor = System.Drawing.Color.Navy;
            this.pbSplashProgress.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.pbSplashProgress.Location = new System.Drawing.Point(11, 379);
            this.pbSplashProgress.Margin = new System.Windows.Forms.Padding(0);
            this.pbSplashProgress.Name = "pbSplashProgress";
            this.pbSplashProgress.Size = new System.Drawing.Size(677, 11);
            this.pbSplashProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbSplashProgress.TabIndex = 2;
            // 
            // lblRegister
            // 
            lblRegister.AutoSize = true;
            lblRegister.BackColor = System.Drawing.Color.Transparent;
            lblRegister.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            lblRegister.ForeColor = System.Drawing.Color.White;
            lblRegister.Location = new System.Drawing.Point(12, 9);
            lblRegister.Name = "lblRegister";
            lblRegister.Size = new System.Drawing.Size(47, 11);
            lblRegister.TabIndex = 4;
            lblRegister.Text = "Register";
            // 
            // lblAppVer
            // 
            lblAppVer.AutoSize = true;
            lblAppVer.BackColor = System.Drawing.Color.Transparent;
            lblAppVer.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            lblAppVer.ForeColor = System.Drawing.Color.FromArgb(76, 103, 195);
            lblAppVer.Location = new System.Drawing.Point(631, 9);
            lblAppVer.Name = "lblAppVer";
            lblAppVer.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            lblAppVer.Size = new System.Drawing.Size(29, 11);
            lblAppVer.TabIndex = 7;
            lblAppVer.Text = "Ver.:";
            // 
            // lblLoginToDatabase
            // 
            lblLoginToDatabase.BackColor = System.Drawing.Color.Transparent;
            lblLoginToDatabase.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lblLoginToDatabase.ForeColor = System.Drawing.Color.White;
            lblLoginToDatabase.Location = new System.Drawing.Point(37, 230);
            lblLoginToDatabase.Name = "lblLoginToDatabase";
            lblLoginToDatabase.Size = new System.Drawing.Size(651, 23);
            lblLoginToDatabase.TabIndex = 9;
            lblLoginToDatabase.Text = "Wprowadź login i hasło aby zalogować się do bazy";
            lblLoginToDatabase.Visible = false;
            // 
            // bwsRegister
            // 
            bwsRegister.BackColor = System.Drawing.Color.Transparent;
            bwsRegister.BackgroundImage = Resources.btn;
            bwsRegister.Controls.Add(this.lblRegisterButton);
            bwsRegister.Controls.Add(this.label1);
            bwsRegister.Location = new System.Drawing.Point(242, 275);
            bwsRegister.Name = "bwsRegister";
            bwsRegister.Size = new System.Drawing.Size(104, 26);
            bwsRegister.TabIndex = 10;
            bwsRegister.Visible = false;
            bwsRegister.Click += new System.EventHandler(this.bwsRegister_Click);
            // 
            // lblRegisterButton
            // 
            this.lblRegisterButton.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblRegisterButton.ForeColor = System.Drawing.Color.White;
            this.lblRegisterButton.Location = new System.Drawing.Point(28, 5);
            this.lblRegisterButton.Name = "lblRegisterButton";
            this.lblRegisterButton.Size = new System.Drawing.Size(67, 15);
            this.lblRegisterButton.TabIndex = 1;
            this.lblRegisterButton.Text = "Zarejestruj";
            this.lblRegisterButton.Click += new System.EventHandler(this.bwsRegister_Click);
            // 
            // label1
            // 
            this.label1.Image = global::Personal_Archive.Properties.Resources.btn_reg;
            this.label1.Location = new System.Drawing.Point(8, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 19);
            this.label1.TabIndex = 0;
            this.label1.Click += new System.EventHandler(this.bwsRegister_Click);
            // 
            // bwsQuit
            // 
            bwsQuit.BackColor = System.Drawing.Color.Transparent;
            bwsQuit.BackgroundImage = Resources.btn;
            bwsQuit.Controls.Add(this.label4);
            bwsQuit.Controls.Add(this.lblQuitButton);
            bwsQuit.Location = new System.Drawing.Point(356, 275);
            bwsQuit.Name = "bwsQuit";
            bwsQuit.Size = new System.Drawing.Size(104, 26);
            bwsQuit.TabIndex = 11;
            bwsQuit.Visible = false;
            bwsQuit.Click += new System.EventHandler(this.bwsQuit_Click);
            // 
            // label4
            // 
            this.label4.Image = global::Personal_Archive.Properties.Resources.btn_cancel;
            this.label4.Location = new System.Drawing.Point(8, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(15, 19);
            this.label4.TabIndex = 2;
            this.label4.Click += new System.EventHandler(this.bwsQuit_Click);
            // 
            // lblQuitButton
            // 
            this.lblQuitButton.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblQuitButton.ForeColor = System.Drawing.Color.White;
            this.lblQuitButton.Location = new System.Drawing.Point(37, 5);
            this.lblQuitButton.Name = "lblQuitButton";
            this.lblQuitButton.Size = new System.Drawing.Size(57, 15);
            this.lblQuitButton.TabIndex = 2;
            this.lblQuitButton.Text = "Wyjdź";
            this.lblQuitButton.Click += new System.EventHandler(this.bwsQuit_Click);
            // 
            // SplashScreen
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Black;
            this.BackgroundImage = Resources.splashClear;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(bwsQuit);
            this.Controls.Add(bwsRegister);
            this.Controls.Add(lblLoginToDatabase);
            this.Controls.Add(lblAppVer);
            this.Controls.Add(lblRegister);
            this.Controls.Add(lblMessageLabel);
            this.Controls.Add(pbSplashProgress);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
            this.Name = "SplashScreen";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Archive IT!";
            this.Shown += new System.EventHandler(this.SplashScreen_Shown);
            bwsRegister.ResumeLayout(false);
            bwsQuit.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #region reszta
        /// <summary>
        /// Runs the licence check after the form is on screen, acts on the result, then writes back
        /// the registry values, the marker and the prog.dat record that CheckIfTrial reads on the
        /// next start. The write-back part runs for every result, including an ended trial and a
        /// registered copy that needs an update.
        /// </summary>
        private void Show()
        {
            // CheckIfTrial returns 0 for an ended trial, 1 for a running trial and 2 for a
            // registered copy. As a side effect it fills NumRun, FirstRun, stringUnCode,
            // FirstInstallation and the R* fields used below.
            int iTrial = CheckIfTrial();
            Program.State = iTrial;
            // Trial: the banner combines localized wording with the runs left (NumRun) and the
            // days left (stringUnCode). The main window then opens, and this form is hidden rather
            // than closed, so its FormClosed handler can still close it later.
            if (Program.State == 1)
            {
                lblRegister.Text = DataLang.SelectLang("SplashScreen", "Trial") + "\n" + NumRun + DataLang.SelectLang("SplashScreen", "Runs") + ", " + stringUnCode + DataLang.SelectLang("SplashScreen", "Trial2");

                frmMainForm2 = new frmMainForm2(this, sPATH);
                frmMainForm2.FormClosed += new FormClosedEventHandler(this.frmMainForm2_FormClosed);
                // The main window is first shown transparent and then made opaque, and only
                // afterwards is this form hidden and the main window brought to the front.
                frmMainForm2.Opacity = 0;
                frmMainForm2.Show();
                frmMainForm2.Opacity = 100;
                this.Visible = false;

                frmMainForm2.BringToFront();
            }
            else if (Program.State == 2)
            {
                // Registered: CheckIfNeedUpdate compares the stored registration date with this
                // build's date before anything opens.
                bool bCheckIfUpdate = CheckIfNeedUpdate();
                if (bCheckIfUpdate)
                {
                    // An update is needed, so the main window is not created. The user gets an
                    // information box, the status text is hidden, and the register/quit buttons
                    // appear with localized captions.
                    lblRegister.Text = "";
                    lblMessageLabel.Visible = false;
                    AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("SplashScreen", "UpdateNeeded"));
                    bwsRegister.Visible = true;
                    bwsQuit.Visible = true;
                    lblRegisterButton.Text = DataLang.SelectLang("SplashScreen", "bwsRegister");
                    lblQuitButton.Text = DataLang.SelectLang("SplashScreen", "bwsQuit");
                }
                else
                {
                    // No update needed: the registration text is hidden and the main window opens
                    // centred on screen. Refresh repaints it before this form hides.
                    lblRegister.Visible = false;

                    frmMainForm2 = new frmMainForm2(this, sPATH);

                    frmMainForm2.FormClosed += new FormClosedEventHandler(this.frmMainForm2_FormClosed);

                    frmMainForm2.Opacity = 0;
                    frmMainForm2.Visible = false;

                    frmMainForm2.StartPosition = FormStartPosition.CenterScreen;
                    frmMainForm2.Show();
                    frmMainForm2.Opacity = 100;
                    frmMainForm2.Refresh();
                    this.Visible = false;

                    frmMainForm2.BringToFront();
                }
            }
            else
            {
                // State 0, or any value other than 1 or 2: the end-of-trial text and the two
                // buttons replace the status line. No main window is created here, and
                // bwsRegister_Click decides what follows.
                lblRegister.Text = DataLang.SelectLang("SplashScreen", "EndTrial");
                bwsRegister.Visible = true;
                bwsQuit.Visible = true;
                lblMessageLabel.Visible = false;
                lblRegisterButton.Text = DataLang.SelectLang("SplashScreen", "bwsRegister");
                lblQuitButton.Text = DataLang.SelectLang("SplashScreen", "bwsQuit");
            }

            // These three values are written on every path. In trial and ended states, Rname, Rid
            // and Rcode still hold the "0" defaults unless CheckIfTrial read real ones, and those
            // one-character placeholders keep the registered test (length greater than 1) from
            // passing on the next start. CreateSubKey opens the key if it already exists, so
            // repeated calls reuse it.
            Registry.CurrentUser.CreateSubKey("SOFTWARE\\Archive It\\" +
                                              CryptPimped.EncryptStr(ToByte(Program.ProgramVerToString()))).SetValue(
                                                  "name", Rname, RegistryValueKind.String);

            Registry.CurrentUser.CreateSubKey("SOFTWARE\\Archive It\\" +
                                              CryptPimped.EncryptStr(ToByte(Program.ProgramVerToString()))).SetValue(
                                                  "id", Rid, RegistryValueKind.String);
            Registry.CurrentUser.CreateSubKey("SOFTWARE\\Archive It\\" +
                                              CryptPimped.EncryptStr(ToByte(Program.ProgramVerToString()))).SetValue(
                                                  "code", Rcode, RegistryValueKind.String);

            // Trial: stores what the next CheckIfTrial validates. bin1 and bin4 keep the original
            // first-run date and ticks, bin2 and bin5 record today, and bin3 holds the run counter
            // minus one. Example: a first installation starts with NumRun 90, shows 90 and stores
            // 89; the start that reads 1 stores 0, and the following start fails the "less than 1"
            // test, giving 90 trial starts in all.
            if (Program.State == 1)
            {
                // Dates are stored as ToShortDateString text. CheckIfTrial reads them back with
                // Convert.ToDateTime under whatever culture is current at that later start.
                byte[] temp1 = CryptPimped.Encrypt(ToByte(Convert.ToString(FirstRun.ToShortDateString())));
                byte[] temp2 = CryptPimped.Encrypt(ToByte(Convert.ToString(DateTime.Today.ToShortDateString())));
                byte[] temp3 = CryptPimped.Encrypt(ToByte(Convert.ToString(NumRun - 1)));
                byte[] temp4 = CryptPimped.Encrypt(ToByte(Convert.ToString(FirstRun.Ticks)));
                byte[] temp5 = CryptPimped.Encrypt(ToByte(Convert.ToString(DateTime.Today.Ticks)));
                Registry.CurrentUser.CreateSubKey("SOFTWARE\\Archive It\\" +
                                                  CryptPimped.EncryptStr(ToByte(Program.ProgramVerToString()))).SetValue(
                                                      "bin1", temp1, RegistryValueKind.Binary);
                Registry.CurrentUser.CreateSubKey("SOFTWARE\\Archive It\\" +
                                                  CryptPimped.EncryptStr(ToByte(Program.ProgramVerToString()))).SetValue(
                                                      "bin2", temp2, RegistryValueKind.Binary);
                Registry.CurrentUser.CreateSubKey("SOFTWARE\\Archive It\\" +
                                                  CryptPimped.EncryptStr(ToByte(Program.ProgramVerToString()))).SetValue(
                                                      "bin3", temp3, RegistryValueKind.Binary);
                Registry.CurrentUser.CreateSubKey("SOFTWARE\\Archive It\\" +
                                                  CryptPimped.EncryptStr(ToByte(Program.ProgramVerToString()))).SetValue(
                                                      "bin4", temp4, RegistryValueKind.Binary);
                Registry.CurrentUser.CreateSubKey("SOFTWARE\\Archive It\\" +
                                                  CryptPimped.EncryptStr(ToByte(Program.ProgramVerToString()))).SetValue(
                                                      "bin5", temp5, RegistryValueKind.Binary);

                // First installation only: a WebBrowser that is not placed on any form navigates
                // to a registration page. The query carries the disk serial, version string,
                // version number, product kind and current culture, and nothing reads the
                // response.
                if (FirstInstallation)
                {
                    String hdd = HddSerial.GetSerial();
                    WebBrowser webBrowser = new WebBrowser();
                    String statKind = "";
                    // The product kind parameter follows the same program flag that chose the
                    // splash image in the constructor.
                    if (Program.bArchiveit)
                        statKind = "ArchiveIT";
                    else
                        statKind = "FindYourFiles";
                    webBrowser.Url = new Uri("http://www.product-site.example/register/register_installation.php?hdd="+hdd+"&version="+Program.ProgramVerToString()+"&versionNum="+ Program.AppVer +"&kind="+ statKind +"&locale="+CultureInfo.CurrentCulture, UriKind.Absolute);
                }
            }
            else if (Program.State == 2)
            {
                DateTime temp = DateTime.Today;
                Random random = new Random(Convert.ToInt32(temp.Millisecond));

                String sTemp, sTemp1;

                // sTemp is the payload shared by all five values; only the filler around it
                // differs from value to value.
                sTemp = Rname + " " + Rid + " " + Rcode;
                String stemp1 = "";
                String stemp2 = "";

                // Each filler character comes from random.Next(1, 200), so its code is between 1
                // and 199 and fits the single byte ToByte requires.
                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                // Example: name "abc", id "7" and code "k9x2" give a 10-character payload, so 5 +
                // 10 + 5 = 20 characters go into the encryption.
                sTemp1 = stemp1 + sTemp + stemp2;
                Registry.CurrentUser.CreateSubKey("SOFTWARE\\Archive It\\" +
                                                  CryptPimped.EncryptStr(ToByte(Program.ProgramVerToString()))).
                    SetValue("bin1", CryptPimped.Encrypt(ToByte(sTemp1)),
                             RegistryValueKind.Binary);

                // The filler is rebuilt for each value, so the five encrypted blobs differ even
                // though they carry the same payload.
                stemp1 = "";
                stemp2 = "";

                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                sTemp1 = stemp1 + sTemp + stemp2;
                Registry.CurrentUser.CreateSubKey("SOFTWARE\\Archive It\\" +
                                                  CryptPimped.EncryptStr(ToByte(Program.ProgramVerToString()))).
                    SetValue("bin2", CryptPimped.Encrypt(ToByte(sTemp1)),
                             RegistryValueKind.Binary);

                // bin3 gets the same payload with new filler. In trial state this slot holds the
                // run counter instead, which is why CheckIfTrial parses it as a number only after
                // the registered test fails.
                stemp1 = "";
                stemp2 = "";

                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                sTemp1 = stemp1 + sTemp + stemp2;
                Registry.CurrentUser.CreateSubKey("SOFTWARE\\Archive It\\" +
                                                  CryptPimped.EncryptStr(ToByte(Program.ProgramVerToString()))).
                    SetValue("bin3", CryptPimped.Encrypt(ToByte(sTemp1)),
                             RegistryValueKind.Binary);

                // bin4 and bin5 hold first-run and last-run ticks in trial state but the
                // registered payload here.
                stemp1 = "";
                stemp2 = "";

                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                sTemp1 = stemp1 + sTemp + stemp2;
                Registry.CurrentUser.CreateSubKey("SOFTWARE\\Archive It\\" +
                                                  CryptPimped.EncryptStr(ToByte(Program.ProgramVerToString()))).
                    SetValue("bin4", CryptPimped.Encrypt(ToByte(sTemp1)),
                             RegistryValueKind.Binary);

                stemp1 = "";
                stemp2 = "";

                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp1 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                stemp2 += Convert.ToChar(random.Next(1, 200));
                sTemp1 = stemp1 + sTemp + stemp2;
                Registry.CurrentUser.CreateSubKey("SOFTWARE\\Archive It\\" +
                                                  CryptPimped.EncryptStr(ToByte(Program.ProgramVerToString()))).
                    SetValue("bin5", CryptPimped.Encrypt(ToByte(sTemp1)),
                             RegistryValueKind.Binary);
            }

            // A marker value under SOFTWARE\Classes, in a subkey named from the encrypted version
            // string followed by "Uninst.dat". CheckIfTrial treats its decrypted text "obecny" as
            // a sign that this version has run before, even after the per-version subkey is gone.
            Registry.CurrentUser.CreateSubKey("SOFTWARE\\Classes\\" +
                                              CryptPimped.EncryptStr(ToByte(Program.ProgramVerToString())) +
                                              "\\Uninst.dat").SetValue("Uninst.dat",
                                                                       CryptPimped.Encrypt(ToByte("obecny")),
                                                                       RegistryValueKind.Binary);

            // Version record for prog.dat: a fixed prefix plus the version string, encrypted. The
            // file is read back in 32-byte blocks, so each record is written as exactly 32 bytes.
            byte[] isLogged = new byte[32];
            isLogged = CryptPimped.Encrypt(ToByte("ArchiveIt_" + Program.ProgramVerToString()));

            // prog.dat lives in the user's Personal folder. An empty file is created first, so the
            // read below always has a file to open.
            if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + "prog.dat"))
                File.Create(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + "prog.dat").Close();
            try
            {
                // SetAttributes replaces all existing attributes with Hidden. Everything in this
                // try ends in an empty catch, so an I/O failure with prog.dat does not interrupt
                // the start-up.
                File.SetAttributes(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + "prog.dat",
                                   FileAttributes.Hidden);
                // addVer becomes true when any block already contains this version, and in that
                // case no record is appended.
                bool addVer = false;

                // FileShare.None opens the file exclusively, so this read stream must be closed by
                // the end of the using block before the append stream opens the file again.
                using (
                    FileStream fileStream = File.Open(
                        Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + "prog.dat",
                        FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    byte[] genBytes = new byte[32];
                    // Reads 32-byte blocks until Read returns 0, decrypts each block and searches
                    // it for the version string. One hit is enough to skip the append.
                    while (fileStream.Read(genBytes, 0, genBytes.Length) > 0)
                    {
                        if (ToString(CryptPimped.Decrypt(genBytes)).Contains(Program.ProgramVerToString()))
                        {
                            addVer = true; // wersja jest w pliku prog.dat
                        }
                    }
                }
                if (!addVer)
                {
                    using (FileStream appendStream = File.Open(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + "prog.dat",
                              FileMode.Append))
                    {
                        // Writes exactly 32 bytes to match the 32-byte reads, so isLogged must be
                        // at least 32 bytes long.
                        appendStream.Write(isLogged, 0, 32);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs Show only after the form is first displayed, so the splash is already on screen
        /// while the registry and prog.dat are read. Setting bShow false skips the whole start-up
        /// logic.
        /// </summary>
        private void SplashScreen_Shown(Object sender, EventArgs e)
        {
            if (bShow)
            {
                Show();
            }
        }

        private void frmMainForm2_Shown(Object sender, EventArgs e)
        {
            frmMainForm2.Opacity = 100;
        }

        /// <summary>
        /// Converts each character to one byte holding its code, e.g. "ab" becomes {97, 98}.
        /// Convert.ToByte throws OverflowException for any character above 255, so only text in
        /// that range can pass.
        /// </summary>
        private byte[] ToByte(String temp)
        {
            Byte[] tempIn = new Byte[temp.Length];
            for (int i = 0; i < temp.Length; i++)
            {
                tempIn[i] = Convert.ToByte(temp[i]);
            }
            return tempIn;
        }

        /// <summary>
        /// Reverse of ToByte: each byte becomes the character with the same code, so
        /// ToString(ToByte(s)) returns s for any s that ToByte accepts. The result is built by
        /// repeated concatenation.
        /// </summary>
        private String ToString(byte[] temp)
        {
            String tempIn = "";
            for (int i = 0; i < temp.Length; i++)
            {
                tempIn += Convert.ToChar(temp[i]);
            }
            return tempIn;
        }


        /// <summary>
        /// Registration values that CheckIfTrial reads and Show writes back. The "0" defaults are
        /// one character long, so the registered test (Rname and Rcode longer than one character)
        /// fails until real values are read.
        /// </summary>
        private string Rname = "0";
        private string Rsurname = "0";
        private string Rid = "0";
        private string Rcode = "0";
        private string Rver = "0";
        /// <summary>
        /// Trial runs left: 90 on a first installation, otherwise the decrypted bin3 counter. Show
        /// displays this number and stores NumRun - 1.
        /// </summary>
        private int NumRun;

        /// <summary>
        /// Returns 2 when the per-version subkey holds all nine values, all five bin values decode
        /// to the stored name, id and code, and a readable "date" value exists. Otherwise it weighs
        /// trial traces and stored trial values and returns 1 for a first installation or a trial
        /// within all limits, and 0 for any failed limit or unparsable value. Each 0 is logged,
        /// either with a fixed code (41 to 45) or with a sum of flag values.
        /// </summary>
        private int CheckIfTrial()
        {
            // Stare dane
            byte[] bin1v401 = new byte[1]; // data pierwszego uruchomienia
            // These arrays keep their one-byte placeholders unless the nested block below finds
            // all nine values. The trial checks further down decrypt whatever the arrays hold at
            // that point.
            byte[] bin2v401 = new byte[1]; // ostatnia data uruchomienia
            byte[] binOnv401 = new byte[1]; // ilość uruchomień
            byte[] bin4v401 = new byte[1]; // binarne ticki pierwszego uruchomienia
            byte[] bin5v401 = new byte[1]; // binarne ticki ostatniego uruchomienia
            // The registration path is tried only when the subkey exists and name, id, code and
            // bin1 to bin5 are all present. Any missing value skips straight to the trial checks
            // with the placeholders left in place.
            if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Archive It\\" +
                                                CryptPimped.EncryptStr(ToByte(Program.ProgramVerToString()))) != null)
                if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Archive It\\" +
                                                    CryptPimped.EncryptStr(ToByte(Program.ProgramVerToString()))).
                        GetValueNames() != null)
                    if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Archive It\\" +
                                                        CryptPimped.EncryptStr(
                                                            ToByte(Program.ProgramVerToString()))).GetValue("name") !=
                        null)
                        if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Archive It\\" +
                                                            CryptPimped.EncryptStr(
                                                                ToByte(Program.ProgramVerToString()))).
                                GetValue("id") != null)
                            if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Archive It\\" +
                                                                CryptPimped.EncryptStr(
                                                                    ToByte(Program.ProgramVerToString()))).
                                    GetValue("code") != null)
                                if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Archive It\\" +
                                                                    CryptPimped.EncryptStr(
                                                                        ToByte(Program.ProgramVerToString()))).
                                        GetValue("bin1") != null)
                                    if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Archive It\\" +
                                                                        CryptPimped.EncryptStr(
                                                                            ToByte(Program.ProgramVerToString()))).
                                            GetValue("bin2") != null)
                                        if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Archive It\\" +
                                                                            CryptPimped.EncryptStr(
                                                                                ToByte(Program.ProgramVerToString()))).
                                                GetValue("bin3") != null)
                                            if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Archive It\\" +
                                                                                CryptPimped.EncryptStr(
                                                                                    ToByte(
                                                                                        Program.ProgramVerToString())))
                                                    .GetValue("bin4") != null)
                                                if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Archive It\\" +
                                                                                    CryptPimped.EncryptStr(
                                                                                        ToByte(
                                                                                            Program.ProgramVerToString
                                                                                                ()))).GetValue("bin5") !=
                                                    null)
                                                {
                                                    // Each value is read once here and used first for
                                                    // the registration test; if that test fails, the
                                                    // same arrays feed the trial checks.
                                                    Rname =
                                                        Registry.CurrentUser.OpenSubKey("SOFTWARE\\Archive It\\" +
                                                                                        CryptPimped.EncryptStr(
                                                                                            ToByte(
                                                                                                Program.ProgramVerToString
                                                                                                    ()))).
                                                            GetValue("name").ToString();
                                                    Rid =
                                                        Registry.CurrentUser.OpenSubKey("SOFTWARE\\Archive It\\" +
                                                                                        CryptPimped.EncryptStr(
                                                                                            ToByte(
                                                                                                Program.ProgramVerToString
                                                                                                    ()))).
                                                            GetValue("id").ToString();
                                                    Rcode =
                                                        Registry.CurrentUser.OpenSubKey("SOFTWARE\\Archive It\\" +
                                                                                        CryptPimped.EncryptStr(
                                                                                            ToByte(
                                                                                                Program.ProgramVerToString
                                                                                                    ()))).
                                                            GetValue("code").ToString();

                                                    bin1v401 =
                                                        (byte[])
                                                        Registry.CurrentUser.OpenSubKey("SOFTWARE\\Archive It\\" +
                                                                                        CryptPimped.EncryptStr(
                                                                                            ToByte(
                                                                                                Program.ProgramVerToString
                                                                                                    ()))).GetValue("bin1");
                                                    bin2v401 =
                                                        (byte[])
                                                        Registry.CurrentUser.OpenSubKey("SOFTWARE\\Archive It\\" +
                                                                                        CryptPimped.EncryptStr(
                                                                                            ToByte(
                                                                                                Program.ProgramVerToString
                                                                                                    ()))).GetValue("bin2");
                                                    binOnv401 =
                                                        (byte[])
                                                        Registry.CurrentUser.OpenSubKey("SOFTWARE\\Archive It\\" +
                                                                                        CryptPimped.EncryptStr(
                                                                                            ToByte(
                                                                                                Program.ProgramVerToString
                                                                                                    ()))).GetValue("bin3");
                                                    bin4v401 =
                                                        (byte[])
                                                        Registry.CurrentUser.OpenSubKey("SOFTWARE\\Archive It\\" +
                                                                                        CryptPimped.EncryptStr(
                                                                                            ToByte(
                                                                                                Program.ProgramVerToString
                                                                                                    ()))).GetValue("bin4");
                                                    bin5v401 =
                                                        (byte[])
                                                        Registry.CurrentUser.OpenSubKey("SOFTWARE\\Archive It\\" +
                                                                                        CryptPimped.EncryptStr(
                                                                                            ToByte(
                                                                                                Program.ProgramVerToString
                                                                                                    ()))).GetValue("bin5");

                                                    // Starts true and is cleared by any mismatch. Every
                                                    // comparison still runs after a mismatch, and the
                                                    // result is decided once at the end.
                                                    Boolean registred = true;

                                                    // The "0" placeholders that Show writes in trial
                                                    // mode are one character long and fail this test, so
                                                    // a trial machine goes on to the trial checks.
                                                    if (Rname.Length > 1 && Rcode.Length > 1)
                                                    {
                                                        // Example with # as filler: "#####abc 7 k9x2#####"
                                                        // (length 20). first = 5 and the next space is at 8,
                                                        // so the name is Substring(5, 3) = "abc". The search
                                                        // from 6 finds that same space, so first = 9 and the
                                                        // id is Substring(9, 1) = "7". Then first = 11 and
                                                        // the code is Substring(11, 20 - 5 - 11) = "k9x2".
                                                        String temp = ToString(CryptPimped.Decrypt((byte[]) bin1v401));
                                                        // tabTemp is split from bin1's text only and reused
                                                        // in the surname test for all five values.
                                                        String[] tabTemp = temp.Split(' ');
                                                        int first = 5;
                                                        if (!temp.Substring(first, temp.IndexOf(' ', first) - first).
                                                                 Equals(Rname))
                                                            registred = false;
                                                        first = temp.IndexOf(' ', first + 1) + 1;
                                                        if (!temp.Substring(first, temp.IndexOf(' ', first) - first).
                                                                 Equals(Rid))
                                                            registred = false;
                                                        first = temp.IndexOf(' ', first + 1) + 1;
                                                        // When a "surname" value exists and bin1 splits into
                                                        // four space-separated parts, one more word is
                                                        // skipped before the code is taken.
                                                        if (Registry.CurrentUser.OpenSubKey(
                                                            "SOFTWARE\\Archive It\\" +
                                                            CryptPimped.EncryptStr(
                                                                ToByte(Program.ProgramVerToString()))).
                                                                GetValue("surname") != null &&
                                                            tabTemp.Length == 4)
                                                            first = temp.IndexOf(' ', first + 1) + 1;
                                                        if (!temp.Substring(first, temp.Length - 5 - first).Equals(Rcode))
                                                            registred = false;

                                                        // bin2 goes through the same parse as bin1. Show
                                                        // writes the same payload into all five values, so a
                                                        // registered copy matches in every one.
                                                        temp =
                                                            ToString(
                                                                CryptPimped.Decrypt(
                                                                    (byte[]) bin2v401));
                                                        first = 5;
                                                        if (!temp.Substring(first, temp.IndexOf(' ', first) - first).
                                                                 Equals(Rname))
                                                            registred = false;
                                                        first = temp.IndexOf(' ', first + 1) + 1;
                                                        if (!temp.Substring(first, temp.IndexOf(' ', first) - first).
                                                                 Equals(Rid))
                                                            registred = false;
                                                        first = temp.IndexOf(' ', first + 1) + 1;
                                                        if (Registry.CurrentUser.OpenSubKey(
                                                            "SOFTWARE\\Archive It\\" +
                                                            CryptPimped.EncryptStr(
                                                                ToByte(Program.ProgramVerToString()))).
                                                                GetValue("surname") != null &&
                                                            tabTemp.Length == 4)
                                                            first = temp.IndexOf(' ', first + 1) + 1;
                                                        if (!temp.Substring(first, temp.Length - 5 - first).Equals(Rcode))
                                                            registred = false;

                                                        // bin3 is parsed the same way here. In trial state
                                                        // it holds a number and fails these comparisons,
                                                        // which only clears registred.
                                                        temp =
                                                            ToString(
                                                                CryptPimped.Decrypt(
                                                                    (byte[]) binOnv401));
                                                        first = 5;
                                                        if (!temp.Substring(first, temp.IndexOf(' ', first) - first).
                                                                 Equals(Rname))
                                                            registred = false;
                                                        first = temp.IndexOf(' ', first + 1) + 1;
                                                        if (!temp.Substring(first, temp.IndexOf(' ', first) - first).
                                                                 Equals(Rid))
                                                            registred = false;
                                                        first = temp.IndexOf(' ', first + 1) + 1;
                                                        if (Registry.CurrentUser.OpenSubKey(
                                                            "SOFTWARE\\Archive It\\" +
                                                            CryptPimped.EncryptStr(
                                                                ToByte(Program.ProgramVerToString()))).
                                                                GetValue("surname") != null &&
                                                            tabTemp.Length == 4)
                                                            first = temp.IndexOf(' ', first + 1) + 1;
                                                        if (!temp.Substring(first, temp.Length - 5 - first).Equals(Rcode))
                                                            registred = false;

                                                        temp =
                                                            ToString(
                                                                CryptPimped.Decrypt(
                                                                    (byte[]) bin4v401));
                                                        first = 5;
                                                        if (!temp.Substring(first, temp.IndexOf(' ', first) - first).
                                                                 Equals(Rname))
                                                            registred = false;
                                                        first = temp.IndexOf(' ', first + 1) + 1;
                                                        if (!temp.Substring(first, temp.IndexOf(' ', first) - first).
                                                                 Equals(Rid))
                                                            registred = false;
                                                        first = temp.IndexOf(' ', first + 1) + 1;
                                                        if (Registry.CurrentUser.OpenSubKey(
                                                            "SOFTWARE\\Archive It\\" +
                                                            CryptPimped.EncryptStr(
                                                                ToByte(Program.ProgramVerToString()))).
                                                                GetValue("surname") != null &&
                                                            tabTemp.Length == 4)
                                                            first = temp.IndexOf(' ', first + 1) + 1;
                                                        if (!temp.Substring(first, temp.Length - 5 - first).Equals(Rcode))
                                                            registred = false;

                                                        temp =
                                                            ToString(
                                                                CryptPimped.Decrypt(
                                                                    (byte[]) bin5v401));
                                                        first = 5;
                                                        if (!temp.Substring(first, temp.IndexOf(' ', first) - first).
                                                                 Equals(Rname))
                                                            registred = false;
                                                        first = temp.IndexOf(' ', first + 1) + 1;
                                                        if (!temp.Substring(first, temp.IndexOf(' ', first) - first).
                                                                 Equals(Rid))
                                                            registred = false;
                                                        first = temp.IndexOf(' ', first + 1) + 1;
                                                        if (Registry.CurrentUser.OpenSubKey(
                                                            "SOFTWARE\\Archive It\\" +
                                                            CryptPimped.EncryptStr(
                                                                ToByte(Program.ProgramVerToString()))).
                                                                GetValue("surname") != null &&
                                                            tabTemp.Length == 4)
                                                            first = temp.IndexOf(' ', first + 1) + 1;
                                                        if (!temp.Substring(first, temp.Length - 5 - first).Equals(Rcode))
                                                            registred = false;

                                                        // The registered path also needs a "date" value
                                                        // whose decrypted text starts with four year digits,
                                                        // two month digits and two day digits forming a
                                                        // valid date. The parsed date is not kept; any
                                                        // exception while reading, decrypting or parsing
                                                        // clears registred.
                                                        try
                                                        {
                                                            byte[] dane3 = (byte[])
                                                                           Registry.CurrentUser.OpenSubKey(
                                                                               "SOFTWARE\\Archive It\\" +
                                                                               CryptPimped.EncryptStr(
                                                                                   ToByte(Program.ProgramVerToString()))).
                                                                               GetValue("date");

                                                            String datastrs2 = ToString(CryptPimped.Decrypt(dane3));

                                                            DateTime dataActual = new DateTime(
                                                                int.Parse(datastrs2.Substring(0, 4)),
                                                                int.Parse(datastrs2.Substring(4, 2)),
                                                                int.Parse(datastrs2.Substring(6, 2)));
                                                        }
                                                        catch (Exception)
                                                        {
                                                            registred = false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        registred = false;
                                                    }

                                                    if (registred)
                                                    {
                                                        return 2;
                                                    }
                                                }

            // ibinOnv401 collects numbered reasons for the log message. onv401 is set when either
            // trace Show leaves behind is found: the marker value or a prog.dat record.
            Int32 ibinOnv401 = 0;

            bool onv401 = false;

            // Marker check: adds 1 when the Classes subkey's value decrypts to the same text Show
            // writes there.
            if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Classes\\" +
                                                CryptPimped.EncryptStr(ToByte(Program.ProgramVerToString())) +
                                                "\\Uninst.dat") != null)
                if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Classes\\" +
                                                    CryptPimped.EncryptStr(ToByte(Program.ProgramVerToString())) +
                                                    "\\Uninst.dat").GetValueNames() != null)
                    if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Classes\\" +
                                                        CryptPimped.EncryptStr(ToByte(Program.ProgramVerToString())) +
                                                        "\\Uninst.dat").GetValue("Uninst.dat") != null)
                    {
                        if (ToString(CryptPimped.Decrypt(
                            (byte[])Registry.CurrentUser.OpenSubKey("SOFTWARE\\Classes\\" +
                                                                    CryptPimped.EncryptStr(
                                                                        ToByte(Program.ProgramVerToString())) +
                                                                    "\\Uninst.dat").
                                                GetValue("Uninst.dat"))).Equals("obecny"))
                        {
                            onv401 = true;
                            ibinOnv401++;
                        }
                    }

            // Sprawdzenie prog.dat czy istnieje i czy ma wersję programu

            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + "prog.dat"))
            {
                byte[] logged = new byte[32];

                using (
                    FileStream fileStream = File.Open(
                        Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + "prog.dat",
                        FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    // Each 32-byte block that contains the version string adds 2, so several
                    // matching records add 2 apiece.
                    byte[] genBytes = new byte[32];

                    while (fileStream.Read(genBytes, 0, genBytes.Length) > 0)
                    {
                        if (ToString(CryptPimped.Decrypt(genBytes)).Contains(Program.ProgramVerToString()))
                        {
                            onv401 = true; // wersja jest w pliku prog.dat
                            ibinOnv401 += 2;
                        }
                    }
                }
                if (ToString(CryptPimped.Decrypt(logged)).Contains(Program.ProgramVerToString()))
                {
                    onv401 = true; // wersja jest w pliku prog.dat
                    ibinOnv401 += 2;
                }
            }

            // Earlier-run traces without the per-version subkey end the trial. Returning here also
            // guarantees that the subkey exists whenever onv401 is true in the next check, which
            // uses OpenSubKey's result without a null test.
            if (onv401 && Registry.CurrentUser.OpenSubKey("SOFTWARE\\Archive It\\" +
                                                          CryptPimped.EncryptStr(
                                                              ToByte(Program.ProgramVerToString()))) == null)
            {
                LogManager.Write(new Exception("endtrial: " + ibinOnv401 + ";"));
                return 0;
            }


            // sprawdzenie czy instnieją dane do weryfikacji.
            if (onv401 &&
                Registry.CurrentUser.OpenSubKey("SOFTWARE\\Archive It\\" +
                                                CryptPimped.EncryptStr(ToByte(Program.ProgramVerToString()))).
                    GetValue("bin1") == null)
            {
                // The same outcome follows when the subkey exists but bin1 is missing.
                LogManager.Write(new Exception("endtrial: " + ibinOnv401 + ";"));
                return 0;
            }

            // toRegister marks that stored trial values exist to validate, even when no marker or
            // prog.dat record was found.
            Boolean toRegister = false;
            if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Archive It\\" +
                                                CryptPimped.EncryptStr(ToByte(Program.ProgramVerToString()))) != null)
                if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Archive It\\" +
                                                    CryptPimped.EncryptStr(ToByte(Program.ProgramVerToString()))).
                        GetValue("bin1") != null)
                {
                    toRegister = true;
                }

            // Nothing found anywhere counts as a first installation: 30 days and 90 runs starting
            // today. Show then writes the first set of values and sends the installation request.
            if (!onv401 && !toRegister)
            {
                FirstInstallation = true;
                stringUnCode = "30";

                FirstRun = DateTime.Today;
                NumRun = 90;

                return 1;
            }


            // From here each stored trial value is parsed inside a try, and a parse failure logs a
            // fixed code (41 to 45) and ends the trial at once. A value that parses but breaks its
            // limit only clears noEndTrial and adds a flag, so all limits are evaluated before the
            // final decision.
            bool noEndTrial = true;
            // pierwsze uruchomienie
            try
            {
                Convert.ToDateTime(ToString(CryptPimped.Decrypt((byte[]) bin1v401)));
            }
            catch
            {
                LogManager.Write(new Exception("endtrial: 41;"));
                return 0;
            }


            // Days since the first run; more than 30 ends the trial and adds 1.
            TimeSpan numDays = DateTime.Today - Convert.ToDateTime(ToString(CryptPimped.Decrypt((byte[]) bin1v401)));
            FirstRun = Convert.ToDateTime(ToString(CryptPimped.Decrypt((byte[]) bin1v401)));

            if (numDays.Days > 30)
            {
                noEndTrial = false;
                ibinOnv401++;
            }
            // Example: a first run 12 days ago gives "18". The text goes negative after day 30,
            // but by then noEndTrial is false and the trial banner is not shown.
            stringUnCode = Convert.ToString(30 - numDays.Days);
            // jeżeli testy zostały zmniejszone będzie widac po dacie ostaniego uruchomienia
            try
            {
                Convert.ToDateTime(ToString(CryptPimped.Decrypt((byte[]) bin2v401)));
            }
            catch
            {
                LogManager.Write(new Exception("endtrial: 42;"));
                return 0;
            }

            // A stored last-run date after today adds 2. String.CompareTo compares the two
            // ToShortDateString texts, so the result follows text order in the current culture's
            // short-date format, not DateTime order.
            if (DateTime.Today.ToShortDateString().CompareTo(
                Convert.ToDateTime(ToString(CryptPimped.Decrypt((byte[]) bin2v401))).ToShortDateString()) < 0)
            {
                noEndTrial = false;
                ibinOnv401 += 2;
            }

            // zmniejszenie ilości testów lub ich zwiększenie za pomocą hex'ow
            try
            {
                Convert.ToInt32(ToString(CryptPimped.Decrypt((byte[]) binOnv401)));
            }
            catch
            {
                LogManager.Write(new Exception("endtrial: 43;"));
                return 0;
            }

            // A run counter below 1 adds 4 and one above 90 adds 8; 90 is the value a first
            // installation starts from.
            if (Convert.ToInt32(ToString(CryptPimped.Decrypt((byte[]) binOnv401))) < 1)
            {
                noEndTrial = false;
                ibinOnv401 += 4;
            }
            if (Convert.ToInt32(ToString(CryptPimped.Decrypt((byte[]) binOnv401))) > 90)
            {
                noEndTrial = false;
                ibinOnv401 += 8;
            }
            // The parsed counter becomes NumRun, which Show displays and stores decremented by
            // one.
            NumRun = Convert.ToInt32(ToString(CryptPimped.Decrypt((byte[]) binOnv401)));

            // 90 dni testów
            try
            {
                Convert.ToInt64(ToString(CryptPimped.Decrypt((byte[]) bin4v401)));
            }
            catch
            {
                LogManager.Write(new Exception("endtrial: 44;"));
                return 0;
            }

            // Ticks are 100-nanosecond units, so dividing by 10,000,000 gives seconds. 7,776,000
            // seconds is 90 × 86,400, so more than 90 days since the first-run ticks adds 16. The
            // 30-day date test above normally trips first.
            if ((DateTime.Today.Ticks - Convert.ToInt64(ToString(CryptPimped.Decrypt((byte[]) bin4v401)))) / 10000000 >
                7776000)
            {
                noEndTrial = false;
                ibinOnv401 += 16;
            }

            try
            {
                Convert.ToInt64(ToString(CryptPimped.Decrypt((byte[]) bin5v401)));
            }
            catch
            {
                LogManager.Write(new Exception("endtrial: 45;"));
                return 0;
            }

            // Stored last-run ticks later than today's ticks add 32.
            if (DateTime.Today.Ticks - Convert.ToInt64(ToString(CryptPimped.Decrypt((byte[]) bin5v401))) < 0)
            {
                noEndTrial = false;
                ibinOnv401 += 32;
            }


            // All limits passed, so the trial continues. Otherwise the log carries the summed
            // flags: for example, the marker (1), one prog.dat record (2) and a run counter of 0
            // (4) log 7.
            if (noEndTrial)
            {
                return 1;
            }
            else
            {
                LogManager.Write(new Exception("endtrial4: " + ibinOnv401 + ";"));
                return 0;
            }
        }

        /// <summary>
        /// Returns true when the decrypted "date" value (first eight characters read as year, month
        /// and day) plus one year is still earlier than Program.dVerDate. Any exception, including
        /// a missing subkey or value or a malformed string, yields false, so this method never
        /// reports an update on unreadable data.
        /// </summary>
        private bool CheckIfNeedUpdate()
        {
            try
            {
                byte[] dane3 = (byte[])
                               Registry.CurrentUser.OpenSubKey(
                                   "SOFTWARE\\Archive It\\" +
                                   CryptPimped.EncryptStr(ToByte(Program.ProgramVerToString()))).
                                   GetValue("date");

                String data3 = ToString(CryptPimped.Decrypt(dane3));

                DateTime dataOfActual = new DateTime(
                    int.Parse(data3.Substring(0, 4)),
                    int.Parse(data3.Substring(4, 2)),
                    int.Parse(data3.Substring(6, 2)));

                if (dataOfActual.AddYears(1) < Program.dVerDate)
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Closing the main window also closes this hidden splash. Show and bwsRegister_Click
        /// attach this handler to every main window they create.
        /// </summary>
        private void frmMainForm2_FormClosed(Object sender, FormClosedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Clicks on the register panel and both of its labels land here. DialogResult.OK from
        /// RegisterForm opens the main window the same way Show does, without re-running
        /// CheckIfTrial or changing Program.State. Any other result closes the splash.
        /// </summary>
        private void bwsRegister_Click(Object sender, EventArgs e)
        {
            RegisterForm RegisterForm = new RegisterForm();
            DialogResult result = RegisterForm.ShowDialog();
            if (result == DialogResult.OK)
            {
                frmMainForm2 = new frmMainForm2(this, sPATH);
                frmMainForm2.FormClosed += new FormClosedEventHandler(this.frmMainForm2_FormClosed);
                frmMainForm2.Opacity = 0;
                frmMainForm2.Show();
                frmMainForm2.Opacity = 100;
                this.Visible = false;
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// The quit panel and its labels close the splash; the main window has not been created
        /// when these buttons are visible.
        /// </summary>
        private void bwsQuit_Click(Object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Lets other code remove the registration text and both buttons from the splash.
        /// </summary>
        public void HideRegister()
        {
            lblRegister.Visible = false;
            bwsRegister.Visible = false;
            bwsQuit.Visible = false;
        }

        public void SetLoginVisible(bool bVisible)
        {
        }

        /// <summary>
        /// Reveals the information line in the middle of the splash, hidden until now, and fills it
        /// with the caller's text.
        /// </summary>
        public void SetInformationText(string sText)
        {
            lblLoginToDatabase.Visible = true;
            lblLoginToDatabase.Text = sText;
        }

        /// <summary>
        /// Expects "first:second" text. The part after the colon goes after the first localized
        /// phrase, and the part before it after the second. Example: "abc:xyz" shows phrase1 xyz
        /// phrase2 abc. Anything after a second colon is dropped, and text without a colon leaves
        /// words with one element, so words[1] throws IndexOutOfRangeException.
        /// </summary>
        public void SetLoginText(string sDatabaseName)
        {
            string sDatabaseNameEx = sDatabaseName;
            String[] words;
            String user, pass;

            char delimiter = ':';
            words = sDatabaseNameEx.Split(delimiter);

            user = words[0];
            pass = words[1];

            lblLoginToDatabase.Visible = true;
            lblLoginToDatabase.Text = DataLang.SelectLang("SplashScreen", "lblLoginToDatabase") + " " + pass +
                                      " " + DataLang.SelectLang("SplashScreen", "lblLoginToDatabase2") + " " + user;

        }

        /// <summary>
        /// KeyValue 13 is the Enter key. It sets bPasswordOK and leaves the key event otherwise
        /// unhandled.
        /// </summary>
        private void tbxPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                bPasswordOK = true;
            }
        }


        #endregion reszta
    }
}
