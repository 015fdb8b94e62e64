/*
 * Holds what is known about a connected device: connection state, firmware, language, model,
 * serial number, Windows printer name, VID/PID and CPU, all as unchecked auto-properties.
 */
namespace Quabedor.AddPrinterWizard
{
	public class ConnectedEventArgs
	{
		public ConnectedEventArgs()
		{
		}

		/// <summary>
		/// Copies all eight properties from args one by one, so the new object starts as an equal
		/// snapshot. A null args throws NullReferenceException.
		/// </summary>
		public ConnectedEventArgs(ConnectedEventArgs args)
		{
			this.Connected         = args.Connected;
			this.Firmware          = args.Firmware;
			this.Language          = args.Language;
			this.Model             = args.Model;
			this.SerialNo          = args.SerialNo;
			this.WindowsPrinterName = args.WindowsPrinterName;
			this.VidPid            = args.VidPid;
			this.CPU               = args.CPU;
		}

		public bool Connected
		{
			get;
			set;
		}

		public string Firmware
		{
			get;
			set;
		}

		public string Language
		{
			get;
			set;
		}

		public string WindowsPrinterName
		{
			get;
			set;
		}

		public string Model
		{
			get;
			set;
		}

		public string VidPid
		{
			get;
			set;
		}

		public string CPU
		{
			get;
			set;
        }

		public string SerialNo
		{
			get;
			set;
        }
    }
}
