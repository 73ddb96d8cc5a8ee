/*
 * A modal dialog for choosing the folder a binder is exported to. The search button opens a folder
 * browser and stores the chosen path in the public sDirectoryName field. The export button closes
 * the dialog with OK only once a path is set; otherwise it shows a message and the dialog stays
 * open. The caller reads sDirectoryName after ShowDialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using Crownwood.DotNetMagic.Controls;

namespace renlevik
{
	public class ExportBinderToFolders : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// An empty string means no folder has been chosen yet. bwsImport_Click checks for this
		/// exact value, and only pimpedButton1_Click assigns the field.
		/// </summary>
		public string sDirectoryName = "";
		private System.Windows.Forms.Panel panel1;
		private PimpedButton pimpedButton1;
		private System.Windows.Forms.Label lblDirectoryName;
		private System.Windows.Forms.Panel panel2;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private System.Windows.Forms.Button bwsExport;
		private System.Windows.Forms.Button bwsCancel;

		#region Windows Form Designer generated code
		
		void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.pimpedButton1 = new PimpedButton();
			this.lblDirectoryName = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.bwsExport = new System.Windows.Forms.Button();
			this.bwsCancel = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			//
			// panel1
			//
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.pimpedButton1);
			this.panel1.Controls.Add(this.lblDirectoryName);
			this.panel1.Location = new System.Drawing.Point(12, 6);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(263, 101);
			this.panel1.TabIndex = 20;
			//
			// pimpedButton1
			//
			this.pimpedButton1.AlwaysDrawBorder = true;
			this.pimpedButton1.Image = Personal_Archive.Properties.Resources.ico_search;
			this.pimpedButton1.Location = new System.Drawing.Point(221, 20);
			this.pimpedButton1.Name = "pimpedButton1";
			this.pimpedButton1.Size = new System.Drawing.Size(21, 21);
			this.pimpedButton1.Style = Crownwood.DotNetMagic.Common.VisualStyle.Office2003;
			this.pimpedButton1.TabIndex = 17;
			this.pimpedButton1.TextColor = System.Drawing.Color.FromArgb(((System.Byte)(46)), ((System.Byte)(61)), ((System.Byte)(92)));
			this.pimpedButton1.ToolTip = "";
			this.pimpedButton1.Click += new System.EventHandler(this.pimpedButton1_Click);
			//
			// lblDirectoryName
			//
			this.lblDirectoryName.AutoSize = true;
			this.lblDirectoryName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.lblDirectoryName.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(46)), ((System.Byte)(62)), ((System.Byte)(91)));
			this.lblDirectoryName.Location = new System.Drawing.Point(3, 20);
			this.lblDirectoryName.Name = "lblDirectoryName";
			this.lblDirectoryName.Size = new System.Drawing.Size(146, 14);
			this.lblDirectoryName.TabIndex = 4;
			this.lblDirectoryName.Text = "Path to export binder:";
			//
			// panel2
			//
			this.panel2.BackColor = System.Drawing.Color.Transparent;
			this.panel2.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.bwsExport);
			this.panel2.Controls.Add(this.bwsCancel);
			this.panel2.Location = new System.Drawing.Point(12, 114);
			this.panel2.Margin = new System.Windows.Forms.Padding(0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(263, 35);
			this.panel2.TabIndex = 21;
			//
			// bwsExport
			//
			this.bwsExport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bwsExport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.bwsExport.ForeColor = System.Drawing.Color.White;
			this.bwsExport.Image = Personal_Archive.Properties.Resources.btn_open;
			this.bwsExport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.bwsExport.Location = new System.Drawing.Point(-1, -1);
			this.bwsExport.Margin = new System.Windows.Forms.Padding(0);
			this.bwsExport.Name = "bwsExport";
			this.bwsExport.Size = new System.Drawing.Size(130, 33);
			this.bwsExport.TabIndex = 1;
			this.bwsExport.Text = "  Import";
			this.bwsExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.bwsExport.UseVisualStyleBackColor = true;
			this.bwsExport.Click += new System.EventHandler(this.bwsImport_Click);
			//
			// bwsCancel
			//
			this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.bwsCancel.ForeColor = System.Drawing.Color.White;
			this.bwsCancel.Image = Personal_Archive.Properties.Resources.btn_cancel;
			this.bwsCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.bwsCancel.Location = new System.Drawing.Point(129, 0);
			this.bwsCancel.Margin = new System.Windows.Forms.Padding(0);
			this.bwsCancel.Name = "bwsCancel";
			this.bwsCancel.Size = new System.Drawing.Size(157, 33);
			this.bwsCancel.TabIndex = 0;
			this.bwsCancel.Text = "anuluj";
			this.bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.bwsCancel.UseVisualStyleBackColor = true;
			this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
			//
			// ExportBinderToFolders
			//
			this.AcceptButton = this.bwsExport;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(235)), ((System.Byte)(234)), ((System.Byte)(234)));
			this.CancelButton = this.bwsCancel;
			this.ClientSize = new System.Drawing.Size(287, 156);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportBinderToFolders";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ExportBinderToFolders";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		public ExportBinderToFolders()
		{
			InitializeComponent();
			
			// This must run after InitializeComponent, because it overwrites the captions the
			// designer set on the controls created there.
			LoadLang();
		}
		private void LoadLang()
		{
			bwsExport.Text = DataLang.SelectLang("ExportBinder", "bwsExport");
			lblDirectoryName.Text = DataLang.SelectLang("ExportBinder", "lblDirectoryName");
			bwsCancel.Text = DataLang.SelectLang("ExportBinder", "lblCancel");
			this.Text = DataLang.SelectLang("ExportBinder", "ExportBinder");
		}
		private void bwsCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
		private void bwsImport_Click(object sender, System.EventArgs e)
		{
			if (sDirectoryName == "")
			{
				AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("ExportBinder", "ExportChoosePath"), AIMsg.AIMsgButtons.Ok);
				return;
			}
			// Setting DialogResult closes the modal form, so ShowDialog returns OK to the caller.
			this.DialogResult = DialogResult.OK;
		}

		private void pimpedButton1_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog FBD = new FolderBrowserDialog();
			// If the browser is cancelled, any path chosen earlier is kept.
			if (FBD.ShowDialog() == DialogResult.OK)
			{
				sDirectoryName = FBD.SelectedPath;
			}
		}

	}
}
