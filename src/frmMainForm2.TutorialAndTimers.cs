/*
 * Animates the form's progress bar from two timers, runs the tutorial panel's actions, passes
 * refresh and scroll requests on to the side panels, removes tabs from the bottom strip, and
 * mirrors the layout for right-to-left languages. Both timer handlers step the shared progressBar
 * by 5 and wrap it to 0 after 100, so the bar cycles for as long as a timer runs. Each tutorial
 * "more" label opens a PDF for the current language, logs any exception, and then puts focus back
 * on the tutorial panel. Closing the tutorial can save a setting to the config database, removes
 * the tutorial tab, and resets the images on the remaining bottom labels. Changing text direction
 * sets a restart flag and exits the application.
 */
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Forms;
using FirebirdSql.Data.FirebirdClient;
using Microsoft.Win32;
using Personal_Archive;
using Personal_Archive.Properties;
using System.Resources;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
#pragma warning disable 618,612,169,168,219
#pragma warning disable 1701,1702
#pragma warning disable 219,168
namespace renlevik
{
public partial class frmMainForm2 : System.Windows.Forms.Form
{
	private void timerProgressBar_Tick(object sender, System.EventArgs e)
	{
		// Worked example: at 95, 95+5=100 passes, so the value becomes 100. On the next tick 105
		// fails and the value wraps to 0, so the bar shows 0 to 100 in steps of 5.
		if(progressBar.GetValue() + 5 <= 100)
		{
			progressBar.SetValue(progressBar.GetValue() + 5);
		}
		else
		{
			progressBar.SetValue(0);
		}
		// Refresh repaints the bar at once instead of waiting for a later paint message.
		progressBar.Refresh();
	}
	/// <summary>
	/// Uses the same stepping as timerProgressBar_Tick on the same progressBar, so each enabled
	/// timer adds its own 5 per tick.
	/// </summary>
	private void timer_Tick(object sender, System.EventArgs e)
	{
		if(progressBar.GetValue() + 5 <= 100)
		{
			progressBar.SetValue(progressBar.GetValue() + 5);
		}
		else
		{
			progressBar.SetValue(0);
		}
		progressBar.Refresh();
	}
	/// <summary>
	/// Public so that other code can start the timer. progressBar is not reset here, so the
	/// animation resumes from its current value.
	/// </summary>
	public void SetTimerEnabled()
	{
		timer.Enabled = true;
	}
	public void RefreshContact()
	{
		// contacts is checked for null, but the autoFilters and shelfs pass-throughs below are
		// not, so they assume those objects already exist.
		if(contacts != null)
		{
			contacts.RefreshNow();
		}
	}
	public void RefreshAutoFilter()
	{
		autoFilters.RefreshNow();
	}
	public void RefreshShelf()
	{
		shelfs.RefreshNow();
	}
	public void RefreshBinder()
	{
		shelfs.RefreshBinder();
	}
	public void SetBinderEnabled()
	{
		shelfs.SetBinderEnabled();
	}
	public void RemoveTab(string sName)
	{
		// Removes only the first control whose Name equals sName (a case-sensitive comparison).
		// Returning right after RemoveAt keeps the loop from going on over a changed collection.
		// If nothing matches, the panel is left as it was.
		for(int i = 0; i < flpBottomPanel.Controls.Count; i++)
		{
			if(flpBottomPanel.Controls[i].Name == sName)
			{
				flpBottomPanel.Controls.RemoveAt(i);
				return;
			}
		}
	}
	private void btQuestion_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		// Worked example: with a 150-wide menu and a 30-wide button, Persian uses x=180, which
		// places the menu to the right of the button. Other languages use x=-120, so the menu
		// spans -120 to 30 and its right edge lines up with the button's right edge.
		if(Language.GetLanguage() == "PERSIAN")
		{
			cmsHelpAboutMenu.Show(btQuestion, cmsHelpAboutMenu.Size.Width + btQuestion.Size.Width, 10);
		}
		else
		{
			cmsHelpAboutMenu.Show(btQuestion, -cmsHelpAboutMenu.Size.Width + btQuestion.Size.Width, 10);
		}
	}
	private void btnCloseTutorial_Click(object sender, System.EventArgs e)
	{
		// A checked box stores SHOWTUTORIAL = "0" in the PARAMS table of the config database under
		// Program.AppDir. The database object is disposed straight after this single update.
		if(cbxShowTutorial.Checked)
		{
			DataBase config_dtb = new DataBase(Program.AppDir + @"\" + "config", DataBase.DataBaseType.config);
			config_dtb.UpdateTable("PARAMS", "SHOWTUTORIAL", "0");
			config_dtb.Dispose();
			config_dtb = null;
		}
		// Removes the tutorial's label from the bottom strip by its key and its page from the tab
		// control.
		flpBottomPanel.Controls.RemoveByKey("tabTutorial");
		dnmTabControl.TabPages.Remove(tabTutorial);
		// After the removal, the first remaining label gets the tabOpen image and every other
		// label gets tabClose. Each control in flpBottomPanel is cast to Label here, so a control
		// of another type would throw InvalidCastException.
		if(flpBottomPanel.Controls.Count > 0)
		{
			System.Windows.Forms.Label lbl = (System.Windows.Forms.Label)flpBottomPanel.Controls[0];
			lbl.Image = Personal_Archive.Properties.Resources.tabOpen;
			for(int i = 1; i < flpBottomPanel.Controls.Count; i++)
			{
				lbl = (System.Windows.Forms.Label)flpBottomPanel.Controls[i];
				lbl.Image = Personal_Archive.Properties.Resources.tabClose;
			}
		}
		// Finishes by switching to the tab page keyed "Binders".
		dnmTabControl.TabPages["Binders"].Selected = true;
	}
	private void lblCreateArchiveMore_Click(object sender, System.EventArgs e)
	{
		// The path is the startup folder, then a per-language subfolder (tutorialpl, tutorialde,
		// or tutorialeng for any other language), then a file name. An exception from OpenDocument
		// is only logged, and focus returns to the tutorial panel either way.
		try
		{
			if(Language.GetLanguage() == "POLISH")
			{
				OpenDocument(Application.StartupPath + "\\" + "tutorialpl" + "\\" + "Jak tworzyć archiwum.pdf");
			}
			else
			if(Language.GetLanguage() == "GERMAN")
			{
				OpenDocument(Application.StartupPath + "\\" + "tutorialde" + "\\" + "Handbuch zu Schritt 1.pdf");
			}
			else
			{
				OpenDocument(Application.StartupPath + "\\" + "tutorialeng" + "\\" + "Create an archive.pdf");
			}
		}
		catch(Exception ex)
		{
			LogManager.Write(ex);
		}
		panelTutorial.Focus();
	}
	/// <summary>
	/// Same pattern for step 2. The German file is named by step number, not by topic.
	/// </summary>
	private void lblCreateUserGroupMore_Click(object sender, System.EventArgs e)
	{
		try
		{
			if(Language.GetLanguage() == "POLISH")
			{
				OpenDocument(Application.StartupPath + "\\" + "tutorialpl" + "\\" + "Jak tworzyć grupy użytkowników.pdf");
			}
			else
			if(Language.GetLanguage() == "GERMAN")
			{
				OpenDocument(Application.StartupPath + "\\" + "tutorialde" + "\\" + "Handbuch zu Schritt 2.pdf");
			}
			else
			{
				OpenDocument(Application.StartupPath + "\\" + "tutorialeng" + "\\" + "Users group.pdf");
			}
		}
		catch(Exception ex)
		{
			LogManager.Write(ex);
		}
		panelTutorial.Focus();
	}
	/// <summary>
	/// Same pattern for step 3, on document types.
	/// </summary>
	private void lblCreateDocumentMore_Click(object sender, System.EventArgs e)
	{
		try
		{
			if(Language.GetLanguage() == "POLISH")
			{
				OpenDocument(Application.StartupPath + "\\" + "tutorialpl" + "\\" + "Jak zarządzać typami dokumentów.pdf");
			}
			else
			if(Language.GetLanguage() == "GERMAN")
			{
				OpenDocument(Application.StartupPath + "\\" + "tutorialde" + "\\" + "Handbuch zu Schritt 3.pdf");
			}
			else
			{
				OpenDocument(Application.StartupPath + "\\" + "tutorialeng" + "\\" + "Manage document types.pdf");
			}
		}
		catch(Exception ex)
		{
			LogManager.Write(ex);
		}
		panelTutorial.Focus();
	}
	/// <summary>
	/// Same pattern for step 4, on shelves.
	/// </summary>
	private void lblCreateShelfMore_Click(object sender, System.EventArgs e)
	{
		try
		{
			if(Language.GetLanguage() == "POLISH")
			{
				OpenDocument(Application.StartupPath + "\\" + "tutorialpl" + "\\" + "Jak tworzyć półki.pdf");
			}
			else
			if(Language.GetLanguage() == "GERMAN")
			{
				OpenDocument(Application.StartupPath + "\\" + "tutorialde" + "\\" + "Handbuch zu Schritt 4.pdf");
			}
			else
			{
				OpenDocument(Application.StartupPath + "\\" + "tutorialeng" + "\\" + "Create shelfs.pdf");
			}
		}
		catch(Exception ex)
		{
			LogManager.Write(ex);
		}
		panelTutorial.Focus();
	}
	/// <summary>
	/// Same pattern for step 5, on binders.
	/// </summary>
	private void lblCreateBindersMore_Click(object sender, System.EventArgs e)
	{
		try
		{
			if(Language.GetLanguage() == "POLISH")
			{
				OpenDocument(Application.StartupPath + "\\" + "tutorialpl" + "\\" + "Jak tworzyć segregatory.pdf");
			}
			else
			if(Language.GetLanguage() == "GERMAN")
			{
				OpenDocument(Application.StartupPath + "\\" + "tutorialde" + "\\" + "Handbuch zu Schritt 5.pdf");
			}
			else
			{
				OpenDocument(Application.StartupPath + "\\" + "tutorialeng" + "\\" + "Create binder.pdf");
			}
		}
		catch(Exception ex)
		{
			LogManager.Write(ex);
		}
		panelTutorial.Focus();
	}
	private void tabTutorial_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	{
	}
	/// <summary>
	/// Each click scrolls the contacts list up by one contact panel height.
	/// </summary>
	private void panelContactsUp_Click(object sender, System.EventArgs e)
	{
		contacts.ScrollUp(contacts.iContactPanelHeight);
	}
	/// <summary>
	/// Each click scrolls the folders list up by one folder height.
	/// </summary>
	private void panelFoldersUp_Click(object sender, System.EventArgs e)
	{
		folders.ScrollUp(folders.iFolderHeight);
	}
	private void panelFiltersUp_Click(object sender, EventArgs e)
	{
	}
	private void lblTutorialWelcome_Click(object sender, EventArgs e)
	{
		panelTutorial.Focus();
	}
	/// <summary>
	/// Focus moves to the panel on every repaint, not only when the user clicks.
	/// </summary>
	private void panelTutorial_Paint(object sender, PaintEventArgs e)
	{
		panelTutorial.Focus();
	}
	private void btnCloseTutorial_Click_1(object sender, EventArgs e)
	{
	}
	private void button1_Click_1(object sender, EventArgs e)
	{
		// Passes a fixed server name and a fixed drive path to CreateLocalDB.
		CreateRemoteDataBase.CreateLocalDB("localhost", @"E:\"  + "localDB");
	}
	/// <summary>
	/// RightToLeftLayout together with RightToLeft.Yes mirrors the form. The lines after it fix up
	/// the layout by hand: side panels are narrowed to 24 px and moved to x=0, image boxes are
	/// docked right with RTL background images, contact field labels get x=21 and right alignment,
	/// and the tutorial labels get fixed x positions.
	/// </summary>
	private void ChangeToRightToLeft()
	{
		RightToLeftLayout = true;
		this.RightToLeft = RightToLeft.Yes;
		panelRightBinders.Size = new System.Drawing.Size(24, panelRightBinders.Size.Height);
		panelRightContacts.Size = new System.Drawing.Size(24, panelRightContacts.Size.Height);
		panelRightBinders.Location = new Point(0, panelRightBinders.Location.Y);
		panelBindersUp.Location = new Point(0, panelBindersUp.Location.Y);
		tlpBindersMid3.Location = new Point(0, tlpBindersMid3.Location.Y);
		panelBindersMid1.Location = new Point(0, panelBindersMid1.Location.Y);
		pbxBindersPanel.Dock = DockStyle.Right;
		pbxBindersPanel.BackgroundImage = Personal_Archive.Properties.Resources.panelMid2RTL;
		panelBindersUp.BackgroundImage = Personal_Archive.Properties.Resources.panelDark_upRTL;
		panelBindersDown.BackgroundImage = Personal_Archive.Properties.Resources.panelDark_downRTL;
		pbxFoldersPanel.Dock = DockStyle.Right;
		pbxFoldersPanel.BackgroundImage = Personal_Archive.Properties.Resources.panel232Mid2RTL;
		panelFoldersUp.BackgroundImage = Personal_Archive.Properties.Resources.panelDark_upRTL;
		panelFoldersDown.BackgroundImage = Personal_Archive.Properties.Resources.panelDark_downRTL;
		pbxContactsPanel.Dock = DockStyle.Right;
		pbxContactsPanel.BackgroundImage = Personal_Archive.Properties.Resources.panel264Mid2RTL;
		panelContactsUp.BackgroundImage = Personal_Archive.Properties.Resources.panelDark_upRTL;
		panelContactsDown.BackgroundImage = Personal_Archive.Properties.Resources.panelDark_downRTL;
		pbxRightAutoFilters.Dock = DockStyle.Right;
		pbxRightAutoFilters.BackgroundImage = Personal_Archive.Properties.Resources.panel232Mid2RTL;
		panelFiltersUp.BackgroundImage = Personal_Archive.Properties.Resources.panelDark_upRTL;
		panelAutoFiltersDown.BackgroundImage = Personal_Archive.Properties.Resources.panelDark_downRTL;
		lblAddressTxt.Location = new Point(21, 517);
		lblAddressTxt.TextAlign = ContentAlignment.MiddleRight;
		lblTelTxt.Location = new Point(21, 385);
		lblTelTxt.TextAlign = ContentAlignment.MiddleRight;
		lblEmailTxt.Location = new Point(21, 324);
		lblEmailTxt.TextAlign = ContentAlignment.MiddleRight;
		lblSurnameTxt.Location = new Point(21, 264);
		lblSurnameTxt.TextAlign = ContentAlignment.MiddleRight;
		lblNameTxt.Location = new Point(21, 204);
		lblNameTxt.TextAlign = ContentAlignment.MiddleRight;
		lblCompanyTxt.Location = new Point(21, 144);
		lblCompanyTxt.TextAlign = ContentAlignment.MiddleRight;
		panelMoveRightTab.Location = new Point(0, 10);
		panelMoveLeftTab.Location = new Point(26, 10);
		// Adding controls that are already in the table moves them to new cells. The left button
		// goes to column 1 and the right button to column 0, which swaps their visual order.
		tableLayoutPanel4.Controls.Add(panelMoveLeftTab, 1, 0);
		tableLayoutPanel4.Controls.Add(panelMoveRightTab, 0, 0);
		lblTutorialWelcome.Location = new Point(500, lblTutorialWelcome.Location.Y);
		lblStep1.Location = new Point(620, lblStep1.Location.Y);
		lblStep1Head.Location = new Point(450, lblStep1Head.Location.Y);
		lblStep2.Location = new Point(620, lblStep2.Location.Y);
		lblStep2Parenthesis.Location = new Point(100, lblStep2Parenthesis.Location.Y);
		lblStep2Head.Location = new Point(400, lblStep2Head.Location.Y);
		lblStep3.Location = new Point(620, lblStep3.Location.Y);
		lblStep3Head.Location = new Point(400, lblStep3Head.Location.Y);
		lblStep4.Location = new Point(620, lblStep4.Location.Y);
		lblStep4Head.Location = new Point(400, lblStep4Head.Location.Y);
		lblStep5.Location = new Point(620, lblStep5.Location.Y);
		lblStep5Head.Location = new Point(400, lblStep5Head.Location.Y);
	}
	/// <summary>
	/// Neither direction method changes the layout itself. Both set Program.bRestart and call
	/// Application.Exit, which closes the open forms and ends the message loop.
	/// </summary>
	private void ChangeDirectionRightToLeft()
	{
		Program.bRestart = true;
		Application.Exit();
	}
	private void ChangeDirectionLeftToRight()
	{
		Program.bRestart = true;
		Application.Exit();
	}
	private void button1_Click_2(object sender, EventArgs e)
	{
		// Each call sets the POLISH column of the LANG table to the new text in rows where POLISH
		// matches the quoted old text; for example, 'Kontakt' becomes 'Kontrahent'. Capitalized
		// and lowercase forms need separate calls because each condition matches one exact
		// spelling.
		DataBase dtb = new DataBase(Program.AppDir + @"\LANGDB.DAT", DataBase.DataBaseType.LangDB);
		dtb.UpdateTable("LANG", "POLISH", "Kontrahent", "POLISH='Kontakt'");
		dtb.UpdateTable("LANG", "POLISH", "Kontrahenci", "POLISH='Kontakty'");
		dtb.UpdateTable("LANG", "POLISH", "Dodaj kontrahenta", "POLISH='Dodaj kontakt'");
		dtb.UpdateTable("LANG", "POLISH", "dodaj kontrahenta", "POLISH='dodaj kontakt'");
		dtb.UpdateTable("LANG", "POLISH", "znajdź kontrahenta", "POLISH='znajdź kontakt'");
		dtb.UpdateTable("LANG", "POLISH", "dokumenty kontrahenta", "POLISH='dokumenty kontaktu'");
		dtb.UpdateTable("LANG", "POLISH", "edytuj kontrahenta", "POLISH='edytuj kontakt'");
		dtb.UpdateTable("LANG", "POLISH", "usuń kontrahenta", "POLISH='usuń kontakt'");
		dtb.UpdateTable("LANG", "POLISH", "Znajdź kontrahenta", "POLISH='Znajdź kontakt'");
		dtb.Dispose(); 
	}
	private void frmMainForm2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
	{
		// Any key press handled by the form opens the tools menu at offset 10,10 from btTools.
		cmsMenu.Show(btTools, 10, 10);
	}
	protected override void Dispose(bool disposing)
	{
		// Disposes the designer's component container only on an explicit dispose, then lets the
		// base Form release its own resources.
		if(disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
}
