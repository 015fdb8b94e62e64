// Joined from 052_QuabedorFensanorIPL2700/src/Shared/subAvalanche.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Shared;
using Quabedor.Delta.IPL1060.UserInterface;

namespace Quabedor.Delta.IPL1060.Shared
{
	//---------------------------------------------------------------------------
    /// <summary>
    /// Avalanche Subsystem
    /// </summary>
	//---------------------------------------------------------------------------
	public class subAvalanche : ISubsystem
	{
		/// <summary>
		/// Kept to construct the dialog and to raise OnShowForm. A null device is not caught here
		/// and surfaces only when Show runs.
		/// </summary>
		private IIPLDevice _device;

		// Icons
		private Icons _icons = new Icons("Avalanche");

		// Name of the Avalanche Subsystem
		private string _description = "Avalanche configuration";
		/// <summary>
		/// Name is the identifier handed to the Tool, while Text is the dialog title. They differ,
		/// so each can be changed on its own.
		/// </summary>
		private string _name = "avalancheSubsystem";
		private string _text = "Avalanche";

		//---------------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="device"></param>
		//---------------------------------------------------------------------------
		public subAvalanche(IIPLDevice device)
		{
			_device = device;
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Shows the Avalanche dialog.
        /// </summary>
        /// <param name="sender"></param>
		//---------------------------------------------------------------------------
		public void Show(object sender)
		{
			// A new AvalancheDlg is created on every Show and given Text as its title.
			AvalancheDlg dlg = new AvalancheDlg(_device, Text);
			_device.OnShowForm(_device, new ShowFormEventArgs(dlg));
			// Disposed right after OnShowForm returns, so the handler of that event must have
			// closed the form before returning, such as by showing it modally.
			dlg.Dispose();
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Avalanche Subsystem icons
        /// </summary>
		//---------------------------------------------------------------------------				
		public Icons Icons
		{
			get { return _icons; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Avalanche Description
        /// </summary>
		//---------------------------------------------------------------------------
		public string Description
		{
			get { return _description; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Getter that shows the Avalanche dialog
        /// </summary>
		//---------------------------------------------------------------------------
		public UiElementExecute Execute
		{
			// Every read returns a new delegate bound to Show.
			get { return new UiElementExecute(this.Show); }			
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Getter for the Avalanche Subsystem name
        /// </summary>
		//---------------------------------------------------------------------------
		public string Name
		{
			get { return _name; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Avalanche Subsystem Text
        /// </summary>
		//---------------------------------------------------------------------------
		public string Text
		{
			get { return _text; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Avalanche Subsystem Enabled
        /// </summary>
		//---------------------------------------------------------------------------
		public bool Enabled
		{
			get { return true; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Avalanche Subsystem ItemHeaders
        /// </summary>
		//---------------------------------------------------------------------------
		public ItemHeaders ItemHeaders
		{
			// The header text has to equal the case label in GetValue exactly, since the switch is
			// case-sensitive.
			get { return new ItemHeaders("Description"); }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Gets the Avalanche Description item header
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
					// Unknown headers, a null header, or a different casing of "Description" all
					// give an empty string rather than null.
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

			// Always exactly one element, an "Open" tool whose action is Show.
			elements[0] = new Tool(Name, "Open", Description, Execute);

			return elements;
		}
	}
}
