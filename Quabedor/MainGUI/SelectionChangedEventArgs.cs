/*
 * Carries a single untyped selection object, fixed at construction, to whoever handles a selection
 * change.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Quabedor.HCD.Core;

namespace Quabedor.MainGUI
{
	public class SelectionChangedEventArgs
	{
		public SelectionChangedEventArgs( object selection )
		{
			_selection = selection;
		}

		public object Selection
		{
			get
			{
				return _selection;
			}
		}
        
		private object	_selection;
	}
}
