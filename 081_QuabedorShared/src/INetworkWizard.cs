/*
 * Network setup contract for a device's wired and wireless interfaces. Callers set string-valued
 * settings through get/set properties, can check single values with the Validate methods before
 * assigning them, and then call Apply. The many get-only arrays and strings supply choice lists
 * and labels for the setup screens. Most IP settings come in pairs, one plain and one ending in
 * Wireless, so the two interfaces are configured separately. WWAsyncResultEvent is the only event
 * declared.
 */
using Quabedor.Shared.Async;
using Quabedor.Shared.Utilities;

namespace Quabedor.Shared
{
	public interface INetworkWizard
	{
		event AsyncResultEventHandler WWAsyncResultEvent;

		string Model { get; }
		string Firmware { get; }
		string HCDVersion { get; }
		string HardwarePlatform { get; }
		IConnectionInfo ConnectionInfo { get; }
		string Name { get; }
		/// <summary>
		/// Apply takes no arguments, so whatever it applies can only come from the object's own
		/// state; set the properties first.
		/// </summary>
		void Apply();
		/// <summary>
		/// Neither switch method takes connection details, and ConnectionInfo is get-only, so these
		/// two calls are the interface's only means of changing the connection type.
		/// </summary>
		void ChangeConnectionToNetwork();
		void ChangeConnectionToSerial();
		/// <summary>
		/// Each validator receives the candidate value as a parameter and returns nothing, so a
		/// value can be checked without first storing it in the matching property.
		/// </summary>
		void ValidateWepKey(string key);
		void ValidateSSID(string ssid);
		void ValidatePresharedKey(string key);

		/// <summary>
		/// Every setting here is a string, even the channel and the key index; ValidateCertificate
		/// and AcquirePAC are the only bool members.
		/// </summary>
		string WirelessSecurityType { set; get; }
		string WirelessBand { set; get; }
		string WirelessNetworkType { set; get; }
		string WirelessChannel { set; get; }
		string WirelessRoaming { set; get; }
		string WirelessPowerMode { set; get; }
		string WirelessHiddenSSID { set; get; }
		string WirelessAssociation { set; get; }
		string SSID { set; get; }
		string PresharedKey { set; get; }
		/// <summary>
		/// These are four key slots, each paired with a label property, NetworkKey1String to
		/// NetworkKey4String, further down.
		/// </summary>
		string NetworkKey1 { set; get; }
		string NetworkKey2 { set; get; }
		string NetworkKey3 { set; get; }
		string NetworkKey4 { set; get; }
		string WirelessNetworkkeyIndex { set; get; }
		string WirelessUsername { set; get; }
		string WirelessPassword { set; get; }
		string WirelessInnerAuthentication { set; get; }
		string AnonymousName { set; get; }
		string ServerCommonName1 { set; get; }
		string ServerCommonName2 { set; get; }
		string WirelessFastRoaming { set; get; }
		string WirelessMixedMode { set; get; }
		bool ValidateCertificate { set; get; }
		/// <summary>
		/// CA certificate, client certificate, client key and PAC each have four members: the
		/// content, a Path, an Action and a Password. The Action choices are listed in the matching
		/// ActionWireless array and its Positions array.
		/// </summary>
		string CACertificate { set; get; }
		string CACertificatePath { set; get; }
		string CACertificateAction { set; get; }
		string CACertificatePassword { set; get; }
		string ClientCertificate { set; get; }
		string ClientCertificatePath { set; get; }
		string ClientCertificateAction { set; get; }
		string ClientCertificatePassword { set; get; }
		string ClientKey { set; get; }
		string ClientKeyPath { set; get; }
		string ClientKeyAction { set; get; }
		string ClientKeyPassword { set; get; }
		string PAC { set; get; }
		bool AcquirePAC { set; get; }
		string PACPath { set; get; }
		string PACAction { set; get; }
		string PACPassword { set; get; }

		/// <summary>
		/// From here on, each setting has a Wireless twin, for example IPAddress and
		/// IPAddressWireless, so wired and wireless addresses never share a property.
		/// </summary>
		string IPSelection { get; set; }
		string IPSelectionWireless { get; set; }
		string IPAddress { get; set; }
		string IPAddressWireless { get; set; }
		string IPNetmask { get; set; }
		string IPNetmaskWireless { get; set; }
		string IPDefaultRouter { get; set; }
		string IPDefaultRouterWireless { get; set; }
		string IPv6Selection { get; set; }
		string IPv6SelectionWireless { get; set; }
		string IPv6Address { get; set; }
		string IPv6AddressWireless { get; set; }


		// Response Data/UI Strings
		string[] IPv6AssignmentMethods { get; }
		/// <summary>
		/// Choice lists come in sets named X, XFieldNames and XPositions; some sets, such as
		/// Channel, have no FieldNames array.
		/// </summary>
		string[] IPv6AssignmentMethodsWireless { get; }
		string[] IPv4AssignmentMethods { get; }
		string[] IPv4AssignmentMethodsWireless { get; }
		string[] IPv6AssignmentMethodsFieldNames { get; }
		string[] IPv6AssignmentMethodsFieldNamesWireless { get; }
		string[] IPv4AssignmentMethodsFieldNames { get; }
		string[] IPv4AssignmentMethodsFieldNamesWireless { get; }
		string[] IPv6AssignmentMethodsPositions { get; }
		string[] IPv6AssignmentMethodsPositionsWireless { get; }
		string[] IPv4AssignmentMethodsPositions { get; }
		string[] IPv4AssignmentMethodsPositionsWireless { get; }
		string IPv4DefaultSelection { get; }
		string IPv4DefaultSelectionWireless { get; }
		/// <summary>
		/// Get-only strings ending in String share a stem with a setting, as SSIDString does with
		/// SSID.
		/// </summary>
		string IPv4SubnetMaskString { get; }
		string IPv4SubnetMaskStringWireless { get; }
		string IPv4DefaultRouterString { get; }
		string IPv4DefaultRouterStringWireless { get; }
		string IPv6IPAssignmentMethodString { get; }
		string IPv6IPAssignmentMethodStringWireless { get; }
		string IPv6IPAddressString { get; }
		string IPv6IPAddressStringWireless { get; }

		/// <summary>
		/// The radio choice lists from here on have no Wireless-suffixed twins.
		/// </summary>
		string[] Band { get; }
		string[] BandFieldNames { get; }
		string[] BandPositions { get; }
		string BandString { get; }
		string[] NetworkType { get; }
		string[] NetworkTypeFieldNames { get; }
		string[] NetworkTypePositions { get; }
		string SSIDString { get; }
		string NetworkTypeString { get; }
		string[] Channel { get; }
		string[] ChannelPositions { get; }
		string ChannelString { get; }
		string[] Roaming { get; }
		string[] RoamingPositions { get; }
		string RoamingString { get; }
		string[] PowerMode { get; }
		string[] PowerModePositions { get; }
		string PowerModeString { get; }
		string[] HiddenSSID { get; }
		string[] HiddenSSIDPositions { get; }
		string HiddenSSIDString { get; }
		string[] SecurityType { get; }
		string[] SecurityTypeFieldNames { get; }
		string[] SecurityTypePositions { get; }
		string SecurityTypeString { get; }
		string[] Association { get; }
		string[] AssociationFieldNames { get; }
		string[] AssociationPositions { get; }
		string AssociationString { get; }
		string PresharedKeyString { get; }
		string NetworkKey1String { get; }
		string NetworkKey2String { get; }
		string NetworkKey3String { get; }
		string NetworkKey4String { get; }
		string[] NetworkkeyIndex { get; }
		string[] NetworkkeyIndexPositions { get; }
		string NetworkkeyIndexString { get; }
		string UsernameString { get; }
		string PasswordString { get; }
		string AnonymousNameString { get; }
		string[] InnerAuthentication { get; }
		string[] InnerAuthenticationPositions { get; }
		string InnerAuthenticationString { get; }
		string ServerCommonName1String { get; }
		string ServerCommonName2String { get; }
		string[] FastRoaming { get; }
		string[] FastRoamingPositions { get; }
		string FastRoamingString { get; }
		string[] MixedMode { get; }
		string[] MixedModePositions { get; }
		string MixedModeString { get; }
		string ValidateCertificateString { get; }
		string AcquirePACString { get; }
		/// <summary>
		/// Action choice lists exist only in Wireless form, one for each certificate group.
		/// </summary>
		string[] CACertificateActionWireless { get; }
		string[] CACertificateActionWirelessPositions { get; }
		string[] ClientCertificateActionWireless { get; }
		string[] ClientCertificateActionWirelessPositions { get; }
		string[] ClientKeyActionWireless { get; }
		string[] ClientKeyActionWirelessPositions { get; }
		string[] PACActionWireless { get; }
		string[] PACActionWirelessPositions { get; }

	}
}
