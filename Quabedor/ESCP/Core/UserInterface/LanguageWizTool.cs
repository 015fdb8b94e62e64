/*
 * Wraps the language wizard as a tool whose Execute starts it. StartWiz takes the form from the
 * base wizard, shows it through the device, and disposes it afterwards.
 */
using System.Windows.Forms;

namespace Quabedor.ESCP.Core.UserInterface
{
	using Quabedor.LanguageWizard;
	using Quabedor.Shared;
	using Quabedor.ESCP.Core.Device;
    using Quabedor.ESCP.Core.Configuration;
    using Quabedor.ESCP.Core.Configuration.Option;

	public class LanguageWizTool : LanguageWizard, ITool
	{
		ESCPDevice _device;

		public LanguageWizTool(ILanguageWizard wizardClient) : base(wizardClient)
		{
			// The wizard client must itself be the ESCPDevice, as the cast requires.
			_device = (ESCPDevice)wizardClient;
		}

		public void StartWiz(object sender)
		{
			Form wiz = base.GetForm();
			_device.OnShowForm(this, new ShowFormEventArgs(wiz));
			wiz.Dispose();
		}

		public override UiElementExecute Execute
		{
			get
			{
				return new UiElementExecute(this.StartWiz);
			}
		}
	}
}
