/*
 * Sends one request over a connection and polls a receive buffer until the reply is judged
 * complete, a timeout flag is raised or the caller aborts. Execute attaches the connection's
 * receive, sent and error handlers for one call only. It opens the port if it was closed and
 * closes it again afterwards, clears the shared buffer and sends, then checks the buffered text
 * every 50 ms. Text replies are cached by the request's first line, so a repeated command returns
 * the stored text without touching the device. Abort sets a flag that every polling loop in
 * Execute, PortOpen, PortClose and the Send methods checks, resets and turns into a
 * UserAbortException.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections;
using System.Timers;
using System.Text;
using System.Threading;
using Quabedor.Fingerprint.Core.Exceptions;


using Quabedor.Shared.Progress;
using Quabedor.Communication.Connection2;

namespace Quabedor.PrireVex.Core.Proxy
{
	public class Command : IProgressProvider, IDisposable
	{
		#region ParamStructs
		
		/// <summary>
		/// Fields of a device error message; all four are set only when the message parses,
		/// otherwise the constructor throws.
		/// </summary>
		public struct DeviceInterpretatorError
		{
			public readonly int ErrCode;
			public readonly int ErrLine;
			public readonly string Description;
			public readonly string OriginalMessage;

			/// <summary>
			/// Parses an error message reported by the device interpreter.
			/// </summary>
			/// <param name="fingerprintErrorMessage"></param>
			public DeviceInterpretatorError(string fingerprintErrorMessage)
			{
				Match mmm = Regex.Match(fingerprintErrorMessage, @"Error\s+(\d+)(?:\sin\sline\s(\d+))*:\s+(.+)");
				if(mmm.Success)
				{
					OriginalMessage = mmm.Groups[0].Value;
					ErrCode = Int32.Parse(mmm.Groups[1].Value);
					ErrLine = 0;
					if(mmm.Groups[2].Value.Length > 0)
						ErrLine = Int32.Parse(mmm.Groups[2].Value);
					Description = mmm.Groups[3].Value;
				}
				else
				{
					throw new CommandException("Failed to parse DaldeBex error message");
				}
			}
		}
		#endregion
					
		/// <summary>
		/// Both port handlers copy the connection's current state into _portOpen, which PortOpen
		/// and PortClose poll while they wait for the change.
		/// </summary>
		void _conn_PortOpen(object sender, EventArgs e)
		{
			_portOpen = _conn.IsOpen();
		}

		void _conn_PortClose(object sender, EventArgs e)
		{
			_portOpen = _conn.IsOpen();
		}

		/// <summary>
		/// The event can arrive while Execute is polling, so both this append and Execute's reads
		/// lock _buffer.
		/// </summary>
		void _conn_DataReceive(object sender, DataReceiveEventArgs e)
		{
			lock (_buffer)
			{
				_buffer.Append(e.Data);
			}
		}
		
		#region InternalClasses
		/// <summary>
		/// Text accumulator over a StringBuilder with search helpers; byte input is decoded as
		/// ASCII. It does no locking itself, so callers lock around it.
		/// </summary>
		internal class Buffer
		{
			private StringBuilder _buffer;

			internal Buffer()
			{
				_buffer = new StringBuilder();
				// Preallocates room for 0x4000 (16384) characters; Append grows the capacity
				// further when needed.
				_buffer.EnsureCapacity(0x4000);
			}

			public int Length
			{
				get{ return _buffer.Length;}
			}

			public virtual void Append(String data)
			{
				_buffer.EnsureCapacity(_buffer.Length + data.Length);
				_buffer.Append(data);
			}

			public virtual void Append(byte[] data)
			{
				String s = System.Text.Encoding.ASCII.GetString(data);
				_buffer.EnsureCapacity(_buffer.Length + s.Length);
				_buffer.Append(s);
			}

			public virtual void Remove(int length)
			{
				// Drops the first length characters, which MoveTo uses to consume the front of a
				// source buffer.
				_buffer.Remove(0, length);
			}

			public virtual void Clear()
			{
				_buffer.Remove(0, _buffer.Length);
			}

			public char this[int index]
			{
				get { return _buffer[index]; }
				set { _buffer[index] = value; }
			}

			public override String ToString()
			{
				return _buffer.ToString();
			}

			public virtual String ToString(int length)
			{
				return _buffer.ToString(0, length);
			}

			public virtual String ToString(int startIndex, int length)
			{
				return _buffer.ToString(startIndex, length);
			}

			/// <summary>
			/// Transfers the first length characters of sourceBuffer to the end of this buffer and
			/// removes them from the source.
			/// </summary>
			public virtual void MoveTo(Buffer sourceBuffer, int length)
			{
				_buffer.Append(sourceBuffer.ToString(length));
				sourceBuffer.Remove(length);
			}

			public Buffer Clone()
			{
				Command.Buffer buf = new Quabedor.PrireVex.Core.Proxy.Command.Buffer();
				buf.Append(_buffer.ToString());
				return buf;
			}

			/// <summary>
			/// Scans from firstIndex to lastIndex inclusive and returns the first index holding
			/// singleChar, or -1; indexes outside the buffer throw from the StringBuilder indexer.
			/// </summary>
			public int FindChar(int firstIndex, int lastIndex, char singleChar)
			{
				for(int i=firstIndex; i<=lastIndex; i++)
				{
					if(_buffer[i]==singleChar)
						return i;
				}
				return -1;
			}

			public int FindChar(int firstIndex, char singleChar)
			{
				return FindChar(firstIndex, _buffer.Length-1, singleChar);
			}

			/// <summary>
			/// Returns the start of the first occurrence of chars lying wholly within
			/// firstIndex..lastIndex, or -1. With lastIndex 9 and a 3-character pattern the last
			/// start tried is 7. An empty pattern returns -1 because the inner loop never runs.
			/// </summary>
			public int FindString(int firstIndex, int lastIndex, String chars)
			{
				char[] charr = chars.ToCharArray();
				for(int i=firstIndex; i<=lastIndex-charr.Length+1; i++)
				{
					for(int j=0; j<charr.Length; j++)
					{
						if(_buffer[i+j]!=charr[j])
							break;
						if(j==charr.Length-1)
							return i;
					}				
				}
				return -1;
			}

			public int FindString(int firstIndex, String chars)
			{
				return FindString(firstIndex, _buffer.Length-1, chars);
			}
		}

		#endregion

		/// <summary>
		/// Wraps an existing connection; only the open and close handlers are attached here, while
		/// the data and error handlers are attached per Execute call.
		/// </summary>
		internal Command(Quabedor.Communication.Connection2.IConnection conn) 
		{ 
			_conn = conn; 
			_conn.PortOpen += new PortOpenHandler(_conn_PortOpen);
			_conn.PortClose += new PortCloseHandler(_conn_PortClose);
		}

		/// <summary>
		/// Builds a connection from the converted connection info through ConnectionManager and
		/// attaches the same port handlers.
		/// </summary>
		public Command(Quabedor.Shared.IConnectionInfo connInfo)
		{
			Quabedor.Shared.IConnectionInfo TempConn = Quabedor.Fingerprint.Core.Proxy.Util.ConvertConnInfo(connInfo);
			_conn = ConnectionManager.CreateConnection(TempConn);
			_conn.PortOpen += new PortOpenHandler(_conn_PortOpen);
			_conn.PortClose += new PortCloseHandler(_conn_PortClose);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Empties the reply cache, so the next Execute of any command goes to the device again.
		/// </summary>
		public void ClearStoredRequests()
		{
			_requests.Clear();
		}

		/// <summary>
		/// Only the explicit Dispose path touches the connection: it aborts and closes an open
		/// port, detaches the port handlers and drops the reference, and any exception there is
		/// swallowed. The finalizer path only marks the object disposed.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					try
					{
						if(_conn!=null)
						{
							if(_conn.IsOpen())
							{
								_conn.Abort();
								_conn.Close();
							}
							_conn.PortOpen -= new PortOpenHandler(_conn_PortOpen);
							_conn.PortClose -= new PortCloseHandler(_conn_PortClose);
							_conn = null;
						}
					}
					catch(Exception)
					{
					}
				}
			}
			_disposed = true;
		}

		~Command()
		{
			//user forgot to call Dispose()
			Dispose(false);
		}

		internal Quabedor.Communication.Connection2.IConnection Connection
		{
			get { return _conn; }
		}

		/// <summary>
		/// Returns only the reply text of the Request-based overload.
		/// </summary>
		public String Execute(String request)
		{
			Response resp= Execute(new Request(request));
			return resp.Text;
		}

		/// <summary>
		/// Execute the request and waits for a reply.
		/// </summary>
		public Response Execute(Request request)
		{
			// check if command has been sent previously
			String key = String.Empty;
			// The cache key is the text before the first CR, LF or '|' character; a request
			// carrying only binary Data is never looked up or cached.
			if(request.Text!=null)
			{
				Match m = Regex.Match(request.Text, @"[^\n|\r]*");
				if(m.Success)
				{
					key = m.Value;
				}

				if(_requests.ContainsKey(key))
				{
					return new Response((String)_requests[key]);
				}
			}

			bool portOpen=false;
			Response response = new Response("");
			
			//The timeout should be longer than the longest command processing time.
			int respTimeout, respInterval;
		
			// The default wait is 3000 ms and a nonzero ExtendedTimeout replaces it. The timer
			// adds one second, so 3000 becomes 4000 ms and an ExtendedTimeout of 10000 becomes
			// 11000 ms.
			respTimeout = 3000;
			if(request.ExtendedTimeout!=0) respTimeout=request.ExtendedTimeout;
		
			respInterval = respTimeout+1000;
			
			System.Timers.Timer responseTimer=null;
		
			try
			{
				// One-shot timer whose Elapsed handler sets _responseTimeout, which ends the
				// polling loop; it starts only after sending and only when a reply is expected.
				responseTimer = new System.Timers.Timer(respInterval);
				responseTimer.AutoReset = false;
				responseTimer.Enabled = false;
				responseTimer.Elapsed += new ElapsedEventHandler(_responseTimer_Elapsed);

				_responseTimeout = false;
				
				// Removing these in finally with new delegate instances works because delegates
				// for the same target and method compare equal.
				_conn.DataReceive += new DataReceiveHandler(_conn_DataReceive);
				_conn.DataSent += new DataSendHandler (_conn_DataSent);
				_conn.Error += new ErrorHandler (_conn_Error);

				// Remembers whether the port was already open, so finally closes it only when this
				// call opened it.
				portOpen = _conn.IsOpen();
				if(!portOpen)
				{
					PortOpen();
				}

				// Clears leftover data before sending so the reply checks see only what arrives
				// for this request.
				lock (_buffer) { _buffer.Clear(); }

				if (request.Text != null) 
				{
					Send( request.Text);
				}
				else 
				{
					Send( request.Data);
				}
				
				if(!request.NoResponseExpected)
				{
					responseTimer.Enabled = true;
				}
				
				while(!_responseTimeout)
				{
					if(_userAbort==true)
					{
						_userAbort = false;
						throw new UserAbortException(
							String.Format("Command aborted.")
							);
					}
					// Without an expected reply the timer never starts, so the loop waits 400 ms
					// once and leaves with an empty response.
					if(request.NoResponseExpected)
					{
						//the device must singal back somehow, give it 400ms to report back
						Thread.Sleep(400);
						break;
					}
					
					Thread.Sleep(50);

					String received;
					lock (_buffer) { received = _buffer.ToString(); }

					// An empty Reply pattern skips this check and leaves completion to the UEG
					// rule or the timeout.
					if(request.Reply.Length!=0)
					{
						if(Regex.Match(received, request.Reply).Success)
						{
							response._response = received;
							break;
						}
					}
					// For a U followed by E, F or G and a CR, the reply is complete either on
					// "000\r" or when the first number in the received text equals the
					// carriage-return count minus one; a count of 3 needs 4 CRs. Until a number
					// arrives Int32.Parse throws, and the empty catch keeps polling.
					if(request.Text != null && Regex.Match(request.Text, @"U[EFG]\r").Success) //Handle a special case for ueg
					{
						//check for the error:
						//	<CR><CR>000<CR>
						if(Regex.Match(received, @"000\r").Success)
						{
							response._response = received;
							break;
						}

						//done:
						//	<CR><CR><count><CR><CR>[one or more lines]This is a test<CR>
						else if(Regex.Match(received, @"\r").Success)
						{
							try
							{
								int count = Int32.Parse(Regex.Match(received, @"\d+").Value);
								int lines = 0;
								for(int i=0; i<received.Length; i++)
								{
									if(received[i].Equals('\r')) lines++;
								}
								if(count == lines-1)
								{
									response._response = received;
									break;
								}
							}
							catch{}
						}
					}
					
					// On timeout whatever has arrived is returned as the response instead of
					// raising an error.
					if(_responseTimeout)
					{						
						response._response = received;
						break;
					}

					if(_userAbort==true)
					{
						_userAbort = false;
						throw new UserAbortException(
							String.Format("Command aborted.")
							);
					}
				}
			}
			catch(Exception)
			{
				//rethrow
				throw;
			}
			finally
			{
				// Restores the port to its prior state and detaches the per-call handlers even
				// while an abort or other exception is propagating.
				if(!portOpen)
				{
					PortClose();
				}
				_conn.DataReceive -= new DataReceiveHandler(_conn_DataReceive);
				_conn.DataSent -= new DataSendHandler(_conn_DataSent);
				_conn.Error -= new ErrorHandler(_conn_Error);
				responseTimer.Dispose();
			}

			// Caches the reply text for text requests that expect a response, except the keys
			// "^ee" and "UV", which go to the device every time.
			if(request.Text!=null && !request.NoResponseExpected)
				if(!key.Equals("^ee"))
					if(!key.Equals("UV"))
						_requests.Add(key, response.Text);

			return response;
		}

		internal void PortOpen()
		{	
			_conn.Open();
			// Open is followed by polling the _portOpen flag every 200 ms with no time limit; only
			// Abort ends the wait early.
			while(_portOpen == false)
			{
				Thread.Sleep(200);
				if(_userAbort==true)
				{
					_userAbort = false;
					throw new UserAbortException(
						String.Format("PortOpen aborted")
						);
				}
			}
		}

		internal void PortClose()
		{
			_conn.Close();
			while(_portOpen == true)
			{
				Thread.Sleep(20);
				if(_userAbort==true)
				{
					_userAbort = false;
					throw new UserAbortException(
						String.Format("PortClose aborted.")
						);
				}
			}
		}

		public bool IsPortOpen()
		{
			return _conn.IsOpen();
		}

		/// <summary>
		/// _dataTotal and _dataSent are reset, then updated by _conn_DataSent. The method waits
		/// while the connection is busy, sends, and returns once the reported sent count equals the
		/// reported total.
		/// </summary>
		internal void Send(String text)
		{
			_dataTotal = text.Length;
			_dataSent = 0;
			while(_conn.IsBusy())
			{
				Thread.Sleep(20);
				if(_userAbort==true)
				{
					_userAbort = false;
					throw new UserAbortException(
						String.Format("Send aborted.")
						);
				}
			}
			
			_conn.Send(text);

			while(_dataSent!=_dataTotal)
			{
				Thread.Sleep(20);
				if(_userAbort==true)
				{
					_userAbort = false; ;
					throw new UserAbortException(
						String.Format("Send aborted.")
						);
				}
			}
		}

		/// <summary>
		/// Follows the text overload step for step, with the total taken from the byte count.
		/// </summary>
		internal void Send(byte[] data)
		{
			_dataTotal = data.Length;
			_dataSent = 0;
			while(_conn.IsBusy())
			{
				Thread.Sleep(20);
				if(_userAbort==true)
				{
					_userAbort = false;
					throw new UserAbortException(
						String.Format("Send aborted.")
						);
				}
			}
			
			_conn.Send(data);

			while(_dataSent!=_dataTotal)
			{
				Thread.Sleep(20);
				if(_userAbort==true)
				{
					_userAbort = false; ;
					throw new UserAbortException(
						String.Format("Send aborted.")
						);
				}
			}
		}
	
		/// <summary>
		/// Sends each CR-separated piece with a CR appended, sleeps interLineDelay ms, then waits
		/// until the connection is no longer busy; "A\rB" goes out as "A\r" and "B\r". The final
		/// wait relies on the DataSent counts as in Send.
		/// </summary>
		internal void SendLineByLine(String text, int interLineDelay)
		{
			_dataTotal = text.Length;
			_dataSent = 0;

			foreach(string s in text.Split('\r'))
			{
				_conn.Send(s + "\r");
				Thread.Sleep(interLineDelay);

				while(_conn.IsBusy())
				{
					Thread.Sleep(20);
					if(_userAbort==true)
					{
						_userAbort = false; ;
						throw new UserAbortException(
							String.Format("Send aborted.")
							);
					}
				}
			}
			while(_dataSent!=_dataTotal)
			{
				Thread.Sleep(20);
				if(_userAbort==true)
				{
					_userAbort = false; ;
					throw new UserAbortException(
						String.Format("Send aborted.")
						);
				}
			}

		}

		/// <summary>
		/// Overwrites both counters with the connection's report, so the Send loops end when the
		/// latest event shows everything sent.
		/// </summary>
		void _conn_DataSent(object sender, DataSendEventArgs e)
		{
			{
				_dataSent = e.BytesSent;
				_dataTotal = e.BytesTotal;
			}
		}

		void _conn_Error(object sender, ErrorEventArgs e)
		{
		}

		void _responseTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			_responseTimeout = true;
		}

		#region Events
		public event ProgressProviderEventHandler AddTask;
		public event ProgressProviderEventHandler KillTask;

		#endregion

		
		/// <summary>
		/// Raises the abort flag; the next polling loop that sees it clears it and throws
		/// UserAbortException, so one Abort cancels one wait.
		/// </summary>
		public void Abort()
		{
			if(_userAbort==false)
				_userAbort = true;
		}
		#region Event Invocators
		protected void OnAddTask(object sender, ProgressProviderEventArgs e)
		{
			if ( AddTask != null )
				AddTask(sender, e);
		}

		protected void OnKillTask(object sender, ProgressProviderEventArgs e)
		{
			if ( KillTask != null )
				KillTask(sender, e);
		}
		#endregion
		private Quabedor.Communication.Connection2.IConnection _conn;
		
		private bool _responseTimeout;
		private bool _userAbort;
		private bool _portOpen;
		private bool _disposed;

		private int _dataSent;
		private int _dataTotal;

		/// <summary>
		/// Shared between the receive handler and Execute's polling loop and locked on every
		/// access.
		/// </summary>
		private Buffer _buffer  = new Buffer();
		/// <summary>
		/// Maps a request's first line to the reply text received for it; entries never expire, and
		/// only ClearStoredRequests empties it.
		/// </summary>
		private Hashtable _requests = new Hashtable();

	}
}
