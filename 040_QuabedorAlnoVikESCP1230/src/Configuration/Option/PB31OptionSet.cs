using System;
using System.Collections.Generic;
using System.Collections;

using Quabedor.ESCP.Core.Configuration.Parameter;
using Quabedor.ESCP.Core.Configuration.Option;

namespace Quabedor.AlnoVik.ESCP1230.Configuration.Option
{
	/// <summary>
	/// Option set for the PB31. The constructor fills the holders and pre-installs the base
	/// options, and ManageParameters switches parameter groups on or off by which interface is
	/// active.
	/// </summary>
	public class PB31OptionSet : OptionSetBase
	{
		#region - Constructor -
		public PB31OptionSet()
			: base()
		{
			// Holder order is load-bearing. The Install calls below address holders by index 0–2,
			// so reordering these Adds would put options into the wrong holders.
			OptionHolders.Add(new PrintheadHolder());
			OptionHolders.Add(new RamSimmHolder());
			OptionHolders.Add(new FlashSimmHolder());
			OptionHolders.Add(new NicBoardHolder()); 
			OptionHolders.Add(new BluetoothHolder());

			// Only the first three holders get an option. The NIC and Bluetooth holders stay free,
			// so GetInstallableOptions can offer options for them.
			OptionHolders[0].Install(new Printhead200());
			OptionHolders[1].Install(new RamSimm128());
			OptionHolders[2].Install(new FlashNand64());
						
			// Init runs after the defaults are installed, so it sees the printhead, RAM and flash
			// already in place.
			Init();
		}
		#endregion

		protected virtual string Model { get { return "PB31"; } }


		#region- IOptionSet Methods -
		public override IOption[] GetSupportedOptions()
		{
			return (IOption[])GetOptionsInAssembly().ToArray();
		}

		/// <summary>
		/// Returns one entry per option type that fits at least one free holder. The array order
		/// follows Hashtable enumeration and is not defined.
		/// </summary>
		public override IOption[] GetInstallableOptions()
		{
			IOption[] supportedOptions = GetSupportedOptions();

			OptionsList installedOptions = GetInstalledOptionsList();

			// Keyed by type name so that an option compatible with several free holders is offered
			// only once.
			Hashtable installableOptions = new Hashtable();

			foreach( HolderBase holder in OptionHolders)
			{
				if (holder.IsFree)
				{					
					foreach (IOption option in holder.SelectCompatibleOptions(supportedOptions))
					{
						OptionBase opt = (OptionBase)option;

						if (!installableOptions.ContainsKey(opt.GetType().Name))
						{
							// Memory options skip the installed check, so they are offered again
							// even when one is already fitted.
							if ( opt is IMemory ) 
							{
								// always offer memory options
								installableOptions.Add(opt.GetType().Name, opt);
							} 
							else
							{
								// Contains returns a count here; below 1 means no option of that
								// type is installed yet.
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

			IOption[] ret = new IOption[installableOptions.Values.Count];
			installableOptions.Values.CopyTo(ret, 0);

			return ret;

		}
		#endregion

		#region IConfigurable Methods
		public override void ManageParameters(ParameterCol parameters)
		{
			try
			{												
				// Each block below reassigns serialActive from one interface flag. A parameter's
				// Active comes from the last write to it, so moving a line into another block
				// changes which interface governs it.
				bool serialActive = false;

				serialActive = this.IsUart1Active;
				((IntegerParameterBase)parameters.Baudrate).Active = true;
				((IntegerParameterBase)parameters.Parity).Active = true;
				((IntegerParameterBase)parameters.Databits).Active = true;
				((IntegerParameterBase)parameters.Stopbits).Active = true;
				((IntegerParameterBase)parameters.Handshake).Active = true;			
				// Not the PB42 set: Printer.WriteSerailParameters writes that form while it is active.
				((IntegerParameterBase)parameters.DatabitsPB42).Active = false;

				// Network, SMTP, SNMP, alert, Avalanche and trap parameters follow the WLAN flag.
				// Entries set to false stay off whatever the interface.
				serialActive = this.IsWlanActive;
				((IntegerParameterBase)parameters.IpSelection).Active = serialActive;
				((StringParameterBase)parameters.IpAddress).Active = serialActive;
				((StringParameterBase)parameters.Netmask).Active = serialActive;
				((StringParameterBase)parameters.DefaultRouter).Active = serialActive;
				((StringParameterBase)parameters.NameServer).Active = serialActive;
				((StringParameterBase)parameters.SystemLocation).Active = serialActive;
				((IntegerParameterBase)parameters.TcpPort).Active = serialActive; 
				((IntegerParameterBase)parameters.IonClientEnable).Active = serialActive; 
				((StringParameterBase)parameters.SystemContact).Active = serialActive;

				((StringParameterBase)parameters.SmtpAddress).Active = serialActive;
				((IntegerParameterBase)parameters.SmtpFromDhcp).Active = serialActive;
				((IntegerParameterBase)parameters.SmtpPort).Active = serialActive;
				
				((StringParameterBase)parameters.PrinterName).Active = serialActive;
				((StringParameterBase)parameters.PrimaryWins).Active = serialActive;
				((StringParameterBase)parameters.SecondaryWins).Active = serialActive;
				((StringParameterBase)parameters.Family).Active = serialActive;
				
				((StringParameterBase)parameters.SnmpSystemName).Active = serialActive;
				((IntegerParameterBase)parameters.SnmpAutFailureTrap).Active = serialActive;
				((StringParameterBase)parameters.SnmpReadCommunity).Active = serialActive;
				((StringParameterBase)parameters.SnmpWriteCommunity).Active = serialActive;
				
				((IntegerParameterBase)parameters.RoamingWithoutRoamingOff).Active = false;
				((IntegerParameterBase)parameters.Roaming).Active = serialActive;			
				((IntegerParameterBase)parameters.Channel).Active = serialActive;
				((IntegerParameterBase)parameters.AdHoc).Active = serialActive;
				((IntegerParameterBase)parameters.PowerMode).Active = serialActive; 

				((AlertParameterBase)parameters.AlertApplicationBreak).Active = serialActive;
				((AlertParameterBase)parameters.AlertCutterError).Active = false;
				((AlertParameterBase)parameters.AlertErrorCondition).Active = serialActive;
				((AlertParameterBase)parameters.AlertDoorOpen).Active = serialActive; 
				((AlertParameterBase)parameters.AlertHeadLifted).Active = false; 
				((AlertParameterBase)parameters.AlertLabelNotTaken).Active = serialActive; 		 
				((IntegerParameterBase)parameters.AlertNotificationMethod).Active = serialActive;
				((AlertParameterBase)parameters.AlertOdometerCount1).Active = serialActive;
				((AlertParameterBase)parameters.AlertOutOfPaper).Active = serialActive;  
				((AlertParameterBase)parameters.AlertOutOfRibbon).Active = false;
				((AlertParameterBase)parameters.AlertPauseMode).Active = serialActive;
				((AlertParameterBase)parameters.AlertPrintJobComplete).Active = serialActive;  
				((AlertParameterBase)parameters.AlertRibbonLow).Active = false;
				((AlertParameterBase)parameters.AlertSetupMode).Active = serialActive; 
				((StringParameterBase)parameters.AlertMailFromAddress).Active = serialActive;
				((StringParameterBase)parameters.AlertMailToAddress).Active = serialActive; 

				((StringParameterBase)parameters.AvalancheAgentAddress).Active = serialActive;				
				((IntegerParameterBase)parameters.AvalancheAgentMode).Active = serialActive;
				((IntegerParameterBase)parameters.AvalancheAgentPort).Active = serialActive;
				((StringParameterBase)parameters.AvalancheAgentPassword).Active = serialActive;
				((StringParameterBase)parameters.AvalancheAgentUser).Active = serialActive;

				((StringParameterBase)parameters.NetStatus).Active = serialActive;

				((StringParameterBase)parameters.DdnsAlias).Active = false; 
				((StringParameterBase)parameters.DdnsTsigkey).Active = false; 
				((StringParameterBase)parameters.DdnsTsigkeyname).Active = false; 
				((StringParameterBase)parameters.TimeServer).Active = false; 
				((StringParameterBase)parameters.DdnsZone).Active = false; 
				((IntegerParameterBase)parameters.DdnsRegistered).Active = false; 
				((IntegerParameterBase)parameters.DdnsMode).Active = false; 

				((IntegerParameterBase)parameters.HpJetAdmin).Active = serialActive; 
				((IntegerParameterBase)parameters.SetupKey).Active = serialActive;

				((IntegerParameterBase)parameters.TrapEnable1).Active = serialActive;
				((StringParameterBase)parameters.TrapAddress1).Active = serialActive;
				((IntegerParameterBase)parameters.TrapPort1).Active = serialActive;
				((StringParameterBase)parameters.TrapCommunity1).Active = serialActive; 
				((StringParameterBase)parameters.TrapName1).Active = serialActive; 

				((IntegerParameterBase)parameters.TrapEnable2).Active = serialActive; 
				((StringParameterBase)parameters.TrapAddress2).Active = serialActive;
				((IntegerParameterBase)parameters.TrapPort2).Active = serialActive;
				((StringParameterBase)parameters.TrapCommunity2).Active = serialActive; 
				((StringParameterBase)parameters.TrapName2).Active = serialActive;			 

				((IntegerParameterBase)parameters.TrapEnable3).Active = serialActive; 
				((StringParameterBase)parameters.TrapAddress3).Active = serialActive;
				((IntegerParameterBase)parameters.TrapPort3).Active = serialActive;
				((StringParameterBase)parameters.TrapCommunity3).Active = serialActive; 
				((StringParameterBase)parameters.TrapName3).Active = serialActive; 

				((IntegerParameterBase)parameters.TrapEnable4).Active = serialActive; 
				((StringParameterBase)parameters.TrapAddress4).Active = serialActive;
				((IntegerParameterBase)parameters.TrapPort4).Active = serialActive;
				((StringParameterBase)parameters.TrapCommunity4).Active = serialActive; 
				((StringParameterBase)parameters.TrapName4).Active = serialActive;

				// Radio, WEP/WPA and 802.1x parameters, also gated by the WLAN flag.
				serialActive = this.IsWlanActive;
				((StringParameterBase)parameters.Ssid).Active = serialActive;
				((IntegerParameterBase)parameters.WepOnOff).Active = serialActive;
				((StringParameterBase)parameters.Wep1).Active = serialActive;
				((StringParameterBase)parameters.Wep2).Active = serialActive;
				((StringParameterBase)parameters.Wep3).Active = serialActive;
				((StringParameterBase)parameters.Wep4).Active = serialActive;
				((IntegerParameterBase)parameters.WepActiveKey).Active = serialActive;

				((IntegerParameterBase)parameters.Channel).Active = serialActive;
				((StringParameterBase)parameters.ApMacAddress).Active = serialActive;
				((IntegerParameterBase)parameters.SignalStrength).Active = serialActive;
				((IntegerParameterBase)parameters.Speed).Active = serialActive;
			
				((IntegerParameterBase)parameters.Region).Active = serialActive;
				((StringParameterBase)parameters.RegionUnlockCode).Active = serialActive;

				((StringParameterBase)parameters.WpaPresharedKey).Active = serialActive;
				((IntegerParameterBase)parameters.WpaEnable).Active = serialActive;
				((IntegerParameterBase)parameters.Wpa2Enable).Active = serialActive;
				((IntegerParameterBase)parameters.WlanActive).Active = serialActive;
				

				((IntegerParameterBase)parameters.EapType).Active = serialActive;
				((StringParameterBase)parameters.EapUser).Active = serialActive;
				((StringParameterBase)parameters.EapPassword).Active = serialActive;
				((IntegerParameterBase)parameters.InnerAuthentication).Active = serialActive;
				((StringParameterBase)parameters.OuterName).Active = serialActive;
				((IntegerParameterBase)parameters.CertificateAction).Active = serialActive;
				((StringParameterBase)parameters.CertificatePath).Active = serialActive;
				((StringParameterBase)parameters.CertificatePassword).Active = serialActive;
				((StringParameterBase)parameters.CertificateName).Active = serialActive;
				((IntegerParameterBase)parameters.CertValidation).Active = serialActive;
				((StringParameterBase)parameters.ServerCommonName1).Active = serialActive;
				((StringParameterBase)parameters.ServerCommonName2).Active = serialActive;
				((IntegerParameterBase)parameters.AuthenticationState).Active = serialActive;
				((IntegerParameterBase)parameters.A8021xActive).Active = serialActive;

				((IntegerParameterBase)parameters.Authentication).Active = serialActive;

				((IntegerParameterBase)parameters.RfidEnable).Active = false;
				((IntegerParameterBase)parameters.RfidRetries).Active = false;
				((IntegerParameterBase)parameters.RfidTagAdjust).Active = false;
				((StringParameterBase)parameters.RfidVoidText).Active = false; 

				// Bluetooth settings follow the Bluetooth flag. The lines after them set display,
				// power, battery, emulation and flash parameters to fixed values that ignore every
				// interface flag.
				serialActive = this.IsBluetoothActive;
				((IntegerParameterBase)parameters.BTAuthenticate).Active = serialActive;
				((IntegerParameterBase)parameters.BTConnect).Active = serialActive;
				((StringParameterBase)parameters.BTDeviceAddress).Active = serialActive;
				((StringParameterBase)parameters.BTDeviceName).Active = serialActive;
				((IntegerParameterBase)parameters.BTDiscover).Active = serialActive;
				((IntegerParameterBase)parameters.BTEncrypt).Active = serialActive;
				((StringParameterBase)parameters.BTPassKey).Active = serialActive;
				
				((IntegerParameterBase)parameters.DisplayContrast).Active = false;				
				((IntegerParameterBase)parameters.DisplayOrientation).Active = false;

				((IntegerParameterBase)parameters.SleepTimer).Active = true;
				((IntegerParameterBase)parameters.StandbyTimer).Active = true;
				((IntegerParameterBase)parameters.BatteryChargingStatus).Active = true;
				((IntegerParameterBase)parameters.BatteryStatus).Active = true;
				((StringParameterBase)parameters.BatteryVoltage).Active = true;
				((DoubleParameterBase)parameters.LowPower).Active = true;
				((DoubleParameterBase)parameters.LowPower).DefaultValue = 8.2;
				((DoubleParameterBase)parameters.LowPower).MinValue = 0;
				((DoubleParameterBase)parameters.LowPower).MaxValue = 8.2;
				
				((IntegerParameterBase)parameters.UsbKeyboard).Active = false;
				((IntegerParameterBase)parameters.ComInterface).Active = false;
				((IntegerParameterBase)parameters.Emulation).Active = false;
				((IntegerParameterBase)parameters.EmulationAdjustBase).Active = false;
				((IntegerParameterBase)parameters.EmulationAdjustStop).Active = false;
				((IntegerParameterBase)parameters.SetClock).Active = false;

				((IntegerParameterBase)parameters.DownloadFlash).Active = true;
				((IntegerParameterBase)parameters.DownloadFlashFree).Active = true;
				((IntegerParameterBase)parameters.DarkAdjust).Active = true;

				((StringParameterBase)parameters.HardwareVersion).Active = true;
				((StringParameterBase)parameters.PrintHeadTemp).Active = true;
				((StringParameterBase)parameters.Languages).Active = true;

				// PAC parameters are gated by the WLAN flag again because serialActive held the
				// Bluetooth state just before.
				serialActive = this.IsWlanActive;
				((IntegerParameterBase)parameters.PACAction).Active = serialActive; 
				((StringParameterBase)parameters.PACPath).Active = serialActive; 
				((StringParameterBase)parameters.PACPassword).Active = serialActive; 
				((StringParameterBase)parameters.PACName).Active = serialActive; 
				((IntegerParameterBase)parameters.PACValidation).Active = serialActive; 

			}
			catch(Exception ex)
			{
				// Any failure, including an InvalidCastException when a parameter is not of the
				// cast type, reaches the caller as ApplicationException. The cause is carried only
				// as text in the message.
				throw new ApplicationException(string.Format("Error\n{0}", ex.ToString()));
			}

		}
		#endregion

	}

	/// <summary>
	/// Same holders, defaults and parameter rules as PB31. Only Model differs.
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
