/*
 * Declares an empty class with no fields and a no-op constructor.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace renlevik
{
	public class ListRow
	{
		public ListRow()
		{
		}
	}
}
