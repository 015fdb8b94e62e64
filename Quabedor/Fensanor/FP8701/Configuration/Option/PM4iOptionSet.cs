using System;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fensanor.FP8701.Configuration.Option
{
    /// <summary>
    /// Option set for this printer model, built on the FP860 PM4i option set. It swaps in this
    /// model's printheads so that their lower minimum print speed applies.
    /// </summary>
    public class PM4iOptionSet : Quabedor.Fensanor.FP860.Configuration.Option.PM4iOptionSet
    {
        #region Construction

        /// <summary>
        /// The base constructor installs a printhead first. Only the first printhead holder found
        /// is given this model's 200 printhead; any further holders keep what they had.
        /// </summary>
        public PM4iOptionSet()
        {
            foreach (Quabedor.Fingerprint.Core.Configuration.Option.HolderBase holderBase in this.OptionHolders)
            {
                if (holderBase is Quabedor.Fingerprint.Core.Configuration.Option.PrintheadHolder)
                {
                    // The holder is emptied before the new printhead goes in, so the inherited
                    // printhead is replaced rather than added alongside it.
                    holderBase.UnInstall();
                    holderBase.Install(new PrintheadPM4i200());
                    // The loop stops here because OptionHolders must not change while foreach is
                    // enumerating it.
                    break;
                }
            }
        }

        #endregion

        #region Methods

        #region Overrides

        /// <summary>
        /// Returns the base options with every printhead taken out, then adds this model's two
        /// printhead sizes. The offered printheads therefore always carry the overridden minimum
        /// speed.
        /// </summary>
        public override IOption[] GetSupportedOptions()
        {
            OptionsList optionsList = new OptionsList();
            foreach (IOption option in base.GetSupportedOptions())
            {
                // Any option implementing IPrinthead is dropped, whatever its type. Only the two
                // printheads added below are offered.
                if (!(option is IPrinthead))
                {
                    optionsList.Add(option);
                }
            }

            // The 200 size goes in first, ahead of the 300 size.
            optionsList.Add(new PrintheadPM4i200());
            optionsList.Add(new PrintheadPM4i300());
            
            return (IOption[])optionsList.ToArray();
        }

        /// <summary>
        /// Sets parameter defaults and limits from the fitted printhead. It then turns each
        /// interface's parameters on or off, depending on which interfaces are installed.
        /// </summary>
        public override void ManageParameters(ParameterCol parameters)
        {
            // Any failure in the interface switching is rethrown as an ApplicationException. The
            // message is "Error", a newline and the full text of the original exception.
            try
            {
                // Failures while applying printhead values are swallowed. Any assignment already
                // made before the failure stays in place, and the interface switching still runs.
                try
                {
                    ((IntegerParameterBase)parameters.Length).DefaultValue = base.GetPrinthead().LengthDefault;
                    ((IntegerParameterBase)parameters.Width).DefaultValue = base.GetPrinthead().WidthDots - base.GetPrinthead().XstartDefault;
                    ((IntegerParameterBase)parameters.Width).MaxValue = base.GetPrinthead().WidthDots;
                    ((IntegerParameterBase)parameters.Xstart).DefaultValue = base.GetPrinthead().XstartDefault;
                    ((IntegerParameterBase)parameters.Xstart).MaxValue = base.GetPrinthead().WidthDots;
                    ((IntegerParameterBase)parameters.Printspeed).DefaultValue = base.GetPrinthead().PrintSpeedDefault;
                    ((IntegerParameterBase)parameters.Printspeed).MinValue = base.GetPrinthead().PrintSpeedMin;
                    ((IntegerParameterBase)parameters.Printspeed).MaxValue = base.GetPrinthead().PrintSpeedMax;
                }
                catch
                {
                }

                // A single flag is reused for each interface group. Every group assigns it again
                // before use, so a value never carries over from the group above.
                bool flag = false;
                
                // The eleven settings of each serial port follow that port's own active state.
                flag = IsUart1Active;
                ((IntegerParameterBase)parameters.Baudrate1).Active = flag;
                ((IntegerParameterBase)parameters.Parity1).Active = flag;
                ((IntegerParameterBase)parameters.Databits1).Active = flag;
                ((IntegerParameterBase)parameters.Stopbits1).Active = flag;
                ((IntegerParameterBase)parameters.RtsCtsHandshake1).Active = flag;
                ((IntegerParameterBase)parameters.EnqAckHandshake1).Active = flag;
                ((IntegerParameterBase)parameters.XonXoffHandshakeFromHost1).Active = flag;
                ((IntegerParameterBase)parameters.XonXoffHandshakeToHost1).Active = flag;
                ((IntegerParameterBase)parameters.ReceiveBufferSize1).Active = flag;
                ((IntegerParameterBase)parameters.TransmitBufferSize1).Active = flag;
                ((IntegerParameterBase)parameters.Newline1).Active = flag;

                // Port 2 uses the same eleven settings as port 1.
                flag = IsUart2Active;
                ((IntegerParameterBase)parameters.Baudrate2).Active = flag;
                ((IntegerParameterBase)parameters.Parity2).Active = flag;
                ((IntegerParameterBase)parameters.Databits2).Active = flag;
                ((IntegerParameterBase)parameters.Stopbits2).Active = flag;
                ((IntegerParameterBase)parameters.RtsCtsHandshake2).Active = flag;
                ((IntegerParameterBase)parameters.EnqAckHandshake2).Active = flag;
                ((IntegerParameterBase)parameters.XonXoffHandshakeFromHost2).Active = flag;
                ((IntegerParameterBase)parameters.XonXoffHandshakeToHost2).Active = flag;
                ((IntegerParameterBase)parameters.ReceiveBufferSize2).Active = flag;
                ((IntegerParameterBase)parameters.TransmitBufferSize2).Active = flag;
                ((IntegerParameterBase)parameters.Newline2).Active = flag;

                // Port 3 uses the same eleven settings as port 1.
                flag = IsUart3Active;
                ((IntegerParameterBase)parameters.Baudrate3).Active = flag;
                ((IntegerParameterBase)parameters.Parity3).Active = flag;
                ((IntegerParameterBase)parameters.Databits3).Active = flag;
                ((IntegerParameterBase)parameters.Stopbits3).Active = flag;
                ((IntegerParameterBase)parameters.RtsCtsHandshake3).Active = flag;
                ((IntegerParameterBase)parameters.EnqAckHandshake3).Active = flag;
                ((IntegerParameterBase)parameters.XonXoffHandshakeFromHost3).Active = flag;
                ((IntegerParameterBase)parameters.XonXoffHandshakeToHost3).Active = flag;
                ((IntegerParameterBase)parameters.ReceiveBufferSize3).Active = flag;
                ((IntegerParameterBase)parameters.TransmitBufferSize3).Active = flag;
                ((IntegerParameterBase)parameters.Newline3).Active = flag;

                // Port 4 uses the same eleven settings as port 1.
                flag = IsUart4Active;
                ((IntegerParameterBase)parameters.Baudrate4).Active = flag;
                ((IntegerParameterBase)parameters.Parity4).Active = flag;
                ((IntegerParameterBase)parameters.Databits4).Active = flag;
                ((IntegerParameterBase)parameters.Stopbits4).Active = flag;
                ((IntegerParameterBase)parameters.RtsCtsHandshake4).Active = flag;
                ((IntegerParameterBase)parameters.EnqAckHandshake4).Active = flag;
                ((IntegerParameterBase)parameters.XonXoffHandshakeFromHost4).Active = flag;
                ((IntegerParameterBase)parameters.XonXoffHandshakeToHost4).Active = flag;
                ((IntegerParameterBase)parameters.ReceiveBufferSize4).Active = flag;
                ((IntegerParameterBase)parameters.TransmitBufferSize4).Active = flag;
                ((IntegerParameterBase)parameters.Newline4).Active = flag;

                // Port 5 uses the same eleven settings as port 1.
                flag = IsUart5Active;
                ((IntegerParameterBase)parameters.Baudrate5).Active = flag;
                ((IntegerParameterBase)parameters.Parity5).Active = flag;
                ((IntegerParameterBase)parameters.Databits5).Active = flag;
                ((IntegerParameterBase)parameters.Stopbits5).Active = flag;
                ((IntegerParameterBase)parameters.RtsCtsHandshake5).Active = flag;
                ((IntegerParameterBase)parameters.EnqAckHandshake5).Active = flag;
                ((IntegerParameterBase)parameters.XonXoffHandshakeFromHost5).Active = flag;
                ((IntegerParameterBase)parameters.XonXoffHandshakeToHost5).Active = flag;
                ((IntegerParameterBase)parameters.ReceiveBufferSize5).Active = flag;
                ((IntegerParameterBase)parameters.TransmitBufferSize5).Active = flag;
                ((IntegerParameterBase)parameters.Newline5).Active = flag;

                ((IntegerParameterBase)parameters.LowDiameter).Active = true;

                // The network, alert, Avalanche and trap settings are shared by wired and wireless
                // networking. They stay active while either one is installed and are off only when
                // both are absent.
                flag = IsLanActive || IsWlanActive;
                ((IntegerParameterBase)parameters.HpJetAdmin).Active = flag;
                ((IntegerParameterBase)parameters.SetupKey).Active = flag;
                ((IntegerParameterBase)parameters.NewlineNet).Active = flag;
                ((IntegerParameterBase)parameters.IpSelection).Active = flag;
                ((StringParameterBase)parameters.IpAddress).Active = flag;
                ((StringParameterBase)parameters.Netmask).Active = flag;
                ((StringParameterBase)parameters.DefaultRouter).Active = flag;
                ((StringParameterBase)parameters.NameServer).Active = flag;
                ((StringParameterBase)parameters.SystemLocation).Active = flag;
                ((IntegerParameterBase)parameters.TcpPort).Active = flag;
                ((StringParameterBase)parameters.AlertMailToAddress).Active = flag;
                ((IntegerParameterBase)parameters.IonClientEnable).Active = flag;
                ((StringParameterBase)parameters.AvalancheAgentAddress).Active = flag;
                ((IntegerParameterBase)parameters.AlertNotificationMethod).Active = flag;
                ((StringParameterBase)parameters.SystemContact).Active = flag;
                ((StringParameterBase)parameters.SmtpAddress).Active = flag;
                ((IntegerParameterBase)parameters.SmtpFromDhcp).Active = flag;
                ((IntegerParameterBase)parameters.SmtpPort).Active = flag;
                ((StringParameterBase)parameters.PrinterName).Active = flag;
                ((StringParameterBase)parameters.PrimaryWins).Active = flag;
                ((StringParameterBase)parameters.SecondaryWins).Active = flag;
                ((StringParameterBase)parameters.Family).Active = flag;
                ((StringParameterBase)parameters.SnmpSystemName).Active = flag;
                ((IntegerParameterBase)parameters.SnmpAutFailureTrap).Active = flag;
                ((StringParameterBase)parameters.SnmpReadCommunity).Active = flag;
                ((StringParameterBase)parameters.SnmpWriteCommunity).Active = flag;
                ((StringParameterBase)parameters.AlertMailFromAddress).Active = flag;
                ((IntegerParameterBase)parameters.AvalancheAgentMode).Active = flag;
                ((IntegerParameterBase)parameters.AvalancheAgentPort).Active = flag;
                ((StringParameterBase)parameters.AvalancheAgentPassword).Active = flag;
                ((StringParameterBase)parameters.AvalancheAgentUser).Active = flag;

                ((IntegerParameterBase)parameters.TrapEnable1).Active = flag;
                ((StringParameterBase)parameters.TrapAddress1).Active = flag;
                ((IntegerParameterBase)parameters.TrapPort1).Active = flag;
                ((StringParameterBase)parameters.TrapCommunity1).Active = flag;
                ((StringParameterBase)parameters.TrapName1).Active = flag;

                ((IntegerParameterBase)parameters.TrapEnable2).Active = flag;
                ((StringParameterBase)parameters.TrapAddress2).Active = flag;
                ((IntegerParameterBase)parameters.TrapPort2).Active = flag;
                ((StringParameterBase)parameters.TrapCommunity2).Active = flag;
                ((StringParameterBase)parameters.TrapName2).Active = flag;

                ((IntegerParameterBase)parameters.TrapEnable3).Active = flag;
                ((StringParameterBase)parameters.TrapAddress3).Active = flag;
                ((IntegerParameterBase)parameters.TrapPort3).Active = flag;
                ((StringParameterBase)parameters.TrapCommunity3).Active = flag;
                ((StringParameterBase)parameters.TrapName3).Active = flag;

                ((IntegerParameterBase)parameters.TrapEnable4).Active = flag;
                ((StringParameterBase)parameters.TrapAddress4).Active = flag;
                ((IntegerParameterBase)parameters.TrapPort4).Active = flag;
                ((StringParameterBase)parameters.TrapCommunity4).Active = flag;
                ((StringParameterBase)parameters.TrapName4).Active = flag;
                 
                // Wireless-only settings, including WEP, WPA, EAP and certificate values, follow
                // the wireless interface alone.
                flag = IsWlanActive;
                ((StringParameterBase)parameters.Ssid).Active = flag;
                ((StringParameterBase)parameters.Wep1).Active = flag;
                ((StringParameterBase)parameters.Wep2).Active = flag;
                ((StringParameterBase)parameters.Wep3).Active = flag;
                ((StringParameterBase)parameters.Wep4).Active = flag;
                ((IntegerParameterBase)parameters.WepActiveKey).Active = flag;
                ((IntegerParameterBase)parameters.Channel).Active = flag;
                ((StringParameterBase)parameters.ApMacAddress).Active = flag;
                ((IntegerParameterBase)parameters.SignalStrength).Active = flag;
                ((IntegerParameterBase)parameters.Speed).Active = flag;
                ((IntegerParameterBase)parameters.Region).Active = flag;
                ((StringParameterBase)parameters.RegionUnlockCode).Active = flag;
                ((StringParameterBase)parameters.WpaPresharedKey).Active = flag;
                ((IntegerParameterBase)parameters.WpaEnable).Active = flag;
                ((IntegerParameterBase)parameters.Region).Active = flag;
                ((IntegerParameterBase)parameters.RoamingWithoutRoamingOff).Active = flag;
                ((IntegerParameterBase)parameters.WlanActive).Active = flag;
                ((IntegerParameterBase)parameters.EapType).Active = flag;
                ((StringParameterBase)parameters.EapUser).Active = flag;
                ((StringParameterBase)parameters.EapPassword).Active = flag;
                ((IntegerParameterBase)parameters.InnerAuthentication).Active = flag;
                ((StringParameterBase)parameters.OuterName).Active = flag;
                ((IntegerParameterBase)parameters.CertificateAction).Active = flag;
                ((StringParameterBase)parameters.CertificatePath).Active = flag;
                ((StringParameterBase)parameters.CertificatePassword).Active = flag;
                ((StringParameterBase)parameters.CertificateName).Active = flag;
                ((IntegerParameterBase)parameters.CertValidation).Active = flag;
                ((IntegerParameterBase)parameters.PACValidation).Active = flag;
                ((StringParameterBase)parameters.ServerCommonName1).Active = flag;
                ((StringParameterBase)parameters.ServerCommonName2).Active = flag;
                ((IntegerParameterBase)parameters.AuthenticationState).Active = flag;
                ((IntegerParameterBase)parameters.A8021xActive).Active = flag;

                // The RFID settings follow the RFID option. After them, the door-open alert is
                // always turned off, whatever options are installed.
                flag = IsRfidActive;
                ((IntegerParameterBase)parameters.RfidEnable).Active = flag;
                ((IntegerParameterBase)parameters.RfidRetries).Active = flag;
                ((IntegerParameterBase)parameters.RfidTagAdjust).Active = flag;
                ((StringParameterBase)parameters.RfidVoidText).Active = flag;
                
                ((AlertParameterBase)parameters.AlertDoorOpen).Active = false;
            }
            catch (Exception ex)
            {
                // Wraps the original exception, so callers only need to catch
                // ApplicationException.
                throw new ApplicationException(string.Format("Error\n{0}", ex.ToString()));
            }
        }

        #endregion

        #endregion
    }
}
