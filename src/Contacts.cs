/*
 * Keeps a scrolling list of contact cards in step with the CONTRAHENTS table and with an in-memory
 * dictionary, and fills a details panel for the selected card. Rows are read through DataBase and
 * turned into Contact objects. Each is stored in dctContacts under its ID and shown as a Panel
 * whose Name is that same ID, so later lookups go from panel name to dictionary entry and back.
 * Selecting a card changes its background, enables the main form's right-hand panel and copies the
 * contact into named labels of the details panel. Add, edit, delete, import and background refresh
 * change the dictionary and the cards together, and most UI writes check InvokeRequired so they
 * can run off the UI thread. Deletion and insertion run in Firebird transactions that also log
 * through OperationHistory, and Export goes to Excel or, if that throws, to the clipboard as
 * tab-separated text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Excel = Microsoft.Office.Interop.Excel;

namespace renlevik
{
    /// <summary>
    /// Each method that needs the database creates its own DataBase instance, so the only state
    /// kept between calls is the card list, the dictionary and the current selection.
    /// </summary>
    public class Contacts
    {
        // Delegates for function invoke
        // Allow to avoid "Cross-thread operation not valid" errors and logging 
        // threads. Shortens refreshing process
        #region Delegates

        delegate void SetTextInvoke(Control c, string sText);
        /// <summary>
        /// Used with Control.Invoke so the details logo label and the card logo label can be
        /// changed from a non-UI thread.
        /// </summary>
        delegate void SetImageInvoke(Label l, Image i);
        /// <summary>
        /// Lets AddContactPanel add a finished card to flpContacts through Invoke when it is called
        /// off the UI thread.
        /// </summary>
        delegate void AddContactInvoke(Panel panel);
        /// <summary>
        /// Takes a control index rather than an ID because RefreshNow finds cards to drop by
        /// walking flpContacts.Controls by position.
        /// </summary>
        delegate void DeleteContactInvoke(int i);

        #endregion

        /// <summary>
        /// Container of the contact cards; every child is a Panel built by AddContactPanel, and its
        /// Name is the contact ID.
        /// </summary>
        private FlowLayoutPanel flpContacts;

        /// <summary>
        /// Contact ID to Contact; an entry exists for exactly the cards added through
        /// AddContactPanel, and the key always equals that card's Name.
        /// </summary>
        private Dictionary<string, Contact> dctContacts;

        /// <summary>
        /// Card currently highlighted; null until the first SelectContact call, and the panel that
        /// DelContact, EditContact and ShowContactDocs act on.
        /// </summary>
        private Panel panelContactSelected;
        /// <summary>
        /// Details panel whose child labels are looked up by name (lblCompany, lblName, lblSurname,
        /// lblEmail, lblTel1, lblTel2, lblCity, lblStreet) plus a "panelLogo" child whose first
        /// control is the logo label.
        /// </summary>
        private Panel panelContactDetails;

        /// <summary>
        /// Main form, called back to enable or disable its contact panel, open and close tabs and
        /// load the document grid.
        /// </summary>
        private frmMainForm2 frmMainForm;

        /// <summary>
        /// Height in pixels of one card; the same value as the panel height set in AddContactPanel
        /// and the 174 added when scrolling to a card.
        /// </summary>
        public int iContactPanelHeight = 174;

        /// <summary>
        /// Only wires events and creates an empty dictionary; no data is read until LoadContacts or
        /// ImportContact runs.
        /// </summary>
        public Contacts(frmMainForm2 frmMainForm, FlowLayoutPanel flpContacts, Panel panelDetails)
        {
            this.frmMainForm = frmMainForm;
            this.flpContacts = flpContacts;

            // MouseWheel only reaches the list while it has focus, which is why hovering over any
            // card calls flpContacts.Focus().
            flpContacts.MouseWheel += new MouseEventHandler(this.flpContacts_MouseWheel);
            // PreviewKeyDown on the focused list is how Delete, Up and Down reach the handlers
            // below.
            flpContacts.PreviewKeyDown += new PreviewKeyDownEventHandler(this.flpContacts_PreviewKeyDown);

            this.panelContactDetails = panelDetails;

            dctContacts = new Dictionary<string, Contact>();
        }

        /// <summary>
        /// Turns the signed wheel delta into a positive amount for ScrollUp or ScrollDown; for
        /// example one notch toward the user gives Delta -120, which becomes ScrollDown(120).
        /// </summary>
        private void flpContacts_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                ScrollDown(e.Delta * -1);
            }
            else
            {
                ScrollUp(e.Delta);
            }
        }

        /// <summary>
        /// Key handling for the focused list; any exception thrown by deletion or scrolling is
        /// shown in a message box instead of escaping the event.
        /// </summary>
        private void flpContacts_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    // Goes through the parameterless overload, so with no card selected the user
                    // only gets the "select a contact" message.
                    DelContact();
                }
                else if (e.KeyCode == Keys.Up)
                {
                    // 120 matches one standard mouse-wheel notch, so an arrow key scrolls as far
                    // as one wheel step.
                    ScrollUp(120);
                }
                else if (e.KeyCode == Keys.Down)
                {
                    ScrollDown(120);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
        }

        /// <summary>
        /// Rebuilds the whole list from the CONTRAHENTS table: the dictionary and cards are cleared
        /// first, so calling it again never leaves duplicates.
        /// </summary>
        public void LoadContacts()
        {
            dctContacts.Clear();
            flpContacts.Controls.Clear();

            // Two instances over the same database: rows are iterated from the first one's dtTable
            // while each logo is fetched through the second.
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase db2 = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            // Column order here fixes the dr[] indexes used below: 0 ID through 9 TEL2, with 10
            // OWNER.
            db.SelectRows("ID, NAME, SURNAME, COMPANY, ADDRESS, POSTALCODE, CITY, EMAIL, TEL1, TEL2, OWNER", "CONTRAHENTS");

            Image image;
            Contact contact;

            foreach (DataRow dr in db.dtTable.Rows)
            {
                // The ID is escaped with SqlLiteral because it is placed inside a quoted literal
                // in the filter text.
                image = db2.DBToImageMemStream("CONTRAHENTS", "LOGO", "ID='" + SqlLiteral(dr[0].ToString()) + "'");

                if (image != null)
                {
                    // Logos are stored in the Contact at 209x66; the card shows a further 179x44
                    // copy while the details panel shows this one.
                    contact = new Contact(dr[0].ToString(), dr[1].ToString(), dr[2].ToString(), dr[3].ToString(), dr[4].ToString(), dr[5].ToString(), dr[6].ToString(), dr[7].ToString(), dr[8].ToString(), dr[9].ToString(), ResizedImage.FixedSize(image, 209, 66), dr[10].ToString());
                }
                else
                {
                    contact = new Contact(dr[0].ToString(), dr[1].ToString(), dr[2].ToString(), dr[3].ToString(), dr[4].ToString(), dr[5].ToString(), dr[6].ToString(), dr[7].ToString(), dr[8].ToString(), dr[9].ToString(), null, dr[10].ToString());
                }

                // AddContactPanel may change contact.sId if that ID is already in the dictionary,
                // so the card's name can differ from the row ID.
                AddContactPanel(contact);
            }

            // Selects first contact on the list on start
            if (flpContacts.Controls.Count > 0)
            {
                // SelectContact already calls LoadDetails when the panel changes, so the details
                // are filled for the first card whichever way it is reached.
                SelectContact((Panel)flpContacts.Controls[0]);    // Selects contact
                LoadDetails();
            }

            db.Dispose();
            db = null;
            db2.Dispose();
            db2 = null;
        }

        // Adding contact panel to FlowLayoutPanel
        public void AddContactPanel(Contact contact)
        {
            // Registers the contact and builds its card. If the ID is already a key, it is raised
            // by one until free: with "5" and "6" taken, a new contact with ID "5" becomes "7".
            // The ID must parse as Int32 for this loop, otherwise Convert.ToInt32 throws
            // FormatException. The changed ID is written back into the Contact, so the caller sees
            // it too.
            int iNumber;

            // If contact ID was taken
            while (dctContacts.ContainsKey(contact.sId))
            {
                iNumber = (Convert.ToInt32(contact.sId));
                iNumber++;
                contact.sId = iNumber.ToString();
            }

            // After the loop the key is free, so Add cannot throw for a duplicate here.
            dctContacts.Add(contact.sId, contact);

            // Records whether the first line holds a person's name; if so the company moves to the
            // second line, otherwise the second line stays empty.
            bool foundName = false;

            Label lblLogo = new Label();
            lblLogo.BackColor = Color.Transparent;          // Background color
            // Cards without a logo show the bundled fileit resource instead of an empty label.
            if (contact.imageLogo == null)
            {
                lblLogo.Image = Personal_Archive.Properties.Resources.fileit;
            }
            else
            {
                lblLogo.Image = ResizedImage.FixedSize(contact.imageLogo, 179, 44);
            }
            lblLogo.ImageAlign = ContentAlignment.MiddleCenter;    // Alignment
            lblLogo.Location = new Point(44, 20);                    // Label Location
            lblLogo.Name = "lblLogo";                              // Label Name
            lblLogo.Size = new Size(179, 44);                      // Label Size
            lblLogo.TabIndex = 3;                                  // Label TabIndex
            // Every child label gets its own MouseDown and MouseHover handlers because clicks and
            // hovers on a label do not reach the card panel underneath.
            lblLogo.MouseDown += new MouseEventHandler(this.lblLogo_MouseDown);
            lblLogo.MouseHover += new EventHandler(this.panelContact_MouseHover);

            Label lblContact1 = new Label();
            lblContact1.BackColor = Color.Transparent;          // Background color
            lblContact1.Font = new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Pixel, 238);  // Font and size
            lblContact1.Location = new Point(38, 68);             // Label Location
            lblContact1.Name = "lblContact1";                       // Label Name
            lblContact1.Size = new Size(186, 28);                  // Label Size
            lblContact1.Margin = new Padding(0);                  // Margin
            lblContact1.Padding = new Padding(0);                  // Padding
            lblContact1.TabIndex = 0;                               // Label TabIndex
            lblContact1.MouseDown += new MouseEventHandler(this.lblContact1_MouseDown);
            lblContact1.MouseHover += new EventHandler(this.panelContact_MouseHover);

            // Examples: name "A", surname "" gives "A " on line one and the company on line two;
            // name and surname both empty with company "C" gives "C" on line one and nothing on
            // line two.
            if (contact.sName != "" || contact.sSurname != "")
            {
                lblContact1.Text = contact.sName + " " + contact.sSurname;
                foundName = true;
            }
            else
            {
                lblContact1.Text = contact.sCompany;
            }
            lblContact1.TextAlign = ContentAlignment.MiddleCenter; // Alignment

            Label lblContact2 = new Label();
            lblContact2.BackColor = Color.Transparent;          // Background color
            lblContact2.Font = new Font("Tahoma", 11f, FontStyle.Bold, GraphicsUnit.Pixel, 238);  // Font and size
            lblContact2.Location = new Point(37, 92);             // Label Location
            lblContact2.Name = "lblContact2";                       // Label Name
            lblContact2.Size = new Size(186, 28);                  // Label Size
            lblContact2.TabIndex = 1;                               // Label TabIndex

            lblContact2.MouseDown += new MouseEventHandler(this.lblContact2_MouseDown);
            lblContact2.MouseHover += new EventHandler(this.panelContact_MouseHover);

            if (foundName)
            {
                lblContact2.Text = contact.sCompany;
            }

            lblContact2.TextAlign = ContentAlignment.MiddleCenter; // Alignment

            Label lblContact3 = new Label();
            lblContact3.BackColor = Color.Transparent;          // Background color
            lblContact3.Font = new Font("Tahoma", 11f, FontStyle.Bold, GraphicsUnit.Pixel, 238);  // Font and size
            lblContact3.Location = new Point(37, 120);             // Label Location
            lblContact3.Name = "lblContact3";                       // Label Name
            lblContact3.Size = new Size(186, 17);                  // Label Size
            lblContact3.TabIndex = 4;                               // Label TabIndex
            lblContact3.Text = contact.sEmail;
            lblContact3.TextAlign = ContentAlignment.MiddleCenter; // Alignment

            lblContact3.MouseDown += new MouseEventHandler(this.lblContact3_MouseDown);
            lblContact3.MouseHover += new EventHandler(this.panelContact_MouseHover);

            Label lblContact4 = new Label();
            lblContact4.BackColor = Color.Transparent;         // Background color
            lblContact4.Font = new Font("Tahoma", 11f, FontStyle.Bold, GraphicsUnit.Pixel, 238);      // Font and size
            lblContact4.Location = new Point(38, 140);           // Label Location
            lblContact4.Name = "lblContact4";                     // Label Name
            lblContact4.Size = new Size(186, 15);                // Label Size
            lblContact4.TabIndex = 2;                              // Label TabIndex
            lblContact4.Text = contact.sTel1;
            lblContact4.TextAlign = ContentAlignment.MiddleCenter; // Alignment

            lblContact4.MouseDown += new MouseEventHandler(this.lblContact4_MouseDown);
            lblContact4.MouseHover += new EventHandler(this.panelContact_MouseHover);

            // Create contact panel holding the labels
            Panel panelContact = new Panel();
            // The plain card background; SelectContact swaps in the glow image and swaps this one
            // back when the selection moves.
            panelContact.BackgroundImage = Personal_Archive.Properties.Resources.cardNew;
            panelContact.BackgroundImageLayout = ImageLayout.Stretch;
            // The add order here sets Controls indexes 0 to 4 (logo, then lines one to four),
            // which UpdatePanel reads by position; changing the order breaks that method.
            panelContact.Controls.Add(lblLogo);
            panelContact.Controls.Add(lblContact1);
            panelContact.Controls.Add(lblContact2);
            panelContact.Controls.Add(lblContact3);
            panelContact.Controls.Add(lblContact4);
            panelContact.Margin = new Padding(10);
            panelContact.Location = new Point(23, 23);        // Panel Location
            // The panel name carries the contact ID, and both flpContacts.Controls[id] and
            // dctContacts[panel.Name] depend on it.
            panelContact.Name = contact.sId;                           // Panel Name
            panelContact.Size = new Size(261, 174);             // Panel Size
            panelContact.TabIndex = 0;

            panelContact.MouseDown += new MouseEventHandler(this.panelContact_MouseDown);
            panelContact.MouseHover += new EventHandler(this.panelContact_MouseHover);

            // The labels and panel are created on the calling thread, but only the add to
            // flpContacts is marshalled to the list's thread.
            if (flpContacts.InvokeRequired == true)
            {
                flpContacts.Invoke(new AddContactInvoke(AddContactMethod), new object[] { panelContact });
            }
            else
            {
                flpContacts.Controls.Add(panelContact);
            }
        }

        /// <summary>
        /// Target for the AddContactInvoke delegate; runs on the thread that owns flpContacts.
        /// </summary>
        private void AddContactMethod(Panel panel)
        {
            flpContacts.Controls.Add(panel);
        }

        // Escapes a value for use inside a quoted SQL string literal
        private static string SqlLiteral(string sValue)
        {
            // Doubles each single quote so the value stays one SQL string literal; for example
            // "a'b" becomes "a''b", and null becomes an empty string.
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Shared by the card and all its labels; giving the list focus lets the mouse wheel and
        /// arrow keys act on it.
        /// </summary>
        private void panelContact_MouseHover(object sender, EventArgs e)
        {
            flpContacts.Focus();
        }

        /// <summary>
        /// Each label handler selects the card that contains the label, via its Parent.
        /// </summary>
        private void lblContact4_MouseDown(object sender, MouseEventArgs e)
        {
            Label lblInside = sender as Label;
            SelectContact((Panel)lblInside.Parent);
        }

        private void lblContact3_MouseDown(object sender, MouseEventArgs e)
        {
            Label lblInside = sender as Label;
            SelectContact((Panel)lblInside.Parent);
        }

        private void lblContact2_MouseDown(object sender, MouseEventArgs e)
        {
            Label lblInside = sender as Label;
            SelectContact((Panel)lblInside.Parent);
        }
        private void lblContact1_MouseDown(object sender, MouseEventArgs e)
        {
            Label lblInside = sender as Label;
            SelectContact((Panel)lblInside.Parent);
        }

        private void lblLogo_MouseDown(object sender, MouseEventArgs e)
        {
            Label lblInside = sender as Label;
            SelectContact((Panel)lblInside.Parent);
        }

        /// <summary>
        /// Handles clicks on the card's own area outside the labels.
        /// </summary>
        private void panelContact_MouseDown(object sender, MouseEventArgs e)
        {
            Panel panel = sender as Panel;
            SelectContact(panel);
        }

        /// <summary>
        /// Highlights the given panel and shows its details; the panel must not be null and must
        /// have a dictionary entry under its Name, because LoadDetails reads dctContacts[Name].
        /// </summary>
        public void SelectContact(Panel panel)
        {
            // Kept so the old card can be reset after the new selection is in place.
            Panel oldPanel = panelContactSelected;

            // Select only if previous is different
            if (panelContactSelected == panel)
            {
                return;
            }
            else
            {
                // The right-hand panel is enabled on every real change of selection, including the
                // first one after loading.
                frmMainForm.EnabledRightContactPanel(true);
            }

            panelContactSelected = panel;
            panelContactSelected.BackgroundImage = Personal_Archive.Properties.Resources.cardGlowNew;
            panelContactSelected.BackgroundImageLayout = ImageLayout.Stretch;
            // LoadDetails reads panelContactSelected, so the field has to be assigned before this
            // call.
            LoadDetails();

            // Unselect old contact
            if (oldPanel != null)
            {
                // The old card's margin is also reset to the 10-pixel value used when cards are
                // built.
                oldPanel.BackgroundImage = Personal_Archive.Properties.Resources.cardNew;
                oldPanel.Margin = new Padding(10);
            }
        }

        /// <summary>
        /// Target for SetTextInvoke so a label's text can be set on its own thread.
        /// </summary>
        private void SetTextMethod(Control c, string sText)
        {
            c.Text = sText;
        }

        /// <summary>
        /// Target for SetImageInvoke; a null image clears the label.
        /// </summary>
        private void SetImageMethod(Label l, Image i)
        {
            l.Image = i;
        }

        /// <summary>
        /// Blanks every details label and the logo, each through Invoke when the label belongs to
        /// another thread; all the named labels and "panelLogo" must exist in panelContactDetails,
        /// because a missing key returns null and the next access throws.
        /// </summary>
        public void ClearDetails()
        {
            if (panelContactDetails.Controls["lblCompany"].InvokeRequired)
            {
                panelContactDetails.Controls["lblCompany"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblCompany"], "" });
            }
            else
            {
                panelContactDetails.Controls["lblCompany"].Text = "";
            }

            if (panelContactDetails.Controls["lblName"].InvokeRequired)
            {
                panelContactDetails.Controls["lblName"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblName"], "" });
            }
            else
            {
                panelContactDetails.Controls["lblName"].Text = "";
            }

            if (panelContactDetails.Controls["lblSurname"].InvokeRequired)
            {
                panelContactDetails.Controls["lblSurname"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblSurname"], "" });
            }
            else
            {
                panelContactDetails.Controls["lblSurname"].Text = "";
            }

            if (panelContactDetails.Controls["lblEmail"].InvokeRequired)
            {
                panelContactDetails.Controls["lblEmail"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblEmail"], "" });
            }
            else
            {
                panelContactDetails.Controls["lblEmail"].Text = "";
            }

            if (panelContactDetails.Controls["lblTel1"].InvokeRequired)
            {
                panelContactDetails.Controls["lblTel1"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblTel1"], "" });
            }
            else
            {
                panelContactDetails.Controls["lblTel1"].Text = "";
            }

            if (panelContactDetails.Controls["lblTel2"].InvokeRequired)
            {
                panelContactDetails.Controls["lblTel2"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblTel2"], "" });
            }
            else
            {
                panelContactDetails.Controls["lblTel2"].Text = "";
            }

            if (panelContactDetails.Controls["lblCity"].InvokeRequired)
            {
                panelContactDetails.Controls["lblCity"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblCity"], "" });
            }
            else
            {
                panelContactDetails.Controls["lblCity"].Text = "";
            }

            if (panelContactDetails.Controls["lblStreet"].InvokeRequired)
            {
                panelContactDetails.Controls["lblStreet"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblStreet"], "" });
            }
            else
            {
                panelContactDetails.Controls["lblStreet"].Text = "";
            }

            // The details logo label is found by position as the first child of "panelLogo", not
            // by name.
            Label lblLogo = (Label)panelContactDetails.Controls["panelLogo"].Controls[0];
            if (lblLogo.InvokeRequired)
            {
                lblLogo.Invoke(new SetImageInvoke(SetImageMethod), new object[] { lblLogo, null });
            }
            else
            {
                lblLogo.Image = null;
            }
        }

        // Load details from dctContacts into controlls
        private void LoadDetails()
        {
            // The selected card's name is the dictionary key, so a card without a dictionary entry
            // throws KeyNotFoundException here.
            string sId = panelContactSelected.Name;
            // Fills the details labels from the selected contact, each write marshalled through
            // Invoke when needed; phone and address fields are shifted so a single value always
            // lands in the same label.
            Contact contact = dctContacts[sId];

            // Control text is set by Invoke if it is needed
            // It prevents the "Cross-thread operation not valid" error
            if (panelContactDetails.Controls["lblCompany"].InvokeRequired)
            {
                panelContactDetails.Controls["lblCompany"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblCompany"], contact.sCompany });
            }
            else
            {
                panelContactDetails.Controls["lblCompany"].Text = contact.sCompany;
            }

            if (panelContactDetails.Controls["lblName"].InvokeRequired)
            {
                panelContactDetails.Controls["lblName"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblName"], contact.sName });
            }
            else
            {
                panelContactDetails.Controls["lblName"].Text = contact.sName;
            }

            if (panelContactDetails.Controls["lblSurname"].InvokeRequired)
            {
                panelContactDetails.Controls["lblSurname"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblSurname"], contact.sSurname });
            }
            else
            {
                panelContactDetails.Controls["lblSurname"].Text = contact.sSurname;
            }

            if (panelContactDetails.Controls["lblEmail"].InvokeRequired)
            {
                panelContactDetails.Controls["lblEmail"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblEmail"], contact.sEmail });
            }
            else
            {
                panelContactDetails.Controls["lblEmail"].Text = contact.sEmail;
            }

            // If only one phone number is set, show it in tel2 position
            if (contact.sTel1 != "" && contact.sTel2 == "")
            {
                // Tel1 "111" with tel2 "" leaves lblTel1 empty and puts "111" into lblTel2.
                if (panelContactDetails.Controls["lblTel1"].InvokeRequired)
                {
                    panelContactDetails.Controls["lblTel1"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblTel1"], "" });
                }
                else
                {
                    panelContactDetails.Controls["lblTel1"].Text = "";
                }

                if (panelContactDetails.Controls["lblTel2"].InvokeRequired)
                {
                    panelContactDetails.Controls["lblTel2"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblTel2"], contact.sTel1 });
                }
                else
                {
                    panelContactDetails.Controls["lblTel2"].Text = contact.sTel1;
                }
            }
            else if (contact.sTel1 == "" && contact.sTel2 != "")
            {
                // Tel1 "" with tel2 "222" also lands in lblTel2, so a lone number always shows in
                // the same place.
                if (panelContactDetails.Controls["lblTel1"].InvokeRequired)
                {
                    panelContactDetails.Controls["lblTel1"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblTel1"], "" });
                }
                else
                {
                    panelContactDetails.Controls["lblTel1"].Text = "";
                }

                if (panelContactDetails.Controls["lblTel2"].InvokeRequired)
                {
                    panelContactDetails.Controls["lblTel2"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblTel2"], contact.sTel2 });
                }
                else
                {
                    panelContactDetails.Controls["lblTel2"].Text = contact.sTel2;
                }
            }
            else
            {
                // Reached when both numbers are set or both are empty; each goes to its own label,
                // so with both empty both labels are cleared.
                if (panelContactDetails.Controls["lblTel1"].InvokeRequired)
                {
                    panelContactDetails.Controls["lblTel1"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblTel1"], contact.sTel1 });
                }
                else
                {
                    panelContactDetails.Controls["lblTel1"].Text = contact.sTel1;
                }

                if (panelContactDetails.Controls["lblTel2"].InvokeRequired)
                {
                    panelContactDetails.Controls["lblTel2"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblTel2"], contact.sTel2 });
                }
                else
                {
                    panelContactDetails.Controls["lblTel2"].Text = contact.sTel2;
                }
            }

            // If only address is set, put it in city place; if no address, leave street empty
            if (contact.sAddress != "" && contact.sPostalCode == "" && contact.sCity == "")
            {
                // Address "S" with no postal code and no city shows "S" in lblCity and clears
                // lblStreet.
                if (panelContactDetails.Controls["lblStreet"].InvokeRequired)
                {
                    panelContactDetails.Controls["lblStreet"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblStreet"], "" });
                }
                else
                {
                    panelContactDetails.Controls["lblStreet"].Text = "";
                }

                if (panelContactDetails.Controls["lblCity"].InvokeRequired)
                {
                    panelContactDetails.Controls["lblCity"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblCity"], contact.sAddress });
                }
                else
                {
                    panelContactDetails.Controls["lblCity"].Text = contact.sAddress;
                }
            }
            else
            {
                // Postal code "P" and city "C" without an address give "P C" in lblCity and an
                // empty lblStreet; with only the city set the result starts with a space, " C".
                if (contact.sAddress == "" && (contact.sPostalCode != "" || contact.sCity != ""))
                {
                    if (panelContactDetails.Controls["lblCity"].InvokeRequired)
                    {
                        panelContactDetails.Controls["lblCity"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblCity"], contact.sPostalCode + " " + contact.sCity});
                    }
                    else
                    {
                        panelContactDetails.Controls["lblCity"].Text = contact.sPostalCode + " " + contact.sCity;
                    }

                    if (panelContactDetails.Controls["lblStreet"].InvokeRequired)
                    {
                        panelContactDetails.Controls["lblStreet"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblStreet"], "" });
                    }
                    else
                    {
                        panelContactDetails.Controls["lblStreet"].Text = "";
                    }
                }
                else
                {
                    // Covers the case where the address and at least one of postal code or city
                    // are set, and the case where all three are empty, which puts "" in lblStreet
                    // and a single space in lblCity.
                    if (panelContactDetails.Controls["lblStreet"].InvokeRequired)
                    {
                        panelContactDetails.Controls["lblStreet"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblStreet"], contact.sAddress });
                    }
                    else
                    {
                        panelContactDetails.Controls["lblStreet"].Text = contact.sAddress;
                    }

                    if (panelContactDetails.Controls["lblCity"].InvokeRequired)
                    {
                        panelContactDetails.Controls["lblCity"].Invoke(new SetTextInvoke(SetTextMethod), new object[] { panelContactDetails.Controls["lblCity"], contact.sPostalCode + " " + contact.sCity });
                    }
                    else
                    {
                        panelContactDetails.Controls["lblCity"].Text = contact.sPostalCode + " " + contact.sCity;
                    }
                }
            }

            Label lblLogo = (Label)panelContactDetails.Controls["panelLogo"].Controls[0];
            // The details panel shows the 209x66 logo stored in the Contact, or the bundled fileit
            // image when there is none, so a previous contact's logo never stays visible.
            if (contact.imageLogo != null)
            {
                if (lblLogo.InvokeRequired)
                {
                    lblLogo.Invoke(new SetImageInvoke(SetImageMethod), new object[] { lblLogo, contact.imageLogo });
                }
                else
                {
                    lblLogo.Image = contact.imageLogo;
                }
            }
            else
            {
                if (lblLogo.InvokeRequired)
                {
                    lblLogo.Invoke(new SetImageInvoke(SetImageMethod), new object[] { lblLogo, Personal_Archive.Properties.Resources.fileit });
                }
                else
                {
                    lblLogo.Image = Personal_Archive.Properties.Resources.fileit;
                }
            }
        }

        /// <summary>
        /// Opens the add dialog and, on OK, shows the new contact as a card owned by the current
        /// login. It returns the dialog's ID, or "" when the dialog is cancelled. Only the
        /// in-memory list and the card are updated here.
        /// </summary>
        public string AddCon()
        {
            AddContact addContacts = new AddContact();

            if (addContacts.ShowDialog() == DialogResult.OK)
            {
                // Argument order follows the Contact constructor: ID, name, surname, company,
                // address, postal code, city, email, tel1, tel2, logo, owner.
                Contact contact = new Contact(addContacts.sID, addContacts.sName, addContacts.sSurname, addContacts.sCompany, addContacts.sAddress, addContacts.sPostalCode, addContacts.sCity, addContacts.sEmail,
                    addContacts.sTel1, addContacts.sTel2, ResizedImage.FixedSize(addContacts.imageLogo, 209, 66), UserData.sUserLogin);

                AddContactPanel(contact);

                // Returns the dialog's ID rather than contact.sId, so if AddContactPanel
                // renumbered the contact the two can differ.
                return addContacts.sID;
            }
            // Empty string signals a cancelled dialog.
            return "";
        }

        // Deletes contact and all docs linked with it. Checks if contact doesn't have any payments.
        public void DelContact()
        {
            // With nothing selected the user gets an information message and nothing is deleted.
            if (panelContactSelected == null)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("Contact", "SelectContact"), AIMsg.AIMsgButtons.OkCancel);
                return;
            }

            // Card names are numeric contact IDs; a non-numeric name would make Convert.ToInt32
            // throw FormatException.
            int id = Convert.ToInt32(panelContactSelected.Name);

            DelContact(id);
        }

        /// <summary>
        /// Deletes contact intID from the database after three checks, in this order: owner rights,
        /// linked documents, then user confirmation. It returns true only when the delete and its
        /// history entry were committed. On success the currently selected card, its dictionary
        /// entry and its tab are removed.
        /// </summary>
        public bool DelContact(int intID)
        {
            // Check if user has non-rights
            DataBase db0 = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // A null login or "admin" skips the owner check; any other login must equal the row's
            // OWNER value.
            if (UserData.sUserLogin != null && UserData.sUserLogin != "admin")
            {
                db0.SelectRows("OWNER", "CONTRAHENTS", "ID='" + intID.ToString() + "'");
                // Assumes the ID exists; with no matching row, Rows[0] throws
                // IndexOutOfRangeException.
                if (UserData.sUserLogin != db0.dtTable.Rows[0].ItemArray[0].ToString())
                {
                    AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("cmsContactsGridMenu", "msgCannotDeleteContact"), AIMsg.AIMsgButtons.Ok);
                    db0.Dispose();
                    db0 = null;
                    return false;
                }
            }

            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            // Each row of TYPY names a table, and every one of those tables is searched for
            // documents linked to this contact.
            db0.SelectRows("NAME", "TYPY");

            bool foundDocs = false;

            foreach (DataRow dr in db0.dtTable.Rows)
            {
                // SelectRows returns the row count, so any table with at least one row for this
                // CONTRAHENTID marks the contact as having documents; the loop still checks all
                // tables.
                if (db.SelectRows("CONTRAHENTID", dr[0].ToString(), "CONTRAHENTID = '" + intID.ToString() + "'") > 0)
                {
                    foundDocs = true;
                }
            }

            // If docs found
            if (foundDocs)
            {
                // A contact with linked documents is never deleted; the user is warned and both
                // DataBase instances are released before returning false.
                AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("cmsContactsGridMenu", "msgDeleteContact"), AIMsg.AIMsgButtons.Ok);

                db0.Dispose();
                db0 = null;
                db.Dispose();
                db = null;
                return false;
            }

            // Only an explicit No cancels; any other dialog result goes on to the delete.
            if (AIMsg.Show(AIMsg.AIMsgIcons.Question, DataLang.SelectLang("Contacts", "DeleteQuestion"), AIMsg.AIMsgButtons.YesNo) == DialogResult.No)
            {
                db0.Dispose();
                db0 = null;
                db.Dispose();
                db = null;
                return false;
            }

            // Begin TRANSACTION
            FbTransaction fbTransaction = db0.fbConnection.BeginTransaction();
            // The command must be bound to the transaction before DeleteRows runs, or the delete
            // would not be part of it.
            db0.fbCommand.Transaction = fbTransaction;

            bool fail = false;

            try
            {
                // The row delete and the history entry share one transaction, so either both are
                // committed or the rollback below undoes both.
                db0.DeleteRows("CONTRAHENTS", "ID = '" + intID.ToString() + "'");
                OperationHistory.AddToHistoryTable(intID.ToString(), "DELCONTRAHENT", db0.GetTime().ToString(), fbTransaction);

                fbTransaction.Commit();

                // The in-memory removal uses the selected card's name, after the commit has
                // succeeded.
                dctContacts.Remove(panelContactSelected.Name);
                flpContacts.Controls.Remove(panelContactSelected);
                frmMainForm.RemoveCloseTab(panelContactSelected.Name);
                // Disables display and edit buttons
                frmMainForm.EnabledRightContactPanel(false);
            }
            catch (Exception ex)  //rollback the transaction
            {
                // Any exception in the try, including one from the UI removal after Commit, lands
                // here, rolls back, shows a warning and makes the method return false.
                fbTransaction.Rollback();

                AIMsg.Show(AIMsg.AIMsgIcons.Warning, "Nie udało się usunąć kontaktu", AIMsg.AIMsgButtons.Ok);
                fail = true;
            }
            finally
            {
                db0.Dispose();
                db0 = null;
                db.Dispose();
                db = null;
            }

            // True only when the try block finished without an exception.
            return !fail;
        }

        /// <summary>
        /// Moves the list up by changeAmount pixels, stopping at the scroll minimum; for example
        /// value 300 and amount 120 give 180, while value 100 and amount 120 give the minimum.
        /// </summary>
        public void ScrollUp(int changeAmount)
        {
            // Check for null reference exception
            if (flpContacts == null) return;

            // old scroll value
            int oldValue = flpContacts.VerticalScroll.Value;

            // Decrease by the change amount and check to see if the old value is minimum
            if (oldValue - changeAmount > flpContacts.VerticalScroll.Minimum)
            {
                // Take the old value and decrease by the change amount to get the new value.
                changeAmount = flpContacts.VerticalScroll.Value - changeAmount;

                // If you set the value beyond the maximum, the 
                // value will pop back down to the max value without making a scroll.
                flpContacts.VerticalScroll.Value = changeAmount;
            }
            else
            {
                // If there is enough scrolling so the scroll bar reaches minimum, set to minimum
                flpContacts.VerticalScroll.Value = flpContacts.VerticalScroll.Minimum;
            }

            // PerformLayout makes the list redraw its children at the new scroll position.
            flpContacts.PerformLayout();
        }

        /// <summary>
        /// Moves the list down by changeAmount pixels only while the result stays below
        /// VerticalScroll.Maximum; with maximum 1000, value 0 becomes 120, but value 900 plus 120
        /// leaves the position unchanged.
        /// </summary>
        public void ScrollDown(int changeAmount)
        {
            int oldValue = flpContacts.VerticalScroll.Value;

            // The else branch can only run when changeAmount is zero or negative; the wheel and
            // arrow-key handlers always pass positive amounts.
            if (oldValue + changeAmount > flpContacts.VerticalScroll.Minimum)
            {
                if (oldValue + changeAmount < flpContacts.VerticalScroll.Maximum)
                {
                    flpContacts.VerticalScroll.Value += changeAmount;
                }
            }
            else
            {
                flpContacts.VerticalScroll.Value = flpContacts.VerticalScroll.Minimum;
            }

            flpContacts.PerformLayout();
        }

        /// <summary>
        /// Edits the selected contact through the same AddContact dialog in edit mode, then
        /// refreshes its card and the details panel.
        /// </summary>
        public void EditContact()
        {
            // Without a selection there is no ID to hand to the dialog, so the user is told to
            // select a contact.
            if (panelContactSelected == null)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Information, DataLang.SelectLang("Contact", "SelectContact"), AIMsg.AIMsgButtons.OkCancel);
                return;
            }

            // Check if user has non-rights
            if (DB.sDatabaseLocalization != "Local" && UserData.sUserLogin != "admin" && dctContacts[panelContactSelected.Name].sOwner != UserData.sUserLogin)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Warning, DataLang.SelectLang("cmsContactsGridMenu", "msgCannotEditContact"), AIMsg.AIMsgButtons.Ok);
                return;
            }

            AddContact addContacts = new AddContact();

            // The dialog gets only the ID and the edit flag, so it must load the current values
            // itself.
            addContacts.sID = panelContactSelected.Name;
            addContacts.bEditExisting = true;

            if (addContacts.ShowDialog() == DialogResult.OK)
            {
                // Only the in-memory copy is updated here; the owner field is not touched.
                dctContacts[panelContactSelected.Name].sName = addContacts.sName;
                dctContacts[panelContactSelected.Name].sSurname = addContacts.sSurname;
                dctContacts[panelContactSelected.Name].sCompany = addContacts.sCompany;
                dctContacts[panelContactSelected.Name].sAddress = addContacts.sAddress;
                dctContacts[panelContactSelected.Name].sPostalCode = addContacts.sPostalCode;
                dctContacts[panelContactSelected.Name].sCity = addContacts.sCity;
                dctContacts[panelContactSelected.Name].sEmail = addContacts.sEmail;
                dctContacts[panelContactSelected.Name].sTel1 = addContacts.sTel1;
                dctContacts[panelContactSelected.Name].sTel2 = addContacts.sTel2;

                // A null logo from the dialog keeps the existing image, so this path never clears
                // a logo.
                if (addContacts.imageLogo != null)
                {
                    dctContacts[panelContactSelected.Name].imageLogo = ResizedImage.FixedSize(addContacts.imageLogo, 209, 66);
                }

                // UpdatePanel redraws the card from the dictionary, so the dictionary has to be
                // updated first.
                UpdatePanel(panelContactSelected);
                LoadDetails();
            }
        }

        /// <summary>
        /// Same edit flow for a contact given by ID, without the selection and owner checks; the
        /// card is selected and scrolled into view before being redrawn, and the method returns
        /// whether the dialog ended with OK.
        /// </summary>
        public bool EditContact(string sId)
        {
            AddContact addContacts = new AddContact();

            addContacts.sID = sId;
            addContacts.bEditExisting = true;

            if (addContacts.ShowDialog() == DialogResult.OK)
            {
                dctContacts[sId].sName = addContacts.sName;
                dctContacts[sId].sSurname = addContacts.sSurname;
                dctContacts[sId].sCompany = addContacts.sCompany;
                dctContacts[sId].sAddress = addContacts.sAddress;
                dctContacts[sId].sPostalCode = addContacts.sPostalCode;
                dctContacts[sId].sCity = addContacts.sCity;
                dctContacts[sId].sEmail = addContacts.sEmail;
                dctContacts[sId].sTel1 = addContacts.sTel1;
                dctContacts[sId].sTel2 = addContacts.sTel2;

                if (addContacts.imageLogo != null)
                {
                    dctContacts[sId].imageLogo = ResizedImage.FixedSize(addContacts.imageLogo, 209, 66);
                }

                // The string overload selects the card and scrolls to it, so panelContactSelected
                // is the edited card when UpdatePanel and LoadDetails run.
                SelectContact(sId);
                UpdatePanel(panelContactSelected);
                LoadDetails();

                return true;
            }
            return false;
        }

        // Update contact fields
        private void UpdatePanel(Panel panelContact)
        {
            // Redraws an existing card from its dictionary entry; the labels are found by
            // position, which relies on the add order in AddContactPanel.
            bool foundName = false;

            // The card's Name is the key; a card without an entry throws KeyNotFoundException.
            Contact contact = dctContacts[panelContact.Name];
            Label lblLogo = (Label)panelContact.Controls[0];
            Label lblContact1 = (Label)panelContact.Controls[1];
            Label lblContact2 = (Label)panelContact.Controls[2];
            Label lblContact3 = (Label)panelContact.Controls[3];
            Label lblContact4 = (Label)panelContact.Controls[4];
 
            Image imageLogo;
            // Resized again to the card's 179x44 size; without a logo the bundled fileit image is
            // shown, as on a new card.
            if (contact.imageLogo != null)
            {
                imageLogo = ResizedImage.FixedSize(contact.imageLogo, 179, 44);
            }
            else
            {
                imageLogo = Personal_Archive.Properties.Resources.fileit;
            }

            if (lblLogo.InvokeRequired)
            {
                lblLogo.Invoke(new SetImageInvoke(SetImageMethod), new object[] { lblLogo, imageLogo });
            }
            else
            {
                lblLogo.Image = imageLogo;
            }

            // Same first-line rule as in AddContactPanel: a name or surname wins over the company.
            if (contact.sName != "" || contact.sSurname != "")
            {
                if (lblContact1.InvokeRequired)
                {
                    lblContact1.Invoke(new SetTextInvoke(SetTextMethod), new object[] { lblContact1, contact.sName + " " + contact.sSurname });
                }
                else
                {
                    lblContact1.Text = contact.sName + " " + contact.sSurname;
                }
                foundName = true;
            }
            else
            {
                if (lblContact1.InvokeRequired)
                {
                    lblContact1.Invoke(new SetTextInvoke(SetTextMethod), new object[] { lblContact1, contact.sCompany });
                }
                else
                {
                    lblContact1.Text = contact.sCompany;
                }
            }

            // When there is no name, the second line is not written and keeps whatever text it
            // had.
            if (foundName == true)
            {
                if (lblContact2.InvokeRequired)
                {
                    lblContact2.Invoke(new SetTextInvoke(SetTextMethod), new object[] { lblContact2, contact.sCompany });
                }
                else
                {
                    lblContact2.Text = contact.sCompany;
                }
            }

            if (lblContact3.InvokeRequired)
            {
                lblContact3.Invoke(new SetTextInvoke(SetTextMethod), new object[] { lblContact3, contact.sEmail });
            }
            else
            {
                lblContact3.Text = contact.sEmail;
            }

            if (lblContact4.InvokeRequired)
            {
                lblContact4.Invoke(new SetTextInvoke(SetTextMethod), new object[] { lblContact4, contact.sTel1 });
            }
            else
            {
                lblContact4.Text = contact.sTel1;
            }
        }

        // Panel display and details display
        public void SelectContact(string sID)
        {
            // Selects the card by ID and scrolls so it is in view; sID must name a card in the
            // list, because the keyed Controls lookup returns null for an unknown name.
            Panel selectedPanel = (Panel)flpContacts.Controls[sID];
            SelectContact(selectedPanel);

            // Scroll position for found panel
            int iPositionDisplay = selectedPanel.Location.Y;

            // Scrolls so the card's top sits at the top of the view; if the card plus its
            // 174-pixel height would pass the maximum, the list scrolls to the maximum instead.
            if (iPositionDisplay > flpContacts.VerticalScroll.Value)
            {
                if ((iPositionDisplay + 174) > flpContacts.VerticalScroll.Maximum) { flpContacts.VerticalScroll.Value = flpContacts.VerticalScroll.Maximum; } else { flpContacts.VerticalScroll.Value = iPositionDisplay; }
            }
            else if (iPositionDisplay < 0)
            {
                // A negative position is clamped to the top of the list.
                flpContacts.VerticalScroll.Value = 0;
            }
            else
            {
                flpContacts.VerticalScroll.Value = iPositionDisplay;
            }

            // Redraws the list at the new scroll position.
            flpContacts.PerformLayout();
        }

        /// <summary>
        /// Opens the search dialog with this instance and, on OK, selects the card with the
        /// returned ID; unlike SelectContact(string), the list is not scrolled.
        /// </summary>
        public void FindContact()
        {
            FindContactFromPanel findContact = new FindContactFromPanel(this);

            if (findContact.ShowDialog() == DialogResult.OK)
            {
                SelectContact((Panel)flpContacts.Controls[findContact.sContactID]);
            }
        }

        /// <summary>
        /// Opens a tab with the selected contact's documents and loads its grid; a contact must be
        /// selected, because panelContactSelected is read without a null check.
        /// </summary>
        public void ShowContactDocs()
        {
            string sName = "";

            // Tab title preference is company, then "name surname", then a localized default; name
            // "N" with an empty surname gives "N ".
            if (dctContacts.ContainsKey(panelContactSelected.Name))
            {
                if (dctContacts[panelContactSelected.Name].sCompany != "")
                {
                    sName = dctContacts[panelContactSelected.Name].sCompany;
                }
                else if (dctContacts[panelContactSelected.Name].sName != "" || dctContacts[panelContactSelected.Name].sSurname != "")
                {
                    sName = dctContacts[panelContactSelected.Name].sName + " " + dctContacts[panelContactSelected.Name].sSurname;
                }

                // Covers a contact whose company, name and surname are all empty.
                if (sName == "")
                {
                    sName = DataLang.SelectLang("Contact", "Contact");
                }
            }
   
            // The contact ID is passed both as the tab key and as the ID argument; if the card has
            // no dictionary entry, the title is left as "".
            frmMainForm.LoadTabPage(panelContactSelected.Name, sName, panelContactSelected.Name, true, "CONTACT");
            // The grid is loaded for the same ID with the "CONTACTS" mode.
            frmMainForm.LoadGrid(panelContactSelected.Name, "CONTACTS", "");
        }

        /// <summary>
        /// Reads the card's name before removing it, so the dictionary entry can be found;
        /// reversing the two lines would remove the wrong key.
        /// </summary>
        private void DeleteContactMethod(int i)
        {
            dctContacts.Remove(flpContacts.Controls[i].Name);
            flpContacts.Controls.RemoveAt(i);
        }

        // Refreshes contact list
        public void RefreshNow()
        {
            // Applies the pending delete, edit and add ID lists held by Refresher. The loop runs
            // from the last card down, so RemoveAt does not shift cards that have not yet been
            // visited: with three cards, removing index 2 leaves indexes 1 and 0 unchanged.
            for (int i = flpContacts.Controls.Count - 1; i >= 0; i--)
            {
                // An ID in the delete list is removed even if it is also in the edit list, because
                // the delete check comes first.
                if (Refresher.lstDelContact.Contains(flpContacts.Controls[i].Name))
                {
                    if (flpContacts.InvokeRequired == true)
                    {
                        flpContacts.Invoke(new DeleteContactInvoke(DeleteContactMethod), new object[] { i });
                    }
                    else
                    {
                        DeleteContactMethod(i);
                    }
                }
                else if (Refresher.lstEditContact.Contains(flpContacts.Controls[i].Name))
                {
                    // Edits re-read the row from the database; the UI writes inside it marshal
                    // themselves, while the dictionary update runs on the calling thread.
                    EditContactFromThread(flpContacts.Controls[i].Name);
                }
            }

            // Adds run after deletes and edits, so new cards are never visited by the loop above;
            // an ID already present gets renumbered by AddContactPanel.
            for (int i = 0; i < Refresher.lstAddContact.Count; i++)
            {
                AddContactFromThread(Refresher.lstAddContact[i]);
            }

            // With an empty list no card can be selected, so the details are blanked instead of
            // left showing a deleted contact.
            if (flpContacts.Controls.Count == 0)
            {
                ClearDetails();
            }
        }

        /// <summary>
        /// Reloads one contact's fields and logo from the database into its dictionary entry and
        /// card; the ID must exist both in CONTRAHENTS and in the list.
        /// </summary>
        private void EditContactFromThread(string sConID)
        {
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            // The column order here fixes the ItemArray indexes 0 to 8 read below; the owner is
            // not re-read.
            db.SelectRows("NAME, SURNAME, COMPANY, ADDRESS, POSTALCODE, CITY, EMAIL, TEL1, TEL2", "CONTRAHENTS", "ID='" + SqlLiteral(sConID) + "'");

            // Assumes one matching row; an ID missing from the table throws at Rows[0].
            string sName = db.dtTable.Rows[0].ItemArray[0].ToString();
            string sSurname = db.dtTable.Rows[0].ItemArray[1].ToString();
            string sCompany = db.dtTable.Rows[0].ItemArray[2].ToString();
            string sAddress = db.dtTable.Rows[0].ItemArray[3].ToString();
            string sPostalCode = db.dtTable.Rows[0].ItemArray[4].ToString();
            string sCity = db.dtTable.Rows[0].ItemArray[5].ToString();
            string sEmail = db.dtTable.Rows[0].ItemArray[6].ToString();
            string sTel1 = db.dtTable.Rows[0].ItemArray[7].ToString();
            string sTel2 = db.dtTable.Rows[0].ItemArray[8].ToString();

            // The dictionary entry must already exist; an unknown ID throws KeyNotFoundException
            // before anything is changed.
            dctContacts[sConID].sName = sName;
            dctContacts[sConID].sSurname = sSurname;
            dctContacts[sConID].sCompany = sCompany;
            dctContacts[sConID].sAddress = sAddress;
            dctContacts[sConID].sPostalCode = sPostalCode;
            dctContacts[sConID].sCity = sCity;
            dctContacts[sConID].sEmail = sEmail;
            dctContacts[sConID].sTel1 = sTel1;
            dctContacts[sConID].sTel2 = sTel2;
            // The logo is queried only after all row values have been copied out of dtTable.
            Image image = db.DBToImageMemStream("CONTRAHENTS", "LOGO", "ID='" + SqlLiteral(sConID) + "'");
            // When the database has no logo, the stored image is kept rather than cleared.
            if (image != null)
            {
                dctContacts[sConID].imageLogo = ResizedImage.FixedSize(image, 209, 66);
            }

            // The card is redrawn from the updated dictionary entry.
            UpdatePanel((Panel)flpContacts.Controls[sConID]);

            // Refreshes details
            if (panelContactSelected != null && panelContactSelected.Name == sConID)
            {
                // Details are reloaded only when the edited contact is the one on screen.
                LoadDetails();
            }

            db.Dispose();
            db = null;
        }

        // Adds contact from background thread
        private void AddContactFromThread(string sConID)
        {
            // Builds one Contact from its database row, in the same way LoadContacts does for
            // every row, and adds it as a new card; the row must exist.
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            // OWNER is read here as column 9, unlike the edit path, because a new Contact needs an
            // owner.
            db.SelectRows("NAME, SURNAME, COMPANY, ADDRESS, POSTALCODE, CITY, EMAIL, TEL1, TEL2, OWNER", "CONTRAHENTS", "ID='" + SqlLiteral(sConID) + "'");

            string sName = db.dtTable.Rows[0].ItemArray[0].ToString();
            string sSurname = db.dtTable.Rows[0].ItemArray[1].ToString();
            string sCompany = db.dtTable.Rows[0].ItemArray[2].ToString();
            string sAddress = db.dtTable.Rows[0].ItemArray[3].ToString();
            string sPostalCode = db.dtTable.Rows[0].ItemArray[4].ToString();
            string sCity = db.dtTable.Rows[0].ItemArray[5].ToString();
            string sEmail = db.dtTable.Rows[0].ItemArray[6].ToString();
            string sTel1 = db.dtTable.Rows[0].ItemArray[7].ToString();
            string sTel2 = db.dtTable.Rows[0].ItemArray[8].ToString();
            string sOwner = db.dtTable.Rows[0].ItemArray[9].ToString();


            // Logo handling matches LoadContacts: stored at 209x66 when present, null otherwise.
            Image image = db.DBToImageMemStream("CONTRAHENTS", "LOGO", "ID='" + SqlLiteral(sConID) + "'");

            Contact contact;

            if (image != null)
            {
                contact = new Contact(sConID, sName, sSurname, sCompany, sAddress, sPostalCode, sCity, sEmail, sTel1, sTel2, ResizedImage.FixedSize(image, 209, 66), sOwner);
            }
            else
            {
                contact = new Contact(sConID, sName, sSurname, sCompany, sAddress, sPostalCode, sCity, sEmail, sTel1, sTel2, null, sOwner);
            }

            // The card is added to the end of the list and is not selected.
            AddContactPanel(contact);

            db.Dispose();
            db = null;
        }

        // Removes all from contacts flp
        public void ClearAll()
        {
            // Empties the list, the details labels and the dictionary, then disables the whole
            // right-hand panel of the main form.
            flpContacts.Controls.Clear();
            ClearDetails();
            dctContacts.Clear();
            frmMainForm.EnabledWholeRightContactPanel(false);
        }

        /// <summary>
        /// Copies contacts from another contacts database at sPath into the current one. Rows whose
        /// non-empty email already exists in the list are skipped. Each kept row is inserted with a
        /// fresh ID by saveContactToDB and then shown as a card. Afterwards the first card is
        /// selected, as after LoadContacts.
        /// </summary>
        public void ImportContact(string sPath, string User, string sPreviousUser, string sServer)
        {
            DataBase db;
            DataBase db2;

            // "local" opens the source as a local file; any other value opens it as a remote
            // database.
            if (sServer == "local")
            {
                db = new DataBase(sPath, DataBase.DataBaseType.Other);
                db2 = new DataBase(sPath, DataBase.DataBaseType.Other);
            }
            else
            {
                db = new DataBase(sPath, DataBase.DataBaseType.OtherRemote);
                db2 = new DataBase(sPath, DataBase.DataBaseType.OtherRemote);
            }
            
            // WaitCursor is set here and reset to Arrow at the end of the method.
            Cursor.Current = Cursors.WaitCursor;

            // Same column order as LoadContacts with LOGO added as column 11, which is read
            // directly as the raw bytes to copy.
            db.SelectRows("ID, NAME, SURNAME, COMPANY, ADDRESS, POSTALCODE, CITY, EMAIL, TEL1, TEL2, OWNER, LOGO", "CONTRAHENTS");

            Image image;
            Contact contact;

            foreach (DataRow dr in db.dtTable.Rows)
            {
                // The logo image is read through the second instance while the first one's rows
                // are iterated.
                image = db2.DBToImageMemStream("CONTRAHENTS", "LOGO", "ID='" + SqlLiteral(dr[0].ToString()) + "'");

                if (image != null)
                {
                    contact = new Contact(dr[0].ToString(), dr[1].ToString(), dr[2].ToString(), dr[3].ToString(), dr[4].ToString(), dr[5].ToString(), dr[6].ToString(), dr[7].ToString(), dr[8].ToString(), dr[9].ToString(), ResizedImage.FixedSize(image, 209, 66), dr[10].ToString());
                }
                else
                {
                    contact = new Contact(dr[0].ToString(), dr[1].ToString(), dr[2].ToString(), dr[3].ToString(), dr[4].ToString(), dr[5].ToString(), dr[6].ToString(), dr[7].ToString(), dr[8].ToString(), dr[9].ToString(), null, dr[10].ToString());
                }

                // The source owner is kept only for a remote source on the same server, where the
                // text before the first ':' in sPath equals DB.sServerName; otherwise the current
                // login becomes the owner.
                if (sServer == "local" || DB.sServerName != sPath.Split(':')[0])
                {
                    contact.sOwner = UserData.sUserLogin;
                }

                // The duplicate check compares emails only; contacts with an empty email are
                // always imported.
                bool bAdd = true;

                // The dictionary grows as rows are imported, so two rows with the same email in
                // the source also result in only one import.
                foreach (KeyValuePair<string, Contact> kvp in dctContacts)
                {
                    if ((kvp.Value.sEmail == contact.sEmail) && (contact.sEmail != ""))
                    {
                        bAdd = false;
                        break;
                    }
                }

                if (bAdd)
                {
                    // DBNull turns into "" with ToString, so a missing logo is saved as null;
                    // otherwise the column is cast to byte[].
                    if (dr[11].ToString() == "")
                    {
                        saveContactToDB(contact, null);
                    }
                    else
                    {
                        saveContactToDB(contact, (byte[])dr[11]);
                    }
                    // The panel is added once the save has given the contact its new ID.
                    AddContactPanel(contact);
                }
            }

            // After the import the first card in the list is selected, whether or not it was
            // imported.
            if (flpContacts.Controls.Count > 0)
            {
                SelectContact((Panel)flpContacts.Controls[0]);    // Selects contact
                LoadDetails();
            }

            db.Dispose();
            db = null;
            db2.Dispose();
            db2 = null;

            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// Writes the name, address, email and phone columns of every contact to a new Excel
        /// workbook. If any step throws, the same data goes to the clipboard as tab-separated text
        /// and the user gets an export-error message.
        /// </summary>
        public void Export()
        {
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
            DataBase db2 = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            // The nine columns are read in the same order as the header cells written below.
            db.SelectRows("NAME, SURNAME, COMPANY, ADDRESS, POSTALCODE, CITY, EMAIL, TEL1, TEL2", "CONTRAHENTS");

            try
            {
                // Creating the Excel application through COM interop is the step expected to fail
                // when Excel is missing, which sends control to the catch block.
                Excel.ApplicationClass excelApp = new Excel.ApplicationClass();

                excelApp.Application.Workbooks.Add(true);

                // Row 1 holds the headers, so data starts at row 2.
                int rowno = 2;
                excelApp.Cells[1, 1] = "Imię";
                excelApp.Cells[1, 2] = "Nazwisko";
                excelApp.Cells[1, 3] = "Firma";
                excelApp.Cells[1, 4] = "Adres";
                excelApp.Cells[1, 5] = "Kod pocztowy";
                excelApp.Cells[1, 6] = "Miasto";
                excelApp.Cells[1, 7] = "Email";
                excelApp.Cells[1, 8] = "Telefon 1";
                excelApp.Cells[1, 9] = "Telefon 2";

                foreach (DataRow dr in db.dtTable.Rows)
                {
                    for (int i = 1; i < 10; i++)
                    {
                        // Excel cells are 1-based while DataRow columns are 0-based, so cell
                        // column i takes dr[i - 1].
                        excelApp.Cells[rowno, i] = dr[i - 1].ToString();
                    }
                    rowno++;
                }

                // The workbook is only shown after every row has been written.
                excelApp.Visible = true;

                Excel.Worksheet sheet = (Excel.Worksheet)excelApp.ActiveSheet;
                sheet.Activate();
            }
            catch
            {
                // Any exception above, including one thrown after some cells were written, ends up
                // in this fallback.
                Cursor.Current = Cursors.WaitCursor;

                // Excel not installed case
                string sResult = "";


                int rowno = 2;
                // The header line and every data row end with a tab before the newline, so each
                // line has nine values and a trailing tab.
                sResult += "Imię\t";
                sResult += "Nazwisko\t";
                sResult += "Firma\t";
                sResult += "Adres\t";
                sResult += "Kod pocztowy\t";
                sResult += "Miasto\t";
                sResult += "Email\t";
                sResult += "Telefon 1\t";
                sResult += "Telefon 2\t\n";


                foreach (DataRow dr in db.dtTable.Rows)
                {
                    for (int i = 1; i < 10; i++)
                    {
                        sResult = sResult + dr[i - 1].ToString() + "\t";
                    }

                    sResult += "\n";
                    rowno++;
                }

                // The clipboard is cleared before the new text is set.
                Clipboard.Clear();
                Clipboard.SetText(sResult);

                Cursor.Current = Cursors.Arrow;

                // The message is shown whenever the fallback ran, after the data is already on the
                // clipboard.
                AIMsg.Show(DataLang.SelectLang("EXCEL", "ExportError"));
            }

            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// Inserts the contact with a newly assigned ID and logs an add entry, both in one
        /// transaction; the new ID is written back into contact.sId for the caller. On failure the
        /// transaction is rolled back and a warning is shown, and no exception reaches the caller.
        /// </summary>
        public void saveContactToDB(Contact contact, byte[] bImageFile)
        {
            DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);

            // Begin TRANSACTION
            FbTransaction fbTransaction = db.fbConnection.BeginTransaction();

            try
            {
                // Binding the command to the transaction makes the ID lookup, the insert and the
                // history entry one unit.
                db.fbCommand.Transaction = fbTransaction;

                // Check count of rows. If there are no rows, first ID == 1
                if (db.SelectRowsInTransaction("*", "CONTRAHENTS", fbTransaction) > 0)
                {
                    // The new ID is MAX(ID) + 1: with IDs 1, 4 and 7 in the table the contact gets
                    // 8.
                    if (db.SelectRowsInTransaction("MAX(ID)", "CONTRAHENTS", fbTransaction) > 0)
                    {
                        // MAX(ID) comes back as the first column of the first row; it must parse
                        // as Int32.
                        contact.sId = db.dtTable.Rows[0].ItemArray[0].ToString();
                        int iNumber = (Convert.ToInt32(contact.sId));
                        iNumber++;
                        contact.sId = iNumber.ToString();
                    }
                    else
                    {
                        // Reached only if the MAX query returns no rows; the first ID is then "1".
                        contact.sId = "1";
                    }
                }
                else
                {
                    // An empty table starts numbering at "1".
                    contact.sId = "1";
                }

                // CITY comes before POSTALCODE in both arrays, so the values line up with their
                // columns; the eleven string values match the first eleven names, and the LOGO
                // bytes are passed separately and may be null.
                db.InsertRow("CONTRAHENTS", new string[] { "ID", "NAME", "SURNAME", "COMPANY", "ADDRESS", "CITY", "POSTALCODE", "EMAIL", "TEL1", "TEL2", "OWNER", "LOGO" }, new string[] { contact.sId, contact.sName, contact.sSurname, contact.sCompany, contact.sAddress, contact.sCity, contact.sPostalCode, contact.sEmail, contact.sTel1, contact.sTel2, contact.sOwner }, bImageFile);

                // The history entry uses the new ID and the database time and joins the same
                // transaction.
                OperationHistory.AddToHistoryTable(contact.sId, "ADDCONTRAHENT", db.GetTime().ToString(), fbTransaction);

                fbTransaction.Commit();
            }
            catch (Exception ex)  //rollback the transaction
            {
                // Rolls back the ID lookup, insert and history entry together, then warns the
                // user; contact.sId may already hold the new ID.
                fbTransaction.Rollback();

                AIMsg.Show(AIMsg.AIMsgIcons.Warning, "Nie udało się zapisać kontaktu", AIMsg.AIMsgButtons.Ok);
            }

            // The DataBase is disposed on both the success and the failure path, since the catch
            // does not return.
            db.Dispose();
            db = null;
        }
    }
}
