/*
 * Describes a PD42 hardware layout as a fixed list of option holders, with a 203 dpi printhead
 * preinstalled. It reports which options can still be added: memory types are offered even when
 * already present, while any other type is offered only if none of that type is installed.
 * ManageParameters turns parameters on or off from the installed printhead, the UART state and the
 * network state. Printhead defaults and print speed come from the installed head. Some network and
 * alert parameters are set to fixed values, whatever the hardware state.
 */
using System;
using System.Collections;

using Quabedor.Delta.DALDEBEX1060.Option;

using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.DALDEBEX.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

// hier wird die Hardware konfiguriert: Printer, UART(s), ...

namespace Quabedor.Delta.DALDEBEX1060.Option
{
	/// <summary>
	/// Summary description for PD42OptionSet.
	/// </summary>
	public class PD42OptionSet : Quabedor.DALDEBEX.Core.Configuration.Option.OptionSetBase
	{
		public PD42OptionSet() : base()
		{

			// The printhead holder must stay first, because the constructor installs the default
			// head into OptionHolders[0].
			this.OptionHolders.Add(new PrintheadHolder());
			
			
			this.OptionHolders.Add(new RamSimmHolder());			
			this.OptionHolders.Add(new FlashSimmHolder());			
			// Added twice, so the layout has two separate flash slots.
			this.OptionHolders.Add(new FlashSimmHolder());
			this.OptionHolders.Add(new RtcHolder());
			this.OptionHolders.Add(new NicBoardHolder());
			this.OptionHolders.Add(new InterfaceBoardHolder());


			// The 203 dpi head is installed before Init runs, so Init already sees it.
			this.OptionHolders[0].Install(new PrintheadPD41PD42200());
			
		
			this.Init();
		}
		public override IOption[] GetSupportedOptions()
		{
			return (IOption[]) OptionSetBase.GetOptionsInNamespace(typeof(PD42OptionSet).Namespace).ToArray();
		}
		public override IOption[] GetInstallableOptions()
		{
			IOption[] supported=this.GetSupportedOptions();
			OptionsList installed=this.GetInstalledOptionsList();
			Hashtable selected=new Hashtable();

			// Only free holders contribute, so an occupied slot never offers a replacement.
			foreach(HolderBase holder in this.OptionHolders)
			{
				if(holder.IsFree)
				{
					foreach(OptionBase selectedOption in holder.SelectCompatibleOptions(supported))
					{
                        // Options are keyed by type name, so an option offered by both free flash
                        // holders is listed once. The first instance found is kept.
                        if (!selected.ContainsKey(selectedOption.GetType().Name))
						{
                            // Memory options skip the installed check, so a second module of an
                            // installed memory type can still be offered.
                            if (selectedOption is IMemory)
							{
                                selected.Add(selectedOption.GetType().Name, selectedOption);
							}
							else
							{
								// Contains returns a count, so "< 1" means no option of this type
								// is installed yet.
								if (installed.Contains(selectedOption.GetType().Name) < 1)
								{
                                    selected.Add(selectedOption.GetType().Name, selectedOption);
								}
							}
						}
					}
				}
			}

			// Hashtable iteration order is not defined, so the order of the returned array is
			// arbitrary.
			IOption[] res=new IOption[selected.Values.Count];
			selected.Values.CopyTo(res,0);
			return res; 
		}
		public override void ManageParameters(Quabedor.DALDEBEX.Core.Configuration.Parameter.ParameterCol parameters)
		{
			try
			{
				//--- printhead:
				try
				{
					// If GetPrinthead throws, the empty catch below leaves these four defaults
					// unchanged and processing continues. With the 203 dpi head, Length defaults
					// to 1200, Width's default and maximum are 832, and TearBarOffset is 106.
					parameters.Length.DefaultValue=this.GetPrinthead().LengthDefault;
					parameters.Width.DefaultValue=this.GetPrinthead().WidthDots;
					parameters.Width.MaxValue=this.GetPrinthead().WidthDots;
					parameters.TearBarOffset.DefaultValue=this.GetPrinthead().TearBarOffsetDefault;
				}
				catch{}

				bool enableSetting=false;

				//--- UARTs:
				enableSetting=this.IsUart1Active;
				// Each UART's eight serial settings are shown or hidden together, following that
				// port's active flag.
				parameters.Baudrate1.Active=enableSetting;
				parameters.Parity1.Active=enableSetting;
				parameters.Databits1.Active=enableSetting;
				parameters.Stopbits1.Active=enableSetting;
				parameters.HostHandshake1.Active=enableSetting;
				parameters.ReceiveBufferSize1.Active=enableSetting;
				parameters.TransmitBufferSize1.Active=enableSetting;
				parameters.Newline1.Active=enableSetting;

				enableSetting = this.IsUart2Active;
				parameters.Baudrate2.Active=enableSetting;
				parameters.Parity2.Active=enableSetting;
				parameters.Databits2.Active=enableSetting;
				parameters.Stopbits2.Active=enableSetting;
				parameters.HostHandshake2.Active=enableSetting;
				parameters.ReceiveBufferSize2.Active=enableSetting;
				parameters.TransmitBufferSize2.Active=enableSetting;
				parameters.Newline2.Active=enableSetting;

				enableSetting = this.IsUart3Active;
				parameters.Baudrate3.Active=enableSetting;
				parameters.Parity3.Active=enableSetting;
				parameters.Databits3.Active=enableSetting;
				parameters.Stopbits3.Active=enableSetting;
				parameters.HostHandshake3.Active=enableSetting;
				parameters.ReceiveBufferSize3.Active=enableSetting;
				parameters.TransmitBufferSize3.Active=enableSetting;
				parameters.Newline3.Active=enableSetting;

				enableSetting = this.IsUart4Active;
				parameters.Baudrate4.Active=enableSetting;
				parameters.Parity4.Active=enableSetting;
				parameters.Databits4.Active=enableSetting;
				parameters.Stopbits4.Active=enableSetting;
				parameters.HostHandshake4.Active=enableSetting;
				parameters.ReceiveBufferSize4.Active=enableSetting;
				parameters.TransmitBufferSize4.Active=enableSetting;
				parameters.Newline4.Active=enableSetting;

				enableSetting = this.IsUart5Active;
				parameters.Baudrate5.Active=enableSetting;
				parameters.Parity5.Active=enableSetting;
				parameters.Databits5.Active=enableSetting;
				parameters.Stopbits5.Active=enableSetting;
				parameters.HostHandshake5.Active=enableSetting;
				parameters.ReceiveBufferSize5.Active=enableSetting;
				parameters.TransmitBufferSize5.Active=enableSetting;
				parameters.Newline5.Active=enableSetting;


				//--- Ethernet:
				enableSetting=this.IsLanActive || this.IsWlanActive;

			    
				// The network flag also drives these media and print settings, so they are
				// inactive when neither LAN nor WLAN is active.
				parameters.MediaType.Active=enableSetting;
				parameters.PointType.Active=enableSetting;				
				parameters.Width.Active=enableSetting;
				parameters.Length.Active=enableSetting;
				parameters.PointX.Active=enableSetting;
				parameters.PointY.Active=enableSetting;
				parameters.Density.Active=enableSetting;
				parameters.PaperType.Active=enableSetting;
				parameters.PowerUp.Active=enableSetting;
				parameters.HeadClose.Active=enableSetting;
				parameters.TopFormBackup.Active=enableSetting;
				parameters.TearBarOffset.Active=enableSetting;
				try
				{
					// Exactly one of the two speed parameters is active. A head reporting exactly
					// 300.0 selects PrintSpeed300, while 203.2 selects PrintSpeed200. If the
					// printhead cannot be read, the catch falls back to the 200 setting.
					parameters.PrintSpeed300.Active=(this.GetPrinthead().ResolutionDotsPerInch==300.0);
					parameters.PrintSpeed200.Active=(this.GetPrinthead().ResolutionDotsPerInch!=300.0);
				}
				catch
				{
					parameters.PrintSpeed300.Active=false;
					parameters.PrintSpeed200.Active=true;
				}
							

				parameters.PrintDirection.Active=enableSetting;
				parameters.LabelTakenSensor.Active=enableSetting;
                
				parameters.Cutter.Active=enableSetting;
				parameters.CutPosition.Active=enableSetting;
				parameters.NewlineNet.Active=enableSetting;

				parameters.IpSelection.Active=enableSetting;			
				parameters.IpAddress.Active=enableSetting;
				parameters.Netmask.Active=enableSetting;
				parameters.DefaultRouter.Active=enableSetting;
				parameters.NameServer.Active=enableSetting;
				
				parameters.SystemLocation.Active=enableSetting;

				parameters.TcpPort.Active=enableSetting;

				// net only - suppressed
				parameters.AlertMailToAddress.Active = false;
				parameters.IonClientEnable.Active=enableSetting;	
				// net only - suppressed
				parameters.AvalancheAgentAddress.Active = false;
				parameters.AlertNotificationMethod.Active=enableSetting;
				parameters.SystemContact.Active=enableSetting;
				parameters.SmtpAddress.Active=enableSetting;
				parameters.SmtpFromDhcp.Active=enableSetting;
				parameters.SmtpPort.Active=enableSetting;
				parameters.PrinterName.Active=enableSetting;
				parameters.PrimaryWins.Active=enableSetting;
				parameters.SecondaryWins.Active=enableSetting;
				parameters.Family.Active=enableSetting;
				parameters.SnmpSystemName.Active=enableSetting;
				parameters.SnmpAutFailureTrap.Active=enableSetting;
				parameters.SnmpReadCommunity.Active=enableSetting;
				parameters.SnmpWriteCommunity.Active=enableSetting;
			

				// These are fixed to false whatever the network state.
				parameters.AlertMailFromAddress.Active=false;
				parameters.AvalancheAgentMode.Active=false;
				parameters.AvalancheAgentPort.Active=false;
				parameters.AvalancheAgentPassword.Active=false;
				parameters.AvalancheAgentUser.Active=false;

				// Dynamic DNS is not active by default
				parameters.DdnsAlias.Active=false;
				parameters.DdnsTsigkey.Active=false;
				parameters.DdnsTsigkeyname.Active=false;				
				parameters.TimeServer.Active=false;
				parameters.DdnsZone.Active = false;
				parameters.DdnsRegistered.Active =false;
				parameters.DdnsMode.Active = false;
				
				parameters.HpJetAdmin.Active=enableSetting;
				parameters.SetupKey.Active=enableSetting;
				parameters.TrapEnable1.Active=enableSetting;
				parameters.TrapAddress1.Active=enableSetting;
				parameters.TrapPort1.Active=enableSetting;
				parameters.TrapCommunity1.Active=enableSetting;
				parameters.TrapName1.Active=enableSetting;

				parameters.TrapEnable2.Active=enableSetting;
				parameters.TrapAddress2.Active=enableSetting;
				parameters.TrapPort2.Active=enableSetting;
				parameters.TrapCommunity2.Active=enableSetting;
				parameters.TrapName2.Active=enableSetting;

				parameters.TrapEnable3.Active=enableSetting;
				parameters.TrapAddress3.Active=enableSetting;
				parameters.TrapPort3.Active=enableSetting;
				parameters.TrapCommunity3.Active=enableSetting;
				parameters.TrapName3.Active=enableSetting;

				parameters.TrapEnable4.Active=enableSetting;
				parameters.TrapAddress4.Active=enableSetting;
				parameters.TrapPort4.Active=enableSetting;
				parameters.TrapCommunity4.Active=enableSetting;
				parameters.TrapName4.Active=enableSetting;

				// RFID is not active by default
				parameters.RfidEnable.Active=false;
				parameters.RfidRetries.Active=false;
				parameters.RfidTagAdjust.Active=false;
				parameters.RfidVoidText.Active=false;

				// The alert flags below are fixed values and do not follow the network flag.
				parameters.AlertDoorOpen.Active=false;
				parameters.AlertCutterError.Active=true;
				parameters.AlertHeadLifted.Active=true;
				parameters.AlertLabelNotTaken.Active=true;
				// This overrides the network-based value set earlier for the same parameter, so it
				// is always active. Moving this line above that assignment would change the
				// result.
				parameters.AlertNotificationMethod.Active=true;
				parameters.AlertOdometerCount1.Active=true;
				parameters.AlertOutOfPaper.Active=true;
				parameters.AlertOutOfRibbon.Active=true;
				parameters.AlertPauseMode.Active=true;
				parameters.AlertPrintJobComplete.Active=true;
				parameters.AlertSetupMode.Active=true;
				parameters.UsbKeyboard.Active=true;

				parameters.ComInterface.Active=true;
				parameters.Languages.Active=true;
                parameters.DTOnly.Active = true;
                parameters.CPUBoardRev.Active = true;
                //---NetworkType:
                parameters.NetworkType.Active = false;
                parameters.LastNetworkType.Active = false;

			}

			catch(Exception e)
			{
				// Errors from the printhead and speed blocks are caught earlier, so only failures
				// from the other assignments reach this point. They are rethrown with the full
				// exception text.
				throw new ApplicationException(string.Format("Error\n{0}",e.ToString()));
			}

		}
	}
}
