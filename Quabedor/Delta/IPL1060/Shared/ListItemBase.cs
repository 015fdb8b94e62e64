// Joined from 052_QuabedorFensanorIPL2700/src/Shared/ListItemBase.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
// Joined from 038_QuabedorTALRETORIPL1000/src/Shared/ToolsAndSubsystems.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.Discovery;
using Quabedor.Shared;

namespace Quabedor.Delta.IPL1060.Shared
{
	/// <summary>
	/// Base class for list items with their own icons
	/// </summary>
	public class ListItemBase : ListItem
	{
		/// <summary>
		/// Icon set supplied at construction and returned unchanged by Icons.
		/// </summary>
		private Icons _icons;

		/// <summary>
		/// Constructor
		/// </summary>
		public ListItemBase(string name, string text, string description, Icons icons)
			: base(name, text, description)
		{
			_icons = icons;
		}

		/// <summary>
		/// Constructor with additional elements
		/// </summary>
		public ListItemBase(string name, string text, string description, IUiElement[] elements, Icons icons)
			: base(name, text, description, elements)
		{
			_icons = icons;
		}

		/// <summary>
		/// Overrides the icons from ListItem so each item shows the set it was built with.
		/// </summary>
		public override Icons Icons
		{
			get { return _icons; }
		}

	}
}
