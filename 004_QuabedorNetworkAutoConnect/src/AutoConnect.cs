/*
 * Sends one query at a time to a fixed host and port, and blocks the caller until the device
 * answers or the query times out. Each SendQuery opens a connection through LWSocket, writes the
 * query, then polls two flags that LWSocket's events set from its receive thread. It disconnects
 * afterwards, so every query uses its own connection. The query object passed in is the one
 * returned, carrying whatever LWSocket's Parse call left in it.
 */
using System;
using Quabedor.Shared.Identification;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Text;
using System.Diagnostics;

namespace Quabedor.NetworkAutoConnect
{
	public class AutoConnect : IDisposable
	{
		#region Variable declaration

		private string _ipAddress	= "";
		private int _port			= 0;
		/// <summary>
		/// Set by _lws_TimeOut on the receive thread and read by the polling loop in SendQuery,
		/// which resets it before throwing.
		/// </summary>
		private bool _timeOut		= false;
		private LWSocket _lws		= null;
		private StringBuilder _sb	= new StringBuilder();
		private bool _commandCompleted = false;
		private IdentificationQuerySet _autoConnectQS = null;

		#endregion

		#region Constructor

		public AutoConnect(string host, int port)
		{
			_ipAddress		= host;
			_port			= port;
			// IPAddress.Parse in LWSocket's constructor needs a literal address, so a host name
			// throws here.
			_lws			= new LWSocket(host, port);
			_lws.DataAvailable += new DataReceivedHandler(_lws_DataAvailable);
			_lws.TimeOut	+= new EventHandler(_lws_TimeOut);
		}

		#endregion

		#region Destructor

		private bool disposed = false;

		/// <summary>
		/// Disconnects the socket and releases this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if(!disposed)
				if(disposing)
					if(_lws != null)
						_lws.Disconnect();
			disposed = true;
		}

		/// <summary>
		/// It's convention to call Dispose in the destructor routine.  This method
		/// cleans up any objects and stops any processes related to this
		/// object.
		/// </summary>
		~AutoConnect()
		{
			Dispose(false);
		}

		#endregion

		#region Public Methods

		public IdentificationQuerySet QuerySet
		{
			set {_autoConnectQS = value;}
			get {return _autoConnectQS;}
		}
		
		public HelloQuery SendHelloQuery(HelloQuery query)
		{
			try
			{
				return (HelloQuery)SendQuery(query);
			}
			catch
			{
				throw;
			}
		}

		public Query SendQuery(Query query)
		{
			try 
			{
				// After the previous query's Disconnect in the finally block, Connected is false,
				// so every call reconnects.
				if(!_lws.Connected)
				{
					_lws.Connect();
				}
				_lws.Send(query);

				// Polls every 50 ms until the receive thread reports either a parsed reply or a
				// passed deadline taken from query.TimeOut.
				while(!_commandCompleted && !_timeOut)
				{
					Thread.Sleep(50);
				}

				// Cleared before the timeout check so that both outcomes leave the flags ready for
				// the next call.
				_commandCompleted = false;
				if(_timeOut)
				{
					_timeOut = false;
					throw(new System.ApplicationException("Time out"));
				}

				return query;
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				_lws.Disconnect();
			}
		}
		#endregion

		#region Properties
		public virtual string IPAddress 
		{
			set {_ipAddress = value;}
			get {return _ipAddress;}
		}
		public virtual int Port
		{
			set {_port = value;}
			get {return _port;}
		}
		#endregion

		#region Low level socket events section

		private void _lws_DataAvailable(object sender, DataReceivedEventArgs e)
		{
			_commandCompleted = true;
		}

		private void _lws_TimeOut(object sender, EventArgs e)
		{
			_timeOut = true;
		}

		#endregion
	}
}
