// Stand-in for the Crownwood DotNetMagic library (namespace Crownwood.DotNetMagic.Docking), which
// no package registry serves. Only what the program uses is written here: a content docked to a
// side is shown docked beside the manager's container.

using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;

namespace Crownwood.DotNetMagic.Docking
{
    /// <summary>
    /// Where a content is put by DockingManager.AddContentWithState.
    /// </summary>
    public enum State
    {
        DockRight
    }

    /// <summary>
    /// A control with a title that a DockingManager docks.
    /// </summary>
    public class Content
    {
        private Control ctlControl;
        private string sTitle;
        private ImageList ilImages;
        private int iImageIndex;

        internal Content(Control control, string sTitle, ImageList imageList, int iImageIndex)
        {
            ctlControl = control;
            this.sTitle = sTitle;
            ilImages = imageList;
            this.iImageIndex = iImageIndex;
            FloatingSize = new Size(150, 200);
        }

        public Control Control
        {
            get { return ctlControl; }
        }

        public string Title
        {
            get { return sTitle; }
        }

        public bool CaptionBar { get; set; }

        public bool CloseButton { get; set; }

        public bool CloseOnHide { get; set; }

        public Size FloatingSize { get; set; }
    }

    /// <summary>
    /// The contents of a DockingManager.
    /// </summary>
    public class ContentCollection : IEnumerable
    {
        private List<Content> lstContents = new List<Content>();

        internal ContentCollection()
        {
        }

        public Content Add(Control control, string sTitle, ImageList imageList, int iImageIndex)
        {
            Content c = new Content(control, sTitle, imageList, iImageIndex);
            lstContents.Add(c);
            return c;
        }

        public IEnumerator GetEnumerator()
        {
            return lstContents.GetEnumerator();
        }
    }

    /// <summary>
    /// Docks contents at the sides of a container control.
    /// </summary>
    public class DockingManager
    {
        private Control ctlContainer;
        private VisualStyle vsStyle;
        private ContentCollection ccContents = new ContentCollection();

        public DockingManager(Control container, VisualStyle style)
        {
            ctlContainer = container;
            vsStyle = style;
        }

        public VisualStyle Style
        {
            get { return vsStyle; }
        }

        public ContentCollection Contents
        {
            get { return ccContents; }
        }

        /// <summary>
        /// The control that fills the space the docked contents leave free.
        /// </summary>
        public Control InnerControl { get; set; }

        public bool AllowResize { get; set; }

        public bool InsideFill { get; set; }

        /// <summary>
        /// Shows the content's control docked at the right edge, beside the container, with the
        /// width of its FloatingSize.
        /// </summary>
        public void AddContentWithState(Content c, State state)
        {
            Control ctlHost = ctlContainer.Parent ?? ctlContainer;
            c.Control.Width = c.FloatingSize.Width;
            c.Control.Dock = DockStyle.Right;
            ctlHost.Controls.Add(c.Control);
        }
    }
}
