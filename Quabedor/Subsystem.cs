using System;
using Quabedor.Shared;

namespace Quabedor
{
	/// <summary>
	/// Wraps one of a device's ISubsystem elements for the tree and list view: its display values
	/// come from the inner element and its tools are the ITool elements it holds.
	/// </summary>
	public class Subsystem : Quabedor.DeviceSystem.IList
	{
		private ISubsystem _innerSubsystem;
		private string _text;
		private ToolCollection _tools = new ToolCollection();

		public Subsystem(ISubsystem innerSubsystem)
		{
			_innerSubsystem = innerSubsystem;
			_text = innerSubsystem.Text;
			IUiElement[] elements = innerSubsystem.GetUiElements();
			if (elements != null)
			{
				foreach (IUiElement element in elements)
				{
					if (element is ITool)
						_tools.Add(element.Name, new DeviceTool((ITool)element));
				}
			}
		}

		public ISubsystem InnerSubsystem
		{
			get { return _innerSubsystem; }
		}

		public string Name
		{
			get { return _innerSubsystem.Name; }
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
			get { return _innerSubsystem.Icons; }
		}

		public ItemHeaders ItemHeaders
		{
			get { return _innerSubsystem.ItemHeaders; }
		}

		public string GetValue(string itemHeader)
		{
			return _innerSubsystem.GetValue(itemHeader);
		}
	}
}
