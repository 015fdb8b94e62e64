/*
 * Wraps the PQ wizard as a tool. StartWiz shows the base wizard's form through the device, accepts
 * any changes the wizard left pending, then disposes the form.
 */
using System.Windows.Forms;

namespace Quabedor.ESCP.Core.UserInterface
{
	using Quabedor.PQWizard;
	using Quabedor.Shared;
	using Quabedor.ESCP.Core.Device;

	public class PQWizTool : PQWizard, ITool
	{
        private ESCPDevice _device;

		public PQWizTool(IPQWizard wizardClient) : base(wizardClient)
		{
			_device = (ESCPDevice)wizardClient;
		}

		public void StartWiz(object sender)
		{
			Form wiz = base.GetForm();
			_device.OnShowForm(this, new ShowFormEventArgs(wiz));

			// Commits to the device only when the wizard left changes pending.
			if(_device.PendingChanges)
				_device.Accept();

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
