using System;
using System.Drawing;
using System.Windows.Forms;

namespace renlevik
{
    /// <summary>
    /// Folder tree shown as the drop-down of an EXTCombo. Node Name is the folder NAME (the
    /// FOLDERS_ITEMn table) and node Text its USERNAME. Picking a node with the mouse or Enter
    /// closes the drop-down through CloseComboDelegate.
    /// </summary>
    public class TreeViewCombo : TreeView, IEXTCombo
    {
        private CloseComboHandler closeComboDelegate;

        public TreeViewCombo()
        {
            SetUserInterface();
        }

        public CloseComboHandler CloseComboDelegate
        {
            get
            {
                return closeComboDelegate;
            }
            set
            {
                closeComboDelegate = value;
            }
        }

        /// <summary>
        /// Text of the chosen folder for the combo; empty when no folder is chosen.
        /// </summary>
        public string DisplayText
        {
            get
            {
                if (SelectedNode == null)
                {
                    return "";
                }
                return SelectedNode.Text;
            }
        }

        public void SetUserInterface()
        {
            BorderStyle = BorderStyle.None;
            HideSelection = false;
            FullRowSelect = true;
            ShowLines = true;
            Font = new Font("Tahoma", 9F, FontStyle.Regular);
            RightToLeft = Program.rightLeft;
            RightToLeftLayout = Program.rightLeft == RightToLeft.Yes;
        }

        /// <summary>
        /// Clicking a node's text or row picks it. Clicking the plus/minus only expands or
        /// collapses.
        /// </summary>
        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            TreeViewHitTestInfo hitInfo = HitTest(e.Location);
            if (hitInfo.Location == TreeViewHitTestLocations.PlusMinus)
            {
                return;
            }
            SelectedNode = e.Node;
            CloseCombo();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                CloseCombo();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                CloseCombo();
            }
        }

        private void CloseCombo()
        {
            if (closeComboDelegate != null)
            {
                closeComboDelegate();
            }
        }
    }
}
