/*
 * Shows a borderless picker, kept off the taskbar, that lists the TWAIN source names reported by
 * the VSTwain instance, and returns OK as soon as an entry is selected. The constructor reads the
 * form font from the configuration database before the controls are built. The Load handler
 * applies that font to the list and fills the list. vsTwain is never created here, so it must be
 * assigned before the form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VintaSoft.Twain;
using Crownwood.DotNetMagic.Controls;

namespace renlevik
{
  /// <summary>
  /// Choosing TWAIN device.
  /// </summary>
  public class ScanForm_Device : Form
  { 
    #region Fields

    private IContainer components;

    public ListBox listboxScanBox;
    private OfficeExtender dnmScanDeviceExtender;
    public VSTwain vsTwain;

    /// <summary>
    /// Font of the form.
    /// </summary>
    private Font fontForm;

    #endregion


    #region Methods

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">True if managed resources should be
    /// disposed; otherwise, false.</param>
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
    /// Creates and lays out the controls of the form.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.listboxScanBox = new System.Windows.Forms.ListBox();
      this.dnmScanDeviceExtender = new Crownwood.DotNetMagic.Controls.OfficeExtender(this.components);
      this.SuspendLayout();
      // 
      // listboxScanBox
      // 
      this.listboxScanBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.listboxScanBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.listboxScanBox.FormattingEnabled = true;
      this.listboxScanBox.Location = new System.Drawing.Point(8, 8);
      this.listboxScanBox.Name = "listboxScanBox";
      this.dnmScanDeviceExtender.SetOffice2003BackColor(this.listboxScanBox, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
      this.dnmScanDeviceExtender.SetOffice2007BackColor(this.listboxScanBox, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
      this.listboxScanBox.Size = new System.Drawing.Size(206, 80);
      this.listboxScanBox.TabIndex = 0;
      this.listboxScanBox.SelectedIndexChanged += new System.EventHandler(this.listboxScanBox_SelectedIndexChanged);
      // 
      // dnmScanDeviceExtender
      // 
      this.dnmScanDeviceExtender.Office2007Variant = Crownwood.DotNetMagic.Controls.Office2007Variant.Default;
      // 
      // ScanForm_Device
      // 
      this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
      this.ClientSize = new System.Drawing.Size(222, 96);
      this.Controls.Add(this.listboxScanBox);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ScanForm_Device";
      this.dnmScanDeviceExtender.SetOffice2003BackColor(this, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
      this.dnmScanDeviceExtender.SetOffice2007BackColor(this, Crownwood.DotNetMagic.Controls.OfficeColor.Window);
      this.Padding = new System.Windows.Forms.Padding(8);
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Choose device";
      this.Load += new System.EventHandler(this.ScanForm_Device_Load);
      this.ResumeLayout(false);
    }
    #endregion


    /// <summary>
    /// Initializes a new instance of the ScanForm_Device class.
    /// </summary>
    public ScanForm_Device(string sDatabasePath)
    {
      // The font is only stored here and reaches the list in the Load handler.
      fontForm = GetFont();
      InitializeComponent();
    }

    /// <summary>
    /// Reads the form font from the configuration database.
    /// </summary>
    private Font GetFont()
    {
      DataBase database = new DataBase(Program.AppDir + "\\config", DataBase.DataBaseType.config);

      database.SelectRows("FONTNAME,FONTSIZE,FONTSTYLE", "PARAMS");
      // An empty FontStyle equals Regular, so a style text with no recognized keyword still yields
      // a regular font.
      FontStyle fstyle = new FontStyle();

      if (database.dtTable.Rows[0].ItemArray[2].ToString().Contains("Regular")) { fstyle = FontStyle.Regular; }
      // Styles are matched by substring and combined, so "Bold, Italic" gives Bold | Italic.
      if (database.dtTable.Rows[0].ItemArray[2].ToString().Contains("Bold")) { fstyle |= FontStyle.Bold; }
      if (database.dtTable.Rows[0].ItemArray[2].ToString().Contains("Italic")) { fstyle |= FontStyle.Italic; }
      if (database.dtTable.Rows[0].ItemArray[2].ToString().Contains("Strikeout")) { fstyle |= FontStyle.Strikeout; }
      if (database.dtTable.Rows[0].ItemArray[2].ToString().Contains("Underline")) { fstyle |= FontStyle.Underline; }
      String fontname = database.dtTable.Rows[0].ItemArray[0].ToString();
      // Only the first row is read: an empty table throws on Rows[0], and a size such as "9.5"
      // throws here because it is not a whole number.
      Int32 fontsize = Convert.ToInt32(database.dtTable.Rows[0].ItemArray[1].ToString());
      database.Dispose();
      database = null; return new Font(fontname, fontsize, fstyle);
    }

    /// <summary>
    /// Loads the form and initialize resources.
    /// </summary>
    private void ScanForm_Device_Load(object sender, EventArgs e)
    {
      vsTwain.Register("Registered User", "registered.user@company.example",
    "YOUR_REGISTRATION_KEY");
      listboxScanBox.Font = fontForm;
      listboxScanBox.Items.Clear();
      // Sources are added in index order from 0 to sourcesCount - 1, so a list position equals its
      // source index.
      for (int i = 0; i < vsTwain.sourcesCount; i++)
      {
  listboxScanBox.Items.Add(vsTwain.GetSourceProductName(i));
      }
    }

    /// <summary>
    /// Close the dialog.
    /// </summary>
    private void listboxScanBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Any selection change sets OK, which closes the form when it was opened with ShowDialog.
      this.DialogResult = DialogResult.OK;
    }


    #endregion

  }
}
