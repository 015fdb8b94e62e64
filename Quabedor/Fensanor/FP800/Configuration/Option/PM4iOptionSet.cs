/*
 * Describes the option layout of a PM4i printer model. The constructor builds a fixed, ordered
 * list of holder slots, installs a PrintheadPM4i200 by default and then calls Init.
 * GetSupportedOptions filters the options found in this namespace. GetInstallableOptions combines
 * that list with the free holders and the already installed options kept by the base class.
 * ManageParameters reads base-class state flags such as Is300dpi, the UART flags and the LAN and
 * WLAN flags. It sets parameter defaults, limits and Active flags to match, and writes every flag
 * it touches in both directions, so each call replaces the previous state.
 */
using System;
using System.Collections;

using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fensanor.FP800.Configuration.Option
{
	public class PM4iOptionSet : OptionSetBase
	{

		public PM4iOptionSet()
		{
			//set option holders
			this.OptionHolders.Add(new PrintheadHolder());
			// The holders are separate instances in one list. Adding FlashSimmHolder twice and
			// InterfaceBoardHolder twice gives two independent slots of each kind, and each slot
			// can hold its own option.
			this.OptionHolders.Add(new RamSimmHolder());
			this.OptionHolders.Add(new FlashSimmHolder());
			this.OptionHolders.Add(new FlashSimmHolder());
			this.OptionHolders.Add(new RtcHolder());
			this.OptionHolders.Add(new NicBoardHolder());
			this.OptionHolders.Add(new InterfaceBoardHolder());
			// _maxDualCards caps how many DualSerialInterface options GetInstallableOptions will
			// still offer. Its value, 2, equals the number of InterfaceBoardHolder entries added
			// around it.
			this._maxDualCards = 2;
			this.OptionHolders.Add(new InterfaceBoardHolder());

            // The holder is looked up by the integer value of HolderNames.Printhead, so the order
            // of the Add calls above must stay in step with that enumeration.
            this.OptionHolders[(int)HolderNames.Printhead].Install(new PrintheadPM4i200());

			// Init runs only after the holder list is complete and the default printhead is
			// installed.
			this.Init();
		}

		/// <summary>
		/// Printheads are accepted only when their type name contains PM4i. Every other option
		/// found in this namespace is passed through unchanged.
		/// </summary>
		public override IOption[] GetSupportedOptions()
		{
			OptionsList optionList = new OptionsList();

			//get all the option in this assembly
			OptionsList assemblyOptions = GetOptionsInNamespace(typeof(PM4iOptionSet).Namespace);

            foreach (IOption option in assemblyOptions)
			{
                // IndexOf is case-sensitive and matches anywhere in the type name.
                // PrintheadPM4i200 passes, while PrintheadPF2i200, PrintheadPF4i200 and
                // PrintheadPF4i300 from this namespace would be dropped.
                if (option is IPrinthead)
				{
					//only add PM4i printheads
					if (option.GetType().Name.IndexOf("PM4i") > -1)
					{
						optionList.Add(option);
                    }

                }

                else
				{
					// Non-printhead options are kept without further checks. Whether an option
					// fits a slot is decided later, by the holders in GetInstallableOptions.
					optionList.Add(option);                    
                }
                
			}

			return (IOption[])optionList.ToArray();
		}

		/// <summary>
		/// Collects options that could still be added. Only free holders are asked for compatible
		/// options from the supported list. The results are deduplicated by type name and then
		/// limited by how many of each type are already installed. If no holder is free, an empty
		/// array is returned.
		/// </summary>
		public override IOption[] GetInstallableOptions()
		{
			IOption[] supportedOptionList = this.GetSupportedOptions();
			OptionsList installedOptionList = this.GetInstalledOptionsList();
			Hashtable optionHash = new Hashtable();

			foreach (HolderBase holder in this.OptionHolders)
			{
				// Occupied holders contribute nothing, even if another option of the same kind
				// could replace the one they hold.
				if (holder.IsFree)
				{
					foreach (IOption option in holder.SelectCompatibleOptions(supportedOptionList))
					{
						// Each supported option must derive from OptionBase; any other type makes
						// this cast throw InvalidCastException.
						OptionBase ob = (OptionBase)option;

						// Deduplication keys on the type name, so the first instance seen wins.
						// For example, two free FlashSimmHolder slots offering the same memory
						// type yield one entry.
						if (!optionHash.ContainsKey(ob.GetType().Name))
						{
							// Memory options skip the installed-count check. They are offered as
							// long as any compatible holder is free.
							if (ob is IMemory)
								optionHash.Add(ob.GetType().Name, ob);
                            
							else if (ob is DualSerialInterface)
							{
								// Contains returns how many installed options have this type name.
								// With one DualSerialInterface installed, 1 < 2 and it is offered
								// again; with two installed, it is not.
								if(installedOptionList.Contains(ob.GetType().Name) < this._maxDualCards)
									optionHash.Add(ob.GetType().Name, ob);
							}

								//only allow one interface board to be installed
							else if (installedOptionList.Contains(ob.GetType().Name) < 1)
								optionHash.Add(ob.GetType().Name, ob);
						}
					}
				}
			}

			IOption[] options;
			// Hashtable values come out in no defined order, so callers cannot rely on the order
			// of the returned array.
			options = new IOption[optionHash.Values.Count];
			optionHash.Values.CopyTo(options, 0);
			return options;
		}



		/// <summary>
		/// Adjusts the parameter collection in place to the current option state. Any exception
		/// raised while doing so is rethrown as an ApplicationException.
		/// </summary>
		public override void ManageParameters(ParameterCol parameters)
		{
			try
			{


				//set known active parameters based on options installed
				if (this.Is300dpi)
				{
                    // These 300 dpi values match PrintheadPF4i300. The default width 1212 is the
                    // head width of 1248 minus the default Xstart of 36, and both maxima equal the
                    // full 1248 dots.
                    parameters.Length.DefaultValue = 1800;
                    parameters.Width.DefaultValue = 1212;
                    parameters.Width.MaxValue = 1248;
                    parameters.Xstart.DefaultValue = 36;
                    parameters.Xstart.MaxValue = 1248;
                    parameters.Printspeed.DefaultValue = 100;
                    parameters.Printspeed.MinValue = 100;
                    parameters.Printspeed.MaxValue = 150;

				}
				else
				{
                    // These 203 dpi values match PrintheadPF4i200. The default width 808 is 832
                    // minus the default Xstart of 24, and both maxima equal the 832-dot head
                    // width.
                    parameters.Length.DefaultValue = 1200;
                    parameters.Width.DefaultValue = 808;
                    parameters.Width.MaxValue = 832;
                    parameters.Xstart.DefaultValue = 24;
                    parameters.Xstart.MaxValue = 832;

                    parameters.Printspeed.DefaultValue = 100;
                    parameters.Printspeed.MinValue = 100;
                    parameters.Printspeed.MaxValue = 200;
				}

                // Each UART flag switches the same eleven serial parameters on or off. Because
                // both branches write every flag, a port that becomes inactive loses its
                // parameters on the next call.
                if (this.IsUart1Active)
                {
                    parameters.Baudrate1.Active = true;
                    parameters.Parity1.Active = true;
                    parameters.Databits1.Active = true;
                    parameters.Stopbits1.Active = true;
                    parameters.RtsCtsHandshake1.Active = true;
                    parameters.EnqAckHandshake1.Active = true;
                    parameters.XonXoffHandshakeFromHost1.Active = true;
                    parameters.XonXoffHandshakeToHost1.Active = true;
                    parameters.ReceiveBufferSize1.Active = true;
                    parameters.TransmitBufferSize1.Active = true;
                    parameters.Newline1.Active = true;
                }
                else
                {
                    parameters.Baudrate1.Active = false;
                    parameters.Parity1.Active = false;
                    parameters.Databits1.Active = false;
                    parameters.Stopbits1.Active = false;
                    parameters.RtsCtsHandshake1.Active = false;
                    parameters.EnqAckHandshake1.Active = false;
                    parameters.XonXoffHandshakeFromHost1.Active = false;
                    parameters.XonXoffHandshakeToHost1.Active = false;
                    parameters.ReceiveBufferSize1.Active = false;
                    parameters.TransmitBufferSize1.Active = false;
                    parameters.Newline1.Active = false;
                }

                // UART 2 through 5 repeat the UART 1 pattern with their own numbered parameters. A
                // new serial parameter needs adding to all ten branches to stay consistent.
                if (this.IsUart2Active)
                {
                    parameters.Baudrate2.Active = true;
                    parameters.Parity2.Active = true;
                    parameters.Databits2.Active = true;
                    parameters.Stopbits2.Active = true;
                    parameters.RtsCtsHandshake2.Active = true;
                    parameters.EnqAckHandshake2.Active = true;
                    parameters.XonXoffHandshakeFromHost2.Active = true;
                    parameters.XonXoffHandshakeToHost2.Active = true;
                    parameters.ReceiveBufferSize2.Active = true;
                    parameters.TransmitBufferSize2.Active = true;
                    parameters.Newline2.Active = true;
                }
                else
                {
                    parameters.Baudrate2.Active = false;
                    parameters.Parity2.Active = false;
                    parameters.Databits2.Active = false;
                    parameters.Stopbits2.Active = false;
                    parameters.RtsCtsHandshake2.Active = false;
                    parameters.EnqAckHandshake2.Active = false;
                    parameters.XonXoffHandshakeFromHost2.Active = false;
                    parameters.XonXoffHandshakeToHost2.Active = false;
                    parameters.ReceiveBufferSize2.Active = false;
                    parameters.TransmitBufferSize2.Active = false;
                    parameters.Newline2.Active = false;
                }

                if (this.IsUart3Active)
                {
                    parameters.Baudrate3.Active = true;
                    parameters.Parity3.Active = true;
                    parameters.Databits3.Active = true;
                    parameters.Stopbits3.Active = true;
                    parameters.RtsCtsHandshake3.Active = true;
                    parameters.EnqAckHandshake3.Active = true;
                    parameters.XonXoffHandshakeFromHost3.Active = true;
                    parameters.XonXoffHandshakeToHost3.Active = true;
                    parameters.ReceiveBufferSize3.Active = true;
                    parameters.TransmitBufferSize3.Active = true;
                    parameters.Newline3.Active = true;
                }
                else
                {
                    parameters.Baudrate3.Active = false;
                    parameters.Parity3.Active = false;
                    parameters.Databits3.Active = false;
                    parameters.Stopbits3.Active = false;
                    parameters.RtsCtsHandshake3.Active = false;
                    parameters.EnqAckHandshake3.Active = false;
                    parameters.XonXoffHandshakeFromHost3.Active = false;
                    parameters.XonXoffHandshakeToHost3.Active = false;
                    parameters.ReceiveBufferSize3.Active = false;
                    parameters.TransmitBufferSize3.Active = false;
                    parameters.Newline3.Active = false;
                }

                if (this.IsUart4Active)
                {
                    parameters.Baudrate4.Active = true;
                    parameters.Parity4.Active = true;
                    parameters.Databits4.Active = true;
                    parameters.Stopbits4.Active = true;
                    parameters.RtsCtsHandshake4.Active = true;
                    parameters.EnqAckHandshake4.Active = true;
                    parameters.XonXoffHandshakeFromHost4.Active = true;
                    parameters.XonXoffHandshakeToHost4.Active = true;
                    parameters.ReceiveBufferSize4.Active = true;
                    parameters.TransmitBufferSize4.Active = true;
                    parameters.Newline4.Active = true;
                }
                else
                {
                    parameters.Baudrate4.Active = false;
                    parameters.Parity4.Active = false;
                    parameters.Databits4.Active = false;
                    parameters.Stopbits4.Active = false;
                    parameters.RtsCtsHandshake4.Active = false;
                    parameters.EnqAckHandshake4.Active = false;
                    parameters.XonXoffHandshakeFromHost4.Active = false;
                    parameters.XonXoffHandshakeToHost4.Active = false;
                    parameters.ReceiveBufferSize4.Active = false;
                    parameters.TransmitBufferSize4.Active = false;
                    parameters.Newline4.Active = false;
                }

                if (this.IsUart5Active)
                {
                    parameters.Baudrate5.Active = true;
                    parameters.Parity5.Active = true;
                    parameters.Databits5.Active = true;
                    parameters.Stopbits5.Active = true;
                    parameters.RtsCtsHandshake5.Active = true;
                    parameters.EnqAckHandshake5.Active = true;
                    parameters.XonXoffHandshakeFromHost5.Active = true;
                    parameters.XonXoffHandshakeToHost5.Active = true;
                    parameters.ReceiveBufferSize5.Active = true;
                    parameters.TransmitBufferSize5.Active = true;
                    parameters.Newline5.Active = true;
                }
                else
                {
                    parameters.Baudrate5.Active = false;
                    parameters.Parity5.Active = false;
                    parameters.Databits5.Active = false;
                    parameters.Stopbits5.Active = false;
                    parameters.RtsCtsHandshake5.Active = false;
                    parameters.EnqAckHandshake5.Active = false;
                    parameters.XonXoffHandshakeFromHost5.Active = false;
                    parameters.XonXoffHandshakeToHost5.Active = false;
                    parameters.ReceiveBufferSize5.Active = false;
                    parameters.TransmitBufferSize5.Active = false;
                    parameters.Newline5.Active = false;
                }


                //apply any config limits
                parameters.LowDiameter.Active = true;
                    

                // Network, SNMP, alert-mail and Avalanche parameters apply when either a wired LAN
                // or a WLAN is active.
                bool active = (this.IsLanActive || this.IsWlanActive);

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


                active = (this.IsLanActive || this.IsWlanActive);

                //trap active sets are configurable when a NIC card or WLAN is installed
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
				

                // The WLAN group follows IsWlanActive alone. Speed, WpaPresharedKey and WpaEnable
                // are forced off even when WLAN is active.
                active = this.IsWlanActive;

				//wlan settings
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

				//wlan authentication settings
                active = false;
                // active now stays false for the rest of the method. Every parameter assigned from
                // it below, including EAP, certificate and 802.1x settings, is always inactive.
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


                // rfid object config information
                parameters.RfidEnable.Active = active;
                // The RFID parameters still read active, which is false at this point. Moving this
                // block above the assignment of false would tie them to the WLAN state instead.
                parameters.RfidRetries.Active = active;
                parameters.RfidTagAdjust.Active = active;
                parameters.RfidVoidText.Active = false;


                // HPJetadmin security manger objects
                parameters.HpJetAdmin.Active = false;
                parameters.SetupKey.Active = false;
             
                //the correct way to specify an absent alert parm.
                parameters.AlertDoorOpen.Active = false;
			}
			catch (Exception ex)
			{
				// Any failure is wrapped as an ApplicationException. Its message holds "Error"
				// plus ex.ToString(), including the stack trace. The original exception object
				// itself is not passed on.
				throw new ApplicationException(
					String.Format("Error\n{0}", ex.ToString()));
			}

		}

	}
}
