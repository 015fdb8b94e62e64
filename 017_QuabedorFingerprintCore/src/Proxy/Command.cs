/*
 * Sends a text request to a device and blocks until the framed reply arrives, a timeout fires or
 * Abort is called. Execute builds a ProtocolHandler that wraps the request in a script marking the
 * reply with SOH, CMD-id, STX and ETX, CMD-id, EOT. It records the handler in the Logger, opens
 * the port if needed and sends the script. Received bytes are appended to the shared Buffer under
 * a lock from the connection's event thread, while Execute polls that buffer every 50 ms through
 * GetProtocolStatus. Timer callbacks and Abort only set flags that the polling loops read, and a
 * finally block restores the port state and detaches the per-call handlers.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Runtime;
using System.Collections;
using System.Timers;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core.Exceptions;

namespace Quabedor.Fingerprint.Core.Proxy
{
	public partial class Command : Quabedor.Shared.Progress.IProgressProvider, IDisposable
	{
		#region Data Members

		/// <summary>
		/// Connection owned by this instance; its open and close events are subscribed in both
		/// constructors and removed in Dispose, which then sets the field to null.
		/// </summary>
		private Quabedor.Communication.Connection2.IConnection _conn = null;

		/// <summary>
		/// Holds the ProtocolHandler of each Execute call, newest first, up to the default capacity
		/// of 10.
		/// </summary>
		private Command.Logger _log = new Command.Logger();
		/// <summary>
		/// Shared between the receive event, which appends under lock(_buffer), and Execute, which
		/// copies and trims it under the same lock.
		/// </summary>
		private Command.Buffer _buffer = new Command.Buffer();

		/// <summary>
		/// Both timeout flags are written by System.Timers.Timer callbacks on pool threads and read
		/// by the polling loop in Execute, which throws when it sees one set.
		/// </summary>
		private bool _responseTimeout = false;
		private bool _headerTimeout = false;
		/// <summary>
		/// Set by Abort and read by every wait loop; the loop that sees it clears it before
		/// throwing UserAbortException, so one Abort cancels one wait.
		/// </summary>
		private bool _userAbort = false;
		/// <summary>
		/// Mirrors IsOpen as re-read in the PortOpen and PortClose event handlers; PortOpen() and
		/// PortClose() spin on it.
		/// </summary>
		private bool _portOpen = false;

		private bool _disposed=false;

		/// <summary>
		/// Progress of the current send: _dataTotal is preset to the text length, then both fields
		/// are overwritten by the DataSent event, and Send waits until they are equal.
		/// </summary>
		private int _dataSent = 0;
		private int _dataTotal = 0;

		#endregion Data Members

		#region Constructors, Destructors

		/// <summary>
		/// Uses an existing connection and only subscribes to its open and close events; the port
		/// is not opened here.
		/// </summary>
		internal Command(Quabedor.Communication.Connection2.IConnection conn)
		{
			_conn = conn;
			_conn.PortOpen += new Quabedor.Communication.Connection2.PortOpenHandler(_conn_PortOpen);
			_conn.PortClose += new Quabedor.Communication.Connection2.PortCloseHandler(_conn_PortClose);
		}

		/// <summary>
		/// Converts the shared connection info and has the ConnectionManager create the connection
		/// this instance then owns.
		/// </summary>
		public Command(Quabedor.Shared.IConnectionInfo connInfo)
		{
			Quabedor.Communication.IConnectionInfo tempConnInfo = Util.ConvertConnInfo(connInfo);
			_conn = Quabedor.Communication.Connection2.ConnectionManager.CreateConnection(tempConnInfo);
			_conn.PortOpen += new Quabedor.Communication.Connection2.PortOpenHandler(_conn_PortOpen);
			_conn.PortClose += new Quabedor.Communication.Connection2.PortCloseHandler(_conn_PortClose);
		}

		#region IDisposable Members

		///<summary>
		/// Dispose this object
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Managed cleanup runs only from Dispose(), not from the finalizer; an open port is
		/// aborted before it is closed, and any exception raised during this cleanup is swallowed.
		/// _disposed is set on both paths, so a second call does nothing.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if(!this._disposed)
			{
				if(disposing)
				{
					try
					{
						if(_conn != null)
						{
							if(_conn.IsOpen())
							{
								_conn.Abort();
								_conn.Close();
							}
							_conn.PortOpen -= new Quabedor.Communication.Connection2.PortOpenHandler(_conn_PortOpen);
							_conn.PortClose -= new Quabedor.Communication.Connection2.PortCloseHandler(_conn_PortClose);
							_conn = null;
						}
					}
					catch(Exception e)
					{
					}
				}
			}
			this._disposed=true;
		}

		~Command()
		{
			Dispose(false);
		}

		#endregion

		#endregion Constructors, Destructors

		#region Properties

		internal Quabedor.Communication.Connection2.IConnection Connection
		{
			get
			{
				return this._conn;
			}
		}

		public Command.Logger Log
		{
			get
			{
				return _log;
			}
		}

		#endregion Properties

		#region public members

		/// <summary>
		/// Wraps the text in a Request and returns only the reply text of the resulting Response.
		/// </summary>
		public string Execute(string request)
		{
			Response response = Execute(new Request(request));
			return response.Text;
		}

		#endregion public members

		#region internal members

		/// <summary>
		/// Sends one request and blocks the calling thread until the full reply frame is parsed. It
		/// throws DeviceNotResponsdingException if no SOH arrives within the response timeout, and
		/// ProtocolException if the header is not recognised within 3 s.
		/// DeviceInterpretatorException is thrown when the device reports errors, and
		/// UserAbortException after Abort.
		/// </summary>
		public Response Execute(Request request)
		{
			System.Timers.Timer tmrResponseTimeout = null;
			System.Timers.Timer tmrHeaderTimeout = null;

			bool lastPortState = false;

			Response response = null;

			try
			{
				
				// The response timeout defaults to 1 s and is replaced by the request's
				// ExtendedTimeout in milliseconds when that is positive; with AutoReset false each
				// timer fires at most once.
				tmrResponseTimeout = new System.Timers.Timer(1000);
				if(request.ExtendedTimeout > 0){
					tmrResponseTimeout.Interval = request.ExtendedTimeout;
				}
				tmrResponseTimeout.AutoReset = false;
				tmrResponseTimeout.Enabled = false;
				tmrResponseTimeout.Elapsed += new ElapsedEventHandler(_responseTimer_Elapsed);
				_responseTimeout = false;

				// Runs from the end of sending until the complete SOH...STX header is recognised.
				tmrHeaderTimeout = new System.Timers.Timer(3000);
				tmrHeaderTimeout.AutoReset = false;
				tmrHeaderTimeout.Enabled = false;
				tmrHeaderTimeout.Elapsed += new ElapsedEventHandler(_headerTimer_Elapsed);
				_headerTimeout = false;

				// Per-call handlers; they are removed in finally, so data arriving between calls
				// is not appended to the buffer.
				_conn.DataReceive += new Quabedor.Communication.Connection2.DataReceiveHandler(_conn_DataReceive);
				_conn.DataSent += new Quabedor.Communication.Connection2.DataSendHandler(_conn_DataSent);
				_conn.Error += new Quabedor.Communication.Connection2.ErrorHandler(_conn_Error);

				// store current port connection state
				lastPortState = _conn.IsOpen();

				// start port if not open yet
				if(!lastPortState){
					// Blocks until the PortOpen event reports the port open, so sending never
					// starts on a closed port.
					PortOpen();
				}
				
				// Cleared before sending so leftovers from an earlier exchange cannot be mistaken
				// for this reply.
				_buffer.Clear();
				Command.ProtocolHandler handler = new ProtocolHandler(request);
				// Logged before sending, so a failed or aborted call still appears in Log.
				_log.Add(handler);

				// special treatment for serial connections
				if( ((Quabedor.Communication.Connection2.IConnection)this._conn).GetType() == typeof(Quabedor.Communication.Connection2.SerialConnection))
				{
					// With CTS flow control the script goes out one CR-terminated line at a time
					// with a 20 ms pause after each line; other serial settings and other
					// connection types send it in one piece.
					Quabedor.Communication.SerialInfo serialInfo = (Quabedor.Communication.SerialInfo) ((Quabedor.Communication.Connection2.SerialConnection)this._conn).GetSettings();
					if(serialInfo.FlowControl == Quabedor.Communication.enumFlowControl.FlowControl_CTS)
						SendLineByLine(handler.RequestTextEncap, 20);
					else
						Send(handler.RequestTextEncap);
				}
				else
				{
					Send(handler.RequestTextEncap);
				}

				// Start point for the timing fields; DateTime ticks are 100 ns units, so the
				// stored timings are tick counts cast to int, not milliseconds.
				long startTime = System.DateTime.Now.Ticks;

				// When no response is expected the timers stay off, so the loop below has no
				// timeout and ends only on a reply, an exception or Abort.
				if(!request.NoResponseExpected){
					tmrResponseTimeout.Enabled = true;
					tmrHeaderTimeout.Enabled = true;
				}
				
				// One instance is reused across polls; GetProtocolStatus only overwrites the
				// fields it reaches, so later fields can keep values from an earlier poll.
				ProtocolHandler.ProtocolInfo protocolInfo = new ProtocolHandler.ProtocolInfo();

				string strHeader;
				int startIndex;

				// Polls every 50 ms; Responded becomes true once the handler holds a non-empty
				// ResponseTextEncap.
				while(!handler.Responded){
						
					Thread.Sleep(50);
					strHeader = null;

					// Positions in protocolInfo come from a copy of the buffer and stay valid here
					// because the receive thread only appends. ProtocolTrailerPending has no case,
					// so it simply waits for more data.
					switch(handler.GetProtocolStatus(this._buffer, ref protocolInfo)){

						/*
							ERROR
							Protocol not found.
							Logic:
							The start of header (<SOH>) wasn't found, or the header isn't valid.
							Action:
							Flush the buffer.
						*/
						case ProtocolHandler.enumProtocolStatus.ProtocolNotFound:
							// When an SOH was found but the header is invalid or carries another
							// command id, the characters before that SOH are removed and the SOH
							// itself is kept. When there is no SOH, the whole buffer is discarded.
							if(protocolInfo.ProtocolHeaderStart > -1){
								startIndex = protocolInfo.ProtocolHeaderStart;
								lock(this._buffer){
									this._buffer.Remove(startIndex);
								}
							}
							else{
								if(this._buffer.Length > 0)
								{
									this._buffer.Clear();
								}
							}
							break;

						/* 
							SOH receptions, pending header end
							Logic:
							The start of header was received, the end of header (<STX>) is still pending.
							Action:
							Stop the response timeout, the device is responding.
						*/
						case ProtocolHandler.enumProtocolStatus.ProtocolHeaderPending:
							// The device has started replying, so only the header timeout keeps
							// running.
							tmrResponseTimeout.Enabled = false;
							_responseTimeout = false;
							handler.TimmingDeviceResponding = (int)(DateTime.Now.Ticks - startTime);
							break;

						/* 
							SOH and STX received, and header is ready.
							Logic:
							The header was complete and in the right format.
							Action:
							if operation require no return, make the header block
							available for further parsing and interpretation
							and refresh buffer
						*/
						case ProtocolHandler.enumProtocolStatus.ProtocolHeaderReady:

							

							// Header complete: both timers stop, so from here the wait for the
							// trailer has no timeout other than Abort.
							tmrResponseTimeout.Enabled = false;
							_responseTimeout = false;
							tmrHeaderTimeout.Enabled = false;
							_headerTimeout = false;
							handler.TimmingHeaderReady = (int)(DateTime.Now.Ticks - startTime);

							// refresh buffer
							if(handler.NoResponseExpected){

								// When no reply body is expected, the header is the whole answer.
								// It is copied, the buffer is cut up to and including STX, and the
								// header is parsed. For example, a header at 0..6 gives
								// HeaderLength 7 and Remove(7).
								strHeader = null;
								lock(this._buffer){
									// make a usable copy of the received header
									strHeader = this._buffer.ToString(protocolInfo.ProtocolHeaderStart, protocolInfo.HeaderLength);
									// flush the buffer
									this._buffer.Remove(protocolInfo.ProtocolHeaderEnd + 1);
								}

								handler.ParseDeviceResponse(strHeader, protocolInfo);
							}

							break;

						/*
							SOH, STX, ETX, EOT received. Complete command cycle is ready.
							Logic:
							The complete sequence from start of header (<SOH>) to 
							the end of transmission (<EOT>) was received in the right 
							format.
						*/
						case ProtocolHandler.enumProtocolStatus.ProtocolReady:

							// Full frame present: SOH through EOT is copied, then everything up to
							// and including EOT is dropped; bytes after EOT stay for the next
							// poll.
							tmrResponseTimeout.Enabled = false;
							_responseTimeout = false;
							tmrHeaderTimeout.Enabled = false;
							_headerTimeout = false;
							handler.TimmingProtocolReady = (int)(DateTime.Now.Ticks - startTime);

							// copy data entirely to handler
							strHeader = null;
							lock(this._buffer){
								// make a usable copy
								strHeader = this._buffer.ToString(protocolInfo.ProtocolHeaderStart, protocolInfo.Length);
								// flush the buffer
								this._buffer.Remove(protocolInfo.ProtocolTrailerEnd + 1);
							}

							// Device errors found in the parsed frame are raised here, after the
							// frame has already been removed from the buffer.
							handler.ParseDeviceResponse(strHeader, protocolInfo);

							if(handler.DeviceErrorCount != 0)
								throw new Exceptions.DeviceInterpretatorException(handler.DeviceError);

							break;
					}

					// A frame completed in this poll clears both flags first, so it is not lost to
					// a timeout that elapsed during the same poll.
					if(_headerTimeout){
						throw new Exceptions.ProtocolException("Header timout.");
					}
					if(_responseTimeout){
						throw new Exceptions.DeviceNotResponsdingException();
					}
					if(_userAbort){
						_userAbort = false;
						throw new Exceptions.UserAbortException(string.Format("Command aborted."));
					}
					
				}

				response = new Response(handler);

			}
			catch(Exception e){
				// The bare throw keeps the original stack trace; cleanup in finally runs on every
				// exit path.
				throw;
			}
			finally{
				// close port only if it was open before run
				if(!lastPortState)
				{
					// lastPortState starts false, so PortClose also runs when the call fails
					// before or during PortOpen.
					PortClose();
				}
				_conn.DataReceive -= new Quabedor.Communication.Connection2.DataReceiveHandler(_conn_DataReceive);
				_conn.DataSent -= new Quabedor.Communication.Connection2.DataSendHandler(_conn_DataSent);
				_conn.Error -= new Quabedor.Communication.Connection2.ErrorHandler(_conn_Error);

				tmrResponseTimeout.Dispose();
				tmrHeaderTimeout.Dispose();
			}

			return response;
		}

		/// <summary>
		/// Both handlers re-read IsOpen on the connection's thread, updating the flag that
		/// PortOpen() and PortClose() wait on.
		/// </summary>
		private void _conn_PortOpen(object sender, EventArgs e){
			this._portOpen = _conn.IsOpen();
		}

		private void _conn_PortClose(object sender, EventArgs e){
			this._portOpen = _conn.IsOpen();
		}

		/// <summary>
		/// Runs on the connection's thread: received bytes are decoded as ASCII and appended under
		/// the buffer lock that Execute also takes.
		/// </summary>
		private void _conn_DataReceive(object sender, Quabedor.Communication.Connection2.DataReceiveEventArgs e){
	
			string display = null;
			if(DebugSwitches.FPDebugCommandLevelSwitch.Enabled)
				display = System.Text.Encoding.ASCII.GetString(e.Data);
			lock(this._buffer){
				this._buffer.Append(e.Data);
			}

		}

		/// <summary>
		/// Polls every 200 ms with no timeout; it returns only once the PortOpen event sets
		/// _portOpen, or it throws on Abort.
		/// </summary>
		internal void PortOpen(){
			_conn.Open();
			while(!this._portOpen){
				Thread.Sleep(200);
				if(this._userAbort){
					this._userAbort = false;
					throw(new Exceptions.UserAbortException(string.Format("PortOpen aborted")));
				}
			}
		}
		/// <summary>
		/// Mirror of PortOpen with 20 ms polls, waiting until the PortClose event clears _portOpen.
		/// </summary>
		internal void PortClose(){
			_conn.Close();
			while(this._portOpen){
				Thread.Sleep(20);
				if(this._userAbort){
					this._userAbort = false;
					throw(new Exceptions.UserAbortException(string.Format("PortClose aborted.")));
				}
			}
		}

		public bool IsPortOpen(){
			return _conn.IsOpen();
		}

		/// <summary>
		/// Waits while the connection is busy, sends, then waits until the DataSent event reports
		/// sent equal to total. Both waits poll every 20 ms and end early only on Abort. Presetting
		/// _dataTotal to the character count keeps the second loop from ending before the first
		/// DataSent event arrives.
		/// </summary>
		internal void Send(string text){
			this._dataTotal = text.Length;
			this._dataSent = 0;
			// wait until it is ok to send
			while(this._conn.IsBusy()){
				Thread.Sleep(20);
				if(this._userAbort){
					this._userAbort = false;
					throw(new Exceptions.UserAbortException(string.Format("Send aborted.")));
				}
			}
			this._conn.Send(text);
			// wait until data is sent
			while(this._dataSent != this._dataTotal){
				Thread.Sleep(20);
				if(this._userAbort){
					this._userAbort = false;
					throw(new Exceptions.UserAbortException(string.Format("Send aborted.")));
				}
			}
		}

		/// <summary>
		/// Splitting on CR and re-adding CR to each piece adds one CR when the text already ends
		/// with CR: "A\rB\r" splits into "A", "B", "" and sends "A\r", "B\r", "\r", 5 characters
		/// against a preset total of 4. The final wait therefore relies on the totals reported by
		/// DataSent.
		/// </summary>
		internal void SendLineByLine(string text, int interLineDelay){
			this._dataTotal = text.Length;
			this._dataSent = 0;
			string[] lines = text.Split('\r');
			foreach(string s in lines){
				// send each line separated
				this._conn.Send(s + "\r");
				System.Threading.Thread.Sleep(interLineDelay);
				// wait until it's ok to send
				while(this._conn.IsBusy()){
					Thread.Sleep(20);
					if(this._userAbort){
						this._userAbort = false;
						throw(new Exceptions.UserAbortException(string.Format("Send aborted.")));
					}
				}
			}
			// wait until data is sent
			while(this._dataSent != this._dataTotal){
				Thread.Sleep(20);
				if(this._userAbort){
					this._userAbort = false;
					throw(new Exceptions.UserAbortException(string.Format("Send aborted.")));
				}
			}
		}

		/// <summary>
		/// Reported counts replace both fields, so the completion check uses the connection's own
		/// total for the current send.
		/// </summary>
		private void _conn_DataSent(object sender, Quabedor.Communication.Connection2.DataSendEventArgs e){
			this._dataSent = e.BytesSent;
			this._dataTotal = e.BytesTotal;
		}

		private void _conn_Error(object sender, Quabedor.Communication.Connection2.ErrorEventArgs e){
		}

		/// <summary>
		/// Timer callbacks only set flags; Execute decides what to throw.
		/// </summary>
		private void _responseTimer_Elapsed(object sender, ElapsedEventArgs e){
			this._responseTimeout=true;
		}

		private void _headerTimer_Elapsed(object sender, ElapsedEventArgs e){
			this._headerTimeout=true;
		}


		#endregion internal members

		#region Progress Members

		public event Quabedor.Shared.Progress.ProgressProviderEventHandler AddTask;
		public event Quabedor.Shared.Progress.ProgressProviderEventHandler KillTask;

		/// <summary>
		/// Only requests cancellation; the next wait loop that checks the flag clears it and
		/// throws. If nothing is waiting, the flag stays set and cancels the next wait, even in a
		/// later Execute.
		/// </summary>
		public void Abort()
		{
			if(!_userAbort)
			{
				_userAbort = true;
			}
		}

		protected void OnAddTask(object sender, Quabedor.Shared.Progress.ProgressProviderEventArgs e){
			if(AddTask != null)
				AddTask(sender, e);
		}
		protected void OnKillTask(object sender, Quabedor.Shared.Progress.ProgressProviderEventArgs e){
			if(KillTask != null)
				KillTask(sender, e);
		}
		#endregion Progress Members

		#region inner classes

		public partial class ProtocolHandler{
			/// <summary>
			/// SOH starts the reply header, STX ends it, ETX starts the trailer and EOT ends the
			/// frame; RS is character 30, the separator the script prints between trailer fields.
			/// </summary>
			private const char constSOH = '\x001';
			private const char constSTX = '\x002';
			private const char constETX = '\x003';
			private const char constEOT = '\x004';

			private const char constRS = '\x01E';

			public readonly int ID;
			public readonly string RequestText = null;
			public readonly bool NoResponseExpected;

			public readonly string RequestTextEncap = null;
			public string ResponseTextEncap = null;

			public string ResponseText = null;

			public int CurrentStdio;
			public int CompatibilityMode;
			public int VerbosityLevel;
			public int ErrorReportFormat;
			public int FirstAfterStartup;

			public int DeviceErrorCount;
			public Command.DeviceInterpretatorError[] DeviceError;

			public string LeadingGarbage = null;
			public string TailingGarbage = null;
			public string LineBreakStr = null;
			public string CurrentUserName = null;
			public string CurrentCommandSet = null;

			/// <summary>
			/// Ticks from the end of sending to each stage, set by Execute; they stay 0 for a stage
			/// that was never reached.
			/// </summary>
			public int TimmingDeviceResponding;
			public int TimmingHeaderReady;
			public int TimmingProtocolReady;

			/// <summary>
			/// Encapsulation happens once here, so RequestTextEncap is fixed for the handler's
			/// lifetime.
			/// </summary>
			internal ProtocolHandler(Request request){
				this.ID = request.ID;
				this.RequestText = request.Text;
				this.RequestTextEncap = EncapMessage(this.ID, this.RequestText);
				this.NoResponseExpected = request.NoResponseExpected;
			}

			public bool Responded{
				get{
					bool result = false;
					if(this.ResponseTextEncap != null && this.ResponseTextEncap.Length > 0)
						result=true;
					return result;
				}
			}

			/// <summary>
			/// Wraps the expression in a device script. The script sends INPUT OFF and IMMEDIATE
			/// ON, saves some system variables, and prints SOH + "CMD" + id + STX. It then runs the
			/// expression and prints ETX + "CMD" + id, followed by status values separated by
			/// character 30. Finally it runs "whoami", restores the saved variables and prints EOT.
			/// The id is id mod 100 padded to two digits: 123 gives "23", 5 gives "05".
			/// </summary>
			private string EncapMessage(int id, string expression)
			{

				string strQQID = (id%100).ToString().PadLeft(2, '0');

				// A missing line end is added so the expression's last line is terminated before
				// the script continues.
				if(!(expression.EndsWith("\r") || expression.EndsWith("\n")))
					expression = String.Format("{0}\r", expression);

				StringBuilder encap = new StringBuilder();
				encap.Append("\rINPUT OFF\r");
				encap.Append("\rIMMEDIATE ON\r");
				encap.Append("\rQQISV18%=SYSVAR(18):SYSVAR(18)=8\r");
				encap.Append("PRINT CHR$(1)+\"CMD{0}\"+CHR$(2);\r");
				encap.Append("QQISV19%=SYSVAR(19):SYSVAR(19)=2:QQISV15%=SYSVAR(15)\r");
				encap.Append("{1}");
				encap.Append("QQISV15%=SYSVAR(15):SYSVAR(19)=0\r");
				encap.Append("QQISV24%=SYSVAR(24)\r");
				encap.Append("QQISV43%=SYSVAR(43)\r");
				encap.Append("QQIZ%=ASC(\"z\"):FORQQLOOP%=1TO8:MAPQQLOOP%,QQIZ%,48+QQLOOP%:NEXT\r");
				encap.Append("QQISTDIO%=z\r");
				encap.Append("FORQQLOOP%=1TO8:MAPQQLOOP%,QQIZ%,QQIZ%:NEXT\r");
				encap.Append("PRINT CHR$(3)+\"CMD{0}\"+CHR$(QQISV18%+65)+STR$(QQISV19%)+STR$(QQISV43%)+STR$(QQISTDIO%)+STR$(QQISV24%)+CHR$(30);:PRINT:PRINT CHR$(30)+VERSION$(0)+CHR$(30)+STR$(QQISV15%)+CHR$(30);:RUN\"whoami\"\r");
				encap.Append("SYSVAR(19)=QQISV19%:SYSVAR(18)=QQISV18%:PRINTCHR$(4);\r");

				// {0} becomes the two-digit id and {1} the expression; the expression is a format
				// argument, so braces inside it are not interpreted.
				string result = String.Format(encap.ToString(), strQQID, expression);

				return result;
			}

			internal enum enumProtocolStatus : int{
				ProtocolNotFound ,
				ProtocolHeaderPending,
				ProtocolHeaderReady,
				ProtocolTrailerPending = 7,
				ProtocolReady = 6
			}

			/// <summary>
			/// Classifies the buffer, looking only at the first SOH. With no SOH the result is
			/// ProtocolNotFound, and with fewer than 7 characters from the SOH it is
			/// ProtocolHeaderPending. It is ProtocolNotFound when those 7 characters are not SOH
			/// "CMD" two digits STX, or the id differs from this handler's. A matching header with
			/// no ETX + "CMD" + id after it gives ProtocolHeaderReady, a trailer without EOT gives
			/// ProtocolTrailerPending, and otherwise ProtocolReady. Any exception yields
			/// ProtocolNotFound.
			/// </summary>
			internal enumProtocolStatus GetProtocolStatus(Command.Buffer recBuffer, ref ProtocolInfo pInfo)
			{
				enumProtocolStatus status = enumProtocolStatus.ProtocolNotFound;
				try
				{
					Command.Buffer currBuffer = null;
					lock(recBuffer){
						// Searching a copy lets the scan run without holding the lock while the
						// receive thread appends.
						currBuffer = recBuffer.Clone();
					}

					pInfo.ProtocolHeaderStart = currBuffer.FindChar(0, constSOH);
					if(pInfo.ProtocolHeaderStart == -1){
						status = enumProtocolStatus.ProtocolNotFound;
					}
					else{

						// check for first CMD digit, it's part of the SOH receive
						int checkUpTo = pInfo.ProtocolHeaderStart+6;
						string cmdID = null;

						// checkUpTo is the SOH index + 6: with SOH at 10 the header spans indices
						// 10 to 16, so at least 17 characters must be present.
						if(currBuffer.Length <= checkUpTo){
							status = enumProtocolStatus.ProtocolHeaderPending;
						}
						else{
							// SOH + "CMD" + id[2] + STX, so we check from the header start up to + 6
							Regex regex = new Regex(constSOH.ToString() + "(CMD\\d\\d)" + constSTX.ToString());
							Match match = regex.Match(currBuffer.ToString(pInfo.ProtocolHeaderStart, checkUpTo-pInfo.ProtocolHeaderStart+1));

							if(!match.Success){
								status = enumProtocolStatus.ProtocolNotFound;
							}
							else{
								cmdID = match.Groups[1].Value;

								// Compares with the last two digits of this ID: ID 123 gives "123"
								// and expects "CMD23"; ID 7 gives "07" and expects "CMD07".
								string msgID = this.ID.ToString().PadLeft(2, '0');
								if(cmdID != ("CMD" + msgID.Substring(msgID.Length-2, 2))){
									status = enumProtocolStatus.ProtocolNotFound;
								}
								else{
									// if we got the right CMD number, let's check for the first line of data,
									// there might be garbage before this.
									pInfo.ProtocolHeaderEnd = currBuffer.FindChar(pInfo.ProtocolHeaderStart, checkUpTo, constSTX);
									// The trailer search starts at STX and needs ETX followed by
									// the same CMD id, so an ETX inside the data without that id
									// does not end the frame.
									pInfo.ProtocolTrailerStart = currBuffer.FindString(pInfo.ProtocolHeaderEnd, constETX.ToString()+cmdID);
									if(pInfo.ProtocolTrailerStart == -1){
										status = enumProtocolStatus.ProtocolHeaderReady;
									}
									else{
										// The EOT search starts at the trailer, so the status
										// fields between ETX and EOT belong to the frame.
										pInfo.ProtocolTrailerEnd = currBuffer.FindChar(pInfo.ProtocolTrailerStart, constEOT);
										if(pInfo.ProtocolTrailerEnd == -1){
											status = enumProtocolStatus.ProtocolTrailerPending;
										}
										else{
											status = enumProtocolStatus.ProtocolReady;
										}
									}
								}
							}
						}
					}
				}
				catch(Exception){
				}

				return status;
			}

			/// <summary>
			/// Buffer indices, -1 when not found; each length property clamps a negative result to
			/// 0. For a header at 0..6 and a trailer at 20..40: HeaderLength 7, DataLength 13,
			/// TrailerLength 21, Length 41.
			/// </summary>
			internal class ProtocolInfo{

				public int ProtocolHeaderStart=-1;
				public int ProtocolHeaderEnd=-1;
				public int ProtocolTrailerStart=-1;
				public int ProtocolTrailerEnd=-1;

				public int HeaderLength{
					get{
						int result;
						result = ProtocolHeaderEnd - ProtocolHeaderStart + 1;
						if(result < 0)
							result = 0;
						return result;
					}
				}
				public int TrailerLength{
					get{
						int result;
						result = ProtocolTrailerEnd - ProtocolTrailerStart + 1;
						if(result < 0)
							result = 0;
						return result;
					}
				}
				public int DataLength{
					get{
						int result;
						result = ProtocolTrailerStart - ProtocolHeaderEnd - 1;
						if(result < 0)
							result = 0;
						return result;
					}
				}
				public int Length{
					get{
						int result;
						result = ProtocolTrailerEnd - ProtocolHeaderStart + 1;
						if(result < 0)
							result = 0;
						return result;
					}
				}
			}
		}

		public struct DeviceInterpretatorError{
			public readonly int    ErrCode;
			public readonly int    ErrLine;
			public readonly string Description;
			public readonly string OriginalMessage;

			public DeviceInterpretatorError(string fingerprintErrorMessage){
				// parse the message
				Match m = Regex.Match(fingerprintErrorMessage, @"Error\s+(\d+)(?:\sin\sline\s(\d+))*:\s+(.+)");
				if(m.Success){
					this.OriginalMessage = m.Groups[0].Value;
					this.ErrCode = int.Parse(m.Groups[1].Value);
					this.ErrLine = 0;
					if(m.Groups[2].Value.Length > 0)
						this.ErrLine = int.Parse(m.Groups[2].Value);
					this.Description = m.Groups[3].Value;
				}
				else{
					throw new Exceptions.CommandException("Failed to parse Fingerprint error message");
				}

			}

		}

		/// <summary>
		/// Fixed-size history: Add shifts every entry one slot toward the end, dropping the last,
		/// and stores the new one at index 0, so index 0 is always the newest.
		/// </summary>
		public class Logger{
			private Command.ProtocolHandler[] _loggedMessages;
			private int _capacity=10;

			internal Logger(){
				_loggedMessages = new Command.ProtocolHandler[this._capacity];
			}

			/// <summary>
			/// The default constructor runs first, then its array is replaced by one of the given
			/// capacity.
			/// </summary>
			internal Logger(int capacity) : this(){
				this._capacity = capacity;
				this._loggedMessages = new Command.ProtocolHandler[Math.Max(this._capacity, 0)];
			}

			internal void Add(Command.ProtocolHandler message){
				for(int i = this._capacity-1; i >= 1; i--)
					this._loggedMessages[i] = this._loggedMessages[i-1];
				this._loggedMessages[0] = message;
			}

			public void Clear(){
				this._loggedMessages = new Command.ProtocolHandler[this._capacity];
			}

			/// <summary>
			/// Enumerates all Capacity slots, yielding null for empty ones.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator(){
				return this._loggedMessages.GetEnumerator();
			}

			public Command.ProtocolHandler this[int index]{
				get{
					return this._loggedMessages[index];
				}
			}

			public int Capacity{
				get{
					return this._capacity;
				}
			}

			/// <summary>
			/// The index of the first empty slot equals the number of entries, because Add fills
			/// from index 0 without gaps.
			/// </summary>
			public int Count{
				get{
					int count=this._capacity;
					for(int i=0;i<this._capacity;i++){
						if(this._loggedMessages[i] == null){
							count=i;
							break;
						}
					}
					return count;
				}
			}
		}

		/// <summary>
		/// Text buffer over a StringBuilder reserved at 16K characters; Remove(n) drops the first n
		/// characters and ToString(n) copies the first n.
		/// </summary>
		internal class Buffer{
			
			private StringBuilder _buffer;

			internal Buffer(){
				this._buffer = new StringBuilder();
				this._buffer.EnsureCapacity(16*1024);
			}

			public int Length{
				get{
					return this._buffer.Length;
				}
			}
			public virtual void Append(string data){
				this._buffer.EnsureCapacity(this._buffer.Length + data.Length);
				this._buffer.Append(data);
			}
			/// <summary>
			/// Each byte becomes one ASCII character, so character indices match byte offsets in
			/// the received stream; bytes above 127 decode to '?'.
			/// </summary>
			public virtual void Append(byte[] data){
				string sData = Encoding.ASCII.GetString(data);
				this._buffer.EnsureCapacity(this._buffer.Length + sData.Length);
				this._buffer.Append(sData);
			}
			public virtual void Remove(int length){
				this._buffer.Remove(0, length);
			}
			public virtual void Clear(){
				this._buffer.Remove(0, this._buffer.Length);
			}
			
			public char this[int index]{
				get{
					return this._buffer[index];
				}
				set{
					this._buffer[index] = value;
				}
			}

			public override string ToString(){
				return this._buffer.ToString();
			}
			public virtual string ToString(int length){
				return this._buffer.ToString(0, length);
			}
			public virtual string ToString(int startIndex, int length){
				return this._buffer.ToString(startIndex, length);
			}
			/// <summary>
			/// Moves the first length characters of sourceBuffer to the end of this buffer.
			/// </summary>
			public virtual void MoveTo(Buffer sourceBuffer, int length){
				this._buffer.Append(sourceBuffer.ToString(length));
				sourceBuffer.Remove(length);
			}

			public Buffer Clone(){
				Buffer result = new Buffer();
				result.Append(this._buffer.ToString());
				return result;
			}

			/// <summary>
			/// Both ends inclusive; returns the first index holding the character, or -1. An index
			/// outside the buffer throws from StringBuilder, which GetProtocolStatus catches.
			/// </summary>
			public int FindChar(int firstIndex, int lastIndex, char singleChar){
				for(int i=firstIndex;i<=lastIndex;i++){
					if(this._buffer[i] == singleChar){
						return i;
					}
				}
				return -1;
			}
			public int FindChar(int firstIndex, char singleChar){
				return this.FindChar(firstIndex, this._buffer.Length-1, singleChar);
			}

			/// <summary>
			/// Tries each start from firstIndex to lastIndex minus the pattern length plus 1, so a
			/// match must end by lastIndex; returns the first full match or -1.
			/// </summary>
			public int FindString(int firstIndex, int lastIndex, string chars){
				char[] charArray = chars.ToCharArray();
				for(int i=firstIndex;i<=lastIndex-charArray.Length+1;i++){
					for(int j=0;j<charArray.Length;j++){
						if(this._buffer[i+j] != charArray[j])
							break;
						if(j==charArray.Length-1){
							return i;
						}
					}
				}
				return -1;
			}
			public int FindString(int firstIndex, string chars){
				return this.FindString(firstIndex, this._buffer.Length-1, chars);
			}
		}
		#endregion inner classes
	}

}
