/*
 * A UI list item that parallels List: it keeps a name, text, description, per-header values,
 * optional children and an id derived from its texts. Enabled is always false and Execute is null.
 * Unlike List, its children start null rather than empty, and GetUiElements substitutes an empty
 * array in that case.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Windows.Forms;

namespace Quabedor.Shared
{

	public class ListItem : IListItem
	{
		IUiElement[] _elements;
		ItemHeaders _itemHeaders;
		string _text = "";
		string _description = "";
		string _name = "";
		string _id = "";

		public ListItem(string name,string text,string description)
		{
			_name = name;
			_description = description;
			// A null text returns before the id is set, so such an item keeps empty text and an
			// empty id, while its name and description are still stored.
			if (text==null)
			{
				return;
			}
			_text = text;
			// The concatenation order is name, description, text, so distinct triples can yield
			// the same id, e.g. ("a","b","c") and ("ab","","c").
			string hash = name + description + text;
			_id = hash.GetHashCode().ToString();
		}

		public ListItem(string name, string text,string description,IUiElement[] elements) : this(name,text,description)
		{
			// Keeps the caller's array by reference, so later changes to that array show up here
			// until AddUiElement or RemoveUiElement replaces it.
			_elements = elements;
		}

		public ItemHeaders ItemHeaders
		{
			get {return _itemHeaders;}
			set {_itemHeaders = value;}
		}

		System.Collections.Hashtable _values = new System.Collections.Hashtable();

		public void AddValue(string itemHeader, string value)
		{
			// Keeps the first value stored for a header and silently ignores repeats; GetValue
			// returns an empty string for unknown headers.
			if (!_values.ContainsKey(itemHeader))
			{
				_values.Add(itemHeader,value);
			}
		}

		public string GetValue(string itemHeader)
		{
			if (_values.ContainsKey(itemHeader))
			{
				return (string)_values[itemHeader];
			}
			else
			{
				return "";
			}
		}
		public override string ToString()
		{
			string s = "Type: {0}\nName: {1}\nText: {2}\nDescription: {3}";
			return(string.Format(s,GetType().Name,_name,_text,_description));
		}

		#region IUiElement Members

		public virtual Icons Icons
		{
			get {return Quabedor.Shared.Icons.GetDefaultIcons();}
		}

		public string Text
		{
			get
			{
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
		/// <summary>
		/// Retrieves all children in the list
		/// </summary>
		/// <returns>An array of IUiElements</returns>
		public IUiElement[] GetUiElements()
		{
			if(_elements == null)
			{
				return (IUiElement[])(new ArrayList().ToArray(typeof(IUiElement)));
			}
			return _elements;
		}
		/// <summary>
		/// Sets all children in the list
		/// </summary>
		/// <param name="elements">An array of IUiElements</param>
		public void SetUiElements(IUiElement[] elements)
		{
			_elements = elements;
		}

		/// <summary>
		/// Adds a child to children elements.
		/// </summary>
		/// <param name="element">The UiElement</param>
		public void AddUiElement(IUiElement element)
		{
			ArrayList elements;
			// Handles null directly instead of calling GetUiElements, with the same result: adding
			// to an item with no children gives a one-element array.
			if(_elements != null)
			{
				elements = new ArrayList(_elements);
			}
			else
			{
				elements = new ArrayList();
			}
			elements.Add(element);
			_elements = (IUiElement[])(elements.ToArray(typeof(IUiElement)));
		}
		

		public void RemoveUiElement(IUiElement element)
		{
			// GetUiElements turns null into an empty array first, so removing from an item with no
			// children does not throw and leaves an empty array.
			ArrayList elements = new ArrayList(GetUiElements());
			elements.Remove(element);
			_elements = (IUiElement[])(elements.ToArray(typeof(IUiElement)));
		}

		public virtual string GetId()
		{
			return _id;
		}
		#endregion
	}
}
