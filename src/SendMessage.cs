/*
 * Shows a dialog where the user types a mail address and a message, then sends both as query
 * values of a web request through a hidden browser control. Clicking send builds the request
 * address and keeps the dialog open. When the page finishes loading, its body text picks a success
 * or an error notice, and either way the dialog closes. On load, the first page of both tab
 * controls is selected and the visible texts are replaced with strings from DataLang.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Crownwood.DotNetMagic.Controls;

namespace renlevik
{
    public class SendMessage : System.Windows.Forms.Form
    { 
        #region MyRegion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Kept invisible and tiny; it only carries the send request and its reply, which
        /// webBrowser_DocumentCompleted handles.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowser;

        /// <summary>
        /// Its tabs are always hidden, so pages change only through SelectedIndex; tcButtons holds
        /// the matching button row.
        /// </summary>
        private Crownwood.DotNetMagic.Controls.TabControl tcRegister;
        private Crownwood.DotNetMagic.Controls.TabPage tabpageCode;
        private Crownwood.DotNetMagic.Controls.TabPage tabpageFinish;
        private System.Windows.Forms.TextBox textboxMail;
        private System.Windows.Forms.Label lblMail;
        private Crownwood.DotNetMagic.Controls.TabControl tcButtons;
        private Crownwood.DotNetMagic.Controls.TabPage tabpageButtonsFinish;
        private System.Windows.Forms.RichTextBox rtbFinish;
        private Crownwood.DotNetMagic.Controls.TitleBar titlebarFinish;
        private PimpedButton bwsFinish;
        private System.Windows.Forms.SplitContainer scRegisterForm;
        private TextBox textboxMessage;
        private Crownwood.DotNetMagic.Controls.TabPage tabpageButtonsCode;
        public System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Panel panelTitlebar;
        private System.Windows.Forms.Label lblTitlebarMessage;
        private Button bwsCancel;
        private Button bwsSendMessage;  
        /// <summary>
        /// Disposes the designer container only on an explicit Dispose call, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.tcRegister = new Crownwood.DotNetMagic.Controls.TabControl();
            this.tabpageCode = new Crownwood.DotNetMagic.Controls.TabPage();
            this.panelTitlebar = new System.Windows.Forms.Panel();
            this.lblTitlebarMessage = new System.Windows.Forms.Label();
            this.textboxMessage = new System.Windows.Forms.TextBox();
            this.textboxMail = new System.Windows.Forms.TextBox();
            this.lblMail = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.tabpageFinish = new Crownwood.DotNetMagic.Controls.TabPage();
            this.rtbFinish = new System.Windows.Forms.RichTextBox();
            this.titlebarFinish = new Crownwood.DotNetMagic.Controls.TitleBar();
            this.tcButtons = new Crownwood.DotNetMagic.Controls.TabControl();
            this.tabpageButtonsCode = new Crownwood.DotNetMagic.Controls.TabPage();
            this.bwsSendMessage = new System.Windows.Forms.Button();
            this.bwsCancel = new System.Windows.Forms.Button();
            this.tabpageButtonsFinish = new Crownwood.DotNetMagic.Controls.TabPage();
            this.scRegisterForm = new System.Windows.Forms.SplitContainer();
            this.tcRegister.SuspendLayout();
            this.tabpageCode.SuspendLayout();
            this.panelTitlebar.SuspendLayout();
            this.tabpageFinish.SuspendLayout();
            this.tcButtons.SuspendLayout();
            this.tabpageButtonsCode.SuspendLayout();
            this.scRegisterForm.Panel1.SuspendLayout();
            this.scRegisterForm.Panel2.SuspendLayout();
            this.scRegisterForm.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.AllowWebBrowserDrop = false;
            this.webBrowser.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser.Location = new System.Drawing.Point(475, 35);
            this.webBrowser.MinimumSize = new System.Drawing.Size(23, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScrollBarsEnabled = false;
            this.webBrowser.Size = new System.Drawing.Size(23, 20);
            this.webBrowser.TabIndex = 0;
            this.webBrowser.Url = new System.Uri("", System.UriKind.Relative);
            this.webBrowser.Visible = false;
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            // 
            // tcRegister
            // 
            this.tcRegister.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.tcRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcRegister.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tcRegister.HideTabsMode = Crownwood.DotNetMagic.Controls.HideTabsModes.HideAlways;
            this.tcRegister.Location = new System.Drawing.Point(0, 0);
            this.tcRegister.Name = "tcRegister";
            this.tcRegister.OfficeDockSides = false;
            this.tcRegister.SelectedIndex = 0;
            this.tcRegister.ShowDropSelect = false;
            this.tcRegister.Size = new System.Drawing.Size(505, 238);
            this.tcRegister.TabIndex = 1;
            this.tcRegister.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.tabpageCode,
            this.tabpageFinish});
            this.tcRegister.TextTips = true;
            // 
            // tabpageCode
            // 
            this.tabpageCode.AutoSize = true;
            this.tabpageCode.BackColor = System.Drawing.Color.Transparent;            
            this.tabpageCode.Controls.Add(this.panelTitlebar);
            this.tabpageCode.Controls.Add(this.textboxMessage);
            this.tabpageCode.Controls.Add(this.textboxMail);
            this.tabpageCode.Controls.Add(this.lblMail);
            this.tabpageCode.Controls.Add(this.webBrowser);
            this.tabpageCode.Controls.Add(this.lblMessage);
            this.tabpageCode.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabpageCode.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabpageCode.InactiveTextColor = System.Drawing.Color.Empty;
            this.tabpageCode.Location = new System.Drawing.Point(1, 1);
            this.tabpageCode.Name = "tabpageCode";
            this.tabpageCode.SelectBackColor = System.Drawing.Color.Empty;
            this.tabpageCode.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tabpageCode.SelectTextColor = System.Drawing.Color.Empty;
            this.tabpageCode.Size = new System.Drawing.Size(503, 236);
            this.tabpageCode.TabIndex = 4;
            this.tabpageCode.Title = "Code";
            this.tabpageCode.ToolTip = "Page";
            // 
            // panelTitlebar
            // 
            this.panelTitlebar.BackgroundImage = global::Personal_Archive.Properties.Resources.panelSysBar;
            this.panelTitlebar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelTitlebar.Controls.Add(this.lblTitlebarMessage);
            this.panelTitlebar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitlebar.Location = new System.Drawing.Point(0, 0);
            this.panelTitlebar.Name = "panelTitlebar";
            this.panelTitlebar.Size = new System.Drawing.Size(503, 22);
            this.panelTitlebar.TabIndex = 11;
            // 
            // lblTitlebarMessage
            // 
            this.lblTitlebarMessage.BackColor = System.Drawing.Color.Transparent;            
            this.lblTitlebarMessage.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTitlebarMessage.ForeColor = System.Drawing.Color.White;            
            this.lblTitlebarMessage.Location = new System.Drawing.Point(6, 4);
            this.lblTitlebarMessage.Name = "lblTitlebarMessage";
            this.lblTitlebarMessage.Size = new System.Drawing.Size(343, 13);
            this.lblTitlebarMessage.TabIndex = 0;
            this.lblTitlebarMessage.Text = "label1";
            // 
            // textboxMessage
            // 
            this.textboxMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textboxMessage.Location = new System.Drawing.Point(123, 66);            
            this.textboxMessage.MaxLength = 1024;
            this.textboxMessage.Multiline = true;
            this.textboxMessage.Name = "textboxMessage";
            this.textboxMessage.Size = new System.Drawing.Size(375, 160);
            this.textboxMessage.TabIndex = 8;
            // 
            // textboxMail
            // 
            this.textboxMail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textboxMail.Location = new System.Drawing.Point(123, 35);
            this.textboxMail.MaxLength = 128;
            this.textboxMail.Name = "textboxMail";
            this.textboxMail.Size = new System.Drawing.Size(217, 21);
            this.textboxMail.TabIndex = 3;
            // 
            // lblMail
            // 
            this.lblMail.AutoSize = true;            
            this.lblMail.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblMail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblMail.Location = new System.Drawing.Point(12, 35);
            this.lblMail.Name = "lblMail";
            this.lblMail.Size = new System.Drawing.Size(31, 14);
            this.lblMail.TabIndex = 2;
            this.lblMail.Text = "Mail";
            // 
            // lblMessage
            // 
            this.lblMessage.AllowDrop = true;
            this.lblMessage.AutoSize = true;            
            this.lblMessage.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblMessage.Location = new System.Drawing.Point(12, 66);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(110, 140);
            this.lblMessage.TabIndex = 9;
            this.lblMessage.Text = "dghdfghdfghdfb\r\nfgd g\r\nfdg\r\nfdg\r\ngfdgdg\r\n\r\n\r\nfdgf\r\n\r\n\r\n";
            // 
            // tabpageFinish
            // 
            this.tabpageFinish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.tabpageFinish.Controls.Add(this.rtbFinish);
            this.tabpageFinish.Controls.Add(this.titlebarFinish);
            this.tabpageFinish.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabpageFinish.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabpageFinish.InactiveTextColor = System.Drawing.Color.Empty;
            this.tabpageFinish.Location = new System.Drawing.Point(1, 1);
            this.tabpageFinish.Name = "tabpageFinish";
            this.tabpageFinish.SelectBackColor = System.Drawing.Color.Empty;
            this.tabpageFinish.Selected = false;
            this.tabpageFinish.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tabpageFinish.SelectTextColor = System.Drawing.Color.Empty;
            this.tabpageFinish.Size = new System.Drawing.Size(503, 236);
            this.tabpageFinish.TabIndex = 5;
            this.tabpageFinish.ToolTip = "Page";
            // 
            // rtbFinish
            // 
            this.rtbFinish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.rtbFinish.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbFinish.Cursor = System.Windows.Forms.Cursors.Default;            
            this.rtbFinish.Location = new System.Drawing.Point(12, 32);
            this.rtbFinish.Name = "rtbFinish";
            this.rtbFinish.ReadOnly = true;
            this.rtbFinish.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbFinish.ShortcutsEnabled = false;
            this.rtbFinish.Size = new System.Drawing.Size(332, 45);
            this.rtbFinish.TabIndex = 2;
            this.rtbFinish.Text = "Thank you for your registration. Click finish button to close window";
            // 
            // titlebarFinish
            // 
            this.titlebarFinish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.titlebarFinish.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlebarFinish.GradientColoring = Crownwood.DotNetMagic.Controls.GradientColoring.OneColor;
            this.titlebarFinish.Location = new System.Drawing.Point(0, 0);
            this.titlebarFinish.MouseOverColor = System.Drawing.Color.Empty;
            this.titlebarFinish.Name = "titlebarFinish";
            this.titlebarFinish.Size = new System.Drawing.Size(503, 20);
            this.titlebarFinish.TabIndex = 0;
            this.titlebarFinish.Text = "Registration complited";            
            // 
            // tcButtons
            // 
            this.tcButtons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.tcButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcButtons.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tcButtons.HideTabsMode = Crownwood.DotNetMagic.Controls.HideTabsModes.HideAlways;
            this.tcButtons.Location = new System.Drawing.Point(0, 0);
            this.tcButtons.Name = "tcButtons";            
            this.tcButtons.OfficeDockSides = false;
            this.tcButtons.SelectedIndex = 0;
            this.tcButtons.ShowDropSelect = false;
            this.tcButtons.Size = new System.Drawing.Size(505, 38);
            this.tcButtons.TabIndex = 2;
            this.tcButtons.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.tabpageButtonsCode,
            this.tabpageButtonsFinish});
            this.tcButtons.TextTips = true;
            // 
            // tabpageButtonsCode
            // 
            this.tabpageButtonsCode.BackColor = System.Drawing.Color.Transparent;
            this.tabpageButtonsCode.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.tabpageButtonsCode.Controls.Add(this.bwsSendMessage);
            this.tabpageButtonsCode.Controls.Add(this.bwsCancel);
            this.tabpageButtonsCode.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabpageButtonsCode.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabpageButtonsCode.InactiveTextColor = System.Drawing.Color.Empty;
            this.tabpageButtonsCode.Location = new System.Drawing.Point(1, 1);
            this.tabpageButtonsCode.Name = "tabpageButtonsCode";
            this.tabpageButtonsCode.SelectBackColor = System.Drawing.Color.Empty;
            this.tabpageButtonsCode.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tabpageButtonsCode.SelectTextColor = System.Drawing.Color.Empty;
            this.tabpageButtonsCode.Size = new System.Drawing.Size(503, 36);
            this.tabpageButtonsCode.TabIndex = 4;
            this.tabpageButtonsCode.Title = "Code";
            this.tabpageButtonsCode.ToolTip = "Page";
            // 
            // bwsSendMessage
            // 
            this.bwsSendMessage.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsSendMessage.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsSendMessage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsSendMessage.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsSendMessage.ForeColor = System.Drawing.Color.White;
            this.bwsSendMessage.Image = global::Personal_Archive.Properties.Resources._16x16registration;
            this.bwsSendMessage.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsSendMessage.Location = new System.Drawing.Point(153, 1);
            this.bwsSendMessage.Name = "bwsSendMessage";
            this.bwsSendMessage.Size = new System.Drawing.Size(175, 35);
            this.bwsSendMessage.TabIndex = 22;
            this.bwsSendMessage.Text = "   SendMessage";
            this.bwsSendMessage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsSendMessage.UseVisualStyleBackColor = false;
            this.bwsSendMessage.Click += new System.EventHandler(this.bwsSendMessage_Click);
            // 
            // bwsCancel
            // 
            this.bwsCancel.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsCancel.ForeColor = System.Drawing.Color.White;
            this.bwsCancel.Image = global::Personal_Archive.Properties.Resources._16x16cancel;
            this.bwsCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsCancel.Location = new System.Drawing.Point(328, 1);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new System.Drawing.Size(175, 34);
            this.bwsCancel.TabIndex = 21;
            this.bwsCancel.Text = "   Cancel";
            this.bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsCancel.UseVisualStyleBackColor = false;
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // tabpageButtonsFinish
            // 
            this.tabpageButtonsFinish.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabpageButtonsFinish.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabpageButtonsFinish.InactiveTextColor = System.Drawing.Color.Empty;
            this.tabpageButtonsFinish.Location = new System.Drawing.Point(1, 1);
            this.tabpageButtonsFinish.Name = "tabpageButtonsFinish";
            this.tabpageButtonsFinish.SelectBackColor = System.Drawing.Color.Empty;
            this.tabpageButtonsFinish.Selected = false;
            this.tabpageButtonsFinish.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tabpageButtonsFinish.SelectTextColor = System.Drawing.Color.Empty;
            this.tabpageButtonsFinish.Size = new System.Drawing.Size(503, 36);
            this.tabpageButtonsFinish.TabIndex = 5;
            this.tabpageButtonsFinish.Title = "Finish";
            this.tabpageButtonsFinish.ToolTip = "Page";
            // 
            // scRegisterForm
            // 
            this.scRegisterForm.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scRegisterForm.Location = new System.Drawing.Point(3, 6);
            this.scRegisterForm.Name = "scRegisterForm";
            this.scRegisterForm.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scRegisterForm.Panel1
            // 
            this.scRegisterForm.Panel1.Controls.Add(this.tcRegister);
            // 
            // scRegisterForm.Panel2
            // 
            this.scRegisterForm.Panel2.Controls.Add(this.tcButtons);
            this.scRegisterForm.Size = new System.Drawing.Size(505, 280);
            this.scRegisterForm.SplitterDistance = 238;
            this.scRegisterForm.TabIndex = 3;
            // 
            // SendMessage
            // 
            this.AcceptButton = this.bwsSendMessage;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));            
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(510, 288);
            this.Controls.Add(this.scRegisterForm);            
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;            
            this.Name = "SendMessage";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;            
            this.Text = "Send Message";
            this.Load += new System.EventHandler(this.SendMessage_Load);
            this.tcRegister.ResumeLayout(false);
            this.tcRegister.PerformLayout();
            this.tabpageCode.ResumeLayout(false);
            this.tabpageCode.PerformLayout();
            this.panelTitlebar.ResumeLayout(false);
            this.tabpageFinish.ResumeLayout(false);
            this.tcButtons.ResumeLayout(false);
            this.tabpageButtonsCode.ResumeLayout(false);
            this.scRegisterForm.Panel1.ResumeLayout(false);
            this.scRegisterForm.Panel2.ResumeLayout(false);
            this.scRegisterForm.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public SendMessage()
        {
            InitializeComponent();
            // Sets the finish-page texts as soon as the controls exist; LoadLang later replaces
            // the title bar text using a different language key.
            this.titlebarFinish.Text = DataLang.SelectLang("SendMessage", "FinishBar");
            this.rtbFinish.Text = DataLang.SelectLang("SendMessage", "FinishText");
        }     

        /// <summary>
        /// Maps each char to one byte by its code, so "Ab" gives {65, 98}; Convert.ToByte throws
        /// OverflowException for any char above 255.
        /// </summary>
        byte[] ToByte(string temp)
        {
            byte[] temp2 = new byte[temp.Length];
            for (int i = 0; i < temp.Length; i++)
            {
                temp2[i] = Convert.ToByte(temp[i]);
            }

            return temp2;
        }

        /// <summary>
        /// Reverses ToByte one byte at a time, so {65, 98} gives "Ab".
        /// </summary>
        string ToString(byte[] temp)
        {
            string temp2 = "";
            for (int i = 0; i < temp.Length; i++)
            {
                temp2 = temp2 + Convert.ToChar (temp[i]);
            }

            return temp2;
        }

        #region Funkcje                

        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

            // The reply is read as the body's markup, so only a body of exactly "OK" counts as
            // success.
            string checkCode = webBrowser.Document.Body.InnerHtml;

            if (checkCode == "OK")
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("SendMessage", "MessageSend"), AIMsg.AIMsgButtons.Ok);
                this.Close();
            }
            else if (checkCode != null && checkCode != "OK")
            {
                // Any other non-null reply, such as an error page, reports failure; a null body
                // shows nothing and leaves the dialog open.
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("SendMessage", "Error"), AIMsg.AIMsgButtons.Ok);
                this.Close();
            }
        
        }

        void LoadLang()
        {
            // Reads the language setting from the config store; Rows[0] needs at least one row in
            // the result, or it throws.
            DataBase db = new DataBase(Program.AppDir + "\\CONFIG", DataBase.DataBaseType.config);
            db.SelectRows("LANGUAGE", "PARAMS");
            string lang = db.dtTable.Rows[0].ItemArray[0].ToString();
            db.Dispose();
            db = null;

            // Each text is looked up under the SendMessage section, with the control's name as the
            // key.
            this.Text = DataLang.SelectLang("SendMessage", "SendMessage");
            lblTitlebarMessage.Text = DataLang.SelectLang("SendMessage", "titlebarMessage");
            this.titlebarFinish.Text = DataLang.SelectLang("SendMessage", "titlebarFinish");
            lblMail.Text = DataLang.SelectLang("SendMessage", "lblMail");
            lblMessage.Text = DataLang.SelectLang("SendMessage", "lblMessage");
            bwsCancel.Text = DataLang.SelectLang("SendMessage", "bwsCancel");                      
            bwsSendMessage.Text = DataLang.SelectLang("SendMessage", "bwsSendMessage");                      
        }

        private void bwsCancel_Click(object sender, EventArgs e)
        {
            // Closes with Cancel, so a caller using ShowDialog sees the dialog as dismissed.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        private void tabPage1_PropertyChanged(Crownwood.DotNetMagic.Controls.TabPage page, Crownwood.DotNetMagic.Controls.TabPage.Property prop, object oldValue)
        {

        }

        private void richtextboxAbout_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }

        private void bwsSendMessage_Click(object sender, EventArgs e)
        {
            // Both fields are percent-escaped, so spaces, & or = in the text keep the query
            // intact; the reply arrives later in webBrowser_DocumentCompleted.
            webBrowser.Url = new Uri("http://www.board.example/sendmsg/sendmessage.php?usermail=" + Uri.EscapeDataString(this.textboxMail.Text) + "&message=" + Uri.EscapeDataString(this.textboxMessage.Text), System.UriKind.Absolute);
            // The button's DialogResult is Cancel, which would close the dialog on click;
            // resetting it to None keeps the dialog open until the reply arrives.
            this.DialogResult = DialogResult.None;
        }

        private void SendMessage_Load(object sender, EventArgs e)
        {
            // Shows the entry page and its button row before LoadLang sets the texts.
            tcButtons.SelectedIndex = 0;
            tcRegister.SelectedIndex = 0;
            LoadLang();
        }        
    }
}
