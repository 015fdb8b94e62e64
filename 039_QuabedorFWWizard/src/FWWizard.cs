/*
 * This is the host-facing entry point for the wizard. Show stores the device and node id in
 * Globals, where the pages read them, then opens the wizard modally through MainForm.Show. The
 * remaining members only give fixed display text, icons and a single Description column.
 */
using Quabedor.DeviceInfoCollector;
using Quabedor.Shared;

namespace Quabedor.FWWizard
{
	/// <summary>
	/// Summary description for FWWizard.
	/// </summary>
	public class FWWizard : IUiElement
	{
		
		public FWWizard()
		{
		}

		public void Show(object sender, Quabedor.Shared.IFWWizard device, string nodeid)
		{
			Globals.gobjDevice = device;
			Globals.gnodeId = nodeid;
			MainForm.Show(sender);
		}

		#region IProvideUiElements Members

		public Quabedor.Shared.Icons Icons
		{
			get
			{
				return new Icons("FirmwareWiz");
			}
		}

		public string Text
		{
			get
			{
				return "Update your printer firmware";
			}
		}

		public string Description
		{
			get
			{
				return "Update your printer firmware";
			}
		}

		public string Name
		{
			get
			{
				return "Firmware Update Wizard";
			}
		}

		public Quabedor.Shared.UiElementExecute Execute
		{
			get
			{
				return null;
			}
		}

		public bool Enabled
		{
			get
			{
				return true;
			}
		}

		public Quabedor.Shared.IUiElement[] GetUiElements()
		{
			return null;
		}

		#endregion

		#region IUIElement Members

		public Quabedor.Shared.ItemHeaders ItemHeaders
		{
			get
			{
				return new ItemHeaders(new string[]{"Description"});
			}
		}

		/// <summary>
		/// Only the Description header has a value; any other header gives an empty string.
		/// </summary>
		public string GetValue(string header)
		{
			switch (header) 
			{
				case "Description":
					return this.Description;
			}
			return "";
		}

		#endregion
	}
}
