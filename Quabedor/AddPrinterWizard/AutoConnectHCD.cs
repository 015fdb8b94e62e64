using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;

using Quabedor.Communication;
using Quabedor.DeviceInfoCollector;
using Quabedor.Shared;

namespace Quabedor.AddPrinterWizard
{
	public class AutoConnectHCD
	{
		private Thread _readThread = null;
		private IConnection _conn = null;
		private bool _portOpen = false;
		private string _buffer;
		private int _dataSent;
		private int _dataTotal;
        private System.Timers.Timer _responseTimer;                // Sets the response timeout flag when elapsed.
		private bool _responseTimeout;
		private ArrayList _connInofList = new ArrayList();
		private object lockObject = new object();

		public AutoConnectHCD()
		{
            // Construct seperate thread timers and set events.
            _responseTimer = new System.Timers.Timer();
            // One-shot timer; each wait re-arms it with its own interval and clears
            // _responseTimeout first.
            _responseTimer.AutoReset = false;
            _responseTimer.Enabled = false;
            _responseTimer.Elapsed += new ElapsedEventHandler(_responseTimer_Elapsed);
		}

		/// <summary>
		/// Handlers are detached only from the current _conn; earlier connections still hold their
		/// subscriptions.
		/// </summary>
		public void Dispose()
		{
			if (_readThread != null)
			{
				_readThread.Abort();
            }
            if (_conn != null)
            {
                if (_portOpen == true)
                {
                    _conn.Close();
                }
                _conn.PortOpen -= new PortOpenHandler(_conn_PortOpen);
                _conn.PortClose -= new PortCloseHandler(_conn_PortClose);
                _conn.DataReceive -= new DataReceiveHandler(_conn_DataReceive);
                _conn.DataSent -= new DataSendHandler(_conn_DataSent);
                _conn.Error -= new ErrorHandler(_conn_Error);
            }
            _responseTimer.Elapsed -= new ElapsedEventHandler(_responseTimer_Elapsed);
            _responseTimer.Dispose();
        }

		public void Run()
		{
			// Start another thread to detect printers on the queued connections
            //
            _readThread = new Thread(new ThreadStart(DetectPrinters));
			_readThread.Name = "Usb AutoConnect";
            _readThread.Start();
		}

		/// <summary>
		/// Thread-safe enqueue; the worker picks the item up on its next pass.
		/// </summary>
		public void AddConnectInfo(IConnectionInfo connection)
		{
			lock (lockObject)
			{
				_connInofList.Add(connection);
			}
		}

        // Handle the PortOpen event from the Connection object.
        private void _conn_PortOpen(object sender, System.EventArgs e)
        {
			_portOpen = _conn.IsOpen();
        }


        // Handle the PortClose event from the Connection object.
        private void _conn_PortClose(object sender, System.EventArgs e)
        {
			_portOpen = _conn.IsOpen();
        }

        // Handle the DataReceive event from the Connection object.
        private void _conn_DataReceive(object sender, DataReceiveEventArgs e)
        {
			lock (lockObject)
			{
				_buffer += System.Text.Encoding.UTF8.GetString(e.Data);
			}
		}

        // Handle the DataSent event from the Connection object.
        private void _conn_DataSent(object sender, DataSendEventArgs e)
        {
			_dataSent = e.BytesSent;
			_dataTotal = e.BytesTotal;
		}

        // Handle Error event from the Connection object.
        private void _conn_Error(object sender, ErrorEventArgs e)
        {
        }

		public bool Stop
		{
			get;
			set;
		}


		/// <summary>
		/// Takes queued connections in FIFO order, one per pass, and sleeps 500 ms when the queue
		/// is empty; it exits only when Stop is set.
		/// </summary>
		private void DetectPrinters()
		{
			while (true)
			{
				if (Stop == true)
				{
					return;
				}

				IConnectionInfo settings = null;

                lock (lockObject)
				{
					if (_connInofList.Count > 0)
					{
						settings = (IConnectionInfo)_connInofList[0];
						_connInofList.RemoveAt(0);
					}
				}

				if (settings == null)
				{
					Thread.Sleep(500);
				}
				else
				{
					// A connection left open by the previous item is closed before _conn is
					// replaced, because afterwards it can no longer be reached.
					if (_portOpen == true)
					{
						_conn.Close();
					}

					_conn = ConnectionManager.CreateConnection(settings);
					// Register to handle the PortOpen and PortClose events from Connection object.
					//
					_conn.PortOpen    += new PortOpenHandler(_conn_PortOpen);
					_conn.PortClose   += new PortCloseHandler(_conn_PortClose);
					_conn.DataReceive += new DataReceiveHandler(_conn_DataReceive);
					_conn.DataSent    += new DataSendHandler(_conn_DataSent);
					_conn.Error       += new ErrorHandler(_conn_Error);

					// Cleared before the port opens, so stale data from the previous printer
					// cannot satisfy the reply match.
					lock (lockObject)
					{
						_buffer = string.Empty;
					}
					_dataSent = 0;
					_dataTotal = 0;

					this.PortOpen();
					
					if (_portOpen == true)
					{
                        // Initialize the initial response timer.
                        //
						_responseTimer.Enabled = false;
						_responseTimeout = false;
						_responseTimer.Interval = 10000; // 10 seconds;

                        // Start the initial response timer.
                        //
						_responseTimer.Start();

						Thread.Sleep(50);
						// The request ends each DevInfo element with a 0x04 byte and a line break;
						// the wait below only finishes once "FNT3" shows up in the reply or ten
						// seconds pass.
						_conn.Send("\r\nSYSTEM 1\r\n<DevInfo Action=\"RQ_CONN\"></DevInfo>\x04\r\n<DevInfo Action=\"SYSTEMINFO\"></DevInfo>\x04\r\n<DevInfo Action=\"END_CONN\"></DevInfo>\x04\r\n");
						// Busy-waits without sleeping and reads _buffer outside the lock, so it
						// can spin a core for up to the full ten seconds.
						do
						{
						}
						while (!Regex.Match(_buffer, "FNT3").Success && !_responseTimeout);
						// Cancel the response timer if it wasn't already canceled.
						//
						_responseTimer.Enabled = false;

						int bufferLength;
						lock (lockObject)
						{
							bufferLength = _buffer.Length;
						}

					}

					if (_portOpen == true)
					{
						_conn.Close();
					}

					Thread.Sleep(100);
				}
			}
		}

		internal void PortOpen()
		{
			// Any exception from Open is swallowed, leaving _portOpen false so the caller skips
			// the request.
			try
			{
				_conn.Open();

				// Wait a maximum of about 2 second for port to open or open fail.
				//
				_responseTimer.Enabled = false;
				_responseTimer.Interval = 2000; // 2 second
				_responseTimeout = false;
				_responseTimer.Start();

				// Polls every 200 ms; it ends when the PortOpen event sets _portOpen or the two
				// second timer fires, whichever comes first.
				while((_portOpen == false) && (_responseTimeout == false))
				{
					Thread.Sleep(200);
				}
				_responseTimer.Enabled = false;
			}

			// Can't open port or port open fail.
			//
			catch(Exception)
			{
			}
		}


        private void _responseTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            _responseTimeout = true;
        }

        private void ScanResultReceived(IAsyncResult ar)
		{
		}
	}
}
