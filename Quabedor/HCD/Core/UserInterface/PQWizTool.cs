using Quabedor.Shared;
using Quabedor.PQWizard;
using Quabedor.HCD.Core;
using Quabedor.HCD.Core.Device;


using System.Windows.Forms;

namespace Quabedor.HCD.Core.UserInterface
{
	/// <summary>
	/// Wraps the PQWizard as a tool so it can be included in the
	/// UI tools list.
	/// </summary>
	public class PQWizTool : PQWizard.PQWizard, ITool
	{	
		/// <summary>
		/// Holds the same object as the wizard client, cast to HcdDevice. A client of any other
		/// type makes the constructor throw.
		/// </summary>
		HcdDevice _device;
		
		public PQWizTool(IPQWizard wizardClient) : base(wizardClient)
		{
			_device =(HcdDevice) wizardClient;
		}

		/// <summary>
		/// Shows the wizard modally through the device. Changes made in it are committed only if
		/// the device reports that changes are pending.
		/// </summary>
		public void StartWiz(object sender)
		{
			Form dlgWiz = GetForm();
			_device.OnShowForm(this, new ShowFormEventArgs(dlgWiz));
			if (_device.PendingChanges)
			{
				_device.Accept();
			}
			// The form is disposed here after OnShowForm returns, so it must not be used
			// afterwards.
			dlgWiz.Dispose();
		}

		//--------------------------------------------------------------------------
		// ITool
		//--------------------------------------------------------------------------
		public override UiElementExecute Execute
		{
			get
			{
				return new UiElementExecute(StartWiz);
			}
		}

		
	}
}
