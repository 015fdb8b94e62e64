/*
 * Presents serial communication configuration as a subsystem entry whose name, text, description
 * and icon key are all fixed. Show builds a SerCommIPLDlg for the device, titled with Text, and
 * passes it to the device's OnShowForm with the device itself as sender. It then disposes the
 * dialog. Execute and the single Open tool from GetUiElements both lead to Show, and GetValue
 * answers only the Description header.
 */
namespace Quabedor.Fensanor.IPL2700.Shared
{
	/// <summary>
	/// Summary description for SerialCommReceiveconfiguration.
	/// </summary>
	public class subSerCommIPL: Quabedor.Shared.ISubsystem, Quabedor.Shared.IUiElement
	{
		private IIPLDevice _device;
		private Quabedor.Shared.Icons _icons = new Quabedor.Shared.Icons("Serial");

		//IUiElemnt
		private string _description = "Serial comm. configuration";
		private string _name = "serialcommSubsystem";
		private string _text = "Serial Comm";

		public subSerCommIPL(Fensanor.IPL2700.Shared.IIPLDevice device)
		{
			_device = device;
		}

		public void Show(object sender) 
		{
			// Text is passed as the dialog title, so changing _text also changes the dialog
			// caption.
			Quabedor.Fensanor.IPL2700.UserInterface.SerCommIPLDlg dlg = new Quabedor.Fensanor.IPL2700.UserInterface.SerCommIPLDlg(_device, Text);
			_device.OnShowForm(_device, new Quabedor.Shared.ShowFormEventArgs(dlg));
			// Disposed right after OnShowForm returns, so the dialog is unusable once that call
			// ends.
			dlg.Dispose();
		}

		#region IUiElement Members

		public Quabedor.Shared.Icons Icons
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

		public Quabedor.Shared.UiElementExecute Execute
		{
			get
			{
				return new Quabedor.Shared.UiElementExecute(Show);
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

		public Quabedor.Shared.ItemHeaders ItemHeaders
		{
			get
			{
				return new Quabedor.Shared.ItemHeaders(new string[]{"Description"});
			}
		}

		public string GetValue(string header)
		{
			switch (header)
			{
				case "Description":
					return Description;
			}
			// Any other header, including null, yields an empty string rather than null.
			return "";
		}
		#endregion

		#region IListableElement Members

		public Quabedor.Shared.IUiElement[] GetUiElements()
		{
			Quabedor.Shared.IUiElement[] uiElements = new Quabedor.Shared.IUiElement[1];
			uiElements[0] = new Tool(Name, "Open", Description, Execute);
			return uiElements;
		}

		#endregion
	}
}
