/*
 * Describes which hardware options a printer model's configuration accepts and which settings
 * apply to it. The constructor builds an ordered list of holder slots in OptionHolders, puts a
 * default printhead in the printhead slot and then calls Init. GetSupportedOptions collects the
 * options defined in this class's namespace, keeping a printhead only when its type name contains
 * "PX4i". GetInstallableOptions runs that list through every free holder and limits how many of
 * each option type can be offered, using _maxDualCards for dual serial cards. ManageParameters
 * sets size and speed defaults and ranges, and switches parameter groups on or off from the active
 * interfaces.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fensanor.FP800.Configuration.Option
{
	public class PX4iOptionSet : Quabedor.Fingerprint.Core.Configuration.Option.OptionSetBase
	{
		public PX4iOptionSet() : base()
		{
			OptionHolders.Add(new Quabedor.Fingerprint.Core.Configuration.Option.PrintheadHolder());
			OptionHolders.Add(new Quabedor.Fingerprint.Core.Configuration.Option.RamSimmHolder());
			OptionHolders.Add(new Quabedor.Fingerprint.Core.Configuration.Option.FlashSimmHolder());
			OptionHolders.Add(new Quabedor.Fingerprint.Core.Configuration.Option.FlashSimmHolder());
			OptionHolders.Add(new Quabedor.Fingerprint.Core.Configuration.Option.RtcHolder());
			OptionHolders.Add(new Quabedor.Fingerprint.Core.Configuration.Option.NicBoardHolder());
			OptionHolders.Add(new Quabedor.Fingerprint.Core.Configuration.Option.InterfaceBoardHolder());
			// Caps how many DualSerialInterface cards GetInstallableOptions offers. It is set here
			// but only read there, so its position between the two interface board holders does
			// not change anything.
			_maxDualCards = 2;
			OptionHolders.Add(new Quabedor.Fingerprint.Core.Configuration.Option.InterfaceBoardHolder());
			// This works only while HolderNames.Printhead equals the printhead holder's position
			// in the list, which is index 0 in the Add order above.
			OptionHolders[(int)HolderNames.Printhead].Install(new PrintheadPX4i200());
			// Init runs last, after every holder exists and the default printhead is installed.
			Init();
		}

        #region IOptionSmore Members

		public override Quabedor.Fingerprint.Core.Configuration.Option.IOption[] GetSupportedOptions()
		{
			Quabedor.Fingerprint.Core.Configuration.Option.OptionsList allOptions = new Quabedor.Fingerprint.Core.Configuration.Option.OptionsList();
			// Gathers candidate options by the namespace this class lives in. Option types added
			// to that namespace are picked up here with no change to this method.
			Quabedor.Fingerprint.Core.Configuration.Option.OptionsList supportedOptions = GetOptionsInNamespace(typeof(PX4iOptionSet).Namespace);
			foreach(Quabedor.Fingerprint.Core.Configuration.Option.IOption o in supportedOptions)
			{
				if (o is Quabedor.Fingerprint.Core.Configuration.Option.IPrinthead)
				{
					// This is a substring test. For example, a printhead type named
					// PrintheadPX4i200 is kept, but a printhead whose type name lacks "PX4i" is
					// dropped. Options that are not printheads are all kept.
					if (o.GetType().Name.IndexOf("PX4i")>-1)
					{
						allOptions.Add(o);
					}
				}
				else
				{
					allOptions.Add(o);
				}
			}
			return (Quabedor.Fingerprint.Core.Configuration.Option.IOption[])allOptions.ToArray();
		}

		public override Quabedor.Fingerprint.Core.Configuration.Option.IOption[] GetInstallableOptions()
		{
			Quabedor.Fingerprint.Core.Configuration.Option.IOption[] supported = GetSupportedOptions();
			Quabedor.Fingerprint.Core.Configuration.Option.OptionsList installed = GetInstalledOptionsList();
			// Keyed by type name, so an option accepted by several free holders, such as both
			// flash SIMM slots, is listed only once.
			Hashtable installables = new Hashtable();
			foreach(Quabedor.Fingerprint.Core.Configuration.Option.HolderBase oh in OptionHolders)
			{
				// Only empty holders can take a new option. A full holder adds nothing, even if
				// compatible options exist.
				if (oh.IsFree)
				{
					foreach(Quabedor.Fingerprint.Core.Configuration.Option.IOption o in oh.SelectCompatibleOptions(supported))
					{
						// Every compatible option is cast to OptionBase. An IOption that does not
						// derive from OptionBase throws InvalidCastException here.
						Quabedor.Fingerprint.Core.Configuration.Option.OptionBase optionBase = (Quabedor.Fingerprint.Core.Configuration.Option.OptionBase)o;
						if (!installables.ContainsKey(optionBase.GetType().Name))
						{
							// Memory options are offered whenever a free compatible holder exists,
							// however many are already installed.
							if (optionBase is Quabedor.Fingerprint.Core.Configuration.Option.IMemory)
							{
								installables.Add(optionBase.GetType().Name, optionBase);
							}
							else if (optionBase is DualSerialInterface)
							{
								// Contains is compared as a count of installed options with this
								// type name. With _maxDualCards = 2, one installed card gives 1 <
								// 2 and another is offered, while two installed give 2 < 2 and
								// none is offered.
								if (installed.Contains(optionBase.GetType().Name)<_maxDualCards)
								{
									installables.Add(optionBase.GetType().Name, optionBase);
								}
							}
							else if (!(optionBase is RfidModule))
							{
								// Other options are offered only when none of that type is
								// installed. RfidModule matches no branch, so it is never offered.
								if (installed.Contains(optionBase.GetType().Name)<1)
								{
									installables.Add(optionBase.GetType().Name, optionBase);
								}
							}
						}
					}
				}
			}
			// The array comes from Hashtable values, so its order is not fixed and need not match
			// holder or supported-option order.
			Quabedor.Fingerprint.Core.Configuration.Option.IOption[] installableOptions = new Quabedor.Fingerprint.Core.Configuration.Option.IOption[installables.Values.Count];
			installables.Values.CopyTo(installableOptions, 0);
			return installableOptions;
		}

		public override void ManageParameters(Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol parameters)
		{
			try
			{
				// The two branches differ only in the Length, Width and Xstart limits. Printspeed
				// gets the same 100–300 range and a default of 200 in both.
				if (Is300dpi)
				{
					parameters.Length.DefaultValue=1800;
					parameters.Width.DefaultValue=1286;
					parameters.Width.MaxValue=1322;
					parameters.Xstart.DefaultValue=36;
					parameters.Xstart.MaxValue=1322;
					parameters.Printspeed.DefaultValue=200;
					parameters.Printspeed.MinValue=100;
					parameters.Printspeed.MaxValue=300;
				}
				else
				{
					parameters.Length.DefaultValue=1200;
					parameters.Width.DefaultValue=872;
					parameters.Width.MaxValue=896;
					parameters.Xstart.DefaultValue=24;
					parameters.Xstart.MaxValue=896;
					parameters.Printspeed.DefaultValue=200;
					parameters.Printspeed.MinValue=100;
					parameters.Printspeed.MaxValue=300;
				}

				// val is reused as the single on or off switch for each group of parameters that
				// follows.
				bool val = false;
				
				// Each UART's eleven serial settings follow that port's own IsUartNActive flag.
				// This block and the four below it match, one for each port from 1 to 5.
				val = IsUart1Active;
				parameters.Baudrate1.Active=val;
				parameters.Parity1.Active=val;
				parameters.Databits1.Active=val;
				parameters.Stopbits1.Active=val;
				parameters.RtsCtsHandshake1.Active=val;
				parameters.EnqAckHandshake1.Active=val;
				parameters.XonXoffHandshakeFromHost1.Active=val;
				parameters.XonXoffHandshakeToHost1.Active=val;
				parameters.ReceiveBufferSize1.Active=val;
				parameters.TransmitBufferSize1.Active=val;
				parameters.Newline1.Active=val;
					
				val = IsUart2Active;
				parameters.Baudrate2.Active=val;
				parameters.Parity2.Active=val;
				parameters.Databits2.Active=val;
				parameters.Stopbits2.Active=val;
				parameters.RtsCtsHandshake2.Active=val;
				parameters.EnqAckHandshake2.Active=val;
				parameters.XonXoffHandshakeFromHost2.Active=val;
				parameters.XonXoffHandshakeToHost2.Active=val;
				parameters.ReceiveBufferSize2.Active=val;
				parameters.TransmitBufferSize2.Active=val;
				parameters.Newline2.Active=val;

				val = IsUart3Active;
				parameters.Baudrate3.Active=val;
				parameters.Parity3.Active=val;
				parameters.Databits3.Active=val;
				parameters.Stopbits3.Active=val;
				parameters.RtsCtsHandshake3.Active=val;
				parameters.EnqAckHandshake3.Active=val;
				parameters.XonXoffHandshakeFromHost3.Active=val;
				parameters.XonXoffHandshakeToHost3.Active=val;
				parameters.ReceiveBufferSize3.Active=val;
				parameters.TransmitBufferSize3.Active=val;
				parameters.Newline3.Active=val;

				val = IsUart4Active;
				parameters.Baudrate4.Active=val;
				parameters.Parity4.Active=val;
				parameters.Databits4.Active=val;
				parameters.Stopbits4.Active=val;
				parameters.RtsCtsHandshake4.Active=val;
				parameters.EnqAckHandshake4.Active=val;
				parameters.XonXoffHandshakeFromHost4.Active=val;
				parameters.XonXoffHandshakeToHost4.Active=val;
				parameters.ReceiveBufferSize4.Active=val;
				parameters.TransmitBufferSize4.Active=val;
				parameters.Newline4.Active=val;

				val = IsUart5Active;
				parameters.Baudrate5.Active=val;
				parameters.Parity5.Active=val;
				parameters.Databits5.Active=val;
				parameters.Stopbits5.Active=val;
				parameters.RtsCtsHandshake5.Active=val;
				parameters.EnqAckHandshake5.Active=val;
				parameters.XonXoffHandshakeFromHost5.Active=val;
				parameters.XonXoffHandshakeToHost5.Active=val;
				parameters.ReceiveBufferSize5.Active=val;
				parameters.TransmitBufferSize5.Active=val;
				parameters.Newline5.Active=val;
					
				// LowDiameter stays active whatever options are fitted.
				parameters.LowDiameter.Active=true;

				// Network, SMTP, SNMP, Avalanche and all four trap groups are active if either
				// wired or wireless networking is active.
				val = IsLanActive || IsWlanActive;
				parameters.NewlineNet.Active = val; 
				parameters.IpSelection.Active = val; 
				parameters.IpAddress.Active = val; 
				parameters.Netmask.Active = val; 
				parameters.DefaultRouter.Active = val; 
				parameters.NameServer.Active = val; 
				parameters.SystemLocation.Active = val; 
				parameters.TcpPort.Active=val;
				parameters.AlertMailToAddress.Active=val;
				parameters.IonClientEnable.Active=val;
				parameters.AvalancheAgentAddress.Active=val;
				parameters.AlertNotificationMethod.Active=val;
				parameters.SystemContact.Active=val;
				parameters.SmtpAddress.Active=val;
				parameters.SmtpFromDhcp.Active=val;
				parameters.SmtpPort.Active=val;
				parameters.PrinterName.Active=val;
				parameters.PrimaryWins.Active=val;
				parameters.SecondaryWins.Active=val;
				parameters.Family.Active=val;
				parameters.SnmpSystemName.Active=val;
				parameters.SnmpAutFailureTrap.Active=val;
				parameters.SnmpReadCommunity.Active=val;
				parameters.SnmpWriteCommunity.Active=val;
				parameters.AlertMailFromAddress.Active=val;
				parameters.AvalancheAgentMode.Active=val;
				parameters.AvalancheAgentPort.Active=val;
				parameters.AvalancheAgentPassword.Active=val;
				parameters.AvalancheAgentUser.Active=val;
				parameters.TrapEnable1.Active=val;
				parameters.TrapAddress1.Active=val;
				parameters.TrapPort1.Active=val;
				parameters.TrapCommunity1.Active=val;
				parameters.TrapName1.Active=val;
		
				parameters.TrapEnable2.Active=val;
				parameters.TrapAddress2.Active=val;
				parameters.TrapPort2.Active=val;
				parameters.TrapCommunity2.Active=val;
				parameters.TrapName2.Active=val;

				parameters.TrapEnable3.Active=val;
				parameters.TrapAddress3.Active=val;
				parameters.TrapPort3.Active=val;
				parameters.TrapCommunity3.Active=val;
				parameters.TrapName3.Active=val;

				parameters.TrapEnable4.Active=val;
				parameters.TrapAddress4.Active=val;
				parameters.TrapPort4.Active=val;
				parameters.TrapCommunity4.Active=val;
				parameters.TrapName4.Active=val;
					

				// These parameters depend on wireless alone. Speed, WpaPresharedKey and WpaEnable
				// are set false on their own lines, so they stay inactive even when wireless is
				// active.
				val = IsWlanActive;
				parameters.Ssid.Active = val;
				parameters.Wep1.Active = val;
				parameters.Wep2.Active = val;
				parameters.Wep3.Active = val;
				parameters.Wep4.Active = val;
				parameters.WepActiveKey.Active = val;
				parameters.Channel.Active = val;
				parameters.ApMacAddress.Active = val;
				parameters.SignalStrength.Active = val;
				parameters.Speed.Active = false;
				parameters.Region.Active = val;
				parameters.RegionUnlockCode.Active = val;
				parameters.WpaPresharedKey.Active = false;
				parameters.WpaEnable.Active = false;
				parameters.Region.Active = val;
				parameters.WlanActive.Active = val;
				// Resetting val to false means every 802.1x/EAP, certificate and RFID parameter
				// set below is always inactive, whatever options are fitted.
				val = false;
				parameters.EapType.Active = val;
				parameters.EapUser.Active = val;
				parameters.EapPassword.Active = val;
				parameters.InnerAuthentication.Active = val;
				parameters.OuterName.Active = val;
				parameters.CertificateAction.Active = val;
				parameters.CertificatePath.Active = val;
				parameters.CertificatePassword.Active = val;
				parameters.CertificateName.Active = val;
				parameters.CertValidation.Active = val;
				parameters.PACValidation.Active = false;
				parameters.ServerCommonName1.Active = val;
				parameters.ServerCommonName2.Active = val;
				parameters.AuthenticationState.Active = val;
				parameters.A8021xActive.Active = val;

				parameters.RfidEnable.Active = val;
				parameters.RfidRetries.Active = val;
				parameters.RfidTagAdjust.Active = val;
				parameters.RfidVoidText.Active = val;

				// These three settings are always inactive for this option set.
				parameters.HpJetAdmin.Active = false;
				parameters.SetupKey.Active = false;
				parameters.AlertDoorOpen.Active = false;
			}
			catch(Exception ex)
			{
				// Any failure is rethrown as an ApplicationException whose message is "Error"
				// followed by the full text of the original exception. The original is not passed
				// as InnerException, so callers can see its text but not its type.
				throw new ApplicationException(string.Format("Error\n{0}", ex.ToString()));
			}
		}
        #endregion

	}
}
