/*
 * Wraps the wireless wizard as a tool. Execute points at StartWiz, which shows the base wizard's
 * form through the device and then disposes that form.
 */
using System.Windows.Forms;

namespace Quabedor.ESCP.Core.UserInterface
{
	using Quabedor.WirelessWizard;
	using Quabedor.Shared;
	using Quabedor.ESCP.Core.Device;

	public class NetworkWizTool : WirelessWizard, ITool
	{
        private ESCPDevice _device;

		public NetworkWizTool(INetworkWizard wizardClient) : base(wizardClient)
		{
			// The wizard client is cast to ESCPDevice, so it must be one.
			_device = (ESCPDevice)wizardClient;
		}

		public void StartWiz(object sender)
		{
			Form wiz = base.GetForm();
			_device.OnShowForm(this, new ShowFormEventArgs(wiz));
			wiz.Dispose();
		}

		public override UiElementExecute Execute
		{
			get
			{
				return new UiElementExecute(this.StartWiz);
			}
		}
	}
}
