using System;
using System.Timers;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Quabedor.HCD.Core.Exceptions;
using Quabedor.Shared;
using Quabedor.Communication;
using AppCfg = Quabedor.Shared.AppCfg;

namespace Quabedor.HCD.Core.Proxy
{
    using Quabedor.Shared.Progress;


	/// <summary>
	/// Either Query (text) or Data (bytes) is set, never both; Execute sends Data when it is
	/// non-null.
	/// </summary>
	public class Request
	{
		public readonly string	Query = string.Empty;
		public readonly bool	ResponseExpected;
		public readonly string	ResponsePattern = string.Empty;
		public readonly byte[]  Data;
		public int				IntervalTimeout = 2000; // default is 2 seconds
		
		public Request( string query )
		{
			Query = query;
		}

		public Request( string query, string responsePattern ) : this( query )
		{
			ResponsePattern = responsePattern;
			// An empty pattern means fire-and-forget: Execute returns without waiting for a reply.
			ResponseExpected = ResponsePattern.Length == 0 ? false : true;
		}

		/// <summary>
		/// IntervalTimeout is milliseconds of silence allowed before the device is treated as not
		/// responding.
		/// </summary>
		public Request( string query, string responsePattern, int intervalTimeout ) : this( query, responsePattern )
		{
			IntervalTimeout = intervalTimeout;
		}

		public Request(byte[] data, string expectedResponse)
		{
			Data = data;
			ResponsePattern = expectedResponse;
			ResponseExpected = expectedResponse.Length == 0 ? false : true;
		}

		public Request(byte[] data, string expectedResponse, int intervalTimeout) : this(data, expectedResponse)
		{
			IntervalTimeout = intervalTimeout;
		}

		public override string ToString()
		{
			return Query;
		}
	}

	/// <summary>
	/// Text stays null when no response was expected.
	/// </summary>
	public class Response
	{
		public string			Text														{ get; set; }
	}

	/// <summary>
	/// Class for performing HCD commands against Crestron devices.
	/// </summary>
	public class Command : IProgressProvider, IDisposable
	{
		/////Field Declarations
		private IConnection		_conn						= null;
		private byte[]			_buffer						= null;
		private bool			_intervalTimeout			= false;
		private bool			_userAbort					= false;
		private bool			_portOpen					= false;
		private bool			_disposed					= false;
		private int				_dataSent					= 0;
		private int				_dataTotal					= 0;
		/// <summary>
		/// Static, so the last pattern set by any Command instance is what RequestResponsePattern
		/// reports.
		/// </summary>
		private static string	responsePattern				= "";

		/////Constructors
		internal Command( IConnection conn )
		{
			_conn = conn;
			_conn.PortOpen	+= new PortOpenHandler( _conn_PortOpen );	
			_conn.PortClose	+= new PortCloseHandler( _conn_PortClose );
		}

		public Command( IConnectionInfo connInfo )
		{
			_conn = ConnectionManager.CreateConnection( connInfo );
			_conn.PortOpen	+= new PortOpenHandler( _conn_PortOpen );	
			_conn.PortClose	+= new PortCloseHandler( _conn_PortClose );
		}

        //Dispose of things
		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}
        //Dispose of things
		private void Dispose( bool disposing )
        {
            // Abort precedes Close so any pending transfer is dropped before the port shuts.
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
                    } // try
                    catch (System.Exception) { /* We are disposing so we just ignore the error */  }
                } // if 
            } // if

            // Set even on the finalizer path, where the connection is left untouched.
            _disposed = true; 
        } // Dispose

		~Command()
		{
			Dispose( false );
		}

		/////Properties
		internal IConnection Connection { get{ return _conn; } }

		#region Public Execute functions
		/// <summary>
		/// Executes a request.
		/// </summary>
		/// <param name="query">Query text.</param>
        public void Execute(string query)
        {
            // perform the request, get the response object, and then return only the text
            Execute(new Request(query));
        }

		/// <summary>
		/// Returns the accumulated reply text once it matches matchResponse as a regular
		/// expression.
		/// </summary>
		public string Execute( string query, string matchResponse )
		{
			// perform the request, get the response object, and then return only the text
			Response response = Execute( new Request( query, matchResponse ) );
			return response.Text;
		}

		public string Execute( string query, string matchResponse, int intervalTimeout )
		{
			// perform the request, get the response object, and then return only the text
			Response response = Execute( new Request( query, matchResponse, intervalTimeout ) );
			return response.Text;
		}

		/// <summary>
		/// Sends the request and polls every 50 ms until the buffer matches the pattern. The timer
		/// only fires after IntervalTimeout ms; if new bytes arrived since the last check it
		/// restarts, so a slow but steady reply can take longer than IntervalTimeout overall.
		/// </summary>
		public Response Execute( Request request )
		{
			System.Timers.Timer intervalTimer = null;
			bool portWasOpenBeforeExecute = false;
			Response response = null;
			try
			{
				// AutoReset is false so each period fires once and is restarted explicitly by the
				// loop.
				intervalTimer = new System.Timers.Timer( (double)request.IntervalTimeout );
				intervalTimer.AutoReset = false;
				intervalTimer.Enabled = false;
				intervalTimer.Elapsed += new ElapsedEventHandler( _intervalTimer_Elapsed );

				_intervalTimeout = false;						
				_conn.DataReceive += new DataReceiveHandler( _conn_DataReceive );
				_conn.DataSent += new DataSendHandler( _conn_DataSent );
				_conn.Error += new ErrorHandler( _conn_Error );

				// if the port is already open, allow the port to remain open after command execution
				portWasOpenBeforeExecute = _conn.IsOpen();
				if ( !portWasOpenBeforeExecute )
					PortOpen();
				
				// Cleared after handlers are attached and the port is open, so earlier data cannot
				// satisfy this request's pattern.
				lock ( this ) { _buffer = null; }

				if (_conn.GetType() == typeof(USBConnection))
				    ((USBConnection)_conn).ResponsePattern = request.ResponsePattern;

                // So if the connection port is SERIAL and uses no flow control connection
                // then break up the query and send the query data one line at a time
                if (_conn.GetType() == typeof(SerialConnection) && ((SerialInfo)((SerialConnection)_conn).GetSettings()).FlowControl == 0)
                {
                    // Without flow control, text is sent one carriage-return line at a time with a
                    // 50 ms gap; byte data is still sent in one piece.
                    if (request.Data == null)
                    {
						responsePattern = request.ResponsePattern;
						this.SendLineByLine(request.Query, 50);
                    }
                    else
                    {
						responsePattern = request.ResponsePattern;
						this.Send(request.Data);
                    }
                }
                else
                {
                    if (request.Data == null)
                    {
						responsePattern = request.ResponsePattern;
						this.Send(request.Query);
                    }
                    else
                    {
						responsePattern = request.ResponsePattern;
						this.Send(request.Data);
                    }
                }
				if ( request.ResponseExpected )
					intervalTimer.Enabled = true;

				response = new Response();

				// compare buffer length to original length
				// if the buffer contains new data, allow the device to continue responding
				int oldLength = _buffer == null ? 0 : _buffer.Length;

				while ( true )
				{
					Thread.Sleep ( 50 );

					if ( !request.ResponseExpected )
						break;

					lock ( this )
					{
						if ( _buffer != null && Regex.Match( Encoding.UTF8.GetString( _buffer ), request.ResponsePattern, RegexOptions.Singleline ).Success )
						{
							// For the schema query a pattern match is not enough; the last 15
							// characters must also contain the closing tag, so a partial schema is
							// never returned. A buffer shorter than 15 characters is checked whole.
							if (request.Query == "<DevInfo Action=\"GetConfigSchema\"></DevInfo>\n")
							{
								// wait until the closing tag of the schema has been received
								if (Encoding.UTF8.GetString(_buffer).Substring(Math.Max(0, Encoding.UTF8.GetString(_buffer).Length - 15)).IndexOf("</DevInfo>") != -1)
								{
									response.Text = Encoding.UTF8.GetString(_buffer);
									break;
								}
							}
							else
							{
								response.Text = Encoding.UTF8.GetString( _buffer );
								break;
							}	
						}					

						// Not responding means no data at all or no growth since the last timer
						// period; otherwise the timer is rearmed.
						if ( _intervalTimeout )
						{
							// first check that there is data in the buffer at all
							if ( _buffer == null )
								throw new DeviceNotResponsdingException();

							// next check that the data is not empty
							if ( _buffer.Length == 0)
								throw new DeviceNotResponsdingException();

							// next check that the old buffer length is equal to new length
							if ( oldLength == _buffer.Length ) 
								throw new DeviceNotResponsdingException();

							// if we passed the checks above, restart the timer.
							oldLength = _buffer.Length;
							_intervalTimeout = false;
							intervalTimer.Start();
						}
					}
				}
			}
			catch( DeviceNotResponsdingException ex )
			{
				throw ex;
			}
			catch( Exception e )
			{
				// A USB connection reports a missing reply through this exact message, which is
				// mapped to DeviceNotResponsdingException.
				if ( e.Message == "USB Query Command: No Response" )
					throw new DeviceNotResponsdingException();
				throw e;
			}
			finally
			{
				if ( !portWasOpenBeforeExecute )
					PortClose();
				
				// Handlers are removed on every exit so a later Execute does not receive them
				// twice.
				_conn.DataReceive -= new DataReceiveHandler( _conn_DataReceive );
				_conn.DataSent -= new DataSendHandler( _conn_DataSent );
				_conn.Error -= new ErrorHandler( _conn_Error );
				
				intervalTimer.Dispose();
				
				// An abort set during the call surfaces as UserAbortException after cleanup,
				// except for queries containing "CLC:HCD", where the flag stays set.
				if ( _userAbort && request.Query.Contains("CLC:HCD") == false ) // CLC had issues with this.  Added this as temporary since I cannot reproduce in SW
				{
					_userAbort = false;
					throw new UserAbortException( string.Format( AppCfg.Globals.GetString("Command_CommandAborted")) );
				}
			}

			return response;
		}
		#endregion

		#region CommunicationListeners
		private void _conn_PortOpen( object sender, EventArgs e )
		{
			_portOpen = _conn.IsOpen();
		}

		private void _conn_PortClose( object sender, EventArgs e )
		{
			_portOpen = _conn.IsOpen();
		}

		/// <summary>
		/// Appends each chunk to _buffer under the same lock the polling loop uses. Example: 10
		/// buffered bytes plus a 6-byte chunk gives a 16-byte buffer; GetBuffer returns the exact
		/// array because the stream was built over an array of exactly that size.
		/// </summary>
		private void _conn_DataReceive( object sender, DataReceiveEventArgs e )
		{
			if ( e.Data != null )
			{
				lock ( this )
				{
					// enter the new data into the buffer
					int bufferSize = 0;
					byte[] oldBuffer = _buffer;
					byte[] newBuffer = e.Data;

					if ( oldBuffer == null )
						bufferSize = newBuffer.Length;
					else
						bufferSize = oldBuffer.Length + newBuffer.Length;

					System.IO.MemoryStream stream = new System.IO.MemoryStream( new byte[bufferSize], 0, bufferSize, true, true );

					if ( oldBuffer != null )
						stream.Write( oldBuffer, 0, oldBuffer.Length );
					stream.Write( newBuffer, 0, newBuffer.Length );
					
					_buffer = stream.GetBuffer();
				}
			}
		}
		#endregion

		#region Device Connection
		/// <summary>
		/// Blocks until the PortOpen event updates _portOpen; with no event this loop never ends.
		/// </summary>
		internal void PortOpen()
		{
			_conn.Open();
			while ( !_portOpen )
				Thread.Sleep( 200 );
		}

		internal void PortClose()
		{
			_conn.Close();
			while ( _portOpen )
				Thread.Sleep( 20 );
		}

		public bool IsPortOpen()
		{
			return _conn.IsOpen();
		}

		/// <summary>
		/// Blocks until the DataSent event reports all bytes sent; _dataTotal may be replaced by
		/// the count the event reports.
		/// </summary>
		internal void Send(string text)
		{
			_dataTotal = text.Length;
			_dataSent = 0;

			// at this point we could check the port is ready for data send

			while (_conn.IsBusy()) // wait until the connection is no longer busy before sending
				Thread.Sleep(20);

			_conn.Send(text);

			while (_dataSent != _dataTotal)
				Thread.Sleep(20);
		}

		/// <summary>
		/// Split removes each '\r' and it is sent again after every line, so text ending in '\r'
		/// also sends a final lone "\r".
		/// </summary>
		internal void SendLineByLine(string text, int interLineDelay)
		{
			string[] lines;
			char[] splitChars = { '\r' };


			_dataTotal = text.Length;
			_dataSent = 0;
			
			// Split the text at each carriage return and remove the carriage returns from the string array
			lines = text.Split(splitChars);

			// At this point we could check the port is ready for data send
			foreach (string line in lines)
			{
	            _conn.Send(line + "\r");
				Thread.Sleep(interLineDelay);

				while (_conn.IsBusy())
					Thread.Sleep(20);
			}


			while (_dataSent != _dataTotal)
				Thread.Sleep(20);
		}

		internal void Send(byte[] data)
		{
			_dataTotal = data.Length;
			_dataSent = 0;

			// at this point we could check the port is ready for data send

			while (_conn.IsBusy()) // wait until the connection is no longer busy before sending
				Thread.Sleep(20);

			_conn.Send(data);

			while (_dataSent != _dataTotal)
                Thread.Sleep(20);
		}

		internal void SendByte(byte[] buffer)
        {
            _dataTotal = buffer.Length;
            _dataSent = 0;

            // at this point we could check the port is ready for data send

			while (_conn.IsBusy()) // wait until the connection is no longer busy before sending
				Thread.Sleep(20);

			_conn.Send(buffer);

			while (_dataSent != _dataTotal)
                Thread.Sleep(20);
        }

		private void _conn_DataSent( object sender, DataSendEventArgs dataSentArgs )
		{
			_dataSent = dataSentArgs.BytesSent;
			_dataTotal = dataSentArgs.BytesTotal;
		}
		#endregion

		#region ProcessResponse helpers
		private void _conn_Error( object sender, ErrorEventArgs e )
		{
		}

		private void _intervalTimer_Elapsed( object sender, System.Timers.ElapsedEventArgs e )
		{
			_intervalTimeout = true;
		}
		#endregion

		#region Progress provider
		public event ProgressProviderEventHandler AddTask;

		public event ProgressProviderEventHandler KillTask;

		/// <summary>
		/// Only sets a flag; Execute checks it in finally, so a running wait is not cut short.
		/// </summary>
		public void Abort()
		{
			if ( !_userAbort )
				_userAbort = true;
		}

		protected void OnAddTask( object sender, ProgressProviderEventArgs e )
		{
			if ( AddTask != null )
				AddTask( sender, e );
		}

		protected void OnKillTask( object sender, ProgressProviderEventArgs e )
		{
			if ( KillTask != null )
				KillTask( sender, e );
		}
		#endregion

		#region Global HCD Elements

		public string RequestResponsePattern
		{
			get { return responsePattern; }
		}
		#endregion
	}
}
