/*
 * Models the option layout of a single-head PF4i printer: it lists the options it accepts, works
 * out which can still be added, and sets which configuration parameters are active. The
 * constructor fills OptionHolders in a fixed order and installs the default printhead into the
 * first holder. GetSupportedOptions filters every option found in the assembly by printhead type
 * name. GetInstallableOptions hands that result to each free holder and drops kinds that are
 * already installed, using the installed list and _maxDualCards. ManageParameters reads the
 * resolution, UART, LAN, WLAN and RFID flags from the base class and a model number parsed from
 * DeviceInfo's namespace, then sets the Active flag of each parameter in the passed collection in
 * place.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fensanor.FP860.Configuration.Option
{
	/// <summary>
	/// Option-Installation Compatibility Class für PF4i Einzeldrucker.
	/// </summary>
	public class PF4iOptionSet : OptionSetBase
	{
		/// <summary>
		/// Holder order matters here, because the default printhead is installed by index into
		/// OptionHolders[0], so PrintheadHolder must stay the first one added.
		/// </summary>
		public PF4iOptionSet()
		{
			// Flash SIMM gets two holders while every other kind gets one, so
			// GetInstallableOptions keeps offering flash while either flash holder is still free.
			this.OptionHolders.Add(new PrintheadHolder());
			this.OptionHolders.Add(new RamSimmHolder());
			this.OptionHolders.Add(new FlashSimmHolder());
			this.OptionHolders.Add(new FlashSimmHolder());
			this.OptionHolders.Add(new RtcHolder());
			this.OptionHolders.Add(new NicBoardHolder());
			this.OptionHolders.Add(new InterfaceBoardHolder());

			// only one card is supported for single head systems
			_maxDualCards = 1;

			// install default printhead
			this.OptionHolders[(int)HolderNames.Printhead].Install(new PrintheadPF4i200());

			// Init runs last, after the holders, the dual card limit and the default printhead are
			// in place, so it sees the finished layout.
			this.Init();
		}

		/// <summary>
		/// Bestimmt die mit dem Drucker kompatiblen Optionen
		/// </summary>
		/// <returns>Compatible Options</returns>
		public override IOption[] GetSupportedOptions()
		{
			// The result holds every option of the assembly that passes the filter below, whether
			// or not it is installed, and installing it is left to GetInstallableOptions.
			OptionsList supportedOptionList = new OptionsList();
			OptionsList allOptionsList = OptionSetBase.GetOptionsInNamespace(typeof(PF4iOptionSet).Namespace);

			foreach (IOption option in allOptionsList)
			{
				// Only printheads are filtered; memory, interface boards and all other option
				// kinds pass through unchanged.
				if (option is IPrinthead)
				{
					// The match is on the type name and is case-sensitive. For example,
					// PrintheadPF4i200 contains "PF4i" and is kept, while a printhead type whose
					// name lacks that text is dropped from the list.
					if (option.GetType().Name.IndexOf("PF4i") > -1)
					{
						supportedOptionList.Add(option);
					}
				}
				else
				{
					supportedOptionList.Add(option);
				}
			}

			// The list is cast to IOption[], so every element must implement IOption, which holds
			// here because only IOption values are added.
			return (IOption[])supportedOptionList.ToArray();
		}

		/// <summary>
		/// Bestimmt die installierbaren Optionen
		/// </summary>
		/// <returns>Installable Options</returns>
		public override IOption[] GetInstallableOptions()
		{
			//get all supported options of the device and convert to arrlist
			IOption[] options = this.GetSupportedOptions();

			//get installed options
			OptionsList _installed = this.GetInstalledOptionsList();

			//store installable options in hashtable to avoid doublettes
			Hashtable installableOptions = new Hashtable();

			//iterate all options and ask every holder for compatible options
			foreach (HolderBase holder in this.OptionHolders)
			{
				// Occupied holders are skipped entirely, so an option kind is offered only if at
				// least one holder that could take it is still free.
				if (holder.IsFree)
				{
					// Each compatible option is cast to OptionBase, so a compatible option not
					// derived from OptionBase would throw here. Options are keyed by type name, so
					// a kind accepted by several free holders appears once. RFID modules are never
					// offered, and any other kind not handled by a special case is offered only
					// while no option of that type name is installed.
					foreach (IOption option in holder.SelectCompatibleOptions(options))
					{
						//take general option base
						OptionBase temp = (OptionBase)option;

						//are there already other options of this kind in the hashtable?
						if (!installableOptions.ContainsKey(temp.GetType().Name))
						{
							//memory can be installed more than once, so no check needed
							if (temp is IMemory)
							{
								// Memory skips the installed-count check, so it stays installable
								// for as long as a free holder accepts it.
								installableOptions.Add(temp.GetType().Name, temp);
							}
								//dual serial card
							else if (temp is DualSerialInterface)
							{
								//but only once...
								if (_installed.Contains(temp.GetType().Name) < _maxDualCards)
								{
									// Contains is compared as a count of installed options with
									// this type name. With _maxDualCards set to 1 in the
									// constructor, no card installed gives 0 < 1, so the card is
									// offered, while one installed card gives 1 < 1, so it is not.
									installableOptions.Add(temp.GetType().Name, temp);
								}
							}
							else if (temp is RfidModule)
							{
								// do not install rfid module via client device software
							}
							else
							{
								//are there other options of this kind installed physically?
								if (_installed.Contains(temp.GetType().Name) < 1)
								{
									//ok, install it in the list
									installableOptions.Add(temp.GetType().Name, temp);
								}
							}
						}
					}
				}
			}

			//get hashtable values in array to return them
			IOption[] installableOptionsArray = new IOption[installableOptions.Values.Count];
			// Hashtable does not keep insertion order, so callers must not rely on the order of
			// the returned array.
			installableOptions.Values.CopyTo(installableOptionsArray, 0);
			return installableOptionsArray;
		}

        /// <summary>
        /// All work runs inside one try block, so any failure, including parsing the model number,
        /// reaches the caller as an ApplicationException whose message holds "Error" and the
        /// original exception text.
        /// </summary>
        public override void ManageParameters(ParameterCol parameters)
        {
            try
            {
                int printerType = 0;
                // The model number is the digit run that follows "FP" in the namespace of
                // DeviceInfo's runtime type. For example, a namespace containing FP870 yields 870.
                Match match = Regex.Match(DeviceInfo.GetType().Namespace, @"FP(\d+)");
                if (match.Success)
                {
                    // When the namespace has no FP followed by digits, printerType stays 0, which
                    // later counts as below 870.
                    printerType = int.Parse(match.Groups[1].Value);
                }

                // The resolution picks one of two matching sets, replacing length, width, X start
                // and print speed together so the four always belong to the same resolution.
                if (this.Is300dpi)
                {
                    parameters.SetLengtParameter(new Length_PF4i300dpiParameter());
                    parameters.SetWidthParameter(new Width_PF4i300dpiParameter());
                    parameters.SetXstartParameter(new Xstart_PF4i300dpiParameter());
                    parameters.SetPrintSpeedParameter(new Printspeed_PF4i300dpiParameter());
                }
                else
                {
                    parameters.SetLengtParameter(new Length_PF4i200dpiParameter());
                    parameters.SetWidthParameter(new Width_PF4i200dpiParameter());
                    parameters.SetXstartParameter(new Xstart_PF4i200dpiParameter());
                    parameters.SetPrintSpeedParameter(new Printspeed_PF4i200dpiParameter());
                }

                // manage
                bool isActive = false;

                // uart parameters
                isActive = this.IsUart1Active;
                // Each of the five UART blocks follows only its own flag, so all eleven settings
                // of a port are switched on or off as a group.
                parameters.Baudrate1.Active = isActive;
                parameters.Parity1.Active = isActive;
                parameters.Databits1.Active = isActive;
                parameters.Stopbits1.Active = isActive;
                parameters.RtsCtsHandshake1.Active = isActive;
                parameters.EnqAckHandshake1.Active = isActive;
                parameters.XonXoffHandshakeFromHost1.Active = isActive;
                parameters.XonXoffHandshakeToHost1.Active = isActive;
                parameters.ReceiveBufferSize1.Active = isActive;
                parameters.TransmitBufferSize1.Active = isActive;
                parameters.Newline1.Active = isActive;
                isActive = this.IsUart2Active;
                parameters.Baudrate2.Active = isActive;
                parameters.Parity2.Active = isActive;
                parameters.Databits2.Active = isActive;
                parameters.Stopbits2.Active = isActive;
                parameters.RtsCtsHandshake2.Active = isActive;
                parameters.EnqAckHandshake2.Active = isActive;
                parameters.XonXoffHandshakeFromHost2.Active = isActive;
                parameters.XonXoffHandshakeToHost2.Active = isActive;
                parameters.ReceiveBufferSize2.Active = isActive;
                parameters.TransmitBufferSize2.Active = isActive;
                parameters.Newline2.Active = isActive;
                isActive = this.IsUart3Active;
                parameters.Baudrate3.Active = isActive;
                parameters.Parity3.Active = isActive;
                parameters.Databits3.Active = isActive;
                parameters.Stopbits3.Active = isActive;
                parameters.RtsCtsHandshake3.Active = isActive;
                parameters.EnqAckHandshake3.Active = isActive;
                parameters.XonXoffHandshakeFromHost3.Active = isActive;
                parameters.XonXoffHandshakeToHost3.Active = isActive;
                parameters.ReceiveBufferSize3.Active = isActive;
                parameters.TransmitBufferSize3.Active = isActive;
                parameters.Newline3.Active = isActive;
                isActive = this.IsUart4Active;
                parameters.Baudrate4.Active = isActive;
                parameters.Parity4.Active = isActive;
                parameters.Databits4.Active = isActive;
                parameters.Stopbits4.Active = isActive;
                parameters.RtsCtsHandshake4.Active = isActive;
                parameters.EnqAckHandshake4.Active = isActive;
                parameters.XonXoffHandshakeFromHost4.Active = isActive;
                parameters.XonXoffHandshakeToHost4.Active = isActive;
                parameters.ReceiveBufferSize4.Active = isActive;
                parameters.TransmitBufferSize4.Active = isActive;
                parameters.Newline4.Active = isActive;
                isActive = this.IsUart5Active;
                parameters.Baudrate5.Active = isActive;
                parameters.Parity5.Active = isActive;
                parameters.Databits5.Active = isActive;
                parameters.Stopbits5.Active = isActive;
                parameters.RtsCtsHandshake5.Active = isActive;
                parameters.EnqAckHandshake5.Active = isActive;
                parameters.XonXoffHandshakeFromHost5.Active = isActive;
                parameters.XonXoffHandshakeToHost5.Active = isActive;
                parameters.ReceiveBufferSize5.Active = isActive;
                parameters.TransmitBufferSize5.Active = isActive;
                parameters.Newline5.Active = isActive;
                //  always enabled
                parameters.LowDiameter.Active = true;

                // net parameters
                isActive = this.IsLanActive || this.IsWlanActive;
                // For example, with LAN active, a model of 870 or higher enables HpJetAdmin and
                // SetupKey, while 860 or an unmatched namespace (0) turns both off even though the
                // network is up.
                if (printerType >= 870)
                {
                    parameters.HpJetAdmin.Active = isActive;
                    parameters.SetupKey.Active = isActive;
                }
                else
                {
                    parameters.HpJetAdmin.Active = false;
                    parameters.SetupKey.Active = false;
                }

                // The rest of the network block follows the combined LAN-or-WLAN flag, so a
                // printer with only wireless still gets its IP, SMTP, SNMP, Avalanche and DDNS
                // settings enabled.
                parameters.NewlineNet.Active = isActive;
                parameters.IpSelection.Active = isActive;
                parameters.IpAddress.Active = isActive;
                parameters.Netmask.Active = isActive;
                parameters.DefaultRouter.Active = isActive;
                parameters.NameServer.Active = isActive;
                parameters.SystemLocation.Active = isActive;
                parameters.TcpPort.Active = isActive;
                parameters.AlertMailToAddress.Active = isActive;
                parameters.IonClientEnable.Active = isActive;
                parameters.AvalancheAgentAddress.Active = isActive;
                parameters.AlertNotificationMethod.Active = isActive;
                parameters.SystemContact.Active = isActive;
                parameters.SmtpAddress.Active = isActive;
                parameters.SmtpFromDhcp.Active = isActive;
                parameters.SmtpPort.Active = isActive;
                parameters.PrinterName.Active = isActive;
                parameters.PrimaryWins.Active = isActive;
                parameters.SecondaryWins.Active = isActive;
                parameters.Family.Active = isActive;
                parameters.SnmpSystemName.Active = isActive;
                parameters.SnmpAutFailureTrap.Active = isActive;
                parameters.SnmpReadCommunity.Active = isActive;
                parameters.SnmpWriteCommunity.Active = isActive;
                parameters.AlertMailFromAddress.Active = isActive;
                parameters.AvalancheAgentMode.Active = isActive;
                parameters.AvalancheAgentPort.Active = isActive;
                parameters.AvalancheAgentPassword.Active = isActive;
                parameters.AvalancheAgentUser.Active = isActive;
                parameters.NetStatus.Active = isActive;
                parameters.DdnsAlias.Active = isActive;
                parameters.DdnsTsigkey.Active = isActive;
                parameters.DdnsTsigkeyname.Active = isActive;
                parameters.TimeServer.Active = isActive;
                parameters.DdnsZone.Active = isActive;
                parameters.DdnsRegistered.Active = isActive;
                parameters.DdnsMode.Active = isActive;

                // trap 1
                parameters.TrapEnable1.Active = isActive;
                // All four trap blocks reuse the network flag, because isActive is not reassigned
                // until the wireless block below.
                parameters.TrapAddress1.Active = isActive;
                parameters.TrapPort1.Active = isActive;
                parameters.TrapCommunity1.Active = isActive;
                parameters.TrapName1.Active = isActive;
                // trap 2
                parameters.TrapEnable2.Active = isActive;
                parameters.TrapAddress2.Active = isActive;
                parameters.TrapPort2.Active = isActive;
                parameters.TrapCommunity2.Active = isActive;
                parameters.TrapName2.Active = isActive;
                // trap 3
                parameters.TrapEnable3.Active = isActive;
                parameters.TrapAddress3.Active = isActive;
                parameters.TrapPort3.Active = isActive;
                parameters.TrapCommunity3.Active = isActive;
                parameters.TrapName3.Active = isActive;
                // trap 4
                parameters.TrapEnable4.Active = isActive;
                parameters.TrapAddress4.Active = isActive;
                parameters.TrapPort4.Active = isActive;
                parameters.TrapCommunity4.Active = isActive;
                parameters.TrapName4.Active = isActive;

                // wlan device parameter
                isActive = IsWlanActive;
                // The wireless block depends on the WLAN flag alone, so a wired-only printer keeps
                // SSID, WEP, WPA, EAP and certificate settings inactive.
                parameters.Ssid.Active = isActive;
                parameters.Wep1.Active = isActive;
                parameters.Wep2.Active = isActive;
                parameters.Wep3.Active = isActive;
                parameters.Wep4.Active = isActive;
                parameters.WepActiveKey.Active = isActive;
                parameters.Channel.Active = isActive;
                parameters.ApMacAddress.Active = isActive;
                parameters.SignalStrength.Active = isActive;
                // Speed is set inactive whatever the WLAN state is.
                parameters.Speed.Active = false;
                parameters.Region.Active = isActive;
                parameters.RegionUnlockCode.Active = isActive;
                parameters.WpaPresharedKey.Active = isActive;
                parameters.WpaEnable.Active = isActive;
                parameters.Region.Active = isActive;
                parameters.WlanActive.Active = isActive;
                parameters.EapType.Active = isActive;
                parameters.EapUser.Active = isActive;
                parameters.EapPassword.Active = isActive;
                parameters.InnerAuthentication.Active = isActive;
                parameters.OuterName.Active = isActive;
                parameters.CertificateAction.Active = isActive;
                parameters.CertificatePath.Active = isActive;
                parameters.CertificatePassword.Active = isActive;
                parameters.CertificateName.Active = isActive;
                parameters.CertValidation.Active = isActive;
                parameters.ServerCommonName1.Active = isActive;
                parameters.ServerCommonName2.Active = isActive;
                parameters.AuthenticationState.Active = isActive;
                parameters.A8021xActive.Active = isActive;

                // The four RFID settings depend only on the RFID flag, independent of the holders,
                // since GetInstallableOptions never offers an RFID module.
                isActive = IsRfidActive;
                // rfid service
                parameters.RfidEnable.Active = isActive;
                parameters.RfidRetries.Active = isActive;
                parameters.RfidTagAdjust.Active = isActive;
                parameters.RfidVoidText.Active = isActive;
            }
            catch (Exception ex)
            {
                // The original exception is not passed on as an inner exception, so its type and
                // stack trace survive only as text inside this message.
                throw new ApplicationException(String.Format("Error\n{0}", ex.ToString()));
            }
        }
    }
}
