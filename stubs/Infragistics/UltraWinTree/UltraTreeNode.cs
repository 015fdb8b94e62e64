// Stand-in for the Infragistics control library, written from the callers in this project.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>A node of an <see cref="UltraTree"/>, found again by its Key.</summary>
    public class UltraTreeNode : TreeNode
    {
        private TreeNodesCollection _nodes;
        private UltraTreeOverride _override;
        private ImagesCollection _leftImages;

        public UltraTreeNode()
        {
        }

        public UltraTreeNode(string key)
        {
            Name = key ?? string.Empty;
        }

        public UltraTreeNode(string key, string text) : this(key)
        {
            Text = text;
        }

        /// <summary>The key the tree finds the node by (GetNodeByKey).</summary>
        public string Key
        {
            get { return Name; }
            set { Name = value ?? string.Empty; }
        }

        public new UltraTreeNode Parent
        {
            get { return base.Parent as UltraTreeNode; }
        }

        public new TreeNodesCollection Nodes
        {
            get
            {
                if (_nodes == null)
                    _nodes = new TreeNodesCollection(this);
                return _nodes;
            }
        }

        public bool HasNodes
        {
            get { return Nodes.Count > 0; }
        }

        /// <summary>The node shown just above this one.</summary>
        public new UltraTreeNode PrevVisibleNode
        {
            get
            {
                TreeNode node = base.PrevVisibleNode;
                while (node != null && !(node is UltraTreeNode))
                    node = node.PrevVisibleNode;
                return (UltraTreeNode)node;
            }
        }

        public bool Selected
        {
            get { return TreeView != null && TreeView.SelectedNode == this; }
            set
            {
                TreeView tree = TreeView;
                if (tree == null)
                    return;
                if (value)
                    tree.SelectedNode = this;
                else if (tree.SelectedNode == this)
                    tree.SelectedNode = null;
            }
        }

        public bool Expanded
        {
            get { return IsExpanded; }
            set
            {
                if (value)
                    Expand();
                else
                    Collapse();
            }
        }

        /// <summary>Whether the node may be dragged.</summary>
        public virtual bool IsDraggable
        {
            get { return true; }
        }

        /// <summary>Settings of this node (the expand indicator).</summary>
        public UltraTreeOverride Override
        {
            get
            {
                if (_override == null)
                    _override = new UltraTreeOverride(UpdatePlaceholder, null);
                return _override;
            }
        }

        /// <summary>The image shown left of the text.</summary>
        public ImagesCollection LeftImages
        {
            get
            {
                if (_leftImages == null)
                    _leftImages = new ImagesCollection(this);
                return _leftImages;
            }
        }

        /// <summary>Scrolls the tree (and expands the parents) so the node can be seen.</summary>
        public void BringIntoView()
        {
            EnsureVisible();
        }

        /// <summary>Starts editing the node's text.</summary>
        public new void BeginEdit()
        {
            TreeView tree = TreeView;
            if (tree == null)
                return;
            tree.LabelEdit = true;
            // The edit box goes where the node is drawn; Windows Forms (Mono) places it from the node's
            // place, which a tree between BeginUpdate and EndUpdate has not laid out yet (the box
            // would open at the top): it opens once the tree's pending work is done.
            if (tree.IsHandleCreated)
                tree.BeginInvoke(new MethodInvoker(delegate { if (TreeView == tree) base.BeginEdit(); }));
            else
                base.BeginEdit();
        }

        /// <summary>Moves the node (with its children) to the end of another collection.</summary>
        public void Reposition(TreeNodesCollection nodes)
        {
            UltraTree tree = TreeView as UltraTree;
            bool selected = Selected;
            if (tree != null)
                tree.RemoveQuietly(this);
            else
                base.Remove();
            nodes.Add(this);
            // A moved node that was selected stays selected.
            if (selected && tree != null && TreeView == tree)
                tree.SelectQuietly(this);
        }

        /// <summary>Takes the node out of the tree (after the tree's BeforeDelete, which may cancel).</summary>
        public new void Remove()
        {
            UltraTree tree = TreeView as UltraTree;
            if (tree == null)
            {
                base.Remove();
                return;
            }
            if (tree.RaiseBeforeDelete(this))
                tree.RemoveQuietly(this);
        }

        /// <summary>Takes the node out of its tree, if it is still in one.</summary>
        public void Dispose()
        {
            if (TreeView != null || base.Parent != null)
                Remove();
        }

        internal TreeNodeCollection BaseNodes
        {
            get { return base.Nodes; }
        }

        internal TreeNode BaseParent
        {
            get { return base.Parent; }
        }

        /// <summary>The place of this node's image in the tree's image list (-1: none yet).</summary>
        internal int ImageSlot { get; set; } = -1;

        internal void OnImagesChanged()
        {
            UltraTree tree = TreeView as UltraTree;
            if (tree != null)
                tree.ApplyImage(this);
        }

        /// <summary>
        /// A node set to CheckOnExpand that has no children yet holds a placeholder child, so the
        /// tree shows the expand indicator; it goes when children are added or the node expands.
        /// </summary>
        internal void UpdatePlaceholder()
        {
            if (_override != null && _override.ShowExpansionIndicator == ShowExpansionIndicator.CheckOnExpand && !HasNodes)
            {
                if (base.Nodes.Count == 0)
                    base.Nodes.Add(new PlaceholderNode());
            }
            else
            {
                RemovePlaceholder();
            }
        }

        internal void RemovePlaceholder()
        {
            for (int i = base.Nodes.Count - 1; i >= 0; i--)
            {
                if (base.Nodes[i] is PlaceholderNode)
                    base.Nodes.RemoveAt(i);
            }
        }

        /// <summary>The empty child that makes the tree show an expand indicator.</summary>
        internal sealed class PlaceholderNode : TreeNode
        {
        }
    }
}
