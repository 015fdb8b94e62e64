/*
 * Exposes wireless network configuration as a subsystem entry that is always enabled. Show builds
 * a NetworkWirelessDlg titled with Text, hands it to the device through OnShowForm, and disposes
 * it once that call returns. Execute wraps Show in a new delegate each time it is read, and
 * GetUiElements packages that delegate into a single Tool labelled "Open".
 */
using System.Windows.Forms;

using Quabedor.Shared;
using Quabedor.Delta.IPL1060.UserInterface;

namespace Quabedor.Delta.IPL1060.Shared
{
	// Subsystem wlan

	public class subNetworkWireless : ISubsystem
	{
		private IIPLDevice _device;

		private Icons _icons = new Icons("Wireless");
		private string _description = "Wireless network configuration";
		private string _name = "wlanSubsystem";
		private string _text = "Wireless Network";

		public subNetworkWireless(IIPLDevice device)
		{
			_device = device;
		}

		public void Show(object sender)
		{
			NetworkWirelessDlg form = new NetworkWirelessDlg(_device, Text);
			_device.OnShowForm(_device, new ShowFormEventArgs(form));
			// The form is disposed as soon as OnShowForm returns, so whatever displays it must be
			// finished with it by then.
			form.Dispose();
		}

		#region Operations for ISubsystem

		public Icons Icons
		{
			get { return _icons; }
		}

		public string Description
		{
			get { return _description; }
		}

		public UiElementExecute Execute
		{
			get { return new UiElementExecute(Show); }
		}

		public string Name
		{
			get { return _name; }
		}

		public string Text
		{
			get { return _text; }
		}

		public bool Enabled
		{
			get { return true; }
		}

		public ItemHeaders ItemHeaders
		{
			get { return new ItemHeaders(new string[] { "Description" }); }
		}

		/// <summary>
		/// Only the "Description" column listed by ItemHeaders has a value; any other header,
		/// including null, yields an empty string.
		/// </summary>
		public string GetValue(string header)
		{
			switch (header)
			{
				case "Description":
					return Description;
				default:
					return "";
			}
		}

		public IUiElement[] GetUiElements()
		{
			return new IUiElement[] { new Tool(Name, "Open", Description, Execute) };
		}

		#endregion
	}
}
