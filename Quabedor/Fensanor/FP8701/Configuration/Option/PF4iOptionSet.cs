/*
 * Specializes an inherited option set so it uses its own printhead types and shapes a parameter
 * collection to match the installed options. The constructor puts a PrintheadPF4i200 into the
 * first printhead holder, so later calls to GetPrinthead have a printhead of this family to read.
 * GetSupportedOptions passes through the inherited options but swaps the printhead entries for the
 * PF4i200 and PF4i300 types. ManageParameters copies the current printhead's limits into length,
 * width, start and speed parameters, then switches whole groups of serial, network, wireless and
 * RFID parameters on or off according to the matching option flags.
 */
using System;

using Quabedor.Fensanor.FP860.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fensanor.FP8701.Configuration.Option
{
    /// <summary>
    /// Inherits everything from the base option set with the same name and overrides only printhead
    /// selection, the supported option list and parameter handling.
    /// </summary>
    public class PF4iOptionSet : Quabedor.Fensanor.FP860.Configuration.Option.PF4iOptionSet
    {
        /// <summary>
        /// Runs after the base constructor, so OptionHolders is already filled when this loop runs.
        /// </summary>
        public PF4iOptionSet()
        {
            // Only the first holder that is a PrintheadHolder is changed; the break leaves any
            // later printhead holders as they are, and if there is none the inherited setup stays
            // unchanged.
            foreach (HolderBase optionHolder in OptionHolders)
            {
                if (optionHolder is PrintheadHolder)
                {
                    // The holder is emptied before the new printhead goes in, so it ends up
                    // holding just the PrintheadPF4i200 instance.
                    optionHolder.UnInstall();
                    optionHolder.Install(new PrintheadPF4i200());
                    break;
                }
            }
        }

        /// <summary>
        /// Builds a fresh list on every call, so callers get new option instances each time rather
        /// than shared ones.
        /// </summary>
        public override IOption[] GetSupportedOptions()
        {
            OptionsList options = new OptionsList();
            foreach (IOption option in base.GetSupportedOptions())
            {
                // Any inherited option that implements IPrinthead is dropped, so the only
                // printheads in the result are the two added below.
                if (!(option is IPrinthead)) options.Add(option);
            }
            // The 200 type is listed before the 300 type, and this matches the printhead installed
            // by the constructor.
            options.Add(new PrintheadPF4i200());
            options.Add(new PrintheadPF4i300());

            return (IOption[])options.ToArray();
        }


        /// <summary>
        /// Changes the passed collection in place and returns nothing. With a null collection, the
        /// printhead block's exception is swallowed, then the first port assignment throws and is
        /// rethrown wrapped as an ApplicationException.
        /// </summary>
        public override void ManageParameters(ParameterCol parameters)
        {
            try
            {
                // The empty catch swallows any failure here, for example from GetPrinthead.
                // Assignments after the failing one are skipped, but the option-dependent Active
                // flags below are still set.
                try
                {
                    //  PF4i settings
                    parameters.Length.DefaultValue = GetPrinthead().LengthDefault;
                    // The default width is whatever remains of the head after the default start
                    // offset. For example, WidthDots 832 with XstartDefault 32 gives a default
                    // width of 800, so start plus width fill the head exactly.
                    parameters.Width.DefaultValue = GetPrinthead().WidthDots - GetPrinthead().XstartDefault;
                    // Width and Xstart are each capped at the full head width on their own;
                    // nothing here checks that their sum stays within the head.
                    parameters.Width.MaxValue = GetPrinthead().WidthDots;
                    parameters.Xstart.DefaultValue = GetPrinthead().XstartDefault;
                    parameters.Xstart.MaxValue = GetPrinthead().WidthDots;
                    parameters.Printspeed.DefaultValue = GetPrinthead().PrintSpeedDefault;
                    parameters.Printspeed.MinValue = GetPrinthead().PrintSpeedMin;
                    parameters.Printspeed.MaxValue = GetPrinthead().PrintSpeedMax;
                }
                catch {}

                // From here on, every parameter group follows one option flag, so a port or
                // feature that is not fitted has its settings shown as inactive rather than
                // removed.
                bool active=false;
                //  Show port1 depending on option
                active = IsUart1Active;
                // The same eleven serial settings are set for each UART, 1 through 5, each block
                // using its own IsUartNActive flag.
                parameters.Baudrate1.Active = active;
                parameters.Parity1.Active = active;
                parameters.Databits1.Active = active;
                parameters.Stopbits1.Active = active;
                parameters.RtsCtsHandshake1.Active = active;
                parameters.EnqAckHandshake1.Active = active;
                parameters.XonXoffHandshakeFromHost1.Active = active;
                parameters.XonXoffHandshakeToHost1.Active = active;
                parameters.ReceiveBufferSize1.Active = active;
                parameters.TransmitBufferSize1.Active = active;
                parameters.Newline1.Active = active;
                //  Show port2 depending on option
                active = IsUart2Active;
                parameters.Baudrate2.Active = active;
                parameters.Parity2.Active = active;
                parameters.Databits2.Active = active;
                parameters.Stopbits2.Active = active;
                parameters.RtsCtsHandshake2.Active = active;
                parameters.EnqAckHandshake2.Active = active;
                parameters.XonXoffHandshakeFromHost2.Active = active;
                parameters.XonXoffHandshakeToHost2.Active = active;
                parameters.ReceiveBufferSize2.Active = active;
                parameters.TransmitBufferSize2.Active = active;
                parameters.Newline2.Active = active;
                //  Show port3 depending on option
                active = IsUart3Active;
                parameters.Baudrate3.Active = active;
                parameters.Parity3.Active = active;
                parameters.Databits3.Active = active;
                parameters.Stopbits3.Active = active;
                parameters.RtsCtsHandshake3.Active = active;
                parameters.EnqAckHandshake3.Active = active;
                parameters.XonXoffHandshakeFromHost3.Active = active;
                parameters.XonXoffHandshakeToHost3.Active = active;
                parameters.ReceiveBufferSize3.Active = active;
                parameters.TransmitBufferSize3.Active = active;
                parameters.Newline3.Active = active;
                //  Show port4 depending on option
                active = IsUart4Active;
                parameters.Baudrate4.Active = active;
                parameters.Parity4.Active = active;
                parameters.Databits4.Active = active;
                parameters.Stopbits4.Active = active;
                parameters.RtsCtsHandshake4.Active = active;
                parameters.EnqAckHandshake4.Active = active;
                parameters.XonXoffHandshakeFromHost4.Active = active;
                parameters.XonXoffHandshakeToHost4.Active = active;
                parameters.ReceiveBufferSize4.Active = active;
                parameters.TransmitBufferSize4.Active = active;
                parameters.Newline4.Active = active;
                //  Show port5 depending on option
                active = IsUart5Active;
                parameters.Baudrate5.Active = active;
                parameters.Parity5.Active = active;
                parameters.Databits5.Active = active;
                parameters.Stopbits5.Active = active;
                parameters.RtsCtsHandshake5.Active = active;
                parameters.EnqAckHandshake5.Active = active;
                parameters.XonXoffHandshakeFromHost5.Active = active;
                parameters.XonXoffHandshakeToHost5.Active = active;
                parameters.ReceiveBufferSize5.Active = active;
                parameters.TransmitBufferSize5.Active = active;
                parameters.Newline5.Active = active;

                // LowDiameter is switched on whatever options are installed.
                parameters.LowDiameter.Active = true;

                //  Show LAN depending on option
                active = IsLanActive || IsWlanActive;
                // The general network settings, such as TCP port, SNMP, mail alerts and the four
                // trap entries, stay active when either wired LAN or WLAN is fitted. A WLAN-only
                // unit still shows them.
                parameters.HpJetAdmin.Active = active;
                parameters.SetupKey.Active = active;
                parameters.NewlineNet.Active = active;
                parameters.IpSelection.Active = active;
                parameters.IpAddress.Active = active;
                parameters.Netmask.Active = active;
                parameters.DefaultRouter.Active = active;
                parameters.NameServer.Active = active;
                parameters.SystemLocation.Active = active;
                parameters.TcpPort.Active = active;
                parameters.AlertMailToAddress.Active = active;
                parameters.IonClientEnable.Active = active;
                parameters.AvalancheAgentAddress.Active = active;
                parameters.AlertNotificationMethod.Active = active;
                parameters.SystemContact.Active = active;
                parameters.SmtpAddress.Active = active;
                parameters.SmtpFromDhcp.Active = active;
                parameters.SmtpPort.Active = active;
                parameters.PrinterName.Active = active;
                parameters.PrimaryWins.Active = active;
                parameters.SecondaryWins.Active = active;
                parameters.Family.Active = active;
                parameters.SnmpSystemName.Active = active;
                parameters.SnmpAutFailureTrap.Active = active;
                parameters.SnmpReadCommunity.Active = active;
                parameters.SnmpWriteCommunity.Active = active;
                parameters.AlertMailFromAddress.Active = active;
                parameters.AvalancheAgentMode.Active = active;
                parameters.AvalancheAgentPort.Active = active;
                parameters.AvalancheAgentPassword.Active = active;
                parameters.AvalancheAgentUser.Active = active;
                parameters.TrapEnable1.Active = active;
                parameters.TrapAddress1.Active = active;
                parameters.TrapPort1.Active = active;
                parameters.TrapCommunity1.Active = active;
                parameters.TrapName1.Active = active;
                parameters.TrapEnable2.Active = active;
                parameters.TrapAddress2.Active = active;
                parameters.TrapPort2.Active = active;
                parameters.TrapCommunity2.Active = active;
                parameters.TrapName2.Active = active;
                parameters.TrapEnable3.Active = active;
                parameters.TrapAddress3.Active = active;
                parameters.TrapPort3.Active = active;
                parameters.TrapCommunity3.Active = active;
                parameters.TrapName3.Active = active;
                parameters.TrapEnable4.Active = active;
                parameters.TrapAddress4.Active = active;
                parameters.TrapPort4.Active = active;
                parameters.TrapCommunity4.Active = active;
                parameters.TrapName4.Active = active;

                #region WlanOption

                // Wireless-specific settings follow IsWlanActive alone, so a unit with only wired
                // LAN keeps SSID, WEP/WPA and EAP/802.1x settings inactive even though the general
                // network group above is active.
                active = IsWlanActive;

                parameters.Ssid.Active = active;
                parameters.Wep1.Active = active;
                parameters.Wep2.Active = active;
                parameters.Wep3.Active = active;
                parameters.Wep4.Active = active;
                parameters.WepActiveKey.Active = active;
                parameters.Channel.Active = active;
                parameters.ApMacAddress.Active = active;
                parameters.SignalStrength.Active = active;
                parameters.Speed.Active = active;
                parameters.Region.Active = active;
                parameters.RegionUnlockCode.Active = active;
                parameters.WpaPresharedKey.Active = active;
                parameters.WpaEnable.Active = active;
                parameters.Region.Active = active;
                parameters.RoamingWithoutRoamingOff.Active = active;
                parameters.WlanActive.Active = active;
                parameters.EapType.Active = active;
                parameters.EapUser.Active = active;
                parameters.EapPassword.Active = active;
                parameters.InnerAuthentication.Active = active;
                parameters.OuterName.Active = active;
                parameters.CertificateAction.Active = active;
                parameters.CertificatePath.Active = active;
                parameters.CertificatePassword.Active = active;
                parameters.CertificateName.Active = active;
                parameters.CertValidation.Active = active;
                parameters.PACValidation.Active = active;
                parameters.ServerCommonName1.Active = active;
                parameters.ServerCommonName2.Active = active;
                parameters.AuthenticationState.Active = active;
                parameters.A8021xActive.Active = active;

                #endregion WlanOption

                #region RfidOption

                // The four RFID settings are active only when the RFID option is present.
                active = IsRfidActive;

                parameters.RfidEnable.Active = active;
                parameters.RfidRetries.Active = active;
                parameters.RfidTagAdjust.Active = active;
                parameters.RfidVoidText.Active = active;

                #endregion RfidOption

                // AlertDoorOpen is always deactivated, even after any earlier setting, so it never
                // appears for this model.
                parameters.AlertDoorOpen.Active = false;
            }
            catch (Exception ex)
            {
                // Any failure outside the inner try ends up here. The new exception's message is
                // "Error", a newline and the full text of the original exception, including its
                // stack trace. The original is not attached as InnerException, so callers can only
                // get at it through that text.
                throw new ApplicationException(String.Format("Error\n{0}", ex.ToString()));
            }
        }
    }
}
