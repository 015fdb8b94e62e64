using System;
using Quabedor.Shared;

namespace Quabedor.DeviceSystem
{
	/// <summary>
	/// Wraps one entry of a device's list (a Shared.IListItem, such as a font or an image) for the
	/// list view: its display values and the tools among its elements.
	/// </summary>
	public class ListItem : IList
	{
		private IListItem _innerItem;
		private string _text;
		private ToolCollection _tools = new ToolCollection();

		public ListItem(IListItem innerItem)
		{
			_innerItem = innerItem;
			_text = innerItem.Text;
			IUiElement[] elements = innerItem.GetUiElements();
			if (elements != null)
			{
				foreach (IUiElement element in elements)
				{
					if (element is ITool)
						_tools.Add(element.Name, new DeviceTool((ITool)element));
				}
			}
		}

		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}

		public ToolCollection Tools
		{
			get { return _tools; }
		}

		public Icons Icons
		{
			get { return _innerItem.Icons; }
		}

		public ItemHeaders ItemHeaders
		{
			get { return _innerItem.ItemHeaders; }
		}

		public string GetValue(string itemHeader)
		{
			return _innerItem.GetValue(itemHeader);
		}
	}
}
