/*
 * Holds a named UI tool's label, description, execute delegate and optional icons, exposing them
 * through ITool and IUiElement; virtual members let subclasses replace values, while this base
 * reports no child elements or item headers and is always enabled.
 */
using System.Windows.Forms;
using Quabedor.Shared;

namespace Quabedor.Fingerprint.Core
{
	public class Tool : ITool, IUiElement 
	{
		private UiElementExecute _execute;
		private Icons _icons;

		private string _name = "";
		private string _text = "";
		private string _description = "";

		/// <summary>
		/// Icons stays null for tools built with this overload.
		/// </summary>
		public Tool(string name, string text, string description, UiElementExecute execute)
		{
			_name = name;
			_text = text;
			_description = description;
			_execute = execute;
		}

		public Tool(string name, string text, string description, UiElementExecute execute, Icons icons)
		{
			_name = name;
			_text = text;
			_description = description;
			_execute = execute;
			_icons = icons;
		}

		#region ITool Members

		public virtual Icons Icons
		{
			get { return _icons; }
		}

		public virtual string Description
		{
			get { return _description; }
		}

		public UiElementExecute Execute
		{
			get { return _execute; }
		}

		public virtual IUiElement[] GetUiElements()
		{
			return null;
		}

		public virtual ItemHeaders ItemHeaders
		{
			get { return null; }
		}

		public virtual string Name
		{
			get { return _name; }
		}

		public virtual string Text
		{
			get { return _text; }
		}
		public virtual bool Enabled
		{
			get { return true; }
		}

		/// <summary>
		/// Only the exact header "Description" yields a value, read through the virtual Description
		/// so overrides apply; any other header, null included, gives an empty string.
		/// </summary>
		public string GetValue(string header)
		{
			switch (header)
			{
				case "Description" : return Description;
			}
			return "";
		}

		#endregion
	}
}
