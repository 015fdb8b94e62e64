/*
 * Offers a tool that flags one format for removal on the device. Show sets the format's
 * FormatDelete value from the string "True" and then calls AcceptConfigurationChanges, so the flag
 * is in place before the device applies the changes. Nothing is shown to the user, and the sender
 * argument is not used.
 */
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Delta.IPL1060.File;

namespace Quabedor.Delta.IPL1060.Shared
{
	public class subRemoveFormat : ITool
	{
		private IIPLDevice _device;
		/// <summary>
		/// The format this tool acts on is set once in the constructor; each format needs its own
		/// instance.
		/// </summary>
		private Format _format;

		private Icons _icons = new Icons("Files");
		private string _description = "Remove Format";
		private string _name = "Remove Format";
		private string _text = "Remove Format";

		public subRemoveFormat(IIPLDevice device, Format format)
		{
			_device = device;
			_format = format;
		}

		public void Show(object sender)
		{
			// The order matters: setting the flag after accepting changes would leave it outside
			// that acceptance.
			_format.FormatDelete.FromString("True");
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
