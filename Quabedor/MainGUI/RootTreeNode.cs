/*
 * Single root node for the device tree, created once during static initialization and reachable
 * only through GetRootNode, since every constructor is private.
 */
using Infragistics.Win.UltraWinTree;
using Quabedor.CustomTreeView;
using Quabedor.Shared.AppCfg;

namespace Quabedor.MainGUI
{
	public class RootTreeNode : UltraTreeNode
	{
		private static RootTreeNode _root = new RootTreeNode("devices", Globals.GetString("MainPage_Tree_Printers"));

		public static RootTreeNode GetRootNode()
		{
			return _root;
		}

		private RootTreeNode()
		{}
		private RootTreeNode(string key) : base(key)
		{}
		private RootTreeNode(string key, string text) : base(key,text)
		{}

        /// <summary>
        /// Reports the root as not draggable regardless of base settings.
        /// </summary>
        public override bool IsDraggable
        {
            get
            {
                return false;
            }
        }
    }
}
