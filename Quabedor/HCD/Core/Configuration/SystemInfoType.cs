/*
 * Declares a change-notification delegate type and an enumeration naming the system-information
 * fields a printer can report, such as identity, memory, network addresses and upgrade
 * capabilities. Each enumeration member carries a Description attribute whose text is identical to
 * the member's own name.
 */
using System.Resources;
using System.ComponentModel;


using Quabedor.HCD.Core;

namespace Quabedor.HCD.Core.Configuration
{
	public delegate void				ChangeEventHandler(object sender, ChangeEventArgs e);
	
	/// <summary>
	/// Members take implicit values in declaration order, PrinterName being 0 and SupportsVerifier
	/// 24, so inserting or reordering members shifts the number of every later member; because each
	/// Description repeats the member name, reading it gives the same text as ToString.
	/// </summary>
	public enum							SystemInfoType
	{
		[Description("PrinterName")]
		PrinterName,
		[Description("FirmwareVersion")]
		FirmwareVersion,
		[Description("HardwarePlatform")]
		HardwarePlatform,
		[Description("ModelName")]
		ModelName,
		[Description("SerialNumber")]
		SerialNumber,
		[Description("PartNumber")]
		PartNumber,
		[Description("CommandLanguage")]
		CommandLanguage,
		[Description("PrintHeadResolution")]
		PrintHeadResolution,
		[Description("SerialPort1")]
		SerialPort1,
		[Description("PrinterStatus")]
		PrinterStatus,
		[Description("FlashUsedMemInfo")]
		FlashUsedMemInfo,
		[Description("FlashAvailableMemInfo")]
		FlashAvailableMemInfo,
		[Description("RAMUsedMemInfo")]
		RAMUsedMemInfo,
		[Description("RAMAvailableMemInfo")]
		RAMAvailableMemInfo,
		[Description("BluetoothMACAddress")]
		BluetoothMACAddress,
		[Description("EthernetMACAddress")]
		EthernetMACAddress,
		[Description("WifiMACAddress")]
		WifiMACAddress,
		[Description("DataPacketSize")]
		DataPacketSize,
		[Description("SupportsBootloaderUpgrade")]
		SupportsBootloaderUpgrade,
		[Description("SupportsFirmwareUpgrade")]
		SupportsFirmwareUpgrade,
		[Description("BatteryLifePercent")]
		BatteryLifePercent,
		[Description("HCDVersion")]
		HCDVersion,
		[Description("PrinterImagePath")]
		PrinterImagePath,
		[Description("PrinterIconPath")]
		PrinterIconPath,
		[Description("SupportsVerifier")]
		SupportsVerifier
	}
}
