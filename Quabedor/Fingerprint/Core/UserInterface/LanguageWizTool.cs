/*
 * Exposes the language wizard as a tool whose Execute delegate runs StartWiz, which asks the
 * device to show the wizard form and then disposes it.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Shared;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	/// <summary>
	/// Summary description for LanguageWizTool.
	/// </summary>
	public class LanguageWizTool : LanguageWizard.LanguageWizard, ITool
	{
		FpDevice _device;

		// constructor
		public LanguageWizTool(ILanguageWizard wizardClient) : base(wizardClient)
		{
			// The wizard client must be an FpDevice, or this cast throws InvalidCastException.
			_device = (FpDevice)wizardClient;
		}

		// start method
		public void StartWiz(object sender)
		{
			System.Windows.Forms.Form form = base.GetForm();
			try
			{
				_device.OnShowForm(this, new ShowFormEventArgs(form));
			}
			finally
			{
				// Runs even if showing the form throws.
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
