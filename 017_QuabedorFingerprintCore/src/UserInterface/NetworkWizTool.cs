/*
 * Wraps the wireless setup wizard as a tool: Execute yields StartWiz, which gets the wizard form,
 * shows it through the device's OnShowForm and disposes it afterwards. The wizard client must also
 * be an FpDevice, since the constructor casts it.
 */
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.WirelessWizard;
using Quabedor.Fingerprint.Core.Device;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	public class NetworkWizTool : WirelessWizard.WirelessWizard, ITool
	{
		
		FpDevice _device = null;
		//
		//--==== Construction ==--------------------------------------
		//

		public NetworkWizTool(INetworkWizard wizardClient)
			:base(wizardClient)
		{
			_device = (FpDevice)wizardClient;
			
		}

		//
		//--==== Methods ==--------------------------------------
		//

		public void StartWiz(object sender)
		{

			Form dlg = GetForm();
			_device.OnShowForm(this, new ShowFormEventArgs(dlg));
			dlg.Dispose();

		}


		public override UiElementExecute Execute
		{
			get{return new UiElementExecute(StartWiz);}
		}
	}

}
