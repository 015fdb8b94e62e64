using Quabedor.Shared;
using Quabedor.Fensanor.IPL2700.UserInterface;

namespace Quabedor.Fensanor.IPL2700.Shared
{
	//---------------------------------------------------------------------------
    /// <summary>
    /// Diagnostics sub system
    /// </summary>
	//---------------------------------------------------------------------------	
	public class subDiagnostics : ITool
	{
		/// <summary>
		/// This class implements ITool rather than ISubsystem but exposes the same members. The
		/// device is only used to build the dialog and raise OnShowForm.
		/// </summary>
		private IIPLDevice _device;

		private Icons _icons = new Icons("Diagnostics");

		private string _description = "Diagnostics";
		/// <summary>
		/// Name, Text and Description all hold the same word, but they are separate fields.
		/// Changing one leaves the others unchanged.
		/// </summary>
		private string _name = "Diagnostics";
		private string _text = "Diagnostics";

		//---------------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="device"></param>
		//---------------------------------------------------------------------------
		public subDiagnostics(IIPLDevice device)
		{
			_device = device;
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Shows the Diagnostics dialog
        /// </summary>
        /// <param name="sender"></param>
		//---------------------------------------------------------------------------
		public void Show(object sender)
		{
			// Each Show builds a new DiagnosticsDlg titled with Text.
			DiagnosticsDlg dlg = new DiagnosticsDlg(_device, Text);
			_device.OnShowForm(_device, new ShowFormEventArgs(dlg));
			// Disposed once OnShowForm returns. The event handler must be done with the form
			// before returning, for example by showing it modally.
			dlg.Dispose();
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Diagnostics Tool icons getter
        /// </summary>
		//---------------------------------------------------------------------------
		public Icons Icons
		{
			get { return _icons; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Diagnostics Tool Description getter
        /// </summary>
		//---------------------------------------------------------------------------
		public string Description
		{
			get { return _description; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Execute Method - calls the Show method
        /// </summary>
		//---------------------------------------------------------------------------
		public UiElementExecute Execute
		{
			// A new delegate bound to Show is created on each read.
			get { return new UiElementExecute(this.Show); }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Diagnostic Tool Name getter
        /// </summary>
		//---------------------------------------------------------------------------
		public string Name
		{
			get { return _name; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Diagnostics Tool Text getter
        /// </summary>
		//---------------------------------------------------------------------------
		public string Text
		{
			get { return _text; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Diagnostics Tool Enabled getter
        /// </summary>
		//---------------------------------------------------------------------------
		public bool Enabled
		{
			get { return true; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Diagnostics Tool Itemheaders getter
        /// </summary>
		//---------------------------------------------------------------------------
		public ItemHeaders ItemHeaders
		{
			// The header string must equal the case label in GetValue character for character.
			get { return new ItemHeaders("Description"); }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Getter for the Diagnostics Description item header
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
					// Any other header, null included, yields an empty string rather than null.
					return "";
			}
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// IUiElements getter
        /// </summary>
        /// <returns>Returns an array of this Sub system's uielements</returns>
		//---------------------------------------------------------------------------
		public IUiElement[] GetUiElements()
		{
			IUiElement[] elements = new IUiElement[1];

			// The array always has one element, an "Open" tool invoking Show.
			elements[0] = new Tool(Name, "Open", Description, Execute);

			return elements;
		}
	}
}
