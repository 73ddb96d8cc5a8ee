namespace renlevik
{
    partial class AddListValues
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tbAddList;
        private PimpedButton bwsAddListDone;
        public System.Windows.Forms.ListBox listAddList;
        private PimpedButton bwsAddListDefault;
        private PimpedButton bwsAddListCancel;
        private PimpedButton bwsAddListDelete;
        private PimpedButton bwsAddListAdd;
        private System.Windows.Forms.SplitContainer scAddListValues;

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
            this.tbAddList = new System.Windows.Forms.TextBox();
            this.listAddList = new System.Windows.Forms.ListBox();
            this.scAddListValues = new System.Windows.Forms.SplitContainer();
            this.bwsAddListAdd = new PimpedButton();
            this.bwsAddListDelete = new PimpedButton();
            this.bwsAddListDefault = new PimpedButton();
            this.bwsAddListDone = new PimpedButton();
            this.bwsAddListCancel = new PimpedButton();
            this.scAddListValues.Panel1.SuspendLayout();
            this.scAddListValues.Panel2.SuspendLayout();
            this.scAddListValues.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbAddList
            // 
            this.tbAddList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbAddList.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbAddList.Location = new System.Drawing.Point(0, 0);
            this.tbAddList.MaxLength = 32;
            this.tbAddList.Name = "tbAddList";
            this.tbAddList.Size = new System.Drawing.Size(170, 21);
            this.tbAddList.TabIndex = 1;
            // 
            // listAddList
            // 
            this.listAddList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listAddList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listAddList.FormattingEnabled = true;
            this.listAddList.Location = new System.Drawing.Point(0, 24);
            this.listAddList.Name = "listAddList";
            this.listAddList.Size = new System.Drawing.Size(170, 210);
            this.listAddList.TabIndex = 0;
            this.listAddList.SelectedIndexChanged += new System.EventHandler(this.listAddList_SelectedIndexChanged);
            // 
            // scAddListValues
            // 
            this.scAddListValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scAddListValues.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scAddListValues.IsSplitterFixed = true;
            this.scAddListValues.Location = new System.Drawing.Point(8, 8);
            this.scAddListValues.Name = "scAddListValues";
            this.scAddListValues.Panel1.Controls.Add(this.tbAddList);
            this.scAddListValues.Panel1.Controls.Add(this.listAddList);
            this.scAddListValues.Panel1MinSize = 170;
            this.scAddListValues.Panel2.Controls.Add(this.bwsAddListAdd);
            this.scAddListValues.Panel2.Controls.Add(this.bwsAddListDelete);
            this.scAddListValues.Panel2.Controls.Add(this.bwsAddListDefault);
            this.scAddListValues.Panel2.Controls.Add(this.bwsAddListDone);
            this.scAddListValues.Panel2.Controls.Add(this.bwsAddListCancel);
            this.scAddListValues.Size = new System.Drawing.Size(282, 234);
            this.scAddListValues.SplitterDistance = 170;
            this.scAddListValues.TabIndex = 7;
            // 
            // bwsAddListAdd
            // 
            this.bwsAddListAdd.AlwaysDrawBorder = true;
            this.bwsAddListAdd.Image = Personal_Archive.Properties.Resources.icoBig_add;
            this.bwsAddListAdd.Location = new System.Drawing.Point(8, 0);
            this.bwsAddListAdd.Name = "bwsAddListAdd";
            this.bwsAddListAdd.Size = new System.Drawing.Size(100, 28);
            this.bwsAddListAdd.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsAddListAdd.TabIndex = 2;
            this.bwsAddListAdd.Text = "Add";
            this.bwsAddListAdd.TextColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.bwsAddListAdd.ToolTip = "";
            this.bwsAddListAdd.Click += new System.EventHandler(this.bwsAddListAdd_Click);
            // 
            // bwsAddListDelete
            // 
            this.bwsAddListDelete.AlwaysDrawBorder = true;
            this.bwsAddListDelete.Image = Personal_Archive.Properties.Resources.icoBig_del;
            this.bwsAddListDelete.Location = new System.Drawing.Point(8, 32);
            this.bwsAddListDelete.Name = "bwsAddListDelete";
            this.bwsAddListDelete.Size = new System.Drawing.Size(100, 28);
            this.bwsAddListDelete.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsAddListDelete.TabIndex = 4;
            this.bwsAddListDelete.Text = "Delete";
            this.bwsAddListDelete.TextColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.bwsAddListDelete.ToolTip = "";
            this.bwsAddListDelete.Click += new System.EventHandler(this.bwsAddListDelete_Click);
            // 
            // bwsAddListDefault
            // 
            this.bwsAddListDefault.AlwaysDrawBorder = true;
            this.bwsAddListDefault.Image = Personal_Archive.Properties.Resources.icoBig_edit;
            this.bwsAddListDefault.Location = new System.Drawing.Point(8, 64);
            this.bwsAddListDefault.Name = "bwsAddListDefault";
            this.bwsAddListDefault.Size = new System.Drawing.Size(100, 28);
            this.bwsAddListDefault.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsAddListDefault.TabIndex = 3;
            this.bwsAddListDefault.Text = "Default";
            this.bwsAddListDefault.TextColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.bwsAddListDefault.ToolTip = "";
            this.bwsAddListDefault.Click += new System.EventHandler(this.bwsAddListDefault_Click);
            // 
            // bwsAddListDone
            // 
            this.bwsAddListDone.AlwaysDrawBorder = true;
            this.bwsAddListDone.Image = Personal_Archive.Properties.Resources.icoBig_save;
            this.bwsAddListDone.Location = new System.Drawing.Point(8, 206);
            this.bwsAddListDone.Name = "bwsAddListDone";
            this.bwsAddListDone.Size = new System.Drawing.Size(100, 28);
            this.bwsAddListDone.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsAddListDone.TabIndex = 5;
            this.bwsAddListDone.Text = "Save";
            this.bwsAddListDone.TextColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.bwsAddListDone.ToolTip = "";
            this.bwsAddListDone.Click += new System.EventHandler(this.bwsAddListDone_Click);
            // 
            // bwsAddListCancel
            // 
            this.bwsAddListCancel.AlwaysDrawBorder = true;
            this.bwsAddListCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsAddListCancel.Image = Personal_Archive.Properties.Resources.icoBig_cancel;
            this.bwsAddListCancel.Location = new System.Drawing.Point(8, 174);
            this.bwsAddListCancel.Name = "bwsAddListCancel";
            this.bwsAddListCancel.Size = new System.Drawing.Size(100, 28);
            this.bwsAddListCancel.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.bwsAddListCancel.TabIndex = 6;
            this.bwsAddListCancel.Text = "Cancel";
            this.bwsAddListCancel.TextColor = System.Drawing.Color.FromArgb(46, 61, 92);
            this.bwsAddListCancel.ToolTip = "";
            this.bwsAddListCancel.Click += new System.EventHandler(this.bwsAddListCancel_Click);
            // 
            // AddListValues
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.CancelButton = this.bwsAddListCancel;
            this.ClientSize = new System.Drawing.Size(298, 250);
            this.Controls.Add(this.scAddListValues);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddListValues";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add values to list";
            this.Load += new System.EventHandler(this.AddListValues_Load);
            this.scAddListValues.Panel1.ResumeLayout(false);
            this.scAddListValues.Panel1.PerformLayout();
            this.scAddListValues.Panel2.ResumeLayout(false);
            this.scAddListValues.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
