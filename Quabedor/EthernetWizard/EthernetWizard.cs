using System.Windows.Forms;

using Quabedor.Shared;

namespace Quabedor.EthernetWizard
{
	/// <summary>
	/// Provides the interface for the Ethernet wizard. The devices' NetworkWizTool derives
	/// from it and overrides Execute to show the form from GetForm.
	/// </summary>
	public class EthernetWizard : IUiElement
	{
		INetworkWizard _wizClient;

		public EthernetWizard(INetworkWizard wizClient)
		{
			this._wizClient = wizClient;
		}

		/// <summary>
		/// The pages read gobjDevice from Globals, so it is set before the form is created; the
		/// choices of an earlier run are cleared.
		/// </summary>
		public Form GetForm()
		{
			Globals.gobjDevice = _wizClient;
			Globals.LastPage = "";
			Globals.SetIPv6Setting = false;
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
				return "Ethernet Wizard";
			}
		}

		public string Description
		{
			get
			{
				return "Configure the wired network settings of your printer";
			}
		}

		public string Name
		{
			get
			{
				return "Ethernet Wizard";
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
		/// Only the "Description" header has a value. Any other header gives an empty string.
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
