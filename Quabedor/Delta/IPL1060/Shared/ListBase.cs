// Joined from 052_QuabedorFensanorIPL2700/src/Shared/ListBase.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using Quabedor.Shared;

namespace Quabedor.Delta.IPL1060.Shared
{
	/// <summary>
	/// Summary description for ListBase.
	/// </summary>
	public class ListBase : Quabedor.Shared.List
	{
		private Icons _icons;

		/// <summary>
		/// This class adds an icon set to the base List. Icons returns exactly what either
		/// constructor was given.
		/// </summary>
		public ListBase(string name, string text, string description, Icons icons) : base(name, text, description)
		{
			_icons = icons;
		}

		public ListBase(string name, string text, string description, IUiElement[] elements, Icons icons) : base(name, text, description, elements)
		{
			_icons = icons;
		}

		public override Icons Icons
		{
			get
			{
				return _icons;
			}
		}
	}
}
