/*
 * Tree node for list entries, carrying a validity flag and locating its nearest enclosing device
 * node.
 */
using Quabedor.CustomTreeView;
using Infragistics.Win.UltraWinTree;
using Quabedor.DeviceSystem;
using Quabedor.Shared.AppCfg;

namespace Quabedor.MainGUI
{
	public class ListTreeNode : UltraTreeNode
	{
		/// <summary>
		/// Starts true, so new nodes count as valid.
		/// </summary>
		private bool _valid = true;

		public ListTreeNode()
		{}
		public ListTreeNode(string key) : base(key)
		{}
		public ListTreeNode(string key, string text) : base(key,text)
		{}
        public override bool IsDraggable
        {
            get
            {
                return base.IsDraggable;
            }
        }

        public bool Valid
		{
			get
			{
				return _valid;
			}
			set
			{
				_valid = value;
			}
		}

		/// <summary>
		/// Climbs the Parent chain past other node types and returns the first DeviceTreeNode it
		/// meets, or null once the top is passed.
		/// </summary>
		public DeviceTreeNode GetParentDevice()
		{
			UltraTreeNode parent = this.Parent;

			while(parent != null)
			{
				if(parent is DeviceTreeNode)
					return (DeviceTreeNode)parent;

				parent = parent.Parent;
			}

			return null;
		}
	}
}
