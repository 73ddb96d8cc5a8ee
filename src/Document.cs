/*
 * Holds one document's access level, binder name and type name, all filled in by the constructor.
 */
namespace renlevik
{
    public class Document
    {
        public string sRight;
        public string sBinder;
        public string sType;

        public Document(string sRight, string sBinder, string sType)
        {
            this.sRight = sRight;
            this.sBinder = sBinder;
            this.sType = sType;
        }
    }
}
