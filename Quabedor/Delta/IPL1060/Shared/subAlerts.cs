// Joined from 052_QuabedorFensanorIPL2700/src/Shared/subAlerts.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Shared;
using Quabedor.Delta.IPL1060.UserInterface;

namespace Quabedor.Delta.IPL1060.Shared
{
	//---------------------------------------------------------------------------
    /// <summary>
    /// Alerts Subsystem
    /// </summary>
	//---------------------------------------------------------------------------
    public class subAlerts : ISubsystem
    {
        /// <summary>
        /// Used only to build the dialog and raise OnShowForm. A null device is not rejected here
        /// and only fails once Show runs.
        /// </summary>
        private IIPLDevice _device;

        // Icons
        private Icons _icons = new Icons("Alert");

        // Name of the Alerts Subsystem
        private string _description = "Alerts configuration";
        /// <summary>
        /// Name identifies the Tool entry and Text becomes the dialog title. They hold different
        /// strings, so changing one leaves the other as it is.
        /// </summary>
        private string _name = "alertsSubsystem";
        private string _text = "Alerts";

		//---------------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="device"></param>
		//---------------------------------------------------------------------------
        public subAlerts(IIPLDevice device)
        {
            _device = device;
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Shows the alerts dialog.
        /// </summary>
        /// <param name="sender"></param>
		//---------------------------------------------------------------------------
        public void Show(object sender)
        {
            // A fresh dialog is built on every Show, titled with Text.
            AlertsDlg dlg = new AlertsDlg(_device, Text);
            _device.OnShowForm(_device, new ShowFormEventArgs(dlg));
            // Disposed as soon as OnShowForm returns. Whatever handles that event must be finished
            // with the form by then, for example by showing it modally.
            dlg.Dispose();
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Alerts Subsystem icons
        /// </summary>
		//---------------------------------------------------------------------------
        public Icons Icons
        {
            get { return _icons; }
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Alerts Description
        /// </summary>
		//---------------------------------------------------------------------------
        public string Description
        {
            get { return _description; }
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Getter that shows the Alerts dialog
        /// </summary>
		//---------------------------------------------------------------------------
        public UiElementExecute Execute
        {
            // Each read creates a new delegate bound to Show, so two reads never return the same
            // instance.
            get { return new UiElementExecute(this.Show); }
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Getter for the Alerts Subsystem name
        /// </summary>
		//---------------------------------------------------------------------------
        public string Name
        {
            get { return _name; }
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Alerts Subsystem Text
        /// </summary>
		//---------------------------------------------------------------------------
        public string Text
        {
            get { return _text; }
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Alerts Subsystem Enabled
        /// </summary>
		//---------------------------------------------------------------------------
        public bool Enabled
        {
            get { return true; }
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Alerts Subsystem ItemHeaders
        /// </summary>
		//---------------------------------------------------------------------------
        public ItemHeaders ItemHeaders
        {
            // This header string must match the case label in GetValue exactly, or the column
            // comes back empty.
            get { return new ItemHeaders("Description"); }
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// Gets Alerts Description item header
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
		//---------------------------------------------------------------------------
        public string GetValue(string header)
        {
            switch (header)
            {
                case "Description":
                    return Description;
                default:
                    // Any other header, including a null one or one differing only in case, yields
                    // an empty string, never null.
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

            // The result always holds exactly one element: an "Open" tool that runs Show through
            // Execute.
            elements[0] = new Tool(Name, "Open", Description, Execute);

            return elements;
        }
    } 
}
