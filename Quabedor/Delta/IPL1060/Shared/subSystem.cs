/*
 * Presents general system configuration as a subsystem that is always enabled. Show builds a
 * SystemDlg from the device and Text, passes it to the device's OnShowForm, and disposes it once
 * that call returns. Labels and the icon come from fixed fields, and GetUiElements exposes Show
 * through one Tool labelled "Open".
 */
using System.Windows.Forms;

using Quabedor.Shared;
using Quabedor.Delta.IPL1060.UserInterface;

namespace Quabedor.Delta.IPL1060.Shared
{
	// Subsystem system

	public class subSystem : ISubsystem
	{
		private IIPLDevice _device;

		private Icons _icons = new Icons("Properties");
		private string _description = "System configuration";
		private string _name = "systemSubsystem";
		private string _text = "System";

		public subSystem(IIPLDevice device)
		{
			_device = device;
		}

		public void Show(object sender)
		{
			SystemDlg form = new SystemDlg(_device, Text);
			_device.OnShowForm(_device, new ShowFormEventArgs(form));
			// Because disposal follows immediately, the dialog must not be used after OnShowForm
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
		/// The only column is "Description", matching ItemHeaders; every other header returns an
		/// empty string.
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
