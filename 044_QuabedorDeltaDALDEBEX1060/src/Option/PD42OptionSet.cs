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
		/// <summary>
		/// Holders are added in a fixed order. The printhead holder must stay first because the
		/// default printhead below is installed by index 0. The two FlashSimmHolder entries give
		/// two separate flash slots.
		/// </summary>
		public PD42OptionSet() : base()
		{

			this.OptionHolders.Add(new PrintheadHolder());
			
			
			this.OptionHolders.Add(new RamSimmHolder());			
			this.OptionHolders.Add(new FlashSimmHolder());			
			this.OptionHolders.Add(new FlashSimmHolder());
			this.OptionHolders.Add(new RtcHolder());
			this.OptionHolders.Add(new NicBoardHolder());
			this.OptionHolders.Add(new InterfaceBoardHolder());


			// Every new set starts with the 203 dpi printhead installed. This relies on
			// PrintheadHolder being the first holder added.
			this.OptionHolders[0].Install(new PrintheadPD41PD42200());
			
		
			// Init runs only after all holders exist and the default printhead is in place.
			this.Init();
		}
		public override IOption[] GetSupportedOptions()
		{
			return (IOption[]) OptionSetBase.GetOptionsInNamespace(typeof(PD42OptionSet).Namespace).ToArray();
		}
		/// <summary>
		/// Returns at most one candidate per option type, taken from the free holders only. Memory
		/// options stay offered even when one is installed, so a second slot can still take one.
		/// Any other type is dropped once it is installed. The result follows Hashtable order,
		/// which is not defined.
		/// </summary>
		public override IOption[] GetInstallableOptions()
		{
			IOption[] supported=this.GetSupportedOptions();
			OptionsList installed=this.GetInstalledOptionsList();
			Hashtable selected=new Hashtable();

			foreach(HolderBase holder in this.OptionHolders)
			{
				if(holder.IsFree)
				{
					foreach(OptionBase selectedOption in holder.SelectCompatibleOptions(supported))
					{
                        // Keying by type name means two free holders offering the same type yield
                        // a single entry.
                        if (!selected.ContainsKey(selectedOption.GetType().Name))
						{
                            if (selectedOption is IMemory)
							{
                                selected.Add(selectedOption.GetType().Name, selectedOption);
							}
							else
							{
								// Contains returns a count, and below 1 means no option of this
								// type is installed yet.
								if (installed.Contains(selectedOption.GetType().Name) < 1)
								{
                                    selected.Add(selectedOption.GetType().Name, selectedOption);
								}
							}
						}
					}
				}
			}

			IOption[] res=new IOption[selected.Values.Count];
			selected.Values.CopyTo(res,0);
			return res; 
		}
		/// <summary>
		/// Sets printhead-based defaults and switches parameters on or off to match the installed
		/// hardware. Both printhead blocks swallow their own errors. Any other failure is rethrown
		/// as ApplicationException.
		/// </summary>
		public override void ManageParameters(Quabedor.DALDEBEX.Core.Configuration.Parameter.ParameterCol parameters)
		{
			// If the printhead cannot be read, the inner catch leaves the earlier defaults and
			// Width limit as they were. Otherwise Width is capped at the head's dot count, e.g.
			// 832 for the 203 dpi head.
			try
			{
				//--- printhead:
				try
				{
					((IntegerParameterBase)parameters.Length).DefaultValue=this.GetPrinthead().LengthDefault;
					((IntegerParameterBase)parameters.Width).DefaultValue=this.GetPrinthead().WidthDots;
					((IntegerParameterBase)parameters.Width).MaxValue=this.GetPrinthead().WidthDots;
					((IntegerParameterBase)parameters.TearBarOffset).DefaultValue=this.GetPrinthead().TearBarOffsetDefault;
				}
				catch{}

				// One flag is reused per group. Each UART block follows its own port, and from the
				// Ethernet block on, settings follow LAN or WLAN unless given a fixed value.
				// AlertNotificationMethod is assigned twice, and the later true wins, so it is
				// always active.
				bool enableSetting=false;

				//--- UARTs:
				enableSetting=this.IsUart1Active;
				((IntegerParameterBase)parameters.Baudrate1).Active=enableSetting;
				((IntegerParameterBase)parameters.Parity1).Active=enableSetting;
				((IntegerParameterBase)parameters.Databits1).Active=enableSetting;
				((IntegerParameterBase)parameters.Stopbits1).Active=enableSetting;
				((IntegerParameterBase)parameters.HostHandshake1).Active=enableSetting;
				((IntegerParameterBase)parameters.ReceiveBufferSize1).Active=enableSetting;
				((IntegerParameterBase)parameters.TransmitBufferSize1).Active=enableSetting;
				((IntegerParameterBase)parameters.Newline1).Active=enableSetting;

				enableSetting = this.IsUart2Active;
				((IntegerParameterBase)parameters.Baudrate2).Active=enableSetting;
				((IntegerParameterBase)parameters.Parity2).Active=enableSetting;
				((IntegerParameterBase)parameters.Databits2).Active=enableSetting;
				((IntegerParameterBase)parameters.Stopbits2).Active=enableSetting;
				((IntegerParameterBase)parameters.HostHandshake2).Active=enableSetting;
				((IntegerParameterBase)parameters.ReceiveBufferSize2).Active=enableSetting;
				((IntegerParameterBase)parameters.TransmitBufferSize2).Active=enableSetting;
				((IntegerParameterBase)parameters.Newline2).Active=enableSetting;

				enableSetting = this.IsUart3Active;
				((IntegerParameterBase)parameters.Baudrate3).Active=enableSetting;
				((IntegerParameterBase)parameters.Parity3).Active=enableSetting;
				((IntegerParameterBase)parameters.Databits3).Active=enableSetting;
				((IntegerParameterBase)parameters.Stopbits3).Active=enableSetting;
				((IntegerParameterBase)parameters.HostHandshake3).Active=enableSetting;
				((IntegerParameterBase)parameters.ReceiveBufferSize3).Active=enableSetting;
				((IntegerParameterBase)parameters.TransmitBufferSize3).Active=enableSetting;
				((IntegerParameterBase)parameters.Newline3).Active=enableSetting;

				enableSetting = this.IsUart4Active;
				((IntegerParameterBase)parameters.Baudrate4).Active=enableSetting;
				((IntegerParameterBase)parameters.Parity4).Active=enableSetting;
				((IntegerParameterBase)parameters.Databits4).Active=enableSetting;
				((IntegerParameterBase)parameters.Stopbits4).Active=enableSetting;
				((IntegerParameterBase)parameters.HostHandshake4).Active=enableSetting;
				((IntegerParameterBase)parameters.ReceiveBufferSize4).Active=enableSetting;
				((IntegerParameterBase)parameters.TransmitBufferSize4).Active=enableSetting;
				((IntegerParameterBase)parameters.Newline4).Active=enableSetting;

				enableSetting = this.IsUart5Active;
				((IntegerParameterBase)parameters.Baudrate5).Active=enableSetting;
				((IntegerParameterBase)parameters.Parity5).Active=enableSetting;
				((IntegerParameterBase)parameters.Databits5).Active=enableSetting;
				((IntegerParameterBase)parameters.Stopbits5).Active=enableSetting;
				((IntegerParameterBase)parameters.HostHandshake5).Active=enableSetting;
				((IntegerParameterBase)parameters.ReceiveBufferSize5).Active=enableSetting;
				((IntegerParameterBase)parameters.TransmitBufferSize5).Active=enableSetting;
				((IntegerParameterBase)parameters.Newline5).Active=enableSetting;


				//--- Ethernet:
				enableSetting=this.IsLanActive || this.IsWlanActive;

			    
				((IntegerParameterBase)parameters.MediaType).Active=enableSetting;
				((IntegerParameterBase)parameters.PointType).Active=enableSetting;				
				((IntegerParameterBase)parameters.Width).Active=enableSetting;
				((IntegerParameterBase)parameters.Length).Active=enableSetting;
				((IntegerParameterBase)parameters.PointX).Active=enableSetting;
				((IntegerParameterBase)parameters.PointY).Active=enableSetting;
				((IntegerParameterBase)parameters.Density).Active=enableSetting;
				((IntegerParameterBase)parameters.PaperType).Active=enableSetting;
				((IntegerParameterBase)parameters.PowerUp).Active=enableSetting;
				((IntegerParameterBase)parameters.HeadClose).Active=enableSetting;
				((IntegerParameterBase)parameters.TopFormBackup).Active=enableSetting;
				((IntegerParameterBase)parameters.TearBarOffset).Active=enableSetting;
				// Exactly one speed parameter is active. The 300 one is active only for a 300.0
				// dpi head. The 200 one is active for any other head, and also when the printhead
				// lookup throws.
				try
				{
					((IntegerParameterBase)parameters.PrintSpeed300).Active=(this.GetPrinthead().ResolutionDotsPerInch==300.0);
					((IntegerParameterBase)parameters.PrintSpeed200).Active=(this.GetPrinthead().ResolutionDotsPerInch!=300.0);
				}
				catch
				{
					((IntegerParameterBase)parameters.PrintSpeed300).Active=false;
					((IntegerParameterBase)parameters.PrintSpeed200).Active=true;
				}
							

				((IntegerParameterBase)parameters.PrintDirection).Active=enableSetting;
				((IntegerParameterBase)parameters.LabelTakenSensor).Active=enableSetting;
                
				((IntegerParameterBase)parameters.Cutter).Active=enableSetting;
				((IntegerParameterBase)parameters.CutPosition).Active=enableSetting;
				((IntegerParameterBase)parameters.NewlineNet).Active=enableSetting;

				((IntegerParameterBase)parameters.IpSelection).Active=enableSetting;			
				((StringParameterBase)parameters.IpAddress).Active=enableSetting;
				((StringParameterBase)parameters.Netmask).Active=enableSetting;
				((StringParameterBase)parameters.DefaultRouter).Active=enableSetting;
				((StringParameterBase)parameters.NameServer).Active=enableSetting;
				
				((StringParameterBase)parameters.SystemLocation).Active=enableSetting;

				((IntegerParameterBase)parameters.TcpPort).Active=enableSetting;

				// net only - suppressed
				((StringParameterBase)parameters.AlertMailToAddress).Active = false;
				((IntegerParameterBase)parameters.IonClientEnable).Active=enableSetting;	
				// net only - suppressed
				((StringParameterBase)parameters.AvalancheAgentAddress).Active = false;
				((IntegerParameterBase)parameters.AlertNotificationMethod).Active=enableSetting;
				((StringParameterBase)parameters.SystemContact).Active=enableSetting;
				((StringParameterBase)parameters.SmtpAddress).Active=enableSetting;
				((IntegerParameterBase)parameters.SmtpFromDhcp).Active=enableSetting;
				((IntegerParameterBase)parameters.SmtpPort).Active=enableSetting;
				((StringParameterBase)parameters.PrinterName).Active=enableSetting;
				((StringParameterBase)parameters.PrimaryWins).Active=enableSetting;
				((StringParameterBase)parameters.SecondaryWins).Active=enableSetting;
				((StringParameterBase)parameters.Family).Active=enableSetting;
				((StringParameterBase)parameters.SnmpSystemName).Active=enableSetting;
				((IntegerParameterBase)parameters.SnmpAutFailureTrap).Active=enableSetting;
				((StringParameterBase)parameters.SnmpReadCommunity).Active=enableSetting;
				((StringParameterBase)parameters.SnmpWriteCommunity).Active=enableSetting;
			

				((StringParameterBase)parameters.AlertMailFromAddress).Active=false;
				((IntegerParameterBase)parameters.AvalancheAgentMode).Active=false;
				((IntegerParameterBase)parameters.AvalancheAgentPort).Active=false;
				((StringParameterBase)parameters.AvalancheAgentPassword).Active=false;
				((StringParameterBase)parameters.AvalancheAgentUser).Active=false;

				// Dynamic DNS is not active by default
				((StringParameterBase)parameters.DdnsAlias).Active=false;
				((StringParameterBase)parameters.DdnsTsigkey).Active=false;
				((StringParameterBase)parameters.DdnsTsigkeyname).Active=false;				
				((StringParameterBase)parameters.TimeServer).Active=false;
				((StringParameterBase)parameters.DdnsZone).Active = false;
				((IntegerParameterBase)parameters.DdnsRegistered).Active =false;
				((IntegerParameterBase)parameters.DdnsMode).Active = false;
				
				((IntegerParameterBase)parameters.HpJetAdmin).Active=enableSetting;
				((IntegerParameterBase)parameters.SetupKey).Active=enableSetting;
				((IntegerParameterBase)parameters.TrapEnable1).Active=enableSetting;
				((StringParameterBase)parameters.TrapAddress1).Active=enableSetting;
				((IntegerParameterBase)parameters.TrapPort1).Active=enableSetting;
				((StringParameterBase)parameters.TrapCommunity1).Active=enableSetting;
				((StringParameterBase)parameters.TrapName1).Active=enableSetting;

				((IntegerParameterBase)parameters.TrapEnable2).Active=enableSetting;
				((StringParameterBase)parameters.TrapAddress2).Active=enableSetting;
				((IntegerParameterBase)parameters.TrapPort2).Active=enableSetting;
				((StringParameterBase)parameters.TrapCommunity2).Active=enableSetting;
				((StringParameterBase)parameters.TrapName2).Active=enableSetting;

				((IntegerParameterBase)parameters.TrapEnable3).Active=enableSetting;
				((StringParameterBase)parameters.TrapAddress3).Active=enableSetting;
				((IntegerParameterBase)parameters.TrapPort3).Active=enableSetting;
				((StringParameterBase)parameters.TrapCommunity3).Active=enableSetting;
				((StringParameterBase)parameters.TrapName3).Active=enableSetting;

				((IntegerParameterBase)parameters.TrapEnable4).Active=enableSetting;
				((StringParameterBase)parameters.TrapAddress4).Active=enableSetting;
				((IntegerParameterBase)parameters.TrapPort4).Active=enableSetting;
				((StringParameterBase)parameters.TrapCommunity4).Active=enableSetting;
				((StringParameterBase)parameters.TrapName4).Active=enableSetting;

				// RFID is not active by default
				((IntegerParameterBase)parameters.RfidEnable).Active=false;
				((IntegerParameterBase)parameters.RfidRetries).Active=false;
				((IntegerParameterBase)parameters.RfidTagAdjust).Active=false;
				((StringParameterBase)parameters.RfidVoidText).Active=false;

				((AlertParameterBase)parameters.AlertDoorOpen).Active=false;
				((AlertParameterBase)parameters.AlertCutterError).Active=true;
				((AlertParameterBase)parameters.AlertHeadLifted).Active=true;
				((AlertParameterBase)parameters.AlertLabelNotTaken).Active=true;
				((IntegerParameterBase)parameters.AlertNotificationMethod).Active=true;
				((AlertParameterBase)parameters.AlertOdometerCount1).Active=true;
				((AlertParameterBase)parameters.AlertOutOfPaper).Active=true;
				((AlertParameterBase)parameters.AlertOutOfRibbon).Active=true;
				((AlertParameterBase)parameters.AlertPauseMode).Active=true;
				((AlertParameterBase)parameters.AlertPrintJobComplete).Active=true;
				((AlertParameterBase)parameters.AlertSetupMode).Active=true;
				((IntegerParameterBase)parameters.UsbKeyboard).Active=true;

				((IntegerParameterBase)parameters.ComInterface).Active=true;
				((StringParameterBase)parameters.Languages).Active=true;
                ((StringParameterBase)parameters.DTOnly).Active = true;
                ((IntegerParameterBase)parameters.CPUBoardRev).Active = true;
                //---NetworkType:
                ((IntegerParameterBase)parameters.NetworkType).Active = false;
                ((IntegerParameterBase)parameters.LastNetworkType).Active = false;

			}

			catch(Exception e)
			{
				// The whole exception text, stack trace included, goes into the message. The
				// original exception is not kept as InnerException.
				throw new ApplicationException(string.Format("Error\n{0}",e.ToString()));
			}

		}
	}
}
