/*
 * A named UI list element with child elements, per-header string values and an id derived from its
 * texts; Enabled is always false and Execute is null. AddUiElement and RemoveUiElement replace the
 * child array with a fresh copy, so arrays handed out earlier by GetUiElements do not change.
 */
using System;

namespace Quabedor.Shared
{
	public class List : IList
	{
		ItemHeaders _itemHeaders;
		IUiElement[] _elements = new IUiElement[0];
		string _text = "";
		string _description = "";
		string _name = "";
		string _id = "";

		public List(string name,string text,string description)
		{
			_name = name;
			_description = description;
			_text = text;
			// The id hashes the plain concatenation, so different triples can share it: name "a",
			// description "b", text "c" and name "ab", description "", text "c" both hash "abc".
			// string.GetHashCode is also not guaranteed to match across processes.
			string hash = name + description + text;
			_id = hash.GetHashCode().ToString();
		}

		public List(string name, string text,string description,IUiElement[] elements) : this(name,text,description)
		{
			// Stores the caller's array itself; a null argument makes GetUiElements return an
			// empty array.
			_elements = elements;
		}

		public ItemHeaders ItemHeaders
		{
			get {return _itemHeaders;}
			set {_itemHeaders = value;}
		}

		System.Collections.Hashtable _values = new System.Collections.Hashtable();

		/// <summary>
		/// The first value stored for a header wins, later calls with the same header are ignored,
		/// and GetValue returns an empty string for headers never added.
		/// </summary>
		public void AddValue(string itemHeader, string value)
		{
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
			get {return _text;}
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
		/// _elements starts as an empty array, so null here only follows SetUiElements(null) or a
		/// null constructor argument.
		/// </summary>
		public IUiElement[] GetUiElements()
		{
			if(_elements == null)
			{
				return (IUiElement[])(new System.Collections.ArrayList().ToArray(typeof(IUiElement)));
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
			System.Collections.ArrayList elements = new System.Collections.ArrayList(GetUiElements());
			elements.Add(element);
			_elements = (IUiElement[])(elements.ToArray(typeof(IUiElement)));
		}
		

		/// <summary>
		/// ArrayList.Remove drops only the first equal element and does nothing when the element is
		/// absent.
		/// </summary>
		public void RemoveUiElement(IUiElement element)
		{
			System.Collections.ArrayList elements = new System.Collections.ArrayList(GetUiElements());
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
