/*
 * Holds one contact's details as public strings plus a logo image, all set by the constructor and
 * freely changeable afterwards, with the owner kept alongside the contact fields.
 */
using System.Drawing;
using System.Windows.Forms;

namespace renlevik
{
	public class Contact
	{
		public string sId;
		public string sName;
		public string sSurname;
		public string sCompany;
		public string sAddress;
		public string sPostalCode;
        public string sCity;
        public string sEmail;
		public string sTel1;               
		public string sTel2;                
		/// <summary>
		/// The constructor stores the caller's Image reference here without copying it, so
		/// disposing it elsewhere affects this contact.
		/// </summary>
		public Image imageLogo;
        public string sOwner;

        public Contact(string sId, string sName, string sSurname, string sCompany, string sAddress, string sPostalCode, string sCity, string sEmail, string sTel1, string sTel2, System.Drawing.Image imageLogo, string sOwner)
        {
            this.sId = sId;
            this.sName = sName;
            this.sSurname = sSurname;
            this.sCompany = sCompany;
            this.sAddress = sAddress;
            this.sPostalCode = sPostalCode;
            this.sCity = sCity;
            this.sTel2 = sTel2;
            this.sTel1 = sTel1;
            this.sEmail = sEmail;
            this.imageLogo = imageLogo;
            this.sOwner = sOwner;
        }
    }
}
