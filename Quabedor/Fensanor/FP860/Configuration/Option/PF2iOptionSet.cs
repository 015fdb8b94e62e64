/*
 * Describes the option slots of one printer model, which printhead and module types it accepts and
 * which can still be added, and switches parameter groups on or off to match the fitted hardware.
 * The constructor builds the slot list, fits a default printhead and then calls the base Init.
 * GetInstallableOptions starts from GetSupportedOptions and the currently installed list, and only
 * looks at free slots. ManageParameters reads the base class's per-interface flags for serial
 * ports, LAN, WLAN and RFID, and copies each one into the Active state of the matching parameter
 * group. Its result follows whatever those flags report at the time it is called.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fensanor.FP860.Configuration.Option
{
    /// <summary>
    /// Besides the supported option list, two things set what GetInstallableOptions offers: the
    /// slot list built in the constructor and the _maxDualCards limit.
    /// </summary>
    public class PF2iOptionSet : OptionSetBase
    {
        public PF2iOptionSet()
        {
            // Slot order matters. Index 0 must be the printhead holder, because the constructor
            // installs the default printhead through OptionHolders[0].
            base.OptionHolders.Add(new PrintheadHolder());
            base.OptionHolders.Add(new RamSimmHolder());
            base.OptionHolders.Add(new FlashSimmHolder());
            // Adding FlashSimmHolder twice gives two separate flash slots. Memory options are not
            // capped by installed count in GetInstallableOptions, so both slots can be filled.
            base.OptionHolders.Add(new FlashSimmHolder());
            base.OptionHolders.Add(new RtcHolder());
            base.OptionHolders.Add(new NicBoardHolder());
            base.OptionHolders.Add(new InterfaceBoardHolder());
            // At most one DualSerialInterface may be installed. GetInstallableOptions stops
            // offering it once the installed count for that type name reaches this value.
            this._maxDualCards = 1;
            base.OptionHolders[(int)HolderNames.Printhead].Install(new PrintheadPF2i200());
            // Init runs last, after the holders exist and the PrintheadPF2i200 default is fitted,
            // so it sees the complete slot layout.
            base.Init();
        }

        /// <summary>
        /// Keeps every option from GetOptionsInNamespace except printheads whose type name lacks the
        /// text PF2i. For example, PrintheadPF2i200 passes, while a printhead class named for
        /// another model is dropped.
        /// </summary>
        public override IOption[] GetSupportedOptions()
        {
            OptionsList optionsList = new OptionsList();
            OptionsList optionsInAssembly = OptionSetBase.GetOptionsInNamespace(typeof(PF2iOptionSet).Namespace);
            foreach (IOption o in optionsInAssembly)
            {
                if (o is IPrinthead)
                {
                    // The match is case-sensitive and may occur anywhere in the type name.
                    if (o.GetType().Name.IndexOf("PF2i") > -1)
                    {
                        optionsList.Add(o);
                    }
                }
                else
                {
                    // Non-printhead options are accepted unfiltered here. Each slot's own
                    // compatibility check happens later, in SelectCompatibleOptions.
                    optionsList.Add(o);
                }
            }
            return (IOption[])optionsList.ToArray();
        }

        /// <summary>
        /// Returns at most one instance per option type name, taken from free slots only. Memory
        /// options are offered whenever a free slot accepts them. DualSerialInterface is offered
        /// only while fewer than _maxDualCards are installed. RFID modules are never offered. Every
        /// other type is offered only if none of that type name is installed yet.
        /// </summary>
        public override IOption[] GetInstallableOptions()
        {
            IOption[] supportedOptions = this.GetSupportedOptions();
            OptionsList installedOptionsList = this.GetInstalledOptionsList();
            // Keyed by type name, so an option type accepted by several free holders, such as both
            // flash slots, is listed once.
            Hashtable hashtable = new Hashtable();
            foreach (HolderBase holderBase in base.OptionHolders)
            {
                // Occupied holders are skipped, so an option is offered only if some slot could
                // still take it.
                if (holderBase.IsFree)
                {
                    foreach (IOption current in holderBase.SelectCompatibleOptions(supportedOptions))
                    {
                        OptionBase optionBase = (OptionBase)current;
                        if (!hashtable.ContainsKey(optionBase.GetType().Name))
                        {
                            if (optionBase is IMemory)
                            {
                                hashtable.Add(optionBase.GetType().Name, optionBase);
                            }
                            else if (optionBase is DualSerialInterface)
                            {
                                // Example: with _maxDualCards at 1 and no dual card installed, 0 <
                                // 1 holds and the card is offered. With one installed, 1 < 1 is
                                // false and it is left out.
                                if (installedOptionsList.Contains(optionBase.GetType().Name) < this._maxDualCards)
                                {
                                    hashtable.Add(optionBase.GetType().Name, optionBase);
                                }
                            }
                            else if (!(optionBase is RfidModule) && installedOptionsList.Contains(optionBase.GetType().Name) < 1)
                            {
                                hashtable.Add(optionBase.GetType().Name, optionBase);
                            }
                        }
                    }
                }
            }
            // The order of the result follows Hashtable enumeration, not slot order or
            // supported-list order.
            IOption[] array = new IOption[hashtable.Values.Count];
            hashtable.Values.CopyTo(array, 0);
            return array;
        }

        public override void ManageParameters(ParameterCol parameters)
        {
            try
            {
                int num = 0;
                // The model number comes from the first FP followed by digits in the namespace of
                // DeviceInfo's type. A segment such as FP870 gives 870; with no match, num stays
                // 0.
                Match match = Regex.Match(DeviceInfo.GetType().Namespace, "FP(\\d+)");
                if (match.Success)
                {
                    num = int.Parse(match.Groups[1].Value);
                }
                // Length, width, X start and print speed are always replaced with the 200 dpi PF2i
                // parameter types, whatever printhead is installed.
                parameters.SetLengtParameter(new Length_PF2i200dpiParameter());
                parameters.SetWidthParameter(new Width_PF2i200dpiParameter());
                parameters.SetXstartParameter(new Xstart_PF2i200dpiParameter());
                parameters.SetPrintSpeedParameter(new Printspeed_PF2i200dpiParameter());
                // All eleven settings of a serial port share one Active value from the base class,
                // so each port's group switches as a unit. Ports 1 to 5 follow the same pattern.
                bool flag = base.IsUart1Active;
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
                flag = base.IsUart2Active;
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
                flag = base.IsUart3Active;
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
                flag = base.IsUart4Active;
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
                flag = base.IsUart5Active;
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
                // LowDiameter is active regardless of which options are installed.
                parameters.LowDiameter.Active = true;
                // General network settings apply to both wired and wireless interfaces, so either
                // one being active turns them on.
                flag = (base.IsLanActive || base.IsWlanActive);
                // These two settings need both a model number of 870 or higher and a network
                // interface. When the namespace gave no number, num is 0 and they stay off.
                if (num >= 870)
                {
                    parameters.HpJetAdmin.Active = flag;
                    parameters.SetupKey.Active = flag;
                }
                else
                {
                    parameters.HpJetAdmin.Active = false;
                    parameters.SetupKey.Active = false;
                }
                // From here to the last trap setting, every parameter simply mirrors the combined
                // LAN-or-WLAN flag.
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
                parameters.NetStatus.Active = flag;
                parameters.DdnsAlias.Active = flag;
                parameters.DdnsTsigkey.Active = flag;
                parameters.DdnsTsigkeyname.Active = flag;
                parameters.TimeServer.Active = flag;
                parameters.DdnsZone.Active = flag;
                parameters.DdnsRegistered.Active = flag;
                parameters.DdnsMode.Active = flag;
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
                // Wireless-only settings follow IsWlanActive alone. A wired-only setup leaves them
                // inactive even though the general network settings above are on.
                flag = base.IsWlanActive;
                parameters.Ssid.Active = flag;
                parameters.Wep1.Active = flag;
                parameters.Wep2.Active = flag;
                parameters.Wep3.Active = flag;
                parameters.Wep4.Active = flag;
                parameters.WepActiveKey.Active = flag;
                parameters.Channel.Active = flag;
                parameters.ApMacAddress.Active = flag;
                parameters.SignalStrength.Active = flag;
                // Speed stays inactive whatever the WLAN state is.
                parameters.Speed.Active = false;
                parameters.Region.Active = flag;
                parameters.RegionUnlockCode.Active = flag;
                parameters.WpaPresharedKey.Active = flag;
                parameters.WpaEnable.Active = flag;
                parameters.Region.Active = flag;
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
                parameters.ServerCommonName1.Active = flag;
                parameters.ServerCommonName2.Active = flag;
                parameters.AuthenticationState.Active = flag;
                parameters.A8021xActive.Active = flag;
                // The four RFID settings follow IsRfidActive from the base class as one group.
                flag = base.IsRfidActive;
                parameters.RfidEnable.Active = flag;
                parameters.RfidRetries.Active = flag;
                parameters.RfidTagAdjust.Active = flag;
                parameters.RfidVoidText.Active = flag;
            }
            catch (Exception ex)
            {
                // Any failure, including a null DeviceInfo or a null parameter member, is rethrown
                // as an ApplicationException. Its message carries the full text of the original
                // exception, but callers catching specific exception types will only see
                // ApplicationException.
                throw new ApplicationException(string.Format("Error\n{0}", ex.ToString()));
            }
        }
    }
}
