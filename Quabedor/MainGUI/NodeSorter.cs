using System;
using System.Collections;
using Infragistics.Win.UltraWinTree;

namespace Quabedor.MainGUI
{
	/// <summary>
	/// Puts device group nodes before device nodes, sorts rest by text alphabetical order
	/// </summary>
	public class NodeSorter : IComparer
	{
		public int Compare(object a, object b)
		{
			UltraTreeNode nodeA = a as UltraTreeNode;
			UltraTreeNode nodeB = b as UltraTreeNode;

            // Anything that is not a tree node compares equal and stays unordered.
            if (nodeA == null || nodeB == null)
                return 0;

            // Tag order only applies to a DeviceNode and DeviceGroupNode pair; every other pair
            // falls through to text comparison.
            if (nodeA.Tag is DeviceSystem.DeviceNode && nodeB.Tag is DeviceSystem.DeviceGroupNode)
				return 1;

            if (nodeA.Tag is DeviceSystem.DeviceGroupNode && nodeB.Tag is DeviceSystem.DeviceNode)
				return -1;

			// Culture-sensitive string comparison; throws if nodeA.Text is null.
			return nodeA.Text.CompareTo(nodeB.Text);
		}
	}
}
