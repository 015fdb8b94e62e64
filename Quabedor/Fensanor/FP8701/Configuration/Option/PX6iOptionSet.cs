/*
 * Builds the FP8701 option set for the PX6i on top of the FP860 one. The constructor puts a PX6i
 * 200 printhead into the inherited printhead holder. GetSupportedOptions offers only the PX6i 200
 * and 300 printheads, next to the inherited options that are not printheads. ManageParameters
 * copies the current printhead's length, width, X start and speed limits into a ParameterCol. It
 * then switches each group of interface parameters on or off from the base class's UART, LAN, WLAN
 * and RFID state.
 */
using System;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fensanor.FP8701.Configuration.Option
{
	public class PX6iOptionSet : Quabedor.Fensanor.FP860.Configuration.Option.PX6iOptionSet
	{
		/// <summary>
		/// The base constructor has already filled OptionHolders, so the loop finds the printhead
		/// the FP860 set installed. Only the first PrintheadHolder is changed, and if there is none
		/// the inherited setup is left as it is.
		/// </summary>
		public PX6iOptionSet()
		{
			// replace the installed printhead with the PX6i 200 printhead
			foreach (Quabedor.Fingerprint.Core.Configuration.Option.HolderBase holder in base.OptionHolders)
			{
				if (holder is PrintheadHolder)
				{
					holder.UnInstall();
					holder.Install(new PrintheadPX6i200());
					// Leaving the loop right away keeps any later PrintheadHolder untouched.
					break;
				}
			}
		}

		/// <summary>
		/// Filters the inherited list and then appends the two PX6i heads. The result keeps the
		/// base's non-printhead options in the base's order, then the 200, then the 300. For
		/// example, base options [A, H, B], with H a printhead, give [A, B, PX6i200, PX6i300]. Each
		/// call creates new printhead instances.
		/// </summary>
		public override Quabedor.Fingerprint.Core.Configuration.Option.IOption[] GetSupportedOptions()
		{
			Quabedor.Fingerprint.Core.Configuration.Option.OptionsList list = new Quabedor.Fingerprint.Core.Configuration.Option.OptionsList();
			foreach (Quabedor.Fingerprint.Core.Configuration.Option.IOption option in base.GetSupportedOptions())
			{
				// Any option implementing IPrinthead is dropped, so no FP860 printhead stays
				// selectable next to the PX6i ones.
				if (!(option is Quabedor.Fingerprint.Core.Configuration.Option.IPrinthead))
					list.Add(option);
			}
			list.Add(new PrintheadPX6i200());
			list.Add(new PrintheadPX6i300());

			return (Quabedor.Fingerprint.Core.Configuration.Option.IOption[])list.ToArray();
		}

		/// <summary>
		/// The outer handler turns any failure in the flag settings into an ApplicationException.
		/// The inner handler below keeps printhead problems from stopping the rest, so the group
		/// flags are still set when no printhead data can be read.
		/// </summary>
		public override void ManageParameters(Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol parameters)
		{
			try
			{
				#region Commands
				// ignore exceptions while applying the printhead defaults
				try
				{
					// GetPrinthead is called again for every value. If it throws or returns null,
					// the exception is swallowed and only the assignments made before it keep
					// their new values.
					parameters.Length.DefaultValue = base.GetPrinthead().LengthDefault;
					// The default width is the space to the right of the default X start, and
					// width and X start are both capped at the full dot count. For example, 832
					// dots and an X start of 32 give a default width of 800, and both maxima are
					// 832.
					parameters.Width.DefaultValue = base.GetPrinthead().WidthDots - base.GetPrinthead().XstartDefault;
					parameters.Width.MaxValue = base.GetPrinthead().WidthDots;
					parameters.Xstart.DefaultValue = base.GetPrinthead().XstartDefault;
					parameters.Xstart.MaxValue = base.GetPrinthead().WidthDots;
					parameters.Printspeed.DefaultValue = base.GetPrinthead().PrintSpeedDefault;
					parameters.Printspeed.MinValue = base.GetPrinthead().PrintSpeedMin;
					parameters.Printspeed.MaxValue = base.GetPrinthead().PrintSpeedMax;
				}
				catch
				{}
				#endregion

				#region Networking commands
				// One flag is reused for every group below, and each group reads it fresh from the
				// base state, so a group is either wholly shown or wholly hidden.
				bool flag = false;

				// UART 1 parameters
				flag = base.IsUart1Active;
				// All eleven serial settings of a port follow that port's state, and ports 2 to 5
				// repeat the same pattern with their own suffix.
				parameters.Baudrate1.Active = flag;
				parameters.Parity1.Active = flag;
				parameters.Databits1.Active = flag;
				parameters.Stopbits1.Active = flag;
				parameters.RtsCtsHandshake1.Active = flag;
				parameters.EnqAckHandshake1.Active = flag;
				parameters.XonXoffHandshakeFromHost1.Active = flag;
				parameters.XonXoffHandshakeToHost1.Active = flag;
				parameters.ReceiveBufferSize1.Active = flag;
				parameters.TransmitBufferSize1.Active = flag;
				parameters.Newline1.Active = flag;
				// UART 2 parameters
				flag = base.IsUart2Active;
				parameters.Baudrate2.Active = flag;
				parameters.Parity2.Active = flag;
				parameters.Databits2.Active = flag;
				parameters.Stopbits2.Active = flag;
				parameters.RtsCtsHandshake2.Active = flag;
				parameters.EnqAckHandshake2.Active = flag;
				parameters.XonXoffHandshakeFromHost2.Active = flag;
				parameters.XonXoffHandshakeToHost2.Active = flag;
				parameters.ReceiveBufferSize2.Active = flag;
				parameters.TransmitBufferSize2.Active = flag;
				parameters.Newline2.Active = flag;
				// UART 3 parameters
				flag = base.IsUart3Active;
				parameters.Baudrate3.Active = flag;
				parameters.Parity3.Active = flag;
				parameters.Databits3.Active = flag;
				parameters.Stopbits3.Active = flag;
				parameters.RtsCtsHandshake3.Active = flag;
				parameters.EnqAckHandshake3.Active = flag;
				parameters.XonXoffHandshakeFromHost3.Active = flag;
				parameters.XonXoffHandshakeToHost3.Active = flag;
				parameters.ReceiveBufferSize3.Active = flag;
				parameters.TransmitBufferSize3.Active = flag;
				parameters.Newline3.Active = flag;
				// UART 4 parameters
				flag = base.IsUart4Active;
				parameters.Baudrate4.Active = flag;
				parameters.Parity4.Active = flag;
				parameters.Databits4.Active = flag;
				parameters.Stopbits4.Active = flag;
				parameters.RtsCtsHandshake4.Active = flag;
				parameters.EnqAckHandshake4.Active = flag;
				parameters.XonXoffHandshakeFromHost4.Active = flag;
				parameters.XonXoffHandshakeToHost4.Active = flag;
				parameters.ReceiveBufferSize4.Active = flag;
				parameters.TransmitBufferSize4.Active = flag;
				parameters.Newline4.Active = flag;
				// UART 5 parameters
				flag = base.IsUart5Active;
				parameters.Baudrate5.Active = flag;
				parameters.Parity5.Active = flag;
				parameters.Databits5.Active = flag;
				parameters.Stopbits5.Active = flag;
				parameters.RtsCtsHandshake5.Active = flag;
				parameters.EnqAckHandshake5.Active = flag;
				parameters.XonXoffHandshakeFromHost5.Active = flag;
				parameters.XonXoffHandshakeToHost5.Active = flag;
				parameters.ReceiveBufferSize5.Active = flag;
				parameters.TransmitBufferSize5.Active = flag;
				parameters.Newline5.Active = flag;

				// low diameter
				parameters.LowDiameter.Active = true;

				// LAN parameters
				flag = base.IsLanActive || base.IsWlanActive;
				// Either wired or wireless networking enables the shared network settings. A
				// WLAN-only unit therefore still shows the IP, SMTP, SNMP and Avalanche settings
				// and all four trap slots.
				parameters.HpJetAdmin.Active = flag;
				parameters.SetupKey.Active = flag;
				parameters.NewlineNet.Active = flag;
				parameters.IpSelection.Active = flag;
				parameters.IpAddress.Active = flag;
				parameters.Netmask.Active = flag;
				parameters.DefaultRouter.Active = flag;
				parameters.NameServer.Active = flag;
				parameters.SystemLocation.Active = flag;
				parameters.TcpPort.Active = flag;
				parameters.AlertMailToAddress.Active = flag;
				parameters.IonClientEnable.Active = flag;
				parameters.AvalancheAgentAddress.Active = flag;
				parameters.AlertNotificationMethod.Active = flag;
				parameters.SystemContact.Active = flag;
				parameters.SmtpAddress.Active = flag;
				parameters.SmtpFromDhcp.Active = flag;
				parameters.SmtpPort.Active = flag;
				parameters.PrinterName.Active = flag;
				parameters.PrimaryWins.Active = flag;
				parameters.SecondaryWins.Active = flag;
				parameters.Family.Active = flag;
				parameters.SnmpSystemName.Active = flag;
				parameters.SnmpAutFailureTrap.Active = flag;
				parameters.SnmpReadCommunity.Active = flag;
				parameters.SnmpWriteCommunity.Active = flag;
				parameters.AlertMailFromAddress.Active = flag;
				parameters.AvalancheAgentMode.Active = flag;
				parameters.AvalancheAgentPort.Active = flag;
				parameters.AvalancheAgentPassword.Active = flag;
				parameters.AvalancheAgentUser.Active = flag;
				parameters.TrapEnable1.Active = flag;
				parameters.TrapAddress1.Active = flag;
				parameters.TrapPort1.Active = flag;
				parameters.TrapCommunity1.Active = flag;
				parameters.TrapName1.Active = flag;
				parameters.TrapEnable2.Active = flag;
				parameters.TrapAddress2.Active = flag;
				parameters.TrapPort2.Active = flag;
				parameters.TrapCommunity2.Active = flag;
				parameters.TrapName2.Active = flag;
				parameters.TrapEnable3.Active = flag;
				parameters.TrapAddress3.Active = flag;
				parameters.TrapPort3.Active = flag;
				parameters.TrapCommunity3.Active = flag;
				parameters.TrapName3.Active = flag;
				parameters.TrapEnable4.Active = flag;
				parameters.TrapAddress4.Active = flag;
				parameters.TrapPort4.Active = flag;
				parameters.TrapCommunity4.Active = flag;
				parameters.TrapName4.Active = flag;

				// WLAN parameters
				flag = base.IsWlanActive;
				// Wireless-only settings such as the SSID, the WEP and WPA keys and the EAP and
				// 802.1x entries need WLAN itself, so LAN alone leaves them inactive.
				parameters.Ssid.Active = flag;
				parameters.Wep1.Active = flag;
				parameters.Wep2.Active = flag;
				parameters.Wep3.Active = flag;
				parameters.Wep4.Active = flag;
				parameters.WepActiveKey.Active = flag;
				parameters.Channel.Active = flag;
				parameters.ApMacAddress.Active = flag;
				parameters.SignalStrength.Active = flag;
				parameters.Speed.Active = flag;
				parameters.Region.Active = flag;
				parameters.RegionUnlockCode.Active = flag;
				parameters.WpaPresharedKey.Active = flag;
				parameters.WpaEnable.Active = flag;
				parameters.Region.Active = flag;
				parameters.RoamingWithoutRoamingOff.Active = flag;
				parameters.WlanActive.Active = flag;
				parameters.EapType.Active = flag;
				parameters.EapUser.Active = flag;
				parameters.EapPassword.Active = flag;
				parameters.InnerAuthentication.Active = flag;
				parameters.OuterName.Active = flag;
				parameters.CertificateAction.Active = flag;
				parameters.CertificatePath.Active = flag;
				parameters.CertificatePassword.Active = flag;
				parameters.CertificateName.Active = flag;
				parameters.CertValidation.Active = flag;
				parameters.PACValidation.Active = flag;
				parameters.ServerCommonName1.Active = flag;
				parameters.ServerCommonName2.Active = flag;
				parameters.AuthenticationState.Active = flag;
				parameters.A8021xActive.Active = flag;
				#endregion


				#region RFID related commands
				flag = base.IsRfidActive;
				// The RFID settings follow the base's RFID state in the same all-or-nothing way as
				// the interface groups.
				parameters.RfidEnable.Active = flag;
				parameters.RfidRetries.Active = flag;
				parameters.RfidTagAdjust.Active = flag;
				parameters.RfidVoidText.Active = flag;
				#endregion


				#region CR-1435 Disable error printing when printer door is open
				// This runs after every option-driven flag and depends on none of them, so the
				// door alert stays inactive for every option combination.
				parameters.AlertDoorOpen.Active = false;		// disable the door open alert
				#endregion
			}
			catch (Exception ex)
			{
				// The message is "Error" and a newline followed by ex.ToString(), which carries
				// the original type, message and stack trace as text.
				throw new ApplicationException(string.Format("Error\n{0}", ex.ToString()));
			}
		}
	}
}
