/*
 * Offers a Remove Image tool bound to one image of one device. Running it, through Execute or
 * through the single Open tool from GetUiElements, sets the image's delete flag from the string
 * "True" and then asks the device to accept configuration changes. No dialog is shown, the sender
 * is ignored, and Enabled is always true.
 */
using Quabedor.Shared;

namespace Quabedor.Fensanor.IPL2700.Shared
{
	/// <summary>
	/// Summary description for subRemoveImage.
	/// </summary>
	public class subRemoveImage: ITool, IUiElement
	{
		private IIPLDevice _device;
		private Fensanor.IPL2700.File.Image _image;

		private Icons _icons = new Icons("Images");
		private string _description = "Remove Image";
		private string _name = "Remove Image";
		private string _text = "Remove Image";

		public subRemoveImage(IIPLDevice device, Fensanor.IPL2700.File.Image image)
		{
			_device = device;
			_image = image;
		}

		public void Show(object sender)
		{
			// The flag is set first, so the change is already on the image when
			// AcceptConfigurationChanges is called.
			_image.ImageDelete.FromString("True");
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
