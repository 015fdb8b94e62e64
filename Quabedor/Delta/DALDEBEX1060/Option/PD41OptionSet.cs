/*
 * Builds the option configuration for one printer model and adjusts parameter visibility to it.
 * The constructor fills a fixed list of holder slots, installs the printhead into the first and
 * then calls Init. GetSupportedOptions collects the option types found in this namespace, and
 * GetInstallableOptions filters them by free, compatible holders and by what is already installed.
 * ManageParameters copies printhead defaults into the parameter collection and switches each
 * parameter's Active flag from the serial, network and printhead state.
 */
namespace Quabedor.Delta.DALDEBEX1060.Option
{
	using System;
	using System.Collections;

	using Quabedor.Fingerprint.Core.Configuration.Option;
	using Quabedor.DALDEBEX.Core.Configuration.Parameter;


	public class PD41OptionSet : Quabedor.DALDEBEX.Core.Configuration.Option.OptionSetBase
	{ 
		/// <summary>
		/// Holder order matters: index 0 must be the printhead holder because it is filled below by
		/// index. The two flash holders let two flash modules be installed at once, while the RAM,
		/// clock, network and interface boards get one slot each.
		/// </summary>
		public	PD41OptionSet ()
		{ 
			OptionHolders.Add(new PrintheadHolder());
			OptionHolders.Add(new RamSimmHolder());
			OptionHolders.Add(new FlashSimmHolder());
			OptionHolders.Add(new FlashSimmHolder());
			OptionHolders.Add(new RtcHolder());
			OptionHolders.Add(new NicBoardHolder());
			OptionHolders.Add(new InterfaceBoardHolder());

			OptionHolders[0].Install(new PrintheadPD41PD42200());

			// Runs only after all holders exist and the printhead is in place, so whatever Init
			// does sees the complete slot list.
			Init();
		}


		public	override	IOption[]	GetSupportedOptions()
		{
			// Supported options are looked up by the namespace of this class rather than listed
			// here.
			return (IOption[]) GetOptionsInNamespace(typeof(PD41OptionSet).Namespace).ToArray();
		}
		

		public	override	IOption[]	GetInstallableOptions()
		{
			IOption[] supOpt = GetSupportedOptions();
			
			OptionsList installed = GetInstalledOptionsList();

			// Keyed by the option's type name, so an option compatible with several free holders
			// appears only once in the result.
			Hashtable hat = new Hashtable();

			foreach(HolderBase h in OptionHolders)
			{
				// Occupied holders contribute nothing; with no free holder the result is an empty
				// array.
				if(h.IsFree == true)
				{
					foreach(IOption io in h.SelectCompatibleOptions(supOpt))
					{
						OptionBase o = (OptionBase) io;
						if(!hat.ContainsKey(o.GetType().Name))	
						{
							// Memory options are offered even when one is already installed, so
							// the second flash holder can take another module. Any other option is
							// dropped once Contains reports at least one installed instance of its
							// type name.
							if(o is IMemory)
							{
								hat.Add(o.GetType().Name,o);
							}
							else
							{ 
								if(installed.Contains(o.GetType().Name) < 1)
								{
									hat.Add(o.GetType().Name, o);
								}
							}
						}
					}
				}
			}
		
			// The array follows the hashtable's enumeration order, not holder order.
			IOption[] opts = new IOption[hat.Values.Count];
			hat.Values.CopyTo(opts, 0);
			return opts; 
		}


		public	override	void	ManageParameters(ParameterCol parameters)
		{
			try
			{
				// Each printhead value is fetched through a fresh GetPrinthead call; if any of
				// them throws, the remaining defaults are skipped silently and the parameter
				// processing below still runs.
				try
				{
					parameters.Length.DefaultValue = GetPrinthead().LengthDefault;
					parameters.Width.DefaultValue = GetPrinthead().WidthDots;
					parameters.Width.MaxValue = GetPrinthead().WidthDots;
					parameters.TearBarOffset.DefaultValue = GetPrinthead().TearBarOffsetDefault;
				}
				catch
				{}

				#region serial parameters
				{
					bool active = false;

					// Each UART's eight port settings follow that UART's active flag, the same
					// pattern repeated for UARTs 1 to 5.
					active = IsUart1Active; 
					parameters.Baudrate1.Active = active;
					parameters.Parity1.Active = active;
					parameters.Databits1.Active = active;
					parameters.Stopbits1.Active = active;
					parameters.HostHandshake1.Active  = active;
					parameters.ReceiveBufferSize1.Active = active;
					parameters.TransmitBufferSize1.Active = active;
					parameters.Newline1.Active = active;

					active = IsUart2Active; 
					parameters.Baudrate2.Active = active;
					parameters.Parity2.Active = active;
					parameters.Databits2.Active = active;
					parameters.Stopbits2.Active = active;
					parameters.HostHandshake2.Active  = active;
					parameters.ReceiveBufferSize2.Active = active;
					parameters.TransmitBufferSize2.Active = active;
					parameters.Newline2.Active = active;

					active = IsUart3Active; 
					parameters.Baudrate3.Active = active;
					parameters.Parity3.Active = active;
					parameters.Databits3.Active = active;
					parameters.Stopbits3.Active = active;
					parameters.HostHandshake3.Active  = active;
					parameters.ReceiveBufferSize3.Active = active;
					parameters.TransmitBufferSize3.Active = active;
					parameters.Newline3.Active = active;

					active = IsUart4Active; 
					parameters.Baudrate4.Active = active;
					parameters.Parity4.Active = active;
					parameters.Databits4.Active = active;
					parameters.Stopbits4.Active = active;
					parameters.HostHandshake4.Active  = active;
					parameters.ReceiveBufferSize4.Active = active;
					parameters.TransmitBufferSize4.Active = active;
					parameters.Newline4.Active = active;

					active = IsUart5Active; 
					parameters.Baudrate5.Active = active;
					parameters.Parity5.Active = active;
					parameters.Databits5.Active = active;
					parameters.Stopbits5.Active = active;
					parameters.HostHandshake5.Active  = active;
					parameters.ReceiveBufferSize5.Active = active;
					parameters.TransmitBufferSize5.Active = active;
					parameters.Newline5.Active = active;


					// One flag drives this block, true when either the wired or the wireless
					// network is active, and the block includes media and print settings as well
					// as network ones.
					active = IsLanActive || IsWlanActive;
					parameters.MediaType.Active = active;
					parameters.PointType.Active = active;
					parameters.Width.Active = active;
					parameters.Length.Active = active;
					parameters.PointX.Active = active;
					parameters.PointY.Active = active;
					parameters.Density.Active = active;
					parameters.PaperType.Active = active;
					parameters.PowerUp.Active = active;
					parameters.HeadClose.Active = active;
					parameters.TopFormBackup.Active = active;
					parameters.TearBarOffset.Active = active;
					// Exactly one print speed parameter is active: the 300 variant for a 300 dpi
					// printhead, the 200 variant otherwise, and also the 200 variant if reading
					// the printhead throws.
					try{parameters.PrintSpeed300.Active = GetPrinthead().ResolutionDotsPerInch == 300;
						parameters.PrintSpeed200.Active = !(GetPrinthead().ResolutionDotsPerInch == 300);}catch{parameters.PrintSpeed300.Active = false;parameters.PrintSpeed200.Active = true;}
					parameters.PrintDirection.Active = active;
					parameters.LabelTakenSensor.Active = active;
					parameters.Cutter.Active = active;
					parameters.CutPosition.Active = active;
					parameters.NewlineNet.Active = active;
					parameters.IpSelection.Active = active;
					parameters.IpAddress.Active = active;
					parameters.Netmask.Active = active;
					parameters.DefaultRouter.Active = active;
					parameters.NameServer.Active = active;
					parameters.SystemLocation.Active = active;
					parameters.TcpPort.Active = active;
					

					// Parameters set to a literal false stay hidden regardless of the network
					// flag.
					parameters.AlertMailToAddress.Active = false;
					parameters.IonClientEnable.Active = active;
					parameters.AvalancheAgentAddress.Active = false;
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

					parameters.AlertMailFromAddress.Active = false;
					parameters.AvalancheAgentMode.Active = false;
					parameters.AvalancheAgentPort.Active = false;
					parameters.AvalancheAgentPassword.Active = false;
					parameters.AvalancheAgentUser.Active = false;
					parameters.DdnsAlias.Active = false;
					parameters.DdnsTsigkey.Active = false;
					parameters.DdnsTsigkeyname.Active = false;
					parameters.TimeServer.Active = false;
					parameters.DdnsZone.Active = false;
					parameters.DdnsRegistered.Active = false;
					parameters.DdnsMode.Active = false;
					parameters.HpJetAdmin.Active = active;
					parameters.SetupKey.Active = active;


					parameters.TrapEnable1.Active = active;
					parameters.TrapAddress1.Active = active;
					parameters.TrapPort1.Active = active;
					parameters.TrapCommunity1.Active = active;
					parameters.TrapName1.Active = active;
					parameters.TrapEnable2.Active = active;
					parameters.TrapAddress2.Active = active;
					parameters.TrapPort2.Active = active;
					parameters.TrapCommunity2.Active = active;
					parameters.TrapName2.Active = active;
					parameters.TrapEnable3.Active = active;
					parameters.TrapAddress3.Active = active;
					parameters.TrapPort3.Active = active;
					parameters.TrapCommunity3.Active = active;
					parameters.TrapName3.Active = active;
					parameters.TrapEnable4.Active = active;
					parameters.TrapAddress4.Active = active;
					parameters.TrapPort4.Active = active;
					parameters.TrapCommunity4.Active = active;
					parameters.TrapName4.Active = active;


					parameters.RfidEnable.Active = false;
					parameters.RfidRetries.Active = false;
					parameters.RfidTagAdjust.Active = false;
					parameters.RfidVoidText.Active = false;

					parameters.AlertDoorOpen.Active = false;
					parameters.AlertCutterError.Active = true;
					parameters.AlertHeadLifted.Active = true;
					parameters.AlertLabelNotTaken.Active = true;
					// This overrides the earlier assignment from the network flag, so
					// AlertNotificationMethod is always active.
					parameters.AlertNotificationMethod.Active = true;
					parameters.AlertOdometerCount1.Active = true;
					parameters.AlertOutOfPaper.Active = true;
					parameters.AlertOutOfRibbon.Active = true;
					parameters.AlertPauseMode.Active = true;
					parameters.AlertPrintJobComplete.Active = true;
					parameters.AlertSetupMode.Active = true;
					parameters.Languages.Active = true;
					parameters.DTOnly.Active = true;
					parameters.CPUBoardRev.Active = true;
					parameters.NetworkType.Active = false;
					parameters.LastNetworkType.Active = false;
					parameters.UsbKeyboard.Active = true;
					parameters.ComInterface.Active = true;
				}
				#endregion
			}
			catch(Exception ex)
			{
				// Any failure is rethrown as an ApplicationException whose message embeds the
				// original exception's full text; the original is not attached as the inner
				// exception.
				throw new ApplicationException(string.Format("Error\n{0}", ex.ToString()));
			}
		}



	}
}
