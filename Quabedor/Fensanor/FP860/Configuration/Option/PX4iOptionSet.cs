/*
 * Describes the PX4i printer model for the configuration tool: its slots, the option boards that
 * may be offered for them, and which parameters are shown. The constructor builds a fixed list of
 * holders, installs a 200 dpi printhead and then calls Init, so later queries see a populated
 * printer. GetSupportedOptions cuts the assembly's options down to PX4i printheads plus every
 * non-printhead option. GetInstallableOptions narrows that list to what free holders accept, under
 * per-type limits. ManageParameters reads the device state (resolution, UART, LAN, WLAN, RFID) and
 * sets each parameter's Active flag to match.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fensanor.FP860.Configuration.Option
{
	public class PX4iOptionSet : Quabedor.Fingerprint.Core.Configuration.Option.OptionSetBase
	{
		public PX4iOptionSet()
		{
			// Holders are added in a fixed order, and each one's position in OptionHolders is what
			// the HolderNames cast below indexes, so reordering these lines changes which holder
			// that lookup reaches.
			OptionHolders.Add(new Quabedor.Fingerprint.Core.Configuration.Option.PrintheadHolder());
			OptionHolders.Add(new Quabedor.Fingerprint.Core.Configuration.Option.RamSimmHolder());
			// The flash SIMM holder is added twice, so up to two flash modules can be installed at
			// once.
			OptionHolders.Add(new Quabedor.Fingerprint.Core.Configuration.Option.FlashSimmHolder());
			OptionHolders.Add(new Quabedor.Fingerprint.Core.Configuration.Option.FlashSimmHolder());
			OptionHolders.Add(new Quabedor.Fingerprint.Core.Configuration.Option.RtcHolder());
			OptionHolders.Add(new Quabedor.Fingerprint.Core.Configuration.Option.NicBoardHolder());
			OptionHolders.Add(new Quabedor.Fingerprint.Core.Configuration.Option.InterfaceBoardHolder());
			// Caps how many DualSerialInterface boards GetInstallableOptions will offer; two
			// matches the two InterfaceBoardHolder slots added around it.
			_maxDualCards = 2;
			OptionHolders.Add(new Quabedor.Fingerprint.Core.Configuration.Option.InterfaceBoardHolder());
			// A new PX4i set starts with a 200 dpi printhead installed in the printhead holder, so
			// the printer is never configured without one.
			OptionHolders[(int)Quabedor.Fingerprint.Core.Configuration.Option.HolderNames.Printhead].Install(new PrintheadPX4i200());
			// Init runs only after every holder exists and the default printhead is in place.
			Init();
		}

		/// <summary>
		/// Builds a fresh list on each call from every option type GetOptionsInNamespace finds,
		/// keeping printheads only when they belong to this model.
		/// </summary>
		public override Quabedor.Fingerprint.Core.Configuration.Option.IOption[] GetSupportedOptions()
		{
			Fingerprint.Core.Configuration.Option.OptionsList rlist = new Fingerprint.Core.Configuration.Option.OptionsList();

			Fingerprint.Core.Configuration.Option.OptionsList optionsInAssembly = GetOptionsInNamespace(typeof(PX4iOptionSet).Namespace);
			foreach (Fingerprint.Core.Configuration.Option.IOption option in optionsInAssembly)
			{
				if (option is Fingerprint.Core.Configuration.Option.IPrinthead)
				{
					// A printhead is kept only if its class name contains "PX4i", as
					// PrintheadPX4i200 does; any other printhead class is dropped, while all
					// non-printhead options pass through unchanged.
					if (option.GetType().Name.IndexOf("PX4i") > -1)
					{
						rlist.Add(option);
					}
				}
				else
				{
					rlist.Add(option);
				}
			}
			return (Fingerprint.Core.Configuration.Option.IOption[])rlist.ToArray();
		}

		/// <summary>
		/// Returns the options a user may still add: only free holders are asked, each filters the
		/// supported list with SelectCompatibleOptions, and the per-type rules below then limit how
		/// many of each type may be installed.
		/// </summary>
		public override Fingerprint.Core.Configuration.Option.IOption[] GetInstallableOptions()
		{
			Fingerprint.Core.Configuration.Option.IOption[] supportedOptions = GetSupportedOptions();
			Fingerprint.Core.Configuration.Option.OptionsList installedOptions = GetInstalledOptionsList();

			// collect possible options for each free option holder
			Hashtable availableOptions = new Hashtable();
			foreach (Fingerprint.Core.Configuration.Option.HolderBase holder in OptionHolders)
			{
				if (holder.IsFree)
				{
					foreach (Fingerprint.Core.Configuration.Option.IOption  iOption in holder.SelectCompatibleOptions(supportedOptions))
					{
						Fingerprint.Core.Configuration.Option.OptionBase oi = (Fingerprint.Core.Configuration.Option.OptionBase) iOption;
						// Keying by type name means an option type offered by several free holders
						// appears only once in the result.
						if (availableOptions.ContainsKey(oi.GetType().Name) == false)
						{
							// Memory modules are offered whenever a free holder accepts them, with
							// no count check against installed ones.
							if (oi is Fingerprint.Core.Configuration.Option.IMemory)
								availableOptions.Add(oi.GetType().Name, oi);
							else if (oi is DualSerialInterface)
							{
								// Contains returns a count here: with one DualSerialInterface
								// installed, 1 < 2 so another is offered; with two installed it is
								// not.
								if (installedOptions.Contains(oi.GetType().Name) < _maxDualCards)
									availableOptions.Add(oi.GetType().Name, oi);
							}
							else if (oi is RfidModule)
							{
								// donothing
							}
							else if (installedOptions.Contains(oi.GetType().Name) < 1)
							{
								availableOptions.Add(oi.GetType().Name, oi);
							}
						}
					}
				}
			}

			// Values come from a Hashtable, so the order of the returned array is not fixed
			// between runs.
			Fingerprint.Core.Configuration.Option.IOption[] retList = new Fingerprint.Core.Configuration.Option.IOption[availableOptions.Values.Count];
			availableOptions.Values.CopyTo(retList, 0);
			return retList;
		}

		/// <summary>
		/// Sets each parameter's Active flag from the current hardware state; it swaps in
		/// resolution-specific parameters first, then walks serial, network, wireless and RFID
		/// groups in turn.
		/// </summary>
		public override void ManageParameters(Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol parameters)
		{
			try
			{
				int sdkVersion = 0;
				// The number after "FP" in DeviceInfo's type namespace becomes sdkVersion; a
				// namespace containing FP870 gives 870, and no match leaves it at 0.
				Match m = Regex.Match(DeviceInfo.GetType().Namespace, @"FP(\d+)");
				if (m.Success)
				{
					sdkVersion = int.Parse(m.Groups[1].Value);
				}

                // Length, width, X start and print speed are replaced with objects for the
                // printhead resolution, so these settings follow the installed printhead.
                if (Is300dpi)
                {
                    parameters.SetLengtParameter(new Quabedor.Fingerprint.Core.Configuration.Parameter.Length_PX4i300dpiParameter());
                    parameters.SetWidthParameter(new Quabedor.Fingerprint.Core.Configuration.Parameter.Width_PX4i300dpiParameter());
                    parameters.SetXstartParameter(new Quabedor.Fingerprint.Core.Configuration.Parameter.Xstart_PX4i300dpiParameter());
                    parameters.SetPrintSpeedParameter(new Quabedor.Fingerprint.Core.Configuration.Parameter.Printspeed_PX4i300dpiParameter());
                }
                else
                {
                    parameters.SetLengtParameter(new Quabedor.Fingerprint.Core.Configuration.Parameter.Length_PX4i200dpiParameter());
                    parameters.SetWidthParameter(new Quabedor.Fingerprint.Core.Configuration.Parameter.Width_PX4i200dpiParameter());
                    parameters.SetXstartParameter(new Quabedor.Fingerprint.Core.Configuration.Parameter.Xstart_PX4i200dpiParameter());
                    parameters.SetPrintSpeedParameter(new Quabedor.Fingerprint.Core.Configuration.Parameter.Printspeed_PX4i200dpiParameter());
                }

					bool active = false;

				// serial 1
				active = IsUart1Active;
					// Each UART block applies one port's state to the same eleven serial settings,
					// so an inactive port hides its baud rate, framing, handshakes, buffers and
					// newline together.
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

				// serial 2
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

				// serial 3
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

				// serial 4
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

				// serial 5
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


				// LowDiameter is shown on every PX4i, independent of installed boards.
				parameters.LowDiameter.Active = true;

				// The network settings below share one flag that is true when either a wired or a
				// wireless interface is active.
				active = IsLanActive || IsWlanActive;

				// hp jetadmin depends on SDK 870
				if (sdkVersion >= 870)
				{
					parameters.HpJetAdmin.Active = active;
					parameters.SetupKey.Active = active;
				}
				else
				{
					parameters.HpJetAdmin.Active = false;
					parameters.SetupKey.Active = false;
				}

					// Addressing, SNMP, alert mail, Avalanche agent, WINS and DDNS settings all
					// follow that shared network flag.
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

					// The four trap destinations each have the same five fields, all driven by the
					// network flag.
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

				// Wireless settings follow the WLAN state alone, so a wired-only printer hides
				// SSID, WEP/WPA keys, EAP and certificate settings.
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
					// Speed is set inactive in every case, whatever the WLAN state.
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
					parameters.A8021xActive.Active = active;

				// The four RFID settings are shown only when the RFID state property reports an
				// active module.
				active = IsRfidActive;

					parameters.RfidEnable.Active = active;
					parameters.RfidRetries.Active = active;
					parameters.RfidTagAdjust.Active = active;
					parameters.RfidVoidText.Active = active;
			}
			catch (Exception ex)
			{
				// Any failure is rethrown as an ApplicationException whose message holds the
				// original exception's full text; the original is not attached as InnerException.
				throw new ApplicationException(string.Format("Error\n{0}", ex.ToString()));
			}
		}
	}
}
