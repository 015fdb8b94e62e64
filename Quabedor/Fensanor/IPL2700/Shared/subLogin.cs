using System;
using Quabedor.Shared;
using Quabedor.Fensanor.IPL2700.UserInterface;

namespace Quabedor.Fensanor.IPL2700.Shared
{
	//---------------------------------------------------------------------------
    /// <summary>
    /// Login Subsystem
    /// </summary>
	//---------------------------------------------------------------------------
	public class subLogin : ISubsystem
	{
		/// <summary>
		/// Used to supply the user configuration and to raise OnShowForm. A null device is not
		/// rejected until Show runs.
		/// </summary>
		private IIPLDevice _device;

		// Icons
		private Icons _icons = new Icons("Login");

		// Name of Login subsystem and description
		private string _description = "Login";
		/// <summary>
		/// Name, Description and Text share one value but are separate fields, so renaming one
		/// leaves the others as they are.
		/// </summary>
		private string _name = "Login";
		private string _text = "Login";

		//---------------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="device"></param>
		//---------------------------------------------------------------------------
		public subLogin(IIPLDevice device)
		{
			_device = device;
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Shows the Login dialog.
        /// </summary>
        /// <param name="sender"></param>
		//---------------------------------------------------------------------------
		public void Show(object sender)
		{
			// Unlike the settings dialogs, LoginDlg takes no device or title in its constructor.
			LoginDlg dlg = new LoginDlg();
			// The configuration is applied before the form is shown, so it is already in place
			// when the form opens.
			dlg.Config(_device.UserConfig);
			_device.OnShowForm(_device, new ShowFormEventArgs(dlg));
			// Disposed as soon as OnShowForm returns, so the handler must have finished with the
			// form, for example by showing it modally.
			dlg.Dispose();
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Login Subsystem icons
        /// </summary>
		//---------------------------------------------------------------------------
		public Icons Icons
		{
			get { return _icons; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Login Description
        /// </summary>
		//---------------------------------------------------------------------------
		public string Description
		{
			get { return _description; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Getter that shows the Login dialog
        /// </summary>
		//---------------------------------------------------------------------------
		public UiElementExecute Execute
		{
			// A new delegate bound to Show is created on every read.
			get { return new UiElementExecute(this.Show); }			
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Getter for the Login Subsystem name
        /// </summary>
		//---------------------------------------------------------------------------
		public string Name
		{
			get { return _name; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Login Subsystem Text
        /// </summary>
		//---------------------------------------------------------------------------
		public string Text
		{
			get { return _text; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Login Subsystem Enabled
        /// </summary>
		//---------------------------------------------------------------------------
		public bool Enabled
		{
			get { return true; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Login Subsystem ItemHeaders
        /// </summary>
		//---------------------------------------------------------------------------
		public ItemHeaders ItemHeaders
		{
			// The header string must equal the case label in GetValue exactly.
			get { return new ItemHeaders("Description"); }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Gets Login Description item header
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
					// Unmatched headers, including null or a different casing, return an empty
					// string, never null.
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

			// The array always contains exactly one "Open" tool that runs Show.
			elements[0] = new Tool(Name, "Open", Description, Execute);

			return elements;
		}
	}
}
