// Stand-in for Crownwood DotNetMagic's tree (commercial, not served): the members the designer calls,
// on a standard WinForms TreeView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Controls
{
    /// <summary>How many nodes a tree lets the user select at once.</summary>
    public enum SelectMode
    {
        /// <summary>
        /// Nodes are WinForms TreeNodes whose image is turned into an ImageList key. NodeCollection
        /// wraps the inner TreeNodeCollection and, once it belongs to a TreeControl, passes every
        /// added node to Attach, which also runs when a node's Image is set inside a tree. Attach
        /// creates a 16×16 ImageList on first need, with a blank first entry for nodes without an
        /// image, and keys each image by object identity so a shared image is stored once. It also
        /// applies the group font to root nodes in Group style and recurses into children.
        /// OnAfterSelect keeps SelectedNodes, toggling a node on Ctrl+click in the two multiple
        /// modes and otherwise replacing the list, and paints the chosen nodes other than the
        /// current one in highlight colours before raising AfterSelect.
        /// </summary>
        Single,
        SingleSelected,
        MultiSelect,
        MultipleSelect
    }

    /// <summary>Look of a tree: plain lines, explorer-like rows, or bold group headers at the root.</summary>
    public enum TreeControlStyles
    {
        Standard,
        Explorer,
        Group
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(Node node)
        {
            Node = node;
        }

        public Node Node { get; private set; }
    }

    public delegate void NodeEventHandler(TreeControl tc, NodeEventArgs e);

    public class LabelEditEventArgs : EventArgs
    {
        public LabelEditEventArgs(Node node, string label)
        {
            Node = node;
            Label = label;
        }

        public Node Node { get; private set; }
        public string Label { get; private set; }
    }

    public delegate void LabelEditEventHandler(TreeControl tc, LabelEditEventArgs e);

    /// <summary>A tree node with an image of its own.</summary>
    public class Node : TreeNode
    {
        private NodeCollection nodes;
        private Image image;

        public Node()
        {
        }

        public Node(string text) : base(text)
        {
        }

        public new NodeCollection Nodes
        {
            get { return nodes ?? (nodes = new NodeCollection(base.Nodes, () => TreeView as TreeControl)); }
        }

        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                var tree = TreeView as TreeControl;
                if (tree != null)
                    tree.Attach(this);
            }
        }

        public void Select()
        {
            if (TreeView != null)
                TreeView.SelectedNode = this;
        }
    }

    /// <summary>The child nodes of a tree or of a node.</summary>
    public class NodeCollection : IEnumerable<Node>
    {
        private readonly TreeNodeCollection inner;
        private readonly Func<TreeControl> tree;

        internal NodeCollection(TreeNodeCollection inner, Func<TreeControl> tree)
        {
            this.inner = inner;
            this.tree = tree;
        }

        public int Count
        {
            get { return inner.Count; }
        }

        public Node this[int index]
        {
            get { return (Node)inner[index]; }
        }

        public int Add(Node node)
        {
            int index = inner.Add(node);
            var owner = tree();
            if (owner != null)
                owner.Attach(node);
            return index;
        }

        public void AddRange(Node[] nodes)
        {
            foreach (var node in nodes)
                Add(node);
        }

        public void Clear()
        {
            inner.Clear();
        }

        public IEnumerator<Node> GetEnumerator()
        {
            return inner.Cast<Node>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A TreeView whose nodes carry images, with single or multiple selection and the events the
    /// designer listens to.
    /// </summary>
    public class TreeControl : TreeView
    {
        private const string NoImageKey = "";
        private NodeCollection nodes;
        private readonly List<Node> selectedNodes = new List<Node>();
        private TreeControlStyles style = TreeControlStyles.Standard;
        private Font groupFont;
        private TreeNode editOnMouseUp;

        public TreeControl()
        {
            LabelEdit = true;
            AutoEdit = true;
            HideSelection = false;
            SelectMode = SelectMode.Single;
        }

        public new event NodeEventHandler AfterSelect;
        public new event LabelEditEventHandler AfterLabelEdit;

        public new NodeCollection Nodes
        {
            get { return nodes ?? (nodes = new NodeCollection(base.Nodes, () => this)); }
        }

        public new Node SelectedNode
        {
            get { return base.SelectedNode as Node; }
            set { base.SelectedNode = value; }
        }

        /// <summary>The nodes chosen with Ctrl+click in a multiple-select tree, else the selected node.</summary>
        public ReadOnlyCollection<Node> SelectedNodes
        {
            get { return selectedNodes.AsReadOnly(); }
        }

        public SelectMode SelectMode { get; set; }

        public bool AutoEdit { get; set; }

        public Node FocusNode { get; set; }

        public Font GroupFont
        {
            get { return groupFont ?? (groupFont = new Font(Font, FontStyle.Bold)); }
            set { groupFont = value; }
        }

        public Color HotBackColor { get; set; }

        public Color HotForeColor { get; set; }

        public Color SelectedNoFocusBackColor { get; set; }

        public void SetTreeControlStyle(TreeControlStyles treeStyle)
        {
            style = treeStyle;
            ShowLines = treeStyle == TreeControlStyles.Standard;
            FullRowSelect = treeStyle != TreeControlStyles.Standard;
            HotTracking = treeStyle == TreeControlStyles.Explorer;
            foreach (Node node in Nodes)
                node.NodeFont = treeStyle == TreeControlStyles.Group ? GroupFont : null;
        }

        /// <summary>Shows the images of a node and its children, and the group font at the root.</summary>
        internal void Attach(Node node)
        {
            if (node.Image != null)
            {
                if (ImageList == null)
                {
                    ImageList = new ImageList { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth32Bit };
                    ImageList.Images.Add(NoImageKey, new Bitmap(16, 16));
                }
                string key = "i" + System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(node.Image);
                if (!ImageList.Images.ContainsKey(key))
                    ImageList.Images.Add(key, node.Image);
                node.ImageKey = node.SelectedImageKey = key;
            }
            else
            {
                node.ImageKey = node.SelectedImageKey = NoImageKey;
            }
            if (node.Parent == null && style == TreeControlStyles.Group)
                node.NodeFont = GroupFont;
            foreach (Node child in node.Nodes)
                Attach(child);
        }

        /// <summary>
        /// Selects the node under the mouse before the MouseDown handlers run, so a drag takes it.
        /// Mono starts a label edit on the mouse down, where a drag also begins: here a click on the
        /// node that was already selected starts it, when the button comes up on that node.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            var hit = GetNodeAt(e.X, e.Y);
            bool left = e.Button == MouseButtons.Left;
            editOnMouseUp = left && e.Clicks == 1 && hit != null && hit == base.SelectedNode ? hit : null;
            if (left && hit != null && hit != base.SelectedNode)
                base.SelectedNode = hit;
            bool labelEdit = LabelEdit;
            LabelEdit = false;
            base.OnMouseDown(e);
            LabelEdit = labelEdit;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (LabelEdit && editOnMouseUp != null && editOnMouseUp == GetNodeAt(e.X, e.Y))
                editOnMouseUp.BeginEdit();
            editOnMouseUp = null;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            var node = e.Node as Node;
            bool multiple = SelectMode == SelectMode.MultiSelect || SelectMode == SelectMode.MultipleSelect;
            foreach (var old in selectedNodes)
            {
                old.BackColor = Color.Empty;
                old.ForeColor = Color.Empty;
            }
            if (multiple && (ModifierKeys & Keys.Control) != 0 && node != null)
            {
                if (!selectedNodes.Remove(node))
                    selectedNodes.Add(node);
            }
            else
            {
                selectedNodes.Clear();
                if (node != null)
                    selectedNodes.Add(node);
            }
            foreach (var chosen in selectedNodes.Where(n => n != node))
            {
                chosen.BackColor = SystemColors.Highlight;
                chosen.ForeColor = SystemColors.HighlightText;
            }
            base.OnAfterSelect(e);
            if (AfterSelect != null)
                AfterSelect(this, new NodeEventArgs(node));
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            if (e.Label != null && !e.CancelEdit && AfterLabelEdit != null)
                AfterLabelEdit(this, new LabelEditEventArgs(e.Node as Node, e.Label));
        }
    }
}
