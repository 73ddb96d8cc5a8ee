// Stand-in for the Crownwood DotNetMagic library (TreeControl and its nodes, namespace
// Crownwood.DotNetMagic.Controls), which no package registry serves. The tree is drawn by a
// System.Windows.Forms.TreeView inside the control; every Node owns the TreeNode that shows it.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Controls
{
    public delegate void NodeEventHandler(TreeControl tc, NodeEventArgs e);

    public delegate void NodeDragDropEventHandler(TreeControl tc, Node n, DragEventArgs e);

    public delegate void StartDragEventHandler(TreeControl tc, StartDragEventArgs e);

    /// <summary>
    /// Arguments of the node events of a TreeControl.
    /// </summary>
    public class NodeEventArgs : EventArgs
    {
        private Node nNode;

        public NodeEventArgs(Node node)
        {
            nNode = node;
        }

        public Node Node
        {
            get { return nNode; }
        }
    }

    /// <summary>
    /// Arguments of TreeControl.NodeDrag, raised when the user starts to drag a node.
    /// </summary>
    public class StartDragEventArgs : EventArgs
    {
        private Node nNode;

        public StartDragEventArgs(Node node)
        {
            nNode = node;
        }

        public Node Node
        {
            get { return nNode; }
        }
    }

    /// <summary>
    /// A node of a TreeControl. It can be built and filled before it is added to a tree.
    /// </summary>
    public class Node
    {
        private TreeNode tnItem;
        private NodeCollection ncNodes;
        private Image imgImage;
        private Image imgSelected;
        private Icon icoIcon;
        private Icon icoSelected;
        private string sKey;

        /// <summary>
        /// The collection that holds this node, or null.
        /// </summary>
        internal NodeCollection ncOwner;

        public Node()
            : this("")
        {
        }

        public Node(string sText)
        {
            tnItem = new TreeNode(sText);
            tnItem.Tag = this;
            ncNodes = new NodeCollection(this);
        }

        internal TreeNode Item
        {
            get { return tnItem; }
        }

        public string Text
        {
            get { return tnItem.Text; }
            set { tnItem.Text = value; }
        }

        public string Key
        {
            get { return sKey; }
            set { sKey = value; }
        }

        public Image Image
        {
            get { return imgImage; }
            set
            {
                imgImage = value;
                ApplyImages();
            }
        }

        public Icon Icon
        {
            get { return icoIcon; }
            set
            {
                icoIcon = value;
                imgImage = value == null ? null : value.ToBitmap();
                ApplyImages();
            }
        }

        public Icon SelectedIcon
        {
            get { return icoSelected; }
            set
            {
                icoSelected = value;
                imgSelected = value == null ? null : value.ToBitmap();
                ApplyImages();
            }
        }

        public Font NodeFont
        {
            get { return tnItem.NodeFont; }
            set { tnItem.NodeFont = value; }
        }

        public bool Checked
        {
            get { return tnItem.Checked; }
            set { tnItem.Checked = value; }
        }

        public NodeCollection Nodes
        {
            get { return ncNodes; }
        }

        /// <summary>
        /// The parent node, or null for a top level node or a node outside any tree.
        /// </summary>
        public Node Parent
        {
            get { return ncOwner == null ? null : ncOwner.OwnerNode; }
        }

        /// <summary>
        /// The tree that shows this node, or null.
        /// </summary>
        public TreeControl TreeControl
        {
            get
            {
                Node nRoot = this;
                while (nRoot.Parent != null)
                {
                    nRoot = nRoot.Parent;
                }
                return nRoot.ncOwner == null ? null : nRoot.ncOwner.OwnerTree;
            }
        }

        public void Expand()
        {
            tnItem.Expand();
        }

        public void Toggle()
        {
            tnItem.Toggle();
        }

        /// <summary>
        /// Makes this node the selected node of its tree, which raises AfterSelect.
        /// </summary>
        public void Select()
        {
            TreeControl tc = TreeControl;
            if (tc != null)
            {
                tc.SelectedNode = this;
            }
        }

        public void Deselect()
        {
            TreeControl tc = TreeControl;
            if (tc != null && tc.SelectedNode == this)
            {
                tc.SelectedNode = null;
            }
        }

        /// <summary>
        /// Takes the node out of the collection that holds it.
        /// </summary>
        public void Remove()
        {
            if (ncOwner != null)
            {
                ncOwner.Remove(this);
            }
        }

        internal bool IsInside(Node nAncestor)
        {
            for (Node n = this; n != null; n = n.Parent)
            {
                if (n == nAncestor)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gives the TreeNode the image indexes of the tree's image list, for this node and the
        /// nodes below it.
        /// </summary>
        internal void ApplyImages()
        {
            TreeControl tc = TreeControl;
            if (tc == null)
            {
                return;
            }
            int iIndex = tc.ImageIndexOf(imgImage);
            int iSelected = imgSelected != null ? tc.ImageIndexOf(imgSelected) : iIndex;
            if (tnItem.ImageIndex != iIndex)
            {
                tnItem.ImageIndex = iIndex;
            }
            if (tnItem.SelectedImageIndex != iSelected)
            {
                tnItem.SelectedImageIndex = iSelected;
            }
            for (int i = 0; i < ncNodes.Count; i++)
            {
                ncNodes[i].ApplyImages();
            }
        }
    }

    /// <summary>
    /// The child nodes of a Node or the top level nodes of a TreeControl.
    /// </summary>
    public class NodeCollection : IEnumerable
    {
        private List<Node> lstNodes = new List<Node>();
        private Node nOwner;
        private TreeControl tcOwner;

        internal NodeCollection(Node owner)
        {
            nOwner = owner;
        }

        internal NodeCollection(TreeControl owner)
        {
            tcOwner = owner;
        }

        internal Node OwnerNode
        {
            get { return nOwner; }
        }

        internal TreeControl OwnerTree
        {
            get { return tcOwner; }
        }

        private TreeNodeCollection Items
        {
            get { return nOwner != null ? nOwner.Item.Nodes : tcOwner.Tree.Nodes; }
        }

        public int Count
        {
            get { return lstNodes.Count; }
        }

        public Node this[int index]
        {
            get { return lstNodes[index]; }
        }

        public void Add(Node node)
        {
            if (node.ncOwner != null)
            {
                node.ncOwner.Remove(node);
            }
            node.ncOwner = this;
            lstNodes.Add(node);
            Items.Add(node.Item);
            node.ApplyImages();
        }

        public void AddRange(Node[] nodes)
        {
            foreach (Node node in nodes)
            {
                Add(node);
            }
        }

        public void Remove(Node node)
        {
            int iIndex = lstNodes.IndexOf(node);
            if (iIndex < 0)
            {
                return;
            }
            TreeControl tc = node.TreeControl;
            if (tc != null)
            {
                tc.ForgetSelection(node);
            }
            lstNodes.RemoveAt(iIndex);
            Items.Remove(node.Item);
            node.ncOwner = null;
        }

        public void Clear()
        {
            while (lstNodes.Count > 0)
            {
                Remove(lstNodes[lstNodes.Count - 1]);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return lstNodes.GetEnumerator();
        }
    }

    /// <summary>
    /// The selected nodes of a TreeControl: none or the selected node.
    /// </summary>
    public class SelectedNodeCollection
    {
        private TreeControl tcOwner;

        internal SelectedNodeCollection(TreeControl owner)
        {
            tcOwner = owner;
        }

        public int Count
        {
            get { return tcOwner.SelectedNode == null ? 0 : 1; }
        }

        public Node this[int index]
        {
            get
            {
                if (index != 0 || tcOwner.SelectedNode == null)
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                return tcOwner.SelectedNode;
            }
        }
    }

    /// <summary>
    /// A tree of Node objects with selection, expand/collapse and node drag and drop.
    /// </summary>
    public class TreeControl : Control
    {
        private TreeView tvTree;
        private NodeCollection ncNodes;
        private SelectedNodeCollection sncSelected;
        private Node nSelected;
        private Node nDragOver;
        private bool bSyncing;
        private ImageList ilImages;
        private Dictionary<Image, int> dctImages = new Dictionary<Image, int>();
        private TreeBorderStyle tbsBorderStyle;
        private LineBoxVisibility lbvLines;
        private TreeControlStyles tcsStyle;

        public event NodeEventHandler AfterSelect;
        public event NodeEventHandler NodeDragLeave;
        public event NodeDragDropEventHandler NodeDragOver;
        public event NodeDragDropEventHandler NodeDragDrop;
        public event StartDragEventHandler NodeDrag;

        public TreeControl()
        {
            tvTree = new TreeView();
            tvTree.Dock = DockStyle.Fill;
            tvTree.HideSelection = false;
            tvTree.BackColor = SystemColors.Window;
            tvTree.AfterSelect += new TreeViewEventHandler(tvTree_AfterSelect);
            tvTree.DoubleClick += new EventHandler(tvTree_DoubleClick);
            tvTree.MouseDown += new MouseEventHandler(tvTree_MouseDown);
            tvTree.MouseUp += new MouseEventHandler(tvTree_MouseUp);
            tvTree.ItemDrag += new ItemDragEventHandler(tvTree_ItemDrag);
            tvTree.DragEnter += new DragEventHandler(tvTree_DragEnter);
            tvTree.DragOver += new DragEventHandler(tvTree_DragOver);
            tvTree.DragLeave += new EventHandler(tvTree_DragLeave);
            tvTree.DragDrop += new DragEventHandler(tvTree_DragDrop);
            Controls.Add(tvTree);

            ncNodes = new NodeCollection(this);
            sncSelected = new SelectedNodeCollection(this);
            BackColor = SystemColors.Window;
        }

        internal TreeView Tree
        {
            get { return tvTree; }
        }

        public NodeCollection Nodes
        {
            get { return ncNodes; }
        }

        public SelectedNodeCollection SelectedNodes
        {
            get { return sncSelected; }
        }

        /// <summary>
        /// The selected node, or null. Setting another node raises AfterSelect.
        /// </summary>
        public Node SelectedNode
        {
            get { return nSelected; }
            set
            {
                if (value != null && value.TreeControl != this)
                {
                    return;
                }
                if (value == nSelected)
                {
                    return;
                }
                nSelected = value;
                SyncSelection();
                if (value != null)
                {
                    OnAfterSelect(new NodeEventArgs(value));
                }
            }
        }

        /// <summary>
        /// Looks for the node with the given key anywhere in the tree.
        /// </summary>
        public Node GetNodeFromKey(string sKey)
        {
            return FindKey(ncNodes, sKey);
        }

        public Node FocusNode { get; set; }

        public bool AutoEdit { get; set; }

        public bool LabelEdit
        {
            get { return tvTree.LabelEdit; }
            set { tvTree.LabelEdit = value; }
        }

        public TreeBorderStyle BorderStyle
        {
            get { return tbsBorderStyle; }
            set { tbsBorderStyle = value; }
        }

        public LineBoxVisibility LineVisibility
        {
            get { return lbvLines; }
            set
            {
                lbvLines = value;
                bool bShow = value != LineBoxVisibility.Hide;
                tvTree.ShowLines = bShow;
                tvTree.ShowPlusMinus = bShow;
                tvTree.ShowRootLines = bShow;
            }
        }

        public int LineWidth { get; set; }

        public bool GroupArrows { get; set; }

        public GroupColoring GroupColoring { get; set; }

        public Font GroupFont { get; set; }

        public Color HotBackColor { get; set; }

        public Color HotForeColor { get; set; }

        public bool InstantUpdate { get; set; }

        public Color SelectedNoFocusBackColor { get; set; }

        public void SetTreeControlStyle(TreeControlStyles style)
        {
            tcsStyle = style;
        }

        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            set
            {
                base.AllowDrop = value;
                tvTree.AllowDrop = value;
            }
        }

        public new bool Focus()
        {
            return tvTree.Focus();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            tvTree.BackColor = BackColor;
            base.OnBackColorChanged(e);
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            tvTree.ForeColor = ForeColor;
            base.OnForeColorChanged(e);
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            tvTree.ContextMenuStrip = ContextMenuStrip;
            base.OnContextMenuStripChanged(e);
        }

        protected virtual void OnAfterSelect(NodeEventArgs e)
        {
            if (AfterSelect != null)
            {
                AfterSelect(this, e);
            }
        }

        /// <summary>
        /// Index of the image in the tree's image list. The list is made at the first image, with
        /// that image's size, and index 0 stays empty for nodes without an image.
        /// </summary>
        internal int ImageIndexOf(Image img)
        {
            if (img == null)
            {
                return 0;
            }
            int iIndex;
            if (dctImages.TryGetValue(img, out iIndex))
            {
                return iIndex;
            }
            if (ilImages == null)
            {
                ilImages = new ImageList();
                ilImages.ColorDepth = ColorDepth.Depth32Bit;
                ilImages.ImageSize = new Size(Math.Max(1, Math.Min(256, img.Width)), Math.Max(1, Math.Min(256, img.Height)));
                ilImages.Images.Add(new Bitmap(ilImages.ImageSize.Width, ilImages.ImageSize.Height));
                tvTree.ImageList = ilImages;
            }
            ilImages.Images.Add(img);
            iIndex = ilImages.Images.Count - 1;
            dctImages[img] = iIndex;
            return iIndex;
        }

        /// <summary>
        /// Called before node leaves the tree: when it or its parent branch holds the selected
        /// node, nothing is selected afterwards.
        /// </summary>
        internal void ForgetSelection(Node node)
        {
            if (nSelected != null && nSelected.IsInside(node))
            {
                nSelected = null;
                SyncSelection();
            }
            if (nDragOver != null && nDragOver.IsInside(node))
            {
                nDragOver = null;
            }
        }

        private void SyncSelection()
        {
            bSyncing = true;
            try
            {
                tvTree.SelectedNode = nSelected == null ? null : nSelected.Item;
            }
            finally
            {
                bSyncing = false;
            }
        }

        private static Node FindKey(NodeCollection nodes, string sKey)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                if (nodes[i].Key == sKey)
                {
                    return nodes[i];
                }
                Node nFound = FindKey(nodes[i].Nodes, sKey);
                if (nFound != null)
                {
                    return nFound;
                }
            }
            return null;
        }

        private Node NodeAt(int iScreenX, int iScreenY)
        {
            TreeNode tn = tvTree.GetNodeAt(tvTree.PointToClient(new Point(iScreenX, iScreenY)));
            return tn == null ? null : tn.Tag as Node;
        }

        private void tvTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (bSyncing)
            {
                return;
            }
            Node node = e.Node == null ? null : e.Node.Tag as Node;
            if (node == nSelected)
            {
                return;
            }
            nSelected = node;
            if (node != null)
            {
                OnAfterSelect(new NodeEventArgs(node));
            }
        }

        private void tvTree_DoubleClick(object sender, EventArgs e)
        {
            OnDoubleClick(e);
        }

        private void tvTree_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        /// <summary>
        /// Click is raised when the button is released over the tree, so its handlers see the node
        /// that the press selected.
        /// </summary>
        private void tvTree_MouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
            if (tvTree.ClientRectangle.Contains(e.Location))
            {
                OnClick(e);
            }
        }

        /// <summary>
        /// The user drags a node: NodeDrag is raised, then the node is dragged with Move effect.
        /// </summary>
        private void tvTree_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode tn = e.Item as TreeNode;
            Node node = tn == null ? null : tn.Tag as Node;
            if (node == null)
            {
                return;
            }
            if (NodeDrag != null)
            {
                NodeDrag(this, new StartDragEventArgs(node));
            }
            if (AllowDrop)
            {
                tvTree.DoDragDrop(node, DragDropEffects.Move | DragDropEffects.Copy);
            }
        }

        private void tvTree_DragEnter(object sender, DragEventArgs e)
        {
            OnDragEnter(e);
            DragOverNode(e);
        }

        private void tvTree_DragOver(object sender, DragEventArgs e)
        {
            OnDragOver(e);
            DragOverNode(e);
        }

        private void DragOverNode(DragEventArgs e)
        {
            Node node = NodeAt(e.X, e.Y);
            if (node != nDragOver)
            {
                LeaveDragNode();
                nDragOver = node;
            }
            if (node != null && NodeDragOver != null)
            {
                NodeDragOver(this, node, e);
            }
        }

        private void LeaveDragNode()
        {
            Node nLeft = nDragOver;
            nDragOver = null;
            if (nLeft != null && NodeDragLeave != null)
            {
                NodeDragLeave(this, new NodeEventArgs(nLeft));
            }
        }

        private void tvTree_DragLeave(object sender, EventArgs e)
        {
            LeaveDragNode();
            OnDragLeave(e);
        }

        private void tvTree_DragDrop(object sender, DragEventArgs e)
        {
            Node node = NodeAt(e.X, e.Y);
            nDragOver = null;
            if (node != null && NodeDragDrop != null)
            {
                NodeDragDrop(this, node, e);
            }
            OnDragDrop(e);
        }
    }
}
