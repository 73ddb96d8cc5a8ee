/*
 * Drives the main window's shelf and binder handlers on the shared fixture and checks the archive
 * rows and the on-screen objects after every step. All UI work goes through fixture.Run on the
 * window's thread. Dialog answers or handlers are queued before the click that opens the dialog,
 * because the fixture's closer takes them from its queue while the dialog is showing. Each fact is
 * one chain: later steps find shelves and binders by the keys and positions earlier steps
 * produced, so the steps cannot be reordered or run alone.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using renlevik;
using Xunit;

namespace Personal_Archive.Tests
{
    /// <summary>
    /// Archive structure jobs of the main window (shelves, binders, folders, contacts, filters),
    /// driven through the window's own handlers on a temp copy of db/stdbase.dat.
    /// </summary>
    [Collection("program")]
    public class ArchiveJobTests
    {
        private readonly ArchiveWindowFixture fixture;

        public ArchiveJobTests(ArchiveWindowFixture fixture)
        {
            this.fixture = fixture;
            // Clears the dialog texts and the unused answers left by an earlier test, so
            // DialogShown sees only this test's dialogs and no stray answer closes a dialog here.
            fixture.ResetDialogs();
        }

        /// <summary>
        /// Read again on every access from the window's private field, so it reflects the shelves
        /// after each handler has run.
        /// </summary>
        private Shelfs Shelfs
        {
            get { return ArchiveWindowFixture.Field<Shelfs>(fixture.frmMain, "shelfs"); }
        }

        /// <summary>
        /// Orders by iShelfPosition, so index 0 is the first shelf by position whatever the
        /// dictionary order; ElementAt throws when there are fewer shelves.
        /// </summary>
        private Shelf ShelfAt(int iPosition)
        {
            return Shelfs.dctShelfs.Values.OrderBy(shelf => shelf.iShelfPosition).ElementAt(iPosition);
        }

        /// <summary>
        /// Expected dialog texts come from the program's own language table, so the asserts hold in
        /// any configured language.
        /// </summary>
        private string Lang(string sForm, string sKey)
        {
            return fixture.Run(() => DataLang.SelectLang(sForm, sKey));
        }

        /// <summary>
        /// With a null filter, the ORDER BY rides in the table argument so the rows come back in
        /// shelf order.
        /// </summary>
        private DataTable ShelfRows()
        {
            return fixture.Query("NAME, USERNAME, POSITION_S", "SHELF_TABLE ORDER BY POSITION_S", null);
        }

        [Fact]
        public void ShelvesAreAddedMovedRenamedAndDeleted()
        {
            string sNewShelf = Lang("Shelf", "NewShelf");
            // The later count of 2 means the archive starts with this single shelf.
            string sFirst = ShelfRows().Rows[0]["NAME"].ToString();

            // Add below the selected shelf: a new row at position 1 and a shelf on screen.
            fixture.Run(() =>
            {
                Shelfs.SelectShelf(ShelfAt(0).lblShelf, "Left", "shelf", 500);
                fixture.Click("lblShelfAddDownText_Click");
            });
            DataTable dtShelves = ShelfRows();
            Assert.Equal(2, dtShelves.Rows.Count);
            Assert.Equal(sFirst, dtShelves.Rows[0]["NAME"].ToString());
            Assert.Equal(sNewShelf, dtShelves.Rows[1]["USERNAME"].ToString());
            // NAME is the generated key and USERNAME the shown text; the rest of the test follows
            // the new shelf by this key.
            string sAdded = dtShelves.Rows[1]["NAME"].ToString();
            Assert.True(Shelfs.dctShelfs.ContainsKey(sAdded));
            // Its default binder comes with it.
            Assert.Equal(1, fixture.Query("NAME", "BINDERS", "SHELF_ID='" + sAdded + "'").Rows.Count);

            // A second "new shelf" is refused while one of that name exists.
            fixture.Run(() => fixture.Click("lblShelfAddUpText_Click"));
            // Nothing is queued here, so the closer answers the refusal with Cancel and records
            // its text for the next assert.
            Assert.Equal(2, ShelfRows().Rows.Count);
            Assert.True(fixture.DialogShown(sNewShelf));

            // Move the new shelf up: the positions swap.
            fixture.Run(() =>
            {
                Shelfs.SelectShelf(Shelfs.dctShelfs[sAdded].lblShelf, "Left", "shelf", 500);
                fixture.Click("lblShelfMoveUpText_Click");
            });
            dtShelves = ShelfRows();
            Assert.Equal(sAdded, dtShelves.Rows[0]["NAME"].ToString());
            Assert.Equal(sFirst, dtShelves.Rows[1]["NAME"].ToString());
            Assert.Equal(0, Shelfs.dctShelfs.Values.Count(shelf => shelf.iShelfPosition < 1));

            // Rename through the box over the shelf name; Enter saves.
            fixture.Run(() =>
            {
                fixture.Click("lblShelfRenameText_Click");
                // The rename handler puts the shelf into edit mode with its private name box,
                // which is filled directly here.
                TextBox tbShelfName = ArchiveWindowFixture.Field<TextBox>(Shelfs.dctShelfs[sAdded], "tbShelfName");
                Assert.True(Shelfs.bEditMode);
                tbShelfName.Text = "Tax 2026";
                // A key typed in the box stays there: it does not open the Tools menu.
                object[] args = { Message.Create(tbShelfName.Handle, 0x0102 /* WM_CHAR */, (IntPtr)'6', IntPtr.Zero) };
                ArchiveWindowFixture.Call(tbShelfName, "ProcessKeyMessage", args);
                Assert.False(ArchiveWindowFixture.Field<ContextMenuStrip>(typeof(frmMainForm2), "cmsMenu").Visible);
                // Enter is delivered to the shelf's private KeyDown handler, which saves the name
                // that the next query reads back.
                ArchiveWindowFixture.Call(Shelfs.dctShelfs[sAdded], "tbShelfName_KeyDown", tbShelfName, new KeyEventArgs(Keys.Enter));
            });
            Assert.Equal("Tax 2026", fixture.Query("USERNAME", "SHELF_TABLE", "NAME='" + sAdded + "'").Rows[0][0].ToString());

            // Delete after two confirmations: the row, its binders and the position gap go.
            fixture.Answer(DialogResult.Yes, DialogResult.Yes);
            fixture.Run(() => fixture.Click("lblShelfDel_Click"));
            dtShelves = ShelfRows();
            Assert.Equal(1, dtShelves.Rows.Count);
            Assert.Equal(sFirst, dtShelves.Rows[0]["NAME"].ToString());
            // The remaining shelf moves from 1 back to 0, so no gap is left in POSITION_S.
            Assert.Equal("0", dtShelves.Rows[0]["POSITION_S"].ToString());
            Assert.Equal(0, fixture.Query("NAME", "BINDERS", "SHELF_ID='" + sAdded + "'").Rows.Count);
            Assert.False(Shelfs.dctShelfs.ContainsKey(sAdded));

            // The last shelf is never deleted.
            fixture.ResetDialogs();
            // Both confirmations are accepted again, so the refusal checked below does not come
            // from a No.
            fixture.Answer(DialogResult.Yes, DialogResult.Yes);
            fixture.Run(() =>
            {
                Shelfs.SelectShelf(ShelfAt(0).lblShelf, "Left", "shelf", 500);
                fixture.Click("lblShelfDel_Click");
            });
            Assert.Equal(1, ShelfRows().Rows.Count);
            Assert.True(fixture.DialogShown(Lang("Shelf", "ShelfCannotRemoveLast")));
        }

        private VerticalLabel Binder(Shelf shelf, string sName)
        {
            // Binder labels are named by their BINDERS key; First throws when the shelf has no
            // such label.
            return shelf.flp.Controls.OfType<VerticalLabel>().First(vl => vl.Name == sName);
        }

        private void SelectBinder(Shelf shelf, VerticalLabel vl)
        {
            // A right-button mouse down on the label sets Shelf.vlBinderSelected, the binder the
            // segment click handlers act on.
            ArchiveWindowFixture.Call(shelf, "vlBinder_MouseDown", vl, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
        }

        private DataTable BinderRows(string sShelf)
        {
            // The shelf filter and the ORDER BY both go in the filter text.
            return fixture.Query("NAME, USERNAME, POSITION_S", "BINDERS", "SHELF_ID='" + sShelf + "' ORDER BY POSITION_S");
        }

        [Fact]
        public void BindersAreAddedMovedRenamedAndDeleted()
        {
            Shelf shelf = ShelfAt(0);
            string sShelf = shelf.sShelfID;
            int iBinders = BinderRows(sShelf).Rows.Count;
            string sFirst = BinderRows(sShelf).Rows[0]["NAME"].ToString();

            // Add right of the selected binder through the AddBinder dialog.
            fixture.Handle(form =>
            {
                ArchiveWindowFixture.Field<TextBox>(form, "tbName").Text = "Invoices";
                ArchiveWindowFixture.Call(form, "bwsAccept_Click", form, EventArgs.Empty);
            });
            fixture.Run(() =>
            {
                SelectBinder(shelf, Binder(shelf, sFirst));
                fixture.Click("lblSegAddRightText_Click");
            });
            DataTable dtBinders = BinderRows(sShelf);
            Assert.Equal(iBinders + 1, dtBinders.Rows.Count);
            // Row 1 is the binder right of the first, which sits at row 0.
            Assert.Equal("Invoices", dtBinders.Rows[1]["USERNAME"].ToString());
            string sAdded = dtBinders.Rows[1]["NAME"].ToString();
            Assert.Equal(Shelf.vlBinderSelected.Name, sAdded);
            // The binder gets its list columns.
            Assert.True(fixture.Query("NAME", "TYPE_FIELD", "NAME='" + sAdded + "'").Rows.Count > 0);

            // A divider after the new binder.
            fixture.Run(() => fixture.Click("lblTabAddText_Click"));
            // With the first binder at 0 and the new one at 1, the divider after it takes
            // POSITION_S 2.
            Assert.Equal(1, fixture.Query("NAME", "PRZEKLADKI", "SHELF_ID='" + sShelf + "' AND POSITION_S=2").Rows.Count);

            // Move the new binder left: it and the first binder swap places.
            fixture.Run(() =>
            {
                SelectBinder(shelf, Binder(shelf, sAdded));
                fixture.Click("lblSegMoveLeftText_Click");
            });
            dtBinders = BinderRows(sShelf);
            Assert.Equal(sAdded, dtBinders.Rows[0]["NAME"].ToString());
            Assert.Equal(sFirst, dtBinders.Rows[1]["NAME"].ToString());

            // Rename through AddBinder in edit mode.
            fixture.Handle(form =>
            {
                ArchiveWindowFixture.Field<TextBox>(form, "tbName").Text = "Receipts";
                ArchiveWindowFixture.Call(form, "bwsAccept_Click", form, EventArgs.Empty);
            });
            // The edit click opens AddBinder again and the queued handler renames; the unchanged
            // count below shows nothing was added.
            fixture.Run(() => fixture.Click("lblSegEditText_Click"));
            Assert.Equal("Receipts", fixture.Query("USERNAME", "BINDERS", "NAME='" + sAdded + "'").Rows[0][0].ToString());
            Assert.Equal(iBinders + 1, BinderRows(sShelf).Rows.Count);

            // Delete it after two confirmations; the other elements close the gap.
            fixture.Answer(DialogResult.Yes, DialogResult.Yes);
            fixture.Run(() => fixture.Click("lblSegDelText_Click"));
            dtBinders = BinderRows(sShelf);
            Assert.Equal(iBinders, dtBinders.Rows.Count);
            Assert.Equal(sFirst, dtBinders.Rows[0]["NAME"].ToString());
            // Deleting the binder at 0 left the first binder, now back at 0, with the gap closed.
            Assert.Equal("0", dtBinders.Rows[0]["POSITION_S"].ToString());
            Assert.Equal(0, fixture.Query("NAME", "TYPE_FIELD", "NAME='" + sAdded + "'").Rows.Count);
            // The deleted binder is no longer selected.
            Assert.Null(Shelf.vlBinderSelected);

            // The divider is deleted without questions; the last binder stays.
            fixture.ResetDialogs();
            fixture.Answer(DialogResult.Yes, DialogResult.Yes);
            fixture.Run(() =>
            {
                // Only the first binder and the divider are left on the shelf, so the other label
                // is the divider.
                VerticalLabel vlDivider = shelf.flp.Controls.OfType<VerticalLabel>().First(vl => vl.Name != sFirst);
                SelectBinder(shelf, vlDivider);
                fixture.Click("lblSegDelText_Click");
                SelectBinder(shelf, Binder(shelf, sFirst));
                fixture.Click("lblSegDelText_Click");
            });
            Assert.Equal(0, fixture.Query("NAME", "PRZEKLADKI", "SHELF_ID='" + sShelf + "'").Rows.Count);
            // Deleting the last binder is refused, and the refusal dialog's text is checked next.
            Assert.Equal(1, BinderRows(sShelf).Rows.Count);
            Assert.True(fixture.DialogShown(Lang("Binder", "BinderCannotRemoveLast")));
        }
    }
}
