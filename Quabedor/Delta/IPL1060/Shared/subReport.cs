/*
 * Lets the user pick a file and produce a device report there. Show opens a SaveFileDialog owned
 * by the calling window, takes the chosen name, disposes the dialog, and then passes the path to
 * the device's Report method. The remaining members describe a tool that is always enabled and has
 * one "Open" action bound to Show.
 */
using System.Windows.Forms;
using Quabedor.Shared;

namespace Quabedor.Delta.IPL1060.Shared
{
	public class subReport : ITool
	{
		private IIPLDevice _device;

		private Icons _icons = new Icons("Report");
		private string _description = "Report";
		private string _name = "Report";
		private string _text = "Report";

		public subReport(IIPLDevice device)
		{
			_device = device;
		}

		public void Show(object sender)
		{
			// Create a savefile dialog and make a user to select a save-file name for the report in IPL-1060LTE device 

			string FilePath;
			// The save dialog is disposed once the file name has been read.
			SaveFileDialog dlg = new SaveFileDialog();
			FilePath = "";
			// The HTML entry comes first, so it is the filter selected by default.
			dlg.Filter = "HTML files (*.html)|*.html|All files (*.*)|*.*";
			// sender must be an IWin32Window because it is cast to one to own the dialog; any
			// other object makes the cast throw InvalidCastException.
			if (dlg.ShowDialog(((IWin32Window)sender)) == DialogResult.OK)
			{
				FilePath = dlg.FileName;
			}
			dlg.Dispose();
			// Report is called whether or not the user confirmed; after a cancel, FilePath still
			// holds the value assigned above.
			_device.Report(FilePath);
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
