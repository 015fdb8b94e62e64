/*
 * Exposes the test print dialog as a tool that is always enabled. Show creates a TestPrintDlg for
 * the device, captioned with Text, hands it to OnShowForm with the device as sender, then disposes
 * it. The ITool members return fixed labels, and the single "Open" Tool runs Show.
 */
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Delta.IPL1060.UserInterface;

namespace Quabedor.Delta.IPL1060.Shared
{
	public class subTestPrint : ITool
	{
		private IIPLDevice _device;

		private Icons _icons = new Icons("TestPrint");
		private string _description = "TestPrint";
		private string _name = "TestPrint";
		private string _text = "TestPrint";

		public subTestPrint(IIPLDevice device)
		{
			_device = device;
		}

		public void Show(object sender)
		{
			TestPrintDlg form = new TestPrintDlg(_device, Text);
			_device.OnShowForm(_device, new ShowFormEventArgs(form));
			// The form is released as soon as OnShowForm returns, so no handler may keep it.
			form.Dispose();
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
			// The Tool uses Name and Description, which here are the same string, "TestPrint".
			return new IUiElement[] { new Tool(Name, "Open", Description, Execute) };
		}
		#endregion
	}
}
