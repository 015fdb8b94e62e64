/*
 * Describes the PX6i printer's option slots and the options it can take, and adapts a parameter
 * collection to whatever is installed. The constructor builds a fixed list of holders, puts a
 * 200-dpi printhead in the printhead slot and then calls Init. GetInstallableOptions draws on
 * GetSupportedOptions and reports, per type name, what could still go into a free holder.
 * ManageParameters reads the installed printhead and the interface flags from the base class to
 * set parameter ranges and defaults and to switch whole parameter groups on or off. Any failure
 * while doing so surfaces as an ApplicationException.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Device;

namespace Quabedor.Fensanor.FP860.Configuration.Option
{
    /// <summary>
    /// Summary description for PX6iOptionSet.
    /// </summary>
    public class PX6iOptionSet : OptionSetBase
    {
        #region Constructors

        public PX6iOptionSet()
            : base()
        {
            // Add Option __Holders
            OptionHolders.Add(new PrintheadHolder());
            // Lookups through HolderNames index into OptionHolders by position, so these Add calls
            // must stay in this order, including the repeated flash and interface-board holders.
            OptionHolders.Add(new RamSimmHolder());
            OptionHolders.Add(new FlashSimmHolder());
            OptionHolders.Add(new FlashSimmHolder());
            OptionHolders.Add(new RtcHolder());
            OptionHolders.Add(new NicBoardHolder());
            OptionHolders.Add(new InterfaceBoardHolder());
            // Caps how many DualSerialInterface cards GetInstallableOptions will keep offering;
            // with 2, a second card is still offered after the first is installed.
            _maxDualCards = 2;
            OptionHolders.Add(new InterfaceBoardHolder());

            // __Install fixed devices
            OptionHolders[(int)HolderNames.Printhead].Install(new PrintheadPX6i200());//fixed device!

            // Init Option set
            Init();
        }

        #endregion // Constructors

        #region OptionSet Implementation

        /// <summary>
        /// Lists every option found in the assembly except printheads and RFID modules, then adds
        /// exactly the 200 and 300 printhead variants. Those two are therefore the only printheads
        /// this set ever reports as supported.
        /// </summary>
        public override IOption[] GetSupportedOptions()
        {
            OptionsList result = new OptionsList();
            OptionsList options = GetOptionsInAssembly();
            foreach (IOption op in options)
            {
                // Dropping every IPrinthead from the assembly scan keeps printheads meant for
                // other models out of the list.
                if (!(op is IPrinthead) && !(op is RfidModule))
                {
                    result.Add(op);
                }
            }
            result.Add(new PrintheadPX6i200());
            result.Add(new PrintheadPX6i300());
            return result.ToArray();
        }

        /// <summary>
        /// Collects at most one sample option per type name that fits some free holder, skipping
        /// types whose install limit is already reached. The result comes from Hashtable values, so
        /// its order is not defined.
        /// </summary>
        public override IOption[] GetInstallableOptions()
        {
            Hashtable unique_options = new Hashtable();
            IOption[] options = GetSupportedOptions();
            OptionsList installed_options = this.GetInstalledOptionsList();

            foreach (HolderBase holder in this.OptionHolders)
            {
                // Occupied holders are ignored, so a fully populated set returns an empty array.
                if (holder.IsFree)
                {
                    IOption[] compatibleOptions = holder.SelectCompatibleOptions(options);
                    foreach (IOption opt in compatibleOptions)
                    {
                        OptionBase obase = (OptionBase)opt;
                        // The first compatible instance of a type name wins; later holders
                        // offering the same type add nothing.
                        if (!unique_options.ContainsKey(obase.GetType().Name))
                        {
                            // Memory modules have no install limit here, so a RAM or flash module
                            // stays on offer while a matching holder is free.
                            if (obase is IMemory)
                            {
                                unique_options.Add(obase.GetType().Name, obase);
                            }
                            else if (obase is DualSerialInterface) //added for PF4i
                            {
                                // Contains is used as a count of installed options of this type
                                // name: with _maxDualCards = 2, counts 0 and 1 keep the card on
                                // offer and 2 removes it.
                                if (installed_options.Contains(obase.GetType().Name) < _maxDualCards)
                                    unique_options.Add(obase.GetType().Name, obase);
                            }
                            else if (installed_options.Contains(obase.GetType().Name) < 1)
                            {
                                // Any other type is offered only while none of that name is
                                // installed.
                                unique_options.Add(obase.GetType().Name, obase);
                            }
                        }
                    }
                }
            }

            IOption[] ret = new IOption[unique_options.Values.Count];
            unique_options.Values.CopyTo(ret, 0);
            return ret;
        }

        /// <summary>
        /// Sets printhead-based limits and defaults, then turns each parameter group on or off from
        /// the interface state. Assignments happen in order, so a later one to the same parameter
        /// overrides an earlier one.
        /// </summary>
        public override void ManageParameters(ParameterCol parameters)
        {
            try
            {
                int version = 0;
                // Takes the digits after "FP" in the DeviceInfo type's namespace as a number, for
                // example 870 from a segment "FP870". With no match, version stays 0 and counts as
                // older than 870.
                Match name = Regex.Match(this.DeviceInfo.GetType().Namespace, @"FP(\d+)");
                if (name.Success)
                {
                    // Too many digits make Int32.Parse throw, and the outer catch turns that into
                    // an ApplicationException.
                    version = Int32.Parse(name.Groups[1].Value);
                }
                //resize default parameters
                try
                {
                    // Any exception in this block is swallowed, so values assigned before the
                    // failing line are kept and the interface flags below are still applied.
                    parameters.Length.DefaultValue =
                      this.GetPrinthead().LengthDefault;
                    // The default width is the printhead width minus the default left margin; for
                    // example, 1000 dots and an Xstart default of 24 give 976.
                    parameters.Width.DefaultValue =
                      this.GetPrinthead().WidthDots - this.GetPrinthead().XstartDefault;
                    parameters.Width.MaxValue =
                      this.GetPrinthead().WidthDots;
                    parameters.Xstart.DefaultValue =
                      this.GetPrinthead().XstartDefault;
                    parameters.Xstart.MaxValue =
                      this.GetPrinthead().WidthDots;
                    parameters.Printspeed.DefaultValue =
                      this.GetPrinthead().PrintSpeedDefault;
                    parameters.Printspeed.MinValue =
                      this.GetPrinthead().PrintSpeedMin;
                    parameters.Printspeed.MaxValue =
                      this.GetPrinthead().PrintSpeedMax;
                }
                catch { /* internal usage unsported parameters! */ }
                // try active fields and security fields
                bool active = false;

                // Each serial port's eleven settings follow that port's active flag as one group,
                // from here through the fifth port.
                active = this.IsUart1Active;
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

                active = this.IsUart2Active;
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

                active = this.IsUart3Active;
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

                active = this.IsUart4Active;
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

                active = this.IsUart5Active;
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

                // Set to true unconditionally, whatever is installed.
                parameters.LowDiameter.Active = true;

                // The network block applies when either wired or wireless networking is active.
                active = this.IsLanActive || this.IsWlanActive;
                // Only versions of 870 or higher can enable these two here.
                if (version >= 870)
                {
                    parameters.HpJetAdmin.Active = active;
                    parameters.SetupKey.Active = active;
                }
                else
                {
                    parameters.HpJetAdmin.Active = false;
                    parameters.SetupKey.Active = false;
                }
                // From here on, every network parameter follows the combined LAN/WLAN flag,
                // including all four trap groups.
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

                // The block below depends on WLAN alone, so a wired-only setup leaves the wireless
                // fields inactive.
                active = this.IsWlanActive;
                // Start Wlan
                parameters.Ssid.Active = active;
                parameters.Wep1.Active = active;
                parameters.Wep2.Active = active;
                parameters.Wep3.Active = active;
                parameters.Wep4.Active = active;
                parameters.WepActiveKey.Active = active;
                parameters.Channel.Active = active;
                parameters.ApMacAddress.Active = active;
                parameters.SignalStrength.Active = active;
                // Speed stays inactive even when WLAN is active.
                parameters.Speed.Active = false;
                parameters.Region.Active = active;
                parameters.RegionUnlockCode.Active = active;
                parameters.WpaPresharedKey.Active = active;
                parameters.WpaEnable.Active = active;
                parameters.Region.Active = active;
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
                // End Wlan

                active = this.IsRfidActive;
                // Start Rfid
                parameters.RfidEnable.Active = active;
                parameters.RfidRetries.Active = active;
                parameters.RfidTagAdjust.Active = active;
                parameters.RfidVoidText.Active = active;
                // End Rfid
                parameters.HpJetAdmin.Active = false;
                parameters.SetupKey.Active = false;
                parameters.AlertDoorOpen.Active = false;
            }
            catch (Exception ex)
            {
                // Only the text of the original exception is kept, inside the message; it is not
                // attached as InnerException.
                throw new ApplicationException(String.Format("Error\n{0}", ex.ToString()));
            }
        }
        #endregion OptionSet Implementation
    }
}
