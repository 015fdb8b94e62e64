/*
 * Wraps the factory-default wizard as a tool: Execute runs StartWiz, which shows the wizard form
 * through the device, accepts any pending changes the wizard left, then disposes the form.
 */
using System.Windows.Forms;
using Quabedor.Shared;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	public class FactoryDefaultWizTool : FactoryDefaultWizard.FactoryDefaultWizard, ITool, IUiElement
	{
		Device.FpDevice _device = null;

		public FactoryDefaultWizTool(IFactoryDefaultWizard wizardClient) : base(wizardClient)
		{
			_device = (Device.FpDevice)wizardClient;
		}

		public void StartWiz(object sender)
		{
			Form f = GetForm();
			try
			{
				_device.OnShowForm(this, new ShowFormEventArgs(f));
				if (_device.PendingChanges)
				{
					_device.Accept();
				}
			}
			finally
			{
				f.Dispose();
			}
		}

		public override UiElementExecute Execute 
		{ 
			get { return new UiElementExecute(StartWiz); }
		}
	}
}
