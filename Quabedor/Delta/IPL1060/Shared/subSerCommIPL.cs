/*
 * Presents serial communication configuration as a subsystem that is always enabled. Show creates
 * a SerCommIPLDlg with the device and the Text caption, hands it to OnShowForm with the device as
 * sender, and disposes it when that call returns. A single "Open" Tool bound to Show is the only
 * UI element, and Description fills the one column.
 */
using System.Windows.Forms;

using Quabedor.Shared;
using Quabedor.Delta.IPL1060.UserInterface;

namespace Quabedor.Delta.IPL1060.Shared
{
	public class subSerCommIPL : ISubsystem
	{
		private IIPLDevice _device;

		private Icons _icons = new Icons("Serial");
		private string _description = "Serial comm. configuration";
		private string _name = "serialcommSubsystem";
		private string _text = "Serial Comm";

		public subSerCommIPL(IIPLDevice device)
		{
			_device = device;
		}

		public void Show(object sender)
		{
			SerCommIPLDlg form = new SerCommIPLDlg(_device, Text);
			_device.OnShowForm(_device, new ShowFormEventArgs(form));
			// The dialog lives only for the duration of OnShowForm, because it is disposed right
			// afterwards.
			form.Dispose();
		}

		#region Operations for ISubsystem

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

		/// <summary>
		/// Any header other than "Description" gives an empty string; null header values also reach
		/// the default branch.
		/// </summary>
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
