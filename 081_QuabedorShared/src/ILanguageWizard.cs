/*
 * Language change contract with two supported-language lists, one from the print set and one from
 * the printer, plus the current language and a settable NewLanguage. It declares no method that
 * applies the change.
 */
using System;
using Quabedor.Shared.Async;
using Quabedor.Shared.Utilities;

namespace Quabedor.Shared
{
	public interface ILanguageWizard
	{  
		event AsyncResultEventHandler UpdateLanguageAsyncResultEvent;
		string Model { get;}
		string Firmware { get;}
		string HCDVersion { get;}
        string[] PrintSetSupportedLanguages { get;}
        FirmwareInfo.enumPlatformID PlatformID { get;}
		string[] PrinterSupportedLanguages { get;}
		string CurrentLanguage { get;}
		string NewLanguage {get; set;}
        string Name  {get;}
        string NodeID { get;}
		IConnectionInfo ConnectionInfo {get;}
	}
}
