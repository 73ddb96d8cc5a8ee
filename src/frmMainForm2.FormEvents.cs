/*
 * Runs the main window's life cycle and its menu events. On load it moves the splash screen
 * through its stages and opens the current database. A local database may ask for a password and a
 * remote one asks for a login; cancelling either falls back to the bundled stdbase.dat. It then
 * selects the default view stored in PARAMS. Other handlers switch the UI language and calendar
 * culture, keep one grid tab per name in lstGrids, and restyle the tab labels when the selection
 * changes. Closing and Exit run the same shutdown steps: save the window position, log out, close
 * tabs, empty the cache folder, stop the refresh thread and close all connections.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Net.Mail;
using System.Diagnostics;
using System.Threading;
using System.Globalization;
using System.ComponentModel;
using System.Resources;

namespace renlevik
{
	/// <summary>
	/// Description of MainForm2.
	/// </summary>
	
	#region Main Form Code
	
	public partial class frmMainForm2 : System.Windows.Forms.Form
	{
		#region Event's Handler Methods
		
		/// <summary>
		/// Advances the splash progress bar in steps of ten, from 10 to 100. Each step sets a
		/// DataLang message and calls Refresh so the splash repaints while this handler holds the
		/// UI thread. The main form is hidden at the start so that only the splash is seen during
		/// loading.
		/// </summary>
		private void frmMainForm2_Load(object sender, EventArgs e)
		{					
			this.splitContainer2.SplitterDistance=665;

			Mutex mutex = new Mutex(true, "ArchiveIt");
			mutex.ReleaseMutex();									
			
			this.Visible=false;
			splashscreenRef.pbSplashProgress.Value=10;
			splashscreenRef.lblMessageLabel.Text = DataLang.SelectLang("SplashScreen","LoadFonts");
			splashscreenRef.Refresh();
			
			// An iWindowState of 1 restores the window maximized. Otherwise the saved size is
			// applied only when both dimensions are positive, and the height is raised to at least
			// 771. For example, a saved 1024x600 becomes 1024x771, and iWindowHeight itself is
			// overwritten. When either value is zero, the designer size stays.
			if(iWindowState==1)
			{
				this.WindowState = FormWindowState.Maximized;
			}
			else
			{
				if(iWindowWidth>0 && iWindowHeight>0)
				{
					if(iWindowHeight<771)
					{
						iWindowHeight=771;
						this.Size = new Size(iWindowWidth,iWindowHeight);
					}
					else
					{
						this.Size = new Size(iWindowWidth,iWindowHeight);
					}
				}
			}
			
			// GetFont is applied to the form and separately to the tree context menu.
			this.Font = GetFont();
			this.cmsTreeMenu.Font = GetFont();
			
			splashscreenRef.pbSplashProgress.Value=20;
			splashscreenRef.lblMessageLabel.Text = DataLang.SelectLang("SplashScreen","LoadLang");
			splashscreenRef.Refresh();
			
			LoadLang();
			
			splashscreenRef.pbSplashProgress.Value=30;
			splashscreenRef.lblMessageLabel.Text = DataLang.SelectLang("SplashScreen","CheckComponents");
			splashscreenRef.Refresh();
			
			CheckIfProgramExists();
			CheckNullFile();
			
			splashscreenRef.pbSplashProgress.Value=40;
			splashscreenRef.lblMessageLabel.Text = DataLang.SelectLang("SplashScreen","LoadPrint");
			splashscreenRef.Refresh();
			
			// The print document and its PrintPage handler are created once here, and later
			// printing goes through pgdPrintGridDoc.
			pgdPrintGridDoc = new System.Drawing.Printing.PrintDocument();			
			pgdPrintGridDoc.PrintPage+=new PrintPageEventHandler(pgdPrintGridDoc_PrintPage);
			
			splashscreenRef.pbSplashProgress.Value=50;
			splashscreenRef.lblMessageLabel.Text = DataLang.SelectLang("SplashScreen","LoadMenu");
			splashscreenRef.Refresh();
			
			LoadRecent();
			// SelectionChanged is wired only at this point, so dnmTabControl_SelectionChanged does
			// not run for tab changes made earlier in loading.
			this.dnmTabControl.SelectionChanged+=new Crownwood.DotNetMagic.Controls.SelectTabHandler(dnmTabControl_SelectionChanged);
			
			splashscreenRef.pbSplashProgress.Value=60;
			splashscreenRef.lblMessageLabel.Text = DataLang.SelectLang("SplashScreen","LoadDatabase");
			splashscreenRef.Refresh();		
			
			// bIsPath false means no database path is available; the database menus are then
			// disabled and no database is opened.
			if(bIsPath)
			{
				DataBase dbDataBase = new DataBase(DBName.sDBPath,DataBase.DataBaseType.Document);
				
				// For a local database, the first DBPARAMS row supplies the name and the password,
				// so that table is expected to have at least one row. An empty password skips the
				// prompt. On cancel the code switches to stdbase.dat in AppDir, named "Default
				// Database", closes the current connection and reopens. SetUserRight runs
				// whichever database ends up open.
				if(DB.sDatabaseLocalization=="Local")
				{
					dbDataBase.SelectRows("NAME, PASS","DBPARAMS");
					DBName.sDBName = dbDataBase.dtTable.Rows[0].ItemArray[0].ToString();
					
					if(dbDataBase.dtTable.Rows[0].ItemArray[1].ToString()!="")
					{
						this.splashscreenRef.SetInformationText(DataLang.SelectLang("SplashScreen","lblLoginToDatabase") + " " + DBName.sDBName);
					
						PasswordToLocalDB frmPassword = new PasswordToLocalDB(dbDataBase.dtTable.Rows[0].ItemArray[1].ToString(),DBName.sDBPath,splashscreenRef);
						frmPassword.StartPosition = FormStartPosition.Manual; 
						// The password dialog is placed at a fixed offset (235, 260) from the
						// splash screen's top-left corner so it appears over the splash.
						frmPassword.Location = new Point(this.splashscreenRef.Location.X + 235, this.splashscreenRef.Location.Y + 260); 
						if(frmPassword.ShowDialog()==DialogResult.Cancel)
						{
							splashscreenRef.SetInformationText(DataLang.SelectLang("OpenDatabase","OpenStdBaseinProgress"));
													
							DBName.sDBPath= Program.AppDir + "\\stdbase.dat";
							DBName.sDBName = "Default Database";
							bDbIsLocal= true;
							
							DB.CloseConnection();
							
							dbDataBase.Dispose();
							dbDataBase=null;
							
							dbDataBase = new DataBase(DBName.sDBPath,DataBase.DataBaseType.Document);
						}
					}
				
					UserData.SetUserRight();
				}
				else if(DB.sDatabaseLocalization=="Remote")
				{
					// For a remote database, the login fields are shown on the splash and
					// LoginForm is placed at offset (73, 251) from it.
					splashscreenRef.SetLoginVisible(true);	
					splashscreenRef.SetLoginText(DBName.sDBPath);
				
					LoginForm LoginFrm	= new LoginForm(splashscreenRef);
					LoginFrm.StartPosition = FormStartPosition.Manual; 						
					LoginFrm.Location = new Point(this.splashscreenRef.Location.X + 73, this.splashscreenRef.Location.Y + 251); 
					
					if(LoginFrm.ShowDialog()==DialogResult.Cancel)
					{
						splashscreenRef.SetInformationText(DataLang.SelectLang("OpenDatabase","OpenStdBaseinProgress"));
						
						// Cancelling the login falls back to the local default database. The
						// localization is reset to "Local" so the refresh-thread check at the end
						// of loading does not start a remote refresher.
						DB.sDatabaseLocalization = "Local";
						DBName.sDBPath= Program.AppDir + "\\stdbase.dat";
						DBName.sDBName = "Default Database";
						bDbIsLocal= true;
						
						DB.CloseConnection();
						dbDataBase.Dispose();
						dbDataBase=null;
						dbDataBase = new DataBase(DBName.sDBPath,DataBase.DataBaseType.Document);

						string sLanguage = Language.GetLanguage();
						// When Program.bDocShelf is set, row ID=1 of SHELF_TABLE and BINDERS gets
						// USERNAME "DocSHELF" in the fallback database.
						if(Program.bDocShelf)
						{
							dbDataBase.UpdateTable("SHELF_TABLE","USERNAME","DocSHELF","ID=1");
							dbDataBase.UpdateTable("BINDERS","USERNAME","DocSHELF","ID=1");
						}

						string sBridgeDBPath=DBName.sDBPath;

						if(sBridgeDBPath == "" || sBridgeDBPath ==null)
						{
							// Type field labels are reloaded in the current language against the
							// database that is now open.
							LoadLangToTypeField(sLanguage,null);
						}
						else
						{				
							DataBase dbDataBase3 = new DataBase(DBName.sDBPath,DataBase.DataBaseType.Document);
							LoadLangToTypeField(sLanguage,dbDataBase3);
						}						
					}
					else
					{
						// After a successful login, the splash message is cleared, the user's
						// rights are set and the login is added to the type field.
						splashscreenRef.SetInformationText("");
					
						UserData.SetUserRight();
						CheckTypeField.InsertUserIntoTypeField(UserData.sUserLogin);
					}
				}
				
				// Titles are set from whichever database name was chosen above, and then the
				// temporary DataBase object used for these checks is disposed.
				SetTitles();
				dbDataBase.Dispose();
				dbDataBase =null;
			}
			else
			{
				SetDatabaseMenusEnabled(false);
			}					
			
			splashscreenRef.pbSplashProgress.Value=70;
			splashscreenRef.lblMessageLabel.Text = DataLang.SelectLang("SplashScreen","LoadData");
			splashscreenRef.Refresh();
			
			LoadWelcomeScreen();
			
			splashscreenRef.pbSplashProgress.Value=80;
			splashscreenRef.lblMessageLabel.Text = DataLang.SelectLang("SplashScreen","LoadTree");
			splashscreenRef.Refresh();
			
			
			splashscreenRef.pbSplashProgress.Value=90;
			splashscreenRef.lblMessageLabel.Text = DataLang.SelectLang("SplashScreen","LoadSettings");
			splashscreenRef.Refresh();
			
			splashscreenRef.pbSplashProgress.Value=100;
			
			this.Visible = true;
			this.Visible = false;
			// The four side panels are docked to fill their containers.
			tabBinders.Dock = DockStyle.Fill;
			tabFolders.Dock = DockStyle.Fill; 
			tabContacts.Dock = DockStyle.Fill;
			tabFilters.Dock=DockStyle.Fill;
			
			//Wyœwietlanie domyœlnego widoku
			if(bIsPath)
			{
				// PARAMS.DEFAULTVIEW holds "VIEW_WELCOMESCREEN", an empty string, or "KIND.KEY".
				// For example, "FOLDER.12" selects the child of nodeFolder whose Key is "12". With
				// no PARAMS rows, sStartTab stays empty and nothing is selected.
				string sStartTab = "";
			
				DataBase dbDataBasePanel = new DataBase(DBName.sDBPath,DataBase.DataBaseType.Document);
				int iRowsTab = dbDataBasePanel.SelectRows("DEFAULTVIEW", "PARAMS");
				
				if(iRowsTab>0)
				{
					sStartTab = dbDataBasePanel.dtTable.Rows[0].ItemArray[0].ToString();
				}
				
				if(sStartTab!="VIEW_WELCOMESCREEN" && sStartTab!="")
				{
					// Split('.')[1] expects a dot in any value other than the two skipped ones; a
					// value without a dot throws here.
					string sNode = sStartTab.Split('.')[0];
					string sNodeKey=sStartTab.Split('.')[1];
					
					// The loops do not break, so Select is called on every child with a matching
					// Key. A kind other than the four cases selects nothing.
					switch(sNode)
					{
						case "TYPE":
							for(int i=0;i<nodeType.Nodes.Count;i++)
							{
								if(nodeType.Nodes[i].Key == sNodeKey)
								{
									nodeType.Nodes[i].Select();
								}
							}
						break;
						case "FOLDER":
							for(int i=0;i<nodeFolder.Nodes.Count;i++)
							{
								if(nodeFolder.Nodes[i].Key == sNodeKey)
								{
									nodeFolder.Nodes[i].Select();
								}
							}
						break;
						case "BINDER":
							for(int i=0;i<nodeBinder.Nodes.Count;i++)
							{
								if(nodeBinder.Nodes[i].Key == sNodeKey)
								{
									nodeBinder.Nodes[i].Select();
								}
							}
						break;
						
						case "FILTER":
							for(int i=0;i<nodeFilters.Nodes.Count;i++)
							{
								if(nodeFilters.Nodes[i].Key==sNodeKey)
								{
									nodeFilters.Nodes[i].Select();
								}
							}
							break;
					}
				}	

				dbDataBasePanel.Dispose();
				dbDataBasePanel =null;
			}
			
			splashscreenRef.pbSplashProgress.Value=100;
			
			splashscreenRef.Visible = false;
			
			// When Program.State is 2, the register menu item is disabled.
			if(Program.State==2)
				tsmiRegister.Enabled=false;
			
			this.Visible = true;
			HideOptions();
			
			// The busy progress bar is created only after the main form is visible.
			progressBar = new BusyProgressBar(this);
			
			// A refresh thread is created only for a remote database. The closing and exit
			// handlers abort it only when it is non-null.
			if(DB.sDatabaseLocalization=="Remote")
			{
				refreshThread = new RefreshThread(this);
			}
			
			// These styles turn on double buffering with all painting in WM_PAINT, and switch off
			// the automatic redraw on resize.
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
    		this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
    		this.SetStyle(ControlStyles.UserPaint, true);
    		this.SetStyle(ControlStyles.ResizeRedraw, false);
			
			// When iShowTutorial is 1, the tutorial tab is selected and its panel is focused so it
			// receives wheel events. A bottom label named "tabTutorial" is added with the open-tab
			// image. dnmTabControl_SelectionChanged compares each bottom label's Name with
			// newPage.UniqueName to choose tabOpen or tabClose.
			if(iShowTutorial==1)
			{
				this.tabTutorial.Selected=true;
				panelTutorial.Focus();
				panelTutorial.MouseWheel+=new MouseEventHandler(panelTutorial_MouseWheel);
				
				Label lblTutorial = new Label();
				lblTutorial.Size = new Size(173,29);
				lblTutorial.Image = Personal_Archive.Properties.Resources.tabOpen;
				lblTutorial.Text = DataLang.SelectLang("TutorialTab","lblTutorial");
				lblTutorial.TextAlign = ContentAlignment.MiddleCenter;
				lblTutorial.Font = new Font("Tahoma",10,FontStyle.Bold);
				lblTutorial.Name = "tabTutorial";					
				lblTutorial.Click+=new EventHandler(lbl_Click); 
				
				lstBottomTab.Add(lblTutorial);
				
				flpBottomPanel.Controls.Add(lblTutorial); 				
			}

			// The version check runs only when the executable path contains "Archive" or
			// "FindYourFiles", and it sends the current version in the query. "Archive" is tested
			// first, so a path containing both uses the ArchiveIT request. Any other path sends no
			// request. wbUpdate_DocumentCompleted handles the reply.
			WebBrowser wbUpdate = new WebBrowser();
			if (System.Windows.Forms.Application.ExecutablePath.Contains("Archive") == true)
			{
				wbUpdate.Url = new Uri("http://www.updates.example/register/get_ver2.php?name=ArchiveIT&ver=" + Program.ProgramVerToString(), UriKind.Absolute);
				wbUpdate.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(wbUpdate_DocumentCompleted);
			}
			else if (System.Windows.Forms.Application.ExecutablePath.Contains("FindYourFiles") == true)
			{
				wbUpdate.Url = new Uri("http://www.updates.example/register/get_ver2.php?name=FindYourFiles&ver=" + Program.ProgramVerToString(), UriKind.Absolute);
				wbUpdate.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(wbUpdate_DocumentCompleted);
			}
		}
		
		/// <summary>
		/// Delta is negative when the wheel turns toward the user. Its sign is flipped so
		/// ScrollDown receives a positive amount; for example, Delta -120 becomes ScrollDown(120).
		/// </summary>
		void panelTutorial_MouseWheel(object sender, MouseEventArgs e)
		{
			if(e.Delta<0)
			{
				this.ScrollDown(e.Delta*(-1));
			}
			else
			{
				this.ScrollUp(e.Delta);
			}
		}
		
		/// <summary>
		/// Adds changeAmount only while the sum stays below Maximum. For example, with a value of
		/// 300, an amount of 120 and a Maximum of 1000, the result is 420. At a value of 950 the
		/// sum would be 1070, so the value is left unchanged. PerformLayout then reapplies the
		/// panel layout at the new offset.
		/// </summary>
		public void ScrollDown(int changeAmount)
		{
    		int oldValue = this.panelTutorial.VerticalScroll.Value;
    		if(oldValue + changeAmount <= this.panelTutorial.VerticalScroll.Minimum)
    		{
        		this.panelTutorial.VerticalScroll.Value = this.panelTutorial.VerticalScroll.Minimum;
    		}
    		else if(oldValue + changeAmount < this.panelTutorial.VerticalScroll.Maximum)
    		{
    			this.panelTutorial.VerticalScroll.Value += changeAmount;
    		}
			this.panelTutorial.PerformLayout();
		}
		
		/// <summary>
		/// Subtracts changeAmount and clamps to Minimum. For example, a value of 100 with an amount
		/// of 120 becomes Minimum, while a value of 500 becomes 380.
		/// </summary>
		public void ScrollUp(int changeAmount)
		{
			int oldValue = this.panelTutorial.VerticalScroll.Value;
						
			if(oldValue - changeAmount > this.panelTutorial.VerticalScroll.Minimum)
			{
				changeAmount=this.panelTutorial.VerticalScroll.Value-changeAmount;
				this.panelTutorial.VerticalScroll.Value = changeAmount;
			}
			else
			{
				this.panelTutorial.VerticalScroll.Value = this.panelTutorial.VerticalScroll.Minimum;
			}
			this.panelTutorial.PerformLayout();
		}
		
		/// <summary>
		/// The reply body is split on '|'. Field 0 must parse as an integer or the handler returns
		/// silently, and it is compared with Program.iAppVer. Field 1 is parsed as an integer and
		/// passed to UpdaterFrm. Only a strictly greater version triggers the question.
		/// </summary>
		void wbUpdate_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			WebBrowser wbSender = sender as WebBrowser;
			string sWebBrowserText = wbSender.Document.Body.InnerText;
			string[] sSplitWebBroText = sWebBrowserText.Split('|');												   
			
			string temp_prog_ver_num	= sSplitWebBroText[0];	
			
			int iVersionNumber;
			if(!int.TryParse(temp_prog_ver_num, out iVersionNumber))
				return;
			
			if(iVersionNumber > Program.iAppVer)
			{
				if(AIMsg.Show(AIMsg.AIMsgIcons.Information,DataLang.SelectLang("NewVersion","NewVersionP1") + " "+ DataLang.SelectLang("ArchiveIT","ArchiveIT") + " " +DataLang.SelectLang("NewVersion","NewVersionP2"),AIMsg.AIMsgButtons.YesNo)==DialogResult.Yes)
				{	
					// Creating and then deleting a "test" file in the startup folder checks that
					// the folder is writable before the download. If it is not, an error is shown
					// and the update stops.
					try
					{
						FileInfo fiTest = new FileInfo(System.Windows.Forms.Application.StartupPath + "\\" + "test");
						FileStream	fsTest = fiTest.Create();
						fsTest.Close();
						fiTest.Delete();
					}
					catch(Exception)
					{
						AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("UpdateError","UpdateError"), AIMsg.AIMsgButtons.Ok);
						return;
					}
					
					this.Refresh();
					UpdaterFrm updaterfrm = new UpdaterFrm(int.Parse(sSplitWebBroText[1]));
					if (updaterfrm.ShowDialog() == DialogResult.OK)
					{
						if(File.Exists(System.Windows.Forms.Application.StartupPath + "\\" + "Unzipper.exe") )
						{
							// Unzipper.exe gets three quoted arguments: the update.zip path in
							// AppDir, the startup folder and the executable path. Quoting keeps
							// paths that contain spaces together as single arguments.
							string unzip_string = "\"" + Program.AppDir + "\\update.zip\"  \"" + System.Windows.Forms.Application.StartupPath + "\"  \"" + Application.ExecutablePath + "\"";
							
							ProcessStartInfo p = new ProcessStartInfo();
							p.FileName = System.Windows.Forms.Application.StartupPath + "\\" + "Unzipper.exe";
							p.UseShellExecute = false;
							p.CreateNoWindow = true;
							p.Arguments = unzip_string;
							p.RedirectStandardError = false;
							p.RedirectStandardOutput = false;
							
							try
							{
								Application.Exit();
								System.Diagnostics.Process.Start(p);
							}
							catch(Exception)
							{
								AIMsg.Show(DataLang.SelectLang("UpdateError","UpdateError1"));
							}							
						}
						else
						{
							AIMsg.Show(DataLang.SelectLang("UpdateError","UpdateError1"));
						}
					}
				}
			}
		}
		#endregion
		
		#region Language's Method
		
		private void SetForeColor(ToolStripMenuItem tsmi)
		{
			tsmi.ForeColor=Color.White;
		}
		
		/// <summary>
		/// Pushes the current language into the shelf, folder and auto-filter helpers, skipping any
		/// that are still null.
		/// </summary>
		private void LoadLangToContextMenu()
		{
			if(shelfs!=null)
			{
				shelfs.LoadLang();
			}
			if(shelfs!=null)
			{
				shelfs.LoadLangToShelf();
			}
			if(folders!=null)
			{
				folders.LoadLang();
			}
			if(autoFilters!=null)
			{
				autoFilters.LoadLang();
			}
		}
		
		/// <summary>
		/// All five language handlers follow this order: read the old language, set the new one,
		/// and reload type field labels from the current database when a path is set. They then
		/// reload the form and context-menu text and clear QuickStartDone when no tabs are open.
		/// The layout direction changes only across the Persian boundary: leaving Persian switches
		/// to left-to-right and entering it switches to right-to-left. Going from English to Polish
		/// leaves the direction as it is.
		/// </summary>
		private void polishToolStripMenuItem_Click(object sender, EventArgs e)
		{			
			string sOldLang=Language.GetLanguage();
			
			Language.SetLanguage("POLISH");
									
			string sBridgeDBPath=DBName.sDBPath;

			if(sBridgeDBPath == "" || sBridgeDBPath ==null)
			{
				LoadLangToTypeField("POLISH",null);
			}
			else
			{
				DataBase dbDataBase = new DataBase(sBridgeDBPath,DataBase.DataBaseType.Document);
				LoadLangToTypeField("POLISH",dbDataBase);
			}
			
			LoadLang();
			LoadLangToContextMenu();
			
			if(dnmTabControl.TabPages.Count==0)
			{
				QuickStartDone = false;
			}
			
			if(sOldLang=="PERSIAN")
			{
				this.ChangeDirectionLeftToRight();
			}
		}
		
		private void englishToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string sOldLang=Language.GetLanguage();
			
			Language.SetLanguage("ENGLISH");
			
			string sBridgeDBPath=DBName.sDBPath;

			if(sBridgeDBPath == "" || sBridgeDBPath ==null)
			{
				LoadLangToTypeField("ENGLISH",null);
			}
			else
			{
				DataBase dbDataBase = new DataBase(sBridgeDBPath,DataBase.DataBaseType.Document);
				LoadLangToTypeField("ENGLISH",dbDataBase);
			}
			
			LoadLang();	
			LoadLangToContextMenu();
			if(dnmTabControl.TabPages.Count==0)
			{
				QuickStartDone = false;
			}
			
			if(sOldLang=="PERSIAN")
			{
				this.ChangeDirectionLeftToRight();
			}
			
		}
		
		private void italianToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string sOldLang=Language.GetLanguage();
			
			Language.SetLanguage("ITALIAN");
			
			string sBridgeDBPath=DBName.sDBPath;

			if(sBridgeDBPath == "" || sBridgeDBPath ==null)
			{
				LoadLangToTypeField("ITALIAN",null);
			}
			else
			{
				DataBase dbDataBase = new DataBase(sBridgeDBPath,DataBase.DataBaseType.Document);
				LoadLangToTypeField("ITALIAN",dbDataBase);
			}
			LoadLang();
			LoadLangToContextMenu();
			if(dnmTabControl.TabPages.Count==0)
			{	
				QuickStartDone = false;
			}
			
			if(sOldLang=="PERSIAN")
			{
				this.ChangeDirectionLeftToRight();
			}
		}
		
		private void germanToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string sOldLang=Language.GetLanguage();
			
			Language.SetLanguage("GERMAN");
			
			string sBridgeDBPath=DBName.sDBPath;

			if(sBridgeDBPath == "" || sBridgeDBPath ==null)
			{
				LoadLangToTypeField("GERMAN",null);
			}
			else
			{
				DataBase dbDataBase = new DataBase(sBridgeDBPath,DataBase.DataBaseType.Document);
				LoadLangToTypeField("GERMAN",dbDataBase);
			}
			
			LoadLang();
			LoadLangToContextMenu();
			if(dnmTabControl.TabPages.Count==0)
			{
				QuickStartDone = false;
			}
			
			if(sOldLang=="PERSIAN")
			{
				this.ChangeDirectionLeftToRight();
			}
		}
		
		/// <summary>
		/// The direction is switched to right-to-left only when the previous language was not
		/// Persian, so choosing Persian twice does not flip it again.
		/// </summary>
		private void persianToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string sOldLang=Language.GetLanguage();
			
			Language.SetLanguage("PERSIAN");
			
			string sBridgeDBPath=DBName.sDBPath;

			if(sBridgeDBPath == "" || sBridgeDBPath ==null)
			{
				LoadLangToTypeField("PERSIAN",null);
			}
			else
			{
				DataBase dbDataBase = new DataBase(sBridgeDBPath,DataBase.DataBaseType.Document);
				LoadLangToTypeField("PERSIAN",dbDataBase);
			}
			
			LoadLang();
			LoadLangToContextMenu();
			
			if(dnmTabControl.TabPages.Count==0)
			{
				QuickStartDone = false;
			}	
			
			if(sOldLang!="PERSIAN")
			{
				this.ChangeDirectionRightToLeft();
			}
		}
			
		#endregion
		
		#region Language and Calendar Event's Method
		
		/// <summary>
		/// Each time the menu opens, its direction is copied from Program.rightLeft so the
		/// drop-down follows the current language direction.
		/// </summary>
		private void languageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			cmsMenu.RightToLeft = Program.rightLeft;
		}
		
		private void calendarToolStripMenuItem_Click(object sender, EventArgs e)
		{
			cmsMenu.RightToLeft = Program.rightLeft;
		}
		
		/// <summary>
		/// Sets fa-IR as the current and UI culture of the calling thread only. It stores "1" in
		/// PARAMS.PERSIANCALENDAR of the config database in AppDir so the choice persists.
		/// </summary>
		private void calPersianToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Program.bPersianCalendar = true;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("fa-IR");
			Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
			
			DataBase dbDataBase = new DataBase(Program.AppDir + "\\config",DataBase.DataBaseType.config);
			dbDataBase.UpdateTable("PARAMS","PERSIANCALENDAR","1");
			dbDataBase.Dispose();
			dbDataBase=null;
		}
		
		/// <summary>
		/// Sets pl-PL as the thread culture and stores "0" in PERSIANCALENDAR.
		/// </summary>
		private void calGeorgianToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Program.bPersianCalendar = false;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
			Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
			
			DataBase dbDataBase = new DataBase(Program.AppDir + "\\config",DataBase.DataBaseType.config);
			dbDataBase.UpdateTable("PARAMS","PERSIANCALENDAR","0");
			dbDataBase.Dispose();
			dbDataBase=null;
		}
		
		#endregion
		
		#region goToDirectory
		
		private void dnmTreeControl_DoubleClick(object sender, EventArgs e)
		{
						
		}
		
		#endregion
		
		#region dnmTabControl
		
		/// <summary>
		/// Opens the contacts tab, then builds the contacts grid only on the first call; later
		/// calls reuse cgvtContacts.
		/// </summary>
		private void LoadContactsGridView(string sSelected)
		{
			LoadTabPage ("CONTACTS",sSelected, "CONTACTS", true, "CONTACT");
			
			if(cgvtContacts==null)
			{
				cgvtContacts = new ContactsGridViewTab(dnmTabControl,dnmButtonBar,pbStatus1,sLang);
				cgvtContacts.LoadGrid();
				cgvtContacts.MakeHeaderContextMenu();
			}
		}
		
		/// <summary>
		/// Keeps one GridViewTab per Name in lstGrids, reused on later calls. A new tab is built in
		/// this order: initialize, events, constant details, load, preview, select row 0, show
		/// details. bRowActivate is set true only after that first row is shown. Parent names
		/// containing "FOLDERS_" collapse to "FOLDERS".
		/// </summary>
		public void LoadGrid(string sName, string sParentName, string sDocId)
		{
			bool bExistsInList = false;
			GridViewTab gvt = null;
			
			for(int i=0;i<lstGrids.Count;i++)
			{
				if(lstGrids[i].Name == sName)
				{
					bExistsInList = true; 
					gvt = lstGrids[i];
					break;
				}
			}
			
			if(!bExistsInList)
			{
				if (sParentName.Contains ("FOLDERS_"))
					sParentName = "FOLDERS";
				
				string sWhere="";
				if (sParentName=="CONTACTS")
				{
					// Contacts are filtered by CONTRAHENTID with single quotes doubled, so O'Neil
					// becomes 'O''Neil' in the filter. A null name gives an empty key.
					sWhere = "CONTRAHENTID='"+(sName ?? "").Replace("'","''")+"'";
				}
				
				gvt = new GridViewTab (dnmTabControl, null, pbStatus1, sName, sParentName, sLang);
				gvt.Parent = this;
				gvt.InitializeGrid();
				gvt.CreateEvents();
				gvt.CreateConstantDetails();
				gvt.LoadGrid(sWhere);
				gvt.CreatePreviewPanel ();
				gvt.SelectGridRow(0);
				gvt.ShowDocumentDetails ();
				gvt.bRowActivate = true;
				lstGrids.Add(gvt);	
			}
			
			// A non-empty sDocId moves the grid, whether new or reused, to that document's row.
			if (sDocId != "")
				gvt.SetSearchRow (sDocId);
			
		}
		
		/// <summary>
		/// Attachment and print menus are disabled first on every tab change. The empty catch
		/// covers an oldPage that is not in TabPages, where IndexOf returns -1 and the indexer
		/// throws.
		/// </summary>
		private void dnmTabControl_SelectionChanged(Crownwood.DotNetMagic.Controls.TabControl sender, Crownwood.DotNetMagic.Controls.TabPage oldPage, Crownwood.DotNetMagic.Controls.TabPage newPage)
		{
			EnableAttPrintMMenus(false);
			try
			{
				dnmTabControl.TabPages[dnmTabControl.TabPages.IndexOf(oldPage)].Selected=false;
			}
			catch
			{
			}
			
			if(dnmTabControl.TabPages.Count>0)
			{
				// The top label matching the selected tab's Title turns white and the other three
				// turn black. Any other title blacks out all four, and the bottom label whose Name
				// equals newPage.UniqueName gets the open-tab image.
				if(dnmTabControl.SelectedTab.Title=="Binders")
				{
					this.lblBindersTop.ForeColor=Color.White;
					this.lblFoldersTop.ForeColor=Color.Black;
					this.lblContactsTop.ForeColor=Color.Black;
					this.lblFiltersTop.ForeColor=Color.Black;
				}
				else if(dnmTabControl.SelectedTab.Title=="Folders")
				{
					this.lblFoldersTop.ForeColor=Color.White;
					this.lblBindersTop.ForeColor=Color.Black;
					this.lblContactsTop.ForeColor=Color.Black;
					this.lblFiltersTop.ForeColor=Color.Black;
				}
				else if(dnmTabControl.SelectedTab.Title=="Contacts")
				{
					this.lblContactsTop.ForeColor=Color.White;
					this.lblBindersTop.ForeColor=Color.Black;
					this.lblFoldersTop.ForeColor=Color.Black;
					this.lblFiltersTop.ForeColor=Color.Black;
				}
				else if(dnmTabControl.SelectedTab.Title=="Filters")
				{
					this.lblFiltersTop.ForeColor=Color.White;
					this.lblBindersTop.ForeColor=Color.Black;
					this.lblContactsTop.ForeColor=Color.Black;
					this.lblFoldersTop.ForeColor=Color.Black;
				}
				else
				{
					this.lblFiltersTop.ForeColor=Color.Black;
					this.lblBindersTop.ForeColor=Color.Black;
					this.lblContactsTop.ForeColor=Color.Black;
					this.lblFoldersTop.ForeColor=Color.Black;
				
					foreach(Label lbl in lstBottomTab)
					{
						if(lbl.Name==newPage.UniqueName)
						{
							lbl.Image = Personal_Archive.Properties.Resources.tabOpen;
						}
					}
				}
				
				// Every bottom label not matching the new page gets the closed-tab image, so at
				// most the matching label keeps tabOpen.
				foreach(Label lbl in lstBottomTab)
				{
					if(lbl.Name!=newPage.UniqueName)
					{
						lbl.Image = Personal_Archive.Properties.Resources.tabClose;
					}
				}

				// With bOpenInNewTab set, the grid whose Name equals the selected tab's Name is
				// reloaded unfiltered. Otherwise only a tab named "DOCUMENT" reloads lstGrids[0].
				if (bOpenInNewTab)
				{
					for (int i = 0; i < lstGrids.Count; i++)
					{
						if (lstGrids[i].Name == dnmTabControl.SelectedTab.Name)
							lstGrids[i].LoadGrid ("");
					}
				}		
				else
				{
					if (((Control)dnmTabControl.SelectedTab).Name == "DOCUMENT")
					{
						if (lstGrids.Count > 0)
							lstGrids[0].LoadGrid ("");
					}
				}
			}
		}
		
		/// <summary>
		/// Closes the tabs and then the form, which raises frmMainForm2_FormClosing.
		/// </summary>
		private void closeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CloseTabUser("");
			this.Close();
		}
		
		private void dnmTabControl_ClosePressed(object sender, EventArgs e)
		{
			CloseTabUser("");
		}
		
		#endregion
		
		#region Type
		
		void typeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			TypeManager typeManager = new TypeManager();
			typeManager.sLang = sLang;
			typeManager.fMainForm = this;
			typeManager.ShowDialog();
		}
		
		#endregion
		
		#region Options
		
		private void optionsToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			Options frmOptions= new Options();
			frmOptions.ShowDialog();
		}
		
		#endregion
		
		#region FormClosing
		
		/// <summary>
		/// The user is stored in sPreviousUser before LogOut, and the tabs are closed for that same
		/// login. Cache files that cannot be deleted are skipped silently. GetFiles expects the
		/// cache folder to exist. Connections are closed last, after the refresh thread is aborted.
		/// </summary>
		private void frmMainForm2_FormClosing(object sender, FormClosingEventArgs e)
		{
			SaveWindowPosition();
			
			sPreviousUser = UserData.sUserLogin;
			LogOut();
			
			CloseAllTabs(UserData.sUserLogin);
			
			DirectoryInfo dir = new DirectoryInfo(Program.AppDir + "\\cache");
			FileInfo[] files = dir.GetFiles();
			
			foreach(FileInfo fl in files)
			{
				try
				{
					fl.Delete();
				}
				catch
				{
				}
			}
			
			if (refreshThread != null)
			{
				refreshThread.AbortThread();
			}
			DB.CloseAllConnection();
		}
		
		#endregion
			
		#region File Event's Method
		
		/// <summary>
		/// A remote database uses the RemoteBackup dialog. A local one reads BACKUPDIR from the
		/// first PARAMS row as the default folder and strips the extension from the file name; for
		/// example, "archive.dat" becomes "archive". Declining returns after disposing the DataBase
		/// object.
		/// </summary>
		private void backUpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (DB.sDatabaseLocalization == "Remote")
			{
				RemoteBackup rb = new RemoteBackup();
				rb.ShowDialog();
			}
			else
			{
				string backupDir;
				
				DataBase db = new DataBase(DBName.sDBPath,DataBase.DataBaseType.Document);
				db.SelectRows("BACKUPDAYS, BACKUPDIR, RECENT_BACKUP_TIME", "PARAMS");
				backupDir = db.dtTable.Rows[0].ItemArray[1].ToString();
				FileInfo f = new FileInfo(DBName.sDBPath);
				string sDBName = f.Name.Remove(f.Name.Length - f.Extension.Length, f.Extension.Length);
				
				FrmBackupQuestionLocal frmBackupQuestion = new FrmBackupQuestionLocal("Local", backupDir);
				if (frmBackupQuestion.ShowDialog() == DialogResult.Yes)
				{
					backupDir = frmBackupQuestion.sBackupDir;
					// The folder the user confirms is written back to PARAMS.BACKUPDIR and becomes
					// the default next time.
					db.UpdateTable("PARAMS", "BACKUPDIR", backupDir);
					FileInfo myFile = new FileInfo(frmBackupQuestion.sBackupDir + "\\" + sDBName + ".aitb");
				}
				else
				{
					db.Dispose ();
					db = null;
					return;
				}	
				
				// All tabs are closed before BackupNow runs, and its result picks the success or
				// error message.
				CloseAllTabs("");
				bool bFlag=BackupNow();					
				
				if (bFlag)
				{
					AIMsg.Show (AIMsg.AIMsgIcons.Information, DataLang.SelectLang ("BackupAndRestore", "lblEnd_backup"), DataLang.SelectLang ("BackupAndRestore", "form_backup"));
				}
				else
				{
					AIMsg.Show (AIMsg.AIMsgIcons.Error, "Error", "Backup error");
				}
			}
		}
		
		/// <summary>
		/// A remote database is restored through RestoreRemoteDB; a local one goes through Restore.
		/// </summary>
		private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (DB.sDatabaseLocalization == "Remote")
			{
				RestoreRemoteDB r = new RestoreRemoteDB(this);
				r.ShowDialog();
			}
			else
			{
				Restore();
			}
		}
		
		void saveDatabaseAsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SaveDatabaseAs();
		}
		
		private void toolStripMenuAddDocument_Click(object sender, EventArgs e)
		{
			this.AddDocument();
		}
		
		#endregion
		
		#region Other Toolbar
		
		private void registerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RegisterForm registerForm = new RegisterForm();
			registerForm.ShowDialog();
		}
		
		#endregion
		
		#region Exit
		
		/// <summary>
		/// Runs the same shutdown sequence as frmMainForm2_FormClosing, then calls
		/// Application.Exit.
		/// </summary>
		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveWindowPosition();
			
			sPreviousUser = UserData.sUserLogin;
			LogOut();
			
			CloseAllTabs(UserData.sUserLogin);
			
			DirectoryInfo dir = new DirectoryInfo(Program.AppDir + "\\cache");
			FileInfo[] files = dir.GetFiles();
			
			foreach(FileInfo fl in files)
			{
				try
				{
					fl.Delete();
				}
				catch
				{
				}
			}
			
			if (refreshThread != null)
			{
				refreshThread.AbortThread();
			}
			
			DB.CloseAllConnection();
			
			System.Windows.Forms.Application.Exit();
			
		}
		
		#endregion
		
		#region FileManager
		
		private void sfdSaveDatabase_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
		
		private void tsmiMMenuAddDoc_Click(object sender, EventArgs e)
		{
			this.AddDocument();
		}
		
		private void tsmiMMenuAddContact_Click(object sender, EventArgs e)
		{
			// AddContact is told whether the contacts grid has already been created.
			this.AddContact(cgvtContacts!=null);
		}
		
		private void tsmiMMenuAddFolder_Click(object sender, EventArgs e)
		{
			// FolderMngr is set to the folder element type and folder icons path before being
			// shown as a dialog.
			FolderMngr folderMngr=new FolderMngr(this);
			folderMngr.sLang = sLang;
			folderMngr.ELEMENTS_TYPE=folderMngr.FOLDERS;
			folderMngr.ICONS_PATH=folderMngr.FOLDER_ICONS_PATH;
			folderMngr.ShowDialog();
		}
		
		#endregion
	}
}
#endregion
