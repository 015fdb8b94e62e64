/*
 * Offers a tool that flags one stored image for removal on the device. Show sets the image's
 * ImageDelete value from the string "True" and then calls AcceptConfigurationChanges, so the flag
 * is set before the changes are accepted. The sender is ignored and no form is opened.
 */
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Delta.IPL1060.File;

namespace Quabedor.Delta.IPL1060.Shared
{
	public class subRemoveImage : ITool
	{
		private IIPLDevice _device;
		/// <summary>
		/// The image this tool acts on is fixed at construction, so every image needs its own
		/// instance.
		/// </summary>
		private File.Image _image;

		private Icons _icons = new Icons("Images");
		private string _description = "Remove Image";
		private string _name = "Remove Image";
		private string _text = "Remove Image";

		public subRemoveImage(IIPLDevice device, File.Image image)
		{
			_device = device;
			_image = image;
		}

		public void Show(object sender)
		{
			// The flag has to be set before AcceptConfigurationChanges is called, so that the
			// change is included.
			_image.ImageDelete.FromString("True");
			_device.AcceptConfigurationChanges();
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
