/*
 * Adapts an inherited option set to one fixed printhead model and decides which configuration
 * parameters apply to the installed hardware. The constructor swaps the inherited printhead for a
 * PrintheadPF2i200 in the holder list, and GetSupportedOptions offers that same model as the only
 * printhead choice. ManageParameters then reads the current printhead for defaults and limits on
 * length, width, start position and print speed. It switches each serial, network, wireless and
 * RFID parameter on or off according to which interfaces report as active.
 */
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fensanor.FP8701.Configuration.Option
{
	/// <summary>
	/// Inherits all options and holders from the FP860 set and changes only the printhead and the
	/// per-model parameter rules.
	/// </summary>
	public class PF2iOptionSet : FP860.Configuration.Option.PF2iOptionSet
	{
		/// <summary>
		/// Scans the inherited holders for the first PrintheadHolder, takes out whatever it holds
		/// and installs a PrintheadPF2i200 in its place. The break stops the scan there, so any
		/// later PrintheadHolder keeps its printhead. With no PrintheadHolder in the list, nothing
		/// changes.
		/// </summary>
		public PF2iOptionSet()
		{
			foreach (HolderBase h in OptionHolders)
				if (h is PrintheadHolder)
				{
					h.UnInstall();
					h.Install(new PrintheadPF2i200());
					break;
				}
		}
		/// <summary>
		/// Copies the base list but drops every option that implements IPrinthead, then appends one
		/// PrintheadPF2i200. For example, a base list of [A, headX, B, headY] becomes [A, B,
		/// PF2i200], so the choices stay in step with the printhead the constructor installs.
		/// </summary>
		public override IOption[] GetSupportedOptions()
		{
			OptionsList res = new OptionsList();
			foreach (IOption o in base.GetSupportedOptions())
				if (!(o is IPrinthead))
					res.Add(o);
			res.Add(new PrintheadPF2i200());
			return (IOption[])res.ToArray();
		}
		/// <summary>
		/// Fills defaults and limits from the current printhead, then sets each parameter's Active
		/// flag from the interface checks. Later groups do not depend on earlier ones except
		/// through the shared local flag, which is reassigned before each group.
		/// </summary>
		public override void ManageParameters(ParameterCol parameters)
		{
			try
			{
				// default values and ranges for this part
				try
				{
					// GetPrinthead is called again for each value. If it or any assignment throws,
					// the empty catch skips the rest of this block, and processing continues with
					// the interface flags below.
					parameters.Length.DefaultValue = GetPrinthead().LengthDefault;
					// The default width is the space to the right of the default start. For
					// example, a head 832 dots wide with a default start of 32 gives a default
					// width of 800 and a maximum of 832.
					parameters.Width.DefaultValue = GetPrinthead().WidthDots - GetPrinthead().XstartDefault;
					parameters.Width.MaxValue = GetPrinthead().WidthDots;
					parameters.Xstart.DefaultValue = GetPrinthead().XstartDefault;
					// The start position may range up to the full head width, as the width maximum
					// does.
					parameters.Xstart.MaxValue = GetPrinthead().WidthDots;
					parameters.Printspeed.DefaultValue = GetPrinthead().PrintSpeedDefault;
					parameters.Printspeed.MinValue = GetPrinthead().PrintSpeedMin;
					parameters.Printspeed.MaxValue = GetPrinthead().PrintSpeedMax;
				}
				catch { }
				// uart/serial parameters
				bool enabled = false;
				// Each of the five serial ports has the same eleven settings, enabled only when
				// that port reports as active. The five groups differ only in which check they
				// read and which numbered parameters they set.
				enabled = IsUart1Active;
				parameters.Baudrate1.Active = enabled;
				parameters.Parity1.Active = enabled;
				parameters.Databits1.Active = enabled;
				parameters.Stopbits1.Active = enabled;
				parameters.RtsCtsHandshake1.Active = enabled;
				parameters.EnqAckHandshake1.Active = enabled;
				parameters.XonXoffHandshakeFromHost1.Active = enabled;
				parameters.XonXoffHandshakeToHost1.Active = enabled;
				parameters.ReceiveBufferSize1.Active = enabled;
				parameters.TransmitBufferSize1.Active = enabled;
				parameters.Newline1.Active = enabled;
				enabled = IsUart2Active;
				parameters.Baudrate2.Active = enabled;
				parameters.Parity2.Active = enabled;
				parameters.Databits2.Active = enabled;
				parameters.Stopbits2.Active = enabled;
				parameters.RtsCtsHandshake2.Active = enabled;
				parameters.EnqAckHandshake2.Active = enabled;
				parameters.XonXoffHandshakeFromHost2.Active = enabled;
				parameters.XonXoffHandshakeToHost2.Active = enabled;
				parameters.ReceiveBufferSize2.Active = enabled;
				parameters.TransmitBufferSize2.Active = enabled;
				parameters.Newline2.Active = enabled;
				enabled = IsUart3Active;
				parameters.Baudrate3.Active = enabled;
				parameters.Parity3.Active = enabled;
				parameters.Databits3.Active = enabled;
				parameters.Stopbits3.Active = enabled;
				parameters.RtsCtsHandshake3.Active = enabled;
				parameters.EnqAckHandshake3.Active = enabled;
				parameters.XonXoffHandshakeFromHost3.Active = enabled;
				parameters.XonXoffHandshakeToHost3.Active = enabled;
				parameters.ReceiveBufferSize3.Active = enabled;
				parameters.TransmitBufferSize3.Active = enabled;
				parameters.Newline3.Active = enabled;
				enabled = IsUart4Active;
				parameters.Baudrate4.Active = enabled;
				parameters.Parity4.Active = enabled;
				parameters.Databits4.Active = enabled;
				parameters.Stopbits4.Active = enabled;
				parameters.RtsCtsHandshake4.Active = enabled;
				parameters.EnqAckHandshake4.Active = enabled;
				parameters.XonXoffHandshakeFromHost4.Active = enabled;
				parameters.XonXoffHandshakeToHost4.Active = enabled;
				parameters.ReceiveBufferSize4.Active = enabled;
				parameters.TransmitBufferSize4.Active = enabled;
				parameters.Newline4.Active = enabled;
				enabled = IsUart5Active;
				parameters.Baudrate5.Active = enabled;
				parameters.Parity5.Active = enabled;
				parameters.Databits5.Active = enabled;
				parameters.Stopbits5.Active = enabled;
				parameters.RtsCtsHandshake5.Active = enabled;
				parameters.EnqAckHandshake5.Active = enabled;
				parameters.XonXoffHandshakeFromHost5.Active = enabled;
				parameters.XonXoffHandshakeToHost5.Active = enabled;
				parameters.ReceiveBufferSize5.Active = enabled;
				parameters.TransmitBufferSize5.Active = enabled;
				parameters.Newline5.Active = enabled;
				// Set active on every call, whatever interfaces are present.
				parameters.LowDiameter.Active = true;
				// network parameters
				enabled = IsLanActive || IsWlanActive;
				parameters.HpJetAdmin.Active = enabled;
				parameters.SetupKey.Active = enabled;
				parameters.NewlineNet.Active = enabled;
				parameters.IpSelection.Active = enabled;
				parameters.IpAddress.Active = enabled;
				parameters.Netmask.Active = enabled;
				parameters.DefaultRouter.Active = enabled;
				parameters.NameServer.Active = enabled;
				parameters.SystemLocation.Active = enabled;
				parameters.TcpPort.Active = enabled;
				parameters.AlertMailToAddress.Active = enabled;
				parameters.IonClientEnable.Active = enabled;
				parameters.AvalancheAgentAddress.Active = enabled;
				parameters.AlertNotificationMethod.Active = enabled;
				parameters.SystemContact.Active = enabled;
				parameters.SmtpAddress.Active = enabled;
				parameters.SmtpFromDhcp.Active = enabled;
				parameters.SmtpPort.Active = enabled;
				parameters.PrinterName.Active = enabled;
				parameters.PrimaryWins.Active = enabled;
				parameters.SecondaryWins.Active = enabled;
				parameters.Family.Active = enabled;
				parameters.SnmpSystemName.Active = enabled;
				parameters.SnmpAutFailureTrap.Active = enabled;
				parameters.SnmpReadCommunity.Active = enabled;
				parameters.SnmpWriteCommunity.Active = enabled;
				parameters.AlertMailFromAddress.Active = enabled;
				parameters.AvalancheAgentMode.Active = enabled;
				parameters.AvalancheAgentPort.Active = enabled;
				parameters.AvalancheAgentPassword.Active = enabled;
				parameters.AvalancheAgentUser.Active = enabled;
				parameters.TrapEnable1.Active = enabled;
				parameters.TrapAddress1.Active = enabled;
				parameters.TrapPort1.Active = enabled;
				parameters.TrapCommunity1.Active = enabled;
				parameters.TrapName1.Active = enabled;
				parameters.TrapEnable2.Active = enabled;
				parameters.TrapAddress2.Active = enabled;
				parameters.TrapPort2.Active = enabled;
				parameters.TrapCommunity2.Active = enabled;
				parameters.TrapName2.Active = enabled;
				parameters.TrapEnable3.Active = enabled;
				parameters.TrapAddress3.Active = enabled;
				parameters.TrapPort3.Active = enabled;
				parameters.TrapCommunity3.Active = enabled;
				parameters.TrapName3.Active = enabled;
				parameters.TrapEnable4.Active = enabled;
				parameters.TrapAddress4.Active = enabled;
				parameters.TrapPort4.Active = enabled;
				parameters.TrapCommunity4.Active = enabled;
				parameters.TrapName4.Active = enabled;
				// Wireless-only settings need WLAN itself. With LAN on and WLAN off, the block
				// above is enabled while SSID, WEP, WPA and 802.1x settings stay inactive.
				enabled = IsWlanActive;
				parameters.Ssid.Active = enabled;
				parameters.Wep1.Active = enabled;
				parameters.Wep2.Active = enabled;
				parameters.Wep3.Active = enabled;
				parameters.Wep4.Active = enabled;
				parameters.WepActiveKey.Active = enabled;
				parameters.Channel.Active = enabled;
				parameters.ApMacAddress.Active = enabled;
				parameters.SignalStrength.Active = enabled;
				parameters.Speed.Active = enabled;
				parameters.Region.Active = enabled;
				parameters.RegionUnlockCode.Active = enabled;
				parameters.WpaPresharedKey.Active = enabled;
				parameters.WpaEnable.Active = enabled;
				parameters.Region.Active = enabled;
				parameters.RoamingWithoutRoamingOff.Active = enabled;
				parameters.WlanActive.Active = enabled;
				parameters.EapType.Active = enabled;
				parameters.EapUser.Active = enabled;
				parameters.EapPassword.Active = enabled;
				parameters.InnerAuthentication.Active = enabled;
				parameters.OuterName.Active = enabled;
				parameters.CertificateAction.Active = enabled;
				parameters.CertificatePath.Active = enabled;
				parameters.CertificatePassword.Active = enabled;
				parameters.CertificateName.Active = enabled;
				parameters.CertValidation.Active = enabled;
				parameters.PACValidation.Active = enabled;
				parameters.ServerCommonName1.Active = enabled;
				parameters.ServerCommonName2.Active = enabled;
				parameters.AuthenticationState.Active = enabled;
				parameters.A8021xActive.Active = enabled;
				// RFID parameters
				enabled = IsRfidActive;
				parameters.RfidEnable.Active = enabled;
				parameters.RfidRetries.Active = enabled;
				parameters.RfidTagAdjust.Active = enabled;
				parameters.RfidVoidText.Active = enabled;
				// Door-open alerting is turned off for this model on every call.
				parameters.AlertDoorOpen.Active = false;
			}
			catch (System.Exception e)
			{
				// Any failure outside the inner try is rethrown as an ApplicationException. Its
				// message is "Error", a newline, and the full text of the original exception, so
				// callers see a single exception type. The original exception is not attached as
				// InnerException.
				throw new System.ApplicationException(string.Format("Error\n{0}", e.ToString()));
			}
		}
	}
}
