/*
 * Describes the serial communication entry for a configuration page list and opens its dialog. A
 * Tool from GetUiElements runs Show through Execute. Show creates the dialog for the stored device
 * with the localized Text, passes it to the device's OnShowForm and disposes it afterwards.
 */
using System.ComponentModel;

using Quabedor.Shared;
using Quabedor.HCD.Core.Device;
using Quabedor.Shared.AppCfg;

namespace Quabedor.HCD.Core.UserInterface
{
	public class SerialcommSubsystem :
		ISubsystem
	{
		private IDevice _device;
		private Icons _icons;
	
		public SerialcommSubsystem(IDevice device)
		{
			_device = device;
			_icons = new Icons("Serial");
		}

		#region ISubsystem Members

		public Icons Icons
		{
			get { return _icons; }
		}

		public string Name
		{
			get { return "serialcommSubsystem"; }
		}

		public string Description
		{
			get { return Globals.GetString("ConfigPageDesc_List_Serial"); }
		}

		public string Text
		{
			get { return Globals.GetString("ConfigPageName_ListLabel_Serial"); }
		}

		public int HelpID
		{
			get { return 0; }
		}

		public string HelpFile
		{
			get { return null; }
		}

		public IUiElement[] GetUiElements()
		{
			// The Description passed to the Tool is the string looked up at the moment of this
			// call.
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
			SerialcommSubsystemDlg dialog = new SerialcommSubsystemDlg(_device, Text);
			((HcdDevice)_device).OnShowForm(sender, new ShowFormEventArgs(dialog));
			dialog.Dispose();
		}

	}
}
