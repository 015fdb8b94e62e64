/*
 * Sets up the printer options and parameters for this Carnival model, on top of OptionSetBase. The
 * constructor registers five option holders in a fixed order, installs the factory defaults into
 * the first three, and only then calls base.Init. GetSupportedOptions takes the options found in
 * the assembly and keeps only printheads whose type name contains "PB50". GetInstallableOptions
 * matches those options against the free holders and removes duplicates by type name.
 * ManageParameters switches parameters in a ParameterCol on or off, using the base class's UART,
 * WLAN and Bluetooth flags and some fixed model settings.
 */
using System;
using System.Collections;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Carnival.FP1120.Option
{
	/// <summary>
	/// Der OptionSet fuer das CarnivalModell.
	/// </summary>
	public class PB50OptionSet : OptionSetBase
	{
		/// <summary>
		/// Holders must be added before any Install call, because the installs below look holders
		/// up by list position. base.Init runs last, so it sees the holders with their delivery
		/// defaults already installed.
		/// </summary>
		public PB50OptionSet() : base()
		{
            // The order of these Add calls defines the list positions used below. RamSimmHolder is
            // position 1 and FlashSimmHolder is position 2, counting from 0.
            this.OptionHolders.Add(new PrintheadHolder());
            this.OptionHolders.Add(new RamSimmHolder());
            this.OptionHolders.Add(new FlashSimmHolder());
            this.OptionHolders.Add(new NicBoardHolder());
            this.OptionHolders.Add(new BluetoothHolder());

            // Carnival-spezifische Voreinstellungen
            // Stante bei der Auslieferung

            this.OptionHolders[(int)HolderNames.Printhead].Install(new Quabedor.Carnival.FP1120.Option.PrintheadPB50200());
            // The literal indexes 1 and 2 depend on the Add order above. Reordering those calls
            // would install these memory defaults into the wrong holders.
            this.OptionHolders[1].Install(new Quabedor.Carnival.FP1120.Option.RamSimm16());
            this.OptionHolders[2].Install(new Quabedor.Carnival.FP1120.Option.FlashNand64());

			// Init is called after the defaults are installed, so its work is based on the
			// delivered configuration rather than on empty holders.
			base.Init();
		}

		/// <summary>
		/// Builds the model's supported list. Non-printhead options pass through unchanged, and
		/// printheads are filtered by type name.
		/// </summary>
		public override IOption[] GetSupportedOptions()
		{
			OptionsList list = new OptionsList();

			// The candidates are every option found by the base class in the assembly. This method
			// only narrows that set and never adds to it.
			OptionsList subList = GetOptionsInAssembly();
			foreach(IOption o in subList)
			{
				if(o is IPrinthead)
				{
					// This is a case-sensitive substring test on the short type name. For example,
					// "PrintheadPB50200" contains "PB50" at index 9, so it is kept. A printhead
					// type without that substring gives -1 and is dropped.
					if(o.GetType().Name.IndexOf("PB50") > -1)
					{
						list.Add(o);
					}
				}
				else
				{
					// Memory, network, Bluetooth and other non-printhead options are never
					// filtered here.
					list.Add(o);
				}
			}
			// The cast assumes OptionsList.ToArray yields an array that can be cast to IOption[].
			return (IOption[])list.ToArray();
		}

		/// <summary>
		/// Returns the options that could still be fitted. It asks each free holder which supported
		/// options are compatible, and keeps one entry per type name.
		/// </summary>
		public override IOption[] GetInstallableOptions()
		{
			IOption[] supportedOptions = GetSupportedOptions();
			// The installed list is read once, before the loop, and is only used to skip
			// non-memory options that are already present.
			OptionsList installedOptions = GetInstalledOptionsList();

			// Keying by type name stops an option from appearing twice when several free holders
			// accept it. The first holder, in holder order, supplies the instance.
			Hashtable list = new Hashtable();

			foreach(HolderBase holder in OptionHolders)
			{
				// Occupied holders are skipped entirely, so with all holders full the result is an
				// empty array.
				if(holder.IsFree)
				{
					// Compatibility is decided by each holder's SelectCompatibleOptions. This
					// method only filters what that call returns.
					foreach(IOption option in holder.SelectCompatibleOptions(supportedOptions))
					{
						// The direct cast requires every compatible option to derive from
						// OptionBase. Any other IOption would throw InvalidCastException here.
						OptionBase o = (OptionBase)option;
						if(!list.ContainsKey(o.GetType().Name))
						{
							// Memory options are added without checking the installed list. This
							// keeps them offered even when one of the same type is already
							// installed.
							if(o is IMemory)
							{
								list.Add(o.GetType().Name, o);
							}
							else if(installedOptions.Contains(o.GetType().Name) < 1)
							{
								// Other options are added only when installedOptions.Contains,
								// given their type name, yields a value below 1.
								list.Add(o.GetType().Name, o);
							}
						}
					}
				}
			}

			// Hashtable value order is unspecified, so the result order does not follow holder
			// order and can differ from the order of SelectCompatibleOptions.
			IOption[] result = new IOption[list.Values.Count];
			list.Values.CopyTo(result, 0);
			return result;
		}

		/// <summary>
		/// Rewrites the Active flag, and a few defaults, of many parameters on the given
		/// collection. Each group follows a flag from the base class or a fixed true/false value.
		/// Any exception is rethrown as an ApplicationException.
		/// </summary>
		public override void ManageParameters(ParameterCol parameters)
		{
            try
            {
                // ***********************************************************
                // Allgemeine Parameterkonfiguration
                // ***********************************************************

                // Drucklaenge muss als eindeutiger Parameter uebergeben werden
                parameters.SetLengtParameter(new Length_PB50200dpiParameter());
                // Like the length parameter above, width, x-start and print speed are replaced
                // with the PB50 200 dpi variants, whatever printhead is installed.
                parameters.SetWidthParameter(new Width_PB50200dpiParameter());
                parameters.SetXstartParameter(new Xstart_PB50200dpiParameter());
                parameters.SetPrintSpeedParameter(new Printspeed_PB50200dpiParameter());

                // Unterdrueckung der nicht vorhandenen Schnittstellen
                bool bo = false;

                // UART1
                bo = base.IsUart1Active;
                // Every setting of UART1 follows the single IsUart1Active flag, so a port's
                // settings are all shown or all hidden together. The same pattern repeats for
                // ports 2 to 5.
                parameters.Baudrate1.Active										= bo;
                // The 115200 default is set whether or not the port is active, so it is already in
                // place if the port is enabled later.
                parameters.Baudrate1.SetDefault115200();                        // Spezieller Default
                parameters.Parity1.Active										= bo;
                parameters.Databits1.Active										= bo;
                parameters.Stopbits1.Active										= bo;
                parameters.RtsCtsHandshake1.Active								= bo;
                parameters.EnqAckHandshake1.Active								= bo;
                parameters.XonXoffHandshakeFromHost1.Active						= bo;
                parameters.XonXoffHandshakeToHost1.Active						= bo;
                parameters.ReceiveBufferSize1.Active							= bo;
                parameters.TransmitBufferSize1.Active							= bo;
                parameters.Newline1.Active										= bo;

                // UART2
                bo = base.IsUart2Active;
                parameters.Baudrate2.Active										= bo;
                parameters.Baudrate2.SetDefault115200();                        // Spezieller Default
                parameters.Parity2.Active										= bo;
                parameters.Databits2.Active										= bo;
                parameters.Stopbits2.Active										= bo;
                parameters.RtsCtsHandshake2.Active								= bo;
                parameters.EnqAckHandshake2.Active								= bo;
                parameters.XonXoffHandshakeFromHost2.Active						= bo;
                parameters.XonXoffHandshakeToHost2.Active						= bo;
                parameters.ReceiveBufferSize2.Active							= bo;
                parameters.TransmitBufferSize2.Active							= bo;
                parameters.Newline2.Active										= bo;

                // UART3
                bo = base.IsUart3Active;
                parameters.Baudrate3.Active										= bo;
                parameters.Baudrate3.SetDefault115200();                        // Spezieller Default
                parameters.Parity3.Active										= bo;
                parameters.Databits3.Active										= bo;
                parameters.Stopbits3.Active										= bo;
                parameters.RtsCtsHandshake3.Active								= bo;
                parameters.EnqAckHandshake3.Active								= bo;
                parameters.XonXoffHandshakeFromHost3.Active						= bo;
                parameters.XonXoffHandshakeToHost3.Active						= bo;
                parameters.ReceiveBufferSize3.Active							= bo;
                parameters.TransmitBufferSize3.Active							= bo;
                parameters.Newline3.Active										= bo;

                // UART4
                bo = base.IsUart4Active;
                parameters.Baudrate4.Active										= bo;
                // Port 4 gets the same 115200 default as ports 1 to 3.
                parameters.Baudrate4.SetDefault115200();
                parameters.Parity4.Active										= bo;
                parameters.Databits4.Active										= bo;
                parameters.Stopbits4.Active										= bo;
                parameters.RtsCtsHandshake4.Active								= bo;
                parameters.EnqAckHandshake4.Active								= bo;
                parameters.XonXoffHandshakeFromHost4.Active						= bo;
                parameters.XonXoffHandshakeToHost4.Active						= bo;
                parameters.ReceiveBufferSize4.Active							= bo;
                parameters.TransmitBufferSize4.Active							= bo;
                parameters.Newline4.Active										= bo;

                // USART (FpUartEx)
                bo = base.IsUart5Active;
                parameters.Baudrate5.Active										= bo;
                // The fifth interface reads IsUart5Active and also defaults to 115200.
                parameters.Baudrate5.SetDefault115200();
                parameters.Parity5.Active										= bo;
                parameters.Databits5.Active										= bo;
                parameters.Stopbits5.Active										= bo;
                parameters.RtsCtsHandshake5.Active								= bo;
                parameters.EnqAckHandshake5.Active								= bo;
                parameters.XonXoffHandshakeFromHost5.Active						= bo;
                parameters.XonXoffHandshakeToHost5.Active						= bo;
                parameters.ReceiveBufferSize5.Active							= bo;
                parameters.TransmitBufferSize5.Active							= bo;
                parameters.Newline5.Active										= bo;
                // LowDiameter is forced off here and again at the end of the method, so it ends up
                // false either way.
                parameters.LowDiameter.Active									= false;


                // ***********************************************************
                // Spezielle Parameterkonfiguration
                // ***********************************************************

                // NetSetParameters direkt im Zuge der Installation beruecksichtigen
                // Hinweis: per Voreinstellung sind sie ungueltig, also not active


                bo = base.IsWlanActive;

                // Netzwerkparameter
                parameters.NewlineNet.Active									= bo;
                // The general network parameters follow IsWlanActive, the same flag that the WLAN
                // block below reads again.
                parameters.IpSelection.Active									= bo;

                // The addressing parameters (IP, netmask, router, name server) switch together
                // with the rest of the network group.
                parameters.IpAddress.Active										= bo;
                parameters.Netmask.Active										= bo;
                parameters.DefaultRouter.Active									= bo;
                parameters.NameServer.Active									= bo;
                parameters.SystemLocation.Active								= bo;

                // The port, alert mail, management agent and SNMP parameters all share the
                // WLAN-derived flag.
                parameters.TcpPort.Active										= bo;
                parameters.AlertMailToAddress.Active							= bo;
                parameters.IonClientEnable.Active								= bo;
                parameters.AvalancheAgentAddress.Active							= bo;
                parameters.AlertNotificationMethod.Active						= bo;
                parameters.SystemContact.Active									= bo;
                parameters.SmtpAddress.Active									= bo;
                parameters.SmtpFromDhcp.Active									= bo;
                parameters.SmtpPort.Active										= bo;
                parameters.PrinterName.Active									= bo;
                parameters.PrimaryWins.Active									= bo;
                parameters.SecondaryWins.Active									= bo;
                parameters.Family.Active										= bo;
                parameters.SnmpSystemName.Active								= bo;
                parameters.SnmpAutFailureTrap.Active							= bo;
                parameters.SnmpReadCommunity.Active								= bo;
                parameters.SnmpWriteCommunity.Active							= bo;

                // Wlan
                parameters.RoamingWithoutRoamingOff.Active						= false;
                // RoamingWithoutRoamingOff, on the line above, is always off, while Roaming itself
                // follows the WLAN flag.
                parameters.Roaming.Active										= bo;
                parameters.Channel.Active										= bo;
                parameters.AdHoc.Active											= bo;
                parameters.AlertMailFromAddress.Active							= bo;
                parameters.AvalancheAgentMode.Active							= bo;
                parameters.AvalancheAgentPort.Active							= bo;
                parameters.AvalancheAgentPassword.Active						= bo;
                parameters.AvalancheAgentUser.Active							= bo;
                parameters.NetStatus.Active										= bo;
                // The DDNS parameters and the time server are forced off whatever the WLAN state.
                parameters.DdnsAlias.Active										= false;
                parameters.DdnsTsigkey.Active									= false;
                parameters.DdnsTsigkeyname.Active								= false;
                parameters.TimeServer.Active									= false;
                parameters.DdnsZone.Active										= false;
                parameters.DdnsRegistered.Active								= false;
                parameters.DdnsMode.Active										= false;
                // HpJetAdmin and SetupKey switch with the WLAN flag like the other network
                // parameters.
                parameters.HpJetAdmin.Active									= bo;
                parameters.SetupKey.Active										= bo;

                // Trap 1
                parameters.TrapEnable1.Active									= bo;
                // Each of the four trap blocks (enable, address, port, community, name) follows
                // the same WLAN flag, with no separate flag per trap.
                parameters.TrapAddress1.Active									= bo;
                parameters.TrapPort1.Active										= bo;
                parameters.TrapCommunity1.Active								= bo;
                parameters.TrapName1.Active										= bo;

                // Trap 2
                parameters.TrapEnable2.Active									= bo;
                parameters.TrapAddress2.Active									= bo;
                parameters.TrapPort2.Active										= bo;
                parameters.TrapCommunity2.Active								= bo;
                parameters.TrapName2.Active										= bo;

                // Trap 3
                parameters.TrapEnable3.Active									= bo;
                parameters.TrapAddress3.Active									= bo;
                parameters.TrapPort3.Active										= bo;
                parameters.TrapCommunity3.Active								= bo;
                parameters.TrapName3.Active										= bo;

                // Trap 4
                parameters.TrapEnable4.Active									= bo;
                parameters.TrapAddress4.Active									= bo;
                parameters.TrapPort4.Active										= bo;
                parameters.TrapCommunity4.Active								= bo;
                parameters.TrapName4.Active										= bo;

                // IsWlanActive is read a second time. The result matches the earlier read unless
                // the property's value changes between the two reads.
                bo = base.IsWlanActive;

                parameters.Ssid.Active                                          = bo;
				parameters.WepOnOff.Active                                      = bo;
                parameters.Wep1.Active                                          = bo;
                parameters.Wep2.Active                                          = bo;
                parameters.Wep3.Active                                          = bo;
                parameters.Wep4.Active                                          = bo;
                parameters.WepActiveKey.Active                                  = bo;
                // Channel was already set from the same flag in the earlier block, so this
                // assignment keeps the same value.
                parameters.Channel.Active                                       = bo;
                parameters.ApMacAddress.Active                                  = bo;
                parameters.SignalStrength.Active                                = bo;
                // Speed stays inactive even when WLAN is active.
                parameters.Speed.Active                                         = false;
                parameters.Region.Active                                        = bo;
                parameters.RegionUnlockCode.Active = bo;
                parameters.WpaPresharedKey.Active                               = bo;
                parameters.WpaEnable.Active                                     = bo;
                parameters.Wpa2Enable.Active                                    = bo;
                // Region is assigned again with the same flag as a few lines above.
                parameters.Region.Active                                        = bo;
                parameters.WlanActive.Active                                    = bo;
                parameters.EapType.Active                                       = bo;
                parameters.EapUser.Active                                       = bo;
                parameters.EapPassword.Active                                   = bo;
                parameters.InnerAuthentication.Active                           = bo;
                parameters.OuterName.Active                                     = bo;
                parameters.CertificateAction.Active                             = bo;
                parameters.CertificatePath.Active                               = bo;
                parameters.CertificatePassword.Active                           = bo;
                parameters.CertificateName.Active                               = bo;
                parameters.CertValidation.Active                                = bo;
                parameters.ServerCommonName1.Active                             = bo;
                parameters.ServerCommonName2.Active                             = bo;
                parameters.AuthenticationState.Active                           = bo;
                // The 802.1x and authentication parameters switch with the other WLAN security
                // settings.
                parameters.A8021xActive.Active                            = bo;
                parameters.Authentication.Active                            = bo;

                // Rfid
                parameters.RfidEnable.Active                                    = false;
                // All RFID parameters are fixed off for this model, whatever option is installed.
                parameters.RfidRetries.Active                                   = false;
                parameters.RfidTagAdjust.Active                                 = false;
                parameters.RfidVoidText.Active                                  = false;

                // Bluetooth
                bo = base.IsBluetoothActive;
                // The Bluetooth parameters follow only IsBluetoothActive, which is read once for
                // the whole group.
                parameters.BTAuthenticate.Active                                = bo;
                parameters.BTConnect.Active                                     = bo;
                parameters.BTDeviceAddress.Active                               = bo;
                parameters.BTDeviceName.Active                                  = bo;
                parameters.BTDiscover.Active                                    = bo;
                parameters.BTEncrypt.Active                                     = bo;
                parameters.BTPassKey.Active                                     = bo;

                // Mobile Device
                parameters.DisplayContrast.Active                               = true;
                // The display, timer, battery, power and clip parameters are always active and
                // depend on no installed option.
                parameters.DisplayOrientation.Active                            = true;
                parameters.SleepTimer.Active                                    = true;
                parameters.StandbyTimer.Active                                  = true;
                parameters.BatteryChargingStatus.Active                         = true;
                parameters.BatteryStatus.Active                                 = true;
                parameters.BatteryVoltage.Active                                = true;
                parameters.LowPower.Active                                      = true;
                parameters.ClipDefault.Active                                   = true;

                // Rfid Monomaterial Option - Nur auf Anforderung aktivieren
                parameters.RibbonConstant.Active                                = false;
                // The ribbon and label offset parameters, under the comment above, are left off by
                // default.
                parameters.RibbonFactor.Active                                  = false;
                parameters.LabelOffset.Active                                   = false;


                // Parameter, die per Voreinstellung nicht gesetzt werden sollen
                // Hoheitsparameter

                parameters.UsbKeyboard.Active                                   = false;
                // The USB keyboard and COM interface parameters are fixed off.
                parameters.ComInterface.Active                                  = false;

                // The emulation parameters are fixed off.
                parameters.Emulation.Active                                     = false;
                parameters.EmulationAdjustBase.Active                           = false;
                parameters.EmulationAdjustStop.Active                           = false;

                // SetClock is disabled here and again under the additional parameters below.
                parameters.SetClock.Active                                      = false;

				// Alert Parameter
				parameters.AlertCutterError.Active								= false;
				// Of the alert parameters, only AlertDoorOpen is active. The cutter, head,
				// ribbon-out and ribbon-low alerts are off.
				parameters.AlertHeadLifted.Active								= false;
				parameters.AlertOutOfRibbon.Active								= false;
				parameters.AlertRibbonLow.Active								= false;
				parameters.AlertDoorOpen.Active									= true;
                // Zusaetliche Parameter

                parameters.PaperType.Active                                     = false;
                // This repeats the earlier SetClock assignment, so the value stays false.
                parameters.SetClock.Active                                      = false;

                // default Parameter
                parameters.PowerMode.Active = true;

                // This is the second LowDiameter assignment. Being the last one, it fixes the
                // final state at false.
                parameters.LowDiameter.Active = false;
            }
            catch (Exception ex)
            {
                // The original exception is not passed as an inner exception. Only its ToString
                // text, after "Error" and a newline, goes into the message.
                throw new ApplicationException(string.Format("Error\n{0}", ex.ToString()));
            }
		}
    }
}
