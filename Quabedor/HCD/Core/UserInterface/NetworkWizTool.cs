/*
 * Adapts the Ethernet wizard so that its Execute delegate runs StartWiz, which shows the base
 * class's form through the device's OnShowForm and disposes it afterwards.
 */
using System.Windows.Forms;

using Quabedor.Shared;
using Quabedor.HCD.Core.Device;
using Quabedor.EthernetWizard;

namespace Quabedor.HCD.Core.UserInterface
{
	public class NetworkWizTool : 
		EthernetWizard.EthernetWizard
	{
		private HcdDevice _device;
		public NetworkWizTool(INetworkWizard wizardClient):base(wizardClient)
		{
			// The wizard client must also be an HcdDevice, or this cast throws
			// InvalidCastException.
			_device = (HcdDevice)wizardClient;
		}

		#region ITool Members

		public void StartWiz(object sender)
		{
			Form f = base.GetForm();
			// The tool itself, not the caller's sender, is passed as the event sender.
			_device.OnShowForm(this, new ShowFormEventArgs(f));
			f.Dispose();
		}

		#endregion

		public override UiElementExecute Execute
		{
			get{return new UiElementExecute(StartWiz);}
		}
	}
}
