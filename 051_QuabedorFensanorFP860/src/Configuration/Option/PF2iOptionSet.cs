/*
 * Describes which options a printer model supports and which parameters it exposes, based on the
 * holders and options installed. The constructor registers a fixed list of holders, installs the
 * default printhead, caps dual serial cards at one and then calls Init. GetInstallableOptions
 * builds on GetSupportedOptions: it offers each supported option type at most once, only through
 * free holders, and hides types already installed up to their limit. ManageParameters copies
 * limits from the installed printhead into the parameter collection. It then switches parameter
 * groups on or off according to which UARTs, network links and RFID are active, and by a printer
 * number read from a namespace.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;


namespace Quabedor.Fensanor.FP860.Configuration.Option
{
	/// <summary>
	/// Option set for one printer model; holders, the printhead choice and the dual serial card
	/// limit are all fixed in the constructor.
	/// </summary>
	public class PF2iOptionSet : OptionSetBase
	{
		/// <summary>
		/// Holders are added before anything indexes OptionHolders, and Init runs only after the
		/// printhead is installed.
		/// </summary>
		public PF2iOptionSet(): base ()
		{
			// OptionHolders is later indexed by casting HolderNames to int, so this add order must
			// match the enum's positions. FlashSimmHolder is added twice, giving two separate
			// holders of that kind.
			OptionHolders.Add(new PrintheadHolder());
			OptionHolders.Add(new RamSimmHolder());
			OptionHolders.Add(new FlashSimmHolder());
			OptionHolders.Add(new FlashSimmHolder());
			OptionHolders.Add(new RtcHolder());
			OptionHolders.Add(new NicBoardHolder());
			OptionHolders.Add(new InterfaceBoardHolder());

			// Read by GetInstallableOptions to limit how many DualSerialInterface options may be
			// offered.
			_maxDualCards = 1;
			// Puts the default printhead into its holder before Init, so the set never starts
			// without a printhead.
			OptionHolders[(int)HolderNames.Printhead].Install(new PrintheadPF2i200());

			Init();
		}

		/// <summary>
		/// Returns every option found in the assembly except printheads and RFID modules, plus one
		/// printhead type.
		/// </summary>
		public override IOption[] GetSupportedOptions()
		{
			OptionsList retVal = new OptionsList();
			OptionsList allOptions = GetOptionsInAssembly();

			foreach (IOption o in allOptions)
			{
				// Dropping every IPrinthead here and adding back a single instance below makes
				// PrintheadPF2i200 the only printhead this model offers.
				if (!(o is IPrinthead) && !(o is RfidModule))
				{ 
					retVal.Add(o);
				}
			}

			retVal.Add(new PrintheadPF2i200());

			return (IOption[]) retVal.ToArray();
		}

		/// <summary>
		/// Works out which supported options can still be installed now, using the free holders and
		/// the options already installed.
		/// </summary>
		public override IOption[] GetInstallableOptions()
		{
			IOption[] supported = GetSupportedOptions() ;
			OptionsList alreadyInstalled = GetInstalledOptionsList(); 

			// Keyed by the option's type name, so an option type is offered once even when several
			// free holders accept it.
			Hashtable hashtable = new Hashtable();
			foreach(HolderBase holder in OptionHolders)
			{
				// Holders that are already occupied contribute nothing to the result.
				if(holder.IsFree)
				{
					foreach (IOption o in holder.SelectCompatibleOptions(supported))
					{
						OptionBase ob = (OptionBase) o;
						if (hashtable.ContainsKey(ob.GetType().Name)) continue;
						// Memory options skip the installed count check, so they stay installable
						// while others of the same type are installed.
						if (ob is IMemory) 
						{   
							hashtable.Add(ob.GetType().Name, ob);
						}
						else if (ob is DualSerialInterface) 
						{   
							// Contains is compared as a count here. With _maxDualCards at 1, a
							// single installed dual serial card hides that type from the result.
							if (alreadyInstalled.Contains(ob.GetType().Name) < _maxDualCards)
								hashtable.Add(ob.GetType().Name, ob);
						}
						else 
						{
							// All other option types are offered only while none of that type is
							// installed.
							if (alreadyInstalled.Contains(ob.GetType().Name) < 1)
								hashtable.Add(ob.GetType().Name, ob);									
						}
					}
				}
			}


			// The array follows the Hashtable's own enumeration order, not the order of the
			// holders.
			IOption[] retVal = new IOption[hashtable.Values.Count] ;
			hashtable.Values.CopyTo(retVal, 0);

			return retVal ;
		}

		/// <summary>
		/// Sets defaults and limits from the printhead and sets each parameter's Active flag from
		/// the current interface state. Any error is rethrown as ApplicationException.
		/// </summary>
		public  override void ManageParameters(ParameterCol parameters)
		{
			try
			{    
				// Determine inspire ("FP") printer number so we can turn on and off
				// parameters added to firmware with version 870. Inspire printer
				// numbers are of the for FP860, FP1050, etc. The device numbers begin
				// with "FP"; check this and set things accordingly.
				int fpPrinterNumber = 0;
				// A namespace containing "FP860" gives 860. When there is no match the number
				// stays 0, so the 870-only parameters stay off.
				Match regexMatch = Regex.Match(this.DeviceInfo.GetType().Namespace, @"FP(\d+)");
				if (regexMatch.Success)
				{
					// A digit run too long for int throws here, and the outer catch wraps that
					// exception.
					fpPrinterNumber = int.Parse(regexMatch.Groups[1].Value);
				}
                    
				// The empty catch means a failure in GetPrinthead or in any assignment leaves the
				// remaining printhead-derived values as they were, and the UART and network steps
				// still run.
				try
				{
					parameters.Length.DefaultValue	= this.GetPrinthead().LengthDefault;
					// Default width is the usable dots after the default start offset. For
					// example, WidthDots 832 with XstartDefault 32 gives 800.
					parameters.Width.DefaultValue		= this.GetPrinthead().WidthDots - this.GetPrinthead().XstartDefault;
					// Width and Xstart both cap at the full head width, so their defaults can add
					// up to WidthDots but their limits are not tied to each other.
					parameters.Width.MaxValue		= this.GetPrinthead().WidthDots;
					parameters.Xstart.DefaultValue	= this.GetPrinthead().XstartDefault;
					parameters.Xstart.MaxValue		= this.GetPrinthead().WidthDots;
					parameters.Printspeed.DefaultValue = this.GetPrinthead().PrintSpeedDefault;
					parameters.Printspeed.MinValue   = this.GetPrinthead().PrintSpeedMin;
					parameters.Printspeed.MaxValue   = this.GetPrinthead().PrintSpeedMax;
				}
				catch {}

				// Uart1 Parameters
				bool active = false;
				// Each UART block switches the same eleven serial parameters together from one
				// flag, so a port's settings are shown or hidden as a group.
				active = this.IsUart1Active;
				parameters.Baudrate1.Active 				= active;
				parameters.Parity1.Active 					= active;
				parameters.Databits1.Active 				= active;
				parameters.Stopbits1.Active 				= active;
				parameters.RtsCtsHandshake1.Active 			= active;
				parameters.EnqAckHandshake1.Active 			= active;
				parameters.XonXoffHandshakeFromHost1.Active = active;
				parameters.XonXoffHandshakeToHost1.Active 	= active;
				parameters.ReceiveBufferSize1.Active 		= active;
				parameters.TransmitBufferSize1.Active 		= active;
				parameters.Newline1.Active 					= active;

				// Uart2 Parameters
				active = this.IsUart2Active;
				parameters.Baudrate2.Active 				= active;
				parameters.Parity2.Active 					= active;
				parameters.Databits2.Active 				= active;
				parameters.Stopbits2.Active 				= active;
				parameters.RtsCtsHandshake2.Active 			= active;
				parameters.EnqAckHandshake2.Active 			= active;
				parameters.XonXoffHandshakeFromHost2.Active = active;
				parameters.XonXoffHandshakeToHost2.Active 	= active;
				parameters.ReceiveBufferSize2.Active 		= active;
				parameters.TransmitBufferSize2.Active 		= active;
				parameters.Newline2.Active 					= active;

				// Uart3 Parameters
				active = this.IsUart3Active;
				parameters.Baudrate3.Active 				= active;
				parameters.Parity3.Active 					= active;
				parameters.Databits3.Active 				= active;
				parameters.Stopbits3.Active 				= active;
				parameters.RtsCtsHandshake3.Active 			= active;
				parameters.EnqAckHandshake3.Active 			= active;
				parameters.XonXoffHandshakeFromHost3.Active = active;
				parameters.XonXoffHandshakeToHost3.Active 	= active;
				parameters.ReceiveBufferSize3.Active 		= active;
				parameters.TransmitBufferSize3.Active 		= active;
				parameters.Newline3.Active 					= active;

				// Uart4 Parameters
				active = this.IsUart4Active;
				parameters.Baudrate4.Active 				= active;
				parameters.Parity4.Active 					= active;
				parameters.Databits4.Active 				= active;
				parameters.Stopbits4.Active 				= active;
				parameters.RtsCtsHandshake4.Active 			= active;
				parameters.EnqAckHandshake4.Active 			= active;
				parameters.XonXoffHandshakeFromHost4.Active = active;
				parameters.XonXoffHandshakeToHost4.Active 	= active;
				parameters.ReceiveBufferSize4.Active 		= active;
				parameters.TransmitBufferSize4.Active 		= active;
				parameters.Newline4.Active 					= active;

				// Uart5 Parameters
				active = this.IsUart5Active;
				parameters.Baudrate5.Active 				= active;
				parameters.Parity5.Active 					= active;
				parameters.Databits5.Active 				= active;
				parameters.Stopbits5.Active 				= active;
				parameters.RtsCtsHandshake5.Active 			= active;
				parameters.EnqAckHandshake5.Active 			= active;
				parameters.XonXoffHandshakeFromHost5.Active = active;
				parameters.XonXoffHandshakeToHost5.Active 	= active;
				parameters.ReceiveBufferSize5.Active 		= active;
				parameters.TransmitBufferSize5.Active 		= active;
				parameters.Newline5.Active 					= active;

				// Other Parameters
				parameters.LowDiameter.Active				= true;

				// General network parameters are active when either LAN or WLAN is active.
				active = (this.IsLanActive ||this.IsWlanActive);
				// HpJetAdmin and SetupKey need both a printer number of at least 870 and an active
				// network. Otherwise they are always switched off.
				if (fpPrinterNumber >= 870)
				{
					parameters.HpJetAdmin.Active = active;
					parameters.SetupKey.Active = active;
				}
				else
				{
					parameters.HpJetAdmin.Active = false;
					parameters.SetupKey.Active = false;
				}
				parameters.NewlineNet.Active				= active;
				parameters.IpSelection.Active				= active;
				parameters.IpAddress.Active 				= active;
				parameters.Netmask.Active 					= active;
				parameters.DefaultRouter.Active 			= active;
				parameters.NameServer.Active 				= active;
				parameters.SystemLocation.Active 			= active;
				parameters.TcpPort.Active 					= active;
				parameters.AlertMailToAddress.Active		= active;     
				parameters.IonClientEnable.Active 			= active;     
				parameters.AvalancheAgentAddress.Active 	= active;     
				parameters.AlertNotificationMethod.Active 	= active;     
				parameters.SystemContact.Active 			= active;     
				parameters.SmtpAddress.Active 				= active;     
				parameters.SmtpFromDhcp.Active 				= active;     
				parameters.SmtpPort.Active 					= active;     
				parameters.PrinterName.Active 				= active;     
				parameters.PrimaryWins.Active 				= active;     
				parameters.SecondaryWins.Active 			= active;     
				parameters.Family.Active 					= active;     
				parameters.SnmpSystemName.Active 			= active;     
				parameters.SnmpAutFailureTrap.Active 		= active;     
				parameters.SnmpReadCommunity.Active 		= active;     
				parameters.SnmpWriteCommunity.Active 		= active;     
				parameters.AlertMailFromAddress.Active      = active;          
				parameters.AvalancheAgentMode.Active 		= active;     
				parameters.AvalancheAgentPort.Active 		= active;     
				parameters.AvalancheAgentPassword.Active 	= active;     
				parameters.AvalancheAgentUser.Active 		= active;                   
				parameters.TrapEnable1.Active 				= active;     
				parameters.TrapAddress1.Active 				= active;     
				parameters.TrapPort1.Active 				= active;     
				parameters.TrapCommunity1.Active 			= active;     
				parameters.TrapName1.Active 				= active;                   
				parameters.TrapEnable2.Active 				= active;     
				parameters.TrapAddress2.Active 				= active;     
				parameters.TrapPort2.Active 				= active;     
				parameters.TrapCommunity2.Active			= active;     
				parameters.TrapName2.Active 				= active;                   
				parameters.TrapEnable3.Active 				= active;     
				parameters.TrapAddress3.Active 				= active;     
				parameters.TrapPort3.Active 				= active;     
				parameters.TrapCommunity3.Active			= active;     
				parameters.TrapName3.Active					= active;                   
				parameters.TrapEnable4.Active				= active;     
				parameters.TrapAddress4.Active				= active;     
				parameters.TrapPort4.Active					= active;     
				parameters.TrapCommunity4.Active			= active;     
				parameters.TrapName4.Active 				= active;                   

				// From here on only WLAN matters, so these wireless and 802.1x parameters stay off
				// on a LAN-only setup.
				active = this.IsWlanActive;
				
				parameters.Ssid.Active 						= active;    
				parameters.Wep1.Active 						= active;    
				parameters.Wep2.Active 						= active;    
				parameters.Wep3.Active 						= active;    
				parameters.Wep4.Active 						= active;    
				parameters.WepActiveKey.Active 				= active;    
				parameters.Channel.Active 					= active;    
				parameters.ApMacAddress.Active 				= active;    
				parameters.SignalStrength.Active			= active;    
				
				// Parameter 7434 Speed is only used for 802.11b, 2.4 GHz wlan radios.
				// This parameter is no longer supported nor is it user configurable.
				parameters.Speed.Active						= false;    
				parameters.Region.Active					= active;    
				parameters.RegionUnlockCode.Active			= active;    
				parameters.WpaPresharedKey.Active			= active;    
				parameters.WpaEnable.Active					= active;    
				parameters.Region.Active					= active;    
				parameters.WlanActive.Active 				= active;
				parameters.EapType.Active 					= active;
				parameters.EapUser.Active 					= active;
				parameters.EapPassword.Active 				= active;
				parameters.InnerAuthentication.Active 		= active;                    
				parameters.OuterName.Active 				= active;                                  
				parameters.CertificateAction.Active 		= active;
				parameters.CertificatePath.Active 			= active;
				parameters.CertificatePassword.Active 		= active;
				parameters.CertificateName.Active 			= active;
				parameters.CertValidation.Active			= active;     
				parameters.PACValidation.Active				= active;
				parameters.ServerCommonName1.Active 		= active;
				parameters.ServerCommonName2.Active 		= active;
				parameters.AuthenticationState.Active 		= active;
				parameters.A8021xActive.Active				= active;

				// The four RFID parameters follow IsRfidActive, even though GetSupportedOptions
				// never offers an RfidModule.
				active = this.IsRfidActive;
				parameters.RfidEnable.Active 				= active;
				parameters.RfidRetries.Active				= active;
				parameters.RfidTagAdjust.Active 			= active;
				parameters.RfidVoidText.Active 				= active;

				parameters.AlertDoorOpen.Active         	= false; //not supported in 860
			}
			catch(Exception e)
			{
				// The message carries the full text of the caught exception, but that exception is
				// not passed as InnerException, so callers see only ApplicationException.
				throw new ApplicationException(string.Format("Error\n{0}", e.ToString()));
			}

		}
	}
}
