// Stand-in for the Crownwood DotNetMagic library (namespace Crownwood.DotNetMagic.Forms), which
// no package registry serves. Only what the program uses is written here.

using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;

namespace Crownwood.DotNetMagic.Forms
{
    /// <summary>
    /// A Form with a DotNetMagic visual style.
    /// </summary>
    public class DotNetMagicForm : Form
    {
        public VisualStyle Style { get; set; }
    }
}
