/*
 * Drives a serial port through a CommStudio SerialConnection for the probing logic in
 * ScanEngineBase. It supplies the port name and the baud-rate and bit-set candidates, turns each
 * "port:baud,parity,data,stop" setting string into SerialOptions on the connection, and opens,
 * closes and writes to the port. Incoming bytes go from the connection's DataAvailable event into
 * the base class's ReceivedData buffer. The caller passes in the connection; the constructor
 * configures it and subscribes the handler, and Dispose unsubscribes and disposes it.
 */
namespace Quabedor.SerialAutoConnect
{
	using CommStudio.Connections;
	using System;
    using System.Threading;

	
	public class FensanorScanEngine: ScanEngineBase
	{
		// Members
		private SerialConnection _serPortObj;
		private String _comport;
		private String[] _baudrates;
		private String[] _bitsets;
		private SerialOptions _options;


		#region constructor ...
		public FensanorScanEngine(String comport, SerialConnection serPortObj)
		{
			_comport = comport;

			// The base class's CommSettingsList crosses these lists with baud rate as the outer
			// loop, giving 7 × 5 = 35 combinations, starting with "115200,n,8,1" and then
			// "115200,m,8,2".
			_baudrates = new String[] { "115200", "9600", "57600", "38400", "19200", "4800", "2400" };
			_bitsets = new String[] { "n,8,1", "m,8,2", "n,8,2", "n,7,1", "s,7,1" };

			_serPortObj = serPortObj;

			// These are only starting values. Each Settings assignment during Scan or Command
			// overwrites baud rate, parity, data bits and stop bits on this same object, while the
			// port name and the disabled flow control stay as set here.
			_options = new SerialOptions();
			_options.PortName = _comport;
			_options.BaudRate = 9600;
			_options.DataBits = 8;
			_options.StopBits = CommStopBits.One;
			_options.Parity = CommStudio.Connections.Parity.None;
			_options.FlowControlCtsRts = false;
			_options.FlowControlDsrDtr = false;
			_options.FlowControlXonXoff = false;
			_serPortObj.SetOptions(_options);

			_serPortObj.DataAvailable += new Connection.DataAvailableEventHandler(this.SerPortObj_DataAvailable);
		}

		
		/// <summary>
		/// Narrows the scan to exactly one combination, so CommSettingsList has a single entry and
		/// InterCharDelayLength is derived from this one baud rate.
		/// </summary>
		public FensanorScanEngine(String comport, String baudrate, String databits, String stopbits, String parity, SerialConnection serPortObj)
		{
			_comport = comport;

			_baudrates = new String[] { baudrate };
			// Maps parity words to the single letters the Settings setter understands. An unlisted
			// word passes through unchanged, and the setter then keeps the previous parity. For
			// example, ("com2", "19200", "8", "1", "even") gives bit set "e,8,1" and the single
			// setting "19200,e,8,1".
			switch (parity)
			{
				case "none":
					parity = "n";
					break;
				case "even":
					parity = "e";
					break;
				case "odd":
					parity = "o";
					break;
				case "mark":
					parity = "m";
					break;
				case "space":
					parity = "s";
					break;
			}
			_bitsets = new String[] { parity + "," + databits + "," + stopbits };

			_serPortObj = serPortObj;

			_options = new SerialOptions();
			_options.PortName = _comport;
			_options.BaudRate = 9600;
			_options.DataBits = 8;
			_options.StopBits = CommStopBits.One;
			_options.Parity = CommStudio.Connections.Parity.None;
			_options.FlowControlCtsRts = false;
			_options.FlowControlDsrDtr = false;
			_options.FlowControlXonXoff = false;
			_serPortObj.SetOptions(_options);

			_serPortObj.DataAvailable += new Connection.DataAvailableEventHandler(this.SerPortObj_DataAvailable);
		}									
		

		~FensanorScanEngine()
		{
		}
		public void Dispose()
		{
			_serPortObj.DataAvailable -= new Connection.DataAvailableEventHandler(this.SerPortObj_DataAvailable);
			_serPortObj.Dispose();
		}
#endregion


		#region settings and info properties
		protected override String CommportName
		{
			get{ return _comport;}
		}
		protected override String[] Baudrates
		{
			get { return _baudrates; }
		}
		protected override String[] BitSets
		{
			get { return _bitsets; }
		}
		#endregion


		#region Open() Close() Settings IsOpen InputBufferCount
		protected override void Open()
		{
			// Counts "AlreadyOpen" failures. A failure is retried after 30 ms while the counter is
			// at most 10, so the twelfth consecutive failure throws.
			int tryonceagain = 0;
			String strOpenErr;
			do {
				strOpenErr = "";
				try
				{
					bool b = _serPortObj.IsOpen;				//opened by someone? -> OK
					_serPortObj.Open();
					// RTS is raised after every successful open.
					_serPortObj.Rts = true;
				}
				catch (ThreadAbortException)
				{
					// Rethrown unwrapped, so Scan's ThreadAbortException handler receives it
					// instead of a generic "Can't open port" exception.
					throw;
				}
				catch (Exception e)
				{
					strOpenErr = e.Message;
					// Only the exception message text decides between retrying and failing; any
					// message other than "AlreadyOpen" ends the loop with a wrapped exception.
					switch (strOpenErr)
					{
						case "AlreadyOpen":
							if (tryonceagain > 10)
								throw new Exception("Can't open port (" + strOpenErr + ").", e);
							tryonceagain++;
							Pause(30);
							break;
						case "ApiFailure":
							throw new Exception("Can't open port (" + strOpenErr + ").", e);
						default:
							throw new Exception("Can't open port (" + strOpenErr + ").", e);
					}
				}
			} while (strOpenErr == "AlreadyOpen");
		}
		protected override void Close()
		{
			try
			{
				_serPortObj.Flush(true, 50);
				// Every Close blocks for one second after the flush. Scan closes once per tried
				// setting, so a full 35-setting pass spends at least 35 s here.
				int interval = 1000;
				System.Threading.Thread.Sleep(interval);

				_serPortObj.Close();
            }
			catch(Exception)
			{
				throw;
			}
		}
		protected override Boolean IsOpen
		{
			get { return _serPortObj.IsOpen; }
		}
		protected override String Settings
		{
			get { return ""; }
			set
			{
				// The value has the form "port:baud,parity,data,stop". For example,
				// "com1:9600,n,8,1" yields tokens[0] "com1:9600", from which "9600" is taken after
				// the colon, then parity "n", data bits 8 and stop bits "1". Parity or stop-bit
				// tokens that are not listed leave the earlier value in place.
				String[] tokens = value.Split(',');
				_options.BaudRate = int.Parse(tokens[0].Split(':')[1]);
				switch (tokens[1])
				{
					case "n":
						_options.Parity = CommStudio.Connections.Parity.None;
						break;
					case "e":
						_options.Parity = CommStudio.Connections.Parity.Even;
						break;
					case "m":
						_options.Parity = CommStudio.Connections.Parity.Mark;
						break;
					case "o":
						_options.Parity = CommStudio.Connections.Parity.Odd;
						break;
					case "s":
						_options.Parity = CommStudio.Connections.Parity.Space;
						break;
				}
				_options.DataBits = int.Parse(tokens[2]);
				switch (tokens[3])
				{
					case "1":
						_options.StopBits = CommStopBits.One;
						break;
					case "2":
						_options.StopBits = CommStopBits.Two;
						break;
				}
				_serPortObj.SetOptions(_options);
			}
		}
		protected override int InputBufferCount
		{
			get 
			{
				try
				{
					return _serPortObj.Available;				
				}
				catch(Exception)
				{
					// TimeSpan(500000) is 500000 ticks of 100 ns, which is 50 ms. If the second
					// read of Available also throws, the exception propagates.
					System.Threading.Thread.Sleep(new TimeSpan( 500000 ));// wait half a sec
					return _serPortObj.Available;
				}
			}
		}
		protected override void WriteByte(byte outputByte)
		{
			try
			{
				_serPortObj.Write(outputByte);
			}
			catch(Exception ex)
			{
				if(ex.Message.StartsWith("Object refer"))
				{
					// object reference not set to an object.
					// - Should be a result of programatically attempting to change Serial Port config while transmission of data
					// is in progress.
					// - Just ignore the error
				}
				else
					throw;
			} 
		}
		protected override void WriteData(byte[] outputData)
		{
			_serPortObj.Write(outputData, 0, outputData.Length);
		}
		#endregion


		#region event handlers ...
		private void SerPortObj_DataAvailable(System.Object sender, System.EventArgs e)
		{
			Byte[] buffer;

			try
			{
				// Reads exactly the bytes reported as available and appends them through
				// ReceivedData. Any exception is dropped here, so a failed read loses that chunk
				// without any report.
				int count = _serPortObj.Available;
				if (count > 0)
				{
					buffer = new Byte[count];
                    if (_serPortObj.Read(buffer, 0, count) > 0)
						ReceivedData(buffer);
				}
			}
			catch (Exception) 
			{
			}
		}
#endregion
	}
}
