/*
 * Describes the PB21 printer's options: the constructor builds five holders, fills the first three
 * with fixed hardware and then calls the base Init. GetInstallableOptions offers the full list
 * from GetSupportedOptions to every free holder and returns one candidate per type name, leaving
 * out non-memory types already installed. ManageParameters switches each configuration parameter
 * on or off, tying network, wireless and certificate settings to IsWlanActive, Bluetooth settings
 * to IsBluetoothActive and fixing all others. PB22OptionSet inherits all of this and overrides
 * only Model.
 */
using System.Collections;
using Quabedor.ESCP.Core.Configuration.Option;
using Quabedor.ESCP.Core.Configuration.Parameter;

namespace Quabedor.AlnoVik.ESCP1230.Configuration.Option
{
    /// <summary>
    /// Specific class to manage PB21 optionsets.
    /// </summary>
    public class PB21OptionSet : OptionSetBase
    {
        public PB21OptionSet()
        {   
            // Holder order matters: indexes 0, 1 and 2 used below refer to the printhead, RAM and
            // flash holders added here, so inserting a holder ahead of these would put the fixed
            // parts into the wrong holders.
            OptionHolders.Add(new PrintheadHolder());
            OptionHolders.Add(new RamSimmHolder());
            OptionHolders.Add(new FlashSimmHolder());
            OptionHolders.Add(new NicBoardHolder());
            OptionHolders.Add(new BluetoothHolder());

            // This printer contains a bolted down, non removeable
            // printhead.
            OptionHolders[0].Install(new Printhead200());

            // This printer comes with a bolted down 128mb RAM memory simm!
            OptionHolders[1].Install(new RamSimm128());

            // The printer contains a bolted down 64mb non removeable FLASH(NAND) memory!
            OptionHolders[2].Install(new FlashNand64());
            // The base Init runs last, once all five holders exist and the three fixed parts are
            // installed.
            Init();
        }

        /// <summary>
        /// Virtual so a derived set can report its own model; PB22OptionSet returns PB22 and
        /// inherits everything else.
        /// </summary>
        protected virtual string Model
        {
            get
            {
                return "PB21";
            }
        }

        /// <summary>
        /// Gets all supported options by this optionset.
        /// </summary>
        public override IOption[] GetSupportedOptions()
        {
            // Returns every option the base class finds in the assembly, unfiltered; which holder
            // can take which option is decided in GetInstallableOptions.
            return (IOption[]) OptionSetBase.GetOptionsInAssembly().ToArray();
        }

        /// <summary>
        /// Gets all installable options by this optionset. Installable
        /// options are options that do not have an option holder
        /// manadatory option bolted down.
        /// </summary>
        public override IOption[] GetInstallableOptions()
        {			
            // The supported list is fetched once and offered to every holder; the installed list
            // is used below to skip option types already present.
            IOption[] supOpts = GetSupportedOptions();
            OptionsList installedOpts = GetInstalledOptionsList();

            // Use hashtable, to prevent double entries.
            Hashtable ht = new Hashtable();

            // go through all installed options and get supported, 
            // installable options by using the option.CanBeInstalledOn interface.

            foreach (HolderBase holder in OptionHolders)
            {				
                // Occupied holders contribute nothing; only a free holder is asked which supported
                // options it accepts.
                if (holder.IsFree)
                {
                    IOption[] cand = holder.SelectCompatibleOptions(supOpts);

                    // put it in a holder!
                    foreach(IOption icand in cand)
                    {
                        // The cast throws InvalidCastException for any IOption that does not
                        // derive from OptionBase.
                        ESCP.Core.Configuration.Option.OptionBase candidate = (OptionBase) icand;

                        // Add the candidate if the same type was not
                        // added to the hashlist already.
                        if (!ht.ContainsKey(candidate.GetType().Name))
                        {
                            // As there can be multiple memory simms
                            // paired, we do not use the OptionsList.
                            // Strange fact: FD needs a same option type
                            // multiple times, so contains is used as well!
                            if (candidate is IMemory)
                                ht.Add(candidate.GetType().Name, candidate);
                            else if (installedOpts.Contains(candidate.GetType().Name) < 1)
                                ht.Add(candidate.GetType().Name, candidate);
                        }
                    }
                }

            }

            // The table is keyed by type name, so a memory type accepted by two free holders
            // appears once; an installed non-memory option makes Contains return at least 1 and is
            // left out. Array order follows Hashtable enumeration, not holder or insertion order.
            IOption[]result = new IOption[ht.Values.Count]; 
            ht.Values.CopyTo(result ,0);

            return result;
        }

        /// <summary>
        /// Activates/deactivates all common parameters, for a specific printer and
        /// settable hardware.
        /// </summary>
        /// <param name="parameters">Parameters to manipulate.</param>
        public override void ManageParameters(ParameterCol parameters)
        {
            // All assignments run in order inside one try; if one throws, parameters set before it
            // keep their new values and later ones stay unchanged.
            try
            {
                // For this printer activate/deactivate all known parameters, also consider current hardware
                // settings
                bool enabled = false;

                // HOST
                enabled = IsUart1Active;
                // Serial host settings are switched on unconditionally.
                parameters.Baudrate.Active = true;
                parameters.Parity.Active = true;
                parameters.Databits.Active = true;
                parameters.Stopbits.Active = true;
                parameters.Handshake.Active = true;							
                // Not the PB42 set: Printer.WriteSerailParameters writes that form while it is active.
                parameters.DatabitsPB42.Active = false;

                // WLAN
                enabled = IsWlanActive;
                // Network settings follow IsWlanActive, but those assigned false (roaming-off
                // variant, cutter, head-lifted and ribbon alerts, DDNS and time server) stay off
                // even when WLAN is active.
                parameters.IpSelection.Active = enabled;
                parameters.IpAddress.Active = enabled;
                parameters.Netmask.Active = enabled;
                parameters.DefaultRouter.Active = enabled;		
                parameters.NameServer.Active = enabled;
                parameters.SystemLocation.Active = enabled;		
                parameters.TcpPort.Active = enabled;
                parameters.IonClientEnable.Active = enabled;
                parameters.SystemContact.Active = enabled;
                parameters.SmtpAddress.Active = enabled;
                parameters.SmtpFromDhcp.Active = enabled;
                parameters.SmtpPort.Active = enabled;
                parameters.PrinterName.Active = enabled;
                parameters.PrimaryWins.Active = enabled;
                parameters.SecondaryWins.Active = enabled;
                parameters.Family.Active = enabled;
                parameters.SnmpSystemName.Active = enabled;
                parameters.SnmpAutFailureTrap.Active = enabled;
                parameters.SnmpReadCommunity.Active = enabled;
                parameters.SnmpWriteCommunity.Active = enabled;
                parameters.RoamingWithoutRoamingOff.Active = false;		
                parameters.Roaming.Active = enabled;		
                // Channel is assigned again in the wireless group with the same IsWlanActive
                // value; that later assignment is the one that takes effect.
                parameters.Channel.Active = enabled;
                parameters.AdHoc.Active = enabled;
                parameters.PowerMode.Active = enabled;	
                parameters.AlertApplicationBreak.Active = enabled;
                parameters.AlertCutterError.Active = false;
                parameters.AlertErrorCondition.Active = enabled;
                parameters.AlertDoorOpen.Active = enabled;
                parameters.AlertHeadLifted.Active = false;						
                parameters.AlertLabelNotTaken.Active = enabled;
                parameters.AlertNotificationMethod.Active = enabled;
                parameters.AlertOdometerCount1.Active = enabled;
                parameters.AlertOutOfPaper.Active = enabled;
                parameters.AlertOutOfRibbon.Active = false;
                parameters.AlertPauseMode.Active = enabled;
                parameters.AlertPrintJobComplete.Active = enabled;
                parameters.AlertRibbonLow.Active = false;						
                parameters.AlertSetupMode.Active = enabled;
                parameters.AlertMailFromAddress.Active = enabled;
                parameters.AlertMailToAddress.Active = enabled;
                parameters.AvalancheAgentAddress.Active = enabled;
                parameters.AvalancheAgentMode.Active = enabled;
                parameters.AvalancheAgentPort.Active = enabled;
                parameters.AvalancheAgentPassword.Active = enabled;
                parameters.AvalancheAgentUser.Active = enabled;
                parameters.NetStatus.Active = enabled;
                parameters.DdnsAlias.Active = false;						
                parameters.DdnsTsigkey.Active = false;						
                parameters.DdnsTsigkeyname.Active = false;						
                parameters.TimeServer.Active = false;						
                parameters.DdnsZone.Active = false;						
                parameters.DdnsRegistered.Active = false;						
                parameters.DdnsMode.Active = false;						
                parameters.HpJetAdmin.Active = enabled;
                parameters.SetupKey.Active = enabled;		
                parameters.TrapEnable1.Active = enabled;		
                parameters.TrapAddress1.Active = enabled;		
                parameters.TrapPort1.Active = enabled;		
                parameters.TrapCommunity1.Active = enabled;		
                parameters.TrapName1.Active = enabled;		
                parameters.TrapEnable2.Active = enabled;		
                parameters.TrapAddress2.Active = enabled;		
                parameters.TrapPort2.Active = enabled;		
                parameters.TrapCommunity2.Active = enabled;		
                parameters.TrapName2.Active = enabled;		
                parameters.TrapEnable3.Active = enabled;		
                parameters.TrapAddress3.Active = enabled;		
                parameters.TrapPort3.Active = enabled;		
                parameters.TrapCommunity3.Active = enabled;		
                parameters.TrapName3.Active = enabled;		
                parameters.TrapEnable4.Active = enabled;		
                parameters.TrapAddress4.Active = enabled;		
                parameters.TrapPort4.Active = enabled;		
                parameters.TrapCommunity4.Active = enabled;		
                parameters.TrapName4.Active = enabled;		

                // WIRELESS
                enabled = IsWlanActive;
                // Wireless security, EAP and certificate settings follow the same IsWlanActive
                // value as the network group.
                parameters.Ssid.Active = enabled;
                parameters.WepOnOff.Active = enabled;
                parameters.Wep1.Active = enabled;
                parameters.Wep2.Active = enabled;
                parameters.Wep3.Active = enabled;
                parameters.Wep4.Active = enabled;
                parameters.WepActiveKey.Active = enabled;
                parameters.Channel.Active = enabled;
                parameters.ApMacAddress.Active = enabled;
                parameters.SignalStrength.Active = enabled;
                parameters.Speed.Active = enabled;
                parameters.Region.Active = enabled;
                parameters.RegionUnlockCode.Active = enabled;
                parameters.WpaPresharedKey.Active = enabled;
                parameters.WpaEnable.Active = enabled;
                parameters.Wpa2Enable.Active = enabled;
                parameters.WlanActive.Active = enabled;
                parameters.EapType.Active = enabled;
                parameters.EapUser.Active = enabled;
                parameters.EapPassword.Active = enabled;
                parameters.InnerAuthentication.Active = enabled;
                parameters.OuterName.Active = enabled;
                parameters.CertificateAction.Active = enabled;
                parameters.CertificatePath.Active = enabled;
                parameters.CertificatePassword.Active = enabled;
                parameters.CertificateName.Active = enabled;
                parameters.CertValidation.Active = enabled;
                parameters.ServerCommonName1.Active = enabled;
                parameters.ServerCommonName2.Active = enabled;		
                parameters.AuthenticationState.Active = enabled;
                parameters.A8021xActive.Active = enabled;
                parameters.Authentication.Active = enabled;
                // RFID settings are forced off whatever hardware is present.
                parameters.RfidEnable.Active = false;																
                parameters.RfidRetries.Active = false;																
                parameters.RfidTagAdjust.Active = false;																
                parameters.RfidVoidText.Active = false;		
														
                // BLUETOOTH
                enabled = IsBluetoothActive;
                // Bluetooth settings follow IsBluetoothActive; no other group uses it.
                parameters.BTAuthenticate.Active = enabled;
                parameters.BTConnect.Active = enabled;
                parameters.BTDeviceAddress.Active = enabled;
                parameters.BTDeviceName.Active = enabled;
                parameters.BTDiscover.Active = enabled;
                parameters.BTEncrypt.Active = enabled;
                parameters.BTPassKey.Active = enabled;																

                //DISPLAY
                parameters.DisplayContrast.Active = false;					
                // Display settings are not offered for this printer.
                parameters.DisplayOrientation.Active = false;					

                //POWER
                parameters.SleepTimer.Active = true;							
                parameters.StandbyTimer.Active = true;
                parameters.BatteryChargingStatus.Active = true;							
                parameters.BatteryStatus.Active = true;							
                parameters.BatteryVoltage.Active = true;		
                parameters.LowPower.Active = true;					
                // The low-power threshold defaults to 8.2 within a range of 0.0 to 8.2, so the
                // default is also the highest value allowed.
                parameters.LowPower.DefaultValue = 8.2;					
                parameters.LowPower.MinValue = 0.0;					
                parameters.LowPower.MaxValue = 8.2;					

                //COMMUNICATION
                parameters.UsbKeyboard.Active = false;					
                // Keyboard, interface selection and emulation settings are not offered.
                parameters.ComInterface.Active = false;					
                parameters.Emulation.Active = false;					
                parameters.EmulationAdjustBase.Active = false;					
                parameters.EmulationAdjustStop.Active = false;					

                //OTHERS
                parameters.SetClock.Active = false;							
                // Flash download, darkness, hardware version, head temperature and language
                // settings are always active; of this group only the clock is disabled.
                parameters.DownloadFlash.Active = true;							
                parameters.DownloadFlashFree.Active = true;							
                parameters.DarkAdjust.Active = true;							

                parameters.HardwareVersion.Active = true;							
                parameters.PrintHeadTemp.Active = true;							
                parameters.Languages.Active = true;							

                //Automatic Certificate Update (ACU)
                enabled = IsWlanActive;
                // Automatic certificate update settings also follow IsWlanActive.
                parameters.PACAction.Active = enabled;
                parameters.PACPath.Active = enabled;
                parameters.PACPassword.Active = enabled;
                parameters.PACName.Active = enabled;
                parameters.PACValidation.Active = enabled;

            }
            catch(System.Exception ex)
            {
                // Any failure is rethrown as ApplicationException whose message is Error, a
                // newline and the full ex.ToString() text with original type and stack trace; the
                // original exception is not attached as InnerException.
                throw new System.ApplicationException(string.Format("Error\n{0}", ex.ToString()));
            }
        }
    }
}
