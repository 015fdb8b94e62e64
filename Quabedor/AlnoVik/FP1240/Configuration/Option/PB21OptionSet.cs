/*
 * Builds the option set for one printer model and shapes its parameter collection to match. The
 * constructor registers five option holders in a fixed order, installs a default printhead, RAM
 * and flash option into the first three, and then calls Init. GetSupportedOptions collects the
 * options found in this class's namespace, keeping printheads only when their type name contains
 * "PB2x". GetInstallableOptions matches those supported options against the holders that are still
 * free, and leaves out types that are already installed, except memory. ManageParameters tightens
 * value ranges and switches each parameter's Active flag on or off, mostly following the
 * IsUart1-5Active, IsWlanActive and IsBluetoothActive flags.
 */
#region Using Directives

using System;
using System.Collections;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

#endregion

namespace Quabedor.AlnoVik.FP1240.Configuration.Option
{
	public class PB21OptionSet : OptionSetBase
	{
		#region c'Tors and d'Tors
		public PB21OptionSet()
		{
			// The order of these Add calls fixes each holder's index: printhead 0, RAM 1, flash 2,
			// NIC 3, Bluetooth 4. The Install calls below rely on it, because two of them use the
			// raw indices 1 and 2. Reordering these lines would put the default options into the
			// wrong holders.
			OptionHolders.Add(new PrintheadHolder());
			OptionHolders.Add(new RamSimmHolder());
			OptionHolders.Add(new FlashSimmHolder());
			OptionHolders.Add(new NicBoardHolder());
			OptionHolders.Add(new BluetoothHolder());

			OptionHolders[(int)HolderNames.Printhead].Install(new PrintheadPB2x());
			OptionHolders[1].Install(new RamSimm16());
            OptionHolders[2].Install(new FlashNand64());
			
			// Called last, after every holder exists and the three defaults are in place.
			Init();
		}
		#endregion //c'Tors and d'Tors

		#region publics
		public override IOption[] GetSupportedOptions()
		{
			OptionsList result = new OptionsList();
            // Candidates come from every option found in this class's own namespace, so moving the
            // class to another namespace changes what is offered.
            OptionsList list = GetOptionsInNamespace(typeof(PB21OptionSet).Namespace);
			foreach (IOption opt in list)
			{
				// Only printheads are filtered. Any other option passes through untouched.
				if (opt is IPrinthead)
				{
                    // This is a case-sensitive substring test on the concrete type name.
                    // PrintheadPB2x contains "PB2x" and is kept, while a printhead type whose name
                    // lacks that text is dropped.
                    if (opt.GetType().Name.IndexOf("PB2x") > -1)
					{
						result.Add(opt);
					}
				} 
				else result.Add(opt);
			}
			return (IOption[])result.ToArray();
		}

		public override IOption[] GetInstallableOptions()
		{
			// Supported options are rebuilt on each call rather than cached, so this result
			// follows the holders' state at the moment of the call.
			IOption[] supporteds = GetSupportedOptions();
			OptionsList installeds = GetInstalledOptionsList();

			// The table is keyed by type name, so each option type appears at most once, even when
			// several free holders accept it.
			Hashtable list = new Hashtable();
			foreach (HolderBase holder in OptionHolders)
			{
				// Holders that already hold an option add nothing. A type that fits only an
				// occupied holder therefore never shows up here.
				if (holder.IsFree)
				{
					foreach (IOption s in holder.SelectCompatibleOptions(supporteds))
					{
						OptionBase opt = (OptionBase)s;
						// When two free holders offer the same type, the first holder in list
						// order supplies the instance, and later duplicates are skipped.
						if (!list.ContainsKey(opt.GetType().Name))
						{
							// List Memory options always
							if (opt is IMemory)
							{
								// Memory types are offered even when an option of the same type is
								// already installed elsewhere.
								list.Add(opt.GetType().Name, opt);
							}
							else if (installeds.Contains(opt.GetType().Name) < 1)
							{
								list.Add(opt.GetType().Name, opt);
							}
						}
					}
				}
			}
			// The result has one slot per distinct type name and is empty when no holder is free.
			// Its order comes from the Hashtable, not from the holder order.
			IOption[] result = new IOption[list.Values.Count];
			list.Values.CopyTo(result, 0);

			return result;
		}
		#endregion
		
		#region overrides
		/// <summary>
		/// Each numeric parameter follows the same pattern: set its new limits and default first,
		/// then check the current value and fall back to the default if IsValid rejects it. Suppose
		/// the stored LowPower value is 9.0 and IsValid checks against the new 8.2 maximum: the
		/// value becomes 7.0.
		/// </summary>
		public override void ManageParameters(ParameterCol parameters)
		{
			try
			{
				
				// Bluetooth
				parameters.BTReserve.Active = IsBluetoothActive;

				// Low power: change maximum and default value
				parameters.LowPower.MaxValue = 8.2;
				// The default is assigned before the validity check, so a reset on the next line
				// already uses 7.0.
				parameters.LowPower.DefaultValue = 7.0;
				if (!parameters.LowPower.IsValid(parameters.LowPower.Value))
				{
					parameters.LowPower.Value = parameters.LowPower.DefaultValue;
				}

				// Max label length
				parameters.Length.MaxValue = 1200;
				// Only the maximum changes for Length, so a reset falls back to the default it
				// already had.
				if (!parameters.Length.IsValid(parameters.Length.Value))
				{
					parameters.Length.Value = parameters.Length.DefaultValue;
				}

				// Max and default width
				parameters.Width.MaxValue = 384;
				// Width and its default are both set to 384, so an out-of-range width resets to
				// the full maximum.
				parameters.Width.DefaultValue = 384;
				if (!parameters.Width.IsValid(parameters.Width.Value))
				{
					parameters.Width.Value = parameters.Width.DefaultValue;
				}

				// Max X-Offset
				parameters.Xstart.MaxValue = 384;
				// The X offset shares the 384 ceiling with Width.
				if (!parameters.Xstart.IsValid(parameters.Xstart.Value))
				{
					parameters.Xstart.Value = parameters.Xstart.DefaultValue;
				}

				// PIGGY Printspeed 
				parameters.Printspeed.MinValue = 10;
				// Printspeed gets a lower bound as well. With MinValue 10, a stored 5 fails the
				// check if IsValid tests the minimum, and the value becomes 75.
				parameters.Printspeed.MaxValue = 100;
				parameters.Printspeed.DefaultValue = 75;
				if (!parameters.Printspeed.IsValid(parameters.Printspeed.Value))
				{
					parameters.Printspeed.Value = parameters.Printspeed.DefaultValue;
				}

				// The host ports 
				bool active = false;

				// Uart 1
				active = IsUart1Active;
				parameters.Baudrate1.Active = active;
				// The baud-rate default is assigned whether or not the port is active. The same
				// value 9 is repeated for all five ports.
				parameters.Baudrate1.DefaultValue = 9;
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

				// Uart 2
				active = IsUart2Active;
				parameters.Baudrate2.Active = active;
				parameters.Baudrate2.DefaultValue = 9;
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

				// Uart 3
				active = IsUart3Active;
				parameters.Baudrate3.Active = active;
				parameters.Baudrate3.DefaultValue = 9;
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

				// Uart 4
				active = IsUart4Active;
				parameters.Baudrate4.Active = active;
				parameters.Baudrate4.DefaultValue = 9;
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

				// Uart 5
				active = IsUart5Active;
				parameters.Baudrate5.Active = active;
				parameters.Baudrate5.DefaultValue = 9;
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

				// Disable for PB21
				parameters.LowDiameter.Active = false;
				
				// Network
				active = IsWlanActive;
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
				// Always off, whatever the WLAN state, unlike the Roaming parameter next to it.
				parameters.RoamingWithoutRoamingOff.Active = false;
				parameters.Roaming.Active = active;
				parameters.Channel.Active = active;
				parameters.AdHoc.Active = active;
				parameters.AlertMailFromAddress.Active = active;
				parameters.AvalancheAgentMode.Active = active;
				parameters.AvalancheAgentPort.Active = active;
				parameters.AvalancheAgentPassword.Active = active;
				parameters.AvalancheAgentUser.Active = active;
				parameters.HpJetAdmin.Active = active;
			
				parameters.SetupKey.Active = active;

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

				// WLAN
				active = IsWlanActive;
				parameters.Ssid.Active = active;
				parameters.WepOnOff.Active = active;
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

				// RFID
				parameters.RfidEnable.Active = false;
				parameters.RfidRetries.Active = false;
				parameters.RfidTagAdjust.Active = false;
				parameters.RfidVoidText.Active = false;

				// Bluetooth
				active = IsBluetoothActive;
				parameters.BTAuthenticate.Active = active;
				parameters.BTConnect.Active = active;
				parameters.BTDeviceAddress.Active = active;
				parameters.BTDeviceName.Active = active;
				parameters.BTDiscover.Active = active;
				parameters.BTEncrypt.Active = active;
				parameters.BTPassKey.Active = active;

				// Front Panel

				// LCD
				parameters.DisplayContrast.Active = true;
				parameters.DisplayOrientation.Active = true;

				// Power
				parameters.SleepTimer.Active = true;
				parameters.StandbyTimer.Active = true;
				parameters.BatteryChargingStatus.Active = true;
				parameters.BatteryStatus.Active = true;
				parameters.BatteryVoltage.Active = true;
				parameters.LowPower.Active = true;

				// Ribbon
				parameters.ClipDefault.Active = true;
				// Only ClipDefault stays active among the ribbon settings.
				parameters.RibbonConstant.Active = false;
				parameters.RibbonFactor.Active = false;

				// Printing
				parameters.LabelOffset.Active = false;
				parameters.UsbKeyboard.Active = false;
				parameters.ComInterface.Active = false;
				parameters.Emulation.Active = false;
				parameters.EmulationAdjustBase.Active = false;
				parameters.EmulationAdjustStop.Active = false;
				parameters.SetClock.Active = false;
				
				// Alerts
				parameters.AlertCutterError.Active = false;
				parameters.AlertHeadLifted.Active = false;
				parameters.AlertOutOfRibbon.Active = false;
				parameters.AlertRibbonLow.Active = false;
				// AlertDoorOpen is the only alert left active. Every other alert in this group is
				// disabled.
				parameters.AlertDoorOpen.Active = true;
				parameters.PaperType.Active = false;
				
				// Environment
				parameters.SetClock.Active = false;
				parameters.PowerMode.Active = true;
				parameters.LowDiameter.Active = false;
				
				// Languages
				parameters.Languages.Active = true;

                // The PAC and client certificate and key settings also follow the WLAN flag, like
                // the 802.1x settings above.
                active = IsWlanActive;
                parameters.PACAction.Active = active;
                parameters.PACPath.Active = active;
                parameters.PACPassword.Active = active;
                parameters.PACName.Active = active;
                parameters.PACValidation.Active = active;
                parameters.ClientCertificateAction.Active = active;
                parameters.ClientCertificateName.Active = active;
                parameters.ClientCertificatePassword.Active = active;
                parameters.ClientCertificatePath.Active = active;
                parameters.ClientKeyAction.Active = active;
                parameters.ClientKeyName.Active = active;
                parameters.ClientKeyPassword.Active = active;
                parameters.ClientKeyPath.Active = active;
                parameters.Band.Active = active;
                parameters.Mode.Active = active;
                parameters.WpaWpa2Mixed.Active = active;
			}
			catch(Exception ex) 
			{
				// Any failure is rethrown as an ApplicationException that carries only the text of
				// the original exception, which is not attached as InnerException. Assignments
				// made before the failure stay in effect, because nothing is rolled back.
				throw new ApplicationException(
					string.Format("Error\n{0}"
					, ex.ToString()));
			}
		}
		#endregion //overrides
	}
}
