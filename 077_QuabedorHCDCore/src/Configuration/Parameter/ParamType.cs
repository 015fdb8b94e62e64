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
		[Description( 
			"Printer Settings," 
			+"Printing," 
			+"Print Quality," 
			+"Darkness"
		)]Darkness,                         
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
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Serial," 
			+"COM1," 
			+"Data Bits"
		)]DataBits1,                        
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Serial," 
			+"COM1," 
			+"Parity"
		)]Parity1,                          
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
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Serial," 
			+"COM1," 
			+"Flow Control," 
			+"XON/XOFF From"
		)]XonXoffFrom1,                     
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Serial," 
			+"COM1," 
			+"Flow Control," 
			+"ENQ/ACK"
		)]EnqAck1,                          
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
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Ethernet,IPv4," 
			+"DHCP Response"
		)]DHCPResponseEthernet,             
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
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"General," 
			+"Band"
		)]Band,                             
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
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"User Name"
		)] UserNameWireless,                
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
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Security," 
			+"Acquire PAC"
		)]AcquirePAC,                       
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
		[Description( 
			"Printer Settings," 
			+"Communications," 
			+"Wireless 802.11," 
			+"Network," 
			+"IPv4," 
			+"IP Address"
		)]IPAddressWirelessIPv4,            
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
		[Description( 
			"Printer Settings," 
			+"System Settings," 
			+"General," 
			+"System Name"
		)] PrinterName,						  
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
		[Description( 
			"Printer Settings," 
			+"System Settings," 
			+"General," 
			+"System Mode"
		)]SystemMode,					  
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
		)] CodePage
	}
}
