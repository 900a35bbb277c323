// Stand-in for Syncfusion.Windows.Forms.Tools.TreeViewAdv, TreeNodeAdv, TreeNodeAdvCollection, SelNodes,
// TreeNodeAdvCancelableEditEventArgs, TreeViewAdvMouseClickEventArgs and
// Syncfusion.Windows.Forms.ShowContextMenuEventArgs (Syncfusion Essential Studio for WinForms):
// a WinForms TreeView with single selection, validated label editing and a context menu event.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    public class ShowContextMenuEventArgs : EventArgs
    {
        public ShowContextMenuEventArgs(Point point)
        {
            Point = point;
        }

        /// <summary>Where the menu was asked for, in screen coordinates; Point.Empty from the keyboard.</summary>
        public Point Point { get; }
    }

    public delegate void ShowContextMenuEventHandler(object sender, ShowContextMenuEventArgs e);
}

namespace Syncfusion.Windows.Forms.Tools
{
    public class TreeViewAdvMouseClickEventArgs : EventArgs
    {
    }

    public class TreeNodeAdvCancelableEditEventArgs : EventArgs
    {
        public TreeNodeAdvCancelableEditEventArgs(TreeNodeAdv node, string label)
        {
            Node = node;
            Label = label;
            ContinueEditing = true;
        }

        /// <summary>Rejects the label; with ContinueEditing the editor opens again.</summary>
        public bool Cancel { get; set; }

        public bool ContinueEditing { get; set; }

        public string Label { get; }

        public TreeNodeAdv Node { get; }
    }

    public delegate void TreeNodeAdvCancelableEditEventHandler(object sender, TreeNodeAdvCancelableEditEventArgs e);

    public class TreeNodeAdvCollection
    {
        private readonly TreeNodeCollection nodes;
        private readonly TreeNodeAdv owner;

        internal TreeNodeAdvCollection(TreeNodeCollection nodes, TreeNodeAdv owner)
        {
            this.nodes = nodes;
            this.owner = owner;
        }

        public TreeNodeAdv this[int index]
        {
            get { return (TreeNodeAdv)nodes[index]; }
        }

        public void Add(TreeNodeAdv node)
        {
            nodes.Add(node);
            owner?.UpdateImage();
        }

        public void Clear()
        {
            nodes.Clear();
            owner?.UpdateImage();
        }
    }

    public class SelNodes
    {
        private readonly TreeViewAdv tree;

        internal SelNodes(TreeViewAdv tree)
        {
            this.tree = tree;
        }

        /// <summary>The tree selects one node at most.</summary>
        public int Count
        {
            // Unlike Syncfusion's TreeViewAdv, which can select several nodes, this stub gives at
            // most TreeView's single SelectedNode, so Count is only ever 0 or 1.
            get { return tree.SelectedNode == null ? 0 : 1; }
        }

        public TreeNodeAdv this[int index]
        {
            get
            {
                if (index != 0 || tree.SelectedNode == null)
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                return tree.SelectedNode;
            }
        }
    }

    public class TreeNodeAdv : TreeNode
    {
        private readonly TreeNodeAdvCollection nodes;
        private int openImgIndex = -1;
        private int closedImgIndex = -1;
        private int noChildrenImgIndex = -1;

        public TreeNodeAdv()
        {
            nodes = new TreeNodeAdvCollection(base.Nodes, this);
        }

        public new TreeNodeAdvCollection Nodes
        {
            get { return nodes; }
        }

        public new TreeNodeAdv Parent
        {
            get { return (TreeNodeAdv)base.Parent; }
        }

        public object TagObject
        {
            get { return Tag; }
            set { Tag = value; }
        }

        /// <summary>Image shown while the node is expanded.</summary>
        public int OpenImgIndex
        {
            get { return openImgIndex; }
            set { openImgIndex = value; UpdateImage(); }
        }

        /// <summary>Image shown while the node is collapsed.</summary>
        public int ClosedImgIndex
        {
            get { return closedImgIndex; }
            set { closedImgIndex = value; UpdateImage(); }
        }

        /// <summary>Image shown while the node has no children.</summary>
        public int NoChildrenImgIndex
        {
            get { return noChildrenImgIndex; }
            set { noChildrenImgIndex = value; UpdateImage(); }
        }

        public int ExpandImageIndex { get; set; }

        public int CollapseImageIndex { get; set; }

        public new void ExpandAll()
        {
            base.ExpandAll();
            UpdateImages(this);
        }

        private static void UpdateImages(TreeNodeAdv node)
        {
            node.UpdateImage();
            foreach (TreeNodeAdv child in ((TreeNode)node).Nodes)
            {
                UpdateImages(child);
            }
        }

        internal void UpdateImage()
        {
            int index = base.Nodes.Count == 0 ? noChildrenImgIndex : IsExpanded ? openImgIndex : closedImgIndex;
            if (ImageIndex != index)
            {
                ImageIndex = SelectedImageIndex = index;
            }
        }
    }

    public class TreeViewAdv : TreeView
    {
        private readonly TreeNodeAdvCollection nodes;
        private readonly SelNodes selectedNodes;

        public TreeViewAdv()
        {
            nodes = new TreeNodeAdvCollection(base.Nodes, null);
            selectedNodes = new SelNodes(this);
            HideSelection = false;
        }

        /// <summary>Raised with the typed label before a node is renamed.</summary>
        public event TreeNodeAdvCancelableEditEventHandler NodeEditorValidating;

        /// <summary>Raised after a right click (which selects the node under the mouse) or the menu key.</summary>
        public event ShowContextMenuEventHandler ShowContextMenu;

        public new event EventHandler AfterSelect;

        public new TreeNodeAdvCollection Nodes
        {
            get { return nodes; }
        }

        public new TreeNodeAdv SelectedNode
        {
            get { return (TreeNodeAdv)base.SelectedNode; }
            set { base.SelectedNode = value; }
        }

        public SelNodes SelectedNodes
        {
            get { return selectedNodes; }
        }

        public void BeginEdit(TreeNodeAdv node)
        {
            LabelEdit = true;
            node.BeginEdit();
        }

        /// <summary>
        /// Finds a node by the texts from the root down, separated by \ or /; for example
        /// "Demo\features" is the node "features" under the root node "Demo". Null when there is none.
        /// </summary>
        public TreeNodeAdv GetNodeFromPath(string path)
        {
            TreeNodeCollection level = base.Nodes;
            TreeNodeAdv found = null;
            foreach (string part in path.Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                found = null;
                foreach (TreeNodeAdv node in level)
                {
                    if (node.Text == part)
                    {
                        found = node;
                        break;
                    }
                }
                if (found == null)
                {
                    return null;
                }
                level = ((TreeNode)found).Nodes;
            }
            return found;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            AfterSelect?.Invoke(this, e);
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            ((TreeNodeAdv)e.Node).UpdateImage();
        }

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            ((TreeNodeAdv)e.Node).UpdateImage();
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            LabelEdit = false;
            TreeNodeAdv node = (TreeNodeAdv)e.Node;
            string before = node.Text;
            TreeNodeAdvCancelableEditEventArgs args = new TreeNodeAdvCancelableEditEventArgs(node, e.Label ?? before);
            NodeEditorValidating?.Invoke(this, args);
            if (args.Cancel)
            {
                e.CancelEdit = true;
                if (args.ContinueEditing)
                {
                    BeginInvoke((MethodInvoker)delegate { BeginEdit(node); });
                }
                return;
            }
            // A handler that named the node itself keeps its name instead of the typed label.
            if (node.Text != before)
            {
                e.CancelEdit = true;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right || e.Button == MouseButtons.Left)
            {
                TreeNode node = GetNodeAt(e.X, e.Y);
                if (node != null)
                {
                    base.SelectedNode = node;
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right)
            {
                ShowContextMenu?.Invoke(this, new ShowContextMenuEventArgs(PointToScreen(e.Location)));
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.KeyCode == Keys.Apps || (e.KeyCode == Keys.F10 && e.Shift))
            {
                ShowContextMenu?.Invoke(this, new ShowContextMenuEventArgs(Point.Empty));
            }
        }
    }
}
