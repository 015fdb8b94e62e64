/*
 * Describes which hardware options a TALRETOR/PD42 printer can hold and maps them onto parameter
 * settings. The constructor builds the holder list, installs a default printhead and calls Init.
 * GetInstallableOptions filters the supported options against the free holders and what is already
 * installed. ManageParameters reads the installed printhead and the IsUart, IsLan and IsWlan
 * flags. It therefore has to run again after the options change, so that limits and Active flags
 * stay in step with the hardware.
 */
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using System;
using System.Collections.Generic;
using System.Collections;

namespace Quabedor.Delta.FP1010.Option {
	/// <summary>
	/// Option set for the TALRETOR/PD42 family, with seven holders and the 203 dpi printhead fitted by
	/// default.
	/// </summary>
	public class PD42OptionSet : OptionSetBase {

		/// <summary>
		/// Holder order matters because HolderNames values index OptionHolders. The two
		/// FlashSimmHolder entries give two separate flash slots.
		/// </summary>
		public PD42OptionSet() : base()	{
      OptionHolders.Add(new PrintheadHolder());
      OptionHolders.Add(new RamSimmHolder());
      OptionHolders.Add(new FlashSimmHolder());
      OptionHolders.Add(new FlashSimmHolder());
      OptionHolders.Add(new RtcHolder());
      OptionHolders.Add(new NicBoardHolder());
      OptionHolders.Add(new InterfaceBoardHolder());
      // Installing the 203 dpi head here means the set never starts without a printhead. The cast
      // index only works while the printhead holder stays at the position HolderNames.Printhead
      // names.
      OptionHolders[(int)HolderNames.Printhead].Install(new PrintheadPD41PD42200());
      Init();
    }


    /// <summary>
    /// Candidates are whatever GetOptionsInNamespace finds for this class's namespace, so an option
    /// class added to that namespace becomes supported.
    /// </summary>
    public override IOption[] GetSupportedOptions() {
      return (IOption[])GetOptionsInNamespace(typeof(PD42OptionSet).Namespace).ToArray();
    }

    /// <summary>
    /// Gathers the supported options that each free holder accepts. Results are keyed by type name,
    /// so a type offered by several free holders appears once.
    /// </summary>
    public override IOption[] GetInstallableOptions() {
      IOption[] allOptions = GetSupportedOptions();
      OptionsList installed = GetInstalledOptionsList();
      Hashtable free = new Hashtable();
      foreach (HolderBase oh in OptionHolders) {
        if (oh.IsFree) {
          foreach (OptionBase o in oh.SelectCompatibleOptions(allOptions)) {
            if (!free.ContainsKey(o.GetType().Name)) {
              // Memory options stay installable even when one is already fitted. Any other type is
              // offered only while Contains reports fewer than one installed copy; once it returns
              // 1, that type is left out.
              if (o is IMemory) {
                free.Add(o.GetType().Name, o);
              } else if (installed.Contains(o.GetType().Name) < 1) {
                free.Add(o.GetType().Name, o);
              }
            }
          }
        }
      }

      // Hashtable values have no defined order, so the order of the returned array is not stable.
      IOption[] freeoptions = new IOption[free.Values.Count];
      free.Values.CopyTo(freeoptions, 0);

      return freeoptions;
    }

		/// <summary>
		/// Copies limits from the installed printhead into the parameters, then sets each
		/// parameter's Active flag from the fitted hardware. Any failure outside the printhead
		/// block is rethrown as an ApplicationException.
		/// </summary>
		public override void ManageParameters(ParameterCol parameters) {
			try {
        // Printhead:
        try {
          // Any exception in this block is swallowed. A missing or failing printhead therefore
          // leaves these values unchanged, and the Active flags below are still set.
          parameters.Length.DefaultValue = GetPrinthead().LengthDefault;
          // Default width is the dot width minus the default X start. For the 203 dpi head that is
          // 832 - 0 = 832; for the 300 dpi head it is 1248 - 0 = 1248.
          parameters.Width.DefaultValue = GetPrinthead().WidthDots - GetPrinthead().XstartDefault;
          // Width and X start are both capped at the head's full dot count.
          parameters.Width.MaxValue = GetPrinthead().WidthDots;
          parameters.Xstart.DefaultValue = GetPrinthead().XstartDefault;
          parameters.Xstart.MaxValue = GetPrinthead().WidthDots;
          // Speed follows the head: default 100 within 50 to 150 for 203 dpi, and default 75
          // within 50 to 100 for 300 dpi.
          parameters.Printspeed.DefaultValue = GetPrinthead().PrintSpeedDefault;
          parameters.Printspeed.MinValue = GetPrinthead().PrintSpeedMin;
          parameters.Printspeed.MaxValue = GetPrinthead().PrintSpeedMax;
        } catch { }

        // Activate comm parameters according to hardware:
        // UART1:
				bool uart1Active = false;
				// All eleven settings of a serial port share one flag, so a port without hardware
				// has them all inactive together. UART2 to UART5 below follow the same pattern.
				uart1Active = IsUart1Active;
				parameters.Baudrate1.Active = uart1Active;
				parameters.Parity1.Active = uart1Active;
				parameters.Databits1.Active = uart1Active;
				parameters.Stopbits1.Active = uart1Active;
				parameters.RtsCtsHandshake1.Active = uart1Active;
				parameters.EnqAckHandshake1.Active = uart1Active;
				parameters.XonXoffHandshakeFromHost1.Active = uart1Active;
				parameters.XonXoffHandshakeToHost1.Active = uart1Active;
				parameters.ReceiveBufferSize1.Active = uart1Active;
				parameters.TransmitBufferSize1.Active = uart1Active;
				parameters.Newline1.Active = uart1Active;

        // UART2:
				bool uart2Active = false;
				uart2Active = IsUart2Active;
				parameters.Baudrate2.Active = uart2Active;
				parameters.Parity2.Active = uart2Active;
				parameters.Databits2.Active = uart2Active;
				parameters.Stopbits2.Active = uart2Active;
				parameters.RtsCtsHandshake2.Active = uart2Active;
				parameters.EnqAckHandshake2.Active = uart2Active;
				parameters.XonXoffHandshakeFromHost2.Active = uart2Active;
				parameters.XonXoffHandshakeToHost2.Active = uart2Active;
				parameters.ReceiveBufferSize2.Active = uart2Active;
				parameters.TransmitBufferSize2.Active = uart2Active;
				parameters.Newline2.Active = uart2Active;

        // UART3:
				bool uart3Active = false;
				uart3Active = IsUart3Active;
				parameters.Baudrate3.Active = uart3Active;
				parameters.Parity3.Active = uart3Active;
				parameters.Databits3.Active = uart3Active;
				parameters.Stopbits3.Active = uart3Active;
				parameters.RtsCtsHandshake3.Active = uart3Active;
				parameters.EnqAckHandshake3.Active = uart3Active;
				parameters.XonXoffHandshakeFromHost3.Active = uart3Active;
				parameters.XonXoffHandshakeToHost3.Active = uart3Active;
				parameters.ReceiveBufferSize3.Active = uart3Active;
				parameters.TransmitBufferSize3.Active = uart3Active;
				parameters.Newline3.Active = uart3Active;

        // UART4:
				bool uart4Active = false;
				uart4Active = IsUart4Active;
				parameters.Baudrate4.Active = uart4Active;
				parameters.Parity4.Active = uart4Active;
				parameters.Databits4.Active = uart4Active;
				parameters.Stopbits4.Active = uart4Active;
				parameters.RtsCtsHandshake4.Active = uart4Active;
				parameters.EnqAckHandshake4.Active = uart4Active;
				parameters.XonXoffHandshakeFromHost4.Active = uart4Active;
				parameters.XonXoffHandshakeToHost4.Active = uart4Active;
				parameters.ReceiveBufferSize4.Active = uart4Active;
				parameters.TransmitBufferSize4.Active = uart4Active;
				parameters.Newline4.Active = uart4Active;

        // UART5:
				bool uart5Active = false;
				uart5Active = IsUart5Active;
				parameters.Baudrate5.Active = uart5Active;
				parameters.Parity5.Active = uart5Active;
				parameters.Databits5.Active = uart5Active;
				parameters.Stopbits5.Active = uart5Active;
				parameters.RtsCtsHandshake5.Active = uart5Active;
				parameters.EnqAckHandshake5.Active = uart5Active;
				parameters.XonXoffHandshakeFromHost5.Active = uart5Active;
				parameters.XonXoffHandshakeToHost5.Active = uart5Active;
				parameters.ReceiveBufferSize5.Active = uart5Active;
				parameters.TransmitBufferSize5.Active = uart5Active;
				parameters.Newline5.Active = uart5Active;

        // Diameter parameters
				parameters.LowDiameter.Active = false;

        // LAN and WLAN (Option Lan is accessed by IsLanActive)
				bool lanActive = IsLanActive || IsWlanActive;
				// These IP, mail, SNMP and trap settings are active when either IsLanActive or
				// IsWlanActive is true, so a WLAN-only printer still shows them.
				parameters.NewlineNet.Active = lanActive;
				parameters.IpSelection.Active = lanActive;
				parameters.IpAddress.Active = lanActive;
				parameters.Netmask.Active = lanActive;
				parameters.DefaultRouter.Active = lanActive;
				parameters.NameServer.Active = lanActive;
				parameters.SystemLocation.Active = lanActive;
				parameters.TcpPort.Active = lanActive;
        parameters.AlertMailToAddress.Active = lanActive;
				parameters.IonClientEnable.Active = lanActive;
				parameters.AvalancheAgentAddress.Active = lanActive;
				parameters.AlertNotificationMethod.Active = lanActive;
				parameters.SystemContact.Active = lanActive;
				parameters.SmtpAddress.Active = lanActive;
				parameters.SmtpFromDhcp.Active = lanActive;
				parameters.SmtpPort.Active = lanActive;
				parameters.PrinterName.Active = lanActive;
				parameters.PrimaryWins.Active = lanActive;
				parameters.SecondaryWins.Active = lanActive;
				parameters.Family.Active = lanActive;
				parameters.SnmpSystemName.Active = lanActive;
				parameters.SnmpAutFailureTrap.Active = lanActive;
				parameters.SnmpReadCommunity.Active = lanActive;
				parameters.SnmpWriteCommunity.Active = lanActive;
				parameters.AlertMailFromAddress.Active = lanActive;
				parameters.AvalancheAgentMode.Active = lanActive;
				parameters.AvalancheAgentPort.Active = lanActive;
				parameters.AvalancheAgentPassword.Active = lanActive;
				parameters.AvalancheAgentUser.Active = lanActive;
				parameters.HpJetAdmin.Active = lanActive;
				parameters.SetupKey.Active = lanActive;
				parameters.TrapEnable1.Active = lanActive;
				parameters.TrapAddress1.Active = lanActive;
				parameters.TrapPort1.Active = lanActive;
				parameters.TrapCommunity1.Active = lanActive;
				parameters.TrapName1.Active = lanActive;
				parameters.TrapEnable2.Active = lanActive;
				parameters.TrapAddress2.Active = lanActive;
				parameters.TrapPort2.Active = lanActive;
				parameters.TrapCommunity2.Active = lanActive;
				parameters.TrapName2.Active = lanActive;
				parameters.TrapEnable3.Active = lanActive;
				parameters.TrapAddress3.Active = lanActive;
				parameters.TrapPort3.Active = lanActive;
				parameters.TrapCommunity3.Active = lanActive;
				parameters.TrapName3.Active = lanActive;
				parameters.TrapEnable4.Active = lanActive;
				parameters.TrapAddress4.Active = lanActive;
				parameters.TrapPort4.Active = lanActive;
				parameters.TrapCommunity4.Active = lanActive;
				parameters.TrapName4.Active = lanActive;

        // WLAN
				bool wlanActive = IsWlanActive;
				// Wireless-only settings follow IsWlanActive alone, so a wired-only printer hides
				// them even though the network block above is active.
				parameters.Ssid.Active = wlanActive;
				parameters.Wep1.Active = wlanActive;
				parameters.Wep2.Active = wlanActive;
				parameters.Wep3.Active = wlanActive;
				parameters.Wep4.Active = wlanActive;
				parameters.WepActiveKey.Active = wlanActive;
				parameters.Channel.Active = wlanActive;
				parameters.ApMacAddress.Active = wlanActive;
				parameters.SignalStrength.Active = wlanActive;
				parameters.Speed.Active = wlanActive;
				parameters.Region.Active = wlanActive;
				parameters.RegionUnlockCode.Active = wlanActive;
				parameters.WpaPresharedKey.Active = wlanActive;
				parameters.WpaEnable.Active = wlanActive;
				parameters.Region.Active = wlanActive;
				parameters.WlanActive.Active = wlanActive;
				parameters.Roaming.Active = wlanActive;
				parameters.Authentication.Active = wlanActive;
				parameters.EapType.Active = wlanActive;
				parameters.EapUser.Active = wlanActive;
				parameters.EapPassword.Active = wlanActive;
				parameters.InnerAuthentication.Active = wlanActive;
				parameters.OuterName.Active = wlanActive;
				parameters.CertificateAction.Active = wlanActive;
				parameters.CertificatePath.Active = wlanActive;
				parameters.CertificatePassword.Active = wlanActive;
				parameters.CertificateName.Active = wlanActive;
				parameters.CertValidation.Active = wlanActive;
        // PACValidation stays inactive whatever the WLAN state.
        parameters.PACValidation.Active = false;
				parameters.ServerCommonName1.Active = wlanActive;
				parameters.ServerCommonName2.Active = wlanActive;
				parameters.AuthenticationState.Active = wlanActive;
				parameters.A8021xActive.Active = wlanActive;

        // RFID
				parameters.RfidEnable.Active = false;
				parameters.RfidRetries.Active = false;
				parameters.RfidTagAdjust.Active = false;
				parameters.RfidVoidText.Active = false;

        // Alerten
				parameters.AlertDoorOpen.Active = false;

        // Keyboard
				parameters.UsbKeyboard.Active = true; // USB/Keyboard always active

        // COM-Interface
				parameters.ComInterface.Active = true; // COM always active

        // CLIP
				parameters.ClipDefault.Active = true;

        // EMULATION
				parameters.Emulation.Active = true;
				// Like the keyboard, COM and clip settings above, both emulation settings are
				// active unconditionally, unlike the hardware-dependent groups.
				parameters.EmulationAdjustBase.Active = true;

        // FULL ROLL
				parameters.LowDiameter.Active = false;
			} catch (Exception ex) {
				// The message is "Error", a newline, then the caught exception's full text
				// including its stack trace. The caught exception is not attached as
				// InnerException.
				throw new ApplicationException(string.Format("Error\n{0}", ex.ToString()));
			}
		}

	}

}
