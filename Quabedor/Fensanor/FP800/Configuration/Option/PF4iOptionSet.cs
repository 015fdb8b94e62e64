/*
 * Defines the option layout and parameter rules for the PF4i printer configuration, built on
 * OptionSetBase. The constructor fills OptionHolders with seven slots in a fixed order, installs a
 * default printhead and then calls Init. GetSupportedOptions collects the options found in this
 * namespace and keeps only printheads whose type name contains "PF4i". GetInstallableOptions
 * narrows that list to what fits the holders that are still free, with per-kind limits.
 * ManageParameters sets resolution-dependent defaults and limits, and it switches parameter groups
 * on or off from the interface flags inherited from the base class.
 */
using System;
using System.Collections;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fensanor.FP800.Configuration.Option
{
    public class PF4iOptionSet :  OptionSetBase
	{
		/// <summary>
		/// Holders are added in a fixed order, and the list position is what the HolderNames cast
		/// in the install call below indexes into. Reordering these Add calls would put the default
		/// printhead into a different holder.
		/// </summary>
		public PF4iOptionSet()
		{
			OptionHolders.Add(new  PrintheadHolder() );
            OptionHolders.Add( new RamSimmHolder() );
            OptionHolders.Add( new  FlashSimmHolder() );
            // A second FlashSimmHolder is added on purpose, which gives the configuration two
            // flash slots. GetInstallableOptions still lists a flash option only once, even when
            // both slots are free.
            OptionHolders.Add( new  FlashSimmHolder() );
            OptionHolders.Add( new  RtcHolder() );
			OptionHolders.Add( new  NicBoardHolder() );		
            OptionHolders.Add(new InterfaceBoardHolder());

            // Caps how many DualSerialInterface options GetInstallableOptions will offer; with 1,
            // no further card is offered once one is installed. It is assigned before Init runs.
            _maxDualCards = 1;
	
			// The default printhead is installed only after all holders exist, so the indexed
			// lookup finds a populated list; Init is called last, once the holders and the default
			// are in place.
			OptionHolders[(int)HolderNames.Printhead].Install( new PrintheadPF4i200() );	
			Init();
		}
		
		/// <summary>
		/// Builds the supported list by scanning every option in this class's namespace.
		/// Non-printhead options all pass through, while printheads are kept only when their type
		/// name matches this model.
		/// </summary>
		public override IOption[] GetSupportedOptions()
		{
			OptionsList supportedOptions = new OptionsList();
			OptionsList assembledOptions = GetOptionsInNamespace(typeof(PF4iOptionSet).Namespace);
			//There are two different printheads for the FP8xx assembly
			//Only compatible printheadoptions are supported.
			foreach( IOption option in assembledOptions ) {
				if( option is IPrinthead ) {
					// IndexOf is case-sensitive, so a printhead type such as PrintheadPF4i200 is
					// kept, while any printhead whose name lacks the exact text "PF4i" is dropped.
					if( option.GetType().Name.IndexOf("PF4i") > -1 ) {
						supportedOptions.Add( option );					
					}						
				}
				else
				{
					supportedOptions.Add( option );					
				}
			}		
			return ( IOption[] )supportedOptions.ToArray();
		}
		
		/// <summary>
		/// Works from GetSupportedOptions and from the installed list, so changes to the
		/// supported-option filter carry straight into what is offered here. Only holders reporting
		/// IsFree are considered.
		/// </summary>
		public override IOption[] GetInstallableOptions()
		{
			//Get installable options but listing only one memory
			IOption[] supportedOptions = GetSupportedOptions();
			OptionsList installedOptions = GetInstalledOptionsList();
			// Keyed by type name, so each option type appears at most once even when several free
			// holders accept it. The first instance encountered is the one kept.
			Hashtable installableOptions = new Hashtable();

			foreach( HolderBase holder in OptionHolders ) {
				if( holder.IsFree ) {
					foreach( IOption option in holder.SelectCompatibleOptions( supportedOptions ) ) {
						// The cast assumes every compatible option derives from OptionBase;
						// anything that does not would throw InvalidCastException here.
						OptionBase optionBase = ( OptionBase )option;
						if( !installableOptions.ContainsKey( optionBase.GetType().Name ) ) {
                            
							// Memory options are offered whenever a free compatible holder exists,
							// with no check against what is already installed. This is how the
							// second flash slot can still be filled.
							if( optionBase is IMemory ) {
								installableOptions.Add( optionBase.GetType().Name, optionBase );
							}
                            else if (optionBase is DualSerialInterface)
                            {
                                // Contains returns a count here, not a bool. With _maxDualCards at
                                // 1, a count of 0 offers the card and a count of 1 suppresses it.
                                if (installedOptions.Contains(optionBase.GetType().Name) < _maxDualCards)
                                {
                                    installableOptions.Add(optionBase.GetType().Name, optionBase);
                                }
                              
                            }
                            else if (optionBase is RfidModule)
                            {
                                //ignore options
                            }
							else if( installedOptions.Contains( optionBase.GetType().Name ) < 1 ) {
								// All other options are offered only when none of that type is
								// installed yet. RfidModule never reaches this branch because the
								// branch above skips it.
								installableOptions.Add( optionBase.GetType().Name, optionBase );
							}
						}
					}				
				}
			}		
			// The result order follows Hashtable enumeration, which is unspecified, so callers
			// should not rely on the order of the returned array.
			IOption[] installable = new IOption[installableOptions.Values.Count];
			installableOptions.Values.CopyTo( installable, 0 );
			return installable;			
		}
		
		/// <summary>
		/// Assignments run in sequence inside one try block, so a failure partway leaves the
		/// earlier settings already applied.
		/// </summary>
		public override void ManageParameters( ParameterCol parameters  )
		{
			try {
				if( Is300dpi ) {
					// Every 300 dpi size value is 1.5 times its counterpart in the other branch:
					// 1800 is 1200 × 1.5, 1212 is 808 × 1.5, 1248 is 832 × 1.5 and 36 is 24 × 1.5.
					// Xstart.MaxValue equals Width.MaxValue in both branches.
					parameters.Length.DefaultValue = 1800;
                    parameters.Width.DefaultValue = 1212;
					parameters.Width.MaxValue = 1248;
                    parameters.Xstart.DefaultValue = 36;
					parameters.Xstart.MaxValue = 1248;
                    parameters.Printspeed.DefaultValue = 100 ;
                    parameters.Printspeed.MinValue = 100;
                    // Only the upper speed limit differs between branches: 150 here versus 200
                    // below. The default and the minimum stay at 100 in both.
                    parameters.Printspeed.MaxValue = 150;
				}
				else {
					parameters.Length.DefaultValue = 1200;
                    parameters.Width.DefaultValue = 808;
					parameters.Width.MaxValue = 832;
                    parameters.Xstart.DefaultValue = 24;
					parameters.Xstart.MaxValue = 832;
                    parameters.Printspeed.DefaultValue = 100 ;
                    parameters.Printspeed.MinValue = 100;
                    parameters.Printspeed.MaxValue = 200;
				}

                bool active = false;

				// A single flag is reused for each group in turn. Each IsUartNActive value toggles
				// the eleven serial settings of port N together, so a port's settings are either
				// all editable or all hidden.
				active = IsUart1Active;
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


				//Used for testfeed mode in some commands
                parameters.LowDiameter.Active = true;
                parameters.TestfeedMode.Active = false;
                parameters.LenSlowMode.Active = false;
		

				// Network settings, including the SNMP, mail, Avalanche and trap entries below,
				// are shared by wired and wireless networking. They become active if either
				// interface is active.
				active = IsLanActive || IsWlanActive;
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

				//Trap 1
                parameters.TrapEnable1.Active = active;
                parameters.TrapAddress1.Active = active;
                parameters.TrapPort1.Active = active;
                parameters.TrapCommunity1.Active = active;
                parameters.TrapName1.Active = active;

				//Trap 2
                parameters.TrapEnable2.Active = active;
                parameters.TrapAddress2.Active = active;
                parameters.TrapPort2.Active = active;
                parameters.TrapCommunity2.Active = active;
                parameters.TrapName2.Active = active;

				//Trap 3
                parameters.TrapEnable3.Active = active;
                parameters.TrapAddress3.Active = active;
                parameters.TrapPort3.Active = active;
                parameters.TrapCommunity3.Active = active;
                parameters.TrapName3.Active = active;

				//Trap 4
                parameters.TrapEnable4.Active = active;
                parameters.TrapAddress4.Active = active;
                parameters.TrapPort4.Active = active;
                parameters.TrapCommunity4.Active = active;
                parameters.TrapName4.Active = active;

				// Wireless-only settings follow IsWlanActive. Speed, WpaPresharedKey and WpaEnable
				// are forced off even when WLAN is active.
				active = IsWlanActive;
                parameters.Ssid.Active = active;
                parameters.Wep1.Active = active;
                parameters.Wep2.Active = active;
                parameters.Wep3.Active = active;
                parameters.Wep4.Active = active;
                parameters.WepActiveKey.Active = active;
                parameters.Channel.Active = active;
                parameters.ApMacAddress.Active = active;
                parameters.SignalStrength.Active = active;
                parameters.Speed.Active = false;
                parameters.Region.Active = active;
                parameters.RegionUnlockCode.Active = active;
                parameters.WpaPresharedKey.Active = false;
                parameters.WpaEnable.Active = false;
                parameters.Region.Active = active;
				parameters.WlanActive.Active = active;

				// The EAP and certificate group is switched off unconditionally. PACValidation is
				// set to false directly, which matches the rest of the group anyway.
				active = false;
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

				// The RFID settings are always inactive, which is consistent with
				// GetInstallableOptions never offering an RfidModule.
				active = false;
                parameters.RfidEnable.Active = active;
                parameters.RfidRetries.Active = active;
                parameters.RfidTagAdjust.Active = active;
                parameters.RfidVoidText.Active = active;

                // HpJetAdmin, SetupKey and AlertDoorOpen are always hidden for this configuration,
                // independent of any installed option.
                parameters.HpJetAdmin.Active = false;
                parameters.SetupKey.Active = false;

				parameters.AlertDoorOpen.Active = false;

			}
			catch( Exception e ) {
				// Any failure is rethrown as ApplicationException carrying the original
				// exception's ToString text in its message. The original is not passed as an inner
				// exception, so only that text reaches the caller.
				throw new ApplicationException( String.Format( "Error\n{0}", e.ToString() ) );
			}
		}
	}
}
