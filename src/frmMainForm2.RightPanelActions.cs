/*
 * Handles clicks on the right-hand side panels of the main form, and switches those panels'
 * buttons on or off. Most click handlers first give focus to a control, then either call the
 * matching method on the shared shelfs, folders, contacts or autoFilters objects, or open a dialog
 * and pass its results on when it returns OK. The Enabled… methods set the labels that act as
 * buttons: each "Whole" variant sets every listed label to the one value it gets, while the others
 * also apply rules based on DB.sDatabaseLocalization and UserData.sUserLogin. Two arrow handlers
 * share the iTabClickCount and iTabRightClick fields to hide and show controls in flpBottomPanel.
 * The three find-document paths open FrmFindDoc and then either open a binder tab with its grid or
 * show the quick-find grid.
 */
using System;
using System.Windows.Forms;
using System.Security.Principal;
using System.Resources;
using System.Security.Cryptography;
using FirebirdSql.Data.FirebirdClient;

namespace renlevik
{
    public partial class frmMainForm2 : Form
    {
        /// <summary>
        /// Hides the next control in flpBottomPanel, so iTabClickCount is the number of leading
        /// controls now hidden and iTabRightClick is the most it may reach. For example, with
        /// iTabRightClick 3 and iTabClickCount 1, Controls[1] is hidden and the count becomes 2;
        /// once the count equals 3, further clicks do nothing.
        /// </summary>
        private void panelMoveRightTab_Click(object sender, EventArgs e)
        {
            panelMoveRightTab.Focus();
            // A zero iTabRightClick means nothing may be hidden, so the click is ignored.
            if (iTabRightClick != 0)
            {
                if (iTabRightClick > iTabClickCount)
                {
                    flpBottomPanel.Controls[iTabClickCount].Visible = false;
                    iTabClickCount++;

                }
            }
        }

        /// <summary>
        /// Undoes one move right by showing the most recently hidden control,
        /// Controls[iTabClickCount - 1]. For example, a count of 2 shows Controls[1] and leaves the
        /// count at 1.
        /// </summary>
        private void panelMoveLeftTab_Click(object sender, EventArgs e)
        {
            panelMoveLeftTab.Focus();
            // At zero nothing is hidden, and this guard keeps the index from becoming -1.
            if (iTabClickCount != 0)
            {
                flpBottomPanel.Controls[iTabClickCount - 1].Visible = true;
                iTabClickCount--;
            }
        }

        /// <summary>
        /// Opens the binder search dialog over the shared shelfs object; the selected shelf and
        /// binder names are passed back to shelfs only when the user confirms with OK.
        /// </summary>
        private void lblSegFindText_Click(object sender, EventArgs e)
        {
            lblSegFindText.Focus();
            FindBinder f = new FindBinder(shelfs);
            if (f.ShowDialog() == DialogResult.OK)
            {
                shelfs.FindBinder(f.sShelfName, f.sBinderName);
            }
        }

        /// <summary>
        /// Same pattern as the binder search, but the dialog returns only a shelf name.
        /// </summary>
        private void lblShelfFindText_Click(object sender, EventArgs e)
        {
            lblShelfFindText.Focus();
            FindShelf f = new FindShelf(shelfs);
            if (f.ShowDialog() == DialogResult.OK)
            {
                shelfs.FindShelf(f.sShelfName);
            }
        }

        private void lblShelfRenameText_Click(object sender, EventArgs e)
        {
            lblShelfRenameText.Focus();
            shelfs.EditShelf();
        }

        /// <summary>
        /// Each folder action moves focus to the folder list first, so the folders object then acts
        /// with focus already on that list.
        /// </summary>
        private void lblFolAddText_Click(object sender, EventArgs e)
        {
            flpFolders.Focus();
            folders.AddFolder();
        }

        private void lblFolEditText_Click(object sender, EventArgs e)
        {
            flpFolders.Focus();
            folders.EditFolder();
        }

        private void lblFolDelText_Click(object sender, EventArgs e)
        {
            flpFolders.Focus();
            folders.DeleteFolder();
        }

        private void lblFolExportText_Click(object sender, EventArgs e)
        {
            flpFolders.Focus();
            // The export is started with a null argument; whatever folders.ExportFolder does with
            // null decides what gets exported.
            folders.ExportFolder(null);
        }

        private void lblUp_Click(object sender, EventArgs e)
        {
            folders.Up();
        }

        private void lblFolSearchText_Click(object sender, EventArgs e)
        {
            flpFolders.Focus();
            folders.Find();
        }

        private void lblAddContactTxt_Click(object sender, EventArgs e)
        {
            contacts.AddCon();
        }

        private void lblDelContactTxt_Click(object sender, EventArgs e)
        {
            contacts.DelContact();
        }

        /// <summary>
        /// Records the login that is current before the import dialog opens, and passes it as a
        /// separate argument next to the path, user and server chosen in the dialog. Nothing is
        /// imported when the dialog is cancelled.
        /// </summary>
        private void lblImportContactTxt_Click(object sender, EventArgs e)
        {
            sPreviousUser = UserData.sUserLogin;
            ImportDatabaseForm f = new ImportDatabaseForm();
            if (f.ShowDialog() == DialogResult.OK)
            {
                contacts.ImportContact(f.sPath, f.sUser, sPreviousUser, f.sServer);
            }
        }

        private void lblExportContactTxt_Click(object sender, EventArgs e)
        {
            contacts.Export();
        }

        private void lblEditContactTxt_Click(object sender, EventArgs e)
        {
            contacts.EditContact();
        }

        /// <summary>
        /// Passes the contacts object's own iContactPanelHeight as the scroll amount.
        /// </summary>
        private void panelContactsDown_Click(object sender, EventArgs e)
        {
            contacts.ScrollDown(contacts.iContactPanelHeight);
        }

        private void lblFindContactTxt_Click(object sender, EventArgs e)
        {
            contacts.FindContact();
        }

        private void lblAddFilter_Click(object sender, EventArgs e)
        {
            flpAutoFilters.Focus();
            autoFilters.AddFilter();
        }

        private void lblRenameFilter_Click(object sender, EventArgs e)
        {
            flpAutoFilters.Focus();
            autoFilters.RenameFilter();
        }

        private void lblDelFilter_Click(object sender, EventArgs e)
        {
            flpAutoFilters.Focus();
            autoFilters.DelFilter();
        }

        private void lblFindFiltr_Click(object sender, EventArgs e)
        {
            flpAutoFilters.Focus();
            autoFilters.FindFilter();
        }

        /// <summary>
        /// Opens the tools context menu at an offset of 10,10 from the button's top-left corner.
        /// </summary>
        private void btTools_MouseClick(object sender, MouseEventArgs e)
        {
            cmsMenu.Show(btTools, 10, 10);
        }

        /// <summary>
        /// Any key pressed while Alt is held opens the same menu. The menu then takes focus, so it
        /// can be used from the keyboard at once.
        /// </summary>
        private void btTools_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt == true)
            {
                cmsMenu.Show(btTools, 10, 10);
                cmsMenu.Focus();
            }
        }

        private void btFindFolder_Click(object sender, EventArgs e)
        {
            folders.Find();
        }

        /// <summary>
        /// Enables or disables a control 
        /// </summary>
        /// <param name="c">the control</param>
        /// <param name="b">Enable if true/disable if false</param>
        private void EnabledControlMethod(Control c, bool b)
        {
            c.Enabled = b;
        }

        /// <summary>
        /// Sets the shelf panel buttons from any thread. For each control, when InvokeRequired is
        /// true the change is sent to the UI thread with a synchronous Invoke through
        /// EnabledControlMethod; otherwise it is set directly.
        /// </summary>
        public void EnabledRightShelfPanel(bool bEnabled)
        {
            // The find-document pair follows bEnabled as given.
            if (lblShelfFindDoc.InvokeRequired)
            {
                lblShelfFindDoc.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfFindDoc, bEnabled);
            }
            else
            {
                lblShelfFindDoc.Enabled = bEnabled;
            }
            if (lblShelfFindDocText.InvokeRequired)
            {
                lblShelfFindDocText.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfFindDocText, bEnabled);
            }
            else
            {
                lblShelfFindDocText.Enabled = bEnabled;
            }
            // The shelf search and binder search pairs are always enabled, whatever bEnabled is.
            if (lblShelfFind.InvokeRequired)
            {
                lblShelfFind.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfFind, true);
            }
            else
            {
                lblShelfFind.Enabled = true;
            }
            if (lblShelfFindText.InvokeRequired)
            {
                lblShelfFindText.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfFindText, true);
            }
            else
            {
                lblShelfFindText.Enabled = true;
            }
            if (lblSegFind.InvokeRequired)
            {
                lblSegFind.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblSegFind, true);
            }
            else
            {
                lblSegFind.Enabled = true;
            }
            if (lblSegFindText.InvokeRequired)
            {
                lblSegFind.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblSegFindText, true);
            }
            else
            {
                lblSegFindText.Enabled = true;
            }
            // For a remote database and a login other than "admin", the add, move, rename and
            // delete buttons are forced off even when bEnabled is true. For example, Remote with
            // login "user" and bEnabled true leaves find-document on and all editing off. When
            // bEnabled is false the else branch turns them off anyway, so the test for bEnabled
            // only decides which branch runs.
            if (bEnabled && DB.sDatabaseLocalization == "Remote" && UserData.sUserLogin != "admin")
            {
                if (lblShelfAddUp.InvokeRequired)
                {
                    lblShelfAddUp.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfAddUp, false);
                }
                else
                {
                    lblShelfAddUp.Enabled = false;
                }
                if (lblShelfAddUpText.InvokeRequired)
                {
                    lblShelfAddUpText.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfAddUpText, false);
                }
                else
                {
                    lblShelfAddUpText.Enabled = false;
                }
                if (lblShelfAddDown.InvokeRequired)
                {
                    lblShelfAddDown.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfAddDown, false);
                }
                else
                {
                    lblShelfAddDown.Enabled = false;
                }
                if (lblShelfAddDownText.InvokeRequired)
                {
                    lblShelfAddDownText.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfAddDownText, false);
                }
                else
                {
                    lblShelfAddDownText.Enabled = false;
                }
                if (lblShelfMoveUp.InvokeRequired)
                {
                    lblShelfMoveUp.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfMoveUp, false);
                }
                else
                {
                    lblShelfMoveUp.Enabled = false;
                }
                if (lblShelfMoveUpText.InvokeRequired)
                {
                    lblShelfMoveUpText.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfMoveUpText, false);
                }
                else
                {
                    lblShelfMoveUpText.Enabled = false;
                }
                if (lblShelfMoveDown.InvokeRequired)
                {
                    lblShelfMoveDown.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfMoveDown, false);
                }
                else
                {
                    lblShelfMoveDown.Enabled = false;
                }
                if (lblShelfMoveDownText.InvokeRequired)
                {
                    lblShelfMoveDownText.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfMoveDownText, false);
                }
                else
                {
                    lblShelfMoveDownText.Enabled = false;
                }
                if (lblShelfRename.InvokeRequired)
                {
                    lblShelfRename.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfRename, false);
                }
                else
                {
                    lblShelfRename.Enabled = false;
                }
                if (lblShelfRenameText.InvokeRequired)
                {
                    lblShelfRenameText.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfRenameText, false);
                }
                else
                {
                    lblShelfRenameText.Enabled = false;
                }
                if (lblShelfDel.InvokeRequired)
                {
                    lblShelfDel.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfDel, false);
                }
                else
                {
                    lblShelfDel.Enabled = false;
                }
                if (lblShelfDelText.InvokeRequired)
                {
                    lblShelfDelText.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfDelText, false);
                }
                else
                {
                    lblShelfDelText.Enabled = false;
                }
            }
            else
            {
                if (lblShelfAddUp.InvokeRequired)
                {
                    lblShelfAddUp.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfAddUp, bEnabled);
                }
                else
                {
                    lblShelfAddUp.Enabled = bEnabled;
                }
                if (lblShelfAddUpText.InvokeRequired)
                {
                    lblShelfAddUpText.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfAddUpText, bEnabled);
                }
                else
                {
                    lblShelfAddUpText.Enabled = bEnabled;
                }
                if (lblShelfAddDown.InvokeRequired)
                {
                    lblShelfAddDown.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfAddDown, bEnabled);
                }
                else
                {
                    lblShelfAddDown.Enabled = bEnabled;
                }
                if (lblShelfAddDownText.InvokeRequired)
                {
                    lblShelfAddDownText.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfAddDownText, bEnabled);
                }
                else
                {
                    lblShelfAddDownText.Enabled = bEnabled;
                }
                if (lblShelfMoveUp.InvokeRequired)
                {
                    lblShelfMoveUp.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfMoveUp, bEnabled);
                }
                else
                {
                    lblShelfMoveUp.Enabled = bEnabled;
                }
                if (lblShelfMoveUpText.InvokeRequired)
                {
                    lblShelfMoveUpText.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfMoveUpText, bEnabled);
                }
                else
                {
                    lblShelfMoveUpText.Enabled = bEnabled;
                }
                if (lblShelfMoveDown.InvokeRequired)
                {
                    lblShelfMoveDown.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfMoveDown, bEnabled);
                }
                else
                {
                    lblShelfMoveDown.Enabled = bEnabled;
                }
                if (lblShelfMoveDownText.InvokeRequired)
                {
                    lblShelfMoveDownText.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfMoveDownText, bEnabled);
                }
                else
                {
                    lblShelfMoveDownText.Enabled = bEnabled;
                }
                if (lblShelfRename.InvokeRequired)
                {
                    lblShelfRename.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfRename, bEnabled);
                }
                else
                {
                    lblShelfRename.Enabled = bEnabled;
                }
                if (lblShelfRenameText.InvokeRequired)
                {
                    lblShelfRenameText.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfRenameText, bEnabled);
                }
                else
                {
                    lblShelfRenameText.Enabled = bEnabled;
                }
                if (lblShelfDel.InvokeRequired)
                {
                    lblShelfDel.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfDel, bEnabled);
                }
                else
                {
                    lblShelfDel.Enabled = bEnabled;
                }
                if (lblShelfDelText.InvokeRequired)
                {
                    lblShelfDelText.Invoke(new EnabledControlInvoke(EnabledControlMethod), lblShelfDelText, bEnabled);
                }
                else
                {
                    lblShelfDelText.Enabled = bEnabled;
                }
            }
        }

        /// <summary>
        /// Sets every shelf panel button, including both search pairs, to one value with no
        /// permission check. It writes Enabled directly rather than through Invoke, so it must run
        /// on the thread that owns the controls.
        /// </summary>
        public void EnabledWholeRightShelfPanel(bool bEnabled)
        {
            lblShelfFind.Enabled = bEnabled;
            lblShelfFindText.Enabled = bEnabled;
            lblShelfFindDoc.Enabled = bEnabled;
            lblShelfFindDocText.Enabled = bEnabled;

            lblShelfAddUp.Enabled = bEnabled;
            lblShelfAddUpText.Enabled = bEnabled;
            lblShelfAddDown.Enabled = bEnabled;
            lblShelfAddDownText.Enabled = bEnabled;

            lblShelfMoveUp.Enabled = bEnabled;
            lblShelfMoveUpText.Enabled = bEnabled;
            lblShelfMoveDown.Enabled = bEnabled;
            lblShelfMoveDownText.Enabled = bEnabled;
            lblShelfRename.Enabled = bEnabled;
            lblShelfRenameText.Enabled = bEnabled;
            lblShelfDel.Enabled = bEnabled;
            lblShelfDelText.Enabled = bEnabled;
        }

        /// <summary>
        /// Binder panel counterpart of EnabledRightShelfPanel, but without Invoke, so it must be
        /// called on the UI thread. Remote non-admin users get every binder editing button,
        /// including tab add, turned off; otherwise those buttons follow bEnabled.
        /// </summary>
        public void EnabledRightBinderPanel(bool bEnabled)
        {
            if (bEnabled && DB.sDatabaseLocalization == "Remote" && UserData.sUserLogin != "admin")
            {
                lblSegAddLeft.Enabled = false;
                lblSegAddLeftText.Enabled = false;
                lblSegAddRight.Enabled = false;
                lblSegAddRightText.Enabled = false;

                lblTabAdd.Enabled = false;
                lblTabAddText.Enabled = false;

                lblSegMoveLeft.Enabled = false;
                lblSegMoveLeftText.Enabled = false;
                lblSegMoveRight.Enabled = false;
                lblSegMoveRightText.Enabled = false;
                lblSegEdit.Enabled = false;
                lblSegEditText.Enabled = false;
                lblSegDel.Enabled = false;
                lblSegDelText.Enabled = false;
            }
            else
            {
                lblSegAddLeft.Enabled = bEnabled;
                lblSegAddLeftText.Enabled = bEnabled;
                lblSegAddRight.Enabled = bEnabled;
                lblSegAddRightText.Enabled = bEnabled;

                lblTabAdd.Enabled = bEnabled;
                lblTabAddText.Enabled = bEnabled;

                lblSegMoveLeft.Enabled = bEnabled;
                lblSegMoveLeftText.Enabled = bEnabled;
                lblSegMoveRight.Enabled = bEnabled;
                lblSegMoveRightText.Enabled = bEnabled;
                lblSegEdit.Enabled = bEnabled;
                lblSegEditText.Enabled = bEnabled;
                lblSegDel.Enabled = bEnabled;
                lblSegDelText.Enabled = bEnabled;
            }
            // Find-document follows bEnabled for every user, since editing rights do not restrict
            // searching.
            lblSegFindDoc.Enabled = bEnabled;
            lblSegFindDocText.Enabled = bEnabled;

            // Binder search stays usable in every state.
            lblSegFind.Enabled = true;
            lblSegFindText.Enabled = true;
        }

        /// <summary>
        /// Unlike EnabledRightBinderPanel, this also switches the binder search pair, and it
        /// ignores the database and user rules.
        /// </summary>
        public void EnabledWholeRightBinderPanel(bool bEnabled)
        {
            lblSegFind.Enabled = bEnabled;
            lblSegFindText.Enabled = bEnabled;

            lblSegAddLeft.Enabled = bEnabled;
            lblSegAddLeftText.Enabled = bEnabled;
            lblSegAddRight.Enabled = bEnabled;
            lblSegAddRightText.Enabled = bEnabled;

            lblTabAdd.Enabled = bEnabled;
            lblTabAddText.Enabled = bEnabled;

            lblSegMoveLeft.Enabled = bEnabled;
            lblSegMoveLeftText.Enabled = bEnabled;
            lblSegMoveRight.Enabled = bEnabled;
            lblSegMoveRightText.Enabled = bEnabled;
            lblSegEdit.Enabled = bEnabled;
            lblSegEditText.Enabled = bEnabled;
            lblSegDel.Enabled = bEnabled;
            lblSegDelText.Enabled = bEnabled;

            lblSegFindDoc.Enabled = bEnabled;
            lblSegFindDocText.Enabled = bEnabled;
        }

        /// <summary>
        /// The rule here does not test bEnabled: remote non-admin users lose add, edit and delete
        /// folders whatever the argument is. For other users, add is always on and only edit and
        /// delete follow bEnabled.
        /// </summary>
        public void EnabledRightFolderPanel(bool bEnabled)
        {
            if (DB.sDatabaseLocalization == "Remote" && UserData.sUserLogin != "admin")
            {
                lblFolAdd.Enabled = false;
                lblFolAddText.Enabled = false;
                lblFolEdit.Enabled = false;
                lblFolEditText.Enabled = false;
                lblFolDel.Enabled = false;
                lblFolDelText.Enabled = false;
            }
            else
            {
                lblFolAdd.Enabled = true;
                lblFolAddText.Enabled = true;
                lblFolEdit.Enabled = bEnabled;
                lblFolEditText.Enabled = bEnabled;
                lblFolDel.Enabled = bEnabled;
                lblFolDelText.Enabled = bEnabled;
            }
            // Folder search is enabled in every case.
            lblFolSearch.Enabled = true;
            lblFolSearchText.Enabled = true;
        }

        /// <summary>
        /// Sets the folder search and editing buttons to one value with no permission check.
        /// </summary>
        public void EnabledWholeRightFolderPanel(bool bEnabled)
        {
            lblFolSearch.Enabled = bEnabled;
            lblFolSearchText.Enabled = bEnabled;

            lblFolAdd.Enabled = bEnabled;
            lblFolAddText.Enabled = bEnabled;
            lblFolEdit.Enabled = bEnabled;
            lblFolEditText.Enabled = bEnabled;
            lblFolDel.Enabled = bEnabled;
            lblFolDelText.Enabled = bEnabled;
        }

        /// <summary>
        /// Adding and finding filters stay available at all times; only rename and delete, which
        /// act on an existing filter, follow bEnabled.
        /// </summary>
        public void EnabledRightAutoFilterPanel(bool bEnabled)
        {
            lblAddFilterIco.Enabled = true;
            lblAddFilter.Enabled = true;
            lblFindFiltrIco.Enabled = true;
            lblFindFilter.Enabled = true;


            lblRenameFilter.Enabled = bEnabled;
            lblRenameFilterIco.Enabled = bEnabled;
            lblDelFilter.Enabled = bEnabled;
            lblDelFilterIco.Enabled = bEnabled;
        }

        /// <summary>
        /// Sets every auto-filter button, including add and find, to the same value.
        /// </summary>
        public void EnabledWholeRightAutoFilterPanel(bool bEnabled)
        {
            lblAddFilterIco.Enabled = bEnabled;
            lblAddFilter.Enabled = bEnabled;
            lblFindFilter.Enabled = bEnabled;
            lblFindFiltrIco.Enabled = bEnabled;
            lblRenameFilter.Enabled = bEnabled;
            lblRenameFilterIco.Enabled = bEnabled;
            lblDelFilter.Enabled = bEnabled;
            lblDelFilterIco.Enabled = bEnabled;
        }

        /// <summary>
        /// The docs, edit and delete pairs follow bEnabled, while export, find and add are always
        /// enabled.
        /// </summary>
        public void EnabledRightContactPanel(bool bEnabled)
        {
            lblContactDocsTxt.Enabled = bEnabled;
            lblContactDocsIco.Enabled = bEnabled;

            lblEditContactTxt.Enabled = bEnabled;
            lblEditContactIco.Enabled = bEnabled;

            lblDelContactTxt.Enabled = bEnabled;
            lblDelContactIco.Enabled = bEnabled;

            // Import is allowed for a local database, or for a remote one when the login is
            // "admin". Any other localization value, including one that is neither "Remote" nor
            // "Local", turns import off.
            if ((DB.sDatabaseLocalization == "Remote" && UserData.sUserLogin == "admin") || (DB.sDatabaseLocalization == "Local"))
            {
                lblImportContactTxt.Enabled = true;
                lblImportContactIco.Enabled = true;
            }
            else
            {
                lblImportContactTxt.Enabled = false;
                lblImportContactIco.Enabled = false;
            }

            lblExportContactIco.Enabled = true;
            lblExportContactTxt.Enabled = true;

            lblFindContactIco.Enabled = true;
            lblFindContactTxt.Enabled = true;

            lblAddContactIco.Enabled = true;
            lblAddContactTxt.Enabled = true;
        }

        /// <summary>
        /// Sets every contact button to bEnabled, except import.
        /// </summary>
        public void EnabledWholeRightContactPanel(bool bEnabled)
        {
            lblAddContactIco.Enabled = bEnabled;
            lblAddContactTxt.Enabled = bEnabled;

            lblFindContactIco.Enabled = bEnabled;
            lblFindContactTxt.Enabled = bEnabled;

            lblContactDocsTxt.Enabled = bEnabled;
            lblContactDocsIco.Enabled = bEnabled;

            lblEditContactTxt.Enabled = bEnabled;
            lblEditContactIco.Enabled = bEnabled;

            lblDelContactTxt.Enabled = bEnabled;
            lblDelContactIco.Enabled = bEnabled;

            lblExportContactTxt.Enabled = bEnabled;
            lblExportContactIco.Enabled = bEnabled;

            // Import keeps the same permission rule, so for users who may not import it stays off
            // even when bEnabled is true.
            if ((DB.sDatabaseLocalization == "Remote" && UserData.sUserLogin == "admin") || (DB.sDatabaseLocalization == "Local"))
            {
                lblImportContactTxt.Enabled = bEnabled;
                lblImportContactIco.Enabled = bEnabled;
            }
            else
            {
                lblImportContactTxt.Enabled = false;
                lblImportContactIco.Enabled = false;
            }
        }

        private void lblContactDocsTxt_Click(object sender, EventArgs e)
        {
            contacts.ShowContactDocs();
        }

        /// <summary>
        /// Before the dialog opens, SetShelf configures the search for shelf scope. On OK, a
        /// non-empty sDocID means one document was chosen: its binder tab is loaded, with
        /// sBinderName passed as both the first and third argument, and the grid is loaded at that
        /// document. The return then skips the quick-find path. An empty sDocID shows the
        /// quick-find grid built from the dialog's condition and condition type instead.
        /// </summary>
        public void FindDocumentFromShelf()
        {
            FrmFindDoc f = new FrmFindDoc();
            f.SetShelf();
            if (f.ShowDialog() == DialogResult.OK)
            {
                if (f.sDocID != "")
                {
                    LoadTabPage(f.sBinderName, f.sBinderUsername, f.sBinderName, true, "BINDER");
                    LoadGrid(f.sBinderName, "BINDERS", f.sDocID);
                    return;
                }
                ShowQuickFindGrid(f.sCondition, f.sTypeCondition, "");
            }
        }

        /// <summary>
        /// The click only moves focus and delegates, so the same search can also be started through
        /// the public FindDocumentFromShelf.
        /// </summary>
        private void lblShelfFindDocText_Click(object sender, EventArgs e)
        {
            lblShelfFindDocText.Focus();
            FindDocumentFromShelf();
        }

        /// <summary>
        /// These title and icon handlers only take focus, so the click does not leave focus where
        /// it was.
        /// </summary>
        private void lblShelfTitle_Click(object sender, EventArgs e)
        {
            lblShelfTitle.Focus();
        }

        private void panelShelfIco_Click(object sender, EventArgs e)
        {
            panelShelfIco.Focus();
        }

        private void lblBinderTitle_Click(object sender, EventArgs e)
        {
            lblBinderTitle.Focus();
        }

        private void panelBinderIco_Click(object sender, EventArgs e)
        {
            panelBinderIco.Focus();
        }

        /// <summary>
        /// Identical to FindDocumentFromShelf except that SetBinder sets the dialog's scope before
        /// it is shown.
        /// </summary>
        public void FindDocumentFromBinder()
        {
            FrmFindDoc f = new FrmFindDoc();
            f.SetBinder();
            if (f.ShowDialog() == DialogResult.OK)
            {
                if (f.sDocID != "")
                {
                    LoadTabPage(f.sBinderName, f.sBinderUsername, f.sBinderName, true, "BINDER");
                    LoadGrid(f.sBinderName, "BINDERS", f.sDocID);
                    return;
                }
                ShowQuickFindGrid(f.sCondition, f.sTypeCondition, "");
            }
        }

        private void lblSegFindDocText_Click(object sender, EventArgs e)
        {
            lblSegFindDocText.Focus();
            FindDocumentFromBinder();
        }

        private void panelRightBinders_Click(object sender, EventArgs e)
        {
            panelRightBinders.Focus();
        }

        private void panelBindersMid1_Click(object sender, EventArgs e)
        {
            panelBindersMid1.Focus();
        }

        private void panelBindersMid3_Click(object sender, EventArgs e)
        {
            panelBindersMid3.Focus();
        }

        private void flpBottomPanel_Click(object sender, EventArgs e)
        {
            flpBottomPanel.Focus();
        }

        private void tableLayoutPanel4_Click(object sender, EventArgs e)
        {
            tableLayoutPanel4.Focus();
        }

        /// <summary>
        /// Clicks on any part of the folder panel's frame, title, icon or spacers move focus to the
        /// folder list itself.
        /// </summary>
        private void panelRightFolders_Click(object sender, EventArgs e)
        {
            flpFolders.Focus();
        }

        private void lblFolderText_Click(object sender, EventArgs e)
        {
            flpFolders.Focus();
        }

        private void panelFoldersIco_Click(object sender, EventArgs e)
        {
            flpFolders.Focus();
        }

        /// <summary>
        /// This label only moves focus to the folder list and starts no search of its own.
        /// </summary>
        private void lblFolDocFindText_Click(object sender, EventArgs e)
        {
            flpFolders.Focus();
        }

        private void panelFoldersMid1_Click(object sender, EventArgs e)
        {
            flpFolders.Focus();
        }

        private void panelFoldersMid3_Click(object sender, EventArgs e)
        {
            flpFolders.Focus();
        }

        /// <summary>
        /// Clicks on the auto-filter panel's frame, title, icon and spacers all send focus to the
        /// filter list.
        /// </summary>
        private void panelRightAutoFilters_Click(object sender, EventArgs e)
        {
            flpAutoFilters.Focus();
        }

        private void lblAutoFiltersTitle_Click(object sender, EventArgs e)
        {
            flpAutoFilters.Focus();
        }

        private void panelAutoFiltersIco_Click(object sender, EventArgs e)
        {
            flpAutoFilters.Focus();
        }

        private void panelAutoFiltersMid1_Click(object sender, EventArgs e)
        {
            flpAutoFilters.Focus();
        }

        private void panelAutoFiltersMid3_Click(object sender, EventArgs e)
        {
            flpAutoFilters.Focus();
        }

        private void panelAutoFiltersDown_Click(object sender, EventArgs e)
        {
            flpAutoFilters.Focus();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {

        }

        private void tabBinders_Click(object sender, EventArgs e)
        {
            ((Control)tabBinders).Focus();
        }

        /// <summary>
        /// A positive wheel delta (wheel turned away from the user) calls ViewUp. A zero or
        /// negative delta calls ViewDown.
        /// </summary>
        private void tabBinders_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                shelfs.ViewUp();
            }
            else
            {
                shelfs.ViewDown();
            }
        }

        /// <summary>
        /// Follows the same flow as FindDocumentFromShelf and FindDocumentFromBinder, but calls
        /// neither SetShelf nor SetBinder, so the dialog opens with its own default scope.
        /// </summary>
        private void btFindDocument_Click(object sender, EventArgs e)
        {
            FrmFindDoc f = new FrmFindDoc();
            if (f.ShowDialog() == DialogResult.OK)
            {
                if (f.sDocID != "")
                {
                    LoadTabPage(f.sBinderName, f.sBinderUsername, f.sBinderName, true, "BINDER");
                    LoadGrid(f.sBinderName, "BINDERS", f.sDocID);
                    return;
                }
                ShowQuickFindGrid(f.sCondition, f.sTypeCondition, "");
            }
        }
    }
}
