/*
 * Makes the print-test-label element runnable: Execute returns StartTool, which builds the dialog,
 * has the device show it, then disposes it.
 */
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Communication;
using Quabedor.PQWizard;
using Quabedor.HCD.Core.Device;


namespace Quabedor.HCD.Core.UserInterface
{
	public class PrintTestLabelTool : PrintTestLabel, ITool
	{
		HcdDevice _device;

		/// <summary>
		/// The device must be an HcdDevice, or this cast throws.
		/// </summary>
		public PrintTestLabelTool(IDevice device)
			: base(device) { _device = (HcdDevice)device; }

		public void StartTool(object sender)
		{
			Form form = GetForm();
			_device.OnShowForm(this, new ShowFormEventArgs(form));
			form.Dispose();
		}

		//Execute part of IUiElement
		public override UiElementExecute Execute { get { return(new UiElementExecute(StartTool)); } }
	}

}
