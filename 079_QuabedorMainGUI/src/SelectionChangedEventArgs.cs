using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Quabedor.Application.TreeView.Items;
using Quabedor.HCD.Core;
using Quabedor.Application;
using Quabedor.Application.TreeView;
using Quabedor.Shared.Communication;
using Quabedor.Wizards;

namespace Quabedor.MainGUI
{
	/// <summary>
	/// Carries the newly selected object. It can be of any type, and callers must cast it.
	/// </summary>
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
