/*
 * Wraps the PQ wizard as a tool: Execute yields StartWiz, and the wizard client must also be an
 * FpDevice, since the constructor casts it.
 */
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.PQWizard;
using Quabedor.Fingerprint.Core.Device;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	public class PQWizTool : Quabedor.PQWizard.PQWizard,	ITool
	{
		
		FpDevice _device = null;
		//
		//--==== Construction ==--------------------------------------
		//

		public PQWizTool(IPQWizard wizardClient)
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
			// Once the form has been shown, changes still pending on the device are accepted
			// before the form is disposed; when nothing is pending, nothing is accepted.
			if (_device.PendingChanges)
			{
				_device.Accept();
			}
			dlg.Dispose();

		}


		public override UiElementExecute Execute
		{
			get{return new UiElementExecute(StartWiz);}
		}
	}

}
