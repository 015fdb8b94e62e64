/*
 * Wraps a WirelessWizard built from the device as a tool that is always enabled. The constructor
 * creates the wizard and copies its Icons, Description, Name and Text once into fields that the
 * ITool members return. Show gets the wizard's form, raises OnShowForm with this tool as sender,
 * and disposes the form after that call returns.
 */
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.WirelessWizard;

namespace Quabedor.Delta.IPL1060.Shared
{
	public class subWWizard : ITool
	{
		private WirelessWizard.WirelessWizard _wwizard;
		private INetworkWizard _device;

		private Icons _icons;
		private string _description;
		private string _name;
		private string _text;

		public subWWizard(INetworkWizard device)
		{
			_device = device;
			_wwizard = new WirelessWizard.WirelessWizard(device);

			// These values are read only once, so the entry keeps what the wizard reported at
			// construction.
			_icons = _wwizard.Icons;
			_description = _wwizard.Description;
			_name = _wwizard.Name;
			_text = _wwizard.Text;
		}

		public void Show(object sender)
		{
			// The INetworkWizard given to the constructor must also be an IIPLDevice, or the cast
			// on the next line throws InvalidCastException.
			Form form = _wwizard.GetForm();
			((IIPLDevice)_device).OnShowForm(this, new ShowFormEventArgs(form));
			form.Dispose();
		}

		#region Operations for ITool

		public Icons Icons
		{
			get { return _icons; }
		}

		public string Description
		{
			get { return _description; }
		}

		public UiElementExecute Execute
		{
			get { return new UiElementExecute(Show); }
		}

		public string Name
		{
			get { return _name; }
		}

		public string Text
		{
			get { return _text; }
		}

		public bool Enabled
		{
			get { return true; }
		}

		public ItemHeaders ItemHeaders
		{
			get { return new ItemHeaders(new string[] { "Description" }); }
		}

		public string GetValue(string header)
		{
			switch (header)
			{
				case "Description":
					return Description;
				default:
					return "";
			}
		}

		public IUiElement[] GetUiElements()
		{
			return new IUiElement[] { new Tool(Name, "Open", Description, Execute) };
		}
		#endregion
	}
}
