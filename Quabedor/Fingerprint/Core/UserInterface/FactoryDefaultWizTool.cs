using Quabedor.Fingerprint.Core.Device;
using Quabedor.Shared;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	/// <summary>
	/// Tool that starts the factory default wizard.
	/// </summary>
	public class FactoryDefaultWizTool : FactoryDefaultWizard.FactoryDefaultWizard, ITool
	{
		FpDevice _device;

		// constructor
		public FactoryDefaultWizTool(IFactoryDefaultWizard wizardClient) : base(wizardClient)
		{
			// The wizard client must also be an FpDevice, since it is used to raise OnShowForm and
			// Accept.
			_device = (FpDevice)wizardClient;
		}

		// start method, accepts pending changes made by the wizard
		public void StartWiz(object sender)
		{
			System.Windows.Forms.Form form = base.GetForm();
			try
			{
				_device.OnShowForm(this, new ShowFormEventArgs(form));
				// Changes left by the wizard are accepted only if the device reports some pending,
				// after the form has closed.
				if (_device.PendingChanges)
					_device.Accept();
			}
			finally
			{
				form.Dispose();
			}
		}

		// execute
		public override UiElementExecute Execute
		{
			get { return new UiElementExecute(StartWiz); }
		}
	}
}
