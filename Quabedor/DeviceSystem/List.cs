using System;
using Quabedor.Shared;

namespace Quabedor.DeviceSystem
{
	/// <summary>
	/// Wraps one of a device's Shared.IList elements for the tree and list view: its id, display
	/// values and the tools among its elements.
	/// </summary>
	public class List : IList
	{
		private Quabedor.Shared.IList _innerList;
		private string _text;
		private ToolCollection _tools = new ToolCollection();

		public List(Quabedor.Shared.IList innerList)
		{
			_innerList = innerList;
			_text = innerList.Text;
			foreach (IUiElement element in Elements)
			{
				if (element is ITool)
					_tools.Add(element.Name, new DeviceTool((ITool)element));
			}
		}

		private IUiElement[] Elements
		{
			get
			{
				IUiElement[] elements = _innerList.GetUiElements();
				return elements == null ? new IUiElement[0] : elements;
			}
		}

		public Quabedor.Shared.IList InnerList
		{
			get { return _innerList; }
		}

		public string Id
		{
			get { return _innerList.GetId(); }
		}

		public string Name
		{
			get { return _innerList.Name; }
		}

		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}

		/// <summary>
		/// The number of elements the list holds.
		/// </summary>
		public int Count
		{
			get { return Elements.Length; }
		}

		public ToolCollection Tools
		{
			get { return _tools; }
		}

		public Icons Icons
		{
			get { return _innerList.Icons; }
		}

		public ItemHeaders ItemHeaders
		{
			get { return _innerList.ItemHeaders; }
		}

		public string GetValue(string itemHeader)
		{
			return _innerList.GetValue(itemHeader);
		}

		/// <summary>
		/// The list's entries, its elements other than tools, each wrapped for the list view.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			System.Collections.ArrayList entries = new System.Collections.ArrayList();
			foreach (IUiElement element in Elements)
			{
				if (element is ITool)
					continue;
				if (element is Quabedor.Shared.IList)
					entries.Add(new List((Quabedor.Shared.IList)element));
				else if (element is IListItem)
					entries.Add(new ListItem((IListItem)element));
			}
			return entries.GetEnumerator();
		}
	}
}
