/*
 * Offers a Report tool that asks the user for an output file and passes the chosen path to the
 * device's Report method. Show runs a SaveFileDialog owned by the sender window, filtered to HTML
 * files with an all-files fallback. It then calls Report whatever the dialog result was. Execute
 * and the single Open tool from GetUiElements both lead to Show.
 */
using Quabedor.Fensanor;

namespace Quabedor.Fensanor.IPL2700.Shared
{
	/// <summary>
	/// Summary description for subReport.
	/// </summary>
	public class subReport: Quabedor.Shared.ITool, Quabedor.Shared.IUiElement
	{
		private IIPLDevice _device;

		private Quabedor.Shared.Icons _icons = new Quabedor.Shared.Icons("Report");
		private string _description = "Report";
		private string _name = "Report";
		private string _text = "Report";

		public subReport(Fensanor.IPL2700.Shared.IIPLDevice device)
		{
			_device = device;
		}

		public void Show(object sender)
		{
			// Stays empty when the dialog is cancelled or closed, and Report is still called with
			// this empty string.
			string fileName = "";
			using (System.Windows.Forms.SaveFileDialog saveFD = new System.Windows.Forms.SaveFileDialog())
			{
				saveFD.Filter = "HTML files (*.html)|*.html|All files (*.*)|*.*";
				// The sender is cast to IWin32Window to serve as the dialog owner, so a sender
				// that is not a window makes this cast throw InvalidCastException.
				if (saveFD.ShowDialog((System.Windows.Forms.IWin32Window)sender) == System.Windows.Forms.DialogResult.OK)
				{
					fileName = saveFD.FileName;
				}
			}
			_device.Report(fileName);
		}

		#region IUiElement Members

		public Quabedor.Shared.Icons Icons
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

		public Quabedor.Shared.UiElementExecute Execute
		{
			get
			{
				return new Quabedor.Shared.UiElementExecute(Show);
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

		public Quabedor.Shared.ItemHeaders ItemHeaders
		{
			get
			{
				return new Quabedor.Shared.ItemHeaders(new string[]{"Description"});
			}
		}

		public string GetValue(string header)
		{
			switch (header)
			{
				case "Description":
					return Description;
			}
			// Headers other than Description, including null, return an empty string.
			return "";
		}
		#endregion

		#region IListableElement Members

		public Quabedor.Shared.IUiElement[] GetUiElements()
		{
			Quabedor.Shared.IUiElement[] uiElements = new Quabedor.Shared.IUiElement[1];
			uiElements[0] = new Tool(Name, "Open", Description, Execute);
			return uiElements;
		}

		#endregion
	}
}
