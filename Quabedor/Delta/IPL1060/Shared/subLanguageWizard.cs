/*
 * Menu entry that offers the language wizard for the device, in the same way subWWizard offers
 * the wireless wizard.
 */
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.LanguageWizard;

namespace Quabedor.Delta.IPL1060.Shared
{
	public class subLanguageWizard : ITool
	{
		private LanguageWizard.LanguageWizard _wizard;
		private ILanguageWizard _device;

		private Icons _icons;
		private string _description;
		private string _name;
		private string _text;

		/// <summary>
		/// The wizard's icons, description, name and text are read once here; later changes on the
		/// wizard are not reflected.
		/// </summary>
		public subLanguageWizard(ILanguageWizard device)
		{
			_device = device;
			_wizard = new LanguageWizard.LanguageWizard(device);

			_icons = _wizard.Icons;
			_description = _wizard.Description;
			_name = _wizard.Name;
			_text = _wizard.Text;
		}

		public void Show(object sender)
		{
			Form form = _wizard.GetForm();
			((IIPLDevice)_device).OnShowForm(this, new ShowFormEventArgs(form));
			// The wizard form is disposed as soon as the hook returns.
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
