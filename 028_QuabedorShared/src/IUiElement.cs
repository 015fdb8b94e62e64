/*
 * Describes a node in a UI tree: read-only display properties and an enabled flag, child elements
 * from GetUiElements, and column values fetched by header through GetValue.
 */
using System;

namespace Quabedor.Shared
{
    public interface IUiElement
	{
        Icons Icons
        {
            get;
        }

        String Text
        {
            get;
        }

        String Description
		{
			get;
		}

        String Name
		{
			get;
		}

        UiElementExecute Execute
		{
		   get;
		}

        bool Enabled
        {
            get;
        }
       	IUiElement[] GetUiElements();

        ItemHeaders ItemHeaders
        {
            get;
        }

        string GetValue(string itemHeader);

	}

}
