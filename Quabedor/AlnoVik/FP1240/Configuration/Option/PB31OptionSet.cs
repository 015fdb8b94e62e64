/*
 * Defines the option set for one printer model. The constructor adds five holders, installs
 * default options into the first three by position, then calls Init. GetSupportedOptions gathers
 * option types from this class's namespace and keeps printheads only when their type name contains
 * "PB3x". GetInstallableOptions builds on that list, collecting options compatible with free
 * holders and removing duplicates by type name. ManageParameters reads inherited state flags such
 * as IsUart1Active, IsWlanActive and IsBluetoothActive to set limits, defaults and Active flags on
 * a ParameterCol, and wraps any failure in an ApplicationException.
 */
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.AlnoVik.FP1240.Configuration.Option
{
	/// <summary>
	/// Description of PB31OptionSet.
	/// </summary>
	public class PB31OptionSet : OptionSetBase
	{
		public PB31OptionSet()
		{
			// The Install calls below index OptionHolders by position, so this Add order decides
			// which holder each default option goes into.
			OptionHolders.Add(new PrintheadHolder());
			OptionHolders.Add(new RamSimmHolder());
			OptionHolders.Add(new FlashSimmHolder());
			OptionHolders.Add(new NicBoardHolder());
			OptionHolders.Add(new BluetoothHolder());

			// Put default options on the right holders here!!
			OptionHolders[(int)HolderNames.Printhead].Install(new PrintheadPB3x());
			// Indexes 1 and 2 point at the RAM and flash holders only while those holders stay
			// second and third in the list. Reordering the Add calls would install these defaults
			// into the wrong holders.
			OptionHolders[1].Install(new RamSimm16());
			OptionHolders[2].Install(new FlashNand64());

			// Init is called last, after every holder exists and the defaults are installed, so it
			// sees the fully populated set.
			Init();
		}

		public override IOption[] GetSupportedOptions()
		{
			OptionsList listOfSupportedOptions = new OptionsList();
			// Candidates are limited to option types in this class's own namespace, so options
			// declared elsewhere are never offered for this model.
			OptionsList listOfOptionsInAssembly = OptionSetBase.GetOptionsInNamespace(typeof(PB31OptionSet).Namespace);

			foreach (IOption option in listOfOptionsInAssembly)
			{
				// Allow only PB3x printheads
				if (option is IPrinthead)
				{
					// The test is a case-sensitive substring match on the simple type name. For
					// example, PrintheadPB3x passes, while a printhead class whose name lacks
					// "PB3x" is dropped. Options that are not printheads are added without any
					// filtering.
					if (option.GetType().Name.IndexOf("PB3x") > -1)
					{
						listOfSupportedOptions.Add(option);
					}
				}
				else { listOfSupportedOptions.Add(option); }
			}

			return (IOption[])listOfSupportedOptions.ToArray();
		}

		public override IOption[] GetInstallableOptions()
		{
			// The installed list is used only to exclude non-memory options that are already
			// fitted.
			IOption[] listOfSupportedOptions = GetSupportedOptions();
			OptionsList installedOptions = GetInstalledOptionsList();
			System.Collections.Hashtable hashOptions = new System.Collections.Hashtable();

			foreach (HolderBase optionHolder in OptionHolders)
			{
				// Only holders reporting IsFree are asked for compatible options. An occupied
				// holder adds nothing to the result, even when other options would fit it.
				if (optionHolder.IsFree)
				{
					foreach (IOption option in optionHolder.SelectCompatibleOptions(listOfSupportedOptions))
					{
						OptionBase optionBase = (OptionBase)option;

						// The key is the simple type name. When the same option type fits two free
						// holders, it appears once, and the instance from the first such holder is
						// kept.
						if (!hashOptions.ContainsKey(optionBase.GetType().Name))
						{
							// Memory options are listed even if the same type is already
							// installed. Every other type is listed only when Contains on the
							// installed list returns a value below 1 for its type name.
							if (optionBase is IMemory) { hashOptions.Add(optionBase.GetType().Name, optionBase); }
							else if (installedOptions.Contains(optionBase.GetType().Name) < 1)
							{
								hashOptions.Add(optionBase.GetType().Name, optionBase);
							}
						}
					}
				}
			}

			// Hashtable values come back in no defined order, so the returned array does not
			// follow holder order.
			IOption[] listOfInstallableOptions = new IOption[hashOptions.Values.Count];
			hashOptions.Values.CopyTo(listOfInstallableOptions, 0);

			return listOfInstallableOptions;
		}

		/// <param name="parameters">The parameter collection</param>
		public override void ManageParameters(ParameterCol parameters)
		{
			// All adjustments share one try block. The first failing parameter access skips every
			// later step and surfaces as an ApplicationException from the catch below.
			try
			{
				//***************************************************************************
				//
				//   General purpose parameters
				//
				//***************************************************************************

				parameters.BTReserve.Active = IsBluetoothActive;

				// Low Power
				parameters.LowPower.MaxValue = 8.2;
				// The maximum and default are set before the validity check, so a stored value
				// that IsValid rejects under the new limits is reset to 7.
				parameters.LowPower.DefaultValue = 7;
				if (!parameters.LowPower.IsValid(parameters.LowPower.Value))
				{
					parameters.LowPower.Value = parameters.LowPower.DefaultValue;
				}

				// Length
				parameters.Length.MaxValue = 1200;
				// Only the maximum changes here. An invalid Length falls back to whatever
				// DefaultValue the collection already holds.
				if (!parameters.Length.IsValid(parameters.Length.Value))
				{
					parameters.Length.Value = parameters.Length.DefaultValue;
				}

				// Width
				parameters.Width.MaxValue = 576;
				// The default equals the maximum, so an invalid Width resets to the full 576.
				parameters.Width.DefaultValue = 576;
				if (!parameters.Width.IsValid(parameters.Width.Value))
				{
					parameters.Width.Value = parameters.Width.DefaultValue;
				}

				// Xstart
				parameters.Xstart.MaxValue = 576;
				// Xstart shares Width's 576 upper limit and keeps its existing default.
				if (!parameters.Xstart.IsValid(parameters.Xstart.Value))
				{
					parameters.Xstart.Value = parameters.Xstart.DefaultValue;
				}

				// Printspeed
				parameters.Printspeed.MinValue = 10;
				parameters.Printspeed.MaxValue = 100;
				parameters.Printspeed.DefaultValue = 75;
				// The range is checked by direct comparison instead of IsValid, with both ends
				// inclusive. For example, 10 and 100 are kept, while 9 or 101 becomes 75.
				if (	parameters.Printspeed.Value > parameters.Printspeed.MaxValue ||
						parameters.Printspeed.Value < parameters.Printspeed.MinValue	)
				{
					parameters.Printspeed.Value = parameters.Printspeed.DefaultValue;
				}

				// LabelConstant
				parameters.LabelConstant.MinValue = 30;

				//***************************************************************************
				//
				//   Each specific Parameter group should be under its enablement circumstance
				//
				//***************************************************************************

				// UART1
				bool uartActive = false;
				// Each UART block reads its own flag and switches its whole group of serial
				// settings together. The baud-rate default of 9 is set whether or not the port is
				// active.
				uartActive = IsUart1Active;
				parameters.Baudrate1.Active = uartActive;
				parameters.Baudrate1.DefaultValue = 9;
				parameters.Parity1.Active = uartActive;
				parameters.Databits1.Active = uartActive;
				parameters.Stopbits1.Active = uartActive;
				parameters.RtsCtsHandshake1.Active = uartActive;
				parameters.EnqAckHandshake1.Active = uartActive;
				parameters.XonXoffHandshakeFromHost1.Active = uartActive;
				parameters.XonXoffHandshakeToHost1.Active = uartActive;
				parameters.ReceiveBufferSize1.Active = uartActive;
				parameters.TransmitBufferSize1.Active = uartActive;
				parameters.Newline1.Active = uartActive;

				// UART2
				uartActive = IsUart2Active;
				parameters.Baudrate2.Active = uartActive;
				parameters.Baudrate2.DefaultValue = 9;
				parameters.Parity2.Active = uartActive;
				parameters.Databits2.Active = uartActive;
				parameters.Stopbits2.Active = uartActive;
				parameters.RtsCtsHandshake2.Active = uartActive;
				parameters.EnqAckHandshake2.Active = uartActive;
				parameters.XonXoffHandshakeFromHost2.Active = uartActive;
				parameters.XonXoffHandshakeToHost2.Active = uartActive;
				parameters.ReceiveBufferSize2.Active = uartActive;
				parameters.TransmitBufferSize2.Active = uartActive;
				parameters.Newline2.Active = uartActive;

				// UART3
				uartActive = IsUart3Active;
				parameters.Baudrate3.Active = uartActive;
				parameters.Baudrate3.DefaultValue = 9;
				parameters.Parity3.Active = uartActive;
				parameters.Databits3.Active = uartActive;
				parameters.Stopbits3.Active = uartActive;
				parameters.RtsCtsHandshake3.Active = uartActive;
				parameters.EnqAckHandshake3.Active = uartActive;
				parameters.XonXoffHandshakeFromHost3.Active = uartActive;
				parameters.XonXoffHandshakeToHost3.Active = uartActive;
				parameters.ReceiveBufferSize3.Active = uartActive;
				parameters.TransmitBufferSize3.Active = uartActive;
				parameters.Newline3.Active = uartActive;

				// UART4
				uartActive = IsUart4Active;
				parameters.Baudrate4.Active = uartActive;
				parameters.Baudrate4.DefaultValue = 9;
				parameters.Parity4.Active = uartActive;
				parameters.Databits4.Active = uartActive;
				parameters.Stopbits4.Active = uartActive;
				parameters.RtsCtsHandshake4.Active = uartActive;
				parameters.EnqAckHandshake4.Active = uartActive;
				parameters.XonXoffHandshakeFromHost4.Active = uartActive;
				parameters.XonXoffHandshakeToHost4.Active = uartActive;
				parameters.ReceiveBufferSize4.Active = uartActive;
				parameters.TransmitBufferSize4.Active = uartActive;
				parameters.Newline4.Active = uartActive;

				// UART5
				uartActive = IsUart5Active;
				parameters.Baudrate5.Active = uartActive;
				parameters.Baudrate5.DefaultValue = 9;
				parameters.Parity5.Active = uartActive;
				parameters.Databits5.Active = uartActive;
				parameters.Stopbits5.Active = uartActive;
				parameters.RtsCtsHandshake5.Active = uartActive;
				parameters.EnqAckHandshake5.Active = uartActive;
				parameters.XonXoffHandshakeFromHost5.Active = uartActive;
				parameters.XonXoffHandshakeToHost5.Active = uartActive;
				parameters.ReceiveBufferSize5.Active = uartActive;
				parameters.TransmitBufferSize5.Active = uartActive;
				parameters.Newline5.Active = uartActive;

				// LowDiameter is forced off regardless of installed options, and it is set off
				// again further down.
				parameters.LowDiameter.Active = false;

				// Network
				bool networkActive = false;
				// The general network group is driven by IsWlanActive, the same flag as the WLAN
				// group below. No separate wired-network flag is read here.
				networkActive = IsWlanActive;
				parameters.NewlineNet.Active = networkActive;
				parameters.IpSelection.Active = networkActive;
				parameters.IpAddress.Active = networkActive;
				parameters.Netmask.Active = networkActive;
				parameters.DefaultRouter.Active = networkActive;
				parameters.NameServer.Active = networkActive;
				parameters.SystemLocation.Active = networkActive;
				parameters.TcpPort.Active = networkActive;
				parameters.AlertMailToAddress.Active = networkActive;
				parameters.IonClientEnable.Active = networkActive;
				parameters.AvalancheAgentAddress.Active = networkActive;
				parameters.AlertNotificationMethod.Active = networkActive;
				parameters.SystemContact.Active = networkActive;
				parameters.SmtpAddress.Active = networkActive;
				parameters.SmtpFromDhcp.Active = networkActive;
				parameters.SmtpPort.Active = networkActive;
				parameters.PrinterName.Active = networkActive;
				parameters.PrimaryWins.Active = networkActive;
				parameters.SecondaryWins.Active = networkActive;
				parameters.Family.Active = networkActive;
				parameters.SnmpSystemName.Active = networkActive;
				parameters.SnmpAutFailureTrap.Active = networkActive;
				parameters.SnmpReadCommunity.Active = networkActive;
				parameters.SnmpWriteCommunity.Active = networkActive;
				// This parameter is forced off even when the network is active, while Roaming
				// itself follows the flag.
				parameters.RoamingWithoutRoamingOff.Active = false;
				parameters.Roaming.Active = networkActive;
				parameters.Channel.Active = networkActive;
				parameters.AdHoc.Active = networkActive;
				parameters.AlertMailFromAddress.Active = networkActive;
				parameters.AvalancheAgentMode.Active = networkActive;
				parameters.AvalancheAgentPort.Active = networkActive;
				parameters.AvalancheAgentPassword.Active = networkActive;
				parameters.AvalancheAgentUser.Active = networkActive;
				parameters.HpJetAdmin.Active = networkActive;
				parameters.SetupKey.Active = networkActive;
				parameters.TrapEnable1.Active = networkActive;
				parameters.TrapAddress1.Active = networkActive;
				parameters.TrapPort1.Active = networkActive;
				parameters.TrapCommunity1.Active = networkActive;
				parameters.TrapName1.Active = networkActive;
				parameters.TrapEnable2.Active = networkActive;
				parameters.TrapAddress2.Active = networkActive;
				parameters.TrapPort2.Active = networkActive;
				parameters.TrapCommunity2.Active = networkActive;
				parameters.TrapName2.Active = networkActive;
				parameters.TrapEnable3.Active = networkActive;
				parameters.TrapAddress3.Active = networkActive;
				parameters.TrapPort3.Active = networkActive;
				parameters.TrapCommunity3.Active = networkActive;
				parameters.TrapName3.Active = networkActive;
				parameters.TrapEnable4.Active = networkActive;
				parameters.TrapAddress4.Active = networkActive;
				parameters.TrapPort4.Active = networkActive;
				parameters.TrapCommunity4.Active = networkActive;
				parameters.TrapName4.Active = networkActive;

				// Wlan
				networkActive = IsWlanActive;
				parameters.Ssid.Active = networkActive;
				parameters.WepOnOff.Active = networkActive;
				parameters.Wep1.Active = networkActive;
				parameters.Wep2.Active = networkActive;
				parameters.Wep3.Active = networkActive;
				parameters.Wep4.Active = networkActive;
				parameters.WepActiveKey.Active = networkActive;
				// Channel was already set from the same flag in the network group, so this repeats
				// an identical value. Region is likewise assigned twice in this block.
				parameters.Channel.Active = networkActive;
				parameters.ApMacAddress.Active = networkActive;
				parameters.SignalStrength.Active = networkActive;
				parameters.Speed.Active = networkActive;
				parameters.Region.Active = networkActive;
				parameters.RegionUnlockCode.Active = networkActive;
				parameters.WpaPresharedKey.Active = networkActive;
				parameters.WpaEnable.Active = networkActive;
				parameters.Wpa2Enable.Active = networkActive;
				parameters.Region.Active = networkActive;
				parameters.WlanActive.Active = networkActive;
				parameters.EapType.Active = networkActive;
				parameters.EapUser.Active = networkActive;
				parameters.EapPassword.Active = networkActive;
				parameters.InnerAuthentication.Active = networkActive;
				parameters.OuterName.Active = networkActive;
				parameters.CertificateAction.Active = networkActive;
				parameters.CertificatePath.Active = networkActive;
				parameters.CertificatePassword.Active = networkActive;
				parameters.CertificateName.Active = networkActive;
				parameters.CertValidation.Active = networkActive;
				parameters.ServerCommonName1.Active = networkActive;
				parameters.ServerCommonName2.Active = networkActive;
				parameters.AuthenticationState.Active = networkActive;
				parameters.A8021xActive.Active = networkActive;
				parameters.Authentication.Active = networkActive;

				// RFID parameters are disabled unconditionally for this model.
				parameters.RfidEnable.Active = false;
				parameters.RfidRetries.Active = false;
				parameters.RfidTagAdjust.Active = false;
				parameters.RfidVoidText.Active = false;

				// Bluetooth
				bool bluetoothActive = false;
				// The Bluetooth group follows the same flag that was written to BTReserve at the
				// top of the method.
				bluetoothActive = IsBluetoothActive;
				parameters.BTAuthenticate.Active = bluetoothActive;
				parameters.BTConnect.Active = bluetoothActive;
				parameters.BTDeviceAddress.Active = bluetoothActive;
				parameters.BTDeviceName.Active = bluetoothActive;
				parameters.BTDiscover.Active = bluetoothActive;
				parameters.BTEncrypt.Active = bluetoothActive;
				parameters.BTPassKey.Active = bluetoothActive;

				// These options are always active for every printer
				parameters.DisplayContrast.Active = true;
				parameters.DisplayOrientation.Active = true;
				parameters.SleepTimer.Active = true;
				parameters.StandbyTimer.Active = true;
				parameters.BatteryChargingStatus.Active = true;
				parameters.BatteryStatus.Active = true;
				parameters.BatteryVoltage.Active = true;
				parameters.LowPower.Active = true;
				parameters.ClipDefault.Active = true;

				parameters.RibbonConstant.Active = false;
				parameters.RibbonFactor.Active = false;
				parameters.LabelOffset.Active = false;
				parameters.UsbKeyboard.Active = false;
				parameters.ComInterface.Active = false;
				parameters.Emulation.Active = false;
				parameters.EmulationAdjustBase.Active = false;
				parameters.EmulationAdjustStop.Active = false;
                // SetClock is forced off here and again under Variables. Both assignments give it
                // the same value.
                parameters.SetClock.Active = false;

				// Alert parameters
                parameters.AlertCutterError.Active = false;
                parameters.AlertHeadLifted.Active = false;
                parameters.AlertOutOfRibbon.Active = false;
                parameters.AlertRibbonLow.Active = false;
                // Among the alert parameters, only the door-open alert is enabled. The cutter,
                // head, and ribbon alerts stay inactive.
                parameters.AlertDoorOpen.Active = true;

                // Variables
                parameters.PaperType.Active = false; // Not in PB31x
                parameters.SetClock.Active = false; // Not in PB31x
                parameters.PowerMode.Active = true;
                parameters.LowDiameter.Active = false; // Not in PB31x
				parameters.Languages.Active = true;

				// PAC
				networkActive = IsWlanActive;
				parameters.PACAction.Active = networkActive;
				parameters.PACPath.Active = networkActive;
				parameters.PACPassword.Active = networkActive;
				parameters.PACName.Active = networkActive;
				parameters.PACValidation.Active = networkActive;

				// Client Cert
				parameters.ClientCertificateAction.Active = networkActive;
				parameters.ClientCertificateName.Active = networkActive;
				parameters.ClientCertificatePassword.Active = networkActive;
				parameters.ClientCertificatePath.Active = networkActive;

				// Client Key
				parameters.ClientKeyAction.Active = networkActive;
				parameters.ClientKeyName.Active = networkActive;
				parameters.ClientKeyPassword.Active = networkActive;
				parameters.ClientKeyPath.Active = networkActive;

				parameters.Band.Active = networkActive;
				parameters.Mode.Active = networkActive;
				parameters.WpaWpa2Mixed.Active = networkActive;
			}
			catch (System.Exception ex)
			{
				// The message embeds the full text of the original exception, including its stack
				// trace, but the original is not attached as InnerException.
				throw new System.ApplicationException(string.Format("Error\n{0}", ex.ToString()));
			}
		}
	}
}
