/*
 * Tree node type for device entries; ListTreeNode.GetParentDevice finds the nearest ancestor of
 * this type.
 */
using Quabedor.Shared.AppCfg;
using Quabedor.CustomTreeView;
using Quabedor.DeviceSystem;
using Infragistics.Win.UltraWinTree;

namespace Quabedor.MainGUI
{
	public class DeviceTreeNode : UltraTreeNode
	{
		public DeviceTreeNode()
		{}
		public DeviceTreeNode(string key) : base(key)
		{}
		public DeviceTreeNode(string key, string text) : base (key, text)
		{}
        /// <summary>
        /// Overrides draggability but returns the base value unchanged.
        /// </summary>
        public override bool IsDraggable
        {
            get
            {
                return base.IsDraggable;
            }
        }
    }
}
