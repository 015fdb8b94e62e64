// Stand-in for the Infragistics control library, written from the callers in this project.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>
    /// A tree of <see cref="UltraTreeNode"/>s, found by key, with its own selection, expand,
    /// label-edit, delete and mouse-over-node events.
    /// </summary>
    public class UltraTree : TreeView, ISupportInitialize
    {
        private readonly TreeNodesCollection _nodes;
        private readonly UltraTreeOverride _override;
        private ImageList _images;
        private UltraTreeNode _activeNode;
        private UltraTreeNode _hotNode;
        private int _quietCount;

        public UltraTree()
        {
            _nodes = new TreeNodesCollection(this);
            _override = new UltraTreeOverride(null, ApplyActiveNodeAppearance);
            EventManager = new TreeEventManager();
            ColumnSettings = new UltraTreeColumnSettings();
            HideSelection = false;
        }

        /// <summary>The selection changed.</summary>
        public new event AfterNodeSelectEventHandler AfterSelect;

        /// <summary>A node is about to expand; a handler adds its children here.</summary>
        public new event BeforeNodeChangedEventHandler BeforeExpand;

        /// <summary>The user finished editing a node's text (the node has the new text).</summary>
        public new event AfterNodeChangedEventHandler AfterLabelEdit;

        /// <summary>A node is about to be removed.</summary>
        public event BeforeNodeDeleteChangedEventHandler BeforeDelete;

        /// <summary>The mouse moved onto a node.</summary>
        public event UIElementEventHandler MouseEnterElement;

        /// <summary>The mouse left a node.</summary>
        public event UIElementEventHandler MouseLeaveElement;

        /// <summary>The top-level nodes.</summary>
        public new TreeNodesCollection Nodes
        {
            get { return _nodes; }
        }

        public SelectedNodesCollection SelectedNodes
        {
            get { return new SelectedNodesCollection(SelectedNode as UltraTreeNode); }
        }

        /// <summary>The node drawn with Override.ActiveNodeAppearance.</summary>
        public UltraTreeNode ActiveNode
        {
            get { return _activeNode; }
            set
            {
                if (_activeNode == value)
                    return;
                if (_activeNode != null)
                {
                    _activeNode.BackColor = Color.Empty;
                    _activeNode.ForeColor = Color.Empty;
                }
                _activeNode = value;
                ApplyActiveNodeAppearance();
            }
        }

        /// <summary>Settings for all nodes.</summary>
        public UltraTreeOverride Override
        {
            get { return _override; }
        }

        public TreeEventManager EventManager { get; }

        public UltraTreeColumnSettings ColumnSettings { get; }

        /// <summary>The node with this key anywhere in the tree, or null.</summary>
        public UltraTreeNode GetNodeByKey(string key)
        {
            return FindByKey(base.Nodes, key);
        }

        public UltraTreeNode GetNodeFromPoint(Point point)
        {
            return GetNodeAt(point) as UltraTreeNode;
        }

        public UltraTreeNode GetNodeFromPoint(int x, int y)
        {
            return GetNodeAt(x, y) as UltraTreeNode;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        internal TreeNodeCollection BaseNodes
        {
            get { return base.Nodes; }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (_quietCount > 0)
                return;
            AfterNodeSelectEventHandler handler = AfterSelect;
            if (handler != null)
                handler(this, new SelectEventArgs(new SelectedNodesCollection(e.Node as UltraTreeNode)));
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            UltraTreeNode node = e.Node as UltraTreeNode;
            if (node == null || e.Cancel)
                return;
            CancelableNodeEventArgs args = new CancelableNodeEventArgs(node);
            BeforeNodeChangedEventHandler handler = BeforeExpand;
            if (handler != null)
                handler(this, args);
            if (args.Cancel)
                e.Cancel = true;
            else
                node.RemovePlaceholder();
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            UltraTreeNode node = e.Node as UltraTreeNode;
            if (node != null && !e.CancelEdit && e.Label != null)
            {
                node.Text = e.Label;
                AfterNodeChangedEventHandler handler = AfterLabelEdit;
                if (handler != null)
                    handler(this, new NodeEventArgs(node));
            }
            // Editing is only started through UltraTreeNode.BeginEdit.
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(delegate { LabelEdit = false; }));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            SetHotNode(GetNodeFromPoint(e.X, e.Y));
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetHotNode(null);
        }

        private void SetHotNode(UltraTreeNode node)
        {
            if (node == _hotNode)
                return;
            UltraTreeNode old = _hotNode;
            _hotNode = node;
            if (old != null && MouseLeaveElement != null)
                MouseLeaveElement(this, new UIElementEventArgs(new UIElement(this, old.Bounds)));
            if (node != null && MouseEnterElement != null)
                MouseEnterElement(this, new UIElementEventArgs(new UIElement(this, node.Bounds)));
        }

        /// <summary>Raises BeforeDelete for the node; false when a handler cancelled.</summary>
        internal bool RaiseBeforeDelete(UltraTreeNode node)
        {
            BeforeNodeDeleteChangedEventHandler handler = BeforeDelete;
            if (handler == null)
                return true;
            BeforeNodesDeletedEventArgs args = new BeforeNodesDeletedEventArgs(new[] { node });
            handler(this, args);
            return !args.Cancel;
        }

        /// <summary>
        /// Takes a node out without raising AfterSelect when the tree moves the selection away from
        /// it (the program picks the next selection itself).
        /// </summary>
        internal void RemoveQuietly(TreeNode node)
        {
            if (node == _hotNode)
                _hotNode = null;
            _quietCount++;
            try
            {
                node.Remove();
            }
            finally
            {
                _quietCount--;
            }
        }

        /// <summary>Selects a node without raising AfterSelect.</summary>
        internal void SelectQuietly(TreeNode node)
        {
            _quietCount++;
            try
            {
                SelectedNode = node;
            }
            finally
            {
                _quietCount--;
            }
        }

        /// <summary>Shows the images of a node (and its children) that just joined the tree.</summary>
        internal void OnNodeAttached(UltraTreeNode node)
        {
            ApplyImage(node);
            foreach (UltraTreeNode child in node.Nodes)
                OnNodeAttached(child);
        }

        /// <summary>Shows the node's first left image; each node keeps its own place in the image list.</summary>
        internal void ApplyImage(UltraTreeNode node)
        {
            Image image = node.LeftImages.FirstImage;
            if (image == null)
            {
                if (_images != null)
                    node.ImageIndex = node.SelectedImageIndex = 0;
                return;
            }
            if (_images == null)
            {
                _images = new ImageList();
                _images.ColorDepth = ColorDepth.Depth32Bit;
                _images.ImageSize = new Size(16, 16);
                // Place 0 stays blank for nodes without an image.
                _images.Images.Add(new Bitmap(16, 16));
                ImageList = _images;
            }
            if (node.ImageSlot < 0 || node.ImageSlot >= _images.Images.Count)
            {
                node.ImageSlot = _images.Images.Count;
                _images.Images.Add(image);
            }
            else
            {
                _images.Images[node.ImageSlot] = image;
            }
            node.ImageIndex = node.SelectedImageIndex = node.ImageSlot;
            Invalidate();
        }

        private void ApplyActiveNodeAppearance()
        {
            if (_activeNode == null)
                return;
            Appearance appearance = _override.ActiveNodeAppearanceOrNull;
            if (appearance == null)
                return;
            _activeNode.BackColor = appearance.BackColor;
            _activeNode.ForeColor = appearance.ForeColor;
        }

        private static UltraTreeNode FindByKey(TreeNodeCollection nodes, string key)
        {
            foreach (TreeNode node in nodes)
            {
                UltraTreeNode ultraNode = node as UltraTreeNode;
                if (ultraNode == null)
                    continue;
                if (string.Equals(ultraNode.Key, key, StringComparison.Ordinal))
                    return ultraNode;
                UltraTreeNode found = FindByKey(node.Nodes, key);
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    /// <summary>Settings for the nodes of a tree (ActiveNodeAppearance) or of one node (ShowExpansionIndicator).</summary>
    public class UltraTreeOverride
    {
        private readonly Action _expansionChanged;
        private readonly Action _appearanceChanged;
        private ShowExpansionIndicator _showExpansionIndicator;
        private Appearance _activeNodeAppearance;

        internal UltraTreeOverride(Action expansionChanged, Action appearanceChanged)
        {
            _expansionChanged = expansionChanged;
            _appearanceChanged = appearanceChanged;
        }

        public ShowExpansionIndicator ShowExpansionIndicator
        {
            get { return _showExpansionIndicator; }
            set
            {
                _showExpansionIndicator = value;
                if (_expansionChanged != null)
                    _expansionChanged();
            }
        }

        /// <summary>The colours of the active node.</summary>
        public Appearance ActiveNodeAppearance
        {
            get
            {
                if (_activeNodeAppearance == null)
                    ActiveNodeAppearance = new Appearance();
                return _activeNodeAppearance;
            }
            set
            {
                if (_activeNodeAppearance != null)
                    _activeNodeAppearance.Changed -= OnAppearanceChanged;
                _activeNodeAppearance = value;
                if (_activeNodeAppearance != null)
                    _activeNodeAppearance.Changed += OnAppearanceChanged;
                OnAppearanceChanged(this, EventArgs.Empty);
            }
        }

        internal Appearance ActiveNodeAppearanceOrNull
        {
            get { return _activeNodeAppearance; }
        }

        private void OnAppearanceChanged(object sender, EventArgs e)
        {
            if (_appearanceChanged != null)
                _appearanceChanged();
        }
    }

    /// <summary>Switches events of the tree off and on.</summary>
    public class TreeEventManager
    {
        private readonly HashSet<TreeEventIds> _disabled = new HashSet<TreeEventIds>();

        public void SetEnabled(TreeEventIds eventId, bool enabled)
        {
            if (enabled)
                _disabled.Remove(eventId);
            else
                _disabled.Add(eventId);
        }
    }

    /// <summary>The column layout of the tree's nodes (the stand-in shows plain text nodes).</summary>
    public class UltraTreeColumnSettings
    {
        public UltraTreeColumnSet RootColumnSet { get; set; }
    }

    /// <summary>A set of columns for nodes (kept, not shown).</summary>
    public class UltraTreeColumnSet
    {
    }
}
