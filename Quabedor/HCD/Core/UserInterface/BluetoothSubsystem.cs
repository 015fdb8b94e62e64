/*
 * Describes the Bluetooth entry for a configuration page list and opens its dialog. GetUiElements
 * wraps the identifier, the description and the Execute delegate in one Tool. Running that Tool
 * calls Show, which builds a dialog for the stored device and hands it to the device's OnShowForm.
 */
using System.ComponentModel;

using Quabedor.Shared;
using Quabedor.HCD.Core.Device;
using Quabedor.Shared.AppCfg;

namespace Quabedor.HCD.Core.UserInterface
{
	public class BluetoothSubsystem :
		ISubsystem
	{
		private IDevice _device;
		private Icons _icons;

		public BluetoothSubsystem(IDevice device)
		{
			_device = device;
			_icons = new Icons("Bluetooth");
		}

		#region ISubsystem Members

		public Icons Icons
		{
			get { return _icons; }
		}

		public string Name
		{
			get { return "bluetoothSubsystem"; }
		}

		public string Description
		{
			get { return Globals.GetString("ConfigPageDesc_List_Bluetooth"); }
		}

		public string Text
		{
			get { return Globals.GetString("ConfigPageName_ListLabel_Bluetooth"); }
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
			// A null header matches no case and yields an empty string, as does any header other
			// than the literal Description.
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
			BluetoothSubsystemDlg dialog = new BluetoothSubsystemDlg(_device, Text);
			((HcdDevice)_device).OnShowForm(sender, new ShowFormEventArgs(dialog));
			// The dialog is disposed as soon as OnShowForm returns, so nothing may use the form
			// after that call.
			dialog.Dispose();
		}

	}
}
