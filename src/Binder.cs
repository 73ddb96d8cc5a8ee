/*
 * Pairs a shelf ID with a user name as two public, mutable strings.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace renlevik
{
	class Binder
	{
		public string sShelfID;
		public string sUserName;
		
		public Binder(string sShelfID, string sUserName)
		{
			this.sShelfID = sShelfID;
			this.sUserName = sUserName;
		}
	}
}
