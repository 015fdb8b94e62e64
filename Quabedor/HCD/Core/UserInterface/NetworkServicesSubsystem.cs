/*
 * Describes the network services entry for a configuration page list and opens its dialog through
 * the device's OnShowForm. Name returns an identifier that starts with an upper-case letter, so
 * any lookup by Name must use this exact casing.
 */
using System.ComponentModel;

using Quabedor.Shared;
using Quabedor.HCD.Core.Device;
using Quabedor.Shared.AppCfg;

namespace Quabedor.HCD.Core.UserInterface
{
	public class NetworkServicesSubsystem :
		ISubsystem
	{
		private IDevice _device;
		private Icons _icons;

		public NetworkServicesSubsystem(IDevice device)
		{
			_device = device;
			_icons = new Icons("NetworkServices");
		}

		#region ISubsystem Members

		public Icons Icons
		{
			get { return _icons; }
		}

		public string Name
		{
			get { return "NetworkServicesSubsystem"; }
		}

		public string Description
		{
			get { return Globals.GetString("ConfigPageDesc_List_Services"); }
		}

		public string Text
		{
			get { return Globals.GetString("ConfigPageName_ListLabel_Services"); }
		}

		public int HelpID
		{
			get { return 0;} 
		}

		public string HelpFile
		{
			get { return null; }
		}

		public IUiElement[] GetUiElements()
		{
			return new IUiElement[1]{new Tool(Name, "Open", Description, Execute)};
		}

		public bool Enabled
		{
			get { return true; }
		}

		#endregion

		#region IUiElement Members

		public UiElementExecute Execute
		{
			// Each read creates a new delegate object bound to Show rather than returning a stored
			// one.
			get{return new UiElementExecute(Show);}
		}

		public ItemHeaders ItemHeaders
		{
			get { return new ItemHeaders(new string[1]{"Description"}); }
		}

		public string GetValue(string header)
		{
			switch (header)
			{
				case "Description":
					{return Description;}
			}
			return "";
		}

		#endregion

		public void Show(object sender)
		{
			//Show Dialog.
			NetworkServicesSubsystemDlg dialog = new NetworkServicesSubsystemDlg(_device, Text);
			((HcdDevice)_device).OnShowForm(sender, new ShowFormEventArgs(dialog));
			dialog.Dispose();
		}

	}
}
