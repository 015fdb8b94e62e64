// Stand-in for the Infragistics control library, written from the callers in this project.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>An event about one node.</summary>
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(UltraTreeNode node)
        {
            TreeNode = node;
        }

        public UltraTreeNode TreeNode { get; }
    }

    /// <summary>An event about one node that the handler may cancel.</summary>
    public class CancelableNodeEventArgs : CancelEventArgs
    {
        public CancelableNodeEventArgs(UltraTreeNode node)
        {
            TreeNode = node;
        }

        public UltraTreeNode TreeNode { get; }
    }

    /// <summary>The selection has changed.</summary>
    public class SelectEventArgs : EventArgs
    {
        public SelectEventArgs(SelectedNodesCollection newSelections)
        {
            NewSelections = newSelections;
        }

        /// <summary>The nodes now selected.</summary>
        public SelectedNodesCollection NewSelections { get; }
    }

    /// <summary>Nodes are about to be deleted; the handler may cancel.</summary>
    public class BeforeNodesDeletedEventArgs : CancelEventArgs
    {
        public BeforeNodesDeletedEventArgs(UltraTreeNode[] nodes)
        {
            Nodes = nodes;
        }

        public UltraTreeNode[] Nodes { get; }
    }

    public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);

    public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);

    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

    public delegate void BeforeNodeDeleteChangedEventHandler(object sender, BeforeNodesDeletedEventArgs e);

    /// <summary>Events of the tree that can be switched off and on through its EventManager.</summary>
    public enum TreeEventIds
    {
        SelectionDragStart = 0,
    }

    /// <summary>Whether a node shows the expand indicator before its children are known.</summary>
    public enum ShowExpansionIndicator
    {
        /// <summary>Only when the node has children.</summary>
        Default = 0,
        /// <summary>Always, until the node is first expanded (its children are added on BeforeExpand).</summary>
        CheckOnExpand = 1,
        /// <summary>Only when the node has children.</summary>
        CheckOnDisplay = 2,
    }
}
