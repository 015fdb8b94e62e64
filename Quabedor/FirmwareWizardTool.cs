/*
 * A tool that opens the firmware wizard for one device. It hands the wizard the device's inner
 * device and the device Id. Each tool owns its own wizard instance and shows that wizard's icons.
 */
using Quabedor.Shared;
using System.Windows.Forms;
using Quabedor.FWWizard;

namespace Quabedor
{
	public class FirmwareWizardTool : Tool
	{
		public delegate void ToolExecute(object sender,IWin32Window owner);

		private IFWWizard _device;
		private Device _nodedevice;
		private FWWizard.FWWizard _wizard =new FWWizard.FWWizard();

		public FirmwareWizardTool(Device device)
		{
			this._nodedevice=device;
			// The cast throws InvalidCastException unless InnerDevice implements IFWWizard, so
			// this tool can only be built for such devices.
			this._device=(IFWWizard)device.InnerDevice;
		}

		public void ToolInvoke(object sender)
		{
			this._wizard.Show(sender, this._device,this._nodedevice.Id);				
		}

		public override string Description
		{
			get
			{
				return "Update your printer firmware";
			}
		}

		public override bool Enabled
		{
			get
			{
				return true;
			}
		}

		public override string Name
		{
			get
			{
				return "Firmware wizard";
			}
		}

		public override Shared.Icons Icons
		{
			get
			{
				return this._wizard.Icons;
			}
		}

		public override string Text
		{
			get
			{
				return Shared.AppCfg.Globals.GetString("MainPage_Menu_FUWizard");
			}
		}
	}
}
