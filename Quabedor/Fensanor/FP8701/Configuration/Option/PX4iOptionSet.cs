/*
 * Adapts an inherited printer option set so that a different printhead replaces the one the base
 * class installs, and so that the supported options offer two printhead variants in place of the
 * base printheads. ManageParameters then copies defaults and limits from the current printhead
 * into a ParameterCol and turns groups of parameters on or off according to which serial ports,
 * network interfaces and RFID the base reports as active. The constructor works on
 * base.OptionHolders, which the base constructor has already filled by the time this body runs.
 */
using System;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Configuration.Option;

namespace Quabedor.Fensanor.FP8701.Configuration.Option
{
	public class PX4iOptionSet : Quabedor.Fensanor.FP860.Configuration.Option.PX4iOptionSet
	{
		public PX4iOptionSet()
		{
			// override FP860 Printhead
			foreach(HolderBase h in base.OptionHolders)
				if(h is PrintheadHolder)
				{
					// The holder is emptied before the new printhead is installed. The break stops
					// the loop at the first PrintheadHolder, so any later ones are left alone, and
					// if there is none the base printhead stays.
					h.UnInstall();
					// The 200 variant becomes the installed default; the 300 variant can only be
					// picked from the list that GetSupportedOptions returns.
					h.Install(new PrintheadPX4i200());
					break;
				}

		}

		public override IOption[] GetSupportedOptions()
		{
			OptionsList l = new OptionsList();
			// Every base option that implements IPrinthead is dropped so the base printheads
			// cannot be chosen. The remaining options keep their base order, and the two
			// printheads are appended after them.
			foreach(IOption o in base.GetSupportedOptions())
				if(!(o is IPrinthead))
					l.Add(o);
			l.Add(new PrintheadPX4i200());
			l.Add(new PrintheadPX4i300());
			// The cast assumes the array from ToArray can be treated as IOption[].
			return (IOption[])l.ToArray();
		}

		public override void ManageParameters(ParameterCol parameters)
		{
			try
			{
				// If GetPrinthead throws or fails part way, this inner catch swallows the error.
				// Assignments made before the failure stay, the later ones are skipped, and the
				// port and network switching below still runs.
				try
				{
					parameters.Length.DefaultValue = base.GetPrinthead().LengthDefault;
					// The default width is the head width minus the default start offset, so start
					// plus width reaches the edge of the head. For example, 832 dots with a start
					// of 32 gives a default width of 800. Width and Xstart are both capped at the
					// full head width.
					parameters.Width.DefaultValue = (base.GetPrinthead().WidthDots - base.GetPrinthead().XstartDefault);
					parameters.Width.MaxValue = base.GetPrinthead().WidthDots;
					parameters.Xstart.DefaultValue = base.GetPrinthead().XstartDefault;
					parameters.Xstart.MaxValue = base.GetPrinthead().WidthDots;
					parameters.Printspeed.DefaultValue = base.GetPrinthead().PrintSpeedDefault;
					parameters.Printspeed.MinValue = base.GetPrinthead().PrintSpeedMin;
					parameters.Printspeed.MaxValue = base.GetPrinthead().PrintSpeedMax;
				}
				catch
				{}

				// One flag is reused for each group below: it is read once from the base and then
				// copied to every parameter in that group.
				bool a;

				// Each serial port block enables the same eleven settings for its own port number
				// only when the base reports that port active, and disables them otherwise.
				a = base.IsUart1Active;
				parameters.Baudrate1.Active = a;
				parameters.Parity1.Active = a;
				parameters.Databits1.Active = a;
				parameters.Stopbits1.Active = a;
				parameters.RtsCtsHandshake1.Active = a;
				parameters.EnqAckHandshake1.Active = a;
				parameters.XonXoffHandshakeFromHost1.Active = a;
				parameters.XonXoffHandshakeToHost1.Active = a;
				parameters.ReceiveBufferSize1.Active = a;
				parameters.TransmitBufferSize1.Active = a;
				parameters.Newline1.Active = a;

				a = base.IsUart2Active;
				parameters.Baudrate2.Active = a;
				parameters.Parity2.Active = a;
				parameters.Databits2.Active = a;
				parameters.Stopbits2.Active = a;
				parameters.RtsCtsHandshake2.Active = a;
				parameters.EnqAckHandshake2.Active = a;
				parameters.XonXoffHandshakeFromHost2.Active = a;
				parameters.XonXoffHandshakeToHost2.Active = a;
				parameters.ReceiveBufferSize2.Active = a;
				parameters.TransmitBufferSize2.Active = a;
				parameters.Newline2.Active = a;

				a = base.IsUart3Active;
				parameters.Baudrate3.Active = a;
				parameters.Parity3.Active = a;
				parameters.Databits3.Active = a;
				parameters.Stopbits3.Active = a;
				parameters.RtsCtsHandshake3.Active = a;
				parameters.EnqAckHandshake3.Active = a;
				parameters.XonXoffHandshakeFromHost3.Active = a;
				parameters.XonXoffHandshakeToHost3.Active = a;
				parameters.ReceiveBufferSize3.Active = a;
				parameters.TransmitBufferSize3.Active = a;
				parameters.Newline3.Active = a;

				a = base.IsUart4Active;
				parameters.Baudrate4.Active = a;
				parameters.Parity4.Active = a;
				parameters.Databits4.Active = a;
				parameters.Stopbits4.Active = a;
				parameters.RtsCtsHandshake4.Active = a;
				parameters.EnqAckHandshake4.Active = a;
				parameters.XonXoffHandshakeFromHost4.Active = a;
				parameters.XonXoffHandshakeToHost4.Active = a;
				parameters.ReceiveBufferSize4.Active = a;
				parameters.TransmitBufferSize4.Active = a;
				parameters.Newline4.Active = a;

				a = base.IsUart5Active;
				parameters.Baudrate5.Active = a;
				parameters.Parity5.Active = a;
				parameters.Databits5.Active = a;
				parameters.Stopbits5.Active = a;
				parameters.RtsCtsHandshake5.Active = a;
				parameters.EnqAckHandshake5.Active = a;
				parameters.XonXoffHandshakeFromHost5.Active = a;
				parameters.XonXoffHandshakeToHost5.Active = a;
				parameters.ReceiveBufferSize5.Active = a;
				parameters.TransmitBufferSize5.Active = a;
				parameters.Newline5.Active = a;

				// LowDiameter is enabled whatever hardware is present.
				parameters.LowDiameter.Active = true;


				// The network settings and the four trap slots below are enabled if either the
				// wired or the wireless interface is active.
				a = base.IsLanActive || base.IsWlanActive;
				parameters.HpJetAdmin.Active = a;
				parameters.SetupKey.Active = a;
				parameters.NewlineNet.Active = a;
				parameters.IpSelection.Active = a;
				parameters.IpAddress.Active = a;
				parameters.Netmask.Active = a;
				parameters.DefaultRouter.Active = a;
				parameters.NameServer.Active = a;
				parameters.SystemLocation.Active = a;
				parameters.TcpPort.Active = a;
				parameters.AlertMailToAddress.Active = a;
				parameters.IonClientEnable.Active = a;
				parameters.AvalancheAgentAddress.Active = a;
				parameters.AlertNotificationMethod.Active = a;
				parameters.SystemContact.Active = a;
				parameters.SmtpAddress.Active = a;
				parameters.SmtpFromDhcp.Active = a;
				parameters.SmtpPort.Active = a;
				parameters.PrinterName.Active = a;
				parameters.PrimaryWins.Active = a;
				parameters.SecondaryWins.Active = a;
				parameters.Family.Active = a;
				parameters.SnmpSystemName.Active = a;
				parameters.SnmpAutFailureTrap.Active = a;
				parameters.SnmpReadCommunity.Active = a;
				parameters.SnmpWriteCommunity.Active = a;
				parameters.AlertMailFromAddress.Active = a;
				parameters.AvalancheAgentMode.Active = a;
				parameters.AvalancheAgentPort.Active = a;
				parameters.AvalancheAgentPassword.Active = a;
				parameters.AvalancheAgentUser.Active = a;

				parameters.TrapEnable1.Active = a;
				parameters.TrapAddress1.Active = a;
				parameters.TrapPort1.Active = a;
				parameters.TrapCommunity1.Active = a;
				parameters.TrapName1.Active = a;
				parameters.TrapEnable2.Active = a;
				parameters.TrapAddress2.Active = a;
				parameters.TrapPort2.Active = a;
				parameters.TrapCommunity2.Active = a;
				parameters.TrapName2.Active = a;
				parameters.TrapEnable3.Active = a;
				parameters.TrapAddress3.Active = a;
				parameters.TrapPort3.Active = a;
				parameters.TrapCommunity3.Active = a;
				parameters.TrapName3.Active = a;
				parameters.TrapEnable4.Active = a;
				parameters.TrapAddress4.Active = a;
				parameters.TrapPort4.Active = a;
				parameters.TrapCommunity4.Active = a;
				parameters.TrapName4.Active = a;

				// Extended Wireless-Parameter
				a = base.IsWlanActive;
				// These settings follow IsWlanActive alone, so they stay off on a printer that has
				// only a wired network.
				parameters.Ssid.Active = a;
				parameters.Wep1.Active = a;
				parameters.Wep2.Active = a;
				parameters.Wep3.Active = a;
				parameters.Wep4.Active = a;
				parameters.WepActiveKey.Active = a;
				parameters.Channel.Active = a;
				parameters.ApMacAddress.Active = a;
				parameters.SignalStrength.Active = a;
				parameters.Speed.Active = a;
				parameters.Region.Active = a;
				parameters.RegionUnlockCode.Active = a;
				parameters.WpaPresharedKey.Active = a;
				parameters.WpaEnable.Active = a;
				parameters.Region.Active = a;
				parameters.RoamingWithoutRoamingOff.Active = a;
				parameters.WlanActive.Active = a;
				parameters.EapType.Active = a;
				parameters.EapUser.Active = a;
				parameters.EapPassword.Active = a;
				parameters.InnerAuthentication.Active = a;
				parameters.OuterName.Active = a;
				parameters.CertificateAction.Active = a;
				parameters.CertificatePath.Active = a;
				parameters.CertificatePassword.Active = a;
				parameters.CertificateName.Active = a;
				parameters.CertValidation.Active = a;
				parameters.PACValidation.Active = a;
				parameters.ServerCommonName1.Active = a;
				parameters.ServerCommonName2.Active = a;
				parameters.AuthenticationState.Active = a;
				parameters.A8021xActive.Active = a;


				// The RFID settings follow the base's RFID flag.
				a = base.IsRfidActive;
				parameters.RfidEnable.Active = a;	
				parameters.RfidRetries.Active = a;
				parameters.RfidTagAdjust.Active = a;
				parameters.RfidVoidText.Active = a;

				// AlertDoorOpen is always disabled, whatever the base reports.
				parameters.AlertDoorOpen.Active = false;
			}
			catch(Exception ex)
			{
				// Any failure outside the inner try, such as a null parameter, becomes an
				// ApplicationException. Its message is "Error", a newline, and the full text of
				// the original exception including its stack trace. The original is not passed on
				// as an inner exception.
				throw new ApplicationException(string.Format("Error\n{0}", ex.ToString()));
			}

		}
	}
}
