/*
 * Runs the factory-default wizard for an ESCP device. Execute is overridden to return StartWiz,
 * which shows the wizard form through the device's OnShowForm and accepts any pending changes. The
 * form is disposed even when showing or accepting throws.
 */
using System.Windows.Forms;
using Quabedor.FactoryDefaultWizard;
using Quabedor.Shared;
using Quabedor.ESCP.Core.Device;

namespace Quabedor.ESCP.Core.UserInterface
{
	public class FactoryDefaultWizTool : Quabedor.FactoryDefaultWizard.FactoryDefaultWizard, Quabedor.Shared.ITool, Quabedor.Shared.IUiElement
	{
        private Quabedor.ESCP.Core.Device.ESCPDevice _device;

		public FactoryDefaultWizTool(IFactoryDefaultWizard wizardClient) : base(wizardClient)
		{
            // The wizard client must be an ESCPDevice, or construction throws
            // InvalidCastException.
            this._device = ((Quabedor.ESCP.Core.Device.ESCPDevice)wizardClient);
		}
		public void StartWiz(object sender)
		{

			System.Windows.Forms.Form dlg = GetForm();

			try
			{
				this._device.OnShowForm(this, new Quabedor.Shared.ShowFormEventArgs(dlg));
				if (this._device.PendingChanges)
				{
					this._device.Accept();
				}
			}
			finally
			{
				dlg.Dispose();
			}
		}
	
		public override Quabedor.Shared.UiElementExecute Execute
		{
			get
			{
				return new Quabedor.Shared.UiElementExecute(StartWiz);
			}
		}
	}
}
