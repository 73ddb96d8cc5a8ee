using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace renlevik
{
    public class SignHistory : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Button bwsClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dgvHistory;

        public SignHistory()
        {
            InitializeComponent();
            InitGrid();
        }

        #region " Initialize "
        private void bwsClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void InitGrid()
        {
            System.Drawing.Image signIco = Personal_Archive.Properties.Resources.icoSignature;
            System.Drawing.Image verifyIco = Personal_Archive.Properties.Resources.icoSignatureVerify;
            System.Drawing.Image noVerifyIco = Personal_Archive.Properties.Resources.signature2;
            System.Drawing.Image DeleteIco = Personal_Archive.Properties.Resources.btn_cancel;
            DataGridViewCellStyle dataGridViewColumnHeaderCellStyle = new DataGridViewCellStyle();
            dataGridViewColumnHeaderCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            dataGridViewColumnHeaderCellStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewColumnHeaderCellStyle.ForeColor = System.Drawing.Color.White;
            dataGridViewColumnHeaderCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            dataGridViewColumnHeaderCellStyle.SelectionForeColor = System.Drawing.Color.White;
            this.dgvHistory.ColumnHeadersDefaultCellStyle = dataGridViewColumnHeaderCellStyle;
            this.dgvHistory.EnableHeadersVisualStyles = false;
            this.dgvHistory.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.dgvHistory.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvHistory.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            this.dgvHistory.Dock = DockStyle.Fill;
            //Appearance.
            dgvHistory.ShowCellToolTips = false;
            dgvHistory.ShowEditingIcon = true;
            dgvHistory.ShowCellErrors = false;
            dgvHistory.ShowRowErrors = false;
            dgvHistory.RowHeadersVisible = false;
            dgvHistory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            //Behavior:.
            dgvHistory.Enabled = true;         
            dgvHistory.BackgroundColor = System.Drawing.Color.White;
            dgvHistory.AllowUserToAddRows = false;
            dgvHistory.AllowUserToOrderColumns = true;
            dgvHistory.AllowUserToResizeColumns = true;
            dgvHistory.AllowUserToResizeRows = false;
            dgvHistory.AllowUserToDeleteRows = false;
            dgvHistory.EditMode = DataGridViewEditMode.EditOnEnter;
            dgvHistory.ReadOnly=false;
            dgvHistory.MultiSelect=false;
            dgvHistory.BorderStyle = BorderStyle.None;            
            dgvHistory.ResumeLayout();
            //Columns:.
            dgvHistory.Columns.Add("USER", DataLang.SelectLang("SignHistory", "shUser"));
            DataGridViewTextBoxColumn tbxColumn = new DataGridViewTextBoxColumn();
            tbxColumn.DefaultHeaderCellType = typeof(DataGridViewImageColumnHeaderCell);
            // Mono creates the header cell with the column and ignores DefaultHeaderCellType,
            // so the image header cell is set directly.
            tbxColumn.HeaderCell = new DataGridViewImageColumnHeaderCell();
            tbxColumn.HeaderText = "";
            DataGridViewImageColumnHeaderCell myHeaderImage = (DataGridViewImageColumnHeaderCell)tbxColumn.HeaderCell;
            dgvHistory.Columns.Add(tbxColumn);
            dgvHistory.Columns.Add("OPERATION", DataLang.SelectLang("SignHistory", "shOperation"));
            dgvHistory.Columns[1].Width = 20;
            dgvHistory.Columns[2].Width = 160;
            dgvHistory.Columns.Add("DATE", DataLang.SelectLang("SignHistory", "shDate"));
            dgvHistory.Columns[3].Width = 120;
            dgvHistory.Columns.Add("FILENAME", DataLang.SelectLang("SignHistory", "shSignatureFile"));
            dgvHistory.Columns.Add("ATTACHMENTS", DataLang.SelectLang("SignHistory", "shAttachments"));
            dgvHistory.Columns[5].Width = 210;
            //Columns do not edit.
            dgvHistory.Columns[0].ReadOnly = true;
            dgvHistory.Columns[1].ReadOnly = true;
            dgvHistory.Columns[2].ReadOnly = true;
            dgvHistory.Columns[3].ReadOnly = true;
            dgvHistory.Columns[4].ReadOnly = true;
            if (renlevik.DB.sDatabaseLocalization == "Local")
            {
                dgvHistory.Columns[5].Width = 315;
                dgvHistory.Columns[0].Visible = false;
            }
            #region Работа с БД.
            DataBase dbDocument = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase dbDocument2 = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            dbDocument.SelectRows("ID, DATEOP, ACTION, ID_DOC, LOGIN, NAME", "SIGN_HISTORY");
            int iGrid = 0;           
            foreach (DataRow dr in dbDocument.dtTable.Rows)
            {
                dgvHistory.Rows.Add();
                dgvHistory.Rows[iGrid].Cells[0].Value = dr[4].ToString();
                if (dr[2].ToString() == "SIGN")
                {
                    dgvHistory.Rows[iGrid].Cells[1] = new DataGridViewImageCell();
                    dgvHistory.Rows[iGrid].Cells[1].Value = signIco;
                    dgvHistory.Rows[iGrid].Cells[2].Value = DataLang.SelectLang("SignHistory", "shSigned");
                }
                else if (dr[2].ToString() == "VERIFY")
                {
                    dgvHistory.Rows[iGrid].Cells[1] = new DataGridViewImageCell();
                    dgvHistory.Rows[iGrid].Cells[1].Value = verifyIco;
                    dgvHistory.Rows[iGrid].Cells[2].Value = DataLang.SelectLang("SignHistory", "shVerifyS");
                }
                else if (dr[2].ToString() == "DELETE")
                {
                    dgvHistory.Rows[iGrid].Cells[1] = new DataGridViewImageCell();
                    dgvHistory.Rows[iGrid].Cells[1].Value = DeleteIco;
                    dgvHistory.Rows[iGrid].Cells[2].Value = DataLang.SelectLang("SignHistory", "shDeleted");
                }
                else if (dr[2].ToString() == "NOVERIFY")
                {
                    dgvHistory.Rows[iGrid].Cells[1] = new DataGridViewImageCell();
                    dgvHistory.Rows[iGrid].Cells[1].Value = noVerifyIco;
                    dgvHistory.Rows[iGrid].Cells[2].Value = DataLang.SelectLang("SignHistory", "shVerifyUnS");
                }
                dgvHistory.Rows[iGrid].Cells[3].Value = dr[1].ToString();
                dgvHistory.Rows[iGrid].Cells[4].Value = dr[5].ToString();
                dbDocument2.SelectRows("NAME", "SIGN_ATT", "ID_SIGN=" + dr[0].ToString());
                int iCount = 0;
                foreach (DataRow drr in dbDocument2.dtTable.Rows)
                {
                    if (iCount > 0)
                    {
                        dgvHistory.Rows.Add();
                        iGrid = iGrid + 1;
                        dgvHistory.Rows[iGrid].Cells[0].Value = dgvHistory.Rows[iGrid - 1].Cells[0].Value;
                        dgvHistory.Rows[iGrid].Cells[1] = new DataGridViewImageCell();
                        dgvHistory.Rows[iGrid].Cells[1].Value = dgvHistory.Rows[iGrid - 1].Cells[1].Value;
                        dgvHistory.Rows[iGrid].Cells[2].Value = dgvHistory.Rows[iGrid - 1].Cells[2].Value;
                        dgvHistory.Rows[iGrid].Cells[3].Value = dgvHistory.Rows[iGrid - 1].Cells[3].Value;
                        dgvHistory.Rows[iGrid].Cells[4].Value = dgvHistory.Rows[iGrid - 1].Cells[4].Value;
                        dgvHistory.Rows[iGrid].Cells[5].Value = drr[0].ToString();
                    }
                    else
                    {
                        dgvHistory.Rows[iGrid].Cells[5].Value = drr[0].ToString();
                    }
                    iCount++;
                }
                iGrid = iGrid + 1;
            }
            dbDocument.Dispose();
            dbDocument = null;
            dbDocument2.Dispose();
            dbDocument2 = null;
            #endregion
        }
        #endregion

        #region " Windows Form Code "
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMain = new System.Windows.Forms.Panel();
            this.dgvHistory = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bwsClose = new System.Windows.Forms.Button();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.dgvHistory);
            this.panelMain.Controls.Add(this.panel1);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(8, 8);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(735, 367);
            this.panelMain.TabIndex = 1;
            // 
            // dgvHistory
            // 
            this.dgvHistory.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHistory.Location = new System.Drawing.Point(3, 3);
            this.dgvHistory.Name = "dgvHistory";
            this.dgvHistory.Size = new System.Drawing.Size(727, 324);
            this.dgvHistory.TabIndex = 22;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.panel1.Controls.Add(this.bwsClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 331);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(733, 34);
            this.panel1.TabIndex = 21;
            // 
            // bwsClose
            // 
            this.bwsClose.BackgroundImage = Personal_Archive.Properties.Resources.gorny_panel;
            this.bwsClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsClose.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bwsClose.ForeColor = System.Drawing.Color.White;
            this.bwsClose.Image = Personal_Archive.Properties.Resources.btn_yes;
            this.bwsClose.Location = new System.Drawing.Point(607, 2);
            this.bwsClose.Name = "bwsClose";
            this.bwsClose.Size = new System.Drawing.Size(123, 32);
            this.bwsClose.TabIndex = 20;
            this.bwsClose.Text = "   OK";
            this.bwsClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsClose.UseVisualStyleBackColor = false;
            this.bwsClose.Click += new System.EventHandler(this.bwsClose_Click);
            // 
            // SignHistory
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(235, 234, 234);
            this.ClientSize = new System.Drawing.Size(751, 383);
            this.Controls.Add(this.panelMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SignHistory";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = DataLang.SelectLang("SignHistory", "signHistory");
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
