using System;
using System.Windows.Forms;
using Personal_Archive.Properties;

namespace renlevik
{
    partial class RemoteBackup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblDatabaseName;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cbxRecent;
        private System.Windows.Forms.Label lblServerName;
        private System.Windows.Forms.ComboBox cbxServerName;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblBackupDate;
        private System.Windows.Forms.FolderBrowserDialog fbdBrowserDialog;
        private System.Windows.Forms.Button bwsCancel;
        private System.Windows.Forms.Button bwsBackup;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.RightToLeft = Program.rightLeft;

            this.panel1 = new System.Windows.Forms.Panel();
            this.lblBackupDate = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblServerName = new System.Windows.Forms.Label();
            this.cbxServerName = new System.Windows.Forms.ComboBox();
            this.cbxRecent = new System.Windows.Forms.ComboBox();
            this.lblDatabaseName = new System.Windows.Forms.Label();
            this.fbdBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.bwsBackup = new System.Windows.Forms.Button();
            this.bwsCancel = new System.Windows.Forms.Button();
            this.panel2 = new Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblBackupDate);
            this.panel1.Controls.Add(this.lblInfo);
            this.panel1.Controls.Add(this.lblServerName);
            this.panel1.Controls.Add(this.cbxServerName);
            this.panel1.Controls.Add(this.cbxRecent);
            this.panel1.Controls.Add(this.lblDatabaseName);
            this.panel1.Location = new System.Drawing.Point(7, 3);

            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(319, 179);
            this.panel1.TabIndex = 0;
            // 
            // lblBackupDate
            // 
            this.lblBackupDate.AutoSize = true;
            this.lblBackupDate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, 
                System.Drawing.GraphicsUnit.Point, 238);
            this.lblBackupDate.Location = new System.Drawing.Point(16, 151);
            this.lblBackupDate.Name = "lblBackupDate";
            this.lblBackupDate.Size = new System.Drawing.Size(36, 14);
            this.lblBackupDate.TabIndex = 23;
            this.lblBackupDate.Text = "Date";
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, 
                System.Drawing.GraphicsUnit.Point, 238);
            this.lblInfo.Location = new System.Drawing.Point(16, 126);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(259, 20);
            this.lblInfo.TabIndex = 22;
            this.lblInfo.Text = "Backup Date:";
            // 
            // lblServerName
            // 
            this.lblServerName.AutoSize = true;
            this.lblServerName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, 
                System.Drawing.GraphicsUnit.Point, 238);
            this.lblServerName.Location = new System.Drawing.Point(16, 18);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(83, 14);
            this.lblServerName.TabIndex = 21;
            this.lblServerName.Text = "Server Name";
            // 
            // cbxServerName
            // 
            this.cbxServerName.FormattingEnabled = true;
            this.cbxServerName.Location = new System.Drawing.Point(16, 39);
            this.cbxServerName.Name = "cbxServerName";
            this.cbxServerName.Size = new System.Drawing.Size(184, 22);
            this.cbxServerName.TabIndex = 2;
            this.cbxServerName.SelectedIndexChanged += new System.EventHandler(
                this.cbxServerName_SelectedIndexChanged);
            this.cbxServerName.TextChanged += new System.EventHandler(this.cbxServerName_TextChanged);
            // 
            // cbxRecent
            // 
            this.cbxRecent.FormattingEnabled = true;
            this.cbxRecent.Location = new System.Drawing.Point(16, 92);
            this.cbxRecent.MaxDropDownItems = 10;
            this.cbxRecent.MaxLength = 128;
            this.cbxRecent.Name = "cbxRecent";
            this.cbxRecent.Size = new System.Drawing.Size(291, 22);
            this.cbxRecent.TabIndex = 3;
            this.cbxRecent.SelectedIndexChanged += new System.EventHandler(this.cbxRecent_SelectedIndexChanged);
            this.cbxRecent.TextChanged += new System.EventHandler(this.cbxRecent_TextChanged);
            // 
            // lblDatabaseName
            // 
            this.lblDatabaseName.AutoSize = true;
            this.lblDatabaseName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, 
                System.Drawing.GraphicsUnit.Point, 238);
            this.lblDatabaseName.Location = new System.Drawing.Point(13, 74);
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.lblDatabaseName.Size = new System.Drawing.Size(105, 14);
            this.lblDatabaseName.TabIndex = 4;
            this.lblDatabaseName.Text = "Database name:";
            // 
            // bwsBackup
            // 
            this.bwsBackup.BackgroundImage = Resources.gorny_panel;
            this.bwsBackup.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsBackup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsBackup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, 
                System.Drawing.GraphicsUnit.Point, 238);
            this.bwsBackup.ForeColor = System.Drawing.Color.White;
            this.bwsBackup.Image = Resources.btn_open;
            this.bwsBackup.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsBackup.Location = new System.Drawing.Point(0, 0);
            this.bwsBackup.Name = "bwsBackup";
            this.bwsBackup.Size = new System.Drawing.Size(158, 33);
            this.bwsBackup.TabIndex = 9;
            this.bwsBackup.Text = "  Backup";
            this.bwsBackup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsBackup.UseVisualStyleBackColor = true;
            this.bwsBackup.Click += new System.EventHandler(this.bwsBackup_Click);
            // 
            // bwsCancel
            // 
            this.bwsCancel.BackgroundImage = Resources.gorny_panel;
            this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, 
                System.Drawing.GraphicsUnit.Point, 238);
            this.bwsCancel.ForeColor = System.Drawing.Color.White;
            this.bwsCancel.Image = Resources.btn_cancel;
            this.bwsCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsCancel.Location = new System.Drawing.Point(158, 0);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new System.Drawing.Size(159, 33);
            this.bwsCancel.TabIndex = 8;
            this.bwsCancel.Text = "  Anuluj";
            this.bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsCancel.UseVisualStyleBackColor = true;
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = Resources.gorny_panel;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.bwsBackup);
            this.panel2.Controls.Add(this.bwsCancel);
            this.panel2.Location = new System.Drawing.Point(7, 188);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(319, 35);
            this.panel2.TabIndex = 8;
            // 
            // RemoteBackup
            // 
            this.AcceptButton = this.bwsBackup;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(333, 228);
            this.Controls.Add(this.panel2);
            this.Controls.Add(panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemoteBackup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Backup Remote database";
            this.Load += new System.EventHandler(this.RemoteBackup_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
