/*
 * Static state shared by all the wizard pages: printer connection values, the device object, label
 * selections, the print cycle count and the name of the last page left.
 */
using System.Windows.Forms;

namespace Quabedor.PQWizard
{
	public class Globals
	{

		public static string gstrPrinterIP;
		public static int gintPrinterPort;
		public static Quabedor.Shared.IPQWizard gobjDevice;
        public static int TestPrint1SelectedIndex;
        public static int TestPrint2SelectedIndex;
        public static string PQWizardPrinterOptions;
        public static string PQWizardUserSelectedLabelOption;
        public static int PQWizardCommandOption;
        public static int PrintCycle = 0;
        public static string LastPage = "";
        /// <summary>
        /// Runs MyWizardForm modally and disposes it after it closes.
        /// </summary>
        public static void Show()
		{
			MyWizardForm dlg = new MyWizardForm();			
			dlg.ShowDialog();
			dlg.Dispose();
		}
	}
}
