/*
 * A dialog that asks for a server name or IP and a database name. When Open is clicked, it joins
 * them into a Firebird "host:path" string, stores it in sPath and closes with DialogResult.OK.
 * Cancel closes the dialog without setting sPath. After the designer setup, the constructor
 * applies the shared font and the localized captions.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.ComponentModel;
using Crownwood.DotNetMagic.Forms;
using FirebirdSql.Data.FirebirdClient;
using System.Drawing;

namespace renlevik
{
    public class RemoteDatabaseForm : DotNetMagicForm
    {
        #region Деизайнерская хуйня
        private System.ComponentModel.IContainer components;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDatabaseName = new System.Windows.Forms.Label();
            this.txtDatabaseName = new System.Windows.Forms.TextBox();
            this.lblCompName = new System.Windows.Forms.Label();
            this.txtCompName = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.bwsOK = new PimpedButton();
            this.bwsCancel = new PimpedButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblDatabaseName);
            this.panel1.Controls.Add(this.txtDatabaseName);
            this.panel1.Controls.Add(this.lblCompName);
            this.panel1.Controls.Add(this.txtCompName);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(260, 150);
            this.panel1.TabIndex = 0;
            // 
            // lblDatabaseName
            // 
            this.lblDatabaseName.AutoSize = true;
            this.lblDatabaseName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDatabaseName.Location = new System.Drawing.Point(23, 81);
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.lblDatabaseName.Size = new System.Drawing.Size(112, 13);
            this.lblDatabaseName.TabIndex = 7;
            this.lblDatabaseName.Text = "Name of database:";
            // 
            // txtDatabaseName
            // 
            this.txtDatabaseName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDatabaseName.Location = new System.Drawing.Point(40, 97);
            this.txtDatabaseName.Name = "txtDatabaseName";
            this.txtDatabaseName.Size = new System.Drawing.Size(187, 20);
            this.txtDatabaseName.TabIndex = 6;
            // 
            // lblCompName
            // 
            this.lblCompName.AutoSize = true;
            this.lblCompName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCompName.Location = new System.Drawing.Point(23, 23);
            this.lblCompName.Name = "lblCompName";
            this.lblCompName.Size = new System.Drawing.Size(133, 13);
            this.lblCompName.TabIndex = 5;
            this.lblCompName.Text = "Ip/Name of Computer:";
            // 
            // txtCompName
            // 
            this.txtCompName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompName.Location = new System.Drawing.Point(40, 39);
            this.txtCompName.Name = "txtCompName";
            this.txtCompName.Size = new System.Drawing.Size(187, 20);
            this.txtCompName.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.bwsOK);
            this.panel2.Controls.Add(this.bwsCancel);
            this.panel2.Location = new System.Drawing.Point(8, 164);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(260, 41);
            this.panel2.TabIndex = 9;
            // 
            // bwsOK
            // 
            this.bwsOK.AlwaysDrawBorder = true;
            this.bwsOK.Image = global::Personal_Archive.Properties.Resources._24x24ok;
            this.bwsOK.Location = new System.Drawing.Point(26, 6);
            this.bwsOK.Name = "bwsOK";
            this.bwsOK.Size = new System.Drawing.Size(100, 28);
            this.bwsOK.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsOK.TabIndex = 7;
            this.bwsOK.Text = "Open";
            this.bwsOK.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.bwsOK.ToolTip = "";
            this.bwsOK.Click += new System.EventHandler(this.bwsOK_Click);
            // 
            // bwsCancel
            // 
            this.bwsCancel.AlwaysDrawBorder = true;
            this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancel.Image = global::Personal_Archive.Properties.Resources._24x24cancel;
            this.bwsCancel.Location = new System.Drawing.Point(134, 6);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new System.Drawing.Size(100, 28);
            this.bwsCancel.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsCancel.TabIndex = 8;
            this.bwsCancel.Text = "Cancel";
            this.bwsCancel.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.bwsCancel.ToolTip = "";
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // RemoteDatabaseForm
            // 
            this.AcceptButton = this.bwsOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(276, 213);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "RemoteDatabaseForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Remote Database";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public RemoteDatabaseForm()
        {
            InitializeComponent();
            Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;

            // This runs after InitializeComponent, so the shared font replaces the Tahoma fonts
            // that the designer set.
            fontForm = Fonts.GetFont();
            bwsCancel.Font = fontForm;
            bwsOK.Font = fontForm;

            lblDatabaseName.Font = fontForm;
            
            lblCompName.Font = fontForm;

            // This must follow InitializeComponent because the labels and buttons have to exist
            // first. It replaces the designer's English captions.
            LoadLang();
            
            this.TopMost = true;
            this.Font = fontForm;
        }

        Font fontForm;

        public void LoadLang()
        {
            lblCompName.Text = DataLang.SelectLang("RemoteDatabaseForm", "lblCompName");
            lblDatabaseName.Text = DataLang.SelectLang("RemoteDatabaseForm", "lblDatabaseName");
            bwsOK.Text = DataLang.SelectLang("RemoteDatabaseForm", "bwsOK");
            bwsCancel.Text = DataLang.SelectLang("RemoteDatabaseForm", "bwsCancel");


        }
        private void bwsCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void bwsOK_Click(object sender, EventArgs e)
        {
            // For example, "server1" and "archive" give "server1:" + DB.sDirectory + "archive". No
            // separator is inserted between DB.sDirectory and the name.
            sPath = txtCompName.Text + ":" + DB.sDirectory + txtDatabaseName.Text;
            // Setting DialogResult closes the modal dialog, and the caller then reads sPath.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Stays null if the dialog is cancelled.
        /// </summary>
        public string sPath;

        private Panel panel1;
        private TextBox txtCompName;
        private Label lblCompName;
        private Label lblDatabaseName;
        private TextBox txtDatabaseName;

        private Panel panel2;
        private PimpedButton bwsOK;
        private PimpedButton bwsCancel;
    }
}
