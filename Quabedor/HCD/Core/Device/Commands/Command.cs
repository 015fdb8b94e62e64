namespace Quabedor.HCD.Core.Device.Commands
{
	/// <summary>
	/// Device-level commands that a wizard asks an HCD device to run.
	/// </summary>
	public class Command
	{
		/// <summary>
		/// The print quality wizard steps (HcdDevice.PQWizardCommandOption). Values start at 1,
		/// since an option of 0 or less sends nothing.
		/// </summary>
		public enum CMDEnum
		{
			PQW_START = 1,
			CHOOSE_PRINTER_LABEL_CONTINUE = 2,
			CHOOSE_PRINTER_LABEL_STOP_WIZARD = 3,
			PQW_CANCEL = 4
		}
	}
}
