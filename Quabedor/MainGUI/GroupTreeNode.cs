/*
 * Tree node type for group entries, offering the same key and text constructors as its base.
 */
using Infragistics.Win.UltraWinTree;
using Quabedor.CustomTreeView;
using Quabedor.DeviceSystem;
using Quabedor.Shared.AppCfg;

namespace Quabedor.MainGUI
{
	public class GroupTreeNode : UltraTreeNode
	{
		public GroupTreeNode()
		{}
		public GroupTreeNode(string key) : base(key)
		{}
		public GroupTreeNode(string key, string text) : base(key,text)
		{}
        /// <summary>
        /// Overridden, yet keeps whatever draggability the base node reports.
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
