/*
 * A search dialog: it filters documents by shelf, binder, document type and one chosen field,
 * lists the matches in a grid, and hands the chosen row back to the caller through public fields.
 * The constructor builds the controls and mirrors them for right-to-left layouts. It adds one pair
 * of date pickers and loads the shelves, and selecting a shelf loads that shelf's binders. The
 * Load handler applies the localized texts and loads the document types, and selecting a type
 * loads its fields. Each combo box has a parallel list of database NAME keys that must stay
 * aligned with its items index for index, because SearchDocument reads those lists by
 * SelectedIndex to build its SQL conditions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using FarsiLibrary.Utils;

namespace renlevik
{
	/// <summary>
	/// After the dialog closes with DialogResult.OK from a grid choice, callers read sDocID,
	/// sBinderName and sBinderUsername. After "Show" they read sCondition and sTypeCondition
	/// instead.
	/// </summary>
	public class FrmFindDoc : Form
	{
		private System.ComponentModel.IContainer components;

		#region Labels
		private Label lblField;
		public ImageList ilFolderIcons;
		#endregion

		#region Panels
		private Panel panel;
		private Panel panel1;
		private Panel panel2;
		private Panel panel3;
		#endregion

		#region Labels
		private Label lblSearchDocument;
		private Label lblResultSearch;
		private Label lblTo;
		private Label lblSince;
		private Label lblDocType;
		private Label lblBinder;
		private Label lblShelf;
		private Label lblSearch;
		#endregion

		#region ButtonsVariables
		private Button bwsGoTo;
		private Button bwsCancel;
		private Button bwsShowResult;
		private Button bwsBrowse;
		#endregion

		#region TextBoxes
		private TextBox tbName;
		#endregion

		#region ComboBoxes
		private ComboBox cbxField;
		private ComboBox cbxBinder;
		private ComboBox cbxShelf;
		private ComboBox cbxDocType;
		#endregion

		#region Containers
		private TableLayoutPanel tableLayoutPanel1;
		private SplitContainer scIconSelect;
		#endregion

		#region DataGridViewVariables
		private DataGridView dgvSearchDocument;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		#endregion

		#region DataColumns
        /// <summary>
        /// The hidden ID_FIXED and BINDER_NAME columns are cells 0 and 1 of every row. They carry
        /// the document's fixed id and its binder NAME key, which the accept handlers read back,
        /// while the visible columns show user-facing names.
        /// </summary>
        private DataGridViewTextBoxColumn ID_FIXED;
        private DataGridViewTextBoxColumn BINDER_NAME;
        private DataGridViewTextBoxColumn DocumentName;
		private DataGridViewTextBoxColumn ShelfName;
        private DataGridViewTextBoxColumn BinderName;
        private DataGridViewTextBoxColumn DocType;
        private DataGridViewTextBoxColumn DateDoc;
        private DataGridViewTextBoxColumn DateIn;
        private DataGridViewTextBoxColumn Description;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
		#endregion

		public string ICONS_PATH;

		/// <summary>
		/// Nazwa użytkownika wybranego segregatora.
		/// </summary>
		public string sUserName;

		/// <summary>
		/// Nazwa wybranego segregatora.
		/// </summary>
		public string sName;

		/// <summary>
		/// Nazwa wybranego obrazka
		/// </summary>
		public string sIconName;

		/// <summary>
		/// Holds the NAME filter applied to the TYPY table. SearchDocument clears and rebuilds it
		/// on every search.
		/// </summary>
		public string sTypeCondition="";
		/// <summary>
		/// Indeks wybranego obrazka.
		/// </summary>
		public int iImageIndex=0;

		/// <summary>
		/// Filled from the hidden ID_FIXED cell of the chosen row when the user accepts a document.
		/// </summary>
		public string sDocID="";

		/// <summary>
		/// Set to true the first time the user commits a field choice, and never set back to false.
		/// It lets cbxDocType_SelectedIndexChanged keep bwsBrowse enabled while the type is "ALL".
		/// </summary>
		private bool bFieldSelected=false;

		/// <summary>
		/// These two lists run parallel to cbxField.Items. Index i holds the database FIELD key and
		/// its FIELDTYPE code, where "c" and "d" are handled specially in SearchDocument.
		/// </summary>
		private List<string> lstFieldName;
		private List<string> lstFieldType;

		/// <summary>
		/// Maps a binder NAME to a Binder built from its shelf id and display name. The key "ALL"
		/// is always present after LoadBinder runs. Only the binders of the currently selected
		/// shelf, or of every shelf when "ALL" is selected, are held here.
		/// </summary>
		private Dictionary<string, Binder> dctBinder;
		private List<string> lstBinder;

        /// <summary>
        /// Maps a shelf NAME to its USERNAME display text, with "ALL" mapped to itself.
        /// SearchDocument uses it to turn a binder's shelf id into the shelf column text.
        /// </summary>
        private Dictionary<string, string> dctShelf;
        private List<string> lstShelf;

		/// <summary>
		/// Holds the type NAME keys aligned with cbxDocType. Index 0 is always the "ALL" sentinel.
		/// </summary>
		private List<string> lstDocType;
		public string sBinderName = "";
        public string sBinderUsername="";
        private string sShelfId = "";
		public string sShelfName = "";

		public bool bNoNameBox = false;

		private string sBinderClick="";
		/// <summary>
		/// Holds the WHERE clause built by the last SearchDocument call. It is empty when no
		/// binder, shelf or field filter applies.
		/// </summary>
		public string sCondition ="";
		private bool bExpand=false;

        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private FarsiLibrary.Win.Controls.FADatePicker faDatePicker1;
        private FarsiLibrary.Win.Controls.FADatePicker faDatePicker2;

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Releases the designer-created components (the image list) before the base form is
            // disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFindDoc));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblField = new System.Windows.Forms.Label();
            this.ilFolderIcons = new System.Windows.Forms.ImageList(this.components);
            this.panel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.bwsBrowse = new System.Windows.Forms.Button();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblSince = new System.Windows.Forms.Label();
            this.lblDocType = new System.Windows.Forms.Label();
            this.lblBinder = new System.Windows.Forms.Label();
            this.cbxBinder = new System.Windows.Forms.ComboBox();
            this.cbxShelf = new System.Windows.Forms.ComboBox();
            this.cbxDocType = new System.Windows.Forms.ComboBox();
            this.lblShelf = new System.Windows.Forms.Label();
            this.cbxField = new System.Windows.Forms.ComboBox();
            this.lblSearch = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblResultSearch = new System.Windows.Forms.Label();
            this.dgvSearchDocument = new System.Windows.Forms.DataGridView();
            this.ID_FIXED = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BINDER_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocumentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShelfName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BinderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateDoc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSearchDocument = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.faDatePicker1 = new FarsiLibrary.Win.Controls.FADatePicker();
            this.faDatePicker2 = new FarsiLibrary.Win.Controls.FADatePicker();
            this.scIconSelect = new System.Windows.Forms.SplitContainer();
            this.bwsShowResult = new System.Windows.Forms.Button();
            this.bwsCancel = new System.Windows.Forms.Button();
            this.bwsGoTo = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchDocument)).BeginInit();
            this.panel1.SuspendLayout();
            this.scIconSelect.Panel1.SuspendLayout();
            this.scIconSelect.Panel2.SuspendLayout();
            this.scIconSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblField
            // 
            this.lblField.AutoSize = true;
            this.lblField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblField.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblField.Location = new System.Drawing.Point(18, 65);
            this.lblField.Name = "lblField";
            this.lblField.Size = new System.Drawing.Size(33, 14);
            this.lblField.TabIndex = 1;
            this.lblField.Text = "Pole";
            // 
            // ilFolderIcons
            // 
            this.ilFolderIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFolderIcons.ImageStream")));
            this.ilFolderIcons.TransparentColor = System.Drawing.Color.Empty;
            this.ilFolderIcons.Images.SetKeyName(0, "segBla.png");
            this.ilFolderIcons.Images.SetKeyName(1, "segBlu.png");
            this.ilFolderIcons.Images.SetKeyName(2, "segGray.png");
            this.ilFolderIcons.Images.SetKeyName(3, "segGre.png");
            this.ilFolderIcons.Images.SetKeyName(4, "segNav.png");
            this.ilFolderIcons.Images.SetKeyName(5, "segOra.png");
            this.ilFolderIcons.Images.SetKeyName(6, "segPin.png");
            this.ilFolderIcons.Images.SetKeyName(7, "segRed.png");
            this.ilFolderIcons.Images.SetKeyName(8, "segVio.png");
            this.ilFolderIcons.Images.SetKeyName(9, "segWhi.png");
            this.ilFolderIcons.Images.SetKeyName(10, "segYel.png");
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel1);
            this.panel.Controls.Add(this.panel1);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(855, 471);
            this.panel.TabIndex = 13;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.dgvSearchDocument, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 23);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(855, 448);
            this.tableLayoutPanel1.TabIndex = 23;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.bwsBrowse);
            this.panel2.Controls.Add(this.lblTo);
            this.panel2.Controls.Add(this.lblSince);
            this.panel2.Controls.Add(this.lblDocType);
            this.panel2.Controls.Add(this.lblBinder);
            this.panel2.Controls.Add(this.lblField);
            this.panel2.Controls.Add(this.cbxBinder);
            this.panel2.Controls.Add(this.cbxShelf);
            this.panel2.Controls.Add(this.cbxDocType);
            this.panel2.Controls.Add(this.lblShelf);
            this.panel2.Controls.Add(this.cbxField);
            this.panel2.Controls.Add(this.lblSearch);
            this.panel2.Controls.Add(this.tbName);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(849, 124);
            this.panel2.TabIndex = 4;
            // 
            // bwsBrowse
            // 
            this.bwsBrowse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bwsBrowse.BackgroundImage")));
            this.bwsBrowse.Enabled = false;
            this.bwsBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsBrowse.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsBrowse.ForeColor = System.Drawing.Color.White;
            this.bwsBrowse.Image = ((System.Drawing.Image)(resources.GetObject("bwsBrowse.Image")));
            this.bwsBrowse.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsBrowse.Location = new System.Drawing.Point(694, 99);
            this.bwsBrowse.Name = "bwsBrowse";
            this.bwsBrowse.Size = new System.Drawing.Size(152, 22);
            this.bwsBrowse.TabIndex = 7;
            this.bwsBrowse.Text = "  Wyszukaj";
            this.bwsBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsBrowse.UseVisualStyleBackColor = true;
            this.bwsBrowse.Click += new System.EventHandler(this.bwsBrowse_Click);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblTo.Location = new System.Drawing.Point(552, 64);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(24, 14);
            this.lblTo.TabIndex = 27;
            this.lblTo.Text = "Do";
            this.lblTo.Visible = false;
            // 
            // lblSince
            // 
            this.lblSince.AutoSize = true;
            this.lblSince.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSince.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblSince.Location = new System.Drawing.Point(285, 65);
            this.lblSince.Name = "lblSince";
            this.lblSince.Size = new System.Drawing.Size(24, 14);
            this.lblSince.TabIndex = 26;
            this.lblSince.Text = "Od";
            this.lblSince.Visible = false;
            // 
            // lblDocType
            // 
            this.lblDocType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDocType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblDocType.Location = new System.Drawing.Point(18, 17);
            this.lblDocType.Name = "lblDocType";
            this.lblDocType.Size = new System.Drawing.Size(82, 30);
            this.lblDocType.TabIndex = 23;
            this.lblDocType.Text = "Typ";
            // 
            // lblBinder
            // 
            this.lblBinder.AutoSize = true;
            this.lblBinder.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblBinder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblBinder.Location = new System.Drawing.Point(552, 23);
            this.lblBinder.Name = "lblBinder";
            this.lblBinder.Size = new System.Drawing.Size(76, 14);
            this.lblBinder.TabIndex = 20;
            this.lblBinder.Text = "Segregator";
            // 
            // cbxBinder
            // 
            this.cbxBinder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBinder.FormattingEnabled = true;
            this.cbxBinder.Location = new System.Drawing.Point(645, 21);
            this.cbxBinder.Name = "cbxBinder";
            this.cbxBinder.Size = new System.Drawing.Size(156, 21);
            this.cbxBinder.TabIndex = 2;
            // 
            // cbxShelf
            // 
            this.cbxShelf.FormattingEnabled = true;
            this.cbxShelf.Location = new System.Drawing.Point(373, 21);
            this.cbxShelf.Name = "cbxShelf";
            this.cbxShelf.Size = new System.Drawing.Size(156, 21);
            this.cbxShelf.TabIndex = 1;
            this.cbxShelf.SelectedIndexChanged += new System.EventHandler(this.cbxShelf_SelectedIndexChanged);
            // 
            // cbxDocType
            // 
            this.cbxDocType.FormattingEnabled = true;
            this.cbxDocType.Location = new System.Drawing.Point(106, 21);
            this.cbxDocType.Name = "cbxDocType";
            this.cbxDocType.Size = new System.Drawing.Size(156, 21);
            this.cbxDocType.TabIndex = 0;
            this.cbxDocType.SelectedIndexChanged += new System.EventHandler(this.cbxDocType_SelectedIndexChanged);
            // 
            // lblShelf
            // 
            this.lblShelf.AutoSize = true;
            this.lblShelf.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblShelf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblShelf.Location = new System.Drawing.Point(285, 22);
            this.lblShelf.Name = "lblShelf";
            this.lblShelf.Size = new System.Drawing.Size(41, 14);
            this.lblShelf.TabIndex = 17;
            this.lblShelf.Text = "Półka";
            // 
            // cbxField
            // 
            this.cbxField.FormattingEnabled = true;
            this.cbxField.Location = new System.Drawing.Point(106, 64);
            this.cbxField.Name = "cbxField";
            this.cbxField.Size = new System.Drawing.Size(156, 21);
            this.cbxField.TabIndex = 3;
            this.cbxField.SelectionChangeCommitted += new System.EventHandler(this.cbxField_SelectionChangeCommitted);
            this.cbxField.SelectedIndexChanged += new System.EventHandler(this.cbxShelfName_SelectedIndexChanged);
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.lblSearch.Location = new System.Drawing.Point(285, 65);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(64, 14);
            this.lblSearch.TabIndex = 13;
            this.lblSearch.Text = "Wyszukaj";
            // 
            // tbName
            // 
            this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbName.Location = new System.Drawing.Point(378, 65);
            this.tbName.MaxLength = 32;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(151, 20);
            this.tbName.TabIndex = 4;
            this.tbName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbName_KeyDown);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Controls.Add(this.lblResultSearch);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 133);
            this.panel3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(855, 24);
            this.panel3.TabIndex = 13;
            // 
            // lblResultSearch
            // 
            this.lblResultSearch.AutoSize = true;
            this.lblResultSearch.BackColor = System.Drawing.Color.Transparent;
            this.lblResultSearch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblResultSearch.ForeColor = System.Drawing.Color.White;
            this.lblResultSearch.Location = new System.Drawing.Point(6, 4);
            this.lblResultSearch.Name = "lblResultSearch";
            this.lblResultSearch.Size = new System.Drawing.Size(135, 14);
            this.lblResultSearch.TabIndex = 0;
            this.lblResultSearch.Text = "Wyniki wyszukiwania";
            // 
            // dgvSearchDocument
            // 
            this.dgvSearchDocument.AllowUserToAddRows = false;
            this.dgvSearchDocument.AllowUserToDeleteRows = false;
            this.dgvSearchDocument.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(224)))), ((int)(((byte)(241)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.dgvSearchDocument.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSearchDocument.BackgroundColor = System.Drawing.Color.White;
            this.dgvSearchDocument.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSearchDocument.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSearchDocument.ColumnHeadersHeight = 35;
            this.dgvSearchDocument.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSearchDocument.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID_FIXED,
            this.BINDER_NAME,
            this.DocumentName,
            this.ShelfName,
            this.BinderName,
            this.DocType,
            this.DateDoc,
            this.DateIn,
            this.Description});
            this.dgvSearchDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSearchDocument.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvSearchDocument.EnableHeadersVisualStyles = false;
            this.dgvSearchDocument.GridColor = System.Drawing.Color.White;
            this.dgvSearchDocument.Location = new System.Drawing.Point(0, 160);
            this.dgvSearchDocument.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.dgvSearchDocument.MultiSelect = false;
            this.dgvSearchDocument.Name = "dgvSearchDocument";
            this.dgvSearchDocument.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dgvSearchDocument.RowHeadersVisible = false;
            this.dgvSearchDocument.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvSearchDocument.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
            this.dgvSearchDocument.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSearchDocument.Size = new System.Drawing.Size(855, 288);
            this.dgvSearchDocument.TabIndex = 3;
            this.dgvSearchDocument.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSearchBinder_RowEnter);
            this.dgvSearchDocument.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSearchBinder_CellMouseDown);
            this.dgvSearchDocument.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvSearchBinder_CellPainting);
            this.dgvSearchDocument.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSearchDocument_CellMouseDoubleClick);
            // 
            // ID_FIXED
            // 
            this.ID_FIXED.HeaderText = "ID_FIXED";
            this.ID_FIXED.Name = "ID_FIXED";
            this.ID_FIXED.ReadOnly = true;
            this.ID_FIXED.Visible = false;
            // 
            // BINDER_NAME
            // 
            this.BINDER_NAME.HeaderText = "BINDER_NAME";
            this.BINDER_NAME.Name = "BINDER_NAME";
            this.BINDER_NAME.ReadOnly = true;
            this.BINDER_NAME.Visible = false;
            // 
            // DocumentName
            // 
            this.DocumentName.HeaderText = "Nazwa dokumentu";
            this.DocumentName.Name = "DocumentName";
            this.DocumentName.Width = 200;
            // 
            // ShelfName
            // 
            this.ShelfName.HeaderText = "Półka";
            this.ShelfName.Name = "ShelfName";
            this.ShelfName.Width = 210;
            // 
            // BinderName
            // 
            this.BinderName.HeaderText = "Segregator";
            this.BinderName.Name = "BinderName";
            this.BinderName.Width = 210;
            // 
            // DocType
            // 
            this.DocType.HeaderText = "Typ";
            this.DocType.Name = "DocType";
            // 
            // DateDoc
            // 
            this.DateDoc.HeaderText = "Data dokumentu";
            this.DateDoc.Name = "DateDoc";
            // 
            // DateIn
            // 
            this.DateIn.HeaderText = "Data rejestracji";
            this.DateIn.Name = "DateIn";
            // 
            // Description
            // 
            this.Description.HeaderText = "Opis";
            this.Description.Name = "Description";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.lblSearchDocument);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(855, 23);
            this.panel1.TabIndex = 12;
            // 
            // lblSearchDocument
            // 
            this.lblSearchDocument.AutoSize = true;
            this.lblSearchDocument.BackColor = System.Drawing.Color.Transparent;
            this.lblSearchDocument.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSearchDocument.ForeColor = System.Drawing.Color.White;
            this.lblSearchDocument.Location = new System.Drawing.Point(6, 4);
            this.lblSearchDocument.Name = "lblSearchDocument";
            this.lblSearchDocument.Size = new System.Drawing.Size(114, 14);
            this.lblSearchDocument.TabIndex = 0;
            this.lblSearchDocument.Text = "Znajdź dokument";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(644, 63);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(157, 20);
            this.dateTimePicker2.TabIndex = 5;
            this.dateTimePicker2.Visible = false;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(373, 65);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(156, 20);
            this.dateTimePicker1.TabIndex = 4;
            this.dateTimePicker1.Visible = false;
            // 
            // faDatePicker1
            // 
            this.faDatePicker1.Location = new System.Drawing.Point(373, 65);
            this.faDatePicker1.Name = "faDatePicker1";
            this.faDatePicker1.Size = new System.Drawing.Size(156, 20);
            this.faDatePicker1.TabIndex = 4;
            this.faDatePicker1.Visible = false;
            // 
            // faDatePicker2
            // 
            this.faDatePicker2.Location = new System.Drawing.Point(644, 63);
            this.faDatePicker2.Name = "faDatePicker2";
            this.faDatePicker2.Size = new System.Drawing.Size(157, 20);
            this.faDatePicker2.TabIndex = 5;
            this.faDatePicker2.Visible = false;
            // 
            // scIconSelect
            // 
            this.scIconSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scIconSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scIconSelect.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scIconSelect.IsSplitterFixed = true;
            this.scIconSelect.Location = new System.Drawing.Point(8, 8);
            this.scIconSelect.Name = "scIconSelect";
            this.scIconSelect.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scIconSelect.Panel1
            // 
            this.scIconSelect.Panel1.Controls.Add(this.panel);
            this.scIconSelect.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // scIconSelect.Panel2
            // 
            this.scIconSelect.Panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("scIconSelect.Panel2.BackgroundImage")));
            this.scIconSelect.Panel2.Controls.Add(this.bwsShowResult);
            this.scIconSelect.Panel2.Controls.Add(this.bwsCancel);
            this.scIconSelect.Panel2.Controls.Add(this.bwsGoTo);
            this.scIconSelect.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.scIconSelect.Size = new System.Drawing.Size(857, 512);
            this.scIconSelect.SplitterDistance = 473;
            this.scIconSelect.TabIndex = 14;
            // 
            // bwsShowResult
            // 
            this.bwsShowResult.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bwsShowResult.BackgroundImage")));
            this.bwsShowResult.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsShowResult.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsShowResult.ForeColor = System.Drawing.Color.White;
            this.bwsShowResult.Image = ((System.Drawing.Image)(resources.GetObject("bwsShowResult.Image")));
            this.bwsShowResult.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsShowResult.Location = new System.Drawing.Point(551, 0);
            this.bwsShowResult.Name = "bwsShowResult";
            this.bwsShowResult.Size = new System.Drawing.Size(152, 33);
            this.bwsShowResult.TabIndex = 9;
            this.bwsShowResult.Text = "  Pokaż";
            this.bwsShowResult.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsShowResult.UseVisualStyleBackColor = true;
            this.bwsShowResult.Click += new System.EventHandler(this.bwsShowResult_Click);
            // 
            // bwsCancel
            // 
            this.bwsCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bwsCancel.BackgroundImage")));
            this.bwsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bwsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsCancel.ForeColor = System.Drawing.Color.White;
            this.bwsCancel.Image = global::Personal_Archive.Properties.Resources.btn_cancel;
            this.bwsCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsCancel.Location = new System.Drawing.Point(703, 0);
            this.bwsCancel.Name = "bwsCancel";
            this.bwsCancel.Size = new System.Drawing.Size(152, 33);
            this.bwsCancel.TabIndex = 10;
            this.bwsCancel.Text = "  Anuluj";
            this.bwsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsCancel.UseVisualStyleBackColor = true;
            this.bwsCancel.Click += new System.EventHandler(this.bwsCancel_Click);
            // 
            // bwsGoTo
            // 
            this.bwsGoTo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bwsGoTo.BackgroundImage")));
            this.bwsGoTo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bwsGoTo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bwsGoTo.ForeColor = System.Drawing.Color.White;
            this.bwsGoTo.Image = ((System.Drawing.Image)(resources.GetObject("bwsGoTo.Image")));
            this.bwsGoTo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bwsGoTo.Location = new System.Drawing.Point(399, 0);
            this.bwsGoTo.Name = "bwsGoTo";
            this.bwsGoTo.Size = new System.Drawing.Size(152, 33);
            this.bwsGoTo.TabIndex = 8;
            this.bwsGoTo.Text = "  Idź do";
            this.bwsGoTo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bwsGoTo.UseVisualStyleBackColor = true;
            this.bwsGoTo.Click += new System.EventHandler(this.bwsAccept_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Nazwa Segregatora";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            this.dataGridViewTextBoxColumn1.Width = 210;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Nazwa półki";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Visible = false;
            this.dataGridViewTextBoxColumn2.Width = 210;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Nazwa półki";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 210;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Półka";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 210;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Segregator";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Width = 210;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Typ";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "Data dokumentu";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "Data rejestracji";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "Opis";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            // 
            // FrmFindDoc
            // 
            this.AcceptButton = this.bwsBrowse;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.CancelButton = this.bwsCancel;
            this.ClientSize = new System.Drawing.Size(873, 528);
            this.Controls.Add(this.scIconSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFindDoc";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Znajdź dokument";
            this.Load += new System.EventHandler(this.IconSelect_Load);
            this.panel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchDocument)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.scIconSelect.Panel1.ResumeLayout(false);
            this.scIconSelect.Panel2.ResumeLayout(false);
            this.scIconSelect.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		public FrmFindDoc()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// In right-to-left mode every control gets a new absolute position, so the layout is
			// mirrored by hand rather than by docking.
			if (Program.rightLeft==RightToLeft.Yes)
			{
				this.RightToLeftLayout=true;
				this.RightToLeft = RightToLeft.Yes;
				dgvSearchDocument.RightToLeft = RightToLeft.Yes;

				// 
				// lblDocType
				// 
				this.lblDocType.Location = new System.Drawing.Point(763, 17);
				// 
				// cbxDocType
				// 
				this.cbxDocType.Location = new System.Drawing.Point(592, 21);
				// 
				// lblShelf
				// 
				this.lblShelf.Location = new System.Drawing.Point(530, 22);
				// 
				// cbxShelf
				// 
				this.cbxShelf.Location = new System.Drawing.Point(325, 21);
				// 
				// lblBinder
				// 
				this.lblBinder.Location = new System.Drawing.Point(226, 23);
				// 
				// cbxBinder
				// 
				this.cbxBinder.Location = new System.Drawing.Point(58, 21);
				// 
				// lblField
				// 
				this.lblField.Location = new System.Drawing.Point(783, 65);
				// 
				// cbxField
				// 
				this.cbxField.Location = new System.Drawing.Point(592, 64);
				// 
				// lblSearch
				// 
				this.lblSearch.Location = new System.Drawing.Point(491, 65);
				// 
				// tbName
				// 
				this.tbName.Location = new System.Drawing.Point(325, 65);
				// 
				// lblResultSearch
				// 
				this.lblResultSearch.Location = new System.Drawing.Point(761, 4);
				// 
				// lblSearchDocument
				// 
				this.lblSearchDocument.Location = new System.Drawing.Point(771, 4);
				// 
				// bwsBrowse
				// 
				this.bwsBrowse.Location = new System.Drawing.Point(1, 99);
                // 
                // lblTo
                // 
                this.lblTo.Location = new System.Drawing.Point(246, 64);
                // 
                // lblSince
                // 
                this.lblSince.Location = new System.Drawing.Point(556, 65);
                // 
                // dateTimePicker1
                // 
                this.dateTimePicker1.Location = new System.Drawing.Point(325, 65);
                // 
                // dateTimePicker2
                // 
                this.dateTimePicker2.Location = new System.Drawing.Point(58, 63);
                // 
                // faDatePicker1
                // 
                this.faDatePicker1.Location = new System.Drawing.Point(325, 65);
                // 
                // faDatePicker2
                // 
                this.faDatePicker2.Location = new System.Drawing.Point(58, 63);
				// 
				// bwsShowResult
				// 
				this.bwsShowResult.Location = new System.Drawing.Point(153, 0);
				// 
				// bwsCancel
				// 
				this.bwsCancel.Location = new System.Drawing.Point(1, 0);
				// 
				// bwsGoTo
				// 
				this.bwsGoTo.Location = new System.Drawing.Point(305, 0);
			} 
            // Only one pair of date pickers is placed into panel2. The other pair stays outside
            // any container, so toggling its Visible later has no effect on screen.
            if (Program.bPersianCalendar)
            {
                panel2.Controls.Add(faDatePicker2);
                panel2.Controls.Add(faDatePicker1);
            }
            else
            {
                panel2.Controls.Add(dateTimePicker2);
                panel2.Controls.Add(dateTimePicker1);
            }

			this.BackColor=Color.FromArgb(235,234,234);
            panel.BackColor = Color.FromArgb(235, 234, 234);
            lblSearchDocument.BackColor = Color.Transparent;
			lblResultSearch.BackColor=Color.Transparent;

			// The collections must exist before LoadShelf runs. LoadShelf selects index 0, which
			// fires cbxShelf_SelectedIndexChanged and LoadBinder, and both fill these collections.
			lstFieldName = new List<string>();
			lstFieldType = new List<string>();

			dctBinder = new Dictionary<string, Binder>();
			dctShelf = new Dictionary<string, string>();
			lstBinder = new List<string>();
			lstShelf = new List<string>();
			lstDocType = new List<string>();

            // Selecting the first shelf here cascades into LoadBinder("ALL"). So the binder combo
            // is populated before the form is shown.
            LoadShelf();
        }
        
        /// <summary>
        /// Reads the first row of PARAMS in the config database. Column 0 is the font name, column
        /// 1 an integer size and column 2 a style text. Each style word found in the text is ORed
        /// in, so "Bold, Italic" gives Bold|Italic. Regular is zero and adds nothing. An empty
        /// table or a non-integer size throws.
        /// </summary>
        private Font GetFont()
        {
            DataBase dbConfig = new DataBase(Program.AppDir + @"\config", DataBase.DataBaseType.config);

            dbConfig.SelectRows("FONTNAME,FONTSIZE,FONTSTYLE", "PARAMS");


            FontStyle fs = FontStyle.Regular;
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Regular")) fs |= FontStyle.Regular;
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Bold")) fs |= FontStyle.Bold;
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Italic")) fs |= FontStyle.Italic;
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Strikeout")) fs |= FontStyle.Strikeout;
            if (dbConfig.dtTable.Rows[0].ItemArray[2].ToString().Contains("Underline")) fs |= FontStyle.Underline;

            string sName=dbConfig.dtTable.Rows[0].ItemArray[0].ToString();
            int iSize= Convert.ToInt32(dbConfig.dtTable.Rows[0].ItemArray[1].ToString());

            dbConfig.Dispose();
            dbConfig = null;

            return new Font(sName, iSize, fs);
        }

        /// <summary>
        /// Replaces the designer texts with localized ones. Grid columns 0 and 1 are hidden and
        /// keep their designer headers; only columns 2 to 8 are renamed. The buttons get two
        /// leading spaces so that their text sits clear of the image.
        /// </summary>
        private void LoadLang()
        {
            Text = DataLang.SelectLang("FindDoc", "FindDoc");
            lblSearchDocument.Text = DataLang.SelectLang("FindDoc", "FindDoc");
            lblResultSearch.Text = DataLang.SelectLang("FindDoc", "lblResultSearch");
            lblDocType.Text = DataLang.SelectLang("DefaultFields", "DOCTYPE");
            lblShelf.Text = DataLang.SelectLang("Shelf", "Shelf");
            lblBinder.Text = DataLang.SelectLang("Binder", "Binder");
            lblField.Text = DataLang.SelectLang("FindDocument", "lblName");
            lblSearch.Text = DataLang.SelectLang("FindDocument", "lblFind");
            lblSince.Text = DataLang.SelectLang("FindDoc", "lblSince");
            lblTo.Text = DataLang.SelectLang("FindDoc", "lblTo");
            bwsBrowse.Text = "  "+DataLang.SelectLang("FindDoc", "bwsBrowse");
            bwsGoTo.Text = "  " + DataLang.SelectLang("FindDoc", "bwsGoTo");
            bwsShowResult.Text = "  "+DataLang.SelectLang("FindDoc", "bwsShowResult");
            bwsCancel.Text = "  " + DataLang.SelectLang("IconSelect", "CANCEL_BUTTON");

            dgvSearchDocument.Columns[2].HeaderText = DataLang.SelectLang("DefaultFields", "ID");
            dgvSearchDocument.Columns[3].HeaderText = DataLang.SelectLang("Shelf", "Shelf");
            dgvSearchDocument.Columns[4].HeaderText = DataLang.SelectLang("Binder", "Binder");
            dgvSearchDocument.Columns[5].HeaderText = DataLang.SelectLang("DefaultFields", "TYPE");
            dgvSearchDocument.Columns[6].HeaderText = DataLang.SelectLang("DefaultFields", "DATEIN");
            dgvSearchDocument.Columns[7].HeaderText = DataLang.SelectLang("DefaultFields", "DATEADD");
            dgvSearchDocument.Columns[8].HeaderText = DataLang.SelectLang("DefaultFields", "DESCRIPTION");
        }

		// klikanie w bwsAccept
		private void bwsAccept_Click(object sender, EventArgs e)
		{
			// With no row selected, the click is ignored and the dialog stays open.
			if(dgvSearchDocument.SelectedRows.Count ==0)
			{
				return;
			}

            sDocID = dgvSearchDocument.SelectedRows[0].Cells[0].Value.ToString();
            sBinderName = dgvSearchDocument.SelectedRows[0].Cells[1].Value.ToString();
            // The binder NAME from the hidden cell must be a key in dctBinder. SearchDocument adds
            // a row only after that lookup has succeeded, so the lookup holds as long as the shelf
            // was not changed after the search.
            sBinderUsername = dctBinder[dgvSearchDocument.SelectedRows[0].Cells[1].Value.ToString()].sUserName;

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		// klikanie w bwsCancel
		private void bwsCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void IconSelect_Load(object sender, EventArgs e)
		{
            // This runs after the constructor's LoadShelf, so cbxShelf item 0 already carries the
            // localized "ALL" label. The name box is prefilled from sUserName.
            LoadLang();
            tbName.Text = sUserName;

			this.BackColor=Color.FromArgb(235,234,234);
            panel.BackColor = Color.FromArgb(235, 234, 234);
            lblSearchDocument.BackColor = Color.Transparent;

            // LoadDocType selects index 0, which fires cbxDocType_SelectedIndexChanged. That loads
            // the fields for "ALL" and sets the initial bwsBrowse state.
            LoadDocType();
		}

        /// <summary>
        /// Fills cbxDocType with the localized "ALL" entry followed by each TYPY USERNAME, and
        /// fills lstDocType with the matching NAME keys in the same order.
        /// </summary>
        private void LoadDocType()
        {
            lstDocType.Clear();

            cbxDocType.Items.Clear();
            lstDocType.Add("ALL");
            cbxDocType.Items.Add(DataLang.SelectLang("ALL", "ALL"));

            DataBase dbFields = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            dbFields.SelectRows("NAME, USERNAME", "TYPY");


            foreach(DataRow data in dbFields.dtTable.Rows)
            {
                lstDocType.Add(data[0].ToString());
                cbxDocType.Items.Add(data[1].ToString());
            }

            dbFields.Dispose();
            dbFields = null;

            cbxDocType.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the binder combo for one shelf NAME, or for every shelf when the argument is
        /// "ALL". Item 0 is always the "ALL" sentinel. Its Binder stores the given shelf id, or
        /// "ALL" when every shelf is meant. Dictionary.Add throws on a repeated key, so the NAME
        /// values returned must be unique and none may be "ALL".
        /// </summary>
        private void LoadBinder(string sShelfID)
        {
            dctBinder.Clear();

            cbxBinder.Items.Clear();
            lstBinder.Clear();

            cbxBinder.SelectedValue = null;

            DataBase dbFields = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);


            if (sShelfID == "ALL")
            {
                dctBinder.Add("ALL", new Binder("ALL", "ALL"));
				lstBinder.Add("ALL");
                cbxBinder.Items.Add(DataLang.SelectLang("ALL", "ALL"));
                dbFields.SelectRows("NAME, SHELF_ID, USERNAME", "BINDERS");
            }
            else
            {
                dbFields.SelectRows("NAME, SHELF_ID, USERNAME", "BINDERS", "SHELF_ID ='" + sShelfID + "'");
                dctBinder.Add("ALL", new Binder(sShelfID, "ALL"));
                lstBinder.Add("ALL");
                cbxBinder.Items.Add(DataLang.SelectLang("ALL","ALL"));
            }

            foreach (DataRow data in dbFields.dtTable.Rows)
            {
                // The dictionary gets the full Binder, while the list gets the NAME key and the
                // combo the USERNAME text. The three stay aligned because they are added together
                // for each row.
                dctBinder.Add(data[0].ToString(), new Binder(data[1].ToString(),data[2].ToString()));
				lstBinder.Add(data[0].ToString());

                cbxBinder.Items.Add(data[2].ToString());
            }

            dbFields.Dispose();
            dbFields = null;

            // This selects the "ALL" binder, so a new shelf choice always starts with no specific
            // binder.
            cbxBinder.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the shelf combo with "ALL" followed by each SHELF_TABLE USERNAME, and fills
        /// lstShelf with the NAME keys in the same order. dctShelf is cleared first, but lstShelf
        /// and the combo items are not.
        /// </summary>
        private void LoadShelf()
        {
            dctShelf.Clear();

            DataBase dbFields = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            dbFields.SelectRows("NAME, USERNAME", "SHELF_TABLE");

            dctShelf.Add("ALL","ALL");
			lstShelf.Add("ALL");
            cbxShelf.Items.Add(DataLang.SelectLang("ALL", "ALL"));
			

            foreach (DataRow data in dbFields.dtTable.Rows)
            {
                dctShelf.Add(data[0].ToString(), data[1].ToString());
                cbxShelf.Items.Add(data[1].ToString());
				lstShelf.Add(data[0].ToString());
            }

            dbFields.Dispose();
            dbFields = null;

            cbxShelf.SelectedIndex = 0;
        }
        
        private void cbxShelf_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is translated to the shelf NAME key. An index of -1, as set by
            // SetShelf with an unknown name, makes this indexer throw.
            LoadBinder(lstShelf[cbxShelf.SelectedIndex]);
        }

        /// <summary>
        /// Loads the searchable fields of one type NAME, or of every type when "ALL" is given. Rows
        /// owned by 'SPECIAL', rows with an empty USERNAME, COMBO_ fields and the BINDER field are
        /// excluded. DISTINCT applies to the whole FIELD, USERNAME, FIELDTYPE triple. Clearing the
        /// items also leaves cbxField with no selection.
        /// </summary>
        private void LoadField(string sType)
        {
            cbxField.Items.Clear();
            lstFieldName.Clear();
			lstFieldType.Clear();

            string sCondition="";

            string sTable = "TYPE_FIELD"; 
            
            if (DB.sDatabaseLocalization == "Remote")
            {
                // With a remote database, fields are further limited to those recorded for the
                // logged-in user. This local sCondition is separate from the public field of the
                // same name.
                sCondition = " AND LOGIN ='" + UserData.sUserLogin + "'";
            }

            DataBase dbFields = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
			if (sType == "ALL")
			{
				dbFields.SelectRows("DISTINCT FIELD, USERNAME, FIELDTYPE", sTable, "SPECIALOWNER <> 'SPECIAL' AND USERNAME <> '' AND FIELD NOT LIKE '%COMBO_%' AND FIELD <> 'BINDER' " + sCondition);
			}
			else
			{
				dbFields.SelectRows("DISTINCT FIELD, USERNAME, FIELDTYPE", sTable, "SPECIALOWNER <> 'SPECIAL' AND USERNAME <> '' AND FIELD NOT LIKE '%COMBO_%' AND FIELD <> 'BINDER' AND NAME ='" + sType + "' " + sCondition);
			}
			

            foreach (DataRow data in dbFields.dtTable.Rows)
            {
			    cbxField.Items.Add(data[1].ToString());
			    lstFieldName.Add(data[0].ToString());
				lstFieldType.Add(data[2].ToString());
            }

            dbFields.Dispose();
            dbFields = null;
        }

        private void bwsBrowse_Click(object sender, EventArgs e)
        {
            SearchDocument();
        }

        /// <summary>
        /// Doubles every single quote, so the text O'Neil becomes O''Neil inside a SQL literal. A
        /// null argument throws.
        /// </summary>
        private static string EscapeSql(string sValue)
        {
            return sValue.Replace("'", "''");
        }

        /// <summary>
        /// Builds the binder, type and field conditions from the current combo selections and
        /// tbName. It then walks every matching document type, queries that type's own table (named
        /// by the type NAME) and adds one grid row per document whose binder the user may access.
        /// Earlier grid rows are cleared first.
        /// </summary>
        private void SearchDocument()
        {
            sCondition = "";
            sTypeCondition = "";
            string sById = "";

            dgvSearchDocument.Rows.Clear();

            DataBase dbType = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
			DataBase dbFields = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

			// A specific shelf with the "ALL" binder expands to an OR list of that shelf's
			// binders.
			if (lstShelf[cbxShelf.SelectedIndex] != "ALL" && lstBinder[cbxBinder.SelectedIndex] == "ALL")
			{
				sCondition = "(" + GetMatchesBinder() + ")";
			}
			else if (lstShelf[cbxShelf.SelectedIndex] != "ALL" && lstBinder[cbxBinder.SelectedIndex] != "ALL" || lstShelf[cbxShelf.SelectedIndex] == "ALL" && lstBinder[cbxBinder.SelectedIndex] != "ALL")
			{
				sCondition = "BINDER = '" + lstBinder[cbxBinder.SelectedIndex] + "' ";
			}
			if (lstDocType[cbxDocType.SelectedIndex] != "ALL")
			{
				sTypeCondition = "NAME ='" + lstDocType[cbxDocType.SelectedIndex] + "'";
			}

            // The sById clause later restricts the search to types that define the chosen field.
            // With no field selected, every type allowed by the type filter is searched.
            if (cbxField.SelectedIndex != -1)
            {
                sById = " AND FIELD='" + lstFieldName[cbxField.SelectedIndex] + "'";
				if (lstFieldType[cbxField.SelectedIndex] == "c" && lstFieldName[cbxField.SelectedIndex] != "CONTRAHENTID")
				{
					// For choice-type fields the typed text is matched against option labels. If
					// no label starts with the text, "1=0" is used so nothing matches. An empty
					// text yields "" and adds no filter.
					string sMatches = GetMatchesList();
					if (sMatches == "" && tbName.Text.Length > 0)
					{
						sMatches = "1=0";
					}
					if (sCondition == "")
					{
						// GetMatchesList returns empty for empty text, which adds no filter; text
						// with no matches gives a condition that is never true.
						sCondition += sMatches;
					}
					else if (sMatches != "")
					{
						sCondition = sCondition + " AND (" + sMatches + ")";
					}
				}
                else if (lstFieldType[cbxField.SelectedIndex] == "d")
                {
                    // Any parse failure in either picker is swallowed. The condition then stays as
                    // it was and the search runs without a date range.
                    try
                    {
                        string StartDate;
                        string StopDate;
                        if (Program.bPersianCalendar)
                        {
                            FarsiLibrary.Utils.PersianDate Start = new FarsiLibrary.Utils.PersianDate(faDatePicker1.Text);
                            string[] arr = PersianDateConverter.ToGregorianDate(Start).Split(' ')[0].Split('/');
                            // The converter's Gregorian text is split at the first space and then
                            // at '/'. Its parts are read as month/day/year and reassembled as
                            // year-month-day without zero padding.
                            StartDate = arr[2] + "-" + arr[0] + "-" + arr[1];
                            FarsiLibrary.Utils.PersianDate Stop = new FarsiLibrary.Utils.PersianDate(faDatePicker2.Text);
                            arr = PersianDateConverter.ToGregorianDate(Stop).Split(' ')[0].Split('/');
                            StopDate = arr[2] + "-" + arr[0] + "-" + arr[1];
                        }
                        else
                        {
                            DateTime Start = DateTime.Parse(dateTimePicker1.Text);
                            DateTime Stop = DateTime.Parse(dateTimePicker2.Text);
                            // Month and day are not zero-padded, so a single-digit month is
                            // written as one digit.
                            StartDate = Start.Year + "-" + Start.Month + "-" + Start.Day; // konwersja na FireBird 
                            StopDate = Stop.Year + "-" + Stop.Month + "-" + Stop.Day;
                        }

                        if (sCondition == "")
                        {
                            // Both bounds are inclusive. Each is written as an equality ORed with
                            // a strict comparison against the string literal.
                            sCondition += "(" + lstFieldName[cbxField.SelectedIndex] + " = '" + StartDate + "' OR " + lstFieldName[cbxField.SelectedIndex] + " > '" + StartDate + "') " +
                                          "AND (" + lstFieldName[cbxField.SelectedIndex] + " < '" + StopDate + "' OR " + lstFieldName[cbxField.SelectedIndex] + " = '" + StopDate + "') ";
                        }
                        else
                        {
                            sCondition += "AND(( " + lstFieldName[cbxField.SelectedIndex] + " > '" + StartDate + "' OR " + lstFieldName[cbxField.SelectedIndex] + " = '" + StartDate + "') " +
                                          "AND (" + lstFieldName[cbxField.SelectedIndex] + " < '" + StopDate + "' OR " + lstFieldName[cbxField.SelectedIndex] + " = '" + StopDate + "'))";
                        }
                    }
                    catch
                    {
                    }
                }
				else if(lstFieldType[cbxField.SelectedIndex] != "c" && lstFieldType[cbxField.SelectedIndex] != "d" && lstFieldName[cbxField.SelectedIndex] != "CONTRAHENTID")
				{
					// Other field types use a case-insensitive substring match. For example, the
					// text "Abc" becomes LOWER(FIELD) LIKE '%abc%'. An empty text adds no filter.
					if(tbName.Text.Length > 0)
					{
						if (sCondition != "")
						{
							sCondition += " AND LOWER(" + lstFieldName[cbxField.SelectedIndex] + ") LIKE '%" + EscapeSql(tbName.Text.ToLower()) + "%'";
						}
						else
						{
							sCondition += "LOWER(" + lstFieldName[cbxField.SelectedIndex] + ") LIKE '%" + EscapeSql(tbName.Text.ToLower()) + "%'";
						}
					}
				}
				else if(lstFieldName[cbxField.SelectedIndex] == "CONTRAHENTID" && tbName.Text.Length > 0)
				{
					// The contrahent field is matched through the CONTRAHENTS table by id. With an
					// empty text no filter is added at all.
					string sMatches = GetMatchesContrahent();
					if (sMatches == "")
					{
						sMatches = "1=0";
					}
					if (sCondition != "")
					{
						// Text that matches no contrahent gives a condition that is never true.
						sCondition = sCondition + " AND (" + sMatches + ")";
					}
					else
					{
						sCondition = sCondition + " (" + sMatches + ")";
					}
				}
            }
            else
            {
                sById = "";
            }

			// The type filter only limits which TYPY rows are looped over; it is never part of the
			// per-document query.
			if (sTypeCondition != "")
			{
				dbType.SelectRows("NAME, USERNAME", "TYPY", sTypeCondition);
			}
			else
			{
				dbType.SelectRows("NAME, USERNAME", "TYPY");
			}
            

            foreach (DataRow rData in dbType.dtTable.Rows)
            {
				// SelectRows returns the row count here. A type is skipped unless TYPE_FIELD lists
				// at least one field for it, and the chosen field when sById is set. dbFields is
				// then reused, and its table is replaced by the document query.
				if (dbFields.SelectRows("FIELD", "TYPE_FIELD", "NAME='" + rData[0].ToString() + "'" + sById) > 0)
				{
                    if (sCondition != "")
                    {
                        // The selected columns are ID, BINDER, DATEADD, DATEIN, DESCRIPTION and
                        // ID_FIXED, at indexes 0 to 5. The grid shows ID as the document name,
                        // DATEIN under the document date and DATEADD under the registration date.
                        dbFields.SelectRows("ID,BINDER, DATEADD, DATEIN, DESCRIPTION, ID_FIXED", rData[0].ToString(), sCondition);
                    }
                    else
                    {
                        dbFields.SelectRows("ID,BINDER, DATEADD, DATEIN, DESCRIPTION, ID_FIXED", rData[0].ToString());
                    }
					foreach (DataRow data in dbFields.dtTable.Rows)
					{
                        // Any failure for one row skips only that row. This covers a binder absent
                        // from dctBinder or a date text shorter than 10 characters for Substring.
                        try
                        {
						    // Documents in binders that UserData does not enable for the current
						    // user are left out of the results.
						    if(UserData.IsBinderEnabled(data[1].ToString()))
						    {
                                if (Program.bPersianCalendar)
                                {
                                    // In Persian mode the stored dates are converted before the
                                    // first 10 characters are shown. Otherwise the first 10
                                    // characters of the raw text are used.
                                    PersianDate docdate = PersianDateConverter.ToPersianDate(data[3].ToString());
                                    PersianDate indate = PersianDateConverter.ToPersianDate(data[2].ToString());
                                    dgvSearchDocument.Rows.Add(data[5].ToString(), data[1].ToString(), data[0].ToString(), dctShelf[dctBinder[data[1].ToString()].sShelfID], dctBinder[data[1].ToString()].sUserName, rData[1].ToString(),
                                        docdate.ToString().Substring(0, 10), indate.ToString().Substring(0, 10), data[4].ToString());
                                }
                                else
                                {
                                    dgvSearchDocument.Rows.Add(data[5].ToString(), data[1].ToString(), data[0].ToString(), dctShelf[dctBinder[data[1].ToString()].sShelfID], dctBinder[data[1].ToString()].sUserName, rData[1].ToString(),
                                        data[3].ToString().Substring(0, 10), data[2].ToString().Substring(0, 10), data[4].ToString());
                                }
						    }
                        }
                        catch  
                        {                        
                        }
					}
				}
            }

            dbFields.Dispose();
            dbFields = null;

            dbType.Dispose();
            dbType = null;
		}

		/// <summary>
		/// Collects the ids of contrahents whose NAME, SURNAME or COMPANY contains the typed text,
		/// ignoring case. For example, ids 4 and 9 give "CONTRAHENTID ='4' OR CONTRAHENTID ='9' ".
		/// No match returns "", which the caller turns into "1=0".
		/// </summary>
		private string GetMatchesContrahent()
		{
			string sCondition = "";

			DataBase dbList = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

			dbList.SelectRows("ID", "CONTRAHENTS", "LOWER(NAME) LIKE '%" + EscapeSql(tbName.Text.ToLower()) + "%' OR LOWER(SURNAME) LIKE '%" + EscapeSql(tbName.Text.ToLower()) + "%' OR LOWER(COMPANY) LIKE '%" + EscapeSql(tbName.Text.ToLower()) + "%'");

			foreach (DataRow data in dbList.dtTable.Rows)
			{
				if (sCondition == "")
				{
					sCondition = sCondition + "CONTRAHENTID ='" + data[0].ToString() + "' ";
				}
				else
				{
					sCondition = sCondition + "OR CONTRAHENTID ='" + data[0].ToString() + "' ";
				}
			}


			dbList.Dispose();
			dbList = null;

			return sCondition;
		}

		/// <summary>
		/// Builds an OR list over the binders of the selected shelf. For example, binders A and B
		/// give "BINDER = 'A' OR BINDER = 'B' ", which SearchDocument wraps in parentheses.
		/// </summary>
		private string GetMatchesBinder()
		{
			string sCondition = "";

			DataBase dbList = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

			// A shelf with no binders gives a condition that is never true.
			dbList.SelectRows("NAME", "BINDERS", "SHELF_ID = '" + lstShelf[cbxShelf.SelectedIndex] + "'");

			foreach (DataRow data in dbList.dtTable.Rows)
			{
				if (sCondition == "")
				{
					sCondition = sCondition + "BINDER = '" + data[0].ToString() + "' ";
				}
				else
				{
					sCondition = sCondition + "OR BINDER = '" + data[0].ToString() + "' ";
				}
			}


			dbList.Dispose();
			dbList = null;

			return sCondition == "" ? "1=0" : sCondition;
		}

		/// <summary>
		/// Finds option FIELD keys whose USERNAME starts with the typed text, ignoring case. This
		/// is a prefix match, unlike the substring matches elsewhere. It compares the selected
		/// field's column with each key, so "ab" with keys K1 and K2 gives "FIELD='K1' OR
		/// FIELD='K2' " using the selected field name.
		/// </summary>
		private string GetMatchesList()
		{
			string sCondition = "";
			if (tbName.Text.Length == 0)
			{
				return "";
			}
			

			DataBase dbList = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

			dbList.SelectRows("FIELD", "TYPE_FIELD", "LOWER(USERNAME) LIKE '" + EscapeSql(tbName.Text.ToLower()) + "%'");

			foreach (DataRow data in dbList.dtTable.Rows)
			{
				if (sCondition == "")
				{
					sCondition = sCondition + lstFieldName[cbxField.SelectedIndex] + "='" + data[0].ToString() + "' ";
				}
				else
				{
					sCondition = sCondition + "OR " + lstFieldName[cbxField.SelectedIndex] + "='" + data[0].ToString() + "' ";
				}
			}


			dbList.Dispose();
			dbList = null;

			return sCondition;
		}

		private void lvIconSelect_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

        /// <summary>
        /// Attached to cbxField's SelectedIndexChanged. When the field combo's text equals a shelf
        /// NAME key, sShelfId is set to that shelf's display name.
        /// </summary>
        private void cbxShelfName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dctShelf.ContainsKey(cbxField.Text))
            {
                sShelfId = dctShelf[cbxField.Text];
            }
        }

        private void dgvSearchBinder_RowEnter(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Records the hidden ID_FIXED value of the row under the mouse. Header clicks have
        /// RowIndex -1 and are ignored.
        /// </summary>
        private void dgvSearchBinder_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                sBinderClick = dgvSearchDocument.Rows[e.RowIndex].Cells[0].Value.ToString();
            }
        }

        /// <summary>
        /// Reads the first cell into sBinderName and looks up the third cell's text as a dctShelf
        /// key. A text that is not a key throws KeyNotFoundException.
        /// </summary>
        private void dgvSearchBinder_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvSearchDocument.SelectedRows.Count > 0)
            {
                sBinderName = dgvSearchDocument.SelectedRows[0].Cells[0].Value.ToString();
                sShelfName = dctShelf[dgvSearchDocument.SelectedRows[0].Cells[2].Value.ToString()]; 

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Paints cell backgrounds by hand. The header row gets a dark vertical gradient, even rows
        /// a white-to-blue gradient, odd rows plain white, and selected cells a dark gradient with
        /// white text. Borders and content are then painted over it. Setting Handled stops the
        /// default painting, so the designer's alternating row colour is never drawn.
        /// </summary>
        private void dgvSearchBinder_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            Brush Fill;
            if ((e.State & DataGridViewElementStates.Selected) != DataGridViewElementStates.Selected)
            {
				if (e.RowIndex == -1)
				{
					Fill = new LinearGradientBrush(e.CellBounds, Color.FromArgb(80, 98, 134), Color.FromArgb(25, 37, 59), LinearGradientMode.Vertical);
				}
				else if (e.RowIndex % 2 == 0)
                {
					Fill = new LinearGradientBrush(e.CellBounds, Color.FromArgb(255, 255, 255), Color.FromArgb(205, 224, 241), LinearGradientMode.Vertical);
                }
                else
                {
					Fill = Brushes.White;
				}
            }
            else
            {
                Fill = new LinearGradientBrush(e.CellBounds, Color.FromArgb(80, 98, 134), Color.FromArgb(75, 87, 109), LinearGradientMode.Vertical);
                e.CellStyle.SelectionForeColor = Color.White;
            }
            e.Graphics.FillRectangle(Fill, e.CellBounds);
            e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
            e.Handled = true;
        }

        private void cbxDocType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The field list is reloaded for the new type, and its selection is cleared.
            LoadField(lstDocType[cbxDocType.SelectedIndex]);

			// Searching is allowed for a specific type, or for "ALL" once any field has been
			// committed. Otherwise bwsBrowse is disabled, so an unfiltered search across all types
			// cannot be started from that button.
			if (lstDocType[cbxDocType.SelectedIndex] != "ALL")
		    {
                bwsBrowse.Enabled = true;
                return;
            }
			if(bFieldSelected)
			{
				bwsBrowse.Enabled = true;
				return;
			}
			bwsBrowse.Enabled = false;
        }

        private void label1_Click(object sender, EventArgs e)
        {
            // Toggles the height of the filter row between 150 and 100 pixels. The row starts at
            // 130 from the designer.
            if (!bExpand)
            {
                tableLayoutPanel1.RowStyles[0].Height = 150;
            }
            else
            {
                tableLayoutPanel1.RowStyles[0].Height = 100;
            }

            bExpand = !bExpand;
        }

        /// <summary>
        /// Runs only on a user's choice, not when the index is set in code. Date fields swap the
        /// text box for the from/to pickers, and any other type swaps back. Both picker pairs are
        /// toggled, though only one pair is on screen.
        /// </summary>
        private void cbxField_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bwsBrowse.Enabled = true;
            if (lstFieldType[cbxField.SelectedIndex] == "d")
            {
                dateTimePicker1.Visible = true;
                dateTimePicker2.Visible = true;
                faDatePicker1.Visible = true;
                faDatePicker2.Visible = true;
                lblSince.Visible = true;
                lblTo.Visible = true;
                lblSearch.Visible = false;
                tbName.Visible = false;

                bFieldSelected = true;
            }
            else
            {
                dateTimePicker1.Visible = false;
                dateTimePicker2.Visible = false;
                faDatePicker1.Visible = false;
                faDatePicker2.Visible = false;
                lblSince.Visible = false;
                lblTo.Visible = false;
                lblSearch.Visible = true;
                tbName.Visible = true;

                bFieldSelected = true;
            }
        }

        /// <summary>
        /// Closes a modal dialog with OK without setting sDocID. sCondition and sTypeCondition
        /// still hold what the last SearchDocument call built.
        /// </summary>
        private void bwsShowResult_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Does the same as bwsAccept_Click. It reads the hidden ID_FIXED and BINDER_NAME cells of
        /// the selected row and maps the binder to its display name through dctBinder.
        /// </summary>
        private void dgvSearchDocument_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvSearchDocument.SelectedRows.Count > 0)
            {
                sDocID = dgvSearchDocument.SelectedRows[0].Cells[0].Value.ToString();
                sBinderName = dgvSearchDocument.SelectedRows[0].Cells[1].Value.ToString();
                sBinderUsername = dctBinder[dgvSearchDocument.SelectedRows[0].Cells[1].Value.ToString()].sUserName;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void tbName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the name box starts a search directly, whether or not bwsBrowse is enabled.
            if (e.KeyValue == (char)Keys.Enter)
            {
                SearchDocument();
            }
        }

		public void SetShelf()
		{
			// Selects the shelf whose NAME equals that label's Name, which reloads the binders. An
			// unknown name gives IndexOf -1.
			cbxShelf.SelectedIndex = lstShelf.IndexOf(Shelfs.lblShelfSelected.Name);
		}

		public void SetBinder()
		{
			// The shelf must be set first, because its change event rebuilds lstBinder. Only then
			// can the binder NAME be found in the new list.
			cbxShelf.SelectedIndex = lstShelf.IndexOf(Shelfs.lblShelfSelected.Name);
			cbxBinder.SelectedIndex = lstBinder.IndexOf(Shelf.vlBinderSelected.Name);
		}

		/// <summary>
		/// Same order as SetBinder(). The shelf NAME selects and reloads the binders, and then the
		/// binder NAME is looked up in the rebuilt list.
		/// </summary>
		public void SetBinder(string sShelfID,string sBinderName)
		{
			cbxShelf.SelectedIndex = lstShelf.IndexOf(sShelfID);
			cbxBinder.SelectedIndex = lstBinder.IndexOf(sBinderName);
		}
	}
}
