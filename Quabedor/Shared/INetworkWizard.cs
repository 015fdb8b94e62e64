/*
 * Contract for a network setup wizard: read-only device facts, a login check, validators, calls to
 * apply settings or switch the connection type, and settable settings for wireless security,
 * certificates, PAC files and IPv4/IPv6 addressing. Results are raised through WWAsyncResultEvent.
 */
using System;
using Quabedor.Shared.Async;

namespace Quabedor.Shared
{
    /// <summary>
    /// Summary description for INetworkWizard.
    /// </summary>
    public interface INetworkWizard
    {
    #region --- Events Sent ---

    event AsyncResultEventHandler WWAsyncResultEvent;

    #endregion

    #region --- Properties Get ---

    String Model { get; }

    String Firmware { get; }

    String Region { get; }

    String Name { get; }

    Boolean IsWireless { get; }

    IConnectionInfo ConnectionInfo { get; }

    String Password { get; set; }

    String Username { get; set; }

    #endregion

    #region --- Methods ---

    void CheckNWLogin(String username, String password);

    void Apply();
    void ChangeConnectionToNetwork();
    void ChangeConnectionToSerial();
    /// <summary>
    /// The three validators return void, so callers get no verdict from a return value.
    /// </summary>
    void ValidateWepKey(String key);
    void ValidateSSID(String ssid);
    void ValidatePresharedKey(String key);
    #endregion

    #region --- Properties Get/Set ---

    /// <summary>
    /// Wireless settings, even those named as switches such as WepOnOff and WPAEnable, are typed as
    /// strings rather than Boolean.
    /// </summary>
    String Auth { get; set; }
    String AdHoc { get; set; }
    String Mode { get; set; }
    String Channel { get; set; }
    String EAPType { get; set; }
    String WPAEnable { get; set; }
    String WPA2Enable { get; set; }
    String WPAWPA2MixedEnable { get; set; }
    String Band { get; set; }
    String SSID { get; set; }
    String PresharedKey { get; set; }
    String WepOnOff { get; set; }
    string WEPKey1 { get; set; }
    string WEPKey2 { get; set; }
    string WEPKey3 { get; set; }
    string WEPKey4 { get; set; }
    String ActiveWEPkey { get; set; }
    String EAP_Username { get; set; }
    String EAP_Password { get; set; }
    String InnerAuthentication { get; set; }
    String OuterName { get; set; }
    //TLS support
    String ServerCommonName1 { get; set; }
    String ServerCommonName2 { get; set; }
    Boolean ValidateServerCertificate { get; set; }
    Boolean UseCurrentCertificate { get; set; }
    Boolean UseDefaultCertificate { get; set; }
    Boolean InstallNewCertificate { get; set; }
    /// <summary>
    /// Server certificate, client certificate and client key each follow one pattern: a read-only
    /// InPrinter value plus settable Path, Action and Password.
    /// </summary>
    String CertificateInPrinter { get; }
    String CertificatePath { get; set; }
    String CertificateAction { get; set; }
    String CertificatePassword { get; set; }
    String ClientCertificateInPrinter { get; }
    String ClientCertificatePath { get; set; }
    String ClientCertificateAction { get; set; }
    String ClientCertificatePassword { get; set; }
    String ClientKeyInPrinter { get; }
    String ClientKeyPath { get; set; }
    String ClientKeyAction { get; set; }
    String ClientKeyPassword { get; set; }
    String CPUBoardRev { get; set; }
    String NetworkType { get; set; }
    String LastNetworkType { get; set; }
    //EAP-FAST support
    Boolean UseCurrentPAC { get; set; }
    Boolean InstallNewPAC { get; set; }
    /// <summary>
    /// PAC settings repeat that pattern, with a read-only PACInPrinter and their own use-current,
    /// install-new and validate flags.
    /// </summary>
    String PACInPrinter { get; }
    Boolean ValidateServerPAC { get; set; }
    String PACPath { get; set; }
    String PACAction { get; set; }
    String PACPassword { get; set; }

    //IP new version 
    String IPSelection { get; set; }
    /// <summary>
    /// IPv4 addressing is split into separate strings beside the IPSelection choice.
    /// </summary>
    String IPAddress { get; set; }
    String IPNetmask { get; set; }
    String IPDefaultRouter { get; set; }
    String IPNameServer { get; set; }

    //IPv6
    String IPv6Selection { get; set; }
    /// <summary>
    /// IPv6 carries only an address and one name server besides its selection.
    /// </summary>
    String IPv6Address { get; set; }
    String IPv6NameServer { get; set; }


    #endregion

    #region --- Properties Get ---

    /// <summary>
    /// Read-only capability flags for EAP-FAST and EAP-TLS, separate from the settable fields
    /// above.
    /// </summary>
    Boolean SupportEAPFAST { get; }
    Boolean SupportEAPTLS { get; }

    #endregion
    }
}
