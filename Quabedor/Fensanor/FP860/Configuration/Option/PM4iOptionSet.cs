/*
 * Describes one printer model's option slots, which options it supports and which can still be
 * installed, and switches its configuration parameters on or off to match. The constructor fills
 * the holder list in a fixed order, fits the default printhead into the first holder, and only
 * then calls Init, so options loaded from a config file find every holder present.
 * GetInstallableOptions builds on GetSupportedOptions and the installed list. ManageParameters
 * reads the resolution flag, the firmware number taken from DeviceInfo's namespace and the Uart,
 * LAN, WLAN and RFID flags, then sets each parameter's Active state.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fensanor.FP860.Configuration.Option
{
	/// <summary>
	/// Has eight holders: one printhead, one RAM, two flash, one RTC, one NIC and two
	/// interface-board holders; the two interface holders go with the limit of two dual serial
	/// cards.
	/// </summary>
	public class PM4iOptionSet : OptionSetBase
	{
		public PM4iOptionSet()
		{
			OptionHolders.Add(new PrintheadHolder());
			OptionHolders.Add(new RamSimmHolder());
			OptionHolders.Add(new FlashSimmHolder());
			OptionHolders.Add(new FlashSimmHolder());
			OptionHolders.Add(new RtcHolder());
			OptionHolders.Add(new NicBoardHolder());
			OptionHolders.Add(new InterfaceBoardHolder());
			// The limit is read by GetInstallableOptions, which compares it against the count of
			// installed DualSerialInterface options.
			_maxDualCards = 2;
			OptionHolders.Add(new InterfaceBoardHolder());
			// Index 0 is the PrintheadHolder only because it is added first, so moving that Add
			// breaks this line.
			OptionHolders[(int)HolderNames.Printhead].Install(new PrintheadPM4i200());
			Init(); //this will account for options installed via config file - we need all the holders in place before calling this
		}
		/// <summary>
		/// Non-printhead options pass through unfiltered; a printhead is kept only if its type name
		/// contains "PM4i", so the 200 and 300 dpi PM4i heads stay and heads for other models drop
		/// out.
		/// </summary>
		public override IOption[] GetSupportedOptions()
		{
			OptionsList supportedOptions = new OptionsList();
			OptionsList allOptions=GetOptionsInNamespace(typeof(PM4iOptionSet).Namespace);
			foreach (IOption o in allOptions) 
			{
				// special treatment for printhead!
				if (o is IPrinthead)
				{
					if(o.GetType().Name.IndexOf("PM4i")>-1) //filter out other non-compatible printheads !
					{
						supportedOptions.Add(o);
					}
				}
				else
				{
					supportedOptions.Add(o);
				}
			}
			return (IOption[])supportedOptions.ToArray();
		}
		/// <summary>
		/// Returns one instance per option type that fits at least one free holder and is still
		/// under its install limit; the order of the result follows Hashtable enumeration and is
		/// not defined.
		/// </summary>
		public override IOption[] GetInstallableOptions()
		{
			IOption[] options = GetSupportedOptions();
			OptionsList installedOptions = GetInstalledOptionsList();
			// Keyed by type name, so an option offered by several free holders (for example both
			// flash holders) appears only once.
			Hashtable hOptions = new Hashtable();
			
			foreach (HolderBase holder in OptionHolders) 
			{
				// Occupied holders are skipped, so an option whose only compatible holders are
				// full is never offered.
				if(holder.IsFree)
				{
					
					foreach (IOption o in holder.SelectCompatibleOptions(options))
					{
						OptionBase ob=(OptionBase)o;
						if(!hOptions.ContainsKey(ob.GetType().Name))
						{
							// Memory options are offered no matter how many are already installed.
							if(ob is IMemory)  //no limit on memory cards;
							{
								hOptions.Add(ob.GetType().Name,ob);
							}
							else
								if(ob is DualSerialInterface)  
							{
								// Contains returns a count here; with _maxDualCards at 2, one
								// installed dual serial card (1 < 2) still lets a second be
								// offered, while two installed (2 < 2) do not.
								if(installedOptions.Contains(ob.GetType().Name)<_maxDualCards)
								{
									hOptions.Add(ob.GetType().Name,ob);
								}
							}
							else 
								if(installedOptions.Contains(ob.GetType().Name)<1) //do not install an option that is already installed
							{
								hOptions.Add(ob.GetType().Name,ob);
							}

						}
					}
				}
			}
			// Values are copied into a plain array because the Hashtable's value collection is not
			// an IOption[].
			IOption[] resultOptions = new IOption[hOptions.Values.Count];
			hOptions.Values.CopyTo(resultOptions,0);
			return resultOptions;
		}

		public override void ManageParameters(ParameterCol parameters)
		{
			try
			{
				int fpVersionNr = 0;
				// Takes the digits after "FP" in DeviceInfo's namespace; a namespace holding
				// "FP860" yields 860, and with no match the value stays 0, which counts as below
				// 870.
				Match m = Regex.Match(DeviceInfo.GetType().Namespace, @"FP(\d+)");
				if (m.Success)
					fpVersionNr = int.Parse(m.Groups[1].Value);
				
				
				// The resolution flag picks which length, width, X-start and print-speed parameter
				// objects are swapped in, and so their limits.
				if(Is300dpi)
				{
					parameters.SetLengtParameter(new Length_PM4i300dpiParameter());
					parameters.SetWidthParameter(new Width_PM4i300dpiParameter());
					parameters.SetXstartParameter(new Xstart_PM4i300dpiParameter());	
					parameters.SetPrintSpeedParameter(new Printspeed_PM4i300dpiParameter());
				}
				else
				{
					parameters.SetLengtParameter(new Length_PM4i200dpiParameter());
					parameters.SetWidthParameter(new Width_PM4i200dpiParameter());
					parameters.SetXstartParameter(new Xstart_PM4i200dpiParameter());	
					parameters.SetPrintSpeedParameter(new Printspeed_PM4i200dpiParameter());
				}

				bool active = false;

				#region //Serial Ports

				// Each UART's eleven serial settings follow that port's active flag together, so
				// an absent port greys out its whole block.
				active = IsUart1Active;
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

				//print
				parameters.LowDiameter.Active = true;
			
				#endregion

				#region //Network

				// Shared network settings stay available when only wireless is present, because
				// either interface needs IP, SNMP, alert and DDNS settings.
				active = IsLanActive || IsWlanActive;

				if(fpVersionNr>=870)
				{
					parameters.HpJetAdmin.Active = active;
					parameters.SetupKey.Active = active;
				}
				else
				{
					parameters.HpJetAdmin.Active = false;
					parameters.SetupKey.Active = false;
				}
				// The settings from here through the SNMP trap blocks all use the combined
				// LAN-or-WLAN flag.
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
				parameters.NetStatus.Active = active;

				parameters.DdnsAlias.Active = active;
				parameters.DdnsTsigkey.Active = active;
				parameters.DdnsTsigkeyname.Active = active;
				parameters.TimeServer.Active = active;
				parameters.DdnsZone.Active = active;
				parameters.DdnsRegistered.Active = active;
				parameters.DdnsMode.Active = active;

				// snmp traps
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

				//wlan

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
				// Speed stays inactive whatever the wireless state.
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
				parameters.ServerCommonName1.Active = active;
				parameters.ServerCommonName2.Active = active;
				parameters.AuthenticationState.Active = active;

				// 802.1x is grouped with the wireless settings and follows the WLAN flag as well.
				parameters.A8021xActive.Active = active;

				#endregion

				#region // RFID
				// The four RFID settings are enabled only when the RFID flag is set.
				active = IsRfidActive;
				parameters.RfidEnable.Active = active;
				parameters.RfidRetries.Active = active;
				parameters.RfidTagAdjust.Active = active;
				parameters.RfidVoidText.Active = active;
				#endregion
			}
			catch(Exception e)
			{
				// Any failure is rethrown as ApplicationException carrying the original
				// exception's full text after "Error", and the original is not set as
				// InnerException; this includes an OverflowException from int.Parse when the
				// digits after "FP" are too large for an int.
				throw new ApplicationException(string.Format("Error\n{0}",e.ToString()));
			}
		}
    }
}
