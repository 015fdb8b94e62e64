/*
 * Presents PD41 system configuration as a subsystem entry that is always enabled. Show creates a
 * PD41SystemDlg carrying the device and the Text caption, passes it to the device's OnShowForm
 * with the device as sender, then disposes it. Icons, Description, Name and Text come from fixed
 * field values, and the only action exposed is an "Open" Tool bound to Show.
 */
using System.Windows.Forms;

using Quabedor.Shared;
using Quabedor.Delta.IPL1060.UserInterface;

namespace Quabedor.Delta.IPL1060.Shared
{
	// Subsystem system

	public class subPD41System : ISubsystem
	{
		private IIPLDevice _device;

		private Icons _icons = new Icons("Properties");
		private string _description = "System configuration";
		private string _name = "systemSubsystem";
		private string _text = "System";

		public subPD41System(IIPLDevice device)
		{
			_device = device;
		}

		public void Show(object sender)
		{
			PD41SystemDlg form = new PD41SystemDlg(_device, Text);
			_device.OnShowForm(_device, new ShowFormEventArgs(form));
			// Disposal follows OnShowForm directly, so the dialog must not be used after that call
			// returns.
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
		/// The switch is exact and case-sensitive, so a header such as "description" falls through
		/// to the empty string.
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
