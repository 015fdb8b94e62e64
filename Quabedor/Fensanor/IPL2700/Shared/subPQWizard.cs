/*
 * Wraps a wizard built from the given device as a listable tool. The constructor reads the
 * wizard's icons, description, name and text once. Show takes the wizard's form, hands it to the
 * device's OnShowForm with this tool as sender, and then disposes it. GetUiElements exposes a
 * single Open tool whose action is Execute, which leads back to Show.
 */
using Quabedor.Shared;

namespace Quabedor.Fensanor.IPL2700.Shared
{
	/// <summary>
	/// Summary description for subPQWizard.
	/// </summary>
	public class subPQWizard: ITool, IUiElement
	{
		private Quabedor.PQWizard.PQWizard _pqwizard;
		private IPQWizard _device;
		private Icons _icons;
		private string _description;
		private string _name;
		private string _text;

		public subPQWizard(IPQWizard device)
		{
			_device = device;
			_pqwizard = new Quabedor.PQWizard.PQWizard(device);
			// These four values are read once here, and the properties below return the stored
			// values without asking the wizard again.
			_icons = _pqwizard.Icons;
			_description = _pqwizard.Description;
			_name = _pqwizard.Name;
			_text = _pqwizard.Text;
		}

		public void Show(object sender)
		{
			// The device is cast to IIPLDevice for OnShowForm, which throws InvalidCastException
			// if the object passed in as IPQWizard does not also implement that interface.
			System.Windows.Forms.Form frm = _pqwizard.GetForm();
			((IIPLDevice)_device).OnShowForm(this, new ShowFormEventArgs(frm));
			// Disposed as soon as OnShowForm returns, so the form cannot be used after that call.
			frm.Dispose();
		}

		#region IUiElement Members

		public Icons Icons
		{
			get
			{
				return _icons;
			}
		}

		public string Description
		{
			get
			{
				return _description;
			}
		}

		public UiElementExecute Execute
		{
			get
			{
				return new UiElementExecute(Show);
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
		}

		public string Text
		{
			get
			{
				return _text;
			}
		}

		public bool Enabled
		{
			get
			{
				return true;
			}
		}
		#endregion

		#region ISearchable Members

		public ItemHeaders ItemHeaders
		{
			get
			{
				return new ItemHeaders(new string[]{"Description"});
			}
		}

		public string GetValue(string header)
		{
			switch (header)
			{
				case "Description":
					return Description;
			}
			// Any header other than Description, including null, falls through to an empty string.
			return "";
		}
		#endregion

		#region IListableElement Members

		public IUiElement[] GetUiElements()
		{
			IUiElement[] uiElements = new IUiElement[1];
			uiElements[0] = new Tool(Name, "Open", Description, Execute);
			return uiElements;
		}

		#endregion
	}
}
