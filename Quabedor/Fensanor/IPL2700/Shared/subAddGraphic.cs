using Quabedor.Shared;

namespace Quabedor.Fensanor.IPL2700.Shared
{
	/// <summary>
	/// Adds images to the printer through the AddGraphicDlg.
	/// </summary>
	public class subAddGraphic: ITool, IUiElement
	{
		private IIPLDevice _device;

		private Icons _icons = new Icons("Images");
		private string _description = "Add Image";
		private string _name = "Add Image";
		private string _text = "Add Image";

		public subAddGraphic(IIPLDevice device)
		{
			_device = device;
		}

		/// <summary>
		/// Shows the AddGraphicDlg, titled with Text; the dialog adds to the device's user configuration.
		/// </summary>
		public void Show(object sender)
		{
			Quabedor.Fensanor.IPL2700.UserInterface.AddGraphicDlg dlg = new Quabedor.Fensanor.IPL2700.UserInterface.AddGraphicDlg(_device, Text);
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
