/*
 * Describes the options and parameters of one printer configuration. The constructor fills
 * OptionHolders with the mainboard slots, installs a default printhead and then calls Init.
 * GetSupportedOptions collects every option type in this namespace, keeping only printheads whose
 * type name contains "PF2i". GetInstallableOptions filters that set by free slots and per-type
 * install limits, using the installed options as counts. ManageParameters sets hardware defaults
 * and ranges, then switches whole parameter groups on or off from the inherited
 * IsUart1Active…IsUart5Active, IsLanActive and IsWlanActive flags.
 */
using System;
using System.Collections;

using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fensanor.FP800.Configuration.Option
{
// PF2i Option
	/// <summary>
	/// Configuration utility.
	/// </summary>
	public class PF2iOptionSet : OptionSetBase
	{
		/// <summary>
		/// Create a new instance of the option set.
		/// </summary>
		public PF2iOptionSet()
		{
			// free mainboard slots
			OptionHolders.Add(new PrintheadHolder());
			OptionHolders.Add(new RamSimmHolder());
			// The flash holder is added twice, giving two flash slots; GetInstallableOptions
			// visits each free one, but its hashtable keyed by type name still offers each flash
			// type only once.
			OptionHolders.Add(new FlashSimmHolder());
			OptionHolders.Add(new FlashSimmHolder());
			OptionHolders.Add(new RtcHolder());
			OptionHolders.Add(new NicBoardHolder());
			OptionHolders.Add(new InterfaceBoardHolder());

			// option constraints
			_maxDualCards = 1;

			// load default 
			OptionHolders[(int)HolderNames.Printhead].Install(new PrintheadPF2i200());
			// Init runs after the default printhead is installed, so it sees the full holder list
			// with the printhead already in place.
			Init();
		}

		/// <summary>
		/// Find the options supported by an other firmware, without a detailed knowledge of printer hardware, i.e. mainboard and compatibility between hardware.
		/// </summary>
		/// <returns>The supported options.</returns>
		public override IOption[] GetSupportedOptions()
		{
			OptionsList list = new OptionsList();
			// Every option type found in this class's namespace is a candidate; the loop below
			// only narrows the printheads.
			OptionsList all = GetOptionsInNamespace(typeof(PF2iOptionSet).Namespace);

			foreach (IOption item in all)
			{	
				if (item is IPrinthead)
				{
					// The substring test is case-sensitive: a type named PrintheadPF2i200 gives
					// IndexOf 9 and is kept, while a printhead type without "PF2i" in its name
					// gives -1 and is dropped.
					if (item.GetType().Name.IndexOf("PF2i") > -1)
					{
						list.Add(item);
					}
				}
				else
				{
					// Options that are not printheads pass through unfiltered.
					list.Add(item);
				}
			}

			return (IOption[])list.ToArray();
		}

		/// <summary>
		/// Find the options installable in the current printer.
		/// </summary>
		/// <returns>The possible options.</returns>
		public override IOption[] GetInstallableOptions()
		{
			// Supported options and the installed snapshot are computed once, so install counts do
			// not change while the loop runs.
			IOption[] supported = GetSupportedOptions();
			OptionsList installed = GetInstalledOptionsList();
			// Keyed by type name, so the same option type offered by several free holders ends up
			// as a single entry.
			Hashtable compatible = new Hashtable();

			// find all the compatible hardware
			foreach (HolderBase item in OptionHolders)
			{
				// there is free space
				if (item.IsFree)
				{
					// Only free holders contribute; an occupied holder offers nothing, even for
					// options it would accept.
					foreach (IOption option in item.SelectCompatibleOptions(supported))
					{
						// Each selected option must derive from OptionBase, otherwise this cast
						// throws InvalidCastException.
						OptionBase entry = ((OptionBase)option);

						// no duplicates
						if (compatible.ContainsKey(entry.GetType().Name))
						{	// do nothing
						}
						else if (entry is IMemory)
						{	// mainboard kind of option
							// Memory options are added without checking install counts; the only
							// limit is that a free compatible holder exists.
							compatible.Add(entry.GetType().Name, entry);
						}
						else if (entry is DualSerialInterface)
						{	// can install some maximum of this card
							// The result of Contains is compared as a count: with _maxDualCards =
							// 1, a dual serial card is offered only while 0 of that type are
							// installed, and raising the limit to 2 would allow one more.
							if (installed.Contains(entry.GetType().Name) < _maxDualCards)
							{
								compatible.Add(entry.GetType().Name, entry);
							}
						}
						else if (entry is RfidModule)
						{	// not offered here
						}
						else
						{	// can install only one card at a time
							// Every other option type is offered only while none of that type is
							// installed.
							if (installed.Contains(entry.GetType().Name) < 1)
							{
								compatible.Add(entry.GetType().Name, entry);
							}
						}
					}
				}
			}

			// return the array
			IOption[] print = new IOption[compatible.Values.Count];
			// Hashtable values come out in no defined order, so the returned array does not follow
			// holder order.
			compatible.Values.CopyTo(print, 0);
			return print;
		}


		/// <summary>
		/// Manage the dependencies between all the options.
		/// </summary>
		/// <param name="parameters">The parameters to update.</param>
		public override void ManageParameters(ParameterCol parameters)
		{
			try
			{
				// hardware paramters
				parameters.Length.DefaultValue = 1200;
				// Default width plus default Xstart is 424 + 24 = 448, the maximum allowed for
				// each.
				parameters.Width.DefaultValue = 424;
				parameters.Width.MaxValue = 448;
				parameters.Xstart.DefaultValue = 24;
				parameters.Xstart.MaxValue = 448;
				// The default speed equals the minimum, leaving 100 to 200 as the allowed range.
				parameters.Printspeed.DefaultValue = 100;
				parameters.Printspeed.MinValue = 100;
				parameters.Printspeed.MaxValue = 200;

				// UART 1 (RS-232)
				bool active = false;

				// adapt the element to the hardware
				active = IsUart1Active;
				// The eleven parameters of each UART share one flag, so a port's settings are
				// shown or hidden together; the four blocks below repeat this for ports 2 to 5.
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

				// UART 2 (RS-232 or RS-422)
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

				// UART 3 (RS-232)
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

				// UART 4 (RS-232)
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

				// UART 5 (RS-232 or RS-422)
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

				// LowDiameter is switched on unconditionally, independent of any hardware flag.
				parameters.LowDiameter.Active = true;

				// Ethernet TCP/IP
				active = (IsLanActive || IsWlanActive);
				// Network settings are active when either LAN or WLAN is present, so a
				// wireless-only printer still gets the IP, SNMP, trap and mail parameters.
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
				// This subset depends on WLAN alone, narrower than the TCP/IP group above.
				parameters.Ssid.Active = active;
				parameters.Wep1.Active = active;
				parameters.Wep2.Active = active;
				parameters.Wep3.Active = active;
				parameters.Wep4.Active = active;
				parameters.WepActiveKey.Active = active;
				parameters.Channel.Active = active;
				parameters.ApMacAddress.Active = active;
				parameters.SignalStrength.Active = active;
				// Speed stays inactive even when WLAN is present.
				parameters.Speed.Active = false;
				parameters.Region.Active = active;
				parameters.RegionUnlockCode.Active = active;
				// WPA settings are always inactive, whatever the WLAN state.
				parameters.WpaPresharedKey.Active = false;
				parameters.WpaEnable.Active = false;
				parameters.Region.Active = active;
				parameters.WlanActive.Active = active;
				// Reset to false, so every 802.1x and RFID parameter below is deactivated; no
				// hardware flag drives them here.
				active = false;

				// 802.1x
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
				parameters.PACValidation.Active = false;
				parameters.ServerCommonName1.Active = active;
				parameters.ServerCommonName2.Active = active;
				parameters.AuthenticationState.Active = active;
				parameters.A8021xActive.Active = active;

				// RFID
				parameters.RfidEnable.Active = active;
				// Like RfidEnable, the RFID settings stay off, which matches GetInstallableOptions
				// never offering an RfidModule.
				parameters.RfidRetries.Active = active;
				parameters.RfidTagAdjust.Active = active;
				parameters.RfidVoidText.Active = active;

				// Other
				parameters.HpJetAdmin.Active = false;
				// These "Other" parameters are hidden unconditionally.
				parameters.SetupKey.Active = false;
				parameters.AlertDoorOpen.Active = false;
			}
			catch (Exception error)
			{
				// The message holds the full ToString text of the caught exception, stack trace
				// included, after an "Error" line; the original is not kept as InnerException.
				throw new ApplicationException(string.Format("Error\n{0}", error.ToString()));
			}
		}
	}
}
