/*
 * Offers a Remove Format tool bound to one format of one device. Running it, through Execute or
 * through the single Open tool from GetUiElements, sets the format's delete flag from the string
 * "True" and then asks the device to accept configuration changes. No dialog is shown, the sender
 * is ignored, and Enabled is always true.
 */
using Quabedor.Shared;

namespace Quabedor.Fensanor.IPL2700.Shared
{
	/// <summary>
	/// Summary description for subRemoveFormat.
	/// </summary>
	public class subRemoveFormat: ITool, IUiElement
	{
		private IIPLDevice _device;
		private Fensanor.IPL2700.File.Format _format;

		private Icons _icons = new Icons("Files");
		private string _description = "Remove Format";
		private string _name = "Remove Format";
		private string _text = "Remove Format";

		public subRemoveFormat(IIPLDevice device, Fensanor.IPL2700.File.Format format)
		{
			_device = device;
			_format = format;
		}

		public void Show(object sender)
		{
			// The flag is set first, so the change is already on the format when
			// AcceptConfigurationChanges is called.
			_format.FormatDelete.FromString("True");
			_device.AcceptConfigurationChanges();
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
			// Unknown headers, including null, yield an empty string rather than null.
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
