/*
 * Gives group rows their own tree node type; the constructors pass key and text unchanged to
 * UltraTreeNode.
 */
using Infragistics.Win.UltraWinTree;

namespace Quabedor.MainGUI
{
    public class GroupNode : UltraTreeNode
    {
        public GroupNode() 
        { 
        }

        public GroupNode(string key) 
        : base(key) 
        { 
        }

        public GroupNode(string key, string text) 
        : base(key, text) 
        { 
        }
    }
}
