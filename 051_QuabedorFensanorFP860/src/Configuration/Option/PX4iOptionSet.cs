using System;
using System.Collections;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fensanor.FP860.Configuration.Option
{
	/// <summary>
	/// Ejemplo de clase heredada de la optionSet 
	/// </summary>
	public class PX4iOptionSet : OptionSetBase 
	{
		/// <summary>
		/// OptionHolders[0] is the PrintheadHolder added first, and the Install call further down
		/// depends on that index. Holder order is kept as the priority order used when looking for
		/// free slots.
		/// </summary>
		public PX4iOptionSet()
		{
			// Se añaden los holders de slot de expansión en orden de prioridad.

			OptionHolders.Add(new PrintheadHolder());
			OptionHolders.Add(new RamSimmHolder());
			OptionHolders.Add(new FlashSimmHolder());
			// A second FlashSimmHolder gives two flash slots. Each memory option stays installable
			// while any flash holder is free.
			OptionHolders.Add(new FlashSimmHolder());
			OptionHolders.Add(new RtcHolder());
			OptionHolders.Add(new NicBoardHolder());
			OptionHolders.Add(new InterfaceBoardHolder());

			// Se añade la posibilidad de tener dos tarjetas serie

			_maxDualCards = 2;
			// The second InterfaceBoardHolder gives a slot for another board. _maxDualCards, set
			// just above, caps how many DualSerialInterface boards GetInstallableOptions offers.
			OptionHolders.Add(new InterfaceBoardHolder());

			
			// Se instala en el Printhead una solo serigrafía,
			// en caso de no añadir ninguna el procesador no funcionaria,
			// en este caso por hacer el ejemplo solo se suministra una de las posibles.

			OptionHolders[(int)HolderNames.Printhead].Install(new PrintheadPX4i200());

			// Se llama a inicializar para que prepare la lista de opciones contenida internamente en 
			// el PX4iOptionSet con los elementos de los holders para inicializar el XmlConfiguration order

			Init();
		}


		/// <summary>
		/// Obtiene las opciones del assembly y todas las serigrafías que soporte este modelo para poder
		/// seleccionarlas.
		/// </summary>
		/// <returns></returns>
		public override IOption[] GetSupportedOptions()
		{
			OptionsList optList = new OptionsList();

			// Obtiene todas las opciones de la DLL compartida, excepto los printheads y los modulos
			// RFID; los printheads se añaden a continuación.

			OptionsList pl = OptionSetBase.GetOptionsInAssembly();
			foreach (IOption op in pl)
			{
				// RFID modules are never part of the supported list, so no holder can ever offer
				// one here.
				if (!(op is IPrinthead) && !(op is RfidModule))
					optList.Add(op);
			}

			// Only these two printheads are offered, whatever other printheads the shared assembly
			// contains.
			optList.Add(new PrintheadPX4i200());
			optList.Add(new PrintheadPX4i300());

			return (IOption[])optList.ToArray();
		}


		/// <summary>
		/// Obtiene la lista de opciones que son posibles instalar en los holders disponibles.
		/// 
		/// </summary>
		/// <returns>Array de opciones disponibles en la Option set</returns>
		/// 
		public override IOption[] GetInstallableOptions()
		{

			// Obtiene todas las opciones disponibles de la projection
			IOption[] pl = GetSupportedOptions();

			// Obtiene una lista con las opciones ya instaladas
			OptionsList al = GetInstalledOptionsList();

			// Crea un buffer para no meter duplicados
			Hashtable optList = new Hashtable();

			// Lista de opciones
			OptionBase op;

			// Buffer para la lista de salida
			IOption[] optionArray;

			// Para cada holder disponible (libre) busca las opciones compatibles
			foreach (HolderBase hb in OptionHolders)
			{
				// Occupied holders are skipped, so nothing is offered once every compatible slot
				// is taken.
				if (hb.IsFree)
				{
					foreach (IOption o in hb.SelectCompatibleOptions(pl))
					{
						op = (OptionBase)o;

						// Entries are keyed by type name. When several free holders accept the
						// same option, the first holder in OptionHolders order supplies it, and
						// later duplicates are dropped.
						if (!optList.ContainsKey(op.GetType().Name))
						{
							// Memory options are offered without checking how many are already
							// installed, so a second flash SIMM stays available.
							if (op is IMemory)
							{
								optList.Add(op.GetType().Name, op);
							}
							else if (op is DualSerialInterface)
							{
								// The count of installed options with this type name must stay
								// below _maxDualCards. With 2, one installed board still lets a
								// second be offered.
								if (al.Contains(op.GetType().Name) < _maxDualCards)
									optList.Add(op.GetType().Name, op);
							}
							else if (al.Contains(op.GetType().Name) < 1)
							{
								// Any other option type is offered only while none of that type is
								// installed.
								optList.Add(op.GetType().Name, op);
							}
						}
					}
				}
			}
			
			// Hashtable values come back in no fixed order, so callers should not rely on the
			// order of the returned array.
			optionArray = new IOption[optList.Values.Count];
			optList.Values.CopyTo(optionArray, 0);
			return optionArray;
		}


		/// <summary>
		/// Ajusta los parámetros de configuración de configuración a las opciones instaladas
		/// 
		/// </summary>
		/// <param name="parameters">Colección de parámetros</param>
		public override void ManageParameters(ParameterCol parameters)
		{
			try
			{
				// Obtiene el modelo de impresora
				int model = 0;
				// The model number is read from the DeviceInfo namespace. A namespace containing
				// "FP860" gives 860. With no match, model stays 0 and counts as below 870.
				Match m = Regex.Match(DeviceInfo.GetType().Namespace, @"FP(\d+)");
				if (m.Success)
				{
					model = int.Parse(m.Groups[1].Value);
				}

				// If the printhead lookup or any of its values fails, the label and speed
				// parameters keep their current defaults and the rest of the method still runs.
				try
				{
					// Configura el tamaño de la etiqueta
					parameters.Length.DefaultValue = GetPrinthead().LengthDefault;
					// The default width is the usable width after the start offset. For example,
					// 832 dots with an Xstart of 16 gives 816.
					parameters.Width.DefaultValue = (GetPrinthead().WidthDots - GetPrinthead().XstartDefault);
					// Width and Xstart are both capped at the full head width, so the two together
					// can still add up to more than WidthDots.
					parameters.Width.MaxValue = GetPrinthead().WidthDots;
					parameters.Xstart.DefaultValue = GetPrinthead().XstartDefault;
					parameters.Xstart.MaxValue = GetPrinthead().WidthDots;

                    parameters.Printspeed.DefaultValue = GetPrinthead().PrintSpeedDefault;
					parameters.Printspeed.MinValue = GetPrinthead().PrintSpeedMin;
					parameters.Printspeed.MaxValue = GetPrinthead().PrintSpeedMax;
				}
				catch
				{}


				// Configura los parámetros de los puertos serie

				bool active = false;
				// Each serial port's settings are shown only when its UART is active. The same
				// pattern repeats for UARTs 2 to 5.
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

				// LowDiameter is always active, whatever options are installed.
				parameters.LowDiameter.Active = true;

				// Configura los párametros de red

				active = IsLanActive || IsWlanActive;

				// Whatever this branch sets, HpJetAdmin and SetupKey are set to false again
				// further down, so both end up inactive.
				if (model >= 870)
				{
					parameters.HpJetAdmin.Active = active;
					parameters.SetupKey.Active = active;
				}
				else
				{
					parameters.HpJetAdmin.Active = false;
					parameters.SetupKey.Active = false;
				}

				// Network settings are active when either wired or wireless networking is active.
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

				// trap 1
				parameters.TrapEnable1.Active = active;
				parameters.TrapAddress1.Active = active;
				parameters.TrapPort1.Active = active;
				parameters.TrapCommunity1.Active = active;
				parameters.TrapName1.Active = active;
				
				// trap 2
				parameters.TrapEnable2.Active = active;
				parameters.TrapAddress2.Active = active;
				parameters.TrapPort2.Active = active;
				parameters.TrapCommunity2.Active = active;
				parameters.TrapName2.Active = active;
				
				// trap 3
				parameters.TrapEnable3.Active = active;
				parameters.TrapAddress3.Active = active;
				parameters.TrapPort3.Active = active;
				parameters.TrapCommunity3.Active = active;
				parameters.TrapName3.Active = active;
				// trap 4
				parameters.TrapEnable4.Active = active;
				parameters.TrapAddress4.Active = active;
				parameters.TrapPort4.Active = active;
				parameters.TrapCommunity4.Active = active;
				parameters.TrapName4.Active = active;

				// Configura los parámetros wireless

				active = IsWlanActive;

				// Wireless settings depend only on WLAN, not on the wired LAN.
				parameters.Ssid.Active = active;
				parameters.Wep1.Active = active;
				parameters.Wep2.Active = active;
				parameters.Wep3.Active = active;
				parameters.Wep4.Active = active;
				parameters.WepActiveKey.Active = active;
				parameters.Channel.Active = active;
				parameters.ApMacAddress.Active = active;
				parameters.SignalStrength.Active = active;
				// Speed is always inactive, even when WLAN is active.
				parameters.Speed.Active = false;
				parameters.Region.Active = active;
				parameters.RegionUnlockCode.Active = active;
				parameters.WpaPresharedKey.Active = active;
				parameters.WpaEnable.Active = active;
				parameters.Region.Active = active;
				parameters.WlanActive.Active = active;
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
				parameters.PACValidation.Active = active;
				parameters.ServerCommonName1.Active = active;
				parameters.ServerCommonName2.Active = active;
				parameters.AuthenticationState.Active = active;
				parameters.A8021xActive.Active = active;


				// Configura los parámetros RFID

				active = IsRfidActive;

				// RFID settings follow IsRfidActive alone, so they can be active even though no
				// RFID module is ever offered as installable.
				parameters.RfidEnable.Active = active;
				parameters.RfidRetries.Active = active;
				parameters.RfidTagAdjust.Active = active;
				parameters.RfidVoidText.Active = active;

				// Configura los parámetros de alerta

				parameters.HpJetAdmin.Active = false;
				parameters.SetupKey.Active = false;

				// Trigger de apertura de puerta
				parameters.AlertDoorOpen.Active = false;
			}
			catch (Exception ex)
			{
				// Any failure is rethrown as an ApplicationException whose message carries the
				// full text of the original. The original exception is not attached as the inner
				// exception.
				throw new ApplicationException(string.Format("Error\n{0}", ex.ToString()));

			}
		}
	}
}
