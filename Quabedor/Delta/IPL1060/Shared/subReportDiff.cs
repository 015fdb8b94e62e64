/*
 * Exposes the device's difference report as a tool that is always enabled. Show ignores its sender
 * and calls DiffReport on the device directly, without any dialog or file choice. GetUiElements
 * wraps that action in one Tool labelled "Open", and GetValue answers the single Description
 * column.
 */
using System.Windows.Forms;
using Quabedor.Shared;

namespace Quabedor.Delta.IPL1060.Shared
{
	public class subReportDiff : ITool
	{
		private IIPLDevice _device;

		private Icons _icons = new Icons("DiffReport");
		private string _description = "DiffReport";
		private string _name = "DiffReport";
		private string _text = "DiffReport";

		public subReportDiff(IIPLDevice device)
		{
			_device = device;
		}

		public void Show(object sender)
		{
			// Any user interaction or output location is left to DiffReport itself.
			_device.DiffReport();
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

		/// <summary>
		/// Matching is exact, so only the literal "Description" returns a value.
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
