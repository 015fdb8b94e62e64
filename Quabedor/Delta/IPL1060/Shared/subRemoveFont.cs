/*
 * Offers a tool that flags one font for removal on the device. Show sets the font's FontDelete
 * value from the string "True" and then calls AcceptConfigurationChanges, so the flag is set
 * before the device takes the changes. No dialog opens and the sender is ignored.
 */
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Delta.IPL1060.File;

namespace Quabedor.Delta.IPL1060.Shared
{
	public class subRemoveFont : ITool
	{
		private IIPLDevice _device;
		/// <summary>
		/// The font this tool acts on is fixed at construction, so every font needs its own
		/// instance.
		/// </summary>
		private Font _font;

		private Icons _icons = new Icons("Fonts");
		private string _description = "Remove Font";
		private string _name = "Remove Font";
		private string _text = "Remove Font";

		public subRemoveFont(IIPLDevice device, Font font)
		{
			_device = device;
			_font = font;
		}

		public void Show(object sender)
		{
			// This must come before AcceptConfigurationChanges so that the change it makes is
			// included.
			_font.FontDelete.FromString("True");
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
