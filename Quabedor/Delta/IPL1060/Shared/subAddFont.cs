// Joined from 052_QuabedorFensanorIPL2700/src/Shared/subAddFont.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using Quabedor.Shared;

namespace Quabedor.Delta.IPL1060.Shared
{
	/// <summary>
	/// Adds fonts to the printer through the AddFontDlg.
	/// </summary>
	public class subAddFont: ITool, IUiElement
	{
		private IIPLDevice _device;

		private Icons _icons = new Icons("Fonts");
		private string _description = "Add Font";
		private string _name = "Add Font";
		private string _text = "Add Font";

		public subAddFont(IIPLDevice device)
		{
			_device = device;
		}

		/// <summary>
		/// Shows the AddFontDlg, titled with Text; the dialog adds to the device's user configuration.
		/// </summary>
		public void Show(object sender)
		{
			Quabedor.Delta.IPL1060.UserInterface.AddFontDlg dlg = new Quabedor.Delta.IPL1060.UserInterface.AddFontDlg(_device, Text);
			_device.OnShowForm(_device, new ShowFormEventArgs(dlg));
			dlg.Dispose();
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
