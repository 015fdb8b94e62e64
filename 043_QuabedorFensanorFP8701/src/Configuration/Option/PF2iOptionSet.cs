/*
 * Decides which options a PF2i printer supports on this model and, from the chosen options, which
 * configuration parameters are switched on. GetSupportedOptions keeps the PF2i printhead options
 * and every non-printhead option found in the assembly, then adds the options of the inherited
 * PF2i set. ManageParameters installs the PF2i 200 dpi size and speed parameters. It then sets
 * each serial, network, wireless and RFID parameter's Active flag from the IsUart, IsLan, IsWlan
 * and IsRfid properties. The collection passed in must be this model's ParameterCol, because the
 * Roaming parameter exists only there.
 */
using System;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fensanor.FP8701.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserValidation;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserValidation.ValidationResults;

namespace Quabedor.Fensanor.FP8701.Configuration.Option
{
	public class PF2iOptionSet : Quabedor.Fensanor.FP860.Configuration.Option.PF2iOptionSet
	{
		public PF2iOptionSet()
			: base()
		{
		}

		#region Options

		/// <summary>
		/// Builds the list in two passes: first the filtered assembly options, then everything the
		/// base option set supports. The second pass is appended here without any check against the
		/// first.
		/// </summary>
		public override Quabedor.Fingerprint.Core.Configuration.Option.IOption[] GetSupportedOptions()
		{
			OptionsList supportedOptions = new OptionsList();
			OptionsList availableOptions = Quabedor.Fingerprint.Core.Configuration.Option.OptionSetBase.GetOptionsInAssembly();

			foreach (Fingerprint.Core.Configuration.Option.IOption option in availableOptions)
			{
				// Only printhead options are filtered; any other option found in the assembly is
				// kept whatever model it belongs to.
				if (option is IPrinthead)
				{
					// IndexOf with a string argument is case-sensitive, so a printhead type is
					// kept only if "PF2i" appears somewhere in its name with exactly that casing.
					// A printhead type named for another model is dropped.
					if (option.GetType().Name.IndexOf("PF2i") > -1)
						supportedOptions.Add(option);
				}
				else
				{
					supportedOptions.Add(option);
				}
			}

			foreach (Fingerprint.Core.Configuration.Option.IOption option in base.GetSupportedOptions())
				supportedOptions.Add(option);

			return (IOption[])supportedOptions.ToArray();
		}

		#endregion
		#region Parameters

		/// <summary> 
		/// Manage the parameters based on the settings in the option set. </summary>
		public override void ManageParameters(Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol parameters)
		{
			// Every step runs inside one try, so the first failure stops the remaining Active
			// assignments and leaves the earlier ones already applied.
			try
			{
				// The length, width and start parameters are replaced with their PF2i 200 dpi
				// variants whichever printhead option is chosen.
				parameters.SetLengtParameter(new Length_PF2i200dpiParameter());
				parameters.SetWidthParameter(new Width_PF2i200dpiParameter());
				parameters.SetXstartParameter(new Xstart_PF2i200dpiParameter());
				// The print speed type is named in full so that this model's subclass, whose
				// MinValue is 50, is installed rather than the core class of the same name.
				parameters.SetPrintSpeedParameter(new Quabedor.Fensanor.FP8701.Configuration.Parameter.Printspeed_PF2i200dpiParameter());

				// isUartActive is reused for all five ports. Each block reads its own port's flag
				// before its eleven assignments, so a line moved between blocks would follow the
				// wrong port.
				bool isUartActive = false;

				isUartActive = this.IsUart1Active;
				parameters.Baudrate1.Active = isUartActive;
				parameters.Parity1.Active = isUartActive;
				parameters.Databits1.Active = isUartActive;
				parameters.Stopbits1.Active = isUartActive;
				parameters.RtsCtsHandshake1.Active = isUartActive;
				parameters.EnqAckHandshake1.Active = isUartActive;
				parameters.XonXoffHandshakeFromHost1.Active = isUartActive;
				parameters.XonXoffHandshakeToHost1.Active = isUartActive;
				parameters.ReceiveBufferSize1.Active = isUartActive;
				parameters.TransmitBufferSize1.Active = isUartActive;
				parameters.Newline1.Active = isUartActive;

				isUartActive = this.IsUart2Active;
				parameters.Baudrate2.Active = isUartActive;
				parameters.Parity2.Active = isUartActive;
				parameters.Databits2.Active = isUartActive;
				parameters.Stopbits2.Active = isUartActive;
				parameters.RtsCtsHandshake2.Active = isUartActive;
				parameters.EnqAckHandshake2.Active = isUartActive;
				parameters.XonXoffHandshakeFromHost2.Active = isUartActive;
				parameters.XonXoffHandshakeToHost2.Active = isUartActive;
				parameters.ReceiveBufferSize2.Active = isUartActive;
				parameters.TransmitBufferSize2.Active = isUartActive;
				parameters.Newline2.Active = isUartActive;

				isUartActive = this.IsUart3Active;
				parameters.Baudrate3.Active = isUartActive;
				parameters.Parity3.Active = isUartActive;
				parameters.Databits3.Active = isUartActive;
				parameters.Stopbits3.Active = isUartActive;
				parameters.RtsCtsHandshake3.Active = isUartActive;
				parameters.EnqAckHandshake3.Active = isUartActive;
				parameters.XonXoffHandshakeFromHost3.Active = isUartActive;
				parameters.XonXoffHandshakeToHost3.Active = isUartActive;
				parameters.ReceiveBufferSize3.Active = isUartActive;
				parameters.TransmitBufferSize3.Active = isUartActive;
				parameters.Newline3.Active = isUartActive;

				isUartActive = this.IsUart4Active;
				parameters.Baudrate4.Active = isUartActive;
				parameters.Parity4.Active = isUartActive;
				parameters.Databits4.Active = isUartActive;
				parameters.Stopbits4.Active = isUartActive;
				parameters.RtsCtsHandshake4.Active = isUartActive;
				parameters.EnqAckHandshake4.Active = isUartActive;
				parameters.XonXoffHandshakeFromHost4.Active = isUartActive;
				parameters.XonXoffHandshakeToHost4.Active = isUartActive;
				parameters.ReceiveBufferSize4.Active = isUartActive;
				parameters.TransmitBufferSize4.Active = isUartActive;
				parameters.Newline4.Active = isUartActive;

				isUartActive = this.IsUart5Active;
				parameters.Baudrate5.Active = isUartActive;
				parameters.Parity5.Active = isUartActive;
				parameters.Databits5.Active = isUartActive;
				parameters.Stopbits5.Active = isUartActive;
				parameters.RtsCtsHandshake5.Active = isUartActive;
				parameters.EnqAckHandshake5.Active = isUartActive;
				parameters.XonXoffHandshakeFromHost5.Active = isUartActive;
				parameters.XonXoffHandshakeToHost5.Active = isUartActive;
				parameters.ReceiveBufferSize5.Active = isUartActive;
				parameters.TransmitBufferSize5.Active = isUartActive;
				parameters.Newline5.Active = isUartActive;

				// LowDiameter is switched on unconditionally, not tied to any option.
				parameters.LowDiameter.Active = true;

				// The general network block below is on when either wired or wireless networking
				// is active. For example, LAN off and WLAN on still enables IpAddress, the SMTP
				// settings and the four traps.
				bool isNetworkActive = this.IsLanActive || this.IsWlanActive;
				parameters.HpJetAdmin.Active = isNetworkActive;
				parameters.SetupKey.Active = isNetworkActive;
				parameters.NewlineNet.Active = isNetworkActive;
				parameters.IpSelection.Active = isNetworkActive;
				parameters.IpAddress.Active = isNetworkActive;
				parameters.Netmask.Active = isNetworkActive;
				parameters.DefaultRouter.Active = isNetworkActive;
				parameters.NameServer.Active = isNetworkActive;
				parameters.SystemLocation.Active = isNetworkActive;
				parameters.TcpPort.Active = isNetworkActive;
				parameters.AlertMailToAddress.Active = isNetworkActive;
				parameters.IonClientEnable.Active = isNetworkActive;
				parameters.AvalancheAgentAddress.Active = isNetworkActive;
				parameters.AlertNotificationMethod.Active = isNetworkActive;
				parameters.SystemContact.Active = isNetworkActive;
				parameters.SmtpAddress.Active = isNetworkActive;
				parameters.SmtpFromDhcp.Active = isNetworkActive;
				parameters.SmtpPort.Active = isNetworkActive;
				parameters.PrinterName.Active = isNetworkActive;
				parameters.PrimaryWins.Active = isNetworkActive;
				parameters.SecondaryWins.Active = isNetworkActive;
				parameters.Family.Active = isNetworkActive;
				parameters.SnmpSystemName.Active = isNetworkActive;
				parameters.SnmpAutFailureTrap.Active = isNetworkActive;
				parameters.SnmpReadCommunity.Active = isNetworkActive;
				parameters.SnmpWriteCommunity.Active = isNetworkActive;
				parameters.AlertMailFromAddress.Active = isNetworkActive;
				parameters.AvalancheAgentMode.Active = isNetworkActive;
				parameters.AvalancheAgentPort.Active = isNetworkActive;
				parameters.AvalancheAgentPassword.Active = isNetworkActive;
				parameters.AvalancheAgentUser.Active = isNetworkActive;
				parameters.NetStatus.Active = isNetworkActive;
				parameters.DdnsAlias.Active = isNetworkActive;
				parameters.DdnsTsigkey.Active = isNetworkActive;
				parameters.DdnsTsigkeyname.Active = isNetworkActive;
				parameters.TimeServer.Active = isNetworkActive;
				parameters.DdnsZone.Active = isNetworkActive;
				parameters.DdnsRegistered.Active = isNetworkActive;
				parameters.DdnsMode.Active = isNetworkActive;
				parameters.TrapEnable1.Active = isNetworkActive;
				parameters.TrapAddress1.Active = isNetworkActive;
				parameters.TrapPort1.Active = isNetworkActive;
				parameters.TrapCommunity1.Active = isNetworkActive;
				parameters.TrapName1.Active = isNetworkActive;
				parameters.TrapEnable2.Active = isNetworkActive;
				parameters.TrapAddress2.Active = isNetworkActive;
				parameters.TrapPort2.Active = isNetworkActive;
				parameters.TrapCommunity2.Active = isNetworkActive;
				parameters.TrapName2.Active = isNetworkActive;
				parameters.TrapEnable3.Active = isNetworkActive;
				parameters.TrapAddress3.Active = isNetworkActive;
				parameters.TrapPort3.Active = isNetworkActive;
				parameters.TrapCommunity3.Active = isNetworkActive;
				parameters.TrapName3.Active = isNetworkActive;
				parameters.TrapEnable4.Active = isNetworkActive;
				parameters.TrapAddress4.Active = isNetworkActive;
				parameters.TrapPort4.Active = isNetworkActive;
				parameters.TrapCommunity4.Active = isNetworkActive;
				parameters.TrapName4.Active = isNetworkActive;

				// From here the same variable holds only the wireless flag, so these settings
				// follow WLAN alone and stay off on a wired-only printer.
				isNetworkActive = this.IsWlanActive;
				parameters.Ssid.Active = isNetworkActive;
				parameters.Wep1.Active = isNetworkActive;
				parameters.Wep2.Active = isNetworkActive;
				parameters.Wep3.Active = isNetworkActive;
				parameters.Wep4.Active = isNetworkActive;
				parameters.WepActiveKey.Active = isNetworkActive;
				parameters.Channel.Active = isNetworkActive;
				parameters.ApMacAddress.Active = isNetworkActive;
				parameters.SignalStrength.Active = isNetworkActive;
				// Speed is always switched off, whatever the wireless flag.
				parameters.Speed.Active = false;
				parameters.Region.Active = isNetworkActive;
				parameters.RegionUnlockCode.Active = isNetworkActive;
				parameters.WpaPresharedKey.Active = isNetworkActive;
				parameters.WpaEnable.Active = isNetworkActive;
				// Roaming exists only on this model's ParameterCol. The cast on the line after
				// Region therefore throws InvalidCastException for any other collection type, and
				// the catch below wraps that exception.
				parameters.Region.Active = isNetworkActive;
				((Quabedor.Fensanor.FP8701.Configuration.Parameter.ParameterCol)parameters).Roaming.Active = isNetworkActive;
				parameters.WlanActive.Active = isNetworkActive;
				parameters.EapType.Active = isNetworkActive;
				parameters.EapUser.Active = isNetworkActive;
				parameters.EapPassword.Active = isNetworkActive;
				parameters.InnerAuthentication.Active = isNetworkActive;
				parameters.OuterName.Active = isNetworkActive;
				parameters.CertificateAction.Active = isNetworkActive;
				parameters.CertificatePath.Active = isNetworkActive;
				parameters.CertificatePassword.Active = isNetworkActive;
				parameters.CertificateName.Active = isNetworkActive;
				parameters.CertValidation.Active = isNetworkActive;
				parameters.ServerCommonName1.Active = isNetworkActive;
				parameters.ServerCommonName2.Active = isNetworkActive;
				parameters.AuthenticationState.Active = isNetworkActive;
				parameters.A8021xActive.Active = isNetworkActive;

				// The variable now carries the RFID flag, so the four RFID settings follow
				// IsRfidActive and not any network state.
				isNetworkActive = this.IsRfidActive;
				parameters.RfidEnable.Active = isNetworkActive;
				parameters.RfidRetries.Active = isNetworkActive;
				parameters.RfidTagAdjust.Active = isNetworkActive;
				parameters.RfidVoidText.Active = isNetworkActive;
			}
			catch (Exception exception)
			{
				// Any failure, including the Roaming cast, becomes an ApplicationException whose
				// message is "Error", a newline, and the full text of the original exception with
				// its stack trace. The original is not attached as InnerException.
				throw new ApplicationException(string.Format("Error\n{0}", exception.ToString()));
			}
		}

		#endregion
    }
}
