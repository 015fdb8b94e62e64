/*
 * Adapts an inherited printer option set to this model family. The constructor replaces whatever
 * printhead the first printhead holder carries with this namespace's PM4i200 head.
 * GetSupportedOptions offers the inherited options minus their printheads, plus this namespace's
 * PM4i200 and PM4i300 heads. ManageParameters takes defaults and limits from the current
 * printhead, then switches each parameter group's Active flag on or off according to which UART,
 * LAN, WLAN and RFID options are present. The printhead classes here, including those two heads,
 * change only their minimum print speed, which ManageParameters copies into the print speed
 * limits.
 */
using System;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fensanor.FP8701.Configuration.Option
{
    public class PM4iOptionSet : Quabedor.Fensanor.FP860.Configuration.Option.PM4iOptionSet
    {
        #region Construction

        /// <summary>
        /// The base constructor runs first, so OptionHolders is already filled when this loop runs.
        /// Only the first PrintheadHolder found is changed, because of the break. If no holder is a
        /// PrintheadHolder, the inherited printhead setup stays as it is.
        /// </summary>
        public PM4iOptionSet()
        {
            foreach (Quabedor.Fingerprint.Core.Configuration.Option.HolderBase holderBase in this.OptionHolders)
            {
                if (holderBase is Quabedor.Fingerprint.Core.Configuration.Option.PrintheadHolder)
                {
                    holderBase.UnInstall();
                    // PrintheadPM4i200 resolves to the class in this namespace, whose
                    // PrintSpeedMin is 50, and not to the inherited class of the same name.
                    holderBase.Install(new PrintheadPM4i200());
                    break;
                }
            }
        }

        #endregion

        #region Methods

        #region Overrides

        /// <summary>
        /// Each call builds a new list with new printhead instances. Options that are not
        /// printheads keep the order the base returned them in, and the two printheads always come
        /// last, PM4i200 before PM4i300.
        /// </summary>
        public override IOption[] GetSupportedOptions()
        {
            OptionsList optionsList = new OptionsList();
            foreach (IOption option in base.GetSupportedOptions())
            {
                if (!(option is IPrinthead))
                {
                    optionsList.Add(option);
                }
            }

            optionsList.Add(new PrintheadPM4i200());
            optionsList.Add(new PrintheadPM4i300());
            
            return (IOption[])optionsList.ToArray();
        }

        /// <summary>
        /// Sets values in place on the given collection and returns nothing. The Active flags
        /// always get set, even when the printhead values can't be read.
        /// </summary>
        public override void ManageParameters(ParameterCol parameters)
        {
            try
            {
                // This inner catch swallows any exception from reading the printhead. If a read
                // fails partway, the assignments already made stay, the rest keep their previous
                // values, and execution goes on to the interface flags below.
                try
                {
                    parameters.Length.DefaultValue = base.GetPrinthead().LengthDefault;
                    // The default width is whatever is left of the head after the default start
                    // offset. For example, with WidthDots 832 and XstartDefault 32, the default
                    // width is 800 and the maximum width is 832.
                    parameters.Width.DefaultValue = base.GetPrinthead().WidthDots - base.GetPrinthead().XstartDefault;
                    parameters.Width.MaxValue = base.GetPrinthead().WidthDots;
                    parameters.Xstart.DefaultValue = base.GetPrinthead().XstartDefault;
                    // Xstart may range over the full head width. The code does not tie it to the
                    // current Width.
                    parameters.Xstart.MaxValue = base.GetPrinthead().WidthDots;
                    parameters.Printspeed.DefaultValue = base.GetPrinthead().PrintSpeedDefault;
                    // For the printhead classes in this namespace, this evaluates to 50.
                    parameters.Printspeed.MinValue = base.GetPrinthead().PrintSpeedMin;
                    parameters.Printspeed.MaxValue = base.GetPrinthead().PrintSpeedMax;
                }
                catch
                {
                }

                // One flag variable is reused for every group. Each group assigns it fresh before
                // use, so no value carries over from the group before.
                bool flag = false;
                
                // Each UART from 1 to 5 has the same eleven serial settings, and all eleven follow
                // that UART's own active property.
                flag = IsUart1Active;
                parameters.Baudrate1.Active = flag;
                parameters.Parity1.Active = flag;
                parameters.Databits1.Active = flag;
                parameters.Stopbits1.Active = flag;
                parameters.RtsCtsHandshake1.Active = flag;
                parameters.EnqAckHandshake1.Active = flag;
                parameters.XonXoffHandshakeFromHost1.Active = flag;
                parameters.XonXoffHandshakeToHost1.Active = flag;
                parameters.ReceiveBufferSize1.Active = flag;
                parameters.TransmitBufferSize1.Active = flag;
                parameters.Newline1.Active = flag;

                flag = IsUart2Active;
                parameters.Baudrate2.Active = flag;
                parameters.Parity2.Active = flag;
                parameters.Databits2.Active = flag;
                parameters.Stopbits2.Active = flag;
                parameters.RtsCtsHandshake2.Active = flag;
                parameters.EnqAckHandshake2.Active = flag;
                parameters.XonXoffHandshakeFromHost2.Active = flag;
                parameters.XonXoffHandshakeToHost2.Active = flag;
                parameters.ReceiveBufferSize2.Active = flag;
                parameters.TransmitBufferSize2.Active = flag;
                parameters.Newline2.Active = flag;

                flag = IsUart3Active;
                parameters.Baudrate3.Active = flag;
                parameters.Parity3.Active = flag;
                parameters.Databits3.Active = flag;
                parameters.Stopbits3.Active = flag;
                parameters.RtsCtsHandshake3.Active = flag;
                parameters.EnqAckHandshake3.Active = flag;
                parameters.XonXoffHandshakeFromHost3.Active = flag;
                parameters.XonXoffHandshakeToHost3.Active = flag;
                parameters.ReceiveBufferSize3.Active = flag;
                parameters.TransmitBufferSize3.Active = flag;
                parameters.Newline3.Active = flag;

                flag = IsUart4Active;
                parameters.Baudrate4.Active = flag;
                parameters.Parity4.Active = flag;
                parameters.Databits4.Active = flag;
                parameters.Stopbits4.Active = flag;
                parameters.RtsCtsHandshake4.Active = flag;
                parameters.EnqAckHandshake4.Active = flag;
                parameters.XonXoffHandshakeFromHost4.Active = flag;
                parameters.XonXoffHandshakeToHost4.Active = flag;
                parameters.ReceiveBufferSize4.Active = flag;
                parameters.TransmitBufferSize4.Active = flag;
                parameters.Newline4.Active = flag;

                flag = IsUart5Active;
                parameters.Baudrate5.Active = flag;
                parameters.Parity5.Active = flag;
                parameters.Databits5.Active = flag;
                parameters.Stopbits5.Active = flag;
                parameters.RtsCtsHandshake5.Active = flag;
                parameters.EnqAckHandshake5.Active = flag;
                parameters.XonXoffHandshakeFromHost5.Active = flag;
                parameters.XonXoffHandshakeToHost5.Active = flag;
                parameters.ReceiveBufferSize5.Active = flag;
                parameters.TransmitBufferSize5.Active = flag;
                parameters.Newline5.Active = flag;

                // LowDiameter is switched on unconditionally, whatever options are installed.
                parameters.LowDiameter.Active = true;

                // The network settings, including the SNMP and alert settings, are active when
                // LAN, WLAN or both are present. They are inactive only when neither is.
                flag = IsLanActive || IsWlanActive;
                parameters.HpJetAdmin.Active = flag;
                parameters.SetupKey.Active = flag;
                parameters.NewlineNet.Active = flag;
                parameters.IpSelection.Active = flag;
                parameters.IpAddress.Active = flag;
                parameters.Netmask.Active = flag;
                parameters.DefaultRouter.Active = flag;
                parameters.NameServer.Active = flag;
                parameters.SystemLocation.Active = flag;
                parameters.TcpPort.Active = flag;
                parameters.AlertMailToAddress.Active = flag;
                parameters.IonClientEnable.Active = flag;
                parameters.AvalancheAgentAddress.Active = flag;
                parameters.AlertNotificationMethod.Active = flag;
                parameters.SystemContact.Active = flag;
                parameters.SmtpAddress.Active = flag;
                parameters.SmtpFromDhcp.Active = flag;
                parameters.SmtpPort.Active = flag;
                parameters.PrinterName.Active = flag;
                parameters.PrimaryWins.Active = flag;
                parameters.SecondaryWins.Active = flag;
                parameters.Family.Active = flag;
                parameters.SnmpSystemName.Active = flag;
                parameters.SnmpAutFailureTrap.Active = flag;
                parameters.SnmpReadCommunity.Active = flag;
                parameters.SnmpWriteCommunity.Active = flag;
                parameters.AlertMailFromAddress.Active = flag;
                parameters.AvalancheAgentMode.Active = flag;
                parameters.AvalancheAgentPort.Active = flag;
                parameters.AvalancheAgentPassword.Active = flag;
                parameters.AvalancheAgentUser.Active = flag;

                // The four SNMP trap slots have five settings each, and all twenty follow the same
                // LAN-or-WLAN flag.
                parameters.TrapEnable1.Active = flag;
                parameters.TrapAddress1.Active = flag;
                parameters.TrapPort1.Active = flag;
                parameters.TrapCommunity1.Active = flag;
                parameters.TrapName1.Active = flag;

                parameters.TrapEnable2.Active = flag;
                parameters.TrapAddress2.Active = flag;
                parameters.TrapPort2.Active = flag;
                parameters.TrapCommunity2.Active = flag;
                parameters.TrapName2.Active = flag;

                parameters.TrapEnable3.Active = flag;
                parameters.TrapAddress3.Active = flag;
                parameters.TrapPort3.Active = flag;
                parameters.TrapCommunity3.Active = flag;
                parameters.TrapName3.Active = flag;

                parameters.TrapEnable4.Active = flag;
                parameters.TrapAddress4.Active = flag;
                parameters.TrapPort4.Active = flag;
                parameters.TrapCommunity4.Active = flag;
                parameters.TrapName4.Active = flag;
                 
                // These wireless, WPA, EAP and certificate settings depend on WLAN alone. With LAN
                // only, they stay inactive while the shared network settings above are active.
                flag = IsWlanActive;
                parameters.Ssid.Active = flag;
                parameters.Wep1.Active = flag;
                parameters.Wep2.Active = flag;
                parameters.Wep3.Active = flag;
                parameters.Wep4.Active = flag;
                parameters.WepActiveKey.Active = flag;
                parameters.Channel.Active = flag;
                parameters.ApMacAddress.Active = flag;
                parameters.SignalStrength.Active = flag;
                parameters.Speed.Active = flag;
                parameters.Region.Active = flag;
                parameters.RegionUnlockCode.Active = flag;
                parameters.WpaPresharedKey.Active = flag;
                parameters.WpaEnable.Active = flag;
                parameters.Region.Active = flag;
                parameters.RoamingWithoutRoamingOff.Active = flag;
                parameters.WlanActive.Active = flag;
                parameters.EapType.Active = flag;
                parameters.EapUser.Active = flag;
                parameters.EapPassword.Active = flag;
                parameters.InnerAuthentication.Active = flag;
                parameters.OuterName.Active = flag;
                parameters.CertificateAction.Active = flag;
                parameters.CertificatePath.Active = flag;
                parameters.CertificatePassword.Active = flag;
                parameters.CertificateName.Active = flag;
                parameters.CertValidation.Active = flag;
                parameters.PACValidation.Active = flag;
                parameters.ServerCommonName1.Active = flag;
                parameters.ServerCommonName2.Active = flag;
                parameters.AuthenticationState.Active = flag;
                parameters.A8021xActive.Active = flag;

                // The four RFID settings depend on the RFID option alone.
                flag = IsRfidActive;
                parameters.RfidEnable.Active = flag;
                parameters.RfidRetries.Active = flag;
                parameters.RfidTagAdjust.Active = flag;
                parameters.RfidVoidText.Active = flag;
                
                // Set last and unconditionally, so AlertDoorOpen always ends up inactive.
                parameters.AlertDoorOpen.Active = false;
            }
            catch (Exception ex)
            {
                // Any exception from the outer block is replaced by an ApplicationException. Its
                // message is "Error", a newline, and the full text of the caught exception. The
                // caught exception is not passed on as InnerException.
                throw new ApplicationException(string.Format("Error\n{0}", ex.ToString()));
            }
        }

        #endregion

        #endregion
    }
}
