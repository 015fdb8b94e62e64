/*
 * Firmware update contract: it exposes device and firmware facts and a settable firmware file,
 * declares UpdateFirmware and AbortFirmwareUpdate, and raises an event typed for asynchronous
 * results.
 */
using System;
using Quabedor.Shared.Async;
using Quabedor.Shared.Utilities;


namespace Quabedor.Shared
{   
    public interface IFWWizard    
	{
		event AsyncResultEventHandler UpdateFirmwareAsyncResultEvent;
        
		string Model { get;}
		string Firmware { get;}
		string HCDVersion { get;}
		string FirmwareFile { get;set;}
        string HardwarePlatform { get; }
        string DataPacketSize { get; }
		string FUWizardSelectTask { get; set; }
		/// <summary>
		/// Upgrade support is typed as string, not bool, so callers compare text rather than test a
		/// flag.
		/// </summary>
		string SupportsBootloaderUpgrade { get;}
		string SupportsFirmwareUpgrade { get;}
		bool HasSerial { get;}
		FirmwareInfo.enumPlatformID PlatformID { get;}
		string Name { get;}
		IConnectionInfo ConnectionInfo { get;}
		void UpdateFirmware();
		void AbortFirmwareUpdate();
		string GetFirmwareVersion(string FirmwareFile);                     
     }
}
