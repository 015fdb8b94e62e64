/*
 * Offers a Remove Font tool bound to one font of one device. Running it, through Execute or
 * through the single Open tool from GetUiElements, sets the font's delete flag from the string
 * "True" and then asks the device to accept configuration changes. No dialog is shown, the sender
 * is ignored, and Enabled is always true.
 */
using Quabedor.Shared;

namespace Quabedor.Fensanor.IPL2700.Shared
{
	/// <summary>
	/// Summary description for subRemoveFont.
	/// </summary>
	public class subRemoveFont: ITool, IUiElement
	{
		private IIPLDevice _device;
		private Fensanor.IPL2700.File.Font _font;

		private Icons _icons = new Icons("Fonts");
		private string _description = "Remove Font";
		private string _name = "Remove Font";
		private string _text = "Remove Font";

		public subRemoveFont(IIPLDevice device, Fensanor.IPL2700.File.Font font)
		{
			_device = device;
			_font = font;
		}

		public void Show(object sender)
		{
			// The flag is set first, so the change is already on the font when
			// AcceptConfigurationChanges is called.
			_font.FontDelete.FromString("True");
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
