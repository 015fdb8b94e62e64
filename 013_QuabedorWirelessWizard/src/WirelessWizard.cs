/*
 * Presents a network setup wizard as a listable UI element with a fixed title, icon and
 * description; GetForm places the injected wizard client in shared global state, then returns a
 * new wizard form.
 */
using System.Windows.Forms;
using Quabedor.Shared;

namespace Quabedor.WirelessWizard
{
	public class WirelessWizard : IUiElement
	{
		private INetworkWizard _wizClient = null;

		public WirelessWizard(INetworkWizard wizClient)
		{
			_wizClient = wizClient;
		}

		#region IUiElement Members

		public Form GetForm()
		{
			// Assigned before the form is built; each call overwrites the shared field with this
			// instance's client.
			Globals.gobjDevice = _wizClient;
			return new MyWizardForm();
		}

		public Icons Icons
		{
			get { return new Icons("NetworkWiz"); }
		}

		public string Text
		{
			get { return "Network Setup Wizard";	}
		}

		public string Description
		{
			get { return "Configure your printer for your network"; }
		}

		public string Name
		{
			get { return "Wireless Wizard";}
		}

		public virtual UiElementExecute Execute
		{
			get { return null; }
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
			get {return new ItemHeaders(new string[]{"Description"});}
		}

		/// <summary>
		/// Only the "Description" header has a value; any other header, null included, yields an
		/// empty string.
		/// </summary>
		public string GetValue(string header)
		{
			switch(header)
			{
				case "Description": return Description;
			}

			return "";
		}

		#endregion
	}
}
