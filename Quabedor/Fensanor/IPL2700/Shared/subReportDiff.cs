/*
 * Offers a DiffReport tool whose whole action is one call to the device's DiffReport method, with
 * no dialog and no arguments. Execute wraps Show in a UiElementExecute delegate, and GetUiElements
 * returns one Open tool built from that delegate. The name, text, description and icon key are all
 * the fixed string "DiffReport".
 */
using Quabedor.Fensanor;

namespace Quabedor.Fensanor.IPL2700.Shared
{
	/// <summary>
	/// Summary description for subReportDiff.
	/// </summary>
	public class subReportDiff: Quabedor.Shared.ITool, Quabedor.Shared.IUiElement
	{
		private IIPLDevice _device;

		private Quabedor.Shared.Icons _icons = new Quabedor.Shared.Icons("DiffReport");
		private string _description = "DiffReport";
		private string _name = "DiffReport";
		private string _text = "DiffReport";

		public subReportDiff(Fensanor.IPL2700.Shared.IIPLDevice device)
		{
			_device = device;
		}

		public void Show(object sender)
		{
			// The sender is ignored, so the tool behaves the same whichever element triggers it.
			_device.DiffReport();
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
				// A new delegate is created on each read, each bound to this instance's Show.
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
