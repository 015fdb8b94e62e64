using System.Windows.Forms;
using Quabedor.PQWizard;
using Quabedor.Shared;
using Quabedor.PrireVex.Core.Device;


namespace Quabedor.PrireVex.Core.UserInterface
{
	/// <summary>
	/// Show and manage the PQ wizard.
	/// </summary>
	public class PQWizTool : PQWizard.PQWizard, ITool
	{
		DALDEBEXDevice _device;
		/// <summary>
		/// The wizard client must also be an DALDEBEXDevice, because it is cast to one here.
		/// </summary>
		public PQWizTool(IPQWizard wizardClient):base(wizardClient)   
		{
			_device = (DALDEBEXDevice)wizardClient;
		}

		public void StartWiz(object sender)
		{
			Form form = GetForm();
			_device.OnShowForm(this, new ShowFormEventArgs(form));
			// Changes made in the wizard are accepted only when the device reports pending
			// changes, before the form is disposed.
			if(_device.PendingChanges)
			{
				_device.Accept();
			}
			form.Dispose();
		}
		public override Quabedor.Shared.UiElementExecute Execute
		{
			get {return new UiElementExecute(StartWiz);}
		}
	}
}
