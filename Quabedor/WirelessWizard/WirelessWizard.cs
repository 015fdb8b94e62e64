/*
 * Presents the wireless wizard as a UI element. GetForm raises the static event to collect
 * supported devices, stores the device client in Globals, and builds a new wizard form. The other
 * members return fixed text and flags.
 */
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Resources;

using Quabedor.Shared;

namespace Quabedor.WirelessWizard
{
	public class WirelessWizard : IUiElement
	{
		INetworkWizard _wizClient;

		/// <summary>
		/// Static, so it is shared by every instance. Handlers fill e.SupportedDevices.
		/// </summary>
		public static event GetSupportedDevices OnGetSupportedDevices;

		public WirelessWizard(INetworkWizard wizClient)
		{
			_wizClient = wizClient;
		}

		public Form GetForm()
		{
			// With no subscriber, Globals.SupportedDevices keeps whatever value it had before.
			if(OnGetSupportedDevices != null)
			{
				SupportedDevicesEventArgs e = new SupportedDevicesEventArgs();
				OnGetSupportedDevices(null, e);
				Globals.SupportedDevices = e.SupportedDevices;
			}

			// Must be set before the WEP page's Next calls ValidateWepKey.
			Globals.gobjDevice = _wizClient;

			return new MyWizardForm();
		}

		public Icons Icons
		{
			get
			{
				return new Icons("NetworkWiz");
			}
		}

		public string Text
		{
			get
			{
				return "Wireless Setup Wizard";
			}
		}

		public string Description
		{
			get
			{
				return "Configure your printer for your network";
			}
		}

		public string Name
		{
			get
			{
				return "Wireless Wizard";
			}
		}
		
		public virtual UiElementExecute Execute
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
				return true;
			}
		}

		public IUiElement[] GetUiElements()
		{
			return null;
		}

		public ItemHeaders ItemHeaders
		{
			get
			{
				return new ItemHeaders(new string[] { "Description" });
			}
		}

		/// <summary>
		/// Only "Description" maps to a value, and any other header gives an empty string.
		/// </summary>
		public string GetValue (string header)
		{
			switch (header)
			{
				case "Description":
					return Description;
				default:
					return "";
			}
		}
	}
}
