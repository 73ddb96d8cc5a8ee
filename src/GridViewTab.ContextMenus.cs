using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Data.Odbc;
using System.Resources;

namespace renlevik
{
	/// <summary>
	/// klasa tworząca zakładki TabPage wraz z DataGridView
	/// odpowiada za wygląd i zawartość w TabPage
	/// </summary>
	public partial class GridViewTab : IDisposable
	{
		/// <summary>
		/// przygotowanie wartości do wstawienia w zapytanie SQL (podwojenie apostrofów)
		/// </summary>
		private static string EscapeSqlValue(string sValue)
		{
			// Null becomes an empty string, and each apostrophe is doubled so the value stays
			// inside its quotes in the built SQL text. For example, O'Brien becomes O''Brien.
			return sValue == null ? "" : sValue.Replace("'", "''");
		}

		private void ReadInAttachments()
		{
			//ustawienie kursora myszy w trakcie ładowania załączników
			Cursor.Current = Cursors.WaitCursor;

			#region Wyczyszczenie listy i odczyt danych z bazy danych.

			try
			{
				if (lvAttList.InvokeRequired)
				{
					lvAttList.Invoke(new ListClear(this.ListClearMethod));
				}
				else
				{
					lvAttList.Items.Clear();
				}

				// Only rows with SIDE '1' are listed. Results are read below from
				// dbDataBase.dtTable, not from a local.
				dbDataBase.SelectRows("NAME, EXT", "BIN", "SIDE = '1' AND ID = '" + EscapeSqlValue(sDocId) + "'");
			}
			catch
			{
				AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTREADATTACHMENT"), AIMsg.AIMsgButtons.Ok);
			}

			#endregion

			#region Odczyt danych z tabeli, załadowanie ListView.

			foreach (DataRow tempR in dbDataBase.dtTable.Rows)
			{
				try
				{
					#region Ustawianie ustawień ListView.

					if (lvAttList.InvokeRequired)
					{
						lvAttList.Invoke(new AttListAttribute(this.AttListAttributeSet));
					}
					else
					{
						lvAttList.View = View.List;
						lvAttList.LargeImageList = ilMimeTypes;
						lvAttList.SmallImageList = ilMimeTypes;
					}

					#endregion

					string sSaveExt = "!UNKNOWN";

					// The extension is matched against the image list keys ignoring case, and the
					// row's original spelling is kept. If no key matches, "!UNKNOWN" stays as the
					// image key.
					for (int j = 0; j < ilMimeTypes.Images.Count; j++)

						if (tempR[1].ToString().ToUpper() == ilMimeTypes.Images.Keys[j].ToString().ToUpper())
						{
							sSaveExt = tempR.ItemArray[1].ToString();
						}

					// The comparison is case-sensitive against the row's own text, not the image
					// key. A row stored as "!SCAN" matches a key above but still takes the
					// plain-name branch.
					if (sSaveExt == "!scan")
					{
						string sScanName = DataLang.SelectLang("Application", "ScannedDocument");

						if (lvAttList.InvokeRequired)
						{
							lvAttList.Invoke(new AddListItem(this.AddListItemMethod), tempR.ItemArray[0].ToString(), sScanName, sSaveExt);
						}
						else
						{
							lvAttList.Items.Add(tempR.ItemArray[0].ToString(), sScanName, sSaveExt);
						}
					}
					else
					{
						string sFullName = tempR.ItemArray[0].ToString();

						if (lvAttList.InvokeRequired)
						{
							lvAttList.Invoke(new AddListItem(this.AddListItemMethod), sFullName, sFullName, sSaveExt);
						}
						else
						{
							lvAttList.Items.Add(sFullName, sFullName, sSaveExt);

						}
					}

					// Items.Add always appends, so the last item is the one just added. For a scan
					// its tooltip shows the localized name, not the stored NAME.
					lvAttList.Items[lvAttList.Items.Count - 1].ToolTipText = lvAttList.Items[lvAttList.Items.Count - 1].Text;
				}
				catch
				{
					AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTREADATTACHMENT"), AIMsg.AIMsgButtons.Ok);
				}
			}

			#endregion

			#region Zmiana ikony załączników.

			// The attachment icon sits in column 6 when Program.bSign is set and in column 5
			// otherwise. Both branches set the same image, so only the index differs.
			if (lvAttList.Items.Count > 0 && dgvGrid.SelectedRows.Count > 0)
			{
				if (Program.bSign)
				{
					Image img1 = Personal_Archive.Properties.Resources.ico_attach;

					dgvGrid.SelectedRows[0].Cells[6].Value = img1;
				}
				else
				{
					Image img2 = Personal_Archive.Properties.Resources.ico_attach;

					dgvGrid.SelectedRows[0].Cells[5].Value = img2;
				}
			}
		
			#endregion

			Cursor.Current = Cursors.Arrow;
		}

		/// <summary>
		/// wczytywanie nowej zakładki TabPage
		/// </summary>
		/// <param name="sName">nazwa wyświetlana na zakładce TabPage</param>
		/// <param name="sTitle">nazwa przypisana do zakładki</param>
		/// <param name="sUniqueName">nazwa unikatowa identyfikująca dany załącznik</param>
		/// <param name="bOpenInNewTab">nowa zakładka, czy zakładka zaznaczona uwzględnia w sobie tę wartość</param>
		private bool LoadTabPage(string sName, string sTitle, string sUniqueName, bool bOpenInNewTab)
		{
			//sprawdzanie, czy zakładka o danej nazwie już istnieje
			for (int i = 0; i < dnmTabControl.TabPages.Count; i++)
			{
				// Tabs are matched by Name. An existing tab is selected and retitled, and false
				// tells the caller no new tab was made.
				if (dnmTabControl.TabPages[i].Name == sName)
				{
					dnmTabControl.TabPages[i].Selected = true;
					dnmTabControl.TabPages[i].Title = sTitle;
					return false;//nic nie zrobimy bo już taka zakładka jest 
				}
			}

			//nie ma takiej w tabPages
			AddTabPage(sName, sTitle, sUniqueName);//musimy ją stworzyć

			return true;// utworzono nową zakładkę
		}

		/// <summary>
		/// metoda dodająca dokument do danego folderu
		/// </summary>
		/// <param name="sFolderName">nazwa folderu w którym umiszczamy ten dokument</param>
		private void AddToFolder(string sFolderName)
		{
			//insertujemy rekord do tablicy. relacja. Taki dokument ktory znajduje sie w konkretnym foldzrze
			dbDataBase.InsertRow(sFolderName, new string[] { "ID", "TNAME" }, new string[] { sDocId, sDocType });

			//pobranie aktualnej daty i godziny
			string sDocumentDate = dbDataBase.GetTime().ToString();

			OperationHistory.AddToHistoryTable(
					sDocId,
					sFolderName,
					"ADDDOCTOFOLDER",
					sDocumentDate
					);

			OperationHistory.AddToHistoryTable(
				sDocId, 
				dgvGrid.SelectedRows[0].Cells[3].Value.ToString(), 
				"EDITDOC", 
				sDocumentDate, 
				dgvGrid.SelectedRows[0].Cells[0].Value.ToString());//histora dokumentu PRZENIESIONY

			//odswieżamy listę folderów na drzewie i usuwamy z kontekstowego menu pozycję w którą ten dokument dodaliśmy
			frmMainForm2.RefreshFolderGrid();

			// Both menus are rebuilt from the database after the insert. The new folder then
			// appears under removal and loses its click handler in the add menu.
			DeleteFromFolderMakeMenu();
			AddToFolderMakeMenu();

			UserData.AddDocToFolder(sDocId, sFolderName);
		}

		/// <summary>
		/// tworzy menu kontekstowe usuwania dokumentu z folderów
		/// </summary>
		private void DeleteFromFolderMakeMenu()
		{
			DataBase dbFolders = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
			dbFolders.SelectRows("NAME, USERNAME", "FOLDERS", true);

			DataBase dbFile = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

			DataBase dbDocumentsList = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

			tsmiGridDelFromFolder.DropDownItems.Clear();

			bool bLoadedFolders = false;//czy załadowany został choć jeden folder (czy gdziekolwiek jest nasz plik)

			foreach (DataRow row in dbFolders.dtTable.Rows)
			{
				//sprawdza czy dokument jest w folderze - jeżeli tak dodaje folder do kontekstowego menu folderów
				if (dbFile.SelectRows("ID", row[0].ToString(), "ID = '" + EscapeSqlValue(sDocId) + "'") != 0)	//sprawdzanie czy dokument jest w folderze
				{
					var toolStripMenuItem = new ToolStripMenuItem();

					// Name holds the folder's table name and Text its display name (USERNAME).
					toolStripMenuItem.Name = row[0].ToString();
					toolStripMenuItem.Size = new Size(152, 22);
					toolStripMenuItem.BackColor = Color.FromArgb(46, 61, 92);
					toolStripMenuItem.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuClean;
					toolStripMenuItem.BackgroundImageLayout = ImageLayout.Stretch;

					SetForeColor(toolStripMenuItem);

					toolStripMenuItem.Text = row[1].ToString();
					toolStripMenuItem.Click += new EventHandler(deletefolderToolStripMenuItem_Click);

					tsmiGridDelFromFolder.DropDownItems.Add(toolStripMenuItem);

					bLoadedFolders = true;
				}
			}
			
			//Podczas ładowania do kontekstu menu foldery inicjowana jest zmiena bLoadedFolders. Jeżeli zmienna jest true i użytkownik ma prawa
			//do dokumentu, dodawane są separator i element deleteallfolders. W przeciwnym razie menu jest wyłączone.
			if (bLoadedFolders && UserData.GetDocRight(sDocId) != "1" && UserData.GetDocRight(sDocId) != "0")
			{
				//dodawanie do elementu kontekstowego tsmiGridDelFromFolder separatora
				var tssDeleteSeparator = new ToolStripSeparator();

				tssDeleteSeparator.Name = "toolStripDeleteSeparator";
				tssDeleteSeparator.Size = new Size(148, 3);
				tssDeleteSeparator.BackColor = Color.FromArgb(46, 61, 92);

				tsmiGridDelFromFolder.DropDownItems.Add(tssDeleteSeparator);


				// Dodawanie elementu do  elementu tsmiGridDelFromFolder. Metoda nie pozwlala mi dodać wcześniej sekcji.
				ToolStripMenuItem tsmiDeleteAllFromFolders = new ToolStripMenuItem();

				tsmiDeleteAllFromFolders.Name = "deleteallfolderToolStripMenuItem";
				tsmiDeleteAllFromFolders.Size = new Size(152, 22);
				tsmiDeleteAllFromFolders.BackColor = Color.FromArgb(46, 61, 92);
				SetForeColor(tsmiDeleteAllFromFolders);
				tsmiDeleteAllFromFolders.Text = dctLang["cmsGriddeleteallfolderToolStripMenuItem"];
				tsmiDeleteAllFromFolders.Click += new EventHandler(deleteallfolderToolStripMenuItem_Click);

				tsmiGridDelFromFolder.DropDownItems.Add(tsmiDeleteAllFromFolders);

				tsmiGridDelFromFolder.DropDown.BackColor = Color.FromArgb(46, 61, 92);


				if (Program.CheckIfProgramIsFullToFoldersAndFilters())
				{
					tsmiGridDelFromFolder.Enabled = true;
				}
				else
				{
					tsmiGridDelFromFolder.Enabled = false;
				}
			}
			else
			{
				tsmiGridDelFromFolder.Enabled = false;
			}
			
			dbDocumentsList.Dispose();
			dbDocumentsList = null;

			dbFile.Dispose();
			dbFile = null;

			dbFolders.Dispose();
			dbFolders = null;
		}

		private void MoveToBinderMakeMenu()
		{
			// With no document selected there is nothing to move, so the menu is left as it was.
			if (sDocId == "")
			{
				return;
			}

			// ladowanie listy półek

			DataBase dbFile = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

			DataBase dbShelf = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
			dbShelf.SelectRows("NAME, USERNAME", "SHELF_TABLE");

			dbDataType.SelectRows("BINDER", sDocType, "ID_FIXED = '" + EscapeSqlValue(sDocId) + "'");

			tsmiGridMoveToBinder.DropDownItems.Clear();

			bool bLoadedFolders = false;

			foreach (DataRow rowShelf in dbShelf.dtTable.Rows)
			{
				dbFile.SelectRows("NAME, USERNAME", "BINDERS", "SHELF_ID='" + EscapeSqlValue(rowShelf[0].ToString()) + "'");

				// Every shelf gets an entry, even one whose binders were all filtered out.
				var tsMenuShelf = new ToolStripMenuItem();
				tsMenuShelf.Name = rowShelf[0].ToString();
				tsMenuShelf.Size = new Size(152, 22);
				tsMenuShelf.BackColor = Color.FromArgb(46, 61, 92);
				tsMenuShelf.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuClean;
				tsMenuShelf.BackgroundImageLayout = ImageLayout.Stretch;

				SetForeColor(tsMenuShelf);

				tsMenuShelf.Text = rowShelf[1].ToString();
				tsmiGridMoveToBinder.DropDownItems.Add(tsMenuShelf);

				foreach (DataRow row in dbFile.dtTable.Rows)
				{
					// Rows[0] of dbDataType holds the document's current binder. That binder is
					// left out of the menu, so the document is only offered other binders.
					if (dbDataType.dtTable.Rows[0].ItemArray[0].ToString() != row[0].ToString())
					{
						var toolStripMenuItem = new ToolStripMenuItem();
						toolStripMenuItem.Name = row[0].ToString();
						toolStripMenuItem.Size = new Size(152, 22);
						
						SetForeColor(toolStripMenuItem);
						toolStripMenuItem.BackColor = Color.FromArgb(46, 61, 92);
						toolStripMenuItem.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuClean;
						toolStripMenuItem.BackgroundImageLayout = ImageLayout.Stretch;

						toolStripMenuItem.Text = row[1].ToString();
						toolStripMenuItem.Click += new EventHandler(binderToolStripMenuItem_Click);

						tsMenuShelf.DropDownItems.Add(toolStripMenuItem);

						bLoadedFolders = true;
					}
				}

				// Enabled is set again for every shelf, but bLoadedFolders is never reset. The
				// final state therefore reflects whether any binder on any shelf was added. With
				// no shelves, Enabled is left unchanged.
				if (bLoadedFolders && UserData.GetDocRight(sDocId) != "1" && UserData.GetDocRight(sDocId) != "0")
				{
					tsmiGridMoveToBinder.Enabled = true;
				}
				else
				{
					tsmiGridMoveToBinder.Enabled = false;
				}
			}

			dbFile.Dispose();
			dbFile = null;

			dbShelf.Dispose();
			dbShelf = null;
		}

		private void MakeHeaderContextMenu()
		{
			// A new strip is created on every call, while the item fields are reused. Clearing
			// tsmiGridHeaderViewColumns below keeps the column entries from piling up.
			cmsGridHeaderMenu = new ContextMenuStrip();

			cmsGridHeaderMenu.RightToLeft = Program.rightLeft;
			cmsGridHeaderMenu.BackColor = Color.FromArgb(46, 61, 92);
			cmsGridHeaderMenu.LayoutStyle = ToolStripLayoutStyle.Table;
			cmsGridHeaderMenu.RenderMode = ToolStripRenderMode.System;

			if (Program.rightLeft == RightToLeft.Yes)
			{
				cmsGridHeaderMenu.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuLongerRTLHeader;// tło menu
			}
			else
			{
				cmsGridHeaderMenu.BackgroundImage = Personal_Archive.Properties.Resources.contextMenu; // tło menu
			}

			cmsGridHeaderMenu.BackgroundImageLayout = ImageLayout.Tile;

			cmsGridHeaderMenu.Items.Clear();

			tsmiGridHeaderExport.Name = "tsmiGridHeaderExport";
			tsmiGridHeaderExport.Size = new Size(152, 22);
			tsmiGridHeaderExport.Text = dctLang["cmsGridHeaderMenutsmiGridHeaderExport"];
			tsmiGridHeaderExport.Image = Personal_Archive.Properties.Resources.menu_export;

			SetForeColor(tsmiGridHeaderExport);
			
			cmsGridHeaderMenu.Items.Add(tsmiGridHeaderExport);

			tsmiGridHeaderExportToExcel.Name = "tsmiGridHeaderExportToExcel";
			tsmiGridHeaderExportToExcel.Size = new Size(152, 22);
			tsmiGridHeaderExportToExcel.BackColor = Color.FromArgb(46, 61, 92);
			tsmiGridHeaderExportToExcel.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuClean;
			tsmiGridHeaderExportToExcel.Image = Personal_Archive.Properties.Resources.menu_exExel;
			tsmiGridHeaderExportToExcel.Text = "Excel";

			SetForeColor(tsmiGridHeaderExportToExcel);

			tsmiGridHeaderExport.DropDownItems.Add(tsmiGridHeaderExportToExcel);

			tsmiGridHeaderExportToText.Name = "tsmiGridHeaderExportToText";
			tsmiGridHeaderExportToText.Size = new Size(152, 22);
			tsmiGridHeaderExportToText.Text = dctLang["cmsGridHeaderMenutsmiGridHeaderExportToText"];
			tsmiGridHeaderExportToText.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuClean;
			tsmiGridHeaderExportToText.Image = Personal_Archive.Properties.Resources.menu_exText;

			SetForeColor(tsmiGridHeaderExportToText);

			tsmiGridHeaderExport.DropDownItems.Add(tsmiGridHeaderExportToText);

			tsmiGridHeaderViewColumns.DropDownItems.Clear();

			tsmiGridHeaderViewColumns.Name = "tsmiGridHeaderViewColumns";
			tsmiGridHeaderViewColumns.Size = new Size(152, 22);
			tsmiGridHeaderViewColumns.Text = dctLang["cmsGridHeaderMenutsmiGridHeaderViewColumns"];
			tsmiGridHeaderViewColumns.Image = Personal_Archive.Properties.Resources.menu_visible;

			SetForeColor(tsmiGridHeaderViewColumns);

			//ładowanie kolumn

			cmsGridHeaderMenu.Items.Add(tsmiGridHeaderViewColumns);

			// The first six grid columns are never offered in the column-visibility menu.
			for (int i = 6; i < dgvGrid.Columns.Count; i++)
			{
				ToolStripMenuItem tsmi = new ToolStripMenuItem();

				tsmi.Name = dgvGrid.Columns[i].Name;
				tsmi.Size = new Size(132, 22);

				// SelectLang returns "Error" when there is no translation, so the column's header
				// text is used instead.
				if (DataLang.SelectLang("DefaultFields", dgvGrid.Columns[i].Name) == "Error")
				{
					tsmi.Text = dgvGrid.Columns[i].HeaderText;
				}
				else
				{
					tsmi.Text = DataLang.SelectLang("DefaultFields", dgvGrid.Columns[i].Name);
				}

				if (Program.rightLeft == RightToLeft.Yes)
				{
					tsmi.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuHeaderVisibleRTL; // tło menu
				}
				else
				{
					tsmi.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuHeaderVisible; // tło menu
				}

				tsmi.Click += new EventHandler(headerToolStripMenuItem_Click);
				// The check mark mirrors the column's current visibility. CheckOnClick toggles it
				// before the click handler runs.
				tsmi.Checked = dgvGrid.Columns[i].Visible;
				tsmi.CheckOnClick = true;

				SetForeColor(tsmi);
				tsmiGridHeaderViewColumns.DropDownItems.Add(tsmi);
			}

			tsmiGridHeaderSeparator.Size = new Size(152, 2);

			cmsGridHeaderMenu.Items.Add(tsmiGridHeaderSeparator);

			tsmiGridHeaderPrintPreview.Name = "tsmiGridHeaderPrintPreview";
			tsmiGridHeaderPrintPreview.Size = new Size(152, 22);
			tsmiGridHeaderPrintPreview.Text = dctLang["cmsGridHeaderMenutsmiGridHeaderPrintPreview"];
			tsmiGridHeaderPrintPreview.Image = Personal_Archive.Properties.Resources.menu_printPreview;
			SetForeColor(tsmiGridHeaderPrintPreview);

			cmsGridHeaderMenu.Items.Add(tsmiGridHeaderPrintPreview);

			tsmiGridHeaderPrint.Name = "tsmiGridHeaderPrint";
			tsmiGridHeaderPrint.Size = new Size(152, 22);
			tsmiGridHeaderPrint.Text = dctLang["cmsGridHeaderMenutsmiGridHeaderPrint"];
			tsmiGridHeaderPrint.Image = Personal_Archive.Properties.Resources.menu_print;
			SetForeColor(tsmiGridHeaderPrint);

			cmsGridHeaderMenu.Items.Add(tsmiGridHeaderPrint);
		}
	
		/// <summary>
		/// usunięcie wszystkich załączników z tablicy otwartych dokumentów, wraz z uwolnieniem ich zasobów, wywołanie metody RemoveTab w klasie FormMain w celu usunięcia zakładek
		/// </summary>
		/// <param name="sID">wartość identyfikacyjna pliku</param>
		public void CloseDocuments(string sID)
		{
			// The loop runs backwards so RemoveAt never shifts an entry that has not been visited
			// yet.
			for (int j = dvtOpenDocArray.Count - 1; j >= 0; j--)
			{
				Parent.RemoveTab(dvtOpenDocArray[j].dnmTabPage.Name);
				dnmTabControl.TabPages.Remove(dvtOpenDocArray[j].dnmTabPage);
				dvtOpenDocArray[j].Dispose();
				dvtOpenDocArray.RemoveAt(j);
			}
		}

		/// <summary>
		/// usunięcie załącznika z tablicy otwartych dokumentów, wraz z uwolnieniem jego zasobów, wywołanie metody RemoveTab w klasie FormMain w celu usunięcia zakładki GridViewTab
		/// </summary>
		/// <param name="sID">wartość identyfikacyjna pliku</param>
		public void CloseDocument(string sID)
		{
			for (int j = dvtOpenDocArray.Count - 1; j >= 0; j--)
			{
				// This must match the tab name built in ShowDocumentView: the view's Name (sDocId)
				// followed by iInstNo.
				if ((dvtOpenDocArray[j].Name + iInstNo.ToString()) == sID)
				{
					Parent.RemoveTab(dvtOpenDocArray[j].dnmTabPage.Name);
					dvtOpenDocArray[j].Dispose();
					dvtOpenDocArray.RemoveAt(j);
				}
			}
		}

		/// <summary>
		/// wywołanie metody ForwardFitAllToScreen na klasie nadrzędnej FormMain, odwołanie do metody FitAllToScreen w klasie GridViewTab
		/// </summary>
		/// <param name="bFTS">zmienna określająca stan przycisku FTS</param>
		public void ForwardFitAllToScreen(bool bFTS)
		{
			Parent.ForwardFitAllToScreen(bFTS);
		}

		/// <summary>
		/// wywołanie metody FitToScreen na wszystkich zakładkach DocumentViewTab
		/// </summary>
		/// <param name="bFTS">zmienna określająca stan przycisku FTS</param>
		public void FitAllToScreen(bool bFTS)
		{
			//przegląda całą tablicę zakładek, zmienia ich wielkość na taką, która wypełnia cały dostępny obszar 
			for (int i = 0; i < dvtOpenDocArray.Count; i++)
			{
				dvtOpenDocArray[i].FitToScreen(bFTS);
				dvtOpenDocArray[i].RefreshNextTime();
			}
		}

		/// <summary>
		/// wczytanie zakładki TabPage i DocumentViewTab, w celu wyświetlenia pliku na owych zakładkach
		/// </summary>
		/// <param name="iSide">określa orientację pliku (przód lub tył)</param>
		private void ShowDocumentView(int iSide, string sAttachmentName)
		{
			//---szukanie wskaznika do klasy w otwartych tablicach; -1 gdy nie istnieje, iCurrentIndex dodatni gdy istnieje
			int iCurrentIndex = -1;

			for (int i = 0; i < dvtOpenDocArray.Count; i++)
			{
				if (dvtOpenDocArray[i].Name == sDocId)
				{
					iCurrentIndex = i;
					break;
				}
			}

			if (iCurrentIndex != -1) // --- gdy już utworzyles
			{
				// An existing view is reused: its attachment data is reloaded before showing the
				// side, then its tab is selected and retitled.
				dvtOpenDocArray[iCurrentIndex].LoadAttachmentsData();
				dvtOpenDocArray[iCurrentIndex].ShowAttachment(iSide, sAttachmentName);
				// The tab name is sDocId followed by iInstNo. For example, document "125" in
				// instance 2 gives "1252". CloseDocument matches on the same concatenation.
				LoadTabPage(sDocId + iInstNo.ToString(), dgvGrid.CurrentRow.Cells["ID"].Value.ToString(), sDocId, true);
			}
			else// gdy tworzysz pierwszy raz
			{
				LoadTabPage(sDocId + iInstNo.ToString(), dgvGrid.CurrentRow.Cells["ID"].Value.ToString(), sDocId, true);	// utworzenie wyświetlania pliku
				// DocumentViewTab is built on dnmTabControl.SelectedTab, so LoadTabPage has to run
				// first to add or select the page for this document.
				DocumentViewTab dvt = new DocumentViewTab(dnmTabControl.SelectedTab, sName, sDocId, sLang);			// tworzenie wyświetlania pliku
				dvt.Parent = this;
				dvt.Form = Parent;
				dvt.InitializeDocumentView();
				dvt.LoadAttachmentsData();
				dvt.ShowAttachment(iSide, sAttachmentName);
				dvt.ShowPreviewButtons();
				// Name is set to sDocId so the lookup above finds this view on the next call.
				dvt.Name = sDocId;

				dvtOpenDocArray.Add(dvt);											// dodać obiekt do tablicy otwartych dokumentów
			}
		}

		/// <summary>
		/// zamknięcie zakładki DocumentViewTab o danej nazwie i usunięcie jej obiektów
		/// </summary>
		/// <param name="sName">nazwa zakładki</param>
		public void CloseDocumentViewTab(string sName)
		{
			//usunięcie z lewego panelu zakładki DocumentViewTab
			for (int i = 0; i < dnmTabControl.TabPages.Count; i++)
			{
				if (dnmTabControl.TabPages[i].Name == sName)
				{
					// Only the first tab with this name is removed. Names are built from document
					// ID and instance number.
					dnmTabControl.TabPages.Remove(dnmTabControl.TabPages[i]);
					break;
				}
			}

			//usunięcie obiektów zakładki oraz zakładki z listy otwartych dokumentów
			for (int i = 0; i < dvtOpenDocArray.Count; i++)
			{
				// The view is found by its tab page name, not by its Name property, which holds
				// the document ID.
				if (sName == dvtOpenDocArray[i].dnmTabPage.Name)
				{
					dvtOpenDocArray[i].Dispose();
					dvtOpenDocArray.RemoveAt(i);
					break;
				}
			}

			//usunięcie ikony z paska narzędzi
			Parent.RemoveTab(sName);
		}
		
		/// <summary>
		/// rekurencyjne dodawanie pozycji do menu kontekstowego Foldery, które są dziećmi danego folderu
		/// </summary>
		/// <param name="sParentID">ID rodzica (id_dokumentu)</param>
		/// <param name="tsmi">dodawanie pozycji to rodzica tsmi</param>
		/// <returns>zwraca czy dodano jakikolwiek folder</returns>
		private bool AddToFolderContextMenu(string sParentID, ToolStripMenuItem tsmi)
		{
			ToolStripMenuItem tsmiChildFolder;

			DataBase dbFolders = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
			// ORDER BY USERNAME sorts the entries by display name, not by table name.
			dbFolders.SelectRows("NAME, USERNAME", "FOLDERS", "PARENTID='" + EscapeSqlValue(sParentID) + "' ORDER BY USERNAME");

			DataBase dbFile = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

			bool bLoadedFolders = false;	// sprawdza czy to dziecko/dzieci załadowane we wszystkich rekordach

			foreach (DataRow row in dbFolders.dtTable.Rows)
			{
				bool doesAChildExist = false;	// sprawdza czy to ma dzieci
				bool bIsAnyDocLoaded = false;	// sprawdza czy dokumentu nie ma jeszcze w folderze

				// A folder is listed if it has subfolders, or if the document is not in it yet.
				// Only the second kind gets a click handler. A folder that already holds the
				// document stays only as a path to its children.
				if (dbFile.SelectRows("NAME", "FOLDERS", "PARENTID='" + EscapeSqlValue(row[0].ToString()) + "'") > 0)//patrzy czy folder ma podfoldery
				{
					doesAChildExist = true;
				}

				// SelectRows returns the row count. Zero means this folder's table has no row for
				// the document.
				if (dbFile.SelectRows("ID", row[0].ToString(), "ID = '" + EscapeSqlValue(sDocId) + "'") == 0)//sprawdza czy dokumentu nie ma w folderze - jeżeli nie ma, folder można wybrać w menu
				{
					bIsAnyDocLoaded = true;
				}

				if (doesAChildExist || bIsAnyDocLoaded)
				{
					tsmiChildFolder = new ToolStripMenuItem();
					tsmiChildFolder.BackColor = Color.FromArgb(46, 61, 92);
					tsmiChildFolder.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuClean;
					tsmiChildFolder.BackgroundImageLayout = ImageLayout.Stretch;

					SetForeColor(tsmiChildFolder);
					tsmiChildFolder.Name = row[0].ToString();
					tsmiChildFolder.Text = row[1].ToString();

					if (bIsAnyDocLoaded)
					{
						tsmiChildFolder.Click += new EventHandler(folderToolStripMenuItem_Click);
					}

					tsmi.DropDownItems.Add(tsmiChildFolder);

					if (doesAChildExist)
					{
						AddToFolderContextMenu(row[0].ToString(), tsmiChildFolder);
					}

					bLoadedFolders = true;
				}
			}
			
			dbFolders.Dispose();
			dbFolders = null;

			dbFile.Dispose();
			dbFile = null;

			return bLoadedFolders;
		}

		/// <summary>
		/// robienie menu kontekstowego Foldery
		/// </summary>
		private void AddToFolderMakeMenu()
		{
			DataBase dbFolders = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
			// Top-level folders are those with PARENTID '0'. Deeper levels are added through
			// AddToFolderContextMenu.
			dbFolders.SelectRows("NAME, USERNAME", "FOLDERS", "PARENTID='0' ORDER BY USERNAME");

			DataBase dbFile = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

			tsmiGridAddToFolder.DropDownItems.Clear();

			//tworzenie menu folderów do wysyłania nowego dokumentu
			ToolStripMenuItem tsmiFolder;

			bool bLoadedFolders = false;

			foreach (DataRow row in dbFolders.dtTable.Rows)
			{
				bool doesAChildExist = false;	// sprawdza czy to ma dzieci
				bool bIsAnyDocLoaded = false;	// sprawdza czy dokumentu nie ma jeszcze w folderze

				if (dbFile.SelectRows("NAME", "FOLDERS", "PARENTID='" + EscapeSqlValue(row[0].ToString()) + "'") > 0) //patrzy czy folder ma podfoldery
				{
					doesAChildExist = true;
				}

				if (dbFile.SelectRows("ID", row[0].ToString(), "ID = '" + EscapeSqlValue(sDocId) + "'") == 0)//sprawdza czy dokumentu nie ma w folderze - jeżeli nie ma, folder można wybrać w menu
				{
					bIsAnyDocLoaded = true;
				}

				if (doesAChildExist || bIsAnyDocLoaded)
				{
					tsmiFolder = new ToolStripMenuItem();
					tsmiFolder.BackColor = Color.FromArgb(46, 61, 92);
					tsmiFolder.BackgroundImage = Personal_Archive.Properties.Resources.contextMenuClean;
					tsmiFolder.BackgroundImageLayout = ImageLayout.Stretch;

					SetForeColor(tsmiFolder);
					tsmiFolder.Name = row[0].ToString();
					tsmiFolder.Text = row[1].ToString();
					
					if (bIsAnyDocLoaded)
					{
						tsmiFolder.Click += new EventHandler(folderToolStripMenuItem_Click);
					}

					tsmiGridAddToFolder.DropDownItems.Add(tsmiFolder);

					if (doesAChildExist)
					{
						AddToFolderContextMenu(row[0].ToString(), tsmiFolder);
					}

					bLoadedFolders = true;
				}
			}

			dbFolders.Dispose();
			dbFolders = null;
			dbFile.Dispose();
			dbFile = null;

			// The menu is enabled only if some folder was listed, the document right is neither
			// "1" nor "0", and CheckIfProgramIsFullToFoldersAndFilters returns true.
			if ((bLoadedFolders && UserData.GetDocRight(sDocId) != "1" && UserData.GetDocRight(sDocId) != "0") && Program.CheckIfProgramIsFullToFoldersAndFilters() )
			{
				tsmiGridAddToFolder.Enabled = true;
			}
			else
			{
				tsmiGridAddToFolder.Enabled = false;
			}

			cmsGrid.Refresh();
		}

		/// <summary>
		/// zaznaczenie wiersza w gridzie GridViewTab i ustawienie zmiennych lokalnych
		/// </summary>
		/// <param name="iRow">numer wiersza</param>
		public void SelectGridRow(int iRow)
		{
			// A row index past the end, or an empty grid, leaves the selection and fields
			// unchanged.
			if (iRow < dgvGrid.Rows.Count && dgvGrid.Rows.Count > 0)
			{
				dgvGrid.Rows[iRow].Selected = true;
				// Cells[1] holds the document ID and Cells[0] its type. Later menu building and
				// queries use these fields.
				sDocId = dgvGrid.Rows[iRow].Cells[1].Value.ToString();
				sDocType = dgvGrid.Rows[iRow].Cells[0].Value.ToString();
			}
		}

		/// <summary>
		/// ustawienie przycisków na pasku narzędzi (włącznie/wyłącznie)
		/// </summary>
		/// <param name="b">true - włącz, false - wyłącz </param>
		private void SetEnabledControl(bool b)
		{
			// The indexes are positions in tsDocument, so reordering its items changes which
			// buttons this toggles.
			tsDocument.Items[1].Enabled = b;	//True
			tsDocument.Items[2].Enabled = b;	//Front
			tsDocument.Items[4].Enabled = b;	//Full Screen
			tsDocument.Items[6].Enabled = b;	//Fit to screen
		}

		#region Funkcje delegatów

		private void SetLabelEnabledMethod(Label l, bool b)
		{
			l.Enabled = b;
		}

		private void SetToolStripMenuItemEnabledMethod(ToolStripMenuItem l, bool b)
		{
			l.Enabled = b;
		}
		#endregion
	}
}
