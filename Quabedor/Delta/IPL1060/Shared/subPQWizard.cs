/*
 * Wraps a PQWizard built from the device as a tool that is always enabled. The constructor creates
 * the wizard and reads its Icons, Description, Name and Text once into fields, which the ITool
 * members then return. Show asks the wizard for its form, raises OnShowForm with this tool as
 * sender, and disposes the form afterwards.
 */
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.PQWizard;

namespace Quabedor.Delta.IPL1060.Shared
{
	public class subPQWizard : ITool
	{
		private PQWizard.PQWizard _pqwizard;
		private IPQWizard _device;
		private Icons _icons;
		private string _description;
		private string _name;
		private string _text;

		public subPQWizard(IPQWizard device)
		{
			_device = device;
			_pqwizard = new PQWizard.PQWizard(device);

			_icons = _pqwizard.Icons;
			_description = _pqwizard.Description;
			_name = _pqwizard.Name;
			_text = _pqwizard.Text;

		}

		public void Show(object sender)
		{
			// The device given to the constructor must also implement IIPLDevice, or the cast on
			// the next line throws InvalidCastException.
			Form form = _pqwizard.GetForm();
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
			// The Tool carries the values copied from the wizard, so its label reflects the wizard
			// as it was at construction.
			return new IUiElement[] { new Tool(Name, "Open", Description, Execute) };
		}
		#endregion
	}
}
