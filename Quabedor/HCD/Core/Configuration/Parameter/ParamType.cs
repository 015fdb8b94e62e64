/*
 * Names each configurable printer setting as a member of one enum and attaches a
 * DescriptionAttribute whose text places the setting in a tree of labels. Every path starts at
 * "Printer Settings", then branches to Printing, Communications, System Settings, Network Services
 * or Font, and ends at the setting's own label. The attribute arguments join string literals with
 * +, which the compiler folds into one constant, as attribute arguments require. The type holds no
 * logic: a member's numeric value comes only from its position in the list, and its place in the
 * tree comes only from its path text, so list order and tree level are independent.
 */
using System;
using System.ComponentModel;
using Quabedor.HCD.Core;

namespace Quabedor.HCD.Core.Configuration.Parameter
{
	/// <summary>
	/// Every setting a device can carry. Each Description is a comma-separated path from the
	/// settings root to the setting's name.
	/// </summary>
	public enum							ParamType 
	{
		/// <summary>
		/// The strings are joined with no spaces, giving "Printer Settings,Printing,Print
		/// Quality,Media Sensitivity". Each comma marks one level.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Printing," 
			+"Print Quality," 
			+"Media Sensitivity"
		)]MediaSensitivity,                 
		/// <summary>
		/// Darkness shares the prefix "Printer Settings,Printing,Print Quality" with
		/// MediaSensitivity; only the segment after the third comma differs.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Printing," 
			+"Print Quality," 
			+"Darkness"
		)]Darkness,                         
		/// <summary>
		/// No member sets a value, so each takes its position counted from zero: MediaSensitivity
		/// is 0, Darkness 1, Contrast 2 and BaudRate1 3. Inserting a member above shifts every
		/// later value by one.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Printing," 
			+"Print Quality," 
			+"Contrast"
		)]Contrast,                         
		/// <summary>
		/// The trailing 1 in these names matches the COM1 level in their paths.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Serial," 
			+"COM1," 
			+"Baud Rate"
		)]BaudRate1,                        
		/// <summary>
		/// Each COM1 path has five segments, as in "Printer
		/// Settings,Communications,Serial,COM1,Data Bits". The COM1 segment is what keeps it apart
		/// from DataBits2 to DataBits5, whose last segment is the same.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Serial," 
			+"COM1," 
			+"Data Bits"
		)]DataBits1,                        
		/// <summary>
		/// Parity1 follows the same five-level COM1 pattern; only the label after the last comma
		/// names the setting.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Serial," 
			+"COM1," 
			+"Parity"
		)]Parity1,                          
		/// <summary>
		/// StopBits1 is the last five-level COM1 entry in this run; the flow-control entries that
		/// follow add a sixth level.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Serial," 
			+"COM1," 
			+"Stop Bits"
		)]StopBits1,                        
		/// <summary>
		/// Flow-control options sit one level deeper than the other serial settings, under "Flow
		/// Control".
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Serial," 
			+"COM1," 
			+"Flow Control," 
			+"XON/XOFF To"
		)]XonXoffTo1,                       
		/// <summary>
		/// Only commas split a path, so the slash in "XON/XOFF From" leaves the label as one
		/// segment.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Serial," 
			+"COM1," 
			+"Flow Control," 
			+"XON/XOFF From"
		)]XonXoffFrom1,                     
		/// <summary>
		/// ENQ/ACK is the sixth segment of its path: Printer Settings, Communications, Serial,
		/// COM1, Flow Control, ENQ/ACK.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Serial," 
			+"COM1," 
			+"Flow Control," 
			+"ENQ/ACK"
		)]EnqAck1,                          
		/// <summary>
		/// Hardware1 closes this COM1 run, but NewLineCharacter1 for the same port is listed much
		/// later, after CodePage, so members of one level need not sit together in the list.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Serial," 
			+"COM1," 
			+"Flow Control," 
			+"Hardware"
		)]Hardware1,                        
		/// <summary>
		/// "Ethernet,IPv4," holds a comma inside one literal, so it makes two levels: Ethernet,
		/// then IPv4.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Ethernet,IPv4," 
			+"IP Assignment Method"
		)]IPAssignmentMethodEthernetIPv4,   
		/// <summary>
		/// Splitting "Printer Settings,Communications,Ethernet,IPv4,IP Address" on commas gives
		/// five segments, the same depth as a COM1 setting, even though the source shows only four
		/// literals.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Ethernet,IPv4," 
			+"IP Address"
		)]IPAddressEthernetIPv4,            
		/// <summary>
		/// The subnet mask, default router and DHCP entries omit IPv4 from their member names, but
		/// their paths still place them under IPv4.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Ethernet,IPv4," 
			+"Subnet Mask"
		)]SubnetMaskEthernet,               
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Ethernet,IPv4," 
			+"Default Router"
		)]DefaultRouterEthernet,            
		/// <summary>
		/// DHCP Response appears only under Ethernet IPv4; the wireless IPv4 group further down has
		/// no matching entry.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Ethernet,IPv4," 
			+"DHCP Response"
		)]DHCPResponseEthernet,             
		/// <summary>
		/// The IPv6 group holds only an assignment method and an address. Writing "IPv6" instead of
		/// "IPv4" in the literal is what moves these to a separate level.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Ethernet,IPv6," 
			+"IP Assignment Method"
		)] IPAssignmentMethodEthernetIPv6,  
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Ethernet,IPv6," 
			+"IP Address"
		)]IPAddressEthernetIPv6,            
		/// <summary>
		/// "Wireless 802.11" contains a period and spaces but no comma, so it forms one segment.
		/// The General level below it holds the radio and network-name settings.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"General," 
			+"Band"
		)]Band,                             
		/// <summary>
		/// The parentheses in "Network Name (SSID)" are plain text inside the segment.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"General," 
			+"Network Name (SSID)"
		)] NetworkNameSSID,                 
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"General," 
			+"Network Type"
		)]NetworkType,                      
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"General," 
			+"Channel"
		)]Channel,                          
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"General," 
			+"Roaming"
		)]Roaming,                          
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"General," 
			+"Power Mode"
		)] PowerMode,                       
		/// <summary>
		/// HiddenSSID ends the General group of seven entries: Band, NetworkNameSSID, NetworkType,
		/// Channel, Roaming, PowerMode and HiddenSSID.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"General," 
			+"Hidden SSID"
		)] HiddenSSID,                      
		/// <summary>
		/// The security entries share the "Wireless 802.11,Security" prefix. A new one must repeat
		/// that exact prefix to land under the same level.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Security Type"
		)] SecurityType,                    
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Association"
		)] Association,                     
		/// <summary>
		/// The hyphen in "Pre-Shared Key" is plain text; the label stays one segment.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Pre-Shared Key"
		)] PreSharedKey,                    
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Network Key Index"
		)] NetworkKeyIndex,                 
		/// <summary>
		/// The four network keys differ only by the trailing digit of their labels, "Network Key 1"
		/// to "Network Key 4", and that digit matches the one in their member names.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Network Key 1"
		)]NetworkKey1,                      
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Network Key 2"
		)]NetworkKey2,                      
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Network Key 3"
		)]NetworkKey3,                      
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Network Key 4"
		)]NetworkKey4,                      
		/// <summary>
		/// The label is just "User Name". The Wireless 802.11 segment in the path places it, while
		/// the member name carries the Wireless suffix instead.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"User Name"
		)] UserNameWireless,                
		/// <summary>
		/// Member name and label differ here: UserPasswordWireless maps to the label "Password".
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Password"
		)]UserPasswordWireless,             
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Anonymous Name"
		)]AnonymousName,                    
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Inner Authentication"
		)]InnerAuthentication,              
		/// <summary>
		/// The CA certificate, client certificate, client key and PAC groups each come as four
		/// entries at this Security level: the item, then its Path, Password and Action.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"CA Certificate"
		)]CACertificate,                    
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"CA Certificate Path"
		)]CACertificatePath,                
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"CA Certificate Password"
		)]CACertificatePassword,            
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"CA Certificate Action"
		)]CACertificateAction,              
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Client Certificate"
		)]ClientCertificate,                
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Client Certificate Path"
		)]ClientCertificatePath,            
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Client Certificate Password"
		)]ClientCertificatePassword,        
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Client Certificate Action"
		)]ClientCertificateAction,          
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Client Key"
		)]ClientKey,                        
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Client Key Path"
		)]ClientKeyPath,                    
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Client Key Password"
		)]ClientKeyPassword,                
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Client Key Action"
		)]ClientKeyAction,                  
		/// <summary>
		/// The two server common name entries are numbered 1 and 2 in both member name and label.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Server Common Name 1"
		)]ServerCommonName1,                
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Server Common Name 2"
		)]ServerCommonName2,                
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Validate Certificate"
		)]ValidateCertificate,              
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"PAC"
		)]PAC,                              
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"PAC Path"
		)]PACPath,                          
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"PAC Password"
		)]PACPassword,                      
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"PAC Action"
		)]PACAction,                        
		/// <summary>
		/// AcquirePAC is a fifth PAC entry, listed after the four-part PAC group.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Acquire PAC"
		)]AcquirePAC,                       
		/// <summary>
		/// "Fast Roaming (CCKM)" keeps its parentheses inside one segment, so the path still has
		/// five levels.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Fast Roaming (CCKM)"
		)]FastRoaming,                      
		/// <summary>
		/// A comma inside a name would split it into an extra level. This label uses "=" and
		/// parentheses instead.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Mixed Mode (Group=TKIP)"
		)]MixedMode,                        
		/// <summary>
		/// Wireless addressing adds a "Network" level that the Ethernet paths do not have.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Network," 
			+"IPv4," 
			+"IP Assignment Method"
		)] IPAssignmentMethodWirelessIPv4,  
		/// <summary>
		/// With the Network level, the wireless IPv4 paths have six segments, one more than the
		/// Ethernet IPv4 paths, as in "Printer Settings,Communications,Wireless
		/// 802.11,Network,IPv4,IP Address".
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Network," 
			+"IPv4," 
			+"IP Address"
		)]IPAddressWirelessIPv4,            
		/// <summary>
		/// Subnet Mask shares its label with SubnetMaskEthernet; the Wireless 802.11 and Network
		/// segments keep the two full paths distinct.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Network," 
			+"IPv4," 
			+"Subnet Mask"
		)]SubnetMaskWireless,               
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Network," 
			+"IPv4," 
			+"Default Router"
		)] DefaultRouterWireless,           
		/// <summary>
		/// Like Ethernet IPv6, wireless IPv6 has only an assignment method and an address.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Network," 
			+"IPv6," 
			+"IP Assignment Method"
		)] IPAssignmentMethodWirelessIPv6,  
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Network," 
			+"IPv6," 
			+"IP Address"
		)]IPAddressWirelessIPv6,            
		/// <summary>
		/// "Bluetooth,Security" is a single literal holding two levels.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Communications,"
			+"Bluetooth,Security"
		)]BluetoothSecurity,                
		/// <summary>
		/// ImageSubsystem reads this entry to decide which alias file an image removal touches.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"System Settings," 
			+"General," 
			+"Command Language"
		)]PrinterCommandLanguage,			  
		/// <summary>
		/// The label is "System Name", not the member name PrinterName.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"System Settings," 
			+"General," 
			+"System Name"
		)] PrinterName,						  
		/// <summary>
		/// Time and Date sit under General, while their formats, TimeFormat and DateFormat, sit
		/// under Display.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"System Settings," 
			+"General," 
			+"Time"
		)]Time,								  
		[Description( 
			"Printer Settings," 
			+"System Settings," 
			+"General," 
			+"Date"
		)]Date,								  
		[Description( 
			"Printer Settings," 
			+"System Settings," 
			+"Display," 
			+"Time Format"
		)]TimeFormat,						  
		[Description( 
			"Printer Settings," 
			+"System Settings," 
			+"Display," 
			+"Date Format"
		)]DateFormat,						  
		/// <summary>
		/// SystemMode follows the Display entries in the list, but its path puts it back under
		/// General.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"System Settings," 
			+"General," 
			+"System Mode"
		)]SystemMode,					  
		/// <summary>
		/// PortNumber, Net1Queue and NewLineChar all sit under Network Services,Net1, though only
		/// Net1Queue carries Net1 in its name.
		/// </summary>
		[Description( 
			"Printer Settings," 
			+"Network Services," 
			+"Net1," 
			+"Port Number"
		)] PortNumber,
		/// <summary>
		/// "Font,Code Page" holds two levels, Font and Code Page, in one literal.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Font,Code Page"
		)] CodePage,
		/// <summary>
		/// The serial settings of COM2 to COM5, and the new line character of each port, repeat the
		/// COM1 paths under their own COMn level.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM1,"
			+"New Line Character"
		)]NewLineCharacter1,
		/// <summary>
		/// COM2 repeats the COM1 labels but lists New Line Character after Stop Bits and before the
		/// flow-control entries, as COM3 to COM5 also do.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM2,"
			+"Baud Rate"
		)]BaudRate2,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM2,"
			+"Data Bits"
		)]DataBits2,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM2,"
			+"Parity"
		)]Parity2,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM2,"
			+"Stop Bits"
		)]StopBits2,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM2,"
			+"New Line Character"
		)]NewLineCharacter2,
		/// <summary>
		/// The COM2 flow-control entries add the Flow Control segment, giving six levels, as for
		/// COM1.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM2,"
			+"Flow Control,"
			+"XON/XOFF To"
		)]XonXoffTo2,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM2,"
			+"Flow Control,"
			+"XON/XOFF From"
		)]XonXoffFrom2,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM2,"
			+"Flow Control,"
			+"ENQ/ACK"
		)]EnqAck2,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM2,"
			+"Flow Control,"
			+"Hardware"
		)]Hardware2,
		/// <summary>
		/// COM3 has nine entries, with the same labels as COM2 in the same order.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM3,"
			+"Baud Rate"
		)]BaudRate3,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM3,"
			+"Data Bits"
		)]DataBits3,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM3,"
			+"Parity"
		)]Parity3,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM3,"
			+"Stop Bits"
		)]StopBits3,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM3,"
			+"New Line Character"
		)]NewLineCharacter3,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM3,"
			+"Flow Control,"
			+"XON/XOFF To"
		)]XonXoffTo3,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM3,"
			+"Flow Control,"
			+"XON/XOFF From"
		)]XonXoffFrom3,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM3,"
			+"Flow Control,"
			+"ENQ/ACK"
		)]EnqAck3,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM3,"
			+"Flow Control,"
			+"Hardware"
		)]Hardware3,
		/// <summary>
		/// COM4 has nine entries. Only the COM4 segment, and the digit 4 in the member names, set
		/// them apart from the other ports.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM4,"
			+"Baud Rate"
		)]BaudRate4,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM4,"
			+"Data Bits"
		)]DataBits4,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM4,"
			+"Parity"
		)]Parity4,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM4,"
			+"Stop Bits"
		)]StopBits4,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM4,"
			+"New Line Character"
		)]NewLineCharacter4,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM4,"
			+"Flow Control,"
			+"XON/XOFF To"
		)]XonXoffTo4,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM4,"
			+"Flow Control,"
			+"XON/XOFF From"
		)]XonXoffFrom4,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM4,"
			+"Flow Control,"
			+"ENQ/ACK"
		)]EnqAck4,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM4,"
			+"Flow Control,"
			+"Hardware"
		)]Hardware4,
		/// <summary>
		/// COM5 is the highest serial port listed. Another port would need its own COMn segment and
		/// new members.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM5,"
			+"Baud Rate"
		)]BaudRate5,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM5,"
			+"Data Bits"
		)]DataBits5,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM5,"
			+"Parity"
		)]Parity5,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM5,"
			+"Stop Bits"
		)]StopBits5,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM5,"
			+"New Line Character"
		)]NewLineCharacter5,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM5,"
			+"Flow Control,"
			+"XON/XOFF To"
		)]XonXoffTo5,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM5,"
			+"Flow Control,"
			+"XON/XOFF From"
		)]XonXoffFrom5,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM5,"
			+"Flow Control,"
			+"ENQ/ACK"
		)]EnqAck5,
		/// <summary>
		/// Hardware5 ends the serial entries; after it the list returns to Bluetooth.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Serial,"
			+"COM5,"
			+"Flow Control,"
			+"Hardware"
		)]Hardware5,
		/// <summary>
		/// The other Bluetooth settings sit beside BluetoothSecurity, under "Communications,Bluetooth".
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Bluetooth,"
			+"Device Name"
		)]DeviceName,
		/// <summary>
		/// Discover and the entries after it have four-segment paths under
		/// Communications,Bluetooth, the same depth as BluetoothSecurity.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Bluetooth,"
			+"Discover"
		)]Discover,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Bluetooth,"
			+"Connectable"
		)]Connectable,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Bluetooth,"
			+"Pass Key"
		)]PassKey,
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Bluetooth,"
			+"Reserve"
		)]Reserve,
		/// <summary>
		/// The member name adds a Bluetooth prefix, but the label itself is "Power Saving Mode",
		/// which differs from the wireless "Power Mode".
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Communications,"
			+"Bluetooth,"
			+"Power Saving Mode"
		)]BluetoothPowerSavingMode,
		/// <summary>
		/// The media settings sit under "Printing,Media", beside the "Printing,Print Quality" level that
		/// holds Media Sensitivity, Darkness and Contrast.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Printing,"
			+"Media,"
			+"Media Type"
		)]MediaType,
		/// <summary>
		/// All the media entries have four segments and share the prefix "Printer
		/// Settings,Printing,Media".
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Printing,"
			+"Media,"
			+"Print Method"
		)]PrintMethod,
		[Description(
			 "Printer Settings,"
			+"Printing,"
			+"Media,"
			+"Media Width"
		)]MediaWidth,
		[Description(
			 "Printer Settings,"
			+"Printing,"
			+"Media,"
			+"Media Length"
		)]MediaLength,
		[Description(
			 "Printer Settings,"
			+"Printing,"
			+"Media,"
			+"Media X Margin"
		)]MediaXMargin,
		[Description(
			 "Printer Settings,"
			+"Printing,"
			+"Media,"
			+"Clip Default"
		)]ClipDefault,
		[Description(
			 "Printer Settings,"
			+"Printing,"
			+"Media,"
			+"Media Calibration Mode"
		)]MediacalibrationMode,
		/// <summary>
		/// "Length (Slow Mode)" keeps its parentheses within one segment, so the path still has
		/// four levels.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Printing,"
			+"Media,"
			+"Length (Slow Mode)"
		)]LengthSlowMode,
		[Description(
			 "Printer Settings,"
			+"Printing,"
			+"Media,"
			+"LTS Sensitivity Level"
		)]LTSSensitivityLevel,
		[Description(
			 "Printer Settings,"
			+"Printing,"
			+"Media,"
			+"Unit of Measure"
		)]UnitOfMeasure,
		/// <summary>
		/// The labels "Start Adjust" and "Stop Adjust" come back in StartAdjust1 and StopAdjust1
		/// with different full paths. A label alone therefore does not identify a setting; the
		/// whole path does.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Printing,"
			+"Media,"
			+"Start Adjust"
		)]StartAdjust,
		[Description(
			 "Printer Settings,"
			+"Printing,"
			+"Media,"
			+"Stop Adjust"
		)]StopAdjust,
		/// <summary>
		/// PrintingSpeed is the fourth Print Quality entry, after MediaSensitivity, Darkness and
		/// Contrast, though it is listed far from them.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Printing,"
			+"Print Quality,"
			+"Print Speed"
		)]PrintingSpeed,
		/// <summary>
		/// MediaSubsystemDlg reads these three where a printer has no PrintingSpeed, StartAdjust or
		/// StopAdjust: the other printers carry them one level higher, directly under "Printing".
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Printing,"
			+"Print Speed"
		)]PrintingSpeed1,
		/// <summary>
		/// StartAdjust1 has only three segments: Printer Settings, Printing, Start Adjust.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Printing,"
			+"Start Adjust"
		)]StartAdjust1,
		[Description(
			 "Printer Settings,"
			+"Printing,"
			+"Stop Adjust"
		)]StopAdjust1,
		/// <summary>
		/// AutomaticCut is the only entry under the Cutter level.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Printing,"
			+"Cutter,"
			+"Automatic Cut"
		)]AutomaticCut,
		/// <summary>
		/// The services page (NetworkServicesSubsystemDlg) reads these; each of its tabs is one level
		/// under "Network Services", as Net1 is for PortNumber.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"Net1,"
			+"Queue"
		)]Net1Queue,
		/// <summary>
		/// NewLineChar has the same last segment as NewLineCharacter1 to NewLineCharacter5, but its
		/// Network Services,Net1 prefix makes it a different setting.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"Net1,"
			+"New Line Character"
		)]NewLineChar,
		/// <summary>
		/// "Mail Server (SMTP)" stays one segment despite its parentheses, and all six SMTP entries
		/// sit directly under it.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"Mail Server (SMTP),"
			+"Mode"
		)]MailServerSMTPMode,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"Mail Server (SMTP),"
			+"Server Address Selection"
		)]MailServerSMTPServerAddressSelection,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"Mail Server (SMTP),"
			+"Server Address"
		)]MailServerSMTPServerAddress,
		/// <summary>
		/// "Port Number" also ends the paths of PortNumber and TrapPortNumber1 to TrapPortNumber4;
		/// only the prefix tells them apart.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"Mail Server (SMTP),"
			+"Port Number"
		)]MailServerSMTPPortNumber,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"Mail Server (SMTP),"
			+"From Address"
		)]MailServerSMTPFromAddress,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"Mail Server (SMTP),"
			+"To Address"
		)]MailServerSMTPToAddress,
		/// <summary>
		/// SNMP entries without a trap number sit directly under SNMP at four levels. The trap
		/// entries further on add a Trap n level, giving five.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Read Community"
		)]ReadCommunity,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Write Community"
		)]WriteCommunity,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Authentication Failure Trap"
		)]AuthenticationFailureTrap,
		/// <summary>
		/// The v1 and v2 statuses are separate entries. The SNMPv3 entries that follow cover the
		/// user name, authentication and encryption.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"SNMPv1 Status"
		)]SNMPv1Status,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"SNMPv2 Status"
		)]SNMPv2Status,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"SNMPv3 User Name"
		)]SNMPv3Username,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"SNMPv3 Authentication Protocol"
		)]SNMPv3AuthenticationProtocol,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"SNMPv3 Authentication Key"
		)]SNMPv3AuthenticationKey,
		/// <summary>
		/// In both the authentication pair and the encryption pair, the protocol entry comes before
		/// the key.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"SNMPv3 Encryption Protocol"
		)]SNMPv3EncryptiontionProtocol,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"SNMPv3 Encryption Key"
		)]SNMPv3EncryptiontionKey,
		/// <summary>
		/// Each of the four trap targets has its own level under SNMP.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 1,"
			+"Status"
		)]TrapStatus1,
		/// <summary>
		/// Each trap group has six entries in this order: Status, Address Selection, Address, Port
		/// Number, Community, Name.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 1,"
			+"Address Selection"
		)]TrapAddress1Selection,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 1,"
			+"Address"
		)]TrapAddress1,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 1,"
			+"Port Number"
		)]TrapPortNumber1,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 1,"
			+"Community"
		)]TrapCommunity1,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 1,"
			+"Name"
		)]TrapName1,
		/// <summary>
		/// Trap 2 repeats the Trap 1 labels. Member names put the trap number at the end, except in
		/// the selection entry, where it comes before Selection, as in TrapAddress2Selection.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 2,"
			+"Status"
		)]TrapStatus2,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 2,"
			+"Address Selection"
		)]TrapAddress2Selection,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 2,"
			+"Address"
		)]TrapAddress2,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 2,"
			+"Port Number"
		)]TrapPortNumber2,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 2,"
			+"Community"
		)]TrapCommunity2,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 2,"
			+"Name"
		)]TrapName2,
		/// <summary>
		/// Trap 3 has the same six labels as the other trap groups.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 3,"
			+"Status"
		)]TrapStatus3,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 3,"
			+"Address Selection"
		)]TrapAddress3Selection,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 3,"
			+"Address"
		)]TrapAddress3,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 3,"
			+"Port Number"
		)]TrapPortNumber3,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 3,"
			+"Community"
		)]TrapCommunity3,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 3,"
			+"Name"
		)]TrapName3,
		/// <summary>
		/// Trap 4 is the last of the four trap groups.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 4,"
			+"Status"
		)]TrapStatus4,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 4,"
			+"Address Selection"
		)]TrapAddress4Selection,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 4,"
			+"Address"
		)]TrapAddress4,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 4,"
			+"Port Number"
		)]TrapPortNumber4,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 4,"
			+"Community"
		)]TrapCommunity4,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"SNMP,"
			+"Trap 4,"
			+"Name"
		)]TrapName4,
		/// <summary>
		/// The WINS Server level holds a primary and a secondary address, each at four levels.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"WINS Server,"
			+"Primary Address"
		)]WINSServerPrimaryAddress,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"WINS Server,"
			+"Secondary Address"
		)]WINSServerSecondaryAddress,
		/// <summary>
		/// The DNS level holds four entries: a selection, primary and secondary addresses, and a
		/// server entry.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"DNS,"
			+"DNS Selection"
		)]DNSSelection,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"DNS,"
			+"Primary DNS"
		)]PrimaryDNS,
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"DNS,"
			+"Secondary DNS"
		)]SecondaryDNS,
		/// <summary>
		/// DNSServer is the last member and has no trailing comma, so a member appended after it
		/// needs a comma added here. Appending leaves every earlier numeric value unchanged.
		/// </summary>
		[Description(
			 "Printer Settings,"
			+"Network Services,"
			+"DNS,"
			+"DNS Server"
		)]DNSServer
	}
}
