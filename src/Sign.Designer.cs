namespace renlevik
{
    partial class Sign
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lChoose;
        private System.Windows.Forms.SplitContainer scIconSelect;
        private System.Windows.Forms.Button bwsAccept;
        private System.Windows.Forms.Button bwsCancel;
        private System.Windows.Forms.ListView listAtt;

        private void LoadLang()
        {
            this.lChoose.Text = DataLang.SelectLang("Signature", "lChoose");
            this.Text = DataLang.SelectLang("cmsGrid", "tsmiGridSign");
            this.bwsAccept.Text = DataLang.SelectLang("Signature", "bwsAccept");
            this.bwsCancel.Text = DataLang.SelectLang("Signature", "bwsCancel");
        }
        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">ustawiona wartość true, gdy zarządzane zasoby powinny zostać zlikwidowane; Wartość false w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.lChoose = new System.Windows.Forms.Label();
            this.scIconSelect = new System.Windows.Forms.SplitContainer();
            this.listAtt = new System.Windows.Forms.ListView();
            this.bwsCancel = new System.Windows.Forms.Button();
            this.bwsAccept = new System.Windows.Forms.Button();
            this.scIconSelect.Panel1.SuspendLayout();
            this.scIconSelect.Panel2.SuspendLayout();
            this.scIconSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // lChoose
            // 
            this.lChoose.AutoSize = true;
            this.lChoose.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lChoose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lChoose.Location = new System.Drawing.Point(5, 9);
            this.lChoose.Name = "lChoose";
            this.lChoose.Size = new System.Drawing.Size(105, 14);
            this.lChoose.TabIndex = 1;
            this.lChoose.Text = "Wybierz załączniki:";
            // 
            // scIconSelect
            // 
            this.scIconSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scIconSelect.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scIconSelect.IsSplitterFixed = true;
            this.scIconSelect.Location = new System.Drawing.Point(8, 8);
            this.scIconSelect.Name = "scIconSelect";
            this.scIconSelect.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scIconSelect.Panel1
            // 
            this.scIconSelect.Panel1.Controls.Add(this.listAtt);
            this.scIconSelect.Panel1.Controls.Add(this.lChoose);
            // 
            // scIconSelect.Panel2
            // 
            this.scIconSelect.Panel2.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.scIconSelect.Panel2.Controls.Add(this.bwsCancel);
            this.scIconSelect.Panel2.Controls.Add(this.bwsAccept);
            this.scIconSelect.Size = new System.Drawing.Size(342, 331);
            this.scIconSelect.SplitterDistance = 290;
            this.scIconSelect.TabIndex = 14;
            // 
            // listAtt
            // 
            this.listAtt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listAtt.CheckBoxes = true;
            this.listAtt.Location = new System.Drawing.Point(8, 35);
            this.listAtt.Name = "listAtt";
            this.listAtt.Size = new System.Drawing.Size(324, 233);
            this.listAtt.TabIndex = 2;
            this.listAtt.UseCompatibleStateImageBehavior = false;
            // 
            // bwsCancel
            // 
            this.bwsCancel.BackColor = System.Drawing.Color.Black;
            this.bwsCancel.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.bwsCancel.FlatAppearance.BorderSize = 0;
            this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsCancel.ForeColor = System.Drawing.Color.White;
            this.bwsCancel.Image = global::Personal_Archive.Properties.Resources.btn_cancel;
            this.bwsCancel.Location = new System.Drawing.Point(213, 0);
            this.bwsCancel.Margin = new System.Windows.Forms.Padding(0);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new System.Drawing.Size(127, 35);
            this.bwsCancel.TabIndex = 10;
            this.bwsCancel.Text = "    Anuluj";
            this.bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsCancel.UseVisualStyleBackColor = false;
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // bwsAccept
            // 
            this.bwsAccept.BackColor = System.Drawing.Color.Black;
            this.bwsAccept.BackgroundImage = global::Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bwsAccept.Dock = System.Windows.Forms.DockStyle.Left;
            this.bwsAccept.FlatAppearance.BorderSize = 0;
            this.bwsAccept.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsAccept.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsAccept.ForeColor = System.Drawing.Color.White;
            this.bwsAccept.Image = global::Personal_Archive.Properties.Resources.icoSignature;
            this.bwsAccept.Location = new System.Drawing.Point(0, 0);
            this.bwsAccept.Name = "bwsAccept";
            this.bwsAccept.Size = new System.Drawing.Size(128, 35);
            this.bwsAccept.TabIndex = 9;
            this.bwsAccept.Text = "     Podpisz";
            this.bwsAccept.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsAccept.UseVisualStyleBackColor = false;
            this.bwsAccept.Click += new System.EventHandler(this.bwsAccept_Click);
            // 
            // Sign
            // 
            this.AcceptButton = this.bwsAccept;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(351, 338);
            this.ControlBox = false;
            this.Controls.Add(this.scIconSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Sign";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Podpisz dokument";
            this.Load += new System.EventHandler(this.IconSelect_Load);
            this.scIconSelect.Panel1.ResumeLayout(false);
            this.scIconSelect.Panel1.PerformLayout();
            this.scIconSelect.Panel2.ResumeLayout(false);
            this.scIconSelect.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
