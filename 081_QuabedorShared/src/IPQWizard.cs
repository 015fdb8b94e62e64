/*
 * Print quality contract: it reports media sensitivity, darkness and contrast with their display
 * names, accepts a label option and an integer command option, prints a chosen test label and can
 * abort.
 */
using Quabedor.Shared.Async;

namespace Quabedor.Shared
{
	public interface IPQWizard
	{  
		event AsyncResultEventHandler PrintQualityWizardResultEvent;
		string Model { get;}
		string Firmware { get;}
		string HCDVersion { get;}
		string MediaSensitivity { get;}
		string[] MediaSensitivityArray { get;}
		/// <summary>
		/// Darkness has no matching array, unlike media sensitivity and contrast.
		/// </summary>
		string Darkness { get;}
		string Contrast { get;}
		string [] ContrastArray { get;}
		string MediaSensitivityDisplayName { get;}
		string DarknessDisplayName { get;}
		string ContrastDisplayName { get;}
		string PQWizardUserSelectedLabelOption {get;set; }
		string PQWizardPrinterOptions { get;}
		int PQWizardCommandOption{get;set;}
		string[] CurrentMediaSettings { get;} 	
		string PrinterHardwarePlatform { get;}
		void PrintSelectedTestLabel(int selection);
		void Abort();
	}
}
