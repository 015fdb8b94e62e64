/*
 * Implements ITool and IUiElement by returning the name, text, description, icons and execute
 * delegate given to its constructor, with icons defaulting to Icons.GetDefaultIcons(). It is
 * always enabled and exposes no child elements or item headers. GetValue answers only the
 * "Description" header and returns an empty string for any other.
 */
using System.Windows.Forms;
using System.Resources;
using Quabedor.Shared;

namespace  Quabedor.Delta.IPL1060.Shared
{
	public class Tool   : ITool, IUiElement
	{
		UiElementExecute _execute;
		string _name = "";
		string _text="";
		string _description="";
		/// <summary>
		/// Replaced when the second constructor is given an icons argument.
		/// </summary>
		Icons _icons = Icons.GetDefaultIcons();

		public Tool(string name,string text,string description,UiElementExecute execute)
		{
			_name=name;
			_text=text;
			_description=description;
			_execute=execute;
		}
		public Tool(string name,string text,string description,UiElementExecute execute,Icons icons)
		{
			_name=name;
			_text=text;
			_description=description;
			_execute=execute;
			_icons =icons;
		}


		public virtual Icons Icons 
		{
			get
			{
				return _icons;
			}
		}
		public virtual string Description 
		{
			get
			{
				return _description;
			}
		}
		public UiElementExecute  Execute 
		{
			get{return _execute;}
		}
		public virtual IUiElement [] GetUiElements()
		{
			return null;
		}
		public virtual string Name 
		{
			get
			{
				return _name;
			}
		}
		public virtual string Text
		{
			get
			{
				return _text;
			}
		}
		public bool Enabled
		{
			get
			{
				return true;
			}
		}
		public ItemHeaders ItemHeaders
		{
			get{return null;}
		}
		
		public string GetValue(string header) 
		{
			switch (header)
			{
				case "Description":
					return Description;
			}
			return "";
		}
	}
}
