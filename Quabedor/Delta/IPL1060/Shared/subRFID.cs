/*
 * Provides the RFID module configuration entry as a subsystem that is always enabled. Show opens
 * an RFIDDlg for the device by handing it to OnShowForm, then disposes it after the call returns.
 * GetUiElements returns one Tool whose action is Show, and GetValue fills the single Description
 * column that ItemHeaders declares.
 */
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Delta.IPL1060.UserInterface;

namespace Quabedor.Delta.IPL1060.Shared
{

	// Subsystem rfid

	public class subRFID : ISubsystem
	{
		private IIPLDevice _device;

		private Icons _icons = new Icons("RFID");
		private string _description = "RFID configuration";
		private string _name = "RFIDSubsystem";
		private string _text = "RFID Module";

		public subRFID(IIPLDevice device)
		{
			_device = device;
		}

		public void Show(object sender)
		{
			RFIDDlg form = new RFIDDlg(_device, Text);
			_device.OnShowForm(_device, new ShowFormEventArgs(form));
			// After OnShowForm returns, the form is released here; keep no reference to it beyond
			// that point.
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
			// Each read creates a new delegate, so comparing two reads by reference will not find
			// them equal.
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
