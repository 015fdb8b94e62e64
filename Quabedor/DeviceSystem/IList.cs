/*
 * Contract for an item that exposes editable text, a ToolCollection, icons and item headers, and
 * returns a string value looked up by header name.
 */
using System.Collections;
using Quabedor.Shared;

namespace Quabedor.DeviceSystem
{
	public interface IList
	{
		string Text {get; set;}
		ToolCollection Tools {get;}
		Quabedor.Shared.Icons Icons {get;}
		Quabedor.Shared.ItemHeaders ItemHeaders{get;}
		string GetValue(string itemHeader);

    }

}
