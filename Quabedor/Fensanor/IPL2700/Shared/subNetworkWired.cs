using System;
using Quabedor.Shared;
using Quabedor.Fensanor.IPL2700.UserInterface;

namespace Quabedor.Fensanor.IPL2700.Shared
{
	//---------------------------------------------------------------------------
    /// <summary>
    /// Network subsystem
    /// </summary>
	//---------------------------------------------------------------------------
	public class subNetworkWired : ISubsystem
	{
		/// <summary>
		/// Used only to construct the dialog and raise OnShowForm. A null device is not rejected
		/// until Show runs.
		/// </summary>
		private IIPLDevice _device;

		// Network Subsystem icons
		private Icons _icons = new Icons("Network");

		// Network Subsystem name and description
		private string _description = "Network configuration";
		/// <summary>
		/// The identifier differs in wording from both Text and the class name. Anything that looks
		/// this entry up by Name must use this exact string.
		/// </summary>
		private string _name = "lanSubsystem";
		private string _text = "Network";

		//---------------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="device"></param>
		//---------------------------------------------------------------------------
		public subNetworkWired(IIPLDevice device)
		{
			_device = device;
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Shows the Wired Network dialog
        /// </summary>
        /// <param name="sender"></param>
		//---------------------------------------------------------------------------
		public void Show(object sender)
		{
			// A new NetworkWiredDlg is built on each Show and titled with Text.
			NetworkWiredDlg dlg = new NetworkWiredDlg(_device, Text);
			_device.OnShowForm(_device, new ShowFormEventArgs(dlg));
			// Disposed once OnShowForm returns, so the event handler must be finished with the
			// form before returning, for example by showing it modally.
			dlg.Dispose();
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Network Subsystem icons
        /// </summary>
		//---------------------------------------------------------------------------				
		public Icons Icons
		{
			get { return _icons; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Network Description
        /// </summary>
		//---------------------------------------------------------------------------
		public string Description
		{
			get { return _description; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Getter that shows the Network dialog
        /// </summary>
		//---------------------------------------------------------------------------
		public UiElementExecute Execute
		{
			// Each read creates a new delegate bound to Show.
			get { return new UiElementExecute(this.Show); }			
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Getter for the Network Subsystem name
        /// </summary>
		//---------------------------------------------------------------------------
		public string Name
		{
			get { return _name; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Getter for the Network Subsystem text
        /// </summary>
		//---------------------------------------------------------------------------
		public string Text
		{
			get { return _text; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Network Subsystem Enabled
        /// </summary>
		//---------------------------------------------------------------------------
		public bool Enabled
		{
			get { return true; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Network Subsystem ItemHeaders
        /// </summary>
		//---------------------------------------------------------------------------
		public ItemHeaders ItemHeaders
		{
			// The header must match the case label in GetValue character for character.
			get { return new ItemHeaders("Description"); }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Gets Network Description item header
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
					// Any other header, null included, returns an empty string rather than null.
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

			// Always a single "Open" tool that invokes Show.
			elements[0] = new Tool(Name, "Open", Description, Execute);

			return elements;
		}
	}
}
