/*
 * Adapts the wireless wizard to the tool interface for a client that must be an HcdDevice. Execute
 * returns a delegate to StartWiz, which builds the wizard form, hands it to the device's
 * OnShowForm and disposes the form once that call returns.
 */
using System.Windows.Forms;

using Quabedor.Shared;
using Quabedor.Shared.AppCfg;
using Quabedor.WirelessWizard;

using Quabedor.HCD.Core.Device;

namespace Quabedor.HCD.Core.UserInterface
{
    public class WirelessWizTool : WirelessWizard.WirelessWizard, ITool
    {
        HcdDevice _device;

        public WirelessWizTool(INetworkWizard wizardClient) : base(wizardClient)
        {
            this._device = (HcdDevice)wizardClient;
        }

        public void StartWiz(object sender)
        {
            Form wizardForm = GetForm();
            _device.OnShowForm(this, new ShowFormEventArgs(wizardForm));
            wizardForm.Dispose();
        }

        public override UiElementExecute Execute
        {
            get
            {
                return new UiElementExecute(StartWiz);
            }
        }
    }
}
