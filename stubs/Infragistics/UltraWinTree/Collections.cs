// Stand-in for the Infragistics control library, written from the callers in this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>The child nodes of a tree or of a node.</summary>
    public class TreeNodesCollection : IEnumerable<UltraTreeNode>
    {
        private readonly UltraTree _tree;
        private readonly UltraTreeNode _parent;

        internal TreeNodesCollection(UltraTree tree)
        {
            _tree = tree;
        }

        internal TreeNodesCollection(UltraTreeNode parent)
        {
            _parent = parent;
        }

        private TreeNodeCollection Inner
        {
            get { return _parent != null ? _parent.BaseNodes : _tree.BaseNodes; }
        }

        private UltraTree Tree
        {
            get { return _tree ?? _parent.TreeView as UltraTree; }
        }

        /// <summary>The nodes, without the stand-in's expand-indicator placeholder.</summary>
        private List<UltraTreeNode> List
        {
            get
            {
                List<UltraTreeNode> list = new List<UltraTreeNode>();
                foreach (TreeNode node in Inner)
                {
                    UltraTreeNode ultraNode = node as UltraTreeNode;
                    if (ultraNode != null)
                        list.Add(ultraNode);
                }
                return list;
            }
        }

        public int Count
        {
            get { return List.Count; }
        }

        public UltraTreeNode this[int index]
        {
            get { return List[index]; }
        }

        public UltraTreeNode Add(UltraTreeNode node)
        {
            if (_parent != null)
                _parent.RemovePlaceholder();
            Inner.Add(node);
            UltraTree tree = Tree;
            if (tree != null)
                tree.OnNodeAttached(node);
            return node;
        }

        public void Remove(UltraTreeNode node)
        {
            if (node == null)
                return;
            bool here = _parent != null
                ? node.BaseParent == _parent
                : node.BaseParent == null && node.TreeView == _tree;
            if (here)
                node.Remove();
        }

        public IEnumerator<UltraTreeNode> GetEnumerator()
        {
            return List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return List.GetEnumerator();
        }
    }

    /// <summary>The selected nodes (the stand-in selects one node at a time).</summary>
    public class SelectedNodesCollection : ReadOnlyCollection<UltraTreeNode>
    {
        internal SelectedNodesCollection(UltraTreeNode node)
            : base(node == null ? new List<UltraTreeNode>() : new List<UltraTreeNode> { node })
        {
        }
    }

    /// <summary>The images shown left of a node's text (the first one is shown).</summary>
    public class ImagesCollection : IEnumerable
    {
        private readonly List<object> _list = new List<object>();
        private readonly UltraTreeNode _node;

        internal ImagesCollection(UltraTreeNode node)
        {
            _node = node;
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public object this[int index]
        {
            get { return _list[index]; }
        }

        /// <summary>Adds an Image.</summary>
        public int Add(object image)
        {
            _list.Add(image);
            _node.OnImagesChanged();
            return _list.Count - 1;
        }

        public void Clear()
        {
            _list.Clear();
            _node.OnImagesChanged();
        }

        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        internal Image FirstImage
        {
            get
            {
                foreach (object item in _list)
                {
                    Image image = item as Image;
                    if (image != null)
                        return image;
                }
                return null;
            }
        }
    }
}
