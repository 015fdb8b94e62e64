/*
 * Holds what AutoConnect reports to ConnectedEvent: whether a device was connected, its identity
 * strings, the serial settings and any error text. The parameterless constructor starts from not
 * connected and empty strings, with default settings of com1 at 115200 baud, 8 data bits, 1 stop
 * bit, no parity and XOn/XOff flow control. The copy constructor takes over every property, so
 * each asynchronous subscriber gets its own object.
 */
namespace Quabedor.SerialAutoConnect
{
  public class ConnectedEventArgs
  {
    public ConnectedEventArgs()
    {
					ConnectionData = 
						new Quabedor.Shared.SerialInfo("com1", 115200, 
						Quabedor.Shared.DataBits.Eight,
						Quabedor.Shared.StopBits.One,
						Quabedor.Shared.Parity.None,
						Quabedor.Shared.FlowControl.XOnXOff);
						Connected = false;
						Firmware = string.Empty;
						Language = string.Empty;
						Model = string.Empty;
						SerialNo = string.Empty;
						ErrorMessage = string.Empty;
						UserBreak = false;
    }

    public ConnectedEventArgs(ConnectedEventArgs args)
    {
					ConnectionData = args.ConnectionData;
					Connected = args.Connected;
					Firmware = args.Firmware;
					Language = args.Language;
					Model = args.Model;
					SerialNo = args.SerialNo;
					ErrorMessage = args.ErrorMessage;
					UserBreak = args.UserBreak;
    }

    public Quabedor.Shared.SerialInfo ConnectionData 
    { get; set; }

    public bool Connected
    { get; set; }

    public string Firmware
    { get; set; }

    public string Language
    { get; set; }

    public string Model
    { get; set; }

    public string SerialNo
    { get; set; }

    public string ErrorMessage 
    { get; set; }

		public bool UserBreak 
		{ get; set; }
	}
}
