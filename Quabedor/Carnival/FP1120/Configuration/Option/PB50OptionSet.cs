 /*
  * Describes one printer model's option slots and parameters for a configuration framework. The
  * constructor registers five option holders in a fixed order, installs default parts into the
  * first three by position, and only then calls base.Init(). GetSupportedOptions gathers the
  * option types in this namespace, keeping a printhead only if its type name contains "PB5";
  * GetInstallableOptions narrows that list to what free holders will accept, with one entry per
  * type name. ManageParameters sets model-specific defaults and ranges, then switches parameter
  * groups on or off from the base class's UART, WLAN and Bluetooth flags, with some parameters
  * fixed on or off regardless of options.
  */
 namespace Quabedor.Carnival.FP1120.Configuration.Option
{
	using System;
	using System.Collections;
	using Quabedor.Fingerprint.Core.Configuration.Option;
	using Quabedor.Fingerprint.Core.Configuration.Parameter;

	/// <summary>
	/// Option set for this printer model; each override works on the shared OptionHolders list that
	/// the constructor fills.
	/// </summary>
	public class PB50OptionSet : OptionSetBase
	{
		/// <summary>
		/// Holder order matters because the installs below and any later code address holders by
		/// position in OptionHolders.
		/// </summary>
		public PB50OptionSet()
		{
			this.OptionHolders.Add(new PrintheadHolder());
			this.OptionHolders.Add(new RamSimmHolder());
			this.OptionHolders.Add(new FlashSimmHolder());
			this.OptionHolders.Add(new NicBoardHolder());		//General Use
            this.OptionHolders.Add(new BluetoothHolder());	    //General Use
		
			// The printhead slot is found through the HolderNames value, which must match the
			// printhead holder's position (first added); indices 1 and 2 are the RAM and flash
			// holders only because of the Add order above, so reordering the Adds would install
			// parts into the wrong holders.
			this.OptionHolders[(int)HolderNames.Printhead].Install(new PrintheadPB50200());
            this.OptionHolders[1].Install(new RamSimm16());
			this.OptionHolders[2].Install(new FlashNand64());

			// Called last so that whatever the base initialisation does sees the holders already
			// added and the default parts already installed.
			base.Init();
		}

		public override IOption[] GetSupportedOptions()
		{
			OptionsList optionsToBeIncluded = new OptionsList();
			// The candidate options are every option found in this class's own namespace, so the
			// model's option types must live in that namespace to be offered.
			OptionsList options = GetOptionsInNamespace(typeof(PB50OptionSet).Namespace);

			foreach(IOption option in options)
			{
				//if option is a printhead then only include the printheads for this option
				if(option is IPrinthead)
				{
					// A substring test on the simple type name: for PrintheadPB50200, "PB5" is
					// found at index 9, so it is kept, while a printhead type without "PB5" in its
					// name returns -1 and is dropped; options that are not printheads are never
					// filtered.
					if(option.GetType().Name.IndexOf("PB5") > -1)
						optionsToBeIncluded.Add(option);
				}
				else
					optionsToBeIncluded.Add(option);
			}
		

			// The collected options are cast to IOption[] for callers.
			return (IOption[])optionsToBeIncluded.ToArray();
		}

		/// <summary>
		/// Returns options that can still be installed: it starts from the supported list and asks
		/// each free holder which of those it accepts.
		/// </summary>
		public override IOption[] GetInstallableOptions()
		{
			IOption[] options = GetSupportedOptions();

			// Read once before the loop, so the installed state checked below is the state when
			// the method was entered.
			OptionsList installedOptions = GetInstalledOptionsList();

			// Keyed by simple type name, so a type offered by several free holders appears once
			// and the first holder's instance is the one kept.
			Hashtable optHashTable = new Hashtable();

			foreach(HolderBase holder in this.OptionHolders)
			{
				// Occupied holders are skipped entirely, so a part that fits only an occupied
				// holder is not returned.
				if(holder.IsFree)
				{
					foreach(IOption option in holder.SelectCompatibleOptions(options))
					{
						OptionBase cur = (OptionBase)option;
						if(!optHashTable.ContainsKey(cur.GetType().Name))			
						{
							// Memory options are added even if a module of that type is already
							// installed; any other option is added only when the installed list's
							// Contains result for its type name is below 1, so an already
							// installed type is not offered again.
							if(option is IMemory)
								optHashTable.Add(cur.GetType().Name, cur);
							else if(installedOptions.Contains(cur.GetType().Name ) < 1)
								optHashTable.Add(cur.GetType().Name, cur);
						}

					}
				}
			}

			//loop thru the optHashTable and load into an IOption object to return
			IOption[] returnOpts = new IOption[optHashTable.Values.Count];
			// Hashtable value order is not defined, so callers cannot rely on the order of the
			// returned array.
			optHashTable.Values.CopyTo(returnOpts,0 );

			return returnOpts;
		}

		/// <summary>
		/// Sets this model's parameter defaults and ranges, then decides which parameters are
		/// active from the base class's option flags, so it should run after the holders reflect
		/// the current installation.
		/// </summary>
		public override void ManageParameters(Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol parameters)
		{
			// Any exception raised while setting parameters is wrapped in an ApplicationException
			// below.
			try
			{
				//The general parameters with the correct ranges for this printer
				parameters.Length.DefaultValue = 1200;
				// The width default of 864 lies inside the maximum of 896 set on the next line;
				// Xstart is capped at 832.
				parameters.Width.DefaultValue = 864;
				parameters.Width.MaxValue = 896;
				parameters.Xstart.MaxValue = 832;
				// Print speed is limited to 50 through 100, with the default of 75 inside that
				// range.
				parameters.Printspeed.DefaultValue = 75;
				parameters.Printspeed.MinValue = 50;
				parameters.Printspeed.MaxValue = 100;
				
				//To activate or deactivate a parameter set. The sets UartX (x = 1..5) depend
				//on the installed options, the Newline parameter belongs to the ethernet/
				//wlan set, NetNewline is a wlan general parameter.
				
                bool bIsUartActive = false;
                
                // Each UART block reads one base flag and applies it to the same eleven parameters
                // of that port, so a port's settings are shown or hidden together.
                bIsUartActive = base.IsUart1Active;
                parameters.Baudrate1.Active = bIsUartActive;
                // The baud rate default is set whether or not the port is active.
                parameters.Baudrate1.DefaultValue = 9;
                parameters.Parity1.Active = bIsUartActive;
                parameters.Databits1.Active = bIsUartActive;
                parameters.Stopbits1.Active = bIsUartActive;
                parameters.RtsCtsHandshake1.Active = bIsUartActive;
                parameters.EnqAckHandshake1.Active = bIsUartActive;
                parameters.XonXoffHandshakeFromHost1.Active = bIsUartActive;
                parameters.XonXoffHandshakeToHost1.Active = bIsUartActive;
                parameters.ReceiveBufferSize1.Active = bIsUartActive;
                parameters.TransmitBufferSize1.Active = bIsUartActive;
                parameters.Newline1.Active = bIsUartActive;

                // Same pattern as the first port, driven by the second UART flag.
                bIsUartActive = base.IsUart2Active;
                parameters.Baudrate2.Active = bIsUartActive;
                parameters.Baudrate2.DefaultValue = 9;
                parameters.Parity2.Active = bIsUartActive;
                parameters.Databits2.Active = bIsUartActive;
                parameters.Stopbits2.Active = bIsUartActive;
                parameters.RtsCtsHandshake2.Active = bIsUartActive;
                parameters.EnqAckHandshake2.Active = bIsUartActive;
                parameters.XonXoffHandshakeFromHost2.Active = bIsUartActive;
                parameters.XonXoffHandshakeToHost2.Active = bIsUartActive;
                parameters.ReceiveBufferSize2.Active = bIsUartActive;
                parameters.TransmitBufferSize2.Active = bIsUartActive;
                parameters.Newline2.Active = bIsUartActive;

                // Same pattern, driven by the third UART flag.
                bIsUartActive = base.IsUart3Active;
                parameters.Baudrate3.Active = bIsUartActive;
                parameters.Baudrate3.DefaultValue = 9;
                parameters.Parity3.Active = bIsUartActive;
                parameters.Databits3.Active = bIsUartActive;
                parameters.Stopbits3.Active = bIsUartActive;
                parameters.RtsCtsHandshake3.Active = bIsUartActive;
                parameters.EnqAckHandshake3.Active = bIsUartActive;
                parameters.XonXoffHandshakeFromHost3.Active = bIsUartActive;
                parameters.XonXoffHandshakeToHost3.Active = bIsUartActive;
                parameters.ReceiveBufferSize3.Active = bIsUartActive;
                parameters.TransmitBufferSize3.Active = bIsUartActive;
                parameters.Newline3.Active = bIsUartActive;

                // Same pattern, driven by the fourth UART flag.
                bIsUartActive = base.IsUart4Active;
                parameters.Baudrate4.Active = bIsUartActive;
                parameters.Baudrate4.DefaultValue = 9;
                parameters.Parity4.Active = bIsUartActive;
                parameters.Databits4.Active = bIsUartActive;
                parameters.Stopbits4.Active = bIsUartActive;
                parameters.RtsCtsHandshake4.Active = bIsUartActive;
                parameters.EnqAckHandshake4.Active = bIsUartActive;
                parameters.XonXoffHandshakeFromHost4.Active = bIsUartActive;
                parameters.XonXoffHandshakeToHost4.Active = bIsUartActive;
                parameters.ReceiveBufferSize4.Active = bIsUartActive;
                parameters.TransmitBufferSize4.Active = bIsUartActive;
                parameters.Newline4.Active = bIsUartActive;

                // Same pattern, driven by the fifth UART flag.
                bIsUartActive = base.IsUart5Active;
                parameters.Baudrate5.Active = bIsUartActive;
                parameters.Baudrate5.DefaultValue = 9;
                parameters.Parity5.Active = bIsUartActive;
                parameters.Databits5.Active = bIsUartActive;
                parameters.Stopbits5.Active = bIsUartActive;
                parameters.RtsCtsHandshake5.Active = bIsUartActive;
                parameters.EnqAckHandshake5.Active = bIsUartActive;
                parameters.XonXoffHandshakeFromHost5.Active = bIsUartActive;
                parameters.XonXoffHandshakeToHost5.Active = bIsUartActive;
                parameters.ReceiveBufferSize5.Active = bIsUartActive;
                parameters.TransmitBufferSize5.Active = bIsUartActive;
                parameters.Newline5.Active = bIsUartActive;

                // Disabled whatever options are installed.
                parameters.LowDiameter.Active = false;

                bool bIsNicActive = false;
                
                // The network parameters below are gated on the WLAN flag, so they become active
                // only when the base class reports WLAN as active.
                bIsNicActive = base.IsWlanActive;
                parameters.NewlineNet.Active = bIsNicActive;

				parameters.IpSelection.Active = bIsNicActive;
				parameters.IpAddress.Active = bIsNicActive;
				parameters.Netmask.Active = bIsNicActive;
				parameters.DefaultRouter.Active = bIsNicActive;
				parameters.NameServer.Active = bIsNicActive;
                parameters.SystemLocation.Active = bIsNicActive;
				parameters.TcpPort.Active = bIsNicActive;
				parameters.AlertMailToAddress.Active = bIsNicActive;
				parameters.IonClientEnable.Active = bIsNicActive;
				parameters.AvalancheAgentAddress.Active = bIsNicActive;
				parameters.AlertNotificationMethod.Active = bIsNicActive;
				parameters.SystemContact.Active = bIsNicActive;
                parameters.SmtpAddress.Active = bIsNicActive;
				parameters.SmtpFromDhcp.Active = bIsNicActive;
				parameters.SmtpPort.Active = bIsNicActive;
                parameters.PrinterName.Active = bIsNicActive;
                parameters.PrimaryWins.Active = bIsNicActive;
                parameters.SecondaryWins.Active = bIsNicActive;
                parameters.Family.Active = bIsNicActive;
                parameters.SnmpSystemName.Active = bIsNicActive;
                parameters.SnmpAutFailureTrap.Active = bIsNicActive;
                parameters.SnmpReadCommunity.Active = bIsNicActive;
                parameters.SnmpWriteCommunity.Active = bIsNicActive;
				// Kept inactive even when the network flag is set, unlike Roaming on the next
				// line.
				parameters.RoamingWithoutRoamingOff.Active = false;
				parameters.Roaming.Active = bIsNicActive;
				parameters.Channel.Active = bIsNicActive;
				parameters.AdHoc.Active = bIsNicActive;
				parameters.AlertMailFromAddress.Active = bIsNicActive;
				parameters.AvalancheAgentMode.Active = bIsNicActive;
				parameters.AvalancheAgentPort.Active = bIsNicActive;
				parameters.AvalancheAgentPassword.Active = bIsNicActive;
				parameters.AvalancheAgentUser.Active = bIsNicActive;
				parameters.HpJetAdmin.Active = bIsNicActive;
                parameters.SetupKey.Active = bIsNicActive;
                parameters.TrapEnable1.Active = bIsNicActive;
                parameters.TrapAddress1.Active = bIsNicActive;
                parameters.TrapPort1.Active = bIsNicActive;
                parameters.TrapCommunity1.Active = bIsNicActive;
                parameters.TrapName1.Active = bIsNicActive;
                parameters.TrapEnable2.Active = bIsNicActive;
                parameters.TrapAddress2.Active = bIsNicActive;
                parameters.TrapPort2.Active = bIsNicActive;
                parameters.TrapCommunity2.Active = bIsNicActive;
                parameters.TrapName2.Active = bIsNicActive;
                parameters.TrapEnable3.Active = bIsNicActive;
                parameters.TrapAddress3.Active = bIsNicActive;
                parameters.TrapPort3.Active = bIsNicActive;
                parameters.TrapCommunity3.Active = bIsNicActive;
                parameters.TrapName3.Active = bIsNicActive;
                parameters.TrapEnable4.Active = bIsNicActive;
                parameters.TrapAddress4.Active = bIsNicActive;
                parameters.TrapPort4.Active = bIsNicActive;
                parameters.TrapCommunity4.Active = bIsNicActive;
                parameters.TrapName4.Active = bIsNicActive;

				// The flag is read again for the wireless group; it is the same WLAN property, so
				// both groups switch together.
				bIsNicActive = base.IsWlanActive;
				parameters.Ssid.Active = bIsNicActive;
				parameters.WepOnOff.Active = bIsNicActive;
				parameters.Wep1.Active = bIsNicActive;
				parameters.Wep2.Active = bIsNicActive;
				parameters.Wep3.Active = bIsNicActive;
				parameters.Wep4.Active = bIsNicActive;
				parameters.WepActiveKey.Active = bIsNicActive;
				parameters.Channel.Active = bIsNicActive;
				parameters.ApMacAddress.Active = bIsNicActive;
				parameters.SignalStrength.Active = bIsNicActive;
				parameters.Speed.Active = bIsNicActive;
				parameters.Region.Active = bIsNicActive;
				parameters.RegionUnlockCode.Active = bIsNicActive;
				parameters.WpaPresharedKey.Active = bIsNicActive;
				parameters.WpaEnable.Active = bIsNicActive;
				parameters.Wpa2Enable.Active = bIsNicActive;
				parameters.Region.Active = bIsNicActive;
				parameters.WlanActive.Active = bIsNicActive;
				parameters.EapType.Active = bIsNicActive;
				parameters.EapUser.Active = bIsNicActive;
				parameters.EapPassword.Active = bIsNicActive;
				parameters.InnerAuthentication.Active = bIsNicActive;
				parameters.OuterName.Active = bIsNicActive;
				parameters.CertificateAction.Active = bIsNicActive;
				parameters.CertificatePath.Active = bIsNicActive;
				parameters.CertificatePassword.Active = bIsNicActive;
				parameters.CertificateName.Active = bIsNicActive;
				parameters.CertValidation.Active = bIsNicActive;
				// Kept inactive while the surrounding authentication parameters follow the WLAN
				// flag.
				parameters.PACValidation.Active = false;
				parameters.ServerCommonName1.Active = bIsNicActive;
				parameters.ServerCommonName2.Active = bIsNicActive;
				parameters.AuthenticationState.Active = bIsNicActive;
				parameters.A8021xActive.Active = bIsNicActive;
				parameters.Authentication.Active = bIsNicActive;
                //Turn off any RFID parameters that don't apply to any Carnival models
                parameters.RfidEnable.Active = false;
                // RFID parameters are turned off unconditionally, as the comment above states.
                parameters.RfidRetries.Active = false;
                parameters.RfidTagAdjust.Active = false;
                parameters.RfidVoidText.Active = false;

				bool bIsBluetoothActive = false;
				
				// Every Bluetooth parameter follows the single Bluetooth flag from the base class.
				bIsBluetoothActive = base.IsBluetoothActive;
				parameters.BTAuthenticate.Active = bIsBluetoothActive;
				parameters.BTConnect.Active = bIsBluetoothActive;
				parameters.BTDeviceAddress.Active = bIsBluetoothActive;
				parameters.BTDeviceName.Active = bIsBluetoothActive;
				parameters.BTDiscover.Active = bIsBluetoothActive;
				parameters.BTEncrypt.Active = bIsBluetoothActive;
				parameters.BTPassKey.Active = bIsBluetoothActive;

				// Display, timer, battery, power and clip parameters are always active on this
				// model, independent of installed options.
				parameters.DisplayContrast.Active = true;
				parameters.DisplayOrientation.Active = true;
				parameters.SleepTimer.Active = true;
				parameters.StandbyTimer.Active = true;
				parameters.BatteryChargingStatus.Active = true;
				parameters.BatteryStatus.Active = true;
				parameters.BatteryVoltage.Active = true;
				parameters.LowPower.Active = true;
                parameters.ClipDefault.Active = true;
                // These parameters are always inactive on this model.
                parameters.RibbonConstant.Active = false;
                parameters.RibbonFactor.Active = false;
                parameters.LabelOffset.Active = false;
                parameters.UsbKeyboard.Active = false;
                parameters.ComInterface.Active = false;
                parameters.Emulation.Active = false;
                parameters.EmulationAdjustBase.Active = false;
                parameters.EmulationAdjustStop.Active = false;
                parameters.SetClock.Active = false;

                // Of the alert parameters set here, only the door-open alert is active.
                parameters.AlertCutterError.Active = false;
				parameters.AlertHeadLifted.Active = false;
				parameters.AlertOutOfRibbon.Active = false;
				parameters.AlertRibbonLow.Active = false;
				parameters.AlertDoorOpen.Active = true;
				parameters.PaperType.Active = false;
                parameters.SetClock.Active = false;
				parameters.PowerMode.Active = true;
				// Assigned again with the same value as earlier, so the result is still inactive.
				parameters.LowDiameter.Active = false;
			}
			catch(Exception exc)
			{
				// The new exception carries only the text of the original, including its stack
				// trace, after an "Error" line; the original is not attached as the inner
				// exception.
				throw new ApplicationException(String.Format("Error\n{0}", exc.ToString()));
			}
		}
	}
}
