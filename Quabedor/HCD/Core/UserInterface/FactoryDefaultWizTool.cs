/*
 * Runs the factory-default wizard as a tool: Execute returns StartWiz, which shows the wizard form
 * through the device, accepts any pending device changes, and disposes the form even if showing it
 * throws.
 */
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.HCD.Core.Device;


namespace Quabedor.HCD.Core.UserInterface
{
	public class FactoryDefaultWizTool : Quabedor.FactoryDefaultWizard.FactoryDefaultWizard, ITool
	{
		HcdDevice _device;

		/// <summary>
		/// The wizard client must also be an HcdDevice, or this cast throws.
		/// </summary>
		public FactoryDefaultWizTool(IFactoryDefaultWizard wizardClient)
			: base(wizardClient) { _device = (HcdDevice)(object)wizardClient; }

		public void StartWiz(object sender)
		{
			Form form = base.GetForm();
			try
			{
				_device.OnShowForm(this, new ShowFormEventArgs(form));
				//apply the changes made by the wizard
				if (_device.PendingChanges)
					_device.Accept();
			}
			finally
			{
				form.Dispose();
			}
		}

		//Execute part of IUiElement
		public override UiElementExecute Execute { get { return(new UiElementExecute(StartWiz)); } }
	}

}
