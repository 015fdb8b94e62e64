using System.Windows.Forms;
using Quabedor.FactoryDefaultWizard;
using Quabedor.Shared;
using Quabedor.PrireVex.Core.Device;


namespace Quabedor.PrireVex.Core.UserInterface
{
	/// <summary>
	/// Show and manage the factory default wizard.
	/// </summary>
	public class FactoryDefaultWizTool : FactoryDefaultWizard.FactoryDefaultWizard, ITool
	{
		DALDEBEXDevice _device;
		/// <summary>
		/// The wizard client must also be an DALDEBEXDevice, because it is cast to one here.
		/// </summary>
		public FactoryDefaultWizTool(IFactoryDefaultWizard wizardClient):base(wizardClient)
		{
			_device = (DALDEBEXDevice)wizardClient;
		}

		public void StartWiz(object sender)
		{
			Form form = GetForm();
			try
			{
				_device.OnShowForm(this, new ShowFormEventArgs(form));
				// Changes made in the wizard are accepted only when the device reports pending
				// changes, before the form is disposed.
				if(_device.PendingChanges)
				{
					_device.Accept();
				}
			}
			finally
			{
				form.Dispose();
			}
		}
		public override Quabedor.Shared.UiElementExecute Execute
		{
			get {return new UiElementExecute(StartWiz);}
		}
	}
}
