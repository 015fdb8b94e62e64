/*
 * Sends a text request to a device over a serial, USB or network connection and waits for its
 * framed reply. Execute wraps the request in a script that prints SOH "CMDnn" STX, the output,
 * then ETX "CMDnn" and a status block ending in EOT. It then polls a shared receive buffer that
 * the DataReceive handler fills on another thread, until ProtocolHandler finds a complete frame.
 * Two System.Timers timers set flags that the polling loop turns into exceptions, and Abort sets a
 * flag that every wait loop checks. Logger keeps the most recent protocol handlers, and Buffer is
 * the text store that is locked, cloned and searched.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.IO.Ports;
using System.Threading;
using Quabedor.Communication.Connection2;
using Quabedor.Shared;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Exceptions;

namespace Quabedor.Fingerprint.Core.Proxy
{
	public class Command : Quabedor.Shared.Progress.IProgressProvider, System.IDisposable
	{
		#region Member Variables
		/// <summary>
		/// Set by timer Elapsed handlers on pool threads and read by Execute's polling loop;
		/// Execute clears both before arming the timers.
		/// </summary>
		private bool _responseTimeout;
		private bool _headerTimeout;
		/// <summary>
		/// Set by Abort and reset by whichever wait loop sees it first and throws
		/// UserAbortException. A flag set while nothing is waiting stays set until the next wait
		/// loop checks it.
		/// </summary>
		private bool _userAbort;
		/// <summary>
		/// Mirrors IsOpen as reported by the PortOpen/PortClose events; PortOpen and PortClose spin
		/// on this rather than on the connection directly.
		/// </summary>
		private bool _portOpen;
		private bool _disposed;
		private bool _dataReceived;
		/// <summary>
		/// Progress of the current send: Send and SendLineByLine set these, and the DataSent
		/// handler overwrites both until they are equal.
		/// </summary>
		private int _dataSent;
		private int _dataTotal;
		private IConnection _conn;
		private Command.Logger _log = new Command.Logger();
		/// <summary>
		/// Receive buffer shared between the DataReceive handler and Execute; every access from
		/// those two goes through lock(_buffer).
		/// </summary>
		private Command.Buffer _buffer = new Command.Buffer();
        #endregion

        #region Constructors
        /// <summary>
        /// Wraps an existing connection; like the public constructor it subscribes to port events
        /// so _portOpen can follow the connection's state.
        /// </summary>
        internal Command(IConnection conn)
		{
			_conn = conn;
			_conn.PortOpen += new PortOpenHandler(_conn_PortOpen);
			_conn.PortClose += new PortCloseHandler(_conn_PortClose);
		}

		public Command(Quabedor.Shared.IConnectionInfo connInfo)
		{
			Quabedor.Shared.IConnectionInfo info = Util.ConvertConnInfo(connInfo);
			
			// Here the connection is built from the converted info, so this Command owns a
			// connection that no other caller holds.
			_conn = ConnectionManager.CreateConnection(info);
			_conn.PortOpen += new PortOpenHandler(_conn_PortOpen);
			_conn.PortClose += new PortCloseHandler(_conn_PortClose);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// With disposing true, an open connection is aborted and closed, the port handlers are
		/// detached and the reference dropped, and any exception is ignored. From the finalizer
		/// only the flag is set.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					try
					{
						if (_conn != null)
						{
							if (_conn.IsOpen())
							{
								_conn.Abort();
								_conn.Close();
							}
							
							_conn.PortOpen -= new PortOpenHandler(_conn_PortOpen);
							_conn.PortClose -= new PortCloseHandler(_conn_PortClose);
							_conn = null;
						}
					}
					catch (Exception)
					{
						// ignore any exceptions
					}
				}
			}	
			_disposed = true;
		}
		
		~Command()
		{
			Dispose(false);
		}
        #endregion

        #region Properties
        internal IConnection Connection
		{
			get
			{
				return _conn;
			}
		}

		public Command.Logger Log
		{
			get
			{
				return _log;
			}
		}
        #endregion

        #region Exexcute methods
        /// <summary>
        /// Shortcut returning only the response text of a Request built from the string.
        /// </summary>
        public string Execute(string request)
		{
			Response resp = Execute(new Request(request));
			return resp.Text;
		}

		/// <summary>
		/// Returns the parsed Response, or throws on a header timeout, a missing response, a device
		/// interpreter error, a message number mismatch or a user abort. A closed port is opened
		/// and closed again around the call.
		/// </summary>
		public Response Execute(Request request)
		{
			// calculate the header and response timeout
			int pollingInterval = 50;
			// Worked example: with ExtendedTimeout 5000 on a network connection,
			// communicationTimeout is 5000 + 12000 = 17000 ms, the response timer 18000 ms and the
			// header timer 20000 ms. With defaults on serial it is 2000, 3000 and 5000 ms.
			int communicationTimeout = 2000;

			// Values of 2000 or less keep the 2000 ms default, so a request can lengthen the
			// timeout but never shorten it.
			if (request.ExtendedTimeout > 2000)
				communicationTimeout = request.ExtendedTimeout;

			// if its a network connection apply an extra timeout
			if (_conn.GetType() == typeof(NetworkConnection))
				communicationTimeout += 12000;

			int responseTimeout = communicationTimeout + 1000;
			int headerTimeout = responseTimeout + 2000;

			System.Timers.Timer responseTimer = null;
			System.Timers.Timer headerTimer = null;

			bool wasOpen = false;
			Response response = null;
			try
			{
				// create a new header and response timer
				responseTimer = new System.Timers.Timer(responseTimeout);
				// One-shot timers created disabled; they are armed only after the request is sent,
				// so send time does not count against them.
				responseTimer.AutoReset = false;
				responseTimer.Enabled = false;
				responseTimer.Elapsed += new System.Timers.ElapsedEventHandler(this._responseTimer_Elapsed);
				_responseTimeout = false;

				headerTimer = new System.Timers.Timer(headerTimeout);
				headerTimer.AutoReset = false;
				headerTimer.Enabled = false;
				headerTimer.Elapsed += new System.Timers.ElapsedEventHandler(this._headerTimer_Elapsed);
				_headerTimeout = false;

				// for USB ignore Timeout parameter, use ResponsePattern and set internal timeout instead
				if (_conn.GetType() == typeof(USBConnection))
					((USBConnection)_conn).TimeOut = communicationTimeout;

				// add the event handlers
				_conn.DataReceive += new DataReceiveHandler(_conn_DataReceive);
				// Handlers are attached per call and removed in finally, so events only reach this
				// object while an Execute is running.
				_conn.DataSent += new DataSendHandler(_conn_DataSent);
				_conn.Error += new ErrorHandler(_conn_Error);
				
				// check port open status
				wasOpen = _conn.IsOpen();

				// Remembering wasOpen lets finally close only a port that this call opened.
				if (!wasOpen)
					this.PortOpen();

				// Leftover bytes from earlier traffic are dropped before sending, so frame
				// searches start from the new reply.
				_buffer.Clear();

				// create a new protocol handler
				Command.ProtocolHandler ph = null;

				// USB connections get the "%DATAEND%" marker after EOT appended to the request
				// script.
				if (_conn.GetType() == typeof(USBConnection))
					ph = new Command.ProtocolHandler(request, true);
				else
					ph = new Command.ProtocolHandler(request, false);

				// Logged before sending, so the log also holds requests that later fail or time
				// out.
				_log.Add(ph);
				_dataReceived = false;

				// for USB pass response pattern to the command handler
				if (_conn.GetType() == typeof(USBConnection) && request.ResponsePattern != String.Empty)
					((USBConnection)_conn).ResponsePattern = request.ResponsePattern;

                // for serial lines, without hardware flow-control send the command line by line.
                SerialInfo si;

				if (_conn.GetType() == typeof(SerialConnection))
				{
					si = (SerialInfo)(((SerialConnection)_conn).GetSettings());

					// Without flow control the script goes out one CR-terminated line at a time
					// with a 50 ms pause between lines.
					if (si.FlowControl == FlowControl.None)
						SendLineByLine(ph.RequestTextEncap, 50);
					else
						Send(ph.RequestTextEncap);
				}
				else
					Send(ph.RequestTextEncap);

				// arm the response timer
				long dt = System.DateTime.Now.Ticks;
				
				// With NoResponseExpected neither timer is armed, so only a reply or Abort ends
				// the loop below.
				if (!request.NoResponseExpected)
				{
					responseTimer.Enabled = true;
					headerTimer.Enabled = true;
				}

				Command.ProtocolHandler.ProtocolInfo respInfo = new Command.ProtocolHandler.ProtocolInfo();
				// Counts polls that saw a complete header, used to settle requests that expect no
				// data.
				int noResponseHeaderCount = 0;

				// Loops until ParseDeviceResponse stores a non-empty raw response, polling every
				// 50 ms. ProtocolTrailerPending matches no case and just polls again.
				while (!ph.Responded)
				{
					// read the response
					Thread.Sleep(pollingInterval);
					string data = null;

					switch (ph.GetProtocolStatus(_buffer, ref respInfo))
					{
						case Command.ProtocolHandler.enumProtocolStatus.ProtocolNotFound:

							// Discards everything before ProtocolHeaderStart. When a SOH was found
							// but the header was wrong, the scan has already moved the start one
							// past that SOH, so the stray SOH goes as well. Example: "xx" + SOH +
							// "ABC" yields start 3 and removes 3 chars.
							if (respInfo.ProtocolHeaderStart > -1)
							{
								int len = respInfo.ProtocolHeaderStart;

								lock(_buffer)
								{
									_buffer.Remove(len);
								}
							}
							break;
						// Bytes from SOH onward have arrived but fewer than seven, so the header
						// is incomplete. The device is talking, so only the response timer is
						// stopped and the header timer keeps running.
						case Command.ProtocolHandler.enumProtocolStatus.ProtocolHeaderPending:
							// device is responding, stop the timer
							responseTimer.Enabled = false;
							_responseTimeout = false;

							// timming, response time
							if (ph.TimmingDeviceResponding == 0)
								ph.TimmingDeviceResponding = (int)(System.DateTime.Now.Ticks - dt);
							
							break;
						// The full "SOH CMDnn STX" header matched but no ETX trailer yet. Both
						// timers stop, so from here only a user abort can end a reply that stalls.
						case Command.ProtocolHandler.enumProtocolStatus.ProtocolHeaderReady:
							responseTimer.Enabled = false;
							_responseTimeout = false;
							headerTimer.Enabled = false;
							_headerTimeout = false;

							// timming: header received
							ph.TimmingHeaderReady = (int)(System.DateTime.Now.Ticks - dt);

							// for queries only: sychronize return values and set internal status to 'Ready' after at least 5 blank protocol frames
							if (ph.NoResponseExpected)
							{
								// increase counter
								noResponseHeaderCount++;

								// After five polls (about 250 ms at 50 ms each) the header alone
								// is parsed. Its trailer start is -1, so ParseDeviceResponse sets
								// ResponseText to "" and Responded becomes true.
								if (noResponseHeaderCount >= 5)
								{
									data = null;

									lock(_buffer)
									{
										// get protocol header
										data = _buffer.ToString(respInfo.ProtocolHeaderStart, respInfo.HeaderLength);
										
										// remove it from our buffer
										_buffer.Remove(respInfo.ProtocolHeaderEnd + 1);
									}

									// parse the header message
									ph.ParseDeviceResponse(data, respInfo);
								}
							}
							break;
						// Full frame from SOH to EOT: it is copied out under the lock and removed
						// with its trailer, so the buffer keeps only bytes after EOT.
						case Command.ProtocolHandler.enumProtocolStatus.ProtocolReady:
							responseTimer.Enabled = false;
							_responseTimeout = false;
							headerTimer.Enabled = false;
							_headerTimeout = false;

							// timming: protocol ready
							ph.TimmingProtocolReady = (int)(System.DateTime.Now.Ticks - dt);
							data = null;

							lock(_buffer)
							{
								// get protocol header and data
								data = _buffer.ToString(respInfo.ProtocolHeaderStart, respInfo.Length);
								
								// remove it from our buffer
								_buffer.Remove(respInfo.ProtocolTrailerEnd + 1);
							}

							// parse the protocol message
							ph.ParseDeviceResponse(data, respInfo);

							// check for device interpretator errors
							if (ph.DeviceErrorCount != 0)
								throw new DeviceInterpretatorException(ph.DeviceError);
						
							break;
					}

					// check for header timeout
					if (_headerTimeout)
					{
						throw new ProtocolException("Header timout.");
					}

					// check for a response timout
					if (_responseTimeout)
					{
						throw new DeviceNotResponsdingException();
					}

					// check for an user abort
					if (_userAbort)
					{
						_userAbort = false;
						throw new UserAbortException(string.Format("Command aborted."));
					}
				}
				// create the response
				response = new Response(ph);
			}
			catch (Exception es)
			{
				// Rethrows unchanged, keeping the original stack trace.
				throw;
			}
			finally
			{
				// clear the event handlers
				_conn.DataReceive -= new DataReceiveHandler(_conn_DataReceive);
				_conn.DataSent -= new DataSendHandler(_conn_DataSent);
				_conn.Error -= new ErrorHandler(_conn_Error);
				
				// cleanup
				responseTimer.Dispose();
				// Disposing the timers stops their Elapsed events from setting the flags again
				// later.
				headerTimer.Dispose();

				// close the port if it was closed at the beginning
				if (!wasOpen)
					this.PortClose();
			}
			return response;
		}
		#endregion
		
		#region Event handlers
		/// <summary>
		/// Both port events resample IsOpen, so _portOpen reflects the connection itself rather
		/// than which event fired.
		/// </summary>
		private void _conn_PortOpen(object sender, System.EventArgs e)
		{
			_portOpen = _conn.IsOpen();
		}

		private void _conn_PortClose(object sender, System.EventArgs e)
		{
			_portOpen = _conn.IsOpen();
		}
		
		private void _conn_DataReceive(object sender, DataReceiveEventArgs e)
		{
			// received new stream data
			lock(_buffer)
			{
				_buffer.Append(e.Data);
			}
			// Written but never read in this class.
			_dataReceived = true;
		}
		#endregion
		
		#region Helper methods
        /// <summary>
        /// Opening completes asynchronously: Open is called and the method then waits in 200 ms
        /// steps for the PortOpen event to set _portOpen, with no timeout other than Abort.
        /// </summary>
        internal void PortOpen()
		{
			_conn.Open();
			while (!_portOpen)
			{
				// wait
				Thread.Sleep(200);

				// check for an user abort
				if (_userAbort)
				{
					_userAbort = false;
					throw new UserAbortException(string.Format("PortOpen aborted"));
				}
			}
		}

		/// <summary>
		/// Mirror of PortOpen, waiting in 20 ms steps for the PortClose event to clear _portOpen.
		/// </summary>
		internal void PortClose()
		{
			_conn.Close();
			while (_portOpen)
			{
				// wait
				Thread.Sleep(20);

				// check for an user abort
				if (_userAbort)
				{
					_userAbort = false;
					throw new UserAbortException(string.Format("PortClose aborted."));
				}
			}
		}

		public bool IsPortOpen()
		{
			return _conn.IsOpen();
		}

		/// <summary>
		/// Waits until the line is idle, hands the text to the connection, then waits until
		/// DataSent reports all bytes written. Abort ends either wait with UserAbortException.
		/// </summary>
		internal void Send(string text)
		{
			_dataTotal = text.Length;
			_dataSent = 0;

			// wait for line ready
			while (_conn.IsBusy())
			{
				System.Threading.Thread.Sleep(20);

				// check for an user abort
				if (_userAbort)
				{
					_userAbort = false;
					throw new UserAbortException(string.Format("Send aborted."));
				}
			}

			// send the text
			_conn.Send(text);

			// wait until done
			while (_dataSent != _dataTotal)
			{
				System.Threading.Thread.Sleep(20);

				// check for an user abort
				if (_userAbort)
				{
					_userAbort = false;
					throw new UserAbortException(string.Format("Send aborted."));
				}
			}
		}

		/// <summary>
		/// Splits on CR and re-appends CR to each piece. A leading or trailing CR yields an empty
		/// piece, so "\rA\r" is sent as "\r", "A\r", "\r", which is as many CRs as the original
		/// text.
		/// </summary>
		internal void SendLineByLine(string text, int interLineDelay)
		{
			_dataTotal = text.Length;
			_dataSent = 0;

			// split request to single lines
			string[] lines = text.Split(new char[] {'\r'});

			foreach (string line in lines)
			{
				// send the line
				_conn.Send(line + '\r');

				// wait for the system
				System.Threading.Thread.Sleep(interLineDelay);

				// wait for line ready
				while (_conn.IsBusy())
				{
					System.Threading.Thread.Sleep(20);

					// check for an user abort
					if (_userAbort)
					{
						_userAbort = false;
						throw new UserAbortException(string.Format("Send aborted."));
					}
				}
			}

			// wait until done
			while (_dataSent != _dataTotal)
			{
				System.Threading.Thread.Sleep(20);

				// check for an user abort
				if (_userAbort)
				{
					_userAbort = false;
					throw new UserAbortException(string.Format("Send aborted."));
				}
			}
		}

		private void _conn_DataSent(object sender, Quabedor.Communication.Connection2.DataSendEventArgs e)
		{
			_dataSent = e.BytesSent;
			_dataTotal = e.BytesTotal;
		}

		private void _conn_Error(object sender, Quabedor.Communication.Connection2.ErrorEventArgs e)
		{
		}

		/// <summary>
		/// Runs on a thread pool thread; it only sets a flag, leaving the exception to Execute's
		/// loop.
		/// </summary>
		private void _responseTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			_responseTimeout = true;
		}

		private void _headerTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			_headerTimeout = true;
		}
		#endregion

		#region IProgressProvider
		public event Quabedor.Shared.Progress.ProgressProviderEventHandler AddTask;

		public event Quabedor.Shared.Progress.ProgressProviderEventHandler KillTask;

		/// <summary>
		/// Only sets a flag; a pending Execute, PortOpen, PortClose or Send notices it within one
		/// polling interval.
		/// </summary>
		public void Abort()
		{
			if (!_userAbort)
				_userAbort = true;
		}

		protected void OnAddTask(object sender, Quabedor.Shared.Progress.ProgressProviderEventArgs e)
		{
			if (AddTask != null)
				AddTask(sender, e);
		}

		protected void OnKillTask(object sender, Quabedor.Shared.Progress.ProgressProviderEventArgs e)
		{
			if (KillTask != null)
				KillTask(sender, e);
		}
		#endregion
		
		#region ProtocolHandler class
		/// <summary>
		/// Builds the wrapped request script for one Request, scans received text for its reply
		/// frame and holds the parsed reply, device status and timing.
		/// </summary>
		public class ProtocolHandler
		{
			public readonly int ID;
			public readonly string RequestText;
			/// <summary>
			/// Copied from the request; Execute uses it to settle on the header alone.
			/// </summary>
			public readonly bool NoResponseExpected;
			public readonly string RequestTextEncap;
			public string ResponseTextEncap;
			public string ResponseText;
			public string LeadingGarbage;
			public string TailingGarbage;
			public string LineBreakStr;
			public string CurrentUserName;
			public string CurrentCommandSet;
			public int CurrentStdio;
			public int CompatibilityMode;
			public int VerbosityLevel;
			public int ErrorReportFormat;
			public int FirstAfterStartup;
			public int DeviceErrorCount;
			/// <summary>
			/// Filled only when the reply's error count is nonzero and it has data.
			/// </summary>
			public Command.DeviceInterpretatorError[] DeviceError;

			/// <summary>
			/// Elapsed ticks from the end of sending until each protocol stage was first seen.
			/// </summary>
			public int TimmingDeviceResponding;
			public int TimmingHeaderReady;
			public int TimmingProtocolReady;

			private const char constSOH = (char)0x01;
			private const char constSTX = (char)0x02;
			private const char constETX = (char)0x03;
			private const char constEOT = (char)0x04;
			private const char constRS = (char)0x1e;
			
			internal enum enumProtocolStatus
			{
				ProtocolNotFound = 0,
				ProtocolHeaderPending = 1,
				ProtocolHeaderReady = 2,
				/// <summary>
				/// The numeric values are not in stage order and nothing in this class relies on
				/// them.
				/// </summary>
				ProtocolTrailerPending = 7,
				ProtocolReady = 6
			}

			/// <summary>
			/// Absolute, inclusive indexes into the receive buffer; -1 means not found yet. Lengths
			/// are clamped to 0. Example: header 0..6 and trailer 20..40 give HeaderLength 7,
			/// DataLength 13, TrailerLength 21 and Length 41.
			/// </summary>
			internal class ProtocolInfo
			{
				public int ProtocolHeaderStart = -1;
				public int ProtocolHeaderEnd = -1;
				public int ProtocolTrailerStart = -1;
				public int ProtocolTrailerEnd = -1;
				
				public int HeaderLength
				{
					get
					{
						int len = ProtocolHeaderEnd - ProtocolHeaderStart + 1;

						if (len < 0)
							len = 0;

						return len;
					}
				}

				public int TrailerLength
				{
					get
					{
						int len = ProtocolTrailerEnd - ProtocolTrailerStart + 1;

						if (len < 0)
							len = 0;

						return len;
					}
				}

				public int DataLength
				{
					get
					{
						int len = ProtocolTrailerStart - ProtocolHeaderEnd - 1;

						if (len < 0)
							len = 0;

						return len;
					}
				}

				public int Length
				{
					get
					{
						int len = ProtocolTrailerEnd - ProtocolHeaderStart + 1;

						if (len < 0)
							len = 0;

						return len;
					}
				}
			}

			internal ProtocolHandler(Request request, bool appendTail)
			{
				this.ID = request.ID;
				this.RequestText = request.Text;
				this.RequestTextEncap = EncapMessage(this.ID, this.RequestText, appendTail);
				this.NoResponseExpected = request.NoResponseExpected;
			}
				
			/// <summary>
			/// Becomes true once ParseDeviceResponse has stored a non-empty raw frame; Execute's
			/// loop ends on this.
			/// </summary>
			public bool Responded
			{
				get
				{
					bool responded = false;

					if (ResponseTextEncap != null && ResponseTextEncap.Length > 0)
					{
						responded = true;
					}
					return responded;
				}
			}
				
			/// <summary>
			/// Appends CR to an expression lacking a line end, then fills {0} with the ID modulo
			/// 100 as two digits (7 gives "07", 123 gives "23") and {1} with the expression. The
			/// script prints SOH "CMDnn" STX before the output and ETX "CMDnn" plus RS-separated
			/// status fields and EOT after it.
			/// </summary>
			private string EncapMessage(int id, string expression, bool appendTail)
			{
				// finish command
				if (!expression.EndsWith("\r") && !expression.EndsWith("\n"))
					expression = string.Format("{0}\r", expression);

				// modulo 100 for the count number, prepending zeros
				string strIDMod = ((int)(id % 100)).ToString().PadLeft(2, '0');
				
				StringBuilder strbldr = new StringBuilder();

				// turn input off to avoid echo from Fingerprint instrument
				strbldr.Append("\rINPUT OFF\r");
				
				// turn immediate execution on (SHELL)
				strbldr.Append("\rIMMEDIATE ON\r");
				
				// enforce Fingerprint error display as error number and display error line, but don't stop program execution
				strbldr.Append("\rQQISV18%=SYSVAR(18):SYSVAR(18)=8\r");
				
				// start the response output
				strbldr.Append("PRINT CHR$(1)+\"CMD{0}\"+CHR$(2);\r");
				
				// set interpretation level to "fast minimum alterations to source code";
				// redirect output to device I/0 member processor;
				// remember old interpretation level
				strbldr.Append("QQISV19%=SYSVAR(19):SYSVAR(19)=2:QQISV15%=SYSVAR(15)\r");
				
				// finally run the string that was passed as a parameter
				strbldr.Append("{1}");
				
				// restore interpretation level and redirect output to default device I/Q member "ptermi/o"
				strbldr.Append("QQISV15%=SYSVAR(15):SYSVAR(19)=0\r");
				
				// get error reporting format, report all error messages for SYSVAR(24)=1, only for SYSVAR(24)=0
				strbldr.Append("QQISV24%=SYSVAR(24)\r");
				
				// get compatibility mode, compatibility mode is on for SYSVAR(43)=0, off for SYSVAR(43)=1
				strbldr.Append("QQISV43%=SYSVAR(43)\r");
				
				// get current standard input and output device descriptor
				strbldr.Append("QQIZ%=ASC(\"z\"):FORQQLOOP%=1TO8:MAPQQLOOP%,QQIZ%,48+QQLOOP%:NEXT\r");
				strbldr.Append("QQISTDIO%=z\r");
				strbldr.Append("FORQQLOOP%=1TO8:MAPQQLOOP%,QQIZ%,QQIZ%:NEXT\r");
				strbldr.Append("PRINT CHR$(3)+\"CMD{0}\"+CHR$(QQISV18%+65)+STR$(QQISV19%)+STR$(QQISV43%)+STR$(QQISTDIO%)+STR$(QQISV24%)+CHR$(30);:PRINT:PRINT CHR$(30)+VERSION$(0)+CHR$(30)+STR$(QQISV15%)+CHR$(30);:RUN\"whoami\"\r");
				if (appendTail)
					strbldr.Append("SYSVAR(19)=QQISV19%:SYSVAR(18)=QQISV18%:PRINTCHR$(4)+\"%DATAEND%\";\r");
				else
					strbldr.Append("SYSVAR(19)=QQISV19%:SYSVAR(18)=QQISV18%:PRINTCHR$(4);\r");

				// The expression is passed as a format argument, not as part of the format string,
				// so braces in it are sent unchanged.
				return string.Format(strbldr.ToString(), strIDMod, expression);
			}

			/// <summary>
			/// Expects data to begin at the frame's SOH, so buffer indexes are made relative by
			/// subtracting ProtocolHeaderStart. Characters 4 and 5 hold the message number, which
			/// must equal ID modulo 100, or CommandException is thrown.
			/// </summary>
			internal void ParseDeviceResponse(string data, ProtocolInfo pInfo)
			{
				try
				{
					// save raw device response
					this.ResponseTextEncap = data;

					// check for a matching message number, convert to int and wrap around MOD 100
					int num = int.Parse(data.Substring(4,2));

					if (num == this.ID % 100)
					{
						if (pInfo.ProtocolTrailerStart > 0)
						{
							// extract parameter block information field which starts after the <RS> character
							string sInfo = data.Substring(pInfo.ProtocolTrailerStart - pInfo.ProtocolHeaderStart + 1, pInfo.TrailerLength - 2);
							string[] sInfoArray = sInfo.Split(new char[] {(char)0x1e});
							
							// extract parameter block information field 1
							byte[] baInfo = System.Text.Encoding.ASCII.GetBytes(sInfoArray[0]);
							this.VerbosityLevel = baInfo[5] - 65;
							this.ErrorReportFormat = baInfo[6] - 48;
							this.CompatibilityMode = baInfo[7] - 48;
							this.CurrentStdio = baInfo[8] - 48;
							this.FirstAfterStartup = baInfo[9] - 48;
							
							// extract parameter block information field 2
							this.LineBreakStr = sInfoArray[1];

							// extract parameter block information field 3
							this.CurrentCommandSet = sInfoArray[2].Trim();

							// extract parameter block information field 4
							this.DeviceErrorCount = int.Parse(sInfoArray[3]);

							// extract parameter block information field 5
							this.CurrentUserName = sInfoArray[4].Replace(this.LineBreakStr, "");
						}

						if (pInfo.DataLength > 0)
						{

							// The data between header STX and trailer ETX; one trailing line
							// break, if present, is removed.
							this.ResponseText = data.Substring(pInfo.ProtocolHeaderEnd - pInfo.ProtocolHeaderStart + 1, pInfo.DataLength);
							if (this.ResponseText.EndsWith(this.LineBreakStr))
								this.ResponseText = this.ResponseText.Substring(0, this.ResponseText.Length - this.LineBreakStr.Length);

							if (this.DeviceErrorCount != 0)
							{
								// Multiline matching yields one match per "Error n[ in line m]:
								// text" line, and each becomes a DeviceInterpretatorError.
								MatchCollection matches = Regex.Matches(this.ResponseText, @"Error\s+\d+(?:\sin\sline\s\d+)*:\s+(.+)", RegexOptions.Multiline | RegexOptions.IgnoreCase);
								
								this.DeviceError = new Command.DeviceInterpretatorError[matches.Count];

								int i=0;
								foreach (Match match in matches)
								{
									this.DeviceError[i++] = new Command.DeviceInterpretatorError(match.Value);
								}
							}
						}
						else
							this.ResponseText = "";
					}
					else
					{
						throw new CommandException("Message number mismatch.");
					}
				}
				catch (Exception)
				{
					// pass parse failures on to the caller
					throw;
				}
			}

			/// <summary>
			/// Scans a copy made under the lock, so the DataReceive handler can keep appending
			/// during the search. It fills pInfo step by step and returns how far the frame has
			/// arrived. Any exception is swallowed and the status reached so far is returned.
			/// </summary>
			internal enumProtocolStatus GetProtocolStatus(Buffer recBuffer, ref ProtocolInfo pInfo)
			{
				enumProtocolStatus status = enumProtocolStatus.ProtocolNotFound;
				
				try
				{

					Buffer wBuffer = null;

					lock(recBuffer)
					{
						wBuffer = recBuffer.Clone();
					}

					// find protocol begin by searching for SOH
					pInfo.ProtocolHeaderStart = wBuffer.FindChar(0, (char)0x01);

					if (pInfo.ProtocolHeaderStart == -1)
					{
						// -1 = beginning of protocol could not be found
						status = enumProtocolStatus.ProtocolNotFound;
					}
					else
					{
						// look for header CMD<nn>STX, where <nn> is the device message sequence number
						// STX is at position 6 relative to begin of protocol
						int indexAfterDevMsgNo = pInfo.ProtocolHeaderStart + 6;
						string cmdID = null;

						// The header "SOH CMDnn STX" is seven characters, so a buffer ending at or
						// before SOH+6 cannot hold it yet.
						if (wBuffer.Length <= indexAfterDevMsgNo)
						{
							status = enumProtocolStatus.ProtocolHeaderPending;
						}
						else
						{
							// find match: "CMD<nn>""CMD00" - "CMD99"
							Match m = Regex.Match(wBuffer.ToString(pInfo.ProtocolHeaderStart, indexAfterDevMsgNo - pInfo.ProtocolHeaderStart + 1), ((char)0x1).ToString() + "(CMD\\d\\d)" + ((char)0x2).ToString());

							if (!m.Success)
							{
								// header doesn't match
								pInfo.ProtocolHeaderStart++;
								status = enumProtocolStatus.ProtocolNotFound;
							}
							else
							{
								// match success
								cmdID = m.Groups[1].Value;

								// convert device message number modulo 100 to string and pad with leading zero
								string strIDMod = ID.ToString().PadLeft(2, '0');

								// Compares against the last two digits of ID, matching the
								// modulo-100 number the script printed; replies to other message
								// numbers are skipped.
								if (cmdID != "CMD" + strIDMod.Substring(strIDMod.Length-2, 2))
								{
									pInfo.ProtocolHeaderStart++;
									status = enumProtocolStatus.ProtocolNotFound;
								}
								else
								{
									// find end of protocol header STX
									pInfo.ProtocolHeaderEnd = wBuffer.FindChar(pInfo.ProtocolHeaderStart, indexAfterDevMsgNo, (char)0x2);

									// look for trailer ETX + cmdID
									pInfo.ProtocolTrailerStart = wBuffer.FindString(pInfo.ProtocolHeaderEnd, ((char)0x3).ToString() + cmdID);

									if (pInfo.ProtocolTrailerStart == -1)
									{
										status = enumProtocolStatus.ProtocolHeaderReady;
									}
									else
									{
										// look for ending EOT
										pInfo.ProtocolTrailerEnd = wBuffer.FindChar(pInfo.ProtocolTrailerStart, (char)0x4);

										if (pInfo.ProtocolTrailerEnd == -1)
										{
											status = enumProtocolStatus.ProtocolTrailerPending;
										}
										else
										{
											// found complete message
											status = enumProtocolStatus.ProtocolReady;
										}
									}
								}
							}
						}
					}
				}
				catch(Exception)
				{
				}
				
			return status;
			}

		}	// End-of ProtocolHandler
		#endregion

		#region DeviceInterpretatorError struct
		public struct DeviceInterpretatorError
		{
			public readonly int ErrCode;
			public readonly int ErrLine;
			public readonly string Description;
			public readonly string OriginalMessage;

			public DeviceInterpretatorError(string fingerprintErrorMessage)
			{
				string pattern = @"Error\s+(\d+)(?:\sin\sline\s(\d+))*:\s+(.+)";
				
				Match m = Regex.Match(fingerprintErrorMessage, pattern);

				if (m.Success)
				{
					this.OriginalMessage = m.Groups[0].Value;
					this.ErrCode = int.Parse(m.Groups[1].Value);
					this.ErrLine = 0;
					
					if (m.Groups[2].Value.Length > 0)
						this.ErrLine = int.Parse(m.Groups[2].Value);
					
					this.Description = m.Groups[3].Value;
				}
				else
					throw new CommandException("Failed to parse Fingerprint error message");

			} // end-of-method DeviceInterpretatorError

		} // end-of-struct DeviceInterpretatorError
		#endregion

		#region Logger class
		/// <summary>
		/// Fixed-size history of protocol handlers with the newest at index 0. Add shifts every
		/// entry down one slot, so once full the oldest is dropped.
		/// </summary>
		public class Logger
		{
			private int _capacity = 10;
			private Command.ProtocolHandler[] _loggedMessages;

			internal Logger()
			{
				_loggedMessages = new Command.ProtocolHandler[_capacity];
			}
			
			/// <summary>
			/// Runs the default constructor first, then replaces the array with one of the
			/// requested size.
			/// </summary>
			internal Logger(int capacity) : this()
			{
				_capacity = capacity;
				_loggedMessages = new Command.ProtocolHandler[_capacity];
			}

			internal void Add(Command.ProtocolHandler message)
			{
				for (int i = (_capacity - 1); i >= 1; i--)
				{
					_loggedMessages[i] = _loggedMessages[i-1];
				}
				_loggedMessages[0] = message;
			}

			public void Clear()
			{
				this._loggedMessages = new Command.ProtocolHandler[_capacity];
			}
			
			public System.Collections.IEnumerator GetEnumerator()
			{
				return _loggedMessages.GetEnumerator();
			}
			
			public Command.ProtocolHandler this [int index]
			{
				get
				{
					return _loggedMessages[index];
				}
			}
			
			public int Capacity
			{
				get
				{
					return _capacity;
				}
			}
			
			/// <summary>
			/// Counts entries up to the first null slot: with capacity 10 after three adds this is
			/// 3, and a full log returns the capacity.
			/// </summary>
			public int Count
			{
				get
				{
					int i = _capacity;
					for (int j=0; j < _capacity; j++ )
					{
						if (_loggedMessages[j] == null)
						{
							i = j;
							break;
						} 
					}
					return i;
				}
			}
		}
		#endregion

		#region Buffer Class
		/// <summary>
		/// StringBuilder-backed character buffer with 16 KB reserved up front. It is not
		/// synchronised itself; callers lock the Buffer instance.
		/// </summary>
		internal class Buffer
		{
			#region Variables
			private System.Text.StringBuilder _buffer;
			#endregion
			
			#region Constructors
			internal Buffer()
			{
				_buffer = new System.Text.StringBuilder();
				_buffer.EnsureCapacity(1024 * 16);
			}
			#endregion
			
			#region Buffer methods
			public int Length
			{
				get
				{
					return _buffer.Length;
				}
			}
			
			public virtual void Append(string data)
			{
				_buffer.EnsureCapacity(_buffer.Length+data.Length);
				_buffer.Append(data);
			}
			
			public virtual void Append(byte[] data)
			{
				// Bytes are decoded as ASCII, so byte values above 127 are not kept as themselves.
				string dataStr = System.Text.Encoding.ASCII.GetString(data);
				_buffer.EnsureCapacity(_buffer.Length+dataStr.Length);
				_buffer.Append(dataStr);
			}
			
			/// <summary>
			/// Always removes from the front; Execute uses this to drop consumed frames and leading
			/// bytes.
			/// </summary>
			public virtual void Remove(int length)
			{
				_buffer.Remove(0, length);
			}
			
			public virtual void Clear()
			{
				_buffer.Remove(0, _buffer.Length);
			}
			
			public char this [int index]
			{
				get
				{
					return _buffer[index];
				}
				set
				{
					_buffer[index] = value;
				}
			}
			
			public override string ToString()
			{
				return _buffer.ToString();
			}
			
			public virtual string ToString(int length)
			{
				return _buffer.ToString(0,length);
			}
			
			public virtual string ToString(int startIndex, int length)
			{
				return _buffer.ToString(startIndex, length);
			}
			
			/// <summary>
			/// Moves the first length characters of the source to the end of this buffer and
			/// removes them from the source.
			/// </summary>
			public virtual void MoveTo(Buffer sourceBuffer, int length)
			{
				_buffer.Append(sourceBuffer.ToString(length));
				sourceBuffer.Remove(length);
			}

			/// <summary>
			/// The copy holds only the text, so scans of it do not see later appends to the
			/// original.
			/// </summary>
			public Buffer Clone()
			{
				Buffer newBuf = new Buffer();
				newBuf.Append(_buffer.ToString());
				return newBuf;
			}

			/// <summary>
			/// Searches firstIndex through lastIndex inclusive and returns the first match or -1.
			/// Indexes past the end throw instead of returning -1.
			/// </summary>
			public int FindChar(int firstIndex, int lastIndex, char singleChar)
			{
				int index = -1;
				
				for (int i=firstIndex; i <= lastIndex; i++)
				{
					if (this._buffer[i] == singleChar)
					{
						index = i;
						break;
					}
				}
				
				return index;
			}
			
			public int FindChar(int firstIndex, char singleChar)
			{
				return FindChar(firstIndex, this._buffer.Length-1, singleChar);
			}
			
			/// <summary>
			/// Checks each start position whose full match would fit by lastIndex and returns the
			/// first, or -1. Example: finding "CD" in "ABCD" returns 2.
			/// </summary>
			public int FindString(int firstIndex, int lastIndex, string chars)
			{
				int index = -1;
				
				char[] target = chars.ToCharArray();
				
				for (int startPos = firstIndex; startPos <= (lastIndex - target.Length + 1); startPos++)
				{
					for (int offset=0; offset < target.Length; offset++)
					{
						if (_buffer[startPos + offset] != target[offset])
						{
							break;
						}
						else if (offset == target.Length-1)
						{
							index = startPos;
						}
					}
					if (index > -1)
						break;
				}
				return index;
			}
			
			public int FindString(int firstIndex, string chars)
			{
				return FindString(firstIndex, this._buffer.Length-1, chars);
			}
			#endregion
		}
		#endregion

	} // end-of-class Command

} // end-of-namespace Quabedor.Fingerprint.Core.Proxy
