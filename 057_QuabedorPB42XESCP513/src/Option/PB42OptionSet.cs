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

		/// <summary>
		/// Holders are added in a fixed order because the Install calls below address them by index
		/// 0 to 2. Inserting a holder ahead of them would put each default option into the wrong
		/// holder.
		/// </summary>
		public PB42OptionSet()
		{
			OptionHolders.Add(new PrintheadHolder());
			OptionHolders.Add(new RamSimmHolder());
			OptionHolders.Add(new FlashSimmHolder());
			// The Bluetooth holder starts empty, so it stays free and its option can be offered as
			// installable.
			OptionHolders.Add(new BluetoothHolder());

			OptionHolders[0].Install( new PrintheadPB42200());
			OptionHolders[1].Install( new RamSimm16());
			OptionHolders[2].Install( new FlashNand4());

			// Runs only after the default options are installed, so it sees the populated holders.
			Init();
		}

		#endregion

		#region methods

		/// <summary>
		/// Gibt wegen PB42 ein Array-Objekt mit allen Optionen zurück, was der Drucker unterstützt.
		/// </summary>
		public override IOption[] GetSupportedOptions()
		{
			// Limits printheads to those with "PB42" in their class name, so printheads of other
			// models defined in the same assembly are not offered. All non-printhead options pass
			// through unfiltered.
			OptionsList allOptions = new OptionsList();

			OptionsList supportedOptions = GetOptionsInAssembly();

			foreach(IOption io in supportedOptions)
			{
				if(io is IPrinthead)
				{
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

		/// <summary>
		/// Collects options only for holders that are free, keyed by class name, so each option
		/// type appears at most once. The order of the result follows the Hashtable and is not
		/// defined.
		/// </summary>
		public override IOption[] GetInstallableOptions()
		{
			IOption[] allOptions = GetSupportedOptions();

			OptionsList installedOptions = GetInstalledOptionsList();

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
							// Memory options are listed even when already installed. Any other
							// option is listed only while no instance of it is installed.
							if(optionBase is IMemory)
								installableOptionTable.Add( optionBase.GetType().Name, optionBase );
							else if(installedOptions.Contains( optionBase.GetType().Name )<1)
								installableOptionTable.Add( optionBase.GetType().Name, optionBase );
							
						}
					}
				}
			}

			IOption[] installableOptions = new IOption[installableOptionTable.Values.Count];
				    
			installableOptionTable.Values.CopyTo(installableOptions, 0);

			return installableOptions;
		}

		/// <summary>
		/// Sets which parameters the tool shows for this printer. Serial, battery, flash download
		/// and darkness settings are always on. The network and wireless groups follow
		/// IsWlanActive, and the Bluetooth group follows IsBluetoothActive. DDNS, RFID, display,
		/// alert, clock and emulation settings are always off.
		/// </summary>
		public override void ManageParameters(ParameterCol parameters)
		{
			try
			{
				bool active;
				// This value is overwritten before it is read, so the serial parameters below are
				// enabled regardless of UART state.
				active = IsUart1Active;
				//Set activity of parameters
				((IntegerParameterBase)parameters.Baudrate).Active = true;
				((IntegerParameterBase)parameters.ParityPB42).Active = true;
				((IntegerParameterBase)parameters.DatabitsPB42).Active = true;
				((IntegerParameterBase)parameters.Stopbits).Active = true;
				((IntegerParameterBase)parameters.HandshakePB42).Active = true;

				// The TCP/IP, SNMP, trap and Avalanche settings are switched by the WLAN state,
				// not by a separate wired flag.
				active = IsWlanActive;
				((IntegerParameterBase)parameters.IpSelection).Active = active;
				((StringParameterBase)parameters.IpAddress).Active = active;
				((StringParameterBase)parameters.Netmask).Active = active;
				((StringParameterBase)parameters.DefaultRouter).Active = active;
				((StringParameterBase)parameters.NameServer).Active = active;
				((StringParameterBase)parameters.SystemLocation).Active = active;
				((IntegerParameterBase)parameters.TcpPort).Active = active;
				((StringParameterBase)parameters.AlertMailToAddress).Active = active;
				((IntegerParameterBase)parameters.IonClientEnable).Active = active;
				((StringParameterBase)parameters.AvalancheAgentAddress).Active = active;
				((IntegerParameterBase)parameters.AlertNotificationMethod).Active = active;
				((StringParameterBase)parameters.SystemContact).Active = active;
				((StringParameterBase)parameters.SmtpAddress).Active = active;
				((IntegerParameterBase)parameters.SmtpFromDhcp).Active = active;
				((IntegerParameterBase)parameters.SmtpPort).Active = active;
				((StringParameterBase)parameters.PrinterName).Active = active;
				((StringParameterBase)parameters.PrimaryWins).Active = active;
				((StringParameterBase)parameters.SecondaryWins).Active = active;
				((StringParameterBase)parameters.Family).Active = active;
				((StringParameterBase)parameters.SnmpSystemName).Active = active;
				((IntegerParameterBase)parameters.SnmpAutFailureTrap).Active = active;
				((StringParameterBase)parameters.SnmpReadCommunity).Active = active;
				((StringParameterBase)parameters.SnmpWriteCommunity).Active = active;
				((IntegerParameterBase)parameters.RoamingWithoutRoamingOff).Active = false;
				((IntegerParameterBase)parameters.Roaming).Active = active;
				((IntegerParameterBase)parameters.Channel).Active = active;
				((IntegerParameterBase)parameters.AdHoc).Active = active;
				((StringParameterBase)parameters.AlertMailFromAddress).Active = active;
				((IntegerParameterBase)parameters.AvalancheAgentMode).Active = active;
				((IntegerParameterBase)parameters.AvalancheAgentPort).Active = active;
				((StringParameterBase)parameters.AvalancheAgentPassword).Active = active;
				((StringParameterBase)parameters.AvalancheAgentUser).Active = active;
				((StringParameterBase)parameters.NetStatus).Active = active;
				((StringParameterBase)parameters.DdnsAlias).Active = false;
				((StringParameterBase)parameters.DdnsTsigkey).Active = false;
				((StringParameterBase)parameters.DdnsTsigkeyname).Active = false;
				((StringParameterBase)parameters.TimeServer).Active = false;
				((StringParameterBase)parameters.DdnsZone).Active = false;
				((IntegerParameterBase)parameters.DdnsRegistered).Active = false;
				((IntegerParameterBase)parameters.DdnsMode).Active = false;
				((IntegerParameterBase)parameters.HpJetAdmin).Active = active;
				((IntegerParameterBase)parameters.SetupKey).Active = active;

				((IntegerParameterBase)parameters.TrapEnable1).Active = active;
				((StringParameterBase)parameters.TrapAddress1).Active = active;
				((IntegerParameterBase)parameters.TrapPort1).Active = active;
				((StringParameterBase)parameters.TrapCommunity1).Active = active;
				((StringParameterBase)parameters.TrapName1).Active = active;

				((IntegerParameterBase)parameters.TrapEnable2).Active = active;
				((StringParameterBase)parameters.TrapAddress2).Active = active;
				((IntegerParameterBase)parameters.TrapPort2).Active = active;
				((StringParameterBase)parameters.TrapCommunity2).Active = active;
				((StringParameterBase)parameters.TrapName2).Active = active;

				((IntegerParameterBase)parameters.TrapEnable3).Active = active;
				((StringParameterBase)parameters.TrapAddress3).Active = active;
				((IntegerParameterBase)parameters.TrapPort3).Active = active;
				((StringParameterBase)parameters.TrapCommunity3).Active = active;
				((StringParameterBase)parameters.TrapName3).Active = active;

				((IntegerParameterBase)parameters.TrapEnable4).Active = active;
				((StringParameterBase)parameters.TrapAddress4).Active = active;
				((IntegerParameterBase)parameters.TrapPort4).Active = active;
				((StringParameterBase)parameters.TrapCommunity4).Active = active;
				((StringParameterBase)parameters.TrapName4).Active = active;


				active = IsWlanActive;
				((StringParameterBase)parameters.Ssid).Active = active;
				((StringParameterBase)parameters.Wep1).Active = active;
				((StringParameterBase)parameters.Wep2).Active = active;
				((StringParameterBase)parameters.Wep3).Active = active;
				((StringParameterBase)parameters.Wep4).Active = active;
				((IntegerParameterBase)parameters.WepActiveKey).Active = active;
				((IntegerParameterBase)parameters.Channel).Active = active;
				((StringParameterBase)parameters.ApMacAddress).Active = active;
				((IntegerParameterBase)parameters.SignalStrength).Active = active;
				((IntegerParameterBase)parameters.Speed).Active = active;
				((IntegerParameterBase)parameters.Region).Active = active;
				((StringParameterBase)parameters.RegionUnlockCode).Active = active;

				((StringParameterBase)parameters.WpaPresharedKey).Active = active;
				((IntegerParameterBase)parameters.WpaEnable).Active = active;
				((IntegerParameterBase)parameters.Wpa2Enable).Active = active;
				((IntegerParameterBase)parameters.Region).Active = active;
				((IntegerParameterBase)parameters.WlanActive).Active = active;
				((IntegerParameterBase)parameters.EapType).Active = active;
				((StringParameterBase)parameters.EapUser).Active = active;
				((StringParameterBase)parameters.EapPassword).Active = active;
				((IntegerParameterBase)parameters.InnerAuthentication).Active = active;
				((StringParameterBase)parameters.OuterName).Active = active;
				((IntegerParameterBase)parameters.CertificateAction).Active = active;
				((StringParameterBase)parameters.CertificatePath).Active = active;
				((StringParameterBase)parameters.CertificatePassword).Active = active;
				((StringParameterBase)parameters.CertificateName).Active = active;
				((IntegerParameterBase)parameters.CertValidation).Active = active;
				((StringParameterBase)parameters.ServerCommonName1).Active = active;
				((StringParameterBase)parameters.ServerCommonName2).Active = active;
				((IntegerParameterBase)parameters.AuthenticationState).Active = active;
				((IntegerParameterBase)parameters.A8021xActive).Active = active;
				((IntegerParameterBase)parameters.Authentication).Active = active;

				((IntegerParameterBase)parameters.RfidEnable).Active = false;
				((IntegerParameterBase)parameters.RfidRetries).Active = false;
				((IntegerParameterBase)parameters.RfidTagAdjust).Active = false;
				((StringParameterBase)parameters.RfidVoidText).Active = false;

				active = IsBluetoothActive;
				((IntegerParameterBase)parameters.BTAuthenticate).Active = active;
				((IntegerParameterBase)parameters.BTConnect).Active = active;
				((StringParameterBase)parameters.BTDeviceAddress).Active = active;
				((StringParameterBase)parameters.BTDeviceName).Active = active;
				((IntegerParameterBase)parameters.BTDiscover).Active = active;
				((IntegerParameterBase)parameters.BTEncrypt).Active = active;
				((StringParameterBase)parameters.BTPassKey).Active = active;

				((IntegerParameterBase)parameters.DisplayContrast).Active = false;
				((IntegerParameterBase)parameters.DisplayOrientation).Active = false;
				((IntegerParameterBase)parameters.SleepTimer).Active = false;
				((IntegerParameterBase)parameters.StandbyTimer).Active = false;

				((IntegerParameterBase)parameters.Battery1ChargingStatus).Active = true;
				((IntegerParameterBase)parameters.Battery1Status).Active = true;
				((StringParameterBase)parameters.Battery1Voltage).Active = true;
				((IntegerParameterBase)parameters.Battery2ChargingStatus).Active = true;
				((IntegerParameterBase)parameters.Battery2Status).Active = true;
				((StringParameterBase)parameters.Battery2Voltage).Active = true;
				((DoubleParameterBase)parameters.LowPower).Active = true;
				((DoubleParameterBase)parameters.LowPower).DefaultValue = 7.2;
				((DoubleParameterBase)parameters.LowPower).MinValue = 6.6;
				((DoubleParameterBase)parameters.LowPower).MaxValue = 7.6;

				((IntegerParameterBase)parameters.UsbKeyboard).Active = false;
				((IntegerParameterBase)parameters.ComInterface).Active = false;
				((IntegerParameterBase)parameters.Emulation).Active = false;
				((IntegerParameterBase)parameters.EmulationAdjustBase).Active = false;
				((IntegerParameterBase)parameters.EmulationAdjustStop).Active = false;

				((IntegerParameterBase)parameters.SetClock).Active = false;
				((AlertParameterBase)parameters.AlertCutterError).Active = false;
				((AlertParameterBase)parameters.AlertHeadLifted).Active = false;
				((AlertParameterBase)parameters.AlertOutOfRibbon).Active = false;
				((AlertParameterBase)parameters.AlertRibbonLow).Active = false;
				((AlertParameterBase)parameters.AlertDoorOpen).Active = false;
				((IntegerParameterBase)parameters.SetClock).Active = false;

				((IntegerParameterBase)parameters.PowerMode).Active = false;

				((IntegerParameterBase)parameters.DownloadFlash).Active = true;
				((IntegerParameterBase)parameters.DownloadFlashFree).Active = true;

				((IntegerParameterBase)parameters.DarkAdjust).Active = true;

				//Addionally used because of PB42
				((StringParameterBase)parameters.HardwareVersion).Active = true;
				((StringParameterBase)parameters.PrintHeadTemp).Active = true;


			}
			catch (Exception e)
			{
				// Any failure, including an InvalidCastException when a parameter has another base
				// type, is rethrown as an ApplicationException carrying the full original
				// exception text.
				throw new ApplicationException(string.Format("Error\n{0}", e.ToString()));
			}
		}

		#endregion

	}
}
