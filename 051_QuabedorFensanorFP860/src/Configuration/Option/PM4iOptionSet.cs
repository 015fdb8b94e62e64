/*
 * Describes the option layout of one printer family and decides which options can be offered and
 * which configuration parameters apply. The constructor builds a fixed list of option holders, one
 * per slot, and installs a default printhead. GetInstallableOptions starts from
 * GetSupportedOptions, which replaces the assembly's printheads with two family printheads. It
 * then keeps only options a free holder accepts and limits how many of each non-memory card may be
 * installed. ManageParameters reads the printhead values and the port flags to set defaults,
 * ranges and Active flags, and gates two network settings on a series number taken from the
 * DeviceInfo namespace.
 */
#region Using directives

using System.Text.RegularExpressions;
using System;
using Quabedor.Fingerprint.Core.Configuration.Port;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Configuration.Option;

#endregion

namespace Quabedor.Fensanor.FP860.Configuration.Option
{
    /// <summary>
    /// Descibes all available Options for this Familiy.
    /// The Option Holders will determine which Option can
    /// be installed in its place.
    /// </summary>
    public class PM4iOptionSet : OptionSetBase
    {
        /// <summary>
        /// The order of the adds matters because the printhead holder is later looked up by the
        /// index HolderNames.Printhead, so any reordering must keep that index pointing at the
        /// PrintheadHolder.
        /// </summary>
        public PM4iOptionSet()
        {
            OptionHolders.Add(new PrintheadHolder());
            OptionHolders.Add(new RamSimmHolder());
            OptionHolders.Add(new FlashSimmHolder());
            // Two FlashSimmHolder entries give the set two flash slots, each checked on its own in
            // GetInstallableOptions.
            OptionHolders.Add(new FlashSimmHolder());
            OptionHolders.Add(new RtcHolder());
            OptionHolders.Add(new NicBoardHolder());
            OptionHolders.Add(new InterfaceBoardHolder());
            // GetInstallableOptions reads this to cap DualSerialInterface cards at two.
            _maxDualCards = 2;
            // With the holder added two lines up, this gives two interface board slots, which is
            // what allows two dual cards at once.
            OptionHolders.Add(new InterfaceBoardHolder()); // free slot
            // The default printhead goes straight into its holder, so a newly built set starts
            // with a printhead in place.
            OptionHolders[(int)HolderNames.Printhead].Install(new PrintheadPM4i200());
            // Init runs last, after every holder exists and the printhead is installed.
            Init();
        }

        #region OptionSetBase overrides

        /// <summary>
        /// Keeps every option from GetOptionsInAssembly except those implementing IPrinthead, then
        /// adds exactly the two family printheads, so no other IPrinthead the assembly yields is
        /// ever offered by this set.
        /// </summary>
        public override IOption[] GetSupportedOptions()
        {
            OptionsList ret = new OptionsList();
            OptionsList avail = GetOptionsInAssembly();
            foreach(IOption o in avail)
            {
                if (!(o is IPrinthead))
                {
                    ret.Add(o);
                }
            }
            // New printhead instances are created on every call.
            ret.Add(new PrintheadPM4i200());
            ret.Add(new PrintheadPM4i300());
            return (IOption[])ret.ToArray();
        }

        /// <summary>
        /// Returns one option object per type name that some free holder accepts. Memory options
        /// are always offered, and a DualSerialInterface only while fewer than _maxDualCards of its
        /// type are installed. Any other option is offered only if none of its type is installed.
        /// The result order follows the Hashtable, not the order of holders or supported options.
        /// </summary>
        public override IOption[] GetInstallableOptions()
        {
            IOption[] installables = GetSupportedOptions();
            
            // First gather the installed options, so we check how many single instance cards
            // are installed.
            OptionsList installed = GetInstalledOptionsList();

            // Use a hashtable to take advantage of the uniqueness of the keys.

            System.Collections.Hashtable availables = new System.Collections.Hashtable();

            // Eliminate non compatible options:
            foreach(HolderBase h in OptionHolders)
            {
                // Occupied holders add nothing here; they only matter through the installed
                // counts.
                if (h.IsFree == true)
                {
                    // The foreach below casts each compatible option to OptionBase, so every
                    // option a holder returns must derive from it or the loop throws
                    // InvalidCastException.
                    IOption[] compatibles = h.SelectCompatibleOptions(installables);
                    foreach(OptionBase o in compatibles)
                    {
                        // Keys are the concrete type name, so when several free holders accept the
                        // same option type it is added only once, from the first holder that
                        // reaches it.
                        if (availables.ContainsKey(o.GetType().Name) == false)
                        {
                            // Memory skips the installed-count check, so a memory option stays
                            // available while any compatible holder is free.
                            if (o is IMemory)
                            {
                                availables.Add(o.GetType().Name, o);
                            }
                            else if (o is DualSerialInterface)
                            {
                                // Only 2 dual interface cards allowed.
                                if (installed.Contains(o.GetType().Name) < _maxDualCards)
                                {
                                    // Example: with one DualSerialInterface installed, Contains
                                    // gives 1, 1 < 2 holds and another is offered; with two
                                    // installed, 2 < 2 fails and it is left out. The type test
                                    // also matches subclasses, while the count uses the option's
                                    // own type name.
                                    availables.Add(o.GetType().Name, o);
                                }
                            }
                            else  // All other interfaces, only one instance is allowed.
                            {
                                // Example: a type with no installed instance counts 0 and is
                                // offered; once one is installed it counts 1 and is dropped.
                                if (installed.Contains(o.GetType().Name) < 1)
                                {
                                    availables.Add(o.GetType().Name, o);
                                }
                            }
                        }
                    }
                }
            }

            // The array is sized to the number of distinct entries; if no holder is free, the
            // result is empty.
            IOption[] ret = new IOption[availables.Values.Count];
                
            availables.Values.CopyTo(ret, 0);

            return ret;
        }

        /// <summary>
        /// Parameter defaults, ranges and Active flags are computed from the printhead and from the
        /// IsUart, IsLan, IsWlan and IsRfid properties at the moment of the call.
        /// </summary>
        public override void ManageParameters(ParameterCol parameters)
        {
            try
            {
                // Extract series from namespace.
                int series = 0;
                // Takes the digits right after the first "FP" in the DeviceInfo type's namespace,
                // so a namespace containing FP860 gives 860. With no match, series stays 0, which
                // counts as below 870 further down. A type with no namespace passes null, which
                // Regex.Match rejects, and that ends in the outer catch.
                Match m = Regex.Match(this.DeviceInfo.GetType().Namespace, @"FP(\d+)");
                if(m.Success)
                {
                    // A digit run too long for int makes int.Parse throw OverflowException, which
                    // the outer catch wraps.
                    series = int.Parse(m.Groups[1].Value);
                }

                // Adjust default and min/max values for printlength
                // and position.
                try
                {
                    // Any exception in this block is swallowed so the port and network flags are
                    // still set; assignments made before the failing line keep their new values.
                    parameters.Length.DefaultValue = GetPrinthead().LengthDefault;
                    // The default width is the printable space to the right of the default start:
                    // a head of 832 dots with XstartDefault 24 gives default 808 and maximum 832.
                    parameters.Width.DefaultValue = GetPrinthead().WidthDots - GetPrinthead().XstartDefault;
                    parameters.Width.MaxValue = GetPrinthead().WidthDots;

                    parameters.Xstart.DefaultValue = GetPrinthead().XstartDefault;
                    parameters.Xstart.MaxValue = GetPrinthead().WidthDots;

                    parameters.Printspeed.DefaultValue = GetPrinthead().PrintSpeedDefault;
                    parameters.Printspeed.MinValue = GetPrinthead().PrintSpeedMin;
                    parameters.Printspeed.MaxValue = GetPrinthead().PrintSpeedMax;
                }
                catch
                {
                    // NoPrinthead
                }

                // One flag is reused by every block below and is reassigned at the start of each.
                bool active = false;

                // #########################################
                //! Serial1
                // #########################################

                active = IsUart1Active;
                // All eleven settings of a serial port share that port's flag, so they are shown
                // or hidden together; ports 2 to 5 repeat this with their own flags.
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

                // #########################################
                //! Serial2
                // #########################################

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

                // #########################################
                //! Serial3
                // #########################################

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

                // #########################################
                //! Serial4
                // #########################################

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

                // #########################################
                //! Serial5
                // #########################################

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

                // Dual-Header/Sep
                parameters.LowDiameter.Active = true;

                // #########################################
                //! LAN/WLAN settings.
                // #########################################

                active = IsLanActive || IsWlanActive;

                // Network settings are active when either LAN or WLAN is. HpJetAdmin and SetupKey
                // also need series 870 or higher, so series 860, or 0 from an unmatched namespace,
                // forces them off even with a network active.
                if (series >= 870)
                {
                    parameters.HpJetAdmin.Active = active;
                    parameters.SetupKey.Active = active;
                }
                else
                {
                    parameters.HpJetAdmin.Active = false;
                    parameters.SetupKey.Active = false;
                }

                // The remaining network settings follow only the LAN/WLAN flag, whatever the
                // series.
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

                // #########################################
                //! WLAN settings.
                // #########################################

                active = IsWlanActive;
                // WLAN-only settings follow IsWlanActive alone, so on a LAN-only setup they stay
                // off while the shared network settings are on.
                parameters.Ssid.Active = active;

                parameters.Wep1.Active = active;
                parameters.Wep2.Active = active;
                parameters.Wep3.Active = active;
                parameters.Wep4.Active = active;
                parameters.WepActiveKey.Active = active;
                parameters.Channel.Active = active;
                parameters.ApMacAddress.Active = active;
                parameters.SignalStrength.Active = active;
                // Speed is always off, whatever the WLAN state.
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

                // #########################################
                //! RFID settings.
                // #########################################

                active = IsRfidActive;
                parameters.RfidEnable.Active = active;
                parameters.RfidRetries.Active = active;
                parameters.RfidTagAdjust.Active = active;
                parameters.RfidVoidText.Active = active;

                // AlertDoorOpen is always off, regardless of installed options.
                parameters.AlertDoorOpen.Active = false;
            }
            catch(Exception e)
            {
                // Failures outside the printhead block arrive here and are rethrown as
                // ApplicationException. The original exception survives only as text in the
                // message, not as InnerException.
                throw new ApplicationException(String.Format("Error\n{0}",e.ToString()));
            }
        }
        #endregion
    }
}
