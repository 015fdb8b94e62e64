/*
 * Describes which options fit this device and which configuration parameters apply to it. The
 * constructor fills the option holders in a fixed order, installs a default printhead and then
 * calls Init. GetSupportedOptions builds the candidate list, and GetInstallableOptions filters it
 * by free holders and by how many of each option type are already installed. ManageParameters
 * reads the installed options and a device code taken from the DeviceInfo namespace, then sets
 * parameter defaults, limits and Active flags.
 */
using System;
using System.Collections;
using Quabedor.Fingerprint.Core.Configuration.Parameter; 
using Quabedor.Fingerprint.Core.Configuration.Option ;

namespace Quabedor.Fensanor.FP860.Configuration.Option
{
	/// <summary>
	/// Option set with seven holders, two printhead variants and a cap of one dual serial card.
	/// </summary>
	public class PF4iOptionSet : OptionSetBase 
    {
		/// <summary>
		/// The order of the Add calls fixes each holder's index, so indexing OptionHolders by a
		/// HolderNames value only works while this order matches that enum.
		/// </summary>
		public PF4iOptionSet() 
		{			
			//Holder 0: printhead
			OptionHolders.Add(new PrintheadHolder()); 
			//Holder 1 to 3: memory
			OptionHolders.Add(new RamSimmHolder());
			// Two flash holders follow the single RAM holder, so holders 1 to 3 together hold up
			// to three memory options.
			OptionHolders.Add(new FlashSimmHolder());
            OptionHolders.Add(new FlashSimmHolder());
            
            //Holder 4: RTC
			OptionHolders.Add(new RtcHolder());		
			//Holder 5: NIC
			OptionHolders.Add(new NicBoardHolder());
			//Holder 6: Interface Board 
			OptionHolders.Add(new InterfaceBoardHolder());			
			// Caps how many DualSerialInterface options GetInstallableOptions will still offer; it
			// is set before Init runs.
			_maxDualCards = 1;
			
			//printhead
            OptionHolders[(int)HolderNames.Printhead].Install(new PrintheadPF4i200());			
			//Initialize the option set
			Init();
		}
        //################################################################## 
		public override IOption[] GetSupportedOptions() 
		{
			// optList collects the result, and assemList is the full set found in the assembly
			// before filtering.
			OptionsList optList = new OptionsList();			
			OptionsList assemList = GetOptionsInAssembly();
			// dont use printheads and RFID modules from core.configuration.option
			foreach(IOption o in assemList) 
			{
				// The is checks also drop any subclass of IPrinthead or RfidModule, so the shared
				// printheads and RFID modules never reach the result.
				if(!(o is IPrinthead) && !(o is RfidModule)) 
				{
					optList.Add(o);
				}
			}
			// printheads from FP860
			optList.Add(new PrintheadPF4i200());
			// Fresh printhead instances are created on each call, so callers get new objects
			// rather than the installed one.
			optList.Add(new PrintheadPF4i300());

			return optList.ToArray();
		}
		//################################################################## 
		public override IOption[] GetInstallableOptions() 
		{
			// full list of supported options
			IOption[] supportedOpts = GetSupportedOptions();
			// currently installed options
			OptionsList installedList = GetInstalledOptionsList();
			// holds the collected options
			Hashtable options = new Hashtable();					
			
			// iterate over all holders
			foreach(HolderBase oh in OptionHolders) 
			{
				// check if holder is free
				if(oh.IsFree)
				{
					// fetch the options that fit this holder
					IOption[] compatibleOpts = oh.SelectCompatibleOptions(supportedOpts);
					// Options are keyed by type name, so when several holders accept the same type
					// only the first instance found is kept.
					foreach(OptionBase o in compatibleOpts) 
					{
						// if this type of option is not added already
						if(!options.ContainsKey(o.GetType().Name)) 
						{
							// check the installed options again and see if we have max. reached of that type
							// memory can be installed multiple times
							if(o is IMemory) 
							{
								// Memory skips the installed-count check, so a memory type stays
								// on offer however many are already fitted, but still appears once
								// in the result.
								options.Add(o.GetType().Name,o);
							}
							// dual serial interface
							else if(o is DualSerialInterface) 
							{
                                // Contains returns a count here. With one DualSerialInterface
                                // installed, 1 < _maxDualCards (1) is false, so no second one is
                                // offered.
                                if (installedList.Contains(o.GetType().Name) < _maxDualCards)
                                {
								
                                    options.Add(o.GetType().Name,o);
								}
							} 
							else 
							{
								// normal
								if(installedList.Contains(o.GetType().Name) < 1) 
								{
									// Any other option type is offered only while none of that
									// type is installed.
									options.Add(o.GetType().Name,o);
								}
							} 
						}
					} 
				}
			}
			// Hashtable values come back in no set order, so the order of the returned array can
			// change between calls.
			IOption[] sel = new IOption[options.Values.Count];
			options.Values.CopyTo(sel,0);
			return sel;
		}
		//################################################################## 
		public override void ManageParameters(ParameterCol parameters) 
		{
			try 
			{
				// Stays 0 when the namespace has no FP followed by digits, which turns off the
				// parameters gated on a code of 870 or more.
				int _deviceCode = 0;
				// Check which device we are? Use the namespace for that since every FPxxx namespace is individual
				System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(DeviceInfo.GetType().Namespace,@"FP(\d+)");
				if(m.Success) 
				{
					// A namespace containing FP870 yields 870. Only the first FP digit run is
					// used.
					_deviceCode = System.Int32.Parse(m.Groups[1].Value);
				}            
			        
				// ............Printhead..............
				try 
				{
                    // Each line asks GetPrinthead again. If one call throws, the empty catch skips
                    // the remaining assignments and leaves those parameters unchanged.
                    parameters.Length.DefaultValue = GetPrinthead().LengthDefault;
                    // The default width is the head width minus the default X start; for example,
                    // 832 dots with an X start of 32 gives a default width of 800.
                    parameters.Width.DefaultValue = GetPrinthead().WidthDots - GetPrinthead().XstartDefault;
                    parameters.Width.MaxValue = GetPrinthead().WidthDots;
                    parameters.Xstart.DefaultValue = GetPrinthead().XstartDefault;
                    parameters.Xstart.MaxValue = GetPrinthead().WidthDots;
                    parameters.Printspeed.DefaultValue = GetPrinthead().PrintSpeedDefault;
                    parameters.Printspeed.MinValue = GetPrinthead().PrintSpeedMin;
                    parameters.Printspeed.MaxValue = GetPrinthead().PrintSpeedMax;
				}
				catch 
				{

				}
				// ............UART 1-5 parameter...................
				bool b = false;                 
				// Each UART block sets eleven parameters of one port from a single flag, so a
				// port's settings are shown or hidden together.
				b = IsUart1Active;
				parameters.Baudrate1.Active = b;
				parameters.Parity1.Active = b;
				parameters.Databits1.Active = b;
				parameters.Stopbits1.Active = b;
				parameters.RtsCtsHandshake1.Active = b;
				parameters.EnqAckHandshake1.Active = b;
				parameters.XonXoffHandshakeFromHost1.Active = b;
				parameters.XonXoffHandshakeToHost1.Active = b;
				parameters.ReceiveBufferSize1.Active = b;
				parameters.TransmitBufferSize1.Active = b;
				parameters.Newline1.Active = b;

				b = IsUart2Active; 
				parameters.Baudrate2.Active = b;
				parameters.Parity2.Active = b;
				parameters.Databits2.Active = b;
				parameters.Stopbits2.Active = b;
				parameters.RtsCtsHandshake2.Active = b;
				parameters.EnqAckHandshake2.Active = b;
				parameters.XonXoffHandshakeFromHost2.Active = b;
				parameters.XonXoffHandshakeToHost2.Active = b;
				parameters.ReceiveBufferSize2.Active = b;
				parameters.TransmitBufferSize2.Active = b;
				parameters.Newline2.Active = b;

				b = IsUart3Active;
				parameters.Baudrate3.Active = b;
				parameters.Parity3.Active = b;
				parameters.Databits3.Active = b;
				parameters.Stopbits3.Active = b;
				parameters.RtsCtsHandshake3.Active = b;
				parameters.EnqAckHandshake3.Active = b;
				parameters.XonXoffHandshakeFromHost3.Active = b;
				parameters.XonXoffHandshakeToHost3.Active = b;
				parameters.ReceiveBufferSize3.Active = b;
				parameters.TransmitBufferSize3.Active = b;
				parameters.Newline3.Active = b;

				b = IsUart4Active; 
				parameters.Baudrate4.Active = b;
				parameters.Parity4.Active = b;
				parameters.Databits4.Active = b;
				parameters.Stopbits4.Active = b;
				parameters.RtsCtsHandshake4.Active = b;
				parameters.EnqAckHandshake4.Active = b;
				parameters.XonXoffHandshakeFromHost4.Active = b;
				parameters.XonXoffHandshakeToHost4.Active = b;
				parameters.ReceiveBufferSize4.Active = b;
				parameters.TransmitBufferSize4.Active = b;
				parameters.Newline4.Active = b;

				b = IsUart5Active;
				parameters.Baudrate5.Active = b;
				parameters.Parity5.Active = b;
				parameters.Databits5.Active = b;
				parameters.Stopbits5.Active = b;
				parameters.RtsCtsHandshake5.Active = b;
				parameters.EnqAckHandshake5.Active = b;
				parameters.XonXoffHandshakeFromHost5.Active = b;
				parameters.XonXoffHandshakeToHost5.Active = b;
				parameters.ReceiveBufferSize5.Active = b;
				parameters.TransmitBufferSize5.Active = b;
				parameters.Newline5.Active = b;

                //# _useLowDiameterSettings
                parameters.LowDiameter.Active = true;

                //# LAN stuff is not available if no NIC is installed
                b = (IsLanActive || IsWlanActive);
                // The JetAdmin and setup-key parameters need both a network interface and a device
                // code of 870 or more; a code of 860 turns them off even with a NIC fitted.
                if (_deviceCode >= 870)
                {
                    parameters.HpJetAdmin.Active = b;
                    parameters.SetupKey.Active = b;
                }
                else
                {
                    parameters.HpJetAdmin.Active = false;
                    parameters.SetupKey.Active = false;
                }
                // Here b is true when either wired LAN or WLAN is active, so the network, SMTP,
                // SNMP, Avalanche and trap parameters below follow either interface.
                parameters.NewlineNet.Active = b;

				parameters.IpSelection.Active = b;
				parameters.IpAddress.Active = b;
				parameters.Netmask.Active = b;
				parameters.DefaultRouter.Active = b;
				parameters.NameServer.Active = b;
				parameters.SystemLocation.Active = b;
				parameters.TcpPort.Active = b;
                parameters.AlertMailToAddress.Active = b;
                //#ConParsConfig
				parameters.IonClientEnable.Active = b;
				parameters.AvalancheAgentAddress.Active = b;
                parameters.AlertNotificationMethod.Active = b;
                parameters.SystemContact.Active = b;
				parameters.SmtpAddress.Active = b;			
				parameters.SmtpFromDhcp.Active = b;						
				parameters.SmtpPort.Active = b;
				parameters.PrinterName.Active = b;
				parameters.PrimaryWins.Active = b;
				parameters.SecondaryWins.Active = b;
				parameters.Family.Active = b;
				parameters.SnmpSystemName.Active = b;
    			parameters.SnmpAutFailureTrap.Active = b;
				parameters.SnmpReadCommunity.Active = b;
				parameters.SnmpWriteCommunity.Active = b;
				parameters.AlertMailFromAddress.Active = b;
				parameters.AvalancheAgentMode.Active = b;
				parameters.AvalancheAgentPort.Active = b;
				parameters.AvalancheAgentPassword.Active = b;
				parameters.AvalancheAgentUser.Active = b;
				parameters.TrapEnable1.Active = b;
				parameters.TrapAddress1.Active = b;
				parameters.TrapPort1.Active = b;
				parameters.TrapCommunity1.Active = b;
				parameters.TrapName1.Active = b;
				parameters.TrapEnable2.Active = b;
				parameters.TrapAddress2.Active = b;
				parameters.TrapPort2.Active = b;
				parameters.TrapCommunity2.Active = b;
				parameters.TrapName2.Active = b;
				parameters.TrapEnable3.Active = b;
				parameters.TrapAddress3.Active = b;
				parameters.TrapPort3.Active = b;
				parameters.TrapCommunity3.Active = b;
				parameters.TrapName3.Active = b;
				parameters.TrapEnable4.Active = b;
				parameters.TrapAddress4.Active = b;
				parameters.TrapPort4.Active = b;
				parameters.TrapCommunity4.Active = b;
				parameters.TrapName4.Active = b;				
  			        
				//...............wireless
				// Network parameter that only are avail when WLAN is installed				
				b = IsWlanActive;
				// b now holds only the WLAN flag, so the wireless parameters are hidden when just
				// a wired NIC is fitted.
				parameters.Ssid.Active = b;
				parameters.Wep1.Active = b;
				parameters.Wep2.Active = b;
				parameters.Wep3.Active = b;
				parameters.Wep4.Active = b;
				parameters.WepActiveKey.Active = b;
				parameters.Channel.Active = b;
				parameters.ApMacAddress.Active = b;
				parameters.SignalStrength.Active = b;
				// Speed is set inactive whatever is installed.
				parameters.Speed.Active = false;
				parameters.Region.Active = b;
				parameters.RegionUnlockCode.Active = b;            
				parameters.WpaPresharedKey.Active = b;
				parameters.WpaEnable.Active = b;
                //# network
				parameters.Region.Active = b;
				// Region was already set above; both assignments use the same WLAN flag, so the
				// repeat does not change the result.
				parameters.WlanActive.Active = b;
		   
				//### 802.1x Authentication - Managed by Avalanche	   
				parameters.EapType.Active = b;
				parameters.EapUser.Active = b;
				parameters.EapPassword.Active = b;
				parameters.InnerAuthentication.Active = b;
				parameters.OuterName.Active = b;
				parameters.CertificateAction.Active = b;
				parameters.CertificatePath.Active = b;
				parameters.CertificatePassword.Active = b;
				parameters.CertificateName.Active = b;
				parameters.CertValidation.Active = b;
				parameters.PACValidation.Active = b;
				parameters.ServerCommonName1.Active = b;
				parameters.ServerCommonName2.Active = b;
				parameters.AuthenticationState.Active = b;
				parameters.A8021xActive.Active = b;
				
				// ............RFID parameter..................
				b = IsRfidActive;				
				// The four RFID parameters follow IsRfidActive.
				parameters.RfidEnable.Active = b;
				parameters.RfidRetries.Active = b;
				parameters.RfidTagAdjust.Active = b;
				parameters.RfidVoidText.Active = b;

                //############################################
                //    Alert Parameters
                //############################################
                parameters.AlertDoorOpen.Active = false;
			} 
			catch (Exception e) 
			{
				// Any failure outside the printhead block, including an Int32.Parse overflow, is
				// rethrown wrapped with its full text. Parameters set before the failure keep
				// their new values.
				throw new ApplicationException(string.Format("Error\n{0}",e.ToString()));
			}

		}
	}
}
