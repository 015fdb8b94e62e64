/*
 * Exposes the language wizard as a UI element with a fixed name, text, description and icon.
 * GetForm is the entry point. It raises the static OnGetSupportedDevices event so a subscriber can
 * supply the supported devices, stores them and the device client in Globals, and returns a new
 * wizard form whose pages read both from there.
 */
using System.Windows.Forms;

using Quabedor.Shared;

namespace Quabedor.LanguageWizard
{
	/// <summary>
	/// Provide the interface for the Language wizard
	/// </summary>
	public class LanguageWizard : IUiElement
	{
		
		ILanguageWizard _wizClient;

		public delegate void GetSupportedDevices(object sender, SupportedDevicesEventArgs e);
		public static event GetSupportedDevices OnGetSupportedDevices;

		public LanguageWizard(ILanguageWizard wizClient)
		{
			this._wizClient = wizClient;
		}

		public Form GetForm()
		{
			
			// With no subscriber, Globals.SupportedDevices keeps whatever value it had before.
			if (OnGetSupportedDevices != null)
			{
				SupportedDevicesEventArgs sdea = new SupportedDevicesEventArgs();
				OnGetSupportedDevices(null, sdea);
				Globals.SupportedDevices = sdea.SupportedDevices;
			}
			Globals.gobjDevice = _wizClient;
			return new MyWizardForm();
			
		}
		
		public Shared.Icons Icons
		{
			get
			{
				return new Quabedor.Shared.Icons("LanguageWiz");
			}
		}

		public string  Text
		{
			get
			{
				return "Language Wizard";
			}
		}

		public string Description
		{
			get
			{
				return "Change the command language on your printer";
			}
		}

		public string Name
		{
			get
			{
				return "Language Wizard";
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
				return new ItemHeaders(new string[]{"Description"});
			}
		}

		/// <summary>
		/// Only "Description", the one header listed in ItemHeaders, has a value; any other header
		/// gives an empty string.
		/// </summary>
		public string GetValue(string header)
		{
			switch (header)
			{
				case "Description":
					return this.Description;
				default:
					return "";
			}
		}


	}
}
