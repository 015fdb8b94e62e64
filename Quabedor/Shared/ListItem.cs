/*
 * Defines two UI element types, List and ListItem, each holding a name, text, description, an id
 * derived from those three strings, per-header string values and an array of child UI elements.
 * Both keep header values in a Hashtable where the first value stored for a header wins, rebuild
 * their child array on every add or remove, and report a null Execute and Enabled as false. List
 * swaps the text of a few known names for localized captions, while ListItem trims font names at
 * "##".
 */
using System;
using System.Text;
using System.Collections;

namespace Quabedor.Shared
{
	public class List : IList
	{
		private ItemHeaders _itemHeaders = null;
		private string _text = "";
		private string _description = "";
		private string _name = "";
		private IUiElement[] _elements = new IUiElement[0];
        private string _id = "";

		private Hashtable _values = new Hashtable();

		public List(string name, string text, string description)
		{
			_name = name;
			_description = description;
			_text = text;
            string tmp = name + description + text;
            // The same name, description and text give the same id; a null part counts as empty in
            // the concatenation.
            _id = tmp.GetHashCode().ToString();
        }

		public List(string name, string text, string description, IUiElement[] elements) : this(name, text, description) 
		{
			_elements = elements;
		}

        #region IListItem Members
        public ItemHeaders ItemHeaders 
		{ 
			get { return _itemHeaders;	}
			set { _itemHeaders = value;	}
		}
        
        #endregion
        
        #region Values

        public void AddValue(string itemHeader, string value)
		{
			// A later value for an existing header is ignored, so the first one stays.
			if (! _values.ContainsKey(itemHeader))
			{
				_values.Add(itemHeader, value);
			}
		}

		/// <summary>
		/// Returns "" for an unknown header rather than null.
		/// </summary>
		public string GetValue(string itemHeader)
		{
			if (_values.ContainsKey(itemHeader))
			{
				return (string)_values[itemHeader];
			}
			return "";
		}
		#endregion

        public override string ToString()
		{
			// Labels come from localized strings and the first field is the runtime type name, so
			// a subclass shows its own name; the four parts are joined with newlines.
			return string.Format(AppCfg.Globals.GetString("FontImage_List_Type") + ": {0}\n" + AppCfg.Globals.GetString("FontImageAPW_ListGrid_Name") + ": {1}\n" + AppCfg.Globals.GetString("List_ToString_Text") + ": {2}\n" + AppCfg.Globals.GetString("List_ToString_Description") + ": {3}",
				this.GetType().Name,
                _name, _text, _description);
		}
		#region IListItem Members

		/// <summary>
		/// Every instance shares the default icon set unless a subclass overrides this.
		/// </summary>
		public virtual Icons Icons
		{
			get
			{
                return Icons.GetDefaultIcons();
			}
		}
		public string Text
		{
			get
			{
				// Known section names map to localized captions; any other name falls back to the
				// stored text.
				if (_name == "fonts")
				{
					return AppCfg.Globals.GetString("MainPage_TreeList_Fonts");
				}
				else if (_name == "images")
				{
					return AppCfg.Globals.GetString("MainPage_TreeList_Images");
				}
				else if (_name == "formats")
				{
					return AppCfg.Globals.GetString("MainPage_TreeList_Formats");
				}
				else if (_name == "information")
				{
					return AppCfg.Globals.GetString("MainPage_TreeList_Information");
				}
				else if (_name == "settings")
				{
					return AppCfg.Globals.GetString("MainPage_TreeList_Configuration");
				}
				else if (_name == "connectionType")
				{
					return AppCfg.Globals.GetString("MainPage_TreeList_ConnectionType");
				}
				return _text;
			}
		}

		public string Description
		{
			get
			{
				return _description;
			}
		}
		public string Name
		{
			get
			{
				return _name;
			}
		}

		/// <summary>
		/// Always null; Enabled below is likewise fixed at false.
		/// </summary>
		public UiElementExecute Execute
		{
			get
			{
				return null;
			}
		}

		public bool Enabled
		{
			get
			{
				return false;
			}
		}

		#endregion

        #region IUiElement Members

        public IUiElement[] GetUiElements()
		{
			// _elements starts as an empty array but SetUiElements can store null, and callers
			// then get a fresh empty array; otherwise the stored array itself is returned, not a
			// copy.
			if (_elements == null)
			{
				return (IUiElement[])new ArrayList().ToArray(typeof(IUiElement));
			}
			return _elements;
		}

		public void SetUiElements(IUiElement[] elements)
		{
			_elements = elements;
		}

		/// <summary>
		/// Copies the current elements into a new array with the element appended, so arrays handed
		/// out earlier are not changed.
		/// </summary>
		public void AddUiElement(IUiElement element)
		{
			ArrayList list = new ArrayList(GetUiElements());
			list.Add(element);
			_elements = (IUiElement[])list.ToArray(typeof(IUiElement));
		}

		public void RemoveUiElement(IUiElement element)
		{
			ArrayList list = new ArrayList(GetUiElements());
			// ArrayList.Remove drops only the first entry equal to element; if none is found, a
			// new array with the same contents is still stored.
			list.Remove(element);
			_elements = (IUiElement[])list.ToArray(typeof(IUiElement));
		}
        
        public virtual string GetId()
        {
            return _id;
        }
        #endregion
    }

	public class ListItem : IListItem
	{
		private ItemHeaders _itemHeaders = null;
		private string _text = "";
		private string _description = "";
		private string _name = "";
		/// <summary>
		/// Unlike in List, this starts as null; GetUiElements and AddUiElement handle that case.
		/// </summary>
		private IUiElement[] _elements = null;
        private string _id = "";

		private Hashtable _values = new Hashtable();
        
        public ListItem(string name, string text, string description)
		{
			_name = name;
			_description = description;
			if (text != null)
			{
				// Only for font-name items, text is cut at the first "##", e.g. "Abc##x" becomes
				// "Abc".
				if (description == "Font Name")
				{
					if (text.Contains("##"))
					{
						int ri = text.IndexOf("##");
						_text = text.Substring(0, ri);
					}
					else
						_text = text;
				}
				else
					_text = text;
	            // The id is built from the untrimmed text; with null text both _text and _id stay
	            // empty.
	            string tmp = name + description + text;
	            _id = tmp.GetHashCode().ToString();
			}
        }

		public ListItem(string name, string text, string description, IUiElement[] elements) : this(name, text, description) 
		{
			_elements = elements;
		}
        
        #region IListItem Members
        public ItemHeaders ItemHeaders 
		{ 
			get { return _itemHeaders;	}
			set { _itemHeaders = value;	}
		}
        
        #endregion
        
        #region Values

        public void AddValue(string itemHeader, string value)
		{
			if (! _values.ContainsKey(itemHeader))
			{
				_values.Add(itemHeader, value);
			}
		}

		public string GetValue(string itemHeader)
		{
			if (_values.ContainsKey(itemHeader))
			{
				return (string)_values[itemHeader];
			}
			return "";
		}
		#endregion
        public override string ToString()
		{
			// Same layout as List.ToString, but with the List_ToString_Type and List_ToString_Name
			// label keys.
			return string.Format(AppCfg.Globals.GetString("List_ToString_Type") + ": {0}\n" + AppCfg.Globals.GetString("List_ToString_Name") + ": {1}\n" + AppCfg.Globals.GetString("List_ToString_Text") + ": {2}\n" + AppCfg.Globals.GetString("List_ToString_Description") + ": {3}",
				this.GetType().Name,
                _name, _text, _description);
		}
		#region IListItem Members

		public virtual Icons Icons
		{
			get
			{
				return Icons.GetDefaultIcons();
			}
		}
		public string Text
		{
			get
			{
				// Returned as stored, with no localized mapping by name.
				return _text;
			}
		}

		public string Description
		{
			get
			{
				return _description;
			}
		}
		public string Name
		{
			get
			{
				return _name;
			}
		}

		public UiElementExecute Execute
		{
			get
			{
				return null;
			}
		}

		public bool Enabled
		{
			get
			{
				return false;
			}
		}

		#endregion

        #region IUiElement Members

        public IUiElement[] GetUiElements()
		{
			if (_elements == null)
			{
				return (IUiElement[])new ArrayList().ToArray(typeof(IUiElement));
			}
			return _elements;
		}

		public void SetUiElements(IUiElement[] elements)
		{
			_elements = elements;
		}

		public void AddUiElement(IUiElement element)
		{
			ArrayList list = null;
			if (_elements != null)
				list = new ArrayList(_elements);
			else
				list = new ArrayList();
			list.Add(element);
			_elements = (IUiElement[])list.ToArray(typeof(IUiElement));
		}

		public void RemoveUiElement(IUiElement element)
		{
			ArrayList list = new ArrayList(GetUiElements());
			list.Remove(element);
			_elements = (IUiElement[])list.ToArray(typeof(IUiElement));
		}
        
        public virtual string GetId()
        {
            return _id;
        }
        #endregion
    }
}
