using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Runtime.CompilerServices;
using Quabedor.Communication.Connection2;
using Quabedor.Shared.Progress;
using Quabedor.DALDEBEX.Core.Exceptions;
using Quabedor.Fingerprint.Core.Exceptions;
using Timer = System.Timers.Timer;

namespace Quabedor.DALDEBEX.Core.Proxy
{
	/// <summary>
	/// This class provides the components needed for communication with the DALDEBEX
	/// </summary>
	public class Command:IProgressProvider, IDisposable
	{
		//placeholders for the connection and status variables 
		private IConnection _conn;
		private bool _responseTimeout;
		private bool _headerTimeout;
		private bool _waitForUSBReplyTimeout;
		private bool _userAbort;
		private bool _portOpen;
		private bool _disposed;
		private bool _dataReceived;
		private int _dataSent;
		private int _dataTotal;
		private Logger _log = new Logger();
		private Buffer _buffer = new Buffer();//the input buffer

		//event handlers
		private ProgressProviderEventHandler addTaskDelegate;
		private ProgressProviderEventHandler killTaskDelegate;

		#region Constructors, Dispose and Destructor

		/// <summary>
		/// This override makes the proxy usable with the Quabedor C++ Builder library
		/// </summary>
		/// <param name="conn">Should be constructed in the C++ library to conform
		/// to the .NET interface</param>
		internal Command(IConnection conn)
		{
			// The port events feed _portOpen, which PortOpen and PortClose wait on.
			_conn = conn;
			_conn.PortOpen += new PortOpenHandler(_conn_PortOpen);
			_conn.PortClose += new PortCloseHandler(_conn_PortClose);
		}

		/// <summary>
		/// Typically this constructor is used with ConnectionManager to get a connection 
		/// object in this proxy to communicate with the DALDEBEX.
		/// </summary>
		/// <param name="connInfo"></param>
		public Command(Quabedor.Shared.IConnectionInfo connInfo)
		{
			Quabedor.Shared.IConnectionInfo connInfoT = Quabedor.Fingerprint.Core.Proxy.Util.ConvertConnInfo(connInfo);
			_conn = ConnectionManager.CreateConnection(connInfoT);
			_conn.PortOpen += new PortOpenHandler(_conn_PortOpen);
			_conn.PortClose += new PortCloseHandler(_conn_PortClose);
		}

		/// <summary>
		/// Implements the Dispose methods
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases the connection when disposing.
		/// </summary>
		/// <param name="disposing"></param>
		private void Dispose(bool disposing)
		{
			// Exceptions while closing are swallowed. The finalizer path leaves the connection
			// untouched and only marks the instance disposed.
			if(!_disposed)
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
							// The handlers are removed so the connection no longer calls into this
							// instance.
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

		/// <summary>
		/// Class destructor
		/// </summary>
		~Command()
		{
			Dispose(false);
		}

		#endregion

		/// <summary>
		/// Returns an DALDEBEX's Connection object
		/// </summary>
		internal IConnection Connection
		{
			get{return _conn;}
		}

		/// <summary>
		/// Provides access to the logging mechanism.
		/// </summary>
		public Logger Log
		{
			get{return _log;}
		}

		/// <summary>
		/// Provides an explicit interface to Execute, using only the request text as the
		/// parameter.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		public string Execute(string request)
		{
			Response response = Execute(new Request(request));
			return response.Text;
		}

		/// <summary>
		/// Executes the specified DALDEBEX Request by sending the command to the DALDEBEX
		/// and waiting for a response (based on NoResponseExpected in Request.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		public Response Execute(Request request)
		{
			//These are the timeout values used throughout Quabedor
			const int defaultResponseTimeout = 1000;//response timeout in ms
			const int defaultHeaderTimeout = 2000;//header timeout in ms
			const int defaultUSBReplyTimeout = 3000;//USB bug is responding


			//determine the adjusted response timeout
			int responseTimeout = defaultUSBReplyTimeout;
			// The base window is 3000 ms, raised to ExtendedTimeout if that is larger, plus 12000
			// ms on a network link. Serial with no extension gives a 4000 ms response timer and a
			// 6000 ms header timer; network gives 16000 and 18000 ms.
			if(request.ExtendedTimeout > defaultUSBReplyTimeout){
				responseTimeout = request.ExtendedTimeout;}
			if(_conn.GetType() == typeof(NetworkConnection)){
				responseTimeout += 12000;}//this is a slug of time to handle a ethernet socket in time wait condition

			//determine the final response timeout
			int initialResponseTimeout = responseTimeout + defaultResponseTimeout;

			//we need to allow enough time for command (response) and header timers
			int initialHeaderTimeout = initialResponseTimeout + defaultHeaderTimeout;      

			//declare some local varilabes
			Timer responseTimer = null;
			Timer headerTimer = null;
			Timer waitForUSBReplyTimer = null;
			bool leaveConnectionOpen = false;
			Response response = null;

			try
			{
				//build the response timer
				//this timer will stop the response request if the 
				//Open_OAMP doesn't send the resposne within the timeout period
				responseTimer = new Timer(initialResponseTimeout);
				// These are one-shot timers whose Elapsed handlers run on a pool thread and only
				// set a flag. The polling loop checks the flags on every pass, and each flag is
				// cleared before its timer can start.
				responseTimer.AutoReset = false;
				responseTimer.Enabled = false;
				responseTimer.Elapsed += new ElapsedEventHandler(_responseTimer_Elapsed);
				_responseTimeout = false;

				//build the header timer
				//this timer stops response requests for which a response header is created but the 
				//response never arrives: this can happen if the teminal program at te eqipment side
				//fails to run, or if the network ACK is not received-signalling a broken network, or an
				//incompatibility with the Response Delay
				headerTimer = new Timer(initialHeaderTimeout);
				headerTimer.AutoReset = false;
				headerTimer.Enabled = false;
				headerTimer.Elapsed += new ElapsedEventHandler(_headerTimer_Elapsed);
				_headerTimeout = false;


				//if we're using USB then the timeout cannot be longer then the internal
				//character window on the USB device we have to manage the timing internally
				if(_conn.GetType() == typeof(USBConnection))
				{
					((USBConnection)(_conn)).TimeOut = responseTimeout;

					//check if our request requires a special device-side wait
					if(request.WaitForUSBReplyTimeout != 0)
					{
						// This timer starts at once and is only disposed in finally. When it
						// fires, the next pass throws DeviceNotResponsdingException.
						waitForUSBReplyTimer = new 
							Timer(request.WaitForUSBReplyTimeout);
						waitForUSBReplyTimer.AutoReset = false;
						waitForUSBReplyTimer.Enabled = true;
						waitForUSBReplyTimer.Elapsed += 
							new ElapsedEventHandler(_waitForUSBReplyTimer_Elapsed);
						_waitForUSBReplyTimeout = false;
					}
				}

				// Subscribed per call and removed in finally, so receive and send events reach
				// this instance only while a command runs.
				_conn.DataReceive += new DataReceiveHandler(_conn_DataReceive);
				_conn.DataSent += new DataSendHandler(_conn_DataSent);
				_conn.Error += new ErrorHandler(_conn_Error);
			
				//open the port
				leaveConnectionOpen = _conn.IsOpen();
				// A port that was already open stays open afterwards; one opened here is closed in
				// finally.
				if(!leaveConnectionOpen)
				{
					PortOpen();
				}

			
				//flush the input buffer
				_buffer.Clear();

				//create a protocol handler for the request at hand
				ProtocolHandler reqResponse = new ProtocolHandler(request);
				_log.Add(reqResponse);
				// The buffer is cleared and the flag reset before sending, so the USB resend check
				// reacts only to data that arrives after this send.
				_dataReceived = false;

				//if the request is empty (i.e. ""), we're probably using a file, so we shouldn't change 
				//the data
				if(request.Text != null)
				{
					Send(reqResponse.RequestTextEncap);
				}
				else
				{
					Send(request.Data);
				}

			
				//declare the timer variables
				long commandTicks = DateTime.Now.Ticks;
				// With no response expected, the timers stay off and the handler is left
				// unanswered.
				if(!request.NoResponseExpected)
				{
					responseTimer.Enabled = true;
					headerTimer.Enabled = true;
				}
				ProtocolHandler.ProtocolInfo pInfo = 
					new ProtocolHandler.ProtocolInfo();

				int unansweredNoResponseCheck = 0;

				//loop until a response is built, or we get a timeout
				while(!reqResponse.Responded)
				{
					// some times, good responses come back to us without a no response after
					// being sent a no reply expected message. we need to check some number 
					// of times before considering the request responded to.
					if(reqResponse.NoResponseExpected)
					{
						// The loop waits 400 ms once and leaves, so nothing below runs for such
						// requests.
						Thread.Sleep(400);
						break;
					}

					//allow other processes to run
					Thread.Sleep(50);
					
					
					string protocolText = null;
					//what is the state of the protocol now
					switch(reqResponse.GetProtocolStatus(_buffer, 
						ref pInfo))
					{
							//bail if no protocol is found
						case ProtocolHandler.enumProtocolStatus.ProtocolNotFound:

							//if no protocol start marker is found, the buffer should
							//still contain some noise-best to throw it out here
							if(pInfo.ProtocolHeaderStart > -1)
							{
								//remove the useless data
								int bytesToRemove =
									pInfo.ProtocolHeaderStart;
								// Drops everything before the SOH, or through it after a tag
								// mismatch. When no SOH is found the start is -1 and nothing is
								// removed.
								lock(_buffer)
								{
									_buffer.Remove(bytesToRemove);
								}
							}
							break;

						//too soon: no header found yet
						case ProtocolHandler.enumProtocolStatus.ProtocolHeaderPending:

							//the device is responding: stop the
							//responding timer
							responseTimer.Enabled = false;
							// The response timer only bounds the wait for the first SOH; the
							// header timer keeps running from here.
							_responseTimeout = false;

							//this is the initial response time
							if(reqResponse.TimmingDeviceResponding == 0)
							{
								// DateTime ticks are 100 ns, so 0.5 s is stored as 5,000,000. The
								// int cast wraps once more than about 214.7 s have passed.
								reqResponse.TimmingDeviceResponding = 
									(int)((long)DateTime.Now.Ticks - commandTicks);
							}
							break;

						//O.K.: header is there 
						case ProtocolHandler.enumProtocolStatus.ProtocolHeaderReady:

							// With the header complete, neither timer is running; the wait for the
							// trailer is ended only by abort or the USB checks below.
							headerTimer.Enabled = false;
							_headerTimeout = false;
							reqResponse.TimmingHeaderReady =
								(int)((long)DateTime.Now.Ticks - commandTicks);

							if(reqResponse.NoResponseExpected)
							{
								unansweredNoResponseCheck++;
								if(unansweredNoResponseCheck>=5)
								{

									protocolText = null;
									lock(_buffer)
									{
										protocolText =
											_buffer.ToString(
											pInfo.ProtocolHeaderStart,
											pInfo.HeaderLength);
										_buffer.Remove(pInfo.ProtocolHeaderEnd + 1);
									}
									reqResponse.ParseDeviceResponse(protocolText, pInfo);
								}
							}

							break;

						//done: request was received and a response is back!
						case ProtocolHandler.enumProtocolStatus.ProtocolReady:

							//stop the response and header timers
							responseTimer.Enabled = false;
							_responseTimeout = false;

							//pick it up and run with it: there is a protocol marker and
							//message terminator
							headerTimer.Enabled = false;
							_headerTimeout = false;
							reqResponse.TimmingProtocolReady =
								(int)((long)DateTime.Now.Ticks - commandTicks);

							//remove the protocol from the message (buffer cleanup is managed here)
							//only process protocol messages if this was not an encapsulated message
							protocolText = null;
							// "^ee" requests are taken whole. The entire buffer becomes the
							// encapsulated text and ResponseText is its first two characters, so
							// at least two characters must have arrived.
							if(request.Text != null && request.Text.StartsWith("^ee", StringComparison.Ordinal))
							{
								//if we're dealing with an ee file, we'll be getting EOF all over
								//the place, so we don't mess with it here
								reqResponse.ResponseTextEncap = _buffer.ToString();
								reqResponse.ResponseText = 
									reqResponse.ResponseTextEncap.Substring(0,2);
							}
							else
							{
								lock(_buffer)
								{
									protocolText = _buffer.ToString(
										pInfo.ProtocolHeaderStart,
										pInfo.Length);
									// Removes any noise before the header plus the whole frame;
									// anything after the EOT stays for later.
									_buffer.Remove(pInfo.ProtocolTrailerEnd + 1);
								}
								reqResponse.ParseDeviceResponse(protocolText, pInfo);

								// A non-zero count turns the reply into a
								// DeviceInterpretatorException carrying the parsed errors.
								if(reqResponse.DeviceErrorCount != 0)
								{
									throw new DALDEBEX.Core.Exceptions.DeviceInterpretatorException(
										reqResponse.DeviceError);
								}
							}
							break;
					}

					//manage the timeout messages
					if(_headerTimeout)
					{
						throw new 
							Fingerprint.Core.Exceptions.ProtocolException(
							"Header timout.");
					}

					if(_responseTimeout)
					{
						throw new 
							Fingerprint.Core.Exceptions.DeviceNotResponsdingException();
					}

					if(_waitForUSBReplyTimeout)
					{
						throw new 
							Fingerprint.Core.Exceptions.DeviceNotResponsdingException();
					}

					//bail if the user wants out
					if(_userAbort)
					{
						// The flag is cleared before throwing so the next command does not start
						// already aborted; every wait loop does the same.
						_userAbort = false;
						throw new 
							UserAbortException(string.Format(
							"Command aborted."));
					}

					//if we're using usb, and there's no reply from the device in DEFAULTRESPONSETIMEOUT
					//then the cause is likely that a RESTART was issued on the DALDEBEX and this issue
					//just doesn't get a reply  we'll resend the command packet with a longer period
					//in that case 
					if(_conn.GetType() == typeof(USBConnection) && 
						!reqResponse.Responded &&
						_dataReceived)
					{
						// On USB, any data that has arrived without completing a response counts
						// as a missed reply. The window doubles on each resend: 3000, 6000, 12000,
						// 24000, 48000, 96000 ms. Once it is above 60000 ms the next check sets
						// the flag and the command fails, so there are at most five resends.
						if(responseTimeout > 60000)
						{
							_waitForUSBReplyTimeout = true;
						}
						else if(request.WaitForUSBReplyTimeout == 0)
						{
							//stop the clocks
							headerTimer.Stop();
							responseTimer.Stop();
							headerTimer.Enabled = false;
							responseTimer.Enabled = false;

							//increment the cmd ref number for the device to see the command as new
							request.IncrementID();

							//clear the buffer to avoid bogus data
							_buffer.Clear();

							//build a new response protocol handler and log
							reqResponse = new ProtocolHandler(request);
							// The request ID was incremented, so the new handler carries a new
							// two-digit tag. Late replies with the old tag are then discarded by
							// the tag mismatch branch in GetProtocolStatus.
							_log.Add(reqResponse);

							//start the timer
							commandTicks = DateTime.Now.Ticks;
							pInfo = new ProtocolHandler.ProtocolInfo();

							//resend the last request with repeat request
							if(responseTimeout >= defaultHeaderTimeout)
							{
								responseTimeout *= 2;
							}
							else
							{
								responseTimeout = (defaultHeaderTimeout - 1);
							}
						
							((USBConnection)(_conn)).TimeOut = responseTimeout;
							if(!request.NoResponseExpected)
							{
								// The timers are reset from the doubled window: at 6000 ms the
								// response timer gets 7000 ms and the header timer 9000 ms.
								if(responseTimer.Interval > 0.0)
								{
									responseTimer.Interval = 
										responseTimeout + defaultResponseTimeout;
								}
								if(headerTimer.Interval > 0.0)
								{
									headerTimer.Interval = 
										responseTimeout + defaultResponseTimeout + defaultHeaderTimeout;
								}
								responseTimer.Enabled = true;
								headerTimer.Enabled = true;
								//start them as well
								responseTimer.Start();
								headerTimer.Start();
							}
						
							// Reset before resending so that only data arriving after this resend
							// can trigger another one.
							_dataReceived = false;
							Send(reqResponse.RequestTextEncap);
						}
						else
						{
							//wait for USB lines
							if(request.WaitForUSBReplyTimeout > 60000)
							{
								// Requests with their own device-side wait are not resent. The
								// loop pauses (5000 ms when that wait exceeds 60000 ms, otherwise
								// 1000 ms) and sends a flush string instead, while the wait timer
								// bounds the whole command.
								Thread.Sleep(defaultHeaderTimeout + defaultUSBReplyTimeout);
							}
							else
							{
								Thread.Sleep(defaultResponseTimeout);
							}
						
							_dataReceived = false;

							//flush out outstanding USB transactions
							Send("Flush USB buffer");
						}
					}
				}

				//build the response
				response = new Response(reqResponse);
			}

				//manage exceptions
			catch(Exception)
			{
				throw;
			}
			finally
			{
				//close the port
				if(!leaveConnectionOpen)
				{
					PortClose();
				}
				
				// Always unsubscribed, also after an exception, so a later Execute does not
				// receive events twice.
				_conn.DataReceive -= new DataReceiveHandler(_conn_DataReceive);
				_conn.DataSent -= new DataSendHandler(_conn_DataSent);
				_conn.Error -= new ErrorHandler(_conn_Error);

				//clean up the timers
				responseTimer.Dispose();
				headerTimer.Dispose();
				if(waitForUSBReplyTimer != null)
				{
					waitForUSBReplyTimer.Dispose();
				}
			}
			return response;
		}

		#region EventHandlers

		/// <summary>
		/// Added for UI feedback
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _conn_PortOpen(object sender, EventArgs e)
		{
			// Kept in step with the connection so that PortOpen and PortClose can poll for the
			// change.
			_portOpen = _conn.IsOpen();
		}
			
		/// <summary>
		/// Added for UI feedback
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _conn_PortClose(object sender, EventArgs e)
		{
			_portOpen = _conn.IsOpen();
		}

		/// <summary>
		/// handler for lower layers' receive
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _conn_DataReceive(object sender, DataReceiveEventArgs e)
		{
			//the function of this method is to simply strip the protocol messages
			//from the messages.  we don't deal with the message contents here
			
			//lock this out so that we don't get concurrancy problems
			lock(_buffer)
			{
				// Runs on the connection's thread. The lock pairs with the ones around removals in
				// Execute and the snapshot in GetProtocolStatus.
				_buffer.Append(e.Data);
			} 

			_dataReceived = true;
		}
		#endregion
		
		internal void PortOpen()
		{
			_conn.Open();
			// Waits with no time limit until the PortOpen event reports the port open; only Abort
			// ends the wait early.
			while(_portOpen != true)
			{
				Thread.Sleep(200);
				if(_userAbort == true)
				{
					_userAbort = false;
					throw new 
						UserAbortException(string.Format(
						"PortOpen aborted"));
				}
			}
		}

		/// <summary>
		/// Closes the communications port
		/// </summary>
		internal void PortClose()
		{
			_conn.Close();
			while(_portOpen != false)
			{
				Thread.Sleep(20);
				if(_userAbort != false)
				{
					_userAbort = false;
					throw new 
						UserAbortException(string.Format(
						"PortClose aborted."));
				}
			}
		}

		/// <summary>
		/// Simply returns whether or not the port is open.
		/// </summary>
		/// <returns>port open status</returns>
		public bool IsPortOpen()
		{
			return _conn.IsOpen();
		}

		/// <summary>
		/// Sends data to the DALDEBEX
		/// </summary>
		/// <param name="text"></param>
		internal void Send(string text)
		{
			// Send first blocks until the connection is no longer busy. Completion is then judged
			// by DataSent events: the handler overwrites both counters, and the method returns
			// once the sent count equals the total.
			_dataTotal = text.Length;
			_dataSent = 0;
			while(_conn.IsBusy())
			{
				Thread.Sleep(20);
				if(_userAbort == true)
				{
					_userAbort = false;
					throw new 
						UserAbortException(string.Format(
						"Send aborted."));
				}
			}
			_conn.Send(text);
			while(_dataSent != _dataTotal)
			{
				Thread.Sleep(20);
				if(_userAbort == true)
				{
					_userAbort = false;
					throw new 
						UserAbortException(string.Format(
						"Send aborted."));
				}
			}
		}

		/// <summary>
		/// Sends data to the DALDEBEX
		/// </summary>
		/// <param name="data"></param>
		internal void Send(byte [] data)
		{
			_dataTotal = data.Length;
			_dataSent = 0;
			while(_conn.IsBusy())
			{
				Thread.Sleep(20);
				if(_userAbort == true)
				{
					_userAbort = false;
					throw new
						UserAbortException(string.Format(
						"Send aborted."));
				}
			}
			_conn.Send(data);
			while(_dataSent != _dataTotal)
			{
				Thread.Sleep(20);
				if(_userAbort == true)
				{
					_userAbort = false;
					throw new 
						UserAbortException(string.Format(
						"Send aborted."));
				}
			}
		}

		/// <summary>
		/// Text is split at each CR and every piece gets a CR back, so "A\rB\r" goes out as "A\r",
		/// "B\r" and a lone "\r". After each piece it waits interLineDelay ms and until the link is
		/// idle.
		/// </summary>
		internal void SendLineByLine(string text, int interLineDelay)
		{
			_dataTotal = text.Length;
			_dataSent = 0;

			//break the text up at each cr, and send the whole line individually
			string [] lines = text.Split('\r');
			foreach(string aLine in lines)
			{
				//send a line
				_conn.Send(aLine + "\r");
			
				//wait the inter-line delay
				Thread.Sleep(interLineDelay);

				//wait for the routine to finish
				while(_conn.IsBusy())
				{
					Thread.Sleep(20);
					if(_userAbort == true)
					{
						_userAbort = false;
						throw new 
							UserAbortException(string.Format(
							"Send aborted."));
					}
				}
			}

			while(_dataSent != _dataTotal)
			{
				Thread.Sleep(20);
				if(_userAbort == true)
				{
					_userAbort = false;
					throw new 
						UserAbortException(string.Format(
						"Send aborted."));
				}
			}
		}

		private void _conn_DataSent(object sender, DataSendEventArgs e)
		{
			// The total is overwritten as well, so the waits in Send compare against the count the
			// connection reports.
			_dataSent = e.BytesSent;
			_dataTotal = e.BytesTotal;
		}

		private void _conn_Error(object sender, ErrorEventArgs e)
		{
			
		}

		private void _responseTimer_Elapsed(Object sender, ElapsedEventArgs e)
		{
			_responseTimeout = true;
		}

		private void _headerTimer_Elapsed(Object sender, ElapsedEventArgs e)
		{
			_headerTimeout = true;
		}

		private void _waitForUSBReplyTimer_Elapsed(Object sender, ElapsedEventArgs e)
		{
			_waitForUSBReplyTimeout = true;
		}
		#region IProgressProvider Members

		/// <summary>
		/// AddTask event for updating UI windows 
		/// </summary>
		public event ProgressProviderEventHandler AddTask
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add{addTaskDelegate += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove{addTaskDelegate -= value;}
		}

		/// <summary>
		/// KillTask event for updating UI windows 
		/// </summary>
		public event ProgressProviderEventHandler KillTask
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add{killTaskDelegate += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove{killTaskDelegate -= value;}
		}

		/// <summary>
		/// Abort method
		/// </summary>
		public void Abort()
		{
			// Only raises a flag. Whichever wait loop sees it first throws UserAbortException and
			// clears it, so one call aborts one wait.
			if(_userAbort != true)
				_userAbort = true;
		}
		#endregion

		#region Delegate Managers
		protected void OnAddTask(object sender, ProgressProviderEventArgs e)
		{
			if(addTaskDelegate != null)
			{
				addTaskDelegate(sender, e);
			}
		}

		protected void OnKillTask(object sender, ProgressProviderEventArgs e)
		{
			if(killTaskDelegate != null)
			{
				killTaskDelegate(sender, e);
			}
		}
		#endregion


		/// <summary>
		/// This class provides control structures needed for working with communications
		/// with the DALDEBEX.  It's used within the library and can be accessed by users to see
		/// entire communication threads.
		/// </summary>
		public class ProtocolHandler
		{
			//equipment side protocol supporting variables
			private const char constSOH = (char)0x01;
			private const char constSTX = (char)0x02;
			private const char constETX = (char)0x03;
			private const char constEOT = (char)0x04;
			private const char constRS = (char)0x1E;

			//used to manage the protocol states
			internal enum enumProtocolStatus:int
			{
				ProtocolNotFound,
				ProtocolHeaderPending,
				ProtocolHeaderReady,
				/// <summary>
				/// The switch in Execute uses these names, not their numbers. ProtocolReady is 6
				/// and ProtocolTrailerPending is 7, while the first three count from 0.
				/// </summary>
				ProtocolTrailerPending = 7,
				ProtocolReady = 6
			}

			internal class ProtocolInfo
			{
				public int ProtocolHeaderStart = -1;
				public int ProtocolHeaderEnd = -1;
				public int ProtocolTrailerStart = -1;
				public int ProtocolTrailerEnd = -1;

				/// <summary>
				/// All lengths clamp to 0 while an index is still -1. With the header at 0..6 and
				/// the trailer at 10..16: HeaderLength 7, DataLength 3, TrailerLength 7, Length 17.
				/// </summary>
				public int HeaderLength
				{
					get
					{
						int headerLength =
							ProtocolHeaderEnd -
							ProtocolHeaderStart + 1;
						if(headerLength < 0){headerLength = 0;}
						return headerLength;
					}
				}

				public int TrailerLength
				{
					get
					{
						int tLength = ProtocolTrailerEnd -
							ProtocolTrailerStart + 1;
						if(tLength < 0){tLength = 0;}
						return tLength; 
					}
				}

				public int DataLength
				{
					get
					{
						int dataLength = ProtocolTrailerStart -
							ProtocolHeaderEnd - 1;
						if(dataLength < 0){dataLength = 0;}
						return dataLength;
					}
				}
				public int Length
				{
					get
					{
						int length = ProtocolTrailerEnd - 
							ProtocolHeaderStart + 1;
						if(length < 0){length = 0;}
						return length;
					}
				}
			}

			#region Elements

			public readonly int ID;
			public readonly string RequestText;
			public readonly bool NoResponseExpected;
			public readonly string RequestTextEncap;
			public string ResponseTextEncap;
			public string ResponseText;
			public string CurrentCommandSet;
			public int ErrorReportFormat;			//0 brief 1 verbose 2 numeric
			public int FirstAfterStartup;
			public int DeviceErrorCount;
			public DeviceInterpretatorError [] DeviceError;
			public int TimmingDeviceResponding; 
			public int TimmingHeaderReady;
			public int TimmingProtocolReady;

			#endregion

			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="request"></param>
			internal ProtocolHandler(Request request)
			{
				ID = request.ID;
				RequestText = request.Text;
				// A null RequestText is appended as nothing, so data requests still get a header
				// and trailer built here.
				RequestTextEncap = EncapMessage(ID, RequestText);
				NoResponseExpected = request.NoResponseExpected;
			}

			/// <summary>
			/// Simplifies determination of the request's responded status.
			/// </summary>
			public bool Responded
			{
				// True only once ResponseTextEncap holds at least one character; the loop in
				// Execute ends on this.
				get
				{
					bool responded = false;
					if((ResponseTextEncap != null) &&
						(ResponseTextEncap.Length >0))
					{
						responded = true;
					}
					return responded;
				}
			}

			/// <summary>
			/// Builds a fingerprint interpretator encapsulated message that is sent to
			/// the equipment. This encapsulation needs to be stripped off in the device
			/// settings.
			/// </summary>
			/// <param name="id"></param>
			/// <param name="expression"></param>
			/// <returns></returns>
			private string EncapMessage(int id, string expression)
			{
				//NOTE: whenever this is changed, update parseresponse
				//encapsulate the expression in the appropriate tags
				string returnMessage;
				// Only the last two decimal digits of the ID go into the tag, so IDs 7, 107 and
				// 1234 give "07", "07" and "34". GetProtocolStatus and ParseDeviceResponse compare
				// against the same two digits.
				int cmdNbr = id % 100;
				string cmdCode = cmdNbr.ToString().PadLeft(2,'0');
				StringBuilder stb = new StringBuilder();
				// Header and trailer are interpreter commands that echo a framed tag back. A reply
				// for tag 34 arrives as SOH "CMD34" STX, then the output of the expression, then
				// ETX "CMD34" EOT.
				stb.Append("run\"echo '" + constSOH.ToString() + "CMD" + cmdCode + constSTX.ToString() + "'\"\r");
				stb.Append(expression);
				stb.Append("run\"echo '" + constETX.ToString() + "CMD" + cmdCode + constEOT.ToString() + "'\"\r");
				returnMessage = stb.ToString();
				return returnMessage;
			}

			/// <summary>
			/// Tear apart a response and fill in the response objects properties.
			/// </summary>
			/// <param name="data"></param>
			internal void ParseDeviceResponse(string data, ProtocolInfo pInfo)
			{
				// ResponseTextEncap is set before any check, so even a tag mismatch or a parse
				// failure marks the handler as responded. A parse failure is passed on to the
				// caller.
				try
				{
					//NOTE: whenever this is changed, update encapmessage
					ResponseTextEncap = data;
					
					//get the command code
					int cmdCode = int.Parse(data.Substring(4,2));
					if(cmdCode == (ID%100))
					{
						//get the data
						if(pInfo.DataLength > 0)
						{
							// The expression output starts right after the header. With the header
							// at 0..6 and the trailer starting at 10, this takes the three
							// characters at 7..9.
							ResponseText = data.Substring(
								pInfo.ProtocolHeaderEnd - pInfo.ProtocolHeaderStart + 1,
								pInfo.DataLength);

							//parse error messages from the interpretator into the
							//appropriate object members.
							// This frame carries no error count, so the errors are counted in
							// the output itself.
							DeviceErrorCount = Regex.Matches(ResponseText,
								@"Error\s+\d+(?:\sin\sline\s\d+)*:\s+(.+)",
								RegexOptions.IgnoreCase | RegexOptions.Multiline).Count;
							if(0 != DeviceErrorCount)
							{
								// Each match ends at its line end because "." does not cross a
								// newline.
								MatchCollection matchColl = Regex.Matches(ResponseText,
									@"Error\s+\d+(?:\sin\sline\s\d+)*:\s+(.+)",
									RegexOptions.IgnoreCase | RegexOptions.Multiline);
								DeviceError = new DeviceInterpretatorError[matchColl.Count];
								int i = 0;
								foreach(Match match in matchColl)
								{
									DeviceError[i++] = new DeviceInterpretatorError(
										match.Value);
								}
							}
						}
						else
						{
							ResponseText = "";
						}
					}
					else
					{
						throw new 
							CommandException(
							"Message number mismatch.");
					}
				}
				catch(Exception)
				{
					throw;
				}
			}

			/// <summary>
			/// Determines the state of the response protocol
			/// and sents protocol status flags.  It is also
			/// responsible for removing responses that are 
			/// malformed or don't match the expected response.
			/// In that case, they are deleted.
			/// </summary>
			/// <param name="recBuffer"></param>
			/// <returns></returns>
			internal enumProtocolStatus GetProtocolStatus(
				Buffer recBuffer, ref ProtocolInfo pInfo)
			{
				enumProtocolStatus returnStatus =
					enumProtocolStatus.ProtocolNotFound;

				try
				{
					//make a safe copy of the receive buffer, since the
					//message is processed on a different thread
					Buffer msg = null;
					// DataReceive appends on another thread, so the scan works on a snapshot. Its
					// indexes still fit the live buffer because only appends happen meanwhile, and
					// removal is done by the polling loop alone.
					lock(recBuffer)
					{
						msg = recBuffer.Clone();	
					}

					//find the protocol start
					pInfo.ProtocolHeaderStart = msg.FindChar(0, constSOH);

					//establish if there is a S.O.H. or not
					if(pInfo.ProtocolHeaderStart == -1)
					{
						//protocol header start was not found
						returnStatus = enumProtocolStatus.ProtocolNotFound;
					}
					else
					{
						//there is a ECHO CMD%% status message  check
						//if it is there
						int headerTestEnd = pInfo.ProtocolHeaderStart + 6;
						string cmdTag = null;

						//bail if we don't even have a full command header
						if(msg.Length <= headerTestEnd)
						{
							returnStatus = enumProtocolStatus.ProtocolHeaderPending;
						}
						else
						{
							//parse the cmd number out and check for match
							Match headerMatch = Regex.Match(msg.ToString(pInfo.ProtocolHeaderStart,
								headerTestEnd - pInfo.ProtocolHeaderStart + 1),
								@"" + constSOH + "(CMD\\d\\d)" + constSTX + "");
							// A SOH not followed by a well-formed header is skipped: the start
							// moves one past it, so the caller drops it with the noise before it.
							if(!headerMatch.Success)
							{
								pInfo.ProtocolHeaderStart++;
								returnStatus =
									enumProtocolStatus.ProtocolNotFound;
							}
							else
							{
								//a valid CMD thinggie was found
								cmdTag = headerMatch.Groups[1].Value;

								//check for the command number match
								string cmdCode = ID.ToString().PadLeft(2,'0');
								// Same two-digit rule as EncapMessage: ID 5 pads to "05", ID 1234
								// keeps "34".
								if(cmdTag != "CMD" + 
									cmdCode.Substring(cmdCode.Length-2, 2))
								{
									// A header with another tag belongs to an earlier command.
									// Moving the start one past its SOH makes the caller drop that
									// SOH along with the noise before it, so the next pass looks
									// for the following header. Example: SOH at 3 means 4
									// characters are removed.
									pInfo.ProtocolHeaderStart++;
									returnStatus =
										enumProtocolStatus.ProtocolNotFound;
								}
								else
								{
									//we have a matching command code
									//get the header end
									pInfo.ProtocolHeaderEnd =
										msg.FindChar(
										pInfo.ProtocolHeaderStart,
										headerTestEnd,
										constSTX);

									//check for Trailer Start-->the UART might split the trailer
									pInfo.ProtocolTrailerStart =
										msg.FindString(
										pInfo.ProtocolHeaderEnd,
										constETX + cmdTag);

									// The trailer may arrive in pieces, so a missing trailer
									// leaves the status at HeaderReady and the next poll looks
									// again.
									if(pInfo.ProtocolTrailerStart == -1)
									{
										//Trailer was not found
										returnStatus =
											enumProtocolStatus.
											ProtocolHeaderReady;
									}
									else
									{
										//We have a trailer start, now look for its end
										pInfo.ProtocolTrailerEnd =
											msg.FindChar(
											pInfo.ProtocolTrailerStart,
											constEOT);

										//there is a command header/protocol command
										//structure and a message end
										//check if the expression trailer end is still pending
										if(pInfo.ProtocolTrailerEnd == -1)
										{
											// Execute has no case for this status, so the loop
											// simply polls again.
											returnStatus =
												enumProtocolStatus.
												ProtocolTrailerPending;
										}
										else
										{
											//everything is available, command header/protocol
											//message, expression trailer, trailer end
											returnStatus =
												enumProtocolStatus.
												ProtocolReady;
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
				// Any exception while scanning returns whatever status was set before it, or
				// ProtocolNotFound if none was.
				return returnStatus;
			}
		}


		/// <summary>
		/// This structure provides a user with device errors resulting from command execution
		/// </summary>
		public struct DeviceInterpretatorError
		{
			public readonly int ErrCode;
			public readonly int ErrLine;
			public readonly string Description;
			public readonly string OriginalMessage;
			public DeviceInterpretatorError(string fingerprintErrorMessage)
			{
				Match match = Regex.Match(
					fingerprintErrorMessage,
					@"Error\s+(\d+)(?:\sin\sline\s(\d+))*:\s+(.+)");
				if(match.Success)
				{
					OriginalMessage = match.Groups[0].Value;
					ErrCode = int.Parse(match.Groups[1].Value);
					ErrLine = 0;
					if(match.Groups[2].Value.Length > 0)
					{
						ErrLine = int.Parse(match.Groups[2].Value);
					}
					Description = match.Groups[3].Value;
				}
				else
				{
					throw new CommandException(
						"Failed to parse DaldeBex error message");
				}
			}
		}


		/// <summary>
		/// Provides a debugging transaction logger for the Command class.
		/// </summary>
		public class Logger
		{
			private ProtocolHandler [] _loggedMessages;
			/// <summary>
			/// The newest entry sits at index 0. Adding shifts the rest one place and drops the
			/// entry at _capacity-1.
			/// </summary>
			private int _capacity = 10;
			#region Constructors

			/// <summary>
			/// Default/Basic constructor sets the logger's ring buffer size to 10.
			/// </summary>
			internal Logger()
			{
				_loggedMessages = new ProtocolHandler[_capacity];
			}

			/// <summary>
			/// Constructs the logger's message storage buffer to the sepecified size.
			/// </summary>
			/// <param name="capacity">Size of ring buffer.</param>
			internal Logger(int capacity):this()
			{
				_capacity = capacity;
				// A capacity below ten keeps the ten-entry array built by the default constructor;
				// Add and Count still use only the first _capacity slots.
				if(_capacity > _loggedMessages.Length)
				{
					_loggedMessages = new ProtocolHandler[_capacity];
				}
			}
			#endregion

			/// <summary>
			/// Adds a protocol command to the logging buffer.
			/// </summary>
			/// <param name="message"></param>
			internal void Add(ProtocolHandler message)
			{
				//shift the buffer back one, discarding the last one
				for(int i=_capacity-1;i>=1;i--)
				{
					_loggedMessages[i] = _loggedMessages[i-1];
				}

				//insert the new message at the beginning
				_loggedMessages[0] = message;
			}

			/// <summary>
			/// Flushes the log
			/// </summary>
			public void Clear()
			{
				_loggedMessages = new ProtocolHandler[_capacity];
			}

			public IEnumerator GetEnumerator()
			{
				return _loggedMessages.GetEnumerator();
			}

			public ProtocolHandler this[int index]
			{
				get{return _loggedMessages[index];}
			}

			public int Capacity
			{
				get{return _capacity;}
			}

			public int Count
			{
				get
				{
					// Counts the leading non-null entries, which Add keeps contiguous from index
					// 0.
					int occupancy = _capacity;
					for(int index=0;index<_capacity;index++)
					{
						if(_loggedMessages[index] == null)
						{
							occupancy = index;
							break;
						}
					}
					return occupancy;
				}
			}
		}//endof class LoggerClass

		/// <summary>
		/// Implements the communication receive buffer used for protocol parsing
		/// </summary>
		internal class Buffer
		{
			private StringBuilder _buffer;
			internal Buffer()
			{
				_buffer = new StringBuilder();
				
				//bump the capacity from default 16 to 16K
				_buffer.EnsureCapacity(16384);
			}

			/// <summary>
			/// Returns the length of the buffer string
			/// </summary>
			public int Length
			{
				get{return _buffer.Length;}
			}

			/// <summary>
			/// Appends data to end of the buffer string
			/// </summary>
			/// <param name="data"></param>
			/// <returns></returns>
			public virtual void Append(string data)
			{
				//manage the string size
				_buffer.EnsureCapacity(_buffer.Length + data.Length);
				_buffer.Append(data);
			}

			/// <summary>
			/// Appends data to end of the buffer string
			/// </summary>
			/// <param name="data"></param>
			/// <returns></returns>
			public virtual void Append(byte [] data)
			{
				// Bytes are decoded as ASCII. Bytes above 0x7F become '?', while the framing
				// control characters pass through unchanged.
				string buffer = UTF8Encoding.ASCII.GetString(data);

				//manage the string size
				_buffer.EnsureCapacity(_buffer.Length + buffer.Length);
				_buffer.Append(buffer);
			}

			/// <summary>
			/// Removes data from front of the buffer string
			/// </summary>
			/// <param name="length"></param>
			/// <returns></returns>
			public virtual void Remove(int length)
			{
				// Removes from the front only; length must not exceed Length.
				_buffer.Remove(0, length);
			}

			/// <summary>
			/// Empty's the buffer string
			/// </summary>
			/// <returns></returns>
			public virtual void Clear()
			{
				_buffer.Remove(0, _buffer.Length);
			}

			/// <summary>
			/// Provides array-based access the buffer string
			/// </summary>
			public char this [int index]
			{
				get{return _buffer[index];}
				set{_buffer[index] = value;}
			}

			/// <summary>
			/// Returns the buffer string as a ToString()
			/// </summary>
			public override string ToString()
			{
				return _buffer.ToString();
			}

			/// <summary>
			/// Returns the buffer string as a ToString()
			/// </summary>
			public virtual string ToString(int length)
			{
				return _buffer.ToString(0, length);
			}

			/// <summary>
			/// Returns the buffer string as a ToString()
			/// </summary>
			public virtual string ToString(int startIndex, int length)
			{
				return _buffer.ToString(startIndex, length);
			}

			/// <summary>
			/// Moves data from the head of one buffer to another
			/// </summary>
			/// <param name="sourceBuffer"></param>
			/// <param name="length"></param>
			/// <returns></returns>
			public virtual void MoveTo(
				Buffer sourceBuffer, int length)
			{
				_buffer.Append(sourceBuffer.ToString(length));
				sourceBuffer.Remove(length);
			}

			/// <summary>
			/// Returns a clone of the myself
			/// </summary>
			/// <returns></returns>
			public Buffer Clone()
			{
				Buffer buffer = new Buffer();
				buffer.Append(this._buffer.ToString());
				return buffer;
			}

			/// <summary>
			/// Finds the first occurance of a char in the buffer and returns the index.
			/// </summary>
			/// <param name="singleChar"></param>
			/// <returns>cursor position at the first occurance of the string or -1 if not found</returns>
			public int FindChar(
				int firstIndex, int lastIndex, char singleChar)
			{
				// Both bounds are inclusive, and lastIndex must be below Length or the indexer
				// throws.
				for(int i=firstIndex;i<=lastIndex;i++)
				{
					if(_buffer[i] == singleChar)
					{
						return i;
					}
				}
				return -1;
			}

			/// <summary>
			/// Finds the first occurance of a char in the buffer and returns the index.
			/// </summary>
			/// <param name="singleChar"></param>
			/// <returns>cursor position at the first occurance of the string or -1 if not found</returns>
			public int FindChar(
				int firstIndex, char singleChar)
			{
				return FindChar(firstIndex, (_buffer.Length-1), singleChar);
			}

			/// <summary>
			/// Returns the first index where that string was happen
			/// found
			/// </summary>
			/// <param name="chars"></param>
			/// <param name="firstIndex"></param>
			/// <param name="lastIndex"></param>
			/// <returns></returns>
			public int FindString(
				int firstIndex, int lastIndex, string chars)
			{
				char [] charArray = chars.ToCharArray();
				for(int i=firstIndex;i<=(lastIndex-charArray.Length);i++)
				{
					for(int j=0;j<charArray.Length;j++)
					{
						if(_buffer[i+j] != charArray[j])
						{
							break;
						}
						if(j == (charArray.Length-1))
						{
							return i;
						}
					}
				}
				return -1;
			}

			/// <summary>
			/// Returns the index where that string was found
			/// </summary>
			/// <param name="chars"></param>
			/// <param name="firstIndex"></param>
			/// <returns></returns>
			public int FindString(int firstIndex, string chars)
			{
				return FindString(
					firstIndex, (_buffer.Length-1), chars);
			}
		}
	}
}
