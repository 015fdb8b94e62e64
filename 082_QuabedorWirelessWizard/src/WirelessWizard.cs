/*
 * Exposes the wireless wizard as an IUiElement. GetForm first raises the static
 * OnGetSupportedDevices event, when it has handlers, to fill Globals.SupportedDevices. It then
 * stores the INetworkWizard given to the constructor as Globals.gobjDevice and creates the wizard
 * form.
 */
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Shared.AppCfg;

namespace Quabedor.WirelessWizard
{
	public delegate void GetSupportedDevices(object sender, SupportedDevicesEventArgs e);

	public class WirelessWizard : IUiElement
	{
		private INetworkWizard _wizClient;
		public static event GetSupportedDevices OnGetSupportedDevices;

		public WirelessWizard(INetworkWizard wizClient)
		{
			_wizClient = wizClient;

		}

		public Form GetForm()
		{
			if (OnGetSupportedDevices != null)
			{
				SupportedDevicesEventArgs args = new SupportedDevicesEventArgs();
				OnGetSupportedDevices(null,args);
				Globals.SupportedDevices = args.SupportedDevices;
			}

			// Globals.gobjDevice must be set before the form's pages load, because
			// WelcomePage_Load copies every setting from it.
			Globals.gobjDevice = _wizClient;
			return new MyWizardForm();
		}
	
		public Icons Icons
		{
            get { return new Icons("WirelessWiz"); }
		}

		public string Text
		{
            get { return Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_WSWizard"); }
		}

		public string Description
		{
            get { return "Configure your printer for your Wireless network"; }
		}

		public string Name
		{
			get { return "Wireless Wizard"; }
		}

		public virtual UiElementExecute Execute
		{
			get {return null;}
		}

		public bool Enabled
		{
			get { return true; } 
		}

		public IUiElement[] GetUiElements()
		{
			return null;
		}

		public ItemHeaders ItemHeaders
		{
			get
			{
				return new ItemHeaders("Description");
			}
		}

		/// <summary>
		/// Only the "Description" header, the one listed in ItemHeaders, returns text; any other
		/// header gives an empty string.
		/// </summary>
		public string GetValue(string header)
		{
			switch (header)
			{
				case "Description":
					return Description;
			}
			return "";
		}
	}
}
