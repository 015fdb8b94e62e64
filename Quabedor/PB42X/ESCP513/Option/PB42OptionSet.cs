/*
 * Builds the PB42's option set: four holders with a default printhead, RAM and flash module
 * installed, a filter that keeps the options found in the assembly that this printer can use, a
 * list of those that can still be installed, and the switching of configuration parameters on or
 * off. The constructor finishes installing before Init runs; GetInstallableOptions builds on
 * GetSupportedOptions, and ManageParameters reads the IsUart1Active, IsWlanActive and
 * IsBluetoothActive flags.
 */
using System;
using System.Collections;
using Quabedor.ESCP.Core.Configuration.Option;
using Quabedor.ESCP.Core.Device;
using Quabedor.ESCP.Core.Configuration;
using Quabedor.ESCP.Core.Configuration.Parameter;

namespace Quabedor.PB42X.ESCP513.Option
{
	/// <summary>
	/// OptionSet, has to be derived from OptionSetBase
	/// </summary>
	public class PB42OptionSet : OptionSetBase
	{

		#region constructor

		public PB42OptionSet()
		{
			// Holders are added in this order because the Install calls below address them by
			// index: 0 printhead, 1 RAM, 2 flash, 3 Bluetooth.
			OptionHolders.Add(new PrintheadHolder());
			OptionHolders.Add(new RamSimmHolder());
			OptionHolders.Add(new FlashSimmHolder());
			OptionHolders.Add(new BluetoothHolder());

			// The Bluetooth holder at index 3 starts empty; the other three receive the default
			// 203 dpi printhead, 16 Mbyte RAM and 4 Mbyte flash modules.
			OptionHolders[0].Install( new PrintheadPB42200());
			OptionHolders[1].Install( new RamSimm16());
			OptionHolders[2].Install( new FlashNand4());

			// Init is called only after every default module is installed.
			Init();
		}

		#endregion

		#region methods

		/// <summary>
		/// Gibt wegen PB42 ein Array-Objekt mit allen Optionen zurück, was der Drucker unterstützt.
		/// </summary>
		public override IOption[] GetSupportedOptions()
		{
			// Options from GetOptionsInAssembly are all kept except printheads, which go through
			// the name check below.
			OptionsList allOptions = new OptionsList();

			OptionsList supportedOptions = GetOptionsInAssembly();

			foreach(IOption io in supportedOptions)
			{
				if(io is IPrinthead)
				{
					// A printhead is kept only when its type name contains "PB42", so
					// PrintheadPB42200 passes while a printhead class without PB42 in its name is
					// dropped.
					if(io.GetType().Name.IndexOf("PB42")>-1)
					{
						allOptions.Add(io);
					}
				}
				else
				{
					allOptions.Add(io);
				}
			}
      		
			return (IOption[])allOptions.ToArray();
		}

		public override IOption[] GetInstallableOptions()
		{
			// Starts from the supported options and, for each free holder, offers the options that
			// holder accepts.
			IOption[] allOptions = GetSupportedOptions();

			OptionsList installedOptions = GetInstalledOptionsList();

			// Keyed by type name, so an option type compatible with several free holders appears
			// only once.
			Hashtable installableOptionTable = new Hashtable();

			foreach(HolderBase holder in OptionHolders)
			{
				if(holder.IsFree)
				{
					foreach(IOption io in holder.SelectCompatibleOptions(allOptions))
					{
						OptionBase optionBase = (OptionBase)io;
						if(!installableOptionTable.ContainsKey(optionBase.GetType().Name))
						{
							// Memory modules are offered even when one of the same type is already
							// installed; any other option is offered only while
							// GetInstalledOptionsList reports fewer than one of its type name.
							if(optionBase is IMemory)
								installableOptionTable.Add( optionBase.GetType().Name, optionBase );
							else if(installedOptions.Contains( optionBase.GetType().Name )<1)
								installableOptionTable.Add( optionBase.GetType().Name, optionBase );
							
						}
					}
				}
			}

			// The result order follows the Hashtable's values, not the order of holders or
			// options.
			IOption[] installableOptions = new IOption[installableOptionTable.Values.Count];
				    
			installableOptionTable.Values.CopyTo(installableOptions, 0);

			return installableOptions;
		}

		public override void ManageParameters(ParameterCol parameters)
		{
			try
			{
				bool active;
				active = IsUart1Active;
				//Set activity of parameters
				parameters.Baudrate.Active = true;
				// Baud rate and the PB42-specific parity, data bits, stop bits and handshake
				// settings are made active in every case.
				parameters.ParityPB42.Active = true;
				parameters.DatabitsPB42.Active = true;
				parameters.Stopbits.Active = true;
				parameters.HandshakePB42.Active = true;

				// The network, SNMP, Avalanche, alert mail and trap settings follow the WLAN flag;
				// the DDNS settings, TimeServer and RoamingWithoutRoamingOff stay off whatever its
				// state.
				active = IsWlanActive;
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
				parameters.RoamingWithoutRoamingOff.Active = false;
				parameters.Roaming.Active = active;
				parameters.Channel.Active = active;
				parameters.AdHoc.Active = active;
				parameters.AlertMailFromAddress.Active = active;
				parameters.AvalancheAgentMode.Active = active;
				parameters.AvalancheAgentPort.Active = active;
				parameters.AvalancheAgentPassword.Active = active;
				parameters.AvalancheAgentUser.Active = active;
				parameters.NetStatus.Active = active;
				parameters.DdnsAlias.Active = false;
				parameters.DdnsTsigkey.Active = false;
				parameters.DdnsTsigkeyname.Active = false;
				parameters.TimeServer.Active = false;
				parameters.DdnsZone.Active = false;
				parameters.DdnsRegistered.Active = false;
				parameters.DdnsMode.Active = false;
				parameters.HpJetAdmin.Active = active;
				parameters.SetupKey.Active = active;

				// Each of the four trap slots is switched as a group: enable, address, port,
				// community and name.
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


				// The same WLAN flag then drives the radio, WEP, WPA, EAP, 802.1X and certificate
				// settings.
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
				parameters.Wpa2Enable.Active = active;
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
				parameters.ServerCommonName1.Active = active;
				parameters.ServerCommonName2.Active = active;
				parameters.AuthenticationState.Active = active;
				parameters.A8021xActive.Active = active;
				parameters.Authentication.Active = active;

				// RFID settings are always off for this printer.
				parameters.RfidEnable.Active = false;
				parameters.RfidRetries.Active = false;
				parameters.RfidTagAdjust.Active = false;
				parameters.RfidVoidText.Active = false;

				// Bluetooth pairing and connection settings follow IsBluetoothActive.
				active = IsBluetoothActive;
				parameters.BTAuthenticate.Active = active;
				parameters.BTConnect.Active = active;
				parameters.BTDeviceAddress.Active = active;
				parameters.BTDeviceName.Active = active;
				parameters.BTDiscover.Active = active;
				parameters.BTEncrypt.Active = active;
				parameters.BTPassKey.Active = active;

				// Display and timer settings are always off.
				parameters.DisplayContrast.Active = false;
				parameters.DisplayOrientation.Active = false;
				parameters.SleepTimer.Active = false;
				parameters.StandbyTimer.Active = false;

				// Charging state, status and voltage for both batteries and the low-power
				// threshold are always active.
				parameters.Battery1ChargingStatus.Active = true;
				parameters.Battery1Status.Active = true;
				parameters.Battery1Voltage.Active = true;
				parameters.Battery2ChargingStatus.Active = true;
				parameters.Battery2Status.Active = true;
				parameters.Battery2Voltage.Active = true;
				parameters.LowPower.Active = true;
				// The low-power threshold defaults to 7.2 with a permitted range of 6.6 to 7.6, so
				// the default sits inside the range.
				parameters.LowPower.DefaultValue = 7.2;
				parameters.LowPower.MinValue = 6.6;
				parameters.LowPower.MaxValue = 7.6;

				// Keyboard, COM interface, emulation, clock, alert and power-mode settings are
				// turned off.
				parameters.UsbKeyboard.Active = false;
				parameters.ComInterface.Active = false;
				parameters.Emulation.Active = false;
				parameters.EmulationAdjustBase.Active = false;
				parameters.EmulationAdjustStop.Active = false;

				parameters.SetClock.Active = false;
				parameters.AlertCutterError.Active = false;
				parameters.AlertHeadLifted.Active = false;
				parameters.AlertOutOfRibbon.Active = false;
				parameters.AlertRibbonLow.Active = false;
				parameters.AlertDoorOpen.Active = false;
				parameters.SetClock.Active = false;

				parameters.PowerMode.Active = false;

				// Flash download, free flash, darkness adjustment, hardware version and printhead
				// temperature are always offered.
				parameters.DownloadFlash.Active = true;
				parameters.DownloadFlashFree.Active = true;

				parameters.DarkAdjust.Active = true;

				//Addionally used because of PB42
				parameters.HardwareVersion.Active = true;
				parameters.PrintHeadTemp.Active = true;


			}
			catch (Exception e)
			{
				// Any exception raised while setting parameters becomes an ApplicationException
				// whose message is "Error", a line break and the full text of the original; the
				// original is kept only as text, not as an inner exception.
				throw new ApplicationException(string.Format("Error\n{0}", e.ToString()));
			}
		}

		#endregion

	}
}
