/*
 * Wraps a TcpClient with a background thread that reads replies for one pending query at a time.
 * Send records the query and an absolute deadline. The receive thread appends incoming text and
 * calls the query's Parse on everything received so far. It raises DataAvailable when Parse
 * succeeds, or TimeOut once the deadline passes. _currentQuery and _sb are shared between the
 * caller's thread and the receive thread, and clearing _currentQuery ends the pending request.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Runtime.CompilerServices;

using Quabedor.Shared.Identification;

namespace Quabedor.NetworkAutoConnect
{
	internal class LWSocket
	{
		private TcpClient _client;
		private IPEndPoint _remoteHost;
		private NetworkStream _stream;

		private Thread _dispatcher;
		private bool _abort;

		private DataReceivedHandler _dataAvailableHandler;
		private EventHandler _timeOutHandler;

		public bool _dataAvailable;

		private bool _connected;

		private Query _currentQuery;

		private DateTime _stopTime;

		private AddressFamily _family;

		private StringBuilder _sb = new StringBuilder();

		internal LWSocket(string host, Int32 port)
		{
			// IPAddress.Parse accepts only a literal address, so a host name throws
			// FormatException here. The TryParse below therefore succeeds whenever this line does,
			// and its address family picks the TcpClient's socket type.
			_remoteHost = new IPEndPoint(IPAddress.Parse(host), port);
			IPAddress ipAddress;
			if (IPAddress.TryParse(host, out ipAddress))
			{
				_family = ipAddress.AddressFamily;
			}
		}

		public event DataReceivedHandler DataAvailable
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_dataAvailableHandler = (DataReceivedHandler)Delegate.Combine(_dataAvailableHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_dataAvailableHandler = (DataReceivedHandler)Delegate.Remove(_dataAvailableHandler, value);
			}
		}

		public event EventHandler TimeOut
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_timeOutHandler = (EventHandler)Delegate.Combine(_timeOutHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_timeOutHandler = (EventHandler)Delegate.Remove(_timeOutHandler, value);
			}
		}

		public void Connect()
		{
			if (_client == null)
			{
				// A client is created again after each Disconnect, since Disconnect closes the
				// previous one and sets _client to null.
				_client = new TcpClient(_family);
			}

			try
			{
				_client.Connect(_remoteHost);
				_stream = _client.GetStream();
				_connected = true;
				// The receive thread starts only after _stream is assigned, because ReceiveStart
				// reads _stream without a null check.
				_dispatcher = new Thread(new ThreadStart(ReceiveStart));
				_dispatcher.Name = "Receive";
				_dispatcher.Start();
			}
			catch(SocketException)
			{
				_connected = false;
				throw;
			}
		}

		public void Disconnect()
		{
			try
			{
				if (_dispatcher != null && _dispatcher.IsAlive)
				{
					// The abort is caught by ReceiveStart's ThreadAbortException handler, which
					// lets the thread end quietly.
					_dispatcher.Abort();
				}

				if (_stream != null)
				{
					_stream.Close();
				}

				if (_client != null)
				{
					_client.Close();
				}
			}
			catch (SocketException) { }
			finally
			{
				_client = null;
				_stream = null;
				_connected = false;
			}
		}

		[DebuggerStepThrough]
		public void Send(Query query)
		{
			try
			{
				// For example, a query with TimeOut 2000 sent at time t times out at the first 50
				// ms poll of the receive thread that sees the clock past t plus two seconds.
				_stopTime = DateTime.Now.AddMilliseconds(query.TimeOut);
				// The query is recorded before the write so that a fast reply is not ignored; the
				// receive thread reads nothing while this is null.
				_currentQuery = query;
				byte[] buffer = Encoding.Default.GetBytes(query.Command);
				if (_stream != null)
				{
					_stream.Write(buffer, 0, buffer.Length);
				}
				else
				{
					throw new ApplicationException("Printer is not responding");
				}
			}
			catch(IOException)
			{
				throw;
			}
			catch(Exception)
			{
				throw;
			}
		}

		public bool Connected
		{
			get
			{
				return _connected;
			}
			set
			{
				if (value)
				{
					if (_connected)
					{
						return;
					}
					else
					{
						Connect();
					}
				}
				else
				{
					if (!_connected)
					{
						return;
					}
					else
					{
						Disconnect();
					}
				}
			}
		}

		[DebuggerStepThrough]
		private void ReceiveStart()
		{
			byte[] buffer = null;
			try
			{
				while (!_abort)
				{
					// Each 512-byte chunk is appended, and the whole accumulated text is parsed
					// again. A reply split across several reads therefore parses once its last
					// part arrives.
					while ((_stream.DataAvailable) && (_currentQuery != null))
					{
						buffer = new byte[512];
						Int32 bytesRead = 0;
						bytesRead = _stream.Read(buffer, 0, buffer.Length);

						_sb.Append(Encoding.Default.GetString(buffer, 0, bytesRead));
						if (_currentQuery.Parse(_sb.ToString()))
						{
							// The query is cleared and the buffer emptied before the event is
							// raised, so leftover text is never parsed against the next query.
							Query parsedQuery = _currentQuery;
							_currentQuery = null;
							_sb.Remove(0, _sb.Length);
							if (_dataAvailableHandler != null)
							{
								_dataAvailableHandler(this, new DataReceivedEventArgs(parsedQuery));
							}
						}
					}
					// This fires only while a query is still pending, so a reply that parsed
					// before the deadline cannot also raise TimeOut.
					if (System.DateTime.Now.Ticks > _stopTime.Ticks && _currentQuery != null)
					{
						_currentQuery = null;
						_sb.Remove(0, _sb.Length);
						if (_timeOutHandler != null)
						{
							_timeOutHandler(this, new EventArgs());
						}
					}
					System.Threading.Thread.Sleep(50);
				}
			}
			catch(ThreadAbortException) { }
		}
	}
}
