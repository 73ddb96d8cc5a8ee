/*
 * Holds state shared by every frmMainForm2 instance through static fields, and declares two
 * private delegate types taking a Node, or a Control and a bool.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Compression;

using FirebirdSql.Data.FirebirdClient;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using System.Drawing.Imaging;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Drawing;



namespace renlevik
{
    public partial class frmMainForm2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Being static, this single map outlives any one form instance.
        /// </summary>
        public static Dictionary<string, VerticalLabel> dctBinders = new Dictionary<string, VerticalLabel>();
        /// <summary>
        /// Starts empty, and its label starts null; nothing here keeps the name and the label in
        /// step.
        /// </summary>
        public static string sBinderSelected = "";
        public static VerticalLabel vlBinderSelected = null;
        public static string sLang = "ENGLISH";
        public static bool bFitToScreen = true;




        private delegate void ClearNodes(Node n);
        private delegate void EnabledControlInvoke(Control c, bool b);
    }
}
