namespace renlevik
{
    partial class DatabasesMngr
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tooltipUserLogin = new System.Windows.Forms.ToolTip(this.components);
            this.scTypePassword = new System.Windows.Forms.SplitContainer();
            this.cbxDatabaseName = new System.Windows.Forms.ComboBox();
            this.lblDatabaseName = new System.Windows.Forms.Label();
            this.cbxServerName = new System.Windows.Forms.ComboBox();
            this.lblServerName = new System.Windows.Forms.Label();
            this.bwsCancel = new System.Windows.Forms.Button();
            this.bwsDrop = new System.Windows.Forms.Button();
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
            this.scTypePassword.Panel1.Controls.Add(this.cbxDatabaseName);
            this.scTypePassword.Panel1.Controls.Add(this.lblDatabaseName);
            this.scTypePassword.Panel1.Controls.Add(this.cbxServerName);
            this.scTypePassword.Panel1.Controls.Add(this.lblServerName);
            this.scTypePassword.Panel1MinSize = 50;
            // 
            // scTypePassword.Panel2
            // 
            this.scTypePassword.Panel2.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.scTypePassword.Panel2.Controls.Add(this.bwsCancel);
            this.scTypePassword.Panel2.Controls.Add(this.bwsDrop);
            this.scTypePassword.Size = new System.Drawing.Size(296, 212);
            this.scTypePassword.SplitterDistance = 172;
            this.scTypePassword.TabIndex = 7;
            // 
            // cbxDatabaseName
            // 
            this.cbxDatabaseName.FormattingEnabled = true;
            this.cbxDatabaseName.Location = new System.Drawing.Point(12, 113);
            this.cbxDatabaseName.Name = "cbxDatabaseName";
            this.cbxDatabaseName.Size = new System.Drawing.Size(249, 21);
            this.cbxDatabaseName.TabIndex = 24;
            this.cbxDatabaseName.TextChanged += new System.EventHandler(this.cbxDatabaseName_TextChanged);
            // 
            // lblDatabaseName
            // 
            this.lblDatabaseName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblDatabaseName.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lblDatabaseName.Location = new System.Drawing.Point(9, 84);
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.lblDatabaseName.Size = new System.Drawing.Size(264, 17);
            this.lblDatabaseName.TabIndex = 23;
            this.lblDatabaseName.Text = "Database name:";
            // 
            // cbxServerName
            // 
            this.cbxServerName.FormattingEnabled = true;
            this.cbxServerName.Location = new System.Drawing.Point(12, 40);
            this.cbxServerName.Name = "cbxServerName";
            this.cbxServerName.Size = new System.Drawing.Size(249, 21);
            this.cbxServerName.TabIndex = 2;
            this.cbxServerName.SelectedIndexChanged += new System.EventHandler(this.cbxServerName_SelectedIndexChanged);
            this.cbxServerName.TextChanged += new System.EventHandler(this.cbxServerName_TextChanged);
            // 
            // lblServerName
            // 
            this.lblServerName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblServerName.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.lblServerName.Location = new System.Drawing.Point(9, 11);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(264, 16);
            this.lblServerName.TabIndex = 20;
            this.lblServerName.Text = "Server name:";
            // 
            // bwsCancel
            // 
            this.bwsCancel.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.bwsCancel.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancel.FlatAppearance.BorderSize = 0;
            this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsCancel.ForeColor = System.Drawing.Color.White;
            this.bwsCancel.Image = global::Personal_Archive.Properties.Resources.btn_cancel;
            this.bwsCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsCancel.Location = new System.Drawing.Point(147, 1);
            this.bwsCancel.Margin = new System.Windows.Forms.Padding(0);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new System.Drawing.Size(147, 33);
            this.bwsCancel.TabIndex = 5;
            this.bwsCancel.Text = "  Cancel";
            this.bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsCancel.UseVisualStyleBackColor = false;
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // bwsDrop
            // 
            this.bwsDrop.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.bwsDrop.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsDrop.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsDrop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsDrop.ForeColor = System.Drawing.Color.White;
            this.bwsDrop.Image = global::Personal_Archive.Properties.Resources.btn_open;
            this.bwsDrop.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsDrop.Location = new System.Drawing.Point(0, 1);
            this.bwsDrop.Margin = new System.Windows.Forms.Padding(0);
            this.bwsDrop.Name = "bwsDrop";
            this.bwsDrop.Size = new System.Drawing.Size(147, 33);
            this.bwsDrop.TabIndex = 4;
            this.bwsDrop.Text = "  Drop";
            this.bwsDrop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsDrop.UseVisualStyleBackColor = false;
            this.bwsDrop.Click += new System.EventHandler(this.bwsDrop_Click);
            // 
            // DatabasesMngr
            // 
            this.AcceptButton = this.bwsDrop;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(312, 228);
            this.Controls.Add(this.scTypePassword);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabasesMngr";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Drop Database";
            this.Load += new System.EventHandler(this.DatabasesMngr_Load);
            this.scTypePassword.Panel1.ResumeLayout(false);
            this.scTypePassword.Panel2.ResumeLayout(false);
            this.scTypePassword.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolTip tooltipUserLogin;
        private System.Windows.Forms.SplitContainer scTypePassword;
        private System.Windows.Forms.Label lblServerName;
        private System.Windows.Forms.ComboBox cbxServerName;
        private System.Windows.Forms.Label lblDatabaseName;
        private System.Windows.Forms.ComboBox cbxDatabaseName;
        private System.Windows.Forms.Button bwsDrop;
        private System.Windows.Forms.Button bwsCancel;
    }
}
