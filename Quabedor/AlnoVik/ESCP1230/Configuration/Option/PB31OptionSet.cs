/*
 * Describes the option layout of one printer model and decides which configuration parameters
 * apply to it. The constructor fills OptionHolders with five holders in a fixed order, then
 * installs default options into the first three by index, so any code that reads holders by
 * position depends on that order. GetInstallableOptions combines the supported options, the free
 * holders and the installed options into the list that can still be offered. ManageParameters sets
 * each parameter's Active flag either from the interface state (IsWlanActive, IsBluetoothActive)
 * or to a fixed value. PB32OptionSet reuses all of this and changes only Model.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using Quabedor.ESCP.Core.Configuration.Parameter;
using Quabedor.ESCP.Core.Configuration.Option;

namespace Quabedor.AlnoVik.ESCP1230.Configuration.Option
{
	public class PB31OptionSet : OptionSetBase
	{
		#region - Constructor -
		public PB31OptionSet()
			: base()
		{
			// Adding order fixes the indexes used below: 0 printhead, 1 RAM, 2 flash, 3 network
			// board, 4 Bluetooth; the last two start empty.
			OptionHolders.Add(new PrintheadHolder());
			OptionHolders.Add(new RamSimmHolder());
			OptionHolders.Add(new FlashSimmHolder());
			OptionHolders.Add(new NicBoardHolder()); 
			OptionHolders.Add(new BluetoothHolder());

			// Install by index must come after the Adds; reordering the Adds would put these
			// defaults into different holders.
			OptionHolders[0].Install(new Printhead200());
			OptionHolders[1].Install(new RamSimm128());
			OptionHolders[2].Install(new FlashNand64());
						
			// Runs last, so anything it reads from OptionHolders already contains the three
			// defaults.
			Init();
		}
		#endregion

		protected virtual string Model { get { return "PB31"; } }


		#region- IOptionSet Methods -
		public override IOption[] GetSupportedOptions()
		{
			// The supported set is rebuilt from GetOptionsInAssembly on every call, and
			// GetInstallableOptions calls it each time.
			return (IOption[])GetOptionsInAssembly().ToArray();
		}

		public override IOption[] GetInstallableOptions()
		{
			IOption[] supportedOptions = GetSupportedOptions();

			OptionsList installedOptions = GetInstalledOptionsList();

			// Keyed by the option's type name, so a type is offered once even when several free
			// holders accept it.
			Hashtable installableOptions = new Hashtable();

			foreach( HolderBase holder in OptionHolders)
			{
				// Occupied holders add nothing; if no holder is free the method returns an empty
				// array.
				if (holder.IsFree)
				{					
					foreach (IOption option in holder.SelectCompatibleOptions(supportedOptions))
					{
						OptionBase opt = (OptionBase)option;

						if (!installableOptions.ContainsKey(opt.GetType().Name))
						{
							// Memory options skip the installed check, so a RAM or flash type
							// already present is still offered while a free holder accepts it.
							if ( opt is IMemory ) 
							{
								// always offer memory options
								installableOptions.Add(opt.GetType().Name, opt);
							} 
							else
							{
								// Other options pass only while Contains on the installed list
								// gives a value below 1 for their type name.
								if (installedOptions.Contains(opt.GetType().Name)<1)
								{
									// offer only if option not already installed
									installableOptions.Add(opt.GetType().Name, opt);									
								}
							}
						}
					}
				}
				
			}

			// Hashtable keeps no insertion order, so the array order need not follow holder order.
			IOption[] ret = new IOption[installableOptions.Values.Count];
			installableOptions.Values.CopyTo(ret, 0);

			return ret;

		}
		#endregion

		#region IConfigurable Methods
		/// <summary>
		/// Only Active flags and the LowPower range are changed here. serialActive is reassigned
		/// before each group, so moving a line past one of the reassignments changes which
		/// interface flag governs it.
		/// </summary>
		public override void ManageParameters(ParameterCol parameters)
		{
			try
			{												
				bool serialActive = false;

				serialActive = this.IsUart1Active;
				// Serial line parameters are switched on unconditionally.
				parameters.Baudrate.Active = true;
				parameters.Parity.Active = true;
				parameters.Databits.Active = true;
				parameters.Stopbits.Active = true;
				parameters.Handshake.Active = true;			
				// Not the PB42 set: Printer.WriteSerailParameters writes that form while it is active.
				parameters.DatabitsPB42.Active = false;

				// From here to the RFID group, network, SMTP, SNMP, alert, Avalanche, trap and
				// wireless parameters follow IsWlanActive.
				serialActive = this.IsWlanActive;
				parameters.IpSelection.Active = serialActive;
				parameters.IpAddress.Active = serialActive;
				parameters.Netmask.Active = serialActive;
				parameters.DefaultRouter.Active = serialActive;
				parameters.NameServer.Active = serialActive;
				parameters.SystemLocation.Active = serialActive;
				parameters.TcpPort.Active = serialActive; 
				parameters.IonClientEnable.Active = serialActive; 
				parameters.SystemContact.Active = serialActive;

				parameters.SmtpAddress.Active = serialActive;
				parameters.SmtpFromDhcp.Active = serialActive;
				parameters.SmtpPort.Active = serialActive;
				
				parameters.PrinterName.Active = serialActive;
				parameters.PrimaryWins.Active = serialActive;
				parameters.SecondaryWins.Active = serialActive;
				parameters.Family.Active = serialActive;
				
				parameters.SnmpSystemName.Active = serialActive;
				parameters.SnmpAutFailureTrap.Active = serialActive;
				parameters.SnmpReadCommunity.Active = serialActive;
				parameters.SnmpWriteCommunity.Active = serialActive;
				
				// Some entries inside the WLAN-governed groups are fixed off regardless of the
				// flag, such as this one and the cutter, head-lifted, ribbon and ribbon-low alerts
				// below.
				parameters.RoamingWithoutRoamingOff.Active = false;
				parameters.Roaming.Active = serialActive;			
				parameters.Channel.Active = serialActive;
				parameters.AdHoc.Active = serialActive;
				parameters.PowerMode.Active = serialActive; 

				parameters.AlertApplicationBreak.Active = serialActive;
				parameters.AlertCutterError.Active = false;
				parameters.AlertErrorCondition.Active = serialActive;
				parameters.AlertDoorOpen.Active = serialActive; 
				parameters.AlertHeadLifted.Active = false; 
				parameters.AlertLabelNotTaken.Active = serialActive; 		 
				parameters.AlertNotificationMethod.Active = serialActive;
				parameters.AlertOdometerCount1.Active = serialActive;
				parameters.AlertOutOfPaper.Active = serialActive;  
				parameters.AlertOutOfRibbon.Active = false;
				parameters.AlertPauseMode.Active = serialActive;
				parameters.AlertPrintJobComplete.Active = serialActive;  
				parameters.AlertRibbonLow.Active = false;
				parameters.AlertSetupMode.Active = serialActive; 
				parameters.AlertMailFromAddress.Active = serialActive;
				parameters.AlertMailToAddress.Active = serialActive; 

				parameters.AvalancheAgentAddress.Active = serialActive;				
				parameters.AvalancheAgentMode.Active = serialActive;
				parameters.AvalancheAgentPort.Active = serialActive;
				parameters.AvalancheAgentPassword.Active = serialActive;
				parameters.AvalancheAgentUser.Active = serialActive;

				parameters.NetStatus.Active = serialActive;

				// DDNS and time-server parameters stay off whatever the network state.
				parameters.DdnsAlias.Active = false; 
				parameters.DdnsTsigkey.Active = false; 
				parameters.DdnsTsigkeyname.Active = false; 
				parameters.TimeServer.Active = false; 
				parameters.DdnsZone.Active = false; 
				parameters.DdnsRegistered.Active = false; 
				parameters.DdnsMode.Active = false; 

				parameters.HpJetAdmin.Active = serialActive; 
				parameters.SetupKey.Active = serialActive;

				parameters.TrapEnable1.Active = serialActive;
				parameters.TrapAddress1.Active = serialActive;
				parameters.TrapPort1.Active = serialActive;
				parameters.TrapCommunity1.Active = serialActive; 
				parameters.TrapName1.Active = serialActive; 

				parameters.TrapEnable2.Active = serialActive; 
				parameters.TrapAddress2.Active = serialActive;
				parameters.TrapPort2.Active = serialActive;
				parameters.TrapCommunity2.Active = serialActive; 
				parameters.TrapName2.Active = serialActive;			 

				parameters.TrapEnable3.Active = serialActive; 
				parameters.TrapAddress3.Active = serialActive;
				parameters.TrapPort3.Active = serialActive;
				parameters.TrapCommunity3.Active = serialActive; 
				parameters.TrapName3.Active = serialActive; 

				parameters.TrapEnable4.Active = serialActive; 
				parameters.TrapAddress4.Active = serialActive;
				parameters.TrapPort4.Active = serialActive;
				parameters.TrapCommunity4.Active = serialActive; 
				parameters.TrapName4.Active = serialActive;

				// Read again before the wireless security and 802.1x group; the flag and therefore
				// the result are the same as above.
				serialActive = this.IsWlanActive;
				parameters.Ssid.Active = serialActive;
				parameters.WepOnOff.Active = serialActive;
				parameters.Wep1.Active = serialActive;
				parameters.Wep2.Active = serialActive;
				parameters.Wep3.Active = serialActive;
				parameters.Wep4.Active = serialActive;
				parameters.WepActiveKey.Active = serialActive;

				parameters.Channel.Active = serialActive;
				parameters.ApMacAddress.Active = serialActive;
				parameters.SignalStrength.Active = serialActive;
				parameters.Speed.Active = serialActive;
			
				parameters.Region.Active = serialActive;
				parameters.RegionUnlockCode.Active = serialActive;

				parameters.WpaPresharedKey.Active = serialActive;
				parameters.WpaEnable.Active = serialActive;
				parameters.Wpa2Enable.Active = serialActive;
				parameters.WlanActive.Active = serialActive;
				

				parameters.EapType.Active = serialActive;
				parameters.EapUser.Active = serialActive;
				parameters.EapPassword.Active = serialActive;
				parameters.InnerAuthentication.Active = serialActive;
				parameters.OuterName.Active = serialActive;
				parameters.CertificateAction.Active = serialActive;
				parameters.CertificatePath.Active = serialActive;
				parameters.CertificatePassword.Active = serialActive;
				parameters.CertificateName.Active = serialActive;
				parameters.CertValidation.Active = serialActive;
				parameters.ServerCommonName1.Active = serialActive;
				parameters.ServerCommonName2.Active = serialActive;
				parameters.AuthenticationState.Active = serialActive;
				parameters.A8021xActive.Active = serialActive;

				parameters.Authentication.Active = serialActive;

				// RFID parameters are always inactive for this model.
				parameters.RfidEnable.Active = false;
				parameters.RfidRetries.Active = false;
				parameters.RfidTagAdjust.Active = false;
				parameters.RfidVoidText.Active = false; 

				// Bluetooth parameters follow IsBluetoothActive alone.
				serialActive = this.IsBluetoothActive;
				parameters.BTAuthenticate.Active = serialActive;
				parameters.BTConnect.Active = serialActive;
				parameters.BTDeviceAddress.Active = serialActive;
				parameters.BTDeviceName.Active = serialActive;
				parameters.BTDiscover.Active = serialActive;
				parameters.BTEncrypt.Active = serialActive;
				parameters.BTPassKey.Active = serialActive;
				
				// Display, USB keyboard, COM interface, emulation and clock entries are fixed off;
				// power, battery, flash, darkness, hardware version, head temperature and
				// languages are fixed on.
				parameters.DisplayContrast.Active = false;				
				parameters.DisplayOrientation.Active = false;

				parameters.SleepTimer.Active = true;
				parameters.StandbyTimer.Active = true;
				parameters.BatteryChargingStatus.Active = true;
				parameters.BatteryStatus.Active = true;
				parameters.BatteryVoltage.Active = true;
				parameters.LowPower.Active = true;
				// LowPower accepts 0 to 8.2 and defaults to the top of that range.
				parameters.LowPower.DefaultValue = 8.2;
				parameters.LowPower.MinValue = 0;
				parameters.LowPower.MaxValue = 8.2;
				
				parameters.UsbKeyboard.Active = false;
				parameters.ComInterface.Active = false;
				parameters.Emulation.Active = false;
				parameters.EmulationAdjustBase.Active = false;
				parameters.EmulationAdjustStop.Active = false;
				parameters.SetClock.Active = false;

				parameters.DownloadFlash.Active = true;
				parameters.DownloadFlashFree.Active = true;
				parameters.DarkAdjust.Active = true;

				parameters.HardwareVersion.Active = true;
				parameters.PrintHeadTemp.Active = true;
				parameters.Languages.Active = true;

				// Must reload IsWlanActive: serialActive still holds the Bluetooth state here, and
				// the PAC parameters belong to the wireless setup.
				serialActive = this.IsWlanActive;
				parameters.PACAction.Active = serialActive; 
				parameters.PACPath.Active = serialActive; 
				parameters.PACPassword.Active = serialActive; 
				parameters.PACName.Active = serialActive; 
				parameters.PACValidation.Active = serialActive; 

			}
			catch(Exception ex)
			{
				// Any failure, for example a null parameters argument, becomes an
				// ApplicationException whose message carries ex.ToString() (type, message and
				// stack trace); the original is not attached as InnerException.
				throw new ApplicationException(string.Format("Error\n{0}", ex.ToString()));
			}

		}
		#endregion

	}

	/// <summary>
	/// Inherits holders, defaults, installable-option logic and parameter rules unchanged; only
	/// Model differs.
	/// </summary>
	public class PB32OptionSet : PB31OptionSet
	{
		#region - Constructor -
		public PB32OptionSet()
			: base()
		{
		}
		#endregion

		protected override string Model { get { return "PB32"; } }

	}
}
