/*
 * Shows one user-defined field as a single-row panel: its name, its type code (n, s, c or d, shown
 * as localized labels), and edit, delete and list-edit buttons. Changes are written back to the
 * field tables. The constructor reads the field's list choices and default choice from TYPE_FIELD
 * or TYPE_FIELD_PATTERN, depending on DB.sDatabaseLocalization. The edit button toggles bEditMode:
 * the first click unlocks the name and type, and the second saves them and, for list fields,
 * rewrites the choice rows. Picking the list type or pressing the list button opens AddListValues,
 * and its result stays in memory until that save.
 */
using Personal_Archive;
using Personal_Archive.Properties;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace renlevik
{
	internal class FieldsListRow
	{
		/// <summary>
		/// Container that holds tlpFieldsListRow; the delete handler removes the row from it, so
		/// the row must have been added here.
		/// </summary>
		private TableLayoutPanel tlpParentPanel;
		/// <summary>
		/// Value matched against the FIELD column, and also the prefix of the field's choice rows,
		/// which are stored as FIELD values like sFieldID + "_COMBO1".
		/// </summary>
		private string sFieldID;
		private string sFieldName;
		/// <summary>
		/// Zero-based position in arrComboValues of the default choice; 0 when the database holds
		/// no default for the field.
		/// </summary>
		private int iDefaultElement;
		/// <summary>
		/// Choice labels for a list field, taken from the USERNAME column of the choice rows and
		/// replaced whenever the list dialog returns OK.
		/// </summary>
		private string[] arrComboValues;
		/// <summary>
		/// False while the row is read-only; the edit button flips it between viewing and saving.
		/// </summary>
		private bool bEditMode;
		private TextBox txtFieldName;
		private ComboBox cmbFieldType;
		private PimpedButton bwsEditField;
		private PimpedButton bwsDeleteField;
		private PimpedButton bwsEditList;
		/// <summary>
		/// Public so the owner can add this row's panel to its container.
		/// </summary>
		public TableLayoutPanel tlpFieldsListRow;
		/// <summary>
		/// Creates the child controls only: no parent, field data, layout or event handlers are
		/// set, so none of the handlers can run on this instance.
		/// </summary>
		public FieldsListRow()
		{
			this.txtFieldName = new TextBox();
			this.cmbFieldType = new ComboBox();
			this.bwsEditField = new PimpedButton();
			this.bwsDeleteField = new PimpedButton();
			this.bwsEditList = new PimpedButton();
			this.tlpFieldsListRow = new TableLayoutPanel();
		}
		/// <summary>
		/// sFT is the stored type code; any value other than n, s, c or d leaves the type combo
		/// with no selection.
		/// </summary>
		public FieldsListRow(TableLayoutPanel tlpPP, string sFID, string sFN, string sFT)
		{
			this.tlpParentPanel = tlpPP;
			this.sFieldID = sFID;
			this.sFieldName = sFN;
			this.txtFieldName = new TextBox();
			this.txtFieldName.Size = new Size(120, 20);
			this.txtFieldName.BorderStyle = BorderStyle.FixedSingle;
			this.txtFieldName.Text = this.sFieldName;
			this.txtFieldName.Enabled = false;
			this.cmbFieldType = new ComboBox();
			this.cmbFieldType.Size = new Size(120, 20);
			this.cmbFieldType.FlatStyle = FlatStyle.Flat;
			// Item order fixes the mapping used everywhere else in the class: index 0 is n, 1 is
			// s, 2 is c and 3 is d.
			this.cmbFieldType.Items.Add(DataLang.SelectLang("FieldType", "n"));
			this.cmbFieldType.Items.Add(DataLang.SelectLang("FieldType", "s"));
			this.cmbFieldType.Items.Add(DataLang.SelectLang("FieldType", "c"));
			this.cmbFieldType.Items.Add(DataLang.SelectLang("FieldType", "d"));
			if (sFT == "n")
			{
				this.cmbFieldType.SelectedIndex = 0;
			}
			else
			{
				if (sFT == "s")
				{
					this.cmbFieldType.SelectedIndex = 1;
				}
				else
				{
					if (sFT == "c")
					{
						this.cmbFieldType.SelectedIndex = 2;
					}
					else
					{
						if (sFT == "d")
						{
							this.cmbFieldType.SelectedIndex = 3;
						}
					}
				}
			}
			this.cmbFieldType.Enabled = false;
			// Attached only after the initial SelectedIndex is set, so building the row does not
			// open the list dialog.
			this.cmbFieldType.SelectedIndexChanged += new EventHandler(this.cbEditFieldType_SelectedIndexChanged);
			this.bwsEditField = new PimpedButton();
			this.bwsEditField.Size = new Size(120, 20);
			this.bwsEditField.AlwaysDrawBorder = true;
			this.bwsEditField.Image = Resources.ico_edit;
			this.bwsEditField.Text = DataLang.SelectLang("TypeManager", "bwsEditUserButton");
			this.bwsEditField.BackColor = Color.White;
			this.bwsEditField.Click += new EventHandler(this.bwsEditUserButton_Click);
			this.bwsDeleteField = new PimpedButton();
			this.bwsDeleteField.Size = new Size(120, 20);
			this.bwsDeleteField.AlwaysDrawBorder = true;
			this.bwsDeleteField.Image = Resources.ico_del;
			this.bwsDeleteField.Text = DataLang.SelectLang("TypeManager", "bwsDeleteButton");
			this.bwsDeleteField.BackColor = Color.White;
			this.bwsDeleteField.Click += new EventHandler(this.bwsDeleteButton_Click);
			this.bwsEditList = new PimpedButton();
			this.bwsEditList.Size = new Size(120, 20);
			this.bwsEditList.AlwaysDrawBorder = true;
			this.bwsEditList.Image = Resources.ico_edit;
			this.bwsEditList.Text = DataLang.SelectLang("TypeManager", "bwsEditListButton");
			this.bwsEditList.BackColor = Color.White;
			this.bwsEditList.Click += new EventHandler(this.bwsEditListButton_Click);
			// Stays disabled until edit mode is entered with the list type selected.
			this.bwsEditList.Enabled = false;
			this.tlpFieldsListRow = new TableLayoutPanel();
			this.tlpFieldsListRow.Controls.Clear();
			// Width 0 is overridden by the top docking, which stretches the row across the parent;
			// only the 26-pixel height matters.
			this.tlpFieldsListRow.Size = new Size(0, 26);
			this.tlpFieldsListRow.Dock = DockStyle.Top;
			this.tlpFieldsListRow.Margin = new Padding(50, 0, 50, 0);
			this.tlpFieldsListRow.Padding = new Padding(0);
			this.tlpFieldsListRow.RowCount = 1;
			this.tlpFieldsListRow.ColumnCount = 5;
			// Five equal 20% columns, one per control added below.
			this.tlpFieldsListRow.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
			this.tlpFieldsListRow.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
			this.tlpFieldsListRow.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
			this.tlpFieldsListRow.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
			this.tlpFieldsListRow.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
			this.tlpFieldsListRow.Controls.Add(this.txtFieldName, 0, 0);
			this.tlpFieldsListRow.Controls.Add(this.cmbFieldType, 1, 0);
			this.tlpFieldsListRow.Controls.Add(this.bwsEditField, 2, 0);
			this.tlpFieldsListRow.Controls.Add(this.bwsDeleteField, 3, 0);
			this.tlpFieldsListRow.Controls.Add(this.bwsEditList, 4, 0);
			// Choice rows are read from TYPE_FIELD for a local database and from
			// TYPE_FIELD_PATTERN otherwise.
			DataBase dataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
			int iChoiceCount;
			if (DB.sDatabaseLocalization == "Local")
			{
				iChoiceCount = dataBase.SelectRows("USERNAME", "TYPE_FIELD", "FIELD LIKE '" + EscapeSql(sFieldID) + "_COMBO%'");
			}
			else
			{
				iChoiceCount = dataBase.SelectRows("USERNAME", "TYPE_FIELD_PATTERN", "FIELD LIKE '" + EscapeSql(sFieldID) + "_COMBO%'");
			}
			// SelectRows returns the row count and leaves the rows in dtTable, so the array is
			// sized from the count and filled from dtTable in query order.
			this.arrComboValues = new string[iChoiceCount];
			for (int i = 0; i < iChoiceCount; i++)
			{
				this.arrComboValues[i] = dataBase.dtTable.Rows[i].ItemArray[0].ToString();
			}
			if (DB.sDatabaseLocalization == "Local")
			{
				// The default choice index is read from the field's own USERFIELD row, and only
				// when that row has the list type c.
				if (dataBase.SelectRows("DEFAULTFIELD", "TYPE_FIELD", "NAME= 'USERFIELD' AND FIELD='" + EscapeSql(sFieldID) + "' AND FIELDTYPE='c'") > 0)
				{
					this.iDefaultElement = Convert.ToInt32(dataBase.dtTable.Rows[0].ItemArray[0].ToString());
					return;
				}
				this.iDefaultElement = 0;
				return;
			}
			else
			{
				if (dataBase.SelectRows("DEFAULTFIELD", "TYPE_FIELD_PATTERN", "NAME= 'USERFIELD' AND FIELD='" + EscapeSql(sFieldID) + "' AND FIELDTYPE='c'") > 0)
				{
					this.iDefaultElement = Convert.ToInt32(dataBase.dtTable.Rows[0].ItemArray[0].ToString());
					return;
				}
				this.iDefaultElement = 0;
				return;
			}
		}
		/// <summary>
		/// Doubles every single quote so a value can sit inside a quoted SQL literal, for example
		/// O'Neil becomes O''Neil; null is returned unchanged.
		/// </summary>
		private static string EscapeSql(string sValue)
		{
			if (sValue == null)
			{
				return sValue;
			}
			return sValue.Replace("'", "''");
		}
		/// <summary>
		/// Removes the field's rows, and for a remote database the matching TYPE_FIELD_PATTERN rows
		/// too, then removes this row's panel from the parent.
		/// </summary>
		private void bwsDeleteButton_Click(object sender, EventArgs e)
		{
			DataBase dataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
			string sID = EscapeSql(this.sFieldID);
			// No TYPE_FIELD row outside USERFIELD uses this ID, so the field and its "_COMBO"
			// children are deleted.
			if (dataBase.SelectRows("*", "TYPE_FIELD", "FIELD='" + sID + "' AND NAME <> 'USERFIELD'") == 0)
			{
				dataBase.DeleteQuery("DELETE FROM TYPE_FIELD WHERE (FIELD = '" + sID + "' OR FIELD LIKE '" + sID + "_COMBO%') AND NAME='USERFIELD'");
				if (DB.sDatabaseLocalization == "Remote")
				{
					dataBase.DeleteQuery("DELETE FROM TYPE_FIELD_PATTERN WHERE (FIELD = '" + sID + "' OR FIELD LIKE '" + sID + "_COMBO%') AND NAME='USERFIELD'");
				}
			}
			else
			{
				// Reads only the first result row, so a USERFIELD row with this ID has to exist
				// when the field is still used elsewhere.
				dataBase.SelectRows("FIELDTYPE", "TYPE_FIELD", "FIELD='" + sID + "' AND NAME='USERFIELD'");
				string sFieldType = dataBase.dtTable.Rows[0].ItemArray[0].ToString();
				// For a list field that is still used elsewhere, only the field row goes and its
				// _COMBO choice rows are kept; for other types the choice rows are removed along
				// with it.
				if (sFieldType == "c")
				{
					dataBase.DeleteQuery("DELETE FROM TYPE_FIELD WHERE FIELD = '" + sID + "' AND NAME='USERFIELD'");
					if (DB.sDatabaseLocalization == "Remote")
					{
						dataBase.DeleteQuery("DELETE FROM TYPE_FIELD_PATTERN WHERE FIELD = '" + sID + "' AND NAME='USERFIELD'");
					}
				}
				else
				{
					dataBase.DeleteQuery("DELETE FROM TYPE_FIELD WHERE (FIELD = '" + sID + "' OR FIELD LIKE '" + sID + "_COMBO%') AND NAME='USERFIELD'");
					if (DB.sDatabaseLocalization == "Remote")
					{
						dataBase.DeleteQuery("DELETE FROM TYPE_FIELD_PATTERN WHERE (FIELD = '" + sID + "' OR FIELD LIKE '" + sID + "_COMBO%') AND NAME='USERFIELD'");
					}
				}
			}
			dataBase.Dispose();
			dataBase = null;
			// IndexOf must find the panel in the parent, otherwise RemoveAt gets -1 and throws.
			this.tlpParentPanel.Controls.RemoveAt(this.tlpParentPanel.Controls.IndexOf(this.tlpFieldsListRow));
		}
		/// <summary>
		/// Runs when the type selection changes, which in practice happens in edit mode; choosing
		/// the list type lets the user enter choices, while other types change nothing until save.
		/// </summary>
		private void cbEditFieldType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Compares localized text, so the check follows the current language labels rather
			// than the combo index.
			if (this.cmbFieldType.SelectedItem.ToString() == DataLang.SelectLang("FieldType", "c"))
			{
				AddListValues addListValues = new AddListValues(DBName.sDBPath);
				addListValues.bEdit = true;
				addListValues.sLang = frmMainForm2.sLang;
				addListValues.sName = this.sFieldID;
				addListValues.iDefaultIndex = this.iDefaultElement;
				addListValues.sListValues = this.arrComboValues;
				if (addListValues.ShowDialog() == DialogResult.OK)
				{
					// Locks the type after a list is accepted, so the type cannot be switched
					// again before saving.
					this.cmbFieldType.Enabled = false;
					// The array is rebuilt to the dialog's item count, so removed choices
					// disappear and new ones are added.
					this.arrComboValues = new string[addListValues.listAddList.Items.Count];
					for (int i = 0; i < addListValues.listAddList.Items.Count; i++)
					{
						// The dialog marks the default entry with the suffix " (default)". Cutting
						// from one character before the last '(' drops the space as well, for
						// example "Red (default)" becomes "Red".
						if (addListValues.listAddList.Items[i].ToString().Contains("(default)"))
						{
							int iSuffixStart = addListValues.listAddList.Items[i].ToString().LastIndexOf('(') - 1;
							this.arrComboValues[i] = addListValues.listAddList.Items[i].ToString().Remove(iSuffixStart);
						}
						else
						{
							this.arrComboValues[i] = addListValues.listAddList.Items[i].ToString();
						}
					}
					// Taken from the dialog, so the default may change even when the labels do
					// not.
					this.iDefaultElement = addListValues.iDefaultIndex;
				}
			}
		}
		/// <summary>
		/// Reopens the list dialog for a list field and applies the same copy-back as the type
		/// handler, but with bDefault set on the dialog.
		/// </summary>
		private void bwsEditListButton_Click(object sender, EventArgs e)
		{
			if (this.cmbFieldType.SelectedItem.ToString() == DataLang.SelectLang("FieldType", "c"))
			{
				AddListValues addListValues = new AddListValues(DBName.sDBPath);
				addListValues.bEdit = true;
				addListValues.sLang = frmMainForm2.sLang;
				addListValues.sName = this.sFieldID;
				addListValues.iDefaultIndex = this.iDefaultElement;
				addListValues.bDefault = true;
				addListValues.sListValues = this.arrComboValues;
				if (addListValues.ShowDialog() == DialogResult.OK)
				{
					this.cmbFieldType.Enabled = false;
					this.arrComboValues = new string[addListValues.listAddList.Items.Count];
					for (int i = 0; i < addListValues.listAddList.Items.Count; i++)
					{
						// Same suffix removal as the type handler, for example "Blue (default)"
						// becomes "Blue".
						if (addListValues.listAddList.Items[i].ToString().Contains("(default)"))
						{
							int iSuffixStart = addListValues.listAddList.Items[i].ToString().LastIndexOf('(') - 1;
							this.arrComboValues[i] = addListValues.listAddList.Items[i].ToString().Remove(iSuffixStart);
						}
						else
						{
							this.arrComboValues[i] = addListValues.listAddList.Items[i].ToString();
						}
					}
					this.iDefaultElement = addListValues.iDefaultIndex;
				}
			}
		}
		/// <summary>
		/// The first click unlocks the name and type and turns the button into a save button; the
		/// second click validates the name, then writes the name and type and, for a list, the
		/// choice rows.
		/// </summary>
		private void bwsEditUserButton_Click(object sender, EventArgs e)
		{
			if (!this.bEditMode)
			{
				this.txtFieldName.Enabled = true;
				this.cmbFieldType.Enabled = true;
				this.bwsEditField.Text = DataLang.SelectLang("TypeManager", "bwsSaveUserButton");
				this.bwsEditField.Image = Resources._16x16save_changes;
				this.bEditMode = true;
				// The list button is offered only when the field is already a list; switching to a
				// list later goes through the type handler instead.
				if (this.cmbFieldType.SelectedIndex == 2)
				{
					this.bwsEditList.Enabled = true;
					return;
				}
			}
			else
			{
				// Cleared before validation, so it is false even when the rename is rejected
				// below.
				this.bEditMode = false;
				DataBase dataBase = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
				DataBase dbLang = new DataBase(Program.AppDir + "\\LANGDB.DAT", DataBase.DataBaseType.LangDB);
				string sID = EscapeSql(this.sFieldID);
				// The rename is rejected only when the new name is a language table entry and
				// TYPE_FIELD also holds the new name; otherwise it goes ahead.
				if (this.sFieldName != this.txtFieldName.Text && dbLang.SelectRows("NAME", "LANG", frmMainForm2.sLang + " = '" + EscapeSql(this.txtFieldName.Text) + "'") != 0 && dataBase.SelectRows("FIELD", "TYPE_FIELD", "USERNAME = '" + EscapeSql(this.txtFieldName.Text) + "'") != 0)
				{
					AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("ERROR", "WRONGNAME"), AIMsg.AIMsgButtons.Ok);
				}
				else
				{
					this.sFieldName = this.txtFieldName.Text;
					if (this.sFieldName != null)
					{
						// Matches FIELD exactly, so only the field's own rows get the new name and
						// the _COMBO choice rows keep theirs.
						dataBase.UpdateTable("TYPE_FIELD", "USERNAME", this.sFieldName, "FIELD = '" + sID + "'");
						if (DB.sDatabaseLocalization == "Remote")
						{
							dataBase.UpdateTable("TYPE_FIELD_PATTERN", "USERNAME", this.sFieldName, "FIELD = '" + sID + "'");
						}
					}
					this.txtFieldName.Enabled = false;
					this.cmbFieldType.Enabled = false;
					this.bwsEditList.Enabled = false;
					this.bwsEditField.Text = DataLang.SelectLang("TypeManager", "bwsEditUserButton");
					this.bwsEditField.Image = Resources.ico_edit;
					DataBase dataBase3 = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
					// For n, s and d the type is updated and all _COMBO choice rows are deleted,
					// since only list fields keep choices.
					if (this.cmbFieldType.SelectedIndex == 0)
					{
						dataBase3.UpdateTable("TYPE_FIELD", "FIELDTYPE", "n", "FIELD = '" + sID + "'");
						if (DB.sDatabaseLocalization == "Remote")
						{
							dataBase3.UpdateTable("TYPE_FIELD_PATTERN", "FIELDTYPE", "n", "FIELD = '" + sID + "'");
						}
						dataBase.DeleteQuery("DELETE FROM TYPE_FIELD WHERE FIELD LIKE '" + sID + "_COMBO%'");
						if (DB.sDatabaseLocalization == "Remote")
						{
							dataBase.DeleteQuery("DELETE FROM TYPE_FIELD_PATTERN WHERE FIELD LIKE '" + sID + "_COMBO%'");
						}
					}
					else
					{
						if (this.cmbFieldType.SelectedIndex == 1)
						{
							dataBase3.UpdateTable("TYPE_FIELD", "FIELDTYPE", "s", "FIELD = '" + sID + "'");
							if (DB.sDatabaseLocalization == "Remote")
							{
								dataBase3.UpdateTable("TYPE_FIELD_PATTERN", "FIELDTYPE", "s", "FIELD = '" + sID + "'");
							}
							dataBase.DeleteQuery("DELETE FROM TYPE_FIELD WHERE FIELD LIKE '" + sID + "_COMBO%'");
							if (DB.sDatabaseLocalization == "Remote")
							{
								dataBase.DeleteQuery("DELETE FROM TYPE_FIELD_PATTERN WHERE FIELD LIKE '" + sID + "_COMBO%'");
							}
						}
						else
						{
							if (this.cmbFieldType.SelectedIndex == 2)
							{
								dataBase3.UpdateTable("TYPE_FIELD", "FIELDTYPE", "c", "FIELD = '" + sID + "'");
								dataBase3.UpdateTable("TYPE_FIELD", "DEFAULTFIELD", this.iDefaultElement.ToString(), "FIELD = '" + sID + "'");
								// Existing choice rows are always deleted before the loop rewrites
								// them, so the stored list matches arrComboValues exactly.
								dataBase.DeleteQuery("DELETE FROM TYPE_FIELD WHERE FIELD LIKE '" + sID + "_COMBO%'");
								if (DB.sDatabaseLocalization == "Remote")
								{
									dataBase3.UpdateTable("TYPE_FIELD_PATTERN", "FIELDTYPE", "c", "FIELD = '" + sID + "'");
									dataBase3.UpdateTable("TYPE_FIELD_PATTERN", "DEFAULTFIELD", this.iDefaultElement.ToString(), "FIELD = '" + sID + "'");
									dataBase.DeleteQuery("DELETE FROM TYPE_FIELD_PATTERN WHERE FIELD LIKE '" + sID + "_COMBO%'");
								}
								// An empty or null array leaves the list field with no choice
								// rows.
								if (this.arrComboValues != null && this.arrComboValues.Length > 0)
								{
									for (int i = 0; i < this.arrComboValues.Length; i++)
									{
										// Numbering starts at 1, for example with ID F7 and
										// choices Red, Green, Blue the rows are F7_COMBO1,
										// F7_COMBO2 and F7_COMBO3, with WAR 1, 2 and 3.
										string sChoiceId = this.sFieldID + "_COMBO" + (i + 1).ToString();
										string sIsDefault = "0";
										string sTable = "";
										if (DB.sDatabaseLocalization == "Local")
										{
											sTable = "TYPE_FIELD";
										}
										else
										{
											sTable = "TYPE_FIELD_PATTERN";
										}
										dataBase3.UpdateTable(sTable, "DEFAULTFIELD", this.iDefaultElement.ToString(), "NAME ='" + sID + "'");
										// i is zero-based like iDefaultElement, so with default 1
										// in the example above only F7_COMBO2 gets DEFAULTFIELD 1.
										if (i == this.iDefaultElement)
										{
											sIsDefault = "1";
										}
										string[] fields = new string[]
										{
											"NAME",
											"FIELDTYPE",
											"FIELD",
											"VIS",
											"WIDTH",
											"SPECIALOWNER",
											"DEFAULTFIELD",
											"WAR",
											"USERNAME"
										};
										string[] values = new string[]
										{
											"USERFIELD",
											"c",
											sChoiceId,
											"True",
											"100",
											this.sFieldID,
											sIsDefault,
											(i + 1).ToString(),
											this.arrComboValues[i]
										};
										dataBase.InsertRow(sTable, fields, values);
										// For a remote database each choice is also copied into
										// TYPE_FIELD once per LOGIN in USERTABLE, giving per-user
										// rows next to the TYPE_FIELD_PATTERN row written above.
										if (DB.sDatabaseLocalization == "Remote")
										{
											dataBase3.UpdateTable("TYPE_FIELD", "DEFAULTFIELD", this.iDefaultElement.ToString(), "NAME ='" + sID + "'");
											if (i == this.iDefaultElement)
											{
												sIsDefault = "1";
											}
											// A new UserGroup connection is opened and disposed
											// for every choice, so the login list is read again on
											// each pass.
											DataBase dbUserGroup = new DataBase(DBName.sDBPath, DataBase.DataBaseType.UserGroup);
											dbUserGroup.SelectRows("LOGIN", "USERTABLE");
											foreach (DataRow dataRow in dbUserGroup.dtTable.Rows)
											{
												string[] fieldsWithLogin = new string[]
												{
													"NAME",
													"FIELDTYPE",
													"FIELD",
													"VIS",
													"WIDTH",
													"SPECIALOWNER",
													"DEFAULTFIELD",
													"WAR",
													"USERNAME",
													"LOGIN"
												};
												string[] valuesWithLogin = new string[]
												{
													"USERFIELD",
													"c",
													sChoiceId,
													"True",
													"100",
													this.sFieldID,
													sIsDefault,
													(i + 1).ToString(),
													this.arrComboValues[i],
													dataRow[0].ToString()
												};
												dataBase.InsertRow("TYPE_FIELD", fieldsWithLogin, valuesWithLogin);
											}
											dbUserGroup.Dispose();
											dbUserGroup = null;
										}
									}
								}
							}
							else
							{
								// Any other index, including -1 from an unknown stored type,
								// updates no type.
								if (this.cmbFieldType.SelectedIndex == 3)
								{
									dataBase3.UpdateTable("TYPE_FIELD", "FIELDTYPE", "d", "FIELD = '" + sID + "'");
									dataBase.DeleteQuery("DELETE FROM TYPE_FIELD WHERE FIELD LIKE '" + sID + "_COMBO%'");
									if (DB.sDatabaseLocalization == "Remote")
									{
										dataBase3.UpdateTable("TYPE_FIELD_PATTERN", "FIELDTYPE", "d", "FIELD = '" + sID + "'");
										dataBase.DeleteQuery("DELETE FROM TYPE_FIELD_PATTERN WHERE FIELD LIKE '" + sID + "_COMBO%'");
									}
								}
							}
						}
					}
					dataBase3.Dispose();
					dataBase3 = null;
				}
				// All three connections are disposed at the end of the save path, whether the
				// rename was accepted or rejected.
				dbLang.Dispose();
				dbLang = null;
				dataBase.Dispose();
				dataBase = null;
			}
		}
	}
}
