/*
 * Describes a command as name, text, description, execute delegate and optional icons, all fixed
 * at construction. The getters are virtual so subclasses can change them. Text swaps six fixed
 * names for localized strings from AppCfg.Globals, and GetValue serves only the Description
 * column.
 */
using Quabedor.Shared;
using AppCfg = Quabedor.Shared.AppCfg;

namespace Quabedor.HCD.Core
{
	public class Tool : ITool
	{
		private string _name = "";
		private string _text = "";
		private string _description = "";
		private UiElementExecute _execute;
		private Icons _icons;

		public Tool( string name, string text, string description, UiElementExecute execute ) 
		{
			_name = name;
			_text = text;
			_description = description;
			_execute = execute;
		}

		/// <summary>
		/// Chains to the four-argument constructor; without this overload _icons stays null.
		/// </summary>
		public Tool( string name, string text, string description, UiElementExecute execute, Icons icons ) : this( name, text, description, execute )
		{
			_icons = icons;
		}

		virtual public Icons Icons
		{
			get { return _icons; }
		}
		
		virtual public string Description
		{
			get { return _description; }
		}

		public UiElementExecute Execute
		{
			get { return _execute;}
		}

		/// <summary>
		/// Returns null rather than an empty array, so callers must check for null before
		/// iterating.
		/// </summary>
		virtual public IUiElement[] GetUiElements()
		{
			return null;
		}	
		
		virtual public ItemHeaders ItemHeaders
		{
			get{ return null; }
		}	
		
		virtual public string Name
		{
			get { return _name; }
		}

		virtual public string Text
		{
			get
			{ 
                // The comparisons are case-sensitive. RemoveFont and RemoveImage share one
                // resource key, and any other name falls through to the stored text.
                if (_name == "apply")
                {
                    return AppCfg.Globals.GetString("MainPage_Menu_Apply");
                }
                else if (_name == "refresh")
                {
                    return AppCfg.Globals.GetString("MainPage_Menu_Refresh");
                }
                else if (_name == "AddFont")
                {
                    return AppCfg.Globals.GetString("MainPage_Menu_AddFont");
                }
                else if (_name == "AddImage")
                {
                    return AppCfg.Globals.GetString("MainPage_Menu_AddImage");
                }
                else if (_name == "RemoveFont")
                {
                    return AppCfg.Globals.GetString("MainPage_Menu_Remove");
                }
                else if (_name == "RemoveImage")
                {
                    return AppCfg.Globals.GetString("MainPage_Menu_Remove");
                }

                return _text; 
			}
		}

		virtual public bool Enabled
		{
			get{ return true; }
		}

		/// <summary>
		/// Only the exact header "Description" returns a value. Any other header, including null,
		/// which a string switch sends to default, returns an empty string.
		/// </summary>
		public string GetValue( string header )
		{
			switch( header )
			{
				case "Description":
					return Description;
				default:
					break;
			}	
			return "";
		}
	}
}
