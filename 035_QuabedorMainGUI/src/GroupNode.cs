/*
 * UltraTreeNode subtype adding no behaviour; constructors pass key and text straight to the base.
 */
using System;
using Infragistics.Win.UltraWinTree;

namespace Quabedor.MainGUI
{
	public class GroupNode:UltraTreeNode
	{
		public GroupNode()
		{
		}
		public GroupNode(String key): base(key)
		{
		}
		public GroupNode(String key, String text): base(key, text)
		{
		}
	}
}
