/*
 * Wraps a TcpClient that sends one query's command text and watches for its reply on a background
 * thread. Send records the pending query and a deadline. ReceiveStart reads whatever arrives,
 * appends it to a buffer and offers the whole buffer to the query's Parse. It raises DataAvailable
 * on the first success, or TimeOut once the deadline passes without one. Both events are raised on
 * the receive thread. Connect must come before Send, and Disconnect aborts the thread and discards
 * the client so the next Connect starts over.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Quabedor.Shared.Identification;
using System.Text;
using System.Threading;
using System.IO;
using System.Diagnostics;

namespace Quabedor.NetworkAutoConnect
{
	/// <summary>
	/// This is a low level socket class, It's sole purpose is to send a query then wait for
	/// a response.  An event is thrown when it does or times out;
	/// </summary>
	internal class LWSocket
	{
		#region Events
		public event DataReceivedHandler DataAvailable;
		public event EventHandler TimeOut;
		#endregion

		#region Variable declaration
		// Network			
		private TcpClient _client				= null;
		private IPEndPoint _remoteHost			= null;
		private NetworkStream _stream			= null;

		// Threads
		private Thread _dispatcher				= null;
		private bool _abort						= false;
		public bool _dataAvailable				= false;

		// Connection
		private bool _connected					= false;

		// Queries
		private Query _currentQuery				= null;

		/// <summary>
		/// Deadline for _currentQuery; it is only checked while a query is pending.
		/// </summary>
		private DateTime _stopTime;
		/// <summary>
		/// Holds the reply text received so far for the pending query, and is cleared after a
		/// successful parse or a timeout.
		/// </summary>
		private StringBuilder _sb				= new StringBuilder();
		#endregion
		
		#region Constructors/Destructors
		internal LWSocket(string host, int port)
		{
			_remoteHost		= new IPEndPoint(IPAddress.Parse(host), port);
		}
		#endregion

		#region Connect/Disconnect
		/// <summary>
		/// The socket connects to the device and starts a listening thread
		/// </summary>		
		public void Connect()
		{
			// Disconnect sets _client to null, so each connection after a disconnect gets a new
			// TcpClient.
			if(_client == null)
			{
				_client					= new TcpClient();
			}
			try
			{
				_client.Connect(_remoteHost);
				_stream					= _client.GetStream();
				_connected				= true;
				// A new receive thread is started per connection, and it reads the _stream
				// assigned just above.
				_dispatcher				= new Thread(new ThreadStart(ReceiveStart));
				_dispatcher.Name		= "Receive";
				_dispatcher.Start();
			}
			catch(System.Net.Sockets.SocketException)
			{
				_connected				= false;
				throw;
			}
			
		}
		/// <summary>
		///  The socket closes and cleans up in this method.  We can't call this
		///  from dispose because it could readily be available from another application
		///  and there is no telling where it is in the dispose method.
		/// </summary>		
		public void Disconnect()
		{
			try
			{
				if(_dispatcher != null)
				{
					if(_dispatcher.IsAlive)
					{
						// The abort surfaces as a ThreadAbortException inside ReceiveStart, which
						// catches it.
						_dispatcher.Abort();
					}
				}

				if(_stream != null)
				{
					_stream.Close();
				}

				if(_client != null)
				{
					_client.Close();
				}
			}
			catch (SocketException)
			{
			}
			finally
			{
				_client				= null;
				_stream				= null;
				_connected			= false;
			}
		}		
		#endregion

		#region Methods
		[DebuggerStepThrough()]
		public void Send(Query query)
		{
			try
			{
				// For example, a TimeOut of 2000 sets the deadline two seconds from now, and the
				// receive thread compares the clock against it.
				_stopTime = DateTime.Now.AddMilliseconds(query.TimeOut);
				_currentQuery = query;
				// The command is encoded with the system's default code page, the same encoding
				// ReceiveStart uses to decode replies.
				byte[] buffer	= System.Text.Encoding.Default.GetBytes(query.Command);
				if(_stream != null)
				{
					_stream.Write(buffer, 0, buffer.Length);
				}
				else
				{
					// Reached when Send is called without Connect, or after Disconnect has cleared
					// the stream.
					throw new ApplicationException("Printer is not responding");
				}
			}
			catch(System.IO.IOException)
			{
				throw;
			}
			catch(System.Exception)
			{
				throw;
			}
		}
		#endregion
				
		#region Properties
		public bool Connected
		{
			set 
			{
				// Connects or disconnects only when the requested value differs from the current
				// state.
				if(value)
				{
					if(!_connected)
						Connect();
				}
				else
				{
					if(_connected)
						Disconnect();
				}
			}
			get {return _connected;}
		}
		#endregion

		#region Threads
		/// <summary>
		/// This monitors the socket while it's connected and raises an event
		/// if data is available to do a read on.
		/// </summary>
		[DebuggerStepThrough()]
		private void ReceiveStart()
		{
			byte[] data	= null;
			try
			{
				while(!_abort)
				{
					// Reading happens only while a query is pending, so bytes that arrive with no
					// query stay unread in the stream.
					while(_stream.DataAvailable && _currentQuery != null)
					{
						// This is in the while loop to reset the data buffer
						// not too cool.
						data		= new byte[512];
					
						// Blocking call, will make hanging threads
						int numBytes				= 0;
						numBytes = _stream.Read(data, 0, data.Length);
										
						/* Since we determine the buffer, there could be a case
						 * where all the data needed wasn't recieved.  The string
						 * builder allows us to keep updating it until we have 
						 * all the data we need, then we run it through the parser.
						 */
						_sb.Append(Encoding.Default.GetString(data, 0, numBytes));
						// Parse gets the whole accumulated text each time, so a reply split over
						// several reads parses once its last part arrives.
						if(_currentQuery.Parse(_sb.ToString()))
						{
							// Currently, we handle a single event for all queries
							// in the future, it may become neccessary to split them
							// up - for now, it's ok.
							Query parsedQuery = _currentQuery;
							
							// Once we have the query and have it parse it, we should make
							// this null so if we go through this loop again, we don't issue
							// an event more than once for a single command.
							_currentQuery = null;

							_sb.Remove(0, _sb.Length);

							if(DataAvailable != null)
							{
								DataAvailable(this, new DataReceivedEventArgs(parsedQuery));
							}
						}
					}
					
					
					// Runs after the read loop, so a reply that parses on the same pass wins over
					// the deadline; clearing the query first prevents a second TimeOut.
					if(DateTime.Now.Ticks > _stopTime.Ticks &&
						_currentQuery != null)
					{
						_currentQuery = null;
						_sb.Remove(0, _sb.Length);
						if(TimeOut != null)
							TimeOut(this, new EventArgs());
					}

					// This is friendly to the virtual pc image driver.
					Thread.Sleep(50);
				}
			}
			catch(ThreadAbortException)
			{
			}
		}
		
		#endregion
	}
}
