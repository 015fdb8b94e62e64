/*
 * Subclasses the tree node type without adding members, so group nodes differ from other nodes
 * only by type.
 */
using Infragistics.Win.UltraWinTree;

namespace Quabedor.MainGUI
{
    public class GroupNode : UltraTreeNode
	{
		public GroupNode() : base()
		{
		}

		public GroupNode(string key) : base(key)
		{
		}

		public GroupNode(string key, string text) : base( key, text )
		{
		}
	}
}
