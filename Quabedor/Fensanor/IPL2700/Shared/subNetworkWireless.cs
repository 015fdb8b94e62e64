using System;
using Quabedor.Shared;
using Quabedor.Fensanor.IPL2700.UserInterface;

namespace Quabedor.Fensanor.IPL2700.Shared
{
	//---------------------------------------------------------------------------
    /// <summary>
    /// Wireless Network Subsystem
    /// </summary>
	//---------------------------------------------------------------------------
	public class subNetworkWireless : ISubsystem
	{
		/// <summary>
		/// Only used to build the dialog and to raise OnShowForm. A null device is not caught here
		/// and fails once Show runs.
		/// </summary>
		private IIPLDevice _device;

		// Icons for this Subsystem
		private Icons _icons = new Icons("Wireless");

		// Name of Wireless Subsystem and description
		private string _description = "Wireless network configuration";
		/// <summary>
		/// The identifier differs from Text and the class name. Anything that finds this entry by
		/// Name has to use this exact string.
		/// </summary>
		private string _name = "wlanSubsystem";
		private string _text = "Wireless Network";

		//---------------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="device"></param>
		//---------------------------------------------------------------------------
		public subNetworkWireless(IIPLDevice device)
		{
			_device = device;
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Shows the Wireless Network dialog
        /// </summary>
        /// <param name="sender"></param>
		//---------------------------------------------------------------------------
		public void Show(object sender)
		{
			// A new NetworkWirelessDlg is created on every Show and titled with Text.
			NetworkWirelessDlg dlg = new NetworkWirelessDlg(_device, Text);
			_device.OnShowForm(_device, new ShowFormEventArgs(dlg));
			// Disposed as soon as OnShowForm returns, so the handler must have finished with the
			// form by then, for example by showing it modally.
			dlg.Dispose();
		}
		
		//---------------------------------------------------------------------------
        /// <summary>
        /// Wireless Network Subsystem icons
        /// </summary>
		//---------------------------------------------------------------------------		
		public Icons Icons
		{
			get { return _icons; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Wireless Network Description
        /// </summary>
		//---------------------------------------------------------------------------
		public string Description
		{
			get { return _description; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Getter that shows the Wireless Network dialog
        /// </summary>
		//---------------------------------------------------------------------------
		public UiElementExecute Execute
		{
			// Every read returns a new delegate bound to Show.
			get { return new UiElementExecute(this.Show); }			
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Getter for the WirelessNetwork Subsystem name
        /// </summary>
		//---------------------------------------------------------------------------
		public string Name
		{
			get { return _name; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Getter for the Wireless Network Subsystem text
        /// </summary>
		//---------------------------------------------------------------------------
		public string Text
		{
			get { return _text; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Wireless Subsystem Enabled
        /// </summary>
		//---------------------------------------------------------------------------
		public bool Enabled
		{
			get { return true; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Wireless Subsystem ItemHeaders
        /// </summary>
		//---------------------------------------------------------------------------
		public ItemHeaders ItemHeaders
		{
			// The header text must equal the case label in GetValue exactly.
			get { return new ItemHeaders("Description"); }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Gets Wireless Description item header
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
		//---------------------------------------------------------------------------
		public string GetValue(string header)
		{
			switch(header)
			{
				case "Description":
					return Description;
				default:
					// Unknown headers, null, or a different casing of "Description" give an empty
					// string rather than null.
					return "";
			}
		}	

		//---------------------------------------------------------------------------
        /// <summary>
        /// Getter for the IUiElements collection
        /// </summary>
        /// <returns>Array of IUiElement objects.</returns>
		//---------------------------------------------------------------------------
		public IUiElement[] GetUiElements()
		{
			IUiElement[] elements = new IUiElement[1];

			// The array always holds exactly one element, an "Open" tool that runs Show through
			// Execute.
			elements[0] = new Tool(Name, "Open", Description, Execute);

			return elements;
		}
	}
}
