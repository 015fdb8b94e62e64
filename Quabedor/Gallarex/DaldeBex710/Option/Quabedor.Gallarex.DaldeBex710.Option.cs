/*
 * Describes the options of one printer configuration: a printhead slot and an interface board
 * slot, the option kinds that can fill them, and which settings are shown for that setup. The two
 * interface options send the same query string and read the printer's reply by looking for LAN
 * state text, but they score that reply differently. PF8dOptionSet creates both holders, fills
 * them with a Printhead200 and a USBInterface, and then calls Init. GetInstallableOptions checks
 * the supported options against the free holders and the installed list. ManageParameters switches
 * settings on or off from the printhead limits and the serial and LAN state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using WRAPPER = Quabedor.PrireVex.Core.Configuration;

namespace Quabedor.Gallarex.DaldeBex710.Option
{
    /// <summary>
    /// Option for the USB interface board; it fills the same holder type as WiredNetworkInterface,
    /// so the two compete for one slot.
    /// </summary>
    public class USBInterface : WRAPPER.Option.OptionBase
    {
        public USBInterface()
            : base()
        { }

        public override string Name
        {
            get { return "USB Interface"; }
        }

        public override string Contribution
        {
            get { return "USB"; }
        }

        public override Type GetOptionHolderType()
        {
            // Compatibility checks such as SelectCompatibleOptions can place this option only in a
            // NicBoardHolder, which is holder index 1 in PF8dOptionSet.
            return typeof(WRAPPER.Option.NicBoardHolder);
        }

        public override string QueryExp
        {
            // The command ends in a carriage return, and it is the same text WiredNetworkInterface
            // sends.
            get
            {
                //LAN Interface query command
                return "UQ\r";
            }
        }

        /// <summary>
        /// Returns 0 when the literal, case-sensitive text "LAN ENABLE" appears anywhere in the
        /// reply, and 1 otherwise. For example, "LAN ENABLE\r" gives 0, while "LAN DISABLED" gives
        /// 1 because "DISABLED" does not contain "ENABLE". A null reply makes Regex.Match throw
        /// ArgumentNullException.
        /// </summary>
        public override int EvaluateQueryReply(string reply)
        {
            Match m01 = Regex.Match(reply, @"LAN ENABLE");

            if (m01.Success == true)
                return 0;
            else
                return 1;
        }
    }

    public class PF8dOptionSet : WRAPPER.Option.OptionSetBase
    {
        /// <summary>
        /// The holders must be added before the index-based Install calls, because index 0 is the
        /// printhead holder and index 1 the NIC board holder. Init runs last, after both holders
        /// are filled.
        /// </summary>
        public PF8dOptionSet()
            : base()
        {
            
            //Add 2 installable option holders
            this.OptionHolders.Add(new WRAPPER.Option.PrintheadHolder());
            this.OptionHolders.Add(new WRAPPER.Option.NicBoardHolder());
            //Install present Option Card
            this.OptionHolders[0].Install(new Printhead200());
            //Install present Interface Options
            this.OptionHolders[1].Install(new USBInterface());


            this.Init();
        }

        #region methods

        /// <summary>
        /// Each call builds new instances of all three option kinds, in the order printhead, USB,
        /// wired LAN, so callers never share option objects from an earlier call.
        /// </summary>
        public override WRAPPER.Option.IOption[] GetSupportedOptions()
        {
            WRAPPER.Option.OptionsList options = new WRAPPER.Option.OptionsList();
            
            options.Add(new Printhead200());
            

            options.Add(new USBInterface());
            options.Add(new WiredNetworkInterface());

            return (WRAPPER.Option.IOption[])options.ToArray();
        }

        /// <summary>
        /// Collects the options a user could still add. For each free holder it picks the
        /// compatible supported options, then keeps each one whose type name is neither already
        /// collected nor in the installed list. If the NIC holder is free and both interfaces are
        /// compatible and not installed, the result holds one USBInterface and one
        /// WiredNetworkInterface. If no holder is free, the result is an empty array.
        /// </summary>
        public override WRAPPER.Option.IOption[] GetInstallableOptions()
        {
            WRAPPER.Option.IOption[] supportedOptions = GetSupportedOptions();
            WRAPPER.Option.OptionsList installedOptions = GetInstalledOptionsList();

            // Keyed by type name, so an option compatible with several free holders is listed only
            // once.
            Hashtable availableOptions = new Hashtable();
            foreach(WRAPPER.Option.HolderBase holder in this.OptionHolders)
            {
                if ( holder.IsFree == true)
                {
                    WRAPPER.Option.IOption[] compatOptions = holder.SelectCompatibleOptions(supportedOptions);

                    foreach (WRAPPER.Option.IOption opt in compatOptions)
                    {
                        // This cast throws InvalidCastException for any compatible option that
                        // does not derive from OptionBase. All three supported kinds shown here do
                        // derive from it.
                        WRAPPER.Option.OptionBase baseOpt = (WRAPPER.Option.OptionBase)opt;

                        // Contains returns a count here, so any value below 1 means no option of
                        // that type name is installed.
                        if (availableOptions.ContainsKey(baseOpt.GetType().Name) == false &&
                            installedOptions.Contains(baseOpt.GetType().Name) < 1)
                        {
                            availableOptions.Add(baseOpt.GetType().Name, baseOpt);
                        }
                    }
                }
            }
            // The array is sized from the table's count and filled from its values, so its order
            // follows Hashtable enumeration and not the supported-options order.
            WRAPPER.Option.IOption[] installableOptions = new WRAPPER.Option.IOption[availableOptions.Values.Count];
            availableOptions.Values.CopyTo(installableOptions, 0);
            return installableOptions;
        }

        #endregion

        /// <summary>
        /// Sets parameter limits and enables or disables each parameter for this configuration. Any
        /// failure outside the printhead block is wrapped and rethrown.
        /// </summary>
        public override void ManageParameters(WRAPPER.Parameter.ParameterCol parameters)
        {
            try
            {
                //try to read the Printhead data to configure paramters
                try
                {
                    // This inner try catches its own errors, so a missing printhead or a failing
                    // getter skips the limits but still lets the activation flags below run.
                    // Assignments made before the failure stay in place. For example, if WidthMax
                    // fails, Length and Width defaults are already set but WidthMin is not.
                    parameters.Length.DefaultValue = this.GetPrinthead().LengthDefault;
                    parameters.Length.MaxValue = this.GetPrinthead().LengthMax;

                    parameters.Width.DefaultValue = this.GetPrinthead().WidthDefault;
                    parameters.Width.MaxValue = this.GetPrinthead().WidthMax;
                    parameters.Width.MinValue = this.GetPrinthead().WidthMin;
                }
                catch
                { }

                //enable/disable properties of parameters
                parameters.RAM.Active = true;
                // RAM and the three flash values are always shown, and CFCard is always hidden,
                // whatever options are installed.
                parameters.Flash.Active = true;
                parameters.FlashFree.Active = true;
                parameters.FlashAvailable.Active = true;
                parameters.CFCard.Active = false;

                //Serial Interface
                bool isActive = this.IsSerialActive;
                // The four serial line settings follow IsSerialActive together, while
                // HostHandshake stays disabled even when serial is active.
                parameters.Baudrate.Active = isActive;
                parameters.Parity.Active = isActive;
                parameters.Databits.Active = isActive;
                parameters.Stopbits.Active = isActive;
                parameters.HostHandshake.Active = false;

                //MediaParams From Gallarex
                parameters.MediaType.Active = true;
                parameters.Width.Active = true;
                
                parameters.Length.Active = true;
                parameters.Density.Active = true;
                parameters.PaperType.Active = false;
                // Only the 200 print speed setting is enabled, and PrintSpeed300 stays disabled
                // whichever printhead is fitted.
                parameters.PrintSpeed200.Active = true;
                parameters.PrintSpeed300.Active = false;

                parameters.Gap.Active = true;

                //LAN PARAMETERS
                isActive = this.IsLanActive;

                // isActive is reused and now holds IsLanActive. Every network, SNMP, trap, SMTP
                // and alert setting from here to the end follows that single flag, including all
                // twenty alert descriptions, mail modes and SNMP modes.
                parameters.EthernetFirmwareVersion.Active = isActive;
                parameters.IpSelection.Active = isActive;
                parameters.IpAddress.Active = isActive;
                parameters.Netmask.Active = isActive;
                parameters.DefaultRouter.Active = isActive;
                parameters.NameServer.Active = isActive;
                parameters.TcpPort.Active = isActive;
                parameters.PrinterName.Active = isActive;
                parameters.SystemLocation.Active = isActive;
                parameters.SnmpSystemName.Active = isActive;
                parameters.SystemContact.Active = isActive;
                parameters.SnmpPort.Active = isActive;
                parameters.SnmpReadCommunity.Active = isActive;
                parameters.TrapEnable.Active = isActive;
                parameters.TrapAddress.Active = isActive;
                parameters.TrapPort.Active = isActive;
                parameters.TrapCommunity.Active = isActive;
                parameters.SmtpAddress.Active = isActive;
                parameters.SmtpPort.Active = isActive;
                parameters.AlertMailFromAddress.Active = isActive;
                parameters.AlertMailToAddress.Active = isActive;
                parameters.SmtpSubject.Active = isActive;
                parameters.AlertDescription1.Active = isActive;
                parameters.AlertDescription2.Active = isActive;
                parameters.AlertDescription3.Active = isActive;
                parameters.AlertDescription4.Active = isActive;
                parameters.AlertDescription5.Active = isActive;
                parameters.AlertDescription6.Active = isActive;
                parameters.AlertDescription7.Active = isActive;
                parameters.AlertDescription8.Active = isActive;
                parameters.AlertDescription9.Active = isActive;
                parameters.AlertDescription10.Active = isActive;
                parameters.AlertDescription11.Active = isActive;
                parameters.AlertDescription12.Active = isActive;
                parameters.AlertDescription13.Active = isActive;
                parameters.AlertDescription14.Active = isActive;
                parameters.AlertDescription15.Active = isActive;
                parameters.AlertDescription16.Active = isActive;
                parameters.AlertDescription17.Active = isActive;
                parameters.AlertDescription18.Active = isActive;
                parameters.AlertDescription19.Active = isActive;
                parameters.AlertDescription20.Active = isActive;
                parameters.AlertMailMode1.Active = isActive;
                parameters.AlertMailMode2.Active = isActive;
                parameters.AlertMailMode3.Active = isActive;
                parameters.AlertMailMode4.Active = isActive;
                parameters.AlertMailMode5.Active = isActive;
                parameters.AlertMailMode6.Active = isActive;
                parameters.AlertMailMode7.Active = isActive;
                parameters.AlertMailMode8.Active = isActive;
                parameters.AlertMailMode9.Active = isActive;
                parameters.AlertMailMode10.Active = isActive;
                parameters.AlertMailMode11.Active = isActive;
                parameters.AlertMailMode12.Active = isActive;
                parameters.AlertMailMode13.Active = isActive;
                parameters.AlertMailMode14.Active = isActive;
                parameters.AlertMailMode15.Active = isActive;
                parameters.AlertMailMode16.Active = isActive;
                parameters.AlertMailMode17.Active = isActive;
                parameters.AlertMailMode18.Active = isActive;
                parameters.AlertMailMode19.Active = isActive;
                parameters.AlertMailMode20.Active = isActive;
                parameters.AlertSnmpMode1.Active = isActive;
                parameters.AlertSnmpMode2.Active = isActive;
                parameters.AlertSnmpMode3.Active = isActive;
                parameters.AlertSnmpMode4.Active = isActive;
                parameters.AlertSnmpMode5.Active = isActive;
                parameters.AlertSnmpMode6.Active = isActive;
                parameters.AlertSnmpMode7.Active = isActive;
                parameters.AlertSnmpMode8.Active = isActive;
                parameters.AlertSnmpMode9.Active = isActive;
                parameters.AlertSnmpMode10.Active = isActive;
                parameters.AlertSnmpMode11.Active = isActive;
                parameters.AlertSnmpMode12.Active = isActive;
                parameters.AlertSnmpMode13.Active = isActive;
                parameters.AlertSnmpMode14.Active = isActive;
                parameters.AlertSnmpMode15.Active = isActive;
                parameters.AlertSnmpMode16.Active = isActive;
                parameters.AlertSnmpMode17.Active = isActive;
                parameters.AlertSnmpMode18.Active = isActive;
                parameters.AlertSnmpMode19.Active = isActive;
                parameters.AlertSnmpMode20.Active = isActive;

            }
            catch (Exception ex)
            {
                // The new exception carries only the text of the original, with "Error" and a
                // newline in front. Callers see an ApplicationException and cannot catch by the
                // original exception type.
                throw new ApplicationException(string.Format("Error\n{0}", ex.ToString()));
            }
        }
    }

    /// <summary>
    /// Option for the wired network board; it uses the same holder type and query as USBInterface
    /// but scores the reply its own way.
    /// </summary>
    public class WiredNetworkInterface : WRAPPER.Option.OptionBase
    {
        public WiredNetworkInterface()
            : base()
        { }

        public override string Name
        {
            get { return "EasyLAN Ethernet Interface"; }
        }

        public override string Contribution
        {
            get { return "LAN"; }
        }

        public override Type GetOptionHolderType()
        {
            // Sharing NicBoardHolder with USBInterface means installing this option takes the slot
            // that the constructor fills with USBInterface.
            return typeof(WRAPPER.Option.NicBoardHolder);
        }

        public override string QueryExp
        {
            get
            {
                //LAN Interface query command
                return "UQ\r";
            }
        }

        /// <summary>
        /// Returns 1 when the reply mentions either "LAN ENABLE" or "LAN DISABLED", and 0 only when
        /// neither text appears. Compared with USBInterface: "LAN ENABLE" gives USB 0 and wired 1,
        /// "LAN DISABLED" gives 1 for both, and a reply with neither gives USB 1 and wired 0.
        /// </summary>
        public override int EvaluateQueryReply(string reply)
        {
            Match m01 = Regex.Match(reply, @"LAN ENABLE");
            Match m02 = Regex.Match(reply, @"LAN DISABLED");

            if (m01.Success == true || m02.Success == true)
                return 1;
            else
                return 0;
        }
    }
}
