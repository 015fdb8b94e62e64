/*
 * Exposes a factory-default wizard as a tool entry. The constructor creates a FactoryDefaultWizard
 * for the given device and copies its icons, description, name and text into fields that the
 * getters return. Show asks the wizard for a form, hands it to the device's OnShowForm and
 * disposes it afterwards. GetUiElements offers one "Open" tool whose Execute delegate calls Show,
 * and GetValue answers only the "Description" header.
 */
using System;
using System.Windows.Forms;

using Quabedor.FactoryDefaultWizard;
using Quabedor.Shared;

namespace Quabedor.Fensanor.IPL2700.Shared
{
	//---------------------------------------------------------------------------
    /// <summary>
    /// Factory Default Tool
    /// </summary>
	//---------------------------------------------------------------------------
	public class subFactoryDefault : ITool
	{
		/// <summary>
		/// The constructor builds this once per tool, and every Show reuses it.
		/// </summary>
		private FactoryDefaultWizard.FactoryDefaultWizard _fwizard;
		/// <summary>
		/// This is the same device handed to the wizard, and Show relies on it also being an
		/// IIPLDevice.
		/// </summary>
		private IFactoryDefaultWizard _device;

		// Tool settings
		private Icons _icons;
		/// <summary>
		/// Together with _icons, the constructor fills these from the wizard, and they never change
		/// afterwards.
		/// </summary>
		private string _description;
		private string _name;
		private string _text;

		//---------------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="device"></param>
		//---------------------------------------------------------------------------
		public subFactoryDefault(IFactoryDefaultWizard device)
		{
			_device = device;
			_fwizard = new FactoryDefaultWizard.FactoryDefaultWizard(device);

			// Each value is read once, and the getters return the stored values without asking the
			// wizard again, so a value the wizard reports later is not picked up.
			_icons = _fwizard.Icons;
			_description = _fwizard.Description;
			_name = _fwizard.Name;
			_text = _fwizard.Text;
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Shows the Factory Default Wizard form.
        /// </summary>
        /// <param name="sender"></param>
		//---------------------------------------------------------------------------
		public void Show(object sender)
		{
			// The form comes from the wizard on every call. The next line casts the device to
			// IIPLDevice, which throws InvalidCastException if the device does not implement that
			// interface, and it passes this tool, not the device, as sender.
			Form form = _fwizard.GetForm();
			((IIPLDevice)_device).OnShowForm(this, new ShowFormEventArgs(form));
			// The form is disposed as soon as OnShowForm returns, so it must not be used after
			// that.
			form.Dispose();
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Factory Defaults Tool icons
        /// </summary>
		//---------------------------------------------------------------------------				
		public Icons Icons
		{
			get { return _icons; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Factory Default Description
        /// </summary>
		//---------------------------------------------------------------------------
		public string Description
		{
			get { return _description; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Getter that shows the Factory Defaults dialog
        /// </summary>
		//---------------------------------------------------------------------------
		public UiElementExecute Execute
		{
			// Each read returns a new delegate bound to Show.
			get { return new UiElementExecute(this.Show); }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Factory Default Name getter
        /// </summary>
		//---------------------------------------------------------------------------
		public string Name
		{
			get { return _name; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Factory Default Text getter
        /// </summary>
		//---------------------------------------------------------------------------
		public string Text
		{
			get { return _text; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Factory Default Enabled Getter
        /// </summary>
		//---------------------------------------------------------------------------
		public bool Enabled
		{
			// Always true, so the tool is never disabled from here.
			get { return true; }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Factory Default ItemHeaders getter
        /// </summary>
		//---------------------------------------------------------------------------
		public ItemHeaders ItemHeaders
		{
			// Each read returns a fresh instance, and "Description" is the only header GetValue
			// answers.
			get { return new ItemHeaders("Description"); }
		}

		//---------------------------------------------------------------------------
        /// <summary>
        /// Gets the Description item header
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
		//---------------------------------------------------------------------------
		public string GetValue(string header)
		{
			// The match is case-sensitive, and every other header, null included, falls to default
			// and yields an empty string.
			switch(header)
			{
				case "Description":
					return Description;
				default:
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

			// The single element is a tool built from Name, "Open", Description and the Execute
			// delegate that calls Show.
			elements[0] = new Tool(Name, "Open", Description, Execute);

			return elements;
		}
	}
}
