/*
 * Builds the option layout for one printer model and works out which options can still be added
 * and which configuration parameters apply. The constructor fills the holder list and installs the
 * print head before Init runs. GetInstallableOptions filters this namespace's supported options
 * through the free holders and the installed list. ManageParameters then reads the print head and
 * the UART, LAN and WLAN state from the base class to set limits and to switch whole parameter
 * groups on or off.
 */
using System;
using System.Collections;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Delta.FP1010.Option
{
	/// <summary>
	/// Option set for the TALRETOR model: seven holders in a fixed order, with the print head
	/// pre-installed in the first one.
	/// </summary>
	public class PD41OptionSet:OptionSetBase
	{
		#region ctor
		public PD41OptionSet():base()
		{			
			// The order of these Add calls fixes each holder's index, and the print head install
			// below casts HolderNames.Printhead to int to find its holder, so that enum value must
			// match the print head holder's position.
			this.OptionHolders.Add(new PrintheadHolder());
			this.OptionHolders.Add(new RamSimmHolder());
			// Two FlashSimmHolder entries give two flash positions, which is why the flash options
			// count matching devices rather than test for one.
			this.OptionHolders.Add(new FlashSimmHolder());
			this.OptionHolders.Add(new FlashSimmHolder());
			this.OptionHolders.Add(new RtcHolder());
			this.OptionHolders.Add(new NicBoardHolder());
			this.OptionHolders.Add(new InterfaceBoardHolder());
			this.OptionHolders[(int)HolderNames.Printhead].Install  (new PrintheadPD41PD42200());
	
			// Init is called only after every holder exists and the print head is installed.
			this.Init();
		}
		#endregion

		#region public IOption[]  GetSupportedOptions()
		/// <summary>
		/// Lists the option classes the base helper finds in this class's namespace, so the
		/// supported set follows what that namespace contains.
		/// </summary>
		public override IOption[] GetSupportedOptions()
		{
			return (IOption[])OptionSetBase.GetOptionsInNamespace(typeof(PD41OptionSet).Namespace).ToArray();
		
		}
		#endregion

		#region public IOption[] GetInstallableOptions()
		/// <summary>
		/// Walks each free holder, asks it which supported options fit, and keeps each option type
		/// at most once.
		/// </summary>
		public override IOption[] GetInstallableOptions()
		{
			IOption[] supportedOptions = this.GetSupportedOptions();
			OptionsList installedOptions = this.GetInstalledOptionsList();
			Hashtable ht = new Hashtable();

			foreach (HolderBase holder in this.OptionHolders)
			{
				if (holder.IsFree)
				{
					foreach (IOption option in holder.SelectCompatibleOptions(supportedOptions))
					{
						OptionBase ob = (OptionBase) option;
						// Keys are class names, so an option that fits several free holders, such
						// as a flash module when both flash holders are free, appears once.
						if(!ht.ContainsKey(ob.GetType().Name))
						{
							// Memory options are kept even when that type is already installed, so
							// with FlashSimm4 in one flash holder and the other free, both
							// FlashSimm4 and FlashSimm8 are still returned; any other type is kept
							// only while the installed list counts it below 1.
							if (ob is IMemory)
							{
								ht.Add(ob.GetType().Name, ob);
							}
							else if(installedOptions.Contains(ob.GetType().Name)<1)
							{
								ht.Add(ob.GetType().Name, ob);
							}
						}
					}
				}
			}

			// Values are copied out of a Hashtable, so the array has no defined order.
			IOption[] result = new IOption[ht.Values.Count];
			ht.Values.CopyTo(result, 0);

			return result;
		}
		#endregion
		
		#region public override void ManageParameters(ParameterCol parameters)
		/// <summary>
		/// Sets the print head limits and defaults first, then turns whole parameter groups on or
		/// off according to the installed hardware.
		/// </summary>
		public override void ManageParameters(ParameterCol parameters)
		{
			try
			{
				// The empty catch lets the Active flags below be set even when reading the print
				// head throws; any assignments made before the failure stay, and the rest keep
				// their previous values.
				try
				{
					parameters.Length.DefaultValue = this.GetPrinthead().LengthDefault;
					// The default width is the head width minus the default X start, so X start
					// plus width ends at the last dot: 832 dots with an X start of 32 gives 800.
					parameters.Width.DefaultValue = this.GetPrinthead().WidthDots-this.GetPrinthead().XstartDefault;
					parameters.Width.MaxValue = this.GetPrinthead().WidthDots;	

					parameters.Xstart.DefaultValue = this.GetPrinthead().XstartDefault;
					parameters.Xstart.MaxValue = this.GetPrinthead().WidthDots;	
		
					parameters.Printspeed.DefaultValue = this.GetPrinthead().PrintSpeedDefault ;
					parameters.Printspeed.MinValue   = this.GetPrinthead().PrintSpeedMin;
					parameters.Printspeed.MaxValue  = this.GetPrinthead().PrintSpeedMax ;
				}
				catch {}

				///////////////////
				// UART Settings 1
				////////////////
				bool itemActive =false;
				// Each UART group is switched as a whole from its own IsUartNActive flag, and the
				// same pattern repeats for UARTs 2 to 5.
				itemActive =  this.IsUart1Active;
				parameters.Baudrate1.Active = itemActive;
				parameters.Parity1.Active = itemActive;
				parameters.Databits1.Active = itemActive;
				parameters.Stopbits1.Active = itemActive;
				parameters.RtsCtsHandshake1.Active = itemActive;
				parameters.EnqAckHandshake1.Active = itemActive;
				parameters.XonXoffHandshakeFromHost1.Active = itemActive;
				parameters.XonXoffHandshakeToHost1.Active = itemActive;
				parameters.ReceiveBufferSize1.Active = itemActive;
				parameters.TransmitBufferSize1.Active = itemActive;
				parameters.Newline1.Active = itemActive;

				///////////////////
				// UART Settings 2
				////////////////
	
				itemActive =  this.IsUart2Active;
				parameters.Baudrate2.Active = itemActive;
				parameters.Parity2.Active = itemActive;
				parameters.Databits2.Active = itemActive;
				parameters.Stopbits2.Active = itemActive;
				parameters.RtsCtsHandshake2.Active = itemActive;
				parameters.EnqAckHandshake2.Active = itemActive;
				parameters.XonXoffHandshakeFromHost2.Active = itemActive;
				parameters.XonXoffHandshakeToHost2.Active = itemActive;
				parameters.ReceiveBufferSize2.Active = itemActive;
				parameters.TransmitBufferSize2.Active = itemActive;
				parameters.Newline2.Active = itemActive;

				///////////////////
				// UART Settings 3
				////////////////
	
				itemActive =  this.IsUart3Active;
				parameters.Baudrate3.Active = itemActive;
				parameters.Parity3.Active = itemActive;
				parameters.Databits3.Active = itemActive;
				parameters.Stopbits3.Active = itemActive;
				parameters.RtsCtsHandshake3.Active = itemActive;
				parameters.EnqAckHandshake3.Active = itemActive;
				parameters.XonXoffHandshakeFromHost3.Active = itemActive;
				parameters.XonXoffHandshakeToHost3.Active = itemActive;
				parameters.ReceiveBufferSize3.Active = itemActive;
				parameters.TransmitBufferSize3.Active = itemActive;
				parameters.Newline3.Active = itemActive;

				///////////////////
				// UART Settings 4
				////////////////
	
				itemActive =  this.IsUart4Active;
				parameters.Baudrate4.Active = itemActive;
				parameters.Parity4.Active = itemActive;
				parameters.Databits4.Active = itemActive;
				parameters.Stopbits4.Active = itemActive;
				parameters.RtsCtsHandshake4.Active = itemActive;
				parameters.EnqAckHandshake4.Active = itemActive;
				parameters.XonXoffHandshakeFromHost4.Active = itemActive;
				parameters.XonXoffHandshakeToHost4.Active = itemActive;
				parameters.ReceiveBufferSize4.Active = itemActive;
				parameters.TransmitBufferSize4.Active = itemActive;
				parameters.Newline4.Active = itemActive;

				///////////////////
				// UART Settings 5
				////////////////
	
				itemActive =  this.IsUart5Active;
				parameters.Baudrate5.Active = itemActive;
				parameters.Parity5.Active = itemActive;
				parameters.Databits5.Active = itemActive;
				parameters.Stopbits5.Active = itemActive;
				parameters.RtsCtsHandshake5.Active = itemActive;
				parameters.EnqAckHandshake5.Active = itemActive;
				parameters.XonXoffHandshakeFromHost5.Active = itemActive;
				parameters.XonXoffHandshakeToHost5.Active = itemActive;
				parameters.ReceiveBufferSize5.Active = itemActive;
				parameters.TransmitBufferSize5.Active = itemActive;
				parameters.Newline5.Active = itemActive;

				///////////////////
				// LOW DIAMETER NOT ACTIVE
				////////////////			
				parameters.LowDiameter.Active = false;


				///////////////////
				// Network Settings
				////////////////

				itemActive =  (this.IsLanActive || this.IsWlanActive);
				// Network settings are active if either the wired or the wireless interface is
				// active; the WLAN block further down narrows its own fields to IsWlanActive
				// alone.
				parameters.NewlineNet.Active = itemActive;
				parameters.IpSelection.Active = itemActive;
				parameters.IpAddress.Active = itemActive;
				parameters.Netmask.Active = itemActive;
				parameters.DefaultRouter.Active = itemActive;
				parameters.NameServer.Active = itemActive;
				parameters.SystemLocation.Active = itemActive;
				parameters.TcpPort.Active = itemActive;
				parameters.AlertMailToAddress.Active = itemActive;
				parameters.IonClientEnable.Active = itemActive;
				parameters.AvalancheAgentAddress.Active = itemActive;
				parameters.AlertNotificationMethod.Active = itemActive;
				parameters.SystemContact.Active = itemActive;
				parameters.SmtpAddress.Active = itemActive;
				parameters.SmtpFromDhcp.Active = itemActive;
				parameters.SmtpPort.Active = itemActive;
				parameters.PrinterName.Active = itemActive;
				parameters.PrimaryWins.Active = itemActive;
				parameters.SecondaryWins.Active = itemActive;
				parameters.Family.Active = itemActive;
				parameters.SnmpSystemName.Active = itemActive;
				parameters.SnmpAutFailureTrap.Active = itemActive;
				parameters.SnmpReadCommunity.Active = itemActive;
				parameters.SnmpWriteCommunity.Active = itemActive;
				parameters.AlertMailFromAddress.Active = itemActive;
				parameters.AvalancheAgentMode.Active = itemActive;			
				parameters.AvalancheAgentPort.Active = itemActive;		
				parameters.AvalancheAgentPassword.Active = itemActive;	
				parameters.AvalancheAgentUser.Active = itemActive;		
				parameters.HpJetAdmin.Active = itemActive;		
				parameters.SetupKey.Active = itemActive;		
				parameters.TrapEnable1.Active = itemActive;		
				parameters.TrapAddress1.Active = itemActive;	
				parameters.TrapPort1.Active = itemActive;		
				parameters.TrapCommunity1.Active = itemActive;
				parameters.TrapName1.Active = itemActive;    
				parameters.TrapEnable2.Active = itemActive;		
				parameters.TrapAddress2.Active = itemActive;	
				parameters.TrapPort2.Active = itemActive;		
				parameters.TrapCommunity2.Active = itemActive;            
				parameters.TrapName2.Active = itemActive;    
				parameters.TrapEnable3.Active = itemActive;		
				parameters.TrapAddress3.Active = itemActive;	
				parameters.TrapPort3.Active = itemActive;		
				parameters.TrapCommunity3.Active = itemActive;            
				parameters.TrapName3.Active = itemActive;    
				parameters.TrapEnable4.Active = itemActive;		
				parameters.TrapAddress4.Active = itemActive;	
				parameters.TrapPort4.Active = itemActive;		
				parameters.TrapCommunity4.Active = itemActive;            
				parameters.TrapName4.Active = itemActive;    

				
				/////////////////////////////
				// WLAN Prarameters
				///////////////////////////
				itemActive =  this.IsWlanActive;
				// The wireless settings, including the WPA, EAP and certificate fields, follow
				// IsWlanActive only.
				parameters.Ssid.Active = itemActive;
				parameters.Wep1.Active = itemActive;
				parameters.Wep2.Active = itemActive;
				parameters.Wep3.Active = itemActive;
				parameters.Wep4.Active = itemActive;
				parameters.WepActiveKey.Active = itemActive;
				parameters.Channel.Active = itemActive;
				parameters.ApMacAddress.Active = itemActive;
				parameters.SignalStrength.Active = itemActive;
				parameters.Speed.Active = itemActive;
				parameters.Region.Active = itemActive;
				parameters.RegionUnlockCode.Active = itemActive;
				parameters.WpaPresharedKey.Active = itemActive;
				parameters.WpaEnable.Active = itemActive;
				parameters.Region.Active = itemActive;
				parameters.WlanActive.Active = itemActive;
				parameters.Roaming.Active = itemActive;
			
				parameters.Authentication.Active = itemActive;
				parameters.EapType.Active = itemActive;
				parameters.EapUser.Active = itemActive;
				parameters.EapPassword.Active = itemActive;
				parameters.InnerAuthentication.Active = itemActive;
				parameters.OuterName.Active = itemActive;
				parameters.CertificateAction.Active = itemActive;
				parameters.CertificatePath.Active = itemActive;
				parameters.CertificatePassword.Active = itemActive;
				parameters.CertificateName.Active = itemActive;
				parameters.CertValidation.Active = itemActive;
				// PACValidation is always off, whatever IsWlanActive says.
				parameters.PACValidation.Active = false;
				parameters.ServerCommonName1.Active = itemActive;
				parameters.ServerCommonName2.Active = itemActive;
				parameters.AuthenticationState.Active = itemActive;
				parameters.A8021xActive.Active = itemActive;

				/////////////////////
				// rfid not active
				/////////////////				
				parameters.RfidEnable.Active           = false;
				// The RFID parameters are always inactive for this model, as are AlertDoorOpen and
				// LowDiameter further down.
				parameters.RfidRetries.Active          = false;
				parameters.RfidTagAdjust.Active       = false;
				parameters.RfidVoidText.Active        = false;

				/////////////////////
				// printer emulation activ
				/////////////////			

				parameters.ClipDefault.Active = true;
				
				{
					// Emulation, its two adjust values and ClipDefault are always active, whatever
					// options are installed.
					parameters.Emulation.Active = true;			
					parameters.EmulationAdjustBase.Active = true;			
					parameters.EmulationAdjustStop.Active = true;			
				}

				/////////////////////
				// alerting not active
				/////////////////						
				parameters.AlertDoorOpen.Active = false;

				parameters.LowDiameter.Active = false;
			}
			catch(Exception ex)
			{
				// The message is Error, a newline and the full text of the original exception,
				// which is not attached as the inner exception, so callers see only an
				// ApplicationException.
				throw new ApplicationException(string.Format("Error\n{0}",ex.ToString()));
			}
		}
		#endregion
	}
}
